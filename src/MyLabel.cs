/*
 * A Label subclass with no members, so "is Label" tests accept it.
 */
using System.Windows.Forms;

public class MyLabel : Label
{
}
