using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace _SemOpgave
{
	/// <summary>
	/// Class that handles all the highscore and save data
	/// </summary>
	class Score
	{
		private string player;
		private int points;

		public Score(string player, int points)
		{
			this.player = player;
			this.points = points;
		}

		/// <summary>
		/// Property for points / score
		/// </summary>
		public int Points
		{
			get { return points; }
			set { points = value; }
		}

		/// <summary>
		/// Property for player / player name
		/// </summary>
		public string Player
		{
			get { return player; }
			set { player = value; }
		}
	}
	class DB
	{
		/// <summary>
		/// return the walls of a map given the map number
		/// </summary>
		public static List<Wall> getWallTable(Int32 mapName)
		{
			List<Wall> wallTable = new List<Wall>();

			// MegaSnake.mdb must sit in the folder of the executable. The Jet 4.0 provider is
			// 32-bit only.
			OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(Application.ExecutablePath) + "\\MegaSnake.mdb");
			// OleDb binds the ? placeholders by position, and the parameter names are ignored, so
			// the order of the Add calls is what counts.
			OleDbCommand dbCommand = new OleDbCommand("select * from MegaSnakeWalls where Map=?", connection);
			dbCommand.Parameters.AddWithValue("@Map", mapName.ToString());
			try
			{
				connection.Open();
				OleDbDataReader dbReader = dbCommand.ExecuteReader();

				while (dbReader.Read())
				{
					// Column sTop holds X and sLeft holds Y. This mirrors setWallTable, so both
					// methods must change together.
					wallTable.Add(new Wall(new Point(Convert.ToInt32(dbReader["sTop"].ToString()), Convert.ToInt32(dbReader["sLeft"].ToString())), Convert.ToInt32(dbReader["sWidth"].ToString()), Convert.ToInt32(dbReader["sHeight"].ToString())));
				}
				dbReader.Close();
				connection.Close();
			}
			catch (OleDbException ex)
			{
				// Only OleDbException is caught. The list comes back with whatever rows were read,
				// or empty if the open failed. A Convert error is not caught, but the connection
				// is still closed.
				MessageBox.Show(ex.Message);
			}
			finally
			{
				connection.Close();
			}
			//returns the Tabel that was fetched
			return wallTable;
		}

		/// <summary>
		/// return the top10 highscore table
		/// </summary>
		public static List<Score> getScoreTable()
		{
			List<Score> scoreTable = new List<Score>();
			OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(Application.ExecutablePath) + "\\MegaSnake.mdb");
			// This returns every row, highest points first. The query has no row limit.
			OleDbCommand dbCommand = new OleDbCommand("select * from MegaSnakeHighScore order by Points desc", connection);
			try
			{
				connection.Open();
				OleDbDataReader dbReader = dbCommand.ExecuteReader();

				while (dbReader.Read())
				{
					scoreTable.Add(new Score(dbReader["Player"].ToString(), Convert.ToInt32(dbReader["Points"].ToString())));
				}
				dbReader.Close();
				connection.Close();
			}
			catch (OleDbException ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				connection.Close();
			}
			//returns the Table that was fetched
			return scoreTable;
		}

		/// <summary>
		/// sets the high score table
		/// </summary>
		public static void setScoreTable(Score score)
		{
			OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(Application.ExecutablePath) + "\\MegaSnake.mdb");
			OleDbCommand dbCommand = new OleDbCommand("Insert into MegaSnakeHighScore "
											   + "(Player,"
											   + "Points) "
											   + "values" + "(?,?)",
											   connection);
			// The name is stored with one space added on each side.
			dbCommand.Parameters.AddWithValue("@Player", " " + score.Player + " ");
			dbCommand.Parameters.AddWithValue("@Points", score.Points.ToString());
			try
			{
				connection.Open();
				dbCommand.ExecuteNonQuery();
				connection.Close();
			}
			catch (OleDbException ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// sets the map data on a specific map number
		/// </summary>
		public static void setWallTable(Int32 mapName, List<Wall> walls)
		{
			OleDbConnection connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(Application.ExecutablePath) + "\\MegaSnake.mdb");
			// The delete and the inserts are separate commands with no transaction. If the delete
			// fails, nothing is inserted, so the old walls are not doubled.
			OleDbCommand cmd = new OleDbCommand("delete from MegaSnakeWalls where Map=?", connection);
			cmd.Parameters.AddWithValue("@Map", mapName.ToString());
			try
			{
				connection.Open();
				cmd.ExecuteNonQuery();
				connection.Close();
				cmd = null;
			}
			catch (OleDbException ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
			finally
			{
				connection.Close();
			}
			// Each wall is inserted on its own connection and shows its own message. An empty list
			// only clears the map.
			for (int i = 0; i < walls.Count; i++)
			{
				OleDbConnection cnn = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(Application.ExecutablePath) + "\\MegaSnake.mdb");
				string msg = "";
				OleDbCommand insertCommand = new OleDbCommand("insert into MegaSnakeWalls (Map,sTop,sLeft,sWidth,sHeight) values (?,?,?,?,?)", cnn);
				insertCommand.Parameters.AddWithValue("@Map", mapName.ToString());
				// X goes into sTop and Y into sLeft, the same mapping getWallTable reads back.
				insertCommand.Parameters.AddWithValue("@sTop", walls[i].Location.X.ToString());
				insertCommand.Parameters.AddWithValue("@sLeft", walls[i].Location.Y.ToString());
				insertCommand.Parameters.AddWithValue("@sWidth", walls[i].Width.ToString());
				insertCommand.Parameters.AddWithValue("@sHeight", walls[i].Height.ToString());
				try
				{
					insertCommand.Connection = cnn;
					cnn.Open();
					insertCommand.ExecuteNonQuery();
					cnn.Close();
					MessageBox.Show("Data Gemt");
				}
				catch (OleDbException ex)
				{
					MessageBox.Show(ex.Message + "," + msg);
				}
				finally
				{
					cnn.Close();
				}
			}
		}
	}
}
