namespace PocketPyramid
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Reflection;

	/// <summary>
	/// The high-score list: the best 10 games, fewest pyramid cards left first and, at equal
	/// cards, fewest seconds first. It is kept in a text file beside PocketPyramid.exe.
	/// </summary>
	public class HighScoreInfo
	{
		// Name, seconds and pyramid cards left of each entry, best first
		public ArrayList names = new ArrayList();
		public ArrayList times = new ArrayList();
		public ArrayList scores = new ArrayList();

		private const int maxEntries = 10;
		private string fileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "highscores.txt");

		/// <summary>
		/// Reads the list from the file; no file gives an empty list.
		/// </summary>
		public void readHighScores()
		{
			if (!File.Exists(fileName))
			{
				return;
			}

			// Each line holds seconds, cards left and name, separated by tabs
			foreach (string line in File.ReadAllLines(fileName))
			{
				string[] parts = line.Split(new char[] {'\t'}, 3);
				times.Add(int.Parse(parts[0]));
				scores.Add(int.Parse(parts[1]));
				names.Add(parts[2]);
			}
		}

		/// <summary>
		/// Writes the list to the file.
		/// </summary>
		public void saveHighScores()
		{
			string[] lines = new string[names.Count];
			for (int i = 0; i < names.Count; i++)
			{
				lines[i] = times[i] + "\t" + scores[i] + "\t" + names[i];
			}
			File.WriteAllLines(fileName, lines);
		}

		/// <summary>
		/// Whether a game of time seconds with score pyramid cards left belongs in the list.
		/// </summary>
		public bool isHighScore(int time, int score)
		{
			// A game in which no card was removed doesn't count
			if (score >= 21)
			{
				return false;
			}
			return names.Count < maxEntries || isBetter(time, score, maxEntries - 1);
		}

		/// <summary>
		/// Puts an entry in its place, dropping the entry that falls off the end.
		/// </summary>
		public void insertHighScore(string name, int time, int score)
		{
			int i = 0;
			while (i < names.Count && !isBetter(time, score, i))
			{
				i++;
			}
			names.Insert(i, name);
			times.Insert(i, time);
			scores.Insert(i, score);
			if (names.Count > maxEntries)
			{
				names.RemoveAt(maxEntries);
				times.RemoveAt(maxEntries);
				scores.RemoveAt(maxEntries);
			}
		}

		/// <summary>
		/// Empties the list and the file.
		/// </summary>
		public void clear()
		{
			names.Clear();
			times.Clear();
			scores.Clear();
			saveHighScores();
		}

		/// <summary>
		/// Whether a game beats entry i: fewer cards left, or as many in fewer seconds.
		/// </summary>
		private bool isBetter(int time, int score, int i)
		{
			return score < (int) scores[i] || (score == (int) scores[i] && time < (int) times[i]);
		}
	}
}
