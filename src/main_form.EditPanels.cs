using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	/// <summary>
	/// Each panel's values as built, taken the first time the panel opens. Opening a feature first
	/// puts these back, so nothing of the feature edited before stays in the inputs.
	/// </summary>
	private readonly Dictionary<templateEditPanel, Dictionary<string, string>> editPanelDefaults = new Dictionary<templateEditPanel, Dictionary<string, string>>();

	/// <summary>
	/// "FEA input deck" (the first child of FBPrep Features) opens ModelPanel with the deck's values;
	/// a feature opens the panel of its type with its values. The root, unknown names and the types
	/// without a panel of their own (temporary node, cut plane, mass graphics) open nothing.
	/// </summary>
	protected void editFeature(TreeNode node)
	{
		if (node == null || node == this.flexBodyFeatNode) return;

		FBPrepFeature feature;
		templateEditPanel panel;
		if (node.Parent == this.flexBodyFeatNode && node.Index == 0) {
			feature = fb->deck;
			panel = this.ModelPanel;
		}
		else {
			feature = fb->find(node.Text);
			if (feature == null) return;
			panel = editPanelOf(feature.type);
			if (panel == null) return;
		}

		hideAllPanels();
		if (!editPanelDefaults.ContainsKey(panel))
			editPanelDefaults[panel] = collectPanelValues(panel);
		fillPanelValues(panel, editPanelDefaults[panel]);
		fillPanelValues(panel, feature.values);
		refreshOptionPanels();

		this.currentFeatName = feature.name;
		this.isCurrentFeatActivated = feature.isActive;
		this.currentEditPanel = panel;
		panel.Visible = true;
		// The run panel shares the area; the panel being edited goes on top of it.
		panel.BringToFront();
	}

	protected templateEditPanel editPanelOf(FBPrepFeatureTypes type)
	{
		switch (type) {
		case FBPrepFeatureTypes.FEA_MODEL: return this.ModelPanel;
		case FBPrepFeatureTypes.PIN: return this.PinPanel;
		case FBPrepFeatureTypes.PAD: return this.PadPanel;
		case FBPrepFeatureTypes.SUSP_MASS: return this.SuspMassPanel;
		case FBPrepFeatureTypes.COINCIDENT_NODE: return this.CoincidentNodePanel;
		case FBPrepFeatureTypes.SPRING: return this.SpringPanel;
		case FBPrepFeatureTypes.MASS: return this.MassPanel;
		case FBPrepFeatureTypes.BALL: return this.BallPanel;
		case FBPrepFeatureTypes.BEAM: return this.BeamPanel;
		case FBPrepFeatureTypes.ASET: return this.AsetPanel;
		case FBPrepFeatureTypes.RESERVE: return this.ReservePanel;
		case FBPrepFeatureTypes.CLEAN: return this.CleanPanel;
		case FBPrepFeatureTypes.PRE_BULK: return this.PreBulkPanel;
		case FBPrepFeatureTypes.BULK: return this.BulkPanel;
		case FBPrepFeatureTypes.USER_COM: return this.UserComPanel;
		case FBPrepFeatureTypes.PIN_PARAMS: return this.PinParamsPanel;
		case FBPrepFeatureTypes.PAD_PARAMS: return this.PadParamsPanel;
		case FBPrepFeatureTypes.PAD_NODES: return this.PadNodesPanel;
		case FBPrepFeatureTypes.SUSP_MASS_PARAMS: return this.SuspMassParamsPanel;
		case FBPrepFeatureTypes.MASS_PARAMS: return this.MassParamPanel;
		case FBPrepFeatureTypes.BALL_PARAMS: return this.BallParamsPanel;
		case FBPrepFeatureTypes.BEAM_PROPS: return this.BeamPropsPanel;
		case FBPrepFeatureTypes.MATERIAL: return this.MaterialPanel;
		}
		return null;
	}

	/// <summary>
	/// Filling a checked list does not raise its SelectedIndexChanged, where the option panels are
	/// shown; each show-option handler lays its panel out again from the checked items.
	/// </summary>
	private void refreshOptionPanels()
	{
		mdShowOptionComboBox_SelectedIndexChanged(this, EventArgs.Empty);
		pinShowOptionComboBox_SelectedIndexChanged(this, EventArgs.Empty);
		pinp_ShowOptionComboBox_SelectedIndexChanged(this, EventArgs.Empty);
		padShowOptionComboBox_SelectedIndexChanged(this, EventArgs.Empty);
		padp_ShowOptionComboBox_SelectedIndexChanged(this, EventArgs.Empty);
		ballShowOptionComboBox_SelectedIndexChanged(this, EventArgs.Empty);
		ballP_ShowOptionComboBox_SelectedIndexChanged(this, EventArgs.Empty);
		precShowOptionComboBox_SelectedIndexChanged(this, EventArgs.Empty);
	}

	/// <summary>
	/// Hides the edit panels and releases an armed pick button.
	/// </summary>
	protected void hideAllPanels()
	{
		foreach (templateEditPanel panel in this.panelList)
			panel.Visible = false;
		releasePickButton();
	}

	/// <summary>
	/// Releases the armed pick button the way xyzInputButtonCancelClick does: partly picked nodes
	/// are dropped and the 3D view leaves node picking.
	/// </summary>
	private void releasePickButton()
	{
		if (recentButtonClicked == null) return;
		clearNodeSelectionLists(true);
		recentButtonClicked.BackColor = System.Drawing.SystemColors.Control;
		this.glPanelState = graphicPanelStates.SELECT_NOTHING;
		openglPanel.Cursor = Cursors.Default;
		recentButtonClicked = null;
	}

	/// <summary>
	/// A pick button arms node picking for its field; clicking the armed button again releases it,
	/// and arming another releases the previous one. lastButtonSelected is kept for the R key.
	/// </summary>
	protected void SetCurrentButtonSelection(ButtonSelectionTemplate button)
	{
		if (button == recentButtonClicked) {
			releasePickButton();
			return;
		}
		releasePickButton();
		button.BackColor = System.Drawing.SystemColors.Highlight;
		recentButtonClicked = button;
		lastButtonSelected = button;
		this.glPanelState = graphicPanelStates.SELECT_NODE;
		openglPanel.Cursor = Cursors.Cross;
	}

	protected bool isDouble(string text)
	{
		double value;
		return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// ------------------------------------------------------------------ Apply, Save, Cancel

	/// <summary>
	/// Checks the panel's grids and numeric fields; on the first failure the message shows, the
	/// flag is set and nothing is stored. Otherwise the panel's values replace the feature's (the
	/// deck's for ModelPanel) and the session is marked unsaved.
	/// </summary>
	protected bool applyEditPanel(templateEditPanel panel)
	{
		this.editPanelConditionCheckedFailed = false;
		if (!isPanelConditionSatisfied(panel.contentPanel)) {
			this.editPanelConditionCheckedFailed = true;
			return false;
		}
		FBPrepFeature feature = panel == this.ModelPanel ? fb->deck : fb->find(currentFeatName);
		// The feature may have been deleted while its panel was open.
		if (feature == null) return false;
		feature.values = collectPanelValues(panel);
		setSessionSaved(false);
		return true;
	}

	/// <summary>
	/// Only what the user can see is checked: a hidden option is not part of the feature, and a
	/// message about a field that is not shown could not be acted on.
	/// </summary>
	private bool isPanelConditionSatisfied(Control parent)
	{
		foreach (Control control in parent.Controls) {
			if (!control.Visible) continue;
			if (control is DataGridView) {
				if (!isDataGridViewConditionSatisfied((DataGridView)control)) return false;
			}
			else if (control is MyTextBox) {
				MyTextBox field = (MyTextBox)control;
				if (field.isNumeric && field.Text.Trim() != "" && !isDouble(field.Text.Trim())) {
					field.Focus();
					field.SelectAll();
					MessageBox.Show("Selected field value must be a numeric.", "Rapid Connect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return false;
				}
			}
			else if (!isPanelConditionSatisfied(control)) return false;
		}
		return true;
	}

	/// <summary>
	/// Save of a panel without an Apply button: stores, then closes unless a check failed.
	/// </summary>
	private void saveEditPanel(templateEditPanel panel)
	{
		if (applyEditPanel(panel)) hideAllPanels();
	}

	protected override void PinPanelApplyButton_Click(object sender, EventArgs e) { if (applyEditPanel(this.PinPanel)) runFeature(); }
	protected override void PadPanelApplyButton_Click(object sender, EventArgs e) { if (applyEditPanel(this.PadPanel)) runFeature(); }
	protected override void SuspMassPanelApplyButton_Click(object sender, EventArgs e) { if (applyEditPanel(this.SuspMassPanel)) runFeature(); }
	protected override void CoincidentNodePanelApplyButton_Click(object sender, EventArgs e) { if (applyEditPanel(this.CoincidentNodePanel)) runFeature(); }
	protected override void SpringPanelApplyButton_Click(object sender, EventArgs e) { if (applyEditPanel(this.SpringPanel)) runFeature(); }
	protected override void MassPanelApplyButton_Click(object sender, EventArgs e) { if (applyEditPanel(this.MassPanel)) runFeature(); }
	protected override void BallPanelApplyButton_Click(object sender, EventArgs e) { if (applyEditPanel(this.BallPanel)) runFeature(); }
	protected override void BeamPanelApplyButton_Click(object sender, EventArgs e) { if (applyEditPanel(this.BeamPanel)) runFeature(); }

	protected override void PinParamsPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.PinParamsPanel); }
	protected override void PadParamsPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.PadParamsPanel); }
	protected override void padnodeSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.PadNodesPanel); }
	protected override void SuspMassParamsPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.SuspMassParamsPanel); }
	protected override void MassParamPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.MassParamPanel); }
	protected override void BallParamsPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.BallParamsPanel); }
	protected override void BeamPropsPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.BeamPropsPanel); }
	protected override void MaterialPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.MaterialPanel); }
	protected override void AsetPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.AsetPanel); }
	protected override void ReservePanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.ReservePanel); }
	protected override void CleanPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.CleanPanel); }
	protected override void PreBulkPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.PreBulkPanel); }
	protected override void BulkPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.BulkPanel); }
	protected override void UserComPanelSaveButton_Click(object sender, EventArgs e) { saveEditPanel(this.UserComPanel); }

	/// <summary>
	/// Reads the deck named in the FEA model field into Models, then stores the deck's values. The
	/// values are stored only once the checks pass and the deck has been read, so a refused Save keeps
	/// the panel open and leaves the session naming the deck that Models shows (loadFeaModel shows why).
	/// </summary>
	protected override void ModelPanelSaveButton_Click(object sender, EventArgs e)
	{
		if (!isPanelConditionSatisfied(this.ModelPanel.contentPanel)) return;
		string deckPath = this.mdTextBoxFeaModel.Text.Trim();
		if (deckPath != "" && !loadFeaModel(deckPath)) return;
		applyEditPanel(this.ModelPanel);
		hideAllPanels();
	}

	/// <summary>
	/// Picks the deck file, puts it in the field and reads it into Models; the deck keeps the path
	/// at once so that the session names the model it shows.
	/// </summary>
	protected override void mdButtonImportFeaModel_Click(object sender, EventArgs e)
	{
		this.openFileDialog2.FileName = "";
		this.openFileDialog2.Filter = "Nastran bulk data|*.bdf;*.dat;*.nas|All files|*.*";
		this.openFileDialog2.Multiselect = false;
		if (this.openFileDialog2.ShowDialog() != DialogResult.OK) return;
		this.mdTextBoxFeaModel.Text = this.openFileDialog2.FileName;
		if (loadFeaModel(this.openFileDialog2.FileName)) {
			fb->deck.values[deckPathKey] = this.openFileDialog2.FileName;
			setSessionSaved(false);
		}
	}

	protected override void editPanel_CancelButton_Click(object sender, EventArgs e)
	{
		hideAllPanels();
	}

	// ------------------------------------------------------------------ panel values

	/// <summary>
	/// The panel's input values keyed by control Name. A template counts as one input. Show-option
	/// combos are left out: they are how the panel is viewed, not part of the feature.
	/// </summary>
	protected Dictionary<string, string> collectPanelValues(templateEditPanel panel)
	{
		Dictionary<string, string> values = new Dictionary<string, string>();
		collectValues(panel.contentPanel, values);
		return values;
	}

	private static void collectValues(Control parent, Dictionary<string, string> values)
	{
		foreach (Control control in parent.Controls) {
			string value = valueOf(control);
			if (value != null) values[control.Name] = value;
			else if (!isTemplate(control)) collectValues(control, values);
		}
	}

	private static bool isTemplate(Control control)
	{
		return control is templateTextboxField || control is templateOpenFileField || control is templateSelectNodeList
			|| control is templateCoordSelection || control is templateAsetPanel
			|| control is templateSpringPanel || control is DataGridView;
	}

	/// <summary>
	/// One line of text per input: check boxes "1"/"0", checked lists and DOFs as the checked
	/// indexes or digits, spring stiffnesses comma separated, grid rows ";" separated with their
	/// cells comma separated (empty rows left out). Null for what is not an input.
	/// </summary>
	private static string valueOf(Control control)
	{
		if (string.IsNullOrEmpty(control.Name)) return null;
		if (control is templateTextboxField) return ((templateTextboxField)control).textBox.Text;
		if (control is templateOpenFileField) return ((templateOpenFileField)control).textBox.Text;
		if (control is templateSelectNodeList) return ((templateSelectNodeList)control).textBox.Text;
		if (control is templateCoordSelection) return gridValue(((templateCoordSelection)control).dataGridView);
		if (control is DataGridView) return gridValue((DataGridView)control);
		if (control is templateAsetPanel) {
			string dofs = "";
			CheckBox[] boxes = ((templateAsetPanel)control).dofCheckBoxes;
			for (int i = 0; i < boxes.Length; i++)
				if (boxes[i].Checked) dofs += (i + 1).ToString();
			return dofs;
		}
		if (control is templateSpringPanel) {
			List<string> stiffs = new List<string>();
			foreach (MyTextBox box in ((templateSpringPanel)control).stiffTextBoxes) stiffs.Add(box.Text);
			return string.Join(",", stiffs.ToArray());
		}
		if (control is CheckedListBox) {
			List<string> indexes = new List<string>();
			foreach (int index in ((CheckedListBox)control).CheckedIndices) indexes.Add(index.ToString());
			return string.Join(",", indexes.ToArray());
		}
		if (control is ComboBox) {
			ComboBox combo = (ComboBox)control;
			if (control.Name.EndsWith("ShowOptionComboBox")) return null;
			return combo.DropDownStyle == ComboBoxStyle.DropDownList ? combo.SelectedIndex.ToString() : combo.Text;
		}
		if (control is CheckBox) return ((CheckBox)control).Checked ? "1" : "0";
		if (control is RadioButton) return ((RadioButton)control).Checked ? "1" : "0";
		if (control is TextBox) return control.Text;
		return null;
	}

	private static string gridValue(DataGridView grid)
	{
		List<string> rows = new List<string>();
		foreach (DataGridViewRow row in grid.Rows) {
			List<string> cells = new List<string>();
			bool isEmpty = true;
			foreach (DataGridViewCell cell in row.Cells) {
				string text = cell.Value == null ? "" : cell.Value.ToString();
				if (text != "") isEmpty = false;
				cells.Add(text);
			}
			if (!isEmpty) rows.Add(string.Join(",", cells.ToArray()));
		}
		return string.Join(";", rows.ToArray());
	}

	/// <summary>
	/// Puts stored values back into the panel's inputs; inputs without a value are left as they are.
	/// </summary>
	protected void fillPanelValues(templateEditPanel panel, Dictionary<string, string> values)
	{
		fillValues(panel.contentPanel, values);
	}

	private void fillValues(Control parent, Dictionary<string, string> values)
	{
		foreach (Control control in parent.Controls) {
			string value;
			if (!string.IsNullOrEmpty(control.Name) && values.TryGetValue(control.Name, out value) && setValue(control, value)) continue;
			if (!isTemplate(control)) fillValues(control, values);
		}
	}

	private bool setValue(Control control, string value)
	{
		if (control is templateTextboxField) ((templateTextboxField)control).textBox.Text = value;
		else if (control is templateOpenFileField) ((templateOpenFileField)control).textBox.Text = value;
		else if (control is templateSelectNodeList) ((templateSelectNodeList)control).textBox.Text = value;
		else if (control is templateCoordSelection) setGridValue(((templateCoordSelection)control).dataGridView, value, true);
		else if (control is DataGridView) setGridValue((DataGridView)control, value, false);
		else if (control is templateAsetPanel) {
			CheckBox[] boxes = ((templateAsetPanel)control).dofCheckBoxes;
			for (int i = 0; i < boxes.Length; i++) boxes[i].Checked = value.Contains((i + 1).ToString());
		}
		else if (control is templateSpringPanel) {
			MyTextBox[] boxes = ((templateSpringPanel)control).stiffTextBoxes;
			string[] stiffs = value.Split(',');
			for (int i = 0; i < boxes.Length; i++) boxes[i].Text = i < stiffs.Length ? stiffs[i] : "";
		}
		else if (control is CheckedListBox) {
			CheckedListBox list = (CheckedListBox)control;
			List<string> indexes = new List<string>(value.Split(','));
			for (int i = 0; i < list.Items.Count; i++) {
				bool isChecked = indexes.Contains(i.ToString());
				if (list.GetItemChecked(i) == isChecked) continue;
				// The stored items are already consistent: isBreak makes the linking ItemCheck
				// handlers (md, pinp_) return without checking other items.
				isBreak = true;
				list.SetItemChecked(i, isChecked);
				isBreak = false;
			}
		}
		else if (control is ComboBox) {
			ComboBox combo = (ComboBox)control;
			int index;
			if (combo.DropDownStyle != ComboBoxStyle.DropDownList) combo.Text = value;
			else if (int.TryParse(value, out index) && index < combo.Items.Count) combo.SelectedIndex = index;
		}
		else if (control is CheckBox) ((CheckBox)control).Checked = value == "1";
		else if (control is RadioButton) ((RadioButton)control).Checked = value == "1";
		else if (control is TextBox) control.Text = value;
		else return false;
		return true;
	}

	/// <summary>
	/// An editable grid ends with its empty input row; a coordinate grid is its one row. Empty cells
	/// go back as null, as the grid's own untouched cells are.
	/// </summary>
	private static void setGridValue(DataGridView grid, string value, bool isSingleRow)
	{
		grid.Rows.Clear();
		foreach (string row in value.Split(';')) {
			if (row == "" && !(isSingleRow && grid.Rows.Count == 0)) continue;
			string[] cells = row.Split(',');
			int index = grid.Rows.Add();
			for (int i = 0; i < grid.ColumnCount; i++)
				grid.Rows[index].Cells[i].Value = i < cells.Length && cells[i] != "" ? cells[i] : null;
			if (isSingleRow) return;
		}
		if (!isSingleRow || grid.Rows.Count == 0) grid.Rows.Add();
	}
}
