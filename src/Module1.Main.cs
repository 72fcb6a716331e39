using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tests")]

internal unsafe partial class Module1
{
	[STAThread]
	static void Main()
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new fbprep());
	}

	/// <summary>
	/// The folder of the program, with a trailing separator, so "Arts/..." can follow it.
	/// </summary>
	internal static string getExecutablePath()
	{
		return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar;
	}

	internal static string GetInstallPath()
	{
		return getExecutablePath();
	}
}
