namespace ValneTix.UI.Forms
{
	partial class SimilarFencerForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimilarFencerForm));
			this.lvMatches = new System.Windows.Forms.ListView();
			this.colMatchLast = new System.Windows.Forms.ColumnHeader();
			this.colMatchSuffix = new System.Windows.Forms.ColumnHeader();
			this.colMatchFirst = new System.Windows.Forms.ColumnHeader();
			this.colMatchMiddleInit = new System.Windows.Forms.ColumnHeader();
			this.colMatchNickName = new System.Windows.Forms.ColumnHeader();
			this.colMatchGender = new System.Windows.Forms.ColumnHeader();
			this.colMatchBorn = new System.Windows.Forms.ColumnHeader();
			this.colMatchClub = new System.Windows.Forms.ColumnHeader();
			this.colMatchDiv = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvMatches
			// 
			resources.ApplyResources(this.lvMatches, "lvMatches");
			this.lvMatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMatchLast,
            this.colMatchSuffix,
            this.colMatchFirst,
            this.colMatchMiddleInit,
            this.colMatchNickName,
            this.colMatchGender,
            this.colMatchBorn,
            this.colMatchClub,
            this.colMatchDiv});
			this.lvMatches.FullRowSelect = true;
			this.lvMatches.GridLines = true;
			this.lvMatches.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvMatches.MultiSelect = false;
			this.lvMatches.Name = "lvMatches";
			this.lvMatches.UseCompatibleStateImageBehavior = false;
			this.lvMatches.View = System.Windows.Forms.View.Details;
			// 
			// colMatchLast
			// 
			this.colMatchLast.Text = Properties.Strings.SimilarFencerForm_Last;
			resources.ApplyResources(this.colMatchLast, "colMatchLast");
			// 
			// colMatchSuffix
			// 
			this.colMatchSuffix.Text = Properties.Strings.SimilarFencerForm_Suffix;
			resources.ApplyResources(this.colMatchSuffix, "colMatchSuffix");
			// 
			// colMatchFirst
			// 
			this.colMatchFirst.Text = Properties.Strings.SimilarFencerForm_First;
			resources.ApplyResources(this.colMatchFirst, "colMatchFirst");
			// 
			// colMatchMiddleInit
			// 
			this.colMatchMiddleInit.Text = Properties.Strings.SimilarFencerForm_Middle;
			resources.ApplyResources(this.colMatchMiddleInit, "colMatchMiddleInit");
			// 
			// colMatchNickName
			// 
			this.colMatchNickName.Text = Properties.Strings.SimilarFencerForm_Nickname;
			resources.ApplyResources(this.colMatchNickName, "colMatchNickName");
			// 
			// colMatchGender
			// 
			this.colMatchGender.Text = Properties.Strings.SimilarFencerForm_Gender;
			resources.ApplyResources(this.colMatchGender, "colMatchGender");
			// 
			// colMatchBorn
			// 
			this.colMatchBorn.Text = Properties.Strings.SimilarFencerForm_Born;
			// 
			// colMatchClub
			// 
			this.colMatchClub.Text = Properties.Strings.SimilarFencerForm_PrimaryClub;
			resources.ApplyResources(this.colMatchClub, "colMatchClub");
			// 
			// colMatchDiv
			// 
			this.colMatchDiv.Text = Properties.Strings.SimilarFencerForm_Division;
			resources.ApplyResources(this.colMatchDiv, "colMatchDiv");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Name = "butOk";
			this.butOk.Text = Properties.Strings.Button_OK;
			this.butOk.UseVisualStyleBackColor = true;
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.Name = "butCancel";
			this.butCancel.Text = Properties.Strings.Button_Cancel;
			this.butCancel.UseVisualStyleBackColor = true;
			// 
			// SimilarFencerForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lvMatches);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SimilarFencerForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ListView lvMatches;
		private System.Windows.Forms.ColumnHeader colMatchLast;
		private System.Windows.Forms.ColumnHeader colMatchFirst;
		private System.Windows.Forms.ColumnHeader colMatchGender;
		private System.Windows.Forms.ColumnHeader colMatchBorn;
		private System.Windows.Forms.ColumnHeader colMatchClub;
		private System.Windows.Forms.ColumnHeader colMatchDiv;
		private System.Windows.Forms.ColumnHeader colMatchMiddleInit;
		private System.Windows.Forms.ColumnHeader colMatchSuffix;
		private System.Windows.Forms.ColumnHeader colMatchNickName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.Button butCancel;

	}
}
