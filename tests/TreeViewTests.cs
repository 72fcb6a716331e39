/*
 * Exercises the tree's context actions: rename, hide, show and isolate, feature activation,
 * duplication and deletion. It also covers the graphics panel's camera, display and pick-mode
 * commands. addModel and addFeature build tree and store entries directly, without loading files.
 * rename and rightClick expand the tree first, so nodes have bounds and can enter edit mode before
 * their handlers run. Renderer state is read through the form's graphics pointer, using
 * model/component paths.
 */
using System;
using System.Windows.Forms;
using Xunit;

[Collection("form")]
public unsafe class TreeViewTests : FormTest
{
	private myTreeView tree { get { return Get<myTreeView>("treeView1"); } }
	private opengl.CGraphics* graphics { get { return form.graphics; } }
	private CfbprepData* fb { get { return form.fb; } }

	private TreeNode addModel(string name, params string[] components)
	{
		TreeNode model = form.modelsNode.Nodes.Add(name);
		// Components and the model start checked, so they start visible.
		foreach (string comp in components) model.Nodes.Add(comp).Checked = true;
		model.Checked = true;
		return model;
	}

	private TreeNode addFeature(string name, FBPrepFeatureTypes type)
	{
		fb->features.Add(new FBPrepFeature(name, type));
		// The store and the Features branch are filled separately; lookups rely on the node text
		// matching the feature name.
		return form.flexBodyFeatNode.Nodes.Add(name);
	}

	private NodeLabelEditEventArgs rename(TreeNode node, string label)
	{
		// The label handler works on clickedNode, so it is set to the renamed node. BeginEdit
		// needs the node visible, hence ExpandAll.
		form.clickedNode = node;
		tree.ExpandAll();
		node.BeginEdit();
		NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, label);
		Call("treeView1_NodeLabelEdit", tree, e);
		return e;
	}

	private void rightClick(TreeNode node)
	{
		tree.ExpandAll();
		// The click point is one pixel inside the node's bounds, so it lands on the node.
		Call("treeView1_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, node.Bounds.X + 1, node.Bounds.Y + 1));
	}

	[Fact]
	public void RenameRefusesBadCharactersEmptyNamesAndClashes()
	{
		TreeNode model = addModel("m1", "1", "2");
		addModel("m2");
		addFeature("pinA", FBPrepFeatureTypes.PIN);
		TreeNode pinB = addFeature("pinB", FBPrepFeatureTypes.PIN);

		// Refused in turn: a special character, an empty name, another model's name, a sibling
		// component's name and another feature's name.
		Assert.True(rename(model, "a@b").CancelEdit);
		Assert.True(rename(model, "").CancelEdit);
		Assert.True(rename(model, "m2").CancelEdit);
		Assert.True(rename(model.Nodes[0], "2").CancelEdit);
		Assert.True(rename(pinB, "pinA").CancelEdit);
		Assert.Contains(messages, m => m.Contains("Model name already exists!"));

		Assert.False(rename(pinB, "pinC").CancelEdit);
		// The store now knows the feature as pinC, and a successful rename marks the session
		// changed.
		Assert.Equal(FBPrepFeatureTypes.PIN, Module1.getFeatType(fb, "pinC"));
		Assert.False(rename(model.Nodes[0], "7").CancelEdit);
		Assert.Contains("*", form.Text);
	}

	[Fact]
	public void HideShowAndIsolateSetCheckBoxesAndRendererVisibility()
	{
		TreeNode m1 = addModel("m1", "1", "2");
		TreeNode m2 = addModel("m2", "3");
		tree.SetSelectedNode(m1.Nodes[0]);
		Call("hideToolStripMenuItem_Click", this, EventArgs.Empty);
		// Hiding a component unchecks only that component; its model stays checked.
		Assert.False(m1.Nodes[0].Checked);
		Assert.False(graphics->component("m1/1").visible);
		Assert.True(m1.Checked);

		Call("showToolStripMenuItem_Click", this, EventArgs.Empty);
		Assert.True(graphics->component("m1/1").visible);

		tree.SetSelectedNode(m2);
		// Isolating m2 unchecks m1 and hides its components, while m2's component stays visible.
		Call("isolateToolStripMenuItem_Click", this, EventArgs.Empty);
		Assert.False(m1.Checked);
		Assert.False(graphics->component("m1/2").visible);
		Assert.True(graphics->component("m2/3").visible);
	}

	[Fact]
	public void ActivationSwapDuplicateAndDeleteChangeFeaturesAndIcons()
	{
		TreeNode pin = addFeature("pinA", FBPrepFeatureTypes.PIN);
		TreeNode pad = addFeature("padA", FBPrepFeatureTypes.PAD);
		tree.SetSelectedNode(pin);
		Call("OnDeactivateFeature", this, EventArgs.Empty);
		Assert.False(fb->find("pinA").isActive);
		Assert.EndsWith("_deactivated", pin.ImageKey);

		// Swap flips every feature, so pinA turns back on and padA turns off. The FEA input deck
		// node stays first.
		Call("OnSwapActiveAllFeatures", this, EventArgs.Empty);
		Assert.True(fb->find("pinA").isActive);
		Assert.False(fb->find("padA").isActive);
		Assert.Equal("FEA input deck", form.flexBodyFeatNode.Nodes[0].Text);

		form.clickedNode = pin;
		fb->find("pinA").values["pinTolerance"] = "0.5";
		// The copy is named pinA_1, carries the same values and is appended after padA as node 2.
		Call("fbToolStripMenuItemDuplicate_Click", this, EventArgs.Empty);
		Assert.Equal("pinA_1", form.flexBodyFeatNode.Nodes[2].Text);
		Assert.Equal("0.5", fb->find("pinA_1").values["pinTolerance"]);

		// The FEA input deck's menu offers no Delete, even right after a feature's menu did.
		ToolStripMenuItem delete = Get<ToolStripMenuItem>("fbToolStripMenuItem_Delete");
		rightClick(pad);
		Assert.True(delete.Enabled);
		rightClick(form.flexBodyFeatNode.Nodes[0]);
		Assert.False(delete.Enabled);
		Get<ContextMenuStrip>("fbFeatContextMenu").Close();

		form.clickedNode = pad;
		Call("fbToolStripMenuItemDelete_Click", this, EventArgs.Empty);
		Assert.Null(fb->find("padA"));
		// After padA is deleted, three nodes remain: the deck, pinA and pinA_1.
		Assert.Equal(3, form.flexBodyFeatNode.Nodes.Count);
	}

	[Fact]
	public void ZoomRotateAndFitMoveTheCamera()
	{
		Call("OnZoomInButtonClick", this, EventArgs.Empty);
		// One zoom-in step sets the distance to -1. One rotation step each about X and Z turns by
		// more than 0.26, with Z negative. F then puts distance and rotation back to 0.
		Assert.Equal(-1f, graphics->cameraDistance);
		Call("OnRotatePosX", this, EventArgs.Empty);
		Call("OnRotatePosZ", this, EventArgs.Empty);
		Assert.True(graphics->rotation[0] > 0.26f && graphics->rotation[2] < -0.26f);

		Call("openglPanel_PreviewKeyDown", this, new PreviewKeyDownEventArgs(Keys.F));
		Assert.Equal(0f, graphics->cameraDistance);
		Assert.Equal(0f, graphics->rotation[0]);
	}

	[Fact]
	public void DisplayTypeAndColourChangeTheComponentIcon()
	{
		TreeNode comp = addModel("m1", "1").Nodes[0];
		tree.SetSelectedNode(comp);
		Call("lines_only_func", this, EventArgs.Empty);
		string linesKey = comp.ImageKey;
		Assert.Equal(DisplayType.DISPLAY_LINES, graphics->component("m1/1").display);

		Get<ColorDialog>("colorDialog1").Color = System.Drawing.Color.Red;
		// CHANGE_COLOR takes the colour set on colorDialog1 beforehand, and the component's icon
		// key changes with it.
		Call("setDisplayType", DisplayType.CHANGE_COLOR);
		Assert.Equal(System.Drawing.Color.Red.ToArgb(), graphics->component("m1/1").color.ToArgb());
		Assert.NotEqual(linesKey, comp.ImageKey);
	}

	[Fact]
	public void PickModeButtonsStayExclusive()
	{
		ToolStripButton select = Get<ToolStripButton>("toolStripButton_SelectComponents");
		ToolStripButton isolate = Get<ToolStripButton>("toolStripButton_IsolateComponent");
		Call("openglPanel_PreviewKeyDown", this, new PreviewKeyDownEventArgs(Keys.S));
		Assert.True(select.Checked);
		Call("openglPanel_PreviewKeyDown", this, new PreviewKeyDownEventArgs(Keys.I));
		Assert.False(select.Checked);
		Assert.True(isolate.Checked);
		isolate.PerformClick();
		Assert.False(isolate.Checked);
	}

	[Fact]
	public void TemporaryNodeIsAddedFromThreeNumbersAndRefusedForALetter()
	{
		Get<ToolStripButton>("tmpNodeButtonCoordToolStripButton").PerformClick();
		Application.DoEvents();
		DataGridView grid = Get<templateCoordSelection>("xyzInputCoordSelection").dataGridView;
		XYZInputDialog dialog = Get<XYZInputDialog>("xyzInputDialog");
		grid.Rows[0].Cells[0].Value = "1";
		// A letter in any cell refuses the node and keeps the dialog open.
		grid.Rows[0].Cells[1].Value = "x";
		grid.Rows[0].Cells[2].Value = "3";
		dialog.buttonOK.PerformClick();
		Assert.Contains(messages, m => m.Contains("Coordinates must be numeric."));
		Assert.True(dialog.Visible);

		grid.Rows[0].Cells[1].Value = "2.5";
		dialog.buttonOK.PerformClick();
		Assert.False(dialog.Visible);
		// The first temporary node is named tmpNode1. It stores each coordinate as the typed text
		// and sets lastVertex to the parsed numbers.
		Assert.Equal(FBPrepFeatureTypes.TEMPORARY_NODE, Module1.getFeatType(fb, "tmpNode1"));
		Assert.Equal("2.5", fb->find("tmpNode1").values["Y"]);
		Assert.Equal(new float[] { 1f, 2.5f, 3f }, Module1.lastVertex);
	}
}
