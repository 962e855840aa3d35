/*
 * Drives the job creation form's object picker on the shared UI thread. Each test opens the Object
 * filters page and clicks the pick button, then works inside the modal picker from a
 * VisibleChanged handler that queues its actions to run once the dialog's loop is going. Rows are
 * put in groups by pressing Space, and the form's filter grids and text are compared as flattened
 * strings. The last test builds a TreeGridView alone to check that expansion loads children
 * lazily, and that collapsing hides descendants while keeping their expanded state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenriLia;

namespace BelviRo.Tests
{
    public class ObjectPickerTests
    {
        public ObjectPickerTests() { TestEnv.Init(); }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; Single throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static TreeGridNode Node(TreeGridNode parent, string name)
        {
            // Matches children by their first cell's value; exactly one must match.
            return parent.Nodes.Single(n => (string)n.Cells[0].Value == name);
        }

        private static string Snapshot(JobCreationForm jcf, string grid)
        {
            // Rows are joined with "; " and cells with "|" using the displayed values, giving a
            // string such as NAME_LIST|DEPT, EMP|TABLE.
            return string.Join("; ", Find<DataGridView>(jcf, grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))));
        }

        /// <summary> The job creation form as the main window opens it, on its Object filters page. </summary>
        private static JobCreationForm FilterPage()
        {
            // The SrcDatabase getter connects the window first if needed, because the picker lists
            // the database's objects.
            Assert.NotNull(TestEnv.SrcDatabase);
            TestEnv.ToolItem("stiCreateJob").PerformClick();
            TreeView items = Find<TreeView>(Global.jobCreationForm, "trvJobCreationItems");
            items.SelectedNode = items.Nodes.Find("MdFilter", true).Single();
            return Global.jobCreationForm;
        }

        /// <summary>
        /// Clicks the page's pick button; once the modal picker is shown, act works in its tree
        /// (with SCOTT and SALES expanded) and returns how the picker closes.
        /// </summary>
        private static void Pick(JobCreationForm jcf, Func<TreeGridView, TreeGridNode, DialogResult> act)
        {
            // The picker is a private field of the form, reused for each pick.
            ObjectsPickerForm picker = (ObjectsPickerForm)typeof(JobCreationForm)
                .GetField("ObjectsPicker", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(jcf);
            Exception err = null;
            // BeginInvoke defers the work until the modal loop runs. VisibleChanged also fires
            // when the picker hides, so the Visible check skips that call.
            EventHandler shown = (s, e) => picker.BeginInvoke((Action)(() =>
            {
                if (!picker.Visible)
                    return;
                try
                {
                    TreeGridView trv = Find<TreeGridView>(picker, "trvAllObjects");
                    trv.Nodes.First().Expand();
                    TreeGridNode scott = Node(trv.Nodes.First(), "SCOTT");
                    scott.Expand();
                    Node(scott, "SALES").Expand();
                    // Setting DialogResult closes the modal picker, which lets the PerformClick
                    // below return.
                    picker.DialogResult = act(trv, scott);
                }
                catch (Exception ex) { err = ex; picker.DialogResult = DialogResult.Abort; }
            }));
            picker.VisibleChanged += shown;
            Find<Button>(jcf, "btnMdFilter_Pick").PerformClick();
            // The handler is removed so later picks do not stack a second copy.
            picker.VisibleChanged -= shown;
            if (err != null)
                throw err;
        }

        /// <summary> Selects the rows and presses Space in the tree, as a user puts them in their groups. </summary>
        private static void Space(TreeGridView trv, params TreeGridNode[] rows)
        {
            trv.ClearSelection();
            foreach (TreeGridNode r in rows)
                r.Selected = true;
            // OnKeyDown is protected, so reflection calls it the way a real key press would.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(trv, new object[] { new KeyEventArgs(Keys.Space) });
        }

        private static string Names(DataGridView grid)
        {
            return string.Join(",", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
        }

        [Fact]
        public void PickedTablesAndPartitionBecomeFiltersAndCancelKeepsThem()
        {
            TestEnv.OnUi(() =>
            {
                JobCreationForm jcf = FilterPage();
                // The form is shared between tests, so earlier filters are cleared first.
                jcf.ClearAllControls(true);
                Pick(jcf, (trv, scott) =>
                {
                    // DEPT and EMP become one name-list row on the metadata page, and SALES_Q2
                    // under SALES becomes a partition row on the DtFilter page.
                    Space(trv, Node(scott, "DEPT"), Node(scott, "EMP"), Node(Node(scott, "SALES"), "SALES_Q2"));
                    return DialogResult.OK;
                });
                string md = "NAME_LIST|DEPT, EMP|TABLE", text = Find<RichTextBox>(jcf, "rtbMdFilter").Text;
                Assert.Equal(md, Snapshot(jcf, "dgvMdFilter"));
                Assert.Matches(@"^Process objects of type TABLE whose name [a-z ]+ \{DEPT, EMP\}\.$", text);

                // Cancel leaves both the grid and the description text as they were, even though
                // BONUS was marked.
                Pick(jcf, (trv, scott) => { Space(trv, Node(scott, "BONUS")); return DialogResult.Cancel; });
                Assert.Equal(md, Snapshot(jcf, "dgvMdFilter"));
                Assert.Equal(text, Find<RichTextBox>(jcf, "rtbMdFilter").Text);
                TreeView items = Find<TreeView>(jcf, "trvJobCreationItems");
                items.SelectedNode = items.Nodes.Find("DtFilter", true).Single();
                Assert.Equal("PARTITION_LIST|SCOTT|SALES|SALES_Q2", Snapshot(jcf, "dgvDtFilter"));
            });
        }

        [Fact]
        public void SortByNameKeepsChildrenUnderTheirParents()
        {
            MethodInfo header_click = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance);
            // Column 0 and row -1 mean a left click on the Name column header.
            object[] on_name = { new DataGridViewCellMouseEventArgs(0, -1, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) };
            // Takes the twelve displayed names after SCOTT, which are the expanded rows under it.
            Func<TreeGridView, string> scott_rows = trv => string.Join(",", Names(trv).Split(',').SkipWhile(n => n != "SCOTT").Skip(1).Take(12));
            TestEnv.OnUi(() => Pick(FilterPage(), (trv, scott) =>
            {
                header_click.Invoke(trv, on_name);
                // SALES_Q1 to SALES_Q4 stay right after SALES as its children, rather than being
                // sorted among SCOTT's own rows.
                Assert.Equal("BONUS,DEPT,EMP,EMP_DEPT_V,PK_DEPT,PK_EMP,SALES,SALES_Q1,SALES_Q2,SALES_Q3,SALES_Q4,SALGRADE", scott_rows(trv));
                header_click.Invoke(trv, on_name);
                // A second click reverses the order at each level, and the children still follow
                // their parent.
                Assert.Equal("SALGRADE,SALES,SALES_Q4,SALES_Q3,SALES_Q2,SALES_Q1,PK_EMP,PK_DEPT,EMP_DEPT_V,EMP,DEPT,BONUS", scott_rows(trv));
                return DialogResult.Cancel;
            }));
        }

        [Fact]
        public void ExpandLoadsAndShowsChildRowsAndCollapseHidesGrandchildren()
        {
            // With VirtualNodes on, children are supplied by the NodeExpanding handler; the
            // handler adds them only while the node has none.
            TreeGridView g = new TreeGridView { VirtualNodes = true };
            g.Columns.Add(new TreeGridColumn());
            List<string> expanding = new List<string>();
            bool cancel = true;
            g.NodeExpanding += (s, e) =>
            {
                string name = (string)e.Node.Cells[0].Value;
                // Records each expansion attempt with the row count at that moment.
                expanding.Add(name + "@" + g.Rows.Count);
                e.Cancel = cancel;
                if (!cancel && e.Node.Nodes.Count == 0)
                {
                    e.Node.Nodes.Add(name + "1");
                    e.Node.Nodes.Add(name + "2");
                }
            };
            TreeGridNode a = g.Nodes.Add("A");
            g.Nodes.Add("B");

            // While cancel is true, Expand returns false and no rows appear.
            Assert.False(a.Expand());
            Assert.False(a.IsExpanded);
            Assert.Equal("A,B", Names(g));
            cancel = false;
            Assert.True(a.Expand());
            Assert.Equal("A,A1,A2,B", Names(g));
            TreeGridNode a1 = a.Nodes.First();
            a1.Expand();
            Assert.Equal("A,A1,A11,A12,A2,B", Names(g));
            // A@2 appears twice because the cancelled and the accepted attempts both ran with two
            // rows; A1@4 ran once A's two children were shown.
            Assert.Equal(new[] { "A@2", "A@2", "A1@4" }, expanding);

            a.Collapse();
            // Collapsing A hides its grandchildren too, but A1 stays expanded, so expanding A
            // again brings back A11 and A12.
            Assert.Equal("A,B", Names(g));
            Assert.True(a1.IsExpanded);
            a.Expand();
            Assert.Equal("A,A1,A11,A12,A2,B", Names(g));
        }
    }
}
