namespace ValneTix.UI.Forms
{
	partial class SyncClubForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyncClubForm));
			this.label1 = new System.Windows.Forms.Label();
			this.butOk = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.butCancel = new System.Windows.Forms.Button();
			this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.sicName = new SyncItemControl();
			this.sicAbbr = new SyncItemControl();
			this.sicMemNum = new SyncItemControl();
			this.sicLocation = new SyncItemControl();
			this.sicDivision = new SyncItemControl();
			this.sicCountry = new SyncItemControl();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.flowPanel.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Name = "butOk";
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Name = "butCancel";
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// flowPanel
			// 
			this.flowPanel.Controls.Add(this.sicName);
			this.flowPanel.Controls.Add(this.sicAbbr);
			this.flowPanel.Controls.Add(this.sicMemNum);
			this.flowPanel.Controls.Add(this.sicLocation);
			this.flowPanel.Controls.Add(this.sicDivision);
			this.flowPanel.Controls.Add(this.sicCountry);
			resources.ApplyResources(this.flowPanel, "flowPanel");
			this.flowPanel.MinimumSize = new System.Drawing.Size(382, 0);
			this.flowPanel.Name = "flowPanel";
			// 
			// sicName
			// 
			this.sicName.LabelText = "Name:";
			this.sicName.LabelWidth = 90;
			resources.ApplyResources(this.sicName, "sicName");
			this.sicName.MissingText = "";
			this.sicName.Name = "sicName";
			// 
			// sicAbbr
			// 
			this.sicAbbr.LabelText = "Abbreviation:";
			this.sicAbbr.LabelWidth = 90;
			resources.ApplyResources(this.sicAbbr, "sicAbbr");
			this.sicAbbr.MissingText = "";
			this.sicAbbr.Name = "sicAbbr";
			// 
			// sicMemNum
			// 
			this.sicMemNum.LabelText = "Member #:";
			this.sicMemNum.LabelWidth = 76;
			resources.ApplyResources(this.sicMemNum, "sicMemNum");
			this.sicMemNum.MissingText = "Unknown";
			this.sicMemNum.Name = "sicMemNum";
			// 
			// sicLocation
			// 
			this.sicLocation.LabelText = "Location:";
			this.sicLocation.LabelWidth = 90;
			resources.ApplyResources(this.sicLocation, "sicLocation");
			this.sicLocation.MissingText = "";
			this.sicLocation.Name = "sicLocation";
			// 
			// sicDivision
			// 
			this.sicDivision.LabelText = "Division:";
			this.sicDivision.LabelWidth = 90;
			resources.ApplyResources(this.sicDivision, "sicDivision");
			this.sicDivision.MissingText = "";
			this.sicDivision.Name = "sicDivision";
			// 
			// sicCountry
			// 
			this.sicCountry.LabelText = "Country:";
			this.sicCountry.LabelWidth = 90;
			resources.ApplyResources(this.sicCountry, "sicCountry");
			this.sicCountry.MissingText = "";
			this.sicCountry.Name = "sicCountry";
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.butOk);
			this.panelBottom.Controls.Add(this.butCancel);
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.Name = "panelBottom";
			// 
			// SyncClubForm
			// 
			this.AcceptButton = this.butOk;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.butCancel;
			this.ControlBox = false;
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.flowPanel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SyncClubForm";
			this.flowPanel.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.FlowLayoutPanel flowPanel;
		private SyncItemControl sicName;
		private SyncItemControl sicAbbr;
		private SyncItemControl sicMemNum;
		private SyncItemControl sicLocation;
		private SyncItemControl sicDivision;
		private SyncItemControl sicCountry;
		private System.Windows.Forms.Panel panelBottom;
	}
}
