#region Imports
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
#endregion

public partial class basicGui : Form
{
    /// <summary>
    /// Builds the form by running InitializeComponent. If that throws partway through, the form is
    /// disposed before the same exception reaches the caller, so handles and components already
    /// created are released rather than left inside an object nobody holds.
    /// </summary>
    public basicGui() {
        try {
        InitializeComponent();
        } catch {
            // base.Dispose(true) is a non-virtual call into Form's own Dispose(bool), so an
            // override of Dispose(bool) in this class does not run on this path. The true argument
            // asks for managed resources to be released as well as unmanaged ones.
            base.Dispose(true);
            // A bare throw rethrows the caught exception with its stack trace intact, so the
            // failure point inside InitializeComponent stays visible to whoever catches it.
            throw;
        }
    }

    /// <summary>
    /// Releases the components container, and through it every component that was added to it.
    /// </summary>
    private void DisposeComponents() {
        // The container is null when nothing has assigned it, for example if InitializeComponent
        // threw before creating it. Skipping the call in that case avoids a NullReferenceException
        // during teardown.
        if (components != null) {
            components.Dispose();
        }
    }

    /// <summary>
    /// Every method from here to the end of the class has an empty body, so calling one on a plain
    /// basicGui does nothing; behaviour comes only from an override in a derived class. DoWork runs
    /// on a thread-pool thread, so an override must not touch controls directly and should hand its
    /// result back through e.Result.
    /// </summary>
    protected virtual void loggingBGWorker_DoWork(object sender, DoWorkEventArgs e) { }
    /// <summary>
    /// When the worker was started from the UI thread, RunWorkerCompleted is raised back on that
    /// thread, which makes it the place to update controls. If DoWork threw, e.Error holds the
    /// exception, and reading e.Result in that case throws instead of returning a value.
    /// </summary>
    protected virtual void loggingBGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) { }
    /// <summary>
    /// An override can set e.Cancel to true to keep the form open. The empty body leaves Cancel
    /// unchanged, so closing goes ahead unless something else has already cancelled it.
    /// </summary>
    protected virtual void onFormClosing(object sender, FormClosingEventArgs e) { }
    protected virtual void OnSaveProcessedModel(object sender, EventArgs e) { }
    protected virtual void toolStripButton6_Click(object sender, EventArgs e) { }
    protected virtual void OnSelectSpecifyFps(object sender, EventArgs e) { }
    protected virtual void OnFormLoad(object sender, EventArgs e) { }
    /// <summary>
    /// The Graphics object in PaintEventArgs is only valid during this call. An override should
    /// draw through e.Graphics here and not store the object for later use.
    /// </summary>
    protected virtual void onOpenGLPanelPaint(object sender, PaintEventArgs e) { }
    /// <summary>
    /// New, open, save and save-as are separate hooks, and save-as is not routed through save here.
    /// An override that shares logic between them must call the shared code itself.
    /// </summary>
    protected virtual void OnNewSession(object sender, EventArgs e) { }
    protected virtual void OnOpenSession(object sender, EventArgs e) { }
    protected virtual void OnSaveSession(object sender, EventArgs e) { }
    protected virtual void OnSaveAsSession(object sender, EventArgs e) { }
    protected virtual void OnImportModels(object sender, EventArgs e) { }
    protected virtual void FormResize(object sender, EventArgs e) { }
    /// <summary>
    /// The mouse handlers receive coordinates in the client space of the control that raised the
    /// event. An override attached to several controls must allow for whose space e.X and e.Y
    /// belong to.
    /// </summary>
    protected virtual void mainMouseMove(object sender, MouseEventArgs e) { }
    protected virtual void openglPanel_MouseWheel(object sender, MouseEventArgs e) { }
    protected virtual void openglPanel_MouseEnter(object sender, EventArgs e) { }
    /// <summary>
    /// If attached to Form.ResizeBegin and Form.ResizeEnd, this pair brackets a user's drag of the
    /// window edge. An override can then put costly relayout off until the drag ends, rather than
    /// repeating it on every FormResize call.
    /// </summary>
    protected virtual void resize_end(object sender, EventArgs e) { }
    protected virtual void resize_begin(object sender, EventArgs e) { }
    protected virtual void openglPanel_MouseLeave(object sender, EventArgs e) { }
    protected virtual void openglPanel_MouseUp(object sender, MouseEventArgs e) { }
    protected virtual void mainMouseDown(object sender, MouseEventArgs e) { }
    protected virtual void mainMouseClick(object sender, MouseEventArgs e) { }
    protected virtual void OnFitToScreen(object sender, EventArgs e) { }
    /// <summary>
    /// The six fit handlers here and the three xyzInput handlers further down are the only public
    /// handlers; all the others are protected. Because they are public, code outside the class
    /// hierarchy can call them directly rather than only through a control event.
    /// </summary>
    public virtual void OnFitPosX(object sender, EventArgs e) { }
    public virtual void OnFitPosY(object sender, EventArgs e) { }
    public virtual void OnFitPosZ(object sender, EventArgs e) { }
    public virtual void OnFitNegX(object sender, EventArgs e) { }
    public virtual void OnFitNegY(object sender, EventArgs e) { }
    public virtual void OnFitNegZ(object sender, EventArgs e) { }
    protected virtual void OnSnapOrientation(object sender, EventArgs e) { }
    protected virtual void OnRotatePosX(object sender, EventArgs e) { }
    protected virtual void OnRotateNegX(object sender, EventArgs e) { }
    protected virtual void OnRotatePosY(object sender, EventArgs e) { }
    protected virtual void OnRotateNegY(object sender, EventArgs e) { }
    protected virtual void OnRotatePosZ(object sender, EventArgs e) { }
    protected virtual void OnRotateNegZ(object sender, EventArgs e) { }
    protected virtual void toggle_lighting(object sender, EventArgs e) { }
    /// <summary>
    /// SplitterEventArgs gives the splitter's new position in SplitX and SplitY. Layout that
    /// depends on the panel sizes can be recomputed from those values.
    /// </summary>
    protected virtual void splitter1_moved(object sender, SplitterEventArgs e) { }
    protected virtual void splitter2_moved(object sender, SplitterEventArgs e) { }
    protected virtual void all_faces_on(object sender, EventArgs e) { }
    protected virtual void all_faces_off(object sender, EventArgs e) { }
    protected virtual void all_edges_on(object sender, EventArgs e) { }
    protected virtual void all_edges_off(object sender, EventArgs e) { }
    protected virtual void toggle_line_smoothing(object sender, EventArgs e) { }
    protected virtual void OnDocumentToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void OnAboutToolStripMenuItem_Click(object sender, EventArgs e) { }
    /// <summary>
    /// These three take a sender as well as the event arguments, so they are overloads, not
    /// overrides, of Control.OnKeyDown, OnKeyUp and OnKeyPress. Overriding them leaves the form's
    /// built-in key processing alone. The form only sees a key before its focused child when
    /// KeyPreview is true.
    /// </summary>
    protected virtual void OnKeyDown(object sender, KeyEventArgs e) { }
    protected virtual void OnKeyUp(object sender, KeyEventArgs e) { }
    /// <summary>
    /// KeyPressEventArgs carries a character, not a key code. Setting e.Handled to true stops that
    /// character from reaching the control.
    /// </summary>
    protected virtual void OnKeyPressed(object sender, KeyPressEventArgs e) { }
    protected virtual void opengl_MouseDoubleClick(object sender, MouseEventArgs e) { }
    protected virtual void onFormMove(object sender, EventArgs e) { }
    protected virtual void FormVisibilityChanged(object sender, EventArgs e) { }
    protected virtual void Exit(object sender, EventArgs e) { }
    protected virtual void textBox1_TextChanged(object sender, EventArgs e) { }
    protected virtual void OnPinButtonClick(object sender, EventArgs e) { }
    protected virtual void OnZoomInButtonClick(object sender, EventArgs e) { }
    protected virtual void OnZoomOutButtonClick(object sender, EventArgs e) { }
    /// <summary>
    /// Unlike the handlers around it, rotate takes an angle and an axis index rather than event
    /// arguments, so it is invoked from code and cannot be attached to an event. The body here
    /// ignores both values.
    /// </summary>
    protected virtual void rotate(float angle, int axis) { }
    protected virtual void OnMassButtonClick(object sender, EventArgs e) { }
    protected virtual void Test_Click(object sender, EventArgs e) { }
    protected virtual void OnPinModeChange(object sender, EventArgs e) { }
    protected virtual void Cancel_basicGui_mode(object sender, EventArgs e) { }
    protected virtual void OnCreatePin(object sender, EventArgs e) { }
    /// <summary>
    /// TreeViewEventArgs.Action is TreeViewAction.Unknown when the check state was changed from
    /// code. An override can use that to tell a user's click from its own updates, and so avoid
    /// re-entering itself when it checks child nodes.
    /// </summary>
    protected virtual void treeViewChecked(object sender, TreeViewEventArgs e) { }
    /// <summary>
    /// In a label-edit event, e.Label is null when the user left the text unchanged or cancelled.
    /// Setting e.CancelEdit to true restores the old label.
    /// </summary>
    protected virtual void treeView1_NodeLabelEdit(object sender, NodeLabelEditEventArgs e) { }
    protected virtual void treeView1_AfterSelect(object sender, TreeViewEventArgs e) { }
    /// <summary>
    /// A right-click does not move the tree's SelectedNode. An override that drives a context menu
    /// should therefore act on e.Node, the node actually clicked.
    /// </summary>
    protected virtual void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) { }
    protected virtual void treeView1_MouseDoubleClick(object sender, MouseEventArgs e) { }
    protected virtual void faces_and_lines_func(object sender, EventArgs e) { }
    protected virtual void lines_only_func(object sender, EventArgs e) { }
    protected virtual void feature_lines_and_faces_func(object sender, EventArgs e) { }
    protected virtual void faces_only_func(object sender, EventArgs e) { }
    protected virtual void transparent_func(object sender, EventArgs e) { }
    protected virtual void change_Color(object sender, EventArgs e) { }
    protected virtual void deleteTreeviewItem(object sender, EventArgs e) { }
    protected virtual void toolStripButton9_Click(object sender, EventArgs e) { }
    protected virtual void toolStripButton12_Click(object sender, EventArgs e) { }
    protected virtual void expandAllToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void collapseAllToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void showToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void hideToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void renameToolStripMenuItem_Click(object sender, EventArgs e) { }
    /// <summary>
    /// This handler takes KeyEventArgs, which matches the KeyDown and KeyUp delegate. It sees
    /// e.KeyCode and modifiers rather than a typed character, unlike a handler for the KeyPress
    /// delegate, which takes KeyPressEventArgs.
    /// </summary>
    protected virtual void treeView1_KeyPress(object sender, KeyEventArgs e) { }
    protected virtual void isolateToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void displaytAllToostripButton_Click(object sender, EventArgs e) { }
    protected virtual void displayNoneToolstripButton_Click(object sender, EventArgs e) { }
    protected virtual void displayRevToolStripButton_Click(object sender, EventArgs e) { }
    protected virtual void toolStripButton_ShowFeatureName_Click(object sender, EventArgs e) { }
    protected virtual void toolStripButton_HideFeatureName_Click(object sender, EventArgs e) { }
    protected virtual void OnShowCuttingPlanePanel(object sender, EventArgs e) { }
    protected virtual void OnSelectComponent(object sender, EventArgs e) { }
    protected virtual void OnShowHideComponent(object sender, EventArgs e) { }
    protected virtual void OnIsolateComponent(object sender, EventArgs e) { }
    protected virtual void OnStatusTextChanged(object sender, EventArgs e) { }
    protected virtual void settingToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void useTextureToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void fbprepFeatToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void fbToolStripMenuItem_ImportFeatures_Click(object sender, EventArgs e) { }
    protected virtual void fbToolStripMenuItem_ExportFeatures_Click(object sender, EventArgs e) { }
    protected virtual void fbToolStripMenuItemDuplicate_Click(object sender, EventArgs e) { }
    protected virtual void fbToolStripMenuItemEdit_Click(object sender, EventArgs e) { }
    protected virtual void fbToolStripMenuItemDelete_Click(object sender, EventArgs e) { }
    protected virtual void fbToolStripMenuItemRename_Click(object sender, EventArgs e) { }
    protected virtual void OnActivateFeature(object sender, EventArgs e) { }
    protected virtual void OnDisplaySelectedFeature(object sender, EventArgs e) { }
    protected virtual void OnDeactivateFeature(object sender, EventArgs e) { }
    protected virtual void OnActivateAllFeatures(object sender, EventArgs e) { }
    protected virtual void OnDeactivateAllFeatures(object sender, EventArgs e) { }
    protected virtual void OnSwapActiveAllFeatures(object sender, EventArgs e) { }
    /// <summary>
    /// PreviewKeyDown is raised before KeyDown. Setting e.IsInputKey to true lets keys such as the
    /// arrows or Tab reach the control's KeyDown instead of moving focus away.
    /// </summary>
    protected virtual void openglPanel_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) { }
    /// <summary>
    /// ItemCheck is raised before the item's state changes. e.NewValue holds the state that is
    /// about to apply, while CheckedItems still reflects the old one, so an override that counts
    /// checked items must adjust by e.NewValue.
    /// </summary>
    protected virtual void pinCheckedListBox1_ItemCheck(object sender, ItemCheckEventArgs e) { }
    protected virtual void mdCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e) { }
    protected virtual void mdShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void pinShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void mdCheckedListBox_SelectedIndexChange(object sender, EventArgs e) { }
    protected virtual void pinCheckedListBox_SelectedIndexChange(object sender, EventArgs e) { }
    protected virtual void precCheckedListBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void precShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    /// <summary>
    /// These three helpers have no event arguments and are called from code. precShowSingleOption
    /// ignores idx in this body, so no range is enforced here.
    /// </summary>
    protected virtual void precHideAllOptions() { }
    protected virtual void precShowSingleOption(int idx) { }
    protected virtual void precShowCheckedOption() { }
    protected virtual void OnSelectCuttingPlanePoint(object sender, EventArgs e) { }
    protected virtual void OnClickReverseSide(object sender, EventArgs e) { }
    protected virtual void OnCheckCuttingPlaneActive(object sender, EventArgs e) { }
    protected virtual void OnCheckBoundingBox(object sender, EventArgs e) { }
    protected virtual void OnCheckPlane(object sender, EventArgs e) { }
    protected virtual void OnCheckHandle(object sender, EventArgs e) { }
    protected virtual void OnSpecifyCrossSectionColor(object sender, EventArgs e) { }
    protected virtual void OnClickButtonCrossSectionColor(object sender, EventArgs e) { }
    protected virtual void OnCheckTransparentOtherHalf(object sender, EventArgs e) { }
    protected virtual void OnTrackBarTransparentHalfValueChanged(object sender, EventArgs e) { }
    protected virtual void onSelectCuttingPlaneOptions(object sender, EventArgs e) { }
    protected virtual void pnodeCcurveButton_Click(object sender, EventArgs e) { }
    protected virtual void pnodeButtonPoint_Click(object sender, EventArgs e) { }
    protected virtual void pnodeButtonRadius_Click(object sender, EventArgs e) { }
    protected virtual void pnodeButtonNormal_Click(object sender, EventArgs e) { }
    /// <summary>
    /// CheckedChanged fires both for user clicks and when Checked is set from code. An override
    /// that updates the Checked state of related boxes can therefore trigger itself again.
    /// </summary>
    protected virtual void pnodeCheckbox_CheckedChanged(object sender, EventArgs e) { }
    /// <summary>
    /// SelectedIndexChanged can fire with SelectedIndex equal to -1 when the selection is cleared.
    /// An override that indexes a list with it must check for that value first.
    /// </summary>
    protected virtual void pnodeComboBoxChoseOption_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void padnodeSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void OnBeamCheckbox_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void mdTextboxLostFocus(object sender, EventArgs e) { }
    protected virtual void OnmdSupportButtonClick(object sender, EventArgs e) { }
    protected virtual void linkLabel2_MouseClick(object sender, MouseEventArgs e) { }
    protected virtual void editPanel_CancelButton_Click(object sender, EventArgs e) { }
    protected virtual void editPanel_HelpButton_Click(object sender, EventArgs e) { }
    protected virtual void runPanel_CancelButton_Click(object sender, EventArgs e) { }
    protected virtual void runPanel_ApplyButton_Click(object sender, EventArgs e) { }
    /// <summary>
    /// VisibleChanged fires both when the panel is shown and when it is hidden. An override should
    /// read the sender's Visible property to know which of the two happened.
    /// </summary>
    protected virtual void runPanel_VisibleChanged(object sender, EventArgs e) { }
    protected virtual void tmpNodeButtonCoord_Click(object sender, EventArgs e) { }
    protected virtual void tmpNodeButtonBetween_Click(object sender, EventArgs e) { }
    protected virtual void tmpNodeButtonRadius_Click(object sender, EventArgs e) { }
    protected virtual void tmpNodeButtonClear_Click(object sender, EventArgs e) { }
    protected virtual void tmpNodeButtonDistance_Click(object sender, EventArgs e) { }
    protected virtual void tmpNodeButtonNodeInfor_Click(object sender, EventArgs e) { }
    /// <summary>
    /// Within one radio group, CheckedChanged fires for the button being checked and also for the
    /// button being unchecked. An override should test its sender's Checked before acting, or the
    /// work runs twice.
    /// </summary>
    protected virtual void pinRadiusRadioButton2_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void pinRadiusRadioButton1_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void pinConstRadiusValueButton_Click(object sender, EventArgs e) { }
    protected virtual void pinRadiusCurveButton_Click(object sender, EventArgs e) { }
    protected virtual void pinRadiusCurveButtonRV_Click(object sender, EventArgs e) { }
    protected virtual void pinBeamRadBtn_Click(object sender, EventArgs e) { }
    protected virtual void pinLengthBtn_Click(object sender, EventArgs e) { }
    protected virtual void pinBoundsButtonN2_Click(object sender, EventArgs e) { }
    protected virtual void pinBoundsButtonN2_2_Click(object sender, EventArgs e) { }
    protected virtual void pinAngBoundNegButtonN2_Click(object sender, EventArgs e) { }
    protected virtual void pinAngBoundPosButtonN2_Click(object sender, EventArgs e) { }
    protected virtual void pinAngBoundsButton_Click(object sender, EventArgs e) { }
    protected virtual void pinp_RadiusRadioButton2_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void pinp_RadiusRadioButton1_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void pinp_ConstRadiusValueButton_Click(object sender, EventArgs e) { }
    protected virtual void pinp_RadiusCurveButton_Click(object sender, EventArgs e) { }
    protected virtual void pinp_RadiusCurveButtonRV_Click(object sender, EventArgs e) { }
    protected virtual void pinp_ReferenceBtn_Click(object sender, EventArgs e) { }
    protected virtual void pinp_AxisBtn_Click(object sender, EventArgs e) { }
    protected virtual void pinp_PosButtonN_Click(object sender, EventArgs e) { }
    protected virtual void pinp_BeamRadBtn_Click(object sender, EventArgs e) { }
    protected virtual void pinp_LengthBtn_Click(object sender, EventArgs e) { }
    protected virtual void pinp_BoundsButtonN2_Click(object sender, EventArgs e) { }
    protected virtual void pinp_BoundsButtonN2_2_Click(object sender, EventArgs e) { }
    protected virtual void pinp_AngBoundNegButtonN2_Click(object sender, EventArgs e) { }
    protected virtual void pinp_AngBoundPosButtonN2_Click(object sender, EventArgs e) { }
    protected virtual void pinp_AngBoundsButton_Click(object sender, EventArgs e) { }
    /// <summary>
    /// CellMouseDown reports a RowIndex or ColumnIndex of -1 for header cells. An override that
    /// looks up rows or cells by those indices must reject negative values.
    /// </summary>
    protected virtual void pinp_DataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) { }
    protected virtual void pinp_CheckedListBox1_ItemCheck(object sender, ItemCheckEventArgs e) { }
    protected virtual void pinp_CheckedListBox_SelectedIndexChange(object sender, EventArgs e) { }
    protected virtual void pinp_ShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void OnpadCcurveBtnClick(object sender, EventArgs e) { }
    protected virtual void OnpadCircleBtnClick(object sender, EventArgs e) { }
    protected virtual void padCircleButtonPointClick(object sender, EventArgs e) { }
    protected virtual void padCircleButtonPointN2Click(object sender, EventArgs e) { }
    protected virtual void padCircleButtonPointN3Click(object sender, EventArgs e) { }
    protected virtual void OnSelectNodeListButtonClick(object sender, EventArgs e) { }
    protected virtual void OnpadCircleBtnNormalClick(object sender, EventArgs e) { }
    protected virtual void padShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void padCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e) { }
    protected virtual void padCheckedListBox_SelectedIndexChange(object sender, EventArgs e) { }
    /// <summary>
    /// A single handler for several buttons receives the clicked button as sender. That is the only
    /// way to tell which coordinate choice was made.
    /// </summary>
    protected virtual void TemplateCoordSelection_OnButtonsClick(object sender, EventArgs e) { }
    protected virtual void padRequiredParamsComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void Onpadp_CcurveBtnClick(object sender, EventArgs e) { }
    protected virtual void Onpadp_CircleBtnClick(object sender, EventArgs e) { }
    protected virtual void padp_NormalDirectionButton_Click(object sender, EventArgs e) { }
    protected virtual void padp_CircleButtonPointClick(object sender, EventArgs e) { }
    protected virtual void padp_CircleButtonPointN2Click(object sender, EventArgs e) { }
    protected virtual void padp_CircleButtonPointN3Click(object sender, EventArgs e) { }
    protected virtual void padp_NlistButtonN1_Click(object sender, EventArgs e) { }
    protected virtual void Onpadp_CircleBtnNormalClick(object sender, EventArgs e) { }
    protected virtual void padp_ShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void padp_CheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e) { }
    protected virtual void padp_CheckedListBox_SelectedIndexChange(object sender, EventArgs e) { }
    protected virtual void Onpadp_PosButtonClick(object sender, EventArgs e) { }
    protected virtual void padp_RequiredParamsComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void pinDataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) { }
    protected virtual void mdSupportsDatagridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) { }
    protected virtual void smPosButton_Click(object sender, EventArgs e) { }
    protected virtual void smCheckbox_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void smp_PosButton_Click(object sender, EventArgs e) { }
    protected virtual void smp_Checkbox_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void ccdCheckBox_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void sprCheckBoxLabel_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void massCheckBoxLabel_CheckedChanged(object sender, EventArgs e) { }
    protected virtual void ballCheckedListBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void ballCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e) { }
    protected virtual void ballCenButton_Click(object sender, EventArgs e) { }
    protected virtual void ballPosButtonClick(object sender, EventArgs e) { }
    protected virtual void ballBoundsButton_Click(object sender, EventArgs e) { }
    protected virtual void ballLeftBoundButtonClick(object sender, EventArgs e) { }
    protected virtual void ballRightBoundButtonClick(object sender, EventArgs e) { }
    protected virtual void ballRadButton_Click(object sender, EventArgs e) { }
    protected virtual void ballShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void ballP_CheckedListBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void ballP_CheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e) { }
    protected virtual void ballP_CenButton_Click(object sender, EventArgs e) { }
    protected virtual void ballP_PosButtonClick(object sender, EventArgs e) { }
    protected virtual void ballP_BoundsButton_Click(object sender, EventArgs e) { }
    protected virtual void ballP_LeftBoundButtonClick(object sender, EventArgs e) { }
    protected virtual void ballP_RightBoundButtonClick(object sender, EventArgs e) { }
    protected virtual void ballP_RadButton_Click(object sender, EventArgs e) { }
    protected virtual void ballP_ShowOptionComboBox_SelectedIndexChanged(object sender, EventArgs e) { }
    protected virtual void OnBeamCoordButton_Click(object sender, EventArgs e) { }
    protected virtual void OnSeclectSingleNodeIDButtonClick(object sender, EventArgs e) { }
    protected virtual void asetNodesButtonN1_Click(object sender, EventArgs e) { }
    public virtual void xyzInputSelectCoordClick(object sender, EventArgs e) { }
    public virtual void xyzInputButtonOkClick(object sender, EventArgs e) { }
    public virtual void xyzInputButtonCancelClick(object sender, EventArgs e) { }
    /// <summary>
    /// There are twenty-one save handlers from here to MaterialPanelSaveButton_Click and eight
    /// apply handlers after them. None of them calls another here, so an override that needs both
    /// saving and applying for a panel must chain the two itself.
    /// </summary>
    protected virtual void ModelPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void PinPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void PadPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void SuspMassPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void CoincidentNodePanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void SpringPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void MassPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void BallPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void BallParamsPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void AsetPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void ReservePanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void CleanPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void PreBulkPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void BulkPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void PinParamsPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void PadParamsPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void SuspMassParamsPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void UserComPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void BeamPropsPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void BeamPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void MaterialPanelSaveButton_Click(object sender, EventArgs e) { }
    protected virtual void PinPanelApplyButton_Click(object sender, EventArgs e) { }
    protected virtual void PadPanelApplyButton_Click(object sender, EventArgs e) { }
    protected virtual void SuspMassPanelApplyButton_Click(object sender, EventArgs e) { }
    protected virtual void CoincidentNodePanelApplyButton_Click(object sender, EventArgs e) { }
    protected virtual void SpringPanelApplyButton_Click(object sender, EventArgs e) { }
    protected virtual void MassPanelApplyButton_Click(object sender, EventArgs e) { }
    protected virtual void BallPanelApplyButton_Click(object sender, EventArgs e) { }
    protected virtual void BeamPanelApplyButton_Click(object sender, EventArgs e) { }
    protected virtual void OnBpropCheckBox_CheckedChange(object sender, EventArgs e) { }
    /// <summary>
    /// Row editing hooks for the grids: opening the menu, inserting, deleting, appending, and cut,
    /// copy and paste. Each is independent, so an override that pastes rows must create any rows it
    /// needs before filling them.
    /// </summary>
    protected virtual void OnDataGridMouseClick(object sender, MouseEventArgs e) { }
    protected virtual void insertRowBelowToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void deleteSelectedRowsToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void addRowToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void dataCutToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void dataCopyToolStripMenuItem_Click(object sender, EventArgs e) { }
    protected virtual void dataPasteToolStripMenuItem_Click(object sender, EventArgs e) { }
    /// <summary>
    /// Enter normally makes a DataGridView move to the next row. Because this hook takes
    /// PreviewKeyDownEventArgs, it sees the key before that built-in navigation runs.
    /// </summary>
    protected virtual void dataGridViewEnterToAddRow(object sender, PreviewKeyDownEventArgs e) { }
    protected virtual void dataGridViewCellMouseDown(object sender, DataGridViewCellMouseEventArgs e) { }
    /// <summary>
    /// Calling ReportProgress from DoWork throws InvalidOperationException unless the worker's
    /// WorkerReportsProgress is true. When it is allowed, ProgressChanged runs on the starting UI
    /// thread, where e.ProgressPercentage can safely update controls.
    /// </summary>
    protected virtual void analysisBGWorker_DoWork(object sender, DoWorkEventArgs e) { }
    protected virtual void analysisBGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) { }
    /// <summary>
    /// e.Cancelled is true when DoWork set e.Cancel after a cancellation request. In that case, as
    /// with a non-null e.Error, e.Result must not be read.
    /// </summary>
    protected virtual void analysisBGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) { }
    /// <summary>
    /// If these ticks come from a System.Windows.Forms.Timer, they run on the UI thread. Long work
    /// in an override then delays painting and input for as long as it runs.
    /// </summary>
    protected virtual void OnTimer1Tick(object sender, EventArgs e) { }
    protected virtual void onFloatingLicenseTimerTick(object sender, EventArgs e) { }
    protected virtual void onCloseProgramTimerTick(object sender, EventArgs e) { }
    protected virtual void activateByFloatingLicense_Click(object sender, EventArgs e) { }
    protected virtual void checkOutLicenseMenuItemClick(object sender, EventArgs e) { }
    protected virtual void registerProduct_Click(object sender, EventArgs e) { }
}
