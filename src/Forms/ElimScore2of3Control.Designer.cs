using System.Drawing;
using System.Windows.Forms;

namespace ValneTix.UI.Forms
{
    partial class ElimScore2of3Control
    {
        private TextBox txtTop1;
        private TextBox txtTop2;
        private TextBox txtTop3;
        private TextBox txtBot1;
        private TextBox txtBot2;
        private TextBox txtBot3;

        /// <summary>
        /// Places the shared controls and adds a score box per fencer and part.
        /// </summary>
        private void InitializeLayout()
        {
            this.SuspendLayout();
            this.lblName1.Location = new Point(12, 32);
            this.lblName1.Size = new Size(150, 17);
            this.lblVs.Location = new Point(24, 54);
            this.lblVs.Size = new Size(30, 17);
            this.lblVs.Text = "vs.";
            this.lblName2.Location = new Point(12, 76);
            this.lblName2.Size = new Size(150, 17);
            this.lblReferee.Location = new Point(12, 110);
            this.lblReferee.Size = new Size(64, 17);
            this.lblReferee.Text = Properties.Strings.Tableau_Referee;
            this.cbReferee.Location = new Point(80, 107);
            this.cbReferee.Size = new Size(200, 21);
            this.lblVideo.Location = new Point(292, 110);
            this.lblVideo.Size = new Size(48, 17);
            this.lblVideo.Text = Properties.Strings.Tableau_Video;
            this.cbVideo.Location = new Point(340, 107);
            this.cbVideo.Size = new Size(118, 21);
            CheckBox[] wdx = { this.chkTopWithdraw, this.chkTopExclude, this.chkTopScratch, this.chkBotWithdraw, this.chkBotExclude, this.chkBotScratch };
            for (int i = 0; i < wdx.Length; i++)
            {
                wdx[i].Location = new Point(350 + 30 * (i % 3), i < 3 ? 31 : 75);
                wdx[i].Size = new Size(16, 17);
                wdx[i].Text = "";
            }
            this.toolTip1.SetToolTip(this.chkTopWithdraw, Properties.Strings.EditElimBoutScoreForm_Withdrew);
            this.toolTip1.SetToolTip(this.chkBotWithdraw, Properties.Strings.EditElimBoutScoreForm_Withdrew);
            this.toolTip1.SetToolTip(this.chkTopExclude, Properties.Strings.EditElimBoutScoreForm_Excluded);
            this.toolTip1.SetToolTip(this.chkBotExclude, Properties.Strings.EditElimBoutScoreForm_Excluded);
            this.pictureBox1.Visible = false;
            this.pictureBox2.Visible = false;
            this.pictureBox3.Visible = false;
            this.txtTop1 = NewBox("txtTop1", 170, 29, 0);
            this.txtTop2 = NewBox("txtTop2", 230, 29, 2);
            this.txtTop3 = NewBox("txtTop3", 290, 29, 4);
            this.txtBot1 = NewBox("txtBot1", 170, 73, 1);
            this.txtBot2 = NewBox("txtBot2", 230, 73, 3);
            this.txtBot3 = NewBox("txtBot3", 290, 73, 5);
            this.ClientSize = new Size(470, 136);
            this.Name = "ElimScore2of3Control";
            this.ResumeLayout(false);
        }

        private TextBox NewBox(string name, int x, int y, int tab)
        {
            TextBox box = new TextBox();
            box.Name = name;
            box.Location = new Point(x, y);
            box.Size = new Size(40, 20);
            box.TabIndex = tab;
            this.Controls.Add(box);
            return box;
        }
    }
}
