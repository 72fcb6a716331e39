using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The transparency slider, 0 (opaque) to 100 (invisible). The form applies each change to the
/// selected components through trackBar1's ValueChanged.
/// </summary>
public class TransparentDialog : Form
{
	public TrackBar trackBar1;
	public Button okButton;

	public TransparentDialog()
	{
		this.trackBar1 = new TrackBar();
		this.okButton = new Button();
		this.SuspendLayout();
		this.trackBar1.Dock = DockStyle.Top;
		this.trackBar1.Maximum = 100;
		this.trackBar1.TickFrequency = 10;
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Dock = DockStyle.Bottom;
		this.okButton.Text = "OK";
		this.AcceptButton = this.okButton;
		this.ClientSize = new Size(300, 80);
		this.Controls.Add(this.trackBar1);
		this.Controls.Add(this.okButton);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Transparency";
		this.ResumeLayout(false);
	}
}
