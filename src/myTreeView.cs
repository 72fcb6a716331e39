using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A tree view with multi-selection: a click selects one node, Ctrl+click adds or removes one.
/// Selected nodes are highlighted. HideCheckBox marks a node whose check box the user cannot
/// check, since this platform cannot hide a single node's box.
/// </summary>
public class myTreeView : TreeView
{
	public List<TreeNode> SelectedNodes = new List<TreeNode>();
	private readonly HashSet<TreeNode> noCheckBoxNodes = new HashSet<TreeNode>();

	public void HideCheckBox(TreeNode node)
	{
		noCheckBoxNodes.Add(node);
	}

	public void AddSelectedNode(TreeNode node)
	{
		if (!SelectedNodes.Contains(node)) {
			SelectedNodes.Add(node);
			highlight(node, true);
		}
	}

	public void RemoveSelectedNode(TreeNode node)
	{
		if (SelectedNodes.Remove(node)) highlight(node, false);
	}

	public void SetSelectedNode(TreeNode node)
	{
		foreach (TreeNode selected in SelectedNodes) highlight(selected, false);
		SelectedNodes.Clear();
		AddSelectedNode(node);
		this.SelectedNode = node;
	}

	private void highlight(TreeNode node, bool on)
	{
		node.BackColor = on ? SystemColors.Highlight : Color.Empty;
		node.ForeColor = on ? SystemColors.HighlightText : Color.Empty;
	}

	protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
	{
		// Only the user's clicks are refused; the program may still set Checked.
		if (e.Action != TreeViewAction.Unknown && noCheckBoxNodes.Contains(e.Node)) e.Cancel = true;
		base.OnBeforeCheck(e);
	}

	protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
	{
		if ((Control.ModifierKeys & Keys.Control) == Keys.Control) {
			if (SelectedNodes.Contains(e.Node)) RemoveSelectedNode(e.Node);
			else AddSelectedNode(e.Node);
		}
		else if (e.Button == MouseButtons.Left || !SelectedNodes.Contains(e.Node)) {
			SetSelectedNode(e.Node);
		}
		base.OnNodeMouseClick(e);
	}
}
