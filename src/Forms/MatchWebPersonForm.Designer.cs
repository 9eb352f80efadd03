namespace ValneTix.UI.Forms
{
	partial class MatchWebPersonForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatchWebPersonForm));
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.butOk = new System.Windows.Forms.Button();
			this.lvPerson = new System.Windows.Forms.ListView();
			this.colExtFenLast = new System.Windows.Forms.ColumnHeader();
			this.colExtFenSuffix = new System.Windows.Forms.ColumnHeader();
			this.colExtFenFirst = new System.Windows.Forms.ColumnHeader();
			this.colExtFenMiddle = new System.Windows.Forms.ColumnHeader();
			this.colExtFenNickname = new System.Windows.Forms.ColumnHeader();
			this.colExtFenGender = new System.Windows.Forms.ColumnHeader();
			this.colExtFenBirth = new System.Windows.Forms.ColumnHeader();
			this.colExtFenClub = new System.Windows.Forms.ColumnHeader();
			this.colExtFenDiv = new System.Windows.Forms.ColumnHeader();
			this.colExtFenCountry = new System.Windows.Forms.ColumnHeader();
			this.lvMatches = new System.Windows.Forms.ListView();
			this.colMatchLast = new System.Windows.Forms.ColumnHeader();
			this.colMatchSuffix = new System.Windows.Forms.ColumnHeader();
			this.colMatchFirst = new System.Windows.Forms.ColumnHeader();
			this.colMatchMiddle = new System.Windows.Forms.ColumnHeader();
			this.colMatchNickname = new System.Windows.Forms.ColumnHeader();
			this.colMatchGender = new System.Windows.Forms.ColumnHeader();
			this.colMatchBorn = new System.Windows.Forms.ColumnHeader();
			this.colMatchClub = new System.Windows.Forms.ColumnHeader();
			this.colMatchDiv = new System.Windows.Forms.ColumnHeader();
			this.colMatchCountry = new System.Windows.Forms.ColumnHeader();
			this.chkNoneAbove = new System.Windows.Forms.CheckBox();
			this.butCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// butOk
			// 
			resources.ApplyResources(this.butOk, "butOk");
			this.butOk.Name = "butOk";
			this.butOk.Click += new System.EventHandler(this.butOk_Click);
			// 
			// lvPerson
			// 
			resources.ApplyResources(this.lvPerson, "lvPerson");
			this.lvPerson.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colExtFenLast,
			this.colExtFenSuffix,
			this.colExtFenFirst,
			this.colExtFenMiddle,
			this.colExtFenNickname,
			this.colExtFenGender,
			this.colExtFenBirth,
			this.colExtFenClub,
			this.colExtFenDiv,
			this.colExtFenCountry});
			this.lvPerson.FullRowSelect = true;
			this.lvPerson.GridLines = true;
			this.lvPerson.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvPerson.MultiSelect = false;
			this.lvPerson.Name = "lvPerson";
			this.lvPerson.Scrollable = false;
			this.lvPerson.UseCompatibleStateImageBehavior = false;
			this.lvPerson.View = System.Windows.Forms.View.Details;
			// 
			// colExtFenLast .. colExtFenCountry
			// 
			resources.ApplyResources(this.colExtFenLast, "colExtFenLast");
			resources.ApplyResources(this.colExtFenSuffix, "colExtFenSuffix");
			resources.ApplyResources(this.colExtFenFirst, "colExtFenFirst");
			resources.ApplyResources(this.colExtFenMiddle, "colExtFenMiddle");
			resources.ApplyResources(this.colExtFenNickname, "colExtFenNickname");
			resources.ApplyResources(this.colExtFenGender, "colExtFenGender");
			resources.ApplyResources(this.colExtFenBirth, "colExtFenBirth");
			resources.ApplyResources(this.colExtFenClub, "colExtFenClub");
			resources.ApplyResources(this.colExtFenDiv, "colExtFenDiv");
			resources.ApplyResources(this.colExtFenCountry, "colExtFenCountry");
			// 
			// lvMatches
			// 
			resources.ApplyResources(this.lvMatches, "lvMatches");
			this.lvMatches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colMatchLast,
			this.colMatchSuffix,
			this.colMatchFirst,
			this.colMatchMiddle,
			this.colMatchNickname,
			this.colMatchGender,
			this.colMatchBorn,
			this.colMatchClub,
			this.colMatchDiv,
			this.colMatchCountry});
			this.lvMatches.FullRowSelect = true;
			this.lvMatches.GridLines = true;
			this.lvMatches.HideSelection = false;
			this.lvMatches.MultiSelect = false;
			this.lvMatches.Name = "lvMatches";
			this.lvMatches.UseCompatibleStateImageBehavior = false;
			this.lvMatches.View = System.Windows.Forms.View.Details;
			this.lvMatches.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvMatches_ColumnClick);
			this.lvMatches.SelectedIndexChanged += new System.EventHandler(this.lvMatches_SelectedIndexChanged);
			this.lvMatches.DoubleClick += new System.EventHandler(this.lvMatches_DoubleClick);
			// 
			// colMatchLast .. colMatchCountry
			// 
			resources.ApplyResources(this.colMatchLast, "colMatchLast");
			resources.ApplyResources(this.colMatchSuffix, "colMatchSuffix");
			resources.ApplyResources(this.colMatchFirst, "colMatchFirst");
			resources.ApplyResources(this.colMatchMiddle, "colMatchMiddle");
			resources.ApplyResources(this.colMatchNickname, "colMatchNickname");
			resources.ApplyResources(this.colMatchGender, "colMatchGender");
			resources.ApplyResources(this.colMatchBorn, "colMatchBorn");
			resources.ApplyResources(this.colMatchClub, "colMatchClub");
			resources.ApplyResources(this.colMatchDiv, "colMatchDiv");
			resources.ApplyResources(this.colMatchCountry, "colMatchCountry");
			// 
			// chkNoneAbove
			// 
			resources.ApplyResources(this.chkNoneAbove, "chkNoneAbove");
			this.chkNoneAbove.Name = "chkNoneAbove";
			this.chkNoneAbove.UseVisualStyleBackColor = true;
			this.chkNoneAbove.CheckedChanged += new System.EventHandler(this.chkNoneAbove_CheckedChanged);
			// 
			// butCancel
			// 
			resources.ApplyResources(this.butCancel, "butCancel");
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.Name = "butCancel";
			// 
			// MatchWebPersonForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.chkNoneAbove);
			this.Controls.Add(this.lvMatches);
			this.Controls.Add(this.lvPerson);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.butOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MatchWebPersonForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butOk;
		private System.Windows.Forms.ListView lvPerson;
		private System.Windows.Forms.ColumnHeader colExtFenLast;
		private System.Windows.Forms.ColumnHeader colExtFenFirst;
		private System.Windows.Forms.ColumnHeader colExtFenClub;
		private System.Windows.Forms.ColumnHeader colExtFenBirth;
		private System.Windows.Forms.ColumnHeader colExtFenDiv;
		private System.Windows.Forms.ColumnHeader colExtFenGender;
		private System.Windows.Forms.ListView lvMatches;
		private System.Windows.Forms.ColumnHeader colMatchLast;
		private System.Windows.Forms.ColumnHeader colMatchFirst;
		private System.Windows.Forms.ColumnHeader colMatchClub;
		private System.Windows.Forms.ColumnHeader colMatchBorn;
		private System.Windows.Forms.ColumnHeader colMatchGender;
		private System.Windows.Forms.ColumnHeader colMatchCountry;
		private System.Windows.Forms.ColumnHeader colMatchDiv;
		private System.Windows.Forms.ColumnHeader colExtFenCountry;
		private System.Windows.Forms.CheckBox chkNoneAbove;
		private System.Windows.Forms.ColumnHeader colMatchMiddle;
		private System.Windows.Forms.ColumnHeader colMatchSuffix;
		private System.Windows.Forms.ColumnHeader colMatchNickname;
		private System.Windows.Forms.ColumnHeader colExtFenSuffix;
		private System.Windows.Forms.ColumnHeader colExtFenMiddle;
		private System.Windows.Forms.ColumnHeader colExtFenNickname;
		private System.Windows.Forms.Button butCancel;
	}
}
