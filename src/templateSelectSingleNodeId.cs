using System;
using System.Windows.Forms;

/// <summary>
/// A labelled single node id with its pick button. The button sits directly in this control, so the
/// form's handler finds the text box through the button's Parent.
/// </summary>
public class templateSelectSingleNodeId : TableLayoutPanel
{
	public Label label;
	public MyTextBox textbox;
	public ButtonSelectionTemplate button;

	public templateSelectSingleNodeId(string labelText, EventHandler buttonHandler)
	{
		this.label = new Label();
		this.textbox = new MyTextBox();
		this.button = new ButtonSelectionTemplate();
		this.AutoSize = true;
		this.ColumnCount = 3;
		this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
		this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.ColumnStyles.Add(new ColumnStyle());
		this.Dock = DockStyle.Top;
		this.label.Anchor = AnchorStyles.Left;
		this.label.AutoSize = true;
		this.label.Text = labelText;
		this.textbox.Dock = DockStyle.Fill;
		this.button.Click += buttonHandler;
		this.Controls.Add(this.label, 0, 0);
		this.Controls.Add(this.textbox, 1, 0);
		this.Controls.Add(this.button, 2, 0);
	}
}
