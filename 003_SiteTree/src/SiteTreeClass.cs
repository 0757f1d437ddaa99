/*
 * Shows grid rows as a two-level TreeView and maps a tree selection back to the grid. Build makes
 * one root node per category, taken from each row's fifth cell, and adds the row's first cell as a
 * child beneath it. SelectRow then matches the selected child's text against first-cell text, so
 * Build must run first.
 */
using System;
using System.Windows.Forms;

namespace SiteTree
{
    public static class SiteTreeClass
    {
        private static TreeNode FindRootNode(string text, TreeView treeView)
        {
	        for (int i = 0; i < treeView.Nodes.Count; i++)
	        {
		        // The match ignores case under the current culture, so categories that differ only
		        // in case share one root node.
		        if (treeView.Nodes[i].Text.Equals(text, StringComparison.CurrentCultureIgnoreCase))
		        {
			        return treeView.Nodes[i];
		        }
	        }
	        return null;
        }

        private static void SelectRowByText(string text, DataGridView dataGridView)
        {
	        for (int i = 0; i < dataGridView.RowCount; i++)
	        {
		        // Every matching row is selected, and CurrentCell ends on the last match.
		        if (!dataGridView.Rows[i].IsNewRow && Convert.ToString(dataGridView.Rows[i].Cells[0].Value).Equals(text, StringComparison.CurrentCultureIgnoreCase))
		        {
			        dataGridView.Rows[i].Selected = true;
			        dataGridView.CurrentCell = dataGridView.Rows[i].Cells[0];
		        }
	        }
        }
        public static void Build(DataGridView dataGridView, TreeView treeView)
        {
	        treeView.Nodes.Clear();
	        for (int i = 0; i < dataGridView.RowCount; i++)
	        {
		        if (dataGridView.Rows[i].IsNewRow)
		        {
			        continue;
		        }
		        string category = (string) dataGridView.Rows[i].Cells[4].Value;
		        TreeNode rootNode = FindRootNode(category, treeView);
		        if (rootNode != null)
		        {
			        rootNode.Nodes.Add((string) dataGridView.Rows[i].Cells[0].Value);
		        }
		        else
		        {
			        rootNode = new TreeNode(category);
			        rootNode.Nodes.Add((string) dataGridView.Rows[i].Cells[0].Value);
			        treeView.Nodes.Add(rootNode);
		        }
	        }
        }

        public static void SelectRow(DataGridView dataGridView, TreeView treeView)
        {
	        // Only child nodes are checked, so selecting a category root leaves the grid with no
	        // selection.
	        dataGridView.ClearSelection();
	        foreach (TreeNode rootNode in treeView.Nodes)
	        {
		        foreach (TreeNode node in rootNode.Nodes)
		        {
			        if (node.IsSelected)
			        {
				        SelectRowByText(node.Text, dataGridView);
			        }
		        }
	        }
        }

    }
}
