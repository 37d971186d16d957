/*
 * Shows the game's manual as fixed text in one label that fills a centred window.
 */
using System;
using System.Windows.Forms;

namespace _SemOpgave
{
	/// <summary>
	/// The manual: how to play the game
	/// </summary>
	public class Brugsanvisning : Form
	{
		private Label label1;

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Name = "label1";
			this.label1.Padding = new System.Windows.Forms.Padding(10);
			this.label1.Text = "Steering\r\n"
				+ "   Player 1: W up, A left, S down, D right\r\n"
				+ "   Player 2: the arrow keys\r\n\r\n"
				+ "MEGA SNAKE menu\r\n"
				+ "   New Game (F1): starts over, with the border walls only\r\n"
				+ "   Start Player 1 (F2), Start Player 2 (F6): sets that snake moving\r\n"
				+ "   Map: Map1, Map2 or Map3 puts that map's walls on the board\r\n"
				+ "   Map Editor (F3): draw walls with the mouse and save them to a map\r\n"
				+ "   Exit Game (Alt+F4)\r\n\r\n"
				+ "GAME menu\r\n"
				+ "   Pause (F5): stops and resumes the snakes that are playing\r\n"
				+ "   Manual: this text\r\n"
				+ "   Score Board: the ten best scores\r\n\r\n"
				+ "Rules\r\n"
				+ "   Eating the food makes the snake longer and faster, and scores points.\r\n"
				+ "   A wall or the snake's own body kills it.\r\n"
				+ "   When every started snake is dead, each player is asked for a name\r\n"
				+ "   for the score board.";
			// 
			// Brugsanvisning
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(440, 330);
			this.Controls.Add(this.label1);
			this.Name = "Brugsanvisning";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Manual";
			this.ResumeLayout(false);
		}

		public Brugsanvisning()
		{
			InitializeComponent();
		}
	}
}
