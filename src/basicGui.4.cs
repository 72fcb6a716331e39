using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class basicGui : Form
{
	/// <summary>
	/// The edit panels, one per feature type, hidden, in the panel area below the tree.
	/// </summary>
	private void InitializeEditPanels()
	{
	}
}
