using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	// The FEA input deck panel's FEA model text box; its value in the deck block is the deck's path.
	private const string deckPathKey = "mdTextBoxFeaModel";

	/// <summary>
	/// Reads the session and its deck before changing anything, so a bad file leaves the session
	/// as it was. A relative deck path is taken from the session's folder and kept as a full path,
	/// so that a Save As elsewhere still finds the deck.
	/// </summary>
	public bool OpenFbprepFile(string fileName)
	{
		List<FBPrepFeature> blocks;
		List<string> componentIds = null;
		string deckPath;
		try {
			fileName = Path.GetFullPath(fileName);
			blocks = FBPrepFile.read(fileName);
			if (blocks[0].values.TryGetValue(deckPathKey, out deckPath) && deckPath != "") {
				deckPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(fileName), deckPath));
				componentIds = CfeaModel.readComponentIds(deckPath);
				blocks[0].values[deckPathKey] = deckPath;
			}
		} catch (Exception e) {
			Module1.ShowErrorMessage("Can't open the session " + fileName + ".\r\n" + e.Message);
			return false;
		}

		fb->features = blocks;
		loadFeatureNodes();
		if (componentIds != null) showFeaModel(deckPath, componentIds);
		else clearModelRelatedNodes();
		setWorkingFile(fileName);
		setSessionSaved(true);
		return true;
	}

	/// <summary>
	/// Reads the FEA input deck into Models: the model node named after the file, one checked child
	/// per component. False, with the error shown, when the deck can't be read.
	/// </summary>
	protected bool loadFeaModel(string deckPath)
	{
		List<string> componentIds;
		try {
			if (!Path.IsPathRooted(deckPath) && !string.IsNullOrEmpty(workingDir))
				deckPath = Path.Combine(workingDir, deckPath);
			componentIds = CfeaModel.readComponentIds(deckPath);
		} catch (Exception e) {
			Module1.ShowErrorMessage("Can't read the FEA input deck " + deckPath + ".\r\n" + e.Message);
			return false;
		}
		showFeaModel(deckPath, componentIds);
		return true;
	}

	protected void importFeatureFromFbprep(string fileName)
	{
		try {
			replaceFeatures(FBPrepFile.read(fileName));
		} catch (Exception e) {
			Module1.ShowErrorMessage("Can't import the features of " + fileName + ".\r\n" + e.Message);
		}
	}

	/// <summary>
	/// Imports the first .fbprep file inside a zip archive.
	/// </summary>
	protected void importFeatureFromArchive(string fileName)
	{
		try {
			using (FileStream stream = File.OpenRead(fileName))
			using (ZipArchive archive = new ZipArchive(stream)) {
				foreach (ZipArchiveEntry entry in archive.Entries) {
					if (entry.FullName.EndsWith(".fbprep", StringComparison.OrdinalIgnoreCase)) {
						using (StreamReader reader = new StreamReader(entry.Open()))
							replaceFeatures(FBPrepFile.read(reader, fileName + ": " + entry.FullName));
						return;
					}
				}
			}
			Module1.ShowErrorMessage("The archive " + fileName + " holds no .fbprep file.");
		} catch (Exception e) {
			Module1.ShowErrorMessage("Can't import the features of " + fileName + ".\r\n" + e.Message);
		}
	}

	protected bool hasFeatureData()
	{
		return fb->features.Count > 1;
	}

	protected System.Drawing.Bitmap getFeatureIcon(FBPrepFeatureTypes type)
	{
		switch (type) {
		case FBPrepFeatureTypes.PIN: return pinIcon;
		case FBPrepFeatureTypes.PAD: return padIcon;
		case FBPrepFeatureTypes.SUSP_MASS: return suspMassIcon;
		case FBPrepFeatureTypes.COINCIDENT_NODE: return coincidentNodeIcon;
		case FBPrepFeatureTypes.SPRING: return springIcon;
		case FBPrepFeatureTypes.MASS: return massIcon;
		case FBPrepFeatureTypes.BALL: return ballIcon;
		case FBPrepFeatureTypes.BEAM: return beamIcon;
		default: return featIcon;
		}
	}

	/// <summary>
	/// Save without a file name asks for one, as Save As does.
	/// </summary>
	protected override void OnSaveSession(object sender, EventArgs e)
	{
		if (currentWorkingFile == "") OnSaveAsSession(sender, e);
		else saveSession(currentWorkingFile);
	}

	protected override void OnSaveAsSession(object sender, EventArgs e)
	{
		this.saveFileDialog.FileName = workingFileName ?? "";
		if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
			saveSession(this.saveFileDialog.FileName);
	}

	/// <summary>
	/// Writes the session to fileName, which becomes the working file.
	/// </summary>
	protected bool saveSession(string fileName)
	{
		try {
			fileName = Path.GetFullPath(fileName);
			FBPrepFile.write(fileName, fb->features, writeInstructionalComment);
		} catch (Exception e) {
			Module1.ShowErrorMessage("Can't save the session " + fileName + ".\r\n" + e.Message);
			return false;
		}
		setWorkingFile(fileName);
		setSessionSaved(true);
		return true;
	}

	/// <summary>
	/// The settings start from the config file that loadConfigFile read into Module1.
	/// </summary>
	protected void copyConfigSettings()
	{
		this.nastranVersionDefault = Module1.nastranVersion;
		this.helpFilesLocationDefault = Module1.helpFilesLocation;
		this.autoCloseCMDWindows = Module1.autoCloseCMDWindows;
		this.runPanelAutoClose = Module1.autoCloseCMDWindows ? 1 : 0;
		this.writeInstructionalComment = Module1.writeInstructionalComment;
		this.keepFbprepInfoFile = Module1.keepFbprepInfoFile;
		this.maxRecentFilesNum = Module1.maxRecentFilesNum;
	}

	/// <summary>
	/// Replaces the features with those of an imported file; the session's own FEA input deck
	/// stays.
	/// </summary>
	private void replaceFeatures(List<FBPrepFeature> blocks)
	{
		blocks[0] = fb->deck;
		fb->features = blocks;
		loadFeatureNodes();
		setSessionSaved(false);
	}

	/// <summary>
	/// One node per feature under FBPrep Features after "FEA input deck", with its type's icon,
	/// greyed when deactivated.
	/// </summary>
	private void loadFeatureNodes()
	{
		this.treeView1.BeginUpdate();
		while (this.flexBodyFeatNode.Nodes.Count > 1)
			this.flexBodyFeatNode.Nodes.RemoveAt(1);
		List<FBPrepFeature> features = fb->features;
		for (int i = 1; i < features.Count; i++)
			addFeatureNode(features[i], i);
		this.flexBodyFeatNode.Expand();
		this.treeView1.EndUpdate();
	}

	/// <summary>
	/// The feature's node at that index under FBPrep Features, with its type's icon, greyed when
	/// deactivated.
	/// </summary>
	protected TreeNode addFeatureNode(FBPrepFeature feature, int index)
	{
		TreeNode node = new TreeNode(feature.name);
		node.Name = feature.name;
		this.flexBodyFeatNode.Nodes.Insert(index, node);
		setFeatureNodeImage(node, feature.type.ToString(), getFeatureIcon(feature.type), feature.isActive);
		return node;
	}

	private void showFeaModel(string deckPath, List<string> componentIds)
	{
		clearModelRelatedNodes();
		// The nodes are checked before they join the tree, so no AfterCheck runs for them.
		TreeNode modelNode = new TreeNode(Path.GetFileName(deckPath));
		modelNode.ImageKey = fbprep_model_icon_key;
		modelNode.SelectedImageKey = fbprep_model_icon_key;
		modelNode.Checked = true;
		foreach (string id in componentIds) {
			TreeNode componentNode = modelNode.Nodes.Add(id, id);
			componentNode.Checked = true;
			setComponentTreeNodeIcon(componentNode);
		}
		this.modelsNode.Nodes.Add(modelNode);
		this.modelsNode.ExpandAll();
	}

	/// <summary>
	/// Makes fileName the session's file and the head of Recent Files, without duplicates and at
	/// most maxRecentFilesNum long.
	/// </summary>
	private void setWorkingFile(string fileName)
	{
		this.currentWorkingFile = fileName;
		this.workingDir = Path.GetDirectoryName(fileName);
		this.workingFileName = Path.GetFileNameWithoutExtension(fileName);
		this.workingFileExtension = Path.GetExtension(fileName);
		this.recentOpenFilesList.remove(fileName);
		this.recentOpenFilesList.push_front(fileName);
		while (this.recentOpenFilesList.size() > Math.Max(1, maxRecentFilesNum))
			this.recentOpenFilesList.pop_back();
		loadRecentOpenFile();
	}
}
