using System;
using System.IO;

internal unsafe partial class Module1
{
	// The settings' defaults, as SettingsWindow shows them after "Reset All Settings"; the config
	// file read at start overrides them.
	internal static string nastranVersion = "9.1";
	internal static string helpFilesLocation = "http://www.ralravel.example/docs";
	internal static bool autoCloseCMDWindows = false;
	internal static bool writeInstructionalComment = true;
	internal static bool keepFbprepInfoFile = true;
	internal static int maxRecentFilesNum = 10;

	internal static FBPrepFeatureTypes getFeatType(CfbprepData* fb, string featName)
	{
		FBPrepFeature feat = fb->find(featName);
		return feat != null ? feat.type : FBPrepFeatureTypes.NO_FEATURE;
	}

	internal static string findConfigFile()
	{
		return getExecutablePath() + "fbprep.cfg";
	}

	/// <summary>
	/// Reads the config file's "key = value" lines into the settings' globals. A missing file, an
	/// unknown key or a value that doesn't parse leaves that default, so the program always starts.
	/// </summary>
	internal static void MainDialog_InitState(string configFile)
	{
		if (!File.Exists(configFile)) return;
		foreach (string line in File.ReadAllLines(configFile)) {
			int equals = line.IndexOf('=');
			if (line.TrimStart().StartsWith("$") || equals <= 0) continue;
			string key = line.Substring(0, equals).Trim();
			string value = line.Substring(equals + 1).Trim();
			int number;
			bool isNumber = int.TryParse(value, out number);
			switch (key) {
			case "nastranVersion": nastranVersion = value; break;
			case "helpFilesLocation": helpFilesLocation = value; break;
			case "autoCloseCMDWindows": if (isNumber) autoCloseCMDWindows = number != 0; break;
			case "writeInstructionalComment": if (isNumber) writeInstructionalComment = number != 0; break;
			case "keepFbprepInfoFile": if (isNumber) keepFbprepInfoFile = number != 0; break;
			case "maxRecentFilesNum": if (isNumber && number > 0) maxRecentFilesNum = number; break;
			}
		}
	}
}
