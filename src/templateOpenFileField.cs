/*
 * Lays out a single row in three columns: a 150-pixel label, a stretching text box and a small
 * browse button. Browsing writes the chosen path into the text box only when the dialog ends with
 * OK.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// A labelled file name field with a browse button that fills it from an open-file dialog.
/// </summary>
public class templateOpenFileField : TableLayoutPanel
{
	public Label label;
	public MyTextBox textBox;
	public Button button;
	public string filter;

	public templateOpenFileField(string labelText, string filter)
	{
		this.label = new Label();
		this.textBox = new MyTextBox();
		this.button = new Button();
		this.filter = filter;
		this.AutoSize = true;
		this.ColumnCount = 3;
		// This is the same fixed label column that templateTextboxField uses, so stacked fields
		// line up their text boxes.
		this.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
		this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.ColumnStyles.Add(new ColumnStyle());
		this.Dock = DockStyle.Top;
		this.label.Anchor = AnchorStyles.Left;
		this.label.AutoSize = true;
		this.label.Text = labelText;
		this.textBox.Dock = DockStyle.Fill;
		this.button.Size = new System.Drawing.Size(30, 22);
		this.button.Text = "...";
		this.button.Click += new EventHandler(this.onBrowseClick);
		this.Controls.Add(this.label, 0, 0);
		this.Controls.Add(this.textBox, 1, 0);
		this.Controls.Add(this.button, 2, 0);
	}

	private void onBrowseClick(object sender, EventArgs e)
	{
		// The using block disposes the dialog after every browse.
		using (OpenFileDialog dialog = new OpenFileDialog()) {
			// The stored filter goes in unchanged; a badly formed filter string makes
			// OpenFileDialog throw when it is set.
			dialog.Filter = this.filter;
			// On Cancel the text box keeps its earlier value.
			if (dialog.ShowDialog() == DialogResult.OK)
				this.textBox.Text = dialog.FileName;
		}
	}
}
