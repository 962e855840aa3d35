/*
 * Runs the encryption settings page of a job creation form. It holds a password box and three
 * radio groups (scope, mode, algorithm), enables and relabels them from the job's operation, its
 * mode and the database version, and writes encryption parameters into the job's parameter XML.
 * Any edit to these controls goes through call_change_routine to DetailsChanged, which asks the
 * form to regenerate its parameters and then re-evaluate statuses. add_to_xml calls Selected first
 * so that the enabled states it reads are current, then writes only the choices that differ from
 * the defaults Clear sets.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Devart.Data.Oracle;

namespace BelviRo
{
	internal class JCF_Pg_Encrypt : JobCreationFormPage
	{
		JobCreationForm jobCreationForm;
		TextBox edtEncrypt_Passwd;
		/// <summary>
		/// References to controls made elsewhere and passed into the constructor; the page keeps no
		/// encryption state of its own, and each value is read straight from these controls.
		/// </summary>
		RadioButton rbEncrypt_Enc_Default, rbEncrypt_Enc_None, rbEncrypt_Enc_Cols, rbEncrypt_Enc_Data, rbEncrypt_Enc_Meta, rbEncrypt_Enc_All,
			rbEncrypt_Mode_Default, rbEncrypt_Mode_Passwd, rbEncrypt_Mode_Trans, rbEncrypt_Mode_Dual,
			rbEncrypt_Alg_AES128, rbEncrypt_Alg_AES192, rbEncrypt_Alg_AES256;
		
		public JCF_Pg_Encrypt(	JobCreationForm jobCreationForm,
								TextBox edtEncrypt_Passwd,
								RadioButton rbEncrypt_Enc_Default, RadioButton rbEncrypt_Enc_None, RadioButton rbEncrypt_Enc_Cols, RadioButton rbEncrypt_Enc_Data, RadioButton rbEncrypt_Enc_Meta, RadioButton rbEncrypt_Enc_All,
								RadioButton rbEncrypt_Mode_Default, RadioButton rbEncrypt_Mode_Passwd, RadioButton rbEncrypt_Mode_Trans, RadioButton rbEncrypt_Mode_Dual,
								RadioButton rbEncrypt_Alg_AES128, RadioButton rbEncrypt_Alg_AES192, RadioButton rbEncrypt_Alg_AES256
							)
		{
			this.jobCreationForm = jobCreationForm;
			this.edtEncrypt_Passwd = edtEncrypt_Passwd;
			this.rbEncrypt_Enc_Default = rbEncrypt_Enc_Default;
			this.rbEncrypt_Enc_None = rbEncrypt_Enc_None;
			this.rbEncrypt_Enc_Cols = rbEncrypt_Enc_Cols;
			this.rbEncrypt_Enc_Data = rbEncrypt_Enc_Data;
			this.rbEncrypt_Enc_Meta = rbEncrypt_Enc_Meta;
			this.rbEncrypt_Enc_All = rbEncrypt_Enc_All;
			this.rbEncrypt_Mode_Default = rbEncrypt_Mode_Default;
			this.rbEncrypt_Mode_Passwd = rbEncrypt_Mode_Passwd;
			this.rbEncrypt_Mode_Trans = rbEncrypt_Mode_Trans;
			this.rbEncrypt_Mode_Dual = rbEncrypt_Mode_Dual;
			this.rbEncrypt_Alg_AES128 = rbEncrypt_Alg_AES128;
			this.rbEncrypt_Alg_AES192 = rbEncrypt_Alg_AES192;
			this.rbEncrypt_Alg_AES256 = rbEncrypt_Alg_AES256;
			
			// Every control shares one handler, so any keystroke or radio toggle regenerates the
			// job parameters.
			this.edtEncrypt_Passwd.TextChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Enc_Default.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Enc_None.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Enc_Cols.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Enc_Data.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Enc_Meta.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Enc_All.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Mode_Default.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Mode_Passwd.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Mode_Trans.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Mode_Dual.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Alg_AES128.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Alg_AES192.CheckedChanged += new System.EventHandler(call_change_routine);
			this.rbEncrypt_Alg_AES256.CheckedChanged += new System.EventHandler(call_change_routine);
		}
		
		private void call_change_routine(Object sender, EventArgs args) {
			this.DetailsChanged(sender);
		}

		public void InitNewJob()
		{
			// intentionally left blank
		}



		public void LoadData()
		{
		}
		
		public void Selected()
		{
			this.LoadFromXml(jobCreationForm.jobelm);
		}
		
		/// <summary>
		/// Returns null; this page's settings reach the XML only through add_to_xml.
		/// </summary>
		public XmlElement GetXml()
		{
			return null;
		}

		public void LoadFromXml(XmlElement parent)
		{
			XmlNode nd;
			nd = parent.SelectSingleNode("Operation");
			string operation = nd == null ? String.Empty : nd.InnerText;
			bool isExport = operation == "EXPORT",
				 isImport = operation == "IMPORT";
			
			// Fixed at true, so it never restricts the enabled states below.
			bool isUserPropsValid = true;
			
			// A null dbvers makes isEE and isDP20 true and isFoz false. For example, at 10.2 isEE
			// and isFoz are true while isDP20 is false.
			bool isEE = jobCreationForm.dbvers == null || jobCreationForm.dbvers.GE(DatabaseVersion.ORACLE_10_2);
			bool isDP20 = jobCreationForm.dbvers == null || jobCreationForm.dbvers.GE(DatabaseVersion.ORACLE_11_1);
			bool isFoz = jobCreationForm.dbvers != null && jobCreationForm.dbvers.EQ(DatabaseVersion.ORACLE_10_2);
			
			string sMode = Global.GetNodeText(parent, "Mode");
			bool isModeTransportable = sMode == "TRANSPORTABLE";
			bool isNotModeTransportable = !isModeTransportable;
			
			// The password box is usable only for EXPORT or IMPORT, on 10.2 or later (or an
			// unknown version), and when Mode is not TRANSPORTABLE.
			this.edtEncrypt_Passwd.Enabled = isEE && (isExport || isImport) && isUserPropsValid && isNotModeTransportable;
			// A password of only spaces counts as none.
			bool isKeyProtectedMode = this.edtEncrypt_Passwd.Enabled && this.edtEncrypt_Passwd.Text.Trim().Length > 0;
			
			// The chained assignment enables every scope radio only for EXPORT on 11.1 or later.
			this.rbEncrypt_Enc_All.Enabled = this.rbEncrypt_Enc_Cols.Enabled = this.rbEncrypt_Enc_Data.Enabled = this.rbEncrypt_Enc_Default.Enabled = this.rbEncrypt_Enc_Meta.Enabled = this.rbEncrypt_Enc_None.Enabled =
				isExport && isDP20;
			// With a password entered, None is disabled even when the other scopes are enabled.
			this.rbEncrypt_Enc_None.Enabled = this.rbEncrypt_Enc_Default.Enabled && !isKeyProtectedMode;

			bool isDefEncDeter = false;
			// At exactly 10.2 the scope radios stay disabled, but the default label still reads
			// Columns.
			if (isFoz) {
				this.rbEncrypt_Enc_Default.Text = "Default (Columns)";
			} else if (isDP20) {
				if (isKeyProtectedMode) {
					this.rbEncrypt_Enc_Default.Text = "Default (ALL)";
					isDefEncDeter = true;
				} else {
					this.rbEncrypt_Enc_Default.Text = "Default (None)";
					// Without a password, the encryption scope counts as determined only when
					// Cols, Data, Meta or All is checked. Determining it is what unlocks the mode
					// and algorithm radios below.
					isDefEncDeter = !rbEncrypt_Enc_None.Checked && !rbEncrypt_Enc_Default.Checked;
				}
			}

			this.rbEncrypt_Mode_Default.Enabled = isDefEncDeter && isExport && isDP20 && isUserPropsValid;
			// A password allows the Password and Dual modes. Without one, only Transparent is
			// offered besides the default.
			this.rbEncrypt_Mode_Dual.Enabled = this.rbEncrypt_Mode_Passwd.Enabled = this.rbEncrypt_Mode_Default.Enabled && isKeyProtectedMode;
			this.rbEncrypt_Mode_Trans.Enabled = this.rbEncrypt_Mode_Default.Enabled && !isKeyProtectedMode;
			this.rbEncrypt_Mode_Default.Text = this.rbEncrypt_Mode_Trans.Enabled ? "Default (Transparent)" : "Default";

			this.rbEncrypt_Alg_AES128.Enabled = this.rbEncrypt_Alg_AES192.Enabled = this.rbEncrypt_Alg_AES256.Enabled = isDefEncDeter && isExport && isDP20 && isUserPropsValid;
		}
		
		public void Clear()
		{
			this.edtEncrypt_Passwd.Clear();
			// Setting these can fire the shared change handler, so resetting the page may
			// regenerate the parameters more than once.
			this.rbEncrypt_Enc_Default.Checked = true;
			this.rbEncrypt_Mode_Default.Checked = true;
			this.rbEncrypt_Alg_AES128.Checked = true;
		}
		
		public bool EvalStatus()
		{
			// Looks up the page's tree item by the keys "[basic]" and then "Encrypt".
			JobCreationForm.JobCreationItem item = (JobCreationForm.JobCreationItem)jobCreationForm.trvJobCreationItems.Nodes["[basic]"].Nodes["Encrypt"];
			JobCreationForm.ItemStatus oldstatus = item.Status;
			XmlNode nd;
			nd = jobCreationForm.jobelm.SelectSingleNode("Operation");
			string operation = nd == null ? String.Empty : nd.InnerText;
			bool isExport = operation == "EXPORT", isImport = operation == "IMPORT";
			
			// The page is Enabled only for EXPORT or IMPORT operations.
			if (isExport || isImport) {
				item.Status |= JobCreationForm.ItemStatus.Enabled;
			} else {
				item.Status &= ~JobCreationForm.ItemStatus.Enabled;
			}
			
			// True tells the caller that this item's status flags changed.
			return oldstatus != item.Status;
		}
		
		public void DetailsChanged(object sender)
		{
			jobCreationForm.params_regenerate_xml();
			jobCreationForm.EvaluateAllStatuses();
		}
		
		internal void add_to_xml(XmlElement nd_params)
		{
			// Refreshes enabled states from the current job XML, because every check below depends
			// on them.
			this.Selected();
			bool dp20 = jobCreationForm.dbvers == null || jobCreationForm.dbvers.GE(DatabaseVersion.ORACLE_11_1);
			bool isKeyProtectedMode = false;
			
			if (this.edtEncrypt_Passwd.Enabled && this.edtEncrypt_Passwd.Text.Trim().Length > 0) {
				jobCreationForm.params_merge_parameter(nd_params, "ENCRYPTION_PASSWORD", this.edtEncrypt_Passwd.Text.Trim());
				isKeyProtectedMode = true;
			}
			
			// Nothing is written when the scope group is disabled or Default is checked.
			if (dp20 && rbEncrypt_Enc_Default.Enabled && !this.rbEncrypt_Enc_Default.Checked) {
				string encrypt_value = rbEncrypt_Enc_All.Checked ? "ALL"
						: rbEncrypt_Enc_Cols.Checked ? "ENCRYPTED_COLUMNS_ONLY"
						: rbEncrypt_Enc_Data.Checked ? "DATA_ONLY"
						: rbEncrypt_Enc_Meta.Checked ? "METADATA_ONLY"
						: rbEncrypt_Enc_None.Checked ? "NONE"
						: String.Empty;
				if (encrypt_value != String.Empty) {
					// With a password, ALL is what the default already gives, so it is left out,
					// and None cannot apply, so it is left out too; other scopes are still written.
					if (isKeyProtectedMode) {
						if (!this.rbEncrypt_Enc_All.Checked && !this.rbEncrypt_Enc_None.Checked)
							jobCreationForm.params_merge_parameter(nd_params, "ENCRYPTION", encrypt_value);
					} else {
						if (!this.rbEncrypt_Enc_None.Checked)
							jobCreationForm.params_merge_parameter(nd_params, "ENCRYPTION", encrypt_value);
					}
				}
			}
			
			// Without a password, Transparent is what "Default (Transparent)" already means, so it
			// is not written. If neither Password nor Transparent is checked, the value falls
			// through to DUAL.
			if (dp20 && rbEncrypt_Mode_Default.Enabled && !this.rbEncrypt_Mode_Default.Checked) {
				if (isKeyProtectedMode || !rbEncrypt_Mode_Trans.Checked)
					jobCreationForm.params_merge_parameter(nd_params, "ENCRYPTION_MODE", this.rbEncrypt_Mode_Passwd.Checked ? "PASSWORD"
							: this.rbEncrypt_Mode_Trans.Checked ? "TRANSPARENT"	: "DUAL");
			}
			
			// AES128 is the default that Clear sets, so only AES192 or AES256 is ever written.
			if (dp20 && rbEncrypt_Alg_AES128.Enabled && !this.rbEncrypt_Alg_AES128.Checked) {
				jobCreationForm.params_merge_parameter(nd_params, "ENCRYPTION_ALGORITHM",
						this.rbEncrypt_Alg_AES192.Checked ? "AES192"
						: "AES256");
			}
			
		}
		
		/// <summary>
		/// Always true; this page never blocks the job.
		/// </summary>
		public bool Valid { get { return true; } }
	}
}
