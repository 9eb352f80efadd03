namespace ValneTix.UI.Forms
{
    partial class PrintTeamTrackingForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.Label lblInstructions;
        private ValneTix.UI.Controls.CheckedListBoxWithMenu lbTeams;
        private System.Windows.Forms.Button butPreview;
        private System.Windows.Forms.Button butPrint;
        private System.Windows.Forms.Button butClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblEvent = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lbTeams = new ValneTix.UI.Controls.CheckedListBoxWithMenu();
            this.butPreview = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEvent
            // 
            this.lblEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblEvent.Location = new System.Drawing.Point(12, 9);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(340, 20);
            this.lblEvent.UseMnemonic = false;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(12, 33);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(340, 30);
            this.lblInstructions.Text = "Check the teams to print a tracking form for (none checked prints a blank form):";
            // 
            // lbTeams
            // 
            this.lbTeams.CheckOnClick = true;
            this.lbTeams.FormattingEnabled = true;
            this.lbTeams.Location = new System.Drawing.Point(15, 66);
            this.lbTeams.Name = "lbTeams";
            this.lbTeams.Size = new System.Drawing.Size(337, 244);
            this.lbTeams.TabIndex = 0;
            this.lbTeams.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbTeams_Format);
            // 
            // butPreview
            // 
            this.butPreview.Location = new System.Drawing.Point(115, 320);
            this.butPreview.Name = "butPreview";
            this.butPreview.Size = new System.Drawing.Size(75, 23);
            this.butPreview.TabIndex = 1;
            this.butPreview.Text = "Preview";
            this.butPreview.UseVisualStyleBackColor = true;
            this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
            // 
            // butPrint
            // 
            this.butPrint.Location = new System.Drawing.Point(196, 320);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(75, 23);
            this.butPrint.TabIndex = 2;
            this.butPrint.Text = "Print";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // butClose
            // 
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butClose.Location = new System.Drawing.Point(277, 320);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 23);
            this.butClose.TabIndex = 3;
            this.butClose.Text = "Close";
            this.butClose.UseVisualStyleBackColor = true;
            // 
            // PrintTeamTrackingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(364, 355);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.butPreview);
            this.Controls.Add(this.lbTeams);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.lblEvent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintTeamTrackingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Team Tracking Form";
            this.ResumeLayout(false);
        }
    }
}
