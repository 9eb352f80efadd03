/*
 * Provides score entry for an elimination bout decided by one score per side, using a top and a
 * bottom text box whose contents decide the winner. The KeyPress handler filters keystrokes.
 * Leaving either box checks the scores without prompting, while the public ValidateScores prompts
 * through BreakTieForm on a tie and refuses to pass when there is no winner. The outcome is kept
 * in two victory flags: UpdateScoreColors shows them as blue for the winner and red for the loser,
 * and GetScores pairs them with the parsed texts. SetScores and ClearScores update this control's
 * own state before handing on to the base class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValneTix.Model.Core;
using ValneTix.Presenters;
using ValneTix.UI.Properties;
using JetBrains.Annotations;

namespace ValneTix.UI.Forms
{
    internal class ElimScoreSingleControl : ElimScoreControlBase
    {
        public ElimScoreSingleControl(EditElimBoutScorePresenter pres, Button butNext) : base(pres, butNext)
        {
            InitializeComponent();
            FontFixer.FixFonts(this);

            m_firstScoreBox = txtTopScore;
            // InitializeComponent sets cbVideo.TabStop to false, so this assignment has to come
            // after it to keep the video box reachable by Tab.
            cbVideo.TabStop = true;
        }

        public override bool ScoreEntryEnabled
        {
            // Reports true only when both boxes are enabled.
            get { return txtTopScore.Enabled && txtBotScore.Enabled; }
            set
            {
                if (value)
                {
                    txtTopScore.Enabled = true;
                    txtBotScore.Enabled = true;
                }
                else
                {
                    // Disabling also empties both boxes, so any text entered before is gone when
                    // entry is turned back on.
                    txtTopScore.Text = "";
                    txtBotScore.Text = "";
                    txtTopScore.Enabled = false;
                    txtBotScore.Enabled = false;
                }
            }
        }

        public override bool HasUnhandledTies
        {
            get { return m_bUnhandledTie; }
        }

        public override void SetScores(IEnumerable<BoutScore> topScores, IEnumerable<BoutScore> botScores)
        {
            // Only the first score of each sequence is read, and an empty sequence makes First
            // throw.
            txtTopScore.Text = topScores.First().ToString();
            m_bTopVictory = topScores.First().Victory;
            txtBotScore.Text = botScores.First().ToString();
            m_bBotVictory = botScores.First().Victory;
            // Loaded scores bring their own victory flags, so a tie left pending by earlier typing
            // is dropped.
            m_bUnhandledTie = false;
            UpdateScoreColors();

            base.SetScores(topScores, botScores);
        }

        public override void ClearScores()
        {
            txtTopScore.Text = "";
            txtBotScore.Text = "";
            m_bTopVictory = false;
            m_bBotVictory = false;
            m_bUnhandledTie = false;
            UpdateScoreColors();

            base.ClearScores();
        }

        public override IEnumerable<BoutScore> GetScores()
        {
            // int.Parse throws on an empty box, so call this only once both boxes hold numbers.
            // The list holds the top score first, then the bottom one.
            return new List<BoutScore> { new BoutScore(int.Parse(txtTopScore.Text), m_bTopVictory), new BoutScore(int.Parse(txtBotScore.Text), m_bBotVictory) };
        }

        private void txtScore_Leave(object sender, EventArgs e)
        {
            CheckScoreOverMax(sender as TextBox);

            // Passing true only flags a tie and opens no dialog, so tabbing out of a box never
            // shows BreakTieForm.
            ValidateScores(true);
        }

        [UsedImplicitly]
        protected override void txtScore_KeyUp(object sender, KeyEventArgs e)
        {
            base.txtScore_KeyUp(sender, e);
        }

        private void txtScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            var box = (Control)sender;

            // Character code 2 starts a run of keys that are all swallowed, up to and including
            // the next carriage return.
            if (e.KeyChar == (char)2)
            {
                m_bIgnoreUntilCR = true;
                e.Handled = true;
                return;
            }

            if (m_bIgnoreUntilCR)
            {
                if (e.KeyChar == '\r')
                    m_bIgnoreUntilCR = false;
                e.Handled = true;
                return;
            }

            // Only digits and backspace reach the box and every other key is swallowed. The keys
            // in advText also move focus forward to the next tab stop, without wrapping.
            const string validText = "0123456789\b";
            if (validText.IndexOf(e.KeyChar) == -1)
            {
                const string advText = "/*-+.";
                if (advText.IndexOf(e.KeyChar) != -1)
                    this.SelectNextControl(box, true, true, false, false);
                e.Handled = true;
            }
            else
            {
                //Start fresh.
                txtTopScore.ForeColor = Color.Black;
                txtBotScore.ForeColor = Color.Black;
            }
        }

        public override bool ValidateScores()
        {
            // The tie prompt runs first. If it is cancelled, or a box is empty, both flags stay
            // false and the message below is shown.
            ValidateScores(false);

            // Example: 5 against 5 with the dialog cancelled leaves both flags false, so the
            // message shows, focus returns to the top box and false is returned.
            if (m_bTopVictory == false && m_bBotVictory == false)
            {
                MessageBox.Show(Strings.ElimScoreSingleControl_InvalidScore, Strings.ElimScoreSingleControl_InvalidScoreTitle);
                txtTopScore.Select();
                return false;
            }

            return true;
        }

        private void ValidateScores(bool bIgnoreTies)
        {
            // Both flags are cleared before parsing, so an empty box leaves no winner. In that
            // case m_bUnhandledTie keeps its previous value.
            m_bTopVictory = false;
            m_bBotVictory = false;

            string str1 = txtTopScore.Text.Trim();
            string str2 = txtBotScore.Text.Trim();

            if (str1.Length > 0 && str2.Length > 0)
            {
                int topScore = int.Parse(str1);
                int botScore = int.Parse(str2);
                if (topScore > botScore)
                {
                    m_bTopVictory = true;
                    m_bBotVictory = false;
                    m_bUnhandledTie = false;
                }
                else if (topScore < botScore)
                {
                    m_bTopVictory = false;
                    m_bBotVictory = true;
                    m_bUnhandledTie = false;
                }
                else //Scores are equal so a victory needs to be indicated
                {
                    m_bUnhandledTie = true;
                    // With bIgnoreTies true the tie stays flagged in m_bUnhandledTie, which
                    // HasUnhandledTies reports.
                    if (bIgnoreTies == false)
                    {
                        var tieForm = new BreakTieForm(lblName1.Text, lblName2.Text, topScore);
                        using (tieForm)
                        {
                            var dlgRez = tieForm.ShowDialog();
                            if (dlgRez != DialogResult.Cancel)
                            {
                                // Yes gives the win to the top side; any other non-Cancel result,
                                // such as No, gives it to the bottom side.
                                var topVictory = (dlgRez == DialogResult.Yes) ? true : false;

                                m_bTopVictory = topVictory;
                                m_bBotVictory = !topVictory;
                                m_bUnhandledTie = false;
                            }
                        }
                    }
                }
            }
            // Colours are refreshed on every path, so a tie or an empty box turns both boxes
            // black.
            UpdateScoreColors();
        }

        private void UpdateScoreColors()
        {
            if (m_bTopVictory)
            {
                txtTopScore.ForeColor = Color.Blue;
                txtBotScore.ForeColor = Color.Red;
            }
            else if (m_bBotVictory)
            {
                txtTopScore.ForeColor = Color.Red;
                txtBotScore.ForeColor = Color.Blue;
            }
            else
            {
                txtTopScore.ForeColor = Color.Black;
                txtBotScore.ForeColor = Color.Black;
            }
        }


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
        /// Both score boxes are wired to the same KeyPress, KeyUp and Leave handlers, so each
        /// handler works through its sender or on both boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ElimScoreSingleControl));
            this.txtBotScore = new System.Windows.Forms.TextBox();
            this.txtTopScore = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReferee
            // 
            resources.ApplyResources(this.lblReferee, "lblReferee");
            // 
            // cbReferee
            // 
            resources.ApplyResources(this.cbReferee, "cbReferee");
            // 
            // lblVs
            // 
            resources.ApplyResources(this.lblVs, "lblVs");
            // 
            // lblName2
            // 
            resources.ApplyResources(this.lblName2, "lblName2");
            // 
            // lblName1
            // 
            resources.ApplyResources(this.lblName1, "lblName1");
            // 
            // chkTopWithdraw
            // 
            this.helpProvider1.SetHelpString(this.chkTopWithdraw, resources.GetString("chkTopWithdraw.HelpString"));
            resources.ApplyResources(this.chkTopWithdraw, "chkTopWithdraw");
            this.helpProvider1.SetShowHelp(this.chkTopWithdraw, ((bool)(resources.GetObject("chkTopWithdraw.ShowHelp"))));
            this.toolTip1.SetToolTip(this.chkTopWithdraw, resources.GetString("chkTopWithdraw.ToolTip"));
            // 
            // chkTopExclude
            // 
            this.helpProvider1.SetHelpString(this.chkTopExclude, resources.GetString("chkTopExclude.HelpString"));
            resources.ApplyResources(this.chkTopExclude, "chkTopExclude");
            this.helpProvider1.SetShowHelp(this.chkTopExclude, ((bool)(resources.GetObject("chkTopExclude.ShowHelp"))));
            this.toolTip1.SetToolTip(this.chkTopExclude, resources.GetString("chkTopExclude.ToolTip"));
            // 
            // chkBotExclude
            // 
            this.helpProvider1.SetHelpString(this.chkBotExclude, resources.GetString("chkBotExclude.HelpString"));
            resources.ApplyResources(this.chkBotExclude, "chkBotExclude");
            this.helpProvider1.SetShowHelp(this.chkBotExclude, ((bool)(resources.GetObject("chkBotExclude.ShowHelp"))));
            this.toolTip1.SetToolTip(this.chkBotExclude, resources.GetString("chkBotExclude.ToolTip"));
            // 
            // chkBotWithdraw
            // 
            this.helpProvider1.SetHelpString(this.chkBotWithdraw, resources.GetString("chkBotWithdraw.HelpString"));
            resources.ApplyResources(this.chkBotWithdraw, "chkBotWithdraw");
            this.helpProvider1.SetShowHelp(this.chkBotWithdraw, ((bool)(resources.GetObject("chkBotWithdraw.ShowHelp"))));
            this.toolTip1.SetToolTip(this.chkBotWithdraw, resources.GetString("chkBotWithdraw.ToolTip"));
            // 
            // pictureBox2
            // 
            this.helpProvider1.SetHelpString(this.pictureBox2, resources.GetString("pictureBox2.HelpString"));
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.helpProvider1.SetShowHelp(this.pictureBox2, ((bool)(resources.GetObject("pictureBox2.ShowHelp"))));
            this.toolTip1.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            // 
            // pictureBox1
            // 
            this.helpProvider1.SetHelpString(this.pictureBox1, resources.GetString("pictureBox1.HelpString"));
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.helpProvider1.SetShowHelp(this.pictureBox1, ((bool)(resources.GetObject("pictureBox1.ShowHelp"))));
            this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // chkTopScratch
            // 
            resources.ApplyResources(this.chkTopScratch, "chkTopScratch");
            // 
            // chkBotScratch
            // 
            resources.ApplyResources(this.chkBotScratch, "chkBotScratch");
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            // 
            // lblVideo
            // 
            resources.ApplyResources(this.lblVideo, "lblVideo");
            // 
            // cbVideo
            // 
            resources.ApplyResources(this.cbVideo, "cbVideo");
            this.cbVideo.TabStop = false;
            // 
            // txtBotScore
            // 
            resources.ApplyResources(this.txtBotScore, "txtBotScore");
            this.txtBotScore.Name = "txtBotScore";
            this.txtBotScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
            this.txtBotScore.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtScore_KeyUp);
            this.txtBotScore.Leave += new System.EventHandler(this.txtScore_Leave);
            // 
            // txtTopScore
            // 
            resources.ApplyResources(this.txtTopScore, "txtTopScore");
            this.txtTopScore.Name = "txtTopScore";
            this.txtTopScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
            this.txtTopScore.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtScore_KeyUp);
            this.txtTopScore.Leave += new System.EventHandler(this.txtScore_Leave);
            // 
            // ElimScoreSingleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtBotScore);
            this.Controls.Add(this.txtTopScore);
            this.Name = "ElimScoreSingleControl";
            this.Controls.SetChildIndex(this.lblVideo, 0);
            this.Controls.SetChildIndex(this.cbVideo, 0);
            this.Controls.SetChildIndex(this.cbReferee, 0);
            this.Controls.SetChildIndex(this.lblReferee, 0);
            this.Controls.SetChildIndex(this.txtTopScore, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.chkBotScratch, 0);
            this.Controls.SetChildIndex(this.chkTopScratch, 0);
            this.Controls.SetChildIndex(this.lblName1, 0);
            this.Controls.SetChildIndex(this.txtBotScore, 0);
            this.Controls.SetChildIndex(this.chkTopWithdraw, 0);
            this.Controls.SetChildIndex(this.chkTopExclude, 0);
            this.Controls.SetChildIndex(this.chkBotWithdraw, 0);
            this.Controls.SetChildIndex(this.chkBotExclude, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.lblName2, 0);
            this.Controls.SetChildIndex(this.lblVs, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Set by ValidateScores, SetScores and ClearScores, and copied by GetScores into the
        /// returned scores.
        /// </summary>
        private bool m_bTopVictory;
        private bool m_bBotVictory;
        private bool m_bUnhandledTie;
        /// <summary>
        /// Set by key code 2 and cleared by a carriage return; while it is set, KeyPress swallows
        /// every key.
        /// </summary>
        private bool m_bIgnoreUntilCR;
        private System.ComponentModel.IContainer components;
        private TextBox txtBotScore;
        private TextBox txtTopScore;
    }
}
