using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The temporary node's coordinate dialog: the coordinate selection it is given, OK and Cancel.
/// The form attaches the OK and Cancel handlers.
/// </summary>
public class XYZInputDialog : Form
{
	public Button buttonOK;
	public Button buttonCancel;

	public XYZInputDialog(Icon icon, templateCoordSelection coordSelection)
	{
		FlowLayoutPanel buttons = new FlowLayoutPanel();
		this.buttonOK = new Button();
		this.buttonCancel = new Button();
		this.SuspendLayout();
		this.buttonOK.Text = "OK";
		this.buttonCancel.Text = "Cancel";
		buttons.AutoSize = true;
		buttons.Dock = DockStyle.Bottom;
		buttons.FlowDirection = FlowDirection.RightToLeft;
		buttons.Controls.Add(this.buttonCancel);
		buttons.Controls.Add(this.buttonOK);
		coordSelection.Dock = DockStyle.Fill;
		this.ClientSize = new Size(340, 130);
		this.Controls.Add(coordSelection);
		this.Controls.Add(buttons);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.Icon = icon;
		this.ShowInTaskbar = false;
		this.Text = "Temporary node";
		this.ResumeLayout(false);
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		// The form keeps this dialog and shows it again, so closing only hides it.
		if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None) {
			e.Cancel = true;
			this.Hide();
		}
		base.OnFormClosing(e);
	}
}
