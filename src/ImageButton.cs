namespace PocketPyramid
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A control that shows a card image and can be clicked.
	/// </summary>
	public class ImageButton : System.Windows.Forms.Control
	{
		private Image image;

		/// <summary>
		/// The image drawn on the button, nothing when null. Setting it repaints the button.
		/// </summary>
		public Image Image
		{
			get
			{
				return image;
			}
			set
			{
				image = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Draws the image.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (image != null)
			{
				e.Graphics.DrawImage(image, 0, 0, Width, Height);
			}
			base.OnPaint(e);
		}
	}
}
