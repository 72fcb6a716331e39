/// <summary>
/// Three dialog answers numbered from zero: Yes, No, Cancel.
/// </summary>
public enum MyDialogResultType
{
	Yes = 0,
	No = 1,
	Cancel = 2,
};
