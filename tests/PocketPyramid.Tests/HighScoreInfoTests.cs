namespace PocketPyramid.Tests
{
	using System.IO;
	using Xunit;

	/// <summary>
	/// The rules of the high-score list.
	/// </summary>
	public class HighScoreInfoTests
	{
		[Fact]
		public void KeepsTheBestTenByCardsLeftThenSecondsAndReadsThemBack()
		{
			File.Delete(Game.highScoreFile);
			HighScoreInfo hsi = new HighScoreInfo();
			hsi.readHighScores();
			Assert.Empty(hsi.names);
			Assert.False(hsi.isHighScore(0, 21));

			hsi.insertHighScore("five cards", 10, 5);
			hsi.insertHighScore("two cards", 90, 2);
			hsi.insertHighScore("five cards faster", 8, 5);
			hsi.insertHighScore("five cards slower", 12, 5);
			Assert.Equal(new[] { "two cards", "five cards faster", "five cards", "five cards slower" }, hsi.names.ToArray());

			for (int i = 0; i < 6; i++)
			{
				Assert.True(hsi.isHighScore(100, 20));
				hsi.insertHighScore("twenty cards", 100, 20);
			}
			Assert.False(hsi.isHighScore(100, 20));
			Assert.True(hsi.isHighScore(99, 20));
			hsi.insertHighScore("one card", 1, 1);
			Assert.Equal(10, hsi.names.Count);
			Assert.Equal("one card", hsi.names[0]);
			Assert.Equal(5, hsi.names.LastIndexOf("twenty cards") - hsi.names.IndexOf("twenty cards") + 1);

			hsi.saveHighScores();
			HighScoreInfo read = new HighScoreInfo();
			read.readHighScores();
			Assert.Equal(hsi.names, read.names);
			Assert.Equal(hsi.times, read.times);
			Assert.Equal(hsi.scores, read.scores);
		}
	}
}
