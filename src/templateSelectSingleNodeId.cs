using System;

/// <summary>
/// A labelled single node id with its pick button: a node list field that holds one id. The form's
/// handler reaches its text box as textbox.
/// </summary>
public class templateSelectSingleNodeId : templateSelectNodeList
{
	public MyTextBox textbox { get { return this.textBox; } }

	public templateSelectSingleNodeId(string labelText, EventHandler buttonHandler)
		: base(labelText, buttonHandler)
	{
	}
}
