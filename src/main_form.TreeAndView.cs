using System;
using System.Drawing;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	/// <summary>
	/// The renderer's key of a component node: "model/component".
	/// </summary>
	protected string componentKey(TreeNode compNode)
	{
		return compNode.Parent.Text + "/" + compNode.Text;
	}

	/// <summary>
	/// Greys or restores a feature's icon and sets its flag. The FEA input deck and the root have no
	/// active state and are left alone.
	/// </summary>
	protected void SetFeatureActiveState(TreeNode node, bool isActive)
	{
		if (node.Parent != flexBodyFeatNode || node == FBModelNode) return;
		FBPrepFeature feat = fb->find(node.Text);
		if (feat == null) return;
		feat.isActive = isActive;
		setFeatureNodeImage(node, feat.type.ToString(), getFeatureIcon(feat.type), isActive);
		setSessionSaved(false);
	}

	protected override void OnSwapActiveAllFeatures(object sender, EventArgs e)
	{
		for (int i = 1; i < this.flexBodyFeatNode.Nodes.Count; i++) {
			TreeNode node = this.flexBodyFeatNode.Nodes[i];
			FBPrepFeature feat = fb->find(node.Text);
			if (feat != null) SetFeatureActiveState(node, !feat.isActive);
		}
		Module1.redraw(this.graphics);
	}

	/// <summary>
	/// The copy gets the first free name "name_1", "name_2", ... and the same type, state and values,
	/// and its node follows the original's.
	/// </summary>
	protected override void fbToolStripMenuItemDuplicate_Click(object sender, EventArgs e)
	{
		FBPrepFeature feat = fb->find(clickedNode.Text);
		if (feat == null) return;
		string name;
		int i = 1;
		do {
			name = feat.name + "_" + i++;
		} while (fb->find(name) != null);
		FBPrepFeature copy = new FBPrepFeature(name, feat.type);
		copy.isActive = feat.isActive;
		copy.values = new System.Collections.Generic.Dictionary<string, string>(feat.values);
		fb->features.Insert(fb->features.IndexOf(feat) + 1, copy);
		addFeatureNode(copy, clickedNode.Index + 1);
		setSessionSaved(false);
	}

	protected override void fbToolStripMenuItemDelete_Click(object sender, EventArgs e)
	{
		FBPrepFeature feat = fb->find(clickedNode.Text);
		if (feat == null) return;
		if (currentFeatName == feat.name) hideAllPanels();
		fb->features.Remove(feat);
		treeView1.RemoveSelectedNode(clickedNode);
		clickedNode.Remove();
		setSessionSaved(false);
		Module1.redraw(this.graphics);
	}

	/// <summary>
	/// Gives the renderer the check state of a component, or of each component of a model.
	/// </summary>
	protected void showModelAndComps(TreeNode node)
	{
		if (checkTreeNodeType(node) == TreeNodeType.COMPONENT_NODE) {
			graphics->component(componentKey(node)).visible = node.Checked;
		}
		else if (checkTreeNodeType(node) == TreeNodeType.MODEL_NODE && node.Parent == modelsNode) {
			foreach (TreeNode compNode in node.Nodes)
				graphics->component(componentKey(compNode)).visible = node.Checked;
		}
	}

	/// <summary>
	/// A user's click on a model's or component's check box shows or hides it as the menu does.
	/// Programmatic changes (TreeViewAction.Unknown) come from those handlers themselves.
	/// </summary>
	protected override void treeViewChecked(object sender, TreeViewEventArgs e)
	{
		if (e.Action == TreeViewAction.Unknown) return;
		TreeNodeType type = checkTreeNodeType(e.Node);
		if (type == TreeNodeType.MODEL_NODE && e.Node.Parent == modelsNode) {
			CheckAllChildNodes(e.Node, e.Node.Checked);
		}
		else if (type == TreeNodeType.COMPONENT_NODE) {
			showModelAndComps(e.Node);
			CheckChildNodes_State(e.Node.Parent);
		}
		Module1.redraw(this.graphics);
	}

	protected void setFeatureDisplay(TreeNode featNode, bool isShown)
	{
		graphics->component(featNode.Text).visible = isShown;
	}

	/// <summary>
	/// Nothing is drawn before the constructor has made the renderer.
	/// </summary>
	protected void Resize_all()
	{
		if (graphics != null && openglPanel != null) {
			graphics->viewportWidth = openglPanel.Width;
			graphics->viewportHeight = openglPanel.Height;
		}
	}

	protected override void rotate(float angle, int axis)
	{
		graphics->rotation[axis] += angle;
		Module1.redraw(this.graphics);
	}

	protected override void OnFitToScreen(object sender, EventArgs e)
	{
		graphics->cameraDistance = 0;
		for (int i = 0; i < 3; i++) graphics->rotation[i] = 0;
		Module1.redraw(this.graphics);
	}

	protected override void mainMouseDown(object sender, MouseEventArgs e)
	{
		mouseX = e.X;
		mouseY = e.Y;
		openglPanel.Focus();
	}

	/// <summary>
	/// Applies the display type, or colorDialog1's colour for CHANGE_COLOR, to the selected
	/// components and updates their icons.
	/// </summary>
	protected void setDisplayType(DisplayType type)
	{
		foreach (TreeNode compNode in selectedComponentNodes())
			setComponentDisplayType(compNode, type);
		Module1.redraw(this.graphics);
	}

	/// <summary>
	/// The selected components, and every component of a selected model.
	/// </summary>
	private System.Collections.Generic.List<TreeNode> selectedComponentNodes()
	{
		System.Collections.Generic.List<TreeNode> compNodes = new System.Collections.Generic.List<TreeNode>();
		foreach (TreeNode selectedNode in this.treeView1.SelectedNodes) {
			if (checkTreeNodeType(selectedNode) == TreeNodeType.MODEL_NODE && selectedNode.Parent == modelsNode) {
				foreach (TreeNode compNode in selectedNode.Nodes) compNodes.Add(compNode);
			}
			else if (checkTreeNodeType(selectedNode) == TreeNodeType.COMPONENT_NODE) {
				compNodes.Add(selectedNode);
			}
		}
		return compNodes;
	}

	private void setComponentDisplayType(TreeNode compNode, DisplayType type)
	{
		opengl.ComponentDisplay state = graphics->component(componentKey(compNode));
		if (type == DisplayType.CHANGE_COLOR) state.color = colorDialog1.Color;
		else state.display = type;
		setComponentTreeNodeIcon(compNode);
	}

	/// <summary>
	/// The icon shows the component's display type in its colour; icons are kept per type and
	/// colour in myImageList.
	/// </summary>
	protected void setComponentTreeNodeIcon(TreeNode node)
	{
		opengl.ComponentDisplay state = graphics->component(componentKey(node));
		string imgKey = "comp_" + (int)state.display + "_" + state.color.ToArgb();
		if (myImageList.Images.IndexOfKey(imgKey) == -1) {
			myImageList.Images.Add(imgKey, Module1.CreateIconVariant((int)state.display, colorIcon, lineIcon, featureIcon, thinLineIcon, mixIcon, state.color.R, state.color.G, state.color.B));
			imageNum++;
		}
		node.ImageKey = imgKey;
		node.SelectedImageKey = imgKey;
	}

	/// <summary>
	/// The transparency slider applies to the selected components.
	/// </summary>
	protected void onTransparencyChanged(object sender, EventArgs e)
	{
		foreach (TreeNode compNode in selectedComponentNodes())
			graphics->component(componentKey(compNode)).transparency = transparentDialog.trackBar1.Value;
		Module1.redraw(this.graphics);
	}

	protected void Toggle_faces(bool isOn)
	{
		graphics->facesOff = !isOn;
		Module1.redraw(this.graphics);
	}

	protected void Toggle_edges(bool isOn)
	{
		graphics->edgesOff = !isOn;
		Module1.redraw(this.graphics);
	}

	/// <summary>
	/// False on a clash with another model; a node under FBPrep Features names no model and is
	/// always let through. The renderer's components follow the new name.
	/// </summary>
	protected bool renameModel(string oldName, string newName)
	{
		TreeNode model = null;
		foreach (TreeNode node in modelsNode.Nodes) {
			if (node.Text == newName && newName != oldName) return false;
			if (node.Text == oldName) model = node;
		}
		if (model == null) return true;
		foreach (TreeNode compNode in model.Nodes)
			graphics->renameComponent(oldName + "/" + compNode.Text, newName + "/" + compNode.Text);
		setSessionSaved(false);
		return true;
	}

	protected bool renameComponent(string modelName, string oldName, string newName)
	{
		foreach (TreeNode modelNode in modelsNode.Nodes) {
			if (modelNode.Text != modelName) continue;
			foreach (TreeNode compNode in modelNode.Nodes)
				if (compNode.Text == newName && newName != oldName) return false;
		}
		graphics->renameComponent(modelName + "/" + oldName, modelName + "/" + newName);
		setSessionSaved(false);
		return true;
	}

	protected void renameFbprepFeatureNode(NodeLabelEditEventArgs e)
	{
		FBPrepFeature feat = fb->find(e.Node.Text);
		if (feat == null || e.Label == feat.name) return;
		if (fb->find(e.Label) != null) {
			e.CancelEdit = true;
			MessageBox.Show("Feature name already exists!", "Information");
			e.Node.BeginEdit();
			return;
		}
		if (currentFeatName == feat.name) currentFeatName = e.Label;
		feat.name = e.Label;
		setSessionSaved(false);
	}

	/// <summary>
	/// Appends the model and component under the cursor to modelList and componentList, as
	/// SelectComponent expects, when the renderer finds one.
	/// </summary>
	protected void FaceSelection(MouseEventArgs e)
	{
		string model, component;
		if (Module1.pickComponent(graphics, e.X, e.Y, out model, out component)) {
			modelList.Add(model);
			componentList.Add(component);
		}
	}

	/// <summary>
	/// Left click hides the component under the cursor, right click shows it again.
	/// </summary>
	protected void HideComponent(MouseEventArgs e)
	{
		FaceSelection(e);
		if (modelList.Count > 0 && componentList.Count > 0) {
			TreeNode compNode = getComponentNode(modelList[modelList.Count - 1], componentList[componentList.Count - 1]);
			if (compNode != null) {
				compNode.Checked = e.Button != MouseButtons.Left;
				showModelAndComps(compNode);
				CheckChildNodes_State(compNode.Parent);
				Module1.redraw(this.graphics);
			}
		}
	}

	protected void IsolateComponent(MouseEventArgs e)
	{
		FaceSelection(e);
		if (modelList.Count > 0 && componentList.Count > 0) {
			TreeNode compNode = getComponentNode(modelList[modelList.Count - 1], componentList[componentList.Count - 1]);
			if (compNode != null) {
				treeView1.SetSelectedNode(compNode);
				isolateToolStripMenuItem_Click(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// Shows the id of the node under the cursor in the status bar, when the renderer finds one.
	/// </summary>
	protected void selectNode(MouseEventArgs e)
	{
		uint nodeId;
		if (Module1.pickNode(graphics, e.X, e.Y, out nodeId)) {
			selectedNodeId = nodeId;
			status1.Text = "Node " + nodeId;
		}
	}

	protected void clearNodeSelectionLists(bool isAll)
	{
		elementList.Clear();
		if (isAll) {
			modelList.Clear();
			componentList.Clear();
		}
	}

	/// <summary>
	/// Adds a temporary node feature at the three numbers of the dialog's grid, named "tmpNode1",
	/// "tmpNode2", ..., marks it in the 3D view and closes the dialog. A missing or non-numeric
	/// value keeps the dialog open.
	/// </summary>
	public override void xyzInputButtonOkClick(object sender, EventArgs e)
	{
		DataGridView grid = xyzInputCoordSelection.dataGridView;
		grid.EndEdit();
		string[] xyz = new string[3];
		for (int i = 0; i < 3; i++) {
			xyz[i] = (string)grid.Rows[0].Cells[i].Value;
			if (xyz[i] == null || !isDouble(xyz[i])) {
				MessageBox.Show("Coordinates must be numeric.", "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
		}
		string name;
		int n = 1;
		do {
			name = "tmpNode" + n++;
		} while (fb->find(name) != null);
		FBPrepFeature feat = new FBPrepFeature(name, FBPrepFeatureTypes.TEMPORARY_NODE);
		feat.values["X"] = xyz[0];
		feat.values["Y"] = xyz[1];
		feat.values["Z"] = xyz[2];
		fb->features.Add(feat);
		addFeatureNode(feat, flexBodyFeatNode.Nodes.Count);
		flexBodyFeatNode.Expand();
		Module1.DrawPointMarker(graphics, (float)Convert.ToDouble(xyz[0]), (float)Convert.ToDouble(xyz[1]), (float)Convert.ToDouble(xyz[2]));
		setSessionSaved(false);
		xyzInputDialog.Close();
	}
}
