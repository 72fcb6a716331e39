using System.Windows.Forms;

public class MyTextBox : TextBox
{
}
