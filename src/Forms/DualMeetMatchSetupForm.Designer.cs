namespace ValneTix.UI.Forms
{
    partial class DualMeetMatchSetupForm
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
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.txtTeamA = new System.Windows.Forms.TextBox();
            this.rbHomeA = new System.Windows.Forms.RadioButton();
            this.cbFoilAA = new System.Windows.Forms.ComboBox();
            this.lblFoilAA = new System.Windows.Forms.Label();
            this.lblFoilAB = new System.Windows.Forms.Label();
            this.lblFoilAC = new System.Windows.Forms.Label();
            this.gbFoil = new System.Windows.Forms.GroupBox();
            this.cbFoilBC = new System.Windows.Forms.ComboBox();
            this.cbFoilAC = new System.Windows.Forms.ComboBox();
            this.cbFoilBB = new System.Windows.Forms.ComboBox();
            this.cbFoilAB = new System.Windows.Forms.ComboBox();
            this.cbFoilBA = new System.Windows.Forms.ComboBox();
            this.lblFoilBC = new System.Windows.Forms.Label();
            this.lblFoilBB = new System.Windows.Forms.Label();
            this.lblFoilBA = new System.Windows.Forms.Label();
            this.cbEpeeBC = new System.Windows.Forms.ComboBox();
            this.cbEpeeBB = new System.Windows.Forms.ComboBox();
            this.cbEpeeBA = new System.Windows.Forms.ComboBox();
            this.lblEpeeBC = new System.Windows.Forms.Label();
            this.lblEpeeBB = new System.Windows.Forms.Label();
            this.lblEpeeBA = new System.Windows.Forms.Label();
            this.gbEpee = new System.Windows.Forms.GroupBox();
            this.cbEpeeAC = new System.Windows.Forms.ComboBox();
            this.cbEpeeAB = new System.Windows.Forms.ComboBox();
            this.cbEpeeAA = new System.Windows.Forms.ComboBox();
            this.lblEpeeAC = new System.Windows.Forms.Label();
            this.lblEpeeAB = new System.Windows.Forms.Label();
            this.lblEpeeAA = new System.Windows.Forms.Label();
            this.cbSaberBC = new System.Windows.Forms.ComboBox();
            this.cbSaberBB = new System.Windows.Forms.ComboBox();
            this.cbSaberBA = new System.Windows.Forms.ComboBox();
            this.lblSaberBC = new System.Windows.Forms.Label();
            this.lblSaberBB = new System.Windows.Forms.Label();
            this.lblSaberBA = new System.Windows.Forms.Label();
            this.gbSaber = new System.Windows.Forms.GroupBox();
            this.cbSaberAC = new System.Windows.Forms.ComboBox();
            this.cbSaberAB = new System.Windows.Forms.ComboBox();
            this.cbSaberAA = new System.Windows.Forms.ComboBox();
            this.lblSaberAC = new System.Windows.Forms.Label();
            this.lblSaberAB = new System.Windows.Forms.Label();
            this.lblSaberAA = new System.Windows.Forms.Label();
            this.chkFoil = new System.Windows.Forms.CheckBox();
            this.rbAwayA = new System.Windows.Forms.RadioButton();
            this.panelA = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtTeamB = new System.Windows.Forms.TextBox();
            this.rbAwayB = new System.Windows.Forms.RadioButton();
            this.rbHomeB = new System.Windows.Forms.RadioButton();
            this.chkEpee = new System.Windows.Forms.CheckBox();
            this.chkSaber = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.rbNCAAOrder = new System.Windows.Forms.RadioButton();
            this.rbNJOrder = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbNumber = new System.Windows.Forms.RadioButton();
            this.rbLetter = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.gbFoil.SuspendLayout();
            this.gbEpee.SuspendLayout();
            this.gbSaber.SuspendLayout();
            this.panelA.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // butOk
            // 
            this.butOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butOk.Location = new System.Drawing.Point(372, 513);
            this.butOk.Name = "butOk";
            this.butOk.Size = new System.Drawing.Size(75, 23);
            this.butOk.TabIndex = 9;
            this.butOk.Text = "OK";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            this.butCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(453, 513);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 10;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // txtTeamA
            // 
            this.txtTeamA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtTeamA.Location = new System.Drawing.Point(1, 0);
            this.txtTeamA.Name = "txtTeamA";
            this.txtTeamA.ReadOnly = true;
            this.txtTeamA.Size = new System.Drawing.Size(246, 20);
            this.txtTeamA.TabIndex = 0;
            this.txtTeamA.TabStop = false;
            this.txtTeamA.Text = "Team A";
            this.txtTeamA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rbHomeA
            // 
            this.rbHomeA.AutoSize = true;
            this.rbHomeA.Location = new System.Drawing.Point(62, 29);
            this.rbHomeA.Name = "rbHomeA";
            this.rbHomeA.Size = new System.Drawing.Size(53, 17);
            this.rbHomeA.TabIndex = 1;
            this.rbHomeA.TabStop = true;
            this.rbHomeA.Text = "Home";
            this.rbHomeA.UseVisualStyleBackColor = true;
            this.rbHomeA.CheckedChanged += new System.EventHandler(this.A_HomeAwayCheckChanged);
            // 
            // cbFoilAA
            // 
            this.cbFoilAA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFoilAA.FormattingEnabled = true;
            this.cbFoilAA.Location = new System.Drawing.Point(28, 20);
            this.cbFoilAA.Name = "cbFoilAA";
            this.cbFoilAA.Size = new System.Drawing.Size(210, 21);
            this.cbFoilAA.TabIndex = 1;
            this.cbFoilAA.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // lblFoilAA
            // 
            this.lblFoilAA.AutoSize = true;
            this.lblFoilAA.Location = new System.Drawing.Point(8, 23);
            this.lblFoilAA.Name = "lblFoilAA";
            this.lblFoilAA.Size = new System.Drawing.Size(14, 13);
            this.lblFoilAA.TabIndex = 0;
            this.lblFoilAA.Text = "A";
            // 
            // lblFoilAB
            // 
            this.lblFoilAB.AutoSize = true;
            this.lblFoilAB.Location = new System.Drawing.Point(8, 51);
            this.lblFoilAB.Name = "lblFoilAB";
            this.lblFoilAB.Size = new System.Drawing.Size(14, 13);
            this.lblFoilAB.TabIndex = 2;
            this.lblFoilAB.Text = "B";
            // 
            // lblFoilAC
            // 
            this.lblFoilAC.AutoSize = true;
            this.lblFoilAC.Location = new System.Drawing.Point(8, 79);
            this.lblFoilAC.Name = "lblFoilAC";
            this.lblFoilAC.Size = new System.Drawing.Size(14, 13);
            this.lblFoilAC.TabIndex = 4;
            this.lblFoilAC.Text = "C";
            // 
            // gbFoil
            // 
            this.gbFoil.Controls.Add(this.cbFoilBC);
            this.gbFoil.Controls.Add(this.cbFoilAC);
            this.gbFoil.Controls.Add(this.cbFoilBB);
            this.gbFoil.Controls.Add(this.cbFoilAB);
            this.gbFoil.Controls.Add(this.cbFoilBA);
            this.gbFoil.Controls.Add(this.lblFoilBC);
            this.gbFoil.Controls.Add(this.cbFoilAA);
            this.gbFoil.Controls.Add(this.lblFoilBB);
            this.gbFoil.Controls.Add(this.lblFoilAC);
            this.gbFoil.Controls.Add(this.lblFoilBA);
            this.gbFoil.Controls.Add(this.lblFoilAB);
            this.gbFoil.Controls.Add(this.lblFoilAA);
            this.gbFoil.Location = new System.Drawing.Point(11, 285);
            this.gbFoil.Name = "gbFoil";
            this.gbFoil.Size = new System.Drawing.Size(517, 108);
            this.gbFoil.TabIndex = 6;
            this.gbFoil.TabStop = false;
            // 
            // cbFoilBC
            // 
            this.cbFoilBC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFoilBC.FormattingEnabled = true;
            this.cbFoilBC.Location = new System.Drawing.Point(297, 75);
            this.cbFoilBC.Name = "cbFoilBC";
            this.cbFoilBC.Size = new System.Drawing.Size(210, 21);
            this.cbFoilBC.TabIndex = 11;
            this.cbFoilBC.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbFoilAC
            // 
            this.cbFoilAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFoilAC.FormattingEnabled = true;
            this.cbFoilAC.Location = new System.Drawing.Point(28, 76);
            this.cbFoilAC.Name = "cbFoilAC";
            this.cbFoilAC.Size = new System.Drawing.Size(210, 21);
            this.cbFoilAC.TabIndex = 5;
            this.cbFoilAC.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbFoilBB
            // 
            this.cbFoilBB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFoilBB.FormattingEnabled = true;
            this.cbFoilBB.Location = new System.Drawing.Point(297, 47);
            this.cbFoilBB.Name = "cbFoilBB";
            this.cbFoilBB.Size = new System.Drawing.Size(210, 21);
            this.cbFoilBB.TabIndex = 9;
            this.cbFoilBB.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbFoilAB
            // 
            this.cbFoilAB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFoilAB.FormattingEnabled = true;
            this.cbFoilAB.Location = new System.Drawing.Point(28, 48);
            this.cbFoilAB.Name = "cbFoilAB";
            this.cbFoilAB.Size = new System.Drawing.Size(210, 21);
            this.cbFoilAB.TabIndex = 3;
            this.cbFoilAB.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbFoilBA
            // 
            this.cbFoilBA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFoilBA.FormattingEnabled = true;
            this.cbFoilBA.Location = new System.Drawing.Point(297, 20);
            this.cbFoilBA.Name = "cbFoilBA";
            this.cbFoilBA.Size = new System.Drawing.Size(210, 21);
            this.cbFoilBA.TabIndex = 7;
            this.cbFoilBA.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // lblFoilBC
            // 
            this.lblFoilBC.AutoSize = true;
            this.lblFoilBC.Location = new System.Drawing.Point(277, 78);
            this.lblFoilBC.Name = "lblFoilBC";
            this.lblFoilBC.Size = new System.Drawing.Size(14, 13);
            this.lblFoilBC.TabIndex = 10;
            this.lblFoilBC.Text = "C";
            // 
            // lblFoilBB
            // 
            this.lblFoilBB.AutoSize = true;
            this.lblFoilBB.Location = new System.Drawing.Point(277, 50);
            this.lblFoilBB.Name = "lblFoilBB";
            this.lblFoilBB.Size = new System.Drawing.Size(14, 13);
            this.lblFoilBB.TabIndex = 8;
            this.lblFoilBB.Text = "B";
            // 
            // lblFoilBA
            // 
            this.lblFoilBA.AutoSize = true;
            this.lblFoilBA.Location = new System.Drawing.Point(277, 23);
            this.lblFoilBA.Name = "lblFoilBA";
            this.lblFoilBA.Size = new System.Drawing.Size(14, 13);
            this.lblFoilBA.TabIndex = 6;
            this.lblFoilBA.Text = "A";
            // 
            // cbEpeeBC
            // 
            this.cbEpeeBC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEpeeBC.FormattingEnabled = true;
            this.cbEpeeBC.Location = new System.Drawing.Point(297, 76);
            this.cbEpeeBC.Name = "cbEpeeBC";
            this.cbEpeeBC.Size = new System.Drawing.Size(210, 21);
            this.cbEpeeBC.TabIndex = 11;
            this.cbEpeeBC.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbEpeeBB
            // 
            this.cbEpeeBB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEpeeBB.FormattingEnabled = true;
            this.cbEpeeBB.Location = new System.Drawing.Point(297, 48);
            this.cbEpeeBB.Name = "cbEpeeBB";
            this.cbEpeeBB.Size = new System.Drawing.Size(210, 21);
            this.cbEpeeBB.TabIndex = 9;
            this.cbEpeeBB.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbEpeeBA
            // 
            this.cbEpeeBA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEpeeBA.FormattingEnabled = true;
            this.cbEpeeBA.Location = new System.Drawing.Point(297, 20);
            this.cbEpeeBA.Name = "cbEpeeBA";
            this.cbEpeeBA.Size = new System.Drawing.Size(210, 21);
            this.cbEpeeBA.TabIndex = 7;
            this.cbEpeeBA.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // lblEpeeBC
            // 
            this.lblEpeeBC.AutoSize = true;
            this.lblEpeeBC.Location = new System.Drawing.Point(277, 79);
            this.lblEpeeBC.Name = "lblEpeeBC";
            this.lblEpeeBC.Size = new System.Drawing.Size(14, 13);
            this.lblEpeeBC.TabIndex = 10;
            this.lblEpeeBC.Text = "C";
            // 
            // lblEpeeBB
            // 
            this.lblEpeeBB.AutoSize = true;
            this.lblEpeeBB.Location = new System.Drawing.Point(277, 51);
            this.lblEpeeBB.Name = "lblEpeeBB";
            this.lblEpeeBB.Size = new System.Drawing.Size(14, 13);
            this.lblEpeeBB.TabIndex = 8;
            this.lblEpeeBB.Text = "B";
            // 
            // lblEpeeBA
            // 
            this.lblEpeeBA.AutoSize = true;
            this.lblEpeeBA.Location = new System.Drawing.Point(277, 23);
            this.lblEpeeBA.Name = "lblEpeeBA";
            this.lblEpeeBA.Size = new System.Drawing.Size(14, 13);
            this.lblEpeeBA.TabIndex = 6;
            this.lblEpeeBA.Text = "A";
            // 
            // gbEpee
            // 
            this.gbEpee.Controls.Add(this.cbEpeeBC);
            this.gbEpee.Controls.Add(this.cbEpeeAC);
            this.gbEpee.Controls.Add(this.cbEpeeBB);
            this.gbEpee.Controls.Add(this.cbEpeeAB);
            this.gbEpee.Controls.Add(this.cbEpeeBA);
            this.gbEpee.Controls.Add(this.lblEpeeBC);
            this.gbEpee.Controls.Add(this.cbEpeeAA);
            this.gbEpee.Controls.Add(this.lblEpeeBB);
            this.gbEpee.Controls.Add(this.lblEpeeAC);
            this.gbEpee.Controls.Add(this.lblEpeeBA);
            this.gbEpee.Controls.Add(this.lblEpeeAB);
            this.gbEpee.Controls.Add(this.lblEpeeAA);
            this.gbEpee.Location = new System.Drawing.Point(11, 399);
            this.gbEpee.Name = "gbEpee";
            this.gbEpee.Size = new System.Drawing.Size(517, 108);
            this.gbEpee.TabIndex = 8;
            this.gbEpee.TabStop = false;
            // 
            // cbEpeeAC
            // 
            this.cbEpeeAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEpeeAC.FormattingEnabled = true;
            this.cbEpeeAC.Location = new System.Drawing.Point(28, 76);
            this.cbEpeeAC.Name = "cbEpeeAC";
            this.cbEpeeAC.Size = new System.Drawing.Size(210, 21);
            this.cbEpeeAC.TabIndex = 5;
            this.cbEpeeAC.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbEpeeAB
            // 
            this.cbEpeeAB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEpeeAB.FormattingEnabled = true;
            this.cbEpeeAB.Location = new System.Drawing.Point(28, 48);
            this.cbEpeeAB.Name = "cbEpeeAB";
            this.cbEpeeAB.Size = new System.Drawing.Size(210, 21);
            this.cbEpeeAB.TabIndex = 3;
            this.cbEpeeAB.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbEpeeAA
            // 
            this.cbEpeeAA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEpeeAA.FormattingEnabled = true;
            this.cbEpeeAA.Location = new System.Drawing.Point(28, 20);
            this.cbEpeeAA.Name = "cbEpeeAA";
            this.cbEpeeAA.Size = new System.Drawing.Size(210, 21);
            this.cbEpeeAA.TabIndex = 1;
            this.cbEpeeAA.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // lblEpeeAC
            // 
            this.lblEpeeAC.AutoSize = true;
            this.lblEpeeAC.Location = new System.Drawing.Point(8, 79);
            this.lblEpeeAC.Name = "lblEpeeAC";
            this.lblEpeeAC.Size = new System.Drawing.Size(14, 13);
            this.lblEpeeAC.TabIndex = 4;
            this.lblEpeeAC.Text = "C";
            // 
            // lblEpeeAB
            // 
            this.lblEpeeAB.AutoSize = true;
            this.lblEpeeAB.Location = new System.Drawing.Point(8, 51);
            this.lblEpeeAB.Name = "lblEpeeAB";
            this.lblEpeeAB.Size = new System.Drawing.Size(14, 13);
            this.lblEpeeAB.TabIndex = 2;
            this.lblEpeeAB.Text = "B";
            // 
            // lblEpeeAA
            // 
            this.lblEpeeAA.AutoSize = true;
            this.lblEpeeAA.Location = new System.Drawing.Point(8, 23);
            this.lblEpeeAA.Name = "lblEpeeAA";
            this.lblEpeeAA.Size = new System.Drawing.Size(14, 13);
            this.lblEpeeAA.TabIndex = 0;
            this.lblEpeeAA.Text = "A";
            // 
            // cbSaberBC
            // 
            this.cbSaberBC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaberBC.FormattingEnabled = true;
            this.cbSaberBC.Location = new System.Drawing.Point(297, 76);
            this.cbSaberBC.Name = "cbSaberBC";
            this.cbSaberBC.Size = new System.Drawing.Size(210, 21);
            this.cbSaberBC.TabIndex = 11;
            this.cbSaberBC.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbSaberBB
            // 
            this.cbSaberBB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaberBB.FormattingEnabled = true;
            this.cbSaberBB.Location = new System.Drawing.Point(297, 48);
            this.cbSaberBB.Name = "cbSaberBB";
            this.cbSaberBB.Size = new System.Drawing.Size(210, 21);
            this.cbSaberBB.TabIndex = 9;
            this.cbSaberBB.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbSaberBA
            // 
            this.cbSaberBA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaberBA.FormattingEnabled = true;
            this.cbSaberBA.Location = new System.Drawing.Point(297, 20);
            this.cbSaberBA.Name = "cbSaberBA";
            this.cbSaberBA.Size = new System.Drawing.Size(210, 21);
            this.cbSaberBA.TabIndex = 7;
            this.cbSaberBA.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // lblSaberBC
            // 
            this.lblSaberBC.AutoSize = true;
            this.lblSaberBC.Location = new System.Drawing.Point(277, 79);
            this.lblSaberBC.Name = "lblSaberBC";
            this.lblSaberBC.Size = new System.Drawing.Size(14, 13);
            this.lblSaberBC.TabIndex = 10;
            this.lblSaberBC.Text = "C";
            // 
            // lblSaberBB
            // 
            this.lblSaberBB.AutoSize = true;
            this.lblSaberBB.Location = new System.Drawing.Point(277, 51);
            this.lblSaberBB.Name = "lblSaberBB";
            this.lblSaberBB.Size = new System.Drawing.Size(14, 13);
            this.lblSaberBB.TabIndex = 8;
            this.lblSaberBB.Text = "B";
            // 
            // lblSaberBA
            // 
            this.lblSaberBA.AutoSize = true;
            this.lblSaberBA.Location = new System.Drawing.Point(277, 23);
            this.lblSaberBA.Name = "lblSaberBA";
            this.lblSaberBA.Size = new System.Drawing.Size(14, 13);
            this.lblSaberBA.TabIndex = 6;
            this.lblSaberBA.Text = "A";
            // 
            // gbSaber
            // 
            this.gbSaber.Controls.Add(this.cbSaberBC);
            this.gbSaber.Controls.Add(this.cbSaberBB);
            this.gbSaber.Controls.Add(this.cbSaberAC);
            this.gbSaber.Controls.Add(this.cbSaberBA);
            this.gbSaber.Controls.Add(this.cbSaberAB);
            this.gbSaber.Controls.Add(this.lblSaberBC);
            this.gbSaber.Controls.Add(this.cbSaberAA);
            this.gbSaber.Controls.Add(this.lblSaberBB);
            this.gbSaber.Controls.Add(this.lblSaberAC);
            this.gbSaber.Controls.Add(this.lblSaberBA);
            this.gbSaber.Controls.Add(this.lblSaberAB);
            this.gbSaber.Controls.Add(this.lblSaberAA);
            this.gbSaber.Location = new System.Drawing.Point(11, 171);
            this.gbSaber.Name = "gbSaber";
            this.gbSaber.Size = new System.Drawing.Size(517, 108);
            this.gbSaber.TabIndex = 4;
            this.gbSaber.TabStop = false;
            // 
            // cbSaberAC
            // 
            this.cbSaberAC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaberAC.FormattingEnabled = true;
            this.cbSaberAC.Location = new System.Drawing.Point(28, 76);
            this.cbSaberAC.Name = "cbSaberAC";
            this.cbSaberAC.Size = new System.Drawing.Size(210, 21);
            this.cbSaberAC.TabIndex = 5;
            this.cbSaberAC.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbSaberAB
            // 
            this.cbSaberAB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaberAB.FormattingEnabled = true;
            this.cbSaberAB.Location = new System.Drawing.Point(28, 48);
            this.cbSaberAB.Name = "cbSaberAB";
            this.cbSaberAB.Size = new System.Drawing.Size(210, 21);
            this.cbSaberAB.TabIndex = 3;
            this.cbSaberAB.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // cbSaberAA
            // 
            this.cbSaberAA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaberAA.FormattingEnabled = true;
            this.cbSaberAA.Location = new System.Drawing.Point(28, 20);
            this.cbSaberAA.Name = "cbSaberAA";
            this.cbSaberAA.Size = new System.Drawing.Size(210, 21);
            this.cbSaberAA.TabIndex = 1;
            this.cbSaberAA.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.FormatEventFencer);
            // 
            // lblSaberAC
            // 
            this.lblSaberAC.AutoSize = true;
            this.lblSaberAC.Location = new System.Drawing.Point(8, 79);
            this.lblSaberAC.Name = "lblSaberAC";
            this.lblSaberAC.Size = new System.Drawing.Size(14, 13);
            this.lblSaberAC.TabIndex = 4;
            this.lblSaberAC.Text = "C";
            // 
            // lblSaberAB
            // 
            this.lblSaberAB.AutoSize = true;
            this.lblSaberAB.Location = new System.Drawing.Point(8, 51);
            this.lblSaberAB.Name = "lblSaberAB";
            this.lblSaberAB.Size = new System.Drawing.Size(14, 13);
            this.lblSaberAB.TabIndex = 2;
            this.lblSaberAB.Text = "B";
            // 
            // lblSaberAA
            // 
            this.lblSaberAA.AutoSize = true;
            this.lblSaberAA.Location = new System.Drawing.Point(8, 23);
            this.lblSaberAA.Name = "lblSaberAA";
            this.lblSaberAA.Size = new System.Drawing.Size(14, 13);
            this.lblSaberAA.TabIndex = 0;
            this.lblSaberAA.Text = "A";
            // 
            // chkFoil
            // 
            this.chkFoil.AutoSize = true;
            this.chkFoil.Checked = true;
            this.chkFoil.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFoil.Location = new System.Drawing.Point(20, 284);
            this.chkFoil.Name = "chkFoil";
            this.chkFoil.Size = new System.Drawing.Size(42, 17);
            this.chkFoil.TabIndex = 5;
            this.chkFoil.Text = "Foil";
            this.chkFoil.UseVisualStyleBackColor = true;
            this.chkFoil.CheckedChanged += new System.EventHandler(this.chkFoil_CheckedChanged);
            // 
            // rbAwayA
            // 
            this.rbAwayA.AutoSize = true;
            this.rbAwayA.Location = new System.Drawing.Point(136, 29);
            this.rbAwayA.Name = "rbAwayA";
            this.rbAwayA.Size = new System.Drawing.Size(51, 17);
            this.rbAwayA.TabIndex = 2;
            this.rbAwayA.TabStop = true;
            this.rbAwayA.Text = "Away";
            this.rbAwayA.UseVisualStyleBackColor = true;
            this.rbAwayA.CheckedChanged += new System.EventHandler(this.A_HomeAwayCheckChanged);
            // 
            // panelA
            // 
            this.panelA.Controls.Add(this.txtTeamA);
            this.panelA.Controls.Add(this.rbAwayA);
            this.panelA.Controls.Add(this.rbHomeA);
            this.panelA.Location = new System.Drawing.Point(12, 109);
            this.panelA.Name = "panelA";
            this.panelA.Size = new System.Drawing.Size(248, 56);
            this.panelA.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtTeamB);
            this.panel1.Controls.Add(this.rbAwayB);
            this.panel1.Controls.Add(this.rbHomeB);
            this.panel1.Location = new System.Drawing.Point(281, 109);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(248, 56);
            this.panel1.TabIndex = 2;
            // 
            // txtTeamB
            // 
            this.txtTeamB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtTeamB.Location = new System.Drawing.Point(1, 0);
            this.txtTeamB.Name = "txtTeamB";
            this.txtTeamB.ReadOnly = true;
            this.txtTeamB.Size = new System.Drawing.Size(246, 20);
            this.txtTeamB.TabIndex = 0;
            this.txtTeamB.TabStop = false;
            this.txtTeamB.Text = "Team B";
            this.txtTeamB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rbAwayB
            // 
            this.rbAwayB.AutoSize = true;
            this.rbAwayB.Location = new System.Drawing.Point(136, 29);
            this.rbAwayB.Name = "rbAwayB";
            this.rbAwayB.Size = new System.Drawing.Size(51, 17);
            this.rbAwayB.TabIndex = 2;
            this.rbAwayB.TabStop = true;
            this.rbAwayB.Text = "Away";
            this.rbAwayB.UseVisualStyleBackColor = true;
            this.rbAwayB.CheckedChanged += new System.EventHandler(this.B_HomeAwayCheckChanged);
            // 
            // rbHomeB
            // 
            this.rbHomeB.AutoSize = true;
            this.rbHomeB.Location = new System.Drawing.Point(62, 29);
            this.rbHomeB.Name = "rbHomeB";
            this.rbHomeB.Size = new System.Drawing.Size(53, 17);
            this.rbHomeB.TabIndex = 1;
            this.rbHomeB.TabStop = true;
            this.rbHomeB.Text = "Home";
            this.rbHomeB.UseVisualStyleBackColor = true;
            this.rbHomeB.CheckedChanged += new System.EventHandler(this.B_HomeAwayCheckChanged);
            // 
            // chkEpee
            // 
            this.chkEpee.AutoSize = true;
            this.chkEpee.Checked = true;
            this.chkEpee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEpee.Location = new System.Drawing.Point(20, 398);
            this.chkEpee.Name = "chkEpee";
            this.chkEpee.Size = new System.Drawing.Size(51, 17);
            this.chkEpee.TabIndex = 7;
            this.chkEpee.Text = "Epee";
            this.chkEpee.UseVisualStyleBackColor = true;
            this.chkEpee.CheckedChanged += new System.EventHandler(this.chkEpee_CheckedChanged);
            // 
            // chkSaber
            // 
            this.chkSaber.AutoSize = true;
            this.chkSaber.Checked = true;
            this.chkSaber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaber.Location = new System.Drawing.Point(20, 170);
            this.chkSaber.Name = "chkSaber";
            this.chkSaber.Size = new System.Drawing.Size(54, 17);
            this.chkSaber.TabIndex = 3;
            this.chkSaber.Text = "Saber";
            this.chkSaber.UseVisualStyleBackColor = true;
            this.chkSaber.CheckedChanged += new System.EventHandler(this.chkSaber_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(517, 92);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Match Options";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.rbNCAAOrder);
            this.panel3.Controls.Add(this.rbNJOrder);
            this.panel3.Location = new System.Drawing.Point(197, 19);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(308, 67);
            this.panel3.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Bout order:";
            // 
            // rbNCAAOrder
            // 
            this.rbNCAAOrder.AutoSize = true;
            this.rbNCAAOrder.Location = new System.Drawing.Point(14, 39);
            this.rbNCAAOrder.Name = "rbNCAAOrder";
            this.rbNCAAOrder.Size = new System.Drawing.Size(291, 17);
            this.rbNCAAOrder.TabIndex = 2;
            this.rbNCAAOrder.TabStop = true;
            this.rbNCAAOrder.Text = "NCAA order:  C-C, A-B, B-A, A-C, C-A, B-B, A-A, B-C, C-B";
            this.rbNCAAOrder.UseVisualStyleBackColor = true;
            // 
            // rbNJOrder
            // 
            this.rbNJOrder.AutoSize = true;
            this.rbNJOrder.Checked = true;
            this.rbNJOrder.Location = new System.Drawing.Point(14, 16);
            this.rbNJOrder.Name = "rbNJOrder";
            this.rbNJOrder.Size = new System.Drawing.Size(291, 17);
            this.rbNJOrder.TabIndex = 1;
            this.rbNJOrder.TabStop = true;
            this.rbNJOrder.Text = "NJIFA order:  A-A, B-B, C-C, B-A, C-B, A-C, C-A, A-B, B-C";
            this.rbNJOrder.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbNumber);
            this.panel2.Controls.Add(this.rbLetter);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Location = new System.Drawing.Point(9, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(164, 67);
            this.panel2.TabIndex = 2;
            // 
            // rbNumber
            // 
            this.rbNumber.AutoSize = true;
            this.rbNumber.Location = new System.Drawing.Point(14, 39);
            this.rbNumber.Name = "rbNumber";
            this.rbNumber.Size = new System.Drawing.Size(91, 17);
            this.rbNumber.TabIndex = 2;
            this.rbNumber.TabStop = true;
            this.rbNumber.Text = "Numbers (1-6)";
            this.rbNumber.UseVisualStyleBackColor = true;
            this.rbNumber.CheckedChanged += new System.EventHandler(this.LetterNumberChanged);
            // 
            // rbLetter
            // 
            this.rbLetter.AutoSize = true;
            this.rbLetter.Checked = true;
            this.rbLetter.Location = new System.Drawing.Point(14, 16);
            this.rbLetter.Name = "rbLetter";
            this.rbLetter.Size = new System.Drawing.Size(99, 17);
            this.rbLetter.TabIndex = 1;
            this.rbLetter.TabStop = true;
            this.rbLetter.Text = "Letters (A, B, C)";
            this.rbLetter.UseVisualStyleBackColor = true;
            this.rbLetter.CheckedChanged += new System.EventHandler(this.LetterNumberChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Indicate fencer by:";
            // 
            // DualMeetMatchSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(541, 547);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkSaber);
            this.Controls.Add(this.chkEpee);
            this.Controls.Add(this.chkFoil);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelA);
            this.Controls.Add(this.gbSaber);
            this.Controls.Add(this.gbEpee);
            this.Controls.Add(this.gbFoil);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DualMeetMatchSetupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Match Setup";
            this.gbFoil.ResumeLayout(false);
            this.gbFoil.PerformLayout();
            this.gbEpee.ResumeLayout(false);
            this.gbEpee.PerformLayout();
            this.gbSaber.ResumeLayout(false);
            this.gbSaber.PerformLayout();
            this.panelA.ResumeLayout(false);
            this.panelA.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
            // Set after the layout is scaled: Mono leaves the title bar out of the size of a form
            // without a control box while it scales it, and the bottom buttons end up cut off.
            this.ControlBox = false;
        }

        #endregion

        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.TextBox txtTeamA;
        private System.Windows.Forms.RadioButton rbHomeA;
        private System.Windows.Forms.ComboBox cbFoilAA;
        private System.Windows.Forms.Label lblFoilAA;
        private System.Windows.Forms.Label lblFoilAB;
        private System.Windows.Forms.Label lblFoilAC;
        private System.Windows.Forms.GroupBox gbFoil;
        private System.Windows.Forms.ComboBox cbFoilAC;
        private System.Windows.Forms.ComboBox cbFoilAB;
        private System.Windows.Forms.ComboBox cbFoilBC;
        private System.Windows.Forms.ComboBox cbFoilBB;
        private System.Windows.Forms.ComboBox cbFoilBA;
        private System.Windows.Forms.Label lblFoilBC;
        private System.Windows.Forms.Label lblFoilBB;
        private System.Windows.Forms.Label lblFoilBA;
        private System.Windows.Forms.ComboBox cbEpeeBC;
        private System.Windows.Forms.ComboBox cbEpeeBB;
        private System.Windows.Forms.ComboBox cbEpeeBA;
        private System.Windows.Forms.Label lblEpeeBC;
        private System.Windows.Forms.Label lblEpeeBB;
        private System.Windows.Forms.Label lblEpeeBA;
        private System.Windows.Forms.GroupBox gbEpee;
        private System.Windows.Forms.ComboBox cbEpeeAC;
        private System.Windows.Forms.ComboBox cbEpeeAB;
        private System.Windows.Forms.ComboBox cbEpeeAA;
        private System.Windows.Forms.Label lblEpeeAC;
        private System.Windows.Forms.Label lblEpeeAB;
        private System.Windows.Forms.Label lblEpeeAA;
        private System.Windows.Forms.ComboBox cbSaberBC;
        private System.Windows.Forms.ComboBox cbSaberBB;
        private System.Windows.Forms.ComboBox cbSaberBA;
        private System.Windows.Forms.Label lblSaberBC;
        private System.Windows.Forms.Label lblSaberBB;
        private System.Windows.Forms.Label lblSaberBA;
        private System.Windows.Forms.GroupBox gbSaber;
        private System.Windows.Forms.ComboBox cbSaberAC;
        private System.Windows.Forms.ComboBox cbSaberAB;
        private System.Windows.Forms.ComboBox cbSaberAA;
        private System.Windows.Forms.Label lblSaberAC;
        private System.Windows.Forms.Label lblSaberAB;
        private System.Windows.Forms.Label lblSaberAA;
        private System.Windows.Forms.CheckBox chkFoil;
        private System.Windows.Forms.RadioButton rbAwayA;
        private System.Windows.Forms.Panel panelA;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtTeamB;
        private System.Windows.Forms.RadioButton rbAwayB;
        private System.Windows.Forms.RadioButton rbHomeB;
        private System.Windows.Forms.CheckBox chkEpee;
        private System.Windows.Forms.CheckBox chkSaber;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rbNCAAOrder;
        private System.Windows.Forms.RadioButton rbNJOrder;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rbNumber;
        private System.Windows.Forms.RadioButton rbLetter;
        private System.Windows.Forms.Label label2;
    }
}
