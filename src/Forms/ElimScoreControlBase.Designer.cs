namespace ValneTix.UI.Forms
{
    internal partial class ElimScoreControlBase
    {
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label lblName1;
        protected System.Windows.Forms.Label lblName2;
        protected System.Windows.Forms.Label lblVs;
        protected System.Windows.Forms.Label lblReferee;
        protected System.Windows.Forms.ComboBox cbReferee;
        protected System.Windows.Forms.Label lblVideo;
        protected System.Windows.Forms.ComboBox cbVideo;
        protected System.Windows.Forms.CheckBox chkTopWithdraw;
        protected System.Windows.Forms.CheckBox chkTopExclude;
        protected System.Windows.Forms.CheckBox chkTopScratch;
        protected System.Windows.Forms.CheckBox chkBotWithdraw;
        protected System.Windows.Forms.CheckBox chkBotExclude;
        protected System.Windows.Forms.CheckBox chkBotScratch;
        protected System.Windows.Forms.PictureBox pictureBox1;
        protected System.Windows.Forms.PictureBox pictureBox2;
        protected System.Windows.Forms.PictureBox pictureBox3;
        protected System.Windows.Forms.HelpProvider helpProvider1;
        protected System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// The shared controls; the subclass's layout resources place and label them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblName1 = new System.Windows.Forms.Label();
            this.lblName2 = new System.Windows.Forms.Label();
            this.lblVs = new System.Windows.Forms.Label();
            this.lblReferee = new System.Windows.Forms.Label();
            this.cbReferee = new System.Windows.Forms.ComboBox();
            this.lblVideo = new System.Windows.Forms.Label();
            this.cbVideo = new System.Windows.Forms.ComboBox();
            this.chkTopWithdraw = new System.Windows.Forms.CheckBox();
            this.chkTopExclude = new System.Windows.Forms.CheckBox();
            this.chkTopScratch = new System.Windows.Forms.CheckBox();
            this.chkBotWithdraw = new System.Windows.Forms.CheckBox();
            this.chkBotExclude = new System.Windows.Forms.CheckBox();
            this.chkBotScratch = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbReferee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVideo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lblName1.Name = "lblName1";
            this.lblName2.Name = "lblName2";
            this.lblVs.Name = "lblVs";
            this.lblReferee.Name = "lblReferee";
            this.cbReferee.Name = "cbReferee";
            this.lblVideo.Name = "lblVideo";
            this.cbVideo.Name = "cbVideo";
            this.chkTopWithdraw.Name = "chkTopWithdraw";
            this.chkTopExclude.Name = "chkTopExclude";
            this.chkTopScratch.Name = "chkTopScratch";
            this.chkBotWithdraw.Name = "chkBotWithdraw";
            this.chkBotExclude.Name = "chkBotExclude";
            this.chkBotScratch.Name = "chkBotScratch";
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox3.Name = "pictureBox3";
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblName1, this.lblName2, this.lblVs, this.lblReferee, this.cbReferee, this.lblVideo, this.cbVideo,
                this.chkTopWithdraw, this.chkTopExclude, this.chkTopScratch, this.chkBotWithdraw, this.chkBotExclude,
                this.chkBotScratch, this.pictureBox1, this.pictureBox2, this.pictureBox3 });
            this.Name = "ElimScoreControlBase";
        }
    }
}
