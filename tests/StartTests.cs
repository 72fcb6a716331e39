/*
 * Checks the fresh window: the untitled title, the Models and FBPrep Features roots with the FEA
 * input deck, and that marking the session unsaved adds an asterisk and enables Save.
 */
using System.Windows.Forms;
using Xunit;

[Collection("form")]
public class StartTests : FormTest
{
	[Fact]
	public void StartShowsUntitledWindowWithTreeAndSaveMarksUnsaved()
	{
		Assert.Equal("Untitled - Rapid Connect", form.Text);
		TreeView tree = Get<myTreeView>("treeView1");
		Assert.Equal("Models", tree.Nodes[0].Text);
		Assert.Equal("FBPrep Features", tree.Nodes[1].Text);
		Assert.Equal("FEA input deck", tree.Nodes[1].Nodes[0].Text);
		Assert.False(Get<ToolStripMenuItem>("saveSessionMenuItem").Enabled);

		form.setSessionSaved(false);

		Assert.Equal("Untitled* - Rapid Connect", form.Text);
		Assert.True(Get<ToolStripMenuItem>("saveSessionMenuItem").Enabled);
	}
}
