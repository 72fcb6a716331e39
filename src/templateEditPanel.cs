using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The frame of every edit panel: a title on top, the panel's inputs in the middle (contentPanel,
/// scrolled when they are taller than the panel) and the Save, Apply and Cancel buttons at the
/// bottom. The form wires the buttons to the panel's handlers.
/// </summary>
public class templateEditPanel : Panel
{
	public Label titleLabel;
	public Panel contentPanel;
	public FlowLayoutPanel buttonPanel;
	public Button saveButton;
	public Button applyButton;
	public Button cancelButton;

	public templateEditPanel(string title)
	{
		this.titleLabel = new Label();
		this.contentPanel = new Panel();
		this.buttonPanel = new FlowLayoutPanel();
		this.saveButton = new Button();
		this.applyButton = new Button();
		this.cancelButton = new Button();
		this.SuspendLayout();
		this.titleLabel.Dock = DockStyle.Top;
		this.titleLabel.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
		this.titleLabel.Height = 24;
		this.titleLabel.Text = title;
		this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.contentPanel.AutoScroll = true;
		this.contentPanel.Dock = DockStyle.Fill;
		this.buttonPanel.AutoSize = true;
		this.buttonPanel.Dock = DockStyle.Bottom;
		this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
		this.cancelButton.Text = "&Cancel";
		this.applyButton.Text = "&Apply";
		this.saveButton.Text = "&Save";
		this.buttonPanel.Controls.Add(this.cancelButton);
		this.buttonPanel.Controls.Add(this.applyButton);
		this.buttonPanel.Controls.Add(this.saveButton);
		this.Controls.Add(this.contentPanel);
		this.Controls.Add(this.buttonPanel);
		this.Controls.Add(this.titleLabel);
		this.Dock = DockStyle.Fill;
		this.Visible = false;
		this.ResumeLayout(false);
	}
}
