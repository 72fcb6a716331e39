using System.Windows.Forms;

/// <summary>
/// The six degrees of freedom, 1 to 6, as check boxes in a titled group.
/// </summary>
public class templateAsetPanel : GroupBox
{
	public CheckBox[] dofCheckBoxes;

	public templateAsetPanel(string title)
	{
		FlowLayoutPanel flow = new FlowLayoutPanel();
		this.dofCheckBoxes = new CheckBox[6];
		flow.AutoSize = true;
		flow.Dock = DockStyle.Fill;
		for (int i = 0; i < 6; i++) {
			this.dofCheckBoxes[i] = new CheckBox();
			this.dofCheckBoxes[i].AutoSize = true;
			this.dofCheckBoxes[i].Text = (i + 1).ToString();
			flow.Controls.Add(this.dofCheckBoxes[i]);
		}
		this.AutoSize = true;
		this.Dock = DockStyle.Top;
		this.Text = title;
		this.Controls.Add(flow);
	}
}
