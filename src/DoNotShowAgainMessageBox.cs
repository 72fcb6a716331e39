using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Modal yes/no prompt; ShowMessage returns Yes, No or Cancel and writes the check box state back
/// through isChecked.
/// </summary>
public class DoNotShowAgainMessageBox : Form
{
	public TableLayoutPanel tableLayoutPanel1;

	public PictureBox pictureBox1;

	public Label label1;

	public TableLayoutPanel tableLayoutPanel2;

	public CheckBox checkBox1;

	public Button button1;

	public Button button2;

	public MyDialogResultType MesgRes;

	private Container components;

	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				this.DisposeComponents();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}

	public DoNotShowAgainMessageBox()
	{
		bool initialized = false;
		try
		{
			this.InitializeComponent();
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	private void DisposeComponents()
	{
		if (this.components != null)
		{
			this.components.Dispose();
		}
	}

	private void InitializeComponent()
	{
		this.tableLayoutPanel1 = new TableLayoutPanel();
		this.pictureBox1 = new PictureBox();
		this.label1 = new Label();
		this.tableLayoutPanel2 = new TableLayoutPanel();
		this.checkBox1 = new CheckBox();
		this.button1 = new Button();
		this.button2 = new Button();
		this.tableLayoutPanel1.SuspendLayout();
		((ISupportInitialize)this.pictureBox1).BeginInit();
		this.tableLayoutPanel2.SuspendLayout();
		base.SuspendLayout();
		this.tableLayoutPanel1.AutoSize = true;
		this.tableLayoutPanel1.BackColor = SystemColors.ButtonHighlight;
		this.tableLayoutPanel1.ColumnCount = 2;
		this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
		this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
		this.tableLayoutPanel1.Controls.Add(this.label1, 1, 0);
		this.tableLayoutPanel1.Dock = DockStyle.Top;
		this.tableLayoutPanel1.Location = new Point(0, 0);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		this.tableLayoutPanel1.RowCount = 1;
		this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel1.Size = new Size(318, 62);
		this.tableLayoutPanel1.TabIndex = 0;
		this.pictureBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
		this.pictureBox1.Location = new Point(15, 10);
		this.pictureBox1.Margin = new Padding(5, 18, 3, 20);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new Size(32, 32);
		this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
		this.pictureBox1.TabIndex = 0;
		this.pictureBox1.TabStop = false;
		this.pictureBox1.Image = new Bitmap(Module1.GetInstallPath() + "Arts/message_question_32.png");
		this.label1.AutoSize = true;
		this.label1.Location = new Point(53, 10);
		this.label1.Margin = new Padding(0, 20, 10, 25);
		this.label1.Name = "label1";
		this.label1.Size = new Size(151, 13);
		this.label1.TabIndex = 1;
		this.label1.Text = "Do you want to do something?";
		this.tableLayoutPanel2.AutoSize = true;
		this.tableLayoutPanel2.ColumnCount = 3;
		this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
		this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
		this.tableLayoutPanel2.Controls.Add(this.checkBox1, 0, 0);
		this.tableLayoutPanel2.Controls.Add(this.button1, 1, 0);
		this.tableLayoutPanel2.Controls.Add(this.button2, 2, 0);
		this.tableLayoutPanel2.Dock = DockStyle.Top;
		this.tableLayoutPanel2.Location = new Point(0, 62);
		this.tableLayoutPanel2.Name = "tableLayoutPanel2";
		this.tableLayoutPanel2.RowCount = 1;
		this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel2.Size = new Size(318, 39);
		this.tableLayoutPanel2.TabIndex = 1;
		this.checkBox1.Anchor = AnchorStyles.Left;
		this.checkBox1.AutoSize = true;
		this.checkBox1.Location = new Point(12, 11);
		this.checkBox1.Margin = new Padding(12, 6, 6, 6);
		this.checkBox1.Name = "checkBox1";
		this.checkBox1.Size = new Size(134, 17);
		this.checkBox1.TabIndex = 0;
		this.checkBox1.Text = "&Do not show this again";
		this.checkBox1.UseVisualStyleBackColor = true;
		this.checkBox1.Click += this.checkBox1_Click;
		this.button1.Anchor = AnchorStyles.None;
		this.button1.Location = new Point(182, 8);
		this.button1.Margin = new Padding(8, 8, 4, 8);
		this.button1.Name = "button1";
		this.button1.MinimumSize = new Size(70, 23);
		this.button1.AutoSize = true;
		this.button1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.button1.TabIndex = 1;
		this.button1.Text = "&Yes";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += this.button1_Click;
		this.button2.Anchor = AnchorStyles.None;
		this.button2.DialogResult = DialogResult.Cancel;
		this.button2.Location = new Point(250, 8);
		this.button2.Margin = new Padding(4, 8, 8, 8);
		this.button2.Name = "button2";
		this.button2.MinimumSize = new Size(70, 23);
		this.button2.AutoSize = true;
		this.button2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.button2.TabIndex = 2;
		this.button2.Text = "&No";
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += this.button2_Click;
		this.AcceptButton = this.button1;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		this.CancelButton = this.button2;
		this.ClientSize = new Size(318, 99);
		base.Controls.Add(this.tableLayoutPanel2);
		base.Controls.Add(this.tableLayoutPanel1);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.KeyPreview = true;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Rapid Connect";
		this.tableLayoutPanel1.ResumeLayout(false);
		this.tableLayoutPanel1.PerformLayout();
		((ISupportInitialize)this.pictureBox1).EndInit();
		this.tableLayoutPanel2.ResumeLayout(false);
		this.tableLayoutPanel2.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		// A modal form only closes after this handler returns, so MesgRes set afterwards still
		// reaches ShowMessage.
		this.Close();
		this.MesgRes = MyDialogResultType.Yes;
	}

	private void button2_Click(object sender, EventArgs e)
	{
		this.Close();
		this.MesgRes = MyDialogResultType.No;
	}

	public MyDialogResultType ShowMessage(string text, ref bool isChecked)
	{
		this.label1.Text = text;
		this.button2.Enabled = true;
		this.checkBox1.Checked = isChecked;
		// Cancel is returned when neither button closes the dialog, such as the title-bar close.
		this.MesgRes = MyDialogResultType.Cancel;
		base.ShowDialog();
		isChecked = this.checkBox1.Checked;
		return this.MesgRes;
	}

	/// <summary>
	/// Click is not raised when ShowMessage sets Checked in code.
	/// </summary>
	private void checkBox1_Click(object sender, EventArgs e)
	{
		this.button2.Enabled = !this.checkBox1.Checked;
	}
}
