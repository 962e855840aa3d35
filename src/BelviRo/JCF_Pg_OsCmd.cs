using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using ZenriLia;

namespace BelviRo
{
    /// <summary>
    /// The Command line page: shows the expdp/impdp command that runs the job of the page last
    /// left (a wizard or the detailed pages), as JobDefinition.GenOsCommand builds it. The text
    /// may be edited in place and copied to the clipboard; it is rebuilt each time the page is
    /// selected.
    /// </summary>
    internal class JCF_Pg_OsCmd : JobCreationFormPage
    {
        private JobCreationForm jobCreationForm;
        private RichTextBoxWithReturnKey rtbCmdLine;
        private Button btnCopyOsCmdToClipboard;

        public JCF_Pg_OsCmd(JobCreationForm jobCreationForm,
            RichTextBoxWithReturnKey rtbCmdLine,
            Button btnCopyOsCmdToClipboard)
        {
            this.jobCreationForm = jobCreationForm;
            this.rtbCmdLine = rtbCmdLine;
            this.btnCopyOsCmdToClipboard = btnCopyOsCmdToClipboard;
        }

        #region JobCreationFormPage

        public void InitNewJob()
        {
            rtbCmdLine.Clear();
        }

        public void LoadData()
        {
        }

        public void Selected()
        {
            XmlElement elm = jobCreationForm.get_last_page_xml();
            Database db = Global.SrcDatabase;
            string conn_str = db == null ? null : db.Username + "@" + db.TNS;

            List<string> cmds, errs;
            new JobDefinition().GenOsCommand(elm, conn_str, out cmds, out errs);

            StringBuilder sb = new StringBuilder();
            // The detailed job carries its consistency verdict in the tree; wizards check their
            // own input before Done is enabled.
            if (elm == jobCreationForm.jobelm)
            {
                JobCreationForm.JobCreationItem consist = (JobCreationForm.JobCreationItem)
                    jobCreationForm.trvJobCreationItems.Nodes["[basic]"].Nodes["Consist"];
                if ((consist.Status & JobCreationForm.ItemStatus.Valid) != JobCreationForm.ItemStatus.Valid)
                    sb.Append("--- Parameter inconsistencies exist ---\n");
            }
            foreach (string err in errs)
                sb.Append("--- ").Append(err).Append(" ---\n");
            sb.Append(string.Join(" ", cmds.ToArray()));
            rtbCmdLine.Text = sb.ToString();
        }

        public XmlElement GetXml()
        {
            return null;
        }

        public void LoadFromXml(XmlElement parent)
        {
        }

        public void Clear()
        {
            rtbCmdLine.Clear();
        }

        public Boolean EvalStatus()
        {
            // The command line always shows; EvaluateAllStatuses keeps its item valid.
            return false;
        }

        public void DetailsChanged(object sender)
        {
            if (sender == btnCopyOsCmdToClipboard && rtbCmdLine.Text.Length > 0)
                Clipboard.SetText(rtbCmdLine.Text);
        }

        public Boolean Valid
        {
            get { return true; }
        }

        #endregion
    }
}
