/*
 * Gathers the partitions picked in a list view group into PARTITION_LIST data filters, and
 * registers the form's parameter controls in a shared consistency map. pgMdFilter_add_partitions
 * works in two passes. First it groups partition names by schema and table. Then it creates a
 * filter for each table or merges the names into the filter that already exists, and rebuilds the
 * data-filter XML once at the end. init_consistency_tab fills the static ParamConsItem.ctls table
 * only on its first call, linking each parameter key to a tab page, a control, an optional group
 * box and a caption.
 */
using System;
using System.Collections.Generic;

namespace BelviRo
{
    internal partial class JobCreationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controls that init_consistency_tab registers against parameter keys; several of these
        /// controls back more than one key.
        /// </summary>
        internal System.Windows.Forms.TabPage pgOperations;
        internal System.Windows.Forms.GroupBox gbxMode;
        internal System.Windows.Forms.GroupBox gbxOperation;
        internal System.Windows.Forms.RadioButton rbOperation_SqlFile;
        internal System.Windows.Forms.RadioButton rbOperation_Export;
        internal System.Windows.Forms.RadioButton rbOperation_Import;
        internal System.Windows.Forms.TabPage pgDetails;
        internal System.Windows.Forms.TextBox edtLogEntry;
        internal System.Windows.Forms.CheckBox cbxCompressMetadata;
        internal System.Windows.Forms.TextBox edtVersion;
        internal ZenriLia.MultiColumnComboboxWithRefresh cbxNetworkLink;
        internal System.Windows.Forms.TextBox edtJobName;
        private System.Windows.Forms.TabPage pgFiles;
        private System.Windows.Forms.DataGridView dgvDataFiles;
        private System.Windows.Forms.TabPage pgMdFilter;
        private System.Windows.Forms.DataGridView dgvMdFilter;
        private System.Windows.Forms.TabPage pgMdRemap;
        private System.Windows.Forms.DataGridView dgvMdRemap;
        private System.Windows.Forms.TabPage pgMdTransf;
        private System.Windows.Forms.DataGridView dgvMdTransf;
        private System.Windows.Forms.TabPage pgDtFilter;
        /// <summary>
        /// Binding source that is searched for an edited filter so the bound grid can refresh that
        /// row.
        /// </summary>
        internal System.Windows.Forms.BindingSource bsDataFilters;
        private System.Windows.Forms.DataGridView dgvDtFilter;
        private System.Windows.Forms.TabPage pgParams;
        private System.Windows.Forms.CheckBox ckbParams_InclMetaData;
        private System.Windows.Forms.CheckBox ckbParams_ReuseFiles;
        private System.Windows.Forms.CheckBox ckbParams_SkipUnusableIdxs;
        private System.Windows.Forms.CheckBox ckbParams_TTS_FullCheck;
        private System.Windows.Forms.CheckBox ckbParams_UserMeta;
        private System.Windows.Forms.DataGridView dgvParamsDataFiles;
        private System.Windows.Forms.GroupBox gbxParams_Est;
        private System.Windows.Forms.GroupBox gbxParams_Fb;
        private System.Windows.Forms.GroupBox gbxParams_Meta;
        private System.Windows.Forms.GroupBox gbxParams_TTS;
        private System.Windows.Forms.GroupBox gbxCompatibility;
        private System.Windows.Forms.TabPage pgDtRemap;
        private System.Windows.Forms.DataGridView dgvDtRemap;
        internal System.Windows.Forms.CheckBox cbxCompressData;
        private System.Windows.Forms.GroupBox gbxParams_DataOpts;
        private System.Windows.Forms.CheckBox ckbParams_SkipConstrErrs;
        private System.Windows.Forms.CheckBox ckbParams_XmlAsClob;
        private System.Windows.Forms.CheckBox ckbParams_TTS_Always;
        private System.Windows.Forms.TabPage pgEncrypt;
        private System.Windows.Forms.GroupBox gbxEncrypt_Enc;
        private System.Windows.Forms.TextBox edtEncrypt_Passwd;
        private System.Windows.Forms.GroupBox gbxEncrypt_Alg;
        private System.Windows.Forms.GroupBox gbxEncrypt_Mode;
        private System.Windows.Forms.GroupBox gbxOraAppEdition;
        private System.Windows.Forms.CheckBox ckbParams_NoAppendHint;
        private System.Windows.Forms.TabPage pgCluster;
        internal System.Windows.Forms.NumericUpDown edtClust_ParallelDegree;
        private System.Windows.Forms.CheckBox ckbClust_UseRAC;
        private ZenriLia.MultiColumnComboboxWithRefresh mbxClust_ServiceName;
        private System.Windows.Forms.TabPage pgTrace;
        private System.Windows.Forms.CheckBox ckbTrace_Metrics;
        /// <summary>
        /// Collection that receives each newly created PARTITION_LIST filter.
        /// </summary>
        private JobCreationForm.DataFilters dataFilters;

        /// <summary>
        /// Takes the items of one list view group and turns each into a (schema, table, partition)
        /// triple. The triples are merged into one PARTITION_LIST data filter per table. For
        /// example, items P1 and P2 of HR.EMP produce one new filter listing P1 and P2, provided no
        /// such filter exists yet.
        /// </summary>
        private void pgMdFilter_add_partitions(System.Windows.Forms.ListViewGroup grp)
        {
            string schema;
            string table;
            string partname;

            // Groups partition names per table. The SortedList keeps each table's names ordered
            // before they are turned into a list string.
            var loc_tbls =
                new Dictionary<MdFilterPartKey, SortedList<string, object>>();

            ObjectsPickerForm.Cargo cg;

            foreach (System.Windows.Forms.ListViewItem lvi in grp.Items)
            {
                // The cargo hangs off the tree node stored in the item's Tag. If either link is
                // missing, cg is null and the item is kept rather than skipped.
                cg = (lvi.Tag as ZenriLia.TreeGridNode)?.Tag as ObjectsPickerForm.Cargo;
                if (cg != null && cg.Excluded)
                    continue;

                // Schema, table and partition are read from sub-items 5, 4 and 1, so fewer than
                // six sub-items cannot be read.
                if (lvi.SubItems.Count < 6)
                {
                    System.Windows.Forms.MessageBox.Show(
                        "Malformed partition data: partition " + lvi.Name,
                        "Internal error");
                    // Returning here drops every partition collected so far. No filter is created
                    // or changed, and the XML is not regenerated.
                    return;
                }

                schema = lvi.SubItems[5].Text;
                table = lvi.SubItems[4].Text;
                partname = lvi.SubItems[1].Text;

                var key = new MdFilterPartKey(schema, table);

                // The first partition seen for a table creates that table's name list; later
                // partitions of the same table reuse it.
                SortedList<string, object> tabpartnames;
                if (!loc_tbls.TryGetValue(key, out tabpartnames))
                {
                    tabpartnames = new SortedList<string, object>();
                    loc_tbls.Add(key, tabpartnames);
                }

                // SortedList.Add throws ArgumentException if the same partition name appears twice
                // for one table in this group.
                tabpartnames.Add(partname, null);
            }

            string partlist;

            JobCreationForm.DataFilter dbfil;
            string msg;

            int listindex;

            foreach (KeyValuePair<MdFilterPartKey,
                     SortedList<string, object>> kv in loc_tbls)
            {
                schema = kv.Key.Schema;
                table = kv.Key.Table;

                // An existing PARTITION_LIST filter for this schema and table decides between
                // creating a new filter and merging into the old one.
                dbfil = find_data_filter("PARTITION_LIST", schema, table);
                if (dbfil == null)
                {
                    // New table: the filter value is the sorted names written as one list string.
                    partlist = Tokenizer.ObjListAsString(kv.Value);

                    dbfil = new DataFilter(
                        "PARTITION_LIST", partlist, schema, table);

                    dataFilters.Add(dbfil);
                }
                else
                {
                    // MdFilter_Tokens is shared state, so it is cleared before tokenizing and
                    // again after use. Leftover names from another table would otherwise leak into
                    // this filter.
                    MdFilter_Tokens.Clear();
                    // A positive return from Tokenize is treated as failure. The filter keeps its
                    // old value and the loop goes on to the next table.
                    if (Tokenizer.Tokenize(
                        dbfil.ObjValue, MdFilter_Tokens) > 0)
                    {
                        msg = string.Format(
                            "DataFilter:\n  Can't tokenize value of " +
                            "PARTITION LIST {0}.{1}\n" +
                            "  Aborting",
                            schema, table);
                        System.Windows.Forms.MessageBox.Show(
                            msg, "Internal error");
                    }
                    else
                    {
                        // Adds only names the existing list lacks. For example, an existing list
                        // of P1, P2 merged with picked P2, P3 becomes P1, P2, P3.
                        foreach (string sPartName in kv.Value.Keys)
                        {
                            if (!MdFilter_Tokens.ContainsKey(sPartName))
                            {
                                MdFilter_Tokens.Add(sPartName, null);
                            }
                        }

                        // The merged tokens replace the stored value in place, so the filter
                        // object keeps its identity in the collections that hold it.
                        dbfil.ObjValue =
                            Tokenizer.ObjListAsString(MdFilter_Tokens);

                        MdFilter_Tokens.Clear();

                        // The binding source does not see a property change by itself. ResetItem
                        // on the found index makes bound controls redraw this filter, and an index
                        // of -1 means it is not bound and is skipped.
                        listindex = bsDataFilters.IndexOf(dbfil);
                        if (listindex != -1)
                        {
                            bsDataFilters.ResetItem(listindex);
                        }
                    }
                }
            }
            // Runs once after all tables, including tables whose tokenizing failed, so the XML
            // reflects every filter that was created or merged.
            dtfilter_regenerate_xml();
        }

        /// <summary>
        /// Builds the map from parameter keys to the tab page and control that show each parameter,
        /// with a caption for display.
        /// </summary>
        private void init_consistency_tab()
        {
            // ctls is static, so only the first call that finds it null fills it. Later calls,
            // from this or any other form instance, leave the table as it is.
            if (ParamConsItem.ctls == null)
            {
                // 29 is only the starting capacity; the dictionary grows as the add_ctl calls
                // below go past it.
                ParamConsItem.ctls =
                    new Dictionary<string, ParamConsItem.Ctl>(29);

                // Four-argument form: key, tab page, control and caption, used where the control
                // has no separate group box.
                ParamConsItem.add_ctl("operation", pgOperations,
                    gbxOperation, "Operation");

                ParamConsItem.add_ctl("export", pgOperations,
                    rbOperation_Export, "Export");

                ParamConsItem.add_ctl("import", pgOperations,
                    rbOperation_Import, "Import");

                ParamConsItem.add_ctl("sqlfile", pgOperations,
                    rbOperation_SqlFile, "SqlFile");

                ParamConsItem.add_ctl("mode", pgOperations,
                    gbxMode, "Mode");

                // BelviRo Compatibility
                ParamConsItem.add_ctl("ap_version", pgOperations,
                    gbxCompatibility, "BelviRo Compatibility");

                ParamConsItem.add_ctl("jobname", pgDetails,
                    edtJobName, "Job Name");

                ParamConsItem.add_ctl("network", pgDetails,
                    cbxNetworkLink, "Network Link");

                ParamConsItem.add_ctl("version", pgDetails,
                    edtVersion, "Version");

                ParamConsItem.add_ctl("cmprs_md", pgDetails,
                    cbxCompressMetadata, "Metadata compression");

                ParamConsItem.add_ctl("cmprs_dt", pgDetails,
                    cbxCompressData, "Data compression");

                // Source and target edition share one group box, so both keys point at the same
                // control.
                ParamConsItem.add_ctl("edtn_src", pgDetails,
                    gbxOraAppEdition, "Source edition");

                ParamConsItem.add_ctl("edtn_tgt", pgDetails,
                    gbxOraAppEdition, "Target edition");

                ParamConsItem.add_ctl("logentry", pgDetails,
                    edtLogEntry, "Log Message");

                // The four file-related keys all point at the same data files grid on the files
                // page.
                ParamConsItem.add_ctl("logfiles", pgFiles,
                    dgvDataFiles, "Log File");

                ParamConsItem.add_ctl("sqlfiles", pgFiles,
                    dgvDataFiles, "Sql File");

                ParamConsItem.add_ctl("dmpfiles", pgFiles,
                    dgvDataFiles, "Dump Files");

                ParamConsItem.add_ctl("dmpreuse", pgFiles,
                    dgvDataFiles, "Reuse Flag");

                ParamConsItem.add_ctl("md_filter", pgMdFilter,
                    dgvMdFilter, "Objects Filter");

                ParamConsItem.add_ctl("md_remap", pgMdRemap,
                    dgvMdRemap, "Metadata Remap");

                ParamConsItem.add_ctl("md_transf", pgMdTransf,
                    dgvMdTransf, "Metadata Transform");

                ParamConsItem.add_ctl("dt_filter", pgDtFilter,
                    dgvDtFilter, "Data Filter");

                ParamConsItem.add_ctl("dt_remap", pgDtRemap,
                    dgvDtRemap, "Data Remap");

                ParamConsItem.add_ctl("p_prm_estimate", pgParams,
                    gbxParams_Est, "Estimate method");

                ParamConsItem.add_ctl("p_prm_flashback", pgParams,
                    gbxParams_Fb, "Flashback");

                // Five-argument form: the extra argument is the group box enclosing the check box,
                // passed before the caption.
                ParamConsItem.add_ctl("p_prm_inc_meta", pgParams,
                    ckbParams_InclMetaData, gbxParams_Meta, "Include metadata");

                ParamConsItem.add_ctl("p_prm_usr_meta", pgParams,
                    ckbParams_UserMeta, gbxParams_Meta, "Process users");

                ParamConsItem.add_ctl("p_prm_skp_uidx", pgParams,
                    ckbParams_SkipUnusableIdxs,
                    gbxParams_Meta, "Skip unusable indexes");

                ParamConsItem.add_ctl("p_prm_reuse_df", pgParams,
                    ckbParams_ReuseFiles, gbxParams_Meta, "Reuse datafiles");

                // Here the group box itself is the control, because the setting has no single
                // check box of its own.
                ParamConsItem.add_ctl("p_prm_tbl_exst", pgParams,
                    gbxParams_Meta, "Table exists action");

                ParamConsItem.add_ctl("p_prm_tts_fchk", pgParams,
                    ckbParams_TTS_FullCheck,
                    gbxParams_TTS, "TTS full check");

                ParamConsItem.add_ctl("p_prm_tts_alws", pgParams,
                    ckbParams_TTS_Always, gbxParams_TTS, "Always transport");

                ParamConsItem.add_ctl("p_prm_tbs_dtf", pgParams,
                    dgvParamsDataFiles, gbxParams_TTS, "Datafile");

                ParamConsItem.add_ctl("p_prm_dto", pgParams,
                    gbxParams_DataOpts, "Data options");

                ParamConsItem.add_ctl("p_prm_dto_skp", pgParams,
                    ckbParams_SkipConstrErrs,
                    gbxParams_DataOpts, "Skip constraint errors");

                ParamConsItem.add_ctl("p_prm_dto_x2c", pgParams,
                    ckbParams_XmlAsClob,
                    gbxParams_DataOpts, "XmlType as CLOB");

                ParamConsItem.add_ctl("p_prm_dto_nah", pgParams,
                    ckbParams_NoAppendHint,
                    gbxParams_DataOpts, "Disable APPEND hint");

                ParamConsItem.add_ctl("p_enc_pwd", pgEncrypt,
                    edtEncrypt_Passwd, gbxEncrypt_Enc, "Encryption password");

                ParamConsItem.add_ctl("p_enc_enc", pgEncrypt,
                    gbxEncrypt_Enc, "Encryption method");

                ParamConsItem.add_ctl("p_enc_mod", pgEncrypt,
                    gbxEncrypt_Mode, "Encryption mode");

                ParamConsItem.add_ctl("p_enc_alg", pgEncrypt,
                    gbxEncrypt_Alg, "Encryption algorithm");

                ParamConsItem.add_ctl("clu_use", pgCluster,
                    ckbClust_UseRAC, "Use RAC");

                ParamConsItem.add_ctl("clu_svc", pgCluster,
                    mbxClust_ServiceName, "Service name");

                ParamConsItem.add_ctl("degree", pgCluster,
                    edtClust_ParallelDegree, "Parallel degree");

                // The tracing key uses the trace page as both its page and its control.
                ParamConsItem.add_ctl("trace_pg", pgTrace,
                    pgTrace, "Tracing");

                ParamConsItem.add_ctl("metrics", pgTrace,
                    ckbTrace_Metrics, "Metrics");
            }
        } // init_consistency_tab
    }
}
