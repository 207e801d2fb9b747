namespace PocketPyramid
{
	/// <summary>
	/// Tells which edition of PocketPyramid this is.
	/// </summary>
	public class Version
	{
		/// <summary>
		/// This copy is the demo edition.
		/// </summary>
		public const string version = "demo";
	}
}
