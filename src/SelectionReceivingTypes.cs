/// <summary>
/// Where a node picked in the 3D view goes: nowhere, the receiving text boxes, or a data grid.
/// </summary>
public enum SelectionReceivingTypes
{
	RECEIVE_NOTHING = 0,
	RECEIVE_TEXTBOX = 1,
	RECEIVE_DATAGRID = 2,
};
