/*
 * Runs the job-creation page for job details: name, network link, version, compression flags,
 * source and target application editions, and a log entry. The owning form supplies the controls.
 * Each change goes through DetailsChanged, which colours the control valid or invalid, writes the
 * accepted value into the form's job XML (jobelm), and asks the form to regenerate parameters or
 * re-evaluate statuses. EvalStatus combines the per-control colours from Valid with rules based on
 * operation and database version. It then sets or clears the Valid flag on the Details tree node.
 */
namespace BelviRo {
    #region Using directives

    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;

    using Devart.Data.Oracle;

    using ZenriLia;

    #endregion

    /// <summary>
    /// Holds references to controls owned by JobCreationForm and creates none of its own. The
    /// background colour of each control is the only record of its validity.
    /// </summary>
    internal class JCF_Pg_Details : JobCreationFormPage {
        private JobCreationForm jobCreationForm;
        private TextBox edtJobName;
        private MultiColumnComboboxWithRefresh cbxNetworkLink;
        private TextBox edtVersion;
        private CheckBox cbxCompressMetadata;
        private CheckBox cbxCompressData;
        private GroupBox gbxOraAppEdition;
        private MultiColumnComboboxWithRefresh cbxSrcOraAppEdition;
        private MultiColumnComboboxWithRefresh cbxTgtOraAppEdition;
        private TextBox edtLogEntry;


        // dependency
        public JCF_Pg_Details(
              JobCreationForm jobCreationForm
            , TextBox edtJobName
            , MultiColumnComboboxWithRefresh cbxNetworkLink
            , TextBox edtVersion
            , CheckBox cbxCompressMetadata
            , CheckBox cbxCompressData
            , GroupBox gbxOraAppEdition
            , MultiColumnComboboxWithRefresh cbxSrcOraAppEdition
            , MultiColumnComboboxWithRefresh cbxTgtOraAppEdition
            , TextBox edtLogEntry
           )
        {
            this.jobCreationForm = jobCreationForm;
            this.edtJobName = edtJobName;
            this.cbxNetworkLink = cbxNetworkLink;
            this.edtVersion = edtVersion;
            this.cbxCompressMetadata = cbxCompressMetadata;
            this.cbxCompressData = cbxCompressData;
            this.gbxOraAppEdition = gbxOraAppEdition;
            this.cbxSrcOraAppEdition = cbxSrcOraAppEdition;
            this.cbxTgtOraAppEdition = cbxTgtOraAppEdition;
            this.edtLogEntry = edtLogEntry;

            // All three lookup combos show a refresh button, but only the network-link combo gets
            // a ReloadData handler here; that handler refills its Table through the form.
            this.cbxSrcOraAppEdition.RefreshButtonVisible = true;
            this.cbxTgtOraAppEdition.RefreshButtonVisible = true;
            this.cbxNetworkLink.RefreshButtonVisible = true;

            // Of the page's controls, only the network link has its change event subscribed in
            // this class.
            this.cbxNetworkLink.ValueChanged += (sender, e) => DetailsChanged(sender);
            this.cbxNetworkLink.ReloadData += (sender, e) => this.jobCreationForm.load_all_dblinks(this.cbxNetworkLink.Table);
        }


        #region JobCreationFormPage

        /// <summary>
        /// InitNewJob and Selected take no action for this page.
        /// </summary>
        public void InitNewJob() {
        }

        /// <summary>
        /// Binds the combos to whatever DataTables the form holds at call time, then clears the
        /// network-link selection after binding.
        /// </summary>
        public void LoadData() {
            cbxSrcOraAppEdition.Table = jobCreationForm.oraSrcAppEditionsDataTable;
            cbxSrcOraAppEdition.DisplayMember = "Edition";

            cbxTgtOraAppEdition.Table = jobCreationForm.oraTgtAppEditionsDataTable;
            cbxTgtOraAppEdition.DisplayMember = "Edition";

            cbxNetworkLink.Table = jobCreationForm.oraDbLinksDataTable;
            cbxNetworkLink.DisplayMember = "DbLink";
            cbxNetworkLink.ClearSelection();
        }

        public void Selected() {
        }

        /// <summary>
        /// Returns null. This page writes its values straight into jobCreationForm.jobelm in
        /// DetailsChanged rather than building its own fragment.
        /// </summary>
        public XmlElement GetXml() {
            return null;
        }

        public void LoadFromXml(XmlElement parent) {
            edtJobName.Text = Global.GetNodeText(parent, "JobName");
            cbxNetworkLink.Text = Global.GetNodeText(parent, "NetworkLink");
            edtVersion.Text = Global.GetNodeText(parent, "Version");

            // Decodes compression into the two checkboxes. ALL checks both. METADATA_ONLY or an
            // empty value checks metadata only. DATA_ONLY checks data only. Any other value, such
            // as NONE, clears both. The empty case pairs with DetailsChanged storing null for
            // metadata-only.
            string compression = Global.GetNodeText(parent, "Compression");
            cbxCompressMetadata.Checked = compression == "ALL"
                || compression == "METADATA_ONLY"
                || compression == String.Empty;

            cbxCompressData.Checked = compression == "ALL"
                || compression == "DATA_ONLY";

            // Editions come from the SOURCE_EDITION and TARGET_EDITION entries of Parameters.
            // DetailsChanged does not write them into jobelm itself; it requests
            // params_regenerate_xml instead.
            cbxSrcOraAppEdition.Text = Global.GetNodeText(parent, "Parameters/Parameter[Name='SOURCE_EDITION']/Value");
            cbxTgtOraAppEdition.Text = Global.GetNodeText(parent, "Parameters/Parameter[Name='TARGET_EDITION']/Value");

            edtLogEntry.Text = Global.GetNodeText(parent, "LogEntry");
        }

        /// <summary>
        /// Resets to the same defaults as an empty compression value: metadata on, data off. The
        /// job name is left as it is.
        /// </summary>
        public void Clear() {
            cbxNetworkLink.ClearSelection();
            edtVersion.Clear();
            cbxCompressMetadata.Checked = true;
            cbxCompressData.Checked = false;
            cbxSrcOraAppEdition.ClearSelection();
            cbxTgtOraAppEdition.ClearSelection();
            edtLogEntry.Clear();
        }

        public Boolean EvalStatus() {
            // Both keys, [basic] and then Details, must exist in the form's tree for the cast and
            // the Status access to work.
            JobCreationForm.JobCreationItem item = (JobCreationForm.JobCreationItem) jobCreationForm.trvJobCreationItems.Nodes["[basic]"].Nodes["Details"];

            JobCreationForm.ItemStatus oldStatus = item.Status;

            // Starts from per-control validity, then narrows it with rules that span several
            // fields.
            Boolean valid = Valid;

            // Operation is read from the job XML. hasDbLink treats whitespace-only text as no
            // link.
            string operation = Global.GetNodeText(jobCreationForm.jobelm, "Operation");
            Boolean hasDbLink = cbxNetworkLink.Text.Trim().Length > 0;

            // Data compression requires an EXPORT operation and, when the version is known,
            // dbvers.GE(1101). For example, IMPORT with data compression checked is invalid.
            if (valid && cbxCompressData.Checked) {
                valid &= (operation == "EXPORT");
                valid &= (jobCreationForm.dbvers == null || jobCreationForm.dbvers.GE(1101));
            }

            if (valid) {
                // A null dbvers counts as new enough, so these rules stay permissive until a
                // version is known.
                Boolean isSrcApp112db = jobCreationForm.dbvers == null || jobCreationForm.dbvers.GE(1102);

                // A non-empty, non-default source edition on an enabled combo needs GE(1102) and
                // either EXPORT or a network link. For example, IMPORT with a link passes and
                // IMPORT without one fails.
                if (cbxSrcOraAppEdition.Enabled
                    && cbxSrcOraAppEdition.Text.Length > 0
                    && cbxSrcOraAppEdition.Text != InternalConstants.OraDefaultAppEdition
                ) {
                    valid &= (isSrcApp112db != false) && (operation == "EXPORT" || hasDbLink);
                }

                // A non-empty, non-default target edition needs the same version test and an
                // IMPORT or SQL_FILE operation.
                if (cbxTgtOraAppEdition.Enabled 
                    && cbxTgtOraAppEdition.Text.Length > 0
                    && cbxTgtOraAppEdition.Text != InternalConstants.OraDefaultAppEdition
                ) {
                    valid &= (isSrcApp112db != false) && (operation == "IMPORT" || operation == "SQL_FILE");
                }
            }

            // Only the Valid bit changes; other ItemStatus flags on the node are kept.
            if (valid) {
                item.Status |= JobCreationForm.ItemStatus.Valid;
            } else {
                item.Status &= ~JobCreationForm.ItemStatus.Valid;
            }

            // True only when the node's status actually changed.
            return oldStatus != item.Status;
        }

        /// <summary>
        /// Dispatches on the control that raised the change. Each branch validates the input, sets
        /// the control colour, and writes the value into jobelm, or writes null when the input is
        /// invalid. The two flags gather follow-up work into at most one parameter regeneration and
        /// one status evaluation at the end.
        /// </summary>
        public void DetailsChanged(object sender) {
            Boolean paramsChanged = false;
            Boolean statusChanged = false;

            if (sender == edtJobName) {
                System.Drawing.Color oldColor = edtJobName.BackColor;
                // An empty name is accepted and written as empty text.
                if (edtJobName.Text.Length == 0
                    || Global.ValidOraName(edtJobName.Text)
                ) {
                    edtJobName.BackColor = JobCreationForm.ContentsValid;
                    Global.MergeNode(jobCreationForm.jobelm, "JobName", edtJobName.Text);
                } else {
                    edtJobName.BackColor = JobCreationForm.ContentsInvalid;
                    Global.MergeNode(jobCreationForm.jobelm, "JobName", (string)null);
                }
                // The page's validity follows the name's colour.
                statusChanged = oldColor != edtJobName.BackColor;

            } else if (sender == cbxNetworkLink) {
                // Link presence, as GetNodeNText reports it, is compared before and after the
                // write. Only gaining or losing a link triggers refreshes. Switching from one
                // valid link to another triggers neither.
                Boolean oldHasDbLink = Global.GetNodeNText(jobCreationForm.jobelm, "NetworkLink") != null;

                if (cbxNetworkLink.Text.Length == 0
                    || Global.ValidOraName(cbxNetworkLink.Text)
                ) {
                    cbxNetworkLink.BackColor = JobCreationForm.ContentsValid;
                    Global.MergeNode(jobCreationForm.jobelm, "NetworkLink", cbxNetworkLink.Text);
                } else {
                    cbxNetworkLink.BackColor = JobCreationForm.ContentsInvalid;
                    Global.MergeNode(jobCreationForm.jobelm, "NetworkLink", (string)null);
                }

                Boolean hasDbLink = Global.GetNodeNText(jobCreationForm.jobelm, "NetworkLink") != null;

                paramsChanged = paramsChanged || oldHasDbLink != hasDbLink;
                statusChanged = statusChanged || oldHasDbLink != hasDbLink;

            } else if (sender == edtVersion) {
                Boolean oldVersion = Global.GetNodeNText(jobCreationForm.jobelm, "Version") != null;

                // The shortcuts C and L are expanded before validation.
                if (edtVersion.Text == "C") {
                    edtVersion.Text = "COMPATIBLE";
                }

                if (edtVersion.Text == "L") {
                    edtVersion.Text = "LATEST";
                }

                if (edtVersion.Text == string.Empty
                    || edtVersion.Text == "COMPATIBLE"
                    || edtVersion.Text == "LATEST"
                    || Regex.IsMatch(edtVersion.Text, @"^1[01]\.\d{1,2}\.\d{1,2}(\.\d+)*$")
                ) {
                    edtVersion.BackColor = JobCreationForm.ContentsValid;
                    Global.MergeNode(jobCreationForm.jobelm, "Version", edtVersion.Text);
                } else {
                    edtVersion.BackColor = JobCreationForm.ContentsInvalid;
                    Global.MergeNode(jobCreationForm.jobelm, "Version", (string)null);
                }

                Boolean newVersion = Global.GetNodeNText(jobCreationForm.jobelm, "Version") != null;

                statusChanged = statusChanged || oldVersion != newVersion;

            } else if (sender == cbxCompressMetadata
                || sender == cbxCompressData
            ) {
                String oldVal = Global.GetNodeText(jobCreationForm.jobelm, "Compression");

                // Both checked gives ALL. Metadata only gives null, which matches the empty case
                // in LoadFromXml. Data only gives DATA_ONLY. Neither gives NONE.
                string compVal = cbxCompressMetadata.Checked && cbxCompressData.Checked ? "ALL"
                    : (cbxCompressMetadata.Checked && !cbxCompressData.Checked) ? null
                    : (!cbxCompressMetadata.Checked && cbxCompressData.Checked) ? "DATA_ONLY"
                    : "NONE";

                Global.MergeNode(jobCreationForm.jobelm, "Compression", compVal);

                statusChanged = statusChanged || oldVal != compVal;

            } else if (sender == cbxSrcOraAppEdition || sender == cbxTgtOraAppEdition) {
                // Editions are not written into jobelm here. A valid edition, including an empty
                // one, always requests parameter regeneration and status evaluation. An invalid
                // one only recolours the combo.
                MultiColumnComboboxWithRefresh oraCbx = (sender == cbxSrcOraAppEdition) ? cbxSrcOraAppEdition : cbxTgtOraAppEdition;

                if (oraCbx.Text.Length == 0
                    || Global.ValidOraName(oraCbx.Text)
                ) {
                    oraCbx.BackColor = JobCreationForm.ContentsValid;
                    paramsChanged = true;
                    statusChanged = true;
                } else {
                    oraCbx.BackColor = JobCreationForm.ContentsInvalid;
                }

            } else if (sender == edtLogEntry) {
                // Important: DO NOT trim on every entry, it MUST be transparent
                string valTrim = edtLogEntry.Text.Trim();
                // The trimmed text goes to jobelm, while the control keeps exactly what was typed.
                // A log entry change never triggers status evaluation.
                Global.MergeNode(jobCreationForm.jobelm, "LogEntry", valTrim);
            }

            // Parameters are regenerated before statuses are evaluated, so the evaluation sees the
            // regenerated parameters.
            if (paramsChanged) {
                jobCreationForm.params_regenerate_xml();
            }

            if (statusChanged) {
                jobCreationForm.EvaluateAllStatuses();
            }
        }

        /// <summary>
        /// Validity is read only from background colours set by DetailsChanged. A control never
        /// coloured counts as valid only if its initial colour equals ContentsValid. Compression
        /// and log entry have no invalid state and are not checked.
        /// </summary>
        public Boolean Valid {
            get {
                return
                    edtJobName.BackColor == JobCreationForm.ContentsValid
                    && cbxNetworkLink.BackColor == JobCreationForm.ContentsValid
                    && edtVersion.BackColor == JobCreationForm.ContentsValid
                    && cbxSrcOraAppEdition.BackColor == JobCreationForm.ContentsValid
                    && cbxTgtOraAppEdition.BackColor == JobCreationForm.ContentsValid
                ;
            }
        }
        #endregion
    }
}
