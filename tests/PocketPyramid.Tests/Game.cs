namespace PocketPyramid.Tests
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using Xunit;

	/// <summary>
	/// Runs the real Form1 on the screen. A timer answers each modal dialog in turn, with the
	/// next of answers or else OK, and records what the dialog said.
	/// </summary>
	public class Game : IDisposable
	{
		public static readonly string highScoreFile = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "highscores.txt");
		private const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;

		public Form1 form;
		public List<string> dialogs = new List<string>();
		public Queue<Action<Form>> answers = new Queue<Action<Form>>();
		private List<Form> answered = new List<Form>();
		private System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();

		/// <summary>
		/// Writes the high-score file, then starts the program.
		/// </summary>
		public Game(params string[] highScoreLines)
		{
			File.WriteAllLines(highScoreFile, highScoreLines);
			answerer.Interval = 50;
			answerer.Tick += new EventHandler(answer);
			answerer.Start();
			form = new Form1();
			form.Show();
			wait(100);
		}

		public void Dispose()
		{
			answerer.Stop();
			form.Dispose();
		}

		private void answer(object sender, EventArgs e)
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (f.Modal && !answered.Contains(f))
				{
					answered.Add(f);
					string said = f.GetType().Name + ":";
					foreach (FieldInfo field in f.GetType().GetFields(hidden | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(f);
						if (value is string)
						{
							said += " " + value;
						}
						if (value is ListBox)
						{
							foreach (object item in ((ListBox) value).Items)
							{
								said += " | " + item;
							}
						}
					}
					dialogs.Add(said);
					if (answers.Count > 0)
					{
						answers.Dequeue()(f);
					}
					else
					{
						f.DialogResult = DialogResult.OK;
					}
				}
			}
		}

		/// <summary>
		/// Types a name into NewHighScoreForm's text box and closes it.
		/// </summary>
		public static Action<Form> typeName(string name)
		{
			return f => { f.Controls.OfType<TextBox>().First().Text = name; f.DialogResult = DialogResult.OK; };
		}

		public object field(string name)
		{
			return typeof(Form1).GetField(name, hidden).GetValue(form);
		}

		public ImageButton card(int i)
		{
			return ((ImageButton[]) field("ibArray"))[i];
		}

		public string time { get { return ((Label) field("lblTime")).Text; } }
		public string score { get { return ((Label) field("lblScore")).Text; } }

		/// <summary>
		/// Clicks card i as a player would: only an enabled, visible card takes a click.
		/// </summary>
		public void click(int i)
		{
			Assert.True(card(i).Enabled && card(i).Visible, "card " + i + " can be clicked");
			typeof(Control).GetMethod("OnClick", hidden).Invoke(card(i), new object[] { EventArgs.Empty });
			wait(0);
		}

		public void menu(string name)
		{
			((MenuItem) field(name)).PerformClick();
			wait(100);
		}

		/// <summary>
		/// Gives pyramid card i the value values[i].
		/// </summary>
		public void pyramid(params int[] values)
		{
			Array.Copy(values, (int[]) field("pyramidValues"), values.Length);
		}

		/// <summary>
		/// Removes the whole pyramid, every card made a king.
		/// </summary>
		public void clearPyramid()
		{
			pyramid(Enumerable.Repeat(13, 21).ToArray());
			for (int i = 20; i >= 0; i--)
			{
				click(i);
			}
		}

		public void wait(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			while (DateTime.Now < end);
		}
	}
}
