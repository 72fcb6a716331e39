using System.Windows.Forms;

/// <summary>
/// A pick button: clicking it arms node picking in the 3D view for the field beside it.
/// </summary>
public class ButtonSelectionTemplate : Button
{
	public ButtonSelectionTemplate()
	{
		this.Text = "N";
		this.Size = new System.Drawing.Size(30, 22);
		this.UseVisualStyleBackColor = true;
	}
}
