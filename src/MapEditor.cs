/*
 * Lets walls be drawn with the mouse on a 400 by 400 board and saved to one of three maps in the
 * database. Choosing a map in the list replaces the wall list with that map's stored walls. Mouse
 * down starts a new wall, mouse moves stretch it, and mouse up keeps it only if it has an area.
 * Save writes the whole list back under the chosen map's number, which is the list index plus one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _SemOpgave
{
	/// <summary>
	/// Window where walls are drawn with the mouse and saved to map 1, 2 or 3
	/// </summary>
	public class MapEditor : Form
	{
		private List<Wall> walls = new List<Wall>();
		/// <summary>
		/// The wall being dragged out, null while the mouse button is up
		/// </summary>
		private Wall drawing = null;
		private Point dragStart;

		private BufferedPanel panel1;
		private ComboBox comboBox1;
		private Button saveButton;

		private void InitializeComponent()
		{
			this.panel1 = new _SemOpgave.BufferedPanel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.saveButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
            "Map1",
            "Map2",
            "Map3"});
			this.comboBox1.Location = new System.Drawing.Point(10, 10);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(100, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(120, 9);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(75, 23);
			this.saveButton.TabIndex = 1;
			this.saveButton.Text = "Save";
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LawnGreen;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 400);
			this.panel1.TabIndex = 2;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
			this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
			// 
			// MapEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 440);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MapEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Map Editor";
			this.Load += new System.EventHandler(this.MapEditor_Load);
			this.ResumeLayout(false);
		}

		public MapEditor()
		{
			InitializeComponent();
		}

		private void MapEditor_Load(object sender, EventArgs e)
		{
			// Selecting map 1 loads its walls.
			comboBox1.SelectedIndex = 0;
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Map numbers run 1 to 3 while the list index runs 0 to 2, and the walls read here
			// replace any that were drawn but not saved.
			walls = DB.getWallTable(comboBox1.SelectedIndex + 1);
			panel1.Refresh();
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			DB.setWallTable(comboBox1.SelectedIndex + 1, walls);
		}

		private void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			dragStart = e.Location;
			drawing = new Wall(e.Location, 0, 0);
		}

		/// <summary>
		/// Spans the wall being drawn between the drag's start and the mouse, whichever way it goes
		/// </summary>
		private void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			if (drawing != null)
			{
				// Dragging from (300,300) to (250,260) gives a wall at (250,260) that is 50 wide
				// and 40 high, so a drag up and to the left still has a positive size.
				drawing.Location = new Point(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y));
				drawing.Width = Math.Abs(e.X - dragStart.X);
				drawing.Height = Math.Abs(e.Y - dragStart.Y);
				panel1.Refresh();
			}
		}

		private void panel1_MouseUp(object sender, MouseEventArgs e)
		{
			// The release point is applied first, so the wall reaches the spot where the button
			// went up even if no move was reported there.
			panel1_MouseMove(sender, e);
			// A click without a drag makes no wall.
			if (drawing != null && drawing.Width > 0 && drawing.Height > 0)
			{
				walls.Add(drawing);
			}
			// Clearing it ends the drag, so moves made with the button up no longer change the
			// wall that was kept.
			drawing = null;
			panel1.Refresh();
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			for (int i = 0; i < walls.Count; i++)
			{
				// Each path is disposed after it is filled, and the wall still being dragged is
				// painted darker on top of the kept ones.
				using (System.Drawing.Drawing2D.GraphicsPath path = walls[i].DrawWall())
					g.FillPath(Brushes.Gray, path);
			}
			if (drawing != null)
			{
				using (System.Drawing.Drawing2D.GraphicsPath path = drawing.DrawWall())
					g.FillPath(Brushes.DarkGray, path);
			}
		}
	}
}
