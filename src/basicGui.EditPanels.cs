/*
 * Builds every feature edit panel of basicGui and adds them to the lower pane of splitContainer2.
 * InitializeEditPanels calls one init method per panel. Each init method first creates all of its
 * controls, then sets names, captions and handlers, and then nests the controls using the layout
 * helpers column, cells, strip, group, box, divider and optionList. Finally it puts the outer grid
 * into a templateEditPanel's contentPanel and wires Save, Apply and Cancel. Inputs behind an
 * unchecked option start hidden. Combo boxes get their first SelectedIndex last, so their handlers
 * first run on a finished layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class basicGui : Form
{
	/// <summary>
	/// The mass parameter set's inputs. basicGui declares the panel but none of its inputs.
	/// </summary>
	protected TableLayoutPanel massp_Grid;
	/// <summary>
	/// Created in initMassParamPanel and stacked under massp_Grid, with the value above the
	/// inertia.
	/// </summary>
	protected templateTextboxField massp_ValuePanel;
	protected templateSpringPanel massp_InertiaPanel;

	/// <summary>
	/// The mass parameter set's Save: the panel has no Save handler among the others.
	/// </summary>
	protected virtual void MassParamPanelSaveButton_Click(object sender, EventArgs e) { }

	/// <summary>
	/// The FEA model field's button: picks the deck file and reads it.
	/// </summary>
	protected virtual void mdButtonImportFeaModel_Click(object sender, EventArgs e) { }

	/// <summary>
	/// The edit panels, one per feature type, hidden, in the panel area below the tree. Each
	/// input has its field name as Name: the feature's values are stored keyed by it. The pad
	/// panel comes before the pad parameter set, whose option handler lays out PadPanel too.
	/// The grids also own the grid menu: Mono sets the menu's SourceControl, which its item
	/// handlers act on, only when a control opens its own ContextMenuStrip.
	/// </summary>
	private void InitializeEditPanels()
	{
		// Every panel here points its data grids at contextMenuStripForDataGrid and binds handlers
		// of this class. That menu must therefore exist before this runs; otherwise each grid is
		// given a null menu.
		this.initModelPanel();
		this.initPinPanel();
		this.initPinParamsPanel();
		this.initPadPanel();
		this.initPadParamsPanel();
		this.initPadNodesPanel();
		this.initSuspMassPanel();
		this.initSuspMassParamsPanel();
		this.initCoincidentNodePanel();
		this.initSpringPanel();
		// The spring, mass and mass parameter panels follow the coincident node panel, as siblings
		// in the same pane.
		this.initMassPanel();
		this.initMassParamPanel();
		this.initBallPanel();
		this.initBallParamsPanel();
		this.initBeamPanel();
		this.initBeamPropsPanel();
		this.initMaterialPanel();
		this.initAsetPanel();
		this.initReservePanel();
		this.initCleanPanel();
		this.initPreBulkPanel();
		this.initBulkPanel();
		this.initUserComPanel();
		// AddRange keeps this order in Panel2's collection. A panel that is built above but left
		// out of this list never gets a parent and so never appears; every new init call needs a
		// matching entry here.
		this.splitContainer2.Panel2.Controls.AddRange(new Control[] {
			this.ModelPanel, this.PinPanel, this.PinParamsPanel, this.PadPanel, this.PadParamsPanel,
			this.PadNodesPanel, this.SuspMassPanel, this.SuspMassParamsPanel, this.CoincidentNodePanel,
			this.SpringPanel, this.MassPanel, this.MassParamPanel, this.BallPanel, this.BallParamsPanel,
			this.BeamPanel, this.BeamPropsPanel, this.MaterialPanel, this.AsetPanel, this.ReservePanel,
			this.CleanPanel, this.PreBulkPanel, this.BulkPanel, this.UserComPanel });
	}

	/// <summary>
	/// Lays rows out top to bottom in one auto-sized column. A hidden row takes no room, so showing
	/// or hiding an option moves the rows below it.
	/// </summary>
	private static void column(TableLayoutPanel grid, string name, params Control[] rows)
	{
		// AutoSize lets the grid take the summed height of its rows, so an enclosing group or
		// panel set to GrowAndShrink resizes along with it.
		grid.AutoSize = true;
		grid.ColumnCount = 1;
		// A single column at 100 percent fills the grid's width. Each call adds another style, so
		// a grid should go through column only once.
		grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		grid.Dock = DockStyle.Top;
		grid.Name = name;
		// Row i goes to cell (0, i), and the grid adds rows as controls arrive. Three controls
		// land in rows 0, 1 and 2 in argument order, which is their top-to-bottom order on screen.
		for (int i = 0; i < rows.Length; i++) {
			// Docking each row at the top of its cell stretches it across the full column width.
			rows[i].Dock = DockStyle.Top;
			grid.Controls.Add(rows[i], 0, i);
		}
	}

	/// <summary>
	/// Lays cells out row by row (null leaves a cell empty). A grid that starts with a label gets a
	/// label column and a stretching input column, like the template fields; any other grid
	/// stretches its first column (a data grid beside its pick buttons).
	/// </summary>
	private static void cells(TableLayoutPanel grid, string name, int columns, params Control[] cells)
	{
		// Only the first cell decides the layout. MyLabel counts as a Label because it derives
		// from Label; a CheckBox or RadioButton does not; and a null first cell tests as
		// unlabelled. An empty cells array throws IndexOutOfRangeException here.
		bool labelled = cells[0] is Label;
		grid.AutoSize = true;
		grid.ColumnCount = columns;
		// Labelled with columns = 4, the styles become 150 pixels, 100 percent, then two default
		// styles. Unlabelled with columns = 2, they become 100 percent and one default. A default
		// ColumnStyle sizes to its content, so buttons and text boxes in those columns keep their
		// own width.
		if (labelled) grid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
		grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		// The loop starts after the styles already added, which leaves exactly one style per
		// column whichever branch ran.
		for (int c = labelled ? 2 : 1; c < columns; c++) grid.ColumnStyles.Add(new ColumnStyle());
		grid.Dock = DockStyle.Top;
		grid.Name = name;
		for (int i = 0; i < cells.Length; i++) {
			// A null is skipped but still counts toward i, so the cells after it land where they
			// would have if a control stood there.
			if (cells[i] == null) continue;
			// Labels, check boxes and radio buttons anchor to the left and keep their natural
			// size, centred vertically in their cell. Text boxes, combos, grids and nested panels
			// fill their cell instead, and buttons keep their set size.
			if (cells[i] is Label || cells[i] is CheckBox || cells[i] is RadioButton) {
				cells[i].Anchor = AnchorStyles.Left;
				// A label with empty text is a divider line. Leaving its AutoSize off keeps the
				// 2-pixel height that divider gave it; turning AutoSize on would resize it to its
				// empty text.
				if (cells[i] is Label && ((Label)cells[i]).Text != "") ((Label)cells[i]).AutoSize = true;
			}
			else if (!(cells[i] is Button)) cells[i].Dock = DockStyle.Fill;
			// Index i maps to column i % columns and row i / columns. With 3 columns, index 4
			// lands in column 1, row 1, and index 6 in column 0, row 2. A call with 12 cells and 4
			// columns fills exactly three rows.
			grid.Controls.Add(cells[i], i % columns, i / columns);
		}
	}

	/// <summary>
	/// A row of pick buttons.
	/// </summary>
	private static void strip(TableLayoutPanel grid, string name, params Control[] buttons)
	{
		grid.AutoSize = true;
		// One column per button in a single row, with no column styles added. AutoSize shrinks the
		// strip to the buttons it holds.
		grid.ColumnCount = buttons.Length;
		grid.Name = name;
		// Buttons run left to right in argument order, for example N1, N2, N3 in the point-pick
		// strips.
		for (int i = 0; i < buttons.Length; i++) grid.Controls.Add(buttons[i], i, 0);
	}

	/// <summary>
	/// A titled group around one grid; it grows and shrinks with the grid.
	/// </summary>
	private static void group(GroupBox box, string name, string text, Control content)
	{
		box.AutoSize = true;
		// GrowAndShrink lets the box shrink again when rows inside it are hidden. Under the
		// default GrowOnly it would keep its largest height.
		box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		box.Dock = DockStyle.Top;
		box.Name = name;
		box.Text = text;
		// The content is docked at the top rather than filling the box, so the content's own auto
		// height sets the box's height.
		content.Dock = DockStyle.Top;
		box.Controls.Add(content);
	}

	/// <summary>
	/// A plain panel around one grid, shown and hidden as one option.
	/// </summary>
	private static void box(Panel panel, string name, Control content)
	{
		panel.AutoSize = true;
		// Same sizing rule as group, but without a caption or frame, for option rows that need
		// only show and hide.
		panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		panel.Dock = DockStyle.Top;
		panel.Name = name;
		content.Dock = DockStyle.Top;
		panel.Controls.Add(content);
	}

	/// <summary>
	/// The thin line under a section title.
	/// </summary>
	private static void divider(Label line)
	{
		// AutoSize must be off or the label would size itself to its empty text. With a 2-pixel
		// height, the sunken Fixed3D border draws as a thin line.
		line.AutoSize = false;
		line.BorderStyle = BorderStyle.Fixed3D;
		line.Dock = DockStyle.Top;
		line.Height = 2;
	}

	/// <summary>
	/// The option list block: its title and show-option combo, a line, and the list. Clicking an item
	/// checks it while the combo shows the checked options; the handlers switch that per mode.
	/// </summary>
	private static void optionList(TableLayoutPanel grid, string name, Label title, ComboBox showCombo, Label line, CheckedListBox list)
	{
		// The line becomes a divider before cells runs. cells then sees a Label with empty text
		// and leaves its 2-pixel height alone.
		divider(line);
		// With CheckOnClick, a single click toggles an item's check. Without it, the first click
		// only selects and a second click checks.
		list.CheckOnClick = true;
		list.Height = 120;
		// IntegralHeight off keeps the list at exactly 120 pixels instead of trimming it to a
		// whole number of item rows.
		list.IntegralHeight = false;
		// Six cells in two columns: title and combo on row 0, the line on row 1, the list on row
		// 2. The nulls hold column 1 of the last two rows, which the spans below cover. The title
		// is a Label, so column 0 is 150 pixels wide and the combo fills the rest.
		cells(grid, name, 2, title, showCombo, line, null, list, null);
		grid.SetColumnSpan(line, 2);
		grid.SetColumnSpan(list, 2);
	}

	/// <summary>
	/// The FEA input deck: the deck file with its button, and the optional model parameters that
	/// the option list shows. The file fields complete a bare name with their extension on leaving.
	/// </summary>
	private void initModelPanel()
	{
		// Every control is created before any is configured, because the helper calls further down
		// take several controls at once and some wrap containers that are filled later.
		this.mdTableLayoutPanel = new TableLayoutPanel();
		this.mdGridFeaModel = new TableLayoutPanel();
		this.mdLabelFeaModel = new MyLabel();
		this.mdTextBoxFeaModel = new MyTextBox();
		this.mdButtonImportFeaModel = new Button();
		// templateTextboxField takes the caption as its only constructor argument; its input box
		// is reached through textBox.
		this.mdNastranVersion = new templateTextboxField("Nastran version");
		this.mdOptionalParamsLabel = new Label();
		this.mdShowOptionComboBox = new ComboBox();
		this.mdLabelDevider = new Label();
		this.mdCheckedListBox = new CheckedListBox();
		this.mdOptionalParamsGrid = new TableLayoutPanel();
		// templateOpenFileField takes a caption and a filter in FileDialog.Filter form, written as
		// description|pattern pairs. "FB3 file|*.fb3|All files|*.*" names two choices, *.fb3 and
		// *.*.
		this.mdOutputModeNamePanel = new templateOpenFileField("Output mode file", "All files|*.*");
		this.mdReservePanel = new MyGroupbox();
		this.mdReserveGrid = new TableLayoutPanel();
		this.reserveNode1 = new templateTextboxField("Node 1");
		this.reserveNode2 = new templateTextboxField("Node 2");
		this.mdOpenfb3FilePanel = new templateOpenFileField("FB3 file", "FB3 file|*.fb3|All files|*.*");
		this.mdOpenRecFilePanel = new templateOpenFileField("REC file", "REC file|*.rec|All files|*.*");
		this.mdOpenCutFilePanel = new templateOpenFileField("CUT file", "CUT file|*.cut|All files|*.*");
		this.mdOpenAnimationFilePanel = new templateOpenFileField("Animation file", "Animation file|*.ani|All files|*.*");
		this.mdStressTypePanel = new TableLayoutPanel();
		this.mdLabel45 = new Label();
		this.mdRadioButtonDisp = new RadioButton();
		this.mdRadioButtonForce = new RadioButton();
		this.mdSupportsGroupbox = new MyGroupbox();
		this.mdSupportsPanel = new TableLayoutPanel();
		this.mdSupportsDatagridView = new MyDataGridView();
		this.Node1 = new DataGridViewTextBoxColumn();
		this.DOF = new DataGridViewTextBoxColumn();
		this.mdSupportsNode1 = new ButtonSelectionTemplate();
		this.mdMaxFreqPanel = new templateTextboxField("Max frequency");
		this.mdMinFreqPanel = new templateTextboxField("Min frequency");
		this.mdNodeSetPanel = new templateTextboxField("Node set");
		this.mdElemSetPanel = new templateTextboxField("Element set");
		this.mdRapidOes1Name = new templateOpenFileField("Rapid OES1 file", "OES1 file|*.oes1|All files|*.*");
		this.mdUnitLoadElemsPanel = new TableLayoutPanel();
		this.mdULEPLabel = new Label();
		this.mdULEPRadioBtnShell = new RadioButton();
		this.mdULEPRadioBtnSolid = new RadioButton();
		this.mdULEPRadioBtnAll = new RadioButton();
		this.mdOpenOes1FilePanel = new templateOpenFileField("OES1 file", "OES1 file|*.oes1|All files|*.*");
		this.mdulDofFile = new templateOpenFileField("UL DOF file", "All files|*.*");
		this.mdMaxOes1Size = new templateTextboxField("Max OES1 size");
		this.mdIrlFileName = new templateOpenFileField("IRL file", "IRL file|*.irl|All files|*.*");
		this.mdLlpFileName = new templateOpenFileField("LLP file", "LLP file|*.llp|All files|*.*");
		this.mdProgramTypePanel = new TableLayoutPanel();
		this.mdLabel37 = new MyLabel();
		this.mdRadioButtonHm = new RadioButton();
		this.mdRadioButtonIdeas = new RadioButton();
		// The edit panel is created here with its title but is filled only at the end of this
		// method, once its content grid is complete.
		this.ModelPanel = new templateEditPanel("FEA input deck");
		this.mdLabelFeaModel.Text = "FEA model";
		this.mdTextBoxFeaModel.Name = "mdTextBoxFeaModel";
		this.mdButtonImportFeaModel.Name = "mdButtonImportFeaModel";
		// cells never docks a Button, so this 30 by 22 size is the one shown in the grid's
		// auto-sized third column.
		this.mdButtonImportFeaModel.Size = new Size(30, 22);
		this.mdButtonImportFeaModel.Text = "...";
		// The handler is the virtual mdButtonImportFeaModel_Click, so when a subclass overrides
		// it, the override is what runs on click.
		this.mdButtonImportFeaModel.Click += new EventHandler(this.mdButtonImportFeaModel_Click);
		// Labelled three-column row: the caption in the 150-pixel column, the path box filling the
		// middle, and the "..." button at the right at its own width.
		cells(this.mdGridFeaModel, "mdGridFeaModel", 3, this.mdLabelFeaModel, this.mdTextBoxFeaModel, this.mdButtonImportFeaModel);
		this.mdNastranVersion.Name = "mdNastranVersion";
		this.mdOptionalParamsLabel.Text = "Optional parameters";
		// DropDownList allows only the two listed entries and no typing, so once set at the end of
		// this method the index is always 0 or 1.
		this.mdShowOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.mdShowOptionComboBox.Name = "mdShowOptionComboBox";
		this.mdShowOptionComboBox.Items.AddRange(new object[] { "Show checked options", "Show selected option" });
		// The handler is attached now but first runs when SelectedIndex is set on the last line,
		// after every option row has been placed in mdTableLayoutPanel.
		this.mdShowOptionComboBox.SelectedIndexChanged += new EventHandler(this.mdShowOptionComboBox_SelectedIndexChanged);
		this.mdLabelDevider.Text = "";
		this.mdCheckedListBox.Name = "mdCheckedListBox";
		// 29 entries, indexed 0 to 28. Each entry named Option n sits at index n: Option 1 is item
		// 1, Option 11 to Option 15 are items 11 to 15, and Option 27 is item 27. Inserting or
		// removing an entry shifts every index after it.
		this.mdCheckedListBox.Items.AddRange(new object[] { "Output mode file", "Option 1", "Reserve nodes", "FB3 file", "REC file", "CUT file", "Animation file", "Stress type", "Supports", "Max frequency", "Min frequency", "Option 11", "Option 12", "Option 13", "Option 14", "Option 15", "Node set", "Element set", "Rapid OES1 file", "OES1 file", "Option 20", "UL DOF file", "Max OES1 size", "Option 23", "Option 24", "IRL file", "LLP file", "Option 27", "Program type" });
		// ItemCheck fires before the check state changes, so the handler reads the item index from
		// e.Index and the coming state from e.NewValue, not from CheckedItems.
		this.mdCheckedListBox.ItemCheck += new ItemCheckEventHandler(this.mdCheckedListBox_ItemCheck);
		// With CheckOnClick, one click both selects and toggles an item, raising
		// SelectedIndexChanged and ItemCheck from the same click.
		this.mdCheckedListBox.SelectedIndexChanged += new EventHandler(this.mdCheckedListBox_SelectedIndexChange);
		optionList(this.mdOptionalParamsGrid, "mdOptionalParamsGrid", this.mdOptionalParamsLabel, this.mdShowOptionComboBox, this.mdLabelDevider, this.mdCheckedListBox);
		this.mdOutputModeNamePanel.Name = "mdOutputModeNamePanel";
		// group wraps mdReserveGrid before column fills it with the two node fields; this works
		// because it is the same object, filled a few lines below.
		group(this.mdReservePanel, "mdReservePanel", "Reserve nodes", this.mdReserveGrid);
		this.reserveNode1.Name = "reserveNode1";
		this.reserveNode1.textBox.isNumeric = true;
		this.reserveNode2.Name = "reserveNode2";
		this.reserveNode2.textBox.isNumeric = true;
		column(this.mdReserveGrid, "mdReserveGrid", this.reserveNode1, this.reserveNode2);
		this.mdOpenfb3FilePanel.Name = "mdOpenfb3FilePanel";
		// Only the file fields whose filter names a specific extension get this handler: FB3, REC,
		// CUT, animation, both OES1 fields, IRL and LLP. The output mode and UL DOF fields filter
		// only All files and do not get it.
		this.mdOpenfb3FilePanel.textBox.LostFocus += new EventHandler(this.mdTextboxLostFocus);
		this.mdOpenRecFilePanel.Name = "mdOpenRecFilePanel";
		this.mdOpenRecFilePanel.textBox.LostFocus += new EventHandler(this.mdTextboxLostFocus);
		this.mdOpenCutFilePanel.Name = "mdOpenCutFilePanel";
		this.mdOpenCutFilePanel.textBox.LostFocus += new EventHandler(this.mdTextboxLostFocus);
		this.mdOpenAnimationFilePanel.Name = "mdOpenAnimationFilePanel";
		this.mdOpenAnimationFilePanel.textBox.LostFocus += new EventHandler(this.mdTextboxLostFocus);
		this.mdLabel45.Text = "Stress type";
		// The three radio groups of this panel set AutoSize so each button is as wide as its text
		// within the grid cell it anchors to.
		this.mdRadioButtonDisp.AutoSize = true;
		this.mdRadioButtonDisp.Name = "mdRadioButtonDisp";
		this.mdRadioButtonDisp.Text = "Displacement";
		this.mdRadioButtonForce.AutoSize = true;
		this.mdRadioButtonForce.Name = "mdRadioButtonForce";
		this.mdRadioButtonForce.Text = "Force";
		// Labelled three-column row: Displacement sits in the stretching column and Force in the
		// auto-sized column, so Force lines up at the grid's right edge.
		cells(this.mdStressTypePanel, "mdStressTypePanel", 3, this.mdLabel45, this.mdRadioButtonDisp, this.mdRadioButtonForce);
		group(this.mdSupportsGroupbox, "mdSupportsGroupbox", "Supports", this.mdSupportsPanel);
		this.Node1.HeaderText = "Node";
		this.DOF.HeaderText = "DOF";
		this.Node1.Name = "Node1";
		this.DOF.Name = "DOF";
		// Column 0 holds the node and column 1 the DOF of each support row.
		this.mdSupportsDatagridView.Columns.AddRange(new DataGridViewColumn[] { this.Node1, this.DOF });
		this.mdSupportsDatagridView.Name = "mdSupportsDatagridView";
		// CellMouseDown goes to a handler for this grid alone, while Enter-to-add-row and the
		// mouse click go to handlers shared by every data grid in this file.
		this.mdSupportsDatagridView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.mdSupportsDatagridView_CellMouseDown);
		this.mdSupportsDatagridView.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridViewEnterToAddRow);
		this.mdSupportsDatagridView.MouseClick += new MouseEventHandler(this.OnDataGridMouseClick);
		// One menu object serves every data grid here; assigning it to this grid does not take it
		// away from the others.
		this.mdSupportsDatagridView.ContextMenuStrip = this.contextMenuStripForDataGrid;
		this.mdSupportsNode1.Click += new EventHandler(this.OnmdSupportButtonClick);
		// The data grid is the first cell, so the grid is unlabelled: the data grid fills the
		// stretching column and the pick button sits in the auto-sized one beside it.
		cells(this.mdSupportsPanel, "mdSupportsPanel", 2, this.mdSupportsDatagridView, this.mdSupportsNode1);
		this.mdMaxFreqPanel.Name = "mdMaxFreqPanel";
		this.mdMaxFreqPanel.textBox.isNumeric = true;
		this.mdMinFreqPanel.Name = "mdMinFreqPanel";
		this.mdMinFreqPanel.textBox.isNumeric = true;
		this.mdNodeSetPanel.Name = "mdNodeSetPanel";
		this.mdElemSetPanel.Name = "mdElemSetPanel";
		this.mdRapidOes1Name.Name = "mdRapidOes1Name";
		this.mdRapidOes1Name.textBox.LostFocus += new EventHandler(this.mdTextboxLostFocus);
		this.mdULEPLabel.Text = "Unit load elements";
		this.mdULEPRadioBtnShell.AutoSize = true;
		this.mdULEPRadioBtnShell.Name = "mdULEPRadioBtnShell";
		this.mdULEPRadioBtnShell.Text = "Shell";
		this.mdULEPRadioBtnSolid.AutoSize = true;
		this.mdULEPRadioBtnSolid.Name = "mdULEPRadioBtnSolid";
		this.mdULEPRadioBtnSolid.Text = "Solid";
		this.mdULEPRadioBtnAll.AutoSize = true;
		this.mdULEPRadioBtnAll.Name = "mdULEPRadioBtnAll";
		this.mdULEPRadioBtnAll.Text = "All";
		// Four columns with Shell in the stretching column and Solid and All in the two auto-sized
		// columns, so Solid and All gather at the right edge, away from Shell.
		cells(this.mdUnitLoadElemsPanel, "mdUnitLoadElemsPanel", 4, this.mdULEPLabel, this.mdULEPRadioBtnShell, this.mdULEPRadioBtnSolid, this.mdULEPRadioBtnAll);
		this.mdOpenOes1FilePanel.Name = "mdOpenOes1FilePanel";
		this.mdOpenOes1FilePanel.textBox.LostFocus += new EventHandler(this.mdTextboxLostFocus);
		this.mdulDofFile.Name = "mdulDofFile";
		this.mdMaxOes1Size.Name = "mdMaxOes1Size";
		this.mdMaxOes1Size.textBox.isNumeric = true;
		this.mdIrlFileName.Name = "mdIrlFileName";
		this.mdIrlFileName.textBox.LostFocus += new EventHandler(this.mdTextboxLostFocus);
		this.mdLlpFileName.Name = "mdLlpFileName";
		this.mdLlpFileName.textBox.LostFocus += new EventHandler(this.mdTextboxLostFocus);
		this.mdLabel37.Text = "Program type";
		this.mdRadioButtonHm.AutoSize = true;
		this.mdRadioButtonHm.Name = "mdRadioButtonHm";
		this.mdRadioButtonHm.Text = "HyperMesh";
		this.mdRadioButtonIdeas.AutoSize = true;
		this.mdRadioButtonIdeas.Name = "mdRadioButtonIdeas";
		this.mdRadioButtonIdeas.Text = "I-DEAS";
		// Labelled three-column row, the same as stress type: HyperMesh in the stretching column
		// and I-DEAS at the right.
		cells(this.mdProgramTypePanel, "mdProgramTypePanel", 3, this.mdLabel37, this.mdRadioButtonHm, this.mdRadioButtonIdeas);
		// Each radio group has its own parent grid, so checking one button clears only its
		// siblings in that grid; these three defaults do not affect one another.
		this.mdRadioButtonDisp.Checked = true;
		this.mdULEPRadioBtnAll.Checked = true;
		this.mdRadioButtonHm.Checked = true;
		// The argument order is the screen order: the deck file, the Nastran version and the
		// option list first, then the twenty option rows, each directly under the one before.
		column(this.mdTableLayoutPanel, "mdTableLayoutPanel", this.mdGridFeaModel, this.mdNastranVersion, this.mdOptionalParamsGrid, this.mdOutputModeNamePanel, this.mdReservePanel, this.mdOpenfb3FilePanel, this.mdOpenRecFilePanel, this.mdOpenCutFilePanel, this.mdOpenAnimationFilePanel, this.mdStressTypePanel, this.mdSupportsGroupbox, this.mdMaxFreqPanel, this.mdMinFreqPanel, this.mdNodeSetPanel, this.mdElemSetPanel, this.mdRapidOes1Name, this.mdUnitLoadElemsPanel, this.mdOpenOes1FilePanel, this.mdulDofFile, this.mdMaxOes1Size, this.mdIrlFileName, this.mdLlpFileName, this.mdProgramTypePanel);
		this.ModelPanel.Name = "ModelPanel";
		// The whole stacked grid goes into the edit panel's content area as a single child.
		this.ModelPanel.contentPanel.Controls.Add(this.mdTableLayoutPanel);
		this.ModelPanel.saveButton.Click += new EventHandler(this.ModelPanelSaveButton_Click);
		// The deck panel offers only Save and Cancel; its Apply stays hidden.
		this.ModelPanel.applyButton.Visible = false;
		// Cancel goes to the handler that every edit panel in this file shares.
		this.ModelPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// Set last. The change from no selection to entry 0 raises SelectedIndexChanged once, when
		// all rows are already in place.
		this.mdShowOptionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The pin: its place (reference point, axis, centre node), its radius, constant or a radius curve,
	/// and the optional parameters that the option list shows.
	/// </summary>
	private void initPinPanel()
	{
		this.pinTableLayoutPanel = new TableLayoutPanel();
		// A coordinate selector takes a caption, a handler for its pick buttons and a handler for
		// mouse-downs in its cells. Reference point, axis and position share
		// TemplateCoordSelection_OnButtonsClick, while the rotation axis further down has its own.
		this.pinReferencePanel = new templateCoordSelection("Reference point", new EventHandler(this.TemplateCoordSelection_OnButtonsClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pinAxisPanel = new templateCoordSelection("Axis direction", new EventHandler(this.TemplateCoordSelection_OnButtonsClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pinCenterNodePanel = new templateTextboxField("Centre node ID");
		this.pinRadiusGroupBox = new MyGroupbox();
		this.pinRadiusGrid = new TableLayoutPanel();
		this.pinRadiusGrid2 = new TableLayoutPanel();
		this.pinRadiusGrid3 = new TableLayoutPanel();
		this.pinConstRadGrid = new TableLayoutPanel();
		this.pinRadiusRadioButton1 = new RadioButton();
		this.pinRadiusRadioButton2 = new RadioButton();
		this.pinRadiusValueLabel = new Label();
		this.pinConstRadiusValueTextbox = new MyTextBox();
		this.pinConstRadiusValueButtonN2 = new ButtonSelectionTemplate();
		this.pinConstRadiusValueButtonN3 = new ButtonSelectionTemplate();
		this.pinRadiusCurveTableLayoutPanel = new TableLayoutPanel();
		this.pinRadiusGrid4 = new TableLayoutPanel();
		this.pinRadius3BtnGrid = new TableLayoutPanel();
		this.pinRadius2BtnGrid = new TableLayoutPanel();
		this.pinDataGridView1 = new MyDataGridView();
		this.pinX_Value = new DataGridViewTextBoxColumn();
		this.pinY_Value = new DataGridViewTextBoxColumn();
		this.pinZ_Value = new DataGridViewTextBoxColumn();
		this.pinRadiusValue = new DataGridViewTextBoxColumn();
		this.pinRadiusCurveButtonN1 = new ButtonSelectionTemplate();
		this.pinRadiusCurveButtonN2 = new ButtonSelectionTemplate();
		this.pinRadiusCurveButtonN3 = new ButtonSelectionTemplate();
		this.pinRadiusCurveButtonRVN2 = new ButtonSelectionTemplate();
		this.pinRadiusCurveButtonRVN3 = new ButtonSelectionTemplate();
		this.pinLabel13 = new Label();
		this.pinShowOptionComboBox = new ComboBox();
		this.pinLabel13Devider = new Label();
		this.pinCheckedListBox = new CheckedListBox();
		this.pinOptionalParamsGrid = new TableLayoutPanel();
		this.pinEndNodesPanel = new MyGroupbox();
		this.pinEndNodesTableLayoutPanel = new TableLayoutPanel();
		this.pinEndNodesLabel2 = new Label();
		this.pinEndNodesTextboxN1 = new MyTextBox();
		this.pinEndNodesLabel3 = new Label();
		this.pinEndNodesTextboxN2 = new MyTextBox();
		this.pinPosPanel = new templateCoordSelection("Position", new EventHandler(this.TemplateCoordSelection_OnButtonsClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pinBoundsGroupbox = new MyGroupbox();
		this.pinBoundsTableLayoutPanel = new TableLayoutPanel();
		this.pinBoundsLabel1 = new Label();
		this.pinBoundsLabel2 = new Label();
		this.pinBoundsTextbox1 = new MyTextBox();
		this.pinBoundsButtonN2 = new ButtonSelectionTemplate();
		this.pinBoundsLabel3 = new Label();
		this.pinBoundsTextbox2 = new MyTextBox();
		this.pinBoundsButtonN2_2 = new ButtonSelectionTemplate();
		this.pinTolerancePanel = new templateTextboxField("Tolerance");
		this.pinBeamRadPanel = new Panel();
		this.pinBeamRadTableLayoutPanel = new TableLayoutPanel();
		this.pinBeamRadLabel = new Label();
		this.pinBeamRadtextBox = new MyTextBox();
		this.pinBeamRadBtnN2 = new ButtonSelectionTemplate();
		this.pinBeamRadBtnN3 = new ButtonSelectionTemplate();
		this.pinBeamMatPanel = new MyGroupbox();
		this.pinBeamMatTableLayoutPanel = new TableLayoutPanel();
		this.pinLabelE = new MyLabel();
		this.pinTextBoxE = new MyTextBox();
		this.pinLabelNu = new MyLabel();
		this.pinTextBoxNu = new MyTextBox();
		this.pinLabelRho = new MyLabel();
		this.pinTextBoxRho = new MyTextBox();
		this.pinLengthPanel = new Panel();
		this.pinLengthTableLayoutPanel = new TableLayoutPanel();
		this.pinLengthLabel = new Label();
		this.pinLengthtextBox = new MyTextBox();
		this.pinLengthBtnN2 = new ButtonSelectionTemplate();
		this.pinLengthBtnN3 = new ButtonSelectionTemplate();
		this.pinSpringPanel = new MyGroupbox();
		this.pinSpringTableLayoutPanel = new TableLayoutPanel();
		this.pinSpringLabelKx = new MyLabel();
		this.pinSpringTextboxKx = new MyTextBox();
		this.pinSpringLabelKrx = new MyLabel();
		this.pinSpringTextboxKrx = new MyTextBox();
		this.pinSpringLabelKy = new MyLabel();
		this.pinSpringTextboxKy = new MyTextBox();
		this.pinSpringLabelKry = new MyLabel();
		this.pinSpringTextboxKry = new MyTextBox();
		this.pinSpringLabelKz = new MyLabel();
		this.pinSpringTextboxKz = new MyTextBox();
		this.pinSpringLabelKrz = new MyLabel();
		this.pinSpringTextboxKrz = new MyTextBox();
		this.pinLabelStringPanel = new templateTextboxField("Label");
		this.pinAsetPanel = new templateAsetPanel("ASET");
		this.pinClasetPanel = new templateAsetPanel("CLASET");
		this.pinMinimumPanel = new templateTextboxField("Minimum");
		this.pinZeroValuePanel = new templateTextboxField("Zero value");
		this.pinParamSetNameGrid = new TableLayoutPanel();
		this.pinParamSetNameLabel = new Label();
		this.pinParamSetNameCombobox = new ComboBox();
		this.pinExportSurfPanel = new templateTextboxField("Export surface");
		this.pinAngBoundsGroupbox = new MyGroupbox();
		this.pinAngBoundsGrid = new TableLayoutPanel();
		this.pinAngBoundsVector = new templateCoordSelection("Rotation axis", new EventHandler(this.pinAngBoundsButton_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pinAngBoundsLabel2 = new Label();
		this.pinTextBoxNegBound = new MyTextBox();
		this.pinAngBoundNegButtonN3 = new ButtonSelectionTemplate();
		this.pinAngBoundsLabel3 = new Label();
		this.pinTextBoxPosBound = new MyTextBox();
		this.pinAngBoundPosButtonN3 = new ButtonSelectionTemplate();
		this.pinAngBoundsLabel4 = new Label();
		this.PinPanel = new templateEditPanel("Pin");
		this.pinReferencePanel.Name = "pinReferencePanel";
		this.pinAxisPanel.Name = "pinAxisPanel";
		this.pinCenterNodePanel.Name = "pinCenterNodePanel";
		this.pinCenterNodePanel.textBox.isNumeric = true;
		// The radius group is tied to pinRadiusGrid now, and the column calls below fill that
		// grid.
		group(this.pinRadiusGroupBox, "pinRadiusGroupBox", "Radius", this.pinRadiusGrid);
		this.pinRadiusRadioButton1.AutoSize = true;
		this.pinRadiusRadioButton1.Name = "pinRadiusRadioButton1";
		this.pinRadiusRadioButton1.Text = "Constant";
		// Both radius modes have a CheckedChanged handler. During setup only Constant's runs, when
		// it is checked near the end.
		this.pinRadiusRadioButton1.CheckedChanged += new EventHandler(this.pinRadiusRadioButton1_CheckedChanged);
		this.pinRadiusRadioButton2.AutoSize = true;
		this.pinRadiusRadioButton2.Name = "pinRadiusRadioButton2";
		this.pinRadiusRadioButton2.Text = "Radius curve";
		this.pinRadiusRadioButton2.CheckedChanged += new EventHandler(this.pinRadiusRadioButton2_CheckedChanged);
		// The first cell is a radio button, so this grid is unlabelled: Constant takes the
		// stretching column and Radius curve the auto-sized one at the right.
		cells(this.pinRadiusGrid2, "pinRadiusGrid2", 2, this.pinRadiusRadioButton1, this.pinRadiusRadioButton2);
		this.pinRadiusValueLabel.Text = "Radius";
		this.pinConstRadiusValueTextbox.Name = "pinConstRadiusValueTextbox";
		this.pinConstRadiusValueTextbox.isNumeric = true;
		this.pinConstRadiusValueButtonN2.Text = "N2";
		// N2 and N3 share one handler; the sender tells them apart.
		this.pinConstRadiusValueButtonN2.Click += new EventHandler(this.pinConstRadiusValueButton_Click);
		this.pinConstRadiusValueButtonN3.Text = "N3";
		this.pinConstRadiusValueButtonN3.Click += new EventHandler(this.pinConstRadiusValueButton_Click);
		// Labelled four-column row: the caption, the value box filling the middle, then N2 and N3
		// at their own widths.
		cells(this.pinConstRadGrid, "pinConstRadGrid", 4, this.pinRadiusValueLabel, this.pinConstRadiusValueTextbox, this.pinConstRadiusValueButtonN2, this.pinConstRadiusValueButtonN3);
		this.pinX_Value.HeaderText = "X";
		this.pinY_Value.HeaderText = "Y";
		this.pinZ_Value.HeaderText = "Z";
		this.pinRadiusValue.HeaderText = "Radius";
		this.pinX_Value.Name = "pinX_Value";
		this.pinY_Value.Name = "pinY_Value";
		this.pinZ_Value.Name = "pinZ_Value";
		this.pinRadiusValue.Name = "pinRadiusValue";
		// The column order X, Y, Z, Radius gives each curve point its coordinates followed by its
		// radius.
		this.pinDataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.pinX_Value, this.pinY_Value, this.pinZ_Value, this.pinRadiusValue });
		this.pinDataGridView1.Name = "pinDataGridView1";
		// Unlike the pad and pad-node coordinate grids, this grid has its own CellMouseDown
		// handler.
		this.pinDataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.pinDataGridView1_CellMouseDown);
		this.pinDataGridView1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridViewEnterToAddRow);
		this.pinDataGridView1.MouseClick += new MouseEventHandler(this.OnDataGridMouseClick);
		this.pinDataGridView1.ContextMenuStrip = this.contextMenuStripForDataGrid;
		// Only N2 and N3 get a Text in this file; N1 keeps whatever ButtonSelectionTemplate shows.
		this.pinRadiusCurveButtonN1.Click += new EventHandler(this.pinRadiusCurveButton_Click);
		this.pinRadiusCurveButtonN2.Text = "N2";
		this.pinRadiusCurveButtonN2.Click += new EventHandler(this.pinRadiusCurveButton_Click);
		this.pinRadiusCurveButtonN3.Text = "N3";
		this.pinRadiusCurveButtonN3.Click += new EventHandler(this.pinRadiusCurveButton_Click);
		this.pinRadiusCurveButtonRVN2.Text = "N2";
		this.pinRadiusCurveButtonRVN2.Click += new EventHandler(this.pinRadiusCurveButtonRV_Click);
		this.pinRadiusCurveButtonRVN3.Text = "N3";
		this.pinRadiusCurveButtonRVN3.Click += new EventHandler(this.pinRadiusCurveButtonRV_Click);
		// Two strips: the three point-pick buttons, and the N2/N3 pair for radius values.
		strip(this.pinRadius3BtnGrid, "pinRadius3BtnGrid", this.pinRadiusCurveButtonN1, this.pinRadiusCurveButtonN2, this.pinRadiusCurveButtonN3);
		strip(this.pinRadius2BtnGrid, "pinRadius2BtnGrid", this.pinRadiusCurveButtonRVN2, this.pinRadiusCurveButtonRVN3);
		// Nesting from the outside in: the Radius group holds pinRadiusGrid, which stacks the mode
		// radios over pinRadiusGrid3. pinRadiusGrid3 stacks the constant row over the curve table.
		// The curve table puts the data grid beside pinRadiusGrid4, which stacks the two strips.
		// These calls run from the innermost grid outward.
		column(this.pinRadiusGrid4, "pinRadiusGrid4", this.pinRadius3BtnGrid, this.pinRadius2BtnGrid);
		cells(this.pinRadiusCurveTableLayoutPanel, "pinRadiusCurveTableLayoutPanel", 2, this.pinDataGridView1, this.pinRadiusGrid4);
		column(this.pinRadiusGrid3, "pinRadiusGrid3", this.pinConstRadGrid, this.pinRadiusCurveTableLayoutPanel);
		column(this.pinRadiusGrid, "pinRadiusGrid", this.pinRadiusGrid2, this.pinRadiusGrid3);
		this.pinLabel13.Text = "Optional parameters";
		this.pinShowOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.pinShowOptionComboBox.Name = "pinShowOptionComboBox";
		this.pinShowOptionComboBox.Items.AddRange(new object[] { "Show checked options", "Show selected option" });
		this.pinShowOptionComboBox.SelectedIndexChanged += new EventHandler(this.pinShowOptionComboBox_SelectedIndexChanged);
		this.pinLabel13Devider.Text = "";
		this.pinCheckedListBox.Name = "pinCheckedListBox";
		// 21 entries, indices 0 to 20. As in the deck list, each Option n is entry n: Option 4 is
		// item 4, and Options 15 to 17 are items 15 to 17.
		this.pinCheckedListBox.Items.AddRange(new object[] { "End nodes", "Position", "Bounds", "Tolerance", "Option 4", "Beam radius", "Beam elements", "Beam material", "Length", "Spring", "Label", "ASET", "CLASET", "Minimum", "Zero value", "Option 15", "Option 16", "Option 17", "Parameter set", "Export surface", "Angular bounds" });
		this.pinCheckedListBox.ItemCheck += new ItemCheckEventHandler(this.pinCheckedListBox1_ItemCheck);
		this.pinCheckedListBox.SelectedIndexChanged += new EventHandler(this.pinCheckedListBox_SelectedIndexChange);
		optionList(this.pinOptionalParamsGrid, "pinOptionalParamsGrid", this.pinLabel13, this.pinShowOptionComboBox, this.pinLabel13Devider, this.pinCheckedListBox);
		group(this.pinEndNodesPanel, "pinEndNodesPanel", "End nodes", this.pinEndNodesTableLayoutPanel);
		this.pinEndNodesLabel2.Text = "Node 1";
		this.pinEndNodesTextboxN1.Name = "pinEndNodesTextboxN1";
		this.pinEndNodesTextboxN1.isNumeric = true;
		this.pinEndNodesLabel3.Text = "Node 2";
		this.pinEndNodesTextboxN2.Name = "pinEndNodesTextboxN2";
		this.pinEndNodesTextboxN2.isNumeric = true;
		// Labelled two-column grid: each node caption sits in the 150-pixel column and its box
		// fills the rest, one node per row.
		cells(this.pinEndNodesTableLayoutPanel, "pinEndNodesTableLayoutPanel", 2, this.pinEndNodesLabel2, this.pinEndNodesTextboxN1, this.pinEndNodesLabel3, this.pinEndNodesTextboxN2);
		this.pinPosPanel.Name = "pinPosPanel";
		group(this.pinBoundsGroupbox, "pinBoundsGroupbox", "Bounds", this.pinBoundsTableLayoutPanel);
		this.pinBoundsLabel1.Text = "Distances along the axis";
		this.pinBoundsLabel2.Text = "Lower bound";
		this.pinBoundsTextbox1.Name = "pinBoundsTextbox1";
		((MyTextBox)this.pinBoundsTextbox1).isNumeric = true;
		this.pinBoundsButtonN2.Text = "N2";
		this.pinBoundsButtonN2.Click += new EventHandler(this.pinBoundsButtonN2_Click);
		this.pinBoundsLabel3.Text = "Upper bound";
		this.pinBoundsTextbox2.Name = "pinBoundsTextbox2";
		((MyTextBox)this.pinBoundsTextbox2).isNumeric = true;
		this.pinBoundsButtonN2_2.Text = "N2";
		this.pinBoundsButtonN2_2.Click += new EventHandler(this.pinBoundsButtonN2_2_Click);
		// Three columns and nine cells: the caption alone on row 0 with two nulls, then the lower
		// and upper bound rows, each with a label, box and N2 button. The span below lets the
		// caption run across the two empty cells.
		cells(this.pinBoundsTableLayoutPanel, "pinBoundsTableLayoutPanel", 3, this.pinBoundsLabel1, null, null, this.pinBoundsLabel2, this.pinBoundsTextbox1, this.pinBoundsButtonN2, this.pinBoundsLabel3, this.pinBoundsTextbox2, this.pinBoundsButtonN2_2);
		this.pinBoundsTableLayoutPanel.SetColumnSpan(this.pinBoundsLabel1, 3);
		this.pinTolerancePanel.Name = "pinTolerancePanel";
		this.pinTolerancePanel.textBox.isNumeric = true;
		// A plain panel rather than a group, so the beam radius row shows with no frame or caption
		// of its own.
		box(this.pinBeamRadPanel, "pinBeamRadPanel", this.pinBeamRadTableLayoutPanel);
		this.pinBeamRadLabel.Text = "Beam radius";
		this.pinBeamRadtextBox.Name = "pinBeamRadtextBox";
		this.pinBeamRadtextBox.isNumeric = true;
		this.pinBeamRadBtnN2.Text = "N2";
		this.pinBeamRadBtnN2.Click += new EventHandler(this.pinBeamRadBtn_Click);
		this.pinBeamRadBtnN3.Text = "N3";
		this.pinBeamRadBtnN3.Click += new EventHandler(this.pinBeamRadBtn_Click);
		// Labelled four-column row: caption, radius box, then N2 and N3 at their own widths.
		cells(this.pinBeamRadTableLayoutPanel, "pinBeamRadTableLayoutPanel", 4, this.pinBeamRadLabel, this.pinBeamRadtextBox, this.pinBeamRadBtnN2, this.pinBeamRadBtnN3);
		group(this.pinBeamMatPanel, "pinBeamMatPanel", "Beam material", this.pinBeamMatTableLayoutPanel);
		this.pinLabelE.Text = "Young's modulus";
		this.pinTextBoxE.Name = "pinTextBoxE";
		this.pinTextBoxE.isNumeric = true;
		this.pinLabelNu.Text = "Poisson's ratio";
		this.pinTextBoxNu.Name = "pinTextBoxNu";
		this.pinTextBoxNu.isNumeric = true;
		this.pinLabelRho.Text = "Density";
		this.pinTextBoxRho.Name = "pinTextBoxRho";
		this.pinTextBoxRho.isNumeric = true;
		// Three label and box pairs, one per row: E, then nu, then rho.
		cells(this.pinBeamMatTableLayoutPanel, "pinBeamMatTableLayoutPanel", 2, this.pinLabelE, this.pinTextBoxE, this.pinLabelNu, this.pinTextBoxNu, this.pinLabelRho, this.pinTextBoxRho);
		box(this.pinLengthPanel, "pinLengthPanel", this.pinLengthTableLayoutPanel);
		this.pinLengthLabel.Text = "Length";
		this.pinLengthtextBox.Name = "pinLengthtextBox";
		this.pinLengthtextBox.isNumeric = true;
		this.pinLengthBtnN2.Text = "N2";
		this.pinLengthBtnN2.Click += new EventHandler(this.pinLengthBtn_Click);
		this.pinLengthBtnN3.Text = "N3";
		this.pinLengthBtnN3.Click += new EventHandler(this.pinLengthBtn_Click);
		// Same four-column form as the beam radius row: caption, box, N2, N3.
		cells(this.pinLengthTableLayoutPanel, "pinLengthTableLayoutPanel", 4, this.pinLengthLabel, this.pinLengthtextBox, this.pinLengthBtnN2, this.pinLengthBtnN3);
		group(this.pinSpringPanel, "pinSpringPanel", "Spring stiffness", this.pinSpringTableLayoutPanel);
		this.pinSpringLabelKx.Text = "Kx";
		this.pinSpringTextboxKx.Name = "pinSpringTextboxKx";
		this.pinSpringTextboxKx.isNumeric = true;
		this.pinSpringLabelKrx.Text = "Krx";
		this.pinSpringTextboxKrx.Name = "pinSpringTextboxKrx";
		this.pinSpringTextboxKrx.isNumeric = true;
		this.pinSpringLabelKy.Text = "Ky";
		this.pinSpringTextboxKy.Name = "pinSpringTextboxKy";
		this.pinSpringTextboxKy.isNumeric = true;
		this.pinSpringLabelKry.Text = "Kry";
		this.pinSpringTextboxKry.Name = "pinSpringTextboxKry";
		this.pinSpringTextboxKry.isNumeric = true;
		this.pinSpringLabelKz.Text = "Kz";
		this.pinSpringTextboxKz.Name = "pinSpringTextboxKz";
		this.pinSpringTextboxKz.isNumeric = true;
		this.pinSpringLabelKrz.Text = "Krz";
		this.pinSpringTextboxKrz.Name = "pinSpringTextboxKrz";
		this.pinSpringTextboxKrz.isNumeric = true;
		// Twelve cells in four columns give three rows: Kx with Krx, Ky with Kry, and Kz with Krz.
		// Each translational box fills the stretching column, while each rotational label and box
		// sit in the auto-sized columns at the right.
		cells(this.pinSpringTableLayoutPanel, "pinSpringTableLayoutPanel", 4, this.pinSpringLabelKx, this.pinSpringTextboxKx, this.pinSpringLabelKrx, this.pinSpringTextboxKrx, this.pinSpringLabelKy, this.pinSpringTextboxKy, this.pinSpringLabelKry, this.pinSpringTextboxKry, this.pinSpringLabelKz, this.pinSpringTextboxKz, this.pinSpringLabelKrz, this.pinSpringTextboxKrz);
		this.pinLabelStringPanel.Name = "pinLabelStringPanel";
		this.pinAsetPanel.Name = "pinAsetPanel";
		this.pinClasetPanel.Name = "pinClasetPanel";
		this.pinMinimumPanel.Name = "pinMinimumPanel";
		this.pinMinimumPanel.textBox.isNumeric = true;
		this.pinZeroValuePanel.Name = "pinZeroValuePanel";
		this.pinZeroValuePanel.textBox.isNumeric = true;
		this.pinParamSetNameLabel.Text = "Parameter set";
		this.pinParamSetNameCombobox.Name = "pinParamSetNameCombobox";
		// The parameter set is a combo in a labelled two-column row, so the combo fills the width
		// after the 150-pixel caption.
		cells(this.pinParamSetNameGrid, "pinParamSetNameGrid", 2, this.pinParamSetNameLabel, this.pinParamSetNameCombobox);
		this.pinExportSurfPanel.Name = "pinExportSurfPanel";
		group(this.pinAngBoundsGroupbox, "pinAngBoundsGroupbox", "Angular bounds", this.pinAngBoundsGrid);
		this.pinAngBoundsVector.Name = "pinAngBoundsVector";
		this.pinAngBoundsLabel2.Text = "Negative bound";
		this.pinTextBoxNegBound.Name = "pinTextBoxNegBound";
		this.pinTextBoxNegBound.isNumeric = true;
		this.pinAngBoundNegButtonN3.Text = "N3";
		this.pinAngBoundNegButtonN3.Click += new EventHandler(this.pinAngBoundNegButtonN2_Click);
		this.pinAngBoundsLabel3.Text = "Positive bound";
		this.pinTextBoxPosBound.Name = "pinTextBoxPosBound";
		this.pinTextBoxPosBound.isNumeric = true;
		this.pinAngBoundPosButtonN3.Text = "N3";
		this.pinAngBoundPosButtonN3.Click += new EventHandler(this.pinAngBoundPosButtonN2_Click);
		this.pinAngBoundsLabel4.Text = "Angles in degrees about the rotation axis";
		// Twelve cells in three columns make four rows: the rotation-axis selector, the negative
		// bound, the positive bound, and the note. The two spans below give the selector and the
		// note a whole row each.
		cells(this.pinAngBoundsGrid, "pinAngBoundsGrid", 3, this.pinAngBoundsVector, null, null, this.pinAngBoundsLabel2, this.pinTextBoxNegBound, this.pinAngBoundNegButtonN3, this.pinAngBoundsLabel3, this.pinTextBoxPosBound, this.pinAngBoundPosButtonN3, this.pinAngBoundsLabel4, null, null);
		this.pinAngBoundsGrid.SetColumnSpan(this.pinAngBoundsVector, 3);
		this.pinAngBoundsGrid.SetColumnSpan(this.pinAngBoundsLabel4, 3);
		// Screen order: the place (reference point, axis, centre node), the radius group and the
		// option list, then one row per option.
		column(this.pinTableLayoutPanel, "pinTableLayoutPanel", this.pinReferencePanel, this.pinAxisPanel, this.pinCenterNodePanel, this.pinRadiusGroupBox, this.pinOptionalParamsGrid, this.pinEndNodesPanel, this.pinPosPanel, this.pinBoundsGroupbox, this.pinTolerancePanel, this.pinBeamRadPanel, this.pinBeamMatPanel, this.pinLengthPanel, this.pinSpringPanel, this.pinLabelStringPanel, this.pinAsetPanel, this.pinClasetPanel, this.pinMinimumPanel, this.pinZeroValuePanel, this.pinParamSetNameGrid, this.pinExportSurfPanel, this.pinAngBoundsGroupbox);
		// The curve table and the radius-value strip start hidden, which matches the Constant mode
		// checked next.
		this.pinRadiusCurveTableLayoutPanel.Visible = false;
		this.pinRadius2BtnGrid.Visible = false;
		// Checking Constant after the hides raises its CheckedChanged with the layout complete.
		// Radius curve stays unchecked, so its handler does not run during setup.
		this.pinRadiusRadioButton1.Checked = true;
		this.PinPanel.Name = "PinPanel";
		this.PinPanel.contentPanel.Controls.Add(this.pinTableLayoutPanel);
		this.PinPanel.saveButton.Click += new EventHandler(this.PinPanelSaveButton_Click);
		// The pin has a working Apply, unlike its parameter set, whose Apply is hidden.
		this.PinPanel.applyButton.Click += new EventHandler(this.PinPanelApplyButton_Click);
		this.PinPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// Raises the show-option handler once, last, just as in the deck panel.
		this.pinShowOptionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The pin parameter set: the pin's parameters without its place, under the pinp_ fields.
	/// </summary>
	private void initPinParamsPanel()
	{
		// Builds the same tree as initPinPanel from pinp_ fields. The differences are the handlers
		// of the place selectors, the position group, the list entry at index 19, and the missing
		// Apply.
		this.pinp_TableLayoutPanel = new TableLayoutPanel();
		// Reference point and axis each have their own pick handler here, where the pin's
		// selectors share one.
		this.pinp_ReferencePanel = new templateCoordSelection("Reference point", new EventHandler(this.pinp_ReferenceBtn_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pinp_AxisPanel = new templateCoordSelection("Axis direction", new EventHandler(this.pinp_AxisBtn_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pinp_RadiusGroupBox = new MyGroupbox();
		this.pinp_RadiusGrid = new TableLayoutPanel();
		this.pinp_RadiusGrid2 = new TableLayoutPanel();
		this.pinp_RadiusGrid3 = new TableLayoutPanel();
		this.pinp_ConstRadGrid = new TableLayoutPanel();
		this.pinp_RadiusRadioButton1 = new RadioButton();
		this.pinp_RadiusRadioButton2 = new RadioButton();
		this.pinp_RadiusValueLabel = new Label();
		this.pinp_ConstRadiusValueTextbox = new MyTextBox();
		this.pinp_ConstRadiusValueButtonN2 = new ButtonSelectionTemplate();
		this.pinp_ConstRadiusValueButtonN3 = new ButtonSelectionTemplate();
		this.pinp_RadiusCurveTableLayoutPanel = new TableLayoutPanel();
		this.pinp_RadiusGrid4 = new TableLayoutPanel();
		this.pinp_Radius3BtnGrid = new TableLayoutPanel();
		this.pinp_Radius2BtnGrid = new TableLayoutPanel();
		this.pinp_DataGridView1 = new MyDataGridView();
		this.pinp_X_Value = new DataGridViewTextBoxColumn();
		this.pinp_Y_Value = new DataGridViewTextBoxColumn();
		this.pinp_Z_Value = new DataGridViewTextBoxColumn();
		this.pinp_RadiusValue = new DataGridViewTextBoxColumn();
		this.pinp_RadiusCurveButtonN1 = new ButtonSelectionTemplate();
		this.pinp_RadiusCurveButtonN2 = new ButtonSelectionTemplate();
		this.pinp_RadiusCurveButtonN3 = new ButtonSelectionTemplate();
		this.pinp_RadiusCurveButtonRVN2 = new ButtonSelectionTemplate();
		this.pinp_RadiusCurveButtonRVN3 = new ButtonSelectionTemplate();
		this.pinp_Label13 = new Label();
		this.pinp_ShowOptionComboBox = new ComboBox();
		this.pinp_Label13Devider = new Label();
		this.pinp_CheckedListBox = new CheckedListBox();
		this.pinp_OptionalParamsGrid = new TableLayoutPanel();
		this.pinp_EndNodesPanel = new MyGroupbox();
		this.pinp_EndNodesTableLayoutPanel = new TableLayoutPanel();
		this.pinp_EndNodesLabel2 = new Label();
		this.pinp_EndNodesTextboxN1 = new MyTextBox();
		this.pinp_EndNodesLabel3 = new Label();
		this.pinp_EndNodesTextboxN2 = new MyTextBox();
		// Position is a group of X, Y and Z boxes with a pick button each, instead of the
		// coordinate selector the pin uses.
		this.pinp_PosPanel = new MyGroupbox();
		this.pinp_PosTableLayoutPanel = new TableLayoutPanel();
		this.pinp_PosLabel1 = new MyLabel();
		this.pinp_PosLabelX = new MyLabel();
		this.pinp_PosTextbox1 = new MyTextBox();
		this.pinp_PosLabelY = new MyLabel();
		this.pinp_PosTextbox2 = new MyTextBox();
		this.pinp_PosLabelZ = new MyLabel();
		this.pinp_PosTextbox3 = new MyTextBox();
		this.pinp_PosButtonN1 = new ButtonSelectionTemplate();
		this.pinp_PosButtonN2 = new ButtonSelectionTemplate();
		this.pinp_PosButtonN3 = new ButtonSelectionTemplate();
		this.pinp_BoundsGroupbox = new MyGroupbox();
		this.pinp_BoundsTableLayoutPanel = new TableLayoutPanel();
		this.pinp_BoundsLabel1 = new Label();
		this.pinp_BoundsLabel2 = new Label();
		this.pinp_BoundsTextbox1 = new MyTextBox();
		this.pinp_BoundsButtonN2 = new ButtonSelectionTemplate();
		this.pinp_BoundsLabel3 = new Label();
		this.pinp_BoundsTextbox2 = new MyTextBox();
		this.pinp_BoundsButtonN2_2 = new ButtonSelectionTemplate();
		this.pinp_TolerancePanel = new templateTextboxField("Tolerance");
		this.pinp_BeamRadPanel = new Panel();
		this.pinp_BeamRadTableLayoutPanel = new TableLayoutPanel();
		this.pinp_BeamRadLabel = new Label();
		this.pinp_BeamRadtextBox = new MyTextBox();
		this.pinp_BeamRadBtnN2 = new ButtonSelectionTemplate();
		this.pinp_BeamRadBtnN3 = new ButtonSelectionTemplate();
		this.pinp_BeamMatPanel = new MyGroupbox();
		this.pinp_BeamMatTableLayoutPanel = new TableLayoutPanel();
		this.pinp_LabelE = new MyLabel();
		this.pinp_TextBoxE = new MyTextBox();
		this.pinp_LabelNu = new MyLabel();
		this.pinp_TextBoxNu = new MyTextBox();
		this.pinp_LabelRho = new MyLabel();
		this.pinp_TextBoxRho = new MyTextBox();
		this.pinp_LengthPanel = new Panel();
		this.pinp_LengthTableLayoutPanel = new TableLayoutPanel();
		this.pinp_LengthLabel = new Label();
		this.pinp_LengthtextBox = new MyTextBox();
		this.pinp_LengthBtnN2 = new ButtonSelectionTemplate();
		this.pinp_LengthBtnN3 = new ButtonSelectionTemplate();
		this.pinp_SpringPanel = new MyGroupbox();
		this.pinp_SpringTableLayoutPanel = new TableLayoutPanel();
		this.pinp_SpringLabelKx = new MyLabel();
		this.pinp_SpringTextboxKx = new MyTextBox();
		this.pinp_SpringLabelKrx = new MyLabel();
		this.pinp_SpringTextboxKrx = new MyTextBox();
		this.pinp_SpringLabelKy = new MyLabel();
		this.pinp_SpringTextboxKy = new MyTextBox();
		this.pinp_SpringLabelKry = new MyLabel();
		this.pinp_SpringTextboxKry = new MyTextBox();
		this.pinp_SpringLabelKz = new MyLabel();
		this.pinp_SpringTextboxKz = new MyTextBox();
		this.pinp_SpringLabelKrz = new MyLabel();
		this.pinp_SpringTextboxKrz = new MyTextBox();
		this.pinp_LabelStringPanel = new templateTextboxField("Label");
		this.pinp_AsetPanel = new templateAsetPanel("ASET");
		this.pinp_ClasetPanel = new templateAsetPanel("CLASET");
		this.pinp_MinimumPanel = new templateTextboxField("Minimum");
		this.pinp_ZeroValuePanel = new templateTextboxField("Zero value");
		this.pinp_ParamSetNameGrid = new TableLayoutPanel();
		this.pinp_ParamSetNameLabel = new Label();
		this.pinp_ParamSetNameCombobox = new ComboBox();
		this.pinp_AngBoundsGroupbox = new MyGroupbox();
		this.pinp_AngBoundsGrid = new TableLayoutPanel();
		this.pinp_AngBoundsVector = new templateCoordSelection("Rotation axis", new EventHandler(this.pinp_AngBoundsButton_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pinp_AngBoundsLabel2 = new Label();
		this.pinp_TextBoxNegBound = new MyTextBox();
		this.pinp_AngBoundNegButtonN3 = new ButtonSelectionTemplate();
		this.pinp_AngBoundsLabel3 = new Label();
		this.pinp_TextBoxPosBound = new MyTextBox();
		this.pinp_AngBoundPosButtonN3 = new ButtonSelectionTemplate();
		this.pinp_AngBoundsLabel4 = new Label();
		this.PinParamsPanel = new templateEditPanel("Pin parameters");
		this.pinp_ReferencePanel.Name = "pinp_ReferencePanel";
		this.pinp_AxisPanel.Name = "pinp_AxisPanel";
		group(this.pinp_RadiusGroupBox, "pinp_RadiusGroupBox", "Radius", this.pinp_RadiusGrid);
		this.pinp_RadiusRadioButton1.AutoSize = true;
		this.pinp_RadiusRadioButton1.Name = "pinp_RadiusRadioButton1";
		this.pinp_RadiusRadioButton1.Text = "Constant";
		this.pinp_RadiusRadioButton1.CheckedChanged += new EventHandler(this.pinp_RadiusRadioButton1_CheckedChanged);
		this.pinp_RadiusRadioButton2.AutoSize = true;
		this.pinp_RadiusRadioButton2.Name = "pinp_RadiusRadioButton2";
		this.pinp_RadiusRadioButton2.Text = "Radius curve";
		this.pinp_RadiusRadioButton2.CheckedChanged += new EventHandler(this.pinp_RadiusRadioButton2_CheckedChanged);
		// Unlabelled, as on the pin: Constant stretches and Radius curve sits at the right.
		cells(this.pinp_RadiusGrid2, "pinp_RadiusGrid2", 2, this.pinp_RadiusRadioButton1, this.pinp_RadiusRadioButton2);
		this.pinp_RadiusValueLabel.Text = "Radius";
		this.pinp_ConstRadiusValueTextbox.Name = "pinp_ConstRadiusValueTextbox";
		this.pinp_ConstRadiusValueTextbox.isNumeric = true;
		this.pinp_ConstRadiusValueButtonN2.Text = "N2";
		this.pinp_ConstRadiusValueButtonN2.Click += new EventHandler(this.pinp_ConstRadiusValueButton_Click);
		this.pinp_ConstRadiusValueButtonN3.Text = "N3";
		this.pinp_ConstRadiusValueButtonN3.Click += new EventHandler(this.pinp_ConstRadiusValueButton_Click);
		cells(this.pinp_ConstRadGrid, "pinp_ConstRadGrid", 4, this.pinp_RadiusValueLabel, this.pinp_ConstRadiusValueTextbox, this.pinp_ConstRadiusValueButtonN2, this.pinp_ConstRadiusValueButtonN3);
		this.pinp_X_Value.HeaderText = "X";
		this.pinp_Y_Value.HeaderText = "Y";
		this.pinp_Z_Value.HeaderText = "Z";
		this.pinp_RadiusValue.HeaderText = "Radius";
		this.pinp_X_Value.Name = "pinp_X_Value";
		this.pinp_Y_Value.Name = "pinp_Y_Value";
		this.pinp_Z_Value.Name = "pinp_Z_Value";
		this.pinp_RadiusValue.Name = "pinp_RadiusValue";
		this.pinp_DataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.pinp_X_Value, this.pinp_Y_Value, this.pinp_Z_Value, this.pinp_RadiusValue });
		this.pinp_DataGridView1.Name = "pinp_DataGridView1";
		this.pinp_DataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(this.pinp_DataGridView1_CellMouseDown);
		this.pinp_DataGridView1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridViewEnterToAddRow);
		this.pinp_DataGridView1.MouseClick += new MouseEventHandler(this.OnDataGridMouseClick);
		this.pinp_DataGridView1.ContextMenuStrip = this.contextMenuStripForDataGrid;
		this.pinp_RadiusCurveButtonN1.Click += new EventHandler(this.pinp_RadiusCurveButton_Click);
		this.pinp_RadiusCurveButtonN2.Text = "N2";
		this.pinp_RadiusCurveButtonN2.Click += new EventHandler(this.pinp_RadiusCurveButton_Click);
		this.pinp_RadiusCurveButtonN3.Text = "N3";
		this.pinp_RadiusCurveButtonN3.Click += new EventHandler(this.pinp_RadiusCurveButton_Click);
		this.pinp_RadiusCurveButtonRVN2.Text = "N2";
		this.pinp_RadiusCurveButtonRVN2.Click += new EventHandler(this.pinp_RadiusCurveButtonRV_Click);
		this.pinp_RadiusCurveButtonRVN3.Text = "N3";
		this.pinp_RadiusCurveButtonRVN3.Click += new EventHandler(this.pinp_RadiusCurveButtonRV_Click);
		strip(this.pinp_Radius3BtnGrid, "pinp_Radius3BtnGrid", this.pinp_RadiusCurveButtonN1, this.pinp_RadiusCurveButtonN2, this.pinp_RadiusCurveButtonN3);
		strip(this.pinp_Radius2BtnGrid, "pinp_Radius2BtnGrid", this.pinp_RadiusCurveButtonRVN2, this.pinp_RadiusCurveButtonRVN3);
		column(this.pinp_RadiusGrid4, "pinp_RadiusGrid4", this.pinp_Radius3BtnGrid, this.pinp_Radius2BtnGrid);
		cells(this.pinp_RadiusCurveTableLayoutPanel, "pinp_RadiusCurveTableLayoutPanel", 2, this.pinp_DataGridView1, this.pinp_RadiusGrid4);
		column(this.pinp_RadiusGrid3, "pinp_RadiusGrid3", this.pinp_ConstRadGrid, this.pinp_RadiusCurveTableLayoutPanel);
		// Same nesting as the pin's radius group: the mode radios over the constant row and the
		// curve table.
		column(this.pinp_RadiusGrid, "pinp_RadiusGrid", this.pinp_RadiusGrid2, this.pinp_RadiusGrid3);
		this.pinp_Label13.Text = "Optional parameters";
		this.pinp_ShowOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.pinp_ShowOptionComboBox.Name = "pinp_ShowOptionComboBox";
		this.pinp_ShowOptionComboBox.Items.AddRange(new object[] { "Show checked options", "Show selected option" });
		this.pinp_ShowOptionComboBox.SelectedIndexChanged += new EventHandler(this.pinp_ShowOptionComboBox_SelectedIndexChanged);
		this.pinp_Label13Devider.Text = "";
		this.pinp_CheckedListBox.Name = "pinp_CheckedListBox";
		// Same entries as the pin's list except index 19, which is Option 19 here; no export
		// surface row is built for the parameter set.
		this.pinp_CheckedListBox.Items.AddRange(new object[] { "End nodes", "Position", "Bounds", "Tolerance", "Option 4", "Beam radius", "Beam elements", "Beam material", "Length", "Spring", "Label", "ASET", "CLASET", "Minimum", "Zero value", "Option 15", "Option 16", "Option 17", "Parameter set", "Option 19", "Angular bounds" });
		this.pinp_CheckedListBox.ItemCheck += new ItemCheckEventHandler(this.pinp_CheckedListBox1_ItemCheck);
		this.pinp_CheckedListBox.SelectedIndexChanged += new EventHandler(this.pinp_CheckedListBox_SelectedIndexChange);
		optionList(this.pinp_OptionalParamsGrid, "pinp_OptionalParamsGrid", this.pinp_Label13, this.pinp_ShowOptionComboBox, this.pinp_Label13Devider, this.pinp_CheckedListBox);
		group(this.pinp_EndNodesPanel, "pinp_EndNodesPanel", "End nodes", this.pinp_EndNodesTableLayoutPanel);
		this.pinp_EndNodesLabel2.Text = "Node 1";
		this.pinp_EndNodesTextboxN1.Name = "pinp_EndNodesTextboxN1";
		this.pinp_EndNodesTextboxN1.isNumeric = true;
		this.pinp_EndNodesLabel3.Text = "Node 2";
		this.pinp_EndNodesTextboxN2.Name = "pinp_EndNodesTextboxN2";
		this.pinp_EndNodesTextboxN2.isNumeric = true;
		cells(this.pinp_EndNodesTableLayoutPanel, "pinp_EndNodesTableLayoutPanel", 2, this.pinp_EndNodesLabel2, this.pinp_EndNodesTextboxN1, this.pinp_EndNodesLabel3, this.pinp_EndNodesTextboxN2);
		group(this.pinp_PosPanel, "pinp_PosPanel", "Position", this.pinp_PosTableLayoutPanel);
		this.pinp_PosLabel1.Text = "Node or point";
		this.pinp_PosLabelX.Text = "X";
		this.pinp_PosTextbox1.Name = "pinp_PosTextbox1";
		this.pinp_PosTextbox1.isNumeric = true;
		this.pinp_PosLabelY.Text = "Y";
		this.pinp_PosTextbox2.Name = "pinp_PosTextbox2";
		this.pinp_PosTextbox2.isNumeric = true;
		this.pinp_PosLabelZ.Text = "Z";
		this.pinp_PosTextbox3.Name = "pinp_PosTextbox3";
		this.pinp_PosTextbox3.isNumeric = true;
		// All three pick buttons share pinp_PosButtonN_Click, which tells them apart by sender.
		this.pinp_PosButtonN1.Click += new EventHandler(this.pinp_PosButtonN_Click);
		this.pinp_PosButtonN2.Text = "N2";
		this.pinp_PosButtonN2.Click += new EventHandler(this.pinp_PosButtonN_Click);
		this.pinp_PosButtonN3.Text = "N3";
		this.pinp_PosButtonN3.Click += new EventHandler(this.pinp_PosButtonN_Click);
		// Three columns: the caption on row 0 with two nulls, then X, Y and Z rows, each with a
		// label, box and button. The caption is not spanned, so it stays in the 150-pixel column.
		cells(this.pinp_PosTableLayoutPanel, "pinp_PosTableLayoutPanel", 3, this.pinp_PosLabel1, null, null, this.pinp_PosLabelX, this.pinp_PosTextbox1, this.pinp_PosButtonN1, this.pinp_PosLabelY, this.pinp_PosTextbox2, this.pinp_PosButtonN2, this.pinp_PosLabelZ, this.pinp_PosTextbox3, this.pinp_PosButtonN3);
		group(this.pinp_BoundsGroupbox, "pinp_BoundsGroupbox", "Bounds", this.pinp_BoundsTableLayoutPanel);
		this.pinp_BoundsLabel1.Text = "Distances along the axis";
		this.pinp_BoundsLabel2.Text = "Lower bound";
		this.pinp_BoundsTextbox1.Name = "pinp_BoundsTextbox1";
		this.pinp_BoundsTextbox1.isNumeric = true;
		this.pinp_BoundsButtonN2.Text = "N2";
		this.pinp_BoundsButtonN2.Click += new EventHandler(this.pinp_BoundsButtonN2_Click);
		this.pinp_BoundsLabel3.Text = "Upper bound";
		this.pinp_BoundsTextbox2.Name = "pinp_BoundsTextbox2";
		this.pinp_BoundsTextbox2.isNumeric = true;
		this.pinp_BoundsButtonN2_2.Text = "N2";
		this.pinp_BoundsButtonN2_2.Click += new EventHandler(this.pinp_BoundsButtonN2_2_Click);
		// The same nine-cell bounds layout as the pin's, with the caption spanned below.
		cells(this.pinp_BoundsTableLayoutPanel, "pinp_BoundsTableLayoutPanel", 3, this.pinp_BoundsLabel1, null, null, this.pinp_BoundsLabel2, this.pinp_BoundsTextbox1, this.pinp_BoundsButtonN2, this.pinp_BoundsLabel3, this.pinp_BoundsTextbox2, this.pinp_BoundsButtonN2_2);
		this.pinp_BoundsTableLayoutPanel.SetColumnSpan(this.pinp_BoundsLabel1, 3);
		this.pinp_TolerancePanel.Name = "pinp_TolerancePanel";
		this.pinp_TolerancePanel.textBox.isNumeric = true;
		box(this.pinp_BeamRadPanel, "pinp_BeamRadPanel", this.pinp_BeamRadTableLayoutPanel);
		this.pinp_BeamRadLabel.Text = "Beam radius";
		this.pinp_BeamRadtextBox.Name = "pinp_BeamRadtextBox";
		this.pinp_BeamRadtextBox.isNumeric = true;
		this.pinp_BeamRadBtnN2.Text = "N2";
		this.pinp_BeamRadBtnN2.Click += new EventHandler(this.pinp_BeamRadBtn_Click);
		this.pinp_BeamRadBtnN3.Text = "N3";
		this.pinp_BeamRadBtnN3.Click += new EventHandler(this.pinp_BeamRadBtn_Click);
		cells(this.pinp_BeamRadTableLayoutPanel, "pinp_BeamRadTableLayoutPanel", 4, this.pinp_BeamRadLabel, this.pinp_BeamRadtextBox, this.pinp_BeamRadBtnN2, this.pinp_BeamRadBtnN3);
		group(this.pinp_BeamMatPanel, "pinp_BeamMatPanel", "Beam material", this.pinp_BeamMatTableLayoutPanel);
		this.pinp_LabelE.Text = "Young's modulus";
		this.pinp_TextBoxE.Name = "pinp_TextBoxE";
		this.pinp_TextBoxE.isNumeric = true;
		this.pinp_LabelNu.Text = "Poisson's ratio";
		this.pinp_TextBoxNu.Name = "pinp_TextBoxNu";
		this.pinp_TextBoxNu.isNumeric = true;
		this.pinp_LabelRho.Text = "Density";
		this.pinp_TextBoxRho.Name = "pinp_TextBoxRho";
		this.pinp_TextBoxRho.isNumeric = true;
		cells(this.pinp_BeamMatTableLayoutPanel, "pinp_BeamMatTableLayoutPanel", 2, this.pinp_LabelE, this.pinp_TextBoxE, this.pinp_LabelNu, this.pinp_TextBoxNu, this.pinp_LabelRho, this.pinp_TextBoxRho);
		box(this.pinp_LengthPanel, "pinp_LengthPanel", this.pinp_LengthTableLayoutPanel);
		this.pinp_LengthLabel.Text = "Length";
		this.pinp_LengthtextBox.Name = "pinp_LengthtextBox";
		this.pinp_LengthtextBox.isNumeric = true;
		this.pinp_LengthBtnN2.Text = "N2";
		this.pinp_LengthBtnN2.Click += new EventHandler(this.pinp_LengthBtn_Click);
		this.pinp_LengthBtnN3.Text = "N3";
		this.pinp_LengthBtnN3.Click += new EventHandler(this.pinp_LengthBtn_Click);
		cells(this.pinp_LengthTableLayoutPanel, "pinp_LengthTableLayoutPanel", 4, this.pinp_LengthLabel, this.pinp_LengthtextBox, this.pinp_LengthBtnN2, this.pinp_LengthBtnN3);
		group(this.pinp_SpringPanel, "pinp_SpringPanel", "Spring stiffness", this.pinp_SpringTableLayoutPanel);
		this.pinp_SpringLabelKx.Text = "Kx";
		this.pinp_SpringTextboxKx.Name = "pinp_SpringTextboxKx";
		this.pinp_SpringTextboxKx.isNumeric = true;
		this.pinp_SpringLabelKrx.Text = "Krx";
		this.pinp_SpringTextboxKrx.Name = "pinp_SpringTextboxKrx";
		this.pinp_SpringTextboxKrx.isNumeric = true;
		this.pinp_SpringLabelKy.Text = "Ky";
		this.pinp_SpringTextboxKy.Name = "pinp_SpringTextboxKy";
		this.pinp_SpringTextboxKy.isNumeric = true;
		this.pinp_SpringLabelKry.Text = "Kry";
		this.pinp_SpringTextboxKry.Name = "pinp_SpringTextboxKry";
		this.pinp_SpringTextboxKry.isNumeric = true;
		this.pinp_SpringLabelKz.Text = "Kz";
		this.pinp_SpringTextboxKz.Name = "pinp_SpringTextboxKz";
		this.pinp_SpringTextboxKz.isNumeric = true;
		this.pinp_SpringLabelKrz.Text = "Krz";
		this.pinp_SpringTextboxKrz.Name = "pinp_SpringTextboxKrz";
		this.pinp_SpringTextboxKrz.isNumeric = true;
		cells(this.pinp_SpringTableLayoutPanel, "pinp_SpringTableLayoutPanel", 4, this.pinp_SpringLabelKx, this.pinp_SpringTextboxKx, this.pinp_SpringLabelKrx, this.pinp_SpringTextboxKrx, this.pinp_SpringLabelKy, this.pinp_SpringTextboxKy, this.pinp_SpringLabelKry, this.pinp_SpringTextboxKry, this.pinp_SpringLabelKz, this.pinp_SpringTextboxKz, this.pinp_SpringLabelKrz, this.pinp_SpringTextboxKrz);
		this.pinp_LabelStringPanel.Name = "pinp_LabelStringPanel";
		this.pinp_AsetPanel.Name = "pinp_AsetPanel";
		this.pinp_ClasetPanel.Name = "pinp_ClasetPanel";
		this.pinp_MinimumPanel.Name = "pinp_MinimumPanel";
		this.pinp_MinimumPanel.textBox.isNumeric = true;
		this.pinp_ZeroValuePanel.Name = "pinp_ZeroValuePanel";
		this.pinp_ZeroValuePanel.textBox.isNumeric = true;
		this.pinp_ParamSetNameLabel.Text = "Parameter set";
		this.pinp_ParamSetNameCombobox.Name = "pinp_ParamSetNameCombobox";
		cells(this.pinp_ParamSetNameGrid, "pinp_ParamSetNameGrid", 2, this.pinp_ParamSetNameLabel, this.pinp_ParamSetNameCombobox);
		group(this.pinp_AngBoundsGroupbox, "pinp_AngBoundsGroupbox", "Angular bounds", this.pinp_AngBoundsGrid);
		this.pinp_AngBoundsVector.Name = "pinp_AngBoundsVector";
		this.pinp_AngBoundsLabel2.Text = "Negative bound";
		this.pinp_TextBoxNegBound.Name = "pinp_TextBoxNegBound";
		this.pinp_TextBoxNegBound.isNumeric = true;
		this.pinp_AngBoundNegButtonN3.Text = "N3";
		this.pinp_AngBoundNegButtonN3.Click += new EventHandler(this.pinp_AngBoundNegButtonN2_Click);
		this.pinp_AngBoundsLabel3.Text = "Positive bound";
		this.pinp_TextBoxPosBound.Name = "pinp_TextBoxPosBound";
		this.pinp_TextBoxPosBound.isNumeric = true;
		this.pinp_AngBoundPosButtonN3.Text = "N3";
		this.pinp_AngBoundPosButtonN3.Click += new EventHandler(this.pinp_AngBoundPosButtonN2_Click);
		this.pinp_AngBoundsLabel4.Text = "Angles in degrees about the rotation axis";
		// The same four-row angular bounds layout as the pin's, with the selector and note
		// spanned.
		cells(this.pinp_AngBoundsGrid, "pinp_AngBoundsGrid", 3, this.pinp_AngBoundsVector, null, null, this.pinp_AngBoundsLabel2, this.pinp_TextBoxNegBound, this.pinp_AngBoundNegButtonN3, this.pinp_AngBoundsLabel3, this.pinp_TextBoxPosBound, this.pinp_AngBoundPosButtonN3, this.pinp_AngBoundsLabel4, null, null);
		this.pinp_AngBoundsGrid.SetColumnSpan(this.pinp_AngBoundsVector, 3);
		this.pinp_AngBoundsGrid.SetColumnSpan(this.pinp_AngBoundsLabel4, 3);
		// Same order as the pin, without the centre node and export surface rows.
		column(this.pinp_TableLayoutPanel, "pinp_TableLayoutPanel", this.pinp_ReferencePanel, this.pinp_AxisPanel, this.pinp_RadiusGroupBox, this.pinp_OptionalParamsGrid, this.pinp_EndNodesPanel, this.pinp_PosPanel, this.pinp_BoundsGroupbox, this.pinp_TolerancePanel, this.pinp_BeamRadPanel, this.pinp_BeamMatPanel, this.pinp_LengthPanel, this.pinp_SpringPanel, this.pinp_LabelStringPanel, this.pinp_AsetPanel, this.pinp_ClasetPanel, this.pinp_MinimumPanel, this.pinp_ZeroValuePanel, this.pinp_ParamSetNameGrid, this.pinp_AngBoundsGroupbox);
		this.pinp_RadiusCurveTableLayoutPanel.Visible = false;
		this.pinp_Radius2BtnGrid.Visible = false;
		this.pinp_RadiusRadioButton1.Checked = true;
		this.PinParamsPanel.Name = "PinParamsPanel";
		this.PinParamsPanel.contentPanel.Controls.Add(this.pinp_TableLayoutPanel);
		this.PinParamsPanel.saveButton.Click += new EventHandler(this.PinParamsPanelSaveButton_Click);
		// A parameter set offers only Save and Cancel.
		this.PinParamsPanel.applyButton.Visible = false;
		this.PinParamsPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// Set last, so the show-option handler runs once on the finished layout.
		this.pinp_ShowOptionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The pad: its place, the nodes it holds (defined one of five ways, chosen by the required
	/// parameters combo) and the optional parameters that the option list shows.
	/// </summary>
	private void initPadPanel()
	{
		this.padTableLayoutPanel = new TableLayoutPanel();
		this.padPosPanel = new templateCoordSelection("Position", new EventHandler(this.TemplateCoordSelection_OnButtonsClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.padNodeNumPanel = new templateTextboxField("Node number");
		this.padRequiredParamsPanel = new TableLayoutPanel();
		this.padNodeSetLabel = new Label();
		this.padRequiredParamsComboBox = new ComboBox();
		this.padCcurveTableLayoutPanel = new TableLayoutPanel();
		this.padCcurveGrid2 = new TableLayoutPanel();
		this.padCcurveDatagridView = new MyDataGridView();
		this.padXValue = new DataGridViewTextBoxColumn();
		this.padYValue = new DataGridViewTextBoxColumn();
		this.padZValue = new DataGridViewTextBoxColumn();
		this.padCcurveBtnN1 = new ButtonSelectionTemplate();
		this.padCcurveBtnN2 = new ButtonSelectionTemplate();
		this.padCcurveBtnN3 = new ButtonSelectionTemplate();
		this.padCircleTableLayoutPanel = new TableLayoutPanel();
		this.padCirclelabel1 = new Label();
		// The circle selectors get an empty caption because the Point and Normal labels stand
		// beside them in the circle grid.
		this.padCirclePointSelection = new templateCoordSelection("", new EventHandler(this.padCircleButtonPointClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.padCircleLabel2 = new Label();
		this.padCircleNormalSelection = new templateCoordSelection("", new EventHandler(this.OnpadCircleBtnNormalClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.padCircleLabel3 = new Label();
		this.padCircleTextBoxRadius = new MyTextBox();
		this.padCircleRadiusBtnN2 = new ButtonSelectionTemplate();
		this.padCircleRadiusBtnN3 = new ButtonSelectionTemplate();
		// Node curve and node list share OnSelectNodeListButtonClick, so that handler serves both
		// of them.
		this.padNcurvePanel = new templateSelectNodeList("Node curve", new EventHandler(this.OnSelectNodeListButtonClick));
		this.padNodeSetComboBox = new ComboBox();
		this.padNlistPanel = new templateSelectNodeList("Node list", new EventHandler(this.OnSelectNodeListButtonClick));
		this.padOptinalParamsLabel = new Label();
		this.padShowOptionComboBox = new ComboBox();
		this.padOptionalParamsDevider = new Label();
		this.padCheckedListBox = new CheckedListBox();
		this.padOptionalParamsGrid = new TableLayoutPanel();
		this.padWeightPanel = new FlowLayoutPanel();
		this.padWeightLabel = new MyLabel();
		this.padWeightRadioButton1 = new RadioButton();
		this.padWeightRadioButton2 = new RadioButton();
		this.padOoptolPanel = new templateTextboxField("Out-of-plane tolerance");
		this.padRegTolPanel = new templateTextboxField("Regular tolerance");
		this.padSpringPanel = new templateSpringPanel("Spring stiffness");
		this.padSuspPanel = new MyGroupbox();
		this.padSuspTableLayoutPanel = new TableLayoutPanel();
		this.padSuspLabelKx = new MyLabel();
		this.padSuspTextboxKx = new MyTextBox();
		this.padSuspLabelKy = new MyLabel();
		this.padSuspTextboxKy = new MyTextBox();
		this.padSuspLabelKz = new MyLabel();
		this.padSuspTextboxKz = new MyTextBox();
		this.padAsetsPanel = new templateAsetPanel("ASET");
		this.padFlangePanel = new MyGroupbox();
		this.padFlageTableLayoutPanel = new TableLayoutPanel();
		this.padFlangeLabel2 = new MyLabel();
		this.padFlangetextBoxInnerDist = new MyTextBox();
		this.padFlangeLabel3 = new MyLabel();
		this.padFlangetextBoxOuterDist = new MyTextBox();
		this.padLabelStringPanel = new templateTextboxField("Label");
		this.padSetNameGrid = new TableLayoutPanel();
		this.padSetNameLabel = new Label();
		this.padSetNameCombobox = new ComboBox();
		this.padNormalDirectionPanel = new templateCoordSelection("Normal direction", new EventHandler(this.TemplateCoordSelection_OnButtonsClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.PadPanel = new templateEditPanel("Pad");
		this.padPosPanel.Name = "padPosPanel";
		this.padNodeNumPanel.Name = "padNodeNumPanel";
		this.padNodeNumPanel.textBox.isNumeric = true;
		this.padNodeSetLabel.Text = "Nodes defined by";
		this.padRequiredParamsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.padRequiredParamsComboBox.Name = "padRequiredParamsComboBox";
		// Five ways, indices 0 to 4, in the same order as the five choice rows placed under the
		// combo.
		this.padRequiredParamsComboBox.Items.AddRange(new object[] { "Coordinate curve", "Circle", "Node curve", "Node set", "Node list" });
		this.padRequiredParamsComboBox.SelectedIndexChanged += new EventHandler(this.padRequiredParamsComboBox_SelectedIndexChanged);
		this.padXValue.HeaderText = "X";
		this.padYValue.HeaderText = "Y";
		this.padZValue.HeaderText = "Z";
		this.padXValue.Name = "padXValue";
		this.padYValue.Name = "padYValue";
		this.padZValue.Name = "padZValue";
		this.padCcurveDatagridView.Columns.AddRange(new DataGridViewColumn[] { this.padXValue, this.padYValue, this.padZValue });
		this.padCcurveDatagridView.Name = "padCcurveDatagridView";
		// This grid uses the shared cell mouse-down handler, unlike the pin's radius grid.
		this.padCcurveDatagridView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown);
		this.padCcurveDatagridView.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridViewEnterToAddRow);
		this.padCcurveDatagridView.MouseClick += new MouseEventHandler(this.OnDataGridMouseClick);
		this.padCcurveDatagridView.ContextMenuStrip = this.contextMenuStripForDataGrid;
		this.padCcurveBtnN1.Click += new EventHandler(this.OnpadCcurveBtnClick);
		this.padCcurveBtnN2.Text = "N2";
		this.padCcurveBtnN2.Click += new EventHandler(this.OnpadCcurveBtnClick);
		this.padCcurveBtnN3.Text = "N3";
		this.padCcurveBtnN3.Click += new EventHandler(this.OnpadCcurveBtnClick);
		// The three point-pick buttons sit side by side in one strip.
		strip(this.padCcurveGrid2, "padCcurveGrid2", this.padCcurveBtnN1, this.padCcurveBtnN2, this.padCcurveBtnN3);
		cells(this.padCcurveTableLayoutPanel, "padCcurveTableLayoutPanel", 2, this.padCcurveDatagridView, this.padCcurveGrid2);
		this.padCirclelabel1.Text = "Point";
		this.padCirclePointSelection.Name = "padCirclePointSelection";
		this.padCircleLabel2.Text = "Normal";
		this.padCircleNormalSelection.Name = "padCircleNormalSelection";
		this.padCircleLabel3.Text = "Radius";
		this.padCircleTextBoxRadius.Name = "padCircleTextBoxRadius";
		this.padCircleTextBoxRadius.isNumeric = true;
		this.padCircleRadiusBtnN2.Text = "N2";
		this.padCircleRadiusBtnN2.Click += new EventHandler(this.OnpadCircleBtnClick);
		this.padCircleRadiusBtnN3.Text = "N3";
		this.padCircleRadiusBtnN3.Click += new EventHandler(this.OnpadCircleBtnClick);
		// Four columns and twelve cells: Point and its selector spanning three columns, Normal
		// likewise, then Radius with its box and the N2 and N3 buttons.
		cells(this.padCircleTableLayoutPanel, "padCircleTableLayoutPanel", 4, this.padCirclelabel1, this.padCirclePointSelection, null, null, this.padCircleLabel2, this.padCircleNormalSelection, null, null, this.padCircleLabel3, this.padCircleTextBoxRadius, this.padCircleRadiusBtnN2, this.padCircleRadiusBtnN3);
		this.padCircleTableLayoutPanel.SetColumnSpan(this.padCirclePointSelection, 3);
		this.padCircleTableLayoutPanel.SetColumnSpan(this.padCircleNormalSelection, 3);
		this.padNcurvePanel.Name = "padNcurvePanel";
		this.padNodeSetComboBox.Name = "padNodeSetComboBox";
		this.padNlistPanel.Name = "padNlistPanel";
		// Twelve cells in two columns make six rows: the combo row, then coordinate curve, circle
		// and node curve each spanning both columns, then the node set combo alone in column 1
		// under the main combo, then the node list spanning. Rows 1 to 5 follow the combo's
		// entries in order.
		cells(this.padRequiredParamsPanel, "padRequiredParamsPanel", 2, this.padNodeSetLabel, this.padRequiredParamsComboBox, this.padCcurveTableLayoutPanel, null, this.padCircleTableLayoutPanel, null, this.padNcurvePanel, null, null, this.padNodeSetComboBox, this.padNlistPanel, null);
		this.padRequiredParamsPanel.SetColumnSpan(this.padCcurveTableLayoutPanel, 2);
		this.padRequiredParamsPanel.SetColumnSpan(this.padCircleTableLayoutPanel, 2);
		this.padRequiredParamsPanel.SetColumnSpan(this.padNcurvePanel, 2);
		this.padRequiredParamsPanel.SetColumnSpan(this.padNlistPanel, 2);
		this.padOptinalParamsLabel.Text = "Optional parameters";
		this.padShowOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.padShowOptionComboBox.Name = "padShowOptionComboBox";
		this.padShowOptionComboBox.Items.AddRange(new object[] { "Show checked options", "Show selected option" });
		this.padShowOptionComboBox.SelectedIndexChanged += new EventHandler(this.padShowOptionComboBox_SelectedIndexChanged);
		this.padOptionalParamsDevider.Text = "";
		this.padCheckedListBox.Name = "padCheckedListBox";
		// 11 entries; Option 5 is entry 5. The named entries follow the order of the option rows
		// laid out below, from weighting to normal direction.
		this.padCheckedListBox.Items.AddRange(new object[] { "Weighting", "Out-of-plane tolerance", "Regular tolerance", "Spring", "Suspension", "Option 5", "ASET", "Flange", "Label", "Parameter set", "Normal direction" });
		this.padCheckedListBox.ItemCheck += new ItemCheckEventHandler(this.padCheckedListBox_ItemCheck);
		this.padCheckedListBox.SelectedIndexChanged += new EventHandler(this.padCheckedListBox_SelectedIndexChange);
		optionList(this.padOptionalParamsGrid, "padOptionalParamsGrid", this.padOptinalParamsLabel, this.padShowOptionComboBox, this.padOptionalParamsDevider, this.padCheckedListBox);
		this.padWeightLabel.Text = "Weighting";
		this.padWeightRadioButton1.AutoSize = true;
		this.padWeightRadioButton1.Name = "padWeightRadioButton1";
		this.padWeightRadioButton1.Text = "Uniform";
		this.padWeightRadioButton2.AutoSize = true;
		this.padWeightRadioButton2.Name = "padWeightRadioButton2";
		this.padWeightRadioButton2.Text = "By distance";
		// A flow panel rather than a grid: the label and both radios sit left to right at their
		// natural sizes.
		this.padWeightPanel.AutoSize = true;
		this.padWeightPanel.Name = "padWeightPanel";
		this.padWeightLabel.AutoSize = true;
		this.padWeightPanel.Controls.AddRange(new Control[] { this.padWeightLabel, this.padWeightRadioButton1, this.padWeightRadioButton2 });
		// Uniform is the default. Both radios have padWeightPanel as their parent, so checking one
		// unchecks the other.
		this.padWeightRadioButton1.Checked = true;
		this.padOoptolPanel.Name = "padOoptolPanel";
		this.padOoptolPanel.textBox.isNumeric = true;
		this.padRegTolPanel.Name = "padRegTolPanel";
		this.padRegTolPanel.textBox.isNumeric = true;
		this.padSpringPanel.Name = "padSpringPanel";
		group(this.padSuspPanel, "padSuspPanel", "Suspension stiffness", this.padSuspTableLayoutPanel);
		this.padSuspLabelKx.Text = "Kx";
		this.padSuspTextboxKx.Name = "padSuspTextboxKx";
		this.padSuspTextboxKx.isNumeric = true;
		this.padSuspLabelKy.Text = "Ky";
		this.padSuspTextboxKy.Name = "padSuspTextboxKy";
		this.padSuspTextboxKy.isNumeric = true;
		this.padSuspLabelKz.Text = "Kz";
		this.padSuspTextboxKz.Name = "padSuspTextboxKz";
		this.padSuspTextboxKz.isNumeric = true;
		// Three label and box rows for the suspension stiffness, Kx over Ky over Kz.
		cells(this.padSuspTableLayoutPanel, "padSuspTableLayoutPanel", 2, this.padSuspLabelKx, this.padSuspTextboxKx, this.padSuspLabelKy, this.padSuspTextboxKy, this.padSuspLabelKz, this.padSuspTextboxKz);
		this.padAsetsPanel.Name = "padAsetsPanel";
		group(this.padFlangePanel, "padFlangePanel", "Flange", this.padFlageTableLayoutPanel);
		this.padFlangeLabel2.Text = "Inner distance";
		this.padFlangetextBoxInnerDist.Name = "padFlangetextBoxInnerDist";
		this.padFlangetextBoxInnerDist.isNumeric = true;
		this.padFlangeLabel3.Text = "Outer distance";
		this.padFlangetextBoxOuterDist.Name = "padFlangetextBoxOuterDist";
		this.padFlangetextBoxOuterDist.isNumeric = true;
		cells(this.padFlageTableLayoutPanel, "padFlageTableLayoutPanel", 2, this.padFlangeLabel2, this.padFlangetextBoxInnerDist, this.padFlangeLabel3, this.padFlangetextBoxOuterDist);
		this.padLabelStringPanel.Name = "padLabelStringPanel";
		this.padSetNameLabel.Text = "Parameter set";
		this.padSetNameCombobox.Name = "padSetNameCombobox";
		cells(this.padSetNameGrid, "padSetNameGrid", 2, this.padSetNameLabel, this.padSetNameCombobox);
		this.padNormalDirectionPanel.Name = "padNormalDirectionPanel";
		// Position and node number, the required nodes, the option list, then the option rows from
		// weighting to normal direction.
		column(this.padTableLayoutPanel, "padTableLayoutPanel", this.padPosPanel, this.padNodeNumPanel, this.padRequiredParamsPanel, this.padOptionalParamsGrid, this.padWeightPanel, this.padOoptolPanel, this.padRegTolPanel, this.padSpringPanel, this.padSuspPanel, this.padAsetsPanel, this.padFlangePanel, this.padLabelStringPanel, this.padSetNameGrid, this.padNormalDirectionPanel);
		this.PadPanel.Name = "PadPanel";
		this.PadPanel.contentPanel.Controls.Add(this.padTableLayoutPanel);
		this.PadPanel.saveButton.Click += new EventHandler(this.PadPanelSaveButton_Click);
		this.PadPanel.applyButton.Click += new EventHandler(this.PadPanelApplyButton_Click);
		this.PadPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// The node-definition combo is set before the show-option combo, so its handler runs
		// first.
		this.padRequiredParamsComboBox.SelectedIndex = 0;
		this.padShowOptionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The pad parameter set, under the padp_ fields: the pad's nodes and options without its place.
	/// </summary>
	private void initPadParamsPanel()
	{
		// Mirrors initPadPanel from padp_ fields, without the position and node number rows.
		this.padp_TableLayoutPanel = new TableLayoutPanel();
		this.padp_RequiredParamsPanel = new TableLayoutPanel();
		this.padp_NodeSetLabel = new Label();
		this.padp_RequiredParamsComboBox = new ComboBox();
		this.padp_CcurveTableLayoutPanel = new TableLayoutPanel();
		this.padp_CcurveGrid2 = new TableLayoutPanel();
		this.padp_CcurveDatagridView = new MyDataGridView();
		this.padp_XValue = new DataGridViewTextBoxColumn();
		this.padp_YValue = new DataGridViewTextBoxColumn();
		this.padp_ZValue = new DataGridViewTextBoxColumn();
		this.padp_CcurveBtnN1 = new ButtonSelectionTemplate();
		this.padp_CcurveBtnN2 = new ButtonSelectionTemplate();
		this.padp_CcurveBtnN3 = new ButtonSelectionTemplate();
		this.padp_CircleTableLayoutPanel = new TableLayoutPanel();
		this.padp_Circlelabel1 = new Label();
		this.padp_CirclePointSelection = new templateCoordSelection("", new EventHandler(this.padp_CircleButtonPointClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.padp_CircleLabel2 = new Label();
		this.padp_CircleNormalSelection = new templateCoordSelection("", new EventHandler(this.Onpadp_CircleBtnNormalClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.padp_CircleLabel3 = new Label();
		this.padp_CircleTextBoxRadius = new MyTextBox();
		this.padp_CircleRadiusBtnN2 = new ButtonSelectionTemplate();
		this.padp_CircleRadiusBtnN3 = new ButtonSelectionTemplate();
		this.padp_NcurvePanel = new templateSelectNodeList("Node curve", new EventHandler(this.OnSelectNodeListButtonClick));
		this.padp_NodeSetComboBox = new ComboBox();
		// The node list has its own handler here, while the node curve keeps the shared
		// OnSelectNodeListButtonClick.
		this.padp_NlistPanel = new templateSelectNodeList("Node list", new EventHandler(this.padp_NlistButtonN1_Click));
		this.padp_OptinalParamsLabel = new Label();
		this.padp_ShowOptionComboBox = new ComboBox();
		this.padp_OptionalParamsDevider = new Label();
		this.padp_CheckedListBox = new CheckedListBox();
		this.padp_OptionalParamsGrid = new TableLayoutPanel();
		this.padp_WeightPanel = new FlowLayoutPanel();
		this.padp_WeightLabel = new MyLabel();
		this.padp_WeightRadioButton1 = new RadioButton();
		this.padp_WeightRadioButton2 = new RadioButton();
		this.padp_OoptolPanel = new templateTextboxField("Out-of-plane tolerance");
		this.padp_RegTolPanel = new templateTextboxField("Regular tolerance");
		this.padp_SpringPanel = new templateSpringPanel("Spring stiffness");
		this.padp_SuspPanel = new MyGroupbox();
		this.padp_SuspTableLayoutPanel = new TableLayoutPanel();
		this.padp_SuspLabelKx = new MyLabel();
		this.padp_SuspTextboxKx = new MyTextBox();
		this.padp_SuspLabelKy = new MyLabel();
		this.padp_SuspTextboxKy = new MyTextBox();
		this.padp_SuspLabelKz = new MyLabel();
		this.padp_SuspTextboxKz = new MyTextBox();
		this.padp_AsetsPanel = new templateAsetPanel("ASET");
		this.padp_FlangePanel = new MyGroupbox();
		this.padp_FlageTableLayoutPanel = new TableLayoutPanel();
		this.padp_FlangeLabel2 = new MyLabel();
		this.padp_FlangetextBoxInnerDist = new MyTextBox();
		this.padp_FlangeLabel3 = new MyLabel();
		this.padp_FlangetextBoxOuterDist = new MyTextBox();
		this.padp_LabelStringPanel = new templateTextboxField("Label");
		this.padp_SetNameGrid = new TableLayoutPanel();
		this.padp_SetNameLabel = new Label();
		this.padp_SetNameCombobox = new ComboBox();
		// The normal direction selector has its own pick handler, where the pad's uses the shared
		// one.
		this.padp_NormalDirectionPanel = new templateCoordSelection("Normal direction", new EventHandler(this.padp_NormalDirectionButton_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.PadParamsPanel = new templateEditPanel("Pad parameters");
		this.padp_NodeSetLabel.Text = "Nodes defined by";
		this.padp_RequiredParamsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.padp_RequiredParamsComboBox.Name = "padp_RequiredParamsComboBox";
		this.padp_RequiredParamsComboBox.Items.AddRange(new object[] { "Coordinate curve", "Circle", "Node curve", "Node set", "Node list" });
		this.padp_RequiredParamsComboBox.SelectedIndexChanged += new EventHandler(this.padp_RequiredParamsComboBox_SelectedIndexChanged);
		this.padp_XValue.HeaderText = "X";
		this.padp_YValue.HeaderText = "Y";
		this.padp_ZValue.HeaderText = "Z";
		this.padp_XValue.Name = "padp_XValue";
		this.padp_YValue.Name = "padp_YValue";
		this.padp_ZValue.Name = "padp_ZValue";
		this.padp_CcurveDatagridView.Columns.AddRange(new DataGridViewColumn[] { this.padp_XValue, this.padp_YValue, this.padp_ZValue });
		this.padp_CcurveDatagridView.Name = "padp_CcurveDatagridView";
		this.padp_CcurveDatagridView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown);
		this.padp_CcurveDatagridView.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridViewEnterToAddRow);
		this.padp_CcurveDatagridView.MouseClick += new MouseEventHandler(this.OnDataGridMouseClick);
		this.padp_CcurveDatagridView.ContextMenuStrip = this.contextMenuStripForDataGrid;
		this.padp_CcurveBtnN1.Click += new EventHandler(this.Onpadp_CcurveBtnClick);
		this.padp_CcurveBtnN2.Text = "N2";
		this.padp_CcurveBtnN2.Click += new EventHandler(this.Onpadp_CcurveBtnClick);
		this.padp_CcurveBtnN3.Text = "N3";
		this.padp_CcurveBtnN3.Click += new EventHandler(this.Onpadp_CcurveBtnClick);
		strip(this.padp_CcurveGrid2, "padp_CcurveGrid2", this.padp_CcurveBtnN1, this.padp_CcurveBtnN2, this.padp_CcurveBtnN3);
		cells(this.padp_CcurveTableLayoutPanel, "padp_CcurveTableLayoutPanel", 2, this.padp_CcurveDatagridView, this.padp_CcurveGrid2);
		this.padp_Circlelabel1.Text = "Point";
		this.padp_CirclePointSelection.Name = "padp_CirclePointSelection";
		this.padp_CircleLabel2.Text = "Normal";
		this.padp_CircleNormalSelection.Name = "padp_CircleNormalSelection";
		this.padp_CircleLabel3.Text = "Radius";
		this.padp_CircleTextBoxRadius.Name = "padp_CircleTextBoxRadius";
		this.padp_CircleTextBoxRadius.isNumeric = true;
		this.padp_CircleRadiusBtnN2.Text = "N2";
		this.padp_CircleRadiusBtnN2.Click += new EventHandler(this.Onpadp_CircleBtnClick);
		this.padp_CircleRadiusBtnN3.Text = "N3";
		this.padp_CircleRadiusBtnN3.Click += new EventHandler(this.Onpadp_CircleBtnClick);
		cells(this.padp_CircleTableLayoutPanel, "padp_CircleTableLayoutPanel", 4, this.padp_Circlelabel1, this.padp_CirclePointSelection, null, null, this.padp_CircleLabel2, this.padp_CircleNormalSelection, null, null, this.padp_CircleLabel3, this.padp_CircleTextBoxRadius, this.padp_CircleRadiusBtnN2, this.padp_CircleRadiusBtnN3);
		this.padp_CircleTableLayoutPanel.SetColumnSpan(this.padp_CirclePointSelection, 3);
		this.padp_CircleTableLayoutPanel.SetColumnSpan(this.padp_CircleNormalSelection, 3);
		this.padp_NcurvePanel.Name = "padp_NcurvePanel";
		this.padp_NodeSetComboBox.Name = "padp_NodeSetComboBox";
		this.padp_NlistPanel.Name = "padp_NlistPanel";
		// The same six-row layout as the pad's required nodes, one row per combo entry, with the
		// node set combo in column 1.
		cells(this.padp_RequiredParamsPanel, "padp_RequiredParamsPanel", 2, this.padp_NodeSetLabel, this.padp_RequiredParamsComboBox, this.padp_CcurveTableLayoutPanel, null, this.padp_CircleTableLayoutPanel, null, this.padp_NcurvePanel, null, null, this.padp_NodeSetComboBox, this.padp_NlistPanel, null);
		this.padp_RequiredParamsPanel.SetColumnSpan(this.padp_CcurveTableLayoutPanel, 2);
		this.padp_RequiredParamsPanel.SetColumnSpan(this.padp_CircleTableLayoutPanel, 2);
		this.padp_RequiredParamsPanel.SetColumnSpan(this.padp_NcurvePanel, 2);
		this.padp_RequiredParamsPanel.SetColumnSpan(this.padp_NlistPanel, 2);
		this.padp_OptinalParamsLabel.Text = "Optional parameters";
		this.padp_ShowOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.padp_ShowOptionComboBox.Name = "padp_ShowOptionComboBox";
		this.padp_ShowOptionComboBox.Items.AddRange(new object[] { "Show checked options", "Show selected option" });
		this.padp_ShowOptionComboBox.SelectedIndexChanged += new EventHandler(this.padp_ShowOptionComboBox_SelectedIndexChanged);
		this.padp_OptionalParamsDevider.Text = "";
		this.padp_CheckedListBox.Name = "padp_CheckedListBox";
		// The same 11 entries as the pad's list, with Option 5 again at index 5.
		this.padp_CheckedListBox.Items.AddRange(new object[] { "Weighting", "Out-of-plane tolerance", "Regular tolerance", "Spring", "Suspension", "Option 5", "ASET", "Flange", "Label", "Parameter set", "Normal direction" });
		this.padp_CheckedListBox.ItemCheck += new ItemCheckEventHandler(this.padp_CheckedListBox_ItemCheck);
		this.padp_CheckedListBox.SelectedIndexChanged += new EventHandler(this.padp_CheckedListBox_SelectedIndexChange);
		optionList(this.padp_OptionalParamsGrid, "padp_OptionalParamsGrid", this.padp_OptinalParamsLabel, this.padp_ShowOptionComboBox, this.padp_OptionalParamsDevider, this.padp_CheckedListBox);
		this.padp_WeightLabel.Text = "Weighting";
		this.padp_WeightRadioButton1.AutoSize = true;
		this.padp_WeightRadioButton1.Name = "padp_WeightRadioButton1";
		this.padp_WeightRadioButton1.Text = "Uniform";
		this.padp_WeightRadioButton2.AutoSize = true;
		this.padp_WeightRadioButton2.Name = "padp_WeightRadioButton2";
		this.padp_WeightRadioButton2.Text = "By distance";
		this.padp_WeightPanel.AutoSize = true;
		this.padp_WeightPanel.Name = "padp_WeightPanel";
		this.padp_WeightLabel.AutoSize = true;
		this.padp_WeightPanel.Controls.AddRange(new Control[] { this.padp_WeightLabel, this.padp_WeightRadioButton1, this.padp_WeightRadioButton2 });
		this.padp_WeightRadioButton1.Checked = true;
		this.padp_OoptolPanel.Name = "padp_OoptolPanel";
		this.padp_OoptolPanel.textBox.isNumeric = true;
		this.padp_RegTolPanel.Name = "padp_RegTolPanel";
		this.padp_RegTolPanel.textBox.isNumeric = true;
		this.padp_SpringPanel.Name = "padp_SpringPanel";
		group(this.padp_SuspPanel, "padp_SuspPanel", "Suspension stiffness", this.padp_SuspTableLayoutPanel);
		this.padp_SuspLabelKx.Text = "Kx";
		this.padp_SuspTextboxKx.Name = "padp_SuspTextboxKx";
		this.padp_SuspTextboxKx.isNumeric = true;
		this.padp_SuspLabelKy.Text = "Ky";
		this.padp_SuspTextboxKy.Name = "padp_SuspTextboxKy";
		this.padp_SuspTextboxKy.isNumeric = true;
		this.padp_SuspLabelKz.Text = "Kz";
		this.padp_SuspTextboxKz.Name = "padp_SuspTextboxKz";
		this.padp_SuspTextboxKz.isNumeric = true;
		cells(this.padp_SuspTableLayoutPanel, "padp_SuspTableLayoutPanel", 2, this.padp_SuspLabelKx, this.padp_SuspTextboxKx, this.padp_SuspLabelKy, this.padp_SuspTextboxKy, this.padp_SuspLabelKz, this.padp_SuspTextboxKz);
		this.padp_AsetsPanel.Name = "padp_AsetsPanel";
		group(this.padp_FlangePanel, "padp_FlangePanel", "Flange", this.padp_FlageTableLayoutPanel);
		this.padp_FlangeLabel2.Text = "Inner distance";
		this.padp_FlangetextBoxInnerDist.Name = "padp_FlangetextBoxInnerDist";
		this.padp_FlangetextBoxInnerDist.isNumeric = true;
		this.padp_FlangeLabel3.Text = "Outer distance";
		this.padp_FlangetextBoxOuterDist.Name = "padp_FlangetextBoxOuterDist";
		this.padp_FlangetextBoxOuterDist.isNumeric = true;
		cells(this.padp_FlageTableLayoutPanel, "padp_FlageTableLayoutPanel", 2, this.padp_FlangeLabel2, this.padp_FlangetextBoxInnerDist, this.padp_FlangeLabel3, this.padp_FlangetextBoxOuterDist);
		this.padp_LabelStringPanel.Name = "padp_LabelStringPanel";
		this.padp_SetNameLabel.Text = "Parameter set";
		this.padp_SetNameCombobox.Name = "padp_SetNameCombobox";
		cells(this.padp_SetNameGrid, "padp_SetNameGrid", 2, this.padp_SetNameLabel, this.padp_SetNameCombobox);
		this.padp_NormalDirectionPanel.Name = "padp_NormalDirectionPanel";
		// The required nodes, the option list, then the same option rows as the pad.
		column(this.padp_TableLayoutPanel, "padp_TableLayoutPanel", this.padp_RequiredParamsPanel, this.padp_OptionalParamsGrid, this.padp_WeightPanel, this.padp_OoptolPanel, this.padp_RegTolPanel, this.padp_SpringPanel, this.padp_SuspPanel, this.padp_AsetsPanel, this.padp_FlangePanel, this.padp_LabelStringPanel, this.padp_SetNameGrid, this.padp_NormalDirectionPanel);
		this.PadParamsPanel.Name = "PadParamsPanel";
		this.PadParamsPanel.contentPanel.Controls.Add(this.padp_TableLayoutPanel);
		this.PadParamsPanel.saveButton.Click += new EventHandler(this.PadParamsPanelSaveButton_Click);
		this.PadParamsPanel.applyButton.Visible = false;
		this.PadParamsPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// Node definition first, then the show option, in the same order as in the pad panel.
		this.padp_RequiredParamsComboBox.SelectedIndex = 0;
		this.padp_ShowOptionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The ball: its centre (a point, or an existing node), its radius and the optional parameters
	/// that the option list shows.
	/// </summary>
	private void initBallPanel()
	{
		this.ballGrid = new TableLayoutPanel();
		this.ballRadGrid = new TableLayoutPanel();
		// The centre selector has its own pick handler, and so do the position and bounds-normal
		// selectors below.
		this.ballCenPanel = new templateCoordSelection("Centre", new EventHandler(this.ballCenButton_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.ballNodeLabel = new Label();
		this.ballNodeTextBox = new MyTextBox();
		this.ballRadLabel = new Label();
		this.ballRadTextBox = new MyTextBox();
		this.ballRadButtonN2 = new ButtonSelectionTemplate();
		this.ballRadButtonN3 = new ButtonSelectionTemplate();
		this.ballOptPramsLabel = new Label();
		this.ballShowOptionComboBox = new ComboBox();
		this.ballOptPramsDevider = new Label();
		this.ballCheckedListBox = new CheckedListBox();
		this.ballOptPramsGrid = new TableLayoutPanel();
		this.ballPosPanel = new templateCoordSelection("Position", new EventHandler(this.ballPosButtonClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.ballBoundsGroupBox = new MyGroupbox();
		this.ballBoundsGrid = new TableLayoutPanel();
		this.ballBoundsNormalSelection = new templateCoordSelection("Normal", new EventHandler(this.ballBoundsButton_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.ballLabelLeftBound = new Label();
		this.ballTextBoxLeftBound = new MyTextBox();
		this.ballLeftBoundButtonN2 = new ButtonSelectionTemplate();
		this.ballLeftBoundButtonN3 = new ButtonSelectionTemplate();
		this.ballLabelRightBound = new Label();
		this.ballTextBoxRightBound = new MyTextBox();
		this.ballRightBoundButtonN2 = new ButtonSelectionTemplate();
		this.ballRightBoundButtonN3 = new ButtonSelectionTemplate();
		this.ballBoundLabelU = new Label();
		this.ballTolPanel = new templateTextboxField("Tolerance");
		this.ballZeroGrid = new templateTextboxField("Zero value");
		this.ballAsetPanel = new templateAsetPanel("ASET");
		this.ballLabelPanel = new templateTextboxField("Label");
		this.ballSetGrid = new TableLayoutPanel();
		this.ballParamSetLabel = new Label();
		this.ballParamSetCombobox = new ComboBox();
		this.BallPanel = new templateEditPanel("Ball");
		this.ballCenPanel.Name = "ballCenPanel";
		this.ballNodeLabel.Text = "Centre node ID";
		this.ballNodeTextBox.Name = "ballNodeTextBox";
		this.ballNodeTextBox.isNumeric = true;
		this.ballRadLabel.Text = "Radius";
		this.ballRadTextBox.Name = "ballRadTextBox";
		this.ballRadTextBox.isNumeric = true;
		this.ballRadButtonN2.Text = "N2";
		this.ballRadButtonN2.Click += new EventHandler(this.ballRadButton_Click);
		this.ballRadButtonN3.Text = "N3";
		this.ballRadButtonN3.Click += new EventHandler(this.ballRadButton_Click);
		// Eight cells in four columns: the centre node caption and box with two empty cells, then
		// Radius, its box, N2 and N3. Both boxes fall in the stretching column, so they share one
		// width.
		cells(this.ballRadGrid, "ballRadGrid", 4, this.ballNodeLabel, this.ballNodeTextBox, null, null, this.ballRadLabel, this.ballRadTextBox, this.ballRadButtonN2, this.ballRadButtonN3);
		this.ballOptPramsLabel.Text = "Optional parameters";
		this.ballShowOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.ballShowOptionComboBox.Name = "ballShowOptionComboBox";
		this.ballShowOptionComboBox.Items.AddRange(new object[] { "Show checked options", "Show selected option" });
		this.ballShowOptionComboBox.SelectedIndexChanged += new EventHandler(this.ballShowOptionComboBox_SelectedIndexChanged);
		this.ballOptPramsDevider.Text = "";
		this.ballCheckedListBox.Name = "ballCheckedListBox";
		// Eight entries; Option 2 is entry 2. The named entries follow the option rows laid out
		// below, from position to parameter set.
		this.ballCheckedListBox.Items.AddRange(new object[] { "Position", "Bounds", "Option 2", "Tolerance", "Zero value", "ASET", "Label", "Parameter set" });
		this.ballCheckedListBox.ItemCheck += new ItemCheckEventHandler(this.ballCheckedListBox_ItemCheck);
		this.ballCheckedListBox.SelectedIndexChanged += new EventHandler(this.ballCheckedListBox_SelectedIndexChanged);
		optionList(this.ballOptPramsGrid, "ballOptPramsGrid", this.ballOptPramsLabel, this.ballShowOptionComboBox, this.ballOptPramsDevider, this.ballCheckedListBox);
		this.ballPosPanel.Name = "ballPosPanel";
		group(this.ballBoundsGroupBox, "ballBoundsGroupBox", "Bounds", this.ballBoundsGrid);
		this.ballBoundsNormalSelection.Name = "ballBoundsNormalSelection";
		this.ballLabelLeftBound.Text = "Left bound";
		this.ballTextBoxLeftBound.Name = "ballTextBoxLeftBound";
		this.ballTextBoxLeftBound.isNumeric = true;
		this.ballLeftBoundButtonN2.Text = "N2";
		this.ballLeftBoundButtonN2.Click += new EventHandler(this.ballLeftBoundButtonClick);
		this.ballLeftBoundButtonN3.Text = "N3";
		this.ballLeftBoundButtonN3.Click += new EventHandler(this.ballLeftBoundButtonClick);
		this.ballLabelRightBound.Text = "Right bound";
		this.ballTextBoxRightBound.Name = "ballTextBoxRightBound";
		this.ballTextBoxRightBound.isNumeric = true;
		this.ballRightBoundButtonN2.Text = "N2";
		this.ballRightBoundButtonN2.Click += new EventHandler(this.ballRightBoundButtonClick);
		this.ballRightBoundButtonN3.Text = "N3";
		this.ballRightBoundButtonN3.Click += new EventHandler(this.ballRightBoundButtonClick);
		this.ballBoundLabelU.Text = "Distances along the normal";
		// Sixteen cells in four columns make four rows: the normal selector, the left bound and
		// right bound rows each with box, N2 and N3, and the note. The spans below give the
		// selector and the note a full row each.
		cells(this.ballBoundsGrid, "ballBoundsGrid", 4, this.ballBoundsNormalSelection, null, null, null, this.ballLabelLeftBound, this.ballTextBoxLeftBound, this.ballLeftBoundButtonN2, this.ballLeftBoundButtonN3, this.ballLabelRightBound, this.ballTextBoxRightBound, this.ballRightBoundButtonN2, this.ballRightBoundButtonN3, this.ballBoundLabelU, null, null, null);
		this.ballBoundsGrid.SetColumnSpan(this.ballBoundsNormalSelection, 4);
		this.ballBoundsGrid.SetColumnSpan(this.ballBoundLabelU, 4);
		this.ballTolPanel.Name = "ballTolPanel";
		this.ballTolPanel.textBox.isNumeric = true;
		this.ballZeroGrid.Name = "ballZeroGrid";
		this.ballZeroGrid.textBox.isNumeric = true;
		this.ballAsetPanel.Name = "ballAsetPanel";
		this.ballLabelPanel.Name = "ballLabelPanel";
		this.ballParamSetLabel.Text = "Parameter set";
		this.ballParamSetCombobox.Name = "ballParamSetCombobox";
		cells(this.ballSetGrid, "ballSetGrid", 2, this.ballParamSetLabel, this.ballParamSetCombobox);
		// Centre and radius first, then the option list, then the option rows in the list's order.
		column(this.ballGrid, "ballGrid", this.ballCenPanel, this.ballRadGrid, this.ballOptPramsGrid, this.ballPosPanel, this.ballBoundsGroupBox, this.ballTolPanel, this.ballZeroGrid, this.ballAsetPanel, this.ballLabelPanel, this.ballSetGrid);
		this.BallPanel.Name = "BallPanel";
		this.BallPanel.contentPanel.Controls.Add(this.ballGrid);
		this.BallPanel.saveButton.Click += new EventHandler(this.BallPanelSaveButton_Click);
		this.BallPanel.applyButton.Click += new EventHandler(this.BallPanelApplyButton_Click);
		this.BallPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// Set last, so the handler runs once after every row is placed.
		this.ballShowOptionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The ball parameter set, under the ballP_ fields: the ball's radius and options without its centre.
	/// </summary>
	private void initBallParamsPanel()
	{
		// Mirrors initBallPanel from ballP_ fields, without the centre selector and centre node.
		this.ballP_Grid = new TableLayoutPanel();
		this.ballP_RadGrid = new TableLayoutPanel();
		this.ballP_RadLabel = new Label();
		this.ballP_RadTextBox = new MyTextBox();
		this.ballP_RadButtonN2 = new ButtonSelectionTemplate();
		this.ballP_RadButtonN3 = new ButtonSelectionTemplate();
		this.ballP_OptPramsLabel = new Label();
		this.ballP_ShowOptionComboBox = new ComboBox();
		this.ballP_OptPramsDevider = new Label();
		this.ballP_CheckedListBox = new CheckedListBox();
		this.ballP_OptPramsGrid = new TableLayoutPanel();
		this.ballP_PosPanel = new templateCoordSelection("Position", new EventHandler(this.ballP_PosButtonClick), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.ballP_BoundsGroupBox = new MyGroupbox();
		this.ballP_BoundsGrid = new TableLayoutPanel();
		this.ballP_BoundsNormalSelection = new templateCoordSelection("Normal", new EventHandler(this.ballP_BoundsButton_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.ballP_LabelLeftBound = new Label();
		this.ballP_TextBoxLeftBound = new MyTextBox();
		this.ballP_LeftBoundButtonN2 = new ButtonSelectionTemplate();
		this.ballP_LeftBoundButtonN3 = new ButtonSelectionTemplate();
		this.ballP_LabelRightBound = new Label();
		this.ballP_TextBoxRightBound = new MyTextBox();
		this.ballP_RightBoundButtonN2 = new ButtonSelectionTemplate();
		this.ballP_RightBoundButtonN3 = new ButtonSelectionTemplate();
		this.ballP_BoundLabelU = new Label();
		this.ballP_TolPanel = new templateTextboxField("Tolerance");
		this.ballP_ZeroPanel = new templateTextboxField("Zero value");
		this.ballP_AsetPanel = new templateAsetPanel("ASET");
		this.ballP_LabelPanel = new templateTextboxField("Label");
		this.ballP_SetGrid = new TableLayoutPanel();
		this.ballP_ParamSetLabel = new Label();
		this.ballP_ParamSetCombobox = new ComboBox();
		this.BallParamsPanel = new templateEditPanel("Ball parameters");
		this.ballP_RadLabel.Text = "Radius";
		this.ballP_RadTextBox.Name = "ballP_RadTextBox";
		this.ballP_RadTextBox.isNumeric = true;
		this.ballP_RadButtonN2.Text = "N2";
		this.ballP_RadButtonN2.Click += new EventHandler(this.ballP_RadButton_Click);
		this.ballP_RadButtonN3.Text = "N3";
		this.ballP_RadButtonN3.Click += new EventHandler(this.ballP_RadButton_Click);
		// A single radius row; the parameter set has no centre node row above it.
		cells(this.ballP_RadGrid, "ballP_RadGrid", 4, this.ballP_RadLabel, this.ballP_RadTextBox, this.ballP_RadButtonN2, this.ballP_RadButtonN3);
		this.ballP_OptPramsLabel.Text = "Optional parameters";
		this.ballP_ShowOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.ballP_ShowOptionComboBox.Name = "ballP_ShowOptionComboBox";
		this.ballP_ShowOptionComboBox.Items.AddRange(new object[] { "Show checked options", "Show selected option" });
		this.ballP_ShowOptionComboBox.SelectedIndexChanged += new EventHandler(this.ballP_ShowOptionComboBox_SelectedIndexChanged);
		this.ballP_OptPramsDevider.Text = "";
		this.ballP_CheckedListBox.Name = "ballP_CheckedListBox";
		// The same eight entries as the ball's list, with Option 2 at index 2.
		this.ballP_CheckedListBox.Items.AddRange(new object[] { "Position", "Bounds", "Option 2", "Tolerance", "Zero value", "ASET", "Label", "Parameter set" });
		this.ballP_CheckedListBox.ItemCheck += new ItemCheckEventHandler(this.ballP_CheckedListBox_ItemCheck);
		this.ballP_CheckedListBox.SelectedIndexChanged += new EventHandler(this.ballP_CheckedListBox_SelectedIndexChanged);
		optionList(this.ballP_OptPramsGrid, "ballP_OptPramsGrid", this.ballP_OptPramsLabel, this.ballP_ShowOptionComboBox, this.ballP_OptPramsDevider, this.ballP_CheckedListBox);
		this.ballP_PosPanel.Name = "ballP_PosPanel";
		group(this.ballP_BoundsGroupBox, "ballP_BoundsGroupBox", "Bounds", this.ballP_BoundsGrid);
		this.ballP_BoundsNormalSelection.Name = "ballP_BoundsNormalSelection";
		this.ballP_LabelLeftBound.Text = "Left bound";
		this.ballP_TextBoxLeftBound.Name = "ballP_TextBoxLeftBound";
		this.ballP_TextBoxLeftBound.isNumeric = true;
		this.ballP_LeftBoundButtonN2.Text = "N2";
		this.ballP_LeftBoundButtonN2.Click += new EventHandler(this.ballP_LeftBoundButtonClick);
		this.ballP_LeftBoundButtonN3.Text = "N3";
		this.ballP_LeftBoundButtonN3.Click += new EventHandler(this.ballP_LeftBoundButtonClick);
		this.ballP_LabelRightBound.Text = "Right bound";
		this.ballP_TextBoxRightBound.Name = "ballP_TextBoxRightBound";
		this.ballP_TextBoxRightBound.isNumeric = true;
		this.ballP_RightBoundButtonN2.Text = "N2";
		this.ballP_RightBoundButtonN2.Click += new EventHandler(this.ballP_RightBoundButtonClick);
		this.ballP_RightBoundButtonN3.Text = "N3";
		this.ballP_RightBoundButtonN3.Click += new EventHandler(this.ballP_RightBoundButtonClick);
		this.ballP_BoundLabelU.Text = "Distances along the normal";
		// The same sixteen-cell bounds layout as the ball's, with the selector and note spanned.
		cells(this.ballP_BoundsGrid, "ballP_BoundsGrid", 4, this.ballP_BoundsNormalSelection, null, null, null, this.ballP_LabelLeftBound, this.ballP_TextBoxLeftBound, this.ballP_LeftBoundButtonN2, this.ballP_LeftBoundButtonN3, this.ballP_LabelRightBound, this.ballP_TextBoxRightBound, this.ballP_RightBoundButtonN2, this.ballP_RightBoundButtonN3, this.ballP_BoundLabelU, null, null, null);
		this.ballP_BoundsGrid.SetColumnSpan(this.ballP_BoundsNormalSelection, 4);
		this.ballP_BoundsGrid.SetColumnSpan(this.ballP_BoundLabelU, 4);
		this.ballP_TolPanel.Name = "ballP_TolPanel";
		this.ballP_TolPanel.textBox.isNumeric = true;
		this.ballP_ZeroPanel.Name = "ballP_ZeroPanel";
		this.ballP_ZeroPanel.textBox.isNumeric = true;
		this.ballP_AsetPanel.Name = "ballP_AsetPanel";
		this.ballP_LabelPanel.Name = "ballP_LabelPanel";
		this.ballP_ParamSetLabel.Text = "Parameter set";
		this.ballP_ParamSetCombobox.Name = "ballP_ParamSetCombobox";
		cells(this.ballP_SetGrid, "ballP_SetGrid", 2, this.ballP_ParamSetLabel, this.ballP_ParamSetCombobox);
		// Radius, the option list, then the option rows, as on the ball without its centre.
		column(this.ballP_Grid, "ballP_Grid", this.ballP_RadGrid, this.ballP_OptPramsGrid, this.ballP_PosPanel, this.ballP_BoundsGroupBox, this.ballP_TolPanel, this.ballP_ZeroPanel, this.ballP_AsetPanel, this.ballP_LabelPanel, this.ballP_SetGrid);
		this.BallParamsPanel.Name = "BallParamsPanel";
		this.BallParamsPanel.contentPanel.Controls.Add(this.ballP_Grid);
		this.BallParamsPanel.saveButton.Click += new EventHandler(this.BallParamsPanelSaveButton_Click);
		this.BallParamsPanel.applyButton.Visible = false;
		this.BallParamsPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// Set last, so the show-option handler runs once on the finished layout.
		this.ballP_ShowOptionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The suspended mass: its node and place, mass, mounts and inertia; the optional parameters
	/// each have a check box that shows their input.
	/// </summary>
	private void initSuspMassPanel()
	{
		this.smTableLayoutPanel = new TableLayoutPanel();
		this.smTableLayoutPanelReqParams = new TableLayoutPanel();
		this.smTableLayoutPanelOpParams = new TableLayoutPanel();
		this.smReqParamLabel = new Label();
		this.smReqParamsDevider = new Label();
		this.smNodeIdPanel = new templateTextboxField("Mass node ID");
		this.smPosPanel = new templateCoordSelection("Position", new EventHandler(this.smPosButton_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.smMassPanel = new templateTextboxField("Mass");
		this.smMountsPanel = new templateSelectNodeList("Mount nodes", new EventHandler(this.OnSelectNodeListButtonClick));
		this.smInertiaPanel = new templateSpringPanel("Inertia");
		this.smOptParamLabel = new Label();
		this.smOptParamDevider = new Label();
		this.smCheckboxRbe3 = new CheckBox();
		this.smCheckboxAset = new CheckBox();
		this.smAsetPanel = new templateAsetPanel("ASET");
		this.smCheckBoxLabelString = new CheckBox();
		this.smTextboxLabelString = new MyTextBox();
		this.smCheckBoxParamSet = new CheckBox();
		this.smTextboxParamSet = new ComboBox();
		this.SuspMassPanel = new templateEditPanel("Suspended mass");
		this.smReqParamLabel.Text = "Required parameters";
		this.smReqParamsDevider.Text = "";
		// divider turns the empty label into the line; column then places it as the second row,
		// under the caption.
		divider(this.smReqParamsDevider);
		this.smNodeIdPanel.Name = "smNodeIdPanel";
		this.smNodeIdPanel.textBox.isNumeric = true;
		this.smPosPanel.Name = "smPosPanel";
		this.smMassPanel.Name = "smMassPanel";
		this.smMassPanel.textBox.isNumeric = true;
		this.smMountsPanel.Name = "smMountsPanel";
		this.smInertiaPanel.Name = "smInertiaPanel";
		// Seven rows from the top: caption, line, node id, position, mass, mounts, inertia. These
		// required inputs have no check box and always stay visible.
		column(this.smTableLayoutPanelReqParams, "smTableLayoutPanelReqParams", this.smReqParamLabel, this.smReqParamsDevider, this.smNodeIdPanel, this.smPosPanel, this.smMassPanel, this.smMountsPanel, this.smInertiaPanel);
		this.smOptParamLabel.Text = "Optional parameters";
		this.smOptParamDevider.Text = "";
		divider(this.smOptParamDevider);
		this.smCheckboxRbe3.AutoSize = true;
		this.smCheckboxRbe3.Name = "smCheckboxRbe3";
		this.smCheckboxRbe3.Text = "RBE3";
		// All four check boxes share smCheckbox_CheckedChanged. They start unchecked and nothing
		// here checks them, so the handler does not run during setup.
		this.smCheckboxRbe3.CheckedChanged += new EventHandler(this.smCheckbox_CheckedChanged);
		this.smCheckboxAset.AutoSize = true;
		this.smCheckboxAset.Name = "smCheckboxAset";
		this.smCheckboxAset.Text = "ASET";
		this.smCheckboxAset.CheckedChanged += new EventHandler(this.smCheckbox_CheckedChanged);
		this.smAsetPanel.Name = "smAsetPanel";
		this.smCheckBoxLabelString.AutoSize = true;
		this.smCheckBoxLabelString.Name = "smCheckBoxLabelString";
		this.smCheckBoxLabelString.Text = "Label";
		this.smCheckBoxLabelString.CheckedChanged += new EventHandler(this.smCheckbox_CheckedChanged);
		this.smTextboxLabelString.Name = "smTextboxLabelString";
		this.smCheckBoxParamSet.AutoSize = true;
		this.smCheckBoxParamSet.Name = "smCheckBoxParamSet";
		this.smCheckBoxParamSet.Text = "Parameter set";
		this.smCheckBoxParamSet.CheckedChanged += new EventHandler(this.smCheckbox_CheckedChanged);
		this.smTextboxParamSet.Name = "smTextboxParamSet";
		// Fourteen cells in two columns make seven rows: the caption, the line, RBE3, ASET and the
		// ASET panel each alone on a row (spanned below), then Label with its text box and
		// Parameter set with its combo. The caption is a Label, so column 0 is 150 pixels wide.
		cells(this.smTableLayoutPanelOpParams, "smTableLayoutPanelOpParams", 2, this.smOptParamLabel, null, this.smOptParamDevider, null, this.smCheckboxRbe3, null, this.smCheckboxAset, null, this.smAsetPanel, null, this.smCheckBoxLabelString, this.smTextboxLabelString, this.smCheckBoxParamSet, this.smTextboxParamSet);
		this.smTableLayoutPanelOpParams.SetColumnSpan(this.smOptParamLabel, 2);
		this.smTableLayoutPanelOpParams.SetColumnSpan(this.smOptParamDevider, 2);
		this.smTableLayoutPanelOpParams.SetColumnSpan(this.smCheckboxRbe3, 2);
		this.smTableLayoutPanelOpParams.SetColumnSpan(this.smCheckboxAset, 2);
		this.smTableLayoutPanelOpParams.SetColumnSpan(this.smAsetPanel, 2);
		// The inputs behind the three unchecked boxes start hidden; RBE3 has no input of its own.
		this.smAsetPanel.Visible = false;
		this.smTextboxLabelString.Visible = false;
		this.smTextboxParamSet.Visible = false;
		// The required block sits above the optional block.
		column(this.smTableLayoutPanel, "smTableLayoutPanel", this.smTableLayoutPanelReqParams, this.smTableLayoutPanelOpParams);
		this.SuspMassPanel.Name = "SuspMassPanel";
		this.SuspMassPanel.contentPanel.Controls.Add(this.smTableLayoutPanel);
		this.SuspMassPanel.saveButton.Click += new EventHandler(this.SuspMassPanelSaveButton_Click);
		this.SuspMassPanel.applyButton.Click += new EventHandler(this.SuspMassPanelApplyButton_Click);
		this.SuspMassPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The suspended mass parameter set, under the smp_ fields.
	/// </summary>
	private void initSuspMassParamsPanel()
	{
		this.smp_TableLayoutPanel = new TableLayoutPanel();
		this.smp_TableLayoutPanelReqParams = new TableLayoutPanel();
		this.smp_TableLayoutPanelOpParams = new TableLayoutPanel();
		this.smp_ReqParamLabel = new Label();
		this.smp_ReqParamsDevider = new Label();
		this.smp_MassPanel = new templateTextboxField("Mass");
		this.smp_MountsPanel = new templateSelectNodeList("Mount nodes", new EventHandler(this.OnSelectNodeListButtonClick));
		this.smp_InertiaPanel = new templateSpringPanel("Inertia");
		this.smp_OptParamLabel = new Label();
		this.smp_OptParamDevider = new Label();
		this.smp_CheckboxRbe3 = new CheckBox();
		this.smp_CheckboxAset = new CheckBox();
		this.smp_AsetPanel = new templateAsetPanel("ASET");
		this.smp_CheckBoxLabelString = new CheckBox();
		this.smp_TextboxLabelString = new MyTextBox();
		this.smp_CheckBoxParamSet = new CheckBox();
		this.smp_TextboxParamSet = new ComboBox();
		this.SuspMassParamsPanel = new templateEditPanel("Suspended mass parameters");
		this.smp_ReqParamLabel.Text = "Required parameters";
		this.smp_ReqParamsDevider.Text = "";
		divider(this.smp_ReqParamsDevider);
		this.smp_MassPanel.Name = "smp_MassPanel";
		this.smp_MassPanel.textBox.isNumeric = true;
		this.smp_MountsPanel.Name = "smp_MountsPanel";
		this.smp_InertiaPanel.Name = "smp_InertiaPanel";
		// Five rows from the top: caption, line, mass, mounts, inertia.
		column(this.smp_TableLayoutPanelReqParams, "smp_TableLayoutPanelReqParams", this.smp_ReqParamLabel, this.smp_ReqParamsDevider, this.smp_MassPanel, this.smp_MountsPanel, this.smp_InertiaPanel);
		this.smp_OptParamLabel.Text = "Optional parameters";
		this.smp_OptParamDevider.Text = "";
		divider(this.smp_OptParamDevider);
		this.smp_CheckboxRbe3.AutoSize = true;
		this.smp_CheckboxRbe3.Name = "smp_CheckboxRbe3";
		this.smp_CheckboxRbe3.Text = "RBE3";
		// The four check boxes share smp_Checkbox_CheckedChanged, which is separate from the
		// suspended mass handler.
		this.smp_CheckboxRbe3.CheckedChanged += new EventHandler(this.smp_Checkbox_CheckedChanged);
		this.smp_CheckboxAset.AutoSize = true;
		this.smp_CheckboxAset.Name = "smp_CheckboxAset";
		this.smp_CheckboxAset.Text = "ASET";
		this.smp_CheckboxAset.CheckedChanged += new EventHandler(this.smp_Checkbox_CheckedChanged);
		this.smp_AsetPanel.Name = "smp_AsetPanel";
		this.smp_CheckBoxLabelString.AutoSize = true;
		this.smp_CheckBoxLabelString.Name = "smp_CheckBoxLabelString";
		this.smp_CheckBoxLabelString.Text = "Label";
		this.smp_CheckBoxLabelString.CheckedChanged += new EventHandler(this.smp_Checkbox_CheckedChanged);
		this.smp_TextboxLabelString.Name = "smp_TextboxLabelString";
		this.smp_CheckBoxParamSet.AutoSize = true;
		this.smp_CheckBoxParamSet.Name = "smp_CheckBoxParamSet";
		this.smp_CheckBoxParamSet.Text = "Parameter set";
		this.smp_CheckBoxParamSet.CheckedChanged += new EventHandler(this.smp_Checkbox_CheckedChanged);
		this.smp_TextboxParamSet.Name = "smp_TextboxParamSet";
		// The same fourteen-cell optional layout as the suspended mass.
		cells(this.smp_TableLayoutPanelOpParams, "smp_TableLayoutPanelOpParams", 2, this.smp_OptParamLabel, null, this.smp_OptParamDevider, null, this.smp_CheckboxRbe3, null, this.smp_CheckboxAset, null, this.smp_AsetPanel, null, this.smp_CheckBoxLabelString, this.smp_TextboxLabelString, this.smp_CheckBoxParamSet, this.smp_TextboxParamSet);
		this.smp_TableLayoutPanelOpParams.SetColumnSpan(this.smp_OptParamLabel, 2);
		this.smp_TableLayoutPanelOpParams.SetColumnSpan(this.smp_OptParamDevider, 2);
		this.smp_TableLayoutPanelOpParams.SetColumnSpan(this.smp_CheckboxRbe3, 2);
		this.smp_TableLayoutPanelOpParams.SetColumnSpan(this.smp_CheckboxAset, 2);
		this.smp_TableLayoutPanelOpParams.SetColumnSpan(this.smp_AsetPanel, 2);
		// The ASET panel and both text inputs start hidden, while their check boxes start
		// unchecked.
		this.smp_AsetPanel.Visible = false;
		this.smp_TextboxLabelString.Visible = false;
		this.smp_TextboxParamSet.Visible = false;
		column(this.smp_TableLayoutPanel, "smp_TableLayoutPanel", this.smp_TableLayoutPanelReqParams, this.smp_TableLayoutPanelOpParams);
		this.SuspMassParamsPanel.Name = "SuspMassParamsPanel";
		this.SuspMassParamsPanel.contentPanel.Controls.Add(this.smp_TableLayoutPanel);
		this.SuspMassParamsPanel.saveButton.Click += new EventHandler(this.SuspMassParamsPanelSaveButton_Click);
		// A parameter set offers only Save and Cancel.
		this.SuspMassParamsPanel.applyButton.Visible = false;
		this.SuspMassParamsPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The coincident node: an existing node and the id of the node made at its place; the optional
	/// parameters each have a check box that shows their input.
	/// </summary>
	private void initCoincidentNodePanel()
	{
		this.ccdTableLayoutPanel1 = new TableLayoutPanel();
		this.ccdTableLayoutPanelOpParams = new TableLayoutPanel();
		this.ccdSpringPanel = new TableLayoutPanel();
		this.ccdNodesLabel = new Label();
		// templateSelectSingleNodeId takes a caption and the shared single-node pick handler. It
		// exposes its box as textbox in lower case, unlike templateTextboxField's textBox.
		this.ccdNode1Panel = new templateSelectSingleNodeId("Existing node", new EventHandler(this.OnSeclectSingleNodeIDButtonClick));
		this.ccdNode2Panel = new templateTextboxField("New node ID");
		this.ccdOptParamLabel = new Label();
		this.ccdOptParamDevider = new Label();
		this.ccdCheckBoxStiff = new CheckBox();
		this.ccdLabelKx = new MyLabel();
		this.ccdTextboxKx = new MyTextBox();
		this.ccdLabelKrx = new MyLabel();
		this.ccdTextboxKrx = new MyTextBox();
		this.ccdLabelKy = new MyLabel();
		this.ccdTextboxKy = new MyTextBox();
		this.ccdLabelKry = new MyLabel();
		this.ccdTextboxKry = new MyTextBox();
		this.ccdLabelKz = new MyLabel();
		this.ccdTextboxKz = new MyTextBox();
		this.ccdLabelKrz = new MyLabel();
		this.ccdTextboxKrz = new MyTextBox();
		this.ccdCheckBoxConstrain = new CheckBox();
		this.ccdConstrainPanel = new templateAsetPanel("Constrained DOFs");
		this.ccdCheckBoxAset = new CheckBox();
		this.ccdAsetPanel = new templateAsetPanel("ASET");
		this.ccdCheckBoxLabel = new CheckBox();
		this.ccdtextBoxLabel = new MyTextBox();
		this.CoincidentNodePanel = new templateEditPanel("Coincident node");
		this.ccdNodesLabel.Text = "Nodes";
		this.ccdNode1Panel.Name = "ccdNode1Panel";
		this.ccdNode1Panel.textbox.isNumeric = true;
		this.ccdNode2Panel.Name = "ccdNode2Panel";
		this.ccdNode2Panel.textBox.isNumeric = true;
		this.ccdOptParamLabel.Text = "Optional parameters";
		this.ccdOptParamDevider.Text = "";
		divider(this.ccdOptParamDevider);
		this.ccdCheckBoxStiff.AutoSize = true;
		this.ccdCheckBoxStiff.Name = "ccdCheckBoxStiff";
		this.ccdCheckBoxStiff.Text = "Stiffness";
		// The four check boxes share ccdCheckBox_CheckedChanged and start unchecked.
		this.ccdCheckBoxStiff.CheckedChanged += new EventHandler(this.ccdCheckBox_CheckedChanged);
		this.ccdLabelKx.Text = "Kx";
		this.ccdTextboxKx.Name = "ccdTextboxKx";
		this.ccdTextboxKx.isNumeric = true;
		this.ccdLabelKrx.Text = "Krx";
		this.ccdTextboxKrx.Name = "ccdTextboxKrx";
		this.ccdTextboxKrx.isNumeric = true;
		this.ccdLabelKy.Text = "Ky";
		this.ccdTextboxKy.Name = "ccdTextboxKy";
		this.ccdTextboxKy.isNumeric = true;
		this.ccdLabelKry.Text = "Kry";
		this.ccdTextboxKry.Name = "ccdTextboxKry";
		this.ccdTextboxKry.isNumeric = true;
		this.ccdLabelKz.Text = "Kz";
		this.ccdTextboxKz.Name = "ccdTextboxKz";
		this.ccdTextboxKz.isNumeric = true;
		this.ccdLabelKrz.Text = "Krz";
		this.ccdTextboxKrz.Name = "ccdTextboxKrz";
		this.ccdTextboxKrz.isNumeric = true;
		// Twelve cells in four columns make three rows of translational and rotational pairs, laid
		// out as in the pin's spring grid.
		cells(this.ccdSpringPanel, "ccdSpringPanel", 4, this.ccdLabelKx, this.ccdTextboxKx, this.ccdLabelKrx, this.ccdTextboxKrx, this.ccdLabelKy, this.ccdTextboxKy, this.ccdLabelKry, this.ccdTextboxKry, this.ccdLabelKz, this.ccdTextboxKz, this.ccdLabelKrz, this.ccdTextboxKrz);
		this.ccdCheckBoxConstrain.AutoSize = true;
		this.ccdCheckBoxConstrain.Name = "ccdCheckBoxConstrain";
		this.ccdCheckBoxConstrain.Text = "Constraint";
		this.ccdCheckBoxConstrain.CheckedChanged += new EventHandler(this.ccdCheckBox_CheckedChanged);
		this.ccdConstrainPanel.Name = "ccdConstrainPanel";
		this.ccdCheckBoxAset.AutoSize = true;
		this.ccdCheckBoxAset.Name = "ccdCheckBoxAset";
		this.ccdCheckBoxAset.Text = "ASET";
		this.ccdCheckBoxAset.CheckedChanged += new EventHandler(this.ccdCheckBox_CheckedChanged);
		this.ccdAsetPanel.Name = "ccdAsetPanel";
		this.ccdCheckBoxLabel.AutoSize = true;
		this.ccdCheckBoxLabel.Name = "ccdCheckBoxLabel";
		this.ccdCheckBoxLabel.Text = "Label";
		this.ccdCheckBoxLabel.CheckedChanged += new EventHandler(this.ccdCheckBox_CheckedChanged);
		this.ccdtextBoxLabel.Name = "ccdtextBoxLabel";
		// Eighteen cells in two columns make nine rows. Every row but the last holds one control
		// spanning both columns; the last pairs the Label check box with its text box.
		cells(this.ccdTableLayoutPanelOpParams, "ccdTableLayoutPanelOpParams", 2, this.ccdOptParamLabel, null, this.ccdOptParamDevider, null, this.ccdCheckBoxStiff, null, this.ccdSpringPanel, null, this.ccdCheckBoxConstrain, null, this.ccdConstrainPanel, null, this.ccdCheckBoxAset, null, this.ccdAsetPanel, null, this.ccdCheckBoxLabel, this.ccdtextBoxLabel);
		this.ccdTableLayoutPanelOpParams.SetColumnSpan(this.ccdOptParamLabel, 2);
		this.ccdTableLayoutPanelOpParams.SetColumnSpan(this.ccdOptParamDevider, 2);
		this.ccdTableLayoutPanelOpParams.SetColumnSpan(this.ccdCheckBoxStiff, 2);
		this.ccdTableLayoutPanelOpParams.SetColumnSpan(this.ccdSpringPanel, 2);
		this.ccdTableLayoutPanelOpParams.SetColumnSpan(this.ccdCheckBoxConstrain, 2);
		this.ccdTableLayoutPanelOpParams.SetColumnSpan(this.ccdConstrainPanel, 2);
		this.ccdTableLayoutPanelOpParams.SetColumnSpan(this.ccdCheckBoxAset, 2);
		this.ccdTableLayoutPanelOpParams.SetColumnSpan(this.ccdAsetPanel, 2);
		// The stiffness grid, constraint panel, ASET panel and label box start hidden, matching
		// their unchecked boxes.
		this.ccdSpringPanel.Visible = false;
		this.ccdConstrainPanel.Visible = false;
		this.ccdAsetPanel.Visible = false;
		this.ccdtextBoxLabel.Visible = false;
		// The Nodes caption, both node fields, then the optional block.
		column(this.ccdTableLayoutPanel1, "ccdTableLayoutPanel1", this.ccdNodesLabel, this.ccdNode1Panel, this.ccdNode2Panel, this.ccdTableLayoutPanelOpParams);
		this.CoincidentNodePanel.Name = "CoincidentNodePanel";
		this.CoincidentNodePanel.contentPanel.Controls.Add(this.ccdTableLayoutPanel1);
		this.CoincidentNodePanel.saveButton.Click += new EventHandler(this.CoincidentNodePanelSaveButton_Click);
		this.CoincidentNodePanel.applyButton.Click += new EventHandler(this.CoincidentNodePanelApplyButton_Click);
		this.CoincidentNodePanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The spring: its two end nodes, its six stiffnesses and an optional label.
	/// </summary>
	private void initSpringPanel()
	{
		this.sprGrid = new TableLayoutPanel();
		// Both ends use the shared single-node pick handler.
		this.sprNode1Panel = new templateSelectSingleNodeId("Node 1", new EventHandler(this.OnSeclectSingleNodeIDButtonClick));
		this.sprNode2Panel = new templateSelectSingleNodeId("Node 2", new EventHandler(this.OnSeclectSingleNodeIDButtonClick));
		this.sprStiffPanel = new templateSpringPanel("Stiffness");
		this.sprCheckBoxLabel = new CheckBox();
		this.sprTextBoxLabel = new MyTextBox();
		this.SpringPanel = new templateEditPanel("Spring");
		this.sprNode1Panel.Name = "sprNode1Panel";
		this.sprNode1Panel.textbox.isNumeric = true;
		this.sprNode2Panel.Name = "sprNode2Panel";
		this.sprNode2Panel.textbox.isNumeric = true;
		this.sprStiffPanel.Name = "sprStiffPanel";
		this.sprCheckBoxLabel.AutoSize = true;
		this.sprCheckBoxLabel.Name = "sprCheckBoxLabel";
		this.sprCheckBoxLabel.Text = "Label";
		this.sprCheckBoxLabel.CheckedChanged += new EventHandler(this.sprCheckBoxLabel_CheckedChanged);
		this.sprTextBoxLabel.Name = "sprTextBoxLabel";
		// Eight cells in two columns: node 1, node 2 and the stiffness each spanning a row, then
		// the Label check box with its text box.
		cells(this.sprGrid, "sprGrid", 2, this.sprNode1Panel, null, this.sprNode2Panel, null, this.sprStiffPanel, null, this.sprCheckBoxLabel, this.sprTextBoxLabel);
		this.sprGrid.SetColumnSpan(this.sprNode1Panel, 2);
		this.sprGrid.SetColumnSpan(this.sprNode2Panel, 2);
		this.sprGrid.SetColumnSpan(this.sprStiffPanel, 2);
		// The label box starts hidden, and its check box starts unchecked.
		this.sprTextBoxLabel.Visible = false;
		this.SpringPanel.Name = "SpringPanel";
		this.SpringPanel.contentPanel.Controls.Add(this.sprGrid);
		this.SpringPanel.saveButton.Click += new EventHandler(this.SpringPanelSaveButton_Click);
		this.SpringPanel.applyButton.Click += new EventHandler(this.SpringPanelApplyButton_Click);
		this.SpringPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The mass: the node it sits on, its value, its inertia and an optional label.
	/// </summary>
	private void initMassPanel()
	{
		this.massGrid = new TableLayoutPanel();
		// The node field uses the shared single-node pick handler.
		this.massExistingNodeNumSelection = new templateSelectSingleNodeId("Node", new EventHandler(this.OnSeclectSingleNodeIDButtonClick));
		this.massValueTextBoxField = new templateTextboxField("Mass");
		this.massInertiaPanel = new templateSpringPanel("Inertia");
		this.massCheckBoxLabel = new CheckBox();
		this.massTextBoxLabel = new MyTextBox();
		this.MassPanel = new templateEditPanel("Mass");
		this.massExistingNodeNumSelection.Name = "massExistingNodeNumSelection";
		this.massExistingNodeNumSelection.textbox.isNumeric = true;
		this.massValueTextBoxField.Name = "massValueTextBoxField";
		this.massValueTextBoxField.textBox.isNumeric = true;
		this.massInertiaPanel.Name = "massInertiaPanel";
		this.massCheckBoxLabel.AutoSize = true;
		this.massCheckBoxLabel.Name = "massCheckBoxLabel";
		this.massCheckBoxLabel.Text = "Label";
		this.massCheckBoxLabel.CheckedChanged += new EventHandler(this.massCheckBoxLabel_CheckedChanged);
		this.massTextBoxLabel.Name = "massTextBoxLabel";
		// Eight cells in two columns: node, mass and inertia each spanning a row, then the Label
		// check box with its box.
		cells(this.massGrid, "massGrid", 2, this.massExistingNodeNumSelection, null, this.massValueTextBoxField, null, this.massInertiaPanel, null, this.massCheckBoxLabel, this.massTextBoxLabel);
		this.massGrid.SetColumnSpan(this.massExistingNodeNumSelection, 2);
		this.massGrid.SetColumnSpan(this.massValueTextBoxField, 2);
		this.massGrid.SetColumnSpan(this.massInertiaPanel, 2);
		// The label box starts hidden until its check box is checked.
		this.massTextBoxLabel.Visible = false;
		this.MassPanel.Name = "MassPanel";
		this.MassPanel.contentPanel.Controls.Add(this.massGrid);
		this.MassPanel.saveButton.Click += new EventHandler(this.MassPanelSaveButton_Click);
		this.MassPanel.applyButton.Click += new EventHandler(this.MassPanelApplyButton_Click);
		this.MassPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The mass parameter set: a mass value and its inertia. basicGui declares no inputs for it, so
	/// its fields are declared in this file.
	/// </summary>
	private void initMassParamPanel()
	{
		// Uses the massp_ fields declared at the top of this file.
		this.massp_Grid = new TableLayoutPanel();
		this.massp_ValuePanel = new templateTextboxField("Mass");
		this.massp_InertiaPanel = new templateSpringPanel("Inertia");
		this.MassParamPanel = new templateEditPanel("Mass parameters");
		this.massp_ValuePanel.Name = "massp_ValuePanel";
		this.massp_ValuePanel.textBox.isNumeric = true;
		this.massp_InertiaPanel.Name = "massp_InertiaPanel";
		// The value row sits above the inertia row.
		column(this.massp_Grid, "massp_Grid", this.massp_ValuePanel, this.massp_InertiaPanel);
		this.MassParamPanel.Name = "MassParamPanel";
		this.MassParamPanel.contentPanel.Controls.Add(this.massp_Grid);
		// Save goes to the virtual MassParamPanelSaveButton_Click, so a subclass override is what
		// runs on click.
		this.MassParamPanel.saveButton.Click += new EventHandler(this.MassParamPanelSaveButton_Click);
		this.MassParamPanel.applyButton.Visible = false;
		this.MassParamPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The material: Young's modulus, Poisson's ratio and density.
	/// </summary>
	private void initMaterialPanel()
	{
		this.matGrid = new TableLayoutPanel();
		this.matYoungLabel = new Label();
		this.matYoungTextbox = new MyTextBox();
		this.matPoissonLabel = new Label();
		this.matPoissonTextbox = new MyTextBox();
		this.matDensityLabel = new Label();
		this.matDensityTextbox = new MyTextBox();
		this.MaterialPanel = new templateEditPanel("Material");
		this.matYoungLabel.Text = "Young's modulus";
		this.matYoungTextbox.Name = "matYoungTextbox";
		this.matYoungTextbox.isNumeric = true;
		this.matPoissonLabel.Text = "Poisson's ratio";
		this.matPoissonTextbox.Name = "matPoissonTextbox";
		this.matPoissonTextbox.isNumeric = true;
		this.matDensityLabel.Text = "Density";
		this.matDensityTextbox.Name = "matDensityTextbox";
		this.matDensityTextbox.isNumeric = true;
		// Three label and box rows in the labelled two-column form.
		cells(this.matGrid, "matGrid", 2, this.matYoungLabel, this.matYoungTextbox, this.matPoissonLabel, this.matPoissonTextbox, this.matDensityLabel, this.matDensityTextbox);
		this.MaterialPanel.Name = "MaterialPanel";
		this.MaterialPanel.contentPanel.Controls.Add(this.matGrid);
		this.MaterialPanel.saveButton.Click += new EventHandler(this.MaterialPanelSaveButton_Click);
		this.MaterialPanel.applyButton.Visible = false;
		this.MaterialPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The beam properties: the material by name, the outer shape and radius, and the optional inner
	/// shape, inner radius and label, each shown by its check box.
	/// </summary>
	private void initBeamPropsPanel()
	{
		this.bpropGrid = new TableLayoutPanel();
		this.bpropMaterialLabel = new Label();
		this.bpropMaterialCombobox = new ComboBox();
		this.bpropOuterShapeLabel = new Label();
		this.bpropOuterShapeTextbox = new MyTextBox();
		this.bpropOuterRadLabel = new Label();
		this.bpropOuterRadTextbox = new MyTextBox();
		this.bpropInnerShapeCheckbox = new CheckBox();
		this.bpropInnerShapeTextbox = new MyTextBox();
		this.bpropInnerRadCheckbox = new CheckBox();
		this.bpropInnerRadTextbox = new MyTextBox();
		this.bpropNasLabelCheckbox = new CheckBox();
		this.bpropNasLabelTextbox = new MyTextBox();
		this.BeamPropsPanel = new templateEditPanel("Beam properties");
		this.bpropMaterialLabel.Text = "Material";
		this.bpropMaterialCombobox.Name = "bpropMaterialCombobox";
		this.bpropOuterShapeLabel.Text = "Outer shape";
		this.bpropOuterShapeTextbox.Name = "bpropOuterShapeTextbox";
		this.bpropOuterRadLabel.Text = "Outer radius";
		this.bpropOuterRadTextbox.Name = "bpropOuterRadTextbox";
		this.bpropOuterRadTextbox.isNumeric = true;
		this.bpropInnerShapeCheckbox.AutoSize = true;
		this.bpropInnerShapeCheckbox.Name = "bpropInnerShapeCheckbox";
		this.bpropInnerShapeCheckbox.Text = "Inner shape";
		// All three check boxes share OnBpropCheckBox_CheckedChange.
		this.bpropInnerShapeCheckbox.CheckedChanged += new EventHandler(this.OnBpropCheckBox_CheckedChange);
		this.bpropInnerShapeTextbox.Name = "bpropInnerShapeTextbox";
		this.bpropInnerRadCheckbox.AutoSize = true;
		this.bpropInnerRadCheckbox.Name = "bpropInnerRadCheckbox";
		this.bpropInnerRadCheckbox.Text = "Inner radius";
		this.bpropInnerRadCheckbox.CheckedChanged += new EventHandler(this.OnBpropCheckBox_CheckedChange);
		this.bpropInnerRadTextbox.Name = "bpropInnerRadTextbox";
		this.bpropInnerRadTextbox.isNumeric = true;
		this.bpropNasLabelCheckbox.AutoSize = true;
		this.bpropNasLabelCheckbox.Name = "bpropNasLabelCheckbox";
		this.bpropNasLabelCheckbox.Text = "Label";
		this.bpropNasLabelCheckbox.CheckedChanged += new EventHandler(this.OnBpropCheckBox_CheckedChange);
		this.bpropNasLabelTextbox.Name = "bpropNasLabelTextbox";
		// Twelve cells in two columns: material, outer shape and outer radius as caption rows,
		// then inner shape, inner radius and label as check box rows whose boxes start hidden.
		cells(this.bpropGrid, "bpropGrid", 2, this.bpropMaterialLabel, this.bpropMaterialCombobox, this.bpropOuterShapeLabel, this.bpropOuterShapeTextbox, this.bpropOuterRadLabel, this.bpropOuterRadTextbox, this.bpropInnerShapeCheckbox, this.bpropInnerShapeTextbox, this.bpropInnerRadCheckbox, this.bpropInnerRadTextbox, this.bpropNasLabelCheckbox, this.bpropNasLabelTextbox);
		this.bpropInnerShapeTextbox.Visible = false;
		this.bpropInnerRadTextbox.Visible = false;
		this.bpropNasLabelTextbox.Visible = false;
		this.BeamPropsPanel.Name = "BeamPropsPanel";
		this.BeamPropsPanel.contentPanel.Controls.Add(this.bpropGrid);
		this.BeamPropsPanel.saveButton.Click += new EventHandler(this.BeamPropsPanelSaveButton_Click);
		this.BeamPropsPanel.applyButton.Visible = false;
		this.BeamPropsPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The beam: from node A (an existing node) to node B (a new id at a position), its properties and
	/// element count; the ASET and the label are shown by their check boxes.
	/// </summary>
	private void initBeamPanel()
	{
		this.beamGrid = new TableLayoutPanel();
		this.beamNodeAPanel = new templateSelectSingleNodeId("Node A", new EventHandler(this.OnSeclectSingleNodeIDButtonClick));
		this.beamNodeBNumPanel = new templateTextboxField("Node B ID");
		// Node B's position selector has its own pick handler.
		this.beamNodeBPosPanel = new templateCoordSelection("Node B position", new EventHandler(this.OnBeamCoordButton_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.beamPropsSetLabel = new Label();
		this.beamPropsSetCombobox = new ComboBox();
		this.beamNelemLabel = new Label();
		this.beamNelemTextbox = new MyTextBox();
		this.beamAsetCheckbox = new CheckBox();
		this.beamAsetAllRadioButton = new RadioButton();
		this.beamAsetRadioButton = new RadioButton();
		this.beamAsetPanel = new templateAsetPanel("ASET directions");
		this.beamNasLabelCheckbox = new CheckBox();
		this.beamNasLabelTextbox = new MyTextBox();
		this.BeamPanel = new templateEditPanel("Beam");
		this.beamNodeAPanel.Name = "beamNodeAPanel";
		this.beamNodeAPanel.textbox.isNumeric = true;
		this.beamNodeBNumPanel.Name = "beamNodeBNumPanel";
		this.beamNodeBNumPanel.textBox.isNumeric = true;
		this.beamNodeBPosPanel.Name = "beamNodeBPosPanel";
		this.beamPropsSetLabel.Text = "Beam properties";
		this.beamPropsSetCombobox.Name = "beamPropsSetCombobox";
		this.beamNelemLabel.Text = "Elements";
		this.beamNelemTextbox.Name = "beamNelemTextbox";
		this.beamNelemTextbox.isNumeric = true;
		this.beamAsetCheckbox.AutoSize = true;
		this.beamAsetCheckbox.Name = "beamAsetCheckbox";
		this.beamAsetCheckbox.Text = "ASET";
		this.beamAsetCheckbox.CheckedChanged += new EventHandler(this.OnBeamCheckbox_CheckedChanged);
		this.beamAsetAllRadioButton.AutoSize = true;
		this.beamAsetAllRadioButton.Name = "beamAsetAllRadioButton";
		this.beamAsetAllRadioButton.Text = "All nodes";
		this.beamAsetRadioButton.AutoSize = true;
		this.beamAsetRadioButton.Name = "beamAsetRadioButton";
		this.beamAsetRadioButton.Text = "Directions below";
		this.beamAsetPanel.Name = "beamAsetPanel";
		this.beamNasLabelCheckbox.AutoSize = true;
		this.beamNasLabelCheckbox.Name = "beamNasLabelCheckbox";
		this.beamNasLabelCheckbox.Text = "Label";
		this.beamNasLabelCheckbox.CheckedChanged += new EventHandler(this.OnBeamCheckbox_CheckedChanged);
		this.beamNasLabelTextbox.Name = "beamNasLabelTextbox";
		// Eighteen cells in two columns make nine rows: node A, node B id and node B position each
		// spanning; properties and element count as caption rows; the ASET box spanning; the two
		// radios side by side; the ASET panel spanning; and the Label box with its text box.
		cells(this.beamGrid, "beamGrid", 2, this.beamNodeAPanel, null, this.beamNodeBNumPanel, null, this.beamNodeBPosPanel, null, this.beamPropsSetLabel, this.beamPropsSetCombobox, this.beamNelemLabel, this.beamNelemTextbox, this.beamAsetCheckbox, null, this.beamAsetAllRadioButton, this.beamAsetRadioButton, this.beamAsetPanel, null, this.beamNasLabelCheckbox, this.beamNasLabelTextbox);
		this.beamGrid.SetColumnSpan(this.beamNodeAPanel, 2);
		this.beamGrid.SetColumnSpan(this.beamNodeBNumPanel, 2);
		this.beamGrid.SetColumnSpan(this.beamNodeBPosPanel, 2);
		this.beamGrid.SetColumnSpan(this.beamAsetCheckbox, 2);
		this.beamGrid.SetColumnSpan(this.beamAsetPanel, 2);
		// All nodes starts chosen and both radios start disabled while the ASET box is unchecked.
		// The two radios share beamGrid as their parent, so they exclude each other.
		this.beamAsetAllRadioButton.Checked = true;
		this.beamAsetAllRadioButton.Enabled = false;
		this.beamAsetRadioButton.Enabled = false;
		// The ASET panel and label box start hidden.
		this.beamAsetPanel.Visible = false;
		this.beamNasLabelTextbox.Visible = false;
		this.BeamPanel.Name = "BeamPanel";
		this.BeamPanel.contentPanel.Controls.Add(this.beamGrid);
		this.BeamPanel.saveButton.Click += new EventHandler(this.BeamPanelSaveButton_Click);
		this.BeamPanel.applyButton.Click += new EventHandler(this.BeamPanelApplyButton_Click);
		this.BeamPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The ASET: its nodes and the directions.
	/// </summary>
	private void initAsetPanel()
	{
		this.asetGrid = new TableLayoutPanel();
		this.asetNodesGrid = new TableLayoutPanel();
		this.asetNodesLabel = new Label();
		this.asetNodesTextbox = new MyTextBox();
		this.asetNodesButtonN1 = new ButtonSelectionTemplate();
		this.asetDirectionsPanel = new templateAsetPanel("Directions");
		this.AsetPanel = new templateEditPanel("ASET");
		this.asetNodesLabel.Text = "Nodes";
		this.asetNodesTextbox.Name = "asetNodesTextbox";
		// The pick button gets no Text in this file.
		this.asetNodesButtonN1.Click += new EventHandler(this.asetNodesButtonN1_Click);
		// Labelled three-column row: the caption, the node box filling the middle, and the pick
		// button at its own width.
		cells(this.asetNodesGrid, "asetNodesGrid", 3, this.asetNodesLabel, this.asetNodesTextbox, this.asetNodesButtonN1);
		this.asetDirectionsPanel.Name = "asetDirectionsPanel";
		// The node row sits above the directions panel.
		column(this.asetGrid, "asetGrid", this.asetNodesGrid, this.asetDirectionsPanel);
		this.AsetPanel.Name = "AsetPanel";
		this.AsetPanel.contentPanel.Controls.Add(this.asetGrid);
		this.AsetPanel.saveButton.Click += new EventHandler(this.AsetPanelSaveButton_Click);
		this.AsetPanel.applyButton.Visible = false;
		this.AsetPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The reserve: the nodes it keeps.
	/// </summary>
	private void initReservePanel()
	{
		this.reserveNodesPanel = new templateSelectNodeList("Nodes", new EventHandler(this.OnSelectNodeListButtonClick));
		this.ReservePanel = new templateEditPanel("Reserve");
		this.reserveNodesPanel.Name = "reserveNodesPanel";
		this.ReservePanel.Name = "ReservePanel";
		// The node list goes straight into the content panel, with no grid around it.
		this.ReservePanel.contentPanel.Controls.Add(this.reserveNodesPanel);
		this.ReservePanel.saveButton.Click += new EventHandler(this.ReservePanelSaveButton_Click);
		this.ReservePanel.applyButton.Visible = false;
		this.ReservePanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The clean: the optional parameters that the option list shows.
	/// </summary>
	private void initCleanPanel()
	{
		this.precGrid = new TableLayoutPanel();
		this.precOptionalParamsLabel = new Label();
		this.precShowOptionComboBox = new ComboBox();
		this.precOptionalParamsDevider = new Label();
		this.precCheckedListBox = new CheckedListBox();
		this.precOptionalGrid = new TableLayoutPanel();
		this.precMaxThick = new TableLayoutPanel();
		this.precMaxThickLabel = new Label();
		this.precMaxThickTextBox = new MyTextBox();
		this.precYoung = new TableLayoutPanel();
		this.precYoungLabel = new Label();
		this.precYoungTextBox = new MyTextBox();
		this.precPoisson = new TableLayoutPanel();
		this.precPoissonLabel = new Label();
		this.precPoissonTextBox = new MyTextBox();
		this.precDensity = new TableLayoutPanel();
		this.precDensityLabel = new Label();
		this.precDensityTextBox = new MyTextBox();
		this.precMatList = new TableLayoutPanel();
		this.precMatListLabel = new Label();
		this.precMatListCombobox = new ComboBox();
		this.CleanPanel = new templateEditPanel("Clean");
		this.precOptionalParamsLabel.Text = "Optional parameters";
		this.precShowOptionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.precShowOptionComboBox.Name = "precShowOptionComboBox";
		this.precShowOptionComboBox.Items.AddRange(new object[] { "Show checked options", "Show selected option" });
		this.precShowOptionComboBox.SelectedIndexChanged += new EventHandler(this.precShowOptionComboBox_SelectedIndexChanged);
		this.precOptionalParamsDevider.Text = "";
		this.precCheckedListBox.Name = "precCheckedListBox";
		// Five entries, one per option row laid out below, in the same order.
		this.precCheckedListBox.Items.AddRange(new object[] { "Max thickness", "Young's modulus", "Poisson's ratio", "Density", "Material list" });
		// This list gets no ItemCheck handler, unlike the other option lists, so only selection
		// changes reach code.
		this.precCheckedListBox.SelectedIndexChanged += new EventHandler(this.precCheckedListBox_SelectedIndexChanged);
		optionList(this.precOptionalGrid, "precOptionalGrid", this.precOptionalParamsLabel, this.precShowOptionComboBox, this.precOptionalParamsDevider, this.precCheckedListBox);
		this.precMaxThickLabel.Text = "Max thickness";
		this.precMaxThickTextBox.Name = "precMaxThickTextBox";
		this.precMaxThickTextBox.isNumeric = true;
		// Each option is its own one-row grid, so hiding one grid hides that whole option.
		cells(this.precMaxThick, "precMaxThick", 2, this.precMaxThickLabel, this.precMaxThickTextBox);
		this.precYoungLabel.Text = "Young's modulus";
		this.precYoungTextBox.Name = "precYoungTextBox";
		this.precYoungTextBox.isNumeric = true;
		cells(this.precYoung, "precYoung", 2, this.precYoungLabel, this.precYoungTextBox);
		this.precPoissonLabel.Text = "Poisson's ratio";
		this.precPoissonTextBox.Name = "precPoissonTextBox";
		this.precPoissonTextBox.isNumeric = true;
		cells(this.precPoisson, "precPoisson", 2, this.precPoissonLabel, this.precPoissonTextBox);
		this.precDensityLabel.Text = "Density";
		this.precDensityTextBox.Name = "precDensityTextBox";
		this.precDensityTextBox.isNumeric = true;
		cells(this.precDensity, "precDensity", 2, this.precDensityLabel, this.precDensityTextBox);
		this.precMatListLabel.Text = "Material list";
		this.precMatListCombobox.Name = "precMatListCombobox";
		cells(this.precMatList, "precMatList", 2, this.precMatListLabel, this.precMatListCombobox);
		// The option list, then the five option rows in list order.
		column(this.precGrid, "precGrid", this.precOptionalGrid, this.precMaxThick, this.precYoung, this.precPoisson, this.precDensity, this.precMatList);
		this.CleanPanel.Name = "CleanPanel";
		this.CleanPanel.contentPanel.Controls.Add(this.precGrid);
		this.CleanPanel.saveButton.Click += new EventHandler(this.CleanPanelSaveButton_Click);
		this.CleanPanel.applyButton.Visible = false;
		this.CleanPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// Set last, so the handler runs once on the finished layout.
		this.precShowOptionComboBox.SelectedIndex = 0;
	}

	/// <summary>
	/// The pad nodes: the nodes defined one of four ways, chosen by the combo, and the optional
	/// tolerances and flange, each shown by its check box.
	/// </summary>
	private void initPadNodesPanel()
	{
		this.pnodeGrid = new TableLayoutPanel();
		this.pnodePanelChoseOption = new TableLayoutPanel();
		this.pnodeRequiredOptionGrid = new TableLayoutPanel();
		this.pnodeLabelChoseOption = new Label();
		this.pnodeComboBoxChoseOption = new ComboBox();
		this.pnodeCcurvePanel = new TableLayoutPanel();
		this.pnodeContainBtnGrid = new TableLayoutPanel();
		this.pnodeDatagridView = new MyDataGridView();
		this.pnodeCoordX = new DataGridViewTextBoxColumn();
		this.pnodeCoordY = new DataGridViewTextBoxColumn();
		this.pnodeCoordZ = new DataGridViewTextBoxColumn();
		this.pnodeCcurveButtonN1 = new ButtonSelectionTemplate();
		this.pnodeCcurveButtonN2 = new ButtonSelectionTemplate();
		this.pnodeCcurveButtonN3 = new ButtonSelectionTemplate();
		this.pnodeCirclePanel = new TableLayoutPanel();
		this.pnodeCirclePointLabel = new Label();
		this.pnodeCirclePointSelection = new templateCoordSelection("", new EventHandler(this.pnodeButtonPoint_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pnodeLabeNormal = new Label();
		this.pnodeCircleNormalSelection = new templateCoordSelection("", new EventHandler(this.pnodeButtonNormal_Click), new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown));
		this.pnodeLabelRadius = new Label();
		this.pnodeTextboxRadius = new MyTextBox();
		this.pnodeButtonRadiusN2 = new ButtonSelectionTemplate();
		this.pnodeButtonRadiusN3 = new ButtonSelectionTemplate();
		this.pnodeNcurvePanel = new templateSelectNodeList("Node curve", new EventHandler(this.OnSelectNodeListButtonClick));
		this.pnodeNlistPanel = new templateSelectNodeList("Node list", new EventHandler(this.OnSelectNodeListButtonClick));
		this.pnodeOptionalParamsPanel = new TableLayoutPanel();
		this.pnodeFlangePanel = new TableLayoutPanel();
		this.pnodeOptionalParamsLabel = new Label();
		this.pnodeDevider = new Label();
		this.pnodeCheckboxOoptol = new CheckBox();
		this.pnodeTextboxOoptol = new MyTextBox();
		this.pnodeCheckboxRegtol = new CheckBox();
		this.pnodeTextboxRegtol = new MyTextBox();
		this.pnodeCheckboxFlange = new CheckBox();
		this.pnodeInnerDistLabel = new Label();
		this.pnodeInnerTextbox = new MyTextBox();
		this.pnodeOuterDistLabel = new Label();
		this.pnodeTextboxOuterDist = new MyTextBox();
		this.PadNodesPanel = new templateEditPanel("Pad nodes");
		this.pnodeLabelChoseOption.Text = "Nodes defined by";
		this.pnodeComboBoxChoseOption.DropDownStyle = ComboBoxStyle.DropDownList;
		this.pnodeComboBoxChoseOption.Name = "pnodeComboBoxChoseOption";
		// Four ways, indices 0 to 3; unlike the pad, there is no node set choice.
		this.pnodeComboBoxChoseOption.Items.AddRange(new object[] { "Coordinate curve", "Circle", "Node curve", "Node list" });
		this.pnodeComboBoxChoseOption.SelectedIndexChanged += new EventHandler(this.pnodeComboBoxChoseOption_SelectedIndexChanged);
		cells(this.pnodePanelChoseOption, "pnodePanelChoseOption", 2, this.pnodeLabelChoseOption, this.pnodeComboBoxChoseOption);
		this.pnodeCoordX.HeaderText = "X";
		this.pnodeCoordY.HeaderText = "Y";
		this.pnodeCoordZ.HeaderText = "Z";
		this.pnodeCoordX.Name = "pnodeCoordX";
		this.pnodeCoordY.Name = "pnodeCoordY";
		this.pnodeCoordZ.Name = "pnodeCoordZ";
		this.pnodeDatagridView.Columns.AddRange(new DataGridViewColumn[] { this.pnodeCoordX, this.pnodeCoordY, this.pnodeCoordZ });
		this.pnodeDatagridView.Name = "pnodeDatagridView";
		this.pnodeDatagridView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewCellMouseDown);
		this.pnodeDatagridView.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridViewEnterToAddRow);
		this.pnodeDatagridView.MouseClick += new MouseEventHandler(this.OnDataGridMouseClick);
		this.pnodeDatagridView.ContextMenuStrip = this.contextMenuStripForDataGrid;
		this.pnodeCcurveButtonN1.Click += new EventHandler(this.pnodeCcurveButton_Click);
		this.pnodeCcurveButtonN2.Text = "N2";
		this.pnodeCcurveButtonN2.Click += new EventHandler(this.pnodeCcurveButton_Click);
		this.pnodeCcurveButtonN3.Text = "N3";
		this.pnodeCcurveButtonN3.Click += new EventHandler(this.pnodeCcurveButton_Click);
		strip(this.pnodeContainBtnGrid, "pnodeContainBtnGrid", this.pnodeCcurveButtonN1, this.pnodeCcurveButtonN2, this.pnodeCcurveButtonN3);
		cells(this.pnodeCcurvePanel, "pnodeCcurvePanel", 2, this.pnodeDatagridView, this.pnodeContainBtnGrid);
		this.pnodeCirclePointLabel.Text = "Point";
		this.pnodeCirclePointSelection.Name = "pnodeCirclePointSelection";
		this.pnodeLabeNormal.Text = "Normal";
		this.pnodeCircleNormalSelection.Name = "pnodeCircleNormalSelection";
		this.pnodeLabelRadius.Text = "Radius";
		this.pnodeTextboxRadius.Name = "pnodeTextboxRadius";
		this.pnodeTextboxRadius.isNumeric = true;
		this.pnodeButtonRadiusN2.Text = "N2";
		this.pnodeButtonRadiusN2.Click += new EventHandler(this.pnodeButtonRadius_Click);
		this.pnodeButtonRadiusN3.Text = "N3";
		this.pnodeButtonRadiusN3.Click += new EventHandler(this.pnodeButtonRadius_Click);
		// The same twelve-cell circle layout as the pad's, with the point and normal selectors
		// spanned.
		cells(this.pnodeCirclePanel, "pnodeCirclePanel", 4, this.pnodeCirclePointLabel, this.pnodeCirclePointSelection, null, null, this.pnodeLabeNormal, this.pnodeCircleNormalSelection, null, null, this.pnodeLabelRadius, this.pnodeTextboxRadius, this.pnodeButtonRadiusN2, this.pnodeButtonRadiusN3);
		this.pnodeCirclePanel.SetColumnSpan(this.pnodeCirclePointSelection, 3);
		this.pnodeCirclePanel.SetColumnSpan(this.pnodeCircleNormalSelection, 3);
		this.pnodeNcurvePanel.Name = "pnodeNcurvePanel";
		this.pnodeNlistPanel.Name = "pnodeNlistPanel";
		// The four choice grids are stacked by column in the combo's order, rather than placed
		// through cells as on the pad.
		column(this.pnodeRequiredOptionGrid, "pnodeRequiredOptionGrid", this.pnodeCcurvePanel, this.pnodeCirclePanel, this.pnodeNcurvePanel, this.pnodeNlistPanel);
		this.pnodeOptionalParamsLabel.Text = "Optional parameters";
		this.pnodeDevider.Text = "";
		divider(this.pnodeDevider);
		this.pnodeCheckboxOoptol.AutoSize = true;
		this.pnodeCheckboxOoptol.Name = "pnodeCheckboxOoptol";
		this.pnodeCheckboxOoptol.Text = "Out-of-plane tolerance";
		this.pnodeCheckboxOoptol.CheckedChanged += new EventHandler(this.pnodeCheckbox_CheckedChanged);
		this.pnodeTextboxOoptol.Name = "pnodeTextboxOoptol";
		this.pnodeTextboxOoptol.isNumeric = true;
		this.pnodeCheckboxRegtol.AutoSize = true;
		this.pnodeCheckboxRegtol.Name = "pnodeCheckboxRegtol";
		this.pnodeCheckboxRegtol.Text = "Regular tolerance";
		this.pnodeCheckboxRegtol.CheckedChanged += new EventHandler(this.pnodeCheckbox_CheckedChanged);
		this.pnodeTextboxRegtol.Name = "pnodeTextboxRegtol";
		this.pnodeTextboxRegtol.isNumeric = true;
		this.pnodeCheckboxFlange.AutoSize = true;
		this.pnodeCheckboxFlange.Name = "pnodeCheckboxFlange";
		this.pnodeCheckboxFlange.Text = "Flange";
		this.pnodeCheckboxFlange.CheckedChanged += new EventHandler(this.pnodeCheckbox_CheckedChanged);
		this.pnodeInnerDistLabel.Text = "Inner distance";
		this.pnodeInnerTextbox.Name = "pnodeInnerTextbox";
		this.pnodeInnerTextbox.isNumeric = true;
		this.pnodeOuterDistLabel.Text = "Outer distance";
		this.pnodeTextboxOuterDist.Name = "pnodeTextboxOuterDist";
		this.pnodeTextboxOuterDist.isNumeric = true;
		cells(this.pnodeFlangePanel, "pnodeFlangePanel", 2, this.pnodeInnerDistLabel, this.pnodeInnerTextbox, this.pnodeOuterDistLabel, this.pnodeTextboxOuterDist);
		// Twelve cells in two columns make six rows: the caption and line spanning, the two
		// tolerance check boxes each beside its box, then the Flange box and the flange grid
		// spanning.
		cells(this.pnodeOptionalParamsPanel, "pnodeOptionalParamsPanel", 2, this.pnodeOptionalParamsLabel, null, this.pnodeDevider, null, this.pnodeCheckboxOoptol, this.pnodeTextboxOoptol, this.pnodeCheckboxRegtol, this.pnodeTextboxRegtol, this.pnodeCheckboxFlange, null, this.pnodeFlangePanel, null);
		this.pnodeOptionalParamsPanel.SetColumnSpan(this.pnodeOptionalParamsLabel, 2);
		this.pnodeOptionalParamsPanel.SetColumnSpan(this.pnodeDevider, 2);
		this.pnodeOptionalParamsPanel.SetColumnSpan(this.pnodeCheckboxFlange, 2);
		this.pnodeOptionalParamsPanel.SetColumnSpan(this.pnodeFlangePanel, 2);
		// The tolerance boxes and the flange grid start hidden, matching their unchecked boxes.
		this.pnodeTextboxOoptol.Visible = false;
		this.pnodeTextboxRegtol.Visible = false;
		this.pnodeFlangePanel.Visible = false;
		column(this.pnodeGrid, "pnodeGrid", this.pnodePanelChoseOption, this.pnodeRequiredOptionGrid, this.pnodeOptionalParamsPanel);
		this.PadNodesPanel.Name = "PadNodesPanel";
		this.PadNodesPanel.contentPanel.Controls.Add(this.pnodeGrid);
		this.PadNodesPanel.saveButton.Click += new EventHandler(this.padnodeSaveButton_Click);
		this.PadNodesPanel.applyButton.Visible = false;
		this.PadNodesPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
		// Set last, so the combo handler runs once on the finished layout.
		this.pnodeComboBoxChoseOption.SelectedIndex = 0;
	}

	/// <summary>
	/// The pre-bulk commands: the file that holds them.
	/// </summary>
	private void initPreBulkPanel()
	{
		this.preBulkCommandsFile = new templateOpenFileField("Pre-bulk commands file", "All files|*.*");
		this.PreBulkPanel = new templateEditPanel("Pre-bulk commands");
		this.preBulkCommandsFile.Name = "preBulkCommandsFile";
		this.PreBulkPanel.Name = "PreBulkPanel";
		// The file field goes straight into the content panel; its All files filter accepts any
		// name.
		this.PreBulkPanel.contentPanel.Controls.Add(this.preBulkCommandsFile);
		this.PreBulkPanel.saveButton.Click += new EventHandler(this.PreBulkPanelSaveButton_Click);
		this.PreBulkPanel.applyButton.Visible = false;
		this.PreBulkPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The bulk commands: the file that holds them.
	/// </summary>
	private void initBulkPanel()
	{
		this.bulkCommandsFile = new templateOpenFileField("Bulk commands file", "All files|*.*");
		this.BulkPanel = new templateEditPanel("Bulk commands");
		this.bulkCommandsFile.Name = "bulkCommandsFile";
		this.BulkPanel.Name = "BulkPanel";
		// The file field goes straight into the content panel, with no grid or option list.
		this.BulkPanel.contentPanel.Controls.Add(this.bulkCommandsFile);
		this.BulkPanel.saveButton.Click += new EventHandler(this.BulkPanelSaveButton_Click);
		this.BulkPanel.applyButton.Visible = false;
		this.BulkPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}

	/// <summary>
	/// The user commands: the file that holds them.
	/// </summary>
	private void initUserComPanel()
	{
		this.userComFile = new templateOpenFileField("User commands file", "All files|*.*");
		this.UserComPanel = new templateEditPanel("User commands");
		this.userComFile.Name = "userComFile";
		this.UserComPanel.Name = "UserComPanel";
		// The file field goes straight into the content panel, as in the other two command panels.
		this.UserComPanel.contentPanel.Controls.Add(this.userComFile);
		this.UserComPanel.saveButton.Click += new EventHandler(this.UserComPanelSaveButton_Click);
		this.UserComPanel.applyButton.Visible = false;
		this.UserComPanel.cancelButton.Click += new EventHandler(this.editPanel_CancelButton_Click);
	}
}
