/*
 * Places the label in a fixed 150-pixel column with the text box filling the rest. Being docked to
 * the top, several fields stack vertically.
 */
using System.Windows.Forms;

/// <summary>
/// A labelled text field, shown and hidden as one unit.
/// </summary>
public class templateTextboxField : TableLayoutPanel
{
	public Label label;
	public MyTextBox textBox;

	public templateTextboxField(string labelText)
	{
		this.label = new Label();
		this.textBox = new MyTextBox();
		this.AutoSize = true;
		this.ColumnCount = 2;
		this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
		this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.Dock = DockStyle.Top;
		this.label.Anchor = AnchorStyles.Left;
		this.label.AutoSize = true;
		this.label.Text = labelText;
		this.textBox.Dock = DockStyle.Fill;
		this.Controls.Add(this.label, 0, 0);
		this.Controls.Add(this.textBox, 1, 0);
	}
}
