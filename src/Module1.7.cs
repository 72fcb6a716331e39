using System;

internal unsafe partial class Module1
{
	internal static FBPrepFeatureTypes getFeatType(CfbprepData* fb, string featName)
	{
		FBPrepFeature feat = fb->find(featName);
		return feat != null ? feat.type : FBPrepFeatureTypes.NO_FEATURE;
	}

	internal static string findConfigFile()
	{
		return getExecutablePath() + "fbprep.cfg";
	}

	internal static void MainDialog_InitState(string configFile)
	{
	}
}
