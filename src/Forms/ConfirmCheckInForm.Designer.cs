namespace ValneTix.UI.Forms
{
    partial class ConfirmCheckInForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfirmCheckInForm));
            this.label1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblRankTitle = new System.Windows.Forms.Label();
            this.lblIndClub1 = new System.Windows.Forms.Label();
            this.lblIndClub2 = new System.Windows.Forms.Label();
            this.lblIndDivision = new System.Windows.Forms.Label();
            this.lblIndCountry = new System.Windows.Forms.Label();
            this.lblRating = new System.Windows.Forms.Label();
            this.lblRank = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.lblToCorrect = new System.Windows.Forms.Label();
            this.panelInd = new System.Windows.Forms.Panel();
            this.lblBirth = new System.Windows.Forms.Label();
            this.lblIndBirthdate = new System.Windows.Forms.Label();
            this.panelTeam = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblCaptain = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblTeamFencers = new System.Windows.Forms.Label();
            this.lblTeamClub = new System.Windows.Forms.Label();
            this.lblTeamCountry = new System.Windows.Forms.Label();
            this.lblTeamDiv = new System.Windows.Forms.Label();
            this.panelReferee = new System.Windows.Forms.Panel();
            this.lblRefSaber = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblRefEpee = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblRefFoil = new System.Windows.Forms.Label();
            this.lblRefClub1 = new System.Windows.Forms.Label();
            this.lblRefCountry = new System.Windows.Forms.Label();
            this.lblRefClub2 = new System.Windows.Forms.Label();
            this.lblRefDiv = new System.Windows.Forms.Label();
            this.panelInd.SuspendLayout();
            this.panelTeam.SuspendLayout();
            this.panelReferee.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // lblRankTitle
            // 
            resources.ApplyResources(this.lblRankTitle, "lblRankTitle");
            this.lblRankTitle.Name = "lblRankTitle";
            // 
            // lblIndClub1
            // 
            resources.ApplyResources(this.lblIndClub1, "lblIndClub1");
            this.lblIndClub1.Name = "lblIndClub1";
            // 
            // lblIndClub2
            // 
            resources.ApplyResources(this.lblIndClub2, "lblIndClub2");
            this.lblIndClub2.Name = "lblIndClub2";
            // 
            // lblIndDivision
            // 
            resources.ApplyResources(this.lblIndDivision, "lblIndDivision");
            this.lblIndDivision.Name = "lblIndDivision";
            // 
            // lblIndCountry
            // 
            resources.ApplyResources(this.lblIndCountry, "lblIndCountry");
            this.lblIndCountry.Name = "lblIndCountry";
            // 
            // lblRating
            // 
            resources.ApplyResources(this.lblRating, "lblRating");
            this.lblRating.Name = "lblRating";
            // 
            // lblRank
            // 
            resources.ApplyResources(this.lblRank, "lblRank");
            this.lblRank.Name = "lblRank";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // lblToCorrect
            // 
            resources.ApplyResources(this.lblToCorrect, "lblToCorrect");
            this.lblToCorrect.Name = "lblToCorrect";
            // 
            // panelInd
            // 
            resources.ApplyResources(this.panelInd, "panelInd");
            this.panelInd.Controls.Add(this.lblBirth);
            this.panelInd.Controls.Add(this.lblIndBirthdate);
            this.panelInd.Controls.Add(this.label4);
            this.panelInd.Controls.Add(this.label5);
            this.panelInd.Controls.Add(this.label6);
            this.panelInd.Controls.Add(this.label7);
            this.panelInd.Controls.Add(this.label8);
            this.panelInd.Controls.Add(this.lblRank);
            this.panelInd.Controls.Add(this.lblRankTitle);
            this.panelInd.Controls.Add(this.lblRating);
            this.panelInd.Controls.Add(this.lblIndClub1);
            this.panelInd.Controls.Add(this.lblIndCountry);
            this.panelInd.Controls.Add(this.lblIndClub2);
            this.panelInd.Controls.Add(this.lblIndDivision);
            this.panelInd.Name = "panelInd";
            // 
            // lblBirth
            // 
            resources.ApplyResources(this.lblBirth, "lblBirth");
            this.lblBirth.Name = "lblBirth";
            // 
            // lblIndBirthdate
            // 
            resources.ApplyResources(this.lblIndBirthdate, "lblIndBirthdate");
            this.lblIndBirthdate.Name = "lblIndBirthdate";
            // 
            // panelTeam
            // 
            resources.ApplyResources(this.panelTeam, "panelTeam");
            this.panelTeam.Controls.Add(this.label9);
            this.panelTeam.Controls.Add(this.label11);
            this.panelTeam.Controls.Add(this.label12);
            this.panelTeam.Controls.Add(this.label13);
            this.panelTeam.Controls.Add(this.lblCaptain);
            this.panelTeam.Controls.Add(this.label15);
            this.panelTeam.Controls.Add(this.lblTeamFencers);
            this.panelTeam.Controls.Add(this.lblTeamClub);
            this.panelTeam.Controls.Add(this.lblTeamCountry);
            this.panelTeam.Controls.Add(this.lblTeamDiv);
            this.panelTeam.Name = "panelTeam";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // lblCaptain
            // 
            resources.ApplyResources(this.lblCaptain, "lblCaptain");
            this.lblCaptain.Name = "lblCaptain";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lblTeamFencers
            // 
            resources.ApplyResources(this.lblTeamFencers, "lblTeamFencers");
            this.lblTeamFencers.Name = "lblTeamFencers";
            // 
            // lblTeamClub
            // 
            resources.ApplyResources(this.lblTeamClub, "lblTeamClub");
            this.lblTeamClub.Name = "lblTeamClub";
            // 
            // lblTeamCountry
            // 
            resources.ApplyResources(this.lblTeamCountry, "lblTeamCountry");
            this.lblTeamCountry.Name = "lblTeamCountry";
            // 
            // lblTeamDiv
            // 
            resources.ApplyResources(this.lblTeamDiv, "lblTeamDiv");
            this.lblTeamDiv.Name = "lblTeamDiv";
            // 
            // panelReferee
            // 
            resources.ApplyResources(this.panelReferee, "panelReferee");
            this.panelReferee.Controls.Add(this.lblRefSaber);
            this.panelReferee.Controls.Add(this.label27);
            this.panelReferee.Controls.Add(this.label10);
            this.panelReferee.Controls.Add(this.label14);
            this.panelReferee.Controls.Add(this.label16);
            this.panelReferee.Controls.Add(this.label17);
            this.panelReferee.Controls.Add(this.label18);
            this.panelReferee.Controls.Add(this.lblRefEpee);
            this.panelReferee.Controls.Add(this.label20);
            this.panelReferee.Controls.Add(this.lblRefFoil);
            this.panelReferee.Controls.Add(this.lblRefClub1);
            this.panelReferee.Controls.Add(this.lblRefCountry);
            this.panelReferee.Controls.Add(this.lblRefClub2);
            this.panelReferee.Controls.Add(this.lblRefDiv);
            this.panelReferee.Name = "panelReferee";
            // 
            // lblRefSaber
            // 
            resources.ApplyResources(this.lblRefSaber, "lblRefSaber");
            this.lblRefSaber.Name = "lblRefSaber";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // lblRefEpee
            // 
            resources.ApplyResources(this.lblRefEpee, "lblRefEpee");
            this.lblRefEpee.Name = "lblRefEpee";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // lblRefFoil
            // 
            resources.ApplyResources(this.lblRefFoil, "lblRefFoil");
            this.lblRefFoil.Name = "lblRefFoil";
            // 
            // lblRefClub1
            // 
            resources.ApplyResources(this.lblRefClub1, "lblRefClub1");
            this.lblRefClub1.Name = "lblRefClub1";
            // 
            // lblRefCountry
            // 
            resources.ApplyResources(this.lblRefCountry, "lblRefCountry");
            this.lblRefCountry.Name = "lblRefCountry";
            // 
            // lblRefClub2
            // 
            resources.ApplyResources(this.lblRefClub2, "lblRefClub2");
            this.lblRefClub2.Name = "lblRefClub2";
            // 
            // lblRefDiv
            // 
            resources.ApplyResources(this.lblRefDiv, "lblRefDiv");
            this.lblRefDiv.Name = "lblRefDiv";
            // 
            // ConfirmCheckInForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblToCorrect);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelInd);
            this.Controls.Add(this.panelReferee);
            this.Controls.Add(this.panelTeam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConfirmCheckInForm";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmCheckInForm_FormClosing);
            this.panelInd.ResumeLayout(false);
            this.panelTeam.ResumeLayout(false);
            this.panelReferee.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblRankTitle;
        private System.Windows.Forms.Label lblIndClub1;
        private System.Windows.Forms.Label lblIndClub2;
        private System.Windows.Forms.Label lblIndDivision;
        private System.Windows.Forms.Label lblIndCountry;
        private System.Windows.Forms.Label lblRating;
        private System.Windows.Forms.Label lblRank;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Label lblToCorrect;
        private System.Windows.Forms.Panel panelInd;
        private System.Windows.Forms.Panel panelTeam;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblCaptain;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblTeamFencers;
        private System.Windows.Forms.Label lblTeamClub;
        private System.Windows.Forms.Label lblTeamCountry;
        private System.Windows.Forms.Label lblTeamDiv;
        private System.Windows.Forms.Panel panelReferee;
        private System.Windows.Forms.Label lblRefSaber;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblRefEpee;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lblRefFoil;
        private System.Windows.Forms.Label lblRefClub1;
        private System.Windows.Forms.Label lblRefCountry;
        private System.Windows.Forms.Label lblRefClub2;
        private System.Windows.Forms.Label lblRefDiv;
        private System.Windows.Forms.Label lblBirth;
        private System.Windows.Forms.Label lblIndBirthdate;


    }
}
