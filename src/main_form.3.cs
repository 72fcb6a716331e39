using System;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	public bool OpenFbprepFile(string fileName)
	{
		return false;
	}

	protected void importFeatureFromFbprep(string fileName)
	{
	}

	protected void importFeatureFromArchive(string fileName)
	{
	}

	protected bool hasFeatureData()
	{
		return fb->features.Count > 1;
	}
}
