/*
 * Plays the main game window through the Play helpers and checks start positions, movement,
 * eating, death, pausing, steering, maps, New Game and Exit, plus the rule for box collisions.
 * Each test opens its own window and reaches its private fields and timers by name, so renaming
 * one of them breaks these tests. Tests that record scores or read maps first delete the database
 * file, so it is made again from MegaSnake.sql.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _SemOpgave;
using Xunit;

namespace MegaSnake.Tests
{
	public class GameTests
	{
		[Fact]
		public void TheWindowOpensWithTwoSnakesFoodAndTheBorder()
		{
			using (MEGASNAKE game = Play.Game())
			{
				// Last() is the head: player 1 starts at the left, player 2 at the right, and both
				// start at y 200.
				Slange[] slange = Play.Field<Slange[]>(game, "slange");
				Assert.Equal(new Point(50, 200), slange[0].Location.Last());
				Assert.Equal(new Point(350, 200), slange[1].Location.Last());
				Assert.NotNull(Play.Field<Mad>(game, "mad"));
				// Before a map is chosen, the only walls are the four border walls.
				Assert.Equal(4, Play.Field<List<Wall>>(game, "walls").Count);
			}
		}

		[Fact]
		public void AStartedSnakeMovesAndEatingMakesItLongerFasterAndScores()
		{
			using (MEGASNAKE game = Play.Game())
			{
				Slange snake = Play.Field<Slange[]>(game, "slange")[0];
				Play.Click(game, "startToolStripMenuItem");
				// timer1 drives player 1 and timer2 drives player 2, so starting player 1 enables
				// only the first.
				Assert.True(Play.Field<Timer>(game, "timer1").Enabled);
				Assert.False(Play.Field<Timer>(game, "timer2").Enabled);

				Play.Tick(game, "timer1");
				// One tick moves the head one 10 pixel step in its starting direction, up from y
				// 200 to 190.
				Assert.Equal(new Point(50, 190), snake.Location.Last());

				// Placing the food on the next head position makes the following tick eat it.
				Play.Field<Mad>(game, "mad").Location = new Point(50, 180);
				Play.Tick(game, "timer1");
				Assert.Equal(3, snake.Length);
				Assert.Equal(145, snake.Speed);
				// The timer's interval follows the snake's speed, so the snake moves faster after
				// eating; the expected score is 108, written as 3 + 250 - 145.
				Assert.Equal(145, Play.Field<Timer>(game, "timer1").Interval);
				Assert.Equal(3 + 250 - 145, snake.Score);
			}
		}

		[Fact]
		public void ASnakeDiesOnItsOwnBody()
		{
			Play.FreshDatabase();
			using (MEGASNAKE game = Play.Game())
			{
				Slange snake = Play.Field<Slange[]>(game, "slange")[0];
				Play.Click(game, "startToolStripMenuItem");
				// Three steps up take the head from y 200 to 170.
				Play.Steer(game, Keys.W, Keys.W, Keys.W);
				// As if it had eaten three times: long enough to meet itself.
				snake.Length = 5;
				// Right, down and left take the head through (60,170) and (60,180) to (50,180),
				// which is still part of the five-point body, and the single name prompt shows the
				// game over ran once.
				List<string> asked = Play.Answer(() => Play.Steer(game, Keys.D, Keys.S, Keys.A), "Ann");
				Assert.True(snake.Dead);
				// The dead snake's timer is stopped.
				Assert.False(Play.Field<Timer>(game, "timer1").Enabled);
				Assert.Equal(new[] { "PlayerName" }, asked);
			}
		}

		[Fact]
		public void ADeathIsRecordedOnceOnOverlappingWallsAndOnAWallWhereTheBodyLies()
		{
			Play.FreshDatabase();
			using (MEGASNAKE game = Play.Game())
			{
				// Two walls on one spot, two steps ahead of player 1.
				List<Wall> walls = Play.Field<List<Wall>>(game, "walls");
				// Both walls lie at (50,180), where the head arrives on its second step up, and
				// the single prompt shows the death was handled only once.
				walls.Add(new Wall(new Point(50, 180), 10, 10));
				walls.Add(new Wall(new Point(50, 180), 10, 10));
				Play.Click(game, "startToolStripMenuItem");
				Assert.Equal(new[] { "PlayerName" }, Play.Answer(() => Play.Steer(game, Keys.W, Keys.W), "Ann"));

				// New Game sets the walls back to the border, so the next wall is added after the
				// snake has gone past that spot.
				Play.Click(game, "newGameToolStripMenuItem");
				Play.Click(game, "startToolStripMenuItem");
				Play.Steer(game, Keys.W, Keys.W, Keys.W);
				Play.Field<Slange[]>(game, "slange")[0].Length = 5;
				// A wall where the body lies: the last step meets both.
				Play.Field<List<Wall>>(game, "walls").Add(new Wall(new Point(50, 180), 10, 10));
				// Left, down and right take the head from (50,170) to (50,180), which holds both
				// the body and the added wall, and there is still only one prompt.
				Assert.Equal(new[] { "PlayerName" }, Play.Answer(() => Play.Steer(game, Keys.A, Keys.S, Keys.D), "Bo"));
				// The two games each leave one row in the score table.
				Assert.Equal(2, DB.getScoreTable().Count);
			}
		}

		[Fact]
		public void PauseStopsAndResumesOnlyTheSnakesThatArePlaying()
		{
			using (MEGASNAKE game = Play.Game())
			{
				Timer timer1 = Play.Field<Timer>(game, "timer1");
				Timer timer2 = Play.Field<Timer>(game, "timer2");
				Play.Click(game, "startToolStripMenuItem");
				Play.Click(game, "pauseToolStripMenuItem1");
				// Pause stops both timers, and resuming restarts only timer1 because player 2 was
				// never started.
				Assert.False(timer1.Enabled || timer2.Enabled);
				Play.Click(game, "pauseToolStripMenuItem1");
				Assert.True(timer1.Enabled);
				Assert.False(timer2.Enabled);

				Play.Click(game, "startPlayer2ToolStripMenuItem");
				// When player 1 is dead, pausing and resuming leave its timer off and restart only
				// timer2.
				Play.TickUntilDead(game, 0);
				Play.Click(game, "pauseToolStripMenuItem1");
				Assert.False(timer1.Enabled || timer2.Enabled);
				Play.Click(game, "pauseToolStripMenuItem1");
				Assert.False(timer1.Enabled);
				Assert.True(timer2.Enabled);
			}
		}

		[Fact]
		public void WasdSteerPlayerOneAndTheArrowsPlayerTwo()
		{
			using (MEGASNAKE game = Play.Game())
			{
				Slange[] slange = Play.Field<Slange[]>(game, "slange");
				// Each key, then the directions of player 1 and player 2 after it.
				Keys[,] steering = {
					{ Keys.A, Keys.Left, Keys.Up }, { Keys.Left, Keys.Left, Keys.Left },
					{ Keys.S, Keys.Down, Keys.Left }, { Keys.Down, Keys.Down, Keys.Down },
					{ Keys.D, Keys.Right, Keys.Down }, { Keys.Right, Keys.Right, Keys.Right },
					{ Keys.W, Keys.Up, Keys.Right }, { Keys.Up, Keys.Up, Keys.Up } };
				for (int i = 0; i < steering.GetLength(0); i++)
				{
					Play.Key(game, steering[i, 0]);
					Assert.Equal(steering[i, 1], slange[0].Direction);
					Assert.Equal(steering[i, 2], slange[1].Direction);
				}
			}
		}

		[Fact]
		public void EachMapLoadsItsWallsFromTheDatabaseAndTheBorder()
		{
			Play.FreshDatabase();
			using (MEGASNAKE game = Play.Game())
			{
				// The border is built from the board panel's size and is expected after the map's
				// own walls, in the same order.
				Size board = Play.Field<BufferedPanel>(game, "panel1").Size;
				List<Wall> border = Wall.OuterWalls(board.Width, board.Height);
				for (int map = 1; map <= 3; map++)
				{
					Play.Click(game, "map" + map + "ToolStripMenuItem");
					List<Wall> expected = DB.getWallTable(map);
					Assert.NotEmpty(expected);
					expected.AddRange(border);
					Assert.Equal(expected.Select(w => new Rectangle(w.Location, new Size(w.Width, w.Height))),
						Play.Field<List<Wall>>(game, "walls").Select(w => new Rectangle(w.Location, new Size(w.Width, w.Height))));
				}
				// Maps 1 and 2 have different first walls, so each menu item loads its own map.
				Assert.NotEqual(DB.getWallTable(1)[0].Location, DB.getWallTable(2)[0].Location);
			}
		}

		[Fact]
		public void WithoutADatabaseAMapIsOnlyTheBorderAndTheErrorIsShown()
		{
			// With the database file deleted and the schema file moved away, the database cannot
			// be opened, so one message box appears and the map keeps only the border.
			string schema = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MegaSnake.sql");
			Play.FreshDatabase();
			File.Move(schema, schema + ".away");
			try
			{
				using (MEGASNAKE game = Play.Game())
				{
					List<string> shown = Play.Answer(() => Play.Click(game, "map1ToolStripMenuItem"));
					Assert.Single(shown);
					Assert.Equal(4, Play.Field<List<Wall>>(game, "walls").Count);
				}
			}
			finally
			{
				// The schema file goes back even when the test fails, because later tests rebuild
				// the database from it.
				File.Move(schema + ".away", schema);
			}
		}

		[Fact]
		public void NewGameStartsOver()
		{
			Play.FreshDatabase();
			using (MEGASNAKE game = Play.Game())
			{
				Play.Click(game, "map2ToolStripMenuItem");
				Play.Click(game, "startToolStripMenuItem");
				// The score is set by hand so that New Game can be seen to reset it to 0.
				Play.Field<Slange[]>(game, "slange")[0].Score = 50;
				Play.Tick(game, "timer1");

				Play.Click(game, "newGameToolStripMenuItem");
				Slange snake = Play.Field<Slange[]>(game, "slange")[0];
				Assert.Equal(new Point(50, 200), snake.Location.Last());
				Assert.Equal(0, snake.Score);
				Assert.False(snake.SnakeEnabled);
				Assert.Equal(4, Play.Field<List<Wall>>(game, "walls").Count);
			}
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			MEGASNAKE game = Play.Game();
			Play.Click(game, "exitGameToolStripMenuItem");
			// Closing a form that was shown without being modal disposes it.
			Assert.True(game.IsDisposed);
		}

		[Fact]
		public void BoxesCollideOnlyWithTwoPixelsOfOverlap()
		{
			Point origin = new Point(100, 100);
			// The first box spans 100 to 110, so a box at 108 shares 2 pixels and collides, while
			// one at 109 shares only 1 and does not.
			Assert.True(SharedMethods.ColisionDetection(origin, 10, 10, new Point(108, 100), 10, 10));
			Assert.False(SharedMethods.ColisionDetection(origin, 10, 10, new Point(109, 100), 10, 10));
			Assert.True(SharedMethods.ColisionDetection(origin, 10, 10, new Point(92, 108), 10, 10));
			Assert.False(SharedMethods.ColisionDetection(origin, 10, 10, new Point(100, 91), 10, 10));
			// A 10 px head and the 30 px food box: centres 18 apart still touch.
			Assert.True(SharedMethods.ColisionDetection(origin, 10, 10, new Point(72, 100), 30, 30));
			// At 71 the 30 px box ends at 101, so it overlaps the head's 100 to 110 by only 1
			// pixel.
			Assert.False(SharedMethods.ColisionDetection(origin, 10, 10, new Point(71, 100), 30, 30));
		}
	}
}
