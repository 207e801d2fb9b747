namespace PocketPyramid
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Lists the high scores, best first.
	/// </summary>
	public class HighScoreForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lstHighScores;
		private System.Windows.Forms.Button btnOK;

		public HighScoreForm(HighScoreInfo hsi)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// One line an entry: place, name, seconds and pyramid cards left
			for (int i = 0; i < hsi.names.Count; i++)
			{
				lstHighScores.Items.Add((i + 1) + ". " + hsi.names[i] + "\t" + hsi.times[i] + " s\t" + hsi.scores[i] + " cards left");
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstHighScores = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			// 
			// lstHighScores
			// 
			this.lstHighScores.Location = new System.Drawing.Point(8, 8);
			this.lstHighScores.Size = new System.Drawing.Size(280, 160);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(112, 176);
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.Text = "OK";
			// 
			// HighScoreForm
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(296, 208);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstHighScores);
			this.Text = "High scores";

		}
		#endregion
	}
}
