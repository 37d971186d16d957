/*
 * Lists at most ten scores, each with name and points, in a details view that is filled once when
 * the window loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace _SemOpgave
{
	/// <summary>
	/// Window that lists the ten best scores, highest first
	/// </summary>
	public class ScoreBoard : Form
	{
		private ListView listView1;
		private ColumnHeader playerColumn;
		private ColumnHeader pointsColumn;

		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.playerColumn = new System.Windows.Forms.ColumnHeader();
			this.pointsColumn = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.playerColumn,
            this.pointsColumn});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.Name = "listView1";
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// playerColumn
			// 
			this.playerColumn.Text = "Player";
			this.playerColumn.Width = 160;
			// 
			// pointsColumn
			// 
			this.pointsColumn.Text = "Points";
			this.pointsColumn.Width = 80;
			// 
			// ScoreBoard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 230);
			this.Controls.Add(this.listView1);
			this.Name = "ScoreBoard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Score Board";
			this.Load += new System.EventHandler(this.ScoreBoard_Load);
			this.ResumeLayout(false);
		}

		public ScoreBoard()
		{
			InitializeComponent();
		}

		private void ScoreBoard_Load(object sender, EventArgs e)
		{
			// The table comes back highest first, so the first ten rows are the ten best.
			List<Score> scores = DB.getScoreTable();
			// A table with fewer than ten scores gives fewer rows, and an empty table leaves the
			// list empty.
			for (int i = 0; i < scores.Count && i < 10; i++)
			{
				listView1.Items.Add(new ListViewItem(new string[] { scores[i].Player, scores[i].Points.ToString() }));
			}
		}
	}
}
