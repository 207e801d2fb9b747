namespace PocketPyramid
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Asks the player's name for a new high score.
	/// </summary>
	public class NewHighScoreForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// The name typed, set when the form closes.
		/// </summary>
		public string name;

		public NewHighScoreForm()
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
			this.label1 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.Text = "New high score! Your name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(8, 32);
			this.txtName.Size = new System.Drawing.Size(200, 20);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(72, 64);
			this.btnOK.Size = new System.Drawing.Size(72, 24);
			this.btnOK.Text = "OK";
			// 
			// NewHighScoreForm
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(216, 96);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.label1);
			this.Text = "PocketPyramid";
			this.Closed += new System.EventHandler(this.NewHighScoreForm_Closed);

		}
		#endregion

		private void NewHighScoreForm_Closed(object sender, System.EventArgs e)
		{
			name = txtName.Text;
		}
	}
}
