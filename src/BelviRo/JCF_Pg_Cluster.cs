/*
 * Binds the cluster page of the job creation form to a use-cluster checkbox, a service-name combo,
 * a parallel-degree spinner and a read-only list of service instances. Control change events feed
 * into DetailsChanged, which merges each value into the form's shared job element. It asks the
 * form to re-evaluate statuses only when a change affects them. The instance list is rebuilt from
 * the form's shared services table whenever the service name changes or the combo's refresh button
 * reloads that table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

using ZenriLia;

namespace BelviRo {
internal class JCF_Pg_Cluster:JobCreationFormPage {
    private JobCreationForm jobCreationForm;

    private CheckBox				ckbClust_UseRAC;
    private MultiColumnComboboxWithRefresh	mbxClust_ServiceName;
    private NumericUpDown	edtClust_ParallelDegree;
    private CheckedListBox	clbClust_ServiceInstances;

    private bool			clbClust_ServiceInstances_IsReadonly = false;

    public
    JCF_Pg_Cluster(
	JobCreationForm	jobCreationForm,
	CheckBox	ckbClust_UseRAC,
	MultiColumnComboboxWithRefresh	mbxClust_ServiceName,
	NumericUpDown	edtClust_ParallelDegree,
	CheckedListBox	clbClust_ServiceInstances
    ) {
	this.jobCreationForm			= jobCreationForm;
	this.ckbClust_UseRAC			= ckbClust_UseRAC;
	this.mbxClust_ServiceName		= mbxClust_ServiceName;
	this.edtClust_ParallelDegree		= edtClust_ParallelDegree;
	this.clbClust_ServiceInstances		= clbClust_ServiceInstances;

	// These handlers also fire when LoadFromXml or Clear set the controls to a different value, so
	// loading writes straight back into the job element.
	ckbClust_UseRAC.CheckedChanged			+= call_change_routine;
	edtClust_ParallelDegree.ValueChanged		+= call_change_routine;
    mbxClust_ServiceName.ValueChanged += call_change_routine;
	mbxClust_ServiceName.ReloadData			+= (sender, e)=>refresh_services();
	clbClust_ServiceInstances.ItemCheck		+= clbClust_ServiceInstances_ItemCheck;
	mbxClust_ServiceName.RefreshButtonVisible	= true;
    }


    private void
        call_change_routine(
        object sender,
        EventArgs args
    ) {
        DetailsChanged(sender);
    }


    public void
        InitNewJob() {
        }

    public void
        LoadData(
    ) {
        // The combo uses the form's table itself rather than a copy, so refresh_services replaces
        // both references together.
        mbxClust_ServiceName.Table			= jobCreationForm.oraServicesDataTable;
        mbxClust_ServiceName.DisplayMember	= "ServiceName";
    }


    public void
	Selected() {
    }


    public XmlElement
        GetXml(
    ) {
        // This page contributes no element of its own, because DetailsChanged merges its values
        // into the job element directly.
        return null;
    }


    public void
        LoadFromXml(
        XmlElement parent
    ) {
        ckbClust_UseRAC.Checked			= Global.GetNodeBool    (parent, "UseCluster", 1) > 0;
        mbxClust_ServiceName.Text		= Global.GetNodeText    (parent, "ServiceName");

        decimal	pd						= Global.GetNodeDecimal (parent, "ParallelDegree", 0);
        // A stored degree of zero or less leaves the spinner at its current value.
        if (pd> 0) {
            edtClust_ParallelDegree.Value	= pd;
        }
    }


    public void
        Clear() {
        ckbClust_UseRAC.Checked			= true;

        mbxClust_ServiceName.ClearSelection();
        
        edtClust_ParallelDegree.Value	= 1;
    }


    // called to check validity of form etc. and return true if status was changed
    public bool
        EvalStatus(
    ) {
        // Status changes from this page are reported through DetailsChanged instead.
        return false;
    }


    public void
        DetailsChanged(
            object sender
    ) {
        bool need_eval_status = false;

        if (sender== ckbClust_UseRAC) {
            Global.MergeNode(
                jobCreationForm.jobelm,
                "UseCluster",
                ckbClust_UseRAC.Checked ? null : "false"
            );
            need_eval_status = true;
        }
        else
        if (sender == mbxClust_ServiceName) {
            bool empty_service_name_was_empty		= null== Global.GetNodeNText(jobCreationForm.jobelm, "ServiceName");
            Global.MergeNode(
                jobCreationForm.jobelm,
	            "ServiceName",
	            mbxClust_ServiceName.Text
	        );
	        bool empty_service_name_is_empty		= mbxClust_ServiceName.Text.Length == 0;
            // Only a switch between empty and non-empty triggers re-evaluation; changing one
            // non-empty name into another does not.
            need_eval_status						= need_eval_status || empty_service_name_was_empty != empty_service_name_is_empty;

            update_resource_info( mbxClust_ServiceName.Text );
        }
        else
        if (sender== edtClust_ParallelDegree) {
            string orig						= Global.GetNodeText(jobCreationForm.jobelm, "ParallelDegree");
            string p						= edtClust_ParallelDegree.Value.ToString();
            Global.MergeNode(
                jobCreationForm.jobelm,
                "ParallelDegree",
                p == "1" ? null : p
            );
            need_eval_status				= need_eval_status || orig != p;
        }

        if (need_eval_status) {
            jobCreationForm.EvaluateAllStatuses();
        }
    }


    public bool
        Valid {
        get {
            return true;
        }
    }


    private void
        refresh_services(
        
    ) {
        Cursor old_cur				= Cursor.Current;
        Cursor.Current				= Cursors.WaitCursor;

        // Clone copies only the columns, so the load fills an empty table of the same shape, and
        // the old table stays in use if the load fails.
        DataTable new_table			= jobCreationForm.oraServicesDataTable.Clone();
        string error				= jobCreationForm.load_all_services(ref new_table, null);
        // The cursor is restored before any message box, so the wait cursor is not shown while the
        // error is displayed.
        Cursor.Current				= old_cur;
        if (error != null) {
            MessageBox.Show(error, "Refresh failed");
            return ;
        }
        mbxClust_ServiceName.Table	= jobCreationForm.oraServicesDataTable = new_table;
        update_resource_info( mbxClust_ServiceName.Text );
    }


    private void
        clbClust_ServiceInstances_ItemCheck(
            object			sender,
            ItemCheckEventArgs	e
    ) {
        if (clbClust_ServiceInstances_IsReadonly) {
            // Reverting to the current value blocks user clicks once the list has been built.
            e.NewValue= e.CurrentValue;
        }
    }


    private void
        update_resource_info(
            string		cur_srvc
    ) {
        clbClust_ServiceInstances_IsReadonly		= false;

        clbClust_ServiceInstances.Items.Clear();
        
        // Columns 0, 1 and 2 are read as service, instance and node. A row svc, inst1, node1 shows
        // as svc on inst1@node1 and is checked when svc exactly equals the current service name.
        for (int row_i = 0; row_i < jobCreationForm.oraServicesDataTable.Rows.Count; ++row_i) {
            string		service		= jobCreationForm.oraServicesDataTable.Rows[row_i][0].ToString();
            string		instance	= jobCreationForm.oraServicesDataTable.Rows[row_i][1].ToString();
            string		node_name	= jobCreationForm.oraServicesDataTable.Rows[row_i][2].ToString();

            string		text		= string.Format("{0} on {1}@{2}", service, instance, node_name);
            bool		is_checked	= service == cur_srvc;

            clbClust_ServiceInstances.Items.Add(text, is_checked);
        }

        clbClust_ServiceInstances_IsReadonly		= true;
    }
}

} // BelviRo
