/*
 * Declares, as fields of the basicGui form, its menus, tool strips, dialogs, feature edit panels
 * with their input controls, timers and background workers; it holds no logic of its own. Most
 * fields are protected, so basicGui and classes derived from it can wire and read them. A smaller
 * public set lets other classes reach the main strips, split containers, drawing panel, timers,
 * workers and the edit panel currently shown. Fields are grouped by name prefix around each
 * templateEditPanel, and several groups come in near-identical twins (pin and pinp_, pad and
 * padp_, ball and ballP_, sm and smp_, plain and a_ menu items). Apart from the two bool flags at
 * the end, no field has an initializer, so every reference is null until something assigns it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;
using System.Diagnostics.Eventing.Reader;

public partial class basicGui : Form {
	/// <summary>
	/// Like every control field here, settingsWindow starts null, so it has to be created before
	/// any code shows it or reads its members.
	/// </summary>
	protected SettingsWindow settingsWindow;
	/// <summary>
	/// A single ContextMenuStrip with its row and clipboard items: add, delete selected, insert
	/// below, a separator, then cut, copy and paste. None of the six MyDataGridView fields below
	/// has a row menu field of its own, so any grid that offers these commands shares this one
	/// instance.
	/// </summary>
	protected System.Windows.Forms.ContextMenuStrip contextMenuStripForDataGrid;
	protected ToolStripMenuItem addRowToolStripMenuItem;
	protected ToolStripMenuItem deleteSelectedRowsToolStripMenuItem;
	protected ToolStripMenuItem insertRowBelowToolStripMenuItem;
	protected ToolStripSeparator dataGridSeparator;
	protected ToolStripMenuItem dataCutToolStripMenuItem;
	protected ToolStripMenuItem dataCopyToolStripMenuItem;
	protected ToolStripMenuItem dataPasteToolStripMenuItem;
	/// <summary>
	/// Three OpenFileDialog fields, but only one SaveFileDialog and one ColorDialog. A dialog keeps
	/// FileName, Filter, InitialDirectory and Color between ShowDialog calls, so when callers share
	/// one instance, values left by one use carry over into the next unless they are reset.
	/// </summary>
	protected OpenFileDialog openFileDialog1;
	protected OpenFileDialog openFileDialog2;
	protected OpenFileDialog openFileDialog3;
	protected SaveFileDialog saveFileDialog;
	protected ColorDialog colorDialog1;
	/// <summary>
	/// View menu. fitAxisToolStripMenuItem and rotateAxisToolStripMenuItem are each followed by six
	/// axis items in the order NegX, NegY, NegZ, PosX, PosY, PosZ. The toolbar split buttons near
	/// the end of the class carry the same twelve axis names, so both sets need matching edits.
	/// </summary>
	protected ToolStripMenuItem viewToolStripMenuItem;
	protected ToolStripMenuItem fitToScreenToolStripMenuItem;
	protected ToolStripMenuItem snapViewToolStripMenuItem;
	protected ToolStripMenuItem fitAxisToolStripMenuItem;
	protected ToolStripMenuItem fitNegXToolStripMenuItem;
	protected ToolStripMenuItem fitNegYToolStripMenuItem;
	protected ToolStripMenuItem fitNegZToolStripMenuItem;
	protected ToolStripMenuItem fitPosXToolStripMenuItem;
	protected ToolStripMenuItem fitPosYToolStripMenuItem;
	protected ToolStripMenuItem fitPosZToolStripMenuItem;
	protected ToolStripMenuItem rotateAxisToolStripMenuItem;
	protected ToolStripMenuItem rotateNegXToolStripMenuItem;
	protected ToolStripMenuItem rotateNegYToolStripMenuItem;
	protected ToolStripMenuItem rotateNegZToolStripMenuItem;
	protected ToolStripMenuItem rotatePosXToolStripMenuItem;
	protected ToolStripMenuItem rotatePosYToolStripMenuItem;
	protected ToolStripMenuItem rotatePosZToolStripMenuItem;
	/// <summary>
	/// Display toggles. Element faces and element edges each get a toggle item plus separate all-on
	/// and all-off items. Lighting and line smoothing have only a single toggle each.
	/// </summary>
	protected ToolStripMenuItem toggleLightingToolStripMenuItem;
	/// <summary>
	/// These two import items differ in casing (Fbprep and FBPrep), and only the first name ends in
	/// Item. A case-sensitive search for one spelling will not find the other.
	/// </summary>
	protected ToolStripMenuItem importFbprepInfoItem;
	protected ToolStripMenuItem importFBPrepArchive;
	protected ToolStripSeparator toolStripSeparator4;
	protected ToolStripMenuItem toggleElementFacesToolStripMenuItem;
	protected ToolStripMenuItem allElementFacesOnToolStripMenuItem;
	protected ToolStripMenuItem allElementFacesOffToolStripMenuItem;
	protected ToolStripMenuItem toggleElementEdgesToolStripMenuItem;
	protected ToolStripMenuItem allElementEdgesOnToolStripMenuItem;
	protected ToolStripMenuItem allElementEdgesOffToolStripMenuItem;
	protected ToolStripSeparator toolStripSeparator5;
	protected ToolStripMenuItem toggleLineSmoothingToolStripMenuItem;
	protected ToolStripMenuItem importModelItem;
	protected ToolStripMenuItem showToolStripMenuItem;
	protected ToolStripMenuItem hideToolStripMenuItem;
	protected ToolStripMenuItem isolateToolStripMenuItem;
	protected ToolStripMenuItem useResultsContourColorToolStripMenuItem;
	/// <summary>
	/// treeview_menu is a second context menu, followed by its expand-all, collapse-all, separator,
	/// rename and use-texture items. node_context_menu and fbFeatContextMenu, further down, declare
	/// their own separate item sets.
	/// </summary>
	protected ContextMenuStrip treeview_menu;
	protected ToolStripMenuItem expandAllToolStripMenuItem;
	protected ToolStripMenuItem collapseAllToolStripMenuItem;
	protected ToolStripSeparator toolStripSeparator10;
	protected ToolStripMenuItem renameToolStripMenuItem;
	protected ToolStripMenuItem useTextureToolStripMenuItem;	
	/// <summary>
	/// toolStrip2 is public while its display and component buttons are protected. Outside code can
	/// still reach those buttons through the strip's Items collection, once they are added to it,
	/// but not by these field names.
	/// </summary>
	public ToolStrip toolStrip2;
	protected ToolStripButton displayAllToostripButton;
	protected ToolStripButton displayNoneToolstripButton;
	protected ToolStripButton displayRevToolStripButton;
	protected ToolStripSeparator toolStripSeparator11;
	protected ToolStripSeparator toolStripSeparatorShowFeatureName;
	protected ToolStripButton toolStripButton_SelectComponents;
	protected ToolStripButton toolStripButton_ShowFeatureName;
	protected ToolStripButton toolStripButton_HideFeatureName;
	protected ToolStripButton toolStripButton_ShowHideComponent;
	protected ToolStripButton toolStripButton_IsolateComponent;
	protected ToolStripButton toolStripButton_ShowCuttingPlanePanel;
	// temporary node
	public ToolStrip toolStripTempNode;
	/// <summary>
	/// toolStrip3Container is a TableLayoutPanel, not a ToolStrip. Like toolStripTempNode just
	/// above, it is public.
	/// </summary>
	public TableLayoutPanel toolStrip3Container;
	protected ToolStripButton tmpNodeBetweenToolstripButton;
	protected ToolStripButton tmpNodeButtonCoordToolStripButton;
	protected ToolStripButton tmpNodeButtonClearToolStripButton;
	protected ToolStripButton tmpNodeButtonRadiusToolStripButton;
	/// <summary>
	/// tmpNodeToolStripLabel is declared as a ToolStripSeparator, not a ToolStripLabel, so code
	/// that needs label behaviour cannot cast it to that type.
	/// </summary>
	protected ToolStripSeparator tmpNodeToolStripLabel;
	protected ToolStripButton tmpNodeButtonDistanceToolStripButton;
	protected ToolStripButton tmpNodeButtonNodeInfor;

	/// <summary>
	/// Three templateEditPanel fields for the parameter-set editors. Every feature block below also
	/// opens with its own templateEditPanel field: twenty-five in all, counting cuttingPlanePanel
	/// and runPanel. currentEditPanel near the end has the same type, so it can refer to any one of
	/// them.
	/// </summary>
	protected templateEditPanel SuspMassParamsPanel;
	protected templateEditPanel PadParamsPanel;
	protected templateEditPanel PinParamsPanel;
	/// <summary>
	/// The pinp_ block has the same sub-groups as the pin block further down: bounds, tolerance,
	/// beam radius and material, length, spring stiffness, aset and claset, angle bounds, end
	/// nodes, radius and optional params. It differs in four ways. pinp_ builds its position from a
	/// MyGroupbox with three text boxes and three pick buttons, where pin uses one
	/// templateCoordSelection. Its bounds controls are MyGroupbox, ButtonSelectionTemplate and
	/// MyTextBox, where pin uses GroupBox, Button and TextBox. Only pin has pinExportSurfPanel and
	/// pinCenterNodePanel.
	/// </summary>
	protected TableLayoutPanel pinp_TableLayoutPanel;
	protected TableLayoutPanel pinp_OptionalParamsGrid;
	protected MyGroupbox pinp_PosPanel;
	protected TableLayoutPanel pinp_PosTableLayoutPanel;
	protected MyTextBox pinp_PosTextbox2;
	protected ButtonSelectionTemplate pinp_PosButtonN3;
	protected ButtonSelectionTemplate pinp_PosButtonN2;
	protected ButtonSelectionTemplate pinp_PosButtonN1;
	protected MyLabel pinp_PosLabelX;
	protected MyLabel pinp_PosLabelY;
	protected MyLabel pinp_PosLabelZ;
	protected MyTextBox pinp_PosTextbox3;
	protected MyTextBox pinp_PosTextbox1;
	protected MyLabel pinp_PosLabel1;
	protected MyGroupbox pinp_BoundsGroupbox;
	protected TableLayoutPanel pinp_BoundsTableLayoutPanel;
	protected ButtonSelectionTemplate pinp_BoundsButtonN2;
	protected ButtonSelectionTemplate pinp_BoundsButtonN2_2;
	protected Label pinp_BoundsLabel1;
	protected Label pinp_BoundsLabel2;
	protected Label pinp_BoundsLabel3;
	protected MyTextBox pinp_BoundsTextbox1;
	protected MyTextBox pinp_BoundsTextbox2;
	protected templateTextboxField pinp_TolerancePanel;
	protected Panel pinp_BeamRadPanel;
	protected TableLayoutPanel pinp_BeamRadTableLayoutPanel;
	protected ButtonSelectionTemplate pinp_BeamRadBtnN3;
	protected ButtonSelectionTemplate pinp_BeamRadBtnN2;
	protected MyTextBox pinp_BeamRadtextBox;
	protected Label pinp_BeamRadLabel;
	protected MyGroupbox pinp_BeamMatPanel;
	protected TableLayoutPanel pinp_BeamMatTableLayoutPanel;
	/// <summary>
	/// The material labels are declared Rho, Nu, E and the text boxes E, Nu, Rho. Pair each label
	/// with its box by suffix, not by declaration order.
	/// </summary>
	protected MyLabel pinp_LabelRho;
	protected MyLabel pinp_LabelNu;
	protected MyLabel pinp_LabelE;
	protected MyTextBox pinp_TextBoxE;
	protected MyTextBox pinp_TextBoxNu;
	protected MyTextBox pinp_TextBoxRho;
	protected Panel pinp_LengthPanel;
	protected TableLayoutPanel pinp_LengthTableLayoutPanel;
	protected ButtonSelectionTemplate pinp_LengthBtnN3;
	protected ButtonSelectionTemplate pinp_LengthBtnN2;
	protected MyTextBox pinp_LengthtextBox;
	protected Label pinp_LengthLabel;
	protected Panel pinp_LengthMatPanel;
	protected TableLayoutPanel pinp_LengthMatTableLayoutPanel;
	protected Label pinp_LengthMatLabel;
	protected MyGroupbox pinp_SpringPanel;
	/// <summary>
	/// The six stiffness labels are declared in the reverse order of their six text boxes (Krz down
	/// to Kx against Kx up to Krz). As with the material fields, match them by suffix.
	/// </summary>
	protected MyLabel pinp_SpringLabelKrz;
	protected MyLabel pinp_SpringLabelKry;
	protected MyLabel pinp_SpringLabelKrx;
	protected MyLabel pinp_SpringLabelKz;
	protected MyLabel pinp_SpringLabelKy;
	protected MyLabel pinp_SpringLabelKx;
	protected MyTextBox pinp_SpringTextboxKx;
	protected MyTextBox pinp_SpringTextboxKy;
	protected MyTextBox pinp_SpringTextboxKz;
	protected MyTextBox pinp_SpringTextboxKrx;
	protected MyTextBox pinp_SpringTextboxKry;
	protected MyTextBox pinp_SpringTextboxKrz;
	protected templateTextboxField pinp_LabelStringPanel;
	/// <summary>
	/// pinp_AsetPanel and pinp_ClasetPanel are two separate instances of the same templateAsetPanel
	/// type. A change to that type affects both, and it also affects the aset panels of the other
	/// blocks.
	/// </summary>
	protected templateAsetPanel pinp_AsetPanel;
	protected templateAsetPanel pinp_ClasetPanel;
	protected templateTextboxField pinp_MinimumPanel;
	protected TableLayoutPanel pinp_ParamSetNameGrid;
	protected Label pinp_ParamSetNameLabel;
	protected ComboBox pinp_ParamSetNameCombobox;
	protected MyGroupbox pinp_AngBoundsGroupbox;
	protected TableLayoutPanel pinp_AngBoundsGrid;
	protected ButtonSelectionTemplate pinp_AngBoundNegButtonN3;
	protected ButtonSelectionTemplate pinp_AngBoundPosButtonN3;
	protected MyTextBox pinp_TextBoxNegBound;
	protected MyTextBox pinp_TextBoxPosBound;
	protected templateCoordSelection pinp_AngBoundsVector;
	protected Label pinp_AngBoundsLabel4;
	protected Label pinp_AngBoundsLabel3;
	protected Label pinp_AngBoundsLabel2;
	protected MyGroupbox pinp_EndNodesPanel;
	protected TableLayoutPanel pinp_EndNodesTableLayoutPanel;
	protected Label pinp_EndNodesLabel2;
	protected Label pinp_EndNodesLabel3;
	/// <summary>
	/// The two end-node text boxes have no ButtonSelectionTemplate beside them, unlike most value
	/// boxes in this block, which pair a MyTextBox with one or two pick buttons.
	/// </summary>
	protected MyTextBox pinp_EndNodesTextboxN1;
	protected MyTextBox pinp_EndNodesTextboxN2;
	protected MyGroupbox pinp_RadiusGroupBox;
	protected TableLayoutPanel pinp_RadiusGrid;
	protected TableLayoutPanel pinp_RadiusGrid2;
	/// <summary>
	/// In Windows Forms, radio buttons are mutually exclusive only among siblings in the same
	/// parent container. These two clear each other automatically only while both sit in the same
	/// container.
	/// </summary>
	protected RadioButton pinp_RadiusRadioButton1;
	protected RadioButton pinp_RadiusRadioButton2;

	protected TableLayoutPanel pinp_RadiusGrid3;
	protected TableLayoutPanel pinp_ConstRadGrid;
	protected Label pinp_RadiusValueLabel;
	protected MyTextBox pinp_ConstRadiusValueTextbox;
	/// <summary>
	/// The constant-radius value, like the beam radius and length values above, pairs one MyTextBox
	/// with two pick buttons suffixed N2 and N3.
	/// </summary>
	protected ButtonSelectionTemplate pinp_ConstRadiusValueButtonN2;
	protected ButtonSelectionTemplate pinp_ConstRadiusValueButtonN3;

	protected TableLayoutPanel pinp_RadiusCurveTableLayoutPanel;
	protected TableLayoutPanel pinp_RadiusGrid4;

	protected TableLayoutPanel pinp_Radius3BtnGrid;
	/// <summary>
	/// The radius-curve pick buttons come in two sets: N1, N2 and N3 declared next to
	/// pinp_Radius3BtnGrid, and RVN2 and RVN3 next to pinp_Radius2BtnGrid. The pin block repeats
	/// the same five names with its own prefix.
	/// </summary>
	protected ButtonSelectionTemplate pinp_RadiusCurveButtonN1;
	protected ButtonSelectionTemplate pinp_RadiusCurveButtonN2;
	protected ButtonSelectionTemplate pinp_RadiusCurveButtonN3;
	protected TableLayoutPanel pinp_Radius2BtnGrid;
	protected ButtonSelectionTemplate pinp_RadiusCurveButtonRVN2;
	protected ButtonSelectionTemplate pinp_RadiusCurveButtonRVN3;

	/// <summary>
	/// This grid declares four text-box columns (X, Y, Z and radius), one more than the
	/// three-column coordinate grids of the pnode, pad and padp_ blocks. A value the user types
	/// into a text-box cell arrives as text unless the column's ValueType is set, so numeric
	/// readers must parse it.
	/// </summary>
	protected MyDataGridView pinp_DataGridView1;
	protected DataGridViewTextBoxColumn pinp_X_Value;
	protected DataGridViewTextBoxColumn pinp_Y_Value;
	protected DataGridViewTextBoxColumn pinp_Z_Value;
	protected DataGridViewTextBoxColumn pinp_RadiusValue;

	protected templateCoordSelection pinp_ReferencePanel;
	protected templateCoordSelection pinp_AxisPanel;
	/// <summary>
	/// The same trio of an optional-params panel, a CheckedListBox and a show-option ComboBox
	/// appears in the prec, ball, ballP_, pad, padp_, pin and md blocks. CheckedListBox raises
	/// ItemCheck before the new state is applied, so a handler that reads CheckedItems there still
	/// sees the old selection.
	/// </summary>
	protected Panel pinp_OptionalParamsPanel;
	protected CheckedListBox pinp_CheckedListBox;
	protected TableLayoutPanel pinp_OptParamsTblLayoutPanel;
	protected Label pinp_Label13;
	protected Label pinp_Label13Devider;
	protected templateTextboxField pinp_ZeroValuePanel;
	protected TableLayoutPanel pinp_SpringTableLayoutPanel;
	protected ComboBox pinp_ShowOptionComboBox;


	/// <summary>
	/// BulkPanel, PreBulkPanel and UserComPanel are the smallest blocks. Each pairs its
	/// templateEditPanel with a single templateOpenFileField.
	/// </summary>
	protected templateEditPanel BulkPanel;
	protected templateOpenFileField bulkCommandsFile;
	
	protected templateEditPanel PreBulkPanel;
	protected templateOpenFileField preBulkCommandsFile;
	
	/// <summary>
	/// The prec fields belong with CleanPanel. The material-list combo and the density, Poisson,
	/// Young and max-thickness entries each sit in their own TableLayoutPanel with a Label, and
	/// they follow the same optional-params trio as the other blocks.
	/// </summary>
	protected templateEditPanel CleanPanel;
	protected TableLayoutPanel precGrid;
	protected TableLayoutPanel precOptionalGrid;
	protected Label precOptionalParamsLabel;
	protected ComboBox precShowOptionComboBox;
	protected Label precOptionalParamsDevider;
	protected CheckedListBox precCheckedListBox;
	protected TableLayoutPanel precMatList;
	protected Label precMatListLabel;
	protected ComboBox precMatListCombobox;	
	protected TableLayoutPanel precDensity;
	protected Label precDensityLabel;
	protected MyTextBox precDensityTextBox;
	protected TableLayoutPanel precPoisson;
	protected Label precPoissonLabel;
	protected MyTextBox precPoissonTextBox;
	protected TableLayoutPanel precYoung;
	protected Label precYoungLabel;
	protected MyTextBox precYoungTextBox;
	protected TableLayoutPanel precMaxThick;
	protected Label precMaxThickLabel;
	protected MyTextBox precMaxThickTextBox;

	/// <summary>
	/// The reserve nodes here are a templateSelectNodeList. The model block holds a second reserve
	/// group, mdReservePanel with reserveNode1 and reserveNode2, whose field names carry no md
	/// prefix.
	/// </summary>
	protected templateEditPanel ReservePanel;
	protected templateSelectNodeList reserveNodesPanel;
	/// <summary>
	/// The aset block combines a templateAsetPanel for directions with a node text box and a single
	/// N1 pick button.
	/// </summary>
	protected templateEditPanel AsetPanel;
	protected TableLayoutPanel asetGrid;
	protected TableLayoutPanel asetNodesGrid;
	protected templateAsetPanel asetDirectionsPanel;
	protected ButtonSelectionTemplate asetNodesButtonN1;
	protected Label asetNodesLabel;
	protected MyTextBox asetNodesTextbox;
	/// <summary>
	/// pnodeComboBoxChoseOption sits beside four alternative input groups: two
	/// templateSelectNodeList panels (Nlist and Ncurve), a three-column coordinate grid with N1 to
	/// N3 pick buttons (Ccurve), and a circle group with point, normal and radius. The pad and
	/// padp_ blocks declare the same four groups around their RequiredParams combo boxes.
	/// </summary>
	protected templateEditPanel PadNodesPanel;
	protected TableLayoutPanel pnodeGrid;
	protected TableLayoutPanel pnodePanelChoseOption;
	protected Label pnodeLabelChoseOption;
	protected ComboBox pnodeComboBoxChoseOption;
	protected TableLayoutPanel pnodeRequiredOptionGrid;
	protected templateSelectNodeList pnodeNlistPanel;
	protected templateSelectNodeList pnodeNcurvePanel;
	protected TableLayoutPanel pnodeCcurvePanel;
	protected MyDataGridView pnodeDatagridView;
	protected DataGridViewTextBoxColumn pnodeCoordX;
	protected DataGridViewTextBoxColumn pnodeCoordY;
	protected DataGridViewTextBoxColumn pnodeCoordZ;
    protected TableLayoutPanel pnodeContainBtnGrid;
	protected ButtonSelectionTemplate pnodeCcurveButtonN1;
	protected ButtonSelectionTemplate pnodeCcurveButtonN2;
	protected ButtonSelectionTemplate pnodeCcurveButtonN3;
	protected TableLayoutPanel pnodeCirclePanel;
	protected Label pnodeCirclePointLabel;
	protected Label pnodeLabeNormal;
	protected Label pnodeLabelRadius;
	protected templateCoordSelection pnodeCirclePointSelection;
	protected templateCoordSelection pnodeCircleNormalSelection;
	protected MyTextBox pnodeTextboxRadius;
	protected ButtonSelectionTemplate pnodeButtonRadiusN2;
	protected ButtonSelectionTemplate pnodeButtonRadiusN3;
	/// <summary>
	/// Each pnode tolerance is a CheckBox paired with a MyTextBox. The pad and padp_ blocks instead
	/// hold the same tolerances as templateTextboxField panels (RegTol and Ooptol), so the two
	/// styles need separate read and write code.
	/// </summary>
	protected CheckBox pnodeCheckboxOoptol;
	protected MyTextBox pnodeTextboxOoptol;
	protected CheckBox pnodeCheckboxRegtol;
	protected MyTextBox pnodeTextboxRegtol;
	/// <summary>
	/// pnodeCheckboxFlange pairs with pnodeFlangePanel rather than with a single box. That panel
	/// holds the inner and outer distance text boxes, whose field names do not follow one naming
	/// pattern.
	/// </summary>
	protected CheckBox pnodeCheckboxFlange;
	protected TableLayoutPanel pnodeOptionalParamsPanel;
	protected Label pnodeOptionalParamsLabel;
	protected Label pnodeDevider;
	protected TableLayoutPanel pnodeFlangePanel;
	protected Label pnodeInnerDistLabel;
	protected MyTextBox pnodeInnerTextbox;
	protected Label pnodeOuterDistLabel;
	protected MyTextBox pnodeTextboxOuterDist;
	protected templateEditPanel MassParamPanel;
	protected templateEditPanel BallParamsPanel;
	/// <summary>
	/// The material editor has three Label and MyTextBox pairs, for Young's modulus, Poisson's
	/// ratio and density, inside matGrid.
	/// </summary>
	protected templateEditPanel MaterialPanel;
	protected TableLayoutPanel matGrid;
	protected Label matYoungLabel;
	protected MyTextBox matYoungTextbox;
	protected Label matPoissonLabel;
	protected MyTextBox matPoissonTextbox;
	protected Label matDensityLabel;
	protected MyTextBox matDensityTextbox;

	/// <summary>
	/// Outer shape and outer radius are plain label and text-box pairs. The inner shape, inner
	/// radius and label entries each come with a CheckBox, the same CheckBox plus MyTextBox pattern
	/// the pnode tolerances use.
	/// </summary>
	protected templateEditPanel BeamPropsPanel;
	protected TableLayoutPanel bpropGrid;
	protected Label bpropMaterialLabel;
	protected ComboBox bpropMaterialCombobox;
	protected Label bpropOuterShapeLabel;
	protected MyTextBox bpropOuterShapeTextbox;
	protected Label bpropOuterRadLabel;
	protected MyTextBox bpropOuterRadTextbox;
	protected CheckBox bpropInnerShapeCheckbox;
	protected MyTextBox bpropInnerShapeTextbox;
	protected CheckBox bpropInnerRadCheckbox;
	protected MyTextBox bpropInnerRadTextbox;
	protected CheckBox bpropNasLabelCheckbox;
	protected MyTextBox bpropNasLabelTextbox;

	/// <summary>
	/// Node A is a templateSelectSingleNodeId, while node B is declared two ways: as a number
	/// (beamNodeBNumPanel, a templateTextboxField) and as a position (beamNodeBPosPanel, a
	/// templateCoordSelection). The two aset radio buttons are exclusive only while they share a
	/// parent container.
	/// </summary>
	protected templateEditPanel BeamPanel;
	protected TableLayoutPanel beamGrid;
	protected templateSelectSingleNodeId beamNodeAPanel;
	protected templateTextboxField beamNodeBNumPanel;
	protected templateCoordSelection beamNodeBPosPanel;
	protected Label beamPropsSetLabel;
	protected ComboBox beamPropsSetCombobox;
	protected Label beamNelemLabel;
	protected MyTextBox beamNelemTextbox;
	protected MyTextBox beamNasLabelTextbox;
	protected RadioButton beamAsetAllRadioButton;
	protected RadioButton beamAsetRadioButton;
	protected CheckBox beamNasLabelCheckbox;
	protected CheckBox beamAsetCheckbox;
	protected templateAsetPanel beamAsetPanel;

	protected templateEditPanel UserComPanel;
	protected templateOpenFileField userComFile;

	/// <summary>
	/// The ballP_ block further down mirrors this one, minus ballCenPanel and the ballNode label
	/// and text box. ballZeroGrid is a templateTextboxField, the same type as ballP_ZeroPanel,
	/// despite the Grid in its name.
	/// </summary>
	protected templateEditPanel BallPanel;
	protected TableLayoutPanel ballGrid;
	protected	TableLayoutPanel ballOptionalParamsGrid;
	protected templateCoordSelection ballCenPanel;
	protected Label ballNodeLabel;
	protected MyTextBox ballNodeTextBox;
	protected TableLayoutPanel ballRadGrid;
	protected ButtonSelectionTemplate ballRadButtonN2;
	protected ButtonSelectionTemplate ballRadButtonN3;
	protected Label ballRadLabel;
	protected MyTextBox ballRadTextBox;
	protected TableLayoutPanel ballOptPramsGrid;
	protected Label ballOptPramsLabel;
	protected Label ballOptPramsDevider;
	protected CheckedListBox ballCheckedListBox;
	protected templateCoordSelection ballPosPanel;
	/// <summary>
	/// Each bound, left and right, is a MyTextBox with N2 and N3 pick buttons. The bounds direction
	/// comes from its own templateCoordSelection, so one bound has five related fields to keep in
	/// step.
	/// </summary>
	protected MyGroupbox ballBoundsGroupBox;
	protected templateCoordSelection ballBoundsNormalSelection;
	protected Label ballBoundLabelU;
	protected Label ballLabelRightBound;
	protected MyTextBox ballTextBoxLeftBound;
	protected ButtonSelectionTemplate ballLeftBoundButtonN2;
	protected ButtonSelectionTemplate ballLeftBoundButtonN3;
	protected Label ballLabelLeftBound;
	protected MyTextBox ballTextBoxRightBound;
	protected ButtonSelectionTemplate ballRightBoundButtonN2;
	protected ButtonSelectionTemplate ballRightBoundButtonN3;
	protected TableLayoutPanel ballBoundsGrid;
	protected templateTextboxField ballTolPanel;
	protected templateTextboxField ballZeroGrid;
	protected templateTextboxField ballLabelPanel;
	protected templateAsetPanel ballAsetPanel;
	protected TableLayoutPanel ballSetGrid;
	protected Label ballParamSetLabel;
	protected ComboBox ballParamSetCombobox;
	
	protected ComboBox ballShowOptionComboBox;

	protected TableLayoutPanel ballP_Grid;
	protected TableLayoutPanel ballP_OptionalParamsGrid;
	protected Label ballP_RadLabel;
	protected TableLayoutPanel ballP_RadGrid;
	protected ButtonSelectionTemplate ballP_RadButtonN2;
	protected ButtonSelectionTemplate ballP_RadButtonN3;
	protected MyTextBox ballP_RadTextBox;
	protected TableLayoutPanel ballP_OptPramsGrid;
	protected Label ballP_OptPramsLabel;
	protected Label ballP_OptPramsDevider;
	protected CheckedListBox ballP_CheckedListBox;
	protected templateCoordSelection ballP_PosPanel;
	protected MyGroupbox ballP_BoundsGroupBox;
	protected templateCoordSelection ballP_BoundsNormalSelection;
	protected Label ballP_BoundLabelU;
	protected Label ballP_LabelRightBound;
	protected MyTextBox ballP_TextBoxLeftBound;
	protected ButtonSelectionTemplate ballP_LeftBoundButtonN2;
	protected ButtonSelectionTemplate ballP_LeftBoundButtonN3;
	protected Label ballP_LabelLeftBound;
	protected MyTextBox ballP_TextBoxRightBound;
	protected ButtonSelectionTemplate ballP_RightBoundButtonN2;
	protected ButtonSelectionTemplate ballP_RightBoundButtonN3;
	protected TableLayoutPanel ballP_BoundsGrid;
	protected templateTextboxField ballP_TolPanel;
	protected templateTextboxField ballP_ZeroPanel;
	protected templateTextboxField ballP_LabelPanel;
	protected templateAsetPanel ballP_AsetPanel;
	protected TableLayoutPanel ballP_SetGrid;
	protected Label ballP_ParamSetLabel;
	protected ComboBox ballP_ParamSetCombobox;
	protected ComboBox ballP_ShowOptionComboBox;

	/// <summary>
	/// massInertiaPanel uses templateSpringPanel, the same type as sprStiffPanel, padSpringPanel,
	/// padp_SpringPanel, smInertiaPanel and smp_InertiaPanel. A change to that type reaches inertia
	/// and stiffness inputs alike.
	/// </summary>
	protected templateEditPanel MassPanel;
	protected TableLayoutPanel massGrid;
	protected MyTextBox massTextBoxLabel;
	protected CheckBox massCheckBoxLabel;
	protected templateSpringPanel massInertiaPanel;
	protected TableLayoutPanel massTableLayoutPanel3;
	protected templateTextboxField massValueTextBoxField;
	protected templateSelectSingleNodeId massExistingNodeNumSelection;

	protected templateEditPanel SpringPanel;

	protected templateEditPanel CoincidentNodePanel;

	/// <summary>
	/// The spr fields after SuspMassPanel are two templateSelectSingleNodeId node pickers, a
	/// templateSpringPanel for stiffness, and a label text box with its CheckBox.
	/// </summary>
	protected templateEditPanel SuspMassPanel;
	protected TableLayoutPanel sprGrid;
	protected MyTextBox sprTextBoxLabel;
	protected templateSelectSingleNodeId sprNode1Panel;
	protected templateSelectSingleNodeId sprNode2Panel;
	protected templateSpringPanel sprStiffPanel;
	protected CheckBox sprCheckBoxLabel;

	/// <summary>
	/// Only the pad block has padPosPanel and padNodeNumPanel; the padp_ block further down repeats
	/// every other pad control under the padp_ prefix. Edits to shared parts such as the Ccurve
	/// grid, circle group, suspension or flange therefore usually need to be made twice.
	/// </summary>
	protected templateEditPanel PadPanel;
	protected templateCoordSelection padPosPanel;
	protected templateTextboxField padNodeNumPanel;
	protected TableLayoutPanel padRequiredParamsPanel;
	protected templateSelectNodeList padNcurvePanel;
	protected templateSelectNodeList padNlistPanel;
	protected ComboBox padRequiredParamsComboBox;
	protected TableLayoutPanel padCcurveGrid2;
	protected TableLayoutPanel padCcurveTableLayoutPanel;	
	protected ButtonSelectionTemplate padCcurveBtnN3;
	protected ButtonSelectionTemplate padCcurveBtnN2;
	protected ButtonSelectionTemplate padCcurveBtnN1;
	protected MyDataGridView padCcurveDatagridView;
	protected DataGridViewTextBoxColumn padXValue;
	protected DataGridViewTextBoxColumn padYValue;
	protected DataGridViewTextBoxColumn padZValue;
	protected TableLayoutPanel padCircleTableLayoutPanel;
	protected Label padCirclelabel1;
	protected Label padCircleLabel3;
	protected Label padCircleLabel2;
	protected MyTextBox padCircleTextBoxRadius;
	protected ButtonSelectionTemplate padCircleRadiusBtnN3;
	protected ButtonSelectionTemplate padCircleRadiusBtnN2;
	protected Panel padCirclePanel3;
	protected templateCoordSelection padCircleNormalSelection;
	protected templateCoordSelection padCirclePointSelection;
	protected ComboBox padNodeSetComboBox;
	protected Label padNodeSetLabel;	
	protected TableLayoutPanel padOptionalParamsGrid;
	protected CheckedListBox padCheckedListBox;
	protected Label padOptionalParamsDevider;
	protected Label padOptinalParamsLabel;
	protected MyGroupbox padSuspPanel;
	protected TableLayoutPanel padSuspTableLayoutPanel;
	protected templateTextboxField padRegTolPanel;
	protected templateTextboxField padOoptolPanel;
	protected Panel padWeightPanel;
	/// <summary>
	/// The two weight radio buttons are declared in reverse order (2 before 1), and they are
	/// exclusive only within a shared parent container.
	/// </summary>
	protected RadioButton padWeightRadioButton2;
	protected RadioButton padWeightRadioButton1;
	protected MyLabel padWeightLabel;
	protected MyLabel padSuspLabelKx;
	protected MyLabel padSuspLabelKy;
	protected MyLabel padSuspLabelKz;
	/// <summary>
	/// Pad suspension stiffness has three translational boxes (Kx, Ky, Kz). The pin, pinp_ and ccd
	/// stiffness groups declare six, adding Krx, Kry and Krz.
	/// </summary>
	protected MyTextBox padSuspTextboxKx;
	protected MyTextBox padSuspTextboxKy;
	protected MyTextBox padSuspTextboxKz;
	protected templateCoordSelection padNormalDirectionPanel;
	protected TableLayoutPanel padSetNameGrid;
	protected Label padSetNameLabel;
	protected ComboBox padSetNameCombobox;
	protected templateTextboxField padLabelStringPanel;
	protected MyGroupbox padFlangePanel;
	protected TableLayoutPanel padFlageTableLayoutPanel;
	protected MyLabel padFlangeLabel2;
	protected MyLabel padFlangeLabel3;
	protected MyTextBox padFlangetextBoxInnerDist;
	protected MyTextBox padFlangetextBoxOuterDist;
	protected templateAsetPanel padAsetsPanel;
	protected templateSpringPanel padSpringPanel;
	protected TableLayoutPanel padTableLayoutPanel;
	protected ComboBox padShowOptionComboBox;
	
	protected Label padp_NodeSetLabel;	
	protected TableLayoutPanel padp_RequiredParamsPanel;
	protected templateSelectNodeList padp_NcurvePanel;
	protected templateSelectNodeList padp_NlistPanel;
	protected ComboBox padp_RequiredParamsComboBox;
	protected TableLayoutPanel padp_CcurveGrid2;
	protected TableLayoutPanel padp_CcurveTableLayoutPanel;	
	protected ButtonSelectionTemplate padp_CcurveBtnN3;
	protected ButtonSelectionTemplate padp_CcurveBtnN2;
	protected ButtonSelectionTemplate padp_CcurveBtnN1;
	protected MyDataGridView padp_CcurveDatagridView;
	protected DataGridViewTextBoxColumn padp_XValue;
	protected DataGridViewTextBoxColumn padp_YValue;
	protected DataGridViewTextBoxColumn padp_ZValue;
	protected TableLayoutPanel padp_CircleTableLayoutPanel;
	protected Label padp_Circlelabel1;
	protected Label padp_CircleLabel3;
	protected Label padp_CircleLabel2;
	protected MyTextBox padp_CircleTextBoxRadius;
	protected ButtonSelectionTemplate padp_CircleRadiusBtnN3;
	protected ButtonSelectionTemplate padp_CircleRadiusBtnN2;
	protected Panel padp_CirclePanel3;
	protected templateCoordSelection padp_CircleNormalSelection;
	protected templateCoordSelection padp_CirclePointSelection;
	protected ComboBox padp_NodeSetComboBox;
	protected TableLayoutPanel padp_OptionalParamsGrid;
	protected CheckedListBox padp_CheckedListBox;
	protected Label padp_OptionalParamsDevider;
	protected Label padp_OptinalParamsLabel;
	protected MyGroupbox padp_SuspPanel;
	protected TableLayoutPanel padp_SuspTableLayoutPanel;
	protected templateTextboxField padp_RegTolPanel;
	protected templateTextboxField padp_OoptolPanel;
	protected Panel padp_WeightPanel;
	protected RadioButton padp_WeightRadioButton2;
	protected RadioButton padp_WeightRadioButton1;
	protected MyLabel padp_WeightLabel;
	protected MyLabel padp_SuspLabelKx;
	protected MyLabel padp_SuspLabelKy;
	protected MyLabel padp_SuspLabelKz;
	protected MyTextBox padp_SuspTextboxKx;
	protected MyTextBox padp_SuspTextboxKy;
	protected MyTextBox padp_SuspTextboxKz;
	protected templateCoordSelection padp_NormalDirectionPanel;
	protected TableLayoutPanel padp_SetNameGrid;
	protected Label padp_SetNameLabel;
	protected ComboBox padp_SetNameCombobox;
	protected templateTextboxField padp_LabelStringPanel;
	protected MyGroupbox padp_FlangePanel;
	/// <summary>
	/// padp_FlageTableLayoutPanel has no access modifier, so it defaults to private. Unlike
	/// padFlageTableLayoutPanel, derived classes cannot reach it.
	/// </summary>
	TableLayoutPanel padp_FlageTableLayoutPanel;
	protected MyLabel padp_FlangeLabel2;
	protected MyLabel padp_FlangeLabel3;
	protected MyTextBox padp_FlangetextBoxInnerDist;
	protected MyTextBox padp_FlangetextBoxOuterDist;
	protected templateAsetPanel padp_AsetsPanel;
	protected templateSpringPanel padp_SpringPanel;
	protected TableLayoutPanel padp_TableLayoutPanel;
	protected ComboBox padp_ShowOptionComboBox;


	/// <summary>
	/// Most pin fields mirror pinp_ by name. pinBoundsButtonN2 and pinBoundsButtonN2_2 are plain
	/// Buttons and the bounds text boxes are plain TextBoxes, so code written against the MyTextBox
	/// and ButtonSelectionTemplate members of pinp_ must allow for these base types here.
	/// </summary>
	protected templateEditPanel PinPanel;
	protected TableLayoutPanel pinTableLayoutPanel;
	protected		TableLayoutPanel pinOptionalParamsGrid;
	protected templateCoordSelection pinPosPanel;
	protected GroupBox pinBoundsGroupbox;
	protected TableLayoutPanel pinBoundsTableLayoutPanel;
	protected Button pinBoundsButtonN2;
	protected Button pinBoundsButtonN2_2;
	protected		Label pinBoundsLabel1;
	protected		Label pinBoundsLabel2;
	protected		Label pinBoundsLabel3;
	protected		TextBox pinBoundsTextbox1;
	protected		TextBox pinBoundsTextbox2;
	protected templateTextboxField pinTolerancePanel;
	/// <summary>
	/// pinExportSurfPanel exists only in the pin block; pinp_ has no counterpart.
	/// </summary>
	protected templateTextboxField pinExportSurfPanel;
	protected Panel pinBeamRadPanel;
	protected TableLayoutPanel pinBeamRadTableLayoutPanel;
	protected ButtonSelectionTemplate pinBeamRadBtnN3;
	protected ButtonSelectionTemplate pinBeamRadBtnN2;
	protected MyTextBox pinBeamRadtextBox;
	protected Label pinBeamRadLabel;
	protected MyGroupbox pinBeamMatPanel;
	protected TableLayoutPanel pinBeamMatTableLayoutPanel;
	protected MyLabel pinLabelRho;
	protected MyLabel pinLabelNu;
	protected MyLabel pinLabelE;
	protected MyTextBox pinTextBoxE;
	protected MyTextBox pinTextBoxNu;
	protected MyTextBox pinTextBoxRho;
	protected Panel pinLengthPanel;
	protected TableLayoutPanel pinLengthTableLayoutPanel;
	protected ButtonSelectionTemplate pinLengthBtnN3;
	protected ButtonSelectionTemplate pinLengthBtnN2;
	protected MyTextBox pinLengthtextBox;
	protected Label pinLengthLabel;
	protected Panel pinLengthMatPanel;
	protected TableLayoutPanel pinLengthMatTableLayoutPanel;
	protected Label pinLengthMatLabel;
	protected MyGroupbox pinSpringPanel;
	protected MyLabel pinSpringLabelKrz;
	protected MyLabel pinSpringLabelKry;
	protected MyLabel pinSpringLabelKrx;
	protected MyLabel pinSpringLabelKz;
	protected MyLabel pinSpringLabelKy;
	protected MyLabel pinSpringLabelKx;
	protected MyTextBox pinSpringTextboxKx;
	protected MyTextBox pinSpringTextboxKy;
	protected MyTextBox pinSpringTextboxKz;
	protected MyTextBox pinSpringTextboxKrx;
	protected MyTextBox pinSpringTextboxKry;
	protected MyTextBox pinSpringTextboxKrz;
	protected templateTextboxField pinLabelStringPanel;
	protected templateAsetPanel pinAsetPanel;
	protected templateAsetPanel pinClasetPanel;
	protected templateTextboxField pinMinimumPanel;
	protected TableLayoutPanel pinParamSetNameGrid;
	protected Label pinParamSetNameLabel;
	protected ComboBox pinParamSetNameCombobox;	
	protected MyGroupbox pinAngBoundsGroupbox;
	protected TableLayoutPanel pinAngBoundsGrid;
	protected ButtonSelectionTemplate pinAngBoundNegButtonN3;
	protected ButtonSelectionTemplate pinAngBoundPosButtonN3;
	protected MyTextBox pinTextBoxNegBound;
	protected MyTextBox pinTextBoxPosBound;
	protected templateCoordSelection pinAngBoundsVector;
	protected Label pinAngBoundsLabel4;
	protected Label pinAngBoundsLabel3;
	protected Label pinAngBoundsLabel2;
	protected MyGroupbox pinEndNodesPanel;
	protected TableLayoutPanel pinEndNodesTableLayoutPanel;
	protected Label pinEndNodesLabel2;
	protected Label pinEndNodesLabel3;
	protected MyTextBox pinEndNodesTextboxN1;
	protected MyTextBox pinEndNodesTextboxN2;
	protected MyGroupbox pinRadiusGroupBox;
	protected TableLayoutPanel pinRadiusGrid;
	protected TableLayoutPanel pinRadiusGrid2;
	protected RadioButton pinRadiusRadioButton1;
	protected RadioButton pinRadiusRadioButton2;

	protected TableLayoutPanel pinRadiusGrid3;
	protected TableLayoutPanel pinConstRadGrid;
	protected Label pinRadiusValueLabel;
	protected MyTextBox pinConstRadiusValueTextbox;
	protected ButtonSelectionTemplate pinConstRadiusValueButtonN2;
	protected ButtonSelectionTemplate pinConstRadiusValueButtonN3;

	protected TableLayoutPanel pinRadiusCurveTableLayoutPanel;
	protected TableLayoutPanel pinRadiusGrid4;

	protected TableLayoutPanel pinRadius3BtnGrid;
	protected ButtonSelectionTemplate pinRadiusCurveButtonN1;
	protected ButtonSelectionTemplate pinRadiusCurveButtonN2;
	protected ButtonSelectionTemplate pinRadiusCurveButtonN3;
	protected TableLayoutPanel pinRadius2BtnGrid;
	protected ButtonSelectionTemplate pinRadiusCurveButtonRVN2;
	protected ButtonSelectionTemplate pinRadiusCurveButtonRVN3;

	protected MyDataGridView pinDataGridView1;
	protected DataGridViewTextBoxColumn pinX_Value;
	protected DataGridViewTextBoxColumn pinY_Value;
	protected DataGridViewTextBoxColumn pinZ_Value;
	protected DataGridViewTextBoxColumn pinRadiusValue;

	protected templateCoordSelection pinReferencePanel;
	protected templateCoordSelection pinAxisPanel;
	protected Panel pinOptionalParamsPanel;
	protected CheckedListBox pinCheckedListBox;
	protected TableLayoutPanel pinOptParamsTblLayoutPanel;
	protected Label pinLabel13;
	protected Label pinLabel13Devider;
	/// <summary>
	/// pinCenterNodePanel likewise exists only in the pin block.
	/// </summary>
	protected templateTextboxField pinCenterNodePanel;
	protected templateTextboxField pinZeroValuePanel;
	protected TableLayoutPanel pinSpringTableLayoutPanel;
	protected ComboBox pinShowOptionComboBox;
	
	/// <summary>
	/// The sm block has a node id, a position, a mass and a mounts list as required inputs, plus
	/// four optional CheckBoxes: Rbe3, Aset, LabelString and ParamSet. The smp_ block below repeats
	/// everything except smNodeIdPanel and smPosPanel.
	/// </summary>
	protected TableLayoutPanel smTableLayoutPanel;
	protected templateTextboxField smNodeIdPanel;
	protected templateCoordSelection smPosPanel;
	protected templateTextboxField smMassPanel;
	protected templateSelectNodeList smMountsPanel;
	protected TableLayoutPanel smTableLayoutPanelOpParams;
	protected Label smOptParamLabel;
	protected Label smOptParamDevider;
	protected CheckBox smCheckboxRbe3;
	protected CheckBox smCheckboxAset;
	protected CheckBox smCheckBoxLabelString;
	protected CheckBox smCheckBoxParamSet;
	protected TableLayoutPanel smTableLayoutPanelReqParams;
	protected Label smReqParamLabel;
	protected Label smReqParamsDevider;
	protected templateSpringPanel smInertiaPanel;
	protected templateAsetPanel smAsetPanel;
	protected MyTextBox smTextboxLabelString;
	/// <summary>
	/// smTextboxParamSet is a ComboBox, as is smp_TextboxParamSet, so code must use the ComboBox
	/// members (Text, SelectedItem, Items) on them.
	/// </summary>
	protected ComboBox smTextboxParamSet;
	protected TableLayoutPanel smp_TableLayoutPanel;
	protected		templateTextboxField smp_MassPanel;
	protected templateSelectNodeList smp_MountsPanel;
	protected TableLayoutPanel smp_TableLayoutPanelOpParams;
	protected Label smp_OptParamLabel;
	protected Label smp_OptParamDevider;
	protected CheckBox smp_CheckboxRbe3;
	protected CheckBox smp_CheckboxAset;
	protected CheckBox smp_CheckBoxLabelString;
	protected CheckBox smp_CheckBoxParamSet;
	protected TableLayoutPanel smp_TableLayoutPanelReqParams;
	protected Label smp_ReqParamLabel;
	protected Label smp_ReqParamsDevider;
	protected templateSpringPanel smp_InertiaPanel;
	protected templateAsetPanel smp_AsetPanel;
	protected MyTextBox smp_TextboxLabelString;
	protected ComboBox smp_TextboxParamSet;
	/// <summary>
	/// In the ccd block the two node inputs differ in type: ccdNode1Panel is a
	/// templateSelectSingleNodeId and ccdNode2Panel a templateTextboxField. Its six stiffness
	/// labels and boxes are declared in mixed order, so pair them by suffix.
	/// </summary>
	protected TableLayoutPanel ccdTableLayoutPanel1;
	protected CheckBox ccdCheckBoxLabel;
	protected CheckBox ccdCheckBoxAset;
	protected TableLayoutPanel ccdTableLayoutPanelOpParams;
	protected Label ccdOptParamLabel;
	protected Label ccdOptParamDevider;
	protected Label ccdNodesLabel;
	protected CheckBox ccdCheckBoxStiff;
	protected CheckBox ccdCheckBoxConstrain;
	protected templateAsetPanel ccdConstrainPanel;
	protected templateAsetPanel ccdAsetPanel;
	protected MyTextBox ccdtextBoxLabel;
	protected TableLayoutPanel ccdSpringPanel;
	protected MyLabel ccdLabelKz;
	protected MyLabel ccdLabelKy;
	protected MyLabel ccdLabelKry;
	protected MyLabel ccdLabelKrz;
	protected MyTextBox ccdTextboxKx;
	protected MyTextBox ccdTextboxKy;
	protected MyTextBox ccdTextboxKrx;
	protected MyLabel ccdLabelKrx;
	protected MyLabel ccdLabelKx;
	protected MyTextBox ccdTextboxKry;
	protected MyTextBox ccdTextboxKrz;
	protected MyTextBox ccdTextboxKz;
	protected templateTextboxField ccdNode2Panel;
	protected templateSelectSingleNodeId ccdNode1Panel;
	/// <summary>
	/// A single ToolTip can serve every control, because it stores a separate text per control
	/// through SetToolTip.
	/// </summary>
	protected System.Windows.Forms.ToolTip toolTip1;
 	/// <summary>
 	/// components is the IContainer that non-visual components such as ToolTip and Timer can be
 	/// constructed with. Disposing the container disposes every component added to it.
 	/// </summary>
 	protected IContainer components;

    /// <summary>
    /// fbFeatContextMenu groups feature commands: duplicate, delete, rename, edit and create,
    /// import and export, single and all activation plus swap, and display. It has two separators
    /// named for the activation and display groups. The deactivate-all item's field is
    /// fbToolStripMenuItem_DeavtiveAllFeatures.
    /// </summary>
    protected System.Windows.Forms.ContextMenuStrip fbFeatContextMenu;
		
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_Duplicate;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_Delete;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_Rename;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_Edit;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_Create;
	
	protected ToolStripMenuItem fbToolStripMenuItem_ImportFeature;

	protected ToolStripMenuItem fbToolStripMenuItem_ExportFeature;

		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_DeactiveFeature;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_ActiveFeature;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_DeavtiveAllFeatures;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_ActiveAllFeatures;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_SwapActiveAllFeatures;
		protected System.Windows.Forms.ToolStripMenuItem fbToolStripMenuItem_DisplayFeature;		

		protected System.Windows.Forms.ToolStripSeparator fbToolStripSeparatorActiveFeature;
		protected System.Windows.Forms.ToolStripSeparator fbToolStripSeparatorDisplayFeature;

		//ANALYSIS FEATURES-----
	protected System.Windows.Forms.ToolStripMenuItem pINToolStripMenuItem1;
		/// <summary>
		/// These 22 feature items, starting with pINToolStripMenuItem1, each have an a_ twin of the
		/// same base name after createToolStripMenuItem. The two sets match name for name, so
		/// adding or removing a feature item means editing both lists.
		/// </summary>
		protected System.Windows.Forms.ToolStripMenuItem pADToolStripMenuItem1;
		protected System.Windows.Forms.ToolStripMenuItem suspendedMassToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem coincidentNodeToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem springToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem massToolStripMenuItem2;
		protected ToolStripMenuItem ballToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem aSETToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem reserveToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem cleanToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem preBulkToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem bulkToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem suspendedMassParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem pinParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem padParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem ballParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem materialToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem beamPropsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem beamParamsToolStripMenuItem;	
	// template nodes

		protected System.Windows.Forms.ToolStripMenuItem padNodesToolStripMenuItem;
		protected ToolStripMenuItem userComToolStripMenuItem;

		protected System.Windows.Forms.ToolStripMenuItem beamToolStripMenuItem;

	/// <summary>
	/// In the model block, radio buttons form three groups: unit-load elements (shell, solid, all),
	/// program type (two buttons) and stress type (disp, force). Each group has its own
	/// TableLayoutPanel, and keeping them in separate containers stops a choice in one group from
	/// clearing another.
	/// </summary>
	protected templateEditPanel ModelPanel;
	protected TableLayoutPanel mdTableLayoutPanel;
	protected templateOpenFileField mdIrlFileName;
	protected templateOpenFileField mdLlpFileName;
	protected templateOpenFileField mdRapidOes1Name;
	protected templateTextboxField mdMaxOes1Size;
	protected templateOpenFileField mdulDofFile;
	protected templateTextboxField mdNastranVersion;
	protected TableLayoutPanel mdUnitLoadElemsPanel;
	protected RadioButton mdULEPRadioBtnShell;
	protected RadioButton mdULEPRadioBtnSolid;
	protected RadioButton mdULEPRadioBtnAll;
	protected Label mdULEPLabel;
	protected TableLayoutPanel mdOptionalParamsGrid;
	protected	Label mdOptionalParamsLabel;
	protected Label mdLabelDevider;
	protected CheckedListBox mdCheckedListBox;
	protected templateOpenFileField mdNastranFileName;
	/// <summary>
	/// label33, button3, button5, textBox6, label36 and the modelFileNameTextBox near them carry no
	/// md prefix. Only their types and their place in this block identify them.
	/// </summary>
	protected Label label33;
	protected MyTextBox modelFileNameTextBox;
	protected Button button3;
	protected TableLayoutPanel mdProgramTypePanel;
	protected RadioButton mdRadioButtonHm;
	protected RadioButton mdRadioButtonIdeas;
	protected ComboBox mdShowOptionComboBox;
	protected	MyLabel mdLabel37;
	protected Button button5;
	protected MyTextBox textBox6;
	protected Label label36;
	protected templateOpenFileField mdOutputModeNamePanel;
	protected		TableLayoutPanel mdGridFeaModel;
	protected MyLabel mdLabelFeaModel;
	protected MyTextBox mdTextBoxFeaModel;
	protected Button mdButtonImportFeaModel;
	protected MyGroupbox mdReservePanel;
	protected TableLayoutPanel mdReserveGrid;
	protected templateTextboxField reserveNode1;
	protected templateTextboxField reserveNode2;
	protected templateTextboxField mdElemSetPanel;
	protected templateTextboxField mdNodeSetPanel;
	protected templateTextboxField mdMinFreqPanel;
	protected templateTextboxField mdMaxFreqPanel;
	protected TableLayoutPanel mdSupportsPanel;
	protected MyGroupbox mdSupportsGroupbox;
	protected ButtonSelectionTemplate mdSupportsNode1;
	/// <summary>
	/// The supports grid declares two columns whose fields are named Node1 and DOF with no prefix.
	/// Node1 here is a DataGridViewTextBoxColumn, not a node value, and mdSupportsNode1 is the
	/// single pick button beside it.
	/// </summary>
	protected MyDataGridView mdSupportsDatagridView;
	protected DataGridViewTextBoxColumn Node1;
	protected DataGridViewTextBoxColumn DOF;

	protected TableLayoutPanel mdStressTypePanel;
	protected RadioButton  mdRadioButtonDisp;
	protected RadioButton mdRadioButtonForce;
	protected Label mdLabel45;
	/// <summary>
	/// The model block holds separate templateOpenFileField panels for the animation, cut, rec, fb3
	/// and oes1 files, plus the file fields above it.
	/// </summary>
	protected templateOpenFileField mdOpenAnimationFilePanel;
	protected templateOpenFileField mdOpenCutFilePanel;
	protected templateOpenFileField mdOpenRecFilePanel;
	protected templateOpenFileField mdOpenfb3FilePanel;
	protected Label label41;
	/// <summary>
	/// A LinkLabel only raises LinkClicked; it navigates nowhere by itself, so whatever linkLabel2
	/// opens has to be done by its handler.
	/// </summary>
	protected SplitContainer splitContainer3;
	protected Panel helpTitlePanel;
	protected LinkLabel linkLabel2;
	protected templateOpenFileField mdOpenOes1FilePanel;
	/// <summary>
	/// The cutting-plane block has visibility checkboxes (bounding box, plane, handle), a
	/// cross-section color checkbox with its button, a transparency checkbox with a TrackBar,
	/// reverse-side and active controls, a node pick button and an options combo.
	/// </summary>
	protected TableLayoutPanel cuttingPlaneTableLayoutPanel;
	protected templateEditPanel cuttingPlanePanel;
	protected GroupBox groupBoxVisibility;
	protected CheckBox checkBoxBoundingBox;
	protected CheckBox checkBoxPlane;
	protected CheckBox checkBoxHandle;

	protected CheckBox checkBoxCrossSectionColor;
	protected Button buttonCrossSectionColor;
	
	protected CheckBox checkBoxTransparentOtherHalf;
	/// <summary>
	/// TrackBar.Value is an int from Minimum to Maximum, 0 to 10 by default, so code that turns it
	/// into an opacity must scale it; for example, 5 over a maximum of 10 gives 0.5.
	/// </summary>
	protected TrackBar trackBarTransparentOtherHalf;
	protected Button buttonReverseSide;
	protected CheckBox checkBoxActive;
	protected ButtonSelectionTemplate selectNodeCuttingPlaneButton;
	protected ComboBox comboboxCuttingPlaneOptions;
	protected Label labelCuttingPlaneOptions;
	/// <summary>
	/// statusStrip1, toolStrip1 and menuStrip1 are public, unlike the menu items declared under
	/// them, which stay protected.
	/// </summary>
	public StatusStrip statusStrip1;
	public ToolStrip toolStrip1;
    public MenuStrip menuStrip1;
		protected System.Windows.Forms.ToolStripMenuItem newSessionMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem openSessionMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem saveSessionMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem saveAsSessionMenuItem;
		protected System.Windows.Forms.ToolStripSeparator sessionToolStripSeparator;

		protected System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem saveFbprepInfoItem;
		protected System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem saveProcessedModelItem;

		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparatorSaveItem;

		protected System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		/// <summary>
		/// status1 is public so other classes can set status text. ToolStripStatusLabel is a
		/// ToolStripItem, not a Control, so it has no Invoke of its own, and a worker thread must
		/// marshal updates through a control such as statusStrip1.
		/// </summary>
		public   ToolStripStatusLabel status1;
		/// <summary>
		/// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. A long
		/// Tick handler freezes the form and delays the next tick instead of overlapping it.
		/// </summary>
		public System.Windows.Forms.Timer timer2;

		/// <summary>
		/// The session and save buttons here parallel the File-menu session and save items above,
		/// as separate ToolStripButton fields, so an enable or visibility change to one does not
		/// reach its twin by itself.
		/// </summary>
		protected System.Windows.Forms.ToolStripButton toolStripButtonNewSession;
		protected System.Windows.Forms.ToolStripButton toolStripButtonOpenSession;
		protected System.Windows.Forms.ToolStripButton toolStripButtonSaveSession;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparatorSession;
		protected System.Windows.Forms.ToolStripButton saveFbprepInfoButton;
		protected System.Windows.Forms.ToolStripButton saveProcessedModelButton;
		protected System.Windows.Forms.ToolStripButton toolStripButtonImportModel;
		protected System.Windows.Forms.ToolStripButton toolStripButtonImportFeature;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparatorSaveModel;

		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparatorFbprep1;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparatorFbprep2;

		protected System.Windows.Forms.ToolStripButton toolStripButtonFitView;
		protected System.Windows.Forms.ToolStripButton toolStripButtonZoomIn;
		protected System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;

		/// <summary>
		/// The two split buttons hold six axis entries each, typed ToolStripMenuItem, the item kind
		/// a split button's drop-down list holds. Their names match the View-menu fit and rotate
		/// items.
		/// </summary>
		protected System.Windows.Forms.ToolStripSplitButton toolStripButtonComboRotation;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonRotatePosX;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonRotatePosY;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonRotatePosZ;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonRotateNegX;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonRotateNegY;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonRotateNegZ;

		protected System.Windows.Forms.ToolStripButton toolStripButtonSnapOrientation;

		protected System.Windows.Forms.ToolStripSplitButton toolStripButtonComboFitView;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonFitPosX;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonFitPosY;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonFitPosZ;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonFitNegX;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonFitNegY;
		protected System.Windows.Forms.ToolStripMenuItem toolStripButtonFitNegZ;

	
	
	protected System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		protected System.Windows.Forms.ToolStripSeparator toolStripSeparatorEditSetting;
		protected System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;

		/// <summary>
		/// createToolStripMenuItem is followed by the 22 a_ feature items, which match the
		/// unprefixed feature items above name for name.
		/// </summary>
		protected System.Windows.Forms.ToolStripMenuItem createToolStripMenuItem;

		protected System.Windows.Forms.ToolStripMenuItem a_pINToolStripMenuItem1;
		protected System.Windows.Forms.ToolStripMenuItem a_pADToolStripMenuItem1;
		protected System.Windows.Forms.ToolStripMenuItem a_suspendedMassToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_coincidentNodeToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_springToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_massToolStripMenuItem2;
		protected System.Windows.Forms.ToolStripMenuItem a_ballToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_aSETToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_reserveToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_cleanToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_preBulkToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_bulkToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_suspendedMassParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_pinParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_padParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_ballParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_materialToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_beamPropsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_beamParamsToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_padNodesToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_userComToolStripMenuItem;
		protected System.Windows.Forms.ToolStripMenuItem a_beamToolStripMenuItem;



		protected ToolStripMenuItem helpToolStripMenuItem;
		protected ToolStripMenuItem documentToolStripMenuItem;
		protected ToolStripMenuItem aboutToolStripMenuItem;
		protected ToolStripMenuItem contextToolStripMenuItem;

		/// <summary>
		/// The registration, key and license items sit under the help menu fields as plain
		/// protected ToolStripMenuItems.
		/// </summary>
		protected ToolStripMenuItem registerProductToolStripMenuItem;
		protected ToolStripMenuItem activeKeyToolStripMenuItem;
		protected ToolStripMenuItem checkoutLicenseToolStripMenuItem;

		/// <summary>
		/// Both split containers are public, so other classes can move their splitters or add to
		/// their panels.
		/// </summary>
		public SplitContainer splitContainer1;
		public SplitContainer splitContainer2;
		// graphics

		public System.Windows.Forms.Panel openglPanel;
		/// <summary>
		/// node_context_menu's display items (faces_and_lines, lines_only, faces_only,
		/// feature_lines_and_faces) are plain ToolStripMenuItems. ToolStripMenuItem has no built-in
		/// radio grouping, so keeping only one of them checked takes explicit code.
		/// </summary>
		protected ContextMenuStrip node_context_menu;
		protected ToolStripMenuItem faces_and_lines;
		protected ToolStripMenuItem showComponent;
		protected ToolStripMenuItem hideComponent;
		protected ToolStripMenuItem lines_only;
		protected ToolStripMenuItem faces_only;
		protected ToolStripMenuItem feature_lines_and_faces;
		protected ToolStripMenuItem transparent;
		protected ToolStripMenuItem changeColor;
		protected ToolStripMenuItem deleteToolStripMenuItem;
		/// <summary>
		/// ProgressBar.Value must stay between Minimum and Maximum (0 and 100 by default), or
		/// setting it throws ArgumentOutOfRangeException, so a computed figure such as 101 has to
		/// be clamped before it is assigned.
		/// </summary>
		protected templateEditPanel runPanel;
		protected System.Windows.Forms.TableLayoutPanel runMainGrid;
		protected System.Windows.Forms.TableLayoutPanel runGrid1;
		protected System.Windows.Forms.ProgressBar runProgressBar;
		protected System.Windows.Forms.Label runLabel1;
		protected System.Windows.Forms.Label runLabelTimer;
		protected System.Windows.Forms.TextBox runTextBox;	
		/// <summary>
		/// The pick button now armed for node picking (null when none) and the last one armed, which
		/// the R key clicks again. They are public and null until a pick button is first armed.
		/// </summary>
		public Button recentButtonClicked;
	public Button lastButtonSelected;
	/// <summary>
	/// currentEditPanel holds a reference, not a copy: changes made through it reach whichever of
	/// the twenty-five panels it points to. A reference comparison with a panel field tells which
	/// one is current, and it is null until first set.
	/// </summary>
	public templateEditPanel currentEditPanel;
	/// <summary>
	/// Four public Windows Forms timers. Each raises Tick on the UI thread only between Start and
	/// Stop, so a handler can touch controls directly but blocks the form while it runs.
	/// </summary>
	public System.Windows.Forms.Timer timer1;
    public System.Windows.Forms.Timer floatingLicenseTimer;
    public System.Windows.Forms.Timer closeProgramTimer;
	/// <summary>
	/// BackgroundWorker runs DoWork on a thread-pool thread, which must not touch any control
	/// above. ProgressChanged and RunWorkerCompleted return to the UI thread when RunWorkerAsync
	/// was called from it. ReportProgress throws unless WorkerReportsProgress is true, and
	/// RunWorkerAsync throws while IsBusy.
	/// </summary>
	public BackgroundWorker analysisBGWorker;
	public BackgroundWorker loggingBGWorker;
	/// <summary>
	/// Both flags start false by their initializers. Being protected, they are shared state for
	/// basicGui and derived classes and hold false until some code sets them.
	/// </summary>
	protected bool isBreak = false;
	protected bool isCloneCoordinate = false;
};
