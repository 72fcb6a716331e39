using System.Windows.Forms;

/// <summary>
/// Six stiffness fields in the fixed order Kx, Ky, Kz, Krx, Kry, Krz, in a titled group.
/// </summary>
public class templateSpringPanel : GroupBox
{
	public MyTextBox[] stiffTextBoxes;

	public templateSpringPanel(string title)
	{
		string[] names = new string[] { "Kx", "Ky", "Kz", "Krx", "Kry", "Krz" };
		TableLayoutPanel grid = new TableLayoutPanel();
		this.stiffTextBoxes = new MyTextBox[6];
		grid.AutoSize = true;
		grid.ColumnCount = 4;
		grid.Dock = DockStyle.Fill;
		for (int i = 0; i < 6; i++) {
			MyLabel label = new MyLabel();
			label.Anchor = AnchorStyles.Left;
			label.AutoSize = true;
			label.Text = names[i];
			this.stiffTextBoxes[i] = new MyTextBox();
			grid.Controls.Add(label, (i % 2) * 2, i / 2);
			grid.Controls.Add(this.stiffTextBoxes[i], (i % 2) * 2 + 1, i / 2);
		}
		this.AutoSize = true;
		this.Dock = DockStyle.Top;
		this.Text = title;
		this.Controls.Add(grid);
	}
}
