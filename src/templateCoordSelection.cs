/*
 * Lays out a two-column table. The title spans both columns in row 0. Row 1 holds a three-column
 * X/Y/Z grid on the left and the three pick buttons on the right. The caller's handlers are
 * attached directly, so one buttonsHandler serves all three buttons and must tell them apart by
 * sender.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// A titled X, Y, Z point: a one-row grid and three pick buttons (a node, two nodes, three nodes)
/// whose clicks go to the form's buttons handler.
/// </summary>
public class templateCoordSelection : TableLayoutPanel
{
	public Label titleLabel;
	public MyDataGridView dataGridView;
	public ButtonSelectionTemplate button1;
	public ButtonSelectionTemplate button2;
	public ButtonSelectionTemplate button3;

	public templateCoordSelection(string title, EventHandler buttonsHandler, DataGridViewCellMouseEventHandler gridHandler)
	{
		FlowLayoutPanel buttons = new FlowLayoutPanel();
		this.titleLabel = new Label();
		this.dataGridView = new MyDataGridView();
		this.button1 = new ButtonSelectionTemplate();
		this.button2 = new ButtonSelectionTemplate();
		this.button3 = new ButtonSelectionTemplate();
		this.AutoSize = true;
		this.ColumnCount = 2;
		// The first column takes all leftover width for the grid. The second keeps its default
		// auto size so it fits the button strip.
		this.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.ColumnStyles.Add(new ColumnStyle());
		this.Dock = DockStyle.Top;
		this.titleLabel.AutoSize = true;
		this.titleLabel.Text = title;
		this.dataGridView.Columns.Add("X", "X");
		this.dataGridView.Columns.Add("Y", "Y");
		this.dataGridView.Columns.Add("Z", "Z");
		this.dataGridView.Dock = DockStyle.Fill;
		// The grid's height is fixed at 48 pixels.
		this.dataGridView.Height = 48;
		// Mouse presses on grid cells go straight to the caller's gridHandler.
		this.dataGridView.CellMouseDown += gridHandler;
		this.button1.Text = "N";
		this.button2.Text = "N2";
		this.button3.Text = "N3";
		this.button1.Click += buttonsHandler;
		this.button2.Click += buttonsHandler;
		this.button3.Click += buttonsHandler;
		buttons.AutoSize = true;
		buttons.Controls.Add(this.button1);
		buttons.Controls.Add(this.button2);
		buttons.Controls.Add(this.button3);
		this.Controls.Add(this.titleLabel, 0, 0);
		// The title spans both columns, so the grid and buttons sit in row 1 beneath it.
		this.SetColumnSpan(this.titleLabel, 2);
		this.Controls.Add(this.dataGridView, 0, 1);
		this.Controls.Add(buttons, 1, 1);
	}
}
