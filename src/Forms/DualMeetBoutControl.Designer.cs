namespace ValneTix.UI.Forms
{
	partial class DualMeetBoutControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtAwayScore = new System.Windows.Forms.TextBox();
			this.txtHomeScore = new System.Windows.Forms.TextBox();
			this.lblHomeLetter = new System.Windows.Forms.Label();
			this.lblAwayLetter = new System.Windows.Forms.Label();
			this.lblHomeFencer = new System.Windows.Forms.Label();
			this.lblAwayFencer = new System.Windows.Forms.Label();
			this.cbFencers = new System.Windows.Forms.ComboBox();
			this.panelHome = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// txtAwayScore
			// 
			this.txtAwayScore.Location = new System.Drawing.Point(167, 27);
			this.txtAwayScore.Name = "txtAwayScore";
			this.txtAwayScore.Size = new System.Drawing.Size(29, 20);
			this.txtAwayScore.TabIndex = 5;
			this.txtAwayScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAwayScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
			this.txtAwayScore.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtScore_KeyUp);
			this.txtAwayScore.Leave += new System.EventHandler(this.txtScore_Leave);
			this.txtAwayScore.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtAwayScore_PreviewKeyDown);
			// 
			// txtHomeScore
			// 
			this.txtHomeScore.Location = new System.Drawing.Point(167, 3);
			this.txtHomeScore.Name = "txtHomeScore";
			this.txtHomeScore.Size = new System.Drawing.Size(29, 20);
			this.txtHomeScore.TabIndex = 2;
			this.txtHomeScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtHomeScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
			this.txtHomeScore.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtScore_KeyUp);
			this.txtHomeScore.Leave += new System.EventHandler(this.txtScore_Leave);
			// 
			// lblHomeLetter
			// 
			this.lblHomeLetter.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.lblHomeLetter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHomeLetter.Location = new System.Drawing.Point(3, 3);
			this.lblHomeLetter.Name = "lblHomeLetter";
			this.lblHomeLetter.Size = new System.Drawing.Size(18, 20);
			this.lblHomeLetter.TabIndex = 0;
			this.lblHomeLetter.Text = "A";
			this.lblHomeLetter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAwayLetter
			// 
			this.lblAwayLetter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAwayLetter.Location = new System.Drawing.Point(3, 27);
			this.lblAwayLetter.Name = "lblAwayLetter";
			this.lblAwayLetter.Size = new System.Drawing.Size(18, 20);
			this.lblAwayLetter.TabIndex = 3;
			this.lblAwayLetter.Text = "A";
			this.lblAwayLetter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHomeFencer
			// 
			this.lblHomeFencer.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.lblHomeFencer.Location = new System.Drawing.Point(26, 3);
			this.lblHomeFencer.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblHomeFencer.Name = "lblHomeFencer";
			this.lblHomeFencer.Size = new System.Drawing.Size(138, 20);
			this.lblHomeFencer.TabIndex = 6;
			this.lblHomeFencer.Text = "Home Fencer";
			this.lblHomeFencer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblHomeFencer.Click += new System.EventHandler(this.lblHomeFencer_Click);
			// 
			// lblAwayFencer
			// 
			this.lblAwayFencer.Location = new System.Drawing.Point(26, 27);
			this.lblAwayFencer.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblAwayFencer.Name = "lblAwayFencer";
			this.lblAwayFencer.Size = new System.Drawing.Size(138, 20);
			this.lblAwayFencer.TabIndex = 7;
			this.lblAwayFencer.Text = "Away Fencer";
			this.lblAwayFencer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAwayFencer.Click += new System.EventHandler(this.lblAwayFencer_Click);
			// 
			// cbFencers
			// 
			this.cbFencers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFencers.FormattingEnabled = true;
			this.cbFencers.Location = new System.Drawing.Point(27, 5);
			this.cbFencers.Name = "cbFencers";
			this.cbFencers.Size = new System.Drawing.Size(134, 21);
			this.cbFencers.TabIndex = 8;
			this.cbFencers.Visible = false;
			this.cbFencers.SelectedIndexChanged += new System.EventHandler(this.cbFencers_SelectedIndexChanged);
			this.cbFencers.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cbFencers_Format);
			this.cbFencers.VisibleChanged += new System.EventHandler(this.cbFencers_VisibleChanged);
			this.cbFencers.Leave += new System.EventHandler(this.cbFencers_Leave);
			// 
			// panelHome
			// 
			this.panelHome.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.panelHome.Location = new System.Drawing.Point(0, 0);
			this.panelHome.Name = "panelHome";
			this.panelHome.Size = new System.Drawing.Size(200, 26);
			this.panelHome.TabIndex = 9;
			// 
			// DualMeetBoutControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbFencers);
			this.Controls.Add(this.lblAwayFencer);
			this.Controls.Add(this.lblHomeFencer);
			this.Controls.Add(this.lblAwayLetter);
			this.Controls.Add(this.txtAwayScore);
			this.Controls.Add(this.txtHomeScore);
			this.Controls.Add(this.lblHomeLetter);
			this.Controls.Add(this.panelHome);
			this.MinimumSize = new System.Drawing.Size(200, 50);
			this.Name = "DualMeetBoutControl";
			this.Size = new System.Drawing.Size(200, 50);
			this.Leave += new System.EventHandler(this.DualMeetBoutControl_Leave);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TextBox txtAwayScore;
		private System.Windows.Forms.TextBox txtHomeScore;
		private System.Windows.Forms.Label lblHomeLetter;
		private System.Windows.Forms.Label lblAwayLetter;
		private System.Windows.Forms.Label lblHomeFencer;
		private System.Windows.Forms.Label lblAwayFencer;
		private System.Windows.Forms.ComboBox cbFencers;
		private System.Windows.Forms.Panel panelHome;
	}
}
