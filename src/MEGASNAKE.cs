/*
 * Runs a two-player snake game on one form. Form1_Load creates both snakes, the food and the outer
 * walls; the paint handlers and the timer ticks use these objects, so they must exist before the
 * first tick or repaint. Each snake has its own timer, and each tick calls Slange.SnakeMove with
 * the shared snake array, the food, the walls, that snake's index and that snake's timer. The form
 * then repaints the board on the panel and the score text on the form. The Map menu items replace
 * the wall list, and New Game runs Form1_Load again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _SemOpgave
{
	public class MEGASNAKE : Form
	{
		/// <summary>
		/// Index 0 is player 1, moved by timer1 and steered with W, A, S, D. Index 1 is player 2,
		/// moved by timer2 and steered with the arrow keys.
		/// </summary>
		private Slange[] slange = new Slange[2];
		private Mad mad = null;
		/// <summary>
		/// Holds only the four outer walls after Form1_Load, or map walls plus outer walls after a
		/// map is chosen. panel1_Paint and SnakeMove both read this list.
		/// </summary>
		private List<Wall> walls = null;
		private System.ComponentModel.IContainer components = null;

		private Timer timer1;

		private BufferedPanel panel1;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem mEGASNAKEToolStripMenuItem;
		private ToolStripMenuItem startToolStripMenuItem;
		private ToolStripMenuItem mapEditorToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem exitGameToolStripMenuItem;
		private ToolStripMenuItem pauseToolStripMenuItem;
		private ToolStripMenuItem pauseToolStripMenuItem1;
		private ToolStripMenuItem manualToolStripMenuItem;
		private ToolStripMenuItem scoreBoardToolStripMenuItem;
		private ToolStripMenuItem mapToolStripMenuItem;
		private ToolStripMenuItem map1ToolStripMenuItem;
		private ToolStripMenuItem map2ToolStripMenuItem;
		private ToolStripMenuItem map3ToolStripMenuItem;
		/// <summary>
		/// A second timer lets each snake tick at its own Speed, and be started or paused on its
		/// own.
		/// </summary>
		private Timer timer2;
		private ToolStripMenuItem startPlayer2ToolStripMenuItem;
		private ToolStripMenuItem newGameToolStripMenuItem;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mEGASNAKEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newGameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startPlayer2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.map1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.map2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.map3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mapEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitGameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pauseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scoreBoardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new _SemOpgave.BufferedPanel();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mEGASNAKEToolStripMenuItem,
            this.pauseToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(401, 24);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mEGASNAKEToolStripMenuItem
			// 
			this.mEGASNAKEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newGameToolStripMenuItem,
            this.startToolStripMenuItem,
            this.startPlayer2ToolStripMenuItem,
            this.mapToolStripMenuItem,
            this.mapEditorToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitGameToolStripMenuItem});
			this.mEGASNAKEToolStripMenuItem.Name = "mEGASNAKEToolStripMenuItem";
			this.mEGASNAKEToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
			this.mEGASNAKEToolStripMenuItem.Text = "MEGA SNAKE";
			// 
			// newGameToolStripMenuItem
			// 
			this.newGameToolStripMenuItem.Name = "newGameToolStripMenuItem";
			this.newGameToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.newGameToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.newGameToolStripMenuItem.Text = "New Game";
			this.newGameToolStripMenuItem.Click += new System.EventHandler(this.newGameToolStripMenuItem_Click);
			// 
			// startToolStripMenuItem
			// 
			this.startToolStripMenuItem.Name = "startToolStripMenuItem";
			this.startToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.startToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.startToolStripMenuItem.Text = "Start Player 1";
			this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
			// 
			// startPlayer2ToolStripMenuItem
			// 
			this.startPlayer2ToolStripMenuItem.Name = "startPlayer2ToolStripMenuItem";
			this.startPlayer2ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.startPlayer2ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.startPlayer2ToolStripMenuItem.Text = "Start Player 2";
			this.startPlayer2ToolStripMenuItem.Click += new System.EventHandler(this.startPlayer2ToolStripMenuItem_Click);
			// 
			// mapToolStripMenuItem
			// 
			this.mapToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.map1ToolStripMenuItem,
            this.map2ToolStripMenuItem,
            this.map3ToolStripMenuItem});
			this.mapToolStripMenuItem.Name = "mapToolStripMenuItem";
			this.mapToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.mapToolStripMenuItem.Text = "Map";
			// 
			// map1ToolStripMenuItem
			// 
			this.map1ToolStripMenuItem.Name = "map1ToolStripMenuItem";
			this.map1ToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
			this.map1ToolStripMenuItem.Text = "Map1";
			this.map1ToolStripMenuItem.Click += new System.EventHandler(this.map1ToolStripMenuItem_Click);
			// 
			// map2ToolStripMenuItem
			// 
			this.map2ToolStripMenuItem.Name = "map2ToolStripMenuItem";
			this.map2ToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
			this.map2ToolStripMenuItem.Text = "Map2";
			this.map2ToolStripMenuItem.Click += new System.EventHandler(this.map2ToolStripMenuItem_Click);
			// 
			// map3ToolStripMenuItem
			// 
			this.map3ToolStripMenuItem.Name = "map3ToolStripMenuItem";
			this.map3ToolStripMenuItem.Size = new System.Drawing.Size(104, 22);
			this.map3ToolStripMenuItem.Text = "Map3";
			this.map3ToolStripMenuItem.Click += new System.EventHandler(this.map3ToolStripMenuItem_Click);
			// 
			// mapEditorToolStripMenuItem
			// 
			this.mapEditorToolStripMenuItem.Name = "mapEditorToolStripMenuItem";
			this.mapEditorToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.mapEditorToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.mapEditorToolStripMenuItem.Text = "Map Editor";
			this.mapEditorToolStripMenuItem.Click += new System.EventHandler(this.mapEditorToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(165, 6);
			// 
			// exitGameToolStripMenuItem
			// 
			this.exitGameToolStripMenuItem.Name = "exitGameToolStripMenuItem";
			this.exitGameToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.exitGameToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.exitGameToolStripMenuItem.Text = "Exit Game";
			this.exitGameToolStripMenuItem.Click += new System.EventHandler(this.exitGameToolStripMenuItem_Click);
			// 
			// pauseToolStripMenuItem
			// 
			this.pauseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pauseToolStripMenuItem1,
            this.manualToolStripMenuItem,
            this.scoreBoardToolStripMenuItem});
			this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
			this.pauseToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			this.pauseToolStripMenuItem.Text = "GAME";
			// 
			// pauseToolStripMenuItem1
			// 
			this.pauseToolStripMenuItem1.Name = "pauseToolStripMenuItem1";
			this.pauseToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.pauseToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.pauseToolStripMenuItem1.Text = "Pause";
			this.pauseToolStripMenuItem1.Click += new System.EventHandler(this.pauseToolStripMenuItem_Click);
			// 
			// manualToolStripMenuItem
			// 
			this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
			this.manualToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.manualToolStripMenuItem.Text = "Manual";
			this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
			// 
			// scoreBoardToolStripMenuItem
			// 
			this.scoreBoardToolStripMenuItem.Name = "scoreBoardToolStripMenuItem";
			this.scoreBoardToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.scoreBoardToolStripMenuItem.Text = "Score Board";
			this.scoreBoardToolStripMenuItem.Click += new System.EventHandler(this.scoreBoardToolStripMenuItem_Click);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LawnGreen;
			this.panel1.Location = new System.Drawing.Point(0, 50);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 400);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// MEGASNAKE
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(401, 451);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "MEGASNAKE";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MEGA SNAKE";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public MEGASNAKE()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The timers' Enabled states are not touched here. When New Game calls this method, a
		/// timer that is running keeps ticking on the newly created snakes.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			//creates a snake
			slange[0] = new Slange(new Point(50, 200), Color.Blue);

			//creates a second snake
			slange[1] = new Slange(new Point(350, 200), Color.DarkGreen);

			//creates a food
			mad = new Mad(panel1.Size.Height, panel1.Size.Width);

			//set the timer interval to the snakes speed
			timer1.Interval = slange[0].Speed;
			timer2.Interval = slange[1].Speed;

			//create the first map
			walls = Wall.OuterWalls(panel1.Size.Width, panel1.Size.Height);
		}

		private void Form1_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Font stringFont = new Font(FontFamily.GenericSerif, 10);

			for (int i = 0; i < slange.Length; i++)
			{
				SolidBrush brush = new SolidBrush(slange[i].SnakeColor);
				if (!(slange[i].Dead))
				{
					// x is 10 + i * 190, so snake 1's text starts at x 10 and snake 2's at x 200.
					// y is 30, which falls between the 24-pixel menu strip and the panel at y 50.
					g.DrawString("Snake " + (i + 1) + " Point: " + slange[i].Score, stringFont, brush, new PointF(10 + i * 190, 30));
				}
				else
				{
					g.DrawString("Snake " + (i + 1) + " Point: " + slange[i].Score + " "+"Dead", stringFont, brush, new PointF(10 + i * 190, 30));
				}
				brush.Dispose();
			}
			stringFont.Dispose();
		}

		/// <summary>
		/// KeyDown event on the form
		/// </summary>
		private void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys other than these eight are ignored. Both key sets store a Keys arrow value as
			// the direction.
			switch (e.KeyCode)
			{
				//snake2 controls
				case Keys.Up:
					//changes the snakes direction 4 Up
					slange[1].Direction = Keys.Up;
					break;
				case Keys.Down:
					//changes snakes direction 4 Down
					slange[1].Direction = Keys.Down;
					break;
				case Keys.Left:
					//changes snakes direction 4 Left
					slange[1].Direction = Keys.Left;
					break;
				case Keys.Right:
					//changes snakes direction 4 Right
					slange[1].Direction = Keys.Right;
					break;
				//snake1 controls
				case Keys.A:
					//changes snakes direction 4 Left
					slange[0].Direction = Keys.Left;
					break;
				case Keys.W:
					//changes the snakes direction 4 Up
					slange[0].Direction = Keys.Up;
					break;
				case Keys.D:
					//changes snakes direction 4 Right
					slange[0].Direction = Keys.Right;
					break;
				case Keys.S:
					//changes snakes direction 4 Down
					slange[0].Direction = Keys.Down;
					break;
			}
		}

		/// <summary>
		/// Timer event
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			//moves the snake
			Slange.SnakeMove(slange, mad, walls, 0, timer1);
			// panel1.Refresh redraws the board. The form's Refresh redraws the score lines, which
			// Form1_Paint draws on the form and not on the panel.
			panel1.Refresh();
			Refresh();
		}

		/// <summary>
		/// Paint event on the panel1
		/// </summary>
		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			// Snakes are drawn first, then the food, then the walls, so a wall covers anything it
			// overlaps.
			for (int i = 0; i < slange.Length; i++)
			{
				using (SolidBrush brush = new SolidBrush(slange[i].SnakeColor))
				using (System.Drawing.Drawing2D.GraphicsPath path = slange[i].DrawSnake())
					g.FillPath(brush, path);
			}

			using (System.Drawing.Drawing2D.GraphicsPath path = mad.DrawFood())
				g.FillPath(Brushes.Black, path);

			for (int i = 0; i < walls.Count; i++)
			{
				using (System.Drawing.Drawing2D.GraphicsPath path = walls[i].DrawWall())
					g.FillPath(Brushes.Gray, path);
			}
		}

		/// <summary>
		/// Menu item, exits the game
		/// </summary>
		private void exitGameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Stops and resumes only the snakes that are playing: started and not dead.
		/// </summary>
		private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each snake's timer is toggled separately. A snake that was never started, or that is
			// dead, keeps its timer as it is.
			if (slange[0].SnakeEnabled && !slange[0].Dead)
			{
				if (!timer1.Enabled) timer1.Enabled = true;
				else timer1.Enabled = false;
			}

			if (slange[1].SnakeEnabled && !slange[1].Dead)
			{
				if (!timer2.Enabled) timer2.Enabled = true;
				else timer2.Enabled = false;
			}
		}

		private void startToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Setting SnakeEnabled marks the snake as playing, which pauseToolStripMenuItem_Click
			// checks before toggling timer1.
			if (!(slange[0].Dead))
			{
				timer1.Enabled = true;
				slange[0].SnakeEnabled = true;
			}
		}

		private void mapEditorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MapEditor me = new MapEditor();
			me.Show();
		}

		private void scoreBoardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ScoreBoard sb = new ScoreBoard();
			sb.Show();
		}

		private void map1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The result must be assigned back, because loadMap clears the old list and returns a
			// new list. That list holds map 1's rows from the database followed by the four outer
			// walls.
			walls = Wall.loadMap(1, panel1, walls);
			panel1.Refresh();
		}

		private void map2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			walls = Wall.loadMap(2, panel1, walls);
			panel1.Refresh();
		}

		private void map3ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			walls = Wall.loadMap(3, panel1, walls);
			panel1.Refresh();
		}

		private void startPlayer2ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!(slange[1].Dead))
			{
				timer2.Enabled = true;
				slange[1].SnakeEnabled = true;
			}
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			//moves the snake
			Slange.SnakeMove(slange, mad, walls, 1, timer2);
			panel1.Refresh();
			Refresh();
		}

		private void newGameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Rebuilds the snakes, food and outer walls. Any map chosen earlier is dropped.
			Form1_Load(this, EventArgs.Empty);
			Refresh();
		}

		private void manualToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Brugsanvisning ba = new Brugsanvisning();
			ba.Show();
		}
	}
}
