/*
 * Presents checkboxes that turn trace sections and metrics on or off for a job, and keeps the
 * TRACE and METRICS parameter nodes in jobCreationForm.jobelm in step with them. The constructor
 * wires each checkbox's CheckedChanged to DetailsChanged and the two buttons to
 * set_checked_for_trace, so every change to a box goes straight into the job element. LoadFromXml
 * decodes a hex TRACE value into one checkbox per bit, and DetailsChanged encodes the boxes back
 * into that same bit layout. LoadData fills two informational labels from Global.SrcDatabase.
 */
using System;

using System.Xml;

using System.Drawing;

using System.Windows.Forms;




namespace BelviRo

{
	/// <summary>

	/// The "Trace" page is where the user can specify which debug sections should be enabled.

	/// </summary>

	class JCF_Pg_Trace : JobCreationFormPage

	{

// ===========================================================================

// VARIABLES
		private JobCreationForm						jobCreationForm;



       	// The Trace variables

       	private CheckBox							ckbTrace_MCP;

        /// <summary>
        /// Like ckbTrace_MCP above, each trace box except ckbTrace_Metrics stands for one bit of
        /// the hex TRACE value; ckbTrace_Metrics is kept in the separate METRICS parameter instead.
        /// </summary>
        private CheckBox    						ckbTrace_Workers;

        private CheckBox    						ckbTrace_ShadowAPI;

        private CheckBox    						ckbTrace_FixedTable;

        private CheckBox    						ckbTrace_ProcessSvc;

        private CheckBox    						ckbTrace_FileMgr;

        private CheckBox	    					ckbTrace_QueueSvc;

        private CheckBox	    					ckbTrace_DataPkg;

        private CheckBox	    					ckbTrace_MetadataPkg;

        private CheckBox	    					ckbTrace_Metrics;

        /// <summary>
        /// LoadData sets its text and colour from which of the two full roles the source database
        /// reports.
        /// </summary>
        private Label								lblTrace_HasFullRole;

        /// <summary>
        /// Its initial text must contain the {max_dmp} placeholder, which LoadData replaces with a
        /// database parameter value.
        /// </summary>
        private Label								lblTrace_MaxDumpSz;

        /// <summary>
        /// Both buttons go through set_checked_for_trace, so they change only the nine TRACE boxes
        /// and leave the Metrics box as it is.
        /// </summary>
        private Button								btnTrace_SelectAll;

        private Button								btnTrace_SelectNone;

// ===========================================================================

// CONSTRUCTOR
        public JCF_Pg_Trace(JobCreationForm jobCreationForm, 

        					CheckBox ckbTrace_MCP,

        					CheckBox ckbTrace_Workers,

        					CheckBox ckbTrace_ShadowAPI,

        					CheckBox ckbTrace_FixedTable,

        					CheckBox ckbTrace_ProcessSvc,

        					CheckBox ckbTrace_FileMgr,

        					CheckBox ckbTrace_QueueSvc,

        					CheckBox ckbTrace_DataPkg,

        					CheckBox ckbTrace_MetadataPkg,

        					CheckBox ckbTrace_Metrics,

        					Label lblTrace_HasFullRole,

        					Label lblTrace_MaxDumpSz,

        					Button btnTrace_SelectAll,

        					Button btnTrace_SelectNone)

        {

            // Kept so DetailsChanged can write into jobCreationForm.jobelm and ask the form to
            // re-evaluate page statuses.
            this.jobCreationForm				= jobCreationForm;



            this.lblTrace_HasFullRole			= lblTrace_HasFullRole;

            this.lblTrace_MaxDumpSz				= lblTrace_MaxDumpSz;

            // Every checkbox, Metrics included, goes through call_change_routine into
            // DetailsChanged, which uses the sender to tell a METRICS change from a TRACE change.
            this.ckbTrace_MCP					= ckbTrace_MCP;							this.ckbTrace_MCP				.CheckedChanged	+= call_change_routine;

            this.ckbTrace_Workers				= ckbTrace_Workers;						this.ckbTrace_Workers			.CheckedChanged	+= call_change_routine;

            this.ckbTrace_ShadowAPI				= ckbTrace_ShadowAPI;					this.ckbTrace_ShadowAPI			.CheckedChanged	+= call_change_routine;

            this.ckbTrace_FixedTable			= ckbTrace_FixedTable;					this.ckbTrace_FixedTable		.CheckedChanged	+= call_change_routine;

            this.ckbTrace_ProcessSvc			= ckbTrace_ProcessSvc;					this.ckbTrace_ProcessSvc		.CheckedChanged	+= call_change_routine;

            this.ckbTrace_FileMgr				= ckbTrace_FileMgr;						this.ckbTrace_FileMgr			.CheckedChanged	+= call_change_routine;

            this.ckbTrace_QueueSvc				= ckbTrace_QueueSvc;					this.ckbTrace_QueueSvc			.CheckedChanged	+= call_change_routine;

            this.ckbTrace_DataPkg				= ckbTrace_DataPkg;						this.ckbTrace_DataPkg			.CheckedChanged	+= call_change_routine;

            this.ckbTrace_MetadataPkg			= ckbTrace_MetadataPkg;					this.ckbTrace_MetadataPkg		.CheckedChanged	+= call_change_routine;

            this.ckbTrace_Metrics				= ckbTrace_Metrics;						this.ckbTrace_Metrics			.CheckedChanged	+= call_change_routine;

            // Lambdas adapt the Click signature to set_checked_for_trace, which takes only the
            // bool to apply.
            this.btnTrace_SelectAll				= btnTrace_SelectAll;					this.btnTrace_SelectAll			.Click			+= (sender, e) => { set_checked_for_trace(true);  };

            this.btnTrace_SelectNone			= btnTrace_SelectNone;					this.btnTrace_SelectNone		.Click			+= (sender, e) => { set_checked_for_trace(false); };

        }

// ===========================================================================

// METHODS
        private void call_change_routine(object sender, EventArgs args) { DetailsChanged(sender); }



		/// <summary>
		/// Has no body, so starting a new job leaves the boxes as they are.
		/// </summary>
		public void InitNewJob()

		{



		}



		/// <summary>
		/// Green text when both roles are present, black when only one is, dark red when neither
		/// is; then the max dump size is filled in.
		/// </summary>
		public void LoadData()

		{

			if (Global.SrcDatabase.HasFullExp && Global.SrcDatabase.HasFullImp) {

				lblTrace_HasFullRole		.Text		= "Both these roles are currently enabled";

				lblTrace_HasFullRole		.ForeColor	= Color.DarkGreen;

			} else if (Global.SrcDatabase.HasFullExp) {

				lblTrace_HasFullRole		.Text		= "Only EXP_FULL_DATABASE is enabled";

				lblTrace_HasFullRole		.ForeColor	= Color.Black;

			} else if (Global.SrcDatabase.HasFullImp) {

				lblTrace_HasFullRole		.Text		= "Only IMP_FULL_DATABASE is enabled";

				lblTrace_HasFullRole		.ForeColor	= Color.Black;

			} else {

				lblTrace_HasFullRole		.Text		= "None of these roles are currently enabled";

				lblTrace_HasFullRole		.ForeColor	= Color.DarkRed;

			}



			// Uses the DisplayValue of the max_dump_file_size entry in DbParams; once replaced,
			// the placeholder is gone, so later calls leave the label text unchanged.
			lblTrace_MaxDumpSz					.Text		= lblTrace_MaxDumpSz.Text.Replace ("{max_dmp}", Global.SrcDatabase.DbParams ["max_dump_file_size"].DisplayValue);

		}



		public void Selected()

		{

		}



        /// <summary>
        /// Returns null; this page's state is written into the job element by DetailsChanged rather
        /// than returned here.
        /// </summary>
        public XmlElement GetXml()

        {

            return null;

        }



		public void LoadFromXml (XmlElement parent) {

            // A missing TRACE value gives null and decodes as 0, which unchecks every trace box.
            string s = Global.GetNodeNText(parent, "Parameters/Parameter[Name='TRACE']/Value");

            // Parsed as hex without a prefix, the same form DetailsChanged writes with
            // ToString("x"); text that is not hex throws FormatException.
            uint trace = (s == null ? 0 : uint.Parse(s, System.Globalization.NumberStyles.HexNumber));



            // Each box is checked when its own bit is set, and any other bits, such as the 0x300
            // DetailsChanged adds, are ignored; "90300" checks only ShadowAPI and MCP. Setting
            // Checked raises CheckedChanged when the value changes, so these assignments also run
            // DetailsChanged and rewrite TRACE in the job element.
            ckbTrace_ShadowAPI					.Checked			= (trace & 0x10000) == 0x10000;

            ckbTrace_FixedTable					.Checked			= (trace & 0x20000) == 0x20000;

            ckbTrace_ProcessSvc					.Checked			= (trace & 0x40000) == 0x40000;

            ckbTrace_MCP						.Checked			= (trace & 0x80000) == 0x80000;

            ckbTrace_FileMgr					.Checked			= (trace & 0x100000) == 0x100000;

            ckbTrace_QueueSvc					.Checked			= (trace & 0x200000) == 0x200000;

            ckbTrace_Workers					.Checked			= (trace & 0x400000) == 0x400000;

            ckbTrace_DataPkg					.Checked			= (trace & 0x800000) == 0x800000;

            ckbTrace_MetadataPkg				.Checked			= (trace & 0x1000000) == 0x1000000;

            // METRICS is read on its own; a result above zero checks the box.
            ckbTrace_Metrics					.Checked			= Global.GetNodeBool (parent, "Parameters/Parameter[Name='METRICS']/Value", 1) > 0;

		}



        /// <summary>
        /// Each box that changes raises CheckedChanged, so DetailsChanged also passes null for
        /// TRACE and, if Metrics was checked, for METRICS.
        /// </summary>
        public void Clear()

        {

            // set all the trace boxes

            set_checked_for_trace(false);

            ckbTrace_Metrics					.Checked			= false;

        }



        /// <summary>
        /// The chained assignment sets the nine boxes one at a time, so DetailsChanged can run up
        /// to nine times, each rebuilding TRACE from whatever is checked at that moment; only the
        /// last run sees the final state of all nine.
        /// </summary>
        private void set_checked_for_trace(bool val)

        {

            // set all the trace boxes

            ckbTrace_ShadowAPI.Checked = ckbTrace_FixedTable.Checked = ckbTrace_ProcessSvc.Checked = ckbTrace_MCP.Checked = ckbTrace_FileMgr.Checked

                                       = ckbTrace_QueueSvc.Checked = ckbTrace_Workers.Checked = ckbTrace_DataPkg.Checked = ckbTrace_MetadataPkg.Checked = val;
        }



		public bool EvalStatus()

		{

			return false;

		}



		public void DetailsChanged (object sender) {



			// Control disturbance: METRICS element

			bool disturbed			= false;



			// Sender identity picks the parameter: the Metrics box writes METRICS, and any other
			// sender rebuilds TRACE from all nine trace boxes.
			if (sender == ckbTrace_Metrics) {



				// A checked box writes "true" and an unchecked one passes null; this branch leaves
				// disturbed false, so it does not call EvaluateAllStatuses.
				Global.MergeParamNode (jobCreationForm.jobelm, "METRICS", (ckbTrace_Metrics.Checked ? "true" : null));



			} else {



				// Control disturbance: TRACE parameter

            	uint new_trace = 0;

                // Each checked box ORs in its own bit; with ShadowAPI and MCP checked, 0x10000 |
                // 0x80000 gives 0x90000.
                new_trace |= (uint)(ckbTrace_ShadowAPI		.Checked ? 0x10000 : 0);

                new_trace |= (uint)(ckbTrace_FixedTable		.Checked ? 0x20000 : 0);

                new_trace |= (uint)(ckbTrace_ProcessSvc		.Checked ? 0x40000 : 0);

                new_trace |= (uint)(ckbTrace_MCP			.Checked ? 0x80000 : 0);

                new_trace |= (uint)(ckbTrace_FileMgr		.Checked ? 0x100000 : 0);

                new_trace |= (uint)(ckbTrace_QueueSvc		.Checked ? 0x200000 : 0);

                new_trace |= (uint)(ckbTrace_Workers		.Checked ? 0x400000 : 0);

                new_trace |= (uint)(ckbTrace_DataPkg		.Checked ? 0x800000 : 0);

                new_trace |= (uint)(ckbTrace_MetadataPkg	.Checked ? 0x1000000 : 0);



				// With no box checked null is passed; otherwise 0x300 is ORed in and the value is
				// written as lowercase hex, so 0x90000 becomes "90300", which LoadFromXml reads
				// back to the same boxes.
				Global.MergeParamNode (jobCreationForm.jobelm, "TRACE", (new_trace == 0 ? null : (new_trace | 0x300).ToString ("x")));



				disturbed				= true;

			}



			// Only TRACE changes re-evaluate the statuses of every page on the form.
			if (disturbed) jobCreationForm.EvaluateAllStatuses();

		}



		/// <summary>
		/// Always true, so this page never reports itself invalid.
		/// </summary>
		public bool Valid { get { return true; } }



// ===========================================================================

	}

}
