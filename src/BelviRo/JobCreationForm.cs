/*
 * Drives the Params page of the job creation form, which turns the job's XML settings and the
 * user's choices into export/import parameter elements. selected_pgParams reads Operation, Mode
 * and NetworkLink from jobelm and sets which controls are enabled. params_add_to_xml runs it again
 * and writes a Parameter element only for enabled controls whose value differs from the default.
 * Most change handlers call params_regenerate_xml and then EvaluateAllStatuses. evalstatus_params
 * derives the Enabled, Required and Valid flags of the Params tree item, and the datafile list is
 * kept both in paramDataFiles and in the job XML.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Services.Description;
using System.Windows.Forms;
using System.Xml;

using Devart.Data.Oracle;

namespace BelviRo {
	partial class JobCreationForm : Form {

		/// <summary>
		/// Must run before any handler walks paramDataFiles, because edtParams_TTS_changed and
		/// params_add_to_xml iterate it without a null check; binding it also makes the grid show
		/// the same list object.
		/// </summary>
		private void init_pgParams_tab()
		{
			paramDataFiles = new ParamDataFiles();
			bsParamsDataFiles.DataSource = paramDataFiles;
		}

		/// <summary>
		/// Clears sbHint and refills it for the given group box; any other sender, including the
		/// null the Leave handlers pass, leaves it empty. The texts read the Enabled flags that
		/// selected_pgParams set, so that method must have run first.
		/// </summary>
		void pgParams_set_hint(object sender)
		{
			sbHint.Remove(0, sbHint.Length);

			if (sender == gbxParams_Est)
			{
				// rbParams_EstBlocks is disabled only in TRANSPORTABLE mode, so the first text
				// covers every other mode.
				sbHint.Append(rbParams_EstBlocks.Enabled ? "BLOCKS is the default method. If table's statistics is not gathered, STATISTICS falls back to BLOCKS." : "\"Estimate\" is not supported in Transportable Tablespace mode.");
				sbHint.Append(CRLF);
				sbHint.Append(ckbParams_EstOnly.Enabled ? "Check \"Estimate only\" to estimate dump file size without exporting data." : "\"Estimate only\" is only valid for exports, disabled.");
			}
			else if (sender == gbxParams_Fb)
			{
				sbHint.Append("Ensure data consistency by specifying either System Change Number or timestamp." + CRLF + "To disable Flashback, clear contents of the selected field." + CRLF);
				sbHint.Append(btnParams_FbGet.Enabled ? "Note: \"Now\" fetches database time, not time on your workstation." : "Connect to the database to \"Get\" current SCN. Since database is unavailable, \"Now\" fetches your workstation's time.");
			}
			else if (sender == gbxParams_Meta)
			{
				sbHint.Append("Check \"Include Metadata\" to process objects DDL (default). Processing of users and grants is only valid when user has EXP_FULL_DATABASE privilege, it creates user accounts and retains their privileges. ");
			}
		}

		void load_pgParams_data()
		{
			if (conn != null)
			{
				bool connected = (conn.State & System.Data.ConnectionState.Open) == System.Data.ConnectionState.Open;
			}
		}

		/// <summary>
		/// Derives each control's Enabled flag from the job XML. For example, IMPORT over a network
		/// link in SCHEMA mode enables the Estimate and Flashback groups and user metadata, but not
		/// Reuse datafiles, which needs FULL mode.
		/// </summary>
		void selected_pgParams()
		{
			XmlNode nd_oper = jobelm.SelectSingleNode("Operation");
			string s_oper = nd_oper == null ? string.Empty : nd_oper.InnerText;
			// A missing Operation node gives an empty string, so all three flags are false and
			// most controls end up disabled.
			bool b_is_expo = s_oper == "EXPORT", b_is_impo = s_oper == "IMPORT", b_is_sqlf = s_oper == "SQL_FILE";
			bool database_connected = conn != null && (conn.State & System.Data.ConnectionState.Open) == System.Data.ConnectionState.Open;

			nd_oper = jobelm.SelectSingleNode("NetworkLink");
			// A NetworkLink node with empty text counts as no network link.
			bool is_from_network = nd_oper != null && !string.IsNullOrEmpty(nd_oper.InnerText);

			string s_mode = Global.GetNodeText(jobelm, "Mode");
			bool is_tts_mode = (s_mode == "TRANSPORTABLE");

			//Select page contents
			gbxParams_Est.Enabled = (b_is_expo || (b_is_impo && is_from_network));
			rbParams_EstBlocks.Enabled = rbParams_EstStats.Enabled = !is_tts_mode;
			ckbParams_EstOnly.Enabled = b_is_expo && s_mode != "TRANSPORTABLE";

			gbxParams_Fb.Enabled = (b_is_expo || (b_is_impo && is_from_network)) && !is_tts_mode;
			btnParams_FbGet.Enabled = database_connected;

			gbxParams_Meta.Enabled = (b_is_expo || b_is_impo);
			ckbParams_InclMetaData.Enabled = (b_is_expo || b_is_impo) && !is_tts_mode;
			ckbParams_UserMeta.Enabled = (b_is_expo || (b_is_impo && is_from_network)) && (s_mode != "TABLE") & s_mode != "TRANSPORTABLE";

			ckbParams_SkipUnusableIdxs.Enabled = b_is_impo && !is_tts_mode;
			ckbParams_ReuseFiles.Enabled = b_is_impo && s_mode == "FULL";

			bool b_table_exists = b_is_impo && !is_tts_mode;
			rbParams_TblExists_Append.Enabled = rbParams_TblExists_Replace.Enabled = rbParams_TblExists_Skip.Enabled = rbParams_TblExists_Truncate.Enabled = b_table_exists;

			if (b_table_exists)
			{
				// Replace and Skip are allowed only when metadata is included, and the label shows
				// the action used when none is written: Skip with metadata, Append without it.
				rbParams_TblExists_Replace.Enabled = rbParams_TblExists_Skip.Enabled = ckbParams_InclMetaData.Checked;
				lblParams_TblExists_Default.Text = ckbParams_InclMetaData.Checked ? "Skip" : "Append";
			}

			// While dbvers is null, these version-gated options stay enabled instead of being
			// hidden.
			ckbParams_SkipConstrErrs.Enabled = b_is_impo && (dbvers == null || dbvers.GE(1101));
			ckbParams_NoAppendHint.Enabled = b_is_impo && (dbvers == null || dbvers.GE(1102));
			ckbParams_XmlAsClob.Enabled = b_is_expo && (dbvers == null || dbvers.GE(1101));

			rbParams_PartOpts_Default.Enabled = rbParams_PartOpts_None.Enabled = rbParams_PartOpts_Merge.Enabled = rbParams_PartOpts_Departition.Enabled = (b_is_impo || b_is_sqlf) && (dbvers == null || dbvers.GE(1101));

			ckbParams_TTS_FullCheck.Enabled = b_is_expo && is_tts_mode;
			edtParams_DataFile.Enabled = btnParams_DataFile_Add.Enabled = is_tts_mode && (b_is_impo || b_is_sqlf);
			ckbParams_TTS_Always.Enabled = s_mode == "TABLE" && b_is_expo && !is_from_network && (dbvers == null || dbvers.GE(1101));

			// Enabling the datafile edit box may have changed, so the Add button state is
			// refreshed here.
			edtParams_TTS_changed();
		}

		/// <summary>
		/// Returns true only when the tree item's flags changed, so the caller can tell whether
		/// anything needs refreshing. b_enabled is always true here. For example, a TRANSPORTABLE
		/// IMPORT with no TABLESPACE_DATAFILE parameter in the XML gets Required set and Valid
		/// cleared.
		/// </summary>
		bool evalstatus_params()
		{
			JobCreationItem item = (JobCreationItem)trvJobCreationItems.Nodes["[basic]"].Nodes["Params"];
			ItemStatus qStatusOld = item.Status;

			string s_mode = Global.GetNodeText(jobelm, "Mode");
			string s_operation = Global.GetNodeText(jobelm, "Operation");

			//Check if Params tab, itself, is enabled based on job Mode, Operation
			bool b_enabled = true;

			//Mode=TRANSPORTABLE && Operation=(IMPORT || SQL_FILE) => Need at least 1 tablespace datafile specified
			bool b_need_df = (s_mode == "TRANSPORTABLE" && (s_operation == "IMPORT" || s_operation == "SQL_FILE"));
			bool b_df_specifed = true;
			if (b_need_df)
			{
				// Reads the job XML rather than paramDataFiles, so the XML must already hold the
				// current datafiles for this check to be right.
				XmlNodeList qDataFiles = jobelm.SelectNodes("Parameters/Parameter[Name='TABLESPACE_DATAFILE']");
				b_df_specifed = qDataFiles.Count > 0;
			}

			//Update status
			if (b_enabled)
				item.Status |= ItemStatus.Enabled;
			else
				item.Status &= ~ItemStatus.Enabled;

			if (b_need_df)
				item.Status |= ItemStatus.Required;
			else
				item.Status &= ~ItemStatus.Required;

			if (b_df_specifed)
				item.Status |= ItemStatus.Valid;
			else
				item.Status &= ~ItemStatus.Valid;

			return qStatusOld != item.Status;
		}

		/// <summary>
		/// Calls selected_pgParams first so the Enabled checks below match the current Operation
		/// and Mode; a control that is disabled never contributes a parameter, even if it is still
		/// checked.
		/// </summary>
		private void params_add_to_xml(XmlElement nd_params)
		{
			selected_pgParams();

			//Estimate
			if (gbxParams_Est.Enabled)
			{
				// BLOCKS is the default, so only STATISTICS is ever written.
				if(rbParams_EstStats.Enabled && rbParams_EstStats.Checked)
					params_merge_parameter(nd_params, "ESTIMATE", "STATISTICS");

				if (ckbParams_EstOnly.Enabled && ckbParams_EstOnly.Checked)
					params_merge_parameter(nd_params, "ESTIMATE_ONLY", "true");
			}

			//Params_Fb
			if (gbxParams_Fb.Enabled)
			{
				string s_scn = edtParams_FbSCN.Text.Trim(), s_time = edtParams_FbTS_Val.Text.Trim(), s_fmt = edtParams_FbTS_Fmt.Text.Trim();
				// SCN takes priority when its radio is checked and its text is not empty. A
				// timestamp needs both value and format; single quotes are doubled so each sits
				// inside a SQL string literal, so value v and format f become to_timestamp('v',
				// 'f').
				if (rbParams_FbSCN.Checked && !string.IsNullOrEmpty(s_scn))
					params_merge_parameter(nd_params, "FLASHBACK_SCN", s_scn);
				else if (rbParams_FbTS.Checked && !string.IsNullOrEmpty(s_time) && !string.IsNullOrEmpty(s_fmt))
					params_merge_parameter(nd_params, "FLASHBACK_TIME", string.Format("to_timestamp('{0}', '{1}')", s_time.Replace("'", "''"), s_fmt.Replace("'", "''")));
			}

			//Params_Metadata
			//-- "Metadata"?
			if (ckbParams_InclMetaData.Enabled && !ckbParams_InclMetaData.Checked)
				params_merge_parameter(nd_params, "INCLUDE_METADATA", "false");

			//-- USER_METADATA
			if (ckbParams_UserMeta.Enabled)
			{
				// The check box is tri-state; Indeterminate writes nothing, which leaves the value
				// to the server default.
				if (ckbParams_UserMeta.CheckState == CheckState.Checked)
					params_merge_parameter(nd_params, "USER_METADATA", "true");
				else if (ckbParams_UserMeta.CheckState != CheckState.Indeterminate)
					params_merge_parameter(nd_params, "USER_METADATA", "false");
			}

			//-- SKIP_UNUSABLE_INDEXES. Enabled on 10.2+
			if (ckbParams_SkipUnusableIdxs.Enabled)
			{
				// The default is the database's skip_unusable_indexes setting when the version is
				// 10.2 or later or unknown, and true otherwise. The parameter is written only when
				// the box differs, e.g. default true and box unchecked writes "false".
				bool b_is_def = (dbvers == null || dbvers.GE(1002)) ? this.dbparam_skip_unusable_indexes : true;
				if (ckbParams_SkipUnusableIdxs.Checked != b_is_def)
					params_merge_parameter(nd_params, "SKIP_UNUSABLE_INDEXES", ckbParams_SkipUnusableIdxs.Checked ? "true" : "false");
			}

			//-- REUSE_DATAFILES, TABLE_EXISTS_ACTION
			if (ckbParams_ReuseFiles.Enabled && ckbParams_ReuseFiles.Checked)
				params_merge_parameter(nd_params, "REUSE_DATAFILES", "true");

			// APPEND is written only when metadata is included, because without metadata Append is
			// already the default shown in the label.
			if (rbParams_TblExists_Append.Enabled && rbParams_TblExists_Append.Checked && ckbParams_InclMetaData.Enabled && ckbParams_InclMetaData.Checked)
				params_merge_parameter(nd_params, "TABLE_EXISTS_ACTION", "APPEND");

			if (rbParams_TblExists_Replace.Enabled && rbParams_TblExists_Replace.Checked)
				params_merge_parameter(nd_params, "TABLE_EXISTS_ACTION", "REPLACE");

			if (rbParams_TblExists_Truncate.Enabled && rbParams_TblExists_Truncate.Checked)
				params_merge_parameter(nd_params, "TABLE_EXISTS_ACTION", "TRUNCATE");

			// SKIP is written only when metadata is excluded, because with metadata Skip is the
			// default.
			if (rbParams_TblExists_Skip.Enabled && rbParams_TblExists_Skip.Checked && ckbParams_InclMetaData.Enabled && !ckbParams_InclMetaData.Checked)
				params_merge_parameter(nd_params, "TABLE_EXISTS_ACTION", "SKIP");

			// Bit flags 1, 2 and 8 are ORed and written as one decimal number; bit 4 is left
			// unset. Skip-constraint-errors plus no-append-hint gives 1|8 = 9, written as "9".
			uint grpDataOpts = 0;

			//-- SKIP_CONSTRAINT_ERRORS
			if (ckbParams_SkipConstrErrs.Enabled && ckbParams_SkipConstrErrs.Checked)
				grpDataOpts |= 1;

			//-- XML_CLOBS
			if (ckbParams_XmlAsClob.Enabled && ckbParams_XmlAsClob.Checked)
				grpDataOpts |= 2;

			//-- N/A: REJECT_ROWS_WITH_REP_CHAR

			//-- DISABLE_APPEND_HINT
			if (ckbParams_NoAppendHint.Enabled && ckbParams_NoAppendHint.Checked)
				grpDataOpts |= 8;

			//---Pack grouppable DATA_OPTIONS
			if (grpDataOpts > 0)
				params_merge_parameter(nd_params, "DATA_OPTIONS", grpDataOpts.ToString());

			//-- PARTITION_OPTIONS NONE, MERGE, DEPARTITION
			if (rbParams_PartOpts_None.Enabled && rbParams_PartOpts_None.Checked)
				params_merge_parameter(nd_params, "PARTITION_OPTIONS", "NONE");
			else if (rbParams_PartOpts_Merge.Enabled && rbParams_PartOpts_Merge.Checked)
				params_merge_parameter(nd_params, "PARTITION_OPTIONS", "MERGE");
			else if (rbParams_PartOpts_Departition.Enabled && rbParams_PartOpts_Departition.Checked)
				params_merge_parameter(nd_params, "PARTITION_OPTIONS", "DEPARTITION");

			//-- TTS_FULL_CHECK
			if (ckbParams_TTS_FullCheck.Enabled && ckbParams_TTS_FullCheck.Checked)
				params_merge_parameter(nd_params, "TTS_FULL_CHECK", "true");

			//-- TRANSPORTABLE
			if (ckbParams_TTS_Always.Enabled && ckbParams_TTS_Always.Checked)
				params_merge_parameter(nd_params, "TRANSPORTABLE", "ALWAYS");

			//-- TABLESPACE_DATAFILEs
			if (edtParams_DataFile.Enabled)
			{
				// Each file in the list is appended as its own Parameter element, in list order,
				// rather than merged.
				foreach (ParamDataFile qDataFile in this.paramDataFiles)
				{
					XmlElement qDataFileParam = (XmlElement)nd_params.AppendChild(nd_params.OwnerDocument.CreateElement("Parameter"));
					merge_node(qDataFileParam, "Name", "TABLESPACE_DATAFILE");
					merge_node(qDataFileParam, "Value", qDataFile.FileName);
				}
			}
		}

		/// <summary>
		/// Same pattern as the other change handlers: rebuild the parameter XML, then recompute
		/// every item's status.
		/// </summary>
		private void edtParams_Est_changed(object sender)
		{
			params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		private void pgParams_Est_Enter()
		{
			this.pgParams_set_hint(sender: gbxParams_Est);
		}

		private void pgParams_Est_Leave()
		{
			this.pgParams_set_hint(sender: null);
		}

		/// <summary>
		/// Needs an open connection. On success it selects the SCN radio and fills its box; on
		/// failure it only shows the message. The XML is regenerated either way.
		/// </summary>
		private void pgParams_fbGet_click()
		{
			if (this.conn == null || (conn.State & System.Data.ConnectionState.Open) != System.Data.ConnectionState.Open)
			{
				MessageBox.Show("Not connected", "Couldn't get current SCN");
				return;
			}

			try
			{
				string s_scn = Global.GetSCN(conn).ToString();
				this.rbParams_FbSCN.Checked = true;
				this.edtParams_FbSCN.Text = s_scn;
				this.edtParams_FbSCN.Select();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message, "Couldn't get current SCN");
			}

			this.params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		/// <summary>
		/// Without an open connection the workstation clock is used, with a .NET format and an
		/// Oracle format that describe the same layout. With one, the database time is formatted
		/// using the user's format text, and the default format is filled in first if the box is
		/// empty.
		/// </summary>
		private void pgParams_fbNow_click()
		{
			if (this.conn == null || (conn.State & System.Data.ConnectionState.Open) != System.Data.ConnectionState.Open)
			{
				rbParams_FbTS.Checked = true;
				edtParams_FbTS_Val.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				edtParams_FbTS_Fmt.Text = "YYYY-MM-DD HH24:MI:SS";
			}
			else
			{
				if (string.IsNullOrEmpty(edtParams_FbTS_Fmt.Text)) edtParams_FbTS_Fmt.Text = "YYYY-MM-DD HH24:MI:SS";
				OracleCommand qCmd;
				string s_now;
				// The format goes in as a bind variable, so its text is never spliced into the
				// SQL.
				qCmd = new OracleCommand("select to_char(systimestamp, :format) from dual", conn);
				qCmd.Parameters.Add("format", OracleDbType.VarChar).Value = edtParams_FbTS_Fmt.Text;
				try
				{
					s_now = (string)qCmd.ExecuteScalar();
					rbParams_FbTS.Checked = true;
					edtParams_FbTS_Val.Text = s_now;
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message, "Can't get current timestamp");
				}
				finally
				{
					// Disposed in finally, so the command is released even when the query throws.
					qCmd.Dispose();
				}
			}

			this.params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		/// <summary>
		/// Unchecking both radios means params_add_to_xml writes no flashback parameter; the text
		/// is kept and only the colours are reset.
		/// </summary>
		private void pgParams_fbClear_click()
		{
			rbParams_FbSCN.Checked = rbParams_FbTS.Checked = false;
			edtParams_FbSCN.BackColor = edtParams_FbTS_Val.BackColor = edtParams_FbTS_Fmt.BackColor = JobCreationForm.ContentsValid;
			params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		private void edtParams_FS_changed(object sender)
		{
			// Typing in a field selects the matching radio, so the last field edited decides
			// whether SCN or timestamp is used.
			if (sender == edtParams_FbSCN) rbParams_FbSCN.Checked = true;
			else if (sender == edtParams_FbTS_Val || sender == edtParams_FbTS_Fmt) rbParams_FbTS.Checked = true;

			if (rbParams_FbSCN.Checked)
			{
				string s_scn = edtParams_FbSCN.Text.Trim();
				decimal d_scn_num;
				// The SCN is valid when it parses as a non-negative decimal: "12345" is valid,
				// while "-5" and an empty box are not.
				edtParams_FbSCN.BackColor = (!string.IsNullOrEmpty(s_scn) && Decimal.TryParse(s_scn, out d_scn_num) && d_scn_num >= 0m) ? JobCreationForm.ContentsValid : JobCreationForm.ContentsInvalid;
			}
			else if (rbParams_FbTS.Checked)
			{
				edtParams_FbTS_Val.BackColor = (string.IsNullOrEmpty(edtParams_FbTS_Val.Text.Trim())) ? JobCreationForm.ContentsInvalid : JobCreationForm.ContentsValid;
				edtParams_FbTS_Fmt.BackColor = (string.IsNullOrEmpty(edtParams_FbTS_Fmt.Text.Trim())) ? JobCreationForm.ContentsInvalid : JobCreationForm.ContentsValid;
			}

			// After the lines above, one radio is checked whenever the sender was one of the three
			// fields, so those edits always regenerate the XML.
			if (rbParams_FbSCN.Checked || rbParams_FbTS.Checked)
			{
				params_regenerate_xml();
				this.EvaluateAllStatuses();
			}
		}

		private void edtParams_FS_validated()
		{
			params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		private void pgParams_Fb_Enter()
		{
			this.pgParams_set_hint(sender: gbxParams_Fb);
		}

		private void pgParams_Fb_Leave()
		{
			this.pgParams_set_hint(sender: null);
		}

		private void edtParams_Meta_changed(object sender)
		{
			// Keeps the same Replace/Skip rule and default label that selected_pgParams applies.
			if (sender == ckbParams_InclMetaData)
			{
				rbParams_TblExists_Replace.Enabled = rbParams_TblExists_Skip.Enabled = ckbParams_InclMetaData.Checked;
				lblParams_TblExists_Default.Text = ckbParams_InclMetaData.Checked ? "Skip" : "Append";
			}

			params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		private void pgParams_Meta_Enter()
		{
			this.pgParams_set_hint(sender: gbxParams_Meta);
		}

		private void pgParams_Meta_Leave()
		{
			this.pgParams_set_hint(sender: null);
		}

		/// <summary>
		/// Disables Add when the trimmed name is empty or already listed, showing "Dup" in the
		/// second case. The comparison is exact and case-sensitive, so "a.dbf" and "A.dbf" both
		/// pass.
		/// </summary>
		private void edtParams_TTS_changed()
		{
			if (!edtParams_DataFile.Enabled)
				return;

			string s_filename = edtParams_DataFile.Text.Trim();
			if (string.IsNullOrEmpty(s_filename))
			{
				btnParams_DataFile_Add.Enabled = false;
				btnParams_DataFile_Add.Text = "Add";
				return;
			}

			foreach (ParamDataFile qDataFile in this.paramDataFiles)
			{
				if (qDataFile.FileName == s_filename)
				{
					btnParams_DataFile_Add.Enabled = false;
					btnParams_DataFile_Add.Text = "Dup";
					return;
				}
			}

			btnParams_DataFile_Add.Enabled = true;
			btnParams_DataFile_Add.Text = "Add";
		}

		/// <summary>
		/// Adds the file to the bound list and appends its Parameter element directly instead of
		/// regenerating the whole XML. The edit box still holds the name afterwards, so the refresh
		/// below shows "Dup".
		/// </summary>
		private void edtParams_TTS_add_datafile()
		{
			string s_filename = edtParams_DataFile.Text.Trim();
			ParamDataFile qDataFile = new ParamDataFile(s_filename);

			paramDataFiles.Add(qDataFile);

			//Get Parameters element
			XmlNode nd_params = jobelm.SelectSingleNode("Parameters");
			// Creates the Parameters element if the job has none yet.
			if (nd_params == null)
				nd_params = jobelm.AppendChild(jobelm.OwnerDocument.CreateElement("Parameters"));

			XmlNode ndTempProp = nd_params.AppendChild(nd_params.OwnerDocument.CreateElement("Parameter"));
			merge_node((XmlElement)ndTempProp, "Name", "TABLESPACE_DATAFILE");
			merge_node((XmlElement)ndTempProp, "Value", qDataFile.FileName);

			this.edtParams_TTS_changed();
			this.EvaluateAllStatuses();
		}

		private void edtParams_TTS_dfrows_removed()
		{
			// Removed files must also leave the XML, so the XML is rebuilt from paramDataFiles
			// instead of being patched.
			params_regenerate_xml();
			this.edtParams_TTS_changed();
			this.EvaluateAllStatuses();
		}

		private void edtParams_TTS_dfrow_enter(int row_index)
		{
			// Ignores out-of-range rows, such as a new-row placeholder, and does nothing while the
			// edit box is disabled.
			if (row_index < 0 || row_index >= paramDataFiles.Count || !edtParams_DataFile.Enabled) return;

			ParamDataFile qDataFile = dgvParamsDataFiles.Rows[row_index].DataBoundItem as ParamDataFile;
			if (qDataFile != null)
			{
				// Copying the name into the box makes the button show "Dup", since that file is
				// already listed.
				edtParams_DataFile.Text = qDataFile.FileName;
				edtParams_TTS_changed();
			}
		}

		private void ckbParams_SkipConstrErrs_changed()
		{
			params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		private void ckbParams_XmlAsClob_changed()
		{
			params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		private void ckbParams_NoAppendHint_changed()
		{
			params_regenerate_xml();
			this.EvaluateAllStatuses();
		}

		/// <summary>
		/// Disposes the designer's components only on explicit disposal, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
