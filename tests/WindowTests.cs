/*
 * Checks the windows reached from the game's menus: the name prompts at game over, the score
 * board, the map editor and the manual. A window opened by a menu item is found among the open
 * forms and disposed at the end of its using block.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _SemOpgave;
using Xunit;

namespace MegaSnake.Tests
{
	public class WindowTests
	{
		[Fact]
		public void WhenEveryStartedSnakeIsDeadEachPlayerTypesANameForTheScore()
		{
			Play.FreshDatabase();
			using (MEGASNAKE game = Play.Game())
			{
				Slange[] slange = Play.Field<Slange[]>(game, "slange");
				Play.Click(game, "startToolStripMenuItem");
				Play.Click(game, "startPlayer2ToolStripMenuItem");
				slange[0].Score = 30;
				slange[1].Score = 70;

				// Player 1 dies after 21 ticks, but nothing is recorded yet because player 2 is
				// still playing.
				Assert.Equal(21, Play.TickUntilDead(game, 0));
				Assert.Empty(DB.getScoreTable());
				// The names are asked for only after the last started snake dies, and player 1 is
				// asked first, so Ann gets 30 and Bo gets 70.
				Play.TickUntilDead(game, 1, "Ann", "Bo");
				// The stored names come back with a space on each side, and the highest score
				// comes first.
				Assert.Equal(new[] { " Bo :70", " Ann :30" }, DB.getScoreTable().Select(s => s.Player + ":" + s.Points));
			}
		}

		[Fact]
		public void TheScoreBoardShowsTheTenBestHighestFirst()
		{
			Play.FreshDatabase();
			// Twelve scores from 1 to 12 are added out of order; the board must show 12 down to 3,
			// leaving out the two lowest.
			foreach (int points in new[] { 5, 12, 1, 9, 3, 11, 7, 2, 10, 4, 8, 6 })
			{
				DB.setScoreTable(new Score("P" + points, points));
			}
			using (MEGASNAKE game = Play.Game())
			{
				Play.Click(game, "scoreBoardToolStripMenuItem");
				using (ScoreBoard board = Play.Opened<ScoreBoard>())
				{
					IEnumerable<string> rows = Play.Field<ListView>(board, "listView1").Items.Cast<ListViewItem>()
						.Select(item => item.SubItems[0].Text + ":" + item.SubItems[1].Text);
					Assert.Equal(Enumerable.Range(3, 10).Reverse().Select(p => " P" + p + " :" + p), rows);
				}
			}
		}

		[Fact]
		public void WallsDrawnAndSavedInTheEditorComeBackInThatMap()
		{
			Play.FreshDatabase();
			using (MEGASNAKE game = Play.Game())
			{
				Play.Click(game, "mapEditorToolStripMenuItem");
				using (MapEditor editor = Play.Opened<MapEditor>())
				{
					Play.Field<ComboBox>(editor, "comboBox1").SelectedIndex = 2;
					// In a new database, map 3 holds two walls.
					Assert.Equal(2, Play.Field<List<Wall>>(editor, "walls").Count);
					// Dragged up and to the left.
					BufferedPanel board = Play.Field<BufferedPanel>(editor, "panel1");
					// The drag from (300,300) ends at (250,260), which must give a wall at
					// (250,260) that is 50 by 40.
					Play.Raise(board, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 300, 300, 0));
					Play.Raise(board, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 280, 290, 0));
					Play.Raise(board, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 250, 260, 0));
					// Saving runs inside Answer, so any message box it opens is closed.
					Play.Answer(() => Play.Field<Button>(editor, "saveButton").PerformClick());
				}
				Play.Click(game, "map3ToolStripMenuItem");
				List<Wall> walls = Play.Field<List<Wall>>(game, "walls");
				// Map 3 comes back as its three walls followed by the four border walls, with the
				// new wall third, and map 1 is left unchanged.
				Assert.Equal(3 + 4, walls.Count);
				Assert.Equal(new Rectangle(250, 260, 50, 40), new Rectangle(walls[2].Location, new Size(walls[2].Width, walls[2].Height)));
				Assert.Equal(2, DB.getWallTable(1).Count);
			}
		}

		[Fact]
		public void TheManualOpensWithTheInstructions()
		{
			using (MEGASNAKE game = Play.Game())
			{
				Play.Click(game, "manualToolStripMenuItem");
				using (Brugsanvisning manual = Play.Opened<Brugsanvisning>())
				{
					string text = Play.Field<Label>(manual, "label1").Text;
					Assert.Contains("Player 1: W up, A left, S down, D right", text);
					Assert.Contains("Pause (F5)", text);
				}
			}
		}
	}
}
