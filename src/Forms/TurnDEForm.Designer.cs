namespace ValneTix.UI.Forms {
	partial class TurnDEForm {
		/// <summary>
		///		Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///		Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TurnDEForm));
			this.label1 = new System.Windows.Forms.Label();
			this.chkTableauPosting = new System.Windows.Forms.CheckBox();
			this.butAssignStrips = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.sep1 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.chkSeeding = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.chkTableauBC = new System.Windows.Forms.CheckBox();
			this.chkBoutsFirstRound = new System.Windows.Forms.CheckBox();
			this.chkBoutsAllRemaining = new System.Windows.Forms.CheckBox();
			this.butPrint = new System.Windows.Forms.Button();
			this.butDone = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.udCollate = new System.Windows.Forms.NumericUpDown();
			this.chkStripAssignments = new System.Windows.Forms.CheckBox();
			this.numTableauPosting = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.numStripAssignments = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numSeeding = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.numBCTableau = new System.Windows.Forms.NumericUpDown();
			this.lblSepPageNote = new System.Windows.Forms.Label();
			this.chkAllBouts = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udCollate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTableauPosting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStripAssignments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSeeding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBCTableau)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// chkTableauPosting
			// 
			resources.ApplyResources(this.chkTableauPosting, "chkTableauPosting");
			this.chkTableauPosting.Checked = true;
			this.chkTableauPosting.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTableauPosting.Name = "chkTableauPosting";
			this.chkTableauPosting.UseVisualStyleBackColor = true;
			this.chkTableauPosting.CheckedChanged += new System.EventHandler(this.chkTableauPosting_CheckedChanged);
			// 
			// butAssignStrips
			// 
			resources.ApplyResources(this.butAssignStrips, "butAssignStrips");
			this.butAssignStrips.Name = "butAssignStrips";
			this.butAssignStrips.UseVisualStyleBackColor = true;
			this.butAssignStrips.Click += new System.EventHandler(this.butAssignStrips_Click);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.label1);
			this.panel1.Name = "panel1";
			// 
			// sep1
			// 
			resources.ApplyResources(this.sep1, "sep1");
			this.sep1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.sep1.Name = "sep1";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// chkSeeding
			// 
			resources.ApplyResources(this.chkSeeding, "chkSeeding");
			this.chkSeeding.Checked = true;
			this.chkSeeding.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSeeding.Name = "chkSeeding";
			this.chkSeeding.UseVisualStyleBackColor = true;
			this.chkSeeding.CheckedChanged += new System.EventHandler(this.chkSeeding_CheckedChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// chkTableauBC
			// 
			resources.ApplyResources(this.chkTableauBC, "chkTableauBC");
			this.chkTableauBC.Checked = true;
			this.chkTableauBC.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTableauBC.Name = "chkTableauBC";
			this.chkTableauBC.UseVisualStyleBackColor = true;
			this.chkTableauBC.CheckedChanged += new System.EventHandler(this.chkTableauBC_CheckedChanged);
			// 
			// chkBoutsFirstRound
			// 
			resources.ApplyResources(this.chkBoutsFirstRound, "chkBoutsFirstRound");
			this.chkBoutsFirstRound.Checked = true;
			this.chkBoutsFirstRound.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBoutsFirstRound.Name = "chkBoutsFirstRound";
			this.chkBoutsFirstRound.UseVisualStyleBackColor = true;
			this.chkBoutsFirstRound.CheckedChanged += new System.EventHandler(this.chkBoutsFirstRound_CheckedChanged);
			// 
			// chkBoutsAllRemaining
			// 
			resources.ApplyResources(this.chkBoutsAllRemaining, "chkBoutsAllRemaining");
			this.chkBoutsAllRemaining.Checked = true;
			this.chkBoutsAllRemaining.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBoutsAllRemaining.Name = "chkBoutsAllRemaining";
			this.chkBoutsAllRemaining.UseVisualStyleBackColor = true;
			this.chkBoutsAllRemaining.CheckedChanged += new System.EventHandler(this.chkBoutsAllRemaining_CheckedChanged);
			// 
			// butPrint
			// 
			resources.ApplyResources(this.butPrint, "butPrint");
			this.butPrint.Name = "butPrint";
			this.butPrint.UseVisualStyleBackColor = true;
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// butDone
			// 
			resources.ApplyResources(this.butDone, "butDone");
			this.butDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butDone.Name = "butDone";
			this.butDone.UseVisualStyleBackColor = true;
			this.butDone.Click += new System.EventHandler(this.butDone_Click);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// udCollate
			// 
			resources.ApplyResources(this.udCollate, "udCollate");
			this.udCollate.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
			this.udCollate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.udCollate.Name = "udCollate";
			this.udCollate.Value = new decimal(new int[] { 4, 0, 0, 0 });
			// 
			// chkStripAssignments
			// 
			resources.ApplyResources(this.chkStripAssignments, "chkStripAssignments");
			this.chkStripAssignments.Checked = true;
			this.chkStripAssignments.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkStripAssignments.Name = "chkStripAssignments";
			this.chkStripAssignments.UseVisualStyleBackColor = true;
			this.chkStripAssignments.CheckedChanged += new System.EventHandler(this.chkStripAssignments_CheckedChanged);
			// 
			// numTableauPosting
			// 
			resources.ApplyResources(this.numTableauPosting, "numTableauPosting");
			this.numTableauPosting.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numTableauPosting.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numTableauPosting.Name = "numTableauPosting";
			this.numTableauPosting.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// numStripAssignments
			// 
			resources.ApplyResources(this.numStripAssignments, "numStripAssignments");
			this.numStripAssignments.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numStripAssignments.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numStripAssignments.Name = "numStripAssignments";
			this.numStripAssignments.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// numSeeding
			// 
			resources.ApplyResources(this.numSeeding, "numSeeding");
			this.numSeeding.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numSeeding.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numSeeding.Name = "numSeeding";
			this.numSeeding.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// numBCTableau
			// 
			resources.ApplyResources(this.numBCTableau, "numBCTableau");
			this.numBCTableau.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.numBCTableau.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numBCTableau.Name = "numBCTableau";
			this.numBCTableau.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblSepPageNote
			// 
			resources.ApplyResources(this.lblSepPageNote, "lblSepPageNote");
			this.lblSepPageNote.ForeColor = System.Drawing.Color.Red;
			this.lblSepPageNote.Name = "lblSepPageNote";
			// 
			// chkAllBouts
			// 
			resources.ApplyResources(this.chkAllBouts, "chkAllBouts");
			this.chkAllBouts.Name = "chkAllBouts";
			this.chkAllBouts.UseVisualStyleBackColor = true;
			this.chkAllBouts.CheckedChanged += new System.EventHandler(this.chkAllBouts_CheckedChanged);
			// 
			// TurnDEForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butDone;
			this.ControlBox = false;
			this.Controls.Add(this.chkAllBouts);
			this.Controls.Add(this.lblSepPageNote);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.numBCTableau);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.udCollate);
			this.Controls.Add(this.butDone);
			this.Controls.Add(this.butPrint);
			this.Controls.Add(this.chkBoutsAllRemaining);
			this.Controls.Add(this.chkBoutsFirstRound);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.chkTableauBC);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numSeeding);
			this.Controls.Add(this.chkSeeding);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.numStripAssignments);
			this.Controls.Add(this.chkStripAssignments);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.sep1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.butAssignStrips);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numTableauPosting);
			this.Controls.Add(this.chkTableauPosting);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "TurnDEForm";
			this.ShowInTaskbar = false;
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udCollate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTableauPosting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStripAssignments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSeeding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBCTableau)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkTableauPosting;
		private System.Windows.Forms.Button butAssignStrips;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label sep1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox chkSeeding;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.CheckBox chkTableauBC;
		private System.Windows.Forms.CheckBox chkBoutsFirstRound;
		private System.Windows.Forms.CheckBox chkBoutsAllRemaining;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.Button butDone;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown udCollate;
		private System.Windows.Forms.CheckBox chkStripAssignments;
		private System.Windows.Forms.NumericUpDown numTableauPosting;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numStripAssignments;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown numSeeding;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.NumericUpDown numBCTableau;
		private System.Windows.Forms.Label lblSepPageNote;
		private System.Windows.Forms.CheckBox chkAllBouts;
	}
}
