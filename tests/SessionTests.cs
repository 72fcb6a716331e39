/*
 * Opens, saves, imports and refuses session files, and checks the tree, title, recent files and
 * settings the form shows afterwards. featureNodes renders the Features branch as node text with
 * icon key. models renders each model with its checked components. Whole tree states therefore
 * compare in one assertion, and describe does the same for the stored features, so a save and
 * reopen can be compared field by field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[Collection("form")]
public unsafe class SessionTests : FormTest
{
	private List<FBPrepFeature> features()
	{
		return form.fb->features;
	}

	private string[] featureNodes()
	{
		return Get<TreeNode>("flexBodyFeatNode").Nodes.Cast<TreeNode>().Select(n => n.Text + " " + n.ImageKey).ToArray();
	}

	private string[] models()
	{
		return Get<TreeNode>("modelsNode").Nodes.Cast<TreeNode>().Select(m => m.Text + ": " + string.Join(" ", m.Nodes.Cast<TreeNode>().Where(c => c.Checked).Select(c => c.Text))).ToArray();
	}

	[Fact]
	public void OpenShowsFeaturesModelTitleAndRecentFile()
	{
		string path = data("sample.fbprep");

		Assert.True(form.OpenFbprepFile(path));

		// The FEA input deck comes first, and each feature's icon key ends in _activated or
		// _deactivated after its type.
		Assert.Equal(new[] { "FEA input deck fbprep_feature", "pin_1 PIN_activated", "pad_1 PAD_activated", "mass_1 MASS_deactivated" }, featureNodes());
		// One model, sample.bdf, with components 1 and 2 checked.
		Assert.Equal(new[] { "sample.bdf: 1 2" }, models());
		Assert.Equal(path + " - Rapid Connect", form.Text);
		ToolStripItemCollection recent = Get<ToolStripMenuItem>("recentFilesToolStripMenuItem").DropDownItems;
		Assert.Equal(path, recent[0].Name);
		Assert.Empty(messages);
	}

	[Fact]
	public void SaveThenOpenGivesTheSameFeatures()
	{
		string path = Path.Combine(Path.GetTempPath(), "session_test.fbprep");
		form.OpenFbprepFile(data("sample.fbprep"));
		string before = describe(features());
		// The working file is set first so OnSaveSession writes to that path. The title then loses
		// its asterisk.
		form.currentWorkingFile = path;
		form.setSessionSaved(false);

		Call("OnSaveSession", null, EventArgs.Empty);
		Assert.Equal(path + " - Rapid Connect", form.Text);
		Assert.True(form.OpenFbprepFile(path));

		Assert.Equal(before, describe(features()));
		Assert.Equal("mass_1 MASS_deactivated", featureNodes()[3]);
		Assert.Empty(messages);
		File.Delete(path);
	}

	private static string describe(List<FBPrepFeature> blocks)
	{
		return string.Join("\n", blocks.Select(b => b.type + " " + b.name + " " + b.isActive + " " + string.Join(",", b.values.Select(v => v.Key + "=" + v.Value))));
	}

	[Fact]
	public void BadSessionOrMissingDeckChangesNothing()
	{
		string path = data("sample.fbprep");
		form.OpenFbprepFile(path);

		Assert.False(form.OpenFbprepFile(data("malformed.fbprep")));
		Assert.False(form.OpenFbprepFile(data("missing_deck.fbprep")));

		Assert.Equal(2, messages.Count);
		Assert.Contains("line 5", messages[0]);
		Assert.Contains("nothere.bdf", messages[1]);
		Assert.Equal(4, featureNodes().Length);
		Assert.Equal(new[] { "sample.bdf: 1 2" }, models());
		Assert.Equal(path, form.currentWorkingFile);
	}

	[Fact]
	public void ImportReplacesFeaturesFromFbprepOrZipAndKeepsTheDeck()
	{
		string[] imported = { "FEA input deck fbprep_feature", "ball_1 BALL_activated", "spring_1 SPRING_deactivated" };
		foreach (string name in new[] { "import.fbprep", "features.zip" }) {
			form.OpenFbprepFile(data("sample.fbprep"));

			// Either kind of import replaces the features, keeps the deck path of the open session
			// and marks the session changed.
			Call(name.EndsWith(".zip") ? "importFeatureFromArchive" : "importFeatureFromFbprep", data(name));

			Assert.Equal(imported, featureNodes());
			Assert.Equal(data("sample.bdf"), features()[0].values["mdTextBoxFeaModel"]);
			Assert.EndsWith("* - Rapid Connect", form.Text);
		}
		// A file that is not an archive is refused with one message and leaves the imported
		// features in place.
		Call("importFeatureFromArchive", data("sample.bdf"));
		Assert.Single(messages);
		Assert.Equal(imported, featureNodes());
	}

	[Fact]
	public void DeckReaderTakesSmallAndFreeFieldElementCards()
	{
		// The deck's element cards give components 12, 7 and 5, in that order.
		Assert.True((bool)Call("loadFeaModel", data("cards.bdf")));

		Assert.Equal(new[] { "cards.bdf: 12 7 5" }, models());
	}

	[Fact]
	public void ConfigFileGivesTheSettings()
	{
		// MainDialog_InitState is static and non-public, so it is reached by reflection. finally
		// reloads fbprep.cfg from the base directory so later tests see the usual settings.
		MethodInfo initState = typeof(fbprep).Assembly.GetType("Module1").GetMethod("MainDialog_InitState", BindingFlags.Static | BindingFlags.NonPublic);
		try {
			initState.Invoke(null, new object[] { data("settings.cfg") });
			Call("copyConfigSettings");

			Assert.Equal("2019", form.nastranVersionDefault);
			Assert.Equal("/opt/help", form.helpFilesLocationDefault);
			Assert.True(form.autoCloseCMDWindows);
			Assert.False(form.writeInstructionalComment);
			Assert.False(form.keepFbprepInfoFile);
			Assert.Equal(3, form.maxRecentFilesNum);
		} finally {
			initState.Invoke(null, new object[] { AppDomain.CurrentDomain.BaseDirectory + "fbprep.cfg" });
		}
	}
}
