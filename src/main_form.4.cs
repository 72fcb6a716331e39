using System;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	protected void editFeature(TreeNode node)
	{
	}

	protected void hideAllPanels()
	{
	}

	protected void SetCurrentButtonSelection(ButtonSelectionTemplate button)
	{
	}

	protected bool isDouble(string text)
	{
		double value;
		return double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value);
	}
}
