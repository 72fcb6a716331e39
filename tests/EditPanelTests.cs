/*
 * Drives the feature edit panels of the shared form and checks which sub-panels each option shows,
 * how Save validates and stores values, and how Cancel leaves them alone. Most tests reach a panel
 * through open, which adds a feature when its name is not yet stored and then raises editFeature
 * with a new node of that name. Controls are found by their form names with Get, and private
 * handlers are raised with Call, so the assertions follow the form's own control names. Every
 * class here is in the form collection, so xUnit runs these tests one at a time against one form.
 */
using System;
using System.Windows.Forms;
using Xunit;

[Collection("form")]
public unsafe class EditPanelTests : FormTest
{
	/// <summary>
	/// Adds a feature to the session's store and opens it as a double-click on its node would.
	/// </summary>
	private FBPrepFeature open(string name, FBPrepFeatureTypes type)
	{
		// A stored name is reused, so calling open twice with one name reopens the same feature
		// with its saved values and adds no duplicate.
		FBPrepFeature feature = form.fb->find(name);
		if (feature == null) {
			feature = new FBPrepFeature(name, type);
			form.fb->features.Add(feature);
		}
		// The node is made here and is not put in the tree, so only its text ties it to the
		// feature above.
		Call("editFeature", new TreeNode(name));
		// DoEvents lets queued layout and visibility changes finish before the caller reads the
		// panel.
		Application.DoEvents();
		return feature;
	}

	/// <summary>
	/// Checks the item and also selects it, as a user click does both, so handlers tied to the
	/// check state and those tied to the selection both run.
	/// </summary>
	private static void pick(CheckedListBox list, int index)
	{
		list.SetItemChecked(index, true);
		list.SelectedIndex = index;
	}

	[Fact]
	public void DeckOpensModelPanelAndSaveStoresTheDeckPath()
	{
		// Nodes[1] is the FBPrep Features root. Opening the root itself must not show the model
		// panel; only its first child, the FEA input deck, does.
		TreeNode features = Get<myTreeView>("treeView1").Nodes[1];
		Call("editFeature", features);
		Assert.False(Get<templateEditPanel>("ModelPanel").Visible);

		Call("editFeature", features.Nodes[0]);
		templateEditPanel panel = Get<templateEditPanel>("ModelPanel");
		Assert.True(panel.Visible);
		// The deck path is stored under the text box's control name, which is the key used in
		// values.
		string deck = data("cards.bdf");
		Get<MyTextBox>("mdTextBoxFeaModel").Text = deck;
		// Save stores the text and hides the panel in one click.
		panel.saveButton.PerformClick();
		Assert.Equal(deck, form.fb->deck.values["mdTextBoxFeaModel"]);
		Assert.False(panel.Visible);

		// A deck that can't be read is refused before anything is stored: deck, Models and title stay.
		Call("editFeature", features.Nodes[0]);
		// The title is taken before the failing save so the test can show it is unchanged
		// afterwards.
		string title = form.Text;
		Get<MyTextBox>("mdTextBoxFeaModel").Text = "missing.bdf";
		panel.saveButton.PerformClick();
		// Exactly one message is recorded for the unreadable deck, and the panel stays open so the
		// path can be corrected.
		Assert.Single(messages);
		Assert.True(panel.Visible);
		Assert.Equal(deck, form.fb->deck.values["mdTextBoxFeaModel"]);
		// The Models node still holds the model loaded from cards.bdf, named by its file name.
		Assert.Equal("cards.bdf", Get<TreeNode>("modelsNode").Nodes[0].Text);
		Assert.Equal(title, form.Text);

		// A bare file name gets its field's extension when the field is left.
		templateOpenFileField fb3 = Get<templateOpenFileField>("mdOpenfb3FilePanel");
		fb3.textBox.Text = "run1";
		// The handler is called directly because setting Text moves no focus. Here run1, which has
		// no extension, becomes run1.fb3 for this field.
		Call("mdTextboxLostFocus", fb3.textBox, EventArgs.Empty);
		Assert.Equal("run1.fb3", fb3.textBox.Text);
	}

	[Fact]
	public void ModelOptionsShowTheirPanels()
	{
		Call("editFeature", Get<myTreeView>("treeView1").Nodes[1].Nodes[0]);
		CheckedListBox list = Get<CheckedListBox>("mdCheckedListBox");
		// The model list has 29 options. Index 8 shows the supports group, 19 shows two panels at
		// once, and 28 shows the program type panel.
		Assert.Equal(29, list.Items.Count);
		// In the default mode, index 0, panels follow the checked items, so checking 8 and then 19
		// leaves all three panels visible.
		Assert.Equal(0, Get<ComboBox>("mdShowOptionComboBox").SelectedIndex);
		Assert.False(Get<MyGroupbox>("mdSupportsGroupbox").Visible);
		pick(list, 8);
		Assert.True(Get<MyGroupbox>("mdSupportsGroupbox").Visible);
		pick(list, 19);
		Assert.True(Get<templateOpenFileField>("mdOpenOes1FilePanel").Visible);
		Assert.True(Get<TableLayoutPanel>("mdUnitLoadElemsPanel").Visible);
		// Selected-option mode shows only the selected item's panel.
		Get<ComboBox>("mdShowOptionComboBox").SelectedIndex = 1;
		// Item 28 is selected but not checked, yet its panel shows. Item 8 is still checked but is
		// now hidden.
		list.SelectedIndex = 28;
		Assert.True(Get<TableLayoutPanel>("mdProgramTypePanel").Visible);
		Assert.False(Get<MyGroupbox>("mdSupportsGroupbox").Visible);
	}

	[Fact]
	public void PinOptionsShowTheirPanels()
	{
		open("a pin", FBPrepFeatureTypes.PIN);
		CheckedListBox list = Get<CheckedListBox>("pinCheckedListBox");
		Assert.Equal(21, list.Items.Count);
		pick(list, 0);
		pick(list, 6);
		pick(list, 20);
		Assert.True(Get<MyGroupbox>("pinEndNodesPanel").Visible);
		Assert.True(Get<Panel>("pinBeamRadPanel").Visible);
		Assert.True(Get<MyGroupbox>("pinAngBoundsGroupbox").Visible);
		// Item 3 is left unchecked, so its tolerance panel stays hidden. The save test later
		// checks 3 to bring it up.
		Assert.False(Get<templateTextboxField>("pinTolerancePanel").Visible);

		// Opening a feature of another type swaps panels: PinParamsPanel shows and PinPanel hides.
		open("pin params", FBPrepFeatureTypes.PIN_PARAMS);
		CheckedListBox pinp = Get<CheckedListBox>("pinp_CheckedListBox");
		Assert.Equal(21, pinp.Items.Count);
		pick(pinp, 9);
		Assert.True(Get<MyGroupbox>("pinp_SpringPanel").Visible);
		Assert.True(Get<templateEditPanel>("PinParamsPanel").Visible);
		Assert.False(Get<templateEditPanel>("PinPanel").Visible);
	}

	[Fact]
	public void PadOptionsAndRequiredParametersShowTheirPanels()
	{
		open("a pad", FBPrepFeatureTypes.PAD);
		Assert.Equal(11, Get<CheckedListBox>("padCheckedListBox").Items.Count);
		pick(Get<CheckedListBox>("padCheckedListBox"), 7);
		Assert.True(Get<MyGroupbox>("padFlangePanel").Visible);
		// The required-parameters combo picks one of five input styles. The curve table is visible
		// by default, and index 4 replaces it with the node list.
		ComboBox required = Get<ComboBox>("padRequiredParamsComboBox");
		Assert.Equal(5, required.Items.Count);
		Assert.True(Get<TableLayoutPanel>("padCcurveTableLayoutPanel").Visible);
		required.SelectedIndex = 4;
		Assert.True(Get<templateSelectNodeList>("padNlistPanel").Visible);
		Assert.False(Get<TableLayoutPanel>("padCcurveTableLayoutPanel").Visible);

		open("pad nodes", FBPrepFeatureTypes.PAD_NODES);
		// In the pad-nodes panel, choice 1 brings up the circle panel.
		Get<ComboBox>("pnodeComboBoxChoseOption").SelectedIndex = 1;
		Assert.True(Get<TableLayoutPanel>("pnodeCirclePanel").Visible);
	}

	[Fact]
	public void BallAndCleanOptionsShowTheirPanels()
	{
		open("a ball", FBPrepFeatureTypes.BALL);
		Assert.Equal(8, Get<CheckedListBox>("ballCheckedListBox").Items.Count);
		pick(Get<CheckedListBox>("ballCheckedListBox"), 1);
		Assert.True(Get<MyGroupbox>("ballBoundsGroupBox").Visible);
		open("ball params", FBPrepFeatureTypes.BALL_PARAMS);
		pick(Get<CheckedListBox>("ballP_CheckedListBox"), 7);
		Assert.True(Get<TableLayoutPanel>("ballP_SetGrid").Visible);

		open("a clean", FBPrepFeatureTypes.CLEAN);
		Assert.Equal(5, Get<CheckedListBox>("precCheckedListBox").Items.Count);
		// In the clean list, item 4 shows the material list but not the density table, so each
		// item drives only its own panel.
		pick(Get<CheckedListBox>("precCheckedListBox"), 4);
		Assert.True(Get<TableLayoutPanel>("precMatList").Visible);
		Assert.False(Get<TableLayoutPanel>("precDensity").Visible);
	}

	[Fact]
	public void SaveChecksStoresClosesAndEditShowsTheStoredValues()
	{
		FBPrepFeature pin = open("a pin", FBPrepFeatureTypes.PIN);
		templateEditPanel panel = Get<templateEditPanel>("PinPanel");
		// 'wide' is not a number, so Save is refused: the panel stays open, the failed-check flag
		// is set, a numeric message is shown and nothing is written to values.
		Get<MyTextBox>("pinConstRadiusValueTextbox").Text = "wide";
		panel.saveButton.PerformClick();
		Assert.True(panel.Visible);
		Assert.True(form.editPanelConditionCheckedFailed);
		Assert.Contains(messages, m => m.Contains("must be a numeric"));
		Assert.Empty(pin.values);

		// A filled first cell needs every cell of its row.
		Get<MyTextBox>("pinConstRadiusValueTextbox").Text = "2.5";
		// The second radius option brings the curve grid into the checks. Row 0, with only its
		// first cell filled, must be refused.
		Get<RadioButton>("pinRadiusRadioButton2").Checked = true;
		MyDataGridView curve = Get<MyDataGridView>("pinDataGridView1");
		curve.Rows[0].Cells[0].Value = "1";
		panel.saveButton.PerformClick();
		Assert.True(panel.Visible);
		Assert.Contains(messages, m => m.Contains("must be filled"));

		// With all four cells filled, the row is stored as one comma-joined string, 1,2,3,0.5,
		// under the grid's name. The checked list stores the checked indices, here just 3.
		curve.Rows[0].Cells[1].Value = "2";
		curve.Rows[0].Cells[2].Value = "3";
		curve.Rows[0].Cells[3].Value = "0.5";
		pick(Get<CheckedListBox>("pinCheckedListBox"), 3);
		Get<templateTextboxField>("pinTolerancePanel").textBox.Text = "0.01";
		panel.saveButton.PerformClick();
		Assert.False(panel.Visible);
		Assert.False(form.editPanelConditionCheckedFailed);
		Assert.Equal("2.5", pin.values["pinConstRadiusValueTextbox"]);
		Assert.Equal("1,2,3,0.5", pin.values["pinDataGridView1"]);
		Assert.Equal("3", pin.values["pinCheckedListBox"]);
		// A successful save marks the untitled session as changed, hence the asterisk.
		Assert.Equal("Untitled* - Rapid Connect", form.Text);

		// Another pin starts from the empty panel; the first shows its values again.
		open("pin 2", FBPrepFeatureTypes.PIN);
		// All pins share one panel, so opening pin 2 must clear the fields and hide the option
		// panels rather than show the first pin's values.
		Assert.Equal("", Get<MyTextBox>("pinConstRadiusValueTextbox").Text);
		Assert.False(Get<templateTextboxField>("pinTolerancePanel").Visible);
		open("a pin", FBPrepFeatureTypes.PIN);
		Assert.Equal("2.5", Get<MyTextBox>("pinConstRadiusValueTextbox").Text);
		Assert.Equal("0.01", Get<templateTextboxField>("pinTolerancePanel").textBox.Text);
		Assert.True(Get<templateTextboxField>("pinTolerancePanel").Visible);
		Assert.True(Get<RadioButton>("pinRadiusRadioButton2").Checked);
		// Reopening also fills the grid rows back from the stored comma-joined string.
		Assert.Equal("3", (string)Get<MyDataGridView>("pinDataGridView1").Rows[0].Cells[2].Value);

		// Cancel closes without storing.
		Get<MyTextBox>("pinConstRadiusValueTextbox").Text = "9";
		panel.cancelButton.PerformClick();
		Assert.False(panel.Visible);
		// The stored value keeps 2.5, not the 9 typed before Cancel.
		Assert.Equal("2.5", pin.values["pinConstRadiusValueTextbox"]);
	}

	[Fact]
	public void EveryPanelOpensSavesAndCancels()
	{
		// Walks every feature type. editPanelOf gives a type's panel, and types that give null are
		// skipped.
		foreach (FBPrepFeatureTypes type in Enum.GetValues(typeof(FBPrepFeatureTypes))) {
			FBPrepFeature feature = open("f " + type, type);
			templateEditPanel panel = (templateEditPanel)Call("editPanelOf", type);
			// FEA_MODEL is skipped here; its save with a deck is covered by the first test.
			if (panel == null || type == FBPrepFeatureTypes.FEA_MODEL) continue;
			Assert.True(panel.Visible, type.ToString());
			Assert.True(panel.contentPanel.Controls.Count > 0);
			panel.saveButton.PerformClick();
			Assert.False(panel.Visible, type.ToString());
			// Saving with default fields still stores something for each type.
			Assert.NotEmpty(feature.values);
			// Reopening by the same name finds the stored feature again, so Cancel is tested on a
			// feature that already has values.
			open("f " + type, type);
			panel.cancelButton.PerformClick();
			Assert.False(panel.Visible);
		}
	}

	[Fact]
	public void PickButtonArmsAndReleases()
	{
		open("a ball", FBPrepFeatureTypes.BALL);
		Button n2 = Get<ButtonSelectionTemplate>("ballRadButtonN2");
		// The first click arms node picking: the button becomes the recent one, the graphics panel
		// enters node selection and shows a cross cursor. A second click disarms it but keeps it
		// as the last selected button.
		n2.PerformClick();
		Assert.Same(n2, form.recentButtonClicked);
		Assert.Equal(graphicPanelStates.SELECT_NODE, form.glPanelState);
		Assert.Equal(Cursors.Cross, form.openglPanel.Cursor);
		n2.PerformClick();
		Assert.Null(form.recentButtonClicked);
		Assert.Equal(graphicPanelStates.SELECT_NOTHING, form.glPanelState);
		Assert.Same(n2, form.lastButtonSelected);
	}

	[Fact]
	public void GridMenuAndEnterAddInsertAndDeleteRows()
	{
		open("a pad", FBPrepFeatureTypes.PAD);
		MyDataGridView grid = Get<MyDataGridView>("padCcurveDatagridView");
		grid.Rows[0].Cells[0].Value = "1";
		grid.CurrentCell = grid.Rows[0].Cells[0];
		// Enter on the current cell appends one empty row and leaves row 0's value in place.
		Call("dataGridViewEnterToAddRow", grid, new PreviewKeyDownEventArgs(Keys.Enter));
		Assert.Equal(2, grid.Rows.Count);
		Assert.Equal("1", (string)grid.Rows[0].Cells[0].Value);

		ContextMenuStrip menu = Get<ContextMenuStrip>("contextMenuStripForDataGrid");
		menu.Show(grid, 0, 0);
		// Mono sets SourceControl only on a right-click on the grid, which owns the menu.
		if (menu.SourceControl == null)
			typeof(ContextMenuStrip).GetMethod("SetSourceControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(menu, new object[] { grid });
		Assert.Same(menu, grid.ContextMenuStrip);
		// Add appends a row at the end, giving 3 rows.
		Call("addRowToolStripMenuItem_Click", menu, EventArgs.Empty);
		Assert.Equal(3, grid.Rows.Count);
		grid.ClearSelection();
		grid.Rows[0].Cells[0].Selected = true;
		// Insert puts an empty row right below the selected cell's row, so row 1 is the new, empty
		// one.
		Call("insertRowBelowToolStripMenuItem_Click", menu, EventArgs.Empty);
		Assert.Equal(4, grid.Rows.Count);
		Assert.Null(grid.Rows[1].Cells[0].Value);
		grid.ClearSelection();
		grid.Rows[1].Cells[0].Selected = true;
		// Deleting selected row 1 removes just the inserted row, so row 0 keeps its value.
		Call("deleteSelectedRowsToolStripMenuItem_Click", menu, EventArgs.Empty);
		Assert.Equal(3, grid.Rows.Count);
		Assert.Equal("1", (string)grid.Rows[0].Cells[0].Value);
		// The menu is closed so it does not stay open into the next test.
		menu.Close();
	}
}
