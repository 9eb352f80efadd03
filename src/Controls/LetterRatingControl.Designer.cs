namespace ValneTix.UI.Controls
{
    partial class LetterRatingControl
    {
        private System.Windows.Forms.ComboBox cbLetter;
        private System.Windows.Forms.NumericUpDown numYear;

        private void InitializeComponent()
        {
            this.cbLetter = new System.Windows.Forms.ComboBox();
            this.numYear = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numYear)).BeginInit();
            this.SuspendLayout();
            this.cbLetter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLetter.Location = new System.Drawing.Point(0, 0);
            this.cbLetter.Name = "cbLetter";
            this.cbLetter.Size = new System.Drawing.Size(34, 21);
            this.cbLetter.TabIndex = 0;
            this.cbLetter.SelectedIndexChanged += new System.EventHandler(this.cbLetter_SelectedIndexChanged);
            this.numYear.Location = new System.Drawing.Point(36, 0);
            this.numYear.Name = "numYear";
            this.numYear.Size = new System.Drawing.Size(50, 20);
            this.numYear.TabIndex = 1;
            this.numYear.Enabled = false;
            this.Controls.Add(this.cbLetter);
            this.Controls.Add(this.numYear);
            this.Name = "LetterRatingControl";
            this.Size = new System.Drawing.Size(86, 20);
            ((System.ComponentModel.ISupportInitialize)(this.numYear)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
