using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

public unsafe partial class fbprep : basicGui
{
	// Set by analysisBGWorker_DoWork when fbprep.exe exits; completeJob reads it.
	protected int fbprepExitCode;
	// The running feature's temporary file, kept so that completeJob removes the file the run
	// read even if the session or the feature's name changed meanwhile.
	protected string runFilePath;
	// The run's standard output followed by its standard error, set by analysisBGWorker_DoWork
	// once fbprep.exe has closed them.
	protected string runOutput;

	/// <summary>
	/// The temporary file of the running feature: the session's folder, or the program's folder for
	/// an unsaved session. The run starts fbprep.exe on the bare file name, so that folder also
	/// becomes the current directory.
	/// </summary>
	protected string getRunFilePath()
	{
		string folder = currentWorkingFile != "" ? Path.GetDirectoryName(Path.GetFullPath(currentWorkingFile)) : Module1.getExecutablePath();
		return Path.Combine(folder, (currentFeatName ?? "").Replace("\"", "") + ".fbprep");
	}

	/// <summary>
	/// Writes the FEA input deck and the current feature into the temporary file, shows the run
	/// panel and starts fbprep.exe in the background; the timer brings its output to the run panel.
	/// </summary>
	protected void runFeature()
	{
		FBPrepFeature feat = fb->find(currentFeatName);
		if (feat == null || isFbprepRunning) return;
		runFilePath = getRunFilePath();
		FBPrepFile.write(runFilePath, new List<FBPrepFeature> { fb->deck, feat }, writeInstructionalComment);
		Directory.SetCurrentDirectory(Path.GetDirectoryName(runFilePath));
		runOutput = null;
		runTextBox.Text = "";
		runPanel.Visible = true;
		runPanel.BringToFront();
		isFbprepRunning = true;
		timer1.Start();
		analysisBGWorker.RunWorkerAsync();
	}

	/// <summary>
	/// Stops the timer after a last read, so the whole output stays in the run panel. The panel
	/// closes by itself only after a successful run with auto-close on; the temporary file stays
	/// only after a failed run with keepFbprepInfoFile on.
	/// </summary>
	protected void completeJob()
	{
		timer1.Stop();
		pushMessageToRunTextBox();
		bool failed = fbprepExitCode != 0;
		if (runPanelAutoClose != 0 && !failed) runPanel.Visible = false;
		if (!(failed && keepFbprepInfoFile)) File.Delete(runFilePath);
	}

	protected override void runPanel_CancelButton_Click(object sender, EventArgs e)
	{
		runPanel.Visible = false;
	}
}
