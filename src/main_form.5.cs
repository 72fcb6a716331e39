using System;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	protected void SetFeatureActiveState(TreeNode node, bool isActive)
	{
	}

	protected void setDisplayType(DisplayType type)
	{
	}

	protected void showModelAndComps(TreeNode node)
	{
	}

	protected void Resize_all()
	{
	}

	protected void setComponentTreeNodeIcon(TreeNode node)
	{
	}

	protected void Toggle_faces(bool isOn)
	{
	}

	protected void Toggle_edges(bool isOn)
	{
	}

	protected void setFeatureDisplay(TreeNode featNode, bool isShown)
	{
	}

	protected bool renameModel(string oldName, string newName)
	{
		return true;
	}

	protected bool renameComponent(string modelName, string oldName, string newName)
	{
		return true;
	}

	protected void renameFbprepFeatureNode(NodeLabelEditEventArgs e)
	{
	}

	protected void FaceSelection(MouseEventArgs e)
	{
	}

	protected void HideComponent(MouseEventArgs e)
	{
	}

	protected void IsolateComponent(MouseEventArgs e)
	{
	}

	protected void selectNode(MouseEventArgs e)
	{
	}

	protected void clearNodeSelectionLists(bool isAll)
	{
	}
}
