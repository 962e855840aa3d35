/*
 * Implements a dialog for picking Oracle objects. On the left is a lazily loaded tree of schemas,
 * their objects and partitions, plus tablespaces; on the right is a grouped list of picks. Rows
 * selected in the tree are dropped on one of four labels or toggled with Space, and
 * apply_selection turns them into list items or include/exclude type entries, marking tree nodes
 * through their Cargo tags. After each change verify_consistency recolours list items that
 * conflict with the type groups. Header sort glyphs shape both the ORDER BY of later loads and
 * in-memory re-sorting, and every slow step is wrapped in longop_start and longop_end so the
 * status bar shows progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZenriLia;
using Devart.Data.Oracle;

namespace BelviRo {
  public partial class ObjectsPickerForm : Form {

    #region NodeType & Cargo

    /// <summary>
    /// Kind of tree node, kept in each node's Cargo. Text marks the two fixed top-level nodes,
    /// which end the upward walk in apply_selection and through which the type filter and sort
    /// recursions descend.
    /// </summary>
    internal enum NodeType {
      Text,
      Tbs,
      UserAccount,
      SchemaObject,
      Partition
    }
    /// <summary>
    /// Per-node state stored in TreeGridNode.Tag. Loaded prevents a second query on re-expansion,
    /// Selected and Valid pick the node style in apply_node_styles, and Excluded records whether
    /// the node's list item was last applied with ExcObjects.
    /// </summary>
    internal class Cargo {
      public NodeType Type;
      public bool Loaded;
      public bool Selected;
      public bool Excluded;
      public bool Valid = true;
      public Cargo(NodeType type) {
        this.Type = type;
      }
    }
    #endregion NodeType & Cargo    

    /// <summary>
    /// One action per drop label, plus ToggleObjects for the Space key in the tree.
    /// </summary>
    private enum SelectionAction {
      AddObjects,
      ExcObjects,
      ToggleObjects,
      AddToIncludes,
      AddToExcludes
    }

    /// <summary>
    /// These names serve as both ListViewGroup key and header: lvObjs_find and find_lv_group match
    /// on the key, while add_lv_group orders groups by the header.
    /// </summary>
    internal const string group_name_includes = "Included types";
    internal const string group_name_excludes = "Excluded types";
    internal const string group_name_schema = "Schema";
    internal const string group_name_tbs = "Tablespace";
    /// <summary>
    /// Texts of the two top-level nodes; trvAllObjects_NodeExpanding and sort_treeview tell the
    /// nodes apart by comparing their name cell with these strings.
    /// </summary>
    private const string node_text_schemas = "Schemas";
    private const string node_text_tablespaces = "Tablespaces";
    /// <summary>
    /// One suffix per power of 1024; format_size applies the first one to the unscaled value, so
    /// sizes are taken as already counted in K.
    /// </summary>
    private const string suffixes = "KMGTPEZY";
    /// <summary>
    /// Used by pnlDragDrop_Resize: the outer padding sits at both panel edges and the inner padding
    /// between label columns.
    /// </summary>
    private const int DragDropAreaInnerPadding = 4;
    private const int DragDropAreaOuterPadding = 4;

    /// <summary>
    /// The normal colour is captured from lvObjs on first load so reset_lvObjs_items_style can undo
    /// the red problem colour.
    /// </summary>
    Color lvObjsColor_Normal, lvObjsColor_Problem;
    Database database;
    OracleConnection conn;
    /// <summary>
    /// Set by Show when the same database and connection are passed again, so Load skips rebuilding
    /// the tree and keeps the earlier picks.
    /// </summary>
    bool already_initialized = false;
    Font ExcludedFont;
    /// <summary>
    /// Reused across expansions with only their parameter values and text changed; each is rebuilt
    /// when conn no longer matches its Connection.
    /// </summary>
    OracleCommand cmdSchemaObjects, cmdPartitions;
    /// <summary>
    /// longop_step does nothing unless this flag is set by longop_start.
    /// </summary>
    bool longop_in_progress;
    string longop_description;
    ToolStripDropDown typeFilterPopup;
	ToolStripControlHost typeFilterHost;
	/// <summary>
	/// Shared by Load and header clicks; holds the column and direction used by every
	/// sort_treeview_children call.
	/// </summary>
	TreeviewSortComparer sort_treeview_comparer = new TreeviewSortComparer();
	
	/// <summary>
	/// Two-column table pairing type names written with spaces (first column) with underscore forms
	/// (second column); map_dX2dY scans it row by row.
	/// </summary>
	static string[,] db_types_mapping = {
	  {"CLUSTER",        "CLUSTER"},
      {"CONTEXT",        "CONTEXT"},
      {"DATABASE LINK",  "DB_LINK"},
      {"DIMENSION",      "DIMENSION"},
      {"DIRECTORY",      "DIRECTORY"},
      {"FUNCTION",       "FUNCTION"},
      {"INDEX",          "INDEX"},
      {"INDEXTYPE",      "INDEXTYPE"},
      {"JAVA CLASS",     "JAVA_CLASS"},
      {"JAVA RESOURCE",  "JAVA_RESOURCE"},
      {"JAVA SOURCE",    "JAVA_SOURCE"},
      {"JOB",            "JOB"},
      {"LIBRARY",        "LIBRARY"},
      {"MATERIALIZED VIEW", "MATERIALIZED_VIEW"},
      {"OPERATOR",       "OPERATOR"},
      {"PACKAGE",        "PACKAGE"},
      {"PACKAGE BODY",   "PACKAGE_BODY"},
      {"PROCEDURE",      "PROCEDURE"},
      {"SEQUENCE",       "SEQUENCE"},
      {"SYNONYM",        "SYNONYM"},
      {"TABLE",          "TABLE"},
      {"TRIGGER",        "TRIGGER"},
      {"TYPE",           "TYPE"},
      {"TYPE BODY",      "TYPE_BODY"},
      {"VIEW",           "VIEW"}
    };

    #region Initialization & Cleanup

    public ObjectsPickerForm() {      
      InitializeComponent();
    }

    /// <summary>
    /// Entry point used instead of ShowDialog. It stores the database and connection before Load
    /// runs, and returns Abort without showing the form when the connection is null or not open.
    /// already_initialized is computed before the fields are overwritten, so it is true only when
    /// both arguments match the previous call. The fields are replaced even when Abort is returned.
    /// </summary>
    internal DialogResult Show(Database p_db, OracleConnection p_conn) {
      this.already_initialized = database == p_db && conn == p_conn;
      this.database = p_db;
      this.conn = p_conn;

      // ConnectionState is a flags enum, so this is a bit test; a state such as Open combined with
      // Fetching still passes.
      if (conn == null || (p_conn.State & ConnectionState.Open) != ConnectionState.Open)
        return DialogResult.Abort;

      database = p_db;
      conn = p_conn;

      // Shown modally with the job creation form as owner.
      return ShowDialog(Global.jobCreationForm);
    }

    /// <summary>
    /// Runs once per database/connection pair. It lays out the drop labels, hides the progress bar,
    /// builds the type filter popup and recreates the two top-level tree nodes, which discards any
    /// nodes loaded for an earlier connection.
    /// </summary>
    private void ObjectsPickerForm_Load(object sender, EventArgs e) {
      if (!already_initialized) {
        pnlDragDrop_Resize(null, null);		
		longop_init();
		type_filter_init(); 
        init_trvAllObjects();
	    trvAllObjects.AllowDrop = false;
		// The form starts with the Type column marked ascending, so get_schema_objects_orderby and
		// the comparer agree on the initial order.
		trvAllObjects.Columns[this.colType.Index].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
		sort_treeview_comparer.Init(this.colType.Index, true);

        this.lvObjsColor_Normal = this.lvObjs.ForeColor;
        this.lvObjsColor_Problem = Color.Red;
        // Strikeout version of the list font, applied to items whose node is marked Excluded.
        this.ExcludedFont = new Font(lvObjs.Font, FontStyle.Strikeout);

        this.already_initialized = true;
      }
    }

    #endregion Initialization & Cleanup   

    #region Drag & drop
    /// <summary>
    /// Colours the hovered drop label green when the drag carries a row collection and pink
    /// otherwise; drag_leave restores Azure.
    /// </summary>
    private void drag_enter(object sender, DragEventArgs e) {
      // Accept only rows dragged from the object tree
      e.Effect = e.Data.GetDataPresent(trvAllObjects.SelectedRows.GetType()) ?
                 DragDropEffects.Copy : DragDropEffects.None;

      Label lbl = sender as Label;
      if (lbl != null)
        lbl.BackColor = e.Effect == DragDropEffects.Copy ? Color.PaleGreen : Color.MistyRose;

    }
    private void drag_leave(object sender, EventArgs e) {
      Label lbl = sender as Label;
      if (lbl != null)
        lbl.BackColor = Color.Azure;
    }
    /// <summary>
    /// Handles a drop on any of the four labels. It extracts the dragged rows, maps the target
    /// label to a SelectionAction and applies it, with list repaints batched between BeginUpdate
    /// and EndUpdate. drag_leave is reused at the end to reset the label colour.
    /// </summary>
    private void drag_drop(object sender, DragEventArgs e) {
      System.Windows.Forms.DataGridViewSelectedRowCollection coll = (System.Windows.Forms.DataGridViewSelectedRowCollection)e.Data.GetData(typeof(System.Windows.Forms.DataGridViewSelectedRowCollection));
      if (coll == null)
        return;

      Label lbl = sender as Label;
      if (lbl == null ||
            (lbl != this.lblAddToObjects &&
             lbl != this.lblAddToExcObjs && 
             lbl != this.lblAddToIncludes &&
             lbl != this.lblAddToExcludes)
         )
        return;

      // coll.Count is the step maximum, which matches the done counter apply_selection passes to
      // longop_step for each row.
      longop_start(coll.Count, "Adding objects to selection");

      this.lvObjs.BeginUpdate();

      // lblAddToObjects is the fall-through case of this chain, so it maps to AddObjects.
      apply_selection(coll, lbl == this.lblAddToIncludes ? SelectionAction.AddToIncludes :
                              lbl == this.lblAddToExcludes ? SelectionAction.AddToExcludes :
                              lbl == this.lblAddToExcObjs ? SelectionAction.ExcObjects :
                                                            SelectionAction.AddObjects);

      this.lvObjs.EndUpdate();      

      longop_end();
      
      drag_leave(sender, e);
    }
    #endregion Drag & drop

    #region Filtering routines
    /// <summary>
    /// For each tree row, walks from the node toward the root and creates or updates one list item
    /// per node; new items are gathered and added in one AddRange, then the list is rechecked.
    /// Partitions and schema objects continue the walk only for AddObjects, so adding a partition
    /// also adds its object and its schema: partition P of table T in schema S yields items S.T:P,
    /// S.T and S. Excluding, toggling and the two type actions touch only the picked node.
    /// </summary>
    private void apply_selection(DataGridViewSelectedRowCollection coll, SelectionAction action) {
      int done = 0;
      // Sized to the row count, since most rows produce a single new item.
      List<ListViewItem> new_lv_items = new List<ListViewItem>(coll.Count);

      string parent_name = null;      
      string so_specific_info = null;
      string so_specific_owner = null;
      bool create_new_item = false;
      bool continue_traversing_up = false;
      ListViewItem so_specific_item = null;

      foreach (TreeGridNode node in coll) {
        longop_step(++done);

        /* Traverse node hierarchy to collect object owner, name and specific info (e.g. partition names) */
        TreeGridNode current_node = node;
        // Nodes hidden by the type filter are skipped, and the walk also ends when it reaches a
        // hidden ancestor.
        while (current_node.Visible) {

          // Stop traversing when a top-level text node is reached
          var coll_tag = current_node.Tag as Cargo;
          if (coll_tag == null || coll_tag.Type == NodeType.Text)
            break;

          // Name and type cells are strings for every node kind; for schemas and tablespaces the
          // type is empty.
          var coll_obj = current_node.Cells[this.colName.Name].Value.ToString();
          var coll_type = current_node.Cells[this.colType.Name].Value.ToString();

          // Add to include/exclude types - disregard any other object specifics
          if (action == SelectionAction.AddToIncludes) {
            // Schemas and tablespaces have an empty type and are ignored here; a type already in
            // the group is not added twice.
            if (string.IsNullOrEmpty(coll_type) || lvObjs_contains(group_name_includes, coll_type))
              break;
            // Group.Items.Add creates the item in the group and returns it; adding that item to
            // lvObjs.Items makes it show in the list.
            this.lvObjs.Items.Add(add_lv_group(group_name_includes).Items.Add(coll_type));
			break;
          }

          if (action == SelectionAction.AddToExcludes) {
            if (string.IsNullOrEmpty(coll_type) || lvObjs_contains(group_name_excludes, coll_type))
              break;
            this.lvObjs.Items.Add(add_lv_group(group_name_excludes).Items.Add(coll_type));
            break;
          }

          // Reset for each level so values from a lower node do not carry over into the item for
          // its parent.
          parent_name = null;
          so_specific_info = null;
          so_specific_owner = null;
          so_specific_item = null;
          create_new_item = false;
          continue_traversing_up = false;

		  // Find existing list item or determine
    	  // if new item has to be created
          switch (coll_tag.Type) {
            // Partition keys are owner.object:partition. The object name comes from the parent
            // node and the owner from the grandparent schema, and the item is grouped by the
            // partition's own type cell.
            case NodeType.Partition:
              parent_name = current_node.Parent.Cells[this.colName.Name].Value.ToString();
              so_specific_owner = current_node.Parent.Parent.Cells[this.colName.Name].Value.ToString();
              so_specific_info = so_specific_owner + "." + parent_name + ":" + coll_obj;
              so_specific_item = lvObjs_find(coll_type, so_specific_info);
              if (so_specific_item == null) {				
				so_specific_item = add_lv_group(coll_type).Items.Add(so_specific_info);
                create_new_item = true;
              }
              continue_traversing_up = true;
              break;

            // Schema object keys are owner.object, grouped by object type; an existing item with
            // the same key in that group is reused instead of being duplicated.
            case NodeType.SchemaObject:
              parent_name = current_node.Parent.Cells[this.colName.Name].Value.ToString();
              so_specific_info = parent_name + "." + coll_obj;
              so_specific_item = lvObjs_find(coll_type, so_specific_info);
              if (so_specific_item == null) {
                so_specific_item = add_lv_group(coll_type).Items.Add(so_specific_info);
                create_new_item = true;
              }
              continue_traversing_up = true;
              break;

            // Tablespaces and schemas are keyed by bare name in fixed groups and never continue
            // the walk.
            case NodeType.Tbs:
              so_specific_item = lvObjs_find(group_name_tbs, coll_obj);
              if (so_specific_item == null) {
                so_specific_item = add_lv_group(group_name_tbs).Items.Add(coll_obj);
                create_new_item = true;
              }
              break;

            case NodeType.UserAccount:
              so_specific_item = lvObjs_find(group_name_schema, coll_obj);
              if (so_specific_item == null) {
                so_specific_item = add_lv_group(group_name_schema).Items.Add(coll_obj);
                create_new_item = true;
              }
              break;
          }

          // Update/create list item
          if (so_specific_item != null) {
            // Sub-item layout used elsewhere: 1 name, 2 type (read by verify_consistency), 3 size,
            // then parent name and owner for objects and partitions only. Tag links the item back
            // to its tree node so the Delete handler can clear Selected.
            if (create_new_item) {
              so_specific_item.Tag = current_node;
              so_specific_item.SubItems.Add(coll_obj);
              so_specific_item.SubItems.Add(coll_type);
              so_specific_item.SubItems.Add(current_node.Cells[this.colSize.Name].Value.ToString());
              if (!string.IsNullOrEmpty(parent_name)) {
                so_specific_item.SubItems.Add(parent_name);
                if (!string.IsNullOrEmpty(so_specific_owner)) {
                  so_specific_item.SubItems.Add(so_specific_owner);
                }
              }
              new_lv_items.Add(so_specific_item);
              coll_tag.Selected = true;
              apply_node_styles(current_node);
			}
            
            // This checks the Excluded value from before it is overwritten, so re-adding an item
            // that was excluded does not carry on to its ancestors.
            continue_traversing_up = continue_traversing_up && !coll_tag.Excluded;
			// Every action other than ExcObjects clears the flag, so dropping an excluded row on
			// the add label removes the strikeout.
			coll_tag.Excluded = action == SelectionAction.ExcObjects;
			so_specific_item.Font = coll_tag.Excluded ? ExcludedFont : lvObjs.Font;
            continue_traversing_up = continue_traversing_up && !coll_tag.Excluded;

            // handle toggling
            if (!create_new_item && action == SelectionAction.ToggleObjects) {
              lvObjs.Items.Remove(so_specific_item);
			  coll_tag.Selected = false;
              apply_node_styles(current_node);
              continue_traversing_up = false;
            }

            continue_traversing_up = continue_traversing_up && action == SelectionAction.AddObjects;
          }

          // Only AddObjects on a non-excluded partition or object reaches the parent node.
          if (!continue_traversing_up)
            break;

          current_node = current_node.Parent;

        } // loop traversing node hierarchy
      } // foreach row in selection

      // Add new items in bulk for performance reasons
      this.lvObjs.Items.AddRange(new_lv_items.ToArray());

      // Runs once after the whole batch rather than once per row.
      verify_consistency();
    }

    /// <summary>
    /// Linear search by group key; null means the group does not exist, which verify_consistency
    /// treats the same as an empty group.
    /// </summary>
    private ListViewGroup find_lv_group(string group_name) {
      foreach (ListViewGroup grp in this.lvObjs.Groups) {
        if (grp.Name == group_name)
          return grp;
      }
      return null;
    }
    /// <summary>
    /// Returns the group whose header equals the name, or inserts a new group before the first
    /// header that sorts after it, keeping headers in string.Compare order. Example: with groups
    /// Schema and TABLE, adding Included types inserts at index 0, while adding VIEW appends at the
    /// end.
    /// </summary>
    private ListViewGroup add_lv_group(string group_name) {
      int dex = 0;
      foreach (ListViewGroup grp in this.lvObjs.Groups) {
        int cmpval = string.Compare(grp.Header, group_name);
        if (cmpval == 0)
          return grp;
        else if (cmpval > 0) {
          ListViewGroup newgrp = new ListViewGroup(group_name, group_name);
          this.lvObjs.Groups.Insert(dex, newgrp);
          return newgrp;
        }
        ++dex;
      }

      ListViewGroup lastgrp = new ListViewGroup(group_name, group_name);
      this.lvObjs.Groups.Add(lastgrp);
      return lastgrp;
    }

    /// <summary>
    /// Clears earlier marks. When the include or exclude group has items, it then flags types
    /// listed in both groups, and every other item whose type (sub-item 2) is missing from a
    /// non-empty include list or present in the exclude list. Schema and tablespace items have an
    /// empty type, so a non-empty include list marks them as well.
    /// </summary>
    private void verify_consistency() {
      reset_lvObjs_items_style();

      ListViewGroup inc = find_lv_group(group_name_includes);
      ListViewGroup exc = find_lv_group(group_name_excludes);

      bool include = inc != null && inc.Items.Count > 0;
      bool exclude = exc != null && exc.Items.Count > 0;

      // Nothing to check; the reset above has already removed stale marks.
      if (!include && !exclude) {        
        return;
      }

      if (include && exclude)
        verify_consistency_inc_exc(inc, exc);

      foreach (ListViewItem item in this.lvObjs.Items) {
        if (item.Group != inc && item.Group != exc) {
          string type = item.SubItems[2].Text;
          if (include && !lvObjsGroup_contains(inc, type))
            mark_lbObjs_item_problematic(item, "Item's type is not in the included types list");
          if (exclude && lvObjsGroup_contains(exc, type))
            mark_lbObjs_item_problematic(item, "Item's type is in the excluded types list");
        }
      }
    }
    /// <summary>
    /// Red text plus a tooltip; lvObjs has ShowItemToolTips enabled, so the reason appears on
    /// hover.
    /// </summary>
    private void mark_lbObjs_item_problematic(ListViewItem itm, string problem_description) {
      itm.ForeColor = this.lvObjsColor_Problem;
      itm.ToolTipText = problem_description;
    }
    private void reset_lvObjs_items_style() {
      foreach (ListViewItem itm in this.lvObjs.Items) {
        itm.ForeColor = this.lvObjsColor_Normal;
        itm.ToolTipText = null;         
      }
    }
    /// <summary>
    /// Checks both directions so a type listed in both groups is marked in each group.
    /// </summary>
    private void verify_consistency_inc_exc(ListViewGroup inc, ListViewGroup exc) {
      foreach (ListViewItem itm in inc.Items) {
        if (lvObjsGroup_contains(exc, itm.Text))
          mark_lbObjs_item_problematic(itm, string.Format("{0} is already present in exclusion list", itm.Text));
      }

      foreach (ListViewItem itm in exc.Items) {
        if (lvObjsGroup_contains(inc, itm.Text))
          mark_lbObjs_item_problematic(itm, string.Format("{0} is already present in inclusion list", itm.Text));
      }
    }

    #endregion Filtering routines

    /// <summary>
    /// Maps the combo text to a list view; Flow, like any text not matched here, falls back to
    /// SmallIcon.
    /// </summary>
    private void cbxLvObjsView_SelectedIndexChanged(object sender, EventArgs e) {
      string vwarg = this.cbxLvObjsView.Text;
      this.lvObjs.View = vwarg == "Detail" ? View.Details :
                           vwarg == "List" ? View.List :
                            vwarg == "Tile" ? View.Tile : View.SmallIcon;
    }

    /// <summary>
    /// Delete removes the selected list items and clears Selected on the tree node each item came
    /// from, restyling that node. Consistency is rechecked only if something was removed.
    /// </summary>
    private void lvObjs_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Delete) {
        bool modified = false;
        longop_start(this.lvObjs.SelectedItems.Count, "Removing items");

        int done = 0;
        // Restrict update frequency for performance reasons
        DateTime lastupdtime;
        // Starts at DateTime.MinValue, so the first removed item always updates the progress;
        // after that, updates happen at most every half second.
        lastupdtime = new DateTime();

        this.lvObjs.BeginUpdate();
        
        foreach (ListViewItem item in this.lvObjs.SelectedItems) {
          var tag = item.Tag as TreeGridNode;
          this.lvObjs.Items.Remove(item);
          modified = true;

          // "deselect" object in object selection pane
          if (tag != null) {
            var tn_tag = tag.Tag as Cargo;
            if (tn_tag != null) {
              tn_tag.Selected = false;
              apply_node_styles(tag);              
            }
          }

          ++done;

          TimeSpan span = DateTime.Now - lastupdtime;
          if (span.TotalSeconds > 0.5) {
            longop_step(done);
            lastupdtime = DateTime.Now;
          }          
        }

        if (modified)
          verify_consistency();

        this.lvObjs.EndUpdate();

        longop_end();
      }
    }

    private bool lvObjs_contains(string group_name, string item_text) {
      return lvObjs_find(group_name, item_text) != null;
    }
    /// <summary>
    /// Matches on group key and exact item text. Include/exclude items are plain type names; the
    /// other items use the keys built in apply_selection.
    /// </summary>
    private ListViewItem lvObjs_find(string group_name, string item_text) {
      foreach (ListViewGroup grp in this.lvObjs.Groups) {
        if (grp.Name == group_name) {
          foreach (ListViewItem itm in grp.Items) {
            if (itm.Text == item_text)
              return itm;
          }
        }
      }
      return null;
    }
    private bool lvObjsGroup_contains(ListViewGroup grp, string item_text) {
      return lvObjsGroup_find(grp, item_text) != null;
    }
    /// <summary>
    /// Same exact-text match as lvObjs_find, for a group already in hand.
    /// </summary>
    private ListViewItem lvObjsGroup_find(ListViewGroup grp, string item_text) {
      foreach (ListViewItem itm in grp.Items) {
        if (itm.Text == item_text)
          return itm;
      }
      return null;
    }
    
    /// <summary>
    /// Space toggles every selected row. Right or plus expands the current node. Left or minus
    /// collapses it or, if it is already collapsed, moves to its parent unless the parent is the
    /// root.
    /// </summary>
    private void trvAllObjects_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Space) {
        longop_start(this.trvAllObjects.SelectedRows.Count, "Toggling selection");
        apply_selection(this.trvAllObjects.SelectedRows, SelectionAction.ToggleObjects);
        longop_end();
      }
      else if(e.KeyCode == Keys.Right || e.KeyCode == Keys.Add) {
        if(!trvAllObjects.CurrentNode.IsExpanded)
          trvAllObjects.CurrentNode.Expand();
      }
      else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract) {
        if (trvAllObjects.CurrentNode.IsExpanded)
          trvAllObjects.CurrentNode.Collapse();
        else if (trvAllObjects.CurrentNode.Parent != null && !trvAllObjects.CurrentNode.Parent.IsRoot)
          trvAllObjects.CurrentNode = trvAllObjects.CurrentNode.Parent;
      }
    }

    #region trvAllObjects    

    /// <summary>
    /// Clears the tree and adds the two Text nodes, whose children are loaded on first expansion.
    /// </summary>
    void init_trvAllObjects() {
      trvAllObjects.Nodes.Clear();
      TreeGridNode tn = trvAllObjects.Nodes.Add(new object[] { node_text_schemas, String.Empty, String.Empty });
      tn.Tag = new Cargo(NodeType.Text);
      tn = trvAllObjects.Nodes.Add(new object[] { node_text_tablespaces, String.Empty, String.Empty });
      tn.Tag = new Cargo(NodeType.Text);
    }
    /// <summary>
    /// Size cells hold raw decimals so sorting stays numeric; only the displayed text is formatted.
    /// Empty strings fail to parse and display blank.
    /// </summary>
    private void trvAllObjects_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
      if (e.ColumnIndex == this.colSize.Index && e.Value != null) {
        decimal dec;
        e.Value = decimal.TryParse(e.Value.ToString(), out dec) ? format_size(dec) : String.Empty;
        e.FormattingApplied = true;
      }
    }
    /// <summary>
    /// Loads a node's children the first time it expands, choosing the loader by Cargo type. Loaded
    /// is set only after the loader returns, so a failure shows a message box and the next
    /// expansion retries. A missing Cargo throws outside the try. Tbs and Partition cargo match no
    /// case and are simply marked loaded.
    /// </summary>
    private void trvAllObjects_NodeExpanding(object sender, ExpandingEventArgs e) {
      Cargo cargo = e.Node.Tag as Cargo;
      if (cargo == null)
        throw new ApplicationException("Cargo is empty or of wrong type, node " + e.Node.Cells[0].Value.ToString());

      if (cargo.Loaded)
        return;

      string node_name = e.Node.Cells["colName"].Value.ToString();
      try {
        switch (cargo.Type) {
          case NodeType.Text:
            if (node_name == node_text_schemas) {
              load_schemas(e.Node);
              cargo.Loaded = true;
            }
            else if (node_name == node_text_tablespaces) {
              load_tablespaces(e.Node);
            }
            else {
              throw new ApplicationException("Unknown Text node: " + node_name);
            }
            break;

          case NodeType.UserAccount:
            load_schema_objects(e.Node);
            break;

          case NodeType.SchemaObject:
            // Objects whose query reported no children are leaves and skip the partition query.
            if(!e.Node.IsLeaf)
              load_partitions(e.Node);

            break;
        }
        cargo.Loaded = true;
      }
      catch (Exception ex) {
        // The inner exception's message is appended on a new line when there is one.
        string msg = ex.InnerException == null ? ex.Message : ex.Message + '\n' + ex.InnerException.Message;
        MessageBox.Show(msg, "A problem occured");
      }
    }
    #endregion

    /// <summary>
    /// Maps the Selected/Valid pair to one of four node styles; callers must run it after changing
    /// either flag. A null Tag throws here, and a Tag of another type fails at the cast.
    /// </summary>
    private void apply_node_styles(TreeGridNode node) {
      if (node.Tag == null)
        throw new ApplicationException("Cargo is empty, node " + node.Cells[0].Value.ToString());

      var meta = (Cargo)node.Tag;
      if (!meta.Selected && meta.Valid)
        node.NodeStyle = TreeGridNode.NodeStyleType.Default;
      else if (meta.Selected && meta.Valid)
        node.NodeStyle = TreeGridNode.NodeStyleType.Selected;
      else if (!meta.Selected && !meta.Valid)
        node.NodeStyle = TreeGridNode.NodeStyleType.Invalid;
      else // meta.Selected && !meta.Valid
        node.NodeStyle = TreeGridNode.NodeStyleType.SelectedInvalid;

    }

    /// <summary>
    /// Adds one UserAccount node per row, taking the owner from column 0. A table-or-view-missing
    /// error is swallowed and keeps whatever rows were read; other errors reach the handler in
    /// trvAllObjects_NodeExpanding. The finally block disposes reader and command and ends the
    /// progress display.
    /// </summary>
    private void load_schemas(TreeGridNode parent) {
      OracleCommand cmdSchemas = new OracleCommand(string.Format(Global.SrcDatabase.API.SqlGetSchemas, string.Empty), conn);

      OracleDataReader rdrSchemas = null;
      // The row count is not known in advance, so 0 puts the bar in marquee mode and each step
      // shows a running count.
      longop_start(0, "Loading schemas: executing query");
      try {
        rdrSchemas = cmdSchemas.ExecuteReader();
        longop_descr("Loading schemas: fetching data");
        int done = 0;
        while (rdrSchemas.Read()) {
          string owner = rdrSchemas.GetString(0);
          TreeGridNode new_schema = parent.Nodes.Add(new object[] { owner, String.Empty, String.Empty });
          var mdata = new Cargo(NodeType.UserAccount);
          new_schema.Tag = mdata;
          apply_node_styles(new_schema);
          longop_step(++done);
        }
      }
      catch (Exception ex) {
        int oracode = Global.GetOraCode(ex);
        if (oracode == InternalConstants.OraCode_TableOrViewDoesNotExist) {
          // table or view does not exist
          // do nothing and restore cursor in the end of the try ... finally block
        }
        else
          throw;
      }
      finally {
        if (rdrSchemas != null)
          rdrSchemas.Dispose();
        if (cmdSchemas != null)
          cmdSchemas.Dispose();
        longop_end();
      }
    }

    private void load_tablespaces(TreeGridNode parent) {
      // Tablespaces are leaves with empty type and size, so only name order applies; a descending
      // glyph on any column reverses it.
      OracleCommand cmdTablespaces = new OracleCommand("SELECT name FROM v$tablespace ORDER BY name", conn);
      if (this.colName.HeaderCell.SortGlyphDirection == SortOrder.Descending ||
          this.colType.HeaderCell.SortGlyphDirection == SortOrder.Descending ||
          this.colSize.HeaderCell.SortGlyphDirection == SortOrder.Descending)
        cmdTablespaces.CommandText += " DESC";

      OracleDataReader rdrTablespaces = null;
      longop_start(0, "Loading tablespaces: executing query");
      try {
        rdrTablespaces = cmdTablespaces.ExecuteReader();
        longop_descr("Loading tablespaces: fetching data");
        int done = 0;
        while (rdrTablespaces.Read()) {
          string tbsname = rdrTablespaces.GetString(0);
          TreeGridNode node = parent.Nodes.Add(new object[] {tbsname, String.Empty, String.Empty});
          node.IsLeaf = true;
          var mdata = new Cargo(NodeType.Tbs);
          node.Tag = mdata;
          apply_node_styles(node);
          longop_step(++done);
        }
      }
      catch (Exception ex) {
        int oracode = Global.GetOraCode(ex);
        if (oracode == InternalConstants.OraCode_TableOrViewDoesNotExist) {
          // table or view does not exist
          // do nothing and restore cursor in the end of the try ... finally block
        }
        else
          throw;
      }
      finally {
        if (rdrTablespaces != null)
          rdrTablespaces.Dispose();
        if (cmdTablespaces != null)
          cmdTablespaces.Dispose();
        longop_end();
      }

    }

    /// <summary>
    /// Formats a size counted in K with one decimal. Each pass rounds, stops once the value is
    /// below 1024, and otherwise divides by 1024 and moves to the next suffix. Example: 1536 gives
    /// 1.5 with suffix M, 500 stays at K, and zero or negative gives an empty string.
    /// </summary>
    private string format_size(decimal d) {
      if (d <= 0)
        return string.Empty;
      for (int ix = 0; ix < suffixes.Length; ++ix) {
        d = Math.Round(d, 1);
        if (d < 1024) {
          return d.ToString() + suffixes[ix];
        }
        d /= 1024;
      }
      return d.ToString() + suffixes[suffixes.Length - 1];
    }

    /// <summary>
    /// Fills a schema node with its objects, reading columns by position: 0 name, 1 type, 2
    /// validity flag (null or Y means valid), 3 size (null means 0), 4 a value where null or 0
    /// makes the node a leaf. Visibility follows the current type filter, and the schema's size
    /// cell receives the sum of all object sizes, including hidden ones.
    /// </summary>
    private void load_schema_objects(TreeGridNode parent) {
      // The command is rebuilt only when it is missing or bound to an older connection; otherwise
      // just the parameter value changes.
      if (this.cmdSchemaObjects == null || this.cmdSchemaObjects.Connection != this.conn) {
        if (cmdSchemaObjects != null)
          cmdSchemaObjects.Dispose();
        this.cmdSchemaObjects = new OracleCommand(string.Empty, this.conn);
        this.cmdSchemaObjects.Parameters.Add("p_owner", OracleDbType.VarChar); 
      }

      var owner = parent.Cells["colName"].Value.ToString();
      var orderby = get_schema_objects_orderby();
      this.cmdSchemaObjects.Parameters["p_owner"].Value = owner;
      longop_start(0, string.Format("Loading {0} objects: executing query", owner));
      
      // The text is reset on each call because the ORDER BY depends on the current sort glyphs.
      this.cmdSchemaObjects.CommandText = Global.SrcDatabase.API.SqlGetUserObjects + orderby;
      // Errors raised while executing the query occur outside the try below and propagate to the
      // handler in trvAllObjects_NodeExpanding.
      OracleDataReader rdrSchemaObjects = this.cmdSchemaObjects.ExecuteReader();      

      longop_descr("Loading " + owner + " objects: fetching data");
      int done = 0;
      decimal total_size = 0;
      try {
        while (rdrSchemaObjects.Read()) {
          string name = rdrSchemaObjects.GetString(0);
          string type = rdrSchemaObjects.GetString(1);
          bool valid = rdrSchemaObjects.IsDBNull(2) || rdrSchemaObjects.GetString(2) == "Y";
          decimal size = rdrSchemaObjects.IsDBNull(3) ? 0 : rdrSchemaObjects.GetDecimal(3);
          bool leaf = rdrSchemaObjects.IsDBNull(4) || rdrSchemaObjects.GetString(4) == "0";

          TreeGridNode new_node = parent.Nodes.Add(new object[] {
          name, type, size
          });

          new_node.IsLeaf = leaf;
          var mdata = new Cargo(NodeType.SchemaObject);
          mdata.Valid = valid;
          new_node.Tag = mdata;
          new_node.Visible = typeFilterPicker.IsTypeEnabled(type);
          apply_node_styles(new_node);
          total_size += size;
          longop_step(++done);
        }
      }
      catch (Exception ex) {
        int oracode = Global.GetOraCode(ex);
        if (oracode == InternalConstants.OraCode_TableOrViewDoesNotExist) {
          // table or view does not exist
          // do nothing and restore cursor in the end of the try ... finally block
        }
        else
          throw;
      }
      finally {
        if (rdrSchemaObjects != null)
          rdrSchemaObjects.Dispose();
        longop_end();
      }

      // This runs after the finally block, so the partial total is still stored when a
      // missing-view error was swallowed.
      parent.Cells["colSize"].Value = total_size;
    }

    /// <summary>
    /// Builds the ORDER BY from the first column that has a glyph, checked in the order Name, Type,
    /// Size, with the other columns as tie-breakers and null sizes last. With no glyph there is no
    /// clause.
    /// </summary>
    private string get_schema_objects_orderby() {
      string retval =
        this.colName.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? "obj.object_name, obj.object_type, size_k ASC NULLS LAST" :
          this.colName.HeaderCell.SortGlyphDirection == SortOrder.Descending ? "obj.object_name DESC, obj.object_type, size_k ASC NULLS LAST" :
            this.colType.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? "obj.object_type, obj.object_name, size_k ASC NULLS LAST" :
              this.colType.HeaderCell.SortGlyphDirection == SortOrder.Descending ? "obj.object_type DESC, obj.object_name, size_k ASC NULLS LAST" :
                this.colSize.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? "size_k ASC NULLS LAST, obj.object_type, obj.object_name" :
                  this.colSize.HeaderCell.SortGlyphDirection == SortOrder.Descending ? "size_k DESC NULLS LAST, obj.object_type, obj.object_name" : null;

      return retval == null ? string.Empty : " ORDER BY " + retval;
    }
    
    /// <summary>
    /// Loads a schema object's partitions as leaf nodes, replaces the object's size with their sum
    /// and adjusts the schema total by the difference. Example: schema 100, object 30 and
    /// partitions summing to 40 leave the object at 40 and the schema at 110. The owner is read
    /// from the parent schema node, so a node without a parent is ignored.
    /// </summary>
    private void load_partitions(TreeGridNode parent) {
      if (parent == null || parent.Parent == null)
        return;

      if (this.cmdPartitions == null || this.cmdPartitions.Connection != this.conn) {
        if (cmdPartitions != null)
          cmdPartitions.Dispose();
        this.cmdPartitions = new OracleCommand(string.Empty, this.conn);
        this.cmdPartitions.Parameters.Add("p_owner", OracleDbType.VarChar);
        this.cmdPartitions.Parameters.Add("p_name", OracleDbType.VarChar);
      }

      var name = parent.Cells["colName"].Value.ToString();
      var owner = parent.Parent.Cells["colName"].Value.ToString();

      this.cmdPartitions.Parameters["p_owner"].Value = owner;
      this.cmdPartitions.Parameters["p_name"].Value = name;
      var orderby = get_partitions_orderby();
      longop_start(0, string.Format("Loading {0}.{1} partitions: executing query", owner, name));
      
      this.cmdPartitions.CommandText = Global.SrcDatabase.API.SqlGetObjectPartitions + orderby;
      OracleDataReader rdrPartitions = this.cmdPartitions.ExecuteReader();
      
      longop_descr(string.Format("Loading {0}.{1} partitions: fetching data", owner, name));
       
      int done = 0;
	  decimal total_size = 0;
	  string partname;
	  string parttype;
	  bool partvalid;
	  decimal partsize;
	  TreeGridNode part_node;
	  Cargo part_meta;
      try {
        while (rdrPartitions.Read()) {
          partname = rdrPartitions.GetString(0);
          parttype = rdrPartitions.GetString(1);
          partvalid = rdrPartitions.IsDBNull(2) || rdrPartitions.GetString(2) == "Y";
          partsize = rdrPartitions.IsDBNull(3) ? 0 : rdrPartitions.GetDecimal(3);

          part_node = parent.Nodes.Add(new object[] {
          partname, parttype, partsize
          });

          part_node.IsLeaf = true;
          part_meta = new Cargo(NodeType.Partition);
          part_meta.Valid = partvalid;
          part_node.Tag = part_meta;
          apply_node_styles(part_node);
          total_size += partsize;
          longop_step(++done);
        }
      }
      catch (Exception ex) {
        int oracode = Global.GetOraCode(ex);
        if (oracode == InternalConstants.OraCode_TableOrViewDoesNotExist) {
          // table or view does not exist
          // do nothing and restore cursor in the end of the try ... finally block
        }
        else
          throw;
      }
      finally {
        if (rdrPartitions != null)
          rdrPartitions.Dispose();
        longop_end();
      }

      // These casts read the decimals that load_schema_objects stored in the size cells; an empty
      // cell counts as 0.
      decimal currsz = parent.Parent.Cells["colSize"].Value == null ? 0 : (decimal)parent.Parent.Cells["colSize"].Value;
      decimal oldsz = parent.Cells["colSize"].Value == null ? 0 : (decimal)parent.Cells["colSize"].Value;
      parent.Parent.Cells["colSize"].Value = currsz - oldsz + total_size;
      parent.Cells["colSize"].Value = total_size;
    }
	
	/// <summary>
	/// Same precedence and tie-breakers as get_schema_objects_orderby, using the subobject name in
	/// place of the object name.
	/// </summary>
	private string get_partitions_orderby() {
      string retval =
        this.colName.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? "obj.subobject_name, obj.object_type, size_k ASC NULLS LAST" :
          this.colName.HeaderCell.SortGlyphDirection == SortOrder.Descending ? "obj.subobject_name DESC, obj.object_type, size_k ASC NULLS LAST" :
            this.colType.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? "obj.object_type, obj.subobject_name, size_k ASC NULLS LAST" :
              this.colType.HeaderCell.SortGlyphDirection == SortOrder.Descending ? "obj.object_type DESC, obj.subobject_name, size_k ASC NULLS LAST" :
                this.colSize.HeaderCell.SortGlyphDirection == SortOrder.Ascending ? "size_k ASC NULLS LAST, obj.object_type, obj.subobject_name" :
                  this.colSize.HeaderCell.SortGlyphDirection == SortOrder.Descending ? "size_k DESC NULLS LAST, obj.object_type, obj.subobject_name" : null;

      return retval == null ? string.Empty : " ORDER BY " + retval;
    }

    /// <summary>
    /// Splits the panel into three equal columns: add objects, exclude objects, and a third column
    /// shared by the stacked include and exclude type labels. Half the division remainder is added
    /// to each gap. Example: width 355 gives 355-8-8=339, so 113 per label and a gap of 4, placing
    /// the lefts at 4, 121 and 238.
    /// </summary>
    private void pnlDragDrop_Resize(object sender, EventArgs e) {
      int pnlw = pnlDragDrop.Width - (DragDropAreaOuterPadding * 2) - (DragDropAreaInnerPadding * 2);
      int objw = pnlw / 3;
      int rest = pnlw % 3;
      int delta = DragDropAreaInnerPadding + (rest / 2);

      this.pnlDragDrop.SuspendLayout();
      this.lblAddToObjects.Width = this.lblAddToExcObjs.Width = this.lblAddToIncludes.Width = this.lblAddToExcludes.Width = objw;

      this.lblAddToObjects.Left = DragDropAreaOuterPadding;
      this.lblAddToExcObjs.Left = this.lblAddToObjects.Right + delta;
      this.lblAddToIncludes.Left = this.lblAddToExcludes.Left = this.lblAddToExcObjs.Right + delta;
      this.pnlDragDrop.ResumeLayout();
    }

    #region Long operations

    /// <summary>
    /// Idle layout: the hint label moves into the progress bar's place, and the bar and description
    /// stay hidden until longop_start.
    /// </summary>
    private void longop_init() {
      this.lblHint.Text = this.lblLongOpDesc.Text = string.Empty;
      this.lblHint.Left = this.pbrLongOpProgress.Left;
      this.lblHint.Visible = true;
      this.lblLongOpDesc.Visible = this.pbrLongOpProgress.Visible = false;
    }

    /// <summary>
    /// Shows status area and gets it ready for long operation
    /// </summary>
    /// <param name="max_val">Number of steps to expect. If less than 1, progress bar placed into marquee mode.</param>
    /// <param name="op_desc">Operation description.</param>
    private void longop_start(int max_val, string op_desc) {
      this.lblLongOpDesc.Text = longop_description = op_desc;
      this.pbrLongOpProgress.Value = 0;
      // Blocks mode needs a positive maximum; longop_step then writes done counts up to it.
      if (max_val > 0) {
        this.pbrLongOpProgress.Style = ProgressBarStyle.Blocks;
        this.pbrLongOpProgress.Maximum = max_val;
      }
      else {
        this.pbrLongOpProgress.Style = ProgressBarStyle.Marquee;
        this.pbrLongOpProgress.MarqueeAnimationSpeed = 120;
      }

      longop_in_progress = true;
      this.lblHint.Visible = false;
      this.pbrLongOpProgress.Visible = this.lblLongOpDesc.Visible = true;
      // The work runs synchronously in UI event handlers, so these refreshes repaint the status
      // area before the work blocks the thread.
      this.pbrLongOpProgress.Refresh();
      this.lblLongOpDesc.Refresh();
      this.Cursor = Cursors.WaitCursor;
    }
    /// <summary>
    /// In blocks mode, step 3 of 12 shows the description followed by 3/12 [25%], with integer
    /// division for the percentage. In marquee mode only the running count is appended.
    /// </summary>
    private void longop_step(int done_so_far) {
      if (!longop_in_progress)
        return;

      if (this.pbrLongOpProgress.Style == ProgressBarStyle.Blocks) {
        this.pbrLongOpProgress.Value = done_so_far;
        this.lblLongOpDesc.Text = string.Format("{0}... {1}/{2} [{3}%]",
                                  longop_description, this.pbrLongOpProgress.Value, this.pbrLongOpProgress.Maximum,
                                  this.pbrLongOpProgress.Value * 100 / this.pbrLongOpProgress.Maximum);
      }
      else {
        this.lblLongOpDesc.Text = string.Format("{0}... {1}", longop_description, done_so_far);
      }
      this.lblLongOpDesc.Refresh();
    }
    /// <summary>
    /// Replaces the base text used by later steps, for example when switching from executing to
    /// fetching.
    /// </summary>
    private void longop_descr(string op_description) {
      this.lblLongOpDesc.Text = longop_description = op_description;
      this.lblLongOpDesc.Refresh();
    }
    /// <summary>
    /// Speed 0 stops the marquee animation; the hint label and default cursor come back.
    /// </summary>
    private void longop_end() {
      longop_in_progress = false;
      this.pbrLongOpProgress.Value = 0;
      this.pbrLongOpProgress.MarqueeAnimationSpeed = 0;
      this.lblLongOpDesc.Text = string.Empty;
      this.lblHint.Visible = true;
      this.pbrLongOpProgress.Visible = this.lblLongOpDesc.Visible = false;      
      this.lblHint.Refresh();
      this.Cursor = Cursors.Default;
    }
    #endregion Long operations

    /// <summary>
    /// Looks up type in column x and returns the other column of the same row, or an empty string
    /// when not found. Length divided by Rank gives 25 rows here only because the table has two
    /// columns, equal to its rank. Example: map_db2dp("PACKAGE BODY") returns PACKAGE_BODY, and
    /// map_dp2db does the reverse.
    /// </summary>
    private static string map_dX2dY(string type, int x) {
      for (int ix = 0; ix < db_types_mapping.Length / db_types_mapping.Rank; ++ix) {
        if (db_types_mapping[ix, x] == type)
          return db_types_mapping[ix, 1 - x];
      }
      return string.Empty;
    }
    internal static string map_db2dp(string type) {
      return map_dX2dY(type, 0);
    }
    internal static string map_dp2db(string type) {
      return map_dX2dY(type, 1);
    }
	
	#region Type filter
	
    /// <summary>
    /// Moves the picker placed by the designer into a ToolStripDropDown so it pops up under the
    /// label. It is sent to back, made visible and handed the label through inv_ctl before being
    /// hosted.
    /// </summary>
    void type_filter_init() { 
	  typeFilterPicker.SendToBack();
      typeFilterPicker.Visible = true;
      typeFilterPicker.inv_ctl = this.lblTypeFilter;

      typeFilterPopup = new ToolStripDropDown();
      typeFilterPopup.Margin = typeFilterPopup.Padding = Padding.Empty;
      typeFilterHost = new ToolStripControlHost(this.typeFilterPicker);
      typeFilterHost.Margin = typeFilterHost.Padding = Padding.Empty;
      typeFilterPopup.Items.Add(typeFilterHost);    
    }
    /// <summary>
    /// Hovering the label opens the popup one pixel below it and starts the picker's tmr.
    /// </summary>
    private void lblTypeFilter_MouseHover(object sender, EventArgs e) {
      typeFilterPopup.Show(this.lblTypeFilter, 0, lblTypeFilter.Height + 1);
      typeFilterPicker.tmr.Start();
    }
    /// <summary>
    /// Leaving the picker closes the popup and commits the choice: the label text and tree
    /// visibility are both recomputed from the checked items.
    /// </summary>
    private void typeFilterPicker_MouseLeave(object sender, EventArgs e) {
      typeFilterPicker.tmr.Stop();
      typeFilterPopup.Close();
      lblTypeFilter_SetText();
      type_filter_apply();
    }
    /// <summary>
    /// With no types checked the label shows None in red, with all checked it shows All in black; a
    /// single checked type shows its name, and several show Multiple, both in blue.
    /// </summary>
    void lblTypeFilter_SetText() {
      this.lblTypeFilter.Text = "Type filter: " +
                                    (typeFilterPicker.CheckedIndices.Count == 0 ? "None" :
                                      typeFilterPicker.CheckedIndices.Count == 1 ? typeFilterPicker.CheckedItems[0].ToString() :
                                      typeFilterPicker.CheckedIndices.Count == typeFilterPicker.Items.Count ? "All" : "Multiple");
      lblTypeFilter.ForeColor = lblTypeFilter.Text.EndsWith(" None") ? Color.Red : lblTypeFilter.Text.EndsWith(" All") ? Color.Black : Color.Blue;
    }
    void type_filter_apply() {
      foreach (TreeGridNode node in this.trvAllObjects.Nodes) {
        type_filter_apply(node);
      }
    }
    /// <summary>
    /// Recurses through Text and schema nodes and sets visibility only on schema objects.
    /// Partitions sit under their objects and are not visited, and tablespaces are never filtered.
    /// </summary>
    void type_filter_apply(TreeGridNode parent) {
      foreach (TreeGridNode node in parent.Nodes) {
        var meta = node.Tag as Cargo;
        if (meta == null)
          continue;
        if (meta.Type == NodeType.SchemaObject) {
          var type = node.Cells[1].Value.ToString();
          node.Visible = typeFilterPicker.IsTypeEnabled(type);
        }
        else if (meta.Type == NodeType.UserAccount || meta.Type == NodeType.Text) {
          type_filter_apply(node);
        }
      }
    }
	
	#endregion Type filter
    
    #region Sort treeview contents
    /// <summary>
    /// Re-sorts loaded nodes in memory. Clicking the column that is already sorted flips its
    /// direction, and any other column starts ascending. Glyphs are updated after sorting and also
    /// shape the ORDER BY of later loads; the current row is restored after the reorder.
    /// </summary>
    private void trvAllObjects_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
      if (e.ColumnIndex < 0 || e.ColumnIndex >= trvAllObjects.ColumnCount)
        return;

      longop_start(0, "Sorting");
      trvAllObjects.BeginUpdate();
      // Remember current row
      TreeGridNode currentrow = trvAllObjects.CurrentRow;
      // Find the column currently sorted on
      int sorted_on = -1;
      for (int ixcol = 0; ixcol < trvAllObjects.ColumnCount; ++ixcol ) {
        if (trvAllObjects.Columns[ixcol].HeaderCell.SortGlyphDirection != SortOrder.None) {
          sorted_on = ixcol;
          break;
        }
      }

      bool asc = true;
      if (sorted_on == e.ColumnIndex) {
        // A column shown as descending becomes ascending, and one shown as ascending becomes
        // descending.
        asc = trvAllObjects.Columns[sorted_on].HeaderCell.SortGlyphDirection == SortOrder.Descending;
      }

      sort_treeview_comparer.Init(e.ColumnIndex, asc);
      sort_treeview();

      if(sorted_on >= 0)
        trvAllObjects.Columns[sorted_on].HeaderCell.SortGlyphDirection = SortOrder.None;
      trvAllObjects.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = asc ? SortOrder.Ascending : SortOrder.Descending;
      // Set current row
      trvAllObjects.CurrentRow = currentrow;

      trvAllObjects.EndUpdate();
      longop_end();
    }
    private void sort_treeview() {
      foreach (TreeGridNode node in this.trvAllObjects.Nodes) {
        sort_treeview(node);
      }
    }
    private void sort_treeview(TreeGridNode parent) {
      var meta = parent.Tag as Cargo;
      // Tablespaces hang directly under a text node and are sorted there. Under Schemas, each loaded
      // schema's objects, and their loaded partitions, are reordered, while the schema nodes keep
      // their query order.
      if (meta != null && meta.Type == NodeType.Text &&
          parent.Cells[0].Value.ToString() == node_text_tablespaces) {
        if(parent.Nodes.Count > 0)
          sort_treeview_children(parent);
        return;
      }

      foreach (TreeGridNode node in parent.Nodes) {
        meta = node.Tag as Cargo;
        if(meta != null) {
          // A schema's objects are sorted first, then the recursion sorts each loaded object's
          // partitions.
          if (meta.Type == NodeType.UserAccount && node.Nodes.Count > 0) {
            sort_treeview_children(node);
            sort_treeview(node);
          }
          else if (meta.Type == NodeType.SchemaObject && node.Nodes.Count > 0)
            sort_treeview_children(node);
          else if(meta.Type == NodeType.Text)
            sort_treeview(node);
        }
      }
    }
    /// <summary>
    /// Copies the internal child list, clears it and re-adds the children in comparer order,
    /// resetting each child's Index to 0 before it is added back.
    /// </summary>
    private void sort_treeview_children(TreeGridNode parent) {
      List<TreeGridNode> sorted = new List<TreeGridNode>(parent.Nodes._list);
      parent.Nodes.Clear();

      sorted.Sort(sort_treeview_comparer);
      foreach (TreeGridNode child in sorted) {
        if (child.Index > 0)
          child.Index = 0;
        parent.Nodes.Add(child);
      }
    }

    /// <summary>
    /// Orders sibling nodes by the clicked column, with fallback columns used to break ties.
    /// </summary>
    class TreeviewSortComparer : IComparer<TreeGridNode> {

      int col_idx;
      bool asc;

      public void Init(int sort_col_idx, bool asc) {
        col_idx = sort_col_idx;
        this.asc = asc;
      }

      /// <summary>
      /// Nodes at different levels or of different kinds compare equal. Tablespaces sort by name
      /// whatever column was clicked, since their other cells are empty. Otherwise ties fall back
      /// to two other columns: Type then Size for Name, Name then Size for Type, Type then Name for
      /// Size. The result is negated when asc is true.
      /// </summary>
      public int Compare(TreeGridNode n1, TreeGridNode n2) {
		if (n1.Level != n2.Level)
          return 0;
		  
        Cargo meta1 = n1.Tag as Cargo, meta2 = n2.Tag as Cargo;
        if (meta1 == null || meta2 == null || meta1.Type != meta2.Type)
          return 0; // leave nodes in their current position if one of nodes has invalid metadata or is of different type

        int retv = 0; // retv determines the final sort order
        if(meta1.Type == NodeType.Tbs && this.col_idx > 0)
          retv = compare_col(n1, n2, 0);
        else {
          // compare on selected column      
          retv = compare_col(n1, n2, this.col_idx);
          // if equal, compare on other columns - a very crude logic to cover the usual ordering combinations
          if (retv == 0) {          
            retv = col_idx == 0 ? compare_col(n1, n2, 1) :
                     col_idx == 1 ? compare_col(n1, n2, 0) : compare_col(n1, n2, 1);
            if (retv == 0) {
              retv = col_idx == 0 ? compare_col(n1, n2, 2) :
                        col_idx == 1 ? compare_col(n1, n2, 2) : compare_col(n1, n2, 0);
	    }
          }
        }
        return asc ? -retv : retv;
      }

      /// <summary>
      /// Size compares as decimal, with null or empty cells counted as 0. The other columns compare
      /// as strings, and string.Compare orders null before any string.
      /// </summary>
      private int compare_col(TreeGridNode n1, TreeGridNode n2, int col) {
        int retv = 0;
        if (col == 2) {
          decimal o1 = n1.Cells[col].Value == null || n1.Cells[col].Value.ToString() == string.Empty ? 0 : (decimal)n1.Cells[col].Value;
          decimal o2 = n2.Cells[col].Value == null || n2.Cells[col].Value.ToString() == string.Empty ? 0 : (decimal)n2.Cells[col].Value;
          retv = decimal.Compare(o1, o2);
        }
        else {
          string s1 = n1.Cells[col].Value as String;
          string s2 = n2.Cells[col].Value as String;
          retv = string.Compare(s1, s2);
        }
        return retv;
      }

    }
    #endregion Sort treeview contents
  }
}
