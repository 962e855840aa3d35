/*
 * Holds the nested types behind the job creation form: tree nodes that recolour themselves from
 * status flags, and bindable list rows for data and metadata filters, remaps, transforms,
 * parameter files and consistency messages. It also holds small helpers for metadata filter links.
 * The data filter handlers keep three things in step: the dataFilters list shown in the grid, the
 * DataFilters element under jobelm, and the tree item statuses. Adding or removing a row changes
 * the list, rebuilds the XML from the list, then re-evaluates statuses and refreshes the detail
 * editors. Consistency items find their controls through a static name table that must be filled
 * before any item is built.
 */
using ZenriLia;
using Devart.Data.Oracle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace BelviRo {
	partial class JobCreationForm : Form {
		internal enum CurrPageType { Detailed, Wizard, Service }
		internal enum StatusSeverity { Normal, Warning, Error }

		#region Job Creation Item
		internal delegate bool EvalItemStatus();

		/// <summary>
		/// Bit flags combined per tree item: Valid 1, Enabled 2, Required 4, SemiValid 8. WARNING
		/// is 9 (Valid|SemiValid) and ERROR is 0, so an item with no flags reads as an error.
		/// </summary>
		[Flags]internal enum ItemStatus { Valid = 0x0001, Enabled = 0x0002, Required = 0x0004, SemiValid = 0x0008, OK = Valid, WARNING = Valid | SemiValid, ERROR = 0 }

		/// <summary>
		/// Tree node that pairs a form page with a status evaluator and recolours itself whenever
		/// its status flags change; genuine_status keeps the constructor's flags so ResetStatus can
		/// restore them.
		/// </summary>
		internal class JobCreationItem : TreeNode {
			private ItemStatus genuine_status;
			private ItemStatus status;
			public TabPage Page;
			public EvalItemStatus EvalStatus;

			public ItemStatus Status {
				get { return status; }
				// Appearance is recomputed only on a real change. In the constructor a stat of 0
				// leaves status unchanged at 0, so the node keeps TreeNode's default font and
				// colour until its status first changes.
				set { if (status != value) { status = value; set_apperance(); } }
			}
			public void ResetStatus() { Status = genuine_status; }

			public JobCreationItem(string key, string text, TabPage page, ItemStatus stat,
			   EvalItemStatus eval) {
				Name = key; Text = text; Page = page; EvalStatus = eval; genuine_status = stat;
				ResetStatus();
			}
			private void set_apperance() {
				// Required picks the font; colour comes from the other bits, with SemiValid taking
				// precedence over Valid. Example: Enabled|Valid|SemiValid (11) is Blue, Valid
				// alone without Enabled (1) is Gray, and 0 is IndianRed.
				NodeFont = ((Status & ItemStatus.Required) == ItemStatus.Required ? RequiredItemFont : OptionalItemFont);
				bool is_valid = ((status & ItemStatus.Valid) == ItemStatus.Valid);
				bool is_semi_valid  = ((status & ItemStatus.SemiValid) == ItemStatus.SemiValid);
				bool is_enabled = ((status & ItemStatus.Enabled) == ItemStatus.Enabled);

				if(is_enabled) {
					ForeColor = (is_semi_valid ? Color.Blue    :
								(is_valid ?      Color.Black   : Color.Red));
				} else {
					ForeColor = (is_semi_valid ? Color.SteelBlue :
								(is_valid ?      Color.Gray  : Color.IndianRed));
				}
			}
		}
		#endregion
		#region constants
		internal static Color ContentsValid = SystemColors.Window;
		internal static Color ContentsInvalid = Color.MistyRose;
		internal static Color ContentsQuestionable = Color.Beige;

		#endregion

		#region data filters
		//
		// Data Filters:
		//

		internal enum DataFilterState { Valid, Invalid, Questionable }

		/// <summary>
		/// Row for the data filter grid. Only ObjValue and State can change after construction, so
		/// a filter keeps the name, schema and table that pgDtFilter_add passes to
		/// find_data_filter.
		/// </summary>
		public class DataFilter {
			private string filter_name;
			private string obj_value;
			private string obj_table;
			private string obj_schema;
			private DataFilterState state;

			public string FilterName { get { return filter_name; } }
			public string ObjValue { get { return obj_value; } set { obj_value = value; } }
			public string ObjTable { get { return obj_table; } }
			public string ObjSchema { get { return obj_schema; } }
			[Browsable(false)] public DataFilterState State { get { return state; } set { state = value; } }

			public DataFilter() {}
			public DataFilter(string p_filter, string p_value, string p_schema, string p_table) {
				filter_name = p_filter; obj_value = p_value;
				obj_schema = p_schema; obj_table = p_table;
				state = DataFilterState.Valid;
			}
		}
		public class DataFilters : SortableBindingList<DataFilter> {
			public DataFilters() : base() {}
		}

		#endregion

		private class JCFColdStartThreadParams {
			public List<string> errs;
			public StringBuilder sb;
		}

		private class JCFSetStatusEventArgs : EventArgs {
			public StatusSeverity Severity;
			public string Format;
			public object[] Format_args;
		}

		#region DataFilters

		/// <summary>
		/// Reads the detail editors and adds or updates one filter. The value depends on the filter
		/// kind: row include/exclude filters carry none, PARTITION_LIST goes through
		/// normalize_part_list, and other kinds take their editor's trimmed text. An unknown name
		/// yields string.Empty and stops with a message; an empty PARTITION_EXPR, SAMPLE or
		/// SUBQUERY editor also trims to string.Empty and takes the same exit.
		/// </summary>
		private void pgDtFilter_btnAdd_clicked()
		{
			string flt = cbxDtFilter_Names.Text.Trim();
			string sch = edtDtFilter_Schema.Text.Trim();
			string tbl = edtDtFilter_Table.Text.Trim();

			string val = flt == "INCLUDE_ROWS" ? null :
				         flt == "EXCLUDE_ROWS" ? null :
				         flt == "PARTITION_EXPR" ? edtDtFilter_PartExpr.Text.Trim() :
				         flt == "SAMPLE" ? edtDtFilter_SamplePcnt.Text.Trim() :
				         flt == "PARTITION_LIST" ? normalize_part_list(edtDtFilter_Val.Text.Trim()) :
				         flt == "SUBQUERY" ? edtDtFilter_Val.Text.Trim() :
				         string.Empty
				         ;

			if(val == string.Empty) {
				MessageBox.Show(string.Format("Invalid filter '{0}', the button should be disabled", flt), "This should not happen");
				return;
			}

			// The list changes first, then the XML is rebuilt from it and statuses are
			// re-evaluated; pgDtFilter_grid_rows_removed repeats the last three steps after a
			// deletion.
			pgDtFilter_add(flt, sch, tbl, val);
			dtfilter_regenerate_xml();
			EvaluateAllStatuses();
			pgDtFilter_details_changed();
		}
		private void pgDtFilter_add(string flt, string sch, string tbl, string val) {
			// A filter that find_data_filter matches on name, schema and table is updated in place
			// rather than added a second time.
			DataFilter df = find_data_filter(flt, sch, tbl);
			if(df == null) {
				df = new DataFilter(flt, val, sch, tbl);
				dataFilters.Add(df);
			} else {
				df.ObjValue = val;
				// DataFilter raises no property-change events, so the binding source is told to
				// reset that row for the grid to show the new value.
				int index;
				if((index = bsDataFilters.IndexOf(df)) != -1)
					bsDataFilters.ResetItem(index);
			}
		}
		/// <summary>
		/// Rebuilds the job's DataFilters element wholly from dataFilters, so rows deleted from the
		/// list vanish from the XML without tracking each deletion.
		/// </summary>
		private void dtfilter_regenerate_xml() {
			// Remove all mentions
			{
				// Every existing DataFilters child of jobelm is dropped before one fresh element
				// is appended.
				XmlNodeList nl = jobelm.SelectNodes("DataFilters");
				foreach(XmlNode n in nl) jobelm.RemoveChild(n);
			}

			// Add new nodes
			{
				XmlNode parent;
				parent = jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("DataFilters"));
				foreach(DataFilter df in dataFilters) {
					string val = null;

					// *_LIST need tokenization and reconstitution
					if(df.FilterName == "PARTITION_LIST") {
						// PARTITION_LIST values are tokenized again: the row's ObjValue is
						// rewritten in Tokenizer's list form, and the XML receives the form from
						// NormalizeForDataPump.
						MdFilter_Tokens.Clear();
						int errs = Tokenizer.Tokenize(df.ObjValue, MdFilter_Tokens);
						if(errs > 0) {
							// this should NEVER happen at this stage (we should have verified that),
							// but it can inly mean that there's a bug, so remedy...
							MessageBox.Show(
								"DataFilter:\n  Can't tokenize value we've just verified.\n  Aborting operation",
								"Internal error");
							// On a tokenizing error the DataFilters element is emptied and the
							// loop stops, leaving the job with an empty DataFilters element rather
							// than a partial one.
							parent.RemoveAll();
							break;
						}
						df.ObjValue = Tokenizer.ObjListAsString(MdFilter_Tokens);
						val = Tokenizer.NormalizeForDataPump(MdFilter_Tokens);
					} else if(df.FilterName == "EXCLUDE_ROWS") {
						// EXCLUDE_ROWS has no XML name of its own: it is written as an
						// INCLUDE_ROWS entry with value false, while INCLUDE_ROWS writes true.
						val = "false";
					} else if(df.FilterName == "INCLUDE_ROWS") {
						val = "true";
					} else {
						val = df.ObjValue;
					}

					XmlElement df_elm = (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement("DataFilter"));
					// The name swap pairs with the false value set above; every other filter name
					// is written unchanged.
					merge_node(df_elm, "Name",   df.FilterName == "EXCLUDE_ROWS" ? "INCLUDE_ROWS" : df.FilterName);

					merge_node(df_elm, "Value",  val);
					merge_node(df_elm, "Schema", df.ObjSchema);
					merge_node(df_elm, "Table",  df.ObjTable);
				} // foreach df
			} // new nodes
		}
		private void pgDtFilter_grid_rows_removed() {
			dtfilter_regenerate_xml();
			EvaluateAllStatuses();
			pgDtFilter_details_changed();
		}
		/// <summary>
		/// Loads the selected grid row into the detail editors, ignoring indexes outside the list.
		/// Only the editor for the filter's kind receives the value; the row include/exclude
		/// filters leave the value editors holding their earlier text.
		/// </summary>
		private void pgDtFilter_grid_currow_changed(int row_index) {
			if(row_index < 0 || row_index >= dataFilters.Count)
				return;

			DataFilter df = (DataFilter)dgvDtFilter.Rows[row_index].DataBoundItem;
			cbxDtFilter_Names.SelectedItem = df.FilterName;
			edtDtFilter_Schema.Text = df.ObjSchema;
			edtDtFilter_Table.Text = df.ObjTable;

			switch(df.FilterName) {
				case "PARTITION_EXPR":
					edtDtFilter_PartExpr.Text = df.ObjValue;
					break;
				case "SAMPLE":
					edtDtFilter_SamplePcnt.Text = df.ObjValue;
					break;
				case "PARTITION_LIST":
				case "SUBQUERY":
					edtDtFilter_Val.Text = df.ObjValue;
					break;
				default:
					break;
			}
			pgDtFilter_details_changed();
		}
		private void pgDtFilter_details_clear() {
			// Text and SelectedIndex are both reset so neither a typed nor a selected filter name
			// survives.
			cbxDtFilter_Names.Text = string.Empty;
			cbxDtFilter_Names.SelectedIndex = -1;

			edtDtFilter_Schema.Clear();
			edtDtFilter_Table.Clear();
			edtDtFilter_Val.Clear();
			edtDtFilter_PartExpr.Clear();
			edtDtFilter_SamplePcnt.Clear();

			pgDtFilter_details_changed();
		}
		/// <summary>
		/// Recomputes the Enabled and Valid bits of the DtFilter tree item and returns true only if
		/// its status changed; the Required and SemiValid bits stay as they were.
		/// </summary>
		private bool evalstatus_dtfilter() {
			JobCreationItem item = (JobCreationItem)trvJobCreationItems.Nodes["[basic]"].Nodes["DtFilter"];

			ItemStatus oldstat = item.Status;

			XmlNode n;
			string oper = Global.GetNodeText(jobelm, "Operation");
			string mode = Global.GetNodeText(jobelm, "Mode");

			// Data filters apply only to EXPORT or IMPORT jobs whose Mode is not TRANSPORTABLE.
			bool enabled = ((oper == "EXPORT" || oper == "IMPORT") && mode != "TRANSPORTABLE");
			bool valid = true;

			// With a NetworkLink element present, any PARTITION_EXPR filter makes the item
			// invalid. Example: IMPORT in SCHEMA mode with a link and one PARTITION_EXPR row sets
			// Enabled and clears Valid, which set_apperance shows in red.
			n = jobelm.SelectSingleNode("NetworkLink");
			if(n != null) {		// NetworkLink NOT ( PARTITION_EXPR )
				foreach(DataFilter df in dataFilters) {
					if(df.FilterName == "PARTITION_EXPR") {
						valid = false;
						break;
					}
				}
			}
			// Each assignment goes through the Status setter, so the node may repaint after each
			// bit change.
			if(enabled) item.Status |=  ItemStatus.Enabled;
			else        item.Status &= ~ItemStatus.Enabled;
			if(valid) item.Status |=  ItemStatus.Valid;
			else      item.Status &= ~ItemStatus.Valid;
			return (oldstat != item.Status);
		}

		#endregion

		//
		// Meta Data Filters:
		//

		internal enum MetaDataFilterState { Valid, Invalid, Questionable }

		public class MetaDataFilter {
			private string filter_name;
			private string obj_list;
			private string obj_type;
			private MetaDataFilterState state;

			public string FilterName { get { return filter_name; } }
			public string ObjList { get { return obj_list; } set { obj_list = value; } }
			public string ObjType { get { return obj_type; } }
			[Browsable(false)] public MetaDataFilterState State { get { return state; } set { state = value; } }

			public MetaDataFilter() {}
			public MetaDataFilter(string p_filter, string p_list, string p_type) {
				filter_name = p_filter; obj_list = p_list;
				// An empty type or the "<all>" choice is stored as null; MetaDataRemap and
				// MetaDataTransf apply the same rule.
				obj_type = (string.IsNullOrEmpty(p_type) || p_type == "<all>" ? null : p_type);
				state = MetaDataFilterState.Valid;
			}
		}
		public class MetaDataFilters : SortableBindingList<MetaDataFilter> {
			public MetaDataFilters() : base() {}
		}

		//
		// Meta Data Remaps:
		//

		internal enum MetaDataRemapState { Valid, Invalid, Questionable }

		public class MetaDataRemap {
			private string filter_name;
			private string obj_type;
			private string old_val;
			private string new_val;
			private MetaDataRemapState state;

			public string FilterName { get { return filter_name; } }
			public string ObjType { get { return obj_type; } }
			public string OldVal { get { return old_val; } }
			public string NewVal { get { return new_val; } }
			[Browsable(false)] public MetaDataRemapState State { get { return state; } set { state = value; } }

			public MetaDataRemap() {}
			public MetaDataRemap(string p_filter, string p_type, string p_old, string p_new) {
				filter_name = p_filter;
				obj_type = (string.IsNullOrEmpty(p_type) || p_type == "<all>" ? null : p_type);
				old_val = p_old;
				new_val = p_new;
				state = MetaDataRemapState.Valid;
			}
		}
		public class MetaDataRemaps : SortableBindingList<MetaDataRemap> {
			public MetaDataRemaps() : base() {}
		}

		//
		// Meta Data Transforms:
		//

		internal enum MetaDataTransfState { Valid, Invalid, Questionable }

		public class MetaDataTransf {
			private string filter_name;
			private string obj_type;
			private string obj_val;
			private MetaDataTransfState state;

			public string FilterName { get { return filter_name; } }
			public string ObjVal { get { return obj_val; } set { obj_val = value; } }
			public string ObjType { get { return obj_type; } }
			[Browsable(false)] public MetaDataTransfState State { get { return state; } set { state = value; } }

			public MetaDataTransf() {}
			public MetaDataTransf(string p_filter, string p_type, string p_value) {
				filter_name = p_filter;
				obj_type = (string.IsNullOrEmpty(p_type) || p_type == "<all>" ? null : p_type);
				obj_val = p_value;
				state = MetaDataTransfState.Valid;
			}
		}
		public class MetaDataTransfs : SortableBindingList<MetaDataTransf> {
			public MetaDataTransfs() : base() {}
		}

		//
		// Param Cons(titency) Items:
		//

		public enum Severity { Warning, Error }

		/// <summary>
		/// One consistency message tied to up to two form controls, looked up by name in the shared
		/// ctls table when the item is constructed. A name missing from the table leaves that side
		/// null, and its Param text is then null.
		/// </summary>
		public class ParamConsItem {
			public class Ctl {
				public TabPage Page;
				public Control Ctrl;
				public Control bkupCtrl;
				public string Text;
				public Ctl(TabPage page, Control ctrl, string text) {Page = page; Ctrl = ctrl; Text = text;}
				public Ctl(TabPage page, Control ctrl, Control bkup_ctrl, string text) {
					Page = page; Ctrl = ctrl; bkupCtrl = bkup_ctrl; Text = text;
				}
			}

			private string msg;
			private Ctl ctl1, ctl2;
			/// <summary>
			/// Shared by all items and not created here, so it must be given a dictionary before
			/// add_ctl is called; add_ctl uses Dictionary.Add, so registering a name twice throws.
			/// </summary>
			public static Dictionary<string, Ctl> ctls;
			public static void add_ctl(string name, TabPage page, Control ctrl, string text) {
				ctls.Add(name, new Ctl(page, ctrl, text));
			}
			public static void add_ctl(string name, TabPage page, Control ctrl, Control bkup_ctrl, string text) {
				ctls.Add(name, new Ctl(page, ctrl, bkup_ctrl, text));
			}
			public string Param1 {get {
				return (ctl1 != null ? ctl1.Text : null);
			}}
			public string Param2 {get {
				return (ctl2 != null ? ctl2.Text : null);
			}}
			public string Description {get {
				return msg;
			}}
			public Severity sev = Severity.Error;
			public ParamConsItem(string p1name, string p2name, string message) {
				msg = message;
				ctl1 = (p1name != null && ctls.ContainsKey(p1name) ? ctls[p1name] : null);
				ctl2 = (p2name != null && ctls.ContainsKey(p2name) ? ctls[p2name] : null);
			}
			/// <summary>
			/// param_num 0 picks the first control and any other number the second. The method
			/// selects the tree node whose page holds the control, searching top-level nodes and
			/// their direct children only, then blinks the control.
			/// </summary>
			public void Flash(int param_num) {
				Ctl ctl = (param_num == 0 ? ctl1 : ctl2);

				// switch to the right page & tab
				TabControl tc = (ctl.Page != null && ctl.Page.Parent is TabControl ? (TabControl)ctl.Page.Parent : null);
				if(tc != null) {
					JobCreationItem jci1, jci2 = null;
					foreach(TreeNode tn1 in Global.jobCreationForm.trvJobCreationItems.Nodes) {
						jci1 = (JobCreationItem)tn1;
						if(jci1.Page == ctl.Page) {
							jci2 = jci1;
							break;
						}
						foreach(TreeNode tn2 in jci1.Nodes) {
							if(((JobCreationItem)tn2).Page == ctl.Page) {
								jci2 = (JobCreationItem)tn2;
								break;
							}
						}
						if(jci2 != null) break;
					}
					if(jci2 != null) {
						Global.jobCreationForm.trvJobCreationItems.SelectedNode = jci2;
						ctl.Page.Refresh();
					}
				}
				{
					// now flash the control
					Control disp_ctrl = (ctl.Ctrl.Enabled ? ctl.Ctrl : ctl.bkupCtrl);
					if(disp_ctrl != null && disp_ctrl.Visible && disp_ctrl.Enabled && tc != null) {
						// Two hide/show cycles with three 150 ms sleeps on the calling thread,
						// about 450 ms in all; a control without children is selected each time it
						// reappears.
						for(int i=0; i<2; i++ ) {
							disp_ctrl.Visible = false;
							disp_ctrl.Refresh();
							Thread.Sleep(150);

							disp_ctrl.Visible = true;
							disp_ctrl.Refresh();
							if(disp_ctrl.Controls.Count == 0) disp_ctrl.Select();
							if(i < 1) Thread.Sleep(150);
						}
						ctl.Ctrl.Select();	// should not bee needed but just in case.. only works for non-containers
					}
				}
			}
		}
		/// <summary>
		/// Counts errors and warnings as they are added; both counters go back to zero only when
		/// the list is cleared through ClearItems.
		/// </summary>
		public class ParamConsItems : SortableBindingList<ParamConsItem> {
			private int errs, warns;
			/// <summary>
			/// The message always passes through string.Format, so a literal brace needs doubling
			/// even when no arguments are given.
			/// </summary>
			public void Add(string p1name, string p2name, string message, params object[] args) {
				base.Add(new ParamConsItem(p1name, p2name, string.Format(message, args))); ++errs;
			}
			public void AddWarning(string p1name, string p2name, string message, params object[] args) {
				ParamConsItem pi = new ParamConsItem(p1name, p2name, string.Format(message, args));
				pi.sev = Severity.Warning;
				base.Add(pi); ++warns;
			}
			protected override void ClearItems() {
				base.ClearItems();
				errs = warns = 0;
			}
			public int Errors {get {return errs;}}
			public int Warnings {get {return warns;}}
		}

		//
		// Parameter Data Files:
		//

		internal enum ParamDataFileState { Valid, Invalid, Questionable }

		public class ParamDataFile {
			private string file_name;
			private ParamDataFileState state;

			public string FileName { get { return file_name; } }
			[Browsable(false)] public ParamDataFileState State { get { return state; } set { state = value; } }

			public ParamDataFile() {}
			public ParamDataFile(string p_filename) {
				file_name = p_filename;
				state = ParamDataFileState.Valid;
			}
		}
		public class ParamDataFiles : SortableBindingList<ParamDataFile> {
			public ParamDataFiles() : base() {}
		}

		#region data remap
		//
		// Data Remaps:
		//

		public class DataRemap {
			private string filter_name;

			public string ColSchema, ColTable, ColName;
			public string FuncSchema, FuncPackage, FuncName;

			public string FilterName { get { return filter_name; } }
			/// <summary>
			/// The schema prefix is added only when ColSchema is non-empty: ColSchema S, ColTable
			/// T, ColName C gives S.T.C, and without the schema T.C. FuncSpec follows the same
			/// rule.
			/// </summary>
			public string ColSpec { get {
				return !string.IsNullOrEmpty(ColSchema)
					? string.Format("{0}.{1}.{2}", ColSchema, ColTable, ColName)
					: string.Format("{0}.{1}", ColTable, ColName);
			}}
			public string FuncSpec { get {
				return !string.IsNullOrEmpty(FuncSchema)
					? string.Format("{0}.{1}.{2}", FuncSchema, FuncPackage, FuncName)
					: string.Format("{0}.{1}", FuncPackage, FuncName);
			}}
			public DataRemap(string filter_name) {
				this.filter_name = filter_name;
			}
		}
		public class DataRemaps : SortableBindingList<DataRemap> {
			public DataRemaps() : base() {}
		}

		#endregion


		//
		// Meta Data Filter "Objects"
		//

		private class MdFilterObject {
			/// <summary>
			/// Comparable view of a metadata filter, built from its XML node or a grid row. The
			/// last five characters of the name are cut off, so NAME_EXPR becomes NAME with expr
			/// true and NAME_LIST becomes NAME with expr false.
			/// </summary>
			public string flt, val, typ; public bool expr;
			public MdFilterObject(XmlNode parent) {
				XmlNode nodeFlt = parent.SelectSingleNode("Name");
				XmlNode nodeVal = parent.SelectSingleNode("Value");
				XmlNode nodeTyp = parent.SelectSingleNode("ObjectPath");
				// Missing or empty Name, Value and ObjectPath children all become null.
				flt = (nodeFlt == null || string.IsNullOrEmpty(nodeFlt.InnerText) ? null : nodeFlt.InnerText);
				val = (nodeVal == null || string.IsNullOrEmpty(nodeVal.InnerText) ? null : nodeVal.InnerText);
				typ = (nodeTyp == null || string.IsNullOrEmpty(nodeTyp.InnerText) ? null : nodeTyp.InnerText);
				expr = flt.EndsWith("_EXPR");
				flt = flt.Substring(0, flt.Length - 5);
			}
			public MdFilterObject(MetaDataFilter filter) {
				flt = filter.FilterName;
				val = filter.ObjList;
				typ = filter.ObjType;
				expr = flt.EndsWith("_EXPR");
				flt = flt.Substring(0, flt.Length - 5);
			}

			/// <summary>
			/// Orders by object type, then plain lists before expressions, then by value;
			/// string.Compare puts null before any string, so filters without a type sort first.
			/// </summary>
			public static int Compare(MdFilterObject a, MdFilterObject b) {
				int c;
				if((c = string.Compare(a.typ, b.typ)) != 0) return c;
				if(!a.expr &&  b.expr) return -1;
				if( a.expr && !b.expr) return 1;
				return string.Compare(a.val, b.val);
			}
		}
		private class LinkLoc {
			public int pos;
			public int len;
			private LinkLoc(int ppos, int plen) {pos = ppos; len = plen;}
		}
		private class LinkVal {
			public MdFilterObject tag;
			public int pos;
			public string text;

			public LinkVal(MdFilterObject p_tag, int p_pos, string p_text) {
				tag = p_tag;
				pos = p_pos;
				text = p_text;
			}

			/// <summary>
			/// Maps a mouse position to a character index and returns the link covering it. The
			/// list must be ordered by pos, because the scan stops at the first link starting after
			/// the index. Example: links at 10 (length 5) and at 30; index 12 returns the first,
			/// and index 20 returns null on reaching the link at 30.
			/// </summary>
			public static LinkVal Find(RichTextBox rtb, List<LinkVal> list, MouseEventArgs e) {
				int p = rtb.GetCharIndexFromPosition(e.Location);
				foreach(LinkVal lv in list) {
					if(lv.pos > p) return null;
					if(lv.pos <= p && p < lv.pos + lv.text.Length) return lv;
				}
				return null;
			}
		}
		private class MdFilterStyle {
			public Font font;
			public Color color;
			public MdFilterStyle(Font p_font, Color p_color) {font = p_font; color = p_color;}
		}

		#region Meta Data Filters

		private struct MdFilterPartKey : IEquatable<MdFilterPartKey> {
			public string Schema, Table;
			public MdFilterPartKey(string schema, string table) {Schema = schema; Table = table;}
			public bool Equals(MdFilterPartKey obj) {
				// Equality compares Table and Schema by ordinal string value.
				return Table == obj.Table && Schema == obj.Schema;
			}
		}

		#endregion
	}
}
