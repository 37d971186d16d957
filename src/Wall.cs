using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace _SemOpgave
{
	/// <summary>
	/// Class be generating walls for the gameboard
	/// </summary>
	class Wall
	{
		private Point location;
		private Int32 height;
		private Int32 width;

		public Int32 Width
		{
			get { return width; }
			set { width = value; }
		}

		public Int32 Height
		{
			get { return height; }
			set { height = value; }
		}

		public Point Location
		{
			get { return location; }
			set { location = value; }
		}

		/// <summary>
		/// This is the wall class initializer
		/// </summary>
		public Wall(Point location, Int32 width, Int32 height)
		{
			this.location = location;
			this.height = height;
			this.width = width;
		}

		/// <summary>
		/// This checks if the location and the walls location are colliding
		/// </summary>
		/// <returns>Returns a boolean where then they are colliding or not.</returns>
		public Boolean IsColiding(Point point, Int32 width, Int32 height)
		{
			return SharedMethods.ColisionDetection(point, width, height, location, this.width, this.height);
		}

		/// <summary>
		/// Draws the wall
		/// </summary>
		/// <returns>The path to the rectangle</returns>
		public System.Drawing.Drawing2D.GraphicsPath DrawWall()
		{
			Size s = new Size(width, height);
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			Rectangle r = new Rectangle(location, s);
			gp.AddRectangle(r);
			return gp;
		}

		/// <summary>
		/// Method for setting the outer walls of the panel1
		/// </summary>
		/// <returns>A list of walls</returns>
		internal static List<Wall> OuterWalls(int panelWidth, int panelHeight)
		{
			List<Wall> walls = new List<Wall>();
			// All four walls are 10 px thick and lie just outside the panel, so they are
			// off-screen but still collide. For a 400x400 panel they sit at y = -11, y = 400, x =
			// -11 and x = 400.
			walls.Add(new Wall(new Point(0, -11), panelWidth, 10));
			walls.Add(new Wall(new Point(0, panelHeight), panelWidth, 10));
			walls.Add(new Wall(new Point(-11, 0), 10, panelHeight));
			walls.Add(new Wall(new Point(panelWidth, 0), 10, panelHeight));
			return walls;
		}

		/// <summary>
		/// method for loading a specific map
		/// </summary>
		internal static List<Wall> loadMap(int p, BufferedPanel panel1, List<Wall> walls)
		{
			// Clearing empties the caller's list object itself.
			walls.Clear();
			walls = DB.getWallTable(p);
			// The outer walls are appended to every loaded map. If the database read fails, the
			// map is only the border.
			walls.AddRange(OuterWalls(panel1.Size.Width, panel1.Size.Height));
			return walls;
		}
	}
}
