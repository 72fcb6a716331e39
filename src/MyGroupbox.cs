/*
 * A GroupBox subclass with no added members; it behaves exactly like GroupBox.
 */
using System.Windows.Forms;

public class MyGroupbox : GroupBox
{
}
