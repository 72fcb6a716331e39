/*
 * Constructs the main form. It assigns the icon keys and the counters first, then loads every PNG
 * from an Arts folder and hangs the axis images on the rotate buttons. It registers five tree
 * icons, builds and fills the checkbox tree, and zero-fills two unmanaged structs. It creates the
 * selection, recent-file and tool lists, applies the config file and groups the edit panels. Every
 * step writes fields of this partial class that its other parts read later, so the order of these
 * steps matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	/// <summary>
	/// Builds the tree view and its icons, the renderer and the feature store, reads the config
	/// file and ends with a saved, untitled session and the recent files menu.
	/// </summary>
	public fbprep()
	{
		// These keys name the tree icons in myImageList, so they must be set before the Images.Add
		// calls further down use them.
		this.fbprep_model_icon_key = "fbprep_model";
		this.fbprep_flexbody_icon_key = "fbprep_flexbody";
		this.fbprep_feature_icon_key = "fbprep_feature";
		this.fbprep_feature_error_icon_key = "fbprep_feature_error";
		this.fbprep_feature_deactive_icon_key = "fbprep_feature_deactive";
		// An empty working file name stands for an untitled session.
		this.currentWorkingFile = "";
		this.currentFeatName = "";
		// This caps the recent files list; the value 10 is taken as it stands.
		this.maxRecentFilesNum = 10;

		// The Bitmap constructor throws if the file is absent, so one missing art file stops the
		// whole form from being built. Each Bitmap also keeps its file locked for as long as it
		// lives.
		this.modelIcon = loadArt("model.png");
		this.flexIcon = loadArt("flexbody.png");
		this.featIcon = loadArt("feature.png");
		this.featErrorIcon = loadArt("feature_error.png");
		this.featDeactiveIcon = loadArt("feature_deactive.png");
		this.exclamationIcon = loadArt("exclamation.png");
		this.pinIcon = loadArt("pin.png");
		this.padIcon = loadArt("pad.png");
		this.suspMassIcon = loadArt("susp_mass.png");
		this.coincidentNodeIcon = loadArt("coincident_node.png");
		this.springIcon = loadArt("spring.png");
		this.massIcon = loadArt("mass.png");
		this.ballIcon = loadArt("ball.png");
		this.beamIcon = loadArt("beam.png");
		this.colorIcon = loadArt("color.png");
		this.lineIcon = loadArt("line.png");
		this.thinLineIcon = loadArt("thin_line.png");
		this.featureIcon = loadArt("feature_line.png");
		this.mixIcon = loadArt("mix.png");
		this.axisPosX = loadArt("axis_pos_x.png");
		this.axisPosY = loadArt("axis_pos_y.png");
		this.axisPoxZ = loadArt("axis_pos_z.png");
		this.axisNegX = loadArt("axis_neg_x.png");
		this.axisNegY = loadArt("axis_neg_y.png");
		this.axisNegZ = loadArt("axis_neg_z.png");
		// The rotate buttons are read here, so they must already exist before this constructor
		// body runs.
		this.toolStripButtonRotatePosX.Image = this.axisPosX;
		this.toolStripButtonRotatePosY.Image = this.axisPosY;
		this.toolStripButtonRotatePosZ.Image = this.axisPoxZ;
		this.toolStripButtonRotateNegX.Image = this.axisNegX;
		this.toolStripButtonRotateNegY.Image = this.axisNegY;
		this.toolStripButtonRotateNegZ.Image = this.axisNegZ;

		// A 32-bit depth keeps the alpha channel of the PNG icons.
		this.myImageList = new ImageList();
		this.myImageList.ColorDepth = ColorDepth.Depth32Bit;
		this.myImageList.Images.Add(this.fbprep_model_icon_key, this.modelIcon);
		this.myImageList.Images.Add(this.fbprep_flexbody_icon_key, this.flexIcon);
		this.myImageList.Images.Add(this.fbprep_feature_icon_key, this.featIcon);
		this.myImageList.Images.Add(this.fbprep_feature_error_icon_key, this.featErrorIcon);
		this.myImageList.Images.Add(this.fbprep_feature_deactive_icon_key, this.featDeactiveIcon);
		// Exactly five images are added above, so imageNum is 5 here.
		this.imageNum = this.myImageList.Images.Count;

		// The tree has check boxes and editable labels. Checking, renaming, selecting and clicking
		// a node each call a separate handler.
		this.treeView1 = new myTreeView();
		this.treeView1.CheckBoxes = true;
		this.treeView1.Dock = DockStyle.Fill;
		this.treeView1.HideSelection = false;
		this.treeView1.ImageList = this.myImageList;
		this.treeView1.LabelEdit = true;
		this.treeView1.Name = "treeView1";
		this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeViewChecked);
		this.treeView1.AfterLabelEdit += new NodeLabelEditEventHandler(this.treeView1_NodeLabelEdit);
		this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
		this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
		this.treeView1.MouseDoubleClick += new MouseEventHandler(this.treeView1_MouseDoubleClick);
		this.splitContainer2.Panel1.Controls.Add(this.treeView1);
		// The nodes are built first and then expanded, so the new tree opens fully unfolded.
		initialTreeView1();
		this.treeView1.ExpandAll();

		// The memory comes from Module1.@new with the byte size of the struct. The next line
		// overwrites it with default, so every field starts at zero whatever the allocation left
		// behind. The same two steps follow for fb.
		this.graphics = (opengl.CGraphics*)Module1.@new((ulong)sizeof(opengl.CGraphics));
		*this.graphics = default(opengl.CGraphics);
		this.fb = (CfbprepData*)Module1.@new((ulong)sizeof(CfbprepData));
		*this.fb = default(CfbprepData);

		this.recentOpenFilesList = new cliext.RecentFileList();
		this.selectedNodeList = new cliext.SelectionList();
		this.selectedModelList = new cliext.SelectionList();
		this.elementList = new List<uint>();
		this.modelList = new List<string>();
		this.componentList = new List<string>();
		this.bubbleToolTip = new ToolTip();
		this.transparentDialog = new TransparentDialog();
		// Moving the transparency dialog's slider calls onTransparencyChanged.
		this.transparentDialog.trackBar1.ValueChanged += new EventHandler(this.onTransparencyChanged);

		// The config file is read before its settings are copied.
		loadConfigFile();
		copyConfigSettings();

		// The array gathers the edit panels in a fixed order, so these panel fields must already
		// hold their panels.
		this.panelList = new templateEditPanel[] {
			this.ModelPanel, this.PinPanel, this.PinParamsPanel, this.PadPanel, this.PadParamsPanel,
			this.PadNodesPanel, this.SuspMassPanel, this.SuspMassParamsPanel, this.CoincidentNodePanel,
			this.SpringPanel, this.MassPanel, this.MassParamPanel, this.BallPanel, this.BallParamsPanel,
			this.BeamPanel, this.BeamPropsPanel, this.MaterialPanel, this.AsetPanel, this.ReservePanel,
			this.CleanPanel, this.PreBulkPanel, this.BulkPanel, this.UserComPanel };
		this.toolStripButtonList = new ToolStripButton[] {
			this.toolStripButton_SelectComponents,
			this.toolStripButton_ShowHideComponent,
			this.toolStripButton_IsolateComponent };

		// The session is marked saved only after all controls and lists exist.
		setSessionSaved(true);
		// This runs after recentOpenFilesList has been created above, which it needs.
		loadRecentOpenFile();
	}

	private static Bitmap loadArt(string fileName)
	{
		// No separator is inserted before "Arts/", so the executable path must already end in one.
		// Otherwise the file name is glued onto the folder name.
		return new Bitmap(Module1.getExecutablePath() + "Arts/" + fileName);
	}
}
