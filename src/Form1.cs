namespace PocketPyramid
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Reflection;
	using System.IO;			

	/// <summary>
	/// Main form for the PocketPyramid program.
	/// </summary> 
	public class Form1 : System.Windows.Forms.Form
	{		
		// Menu items
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuFileExit;
		private System.Windows.Forms.MainMenu mainMenu1;
				
		// Buttons etc.
		private ImageButton[] ibArray;				// All image buttons representing cards
		private int[] xVals;						// Stores x positions of all images
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label lblScore;				
		private System.Windows.Forms.Timer timer1;
		private int[] yVals;						// Stores y positions of all images
		private int[] deck;							// The shuffled deck		
		private int[] pyramidValues;				// Keeps track of the values of all pyramid cards
		private bool[] pyramidVisible;				// Which cards are visible at the moment
		private System.Collections.ArrayList drawnCards;
		private ImageButton markedCard;
		private int markedValue;
		private int topOfDeck = 0;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuFileDeal;
		private System.Windows.Forms.MenuItem mnuHighScore;
		private System.Windows.Forms.MenuItem mnuHighScoreView;
		private int markedRealValue;
		private System.Windows.Forms.MenuItem mnuHighScoreClear;
		private System.Windows.Forms.MenuItem menuItem2;
		private HighScoreInfo hsi;
		private int deals = 1;				
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem mnuHelpAbout;
		private System.Windows.Forms.MenuItem mnuHelpRules;
		private bool highscoreShown = false;

		/// <summary>
		/// Setting all values in constructor.
		/// </summary>
		public Form1()
		{
			// Required for Windows Form Designer support
			InitializeComponent();	

			// Setting up intial values
			ibArray = new ImageButton[23];			
			xVals = new int[23];
			yVals = new int[23];
			deck = new int[52];
			pyramidValues = new int[21];
			pyramidVisible = new bool[21];
			drawnCards = new System.Collections.ArrayList();

			// Fill values
			fillValArrays();
			shuffleCards();
			createCards();
			// Cards 0..20 form the pyramid and deck[21] starts the face-up pile, so the next card
			// to draw is deck[22].
			topOfDeck = 22;
			hsi = new HighScoreInfo();
			hsi.readHighScores();			
		}		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuFileDeal = new System.Windows.Forms.MenuItem();
			this.mnuHighScore = new System.Windows.Forms.MenuItem();
			this.mnuHighScoreClear = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuHighScoreView = new System.Windows.Forms.MenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblScore = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
			this.mnuHelpRules = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.mnuFile);
			this.mainMenu1.MenuItems.Add(this.mnuHighScore);
			this.mainMenu1.MenuItems.Add(this.mnuHelp);
			// 
			// mnuFile
			// 
			this.mnuFile.MenuItems.Add(this.mnuFileExit);
			this.mnuFile.MenuItems.Add(this.menuItem1);
			this.mnuFile.MenuItems.Add(this.mnuFileDeal);
			this.mnuFile.Text = "File";
			this.mnuFile.Click += new System.EventHandler(this.mnuFile_Click);
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Text = "Exit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// mnuFileDeal
			// 
			this.mnuFileDeal.Text = "Deal";
			this.mnuFileDeal.Click += new System.EventHandler(this.mnuFileDeal_Click);
			// 
			// mnuHighScore
			// 
			this.mnuHighScore.MenuItems.Add(this.mnuHighScoreClear);
			this.mnuHighScore.MenuItems.Add(this.menuItem2);
			this.mnuHighScore.MenuItems.Add(this.mnuHighScoreView);
			this.mnuHighScore.Text = "Highscore";
			// 
			// mnuHighScoreClear
			// 
			this.mnuHighScoreClear.Text = "Clear high scores";
			this.mnuHighScoreClear.Click += new System.EventHandler(this.mnuHighScoreClear_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "-";
			// 
			// mnuHighScoreView
			// 
			this.mnuHighScoreView.Text = "View high scores...";
			this.mnuHighScoreView.Click += new System.EventHandler(this.mnuHighScoreView_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(128, 208);
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.Text = "Time:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(128, 232);
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.Text = "Score:";
			// 
			// lblTime
			// 
			this.lblTime.Location = new System.Drawing.Point(176, 208);
			this.lblTime.Size = new System.Drawing.Size(56, 16);
			this.lblTime.Text = "0";
			// 
			// lblScore
			// 
			this.lblScore.Location = new System.Drawing.Point(176, 232);
			this.lblScore.Size = new System.Drawing.Size(56, 16);
			this.lblScore.Text = "21";
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// mnuHelp
			// 
			this.mnuHelp.MenuItems.Add(this.mnuHelpRules);
			this.mnuHelp.MenuItems.Add(this.menuItem6);
			this.mnuHelp.MenuItems.Add(this.mnuHelpAbout);
			this.mnuHelp.Text = "Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Text = "About...";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// mnuHelpRules
			// 
			this.mnuHelpRules.Text = "Rules...";
			this.mnuHelpRules.Click += new System.EventHandler(this.mnuHelpRules_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "-";
			// 
			// Form1
			// 
			this.BackColor = System.Drawing.Color.Green;
			this.Controls.Add(this.lblScore);
			this.Controls.Add(this.lblTime);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Text = "PocketPyramid";
			this.Load += new System.EventHandler(this.Form1_Load);

		}
		#endregion
		
		/// <summary>
		/// The main entry point for the application. Starts the game.
		/// </summary>
		static void Main() 
		{
			Application.Run(new Form1());
		}

		/// <summary>
		/// Fills the arrays which stores all x and y values for all cards.
		/// </summary>
		private void fillValArrays() 
		{
			// Positions form a six-row pyramid: row r starts at index r*(r+1)/2, steps down 24
			// pixels per row and spreads cards 32 pixels apart, matching the 32-pixel card width.
			xVals[0] = 104;
			yVals[0] = 24;
			xVals[1] = 88;
			yVals[1] = 48;
			xVals[2] = 120;
			yVals[2] = 48;
			xVals[3] = 72;
			yVals[3] = 72;
			xVals[4] = 104;
			yVals[4] = 72;
			xVals[5] = 136;
			yVals[5] = 72;
			xVals[6] = 56;
			yVals[6] = 96;
			xVals[7] = 88;
			yVals[7] = 96;
			xVals[8] = 120;
			yVals[8] = 96;
			xVals[9] = 152;
			yVals[9] = 96;
			xVals[10] = 40;
			yVals[10] = 120;
			xVals[11] = 72;
			yVals[11] = 120;
			xVals[12] = 104;
			yVals[12] = 120;
			xVals[13] = 136;
			yVals[13] = 120;
			xVals[14] = 168;
			yVals[14] = 120;
			xVals[15] = 24;
			yVals[15] = 144;
			xVals[16] = 56;
			yVals[16] = 144;
			xVals[17] = 88;
			yVals[17] = 144;
			xVals[18] = 120;
			yVals[18] = 144;
			xVals[19] = 152;
			yVals[19] = 144;
			xVals[20] = 184;
			yVals[20] = 144;

			// Index 22 is the face-down draw pile and index 21 the face-up drawn card; createCards
			// and enableCards depend on these fixed slots.
			xVals[22] = 24;
			yVals[22] = 200;
			
			xVals[21] = 64;
			yVals[21] = 200;
		}

		/// <summary>
		/// Shuffles all cards.
		/// </summary>
		private void shuffleCards() 
		{
			// Random method, rand
			System.Random rand = new Random((int) System.DateTime.Now.Ticks);

			// Array for cards
			ArrayList randomList = new ArrayList();
			
			// Standard 52 cards deck
			for (int i = 0; i < deck.Length; i++) 
			{
				// Values run 1..52 rather than 0..51 so that subtracting 13 repeatedly yields
				// 1..13 within the suit, e.g. 40 becomes 1 and 26 becomes 13.
				randomList.Add(i + 1);
			}

			// Shuffle! 
			for (int j = 0; j < deck.Length; j++) 
			{
				// Store a random card from the randomList at defined place in deck
				deck[j] = (int) randomList[rand.Next(0, randomList.Count)];

				// Remove it from the randomList
				randomList.Remove(deck[j]);
			}

			// Copy the first 21 cards from deck to pyramidValues
			System.Array.Copy(deck, 0, pyramidValues, 0, 21);
            
			// Set the top card in the deck
			topOfDeck = 22;

			// Clear old drawn/removed cards
			drawnCards.Clear();

			// Reset drawn cards
			drawnCards.Insert(0, deck[topOfDeck - 1]);
		}
	
		/// <summary>
		/// Creates all imagebuttons/cards in the pyramid and in the deck.
		/// </summary>
		private void createCards() 
		{
			// Create all buttons in pyramid
            for (int i = xVals.Length - 2; i >= 0; i--)
			{
				// Cards (in the pyramid) visible initially
				if (i < 21)
				{
					pyramidVisible[i] = true;
				}
				
				// Create all
				ibArray[i] = new ImageButton();
				// Cards 1..52 map straight to embedded images named "PocketPyramid.pics.N.gif", so
				// deck[i] must stay in that range or the resource stream lookup fails.
				ibArray[i].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + deck[i].ToString() + ".gif"));
				ibArray[i].Location = new Point(xVals[i], yVals[i]);
				ibArray[i].Size = new Size(32, 48);
				ibArray[i].Click += new System.EventHandler(card_Click);

				// Only the lowest level of the pyramid is active initially
				if (i < 15)
				{
					ibArray[i].Enabled = false;
				}

				// Add to control list
				ibArray[i].Visible = true;
				this.Controls.Add(ibArray[i]);
			}

			// Create deck, back
			ibArray[xVals.Length - 1] = new ImageButton();
			ibArray[xVals.Length - 1].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics.Back.gif"));
			ibArray[xVals.Length - 1].Location = new Point(xVals[xVals.Length - 1], yVals[xVals.Length - 1]);
			ibArray[xVals.Length - 1].Size = new Size(32, 48);
			ibArray[xVals.Length - 1].Click += new System.EventHandler(deck_Click);
				
			// Add to control list
			this.Controls.Add(ibArray[xVals.Length - 1]);
		}

		/// <summary>
		/// The manu item exit has been clicked so exit program.
		/// </summary>
		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// The timer has an interval of 1000 ms (1s). Increments every second.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			lblTime.Text = (int.Parse(lblTime.Text) + 1).ToString();
		}

		/// <summary>
		/// The deck was clicked.
		/// </summary>
		private void deck_Click(object sender, System.EventArgs e)
		{
			// Start timer
			if (!timer1.Enabled)
			{
                timer1.Enabled = true;
			}

			// Draw new card
			if (topOfDeck < 51)
			{
				// topOfDeck is post-incremented here, so deck[topOfDeck - 1] on the next line is
				// the card just shown. Starting at 22, deck indices 22..50 are drawn in this
				// branch.
				ibArray[21].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + deck[topOfDeck++].ToString() + ".gif"));
				ibArray[21].Invalidate();
				drawnCards.Insert(0, deck[topOfDeck - 1]);
			} 
			else 
			{
				// When topOfDeck reaches 51 this draws deck[51], the last card, and then the draw
				// pile button is emptied and disabled so no further index past 51 is read.
				ibArray[21].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + deck[topOfDeck++].ToString() + ".gif"));
				ibArray[21].Invalidate();
				drawnCards.Insert(0, deck[topOfDeck - 1]);
				ibArray[22].Image = null;
				ibArray[22].Invalidate();
				ibArray[22].Enabled = false;
			}

			// Restore the image of a marked pyramid card
			if (markedCard != null && markedCard != ibArray[21])
			{
				markedCard.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + markedRealValue.ToString() + ".gif"));
				markedCard.Invalidate();
			}

			// No marked card
			markedCard = null;
			markedValue = 0;
			markedRealValue = 0;
		}

		/// <summary>
		/// An image button was clicked.
		/// </summary>
		private void card_Click(object sender, System.EventArgs e)
		{
			// Start timer
			if (!timer1.Enabled)
			{
				timer1.Enabled = true;
			}

			// Get what card / imagebutton sent the event
			int cardNo = getCardFromSender(sender);

			// Value within the suit and real value of the card
			int val = 0;
			int realVal = 0;

			// Is it to card 1-21, (the pyramid) or in the upper level?
			if (cardNo < 0)
			{
				// getCardFromSender returns -1 only for a sender not in ibArray; val then stays 0
				// and the card is still marked below.
				MessageBox.Show("ERROR");
			}
			else if (cardNo < 21)
			{
				// Get value for pyramid card
				val = pyramidValues[cardNo];
				// realVal keeps the 1..52 number for choosing the image file, while val is reduced
				// to the rank used for the 13 test.
				realVal = val;
                
				// Reduce to the value within the suit
				while (val > 13)
				{
					val -= 13;
				}
			} 
			else if (drawnCards.Count == 0)
			{
				// No drawn card left to pick
				return;
			}
			else 
			{
				// Upper, top level - the card drawn from the deck
				val = (int) drawnCards[0];
				realVal = val;

				// Reduce to the value within the suit
				while (val > 13)
				{
					val -= 13;
				}
			}

			// If there's not marked card, mark the sent card
			if (markedCard == null)
			{
				markedCard = (ImageButton) sender;
				markedValue = val;
				markedRealValue = realVal;
                
				// Image for marked card
				markedCard.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + realVal.ToString() + "i.gif"));

				// If it is a king, remove the card directly
				if (markedValue == 13)
				{
					removeCards(null);
					markedCard = null;
					markedValue = 0;
					markedRealValue = 0;
				}
				
				// Don't do anything else while marking
				return;
			}
			else
			{
				// If the same card is clicked two times, unmark
				if (markedCard == sender)
				{
					// Restore image
					markedCard.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + realVal.ToString() + ".gif"));
					
					// Nothing marked
					markedCard = null;
					markedValue = 0;
					markedRealValue = 0;
				}
				// If a total of 13, destroy marked and sent card
				else if (markedValue + val == 13)
				{                   
					// Destroy
					removeCards(sender);

					// Nothing marked
					markedCard = null;
					markedValue = 0;
					markedRealValue = 0;
				}
				else
				{
					// Restore the image of the previously marked card
					markedCard.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + markedRealValue.ToString() + ".gif"));
					markedCard.Invalidate();

					// Nothing marked
					markedCard = null;
					markedValue = 0;
					markedRealValue = 0;
				}
			}		
		}

		/// <summary>
		/// Removes one or two cards from the form and
		/// updates cards accessibility.
		/// </summary>
		/// <param name="sender">If only one card is to be removed (when the king is clicked), no sender is included.</param>
		private void removeCards(object sender) 
		{
			bool removeOneDeclared = false;
			bool removeTwoDeclared = false;

			// Remove both cards and resetting positions
			// First card removed is the only in the top
			if (markedCard == ibArray[21])
			{
				// Remove first card
				if (drawnCards.Count > 1)
				{
					drawnCards.RemoveAt(0);
					ibArray[21].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + drawnCards[0].ToString() + ".gif"));
				} 
				else 
				{
					drawnCards.RemoveAt(0);
					ibArray[21].Image = null;
				}

				ibArray[21].Invalidate();

				// We have removed one, don't do it again
				removeOneDeclared = true;
			}

			// Remove second card if it is the card in the top
			if ((sender != null) && (sender == ibArray[21]))
			{
                // Remove the top drawn card
				if (drawnCards.Count > 1)
				{
					drawnCards.RemoveAt(0);
					ibArray[21].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + drawnCards[0].ToString() + ".gif"));
				} 
				else 
				{
					drawnCards.RemoveAt(0);
					ibArray[21].Image = null;
				}

				ibArray[21].Invalidate();

				// We have removed one, don't do it again
				removeTwoDeclared = true;
			}

			// Remove if not declared
			if (!removeOneDeclared)
			{
				// Remove
				markedCard.Visible = false;

				// Update score
				lblScore.Text = (int.Parse(lblScore.Text) - 1).ToString();
			}

			// Remove if not declared
			if ((sender != null) && (!removeTwoDeclared))
			{
				// Remove
				((ImageButton) sender).Visible = false;

				// Update score
				lblScore.Text = (int.Parse(lblScore.Text) - 1).ToString();
			}

			// Update which cards are enabled
			enableCards();
		}

		/// <summary>
		/// Enables cards whose two covering cards have both been removed.
		/// </summary>
		private void enableCards()
		{
			// If both cards in the indices are removed, enable the higher level card
			ibArray[0].Enabled = !ibArray[1].Visible && !ibArray[2].Visible;
			ibArray[1].Enabled = !ibArray[3].Visible && !ibArray[4].Visible;
			ibArray[2].Enabled = !ibArray[4].Visible && !ibArray[5].Visible;
			ibArray[3].Enabled = !ibArray[6].Visible && !ibArray[7].Visible;
			ibArray[4].Enabled = !ibArray[7].Visible && !ibArray[8].Visible;
			ibArray[5].Enabled = !ibArray[8].Visible && !ibArray[9].Visible;
			ibArray[6].Enabled = !ibArray[10].Visible && !ibArray[11].Visible;
			ibArray[7].Enabled = !ibArray[11].Visible && !ibArray[12].Visible;
			ibArray[8].Enabled = !ibArray[12].Visible && !ibArray[13].Visible;
			ibArray[9].Enabled = !ibArray[13].Visible && !ibArray[14].Visible;
			ibArray[10].Enabled = !ibArray[15].Visible && !ibArray[16].Visible;
			ibArray[11].Enabled = !ibArray[16].Visible && !ibArray[17].Visible;
			ibArray[12].Enabled = !ibArray[17].Visible && !ibArray[18].Visible;
			ibArray[13].Enabled = !ibArray[18].Visible && !ibArray[19].Visible;
			ibArray[14].Enabled = !ibArray[19].Visible && !ibArray[20].Visible;

			// Check if we're done
			checkIfDone();
		}

		/// <summary>
		/// Checks if all pyramid cards has been removed.
		/// </summary>
		private void checkIfDone()
		{
			// If we're done
			if (!ibArray[0].Visible)
			{				
				if (Version.version == "demo")
				{
					MessageBox.Show("This is a demo version of PocketPyramid");
				}
				// Disable
				timer1.Enabled = false;
				ibArray[21].Enabled = false;
				int time = int.Parse(lblTime.Text);
				int score = int.Parse(lblScore.Text);

				// Highscore?
				if (hsi.isHighScore(time, score)) 
				{
					NewHighScoreForm nhsf = new NewHighScoreForm();
					nhsf.ShowDialog();
					hsi.insertHighScore(nhsf.name, time, score);					
					hsi.saveHighScores();

					HighScoreForm hsf = new HighScoreForm(hsi);					
					hsf.ShowDialog();
                    // Marks this result as already recorded so a following Deal does not offer the
                    // same score for the high-score list again.
                    highscoreShown = true;
				} 
				else 
				{
					MessageBox.Show("Game completed in " + time.ToString() + " seconds.\nWell done!");
				}
			}
		}

		/// <summary>
		/// Gets the card index in the ibArray from the sender.
		/// </summary>
		private int getCardFromSender(object sender)
		{
			// Find card
			for (int i = 0; i < ibArray.Length; i++)
			{
				if (sender == ibArray[i])
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Draws the cards, after dealing.
		/// </summary>
		private void drawCards()
		{
			// Draws all cards
			for (int i = 0; i < 21; i++)
			{
				ibArray[i].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + deck[i].ToString() + ".gif"));
				ibArray[i].Invalidate();
			}

			// Draws the deck and first card
			ibArray[21].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics." + drawnCards[0].ToString() + ".gif"));
			ibArray[21].Invalidate();
			ibArray[22].Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketPyramid.pics.Back.gif"));
			ibArray[22].Invalidate();
		}

		/// <summary>
		/// Deals and shuffle the cards again
		/// </summary>
		private void mnuFileDeal_Click(object sender, System.EventArgs e)
		{
			// The demo version limits the number of deals
			if (Version.version == "demo" && deals >= 5)
			{
				if (Version.version == "demo")
				{
					MessageBox.Show("This is a demo version of PocketPyramid\nYou cannot deal again without restarting");
				}
				Application.Exit();
				return;
			}
			else
			{
				if (Version.version == "demo")
				{
					MessageBox.Show("This is a demo version of PocketPyramid");
				}
				deals++;
			}

			// Disable
			timer1.Enabled = false;
			int time = int.Parse(lblTime.Text);
			int score = int.Parse(lblScore.Text);

			// Highscore?
			if (hsi.isHighScore(time, score) && !highscoreShown) 
			{
				NewHighScoreForm nhsf = new NewHighScoreForm();
				nhsf.ShowDialog();
				hsi.insertHighScore(nhsf.name, time, score);					
				hsi.saveHighScores();

				HighScoreForm hsf = new HighScoreForm(hsi);					
				hsf.ShowDialog();
			} 

			// Set to false
			highscoreShown = false;

			// New cards
			shuffleCards();

			// Draw new cards
			drawCards();
			
			// Reset topOfDeck
			topOfDeck = 22;

			// Set visible, enabled
            for (int i = 20; i >= 0; i--)
			{
                ibArray[i].Visible = true;
				if (i < 15)
				{
					ibArray[i].Enabled = false;
				} 
				else 
				{
					ibArray[i].Enabled = true;
				}
			}
			ibArray[21].Enabled = true;
			ibArray[22].Enabled = true;

			// No marked card
			markedCard = null;
			markedValue = 0;
			markedRealValue = 0;

			// Reset timer
			timer1.Enabled = false;
			lblTime.Text = "0";
			// Resets score to the 21 pyramid cards that remain after a new deal.
			lblScore.Text = "21";
		}

		/// <summary>
		/// View highscores
		/// </summary>
		private void mnuHighScoreView_Click(object sender, System.EventArgs e)
		{
			HighScoreForm hsf = new HighScoreForm(hsi);					
			hsf.ShowDialog();
		}

		private void mnuFile_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Delete high scores
		/// </summary>
		private void mnuHighScoreClear_Click(object sender, System.EventArgs e)
		{
			// Delet highscores
			if (MessageBox.Show("Really clear high scores?", "PocketPyramid", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				hsi.clear();
			}
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			if (Version.version == "demo")
			{
				MessageBox.Show("This is a demo version of PocketPyramid");
			}		
		}

		private void mnuHelp_Click(object sender, System.EventArgs e)
		{
		
		}

		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{
            MessageBox.Show("PocketPyramid 1.1\nBy Alex Sample\nalex@mail.example\nhttp://www.games.example/", "About", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		private void mnuHelpRules_Click(object sender, System.EventArgs e)
		{
			Rules r = new Rules();
			r.ShowDialog();
		}
	}
}
