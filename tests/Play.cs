using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _SemOpgave;
using Xunit;

// The windows share one X display and one database file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MegaSnake.Tests
{
	/// <summary>
	/// Drives the game's windows as a player does: menu items, keys, mouse and timer ticks.
	/// </summary>
	static class Play
	{
		const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

		public static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, Hidden).GetValue(owner);
		}

		/// <summary>
		/// Calls a protected On... method, so the control raises the event that the window handles.
		/// </summary>
		public static void Raise(object control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, Hidden).Invoke(control, new object[] { e });
		}

		public static void Click(Form form, string menuItem)
		{
			Field<ToolStripMenuItem>(form, menuItem).PerformClick();
		}

		public static void Key(MEGASNAKE game, Keys key)
		{
			Raise(game, "OnKeyDown", new KeyEventArgs(key));
		}

		public static void Tick(MEGASNAKE game, string timer)
		{
			Raise(Field<Timer>(game, timer), "OnTick", EventArgs.Empty);
		}

		/// <summary>
		/// Player 1 presses each key in turn, and the snake makes a step after each.
		/// </summary>
		public static void Steer(MEGASNAKE game, params Keys[] keys)
		{
			foreach (Keys key in keys)
			{
				Key(game, key);
				Tick(game, "timer1");
			}
		}

		public static MEGASNAKE Game()
		{
			MEGASNAKE game = new MEGASNAKE();
			game.Show();
			// The food lies where it is put at random: out of the snakes' ways, no test eats by chance.
			Field<Mad>(game, "mad").Location = new System.Drawing.Point(185, 300);
			return game;
		}

		public static T Opened<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Single();
		}

		/// <summary>
		/// Starts over with the database that the stand-in makes from MegaSnake.sql.
		/// </summary>
		public static void FreshDatabase()
		{
			File.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "MegaSnake.mdb"));
		}

		/// <summary>
		/// Runs the action and answers every modal window that it opens: each name prompt gets the
		/// next of the names typed and OK pressed, each message box is closed. Returns the type names
		/// of the windows answered, in order.
		/// </summary>
		public static List<string> Answer(Action action, params string[] names)
		{
			List<string> answered = new List<string>();
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
				{
					answered.Add(form.GetType().Name);
					if (form is PlayerName)
					{
						Field<TextBox>(form, "textBox1").Text = names.ElementAtOrDefault(answered.Count(n => n == "PlayerName") - 1);
						form.AcceptButton.PerformClick();
					}
					else
					{
						form.Close();
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return answered;
		}

		/// <summary>
		/// Ticks the snake's timer until the snake dies, answering the prompts. Returns the ticks taken.
		/// </summary>
		public static int TickUntilDead(MEGASNAKE game, int p, params string[] names)
		{
			Slange snake = Field<Slange[]>(game, "slange")[p];
			int ticks = 0;
			Answer(() =>
			{
				while (!snake.Dead && ticks++ < 100)
				{
					Tick(game, p == 0 ? "timer1" : "timer2");
				}
			}, names);
			return ticks;
		}
	}
}
