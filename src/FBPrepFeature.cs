using System.Collections.Generic;

/// <summary>
/// One block of a session: a feature, or the FEA input deck (type FEA_MODEL, always first). Its
/// values are keyed by the name of the edit panel input they come from.
/// </summary>
public class FBPrepFeature
{
	public string name;
	public FBPrepFeatureTypes type;
	public bool isActive = true;
	public Dictionary<string, string> values = new Dictionary<string, string>();

	public FBPrepFeature(string name, FBPrepFeatureTypes type)
	{
		this.name = name;
		this.type = type;
	}
}
