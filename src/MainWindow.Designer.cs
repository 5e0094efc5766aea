namespace PhotoMarathon
{
    partial class MainWindow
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRules = new System.Windows.Forms.ToolStripMenuItem();
            this.labelDrive = new System.Windows.Forms.Label();
            this.comboBoxDrive = new System.Windows.Forms.ComboBox();
            this.labelParticipant = new System.Windows.Forms.Label();
            this.textBoxParticipant = new System.Windows.Forms.TextBox();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton24 = new System.Windows.Forms.RadioButton();
            this.buttonStart = new System.Windows.Forms.Button();
            this.labelLoading = new System.Windows.Forms.Label();
            this.richTextBoxStatus = new System.Windows.Forms.RichTextBox();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemConfiguration,
            this.toolStripMenuItemRules});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(759, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // toolStripMenuItemConfiguration
            // 
            this.toolStripMenuItemConfiguration.Name = "toolStripMenuItemConfiguration";
            this.toolStripMenuItemConfiguration.Text = "Configuration settings";
            this.toolStripMenuItemConfiguration.Click += new System.EventHandler(this.toolStripMenuItemConfiguration_Click);
            // 
            // toolStripMenuItemRules
            // 
            this.toolStripMenuItemRules.Name = "toolStripMenuItemRules";
            this.toolStripMenuItemRules.Text = "Rules settings";
            this.toolStripMenuItemRules.Click += new System.EventHandler(this.toolStripMenuItemRules_Click);
            // 
            // labelDrive
            // 
            this.labelDrive.AutoSize = true;
            this.labelDrive.Location = new System.Drawing.Point(12, 42);
            this.labelDrive.Name = "labelDrive";
            this.labelDrive.Size = new System.Drawing.Size(95, 17);
            this.labelDrive.TabIndex = 1;
            this.labelDrive.Text = "Memory card";
            // 
            // comboBoxDrive
            // 
            this.comboBoxDrive.FormattingEnabled = true;
            this.comboBoxDrive.Location = new System.Drawing.Point(200, 38);
            this.comboBoxDrive.Name = "comboBoxDrive";
            this.comboBoxDrive.Size = new System.Drawing.Size(381, 24);
            this.comboBoxDrive.TabIndex = 2;
            // 
            // labelParticipant
            // 
            this.labelParticipant.AutoSize = true;
            this.labelParticipant.Location = new System.Drawing.Point(12, 76);
            this.labelParticipant.Name = "labelParticipant";
            this.labelParticipant.Size = new System.Drawing.Size(80, 17);
            this.labelParticipant.TabIndex = 3;
            this.labelParticipant.Text = "Participant";
            // 
            // textBoxParticipant
            // 
            this.textBoxParticipant.Location = new System.Drawing.Point(200, 72);
            this.textBoxParticipant.Name = "textBoxParticipant";
            this.textBoxParticipant.Size = new System.Drawing.Size(100, 22);
            this.textBoxParticipant.TabIndex = 4;
            // 
            // labelDateTime
            // 
            this.labelDateTime.AutoSize = true;
            this.labelDateTime.Location = new System.Drawing.Point(12, 108);
            this.labelDateTime.Name = "labelDateTime";
            this.labelDateTime.Size = new System.Drawing.Size(75, 17);
            this.labelDateTime.TabIndex = 5;
            this.labelDateTime.Text = "Date/time";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.CustomFormat = "yyyy-MM-dd  HH:mm";
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker.Location = new System.Drawing.Point(200, 104);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(173, 22);
            this.dateTimePicker.TabIndex = 6;
            // 
            // radioButton12
            // 
            this.radioButton12.AutoSize = true;
            this.radioButton12.Checked = true;
            this.radioButton12.Location = new System.Drawing.Point(200, 138);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(90, 21);
            this.radioButton12.TabIndex = 7;
            this.radioButton12.TabStop = true;
            this.radioButton12.Text = "12 hours";
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // radioButton24
            // 
            this.radioButton24.AutoSize = true;
            this.radioButton24.Location = new System.Drawing.Point(300, 138);
            this.radioButton24.Name = "radioButton24";
            this.radioButton24.Size = new System.Drawing.Size(90, 21);
            this.radioButton24.TabIndex = 8;
            this.radioButton24.Text = "24 hours";
            this.radioButton24.UseVisualStyleBackColor = true;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(672, 132);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 30);
            this.buttonStart.TabIndex = 9;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // labelLoading
            // 
            this.labelLoading.AutoSize = true;
            this.labelLoading.Location = new System.Drawing.Point(12, 172);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(110, 17);
            this.labelLoading.TabIndex = 10;
            this.labelLoading.Text = "Cards loading: 0";
            // 
            // richTextBoxStatus
            // 
            this.richTextBoxStatus.Location = new System.Drawing.Point(12, 196);
            this.richTextBoxStatus.Name = "richTextBoxStatus";
            this.richTextBoxStatus.ReadOnly = true;
            this.richTextBoxStatus.Size = new System.Drawing.Size(735, 270);
            this.richTextBoxStatus.TabIndex = 11;
            this.richTextBoxStatus.Text = "";
            // 
            // MainWindow
            // 
            this.AcceptButton = this.buttonStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 478);
            this.Controls.Add(this.richTextBoxStatus);
            this.Controls.Add(this.labelLoading);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.radioButton24);
            this.Controls.Add(this.radioButton12);
            this.Controls.Add(this.dateTimePicker);
            this.Controls.Add(this.labelDateTime);
            this.Controls.Add(this.textBoxParticipant);
            this.Controls.Add(this.labelParticipant);
            this.Controls.Add(this.comboBoxDrive);
            this.Controls.Add(this.labelDrive);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.Text = "PhotoMarathon";
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemConfiguration;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRules;
        private System.Windows.Forms.Label labelDrive;
        private System.Windows.Forms.ComboBox comboBoxDrive;
        private System.Windows.Forms.Label labelParticipant;
        private System.Windows.Forms.TextBox textBoxParticipant;
        private System.Windows.Forms.Label labelDateTime;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.RadioButton radioButton24;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Label labelLoading;
        private System.Windows.Forms.RichTextBox richTextBoxStatus;
    }
}
