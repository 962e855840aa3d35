/*
 * Wires the job-creation form's control events to per-page handlers and holds the logic of the
 * metadata-remap page. The remap page builds its object-type lists once from the export object
 * filter tables. It validates the name, old-value and new-value fields and keeps the bound
 * metaRemaps list and the job's MetadataRemaps XML element in step. Operation and mode choices are
 * written into jobelm, the job's XML element, which the status checks then read to enable or
 * validate tree items. init_pgMdRemaps_tab must create metaRemaps, and Init must create jobelm,
 * before the remap handlers run.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using ZenriLia;
using Microsoft.Win32;

namespace BelviRo
{
    internal partial class JobCreationForm : Form
    {
        #region Control events

        // Details

        private void edtJobName_TextChanged(object sender, EventArgs e) { jcfPgDetails.DetailsChanged(sender); }

        /// <summary>
        /// Every Details-page handler forwards its sender, so jcfPgDetails.DetailsChanged can tell
        /// which control changed and react to that control alone.
        /// </summary>
        private void edtNetworkLink_TextChanged(object sender, EventArgs e) { jcfPgDetails.DetailsChanged(sender); }

        private void edtVersion_TextChanged(object sender, EventArgs e) { jcfPgDetails.DetailsChanged(sender); }

        private void edtParallelDegree_ValueChanged(object sender, EventArgs e) { jcfPgDetails.DetailsChanged(sender); }

        private void cbxCompressMetadata_CheckedChanged(object sender, EventArgs e) { jcfPgDetails.DetailsChanged(sender); }

        private void cbxCompressData_CheckedChanged(object sender, EventArgs e) { jcfPgDetails.DetailsChanged(sender); }

        private void edtLogEntry_TextChanged(object sender, EventArgs e) { jcfPgDetails.DetailsChanged(sender); }

        /// <summary>
        /// The two edition combos report value changes like any other detail field; reloading their
        /// lists is a separate event, handled below.
        /// </summary>
        private void cbxSrcOraAppEdition_ValueChanged(object sender, EventArgs e) { jcfPgDetails.DetailsChanged(sender); }

        private void cbxTgtOraAppEdition_ValueChanged(object sender, EventArgs e) {jcfPgDetails.DetailsChanged(sender); }

        /// <summary>
        /// A reload re-queries the editions. The source list is read through the network link typed
        /// in cbxNetworkLink, and the target list with no link.
        /// </summary>
        private void cbxSrcOraAppEdition_ReloadData(object sender, EventArgs e) { refresh_src_app_editions(); }

        private void cbxTgtOraAppEdition_ReloadData(object sender, EventArgs e) { refresh_tgt_app_editions(); }

        /// <summary>
        /// Only the row and column indices are passed on. A click on a header cell arrives with
        /// index -1, which the called method has to accept.
        /// </summary>
        private void dgvConsist_CellClick(object sender, DataGridViewCellEventArgs e) { clicked_consistency_cell(e.RowIndex, e.ColumnIndex); }

        private void dgvConsist_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) { format_consistency_cell(e); }

        // Metadata Filter

        private void cbxMdFilter_Names_SelectedIndexChanged(object sender, EventArgs e) { pgMdFilter_filter_changed(); }

        /// <summary>
        /// Selecting from the list and typing both fire, so a filter name is re-evaluated either
        /// way it is entered.
        /// </summary>
        private void cbxMdFilter_Names_TextChanged(object sender, EventArgs e) { pgMdFilter_filter_changed(); }

        private void edtMdFilter_Objects_TextChanged(object sender, EventArgs e) { pgMdFilter_objlist_changed(); }

        private void cbxMdFilter_ObjTypes_TextChanged(object sender, EventArgs e) { pgMdFilter_obj_type_changed(); }

        /// <summary>
        /// The two style callbacks let the multi-column combos style each item separately, through
        /// the methods named here.
        /// </summary>
        private void cbxMdFilter_Names_GetItemStyle(object sender, MultiColumnCombobox.MultiColumnComboboxEventArgs e) { cbxMdFilter_get_FltNames_style(e); }

        private void cbxMdFilter_ObjTypes_GetItemStyle(object sender, MultiColumnCombobox.MultiColumnComboboxEventArgs e) { cbxMdFilter_get_ObjTypes_style(e); }

        private void btnMdFilter_Add_Click(object sender, EventArgs e) { pgMdFilter_btnAdd_clicked(); }

        // Mono raises RowsRemoved while InitializeComponent binds the grids, before Init makes jobelm.
        private void dgvMdFilter_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { if (jobelm != null) pgMdFilter_grid_rows_removed(); }

        /// <summary>
        /// RowEnter passes only the row index; the called method looks up the row's contents
        /// itself.
        /// </summary>
        private void dgvMdFilter_RowEnter(object sender, DataGridViewCellEventArgs e) { pgMdFilter_grid_currow_changed(e.RowIndex); }

        private void dgvMdFilter_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) { pgMdFilter_DgvCellFormatting(e); }

        private void btnMdFilter_Clear_Click(object sender, EventArgs e) { pgMdFilter_details_clear(); }

        private void btnMdFilter_Undo_Click(object sender, EventArgs e) { pgMdFilter_Undo(); }

        private void rtbMdFilter_MouseMove(object sender, MouseEventArgs e) { pgMdFilter_rtb_mouse_move(e); }

        private void rtbMdFilter_MouseDown(object sender, MouseEventArgs e) { pgMdFilter_rtb_mouse_down(e); }

        private void rtbMdFilter_MouseLeave(object sender, EventArgs e) { pgMdFilter_rtb_mouse_leave(); }

        private void btnMdFilter_GenText_Click(object sender, EventArgs e) { pgMdFilter_gen_text(); }

        /// <summary>
        /// Toggling itemized output regenerates the text right away, the same as pressing the
        /// generate button.
        /// </summary>
        private void cbxMdFilter_ItemizedOutput_CheckedChanged(object sender, EventArgs e) { pgMdFilter_gen_text(); }

        private void btnMdFilter_Pick_Click(object sender, EventArgs e) { pgMdFilter_pick(); }

        // Metadata Remap

        private void cbxMdRemap_Names_TextChanged(object sender, EventArgs e) { pgMdRemap_filter_changed(); }

        /// <summary>
        /// All four remap fields run through pgMdRemap_filter_changed. It revalidates the Add
        /// button and refreshes the object-type list, so any edit can change both.
        /// </summary>
        private void cbxMdRemap_ObjTypes_TextChanged(object sender, EventArgs e) { pgMdRemap_filter_changed(); }

        private void edtMdRemap_Old_TextChanged(object sender, EventArgs e) { pgMdRemap_filter_changed(); }

        private void edtMdRemap_New_TextChanged(object sender, EventArgs e) { pgMdRemap_filter_changed(); }

        private void btnMdRemap_Add_Click(object sender, EventArgs e) { pgMdRemap_btnAdd_clicked(); }

        private void btnMdRemap_Clear_Click(object sender, EventArgs e) { pgMdRemap_details_clear(); }

        /// <summary>
        /// The jobelm guard matters here too, because the handler rebuilds XML under jobelm.
        /// </summary>
        private void dgvMdRemap_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { if (jobelm != null) pgMdRemap_grid_rows_removed(); }

        private void dgvMdRemap_RowEnter(object sender, DataGridViewCellEventArgs e) { pgMdRemap_grid_currow_changed(e.RowIndex); }

        // Metadata Transforms

        private void edtMdTransf_PctSpace_TextChanged(object sender, EventArgs e) { pgMdTransf_details_changed(); }

        private void cbxMdTransf_PctSpace_TextChanged(object sender, EventArgs e) { pgMdTransf_details_changed(); }

        private void ckxMdTransf_SegAttr_CheckedChanged(object sender, EventArgs e) { pgMdTransf_details_changed(); }

        private void cbxMdTransf_SegAttr_TextChanged(object sender, EventArgs e) { pgMdTransf_details_changed(); }

        private void ckxMdTransf_Storage_CheckedChanged(object sender, EventArgs e) { pgMdTransf_details_changed(); }

        private void cbxMdTransf_Storage_TextChanged(object sender, EventArgs e) { pgMdTransf_details_changed(); }

        private void ckxMdTransf_OID_CheckedChanged(object sender, EventArgs e) { pgMdTransf_details_changed(); }

        private void cbxMdTransf_OID_TextChanged(object sender, EventArgs e) { pgMdTransf_details_changed(); }

        private void btnMdTransf_PctSpace_Add_Click(object sender, EventArgs e) { btnMdTransf_btnAdd_PctSpace_clicked(); }

        private void btnMdTransf_SegAttr_Add_Click(object sender, EventArgs e) { btnMdTransf_btnAdd_SegAttr_clicked(); }

        private void btnMdTransf_Storage_Add_Click(object sender, EventArgs e) { btnMdTransf_btnAdd_Storage_clicked(); }

        private void btnMdTransf_OID_Add_Click(object sender, EventArgs e) { btnMdTransf_btnAdd_OID_clicked(); }

        private void btnMdTransf_PctSpace_Clear_Click(object sender, EventArgs e) { btnMdTransf_btnClear_PctSpace_clicked(); }

        private void btnMdTransf_SegAttr_Clear_Click(object sender, EventArgs e) { btnMdTransf_btnClear_SegAttr_clicked(); }

        private void btnMdTransf_Storage_Clear_Click(object sender, EventArgs e) { btnMdTransf_btnClear_Storage_clicked(); }

        private void btnMdTransf_OID_Clear_Click(object sender, EventArgs e) { btnMdTransf_btnClear_OID_clicked(); }

        /// <summary>
        /// RowEnter on the transforms grid loads the chosen row, and RowsRemoved below resyncs
        /// after a deletion once jobelm exists.
        /// </summary>
        private void dgvMdTransf_RowEnter(object sender, DataGridViewCellEventArgs e) { pgMdTransf_grid_currow_changed(e.RowIndex); }

        private void dgvMdTransf_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { if (jobelm != null) pgMdTransf_grid_rows_removed(); }

        // Filter

        private void cbxDtFilter_Names_TextChanged(object sender, EventArgs e) { pgDtFilter_filter_changed(); }

        private void cbxDtFilter_Names_SelectedIndexChanged(object sender, EventArgs e) { pgDtFilter_filter_changed(); }

        /// <summary>
        /// Schema, table, partition expression and sample percent share one revalidation. The value
        /// field at the next handler has its own.
        /// </summary>
        private void edtDtFilter_Schema_TextChanged(object sender, EventArgs e) { pgDtFilter_details_changed(); }

        private void edtDtFilter_Table_TextChanged(object sender, EventArgs e) { pgDtFilter_details_changed(); }

        private void edtDtFilter_PartExpr_TextChanged(object sender, EventArgs e) { pgDtFilter_details_changed(); }

        private void edtDtFilter_SamplePcnt_TextChanged(object sender, EventArgs e) { pgDtFilter_details_changed(); }

        private void edtDtFilter_Val_TextChanged(object sender, EventArgs e) { pgDtFilter_val_changed(); }

        private void btnDtFilter_Add_Click(object sender, EventArgs e) { pgDtFilter_btnAdd_clicked(); }

        private void btndtFilter_Clear_Click(object sender, EventArgs e) { pgDtFilter_details_clear(); }

        private void dgvDtFilter_RowEnter(object sender, DataGridViewCellEventArgs e) { pgDtFilter_grid_currow_changed(e.RowIndex); }

        /// <summary>
        /// Same jobelm guard as the other grids, so a removal during component setup is ignored.
        /// </summary>
        private void dgvDtFilter_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { if (jobelm != null) pgDtFilter_grid_rows_removed(); }

        // Remaps

        private void edtPgDtRemap_ColSchema_TextChanged(object sender, EventArgs e) { pgDtRemap_details_changed(); }

        private void edtPgDtRemap_ColTable_TextChanged(object sender, EventArgs e) { pgDtRemap_details_changed(); }

        private void edtPgDtRemap_ColName_TextChanged(object sender, EventArgs e) { pgDtRemap_details_changed(); }

        private void edtPgDtRemap_FncSchema_TextChanged(object sender, EventArgs e) { pgDtRemap_details_changed(); }

        private void edtPgDtRemap_FncPackage_TextChanged(object sender, EventArgs e) { pgDtRemap_details_changed(); }

        private void edtPgDtRemap_FncName_TextChanged(object sender, EventArgs e) { pgDtRemap_details_changed(); }

        private void btnDtRemap_Add_Click(object sender, EventArgs e) { pgDtRemap_btnAdd_clicked(); }

        private void btnDtRemap_Clear_Click(object sender, EventArgs e) { pgDtRemap_details_clear(); }

        private void dgvDtRemap_RowEnter(object sender, DataGridViewCellEventArgs e) { pgDtRemap_grid_currow_changed(e.RowIndex); }

        private void dgvDtRemap_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { if (jobelm != null) pgDtRemap_grid_rows_removed(); }

        // sampling
        private void gbxParams_Est_Enter(object sender, EventArgs e) { pgParams_Est_Enter(); }

        /// <summary>
        /// Each parameter group box reports Enter and Leave, so its page can act when focus moves
        /// into or out of the group.
        /// </summary>
        private void gbxParams_Est_Leave(object sender, EventArgs e) { pgParams_Est_Leave(); }

        /// <summary>
        /// Radio buttons raise CheckedChanged on both the button turning off and the one turning
        /// on, so one switch calls the handler twice; the sender tells the calls apart.
        /// </summary>
        private void rbParams_EstBlocks_CheckedChanged(object sender, EventArgs e) { edtParams_Est_changed(sender); }

        private void rbParams_EstStats_CheckedChanged(object sender, EventArgs e) { edtParams_Est_changed(sender); }

        private void ckbParams_EstOnly_CheckedChanged(object sender, EventArgs e) { edtParams_Est_changed(sender); }

        // Flashback

        private void gbxParams_Fb_Enter(object sender, EventArgs e) { pgParams_Fb_Enter(); }

        private void gbxParams_Fb_Leave(object sender, EventArgs e) { pgParams_Fb_Leave(); }

        private void btnParams_FbGet_Click(object sender, EventArgs e) { pgParams_fbGet_click(); }

        private void btnParams_FbNow_Click(object sender, EventArgs e) { pgParams_fbNow_click(); }

        private void btnParams_FbClear_Click(object sender, EventArgs e) { pgParams_fbClear_click(); }

        private void edtParams_FbSCN_TextChanged(object sender, EventArgs e) { edtParams_FS_changed(sender); }

        private void edtParams_FbTS_Val_TextChanged(object sender, EventArgs e) { edtParams_FS_changed(sender); }

        private void edtParams_FbTS_Fmt_TextChanged(object sender, EventArgs e) { edtParams_FS_changed(sender); }

        private void rbParams_FbTS_CheckedChanged(object sender, EventArgs e) { edtParams_FS_changed(sender); }

        private void rbParams_FbSCN_CheckedChanged(object sender, EventArgs e) { edtParams_FS_changed(sender); }

        /// <summary>
        /// Validated fires only after focus leaves a field and validation succeeds. Checks that
        /// must wait until editing ends go here, not in the TextChanged handlers.
        /// </summary>
        private void edtParams_FbTS_Val_Validated(object sender, EventArgs e) { edtParams_FS_validated(); }

        private void edtParams_FbTS_Fmt_Validated(object sender, EventArgs e) { edtParams_FS_validated(); }

        private void edtParams_FbSCN_Validated(object sender, EventArgs e) { edtParams_FS_validated(); }

        // Metadata

        private void gbxParams_Meta_Enter(object sender, EventArgs e) { pgParams_Meta_Enter(); }

        private void gbxParams_Meta_Leave(object sender, EventArgs e) { pgParams_Meta_Leave(); }

        private void ckbParams_InclMetaData_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void ckbParams_UserMeta_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void ckbParams_SkipUnusableIdxs_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void ckbParams_ReuseFiles_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        /// <summary>
        /// The four table-exists choices act as one radio group, and each of them feeds the same
        /// metadata handler with its sender.
        /// </summary>
        private void rbParams_TblExists_Truncate_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void rbParams_TblExists_Replace_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void rbParams_TblExists_Append_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void rbParams_TblExists_Skip_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void ckbParams_TTS_FullCheck_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void ckbParams_TTS_Always_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        /// <summary>
        /// The data-file text box and its Add button drive the transportable-tablespace data file
        /// list shown in dgvParamsDataFiles.
        /// </summary>
        private void edtParams_DataFile_TextChanged(object sender, EventArgs e) { edtParams_TTS_changed(); }

        private void btnParams_DataFile_Add_Click(object sender, EventArgs e) { edtParams_TTS_add_datafile(); }

        private void dgvParamsDataFiles_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { if (jobelm != null) edtParams_TTS_dfrows_removed(); }

        private void dgvParamsDataFiles_RowEnter(object sender, DataGridViewCellEventArgs e) { edtParams_TTS_dfrow_enter(e.RowIndex); }

        /// <summary>
        /// These three checkboxes have their own handlers and take no sender, unlike the other
        /// metadata options.
        /// </summary>
        private void ckbParams_SkipConstrErrs_CheckedChanged(object sender, EventArgs e) { ckbParams_SkipConstrErrs_changed(); }

        private void ckbParams_XmlAsClob_CheckedChanged(object sender, EventArgs e) { ckbParams_XmlAsClob_changed(); }

        private void ckbParams_NoAppendHint_CheckedChanged(object sender, EventArgs e) { ckbParams_NoAppendHint_changed(); }

        private void rbParams_PartOpts_Default_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void rbParams_PartOpts_None_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void rbParams_PartOpts_Merge_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        private void rbParams_PartOpts_Departition_CheckedChanged(object sender, EventArgs e) { edtParams_Meta_changed(sender); }

        // Parameter File

        private void btnCopyOsCmdToClipboard_Click(object sender, EventArgs e) { jcfPgOsCmd.DetailsChanged(sender); }

        // Wizards

        private void btnExpTbl_Copy_Click(object sender, EventArgs e) { Wizard_Copy_Click(sender); }

        /// <summary>
        /// Each wizard's Clear resets only its own wizard object. Every Copy goes to one shared
        /// method that tells the wizards apart by sender.
        /// </summary>
        private void btnExpTbl_Clear_Click(object sender, EventArgs e) { wzExpTable.Clear(); }

        private void btnImpTbl_Clear_Click(object sender, EventArgs e) { wzImpTable.Clear(); }

        private void btnImpTbl_Copy_Click(object sender, EventArgs e) { Wizard_Copy_Click(sender); }

        private void btnExpSch_Clear_Click(object sender, EventArgs e) { wzExpSchema.Clear(); }

        private void btnExpSch_Copy_Click(object sender, EventArgs e) { Wizard_Copy_Click(sender); }

        private void btnImpSch_Clear_Click(object sender, EventArgs e) { wzImpSchema.Clear(); }

        private void btnImpSch_Copy_Click(object sender, EventArgs e) { Wizard_Copy_Click(sender); }

        #endregion

        /// <summary>
        /// Creates the list behind the remap grid and binds it through bsMetaRemaps. The remap
        /// methods below all iterate or add to metaRemaps, so this must run before any of them.
        /// </summary>
        private void init_pgMdRemaps_tab ()
        {
            metaRemaps = new MetaDataRemaps ();
            bsMetaRemaps.DataSource = metaRemaps;
        }

        /// <summary>
        /// Builds eight remap object-type tables, two per export mode, from the full object table
        /// of each mode. Even table 2m holds the types a TABLESPACE remap can limit to; odd table
        /// 2m+1 holds those used for DATAFILE. Each table starts with an "&lt;all&gt;" row.
        /// </summary>
        private void load_pgMdRemap_data()
        {
            // Tables are built only once. Later calls return at once, and nothing happens until
            // export_objects_flt has been loaded.
            if (export_objects_remap_flt != null)
                return;
            if (export_objects_flt == null)
                return;

            // 4 export modes × 2 remap kinds = 8 tables, named REMAP0 to REMAP7.
            export_objects_remap_flt = new DataTable [8];
            for (int irf=0; irf<export_objects_remap_flt.Length; irf++) {
                export_objects_remap_flt[irf] = new DataTable ("REMAP"+irf);
                export_objects_remap_flt[irf].Columns.Add ("ObjPath");
                export_objects_remap_flt[irf].Columns.Add ("Comments");
                export_objects_remap_flt[irf].Rows.Add (new object [] { "<all>", "All applicable objects" });
            }

            for (int iexport_mode=0; iexport_mode < 4; iexport_mode++) {
                // Each export mode owns three tables in export_objects_flt, and the one at offset
                // 2 is read as the full list. For example, mode 2 reads index 8 and fills remap
                // tables 4 and 5.
                DataTable tbl_all_objs_in_this_export_mode = export_objects_flt [iexport_mode*3 + 2];
                for (int i=0; i<tbl_all_objs_in_this_export_mode.Rows.Count; i++) {
                    if (tbl_all_objs_in_this_export_mode.Rows[i]["ObjPath"].ToString () != "<all>") {
                        // Wrapping in pipes makes Contains match whole names only. "VIEW" becomes
                        // "|VIEW|", which is not found, although "MATERIALIZED_VIEW" contains it.
                        string objpath = '|' + tbl_all_objs_in_this_export_mode.Rows[i]["ObjPath"].ToString () + '|';
                        // The first two columns of the source row are copied. TABLESPACE is in
                        // both lists, so it lands in both the even and the odd table.
                        if ("|TABLE|INDEX|ROLLBACK_SEGMENT|MATERIALIZED_VIEW|MATERIALIZED_VIEW_LOG|TABLESPACE|".Contains (objpath))
                            export_objects_remap_flt [iexport_mode*2].Rows.Add (new object [] { tbl_all_objs_in_this_export_mode.Rows[i][0], tbl_all_objs_in_this_export_mode.Rows[i][1] });
                        if ("|DIRECTORY|LIBRARY|TABLESPACE|".Contains (objpath))
                            export_objects_remap_flt [iexport_mode*2 + 1].Rows.Add (new object [] { tbl_all_objs_in_this_export_mode.Rows[i][0], tbl_all_objs_in_this_export_mode.Rows[i][1] });
                    }
                }
            }
        }

        /// <summary>
        /// Points the object-type combo at the list that fits the chosen remap name and the job's
        /// mode. Any name other than SCHEMA, TABLESPACE, DATAFILE or TABLE leaves the combo exactly
        /// as it was.
        /// </summary>
        private void filter_cbxMdRemap_ObjTypes()
        {
            if (export_objects_remap_flt == null || export_objects_flt == null)
                return;

            string ts = cbxMdRemap_Names.Text.Trim ();
            if (ts != "SCHEMA" && ts != "TABLESPACE" && ts != "DATAFILE" && ts != "TABLE")
                return;

            // A TABLE remap has no object-type restriction, so the combo is hidden. Hidden also
            // means its text is treated as empty when the entry is validated and added.
            if (ts == "TABLE") {
                cbxMdRemap_ObjTypes.Visible = false;
                return;
            }

            cbxMdRemap_ObjTypes.Visible = true;
            if (ts == "SCHEMA") {
                if (export_objects_flt == null || export_objects_flt.Length < 6)
                    return;
                // SCHEMA remaps list every object of export mode 1, index 1×3+2 = 5, unfiltered,
                // whatever the job's mode.
                cbxMdRemap_ObjTypes.DataSource = export_objects_flt [5];
                cbxMdRemap_ObjTypes.DisplayMember = "ObjPath";
                return;
            }

            // Without a Mode node the string is empty, giving -1, and the combo keeps its previous
            // list.
            XmlNode nd_mode = jobelm.SelectSingleNode ("Mode");
            string s_mode = nd_mode == null ? string.Empty : nd_mode.InnerText;
            // These are base indices, twice the export mode. TABLE and TABLESPACE share mode 0.
            // For example, Mode FULL with remap name DATAFILE gives 4 + 1 = table 5.
            int mode = s_mode == "TABLE" ? 0 :
                        s_mode == "TABLESPACE" ? 0 :
                        s_mode == "SCHEMA" ? 2 :
                        s_mode == "FULL" ? 4 :
                        s_mode == "TRANSPORTABLE" ? 6 : -1;
            if (mode<0)
                return;

            int ifilter = ts == "TABLESPACE" ? 0 : 1;
            cbxMdRemap_ObjTypes.DataSource = export_objects_remap_flt [mode+ifilter];
            cbxMdRemap_ObjTypes.DisplayMember = "ObjPath";
        }

        /// <summary>
        /// Runs when the remap page is shown. The enabled flag is re-evaluated first, so the value
        /// read just below reflects the current Operation.
        /// </summary>
        private void selected_pgMdRemap ()
        {
            evalstatus_mdremap ();

            JobCreationItem jci_def = trvJobCreationItems.Nodes ["[basic]"].Nodes ["MdRemap"] as JobCreationItem;
            bool enabled = (jci_def.Status & ItemStatus.Enabled) == ItemStatus.Enabled;

            // When disabled, the inputs are greyed out and Add and Clear are hidden outright, and
            // a label explains why.
            lblMdRemap_Disabled.Visible = !enabled;

            cbxMdRemap_Names.Enabled = enabled;
            cbxMdRemap_ObjTypes.Enabled = enabled;
            edtMdRemap_Old.Enabled = enabled;
            edtMdRemap_New.Enabled = enabled;
            btnMdRemap_Add.Visible = enabled;
            btnMdRemap_Clear.Visible = enabled;

            // Validating and refreshing the lists at the end brings the page in line with the
            // current field values.
            pgMdRemap_filter_changed ();
        }

        private void pgMdRemap_filter_changed()
        {
            // Validation runs first, then the object-type list is repopulated. So validation sees
            // the combo's visibility from before this refresh.
            pgMdRemap_details_changed ();
            filter_cbxMdRemap_ObjTypes ();
        }

        /// <summary>
        /// Sets the Add button's state and caption. Each empty field is colored invalid and
        /// overwrites the caption, so the last failing check wins. With old and new both empty, for
        /// example, the button shows "No new value".
        /// </summary>
        private void pgMdRemap_details_changed()
        {
            bool btnmdremap_enabled = true;
            string btnmdremap_text = "Add";

            if (string.IsNullOrEmpty(cbxMdRemap_Names.Text.Trim ())) {
                cbxMdRemap_Names.BackColor = ContentsInvalid;
                btnmdremap_enabled = false;
                btnmdremap_text = "No type";
            } else {
                cbxMdRemap_Names.BackColor = ContentsValid;
            }

            if (string.IsNullOrEmpty(edtMdRemap_Old.Text.Trim())) {
                edtMdRemap_Old.BackColor = ContentsInvalid;
                btnmdremap_enabled = false;
                btnmdremap_text = "No old value";
            } else {
                edtMdRemap_Old.BackColor = ContentsValid;
            }

            if (string.IsNullOrEmpty(edtMdRemap_New.Text.Trim())) {
                edtMdRemap_New.BackColor = ContentsInvalid;
                btnmdremap_enabled = false;
                btnmdremap_text = "No new value";
            } else {
                edtMdRemap_New.BackColor = ContentsValid;
            }

            if (btnmdremap_enabled) {
                // A hidden combo, an empty type and "<all>" are all treated as no object type,
                // matching how pgMdRemap_btnAdd_clicked stores null.
                string objtype = cbxMdRemap_ObjTypes.Visible ? cbxMdRemap_ObjTypes.Text.Trim() : string.Empty;
                if (objtype == "<all>")
                    objtype = string.Empty;

                // The key is name, object type and old value; the new value is not compared.
                // Remapping an existing name, type and old value to a different new value is
                // therefore reported as "Duplicate".
                foreach (MetaDataRemap mdr in metaRemaps) {
                    string mdr_objtype = mdr.ObjType ?? string.Empty;
                    if (mdr_objtype == "<all>")
                        mdr_objtype = string.Empty;
                    if (mdr.FilterName == cbxMdRemap_Names.Text.Trim () && mdr_objtype == objtype && mdr.OldVal == edtMdRemap_Old.Text.Trim ()) {
                        btnmdremap_enabled = false;
                        btnmdremap_text = "Duplicate";
                        break;
                    }
                }
            }

            btnMdRemap_Add.Enabled = btnmdremap_enabled;
            btnMdRemap_Add.Text = btnmdremap_text;
        }

        /// <summary>
        /// Stores the entry twice: in metaRemaps, where the bound grid shows it, and as a new
        /// MetadataRemap element under jobelm. The MetadataRemaps parent element is created on
        /// first use.
        /// </summary>
        private void pgMdRemap_btnAdd_clicked()
        {
            string filtername = cbxMdRemap_Names.Text.Trim ();
            string objtype = cbxMdRemap_ObjTypes.Visible ? cbxMdRemap_ObjTypes.Text.Trim() : null;
            string oldval = edtMdRemap_Old.Text.Trim ();
            string newval = edtMdRemap_New.Text.Trim ();

            // A missing, empty or "<all>" object type is stored as null, so the entry applies to
            // every type.
            bool suppress_dataline = string.IsNullOrEmpty (objtype) || objtype == "<all>";
            if (suppress_dataline)
                objtype = null;

            MetaDataRemap MdRemap = new MetaDataRemap (
                filtername,
                objtype,
                oldval,
                newval
                );

            metaRemaps.Add (MdRemap);

            // XmlNode
            XmlNode nd_MetadataRemaps = jobelm.SelectSingleNode ("MetadataRemaps");
            if (nd_MetadataRemaps == null)
                nd_MetadataRemaps = jobelm.AppendChild (jobelm.OwnerDocument.CreateElement ("MetadataRemaps"));

            XmlNode nd_MetadataRemap = nd_MetadataRemaps.AppendChild (nd_MetadataRemaps.OwnerDocument.CreateElement ("MetadataRemap"));
            // The stored name gets a REMAP_ prefix, so a TABLESPACE remap is saved as
            // REMAP_TABLESPACE.
            merge_node ((XmlElement)nd_MetadataRemap, "Name", "REMAP_" + filtername);
            merge_node ((XmlElement)nd_MetadataRemap, "ObjectType", MdRemap.ObjType);
            merge_node ((XmlElement)nd_MetadataRemap, "OldValue", MdRemap.OldVal);
            merge_node ((XmlElement)nd_MetadataRemap, "NewValue", MdRemap.NewVal);

            // Statuses are re-evaluated after the XML changes, so the tree items reflect the new
            // remap.
            EvaluateAllStatuses ();
        }

        /// <summary>
        /// By the time rows are removed the grid has already dropped them from the bound list. The
        /// XML is rebuilt from metaRemaps, then the fields are revalidated so a deleted entry no
        /// longer counts as a duplicate.
        /// </summary>
        private void pgMdRemap_grid_rows_removed()
        {
            pgRemaps_regenrate_xml();

            EvaluateAllStatuses ();
            pgMdRemap_details_changed ();
        }

        /// <summary>
        /// Rebuilds the MetadataRemaps element from metaRemaps. The element is created if absent
        /// and cleared with RemoveAll, which drops its attributes as well as its children.
        /// </summary>
        private void pgRemaps_regenrate_xml()
        {
            XmlNode nd_MetadataRemaps = jobelm.SelectSingleNode ("MetadataRemaps");
            if (nd_MetadataRemaps == null)
                nd_MetadataRemaps = jobelm.AppendChild (jobelm.OwnerDocument.CreateElement ("MetadataRemaps"));
            nd_MetadataRemaps.RemoveAll ();

            foreach (MetaDataRemap mdr in metaRemaps) {
                // Child elements are written here in the order OldValue, NewValue, ObjectType,
                // while pgMdRemap_btnAdd_clicked writes ObjectType second.
                XmlNode nd_MetadataRemap = nd_MetadataRemaps.AppendChild (nd_MetadataRemaps.OwnerDocument.CreateElement ("MetadataRemap"));
                merge_node ((XmlElement)nd_MetadataRemap, "Name", "REMAP_" + mdr.FilterName);
                merge_node ((XmlElement)nd_MetadataRemap, "OldValue", mdr.OldVal);
                merge_node ((XmlElement)nd_MetadataRemap, "NewValue", mdr.NewVal);
                merge_node ((XmlElement)nd_MetadataRemap, "ObjectType", mdr.ObjType);
            }
        }

        /// <summary>
        /// Copies the entered row back into the fields for editing. Indices outside metaRemaps,
        /// such as -1, are ignored.
        /// </summary>
        private void pgMdRemap_grid_currow_changed (int row_index)
        {
            if (row_index < 0 || row_index >= metaRemaps.Count)
                return;

            MetaDataRemap current_row = dgvMdRemap.Rows [row_index].DataBoundItem as MetaDataRemap;

            cbxMdRemap_Names.SelectedItem = current_row.FilterName;
            edtMdRemap_Old.Text = current_row.OldVal;
            edtMdRemap_New.Text = current_row.NewVal;
            // A null object type is shown as "<all>", the reverse of the conversion made when the
            // entry was added.
            cbxMdRemap_ObjTypes.Text = current_row.ObjType == null ? "<all>" : current_row.ObjType;

            pgMdRemap_details_changed ();
        }

        /// <summary>
        /// Setting both Text and SelectedIndex to -1 blanks each combo whether it was typed into or
        /// picked from. The closing call revalidates even if no change event fired.
        /// </summary>
        private void pgMdRemap_details_clear()
        {
            cbxMdRemap_Names.Text = string.Empty;
            cbxMdRemap_Names.SelectedIndex = -1;
            edtMdRemap_Old.Clear ();
            edtMdRemap_New.Clear ();
            cbxMdRemap_ObjTypes.Text = string.Empty;
            cbxMdRemap_ObjTypes.SelectedIndex = -1;

            pgMdRemap_details_changed ();
        }

        /// <summary>
        /// Enables the remap tree item only when Operation is IMPORT or SQL_FILE; a missing
        /// Operation node disables it. Returns true when the status flags changed.
        /// </summary>
        private bool evalstatus_mdremap()
        {
            // evaluate status here
            JobCreationItem jci_def = trvJobCreationItems.Nodes ["[basic]"].Nodes ["MdRemap"] as JobCreationItem;
            ItemStatus old_status = jci_def.Status;

            XmlNode nd_operation = jobelm.SelectSingleNode ("Operation");
            string sval = nd_operation == null ? string.Empty : nd_operation.InnerText;
            bool sql_file = sval == "IMPORT" || sval == "SQL_FILE";
            if (sql_file)
                jci_def.Status |= ItemStatus.Enabled;
            else
                jci_def.Status &= ~ItemStatus.Enabled;

            // Other status bits are left alone, so the comparison catches only a change to the
            // Enabled bit.
            return ! (old_status == jci_def.Status);
        }

        /// <summary>
        /// Both overloads hand off to Global.MergeNode. Callers such as changed_operation treat a
        /// true result as a sign that the stored value changed.
        /// </summary>
        bool merge_node (XmlElement elm, string node_name, string node_value)
        {
            return Global.MergeNode (elm, node_name, node_value);
        }

        XmlElement merge_node (XmlElement elm, string node_name)
        {
            return Global.MergeNode (elm, node_name);
        }

        /// <summary>
        /// Marks OpMode valid only when jobelm has both an Operation and a Mode node, and clears
        /// just the Valid bit otherwise. Returns whether the status changed.
        /// </summary>
        private bool evalstatus_operation_and_mode()
        {
            bool oper_and_mode_specified = true;
            oper_and_mode_specified = oper_and_mode_specified && jobelm.SelectSingleNode ("Operation") != null;
            oper_and_mode_specified = oper_and_mode_specified && jobelm.SelectSingleNode ("Mode") != null;

            JobCreationItem jci_def = trvJobCreationItems.Nodes ["[basic]"].Nodes ["OpMode"] as JobCreationItem;
            ItemStatus old_status = jci_def.Status;

            if (oper_and_mode_specified)
                jci_def.Status |= ItemStatus.Valid;
            else
                jci_def.Status &= ~ItemStatus.Valid;

            return ! (old_status == jci_def.Status);
        }

        /// <summary>
        /// Maps the checked radio button to its operation keyword, or null if none is checked.
        /// Parameters and statuses are regenerated only when the merge reports a change, so the
        /// extra CheckedChanged of the button turning off costs nothing.
        /// </summary>
        private void changed_operation ()
        {
            string operation = 
                rbOperation_Export.Checked ? "EXPORT" :
                rbOperation_Import.Checked ? "IMPORT" :
                rbOperation_SqlFile.Checked ? "SQL_FILE" : null;
            if (merge_node (jobelm, "Operation", operation)) {
                params_regenerate_xml ();
                EvaluateAllStatuses ();
            }
        }

        private void changed_mode ()
        {
            // TABLESPACE and TRANSPORTABLE are distinct keywords here, although
            // filter_cbxMdRemap_ObjTypes treats TABLESPACE like TABLE.
            string mode = 
                rbMode_Tables.Checked ? "TABLE" :
                rbMode_Schemas.Checked ? "SCHEMA" :
                rbMode_Full.Checked ? "FULL" :
                rbMode_Tbs.Checked ? "TABLESPACE" :
                rbMode_TTS.Checked ? "TRANSPORTABLE" : null;
            if (merge_node (jobelm, "Mode", mode)) {
                params_regenerate_xml ();
                EvaluateAllStatuses ();
            }
        }

        /// <summary>
        /// These tables hold the last loaded edition lists for the combos. refresh_app_editions
        /// replaces them only after a load succeeds.
        /// </summary>
        internal DataTable oraSrcAppEditionsDataTable = new DataTable ();
        internal DataTable oraTgtAppEditionsDataTable = new DataTable ();

        private void refresh_src_app_editions ()
        {
            refresh_app_editions (cbxSrcOraAppEdition, ref oraSrcAppEditionsDataTable, cbxNetworkLink.Text.Trim ());
        }

        private void refresh_tgt_app_editions ()
        {
            refresh_app_editions (cbxTgtOraAppEdition, ref oraTgtAppEditionsDataTable, null);
        }

        /// <summary>
        /// Loads editions into an empty copy of the current table; Clone keeps the columns, not the
        /// rows. On error a message is shown and both the old table and the combo stay as they
        /// were. On success the ref field and the combo get the new table together.
        /// </summary>
        private void refresh_app_editions (MultiColumnComboboxWithRefresh cbx, ref DataTable tbl, string dblink_name)
        {
            Cursor prev_cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            DataTable new_tbl = tbl.Clone ();
            string msg_err;
            msg_err = load_all_editions (ref new_tbl, dblink_name);
            // The cursor is restored before any message box, so the dialog is not shown under a
            // wait cursor.
            Cursor.Current = prev_cursor;
            if (msg_err != null) {
                MessageBox.Show (msg_err, "Refresh failed");
                return;
            }

            cbx.Table = tbl = new_tbl;
        }

        /// <summary>
        /// Adds edition parameters only when the edition group box is enabled. Each side is added
        /// only if its combo is enabled and holds text other than empty or ORA$BASE.
        /// </summary>
        private void details_add_to_xml(XmlElement nd_params)
        {
            if (gbxOraAppEdition.Enabled) {
                if (cbxSrcOraAppEdition.Enabled && cbxSrcOraAppEdition.Text.Length > 0 && cbxSrcOraAppEdition.Text != "ORA$BASE")
                    params_merge_parameter (nd_params, "SOURCE_EDITION", cbxSrcOraAppEdition.Text);
                if (cbxTgtOraAppEdition.Enabled && cbxTgtOraAppEdition.Text.Length > 0 && cbxTgtOraAppEdition.Text != "ORA$BASE")
                    params_merge_parameter (nd_params, "TARGET_EDITION", cbxTgtOraAppEdition.Text);
            }
        }

    }
}
