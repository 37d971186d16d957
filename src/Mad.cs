/*
 * Represents food placed at a random top-left point on the board, which other code tests for
 * overlap and paints as an ellipse inside a square whose side is radius.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace _SemOpgave
{
    class Mad
    {
        private static readonly Random random = new Random();

        private Point location;
        private int radius;
        private int boardHeight;
        private int boardWidth;

        public int Radius { get => radius; set => radius = value; }
        public Point Location { get => location; set => location = value; }

        public Mad(int boardHeight, int boardWidth)
        {
            radius = 30;
            this.boardHeight = boardHeight;
            this.boardWidth = boardWidth;

            this.NewRandomLocation();
        }

        public void NewRandomLocation()
        {
            // The upper bound is exclusive and the square's side is subtracted, so the circle
            // stays inside the board; with a width of 400 and a radius of 30, x falls in 0..369.
            int x = random.Next(0, boardWidth - radius);
            int y = random.Next(0, boardHeight - radius);

            location = new Point(x, y);
        }

        public bool IsColiding(Point point, int width, int height)
        {
            return SharedMethods.ColisionDetection(point, width, height, location, radius, radius);
        }

        public GraphicsPath DrawFood()
        {
            Size foodSize = new Size(radius, radius);
            GraphicsPath path = new GraphicsPath();
            Rectangle mad = new Rectangle(location, foodSize);
            path.AddEllipse(mad);

            return path;
        }
    }
}
