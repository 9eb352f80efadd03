/*
 * A dialog for choosing the next round (pools, DE, repêchage, APF or none) and an optional bye
 * count. The constructor preselects a radio button from the NewRoundParams it is given, sizes the
 * bye spinner and runs UpdateOptions. UpdateOptions uses GetNumActive, which subtracts byes when
 * they are checked, to decide whether the repêchage and APF buttons are enabled. Changes to the
 * bye checkbox or spinner run UpdateOptions again. Only butOk_Click writes to the NewRoundParams,
 * storing the type, the repêchage/APF size and the bye count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    internal class SelectNextRoundForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// This form will let the user manually select the type of round they want to see next. The head event official has these options:
        /// 
        /// 1) Straight DE: choose a bracket size
        ///   The user needs to pass in the 
        ///     - number competitors remaining (this form will allow them to choose the # of byes and show
        ///       the # of competitors that will actually fence)
        ///     
        /// 2) Pools
        /// 
        /// 3) A repêchage. Only the sizes that apply to the number of competitors fencing are offered:
        ///    
        ///     16 bracket
        ///     32 bracket
        ///     APF
        ///
        /// 4) No further round
        /// </summary>
        /// 
        private int m_numActive;          // The # of competitors the EO has to choose from 
        
        //fields that the user controls
        private NewRoundParams m_newRoundParams;

        #region Construction

        public SelectNextRoundForm(NewRoundParams nrp, int numActive)
        {
            m_numActive = numActive;
            // Kept so butOk_Click can write the user's choice into this object.
            m_newRoundParams = nrp;
            InitializeComponent();

            FontFixer.FixFonts(this);

            lblNumComps.Text = string.Format(Strings.SelectNextRoundForm_NumRemaining, numActive);

            // The default round selected depend on the nrp passed in
            if( nrp.RoundType == NewRoundType.DE )
            {
                butDE.Checked = true;
            }
            else if( nrp.RoundType == NewRoundType.Repechage )
            {
                butRep.Checked = true;
            }
            else if( nrp.RoundType == NewRoundType.APF )
            {
                butAPF.Checked = true;
            }
            else if( nrp.RoundType == NewRoundType.None ) 
            {
                butNone.Checked = true;
            }
            else
            {
                butPools.Checked = true;
            }

            // Init to a max of the bracket size possible
            numByes.Minimum = 1;
            // The bye spinner runs from 1 to the number of active competitors.
            numByes.Maximum = numActive;
            // The default is the largest power of two not above numActive, capped at 32. For 20
            // the loop goes 32→16 and stops. For 40 it stays at 32. For 1 it halves down to 1,
            // where the `> 1` guard ends the loop.
            int defaultBracketSize = 32;
            while( defaultBracketSize > numActive && defaultBracketSize > 1 )
            {
                defaultBracketSize /= 2;
            }
            // Setting Value may already raise ValueChanged and run UpdateOptions; the explicit
            // call below makes sure the options are refreshed even when it does not.
            numByes.Value = defaultBracketSize;
            UpdateOptions();
        }
        #endregion

        #region Helpers
        private int GetNumActive()
        {
            // Get the effective number of active comps. If there are byes, then bye comps
            // will not actually compete
            int numActive = m_numActive;
            // Byes count only while the checkbox is ticked. With 20 active and 4 byes, 16 remain
            // to fence; unticked, all 20 count.
            if( chkByes.Checked ) 
            {
                numActive -= (int) numByes.Value;
            }
            return numActive;
        }

        private void UpdateOptions()
        {
            int numActive = GetNumActive();
            // Repêchage and APF
            lblRemainingFence.Text = string.Format( Strings.SelectNextRoundForm_RemainingWillFence, 
                                                        numActive );

            // Without a valid, unexpired license the size is forced to 0, which disables the
            // repêchage option below.
            int sizeRepAvailable = ClientLicenseManager.Instance.IsValidAndUnexpired ?
                SelectNextRoundHelper.GetRepechageNumAvailable(numActive) : 0;

            // Only sizes 16 and 32 enable repêchage, each with its own label. Any other value from
            // the helper disables it.
            if( sizeRepAvailable == 16 )
            {
                butRep.Text = Strings.SelectNextRoundForm_Rep16;
                butRep.Enabled = true;
            }
            else if( sizeRepAvailable == 32 )
            {
                butRep.Text = Strings.SelectNextRoundForm_Rep32;
                butRep.Enabled = true;
            }
            else
            {
                butRep.Enabled = false;
                // Moves the selection to DE so a disabled button does not stay checked.
                if( butRep.Checked ){
                    butDE.Checked = true;
                }
            }

            int sizeAPFAvailable = ClientLicenseManager.Instance.IsValidAndUnexpired ?
                SelectNextRoundHelper.GetAPFNumAvailable(numActive) : 0;

            // Any nonzero APF size enables the button, and the size is formatted into its text.
            if( sizeAPFAvailable != 0 )
            {
                butAPF.Text = string.Format(Strings.SelectNextRoundForm_APF, sizeAPFAvailable);
                butAPF.Enabled = true;
            }
            else
            {
                butAPF.Enabled = false;
                if( butAPF.Checked )
                {
                    butDE.Checked = true;
                }
            }
        }

        private void chkByes_CheckedChanged(object sender, EventArgs e)
        {
            // The spinner is editable only while byes are ticked. UpdateOptions then recomputes
            // the options with or without the byes subtracted.
            numByes.Enabled = chkByes.Checked;
            UpdateOptions();
        }

        private void numByes_ValueChanged(object sender, EventArgs e)
        {
            UpdateOptions();
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            // Uses the same bye-adjusted count that UpdateOptions used, so the stored
            // repêchage/APF size matches what the button showed.
            int numActive = GetNumActive();
            // The checks run in this order; if no other button is checked, the round type falls
            // through to None.
            if( butPools.Checked )
            {
                m_newRoundParams.RoundType = NewRoundType.Pools;
            }
            else if (butDE.Checked)
            {
                m_newRoundParams.RoundType = NewRoundType.DE;
            }
            else if(butRep.Checked)
            {
                m_newRoundParams.RoundType = NewRoundType.Repechage;
                // RepApfSize is set only for repêchage and APF; for the other choices it is left
                // as it was.
                m_newRoundParams.RepApfSize = SelectNextRoundHelper.GetRepechageNumAvailable(numActive);
            }
            else if(butAPF.Checked)
            {
                m_newRoundParams.RoundType = NewRoundType.APF;
                m_newRoundParams.RepApfSize = SelectNextRoundHelper.GetAPFNumAvailable(numActive);
            }
            else // Must be none
            {
                m_newRoundParams.RoundType = NewRoundType.None;
            }

            if( chkByes.Checked )
            {
                m_newRoundParams.NumByesToNextRound = (int) numByes.Value;
            }
            else
            {
                // When byes are not ticked, 0 is stored whatever the spinner shows.
                m_newRoundParams.NumByesToNextRound = 0;
            }

            // Setting DialogResult closes the modal dialog with OK. Cancel is handled by the
            // butCancel.DialogResult assignment in InitializeComponent and writes nothing.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer-created components are disposed only on an explicit Dispose, not from a
            // finalizer.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton butPools;
        private System.Windows.Forms.RadioButton butDE;
        private System.Windows.Forms.RadioButton butNone;
        private System.Windows.Forms.RadioButton butRep;
        private System.Windows.Forms.Label lblNumComps;
        private System.Windows.Forms.Label sep2;
        private System.Windows.Forms.Label sep1;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.RadioButton butAPF;
        private System.Windows.Forms.CheckBox chkByes;
        private System.Windows.Forms.NumericUpDown numByes;
        private System.Windows.Forms.Label lblByes2;
        private System.Windows.Forms.Label lblByes1;
        private System.Windows.Forms.Label lblRemainingFence;


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectNextRoundForm));
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.butPools = new System.Windows.Forms.RadioButton();
            this.butDE = new System.Windows.Forms.RadioButton();
            this.butNone = new System.Windows.Forms.RadioButton();
            this.butRep = new System.Windows.Forms.RadioButton();
            this.lblNumComps = new System.Windows.Forms.Label();
            this.sep2 = new System.Windows.Forms.Label();
            this.sep1 = new System.Windows.Forms.Label();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.butAPF = new System.Windows.Forms.RadioButton();
            this.chkByes = new System.Windows.Forms.CheckBox();
            this.numByes = new System.Windows.Forms.NumericUpDown();
            this.lblByes2 = new System.Windows.Forms.Label();
            this.lblByes1 = new System.Windows.Forms.Label();
            this.lblRemainingFence = new System.Windows.Forms.Label();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numByes)).BeginInit();
            this.SuspendLayout();
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.Name = "butCancel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // butPools
            // 
            resources.ApplyResources(this.butPools, "butPools");
            this.butPools.Name = "butPools";
            // 
            // butDE
            // 
            resources.ApplyResources(this.butDE, "butDE");
            this.butDE.Name = "butDE";
            // 
            // butNone
            // 
            resources.ApplyResources(this.butNone, "butNone");
            this.butNone.Name = "butNone";
            // 
            // butRep
            // 
            resources.ApplyResources(this.butRep, "butRep");
            this.butRep.Name = "butRep";
            // 
            // lblNumComps
            // 
            resources.ApplyResources(this.lblNumComps, "lblNumComps");
            this.lblNumComps.Name = "lblNumComps";
            // 
            // sep2
            // 
            this.sep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.sep2, "sep2");
            this.sep2.Name = "sep2";
            // 
            // sep1
            // 
            this.sep1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.sep1, "sep1");
            this.sep1.Name = "sep1";
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.White;
            this.titlePanel.Controls.Add(this.label1);
            resources.ApplyResources(this.titlePanel, "titlePanel");
            this.titlePanel.Name = "titlePanel";
            // 
            // butAPF
            // 
            resources.ApplyResources(this.butAPF, "butAPF");
            this.butAPF.Name = "butAPF";
            // 
            // chkByes
            // 
            resources.ApplyResources(this.chkByes, "chkByes");
            this.chkByes.Name = "chkByes";
            this.chkByes.UseVisualStyleBackColor = true;
            this.chkByes.CheckedChanged += new System.EventHandler(this.chkByes_CheckedChanged);
            // 
            // numByes
            // 
            resources.ApplyResources(this.numByes, "numByes");
            this.numByes.Name = "numByes";
            this.numByes.ValueChanged += new System.EventHandler(this.numByes_ValueChanged);
            // 
            // lblByes2
            // 
            resources.ApplyResources(this.lblByes2, "lblByes2");
            this.lblByes2.Name = "lblByes2";
            // 
            // lblByes1
            // 
            resources.ApplyResources(this.lblByes1, "lblByes1");
            this.lblByes1.Name = "lblByes1";
            // 
            // lblRemainingFence
            // 
            resources.ApplyResources(this.lblRemainingFence, "lblRemainingFence");
            this.lblRemainingFence.Name = "lblRemainingFence";
            // 
            // SelectNextRoundForm
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblRemainingFence);
            this.Controls.Add(this.lblByes1);
            this.Controls.Add(this.lblByes2);
            this.Controls.Add(this.numByes);
            this.Controls.Add(this.chkByes);
            this.Controls.Add(this.butAPF);
            this.Controls.Add(this.sep2);
            this.Controls.Add(this.sep1);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.lblNumComps);
            this.Controls.Add(this.butRep);
            this.Controls.Add(this.butNone);
            this.Controls.Add(this.butDE);
            this.Controls.Add(this.butPools);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectNextRoundForm";
            this.ShowInTaskbar = false;
            this.titlePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numByes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    #endregion
    }
}
