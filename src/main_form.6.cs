using System;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	protected void completeJob()
	{
	}
}
