namespace ValneTix.UI.Forms
{
    partial class NewEventForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageEventType;
        private System.Windows.Forms.TabPage tabPageTimeFee;
        private System.Windows.Forms.Button butOk;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.TabPage tabPageWeapon;
        private System.Windows.Forms.TabPage tabPageGender;
        private System.Windows.Forms.ComboBox cbWheelchairCat;
        private System.Windows.Forms.CheckBox chkWheelchair;
        private System.Windows.Forms.RadioButton rbTeam;
        private System.Windows.Forms.RadioButton rbIndividual;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtEventTime;
        private System.Windows.Forms.DateTimePicker dtEventDate;
        private System.Windows.Forms.Panel panelTitle2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEventFee;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbFoil;
        private System.Windows.Forms.RadioButton rbEpee;
        private System.Windows.Forms.RadioButton rbSaber;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbWomen;
        private System.Windows.Forms.RadioButton rbMen;
        private System.Windows.Forms.RadioButton rbMixed;
        private System.Windows.Forms.TabPage tabPageAge;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPageLevel;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPageSeeding;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbAge;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.RadioButton rbDiv1;
        private System.Windows.Forms.RadioButton rbDiv1a;
        private System.Windows.Forms.RadioButton rbDiv2;
        private System.Windows.Forms.RadioButton rbDiv3;
        private System.Windows.Forms.RadioButton rbEUnder;
        private System.Windows.Forms.RadioButton rbUnrated;
        private System.Windows.Forms.RadioButton rbOpen;
        private System.Windows.Forms.Label lblSeeding;
        private System.Windows.Forms.Button butSeeding;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage tabPageQual;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPageRules;
        private System.Windows.Forms.Label lblNoMixedQual;
        private System.Windows.Forms.ComboBox cbQualFor;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton rbQualYes;
        private System.Windows.Forms.RadioButton rbQualNo;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chkScratchExcluded;
        private System.Windows.Forms.CheckBox chkAflRules;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chkYouthCircuit;
        private ValneTix.UI.Controls.DurationControl durCheckIn;
        private System.Windows.Forms.TabPage tabPageFormat;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkAutoFormat;
        private System.Windows.Forms.Button butFormat;
        private System.Windows.Forms.RadioButton rbDualMeet;
        private System.Windows.Forms.RadioButton rbSquads;
        private System.Windows.Forms.RadioButton rbSanCet;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewEventForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageEventType = new System.Windows.Forms.TabPage();
            this.rbSquads = new System.Windows.Forms.RadioButton();
            this.rbSanCet = new System.Windows.Forms.RadioButton();
            this.rbDualMeet = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbWheelchairCat = new System.Windows.Forms.ComboBox();
            this.chkWheelchair = new System.Windows.Forms.CheckBox();
            this.rbTeam = new System.Windows.Forms.RadioButton();
            this.rbIndividual = new System.Windows.Forms.RadioButton();
            this.tabPageTimeFee = new System.Windows.Forms.TabPage();
            this.durCheckIn = new ValneTix.UI.Controls.DurationControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txtEventFee = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panelTitle2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dtEventTime = new System.Windows.Forms.DateTimePicker();
            this.dtEventDate = new System.Windows.Forms.DateTimePicker();
            this.tabPageWeapon = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.rbFoil = new System.Windows.Forms.RadioButton();
            this.rbEpee = new System.Windows.Forms.RadioButton();
            this.rbSaber = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageGender = new System.Windows.Forms.TabPage();
            this.panel10 = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.rbWomen = new System.Windows.Forms.RadioButton();
            this.rbMen = new System.Windows.Forms.RadioButton();
            this.rbMixed = new System.Windows.Forms.RadioButton();
            this.tabPageAge = new System.Windows.Forms.TabPage();
            this.chkYouthCircuit = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.cbAge = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPageLevel = new System.Windows.Forms.TabPage();
            this.rbDiv1 = new System.Windows.Forms.RadioButton();
            this.rbDiv1a = new System.Windows.Forms.RadioButton();
            this.rbDiv2 = new System.Windows.Forms.RadioButton();
            this.rbDiv3 = new System.Windows.Forms.RadioButton();
            this.rbEUnder = new System.Windows.Forms.RadioButton();
            this.rbUnrated = new System.Windows.Forms.RadioButton();
            this.rbOpen = new System.Windows.Forms.RadioButton();
            this.panel12 = new System.Windows.Forms.Panel();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPageSeeding = new System.Windows.Forms.TabPage();
            this.lblSeeding = new System.Windows.Forms.Label();
            this.butSeeding = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPageFormat = new System.Windows.Forms.TabPage();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.lblFormat = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.chkAutoFormat = new System.Windows.Forms.CheckBox();
            this.butFormat = new System.Windows.Forms.Button();
            this.panel16 = new System.Windows.Forms.Panel();
            this.button16 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.tabPageQual = new System.Windows.Forms.TabPage();
            this.lblNoMixedQual = new System.Windows.Forms.Label();
            this.cbQualFor = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rbQualYes = new System.Windows.Forms.RadioButton();
            this.rbQualNo = new System.Windows.Forms.RadioButton();
            this.panel14 = new System.Windows.Forms.Panel();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPageRules = new System.Windows.Forms.TabPage();
            this.chkScratchExcluded = new System.Windows.Forms.CheckBox();
            this.chkAflRules = new System.Windows.Forms.CheckBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.button19 = new System.Windows.Forms.Button();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.butOk = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPageEventType.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPageTimeFee.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelTitle2.SuspendLayout();
            this.tabPageWeapon.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPageGender.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPageAge.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPageLevel.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPageSeeding.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPageFormat.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.tabPageQual.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tabPageRules.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel19.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageEventType);
            this.tabControl.Controls.Add(this.tabPageTimeFee);
            this.tabControl.Controls.Add(this.tabPageWeapon);
            this.tabControl.Controls.Add(this.tabPageGender);
            this.tabControl.Controls.Add(this.tabPageAge);
            this.tabControl.Controls.Add(this.tabPageLevel);
            this.tabControl.Controls.Add(this.tabPageSeeding);
            this.tabControl.Controls.Add(this.tabPageFormat);
            this.tabControl.Controls.Add(this.tabPageQual);
            this.tabControl.Controls.Add(this.tabPageRules);
            this.tabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_DrawItem);
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageEventType
            // 
            this.tabPageEventType.Controls.Add(this.rbSquads);
            this.tabPageEventType.Controls.Add(this.rbSanCet);
            this.tabPageEventType.Controls.Add(this.rbDualMeet);
            this.tabPageEventType.Controls.Add(this.panel8);
            this.tabPageEventType.Controls.Add(this.panel1);
            this.tabPageEventType.Controls.Add(this.cbWheelchairCat);
            this.tabPageEventType.Controls.Add(this.chkWheelchair);
            this.tabPageEventType.Controls.Add(this.rbTeam);
            this.tabPageEventType.Controls.Add(this.rbIndividual);
            resources.ApplyResources(this.tabPageEventType, "tabPageEventType");
            this.tabPageEventType.Name = "tabPageEventType";
            this.tabPageEventType.UseVisualStyleBackColor = true;
            // 
            // rbSquads
            // 
            resources.ApplyResources(this.rbSquads, "rbSquads");
            this.rbSquads.Name = "rbSquads";
            this.rbSquads.CheckedChanged += new System.EventHandler(this.EventType_CheckedChanged);
            // 
            // rbSanCet
            // 
            resources.ApplyResources(this.rbSanCet, "rbSanCet");
            this.rbSanCet.Name = "rbSanCet";
            this.rbSanCet.CheckedChanged += new System.EventHandler(this.EventType_CheckedChanged);
            // 
            // rbDualMeet
            // 
            resources.ApplyResources(this.rbDualMeet, "rbDualMeet");
            this.rbDualMeet.Name = "rbDualMeet";
            this.rbDualMeet.CheckedChanged += new System.EventHandler(this.EventType_CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.button3);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.butNext_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel1.Controls.Add(this.label8);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbWheelchairCat
            // 
            this.cbWheelchairCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWheelchairCat.FormattingEnabled = true;
            resources.ApplyResources(this.cbWheelchairCat, "cbWheelchairCat");
            this.cbWheelchairCat.Name = "cbWheelchairCat";
            // 
            // chkWheelchair
            // 
            resources.ApplyResources(this.chkWheelchair, "chkWheelchair");
            this.chkWheelchair.Name = "chkWheelchair";
            this.chkWheelchair.UseVisualStyleBackColor = true;
            this.chkWheelchair.CheckedChanged += new System.EventHandler(this.chkWheelchair_CheckedChanged);
            // 
            // rbTeam
            // 
            resources.ApplyResources(this.rbTeam, "rbTeam");
            this.rbTeam.Name = "rbTeam";
            this.rbTeam.CheckedChanged += new System.EventHandler(this.EventType_CheckedChanged);
            // 
            // rbIndividual
            // 
            resources.ApplyResources(this.rbIndividual, "rbIndividual");
            this.rbIndividual.Name = "rbIndividual";
            this.rbIndividual.CheckedChanged += new System.EventHandler(this.EventType_CheckedChanged);
            // 
            // tabPageTimeFee
            // 
            this.tabPageTimeFee.Controls.Add(this.durCheckIn);
            this.tabPageTimeFee.Controls.Add(this.panel7);
            this.tabPageTimeFee.Controls.Add(this.txtEventFee);
            this.tabPageTimeFee.Controls.Add(this.label6);
            this.tabPageTimeFee.Controls.Add(this.panelTitle2);
            this.tabPageTimeFee.Controls.Add(this.label2);
            this.tabPageTimeFee.Controls.Add(this.label5);
            this.tabPageTimeFee.Controls.Add(this.label7);
            this.tabPageTimeFee.Controls.Add(this.dtEventTime);
            this.tabPageTimeFee.Controls.Add(this.dtEventDate);
            resources.ApplyResources(this.tabPageTimeFee, "tabPageTimeFee");
            this.tabPageTimeFee.Name = "tabPageTimeFee";
            this.tabPageTimeFee.UseVisualStyleBackColor = true;
            // 
            // durCheckIn
            // 
            this.durCheckIn.Duration = System.TimeSpan.Parse("00:00:00");
            resources.ApplyResources(this.durCheckIn, "durCheckIn");
            this.durCheckIn.Name = "durCheckIn";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.button2);
            this.panel7.Controls.Add(this.button1);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.butNext_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.butBack_Click);
            // 
            // txtEventFee
            // 
            resources.ApplyResources(this.txtEventFee, "txtEventFee");
            this.txtEventFee.Name = "txtEventFee";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panelTitle2
            // 
            this.panelTitle2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelTitle2.Controls.Add(this.label3);
            resources.ApplyResources(this.panelTitle2, "panelTitle2");
            this.panelTitle2.Name = "panelTitle2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // dtEventTime
            // 
            resources.ApplyResources(this.dtEventTime, "dtEventTime");
            this.dtEventTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEventTime.Name = "dtEventTime";
            this.dtEventTime.ShowUpDown = true;
            this.dtEventTime.Value = new System.DateTime(2003, 8, 3, 9, 0, 0, 0);
            // 
            // dtEventDate
            // 
            resources.ApplyResources(this.dtEventDate, "dtEventDate");
            this.dtEventDate.Name = "dtEventDate";
            // 
            // tabPageWeapon
            // 
            this.tabPageWeapon.Controls.Add(this.panel9);
            this.tabPageWeapon.Controls.Add(this.rbFoil);
            this.tabPageWeapon.Controls.Add(this.rbEpee);
            this.tabPageWeapon.Controls.Add(this.rbSaber);
            this.tabPageWeapon.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabPageWeapon, "tabPageWeapon");
            this.tabPageWeapon.Name = "tabPageWeapon";
            this.tabPageWeapon.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.button4);
            this.panel9.Controls.Add(this.button5);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.butNext_Click);
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.butBack_Click);
            // 
            // rbFoil
            // 
            resources.ApplyResources(this.rbFoil, "rbFoil");
            this.rbFoil.Name = "rbFoil";
            this.rbFoil.Text = global::ValneTix.UI.Properties.Strings.General_Foil;
            // 
            // rbEpee
            // 
            resources.ApplyResources(this.rbEpee, "rbEpee");
            this.rbEpee.Name = "rbEpee";
            this.rbEpee.Text = global::ValneTix.UI.Properties.Strings.General_Epee;
            // 
            // rbSaber
            // 
            resources.ApplyResources(this.rbSaber, "rbSaber");
            this.rbSaber.Name = "rbSaber";
            this.rbSaber.Text = global::ValneTix.UI.Properties.Strings.General_Saber;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPageGender
            // 
            this.tabPageGender.Controls.Add(this.panel10);
            this.tabPageGender.Controls.Add(this.panel3);
            this.tabPageGender.Controls.Add(this.rbWomen);
            this.tabPageGender.Controls.Add(this.rbMen);
            this.tabPageGender.Controls.Add(this.rbMixed);
            resources.ApplyResources(this.tabPageGender, "tabPageGender");
            this.tabPageGender.Name = "tabPageGender";
            this.tabPageGender.UseVisualStyleBackColor = true;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.button6);
            this.panel10.Controls.Add(this.button7);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.butNext_Click);
            // 
            // button7
            // 
            resources.ApplyResources(this.button7, "button7");
            this.button7.Name = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.butBack_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel3.Controls.Add(this.label4);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rbWomen
            // 
            resources.ApplyResources(this.rbWomen, "rbWomen");
            this.rbWomen.Name = "rbWomen";
            this.rbWomen.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Gender_Women;
            // 
            // rbMen
            // 
            resources.ApplyResources(this.rbMen, "rbMen");
            this.rbMen.Name = "rbMen";
            this.rbMen.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Gender_Men;
            // 
            // rbMixed
            // 
            resources.ApplyResources(this.rbMixed, "rbMixed");
            this.rbMixed.Name = "rbMixed";
            this.rbMixed.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Gender_Mixed;
            // 
            // tabPageAge
            // 
            this.tabPageAge.Controls.Add(this.chkYouthCircuit);
            this.tabPageAge.Controls.Add(this.label19);
            this.tabPageAge.Controls.Add(this.panel11);
            this.tabPageAge.Controls.Add(this.cbAge);
            this.tabPageAge.Controls.Add(this.panel4);
            resources.ApplyResources(this.tabPageAge, "tabPageAge");
            this.tabPageAge.Name = "tabPageAge";
            this.tabPageAge.UseVisualStyleBackColor = true;
            // 
            // chkYouthCircuit
            // 
            resources.ApplyResources(this.chkYouthCircuit, "chkYouthCircuit");
            this.chkYouthCircuit.Name = "chkYouthCircuit";
            this.chkYouthCircuit.Tag = "SetYouthEvent";
            this.chkYouthCircuit.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.button8);
            this.panel11.Controls.Add(this.button9);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // button8
            // 
            resources.ApplyResources(this.button8, "button8");
            this.button8.Name = "button8";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.butNext_Click);
            // 
            // button9
            // 
            resources.ApplyResources(this.button9, "button9");
            this.button9.Name = "button9";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.butBack_Click);
            // 
            // cbAge
            // 
            this.cbAge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAge.FormattingEnabled = true;
            resources.ApplyResources(this.cbAge, "cbAge");
            this.cbAge.Name = "cbAge";
            this.cbAge.SelectedIndexChanged += new System.EventHandler(this.cbAge_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.label9);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // tabPageLevel
            // 
            this.tabPageLevel.Controls.Add(this.rbDiv1);
            this.tabPageLevel.Controls.Add(this.rbDiv1a);
            this.tabPageLevel.Controls.Add(this.rbDiv2);
            this.tabPageLevel.Controls.Add(this.rbDiv3);
            this.tabPageLevel.Controls.Add(this.rbEUnder);
            this.tabPageLevel.Controls.Add(this.rbUnrated);
            this.tabPageLevel.Controls.Add(this.rbOpen);
            this.tabPageLevel.Controls.Add(this.panel12);
            this.tabPageLevel.Controls.Add(this.panel5);
            resources.ApplyResources(this.tabPageLevel, "tabPageLevel");
            this.tabPageLevel.Name = "tabPageLevel";
            this.tabPageLevel.UseVisualStyleBackColor = true;
            // 
            // rbDiv1
            // 
            resources.ApplyResources(this.rbDiv1, "rbDiv1");
            this.rbDiv1.Name = "rbDiv1";
            this.rbDiv1.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Level_DivisionI;
            // 
            // rbDiv1a
            // 
            resources.ApplyResources(this.rbDiv1a, "rbDiv1a");
            this.rbDiv1a.Name = "rbDiv1a";
            this.rbDiv1a.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Level_DivisionIA;
            // 
            // rbDiv2
            // 
            resources.ApplyResources(this.rbDiv2, "rbDiv2");
            this.rbDiv2.Name = "rbDiv2";
            this.rbDiv2.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Level_DivisionII;
            // 
            // rbDiv3
            // 
            resources.ApplyResources(this.rbDiv3, "rbDiv3");
            this.rbDiv3.Name = "rbDiv3";
            this.rbDiv3.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Level_DivisionIII;
            // 
            // rbEUnder
            // 
            resources.ApplyResources(this.rbEUnder, "rbEUnder");
            this.rbEUnder.Name = "rbEUnder";
            this.rbEUnder.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Level_EAndUnder;
            // 
            // rbUnrated
            // 
            resources.ApplyResources(this.rbUnrated, "rbUnrated");
            this.rbUnrated.Name = "rbUnrated";
            this.rbUnrated.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Level_Unrated;
            // 
            // rbOpen
            // 
            resources.ApplyResources(this.rbOpen, "rbOpen");
            this.rbOpen.Name = "rbOpen";
            this.rbOpen.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Level_Open;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.button10);
            this.panel12.Controls.Add(this.button11);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // button10
            // 
            resources.ApplyResources(this.button10, "button10");
            this.button10.Name = "button10";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.butNext_Click);
            // 
            // button11
            // 
            resources.ApplyResources(this.button11, "button11");
            this.button11.Name = "button11";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.butBack_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel5.Controls.Add(this.label10);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tabPageSeeding
            // 
            this.tabPageSeeding.Controls.Add(this.lblSeeding);
            this.tabPageSeeding.Controls.Add(this.butSeeding);
            this.tabPageSeeding.Controls.Add(this.label12);
            this.tabPageSeeding.Controls.Add(this.panel13);
            this.tabPageSeeding.Controls.Add(this.panel6);
            resources.ApplyResources(this.tabPageSeeding, "tabPageSeeding");
            this.tabPageSeeding.Name = "tabPageSeeding";
            this.tabPageSeeding.UseVisualStyleBackColor = true;
            // 
            // lblSeeding
            // 
            this.lblSeeding.BackColor = System.Drawing.SystemColors.Window;
            this.lblSeeding.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblSeeding, "lblSeeding");
            this.lblSeeding.Name = "lblSeeding";
            this.lblSeeding.UseMnemonic = false;
            // 
            // butSeeding
            // 
            resources.ApplyResources(this.butSeeding, "butSeeding");
            this.butSeeding.Name = "butSeeding";
            this.butSeeding.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Seed_Change;
            this.butSeeding.Click += new System.EventHandler(this.butSeeding_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.button12);
            this.panel13.Controls.Add(this.button13);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // button12
            // 
            resources.ApplyResources(this.button12, "button12");
            this.button12.Name = "button12";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.butNext_Click);
            // 
            // button13
            // 
            resources.ApplyResources(this.button13, "button13");
            this.button13.Name = "button13";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.butBack_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel6.Controls.Add(this.label11);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tabPageFormat
            // 
            this.tabPageFormat.Controls.Add(this.panel17);
            this.tabPageFormat.Controls.Add(this.lblFormat);
            this.tabPageFormat.Controls.Add(this.label14);
            this.tabPageFormat.Controls.Add(this.chkAutoFormat);
            this.tabPageFormat.Controls.Add(this.butFormat);
            this.tabPageFormat.Controls.Add(this.panel16);
            resources.ApplyResources(this.tabPageFormat, "tabPageFormat");
            this.tabPageFormat.Name = "tabPageFormat";
            this.tabPageFormat.UseVisualStyleBackColor = true;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel17.Controls.Add(this.label17);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // lblFormat
            // 
            this.lblFormat.BackColor = System.Drawing.SystemColors.Window;
            this.lblFormat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.UseMnemonic = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // chkAutoFormat
            // 
            resources.ApplyResources(this.chkAutoFormat, "chkAutoFormat");
            this.chkAutoFormat.Name = "chkAutoFormat";
            this.chkAutoFormat.Tag = "SetAutoFormat";
            this.chkAutoFormat.UseVisualStyleBackColor = true;
            // 
            // butFormat
            // 
            resources.ApplyResources(this.butFormat, "butFormat");
            this.butFormat.Name = "butFormat";
            this.butFormat.Tag = "SetFormat";
            this.butFormat.Text = global::ValneTix.UI.Properties.Strings.EventControl_ChangeSeeding;
            this.butFormat.UseVisualStyleBackColor = true;
            this.butFormat.Click += new System.EventHandler(this.butFormat_Click);
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.button16);
            this.panel16.Controls.Add(this.button17);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // button16
            // 
            resources.ApplyResources(this.button16, "button16");
            this.button16.Name = "button16";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.butNext_Click);
            // 
            // button17
            // 
            resources.ApplyResources(this.button17, "button17");
            this.button17.Name = "button17";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.butBack_Click);
            // 
            // tabPageQual
            // 
            this.tabPageQual.Controls.Add(this.lblNoMixedQual);
            this.tabPageQual.Controls.Add(this.cbQualFor);
            this.tabPageQual.Controls.Add(this.label16);
            this.tabPageQual.Controls.Add(this.rbQualYes);
            this.tabPageQual.Controls.Add(this.rbQualNo);
            this.tabPageQual.Controls.Add(this.panel14);
            this.tabPageQual.Controls.Add(this.panel15);
            resources.ApplyResources(this.tabPageQual, "tabPageQual");
            this.tabPageQual.Name = "tabPageQual";
            this.tabPageQual.UseVisualStyleBackColor = true;
            // 
            // lblNoMixedQual
            // 
            resources.ApplyResources(this.lblNoMixedQual, "lblNoMixedQual");
            this.lblNoMixedQual.ForeColor = System.Drawing.Color.Crimson;
            this.lblNoMixedQual.Name = "lblNoMixedQual";
            // 
            // cbQualFor
            // 
            this.cbQualFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbQualFor, "cbQualFor");
            this.cbQualFor.Name = "cbQualFor";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // rbQualYes
            // 
            resources.ApplyResources(this.rbQualYes, "rbQualYes");
            this.rbQualYes.Name = "rbQualYes";
            this.rbQualYes.CheckedChanged += new System.EventHandler(this.rbQualYes_CheckedChanged);
            // 
            // rbQualNo
            // 
            resources.ApplyResources(this.rbQualNo, "rbQualNo");
            this.rbQualNo.Name = "rbQualNo";
            this.rbQualNo.Text = global::ValneTix.UI.Properties.Strings.NewEventWizard_Qual_No;
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.button14);
            this.panel14.Controls.Add(this.button15);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // button14
            // 
            resources.ApplyResources(this.button14, "button14");
            this.button14.Name = "button14";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.butNext_Click);
            // 
            // button15
            // 
            resources.ApplyResources(this.button15, "button15");
            this.button15.Name = "button15";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.butBack_Click);
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel15.Controls.Add(this.label13);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tabPageRules
            // 
            this.tabPageRules.Controls.Add(this.chkScratchExcluded);
            this.tabPageRules.Controls.Add(this.chkAflRules);
            this.tabPageRules.Controls.Add(this.panel18);
            this.tabPageRules.Controls.Add(this.panel19);
            resources.ApplyResources(this.tabPageRules, "tabPageRules");
            this.tabPageRules.Name = "tabPageRules";
            this.tabPageRules.UseVisualStyleBackColor = true;
            // 
            // chkScratchExcluded
            // 
            resources.ApplyResources(this.chkScratchExcluded, "chkScratchExcluded");
            this.chkScratchExcluded.Name = "chkScratchExcluded";
            this.chkScratchExcluded.UseVisualStyleBackColor = true;
            // 
            // chkAflRules
            // 
            resources.ApplyResources(this.chkAflRules, "chkAflRules");
            this.chkAflRules.Name = "chkAflRules";
            this.chkAflRules.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.button19);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // button19
            // 
            resources.ApplyResources(this.button19, "button19");
            this.button19.Name = "button19";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.butBack_Click);
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panel19.Controls.Add(this.label18);
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // butOk
            // 
            resources.ApplyResources(this.butOk, "butOk");
            this.butOk.Name = "butOk";
            this.butOk.UseVisualStyleBackColor = true;
            this.butOk.Click += new System.EventHandler(this.butOk_Click);
            // 
            // butCancel
            // 
            resources.ApplyResources(this.butCancel, "butCancel");
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Name = "butCancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // NewEventForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOk);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NewEventForm";
            this.ShowInTaskbar = false;
            this.tabControl.ResumeLayout(false);
            this.tabPageEventType.ResumeLayout(false);
            this.tabPageEventType.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPageTimeFee.ResumeLayout(false);
            this.tabPageTimeFee.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panelTitle2.ResumeLayout(false);
            this.panelTitle2.PerformLayout();
            this.tabPageWeapon.ResumeLayout(false);
            this.tabPageWeapon.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabPageGender.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabPageAge.ResumeLayout(false);
            this.tabPageAge.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPageLevel.ResumeLayout(false);
            this.tabPageLevel.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPageSeeding.ResumeLayout(false);
            this.tabPageSeeding.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPageFormat.ResumeLayout(false);
            this.tabPageFormat.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.tabPageQual.ResumeLayout(false);
            this.tabPageQual.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.tabPageRules.ResumeLayout(false);
            this.tabPageRules.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
