using ValneTix.UI.Properties;

namespace ValneTix.UI.Forms
{
    partial class EventResultsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lvResults = new System.Windows.Forms.ListView();
            this.colPlace = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colClub = new System.Windows.Forms.ColumnHeader();
            this.colDivision = new System.Windows.Forms.ColumnHeader();
            this.colCountry = new System.Windows.Forms.ColumnHeader();
            this.colEarned = new System.Windows.Forms.ColumnHeader();
            this.colQualified = new System.Windows.Forms.ColumnHeader();
            this.colNote = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvResults
            // 
            this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPlace, this.colName, this.colClub, this.colDivision, this.colCountry, this.colEarned, this.colQualified, this.colNote});
            this.lvResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResults.FullRowSelect = true;
            this.lvResults.GridLines = true;
            this.lvResults.HideSelection = false;
            this.lvResults.Name = "lvResults";
            this.lvResults.TabIndex = 0;
            this.lvResults.UseCompatibleStateImageBehavior = false;
            this.lvResults.View = System.Windows.Forms.View.Details;
            this.colPlace.Text = Strings.FinalResultsReport_Place;
            this.colPlace.Width = 50;
            this.colName.Text = Strings.FinalResultsReport_Name;
            this.colName.Width = 200;
            this.colClub.Text = Strings.FinalResultsReport_Club;
            this.colClub.Width = 180;
            this.colDivision.Text = Strings.FinalResultsReport_Division;
            this.colDivision.Width = 70;
            this.colCountry.Text = Strings.FinalResultsReport_Country;
            this.colCountry.Width = 60;
            this.colEarned.Text = Strings.FinalResultsReport_Earned;
            this.colEarned.Width = 60;
            this.colQualified.Text = Strings.FinalResultsReport_Qualified;
            this.colQualified.Width = 70;
            this.colNote.Text = "";
            this.colNote.Width = 120;
            // 
            // EventResultsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvResults);
            this.Name = "EventResultsControl";
            this.Size = new System.Drawing.Size(800, 400);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvResults;
        private System.Windows.Forms.ColumnHeader colPlace;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colClub;
        private System.Windows.Forms.ColumnHeader colDivision;
        private System.Windows.Forms.ColumnHeader colCountry;
        private System.Windows.Forms.ColumnHeader colEarned;
        private System.Windows.Forms.ColumnHeader colQualified;
        private System.Windows.Forms.ColumnHeader colNote;
    }
}
