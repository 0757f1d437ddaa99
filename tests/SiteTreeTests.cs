/*
 * Tests SiteTreeClass.Build and SelectRow on a three-row grid whose categories are "Work", "Home"
 * and "work", which covers grouping without regard to case.
 */
using System.Windows.Forms;
using SiteTree;
using Xunit;

public class SiteTreeTests
{
    private static DataGridView Grid()
    {
        // AllowUserToAddRows is false, so the grid holds exactly three rows. The category sits in
        // column 4 of the five.
        var grid = new DataGridView { AllowUserToAddRows = false, ColumnCount = 5 };
        grid.Rows.Add("mail", "m.example", "me", "p1", "Work");
        grid.Rows.Add("news", "n.example", "me", "p2", "Home");
        grid.Rows.Add("wiki", "w.example", "me", "p3", "work");
        return grid;
    }

    [Fact]
    public void BuildPutsSitesUnderOneRootPerCategoryOnce()
    {
        var grid = Grid();
        var tree = new TreeView();
        SiteTreeClass.Build(grid, tree);
        // A second Build must replace the nodes, not append them; there are still two roots
        // afterwards.
        SiteTreeClass.Build(grid, tree);
        Assert.Equal(2, tree.Nodes.Count);
        // Roots follow the order in which categories first appear, and "work" joins the "Work"
        // root under its first spelling.
        Assert.Equal("Work", tree.Nodes[0].Text);
        Assert.Equal(new[] { "mail", "wiki" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text });
        Assert.Equal("news", tree.Nodes[1].Nodes[0].Text);
        Assert.Single(tree.Nodes[1].Nodes);
    }

    [Fact]
    public void SelectRowSelectsTheSiteRowAndNoneForARoot()
    {
        Ui.Run(() =>
        {
            var grid = Grid();
            var tree = new TreeView();
            using (var form = new Form())
            {
                form.Controls.Add(grid);
                form.Controls.Add(tree);
                form.Show();
                SiteTreeClass.Build(grid, tree);
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                SiteTreeClass.SelectRow(grid, tree);
                Assert.Single(grid.SelectedRows);
                // The "wiki" node maps to row 2, the third row.
                Assert.Equal(2, grid.SelectedRows[0].Index);
                tree.SelectedNode = tree.Nodes[1];
                SiteTreeClass.SelectRow(grid, tree);
                // Selecting a category root leaves no grid row selected.
                Assert.Empty(grid.SelectedRows);
                // With the empty new-row placeholder present, the same node still maps to row 2.
                grid.AllowUserToAddRows = true;
                tree.SelectedNode = tree.Nodes[0].Nodes[1];
                SiteTreeClass.SelectRow(grid, tree);
                Assert.Single(grid.SelectedRows);
                Assert.Equal(2, grid.SelectedRows[0].Index);
            }
        });
    }
}
