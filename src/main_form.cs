/*
 * Drives the main window: the tree of models and features, the OpenGL view, the option panels of
 * each feature editor, the coordinate data grids, the settings dialog and the background run of
 * fbprep.exe. Drawing, zooming and picking go through Module1 calls on the native graphics
 * pointer. The toolbar toggles write glPanelState, and mainMouseClick reads it to decide what a
 * click in the view does. Option buttons call SetCurrentButtonSelection and point the
 * selectionReceiving fields at the control that should get the next pick. A run goes from
 * analysisBGWorker_DoWork, which reads the process output into runOutput, to the timer, which
 * copies it into runTextBox, and then to completeJob once the worker ends.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Modes of the OpenGL panel. The component toggles and the cancel handler of the coordinate dialog
/// write glPanelState, and mainMouseClick switches on it. SELECT_NODE has no case there, so a click
/// in that mode does nothing.
/// </summary>
public enum graphicPanelStates
{
	SELECT_NOTHING = 0,
	SELECT_NODE = 1,
	SELECT_COMPONENTS = 2,
	SHOW_HIDE_COMPONENT = 3,
	ISOLATE_COMPONENT = 4,
	SELECT_NODE_FOR_SHOWING_NODEID = 5,
};

public unsafe partial class fbprep : basicGui
{
	/// <summary>
	/// Native graphics context that every Module1 redraw, zoom and marker call takes.
	/// releaseGraphics frees it while the form is disposed.
	/// </summary>
	public opengl.CGraphics* graphics;
	public CResultsManager* results;
	public CcameraAction* cameraAction;
	public System.Drawing.Icon mainIcon;
	public System.Drawing.Bitmap boxChecked;
	public System.Drawing.Bitmap boxUncheck;
	public System.Drawing.Bitmap ballIcon;
	public System.Drawing.Bitmap beamIcon;
	public System.Drawing.Bitmap coincidentNodeIcon;
	public System.Drawing.Bitmap massIcon;
	public System.Drawing.Bitmap padIcon;
	public System.Drawing.Bitmap pinIcon;
	public System.Drawing.Bitmap springIcon;
	public System.Drawing.Bitmap suspMassIcon;
	public System.Drawing.Bitmap colorIcon;
	public System.Drawing.Bitmap lineIcon;
	public System.Drawing.Bitmap thinLineIcon;
	public System.Drawing.Bitmap featureIcon;
	public System.Drawing.Bitmap mixIcon;
	public System.Drawing.Bitmap pauseIcon;
	public System.Drawing.Bitmap playFwdIcon;
	public System.Drawing.Bitmap playRevIcon;
	public System.Drawing.Bitmap cameraStartIcon;
	public System.Drawing.Bitmap cameraStopIcon;
	public System.Drawing.Bitmap modelIcon;
	public System.Drawing.Bitmap flexIcon;
	public System.Drawing.Bitmap featIcon;
	public System.Drawing.Bitmap exclamationIcon;
	public System.Drawing.Bitmap featErrorIcon;
	public System.Drawing.Bitmap featDeactiveIcon;

	public string fbprep_model_icon_key;
	public string fbprep_flexbody_icon_key;
	public string fbprep_feature_icon_key;
	public string fbprep_feature_error_icon_key;
	public string fbprep_feature_deactive_icon_key;
	public TreeNode modelsNode;

	public float mouseZoomCenter;
	public float mouseZoomVelocity;
	public float mouseZoomStiffness;
	public float mouseZoomDistance;
	public float mouseZoomDamping;

	public int mouseZoomX;
	public int mouseZoomY;

	public int mouseZoomPanelWidth;
	public int mouseZoomPanelHeight;

	protected int imageNum;
	public int animationDirection;
	public float animationTime;
	public int colorIndex;

	protected HGLRC__* cur_glContext;
	protected HWND__* windowHandle;
	protected HDC__* glHDC;

	protected uint* selectionBuffer;

	/// <summary>
	/// Set by resize_begin and cleared by resize_end. FormResize and splitter1_moved skip their
	/// redraw while it is set, so a window drag ends in a single redraw from resize_end instead of
	/// one redraw per step.
	/// </summary>
	protected bool resizing; // true during re-size

	/// <summary>
	/// Set to 1 by OnPinButtonClick and to 4 by OnMassButtonClick; this class sets no other value.
	/// </summary>
	protected uint fbprepMode;
	public CfeaModel** allModel;
	public float normalSmoothingThresthold;
	public int modelNum;
	public CfbprepData* fb;

	public bool isChecking;
	public bool on_import_model;

	public uint startNodeId, startElementID;

	public bool isCuttingPlane;
	public bool cuttingPlaneShownFirstTime;

	public int currentSelectPoint;
	public uint mouseOverObjectId;
	public float firstCirclePoint, secondCirclePoint, firstAxisPoint, secondAxisPoint;

	/// <summary>
	/// mainMouseClick compares the release point with these two values and acts only when both
	/// match.
	/// </summary>
	public int mouseX, mouseY;
	/// <summary>
	/// Current panel mode. OnSelectComponent, OnShowHideComponent, OnIsolateComponent,
	/// SelectComponent and xyzInputButtonCancelClick write it; mainMouseClick reads it.
	/// </summary>
	public graphicPanelStates glPanelState;

	public bool isOptimalFps;
	protected bool isDoubleClick;
	/// <summary>
	/// Node under the pointer at the last tree click, or null if that click hit no node. The
	/// feature context-menu handlers and the label-edit handler act on it, so it must come from a
	/// click made before them.
	/// </summary>
	public TreeNode clickedNode;

	public TreeNode origFEAModelNode;
	public TreeNode flexBodyFeatNode;
	public TreeNode FBModelNode;

	protected templateEditPanel[] panelList;
	/// <summary>
	/// Toolbar toggles that UncheckAllButton walks when a new mode is switched on.
	/// </summary>
	protected ToolStripButton[] toolStripButtonList;

	public string hintText;

	protected myTreeView treeView1;

	protected ImageList myImageList;
	protected ImageList context_ImageList;

	protected TransparentDialog transparentDialog;

	protected XYZInputDialog xyzInputDialog;
	protected templateCoordSelection xyzInputCoordSelection;

	protected System.Drawing.Image infoImage;
	protected System.Drawing.Image questionImage;

	public DoNotShowAgainMessageBox myMessageBox;
	public AboutDialog aboutDialog;
	public System.Drawing.Bitmap ralravelLogo;

	/// <summary>
	/// The two native selection lists are released last in Dispose, after the base form.
	/// </summary>
	private readonly cliext.SelectionList selectedNodeList;
	private readonly cliext.SelectionList selectedModelList;

	protected uint maxNodeSelectionNum;
	protected SelectionReceivingTypes selectionReceivingType;

	/// <summary>
	/// Controls that get the result of the next pick in the view. Each option button calls
	/// SetCurrentButtonSelection and then aims the first field, or all three for a position, at its
	/// own text boxes.
	/// </summary>
	protected System.Windows.Forms.Control selectionReceivingTextBox1;
	protected System.Windows.Forms.Control selectionReceivingTextBox2;
	protected System.Windows.Forms.Control selectionReceivingTextBox3;
	protected System.Windows.Forms.DataGridView receivingDataGrid;

	protected ToolTip bubbleToolTip;

	/// <summary>
	/// SelectComponent reads the last entry of modelList and of componentList after FaceSelection,
	/// so the two lists must stay in step.
	/// </summary>
	protected List<uint> elementList;
	protected List<string> modelList;
	protected List<string> componentList;
	public uint selectedNodeId;

	// selected model information
	public string selectedModelName;
	protected ModelGraphics* selectedModelGraphics;

	public string workingDir;
	public string workingFileName;
	public string workingFileExtension;
	public string resultFileName;
	public string currentWorkingFile;
	public int ReservedIntValue1, ReservedIntValue2, ReservedIntValue3, ReservedIntValue4, ReservedIntValue5, ReservedIntValue6, ReservedIntValue7;

	/// <summary>
	/// Written only by setSessionSaved, which also sets the window title and the save menu items.
	/// </summary>
	public bool isSessionSaved;

	public string nastranVersionDefault;
	public string helpFilesLocationDefault;
	public int formState;
	public int runPanelAutoClose;
	public bool dontShowlWarningReplaceModel;
	public bool dontShowMessageUpdateFEAInput;
	public bool doNotShowMesgAutoSaveFbprepFile;
	public bool autoCloseCMDWindows;
	public bool showLogFile;
	public bool writeInstructionalComment;
	public bool doNotShowMesgAutoAssignBounds;
	public bool donotShowMesgDuplicateFeatures;
	public bool donotRegenerateFeatureUsingParams;
	public bool keepFbprepInfoFile;
	/// <summary>
	/// Read by the feature panel save handlers right after they press their apply button; while it
	/// is true those panels stay open.
	/// </summary>
	public bool editPanelConditionCheckedFailed;
	public CMass_Graphic* mass_graphic;

	public System.Drawing.Image axisPosX;
	public System.Drawing.Image axisPosY;
	public System.Drawing.Image axisPoxZ;
	public System.Drawing.Image axisNegX;
	public System.Drawing.Image axisNegY;
	public System.Drawing.Image axisNegZ;

	/// <summary>
	/// analysisBGWorker_DoWork builds the fbprep.exe argument from this name.
	/// </summary>
	public string currentFeatName;
	public bool isCurrentFeatActivated;
	/// <summary>
	/// Cleared by the worker when the process ends and by the completed handler when the worker
	/// threw.
	/// </summary>
	public bool isFbprepRunning;

	public bool isAppliedButton;

	public int maxRecentFilesNum;
	/// <summary>
	/// Source of the recent-files menu built by loadRecentOpenFile; released in Dispose.
	/// </summary>
	private readonly cliext.RecentFileList recentOpenFilesList;

	/// <summary>
	/// Pipes of the last fbprep.exe run. The worker reads both to their end before the process is
	/// awaited.
	/// </summary>
	public System.IO.StreamReader outputReader;
	public System.IO.StreamReader errorReader;
	public string associationFileName;

	/// <summary>
	/// Frees the native graphics context. removeAll runs while the pointer is still live, then
	/// delete frees it. After this call the pointer must not reach Module1 again.
	/// </summary>
	private void releaseGraphics()
	{
		if (graphics != null) {
			Module1.removeAll(graphics);
			Module1.delete(graphics);
		}
	}

	protected override void toolStripButton6_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Rebuilds the recent-files submenu from recentOpenFilesList. The submenu is cleared first, so
	/// calling this again after the list changes does not duplicate entries. The method always
	/// returns true.
	/// </summary>
	protected bool loadRecentOpenFile()
	{
		recentFilesToolStripMenuItem.DropDownItems.Clear();
		int i = 1;
		cliext.StringListIterator it;
		for (it = recentOpenFilesList.begin(); !it.equal_to(recentOpenFilesList.end()); it.next()) {
			string recentFileName = it.get_cref();
			// "&" makes the number that follows the menu access key. For example, the second file
			// shows as "2: path" with 2 underlined. The item Name keeps the bare path for
			// onRecentOpenFileClick.
			ToolStripMenuItem button = new ToolStripMenuItem("&" + i + ": " + recentFileName, null, new EventHandler(onRecentOpenFileClick), recentFileName);
			this.recentFilesToolStripMenuItem.DropDownItems.Add(button);
			i++;
		}
		return true;
	}
	/// <summary>
	/// Takes the path from the item Name, not from its Text, because the Text carries the number
	/// prefix.
	/// </summary>
	protected void onRecentOpenFileClick(object sender, EventArgs e)
	{
		string fileName = ((ToolStripMenuItem)sender).Name;
		OpenFbprepFile(fileName);
	}

	/// <summary>
	/// Builds the fixed top of the tree once: "Models", then "FBPrep Features" with "FEA input
	/// deck" as its first child. Other handlers rely on that layout: Nodes[0] is taken as the
	/// models root, and index 0 under the features root is treated as the input deck. BeginUpdate
	/// and EndUpdate hold back repainting until every node is in place.
	/// </summary>
	protected void initialTreeView1()
	{
		// Re-Draw Treeview1
		this.treeView1.BeginUpdate();

		this.modelsNode = treeView1.Nodes.Add("Models");
		this.modelsNode.ImageKey = fbprep_model_icon_key;
		this.modelsNode.SelectedImageKey = fbprep_model_icon_key;
		// The three fixed nodes have their checkboxes hidden; only model and component nodes carry
		// a visible check.
		this.treeView1.HideCheckBox(this.modelsNode);

		this.flexBodyFeatNode = treeView1.Nodes.Add("FBPrep Features");
		this.flexBodyFeatNode.ImageKey = fbprep_flexbody_icon_key;
		this.flexBodyFeatNode.SelectedImageKey = fbprep_flexbody_icon_key;

		this.FBModelNode = this.flexBodyFeatNode.Nodes.Add("FEA input deck");
		this.FBModelNode.ImageKey = fbprep_feature_icon_key;
		this.FBModelNode.SelectedImageKey = fbprep_feature_icon_key;

		this.treeView1.HideCheckBox(this.flexBodyFeatNode);
		this.treeView1.HideCheckBox(this.FBModelNode);

		// Gives only the root nodes a bold font; nodes added under them later keep the tree font.
		for (int i = 0; i < this.treeView1.Nodes.Count; i++)
			this.treeView1.Nodes[i].NodeFont = new System.Drawing.Font(this.treeView1.Font, FontStyle.Bold);

		this.treeView1.EndUpdate();
	}
	/// <summary>
	/// Removes every model and its components but keeps the Models root itself.
	/// </summary>
	protected void clearModelRelatedNodes()
	{
		if (this.modelsNode.Nodes.Count > 0)
		{
			modelsNode.Nodes.Clear();
		}
	}
	/// <summary>
	/// Classifies a node by its depth and ancestry. For example, "Models" has no parent and gives
	/// BASE_NODE; a model under it gives MODEL_NODE; a component under that model gives
	/// COMPONENT_NODE. Children of the features root also give MODEL_NODE. Anything deeper that
	/// does not sit under a model, such as a child of "FEA input deck", gives CONFIGURATION_NODE.
	/// </summary>
	protected TreeNodeType checkTreeNodeType(TreeNode node)
	{
		if (node.Parent != null) {
			if (node.Parent == this.modelsNode || node.Parent == this.flexBodyFeatNode)
				return TreeNodeType.MODEL_NODE;
			else if (node.Parent.Parent != this.modelsNode)
				return TreeNodeType.CONFIGURATION_NODE;
			else return TreeNodeType.COMPONENT_NODE;
		} else return TreeNodeType.BASE_NODE;
	}

	/// <summary>
	/// Finds a component node by the text of its model and its own text. Only the first model whose
	/// text matches is searched. The method returns null when the model or the component is
	/// missing.
	/// </summary>
	protected TreeNode getComponentNode(string modelName, string compName)
	{
		TreeNode node = null;
		IEnumerator modelEnum;
		IEnumerator componentEnum;
		modelEnum = modelsNode.Nodes.GetEnumerator();
		while (modelEnum.MoveNext())
		{
			TreeNode modelNode = (TreeNode)modelEnum.Current;
			if (modelNode.Text == modelName)
			{
				componentEnum = modelNode.Nodes.GetEnumerator();
				while (componentEnum.MoveNext())
				{
					TreeNode componentNode = (TreeNode)componentEnum.Current;
					if (componentNode.Text == compName)
					{
						node = componentNode;
						break;
					}
				}
				// Stops after the first matching model whether or not the component was found, so
				// a second model with the same name is never searched.
				break;
			}
		}
		return node;
	}

	/// <summary>
	/// Painting is left to the native renderer; the PaintEventArgs Graphics is not used.
	/// </summary>
	protected override void onOpenGLPanelPaint(object sender, PaintEventArgs e)
	{
		Module1.redraw(graphics);
	}

	/// <summary>
	/// Opens one file with the .fbprep filter; a cancelled dialog leaves the session as it was.
	/// </summary>
	protected override void OnOpenSession(object sender, EventArgs e)
	{
		this.openFileDialog2.Filter = "Fbprep File |*.fbprep|All File|*.*";
		this.openFileDialog2.Multiselect = false;
		if (openFileDialog2.ShowDialog() == DialogResult.OK)
		{
			OpenFbprepFile(openFileDialog2.FileName);
		}
	}

	protected override void FormResize(object sender, EventArgs e)
	{
		// Layout is updated on every resize step. The redraw below is held back during a drag and
		// while the tree does not exist yet.
		Resize_all();

		// details see: resize_begin and resize_end function
		if (!resizing && treeView1 != null)
		{
			Module1.redraw(graphics);
		}
	}

	/// <summary>
	/// The wheel delta and the pointer position go straight to Module1.zoom, so zooming centres on
	/// the point under the pointer.
	/// </summary>
	protected override void openglPanel_MouseWheel(object sender, MouseEventArgs e)
	{
		Module1.zoom(graphics, e.Delta, e.X, e.Y);
		Module1.redraw(graphics);
	}

	protected override void openglPanel_MouseEnter(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Clears the drag flag and redraws once, making up for the redraws FormResize skipped while
	/// the drag went on.
	/// </summary>
	protected override void resize_end(object sender, EventArgs e)
	{
		resizing = false;

		Module1.redraw(this.graphics);
	}
	protected override void resize_begin(object sender, EventArgs e)
	{
		resizing = true;
	}

	/// <summary>
	/// Acts only when the release position matches the stored mouseX/mouseY on both axes. The
	/// press-to-release motion of a drag is therefore not taken as a click.
	/// </summary>
	protected override void mainMouseClick(object sender, MouseEventArgs e)
	{
		if (mouseX == e.X && mouseY == e.Y)
		{
			if (e.Button == MouseButtons.Left) {
				// Left clicks dispatch on the current mode. In SELECT_NOTHING the click only
				// resets the cursor.
				switch (glPanelState) {
				case graphicPanelStates.SELECT_NOTHING:
					openglPanel.Cursor = Cursors.Default;
					break;
				case graphicPanelStates.SELECT_COMPONENTS:
					SelectComponent(e);
					break;
				case graphicPanelStates.SHOW_HIDE_COMPONENT:
					HideComponent(e);
					break;
				case graphicPanelStates.ISOLATE_COMPONENT:
					IsolateComponent(e);
					break;
				case graphicPanelStates.SELECT_NODE_FOR_SHOWING_NODEID:
					selectNode(e);
					break;
				}
			}
			// Right clicks act only while selecting or showing and hiding components; in the
			// isolate and node-ID modes they do nothing.
			if (e.Button == MouseButtons.Right)
			{
				switch (glPanelState) {
				case graphicPanelStates.SELECT_COMPONENTS:
					SelectComponent(e);
					break;
				case graphicPanelStates.SHOW_HIDE_COMPONENT:
					HideComponent(e);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Each rotate button also becomes the face and default item of the combo button, so the combo
	/// repeats the last direction used. Every step turns by 0.1309 × 2 = 0.2618 about axis 0, 1 or
	/// 2 in the units rotate takes.
	/// </summary>
	protected override void OnRotatePosX(object sender, EventArgs e)
	{
		toolStripButtonComboRotation.Image = toolStripButtonRotatePosX.Image;
		toolStripButtonComboRotation.DefaultItem = toolStripButtonRotatePosX;
		this.rotate(0.1309f * 2.0f, 0);
	}
	protected override void OnRotateNegX(object sender, EventArgs e)
	{
		toolStripButtonComboRotation.Image = toolStripButtonRotateNegX.Image;
		toolStripButtonComboRotation.DefaultItem = toolStripButtonRotateNegX;
		this.rotate(-0.1309f * 2.0f, 0);
	}
	protected override void OnRotatePosY(object sender, EventArgs e)
	{
		toolStripButtonComboRotation.Image = toolStripButtonRotatePosY.Image;
		toolStripButtonComboRotation.DefaultItem = toolStripButtonRotatePosY;
		this.rotate(0.1309f * 2.0f, 1);
	}
	protected override void OnRotateNegY(object sender, EventArgs e)
	{
		toolStripButtonComboRotation.Image = toolStripButtonRotateNegY.Image;
		toolStripButtonComboRotation.DefaultItem = toolStripButtonRotateNegY;
		this.rotate(-0.1309f * 2.0f, 1);
	}
	protected override void OnRotatePosZ(object sender, EventArgs e)
	{
		toolStripButtonComboRotation.Image = toolStripButtonRotatePosZ.Image;
		toolStripButtonComboRotation.DefaultItem = toolStripButtonRotatePosZ;
		this.rotate(-0.1309f * 2.0f, 2);
	}
	protected override void OnRotateNegZ(object sender, EventArgs e)
	{
		toolStripButtonComboRotation.Image = toolStripButtonRotateNegZ.Image;
		toolStripButtonComboRotation.DefaultItem = toolStripButtonRotateNegZ;
		this.rotate(0.1309f * 2.0f, 2);
	}

	/// <summary>
	/// Same as FormResize: layout is updated at once and the redraw is skipped while a window
	/// resize is in progress.
	/// </summary>
	protected override void splitter1_moved(object sender, SplitterEventArgs e)
	{
		Resize_all();

		// details see: resize_begin and resize_end function
		if (!resizing && treeView1 != null)
		{
			Module1.redraw(graphics);
		}
	}

	/// <summary>
	/// Only updates the layout; this splitter move triggers no redraw.
	/// </summary>
	protected override void splitter2_moved(object sender, SplitterEventArgs e)
	{
		Resize_all();
	}

	/// <summary>
	/// The four face and edge handlers pass on/off to Toggle_faces or Toggle_edges for the whole
	/// view.
	/// </summary>
	protected override void all_faces_on(object sender, EventArgs e)
	{
		this.Toggle_faces(true);
	}
	protected override void all_faces_off(object sender, EventArgs e)
	{
		this.Toggle_faces(false);
	}
	protected override void all_edges_on(object sender, EventArgs e)
	{
		this.Toggle_edges(true);
	}
	protected override void all_edges_off(object sender, EventArgs e)
	{
		this.Toggle_edges(false);
	}
	/// <summary>
	/// Only shows a notice; the application has no smoothing switch of its own.
	/// </summary>
	protected override void toggle_line_smoothing(object sender, EventArgs e)
	{
		System.Windows.Forms.MessageBox.Show(this, "Line and face smoothing can be set in the graphics card settings.",
			"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	/// <summary>
	/// The dialog and its logo are created on the first request and reused afterwards, so the image
	/// file is read once per run.
	/// </summary>
	protected override void OnAboutToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (aboutDialog == null) {
			// The path is joined by plain concatenation, so getExecutablePath has to return a
			// value that ends in a separator for "Arts/..." to resolve.
			this.ralravelLogo = new System.Drawing.Bitmap(Module1.getExecutablePath() + "Arts/ralravel_logo.png");
			this.aboutDialog = new AboutDialog();
			this.aboutDialog.pictureBox1.Image = this.ralravelLogo;
		}
		aboutDialog.ShowDialog();
	}

	protected override void OnKeyPressed(object sender, KeyPressEventArgs e) { }

	protected override void onFormMove(object sender, EventArgs e) { }

	protected override void FormVisibilityChanged(object sender, EventArgs e) { }

	/// <summary>
	/// Close raises the form closing events, so any handler hooked to them still runs.
	/// </summary>
	protected override void Exit(object sender, EventArgs e)
	{
		Close();
	}

	protected override void textBox1_TextChanged(object sender, EventArgs e)
	{
	}

	public void hideEditingPanels() {
	}

	protected override void OnPinButtonClick(object sender, EventArgs e) {
		fbprepMode = 1;
	}

	/// <summary>
	/// Passes ±120, one wheel notch in MouseEventArgs.Delta units, at the panel centre. A button
	/// press therefore acts like one wheel step aimed at the middle of the view; zoom in uses −120
	/// and zoom out uses +120.
	/// </summary>
	protected override void OnZoomInButtonClick(object sender, EventArgs e)
	{
		Module1.zoom(graphics, -120.0f, openglPanel.Width / 2, openglPanel.Height / 2);
		Module1.redraw(this.graphics);
	}

	protected override void OnZoomOutButtonClick(object sender, EventArgs e)
	{
		Module1.zoom(graphics, 120.0f, openglPanel.Width / 2, openglPanel.Height / 2);
		Module1.redraw(this.graphics);
	}
	protected override void OnMassButtonClick(object sender, EventArgs e) {
		fbprepMode = 4;
	}

	protected override void Test_Click(object sender, EventArgs e)
	{
	}

	protected override void OnPinModeChange(object sender, EventArgs e) {
	}

	/// <summary>
	/// Sets a node check state from its children, working bottom-up. Children that have children of
	/// their own are settled first. A node ends up checked if any direct child is checked and
	/// unchecked otherwise. For example, a model with components A unchecked and B checked ends up
	/// checked; with both unchecked it ends up unchecked.
	/// </summary>
	protected virtual void CheckChildNodes_State(TreeNode treeNode)
	{
		bool isChecked = false;

		IEnumerator childEnum;
		childEnum = treeNode.Nodes.GetEnumerator();
		if (childEnum.MoveNext()) {
			do
			{
				TreeNode childNode = (TreeNode)childEnum.Current;

				if (childNode.Nodes.Count > 0) {
					CheckChildNodes_State(childNode);
				}

				// Keeps a true once any child is checked, so the loop computes a plain OR over the
				// children.
				isChecked = (childNode.Checked) ? true : isChecked;

			} while (childEnum.MoveNext());

			if (isChecked) {
				treeNode.Checked = true;
			} else {
				treeNode.Checked = false;
			}

		} else {
			// Only the node passed from the outside can reach this branch, because the recursion
			// skips childless children. A model with no components is therefore always unchecked.
			treeNode.Checked = false;
		}
	}

	/// <summary>
	/// Sets every node below treeNode to nodeChecked. Only leaves are passed to showModelAndComps,
	/// so the view updates per component and never per intermediate node. treeNode keeps its own
	/// check state.
	/// </summary>
	protected void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
	{
		IEnumerator childEnum;
		childEnum = treeNode.Nodes.GetEnumerator();
		if (childEnum.MoveNext())
		{
			do
			{
				TreeNode childNode = (TreeNode)childEnum.Current;
				childNode.Checked = nodeChecked;

				if (childNode.Nodes.Count > 0)
				{
					// recursive;
					CheckAllChildNodes(childNode, nodeChecked);
				}
				else
				{
					this.showModelAndComps(childNode);
				}

			} while (childEnum.MoveNext());
		}
	}

	/// <summary>
	/// Validates a rename before it is committed. A null Label means the edit produced no new text,
	/// and the node is left as it was. An empty label or one with any of @ $ # ! , ' cancels the
	/// edit and reopens it, so the user stays in edit mode until the text is valid.
	/// </summary>
	protected override void treeView1_NodeLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		if (e.Label != null) {
			if (e.Label.Length > 0) {
				if (e.Label.IndexOfAny(new char[] { '@', '$', '#', '!', ',', '\'' }) == -1) {
					// Commits the typed label before the model or component rename runs. A failed
					// rename below then cancels the edit and reopens it.
					e.Node.EndEdit(false);

					// The feature check uses clickedNode and not e.Node, so it relies on the edit
					// having started from the node the tree click recorded.
					if (clickedNode.Parent == flexBodyFeatNode) {
						renameFbprepFeatureNode(e);
					}

					if (checkTreeNodeType(e.Node) == TreeNodeType.MODEL_NODE) {
						// renameModel and renameComponent return false when the name already
						// exists. The edit is then cancelled, which keeps the old text, and
						// reopened.
						if (!renameModel(e.Node.Text, e.Label)) {
							e.CancelEdit = true;
							MessageBox.Show("Model name already exists!", "Information");
							e.Node.BeginEdit();
						}
					}
					else if (checkTreeNodeType(e.Node) == TreeNodeType.COMPONENT_NODE) {
						if (!renameComponent(e.Node.Parent.Text, e.Node.Text, e.Label)) {
							e.CancelEdit = true;
							MessageBox.Show("Component name already exists!\n", "Information");
							e.Node.BeginEdit();
						}
					}
				} else {
					e.CancelEdit = true;
					MessageBox.Show("Invalid entry.\nThe invalid characters include: @ # $ ! , '", "Information");
					e.Node.BeginEdit();
				}
			}
			else {
				e.CancelEdit = true;
				e.Node.BeginEdit();
			}
		}
	}

	/// <summary>
	/// Records the hit node, then walks up its ancestors to find whether it sits under Models or
	/// under FBPrep Features. A right click then opens the matching context menu at the pointer.
	/// </summary>
	protected override void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		TreeNode ancestor;
		bool isModelNode = false;
		bool isFbFeatNode = false;
		TreeNode hitNode;
		hitNode = this.treeView1.GetNodeAt(e.X, e.Y);

		clickedNode = hitNode;
		ancestor = hitNode;

		if (ancestor != null) {
			while (ancestor != null) {
				if (ancestor == this.modelsNode) {
					isModelNode = true;
					break;
				}
				else if (ancestor == this.flexBodyFeatNode) {
					isFbFeatNode = true;
					break;
				}
				else ancestor = ancestor.Parent;
			}
		}

		// The hit range starts 24 pixels left of the label bounds, so a right click on the area
		// just before the text still counts as a click on the node.
		if (e.Button == MouseButtons.Right && clickedNode != null && (e.X >= clickedNode.Bounds.X - 24
																	 && e.X < clickedNode.Bounds.Right))
		{
			// Any node under Models except the Models root gets the node menu.
			if (isModelNode && clickedNode.Parent != null) {
				System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
				node_context_menu.Show(this.treeView1, p);
			}
			else if (isFbFeatNode) {
				// The node whose text equals that of the first child of the features root only
				// offers Edit. The match is by text, so a feature renamed to the same text would
				// get this reduced menu too.
				if (clickedNode.Text == (this.flexBodyFeatNode.Nodes[0]).Text) {
					fbToolStripMenuItem_Edit.Enabled = true;
					fbToolStripMenuItem_Delete.Enabled = false;
					fbToolStripMenuItem_Duplicate.Enabled = false;
					fbToolStripMenuItem_Rename.Enabled = false;
					fbToolStripMenuItem_ImportFeature.Visible = false;
					fbToolStripMenuItem_ExportFeature.Visible = false;
					toolStripSeparatorFbprep2.Visible = false;
					fbToolStripSeparatorActiveFeature.Visible = false;
					fbToolStripMenuItem_ActiveFeature.Visible = false;
					fbToolStripMenuItem_ActiveAllFeatures.Visible = false;
					fbToolStripMenuItem_DeactiveFeature.Visible = false;
					fbToolStripMenuItem_DeavtiveAllFeatures.Visible = false;
					fbToolStripMenuItem_SwapActiveAllFeatures.Visible = false;
				} else
				if (clickedNode.Parent == null) {
					fbToolStripMenuItem_Edit.Enabled = false;
					fbToolStripMenuItem_Delete.Enabled = false;
					fbToolStripMenuItem_Rename.Enabled = false;
					fbToolStripMenuItem_Duplicate.Enabled = false;
					fbToolStripMenuItem_ImportFeature.Visible = false;
					fbToolStripMenuItem_ExportFeature.Visible = false;
					toolStripSeparatorFbprep2.Visible = false;
					fbToolStripSeparatorActiveFeature.Visible = false;
					fbToolStripMenuItem_ActiveFeature.Visible = false;
					fbToolStripMenuItem_ActiveAllFeatures.Visible = false;
					fbToolStripMenuItem_DeactiveFeature.Visible = false;
					fbToolStripMenuItem_DeavtiveAllFeatures.Visible = false;
					fbToolStripMenuItem_SwapActiveAllFeatures.Visible = false;
				} else {
					fbToolStripMenuItem_Edit.Enabled = true;
					fbToolStripMenuItem_Delete.Enabled = true;
					fbToolStripMenuItem_Rename.Enabled = true;
					fbToolStripMenuItem_Rename.Enabled = true;
					fbToolStripMenuItem_ImportFeature.Visible = false;
					fbToolStripMenuItem_ExportFeature.Visible = false;
					toolStripSeparatorFbprep2.Visible = false;
					fbToolStripSeparatorActiveFeature.Visible = true;
					fbToolStripMenuItem_ActiveFeature.Visible = true;
					fbToolStripMenuItem_ActiveAllFeatures.Visible = true;
					fbToolStripMenuItem_DeactiveFeature.Visible = true;
					fbToolStripMenuItem_DeavtiveAllFeatures.Visible = true;
					fbToolStripMenuItem_SwapActiveAllFeatures.Visible = true;

					// Temporary nodes, cut planes and the two mass-graphic types cannot be
					// duplicated; every other type can.
					FBPrepFeatureTypes type = Module1.getFeatType(fb, this.clickedNode.Text);
					if (type != FBPrepFeatureTypes.TEMPORARY_NODE &&
						type != FBPrepFeatureTypes.CUT_PLANE &&
						type != FBPrepFeatureTypes.MASS_GRAPHIC &&
						type != FBPrepFeatureTypes.SUSP_MASS_GRAPHIC)
					{
						fbToolStripMenuItem_Duplicate.Enabled = true;
					}
					else
					{
						fbToolStripMenuItem_Duplicate.Enabled = false;
					}
				}
				System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
				fbFeatContextMenu.Show(this.treeView1, p);
			} else if (e.X > clickedNode.Bounds.Right) {
				System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
				treeview_menu.Show(this.treeView1, p);
			}
		}
	}

	/// <summary>
	/// A double click on any node under FBPrep Features, including the root and the input-deck
	/// node, opens it in editFeature. Nodes under Models are ignored.
	/// </summary>
	protected override void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
	{
		TreeNode ancestor;
		TreeNode hitNode;
		hitNode = this.treeView1.GetNodeAt(e.Location);

		ancestor = hitNode;
		if (ancestor != null) {
			while (ancestor != null) {
				if (ancestor == this.flexBodyFeatNode) {
					editFeature(hitNode);
					break;
				}
				ancestor = ancestor.Parent;
			}
		}
	}

	/// <summary>
	/// Each display menu item passes its own DisplayType to setDisplayType; only the mode differs
	/// between these handlers.
	/// </summary>
	protected override void faces_and_lines_func(object sender, EventArgs e)
	{
		this.setDisplayType(DisplayType.DISPLAY_FACE_LINES);
	}
	protected override void lines_only_func(object sender, EventArgs e)
	{
		this.setDisplayType(DisplayType.DISPLAY_LINES);
	}
	protected override void feature_lines_and_faces_func(object sender, EventArgs e)
	{
		this.setDisplayType(DisplayType.DISPLAY_FEATURE_FaceLine);
	}
	protected override void faces_only_func(object sender, EventArgs e)
	{
		this.setDisplayType(DisplayType.DISPLAY_FACES);
	}
	/// <summary>
	/// The dialog is modal. The icons of the selected nodes are refreshed only after it closes, so
	/// they pick up whatever it changed.
	/// </summary>
	protected override void transparent_func(object sender, EventArgs e)
	{
		transparentDialog.ShowDialog();
		updateSelectedTreeNodeIcons();
	}

	/// <summary>
	/// The new color is applied only when the dialog returns OK; setDisplayType works with
	/// CHANGE_COLOR after the color dialog has been read.
	/// </summary>
	protected override void change_Color(object sender, EventArgs e)
	{
		if (colorDialog1.ShowDialog() == DialogResult.OK) {
			setDisplayType(DisplayType.CHANGE_COLOR);
		}
	}

	protected override void OnStatusTextChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// The window is created once. The fields are copied into it before it is shown and read back
	/// after it closes, so a cancel on the window still goes through getSettings.
	/// </summary>
	protected override void settingToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (this.settingsWindow == null) {
			this.settingsWindow = new SettingsWindow();
		}
		this.setSettings();
		settingsWindow.ShowDialog();
		this.getSettings();
	}
	protected override void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
	{
		treeView1.ExpandAll();
	}
	protected override void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
	{
		treeView1.CollapseAll();
	}
	/// <summary>
	/// Checks and shows each selected model (all its components) or component. Other node types in
	/// the selection are skipped. The checks of the models are then rebuilt from their children.
	/// </summary>
	protected override void showToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (this.treeView1.SelectedNodes.Count > 0) {
			foreach (TreeNode selectedNode in this.treeView1.SelectedNodes) {
				if (checkTreeNodeType(selectedNode) == TreeNodeType.MODEL_NODE) {
					CheckAllChildNodes(selectedNode, true);
				}
				else if (checkTreeNodeType(selectedNode) == TreeNodeType.COMPONENT_NODE) {
					selectedNode.Checked = true;
					showModelAndComps(selectedNode);
				}

				// to adjust if all model Checkbox is false due to children have been unchecked...
				int modelNodesCount = this.treeView1.Nodes[0].Nodes.Count;
				if (modelNodesCount > 0) {
					for (int imodelNode = 0; imodelNode < modelNodesCount; imodelNode++) {
						CheckChildNodes_State(this.treeView1.Nodes[0].Nodes[imodelNode]);
					}
				}
			}
		}
		Module1.redraw(this.graphics);
	}
	/// <summary>
	/// Same as show, with every check set to false. Here the model checks are rebuilt once after
	/// the whole selection.
	/// </summary>
	protected override void hideToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (this.treeView1.SelectedNodes.Count > 0) {
			foreach (TreeNode selectedNode in this.treeView1.SelectedNodes) {
				if (checkTreeNodeType(selectedNode) == TreeNodeType.MODEL_NODE) {
					CheckAllChildNodes(selectedNode, false);
				}
				else if (checkTreeNodeType(selectedNode) == TreeNodeType.COMPONENT_NODE) {
					selectedNode.Checked = false;
					showModelAndComps(selectedNode);
				}
			}
			// to adjust if all model Checkbox is false due to children have been unchecked...
			int modelNodesCount = this.treeView1.Nodes[0].Nodes.Count;
			if (modelNodesCount > 0) {
				for (int imodelNode = 0; imodelNode < modelNodesCount; imodelNode++) {
					CheckChildNodes_State(this.treeView1.Nodes[0].Nodes[imodelNode]);
				}
			}
		}
		Module1.redraw(this.graphics);
	}

	/// <summary>
	/// Renames the first selected node. SetSelectedNode makes it the single selection before the
	/// label editor opens.
	/// </summary>
	protected override void renameToolStripMenuItem_Click(object sender, EventArgs e)
	{
		TreeNode selectedNode = this.treeView1.SelectedNodes[0];
		this.treeView1.SetSelectedNode(selectedNode);
		selectedNode.BeginEdit();
	}

	/// <summary>
	/// Hides every component, then shows only the selected models and components. All feature nodes
	/// are hidden too, so only the chosen parts stay in view.
	/// </summary>
	protected override void isolateToolStripMenuItem_Click(object sender, EventArgs e)
	{
		if (this.treeView1.SelectedNodes.Count > 0) {
			// Starts from an empty view. Without this step components shown before the isolate
			// would stay visible.
			CheckAllChildNodes(this.treeView1.Nodes[0], false);

			foreach (TreeNode selectedNode in this.treeView1.SelectedNodes) {

				if (checkTreeNodeType(selectedNode) == TreeNodeType.MODEL_NODE) {
					CheckAllChildNodes(selectedNode, true);
				}
				else if (checkTreeNodeType(selectedNode) == TreeNodeType.COMPONENT_NODE) {
					selectedNode.Checked = true;
					showModelAndComps(selectedNode);
				}
			}

			// to adjust if all model Checkbox is false due to children have been unchecked...
			int modelNodesCount = this.treeView1.Nodes[0].Nodes.Count;
			if (modelNodesCount > 0) {
				for (int imodelNode = 0; imodelNode < modelNodesCount; imodelNode++) {
					CheckChildNodes_State(this.treeView1.Nodes[0].Nodes[imodelNode]);
				}
			}

			// Every child of the features root, the input-deck node included, goes through
			// setFeatureDisplay with false.
			foreach (TreeNode fbFeatNode in this.flexBodyFeatNode.Nodes) {
				setFeatureDisplay(fbFeatNode, false);
			}
		}
		Module1.redraw(this.graphics);
	}

	/// <summary>
	/// Walks the two levels under the models root and refreshes the icon of every component. Models
	/// and deeper nodes are not touched.
	/// </summary>
	protected virtual void updateAllTreeNodeIcons() {
		IEnumerator modelEnum;
		modelEnum = this.treeView1.Nodes[0].Nodes.GetEnumerator();
		if (modelEnum.MoveNext()) {
			do {
				TreeNode modelNode;
				modelNode = (TreeNode)modelEnum.Current;

				IEnumerator componentEnum;
				componentEnum = modelNode.Nodes.GetEnumerator();
				if (componentEnum.MoveNext()) {
					do {
						TreeNode componentNode;
						componentNode = (TreeNode)componentEnum.Current;

						this.setComponentTreeNodeIcon(componentNode);
					} while (componentEnum.MoveNext());
				}
			} while (modelEnum.MoveNext());
		}
	}

	/// <summary>
	/// For each selected model refreshes all its components; for each selected component refreshes
	/// just that one. Other node types are skipped.
	/// </summary>
	protected virtual void updateSelectedTreeNodeIcons() {
		if (this.treeView1.SelectedNodes.Count > 0) {

			foreach (TreeNode selectedNode in this.treeView1.SelectedNodes) {
				if (checkTreeNodeType(selectedNode) == TreeNodeType.MODEL_NODE) {
					IEnumerator componentEnum;
					componentEnum = selectedNode.Nodes.GetEnumerator();
					if (componentEnum.MoveNext()) {
						do {
							TreeNode componentNode;
							componentNode = (TreeNode)componentEnum.Current;

							this.setComponentTreeNodeIcon(componentNode);
						} while (componentEnum.MoveNext());
					}
				}
				else if (checkTreeNodeType(selectedNode) == TreeNodeType.COMPONENT_NODE) {
					this.setComponentTreeNodeIcon(selectedNode);
				}
			}
		}
	}

	/// <summary>
	/// Leaves exactly this button checked, given that UncheckAllButton cleared the one checked
	/// before.
	/// </summary>
	protected void checkOnlyButton(ToolStripButton button)
	{
		UncheckAllButton();
		button.Checked = true;
	}

	/// <summary>
	/// Works on clickedNode, which the right click that opened the feature menu just recorded.
	/// </summary>
	protected override void fbToolStripMenuItemRename_Click(object sender, EventArgs e)
	{
		TreeNode selectedNode = clickedNode;
		this.treeView1.SetSelectedNode(selectedNode);
		selectedNode.BeginEdit();
	}

	protected override void fbToolStripMenuItemEdit_Click(object sender, EventArgs e)
	{
		this.editFeature(clickedNode);
	}

	/// <summary>
	/// Imports features from a .fbprep file or from an archive. When features already exist the
	/// user must confirm, because the import discards them.
	/// </summary>
	protected override void fbToolStripMenuItem_ImportFeatures_Click(object sender, EventArgs e)
	{
		this.openFileDialog3.FileName = "";
		this.openFileDialog3.AddExtension = false;
		this.openFileDialog3.Title = "Import FBPrep Features";
		this.openFileDialog3.Filter = "Fbprep file|*.fbprep|Model file with archive|*.*";
		if (openFileDialog3.ShowDialog() == DialogResult.OK)
		{
			// Asked only when features exist; any answer but No continues.
			if (hasFeatureData() == false || MessageBox.Show("This operation will discard all features data.\r\nContinue?",
				"Rapid Connect", MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) != DialogResult.No)
			{
				this.flexBodyFeatNode.Collapse();
				// Lets the collapse repaint before the import, which can take a while.
				System.Windows.Forms.Application.DoEvents();
				// The file type comes from the text after the last dot, matched case-sensitively.
				// "a.fbprep" goes to the fbprep import; "a.FBPREP" or a name with no dot goes to
				// the archive import.
				string[] nameParts = this.openFileDialog3.FileName.Split('.');
				if (nameParts[nameParts.Length - 1] == "fbprep") { importFeatureFromFbprep(this.openFileDialog3.FileName); }
				else importFeatureFromArchive(this.openFileDialog3.FileName);
			}
		}
	}

	/// <summary>
	/// Acts on every selected node, then redraws once at the end.
	/// </summary>
	protected override void OnActivateFeature(object sender, EventArgs e) {
		foreach (TreeNode node in this.treeView1.SelectedNodes)
			SetFeatureActiveState(node, true);
		Module1.redraw(this.graphics);
	}

	protected override void OnDeactivateFeature(object sender, EventArgs e) {
		foreach (TreeNode node in this.treeView1.SelectedNodes)
			SetFeatureActiveState(node, false);
		Module1.redraw(this.graphics);
	}

	/// <summary>
	/// Starts at index 1, so the input-deck node at index 0 is never activated or deactivated.
	/// </summary>
	protected override void OnActivateAllFeatures(object sender, EventArgs e) {
		for (int i = 1; i < this.flexBodyFeatNode.Nodes.Count; i++) {
			TreeNode node = this.flexBodyFeatNode.Nodes[i];
			SetFeatureActiveState(node, true);
		}
		Module1.redraw(this.graphics);
	}

	protected override void OnDeactivateAllFeatures(object sender, EventArgs e) {
		for (int i = 1; i < this.flexBodyFeatNode.Nodes.Count; i++) {
			TreeNode node = this.flexBodyFeatNode.Nodes[i];
			SetFeatureActiveState(node, false);
		}
		Module1.redraw(this.graphics);
	}

	protected override void openglPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
		if (e.KeyData == Keys.F) {
			OnFitToScreen(sender, e);
		}
		else if (e.KeyData == Keys.S) {
			OnSelectComponent(sender, e);
		}
		else if (e.KeyData == Keys.D) {
			OnShowHideComponent(sender, e);
		}
		else if (e.KeyData == Keys.I) {
			OnIsolateComponent(sender, e);
		}
		else if (e.KeyData == Keys.R) {
			repeatLastButtonSelected();
		}
		this.openglPanel.Focus();
	}

	/// <summary>
	/// Index 0 shows every checked option at once and lets a click toggle the check. Index 1 shows
	/// only the option selected in the list, and a click only selects. Layout is held back while
	/// the panels change.
	/// </summary>
	protected override void mdShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.ModelPanel.SuspendLayout();

		switch (mdShowOptionComboBox.SelectedIndex)
		{
		case 0:
			mdCheckedListBox.CheckOnClick = true;
			mdHideAllOptions();
			mdShowCheckedOptions();
			break;
		case 1:
			mdCheckedListBox.CheckOnClick = false;
			mdHideAllOptions();
			mdShowSingleOption(mdCheckedListBox.SelectedIndex);
			break;
		}

		this.ModelPanel.ResumeLayout(false);
		this.ModelPanel.PerformLayout();
	}

	/// <summary>
	/// Follows the list selection in single mode; in checked mode it reapplies the checked set.
	/// </summary>
	protected override void mdCheckedListBox_SelectedIndexChange(object sender, EventArgs e)
	{
		if (this.mdShowOptionComboBox.SelectedIndex == 1) {
			mdHideAllOptions();
			mdShowSingleOption(mdCheckedListBox.SelectedIndex);
		}
		else if (this.mdShowOptionComboBox.SelectedIndex == 0) {
			mdShowCheckedOptions();
		}
	}

	/// <summary>
	/// In checked mode the visibility follows the checks; in single mode only the selected option
	/// stays visible.
	/// </summary>
	protected override void precCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.CleanPanel.SuspendLayout();

		switch (precShowOptionComboBox.SelectedIndex)
		{
		case 0:
			precShowCheckedOption();
			break;
		case 1:
			precHideAllOptions();
			precShowSingleOption(precCheckedListBox.SelectedIndex);
			break;
		}

		this.CleanPanel.ResumeLayout(false);
		this.CleanPanel.PerformLayout();
	}

	/// <summary>
	/// Hides every option first, so switching modes never leaves panels from the other mode
	/// visible.
	/// </summary>
	protected override void precShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.CleanPanel.SuspendLayout();
		precHideAllOptions();

		switch (precShowOptionComboBox.SelectedIndex)
		{
		case 0:
			precCheckedListBox.CheckOnClick = true;
			precShowCheckedOption();
			break;
		case 1:
			precCheckedListBox.CheckOnClick = false;
			precShowSingleOption(precCheckedListBox.SelectedIndex);
			break;
		}

		this.CleanPanel.ResumeLayout(false);
		this.CleanPanel.PerformLayout();
	}

	/// <summary>
	/// The five options map in order to list items 0 to 4; precShowSingleOption and
	/// precShowCheckedOption use the same order.
	/// </summary>
	protected override void precHideAllOptions() {
		this.precMaxThick.Visible = false;
		this.precYoung.Visible = false;
		this.precPoisson.Visible = false;
		this.precDensity.Visible = false;
		this.precMatList.Visible = false;
	}

	/// <summary>
	/// An index outside 0 to 4, such as −1 when nothing is selected, matches no case, so all
	/// options stay hidden after precHideAllOptions.
	/// </summary>
	protected override void precShowSingleOption(int idx) {
		switch (idx) {
		case 0: this.precMaxThick.Visible = true; break;
		case 1: this.precYoung.Visible = true; break;
		case 2: this.precPoisson.Visible = true; break;
		case 3: this.precDensity.Visible = true; break;
		case 4: this.precMatList.Visible = true; break;
		}
	}
	protected override void precShowCheckedOption() {
		this.precMaxThick.Visible = this.precCheckedListBox.GetItemChecked(0);
		this.precYoung.Visible = this.precCheckedListBox.GetItemChecked(1);
		this.precPoisson.Visible = this.precCheckedListBox.GetItemChecked(2);
		this.precDensity.Visible = this.precCheckedListBox.GetItemChecked(3);
		this.precMatList.Visible = this.precCheckedListBox.GetItemChecked(4);
	}

	// suports panel
	protected override void mdSupportsDatagridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		// Only column 0 enables the node-selection button; a press in any other column disables
		// it.
		mdSupportsNode1.Enabled = e.ColumnIndex == 0;
	}

	// pin
	protected override void pinRadiusRadioButton1_CheckedChanged(object sender, EventArgs e)
	{
		// Each radius radio button shows its own panel when checked and hides it when unchecked,
		// because both buttons raise CheckedChanged on every change.
		pinConstRadGrid.Visible = pinRadiusRadioButton1.Checked;
	}
	protected override void pinRadiusRadioButton2_CheckedChanged(object sender, EventArgs e)
	{
		pinRadiusCurveTableLayoutPanel.Visible = pinRadiusRadioButton2.Checked;
	}
	protected override void pinConstRadiusValueButton_Click(object sender, EventArgs e)
	{
		// Aims the next pick at the constant-radius text box.
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.pinConstRadiusValueTextbox;
	}

	protected override void pinDataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		this.pinRadiusGrid4.SuspendLayout();
		// Column 3 shows the two-button grid, columns 0 to 2 show the three-button grid, and any
		// other column, or the row header at −1, hides both.
		this.pinRadius2BtnGrid.Visible = e.ColumnIndex == 3;
		this.pinRadius3BtnGrid.Visible = (e.ColumnIndex == 0 || e.ColumnIndex == 1 || e.ColumnIndex == 2);
		this.pinRadiusGrid4.ResumeLayout();
		this.pinRadiusGrid4.PerformLayout();

		// A header click gives RowIndex −1, which highlightGridRowPoint ignores.
		highlightGridRowPoint(this.pinDataGridView1, e.RowIndex);
	}

	protected override void pinRadiusCurveButton_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
	}
	protected override void pinRadiusCurveButtonRV_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
	}

	protected override void pinBeamRadBtn_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.pinBeamRadtextBox;
	}

	protected override void pinLengthBtn_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.pinLengthtextBox;
	}

	protected override void pinBoundsButtonN2_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.pinBoundsTextbox1;
	}
	protected override void pinBoundsButtonN2_2_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.pinBoundsTextbox2;
	}

	protected override void pinAngBoundNegButtonN2_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.pinTextBoxNegBound;
	}

	protected override void pinAngBoundPosButtonN2_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.pinTextBoxPosBound;
	}

	protected override void pinAngBoundsButton_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Same checked and single handling as the other option lists, for the pin panel.
	/// </summary>
	protected override void pinCheckedListBox_SelectedIndexChange(object sender, EventArgs e)
	{
		switch (pinShowOptionComboBox.SelectedIndex)
		{
		case 0:
			pinShowCheckedOptions();
			break;
		case 1:
			pinHideAllOption();
			pinShowSinglePanel(pinCheckedListBox.SelectedIndex);
			break;
		}
	}

	/// <summary>
	/// Hides every pin option first, then shows them by mode; CheckOnClick follows the mode.
	/// </summary>
	protected override void pinShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		pinHideAllOption();

		switch (pinShowOptionComboBox.SelectedIndex)
		{
		case 0:
			pinCheckedListBox.CheckOnClick = true;
			pinShowCheckedOptions();
			break;
		case 1:
			pinCheckedListBox.CheckOnClick = false;
			pinShowSinglePanel(pinCheckedListBox.SelectedIndex);
			break;
		}
	}

	/// <summary>
	/// Hides every pin option panel. pinShowSinglePanel and pinShowCheckedOptions show them again
	/// by list index.
	/// </summary>
	protected virtual void pinHideAllOption() {
		this.pinEndNodesPanel.Visible = false;
		this.pinPosPanel.Visible = false;
		this.pinBoundsGroupbox.Visible = false;
		this.pinTolerancePanel.Visible = false;
		this.pinBeamRadPanel.Visible = false;
		this.pinBeamRadPanel.Visible = false;
		this.pinBeamMatPanel.Visible = false;
		this.pinLengthPanel.Visible = false;
		this.pinSpringPanel.Visible = false;
		this.pinLabelStringPanel.Visible = false;
		this.pinAsetPanel.Visible = false;
		this.pinClasetPanel.Visible = false;
		this.pinMinimumPanel.Visible = false;
		this.pinZeroValuePanel.Visible = false;
		this.pinParamSetNameGrid.Visible = false;
		this.pinExportSurfPanel.Visible = false;
		this.pinAngBoundsGroupbox.Visible = false;
	}

	/// <summary>
	/// List items 4 and 15 to 17 have no panel of their own, so selecting them in single mode shows
	/// nothing.
	/// </summary>
	protected virtual void pinShowSinglePanel(int idx) {
		switch (idx) {
		case 0: this.pinEndNodesPanel.Visible = true; break;
		case 1: this.pinPosPanel.Visible = true; break;
		case 2: this.pinBoundsGroupbox.Visible = true; break;
		case 3: this.pinTolerancePanel.Visible = true; break;
		case 4: break;
		case 5: this.pinBeamRadPanel.Visible = true; break;
		case 6: this.pinBeamRadPanel.Visible = true; break;
		case 7: this.pinBeamMatPanel.Visible = true; break;
		case 8: this.pinLengthPanel.Visible = true; break;
		case 9: this.pinSpringPanel.Visible = true; break;
		case 10: this.pinLabelStringPanel.Visible = true; break;
		case 11: this.pinAsetPanel.Visible = true; break;
		case 12: this.pinClasetPanel.Visible = true; break;
		case 13: this.pinMinimumPanel.Visible = true; break;
		case 14: this.pinZeroValuePanel.Visible = true; break;
		case 15: break;
		case 16: break;
		case 17: break;
		case 18: this.pinParamSetNameGrid.Visible = true; break;
		case 19: this.pinExportSurfPanel.Visible = true; break;
		case 20: this.pinAngBoundsGroupbox.Visible = true; break;
		}
	}

	/// <summary>
	/// Shows each pin panel whose list item is checked; items without a panel are skipped.
	/// </summary>
	protected virtual void pinShowCheckedOptions() {
		// Forces checked mode. Setting SelectedIndex raises the combo handler, which hides all
		// panels and calls this method again; the inner call finds index 0 and only sets
		// visibility. Calling this from single mode therefore switches the panel back to checked
		// mode.
		if (pinShowOptionComboBox.SelectedIndex != 0)
			pinShowOptionComboBox.SelectedIndex = 0;
		this.pinEndNodesPanel.Visible = this.pinCheckedListBox.GetItemChecked(0);
		this.pinPosPanel.Visible = this.pinCheckedListBox.GetItemChecked(1);
		this.pinBoundsGroupbox.Visible = this.pinCheckedListBox.GetItemChecked(2);
		this.pinTolerancePanel.Visible = this.pinCheckedListBox.GetItemChecked(3);
		this.pinBeamRadPanel.Visible = this.pinCheckedListBox.GetItemChecked(5);
		this.pinBeamRadPanel.Visible = this.pinCheckedListBox.GetItemChecked(6);
		this.pinBeamMatPanel.Visible = this.pinCheckedListBox.GetItemChecked(7);
		this.pinLengthPanel.Visible = this.pinCheckedListBox.GetItemChecked(8);
		this.pinSpringPanel.Visible = this.pinCheckedListBox.GetItemChecked(9);
		this.pinLabelStringPanel.Visible = this.pinCheckedListBox.GetItemChecked(10);
		this.pinAsetPanel.Visible = this.pinCheckedListBox.GetItemChecked(11);
		this.pinClasetPanel.Visible = this.pinCheckedListBox.GetItemChecked(12);
		this.pinMinimumPanel.Visible = this.pinCheckedListBox.GetItemChecked(13);
		this.pinZeroValuePanel.Visible = this.pinCheckedListBox.GetItemChecked(14);
		this.pinParamSetNameGrid.Visible = this.pinCheckedListBox.GetItemChecked(18);
		this.pinExportSurfPanel.Visible = this.pinCheckedListBox.GetItemChecked(19);
		this.pinAngBoundsGroupbox.Visible = this.pinCheckedListBox.GetItemChecked(20);
	}

	/// <summary>
	/// Keeps some items of the md list in step. isBreak is set before the SetItemChecked calls, so
	/// the nested ItemCheck they raise returns at once and does not cascade. willBeChecked is taken
	/// from the state before the click, because ItemCheck fires before the change.
	/// </summary>
	protected override void mdCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
	{
		// Entry from a nested SetItemChecked: clear the flag and leave, so that change passes
		// through unhandled.
		if (isBreak) { isBreak = false; return; }
		isBreak = true;

		bool willBeChecked = !mdCheckedListBox.GetItemChecked(e.Index);

		switch (e.Index) {
			// Item 14 follows item 6 as long as item 15 is unchecked. Items 6 and 15 share item
			// 14, so unchecking one while the other is checked leaves 14 checked.
			case 6: {
				if (!mdCheckedListBox.GetItemChecked(15))
					mdCheckedListBox.SetItemChecked(14, willBeChecked);
				break;
			}
			// Checking 10 also checks 9; unchecking 10 leaves 9 as it is.
			case 10: {
				if (willBeChecked)
					mdCheckedListBox.SetItemChecked(9, true);
				break;
			}
			case 15: {
				if (!mdCheckedListBox.GetItemChecked(6))
					mdCheckedListBox.SetItemChecked(14, willBeChecked);
				break;
			}
		}
		// Cleared again at the end, because a SetItemChecked that changes nothing may raise no
		// nested event to clear it.
		isBreak = false;
	}

	protected override void pinp_RadiusRadioButton1_CheckedChanged(object sender, EventArgs e)
	{
		pinp_ConstRadGrid.Visible = this.pinp_RadiusRadioButton1.Checked;
	}

	protected override void pinp_RadiusRadioButton2_CheckedChanged(object sender, EventArgs e)
	{
		pinp_RadiusCurveTableLayoutPanel.Visible = this.pinp_RadiusRadioButton2.Checked;
	}

	protected override void pinp_ConstRadiusValueButton_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.pinp_ConstRadiusValueTextbox;
	}

	/// <summary>
	/// Same column rules as the pin grid: column 3 shows the two-button grid, columns 0 to 2 show
	/// the three-button grid.
	/// </summary>
	protected override void pinp_DataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		this.pinp_RadiusGrid4.SuspendLayout();
		this.pinp_Radius2BtnGrid.Visible = e.ColumnIndex == 3;
		this.pinp_Radius3BtnGrid.Visible = (e.ColumnIndex == 0 || e.ColumnIndex == 1 || e.ColumnIndex == 2);
		this.pinp_RadiusGrid4.ResumeLayout();
		this.pinp_RadiusGrid4.PerformLayout();

		highlightGridRowPoint(this.pinp_DataGridView1, e.RowIndex);
	}

	protected override void pinp_RadiusCurveButton_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
	}

	protected override void pinp_RadiusCurveButtonRV_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
	}

	protected override void pinp_ReferenceBtn_Click(object sender, EventArgs e)
	{
	}

	protected override void pinp_AxisBtn_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// A position needs three values, so all three receiving fields are set, one per text box.
	/// </summary>
	protected override void pinp_PosButtonN_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = pinp_PosTextbox1;
		selectionReceivingTextBox2 = pinp_PosTextbox2;
		selectionReceivingTextBox3 = pinp_PosTextbox3;
	}

	protected override void pinp_BeamRadBtn_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = pinp_BeamRadtextBox;
	}

	protected override void pinp_LengthBtn_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = pinp_LengthtextBox;
	}

	protected override void pinp_BoundsButtonN2_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = pinp_BoundsTextbox1;
	}

	protected override void pinp_BoundsButtonN2_2_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = pinp_BoundsTextbox2;
	}

	protected override void pinp_AngBoundNegButtonN2_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = pinp_TextBoxNegBound;
	}

	protected override void pinp_AngBoundPosButtonN2_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = pinp_TextBoxPosBound;
	}

	protected override void pinp_AngBoundsButton_Click(object sender, EventArgs e)
	{
	}

	protected override void pinp_CheckedListBox_SelectedIndexChange(object sender, EventArgs e)
	{
		switch (pinp_ShowOptionComboBox.SelectedIndex)
		{
		case 0:
			pinp_ShowCheckedOptions();
			break;
		case 1:
			pinp_HideAllOption();
			pinp_ShowSinglePanel(pinp_CheckedListBox.SelectedIndex);
			break;
		}
	}

	/// <summary>
	/// Uses the same isBreak guard as mdCheckedListBox_ItemCheck: the nested ItemCheck raised by
	/// SetItemChecked is swallowed, and willBeChecked is the state the clicked item is about to
	/// take.
	/// </summary>
	protected override void pinp_CheckedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
	{
		if (isBreak) { isBreak = false; return; }
		isBreak = true;

		bool willBeChecked = !pinp_CheckedListBox.GetItemChecked(e.Index);

		switch (e.Index) {
			// Items 0 and 8 are kept equal. The nested event for 8 is swallowed, so it does not
			// flip 0 back.
			case 0: {
				pinp_CheckedListBox.SetItemChecked(8, willBeChecked);
				break; }
			// Items 6 and 7 move together. An empty beam radius is then filled from the constant
			// radius, so the first check copies the current value across.
			case 6: {
				pinp_CheckedListBox.SetItemChecked(7, willBeChecked);
				if (pinp_BeamRadtextBox.Text == "")
					pinp_BeamRadtextBox.Text = pinp_ConstRadiusValueTextbox.Text;
				break; }
			case 7: {
				pinp_CheckedListBox.SetItemChecked(6, willBeChecked);
				if (pinp_BeamRadtextBox.Text == "")
					pinp_BeamRadtextBox.Text = pinp_ConstRadiusValueTextbox.Text;
				break; }
			case 8: {
				pinp_CheckedListBox.SetItemChecked(0, willBeChecked);
				break; }
			// Any change to item 12 unchecks item 4 if it is checked; the two are never left
			// checked together by a click on 12.
			case 12: {
				if (pinp_CheckedListBox.GetItemChecked(4))
					pinp_CheckedListBox.SetItemChecked(4, false);
				break; }
		}
		isBreak = false;
	}

	/// <summary>
	/// Hides everything first, then applies the chosen mode, as for the pin list.
	/// </summary>
	protected override void pinp_ShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		pinp_HideAllOption();

		switch (pinp_ShowOptionComboBox.SelectedIndex)
		{
		case 0:
			pinp_CheckedListBox.CheckOnClick = true;
			pinp_ShowCheckedOptions();
			break;
		case 1:
			pinp_CheckedListBox.CheckOnClick = false;
			pinp_ShowSinglePanel(pinp_CheckedListBox.SelectedIndex);
			break;
		}
	}

	protected virtual void pinp_HideAllOption() {
		this.pinp_EndNodesPanel.Visible = false;
		this.pinp_PosPanel.Visible = false;
		this.pinp_BoundsGroupbox.Visible = false;
		this.pinp_TolerancePanel.Visible = false;
		this.pinp_BeamRadPanel.Visible = false;
		this.pinp_BeamRadPanel.Visible = false;
		this.pinp_BeamMatPanel.Visible = false;
		this.pinp_LengthPanel.Visible = false;
		this.pinp_SpringPanel.Visible = false;
		this.pinp_LabelStringPanel.Visible = false;
		this.pinp_AsetPanel.Visible = false;
		this.pinp_ClasetPanel.Visible = false;
		this.pinp_MinimumPanel.Visible = false;
		this.pinp_ZeroValuePanel.Visible = false;
		this.pinp_ParamSetNameGrid.Visible = false;
		this.pinp_AngBoundsGroupbox.Visible = false;
	}

	/// <summary>
	/// Items 4, 15 to 17 and 19 have no panel here, so selecting them shows nothing.
	/// </summary>
	protected virtual void pinp_ShowSinglePanel(int idx) {
		switch (idx) {
		case 0: this.pinp_EndNodesPanel.Visible = true; break;
		case 1: this.pinp_PosPanel.Visible = true; break;
		case 2: this.pinp_BoundsGroupbox.Visible = true; break;
		case 3: this.pinp_TolerancePanel.Visible = true; break;
		case 4: break;
		case 5: this.pinp_BeamRadPanel.Visible = true; break;
		case 6: this.pinp_BeamRadPanel.Visible = true; break;
		case 7: this.pinp_BeamMatPanel.Visible = true; break;
		case 8: this.pinp_LengthPanel.Visible = true; break;
		case 9: this.pinp_SpringPanel.Visible = true; break;
		case 10: this.pinp_LabelStringPanel.Visible = true; break;
		case 11: this.pinp_AsetPanel.Visible = true; break;
		case 12: this.pinp_ClasetPanel.Visible = true; break;
		case 13: this.pinp_MinimumPanel.Visible = true; break;
		case 14: this.pinp_ZeroValuePanel.Visible = true; break;
		case 15: break;
		case 16: break;
		case 17: break;
		case 18: this.pinp_ParamSetNameGrid.Visible = true; break;
		case 19: break;
		case 20: this.pinp_AngBoundsGroupbox.Visible = true; break;
		}
	}

	/// <summary>
	/// Forces checked mode the same way as pinShowCheckedOptions, then shows each checked panel.
	/// </summary>
	protected virtual void pinp_ShowCheckedOptions() {
		if (this.pinp_ShowOptionComboBox.SelectedIndex != 0)
			this.pinp_ShowOptionComboBox.SelectedIndex = 0;
		this.pinp_EndNodesPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(0);
		this.pinp_PosPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(1);
		this.pinp_BoundsGroupbox.Visible = this.pinp_CheckedListBox.GetItemChecked(2);
		this.pinp_TolerancePanel.Visible = this.pinp_CheckedListBox.GetItemChecked(3);
		this.pinp_BeamRadPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(5);
		this.pinp_BeamRadPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(6);
		this.pinp_BeamMatPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(7);
		this.pinp_LengthPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(8);
		this.pinp_SpringPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(9);
		this.pinp_LabelStringPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(10);
		this.pinp_AsetPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(11);
		this.pinp_ClasetPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(12);
		this.pinp_MinimumPanel.Visible = this.pinp_CheckedListBox.GetItemChecked(13);
		this.pinp_ZeroValuePanel.Visible = this.pinp_CheckedListBox.GetItemChecked(14);
		this.pinp_ParamSetNameGrid.Visible = this.pinp_CheckedListBox.GetItemChecked(18);
		this.pinp_AngBoundsGroupbox.Visible = this.pinp_CheckedListBox.GetItemChecked(20);
	}

	protected override void OnpadCcurveBtnClick(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
	}

	protected override void OnpadCircleBtnClick(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = this.padCircleTextBoxRadius;
	}

	protected override void padCircleButtonPointClick(object sender, EventArgs e)
	{
	}

	protected override void OnpadCircleBtnNormalClick(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// recentButtonClicked is read after SetCurrentButtonSelection, which is expected to set it.
	/// Its parent is cast to templateSelectNodeList, so this handler only suits buttons inside that
	/// template.
	/// </summary>
	protected override void OnSelectNodeListButtonClick(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		Button callingButton = recentButtonClicked;

		if (callingButton != null) selectionReceivingTextBox1 = ((templateSelectNodeList)callingButton.Parent).textBox;
	}

	/// <summary>
	/// Follows the pad list selection in single mode and reapplies the checked set in checked mode.
	/// </summary>
	protected override void padCheckedListBox_SelectedIndexChange(object sender, EventArgs e)
	{
		if (padShowOptionComboBox.SelectedIndex == 1) {
			padHideAllOption();
			padShowSingleOption(padCheckedListBox.SelectedIndex);
		}
		else if (padShowOptionComboBox.SelectedIndex == 0) {
			padShowCheckedOptions();
		}
	}

	protected override void padCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
	{
	}

	/// <summary>
	/// Hides every pad option, then shows them by mode, with layout held back during the change.
	/// </summary>
	protected override void padShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.PadPanel.SuspendLayout();
		padHideAllOption();

		switch (padShowOptionComboBox.SelectedIndex) {
		case 0:
			padCheckedListBox.CheckOnClick = true;
			padShowCheckedOptions();
			break;
		case 1:
			padCheckedListBox.CheckOnClick = false;
			padShowSingleOption(padCheckedListBox.SelectedIndex);
			break;
		}

		this.PadPanel.ResumeLayout(false);
		this.PadPanel.PerformLayout();
	}

	/// <summary>
	/// Exactly one of the five input panels is visible, the one matching the combo index. An index
	/// of −1 hides them all.
	/// </summary>
	protected override void padRequiredParamsComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		int type = padRequiredParamsComboBox.SelectedIndex;

		padCcurveTableLayoutPanel.Visible = (type == 0);
		padCircleTableLayoutPanel.Visible = (type == 1);
		padNcurvePanel.Visible = (type == 2);
		padNodeSetComboBox.Visible = (type == 3);
		padNlistPanel.Visible = (type == 4);
	}

	/// <summary>
	/// The pad options map to list items 0 to 4 and 6 to 10; item 5 has no panel.
	/// </summary>
	protected virtual void padHideAllOption() {
		this.padWeightPanel.Visible = false;
		this.padOoptolPanel.Visible = false;
		this.padRegTolPanel.Visible = false;
		this.padSpringPanel.Visible = false;
		this.padSuspPanel.Visible = false;
		this.padAsetsPanel.Visible = false;
		this.padFlangePanel.Visible = false;
		this.padLabelStringPanel.Visible = false;
		this.padSetNameGrid.Visible = false;
		this.padNormalDirectionPanel.Visible = false;
	}

	/// <summary>
	/// Index 5, or any index outside 0 to 10, shows nothing.
	/// </summary>
	protected virtual void padShowSingleOption(int idx) {
		switch (idx) {
		case 0: this.padWeightPanel.Visible = true; break;
		case 1: this.padOoptolPanel.Visible = true; break;
		case 2: this.padRegTolPanel.Visible = true; break;
		case 3: this.padSpringPanel.Visible = true; break;
		case 4: this.padSuspPanel.Visible = true; break;
		case 5: break;
		case 6: this.padAsetsPanel.Visible = true; break;
		case 7: this.padFlangePanel.Visible = true; break;
		case 8: this.padLabelStringPanel.Visible = true; break;
		case 9: this.padSetNameGrid.Visible = true; break;
		case 10: this.padNormalDirectionPanel.Visible = true; break;
		}
	}

	/// <summary>
	/// Forces checked mode, which runs the combo handler once, then shows each panel whose item is
	/// checked.
	/// </summary>
	protected virtual void padShowCheckedOptions() {
		if (this.padShowOptionComboBox.SelectedIndex != 0)
			this.padShowOptionComboBox.SelectedIndex = 0;
		this.padWeightPanel.Visible = this.padCheckedListBox.GetItemChecked(0);
		this.padOoptolPanel.Visible = this.padCheckedListBox.GetItemChecked(1);
		this.padRegTolPanel.Visible = this.padCheckedListBox.GetItemChecked(2);
		this.padSpringPanel.Visible = this.padCheckedListBox.GetItemChecked(3);
		this.padSuspPanel.Visible = this.padCheckedListBox.GetItemChecked(4);
		this.padAsetsPanel.Visible = this.padCheckedListBox.GetItemChecked(6);
		this.padFlangePanel.Visible = this.padCheckedListBox.GetItemChecked(7);
		this.padLabelStringPanel.Visible = this.padCheckedListBox.GetItemChecked(8);
		this.padSetNameGrid.Visible = this.padCheckedListBox.GetItemChecked(9);
		this.padNormalDirectionPanel.Visible = this.padCheckedListBox.GetItemChecked(10);
	}

	protected override void Onpadp_CcurveBtnClick(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
	}

	protected override void Onpadp_CircleBtnClick(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = this.padp_CircleTextBoxRadius;
	}

	protected override void padp_NormalDirectionButton_Click(object sender, EventArgs e)
	{
	}

	protected override void padp_CircleButtonPointClick(object sender, EventArgs e)
	{
	}

	protected override void Onpadp_CircleBtnNormalClick(object sender, EventArgs e)
	{
	}

	protected override void padp_CheckedListBox_SelectedIndexChange(object sender, EventArgs e)
	{
		if (padp_ShowOptionComboBox.SelectedIndex == 1) {
			padp_HideAllOption();
			padp_ShowSingleOption(padp_CheckedListBox.SelectedIndex);
		}
		else if (padp_ShowOptionComboBox.SelectedIndex == 0) {
			padp_ShowCheckedOptions();
		}
	}
	protected override void padp_CheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
	{
	}

	protected override void padp_ShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		this.PadPanel.SuspendLayout();
		padp_HideAllOption();

		switch (padp_ShowOptionComboBox.SelectedIndex) {
		case 0:
			padp_CheckedListBox.CheckOnClick = true;
			padp_ShowCheckedOptions();
			break;
		case 1:
			padp_CheckedListBox.CheckOnClick = false;
			padp_ShowSingleOption(padp_CheckedListBox.SelectedIndex);
			break;
		}

		this.PadPanel.ResumeLayout(false);
		this.PadPanel.PerformLayout();
	}

	protected override void padp_RequiredParamsComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		int type = padp_RequiredParamsComboBox.SelectedIndex;

		padp_CcurveTableLayoutPanel.Visible = (type == 0);
		padp_CircleTableLayoutPanel.Visible = (type == 1);
		padp_NcurvePanel.Visible = (type == 2);
		padp_NodeSetComboBox.Visible = (type == 3);
		padp_NlistPanel.Visible = (type == 4);
	}

	/// <summary>
	/// The pick result goes into the text box of the node-list panel.
	/// </summary>
	protected override void padp_NlistButtonN1_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.padp_NlistPanel.textBox;
	}

	protected override void Onpadp_PosButtonClick(object sender, EventArgs e)
	{
	}

	protected virtual void padp_HideAllOption() {
		this.padp_WeightPanel.Visible = false;
		this.padp_OoptolPanel.Visible = false;
		this.padp_RegTolPanel.Visible = false;
		this.padp_SpringPanel.Visible = false;
		this.padp_SuspPanel.Visible = false;
		this.padp_AsetsPanel.Visible = false;
		this.padp_FlangePanel.Visible = false;
		this.padp_LabelStringPanel.Visible = false;
		this.padp_SetNameGrid.Visible = false;
		this.padp_NormalDirectionPanel.Visible = false;
	}

	protected virtual void padp_ShowSingleOption(int idx) {
		switch (idx) {
		case 0: this.padp_WeightPanel.Visible = true; break;
		case 1: this.padp_OoptolPanel.Visible = true; break;
		case 2: this.padp_RegTolPanel.Visible = true; break;
		case 3: this.padp_SpringPanel.Visible = true; break;
		case 4: this.padp_SuspPanel.Visible = true; break;
		case 5: break;
		case 6: this.padp_AsetsPanel.Visible = true; break;
		case 7: this.padp_FlangePanel.Visible = true; break;
		case 8: this.padp_LabelStringPanel.Visible = true; break;
		case 9: this.padp_SetNameGrid.Visible = true; break;
		case 10: this.padp_NormalDirectionPanel.Visible = true; break;
		}
	}

	protected virtual void padp_ShowCheckedOptions() {
		if (this.padp_ShowOptionComboBox.SelectedIndex != 0)
			this.padp_ShowOptionComboBox.SelectedIndex = 0;
		this.padp_WeightPanel.Visible = this.padp_CheckedListBox.GetItemChecked(0);
		this.padp_OoptolPanel.Visible = this.padp_CheckedListBox.GetItemChecked(1);
		this.padp_RegTolPanel.Visible = this.padp_CheckedListBox.GetItemChecked(2);
		this.padp_SpringPanel.Visible = this.padp_CheckedListBox.GetItemChecked(3);
		this.padp_SuspPanel.Visible = this.padp_CheckedListBox.GetItemChecked(4);
		this.padp_AsetsPanel.Visible = this.padp_CheckedListBox.GetItemChecked(6);
		this.padp_FlangePanel.Visible = this.padp_CheckedListBox.GetItemChecked(7);
		this.padp_LabelStringPanel.Visible = this.padp_CheckedListBox.GetItemChecked(8);
		this.padp_SetNameGrid.Visible = this.padp_CheckedListBox.GetItemChecked(9);
		this.padp_NormalDirectionPanel.Visible = this.padp_CheckedListBox.GetItemChecked(10);
	}

	protected override void OnmdSupportButtonClick(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
	}

	/// <summary>
	/// On leaving a file-name box, adds the extension that box expects when the text has none.
	/// </summary>
	protected override void mdTextboxLostFocus(object sender, EventArgs e)
	{
		TextBox callingTextbox = (TextBox)sender;

		if (callingTextbox == this.mdOpenfb3FilePanel.textBox) {
			putExtensionInTextField(callingTextbox, "fb3");
		}
		else if (callingTextbox == this.mdOpenRecFilePanel.textBox) {
			putExtensionInTextField(callingTextbox, "rec");
		}
		else if (callingTextbox == this.mdOpenCutFilePanel.textBox) {
			putExtensionInTextField(callingTextbox, "cut");
		}
		else if (callingTextbox == this.mdOpenAnimationFilePanel.textBox) {
			putExtensionInTextField(callingTextbox, "ani");
		}
		else if (callingTextbox == this.mdOpenOes1FilePanel.textBox || callingTextbox == this.mdRapidOes1Name.textBox) {
			putExtensionInTextField(callingTextbox, "oes1");
		}
		else if (callingTextbox == this.mdIrlFileName.textBox) {
			putExtensionInTextField(callingTextbox, "irl");
		}
		else if (callingTextbox == this.mdLlpFileName.textBox) {
			putExtensionInTextField(callingTextbox, "llp");
		}
	}

	/// <summary>
	/// Adds the extension only when the text is not empty and has no dot; dots in extensionText are
	/// dropped. For example "model" with "fb3" becomes "model.fb3", while "model.bak" stays as it
	/// is. Any dot, even one in a folder name, counts as an extension.
	/// </summary>
	protected void putExtensionInTextField(System.Windows.Forms.TextBox textField, string extensionText) {
		if (textField.Text != "") {
			if (textField.Text.Split('.').Length < 2)
				textField.Text = textField.Text + "." + extensionText.Replace(".", "");
		}
	}

	protected override void smPosButton_Click(object sender, EventArgs e)
	{
	}
	/// <summary>
	/// Each checkbox shows or hides its own field and returns. The text fields also take focus so
	/// the user can type at once.
	/// </summary>
	protected override void smCheckbox_CheckedChanged(object sender, EventArgs e)
	{
		CheckBox checkBox = (CheckBox)sender;

		if (checkBox == smCheckboxAset) {
			smAsetPanel.Visible = smCheckboxAset.Checked;
			return;
		}
		if (checkBox == smCheckBoxLabelString) {
			smTextboxLabelString.Visible = smCheckBoxLabelString.Checked;
			smTextboxLabelString.Focus();
			return;
		}
		if (checkBox == smCheckBoxParamSet) {
			smTextboxParamSet.Visible = smCheckBoxParamSet.Checked;
			smTextboxParamSet.Focus();
			return;
		}
	}
	protected override void smp_PosButton_Click(object sender, EventArgs e)
	{
	}
	protected override void smp_Checkbox_CheckedChanged(object sender, EventArgs e)
	{
		CheckBox checkBox = (CheckBox)sender;
		if (checkBox == smp_CheckboxAset) {
			smp_AsetPanel.Visible = smp_CheckboxAset.Checked;
			return;
		}
		if (checkBox == smp_CheckBoxLabelString) {
			smp_TextboxLabelString.Visible = smp_CheckBoxLabelString.Checked;
			smp_TextboxLabelString.Focus();
			return;
		}
		if (checkBox == smp_CheckBoxParamSet) {
			smp_TextboxParamSet.Visible = smp_CheckBoxParamSet.Checked;
			smp_TextboxParamSet.Focus();
			return;
		}
	}

	/// <summary>
	/// Checking the stiffness box shows the spring panel and focuses its first field; the other
	/// boxes only toggle their panels or fields.
	/// </summary>
	protected override void ccdCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		CheckBox checkBox = (CheckBox)sender;
		if (checkBox == ccdCheckBoxStiff) {
			ccdSpringPanel.Visible = ccdCheckBoxStiff.Checked;
			ccdTextboxKx.Focus();
			return;
		}
		if (checkBox == ccdCheckBoxConstrain) {
			ccdConstrainPanel.Visible = ccdCheckBoxConstrain.Checked;
			return;
		}
		if (checkBox == ccdCheckBoxAset) {
			ccdAsetPanel.Visible = ccdCheckBoxAset.Checked;
			return;
		}
		if (checkBox == ccdCheckBoxLabel) {
			ccdtextBoxLabel.Visible = ccdCheckBoxLabel.Checked;
			ccdtextBoxLabel.Focus();
			return;
		}
	}
	protected override void sprCheckBoxLabel_CheckedChanged(object sender, EventArgs e)
	{
		sprTextBoxLabel.Visible = sprCheckBoxLabel.Checked;
		sprTextBoxLabel.Focus();
	}
	protected override void massCheckBoxLabel_CheckedChanged(object sender, EventArgs e)
	{
		massTextBoxLabel.Visible = massCheckBoxLabel.Checked;
		massTextBoxLabel.Focus();
	}

	protected override void ballCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
	{
	}
	/// <summary>
	/// In single mode the list also switches CheckOnClick off, so selecting an item here no longer
	/// toggles its check.
	/// </summary>
	protected override void ballCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		switch (ballShowOptionComboBox.SelectedIndex) {
		case 0:
			ballCheckedListBox.CheckOnClick = true;
			ballShowCheckedOptions();
			break;
		case 1:
			ballHideAllOption();
			ballCheckedListBox.CheckOnClick = false;
			ballShowSingleOption(ballCheckedListBox.SelectedIndex);
			break;
		}
	}
	protected override void ballCenButton_Click(object sender, EventArgs e)
	{
	}
	protected override void ballPosButtonClick(object sender, EventArgs e)
	{
	}
	protected override void ballBoundsButton_Click(object sender, EventArgs e)
	{
	}
	protected override void ballLeftBoundButtonClick(object sender, EventArgs e) {
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = ballTextBoxLeftBound;
	}
	protected override void ballRightBoundButtonClick(object sender, EventArgs e) {
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = ballTextBoxRightBound;
	}
	protected override void ballRadButton_Click(object sender, EventArgs e) {
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = ballRadTextBox;
	}
	protected override void ballShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		ballHideAllOption();
		switch (ballShowOptionComboBox.SelectedIndex) {
		case 0:
			ballCheckedListBox.CheckOnClick = true;
			ballShowCheckedOptions();
			break;
		case 1:
			ballCheckedListBox.CheckOnClick = false;
			ballShowSingleOption(ballCheckedListBox.SelectedIndex);
			break;
		}
	}
	/// <summary>
	/// List item 2 has no panel; the others map in order to items 0, 1 and 3 to 7.
	/// </summary>
	protected virtual void ballHideAllOption() {
		this.ballGrid.SuspendLayout();
		this.ballPosPanel.Visible = false;
		this.ballBoundsGroupBox.Visible = false;
		this.ballTolPanel.Visible = false;
		this.ballZeroGrid.Visible = false;
		this.ballAsetPanel.Visible = false;
		this.ballLabelPanel.Visible = false;
		this.ballSetGrid.Visible = false;
		this.ballGrid.ResumeLayout(false);
		this.ballGrid.PerformLayout();
	}
	protected virtual void ballShowSingleOption(int idx) {
		this.ballGrid.SuspendLayout();
		switch (idx) {
		case 0: this.ballPosPanel.Visible = true; break;
		case 1: this.ballBoundsGroupBox.Visible = true; break;
		case 2: break;
		case 3: this.ballTolPanel.Visible = true; break;
		case 4: this.ballZeroGrid.Visible = true; break;
		case 5: this.ballAsetPanel.Visible = true; break;
		case 6: this.ballLabelPanel.Visible = true; break;
		case 7: this.ballSetGrid.Visible = true; break;
		}
		this.ballGrid.ResumeLayout(false);
		this.ballGrid.PerformLayout();
	}
	/// <summary>
	/// Forces checked mode, which runs the combo handler once, then sets each panel from its check
	/// inside one layout pass.
	/// </summary>
	protected virtual void ballShowCheckedOptions() {
		if (this.ballShowOptionComboBox.SelectedIndex != 0)
			this.ballShowOptionComboBox.SelectedIndex = 0;
		this.ballGrid.SuspendLayout();
		this.ballPosPanel.Visible = this.ballCheckedListBox.GetItemChecked(0);
		this.ballBoundsGroupBox.Visible = this.ballCheckedListBox.GetItemChecked(1);
		this.ballTolPanel.Visible = this.ballCheckedListBox.GetItemChecked(3);
		this.ballZeroGrid.Visible = this.ballCheckedListBox.GetItemChecked(4);
		this.ballAsetPanel.Visible = this.ballCheckedListBox.GetItemChecked(5);
		this.ballLabelPanel.Visible = this.ballCheckedListBox.GetItemChecked(6);
		this.ballSetGrid.Visible = this.ballCheckedListBox.GetItemChecked(7);
		this.ballGrid.ResumeLayout(false);
		this.ballGrid.PerformLayout();
	}
	protected override void ballP_CheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
	{
	}
	protected override void ballP_CheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		switch (ballP_ShowOptionComboBox.SelectedIndex) {
		case 0:
			ballP_CheckedListBox.CheckOnClick = true;
			ballP_ShowCheckedOptions();
			break;
		case 1:
			ballP_HideAllOption();
			ballP_CheckedListBox.CheckOnClick = false;
			ballP_ShowSingleOption(ballP_CheckedListBox.SelectedIndex);
			break;
		}
	}
	protected override void ballP_CenButton_Click(object sender, EventArgs e)
	{
	}
	protected override void ballP_PosButtonClick(object sender, EventArgs e)
	{
	}
	protected override void ballP_BoundsButton_Click(object sender, EventArgs e)
	{
	}
	protected override void ballP_LeftBoundButtonClick(object sender, EventArgs e) {
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = ballP_TextBoxLeftBound;
	}
	protected override void ballP_RightBoundButtonClick(object sender, EventArgs e) {
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = ballP_TextBoxRightBound;
	}
	protected override void ballP_RadButton_Click(object sender, EventArgs e) {
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = ballP_RadTextBox;
	}
	protected override void ballP_ShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		ballP_HideAllOption();
		switch (ballP_ShowOptionComboBox.SelectedIndex) {
		case 0:
			ballP_CheckedListBox.CheckOnClick = true;
			ballP_ShowCheckedOptions();
			break;
		case 1:
			ballP_CheckedListBox.CheckOnClick = false;
			ballP_ShowSingleOption(ballP_CheckedListBox.SelectedIndex);
			break;
		}
	}
	protected virtual void ballP_HideAllOption() {
		this.ballP_Grid.SuspendLayout();
		this.ballP_PosPanel.Visible = false;
		this.ballP_BoundsGroupBox.Visible = false;
		this.ballP_TolPanel.Visible = false;
		this.ballP_ZeroPanel.Visible = false;
		this.ballP_AsetPanel.Visible = false;
		this.ballP_LabelPanel.Visible = false;
		this.ballP_SetGrid.Visible = false;
		this.ballP_Grid.ResumeLayout(false);
		this.ballP_Grid.PerformLayout();
	}
	protected virtual void ballP_ShowSingleOption(int idx) {
		this.ballP_Grid.SuspendLayout();
		switch (idx) {
		case 0: this.ballP_PosPanel.Visible = true; break;
		case 1: this.ballP_BoundsGroupBox.Visible = true; break;
		case 2: break;
		case 3: this.ballP_TolPanel.Visible = true; break;
		case 4: this.ballP_ZeroPanel.Visible = true; break;
		case 5: this.ballP_AsetPanel.Visible = true; break;
		case 6: this.ballP_LabelPanel.Visible = true; break;
		case 7: this.ballP_SetGrid.Visible = true; break;
		}
		this.ballP_Grid.ResumeLayout(false);
		this.ballP_Grid.PerformLayout();
	}
	protected virtual void ballP_ShowCheckedOptions() {
		if (this.ballP_ShowOptionComboBox.SelectedIndex != 0)
			this.ballP_ShowOptionComboBox.SelectedIndex = 0;
		this.ballP_Grid.SuspendLayout();
		this.ballP_PosPanel.Visible = this.ballP_CheckedListBox.GetItemChecked(0);
		this.ballP_BoundsGroupBox.Visible = this.ballP_CheckedListBox.GetItemChecked(1);
		this.ballP_TolPanel.Visible = this.ballP_CheckedListBox.GetItemChecked(3);
		this.ballP_ZeroPanel.Visible = this.ballP_CheckedListBox.GetItemChecked(4);
		this.ballP_AsetPanel.Visible = this.ballP_CheckedListBox.GetItemChecked(5);
		this.ballP_LabelPanel.Visible = this.ballP_CheckedListBox.GetItemChecked(6);
		this.ballP_SetGrid.Visible = this.ballP_CheckedListBox.GetItemChecked(7);
		this.ballP_Grid.ResumeLayout(false);
		this.ballP_Grid.PerformLayout();
	}

	/// <summary>
	/// Picks the face under the pointer, then looks up its component node. A left click adds the
	/// node to the tree selection and leaves select mode, so each pick is a single shot. A right
	/// click removes the node and stays in the mode. Nothing happens when either list is empty or
	/// no node matches.
	/// </summary>
	protected void SelectComponent(MouseEventArgs e)
	{
		FaceSelection(e);
		if (modelList.Count > 0 && componentList.Count > 0)
		{
			string modelName = modelList[modelList.Count - 1];
			string compName = componentList[componentList.Count - 1];
			TreeNode compNode = getComponentNode(modelName, compName);
			if (compNode != null)
			{
				// Expanding the models root makes the newly selected component visible in the
				// tree.
				if (e.Button == MouseButtons.Left)
				{
					treeView1.AddSelectedNode(compNode);
					modelsNode.ExpandAll();
					treeView1.SelectedNode = compNode;
					this.toolStripButton_SelectComponents.Checked = false;
					this.glPanelState = graphicPanelStates.SELECT_NOTHING;
					openglPanel.Cursor = Cursors.Default;
				}
				else if (e.Button == MouseButtons.Right)
					treeView1.RemoveSelectedNode(compNode);
			}
		}
	}

	/// <summary>
	/// Toggles select mode. Turning it on first clears the other toggle, so only one mode button is
	/// ever checked; turning it off returns to SELECT_NOTHING with the default cursor.
	/// </summary>
	protected override void OnSelectComponent(object sender, EventArgs e)
	{
		if (toolStripButton_SelectComponents.Checked) {
			this.toolStripButton_SelectComponents.Checked = false;
			this.glPanelState = graphicPanelStates.SELECT_NOTHING;
			openglPanel.Cursor = Cursors.Default;
		}
		else {
			UncheckAllButton();
			this.toolStripButton_SelectComponents.Checked = true;
			this.glPanelState = graphicPanelStates.SELECT_COMPONENTS;
			openglPanel.Cursor = Cursors.Hand;
		}
	}
	protected override void OnShowHideComponent(object sender, EventArgs e)
	{
		if (toolStripButton_ShowHideComponent.Checked) {
			this.toolStripButton_ShowHideComponent.Checked = false;
			this.glPanelState = graphicPanelStates.SELECT_NOTHING;
			openglPanel.Cursor = Cursors.Default;
		}
		else {
			UncheckAllButton();
			this.toolStripButton_ShowHideComponent.Checked = true;
			this.glPanelState = graphicPanelStates.SHOW_HIDE_COMPONENT;
			openglPanel.Cursor = Cursors.Hand;
		}
	}
	protected override void OnIsolateComponent(object sender, EventArgs e)
	{
		if (toolStripButton_IsolateComponent.Checked) {
			this.toolStripButton_IsolateComponent.Checked = false;
			this.glPanelState = graphicPanelStates.SELECT_NOTHING;
			openglPanel.Cursor = Cursors.Default;
		}
		else {
			UncheckAllButton();
			this.toolStripButton_IsolateComponent.Checked = true;
			this.glPanelState = graphicPanelStates.ISOLATE_COMPONENT;
			openglPanel.Cursor = Cursors.Hand;
		}
	}

	/// <summary>
	/// Clears the first checked button it finds and stops. With at most one button checked, as
	/// checkOnlyButton and the mode toggles keep it, that leaves none checked.
	/// </summary>
	protected virtual void UncheckAllButton() {
		for (int i = 0; i < toolStripButtonList.Length; i++) {
			if (toolStripButtonList[i].Checked == true) {
				toolStripButtonList[i].Checked = false;
				break;
			}
		}
	}

	/// <summary>
	/// Hides every md option panel in one layout pass; mdShowSingleOption and mdShowCheckedOptions
	/// show them again by list index.
	/// </summary>
	protected virtual void mdHideAllOptions() {
		mdTableLayoutPanel.SuspendLayout();

		mdOutputModeNamePanel.Visible = false;
		mdReservePanel.Visible = false;
		mdOpenfb3FilePanel.Visible = false;
		mdOpenRecFilePanel.Visible = false;
		mdOpenCutFilePanel.Visible = false;
		mdOpenAnimationFilePanel.Visible = false;
		mdStressTypePanel.Visible = false;
		mdSupportsGroupbox.Visible = false;
		mdMaxFreqPanel.Visible = false;
		mdMinFreqPanel.Visible = false;
		mdNodeSetPanel.Visible = false;
		mdElemSetPanel.Visible = false;
		mdRapidOes1Name.Visible = false;
		mdUnitLoadElemsPanel.Visible = false;
		mdOpenOes1FilePanel.Visible = false;
		mdulDofFile.Visible = false;
		mdMaxOes1Size.Visible = false;
		mdIrlFileName.Visible = false;
		mdLlpFileName.Visible = false;
		mdProgramTypePanel.Visible = false;

		mdTableLayoutPanel.ResumeLayout(false);
		mdTableLayoutPanel.PerformLayout();
	}

	/// <summary>
	/// List items without a case body, such as 1 or 11 to 15, show nothing in single mode. Panels
	/// with a text box also take focus so typing can start at once.
	/// </summary>
	protected virtual void mdShowSingleOption(int idx) {
		mdTableLayoutPanel.SuspendLayout();
		switch (idx) {
		case 0: this.mdOutputModeNamePanel.Visible = true; mdOutputModeNamePanel.textBox.Focus(); break;
		case 1: break;
		case 2: this.mdReservePanel.Visible = true; break;
		case 3: this.mdOpenfb3FilePanel.Visible = true; mdOpenfb3FilePanel.textBox.Focus(); break;
		case 4: this.mdOpenRecFilePanel.Visible = true; mdOpenRecFilePanel.textBox.Focus(); break;
		case 5: this.mdOpenCutFilePanel.Visible = true; mdOpenCutFilePanel.textBox.Focus(); break;
		case 6: this.mdOpenAnimationFilePanel.Visible = true; mdOpenAnimationFilePanel.textBox.Focus(); break;
		case 7: this.mdStressTypePanel.Visible = true; break;
		case 8: this.mdSupportsGroupbox.Visible = true; break;
		case 9: this.mdMaxFreqPanel.Visible = true; mdMaxFreqPanel.textBox.Focus(); break;
		case 10: this.mdMinFreqPanel.Visible = true; mdMinFreqPanel.textBox.Focus(); break;
		case 11: break;
		case 12: break;
		case 13: break;
		case 14: break;
		case 15: break;
		case 16: this.mdNodeSetPanel.Visible = true; mdNodeSetPanel.textBox.Focus(); break;
		case 17: this.mdElemSetPanel.Visible = true; mdElemSetPanel.textBox.Focus(); break;
		// Items 18 and 19 both show the OES1 file panel and the unit-load panel here. In checked
		// mode item 18 shows the name panel instead.
		case 18: case 19: this.mdOpenOes1FilePanel.Visible = true; this.mdUnitLoadElemsPanel.Visible = true; mdOpenOes1FilePanel.textBox.Focus(); break;
		case 20: break;
		case 21: this.mdulDofFile.Visible = true; mdulDofFile.textBox.Focus(); break;
		case 22: this.mdMaxOes1Size.Visible = true; mdMaxOes1Size.textBox.Focus(); break;
		case 23: break;
		case 24: break;
		case 25: this.mdIrlFileName.Visible = true; mdIrlFileName.textBox.Focus(); break;
		case 26: this.mdLlpFileName.Visible = true; mdLlpFileName.textBox.Focus(); break;
		case 27: break;
		case 28: this.mdProgramTypePanel.Visible = true; break;
		}
		mdTableLayoutPanel.ResumeLayout(false);
		mdTableLayoutPanel.PerformLayout();
	}

	/// <summary>
	/// Forces checked mode, then sets each panel from its item.
	/// </summary>
	protected virtual void mdShowCheckedOptions() {
		if (this.mdShowOptionComboBox.SelectedIndex != 0)
			this.mdShowOptionComboBox.SelectedIndex = 0;
		this.mdOutputModeNamePanel.Visible = this.mdCheckedListBox.GetItemChecked(0);
		this.mdReservePanel.Visible = this.mdCheckedListBox.GetItemChecked(2);
		this.mdOpenfb3FilePanel.Visible = this.mdCheckedListBox.GetItemChecked(3);
		this.mdOpenRecFilePanel.Visible = this.mdCheckedListBox.GetItemChecked(4);
		this.mdOpenCutFilePanel.Visible = this.mdCheckedListBox.GetItemChecked(5);
		this.mdOpenAnimationFilePanel.Visible = this.mdCheckedListBox.GetItemChecked(6);
		this.mdStressTypePanel.Visible = this.mdCheckedListBox.GetItemChecked(7);
		this.mdSupportsGroupbox.Visible = this.mdCheckedListBox.GetItemChecked(8);
		this.mdMaxFreqPanel.Visible = this.mdCheckedListBox.GetItemChecked(9);
		this.mdMinFreqPanel.Visible = this.mdCheckedListBox.GetItemChecked(10);
		this.mdNodeSetPanel.Visible = this.mdCheckedListBox.GetItemChecked(16);
		this.mdElemSetPanel.Visible = this.mdCheckedListBox.GetItemChecked(17);
		this.mdRapidOes1Name.Visible = this.mdCheckedListBox.GetItemChecked(18);
		// Shared by items 18 and 19. For example, with only 18 checked the name panel and the
		// unit-load panel show and the OES1 file panel stays hidden.
		this.mdUnitLoadElemsPanel.Visible = (this.mdCheckedListBox.GetItemChecked(18) || this.mdCheckedListBox.GetItemChecked(19));
		this.mdOpenOes1FilePanel.Visible = this.mdCheckedListBox.GetItemChecked(19);
		this.mdulDofFile.Visible = this.mdCheckedListBox.GetItemChecked(21);
		this.mdMaxOes1Size.Visible = this.mdCheckedListBox.GetItemChecked(22);
		this.mdIrlFileName.Visible = this.mdCheckedListBox.GetItemChecked(25);
		this.mdLlpFileName.Visible = this.mdCheckedListBox.GetItemChecked(26);
		this.mdProgramTypePanel.Visible = this.mdCheckedListBox.GetItemChecked(28);
	}

	protected override void pnodeCcurveButton_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
	}
	protected override void pnodeButtonPoint_Click(object sender, EventArgs e)
	{
	}
	protected override void pnodeButtonRadius_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		this.selectionReceivingTextBox1 = this.pnodeTextboxRadius;
	}
	protected override void pnodeButtonNormal_Click(object sender, EventArgs e)
	{
	}
	/// <summary>
	/// Each checkbox shows or hides its text field or panel and moves focus into it.
	/// </summary>
	protected override void pnodeCheckbox_CheckedChanged(object sender, EventArgs e)
	{
		System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;

		if (checkBox == this.pnodeCheckboxOoptol)
		{
			pnodeTextboxOoptol.Visible = pnodeCheckboxOoptol.Checked;
			pnodeTextboxOoptol.Focus();
		}
		else
		if (checkBox == this.pnodeCheckboxRegtol)
		{
			pnodeTextboxRegtol.Visible = pnodeCheckboxRegtol.Checked;
			pnodeTextboxRegtol.Focus();
		}
		else
		if (checkBox == this.pnodeCheckboxFlange)
		{
			pnodeFlangePanel.Visible = pnodeCheckboxFlange.Checked;
			pnodeInnerTextbox.Focus();
		}
	}
	/// <summary>
	/// Exactly one of the four input panels is visible, chosen by the combo index; −1 hides them
	/// all.
	/// </summary>
	protected override void pnodeComboBoxChoseOption_SelectedIndexChanged(object sender, EventArgs e)
	{
		int type = pnodeComboBoxChoseOption.SelectedIndex;

		pnodeCcurvePanel.Visible = type == 0;
		pnodeCirclePanel.Visible = type == 1;
		pnodeNcurvePanel.Visible = type == 2;
		pnodeNlistPanel.Visible = type == 3;
	}
	protected override void OnBpropCheckBox_CheckedChange(object sender, EventArgs e)
	{
		System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;

		if (checkBox == this.bpropInnerRadCheckbox)
		{
			bpropInnerRadTextbox.Visible = bpropInnerRadCheckbox.Checked;
			bpropInnerRadTextbox.Focus();
		}
		else
		if (checkBox == this.bpropInnerShapeCheckbox)
		{
			bpropInnerShapeTextbox.Visible = bpropInnerShapeCheckbox.Checked;
			bpropInnerShapeTextbox.Focus();
		}
		else
		if (checkBox == this.bpropNasLabelCheckbox)
		{
			bpropNasLabelTextbox.Visible = bpropNasLabelCheckbox.Checked;
			bpropNasLabelTextbox.Focus();
		}
	}

	/// <summary>
	/// The aset checkbox enables both radio buttons and shows their panel together, so the choice
	/// can only be made while aset is on.
	/// </summary>
	protected override void OnBeamCheckbox_CheckedChanged(object sender, EventArgs e)
	{
		System.Windows.Forms.CheckBox checkBox = (System.Windows.Forms.CheckBox)sender;
		if (checkBox == this.beamAsetCheckbox) {
			beamAsetAllRadioButton.Enabled = beamAsetCheckbox.Checked;
			beamAsetRadioButton.Enabled = beamAsetCheckbox.Checked;
			beamAsetPanel.Visible = beamAsetCheckbox.Checked;
		}
		else
		if (checkBox == this.beamNasLabelCheckbox) {
			beamNasLabelTextbox.Visible = beamNasLabelCheckbox.Checked;
			beamNasLabelTextbox.Focus();
		}
	}

	protected override void runPanel_VisibleChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Opens the modeless dialog for typing the coordinates of a temporary node. Any checked mode
	/// button is cleared first.
	/// </summary>
	protected override void tmpNodeButtonCoord_Click(object sender, EventArgs e)
	{
		UncheckAllButton();

		if (xyzInputDialog == null)
		{
			this.xyzInputCoordSelection = new templateCoordSelection("Coordinates of the temporary node",
				new System.EventHandler(TemplateCoordSelection_OnButtonsClick),
				new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridViewCellMouseDown)
				);
			this.xyzInputCoordSelection.button1.Size = new System.Drawing.Size(30, 22);
			this.xyzInputCoordSelection.button2.Size = new System.Drawing.Size(30, 22);
			this.xyzInputCoordSelection.button3.Size = new System.Drawing.Size(30, 22);

			this.xyzInputDialog = new XYZInputDialog(Icon, this.xyzInputCoordSelection);
			this.xyzInputDialog.buttonOK.Click += new EventHandler(xyzInputButtonOkClick);
			this.xyzInputDialog.buttonCancel.Click += new EventHandler(xyzInputButtonCancelClick);
		}
		xyzInputDialog.Show();
		xyzInputDialog.StartPosition = FormStartPosition.Manual;
	}

	/// <summary>
	/// The apply handler runs first and can set editPanelConditionCheckedFailed; the panel closes
	/// only if that check passed.
	/// </summary>
	protected override void PinPanelSaveButton_Click(object sender, EventArgs e)
	{
		PinPanel.applyButton.PerformClick();
		if (!this.editPanelConditionCheckedFailed) hideAllPanels();
	}

	/// <summary>
	/// Also clears the flag after a failed check, so the next save from this panel starts from
	/// false.
	/// </summary>
	protected override void PadPanelSaveButton_Click(object sender, EventArgs e)
	{
		PadPanel.applyButton.PerformClick();
		if (this.editPanelConditionCheckedFailed) {
			this.editPanelConditionCheckedFailed = false; return;
		}
		hideAllPanels();
	}

	protected override void SuspMassPanelSaveButton_Click(object sender, EventArgs e)
	{
		SuspMassPanel.applyButton.PerformClick();
		if (!this.editPanelConditionCheckedFailed) hideAllPanels();
	}

	/// <summary>
	/// These panels close right after apply, whatever the condition flag holds.
	/// </summary>
	protected override void CoincidentNodePanelSaveButton_Click(object sender, EventArgs e)
	{
		CoincidentNodePanel.applyButton.PerformClick();
		hideAllPanels();
	}

	protected override void SpringPanelSaveButton_Click(object sender, EventArgs e)
	{
		SpringPanel.applyButton.PerformClick();
		hideAllPanels();
	}

	protected override void MassPanelSaveButton_Click(object sender, EventArgs e)
	{
		MassPanel.applyButton.PerformClick();
		hideAllPanels();
	}

	protected override void BallPanelSaveButton_Click(object sender, EventArgs e)
	{
		BallPanel.applyButton.PerformClick();
		if (!this.editPanelConditionCheckedFailed) hideAllPanels();
	}

	protected override void BeamPanelSaveButton_Click(object sender, EventArgs e)
	{
		BeamPanel.applyButton.PerformClick();
		hideAllPanels();
	}

	protected override void OnBeamCoordButton_Click(object sender, EventArgs e) { }

	/// <summary>
	/// Like OnSelectNodeListButtonClick, but the button parent is cast to
	/// templateSelectSingleNodeId and its text box gets the single node ID.
	/// </summary>
	protected override void OnSeclectSingleNodeIDButtonClick(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		Button callingButton = recentButtonClicked;
		if (callingButton != null) selectionReceivingTextBox1 = ((templateSelectSingleNodeId)callingButton.Parent).textbox;
	}

	protected override void asetNodesButtonN1_Click(object sender, EventArgs e)
	{
		SetCurrentButtonSelection((ButtonSelectionTemplate)sender);
		selectionReceivingTextBox1 = this.asetNodesTextbox;
	}

	public override void xyzInputSelectCoordClick(object sender, EventArgs e) {
	}
	/// <summary>
	/// Cancels the pending coordinate pick: clears the node selection lists, resets the button that
	/// started the pick and returns the view to SELECT_NOTHING, then closes the dialog.
	/// </summary>
	public override void xyzInputButtonCancelClick(object sender, EventArgs e) {
		clearNodeSelectionLists(true);
		if (recentButtonClicked != null) {
			recentButtonClicked.BackColor = System.Drawing.SystemColors.Control;
			this.glPanelState = graphicPanelStates.SELECT_NOTHING;
			openglPanel.Cursor = Cursors.Default;
			recentButtonClicked = null;
		}
		xyzInputDialog.Close();
	}

	/// <summary>
	/// Enter on the last row adds a row. The text typed in the last row moves into a new row
	/// inserted above it, and the last row is blanked for the next entry.
	/// </summary>
	protected override void dataGridViewEnterToAddRow(object sender, PreviewKeyDownEventArgs e)
	{
		DataGridView dataGrid = (DataGridView)sender;
		// Only the last row reacts; Enter elsewhere is left to the grid.
		if ((e.KeyData == Keys.Enter) && (dataGrid.CurrentCell.RowIndex == dataGrid.RowCount - 1)) {
			// For example, with 3 rows a row is inserted at index 2; the old last row moves to
			// index 3, its values are copied to index 2, and index 3 is cleared. Cell values are
			// cast to string, so the grid holds text.
			dataGrid.Rows.Insert(dataGrid.Rows.Count - 1, 1);
			for (int i = 0; i < dataGrid.Columns.Count; i++) {
				dataGrid.Rows[dataGrid.Rows.Count - 2].Cells[i].Value = (string)dataGrid.Rows[dataGrid.Rows.Count - 1].Cells[i].Value;
				dataGrid.Rows[dataGrid.Rows.Count - 1].Cells[i].Value = "";
			}
		}
	}

	protected override void dataGridViewCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		DataGridView grid = (DataGridView)sender;
		highlightGridRowPoint(grid, e.RowIndex);
	}

	/// <summary>
	/// Accepts a grid when every row is fully empty or fully filled with numbers. The first row
	/// that breaks this is selected and reported with a message box, and false is returned. For
	/// example, ("1","2",null) fails as incomplete and ("1","x","3") fails as not numeric. Empty
	/// strings count as filled but skip the number test, so ("","","") passes.
	/// </summary>
	protected bool isDataGridViewConditionSatisfied(DataGridView dataGridView)
	{
		int rowIdx = 0;
		while (rowIdx < dataGridView.Rows.Count) {
			// A row with an empty first cell must be empty throughout; any filled cell after it
			// fails the row.
			if ((string)dataGridView.Rows[rowIdx].Cells[0].Value == null) {
				for (int iCol = 1; iCol < dataGridView.ColumnCount; iCol++)
					if ((string)dataGridView.Rows[rowIdx].Cells[iCol].Value != null) {
						dataGridView.ClearSelection();
						dataGridView.Rows[rowIdx].Selected = true;
						bubbleToolTip.Show("", dataGridView, 0);
						MessageBox.Show("All cell in a row of table must be filled.", "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
			}
			else {
				for (int iCol = 1; iCol < dataGridView.ColumnCount; iCol++) {
					if ((string)dataGridView.Rows[rowIdx].Cells[iCol].Value == null) {
						dataGridView.ClearSelection();
						dataGridView.Rows[rowIdx].Selected = true;
						MessageBox.Show("All cell in a row of table must be filled.", "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
				// A row with a first cell must have every cell set, and each non-empty cell must
				// pass isDouble.
				for (int iCol = 0; iCol < dataGridView.ColumnCount; iCol++)
					if ((string)dataGridView.Rows[rowIdx].Cells[iCol].Value != "" && !isDouble((string)dataGridView.Rows[rowIdx].Cells[iCol].Value)) {
						dataGridView.CurrentCell = dataGridView.Rows[rowIdx].Cells[iCol];
						MessageBox.Show("Selected cell value must be a numeric.", "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
			}
			rowIdx++;
		}
		return true;
	}

	/// <summary>
	/// Draws a marker at the point in the first three cells of the row, only when all three hold
	/// non-empty numbers. Other rows, and the header at −1, draw nothing.
	/// </summary>
	protected void highlightGridRowPoint(DataGridView grid, int rowIndex)
	{
		if (grid != null && rowIndex >= 0) {
			if ((string)grid.Rows[rowIndex].Cells[0].Value != null &&
				(string)grid.Rows[rowIndex].Cells[1].Value != null &&
				(string)grid.Rows[rowIndex].Cells[2].Value != null &&
				(string)grid.Rows[rowIndex].Cells[0].Value != "" &&
				(string)grid.Rows[rowIndex].Cells[1].Value != "" &&
				(string)grid.Rows[rowIndex].Cells[2].Value != "" &&
				isDouble((string)grid.Rows[rowIndex].Cells[0].Value) &&
				isDouble((string)grid.Rows[rowIndex].Cells[1].Value) &&
				isDouble((string)grid.Rows[rowIndex].Cells[2].Value))
			{
				float x = (float)Convert.ToDouble((string)grid.Rows[rowIndex].Cells[0].Value);
				float y = (float)Convert.ToDouble((string)grid.Rows[rowIndex].Cells[1].Value);
				float z = (float)Convert.ToDouble((string)grid.Rows[rowIndex].Cells[2].Value);
				Module1.DrawPointMarker(graphics, x, y, z);
			}
		}
	}
	/// <summary>
	/// A right click on a row keeps a multi-cell selection when the clicked cell is already part of
	/// it, so the menu acts on the whole selection; otherwise only the clicked cell is selected.
	/// </summary>
	protected override void OnDataGridMouseClick(object sender, MouseEventArgs e)
	{
		DataGridView grid = (DataGridView)sender;

		if (e.Button == MouseButtons.Right) {
			int rowIndex = grid.HitTest(e.X, e.Y).RowIndex;
			if (rowIndex >= 0) {
				int columnIndex = grid.HitTest(e.X, e.Y).ColumnIndex;
				// On the row header there is no column: the row's first cell stands for the row.
				DataGridViewCell cell = grid.Rows[rowIndex].Cells[Math.Max(columnIndex, 0)];
				if (!grid.SelectedCells.Contains(cell)) {
					grid.ClearSelection();
					cell.Selected = true;
				}
				this.contextMenuStripForDataGrid.Show(grid, e.X, e.Y);
			}
		}
	}
	/// <summary>
	/// These menu handlers find their grid through SourceControl, which the menu sets to the grid
	/// that opened it. The new row goes below the row of the first selected cell.
	/// </summary>
	protected override void insertRowBelowToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DataGridView grid = (DataGridView)contextMenuStripForDataGrid.SourceControl;

		if (grid != null) {
			grid.Rows.Insert(grid.SelectedCells[0].RowIndex + 1, 1);
		}
	}
	/// <summary>
	/// Removes the row of the first selected cell. The last row is only blanked, because when user
	/// row adding is on it is the new-row placeholder, which RemoveAt cannot remove.
	/// </summary>
	protected override void deleteSelectedRowsToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DataGridView grid = (DataGridView)contextMenuStripForDataGrid.SourceControl;

		if (grid != null) {
			if (grid.SelectedCells[0].RowIndex != grid.Rows.Count - 1) {
				grid.Rows.RemoveAt(grid.SelectedCells[0].RowIndex);
			}
			else {
				for (int i = 0; i < grid.ColumnCount; i++) {
					grid.Rows[grid.SelectedCells[0].RowIndex].Cells[i].Value = "";
				}
			}
		}
	}
	/// <summary>
	/// Adds a row the same way as Enter on the last row: the last row's values move into a new row
	/// inserted above it, and the last row is cleared.
	/// </summary>
	protected override void addRowToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DataGridView grid = (DataGridView)contextMenuStripForDataGrid.SourceControl;
		if (grid != null) {
			grid.Rows.Insert(grid.Rows.Count - 1, 1);
			for (int i = 0; i < grid.Columns.Count; i++) {
				grid.Rows[grid.Rows.Count - 2].Cells[i].Value = (string)grid.Rows[grid.Rows.Count - 1].Cells[i].Value;
				grid.Rows[grid.Rows.Count - 1].Cells[i].Value = "";
			}
		}
	}
	/// <summary>
	/// Cut and paste go through Module1 helpers; copy uses the grid's own clipboard content.
	/// </summary>
	protected override void dataCutToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DataGridView grid = (DataGridView)contextMenuStripForDataGrid.SourceControl;

		if (grid != null) {
			Module1.CutGridSelection(grid);
		}
	}
	protected override void dataCopyToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DataGridView grid = (DataGridView)contextMenuStripForDataGrid.SourceControl;

		if (grid != null) {
			Clipboard.SetDataObject(grid.GetClipboardContent());
		}
	}
	protected override void dataPasteToolStripMenuItem_Click(object sender, EventArgs e)
	{
		DataGridView grid = (DataGridView)contextMenuStripForDataGrid.SourceControl;

		if (grid != null) {
			Module1.PasteGridFromClipboard(grid);
		}
	}

	/// <summary>
	/// Keeps the title and the save menu items in step with the saved state. For example, file
	/// "a.fbprep" reads "a.fbprep - " plus the application name when saved, and "a.fbprep* - " plus
	/// the name when not; an empty file name shows "Untitled".
	/// </summary>
	public void setSessionSaved(bool isSaved) {
		isSessionSaved = isSaved;
		if (isSaved) {
			if (currentWorkingFile != "")
				this.Text = currentWorkingFile + " - " + "Rapid Connect";
			else
				this.Text = "Untitled - " + "Rapid Connect";
			saveSessionMenuItem.Enabled = false;
			// Save As is off only for a saved session with no file name, that is, one that has
			// nothing to write yet.
			if (currentWorkingFile == "") saveAsSessionMenuItem.Enabled = false;
			else saveAsSessionMenuItem.Enabled = true;
		}
		else
		{
			if (currentWorkingFile != "")
				this.Text = currentWorkingFile + "* - " + "Rapid Connect";
			else
				this.Text = "Untitled* - " + "Rapid Connect";
			saveSessionMenuItem.Enabled = true;
			saveAsSessionMenuItem.Enabled = true;
		}
	}

	/// <summary>
	/// Each tick pushes the run output to the text box while the worker runs.
	/// </summary>
	protected override void OnTimer1Tick(object sender, EventArgs e) {
		pushMessageToRunTextBox();
	}

	/// <summary>
	/// Runs on the worker thread. Quotes are stripped from the feature name so the argument stays a
	/// single quoted token. For example, name run"1 gives "run1.fbprep". fbprep.exe is found by the
	/// normal process search path. Output is redirected and read here into runOutput, which the
	/// timer shows, so no console window opens.
	/// </summary>
	protected override void analysisBGWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
	{
		string args = "\"" + (currentFeatName ?? "").Replace("\"", "") + ".fbprep\"";
		System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo("fbprep.exe", args);
		// UseShellExecute must be false for stdout and stderr to be redirected.
		procStartInfo.UseShellExecute = false;
		procStartInfo.ErrorDialog = false;
		procStartInfo.CreateNoWindow = true;
		procStartInfo.RedirectStandardError = true;
		procStartInfo.RedirectStandardOutput = true;

		System.Diagnostics.Process proc = new System.Diagnostics.Process();
		proc.StartInfo = procStartInfo;
		proc.Start();

		outputReader = proc.StandardOutput;
		errorReader = proc.StandardError;
		// Both pipes are read to their end on this thread, the error pipe alongside the output, so
		// that neither fills up and stalls fbprep.exe, and the timer never waits on them.
		System.Threading.Tasks.Task<string> errors = errorReader.ReadToEndAsync();
		runOutput = outputReader.ReadToEnd() + errors.Result;
		// Both pipes have reached their end by now, so this waits only for the process itself to
		// finish.
		proc.WaitForExit();
		// ExitCode is read before Dispose, since a disposed Process can no longer report it.
		fbprepExitCode = proc.ExitCode;
		proc.Dispose();
		// Cleared on the worker thread; RunWorkerCompleted then runs on the UI thread and calls
		// completeJob.
		isFbprepRunning = false;
	}

	protected override void analysisBGWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
	}

	protected override void analysisBGWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
	{
		// The worker threw, as when fbprep.exe can't be started: a failed run, with the reason as
		// its output.
		if (e.Error != null) {
			isFbprepRunning = false;
			fbprepExitCode = -1;
			runOutput = e.Error.Message;
		}
		// Runs after a normal run and after a failed one alike, with runOutput and fbprepExitCode
		// already set either way.
		completeJob();
	}

	/// <summary>
	/// Called on each timer tick. The output shows once the worker has read it to its end, which
	/// happens when the process exits. The box text is replaced, not appended, each tick. "\n"
	/// becomes "\r\n" because a TextBox needs CRLF to break lines.
	/// </summary>
	protected void pushMessageToRunTextBox()
	{
		this.runTextBox.Text = "=====RUNNING FBPREP=====";
		if (runOutput != null) {
			this.runTextBox.Text = this.runTextBox.Text + runOutput.Replace("\n", "\r\n");
		}
		// Lets the form repaint and handle input between ticks while the run is in progress.
		Application.DoEvents();
	}

	/// <summary>
	/// Sets a feature node's icon from its activation state. The key gets "_activated" or
	/// "_deactivated" added, and a grayscale copy serves as the inactive look. Each key's image is
	/// added to myImageList only once and reused afterwards. For example, "pin" with isActive false
	/// uses "pin_deactivated".
	/// </summary>
	protected void setFeatureNodeImage(System.Windows.Forms.TreeNode node, string imgKey, System.Drawing.Bitmap featImg, bool isActive)
	{
		if (isActive) imgKey += "_activated";
		else imgKey += "_deactivated";

		this.treeView1.HideCheckBox(node);

		// An image is added only when its key is new, so repeated toggles do not grow the list;
		// imageNum counts the images added.
		if (myImageList.Images.IndexOfKey(imgKey) == -1) {
			System.Drawing.Bitmap img;
			if (isActive) img = featImg;
			else img = Module1.ToGrayscale(featImg);
			myImageList.Images.Add(imgKey, img);
			imageNum++;
		}
		node.ImageKey = imgKey;
		node.SelectedImageKey = imgKey;
	}

	/// <summary>
	/// Reads the configuration file that Module1.findConfigFile locates and passes it to the
	/// dialog's initial state.
	/// </summary>
	protected void loadConfigFile()
	{
		Module1.MainDialog_InitState(Module1.findConfigFile());
	}
	/// <summary>
	/// Reads the settings window back into the fields after it closes.
	/// </summary>
	public void getSettings()
	{
		this.autoCloseCMDWindows = settingsWindow.checkBox1.Checked;
		// checkBox1 feeds both fields: runPanelAutoClose is 1 when it is checked and 0 when not.
		// setSettings writes only the bool back, since the int is derived from it.
		this.runPanelAutoClose = settingsWindow.checkBox1.Checked ? 1 : 0;
		this.writeInstructionalComment = settingsWindow.checkBox2.Checked;
		this.nastranVersionDefault = settingsWindow.textBox1.Text;
		this.helpFilesLocationDefault = settingsWindow.textBox2.Text;
		this.keepFbprepInfoFile = settingsWindow.checkBox3.Checked;
	}
	/// <summary>
	/// Copies the fields into the window before it opens. runPanelAutoClose is not written, as
	/// getSettings derives it from checkBox1.
	/// </summary>
	public void setSettings()
	{
		this.settingsWindow.checkBox1.Checked = this.autoCloseCMDWindows;
		this.settingsWindow.checkBox2.Checked = this.writeInstructionalComment;
		this.settingsWindow.textBox1.Text = this.nastranVersionDefault;
		this.settingsWindow.textBox2.Text = this.helpFilesLocationDefault;
		this.settingsWindow.checkBox3.Checked = this.keepFbprepInfoFile;
	}
	/// <summary>
	/// Returns the folder part with a trailing backslash after turning '/' into '\'. For example,
	/// "C:/work/model.fbprep" gives "C:\work\", and a bare "model.fbprep" gives "".
	/// </summary>
	public string getFilePath(string fileFullPath)
	{
		string[] split = fileFullPath.Replace("/", "\\").Split('\\');

		string path = "";
		for (int iSplit = 0; iSplit < split.Length - 1; iSplit++) {
			path += split[iSplit] + "\\";
		}
		return path;
	}
	/// <summary>
	/// Returns the text after the last separator. For example, "C:/work/model.fbprep" gives
	/// "model.fbprep", and a path ending in a separator gives "".
	/// </summary>
	public string getFileName(string fileFullPath)
	{
		string[] split = fileFullPath.Replace("/", "\\").Split('\\');
		return split[split.Length - 1];
	}
	/// <summary>
	/// Presses the last button again, as bound to the R key; nothing happens before any button has
	/// been used.
	/// </summary>
	public void repeatLastButtonSelected()
	{
		if (lastButtonSelected != null) {
			lastButtonSelected.PerformClick();
		}
	}

	protected override void loggingBGWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
	}

	protected override void loggingBGWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
	}

	/// <summary>
	/// The timer is stopped before the message box, so it cannot fire again while the box waits
	/// or the form shuts down.
	/// </summary>
	protected override void onCloseProgramTimerTick(object sender, EventArgs e) {
		closeProgramTimer.Stop();
		MessageBox.Show("Program close!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		this.Close();
	}

	/// <summary>
	/// Frees the native graphics, the base form and the native lists, in that order. Each step sits
	/// in a finally of the one before, so a throw in one release still lets the later ones run. The
	/// finalizer path hands only false to the base and touches no native object.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				releaseGraphics();
			}
			finally
			{
				try
				{
					// The base form is disposed before the native lists, so its controls are gone
					// before the lists are released.
					base.Dispose(true);
				}
				finally
				{
					try
					{
						// The recent-files list is released before the two selection lists.
						recentOpenFilesList.Dispose();
					}
					finally
					{
						try
						{
							selectedModelList.Dispose();
						}
						finally
						{
							selectedNodeList.Dispose();
						}
					}
				}
			}
		}
		else
		{
			// Called from the finalizer: only the base class gets to release its own unmanaged
			// state.
			base.Dispose(false);
		}
	}
}
