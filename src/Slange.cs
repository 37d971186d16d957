/*
 * A snake keeps every head position it has visited in a list and treats only the last Length
 * entries as its body. SnakeMove advances one snake per tick. It grows the snake and speeds up the
 * shared timer when the head meets the food, and it ends the snake when the head hits its own body
 * or a wall. SnakeColiding stops the timer. Once every snake is dead or disabled, it asks for a
 * name for each enabled snake and saves that snake's score.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace _SemOpgave
{
    class Slange
    {
        public bool SnakeEnabled { get => snakeEnabled; set => snakeEnabled = value; }
        public Color SnakeColor { get => snakeColor; set => snakeColor = value; }

        private int size, speed, length;
        private Keys direction;

        public bool Dead { get => dead; set => dead = value; }
        public int Score { get => score; set => score = value; }
        public int Length { get => length; set => length = value; }
        public Keys Direction { get => direction; set => direction = value; }

        /// <summary>
        /// Points are only ever appended, never removed, so the list grows with each move; the head
        /// is always the last entry.
        /// </summary>
        private List<Point> location = new List<Point>();
        private int score;
        private Color snakeColor;
        private bool dead = false;
        private bool snakeEnabled = false;

        public Slange(Point location, Color snakeColor)
        {
            this.location.Add(location);
            direction = Keys.Up;
            // Move runs before size is assigned, so size is still 0 and the second point equals
            // the start; the snake begins with two points, which matches its initial length of 2.
            this.Move();

            size = 10;
            speed = 150;
            score = 0;
            length = 2;
            this.snakeColor = snakeColor;
        }

        public bool Move()
        {
            bool Changed = false;
            // Only the four arrow keys append a point; any other direction leaves the list
            // unchanged and returns false.
            switch (direction)
            {
                case Keys.Up:

                    location.Add(new Point(location[location.Count - 1].X, location[location.Count - 1].Y - size));
                    Changed = true;
                    break;
                case Keys.Down:
                    location.Add(new Point(location[location.Count - 1].X, location[location.Count - 1].Y + size));
                    Changed = true;
                    break;
                case Keys.Left:
                    location.Add(new Point(location[location.Count - 1].X - size, location[location.Count - 1].Y));
                    Changed = true;
                    break;
                case Keys.Right:
                    location.Add(new Point(location[location.Count - 1].X + size, location[location.Count - 1].Y));
                    Changed = true;
                    break;
            }

            return Changed;
        }

        public int Speed
        {
            get { return speed; }
            set
            {
                // Zero or negative speeds become 1, so the timer interval that is set from this
                // value stays positive.
                if (value <= 0) value = 1;
                speed = Math.Abs(value);
            }
        }

        public List<Point> Location { get => location; set => location = value; }

        public int Size
        {
            get { return size; }
            set
            {
                if (value > 0)
                    size = value;
                else
                {
                    if (value <= 0)
                        throw new Exception("Length can't be less than 0");
                }
            }
        }

        public GraphicsPath DrawSnake()
        {
            Size elementSize = new Size(size, size);
            GraphicsPath path = new GraphicsPath();
            // Walks back from the head over the last length points and adds one circle with side
            // size at each.
            for (int i = location.Count - 1; i > (location.Count - 1 - length); i--)
            {
                Rectangle point = new Rectangle(location[i], elementSize);
                path.AddEllipse(point);
            }

            return path;
        }

        internal static void SnakeMove(Slange[] slange, Mad mad, List<Wall> walls, int p, Timer timer)
        {
            slange[p].Move();

            bool IsColideMad =
                SharedMethods.ColisionDetection(slange[p].Location[slange[p].Location.Count - 1], slange[p].Size, slange[p].Size,
                    mad.Location, mad.Radius, mad.Radius);
            if (IsColideMad)
            {
                mad.NewRandomLocation();
                slange[p].Length += 1;
                // On a first meal, length becomes 3, speed becomes 145, the interval becomes 145
                // ms, and the score rises by 3 + (250 - 145) = 108.
                slange[p].Speed -= 5;
                timer.Interval = slange[p].Speed;
                slange[p].Score += slange[p].Length + (250 - slange[p].Speed);
            }

            bool itemIsDead = false;
            // Starts one before the head and covers the other length minus 1 body points; the
            // neighbouring point sits exactly size away, which the +2 margin in the collision
            // check reports as no hit, so ordinary movement does not trigger a self-collision.
            for (int i = slange[p].Location.Count - 2; i > (slange[p].Location.Count - 1 - slange[p].Length); i--)
            {
                // Checker om hovedet har kollideret med skrollen.
                itemIsDead |= SharedMethods.ColisionDetection(slange[p].Location[slange[p].Location.Count - 1], slange[p].Size, slange[p].Size
                    , slange[p].Location[i], slange[p].Size, slange[p].Size);
            }

            if (itemIsDead)
            {
                // Hvis item er døde, så kommer vi givt til koden under.
                SnakeColiding(slange, p, timer);
            }

            bool IsHitingWall = false;
            // Stops at the first wall hit and is skipped after a self-hit, so a death calls
            // SnakeColiding once even where walls overlap.
            for (int i = 0; i < walls.Count && !itemIsDead; i++)
            {
                IsHitingWall = SharedMethods.ColisionDetection(walls[i].Location, walls[i].Width, walls[i].Height,
                    slange[p].Location[slange[p].Location.Count - 1], slange[p].Size, slange[p].Size);

                if (IsHitingWall)
                {
                    SnakeColiding(slange, p, timer);
                    break;
                }
            }
        }

        private static void SnakeColiding(Slange[] slange, int p, Timer timer)
        {
            timer.Stop();
            slange[p].Dead = true;
            int deadCounter = 0;

            // Disabled snakes count as finished, so the game ends once every enabled snake has
            // died.
            for (int i = 0; i < slange.Length; i++)
            {
                if (slange[i].Dead || !slange[i].SnakeEnabled)
                {
                    deadCounter++;
                }
            }

            // Each enabled snake gets its own name dialog in turn, and its score is stored
            // together with the name entered.
            if (deadCounter == slange.Length)
            {
                for (int i = 0; i < slange.Length; i++)
                {
                    if (slange[i].SnakeEnabled)
                    {
                        PlayerName pn = new PlayerName();
                        pn.ShowDialog();
                        DB.setScoreTable(new Score(pn.getName, slange[i].score));
                        pn.Dispose();
                    }
                }
            }
        }
    }
}
