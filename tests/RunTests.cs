/*
 * Runs a pin feature through the external processor from the pin panel's Apply button. It checks
 * the run panel's output, whether the temporary per-feature file is kept or deleted, and the
 * settings that steer a run. A run ends asynchronously, so runPin pumps messages while the form's
 * running flag or background worker is busy. Settings and message-box tests answer modal windows
 * from a timer on the same UI thread.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[Collection("form")]
public unsafe class RunTests : FormTest
{
	/// <summary>
	/// Opens a copy of the sample session in a fresh folder, so a run's temporary file lands there.
	/// </summary>
	private string openSampleCopy()
	{
		// A GUID folder name keeps each test's session files apart.
		string folder = Path.Combine(Path.GetTempPath(), "fbprep_run_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		foreach (string name in new[] { "sample.fbprep", "sample.bdf" })
			File.Copy(data(name), Path.Combine(folder, name));
		Assert.True(form.OpenFbprepFile(Path.Combine(folder, "sample.fbprep")));
		return folder;
	}

	/// <summary>
	/// Apply on the pin's panel, as the user does, and waits for the run to end.
	/// </summary>
	private void runPin()
	{
		// Nodes[1] is pin_1, the first feature after the FEA input deck in the sample session.
		Call("editFeature", form.flexBodyFeatNode.Nodes[1]);
		Get<templateEditPanel>("PinPanel").applyButton.PerformClick();
		// Waits at most 20 seconds, pumping messages so the worker's completion and timer events
		// reach the form. One more DoEvents after the loop lets the last output and panel updates
		// land.
		DateTime end = DateTime.Now.AddSeconds(20);
		while ((form.isFbprepRunning || form.analysisBGWorker.IsBusy) && DateTime.Now < end)
			Application.DoEvents();
		Application.DoEvents();
	}

	/// <summary>
	/// runPin with the processor searched on another PATH.
	/// </summary>
	private void runPinWithPath(string searchPath)
	{
		// The old PATH is put back in finally, so a failing run does not leave the process
		// searching a test folder.
		string path = Environment.GetEnvironmentVariable("PATH");
		Environment.SetEnvironmentVariable("PATH", searchPath);
		try {
			runPin();
		}
		finally {
			Environment.SetEnvironmentVariable("PATH", path);
		}
	}

	[Fact]
	public void RunShowsTheProcessorOutputAndDeletesTheTemporaryFile()
	{
		string folder = openSampleCopy();
		runPin();
		Assert.Contains("processed PIN pin_1", Get<TextBox>("runTextBox").Text);
		Assert.True(Get<templateEditPanel>("runPanel").Visible);
		Assert.False(File.Exists(Path.Combine(folder, "pin_1.fbprep")));
	}

	[Fact]
	public void OutputOfARunLongerThanATimerTickStays()
	{
		string folder = openSampleCopy();
		string processor = Path.Combine(folder, "fbprep.exe");
		// The script sleeps a second before printing, so its output arrives after at least one
		// timer tick. The text must still be in the run box at the end.
		File.WriteAllText(processor, "#!/bin/sh\nsleep 1\necho slow run done\n");
		System.Diagnostics.Process.Start("chmod", "+x " + processor).WaitForExit();
		runPinWithPath(folder + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
		Assert.Contains("slow run done", Get<TextBox>("runTextBox").Text);
	}

	[Fact]
	public void FailedRunKeepsTheFileOnlyWhenTheSettingSaysSo()
	{
		string folder = openSampleCopy();
		// Without the deck, the run fails with a deck-not-found message.
		File.Delete(Path.Combine(folder, "sample.bdf"));
		form.keepFbprepInfoFile = true;
		runPin();
		Assert.Contains("FEA input deck not found", Get<TextBox>("runTextBox").Text);
		Assert.True(File.Exists(Path.Combine(folder, "pin_1.fbprep")));

		form.keepFbprepInfoFile = false;
		runPin();
		Assert.False(File.Exists(Path.Combine(folder, "pin_1.fbprep")));

		// A processor that can't be started fails the run too, and leaves Apply able to run again.
		form.keepFbprepInfoFile = true;
		// PATH holds only the test folder, which has no processor here, so it cannot be started.
		// The error names fbprep.exe, and because keep is on, the file stays.
		runPinWithPath(folder);
		Assert.Contains("fbprep.exe", Get<TextBox>("runTextBox").Text);
		Assert.True(File.Exists(Path.Combine(folder, "pin_1.fbprep")));
		// A normal run afterwards still reports, so the failed start left Apply able to run again.
		runPin();
		Assert.Contains("FEA input deck not found", Get<TextBox>("runTextBox").Text);
	}

	[Fact]
	public void AutoCloseClosesTheRunPanelAfterASuccessfulRun()
	{
		openSampleCopy();
		form.runPanelAutoClose = 1;
		runPin();
		Assert.False(Get<templateEditPanel>("runPanel").Visible);
	}

	[Fact]
	public void SettingsShowAndTakeBackTheValues()
	{
		form.writeInstructionalComment = false;
		form.nastranVersionDefault = "2024";
		// The menu click blocks until the window closes. The timer finds the window, checks the
		// version shown, changes two boxes and closes it. The form then takes the values back.
		Timer closer = new Timer();
		closer.Interval = 50;
		closer.Tick += (s, e) => {
			SettingsWindow window = Get<SettingsWindow>("settingsWindow");
			if (window == null || !window.Visible) return;
			closer.Stop();
			Assert.Equal("2024", window.textBox1.Text);
			window.checkBox1.Checked = true;
			window.checkBox3.Checked = false;
			window.Close();
		};
		closer.Start();
		Get<ToolStripMenuItem>("settingToolStripMenuItem").PerformClick();
		Assert.True(form.autoCloseCMDWindows);
		Assert.Equal(1, form.runPanelAutoClose);
		Assert.False(form.keepFbprepInfoFile);
		Assert.False(form.writeInstructionalComment);
	}

	[Fact]
	public void DoNotShowAgainBoxShowsTextAndReturnsAnswerAndCheckBox()
	{
		DoNotShowAgainMessageBox box = new DoNotShowAgainMessageBox();
		Timer answer = new Timer();
		answer.Interval = 50;
		answer.Tick += (s, e) => {
			answer.Stop();
			Assert.Equal("Replace the model?", box.label1.Text);
			box.checkBox1.Checked = true;
			box.button1.PerformClick();
		};
		answer.Start();
		bool isChecked = false;
		// button1 answers Yes, and the check box state comes back through the ref argument.
		Assert.Equal(MyDialogResultType.Yes, box.ShowMessage("Replace the model?", ref isChecked));
		Assert.True(isChecked);
	}
}
