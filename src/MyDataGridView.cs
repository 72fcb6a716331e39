using System.Windows.Forms;

/// <summary>
/// The editable grids of the edit panels. They start with their empty input row.
/// </summary>
public class MyDataGridView : DataGridView
{
	public MyDataGridView()
	{
		this.AllowUserToAddRows = false;
		this.RowHeadersVisible = false;
		this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		this.Height = 110;
	}

	protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
	{
		base.OnColumnAdded(e);
		if (this.Rows.Count == 0) this.Rows.Add();
	}
}
