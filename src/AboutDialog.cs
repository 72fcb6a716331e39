/*
 * Builds a fixed-size modal about box: a zoomed picture docked along the top, a centred name label
 * filling the middle, and an OK button along the bottom. The button closes the dialog with
 * DialogResult.OK, and AcceptButton makes Enter do the same.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Help > About: the logo, the program's name and an OK button.
/// </summary>
public class AboutDialog : Form
{
	public PictureBox pictureBox1;
	public Label label1;
	public Button okButton;

	public AboutDialog()
	{
		this.pictureBox1 = new PictureBox();
		this.label1 = new Label();
		this.okButton = new Button();
		this.SuspendLayout();
		this.pictureBox1.Dock = DockStyle.Top;
		this.pictureBox1.Height = 120;
		this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
		this.label1.Dock = DockStyle.Fill;
		this.label1.Text = "Rapid Connect";
		this.label1.TextAlign = ContentAlignment.MiddleCenter;
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Dock = DockStyle.Bottom;
		this.okButton.Text = "OK";
		this.AcceptButton = this.okButton;
		this.ClientSize = new Size(320, 200);
		// The Fill label is added first because docking lays out the last-added control first. The
		// picture takes the top 120 pixels, the button takes the bottom edge, and the label fills
		// what remains of the 200-pixel client height.
		this.Controls.Add(this.label1);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.pictureBox1);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "About Rapid Connect";
		this.ResumeLayout(false);
	}
}
