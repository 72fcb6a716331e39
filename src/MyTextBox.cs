using System.Windows.Forms;

public class MyTextBox : TextBox
{
	/// <summary>
	/// The field takes a single number: Apply refuses any other text in it (empty means not given).
	/// </summary>
	public bool isNumeric;
}
