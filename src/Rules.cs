namespace PocketPyramid
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Shows the rules of the game.
	/// </summary>
	public class Rules : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRules;
		private System.Windows.Forms.Button btnOK;

		public Rules()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblRules = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			// 
			// lblRules
			// 
			this.lblRules.Location = new System.Drawing.Point(8, 8);
			this.lblRules.Size = new System.Drawing.Size(280, 224);
			this.lblRules.Text = "Clear the pyramid by removing pairs of uncovered cards that total 13. " +
				"An ace counts 1, a jack 11 and a queen 12; a king totals 13 alone and goes at once. " +
				"A card is uncovered when both cards lying over it are gone.\n\n" +
				"Click the deck to turn its cards one at a time onto the face-up pile. The top card of " +
				"the pile can be paired too; removing it shows the card beneath.\n\n" +
				"Score is the number of pyramid cards left, and the time counts seconds from the first " +
				"click. The game is won when the pyramid is cleared.";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(112, 240);
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.Text = "OK";
			// 
			// Rules
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(296, 272);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblRules);
			this.Text = "Rules";

		}
		#endregion
	}
}
