using System;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	public bool OpenFbprepFile(string fileName)
	{
		return false;
	}

	/// <summary>
	/// Reads the FEA input deck into Models: the model node named after the file, one checked child
	/// per component. False, with the error shown, when the deck can't be read.
	/// </summary>
	protected bool loadFeaModel(string deckPath)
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
