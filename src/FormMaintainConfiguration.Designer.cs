namespace PhotoMarathon
{
    partial class FormMaintainConfiguration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMaintainConfiguration));
            this.labelPicturesPath = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxPictures = new System.Windows.Forms.TextBox();
            this.buttonSelectPicturesPath = new System.Windows.Forms.Button();
            this.labelThumbsPath = new System.Windows.Forms.Label();
            this.textBoxGalleries = new System.Windows.Forms.TextBox();
            this.buttonSelectGalleriesPath = new System.Windows.Forms.Button();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.labelThumbSize = new System.Windows.Forms.Label();
            this.textBoxThumbSize = new System.Windows.Forms.TextBox();
            this.textBoxMax = new System.Windows.Forms.TextBox();
            this.labelMax = new System.Windows.Forms.Label();
            this.textBoxRename = new System.Windows.Forms.TextBox();
            this.labelRename = new System.Windows.Forms.Label();
            this.labelSplit = new System.Windows.Forms.Label();
            this.checkBoxSplit = new System.Windows.Forms.CheckBox();
            this.checkBoxAsk = new System.Windows.Forms.CheckBox();
            this.labelAsk = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPicturesPath
            // 
            this.labelPicturesPath.AutoSize = true;
            this.labelPicturesPath.Location = new System.Drawing.Point(12, 56);
            this.labelPicturesPath.Name = "labelPicturesPath";
            this.labelPicturesPath.Size = new System.Drawing.Size(154, 17);
            this.labelPicturesPath.TabIndex = 0;
            this.labelPicturesPath.Text = "Path to loaded pictures";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(579, 278);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 11;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(670, 278);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxPictures
            // 
            this.textBoxPictures.Location = new System.Drawing.Point(237, 51);
            this.textBoxPictures.Name = "textBoxPictures";
            this.textBoxPictures.Size = new System.Drawing.Size(381, 22);
            this.textBoxPictures.TabIndex = 2;
            // 
            // buttonSelectPicturesPath
            // 
            this.buttonSelectPicturesPath.Location = new System.Drawing.Point(638, 50);
            this.buttonSelectPicturesPath.Name = "buttonSelectPicturesPath";
            this.buttonSelectPicturesPath.Size = new System.Drawing.Size(109, 23);
            this.buttonSelectPicturesPath.TabIndex = 3;
            this.buttonSelectPicturesPath.Text = "Find path";
            this.buttonSelectPicturesPath.UseVisualStyleBackColor = true;
            this.buttonSelectPicturesPath.Click += new System.EventHandler(this.buttonSelectPicturesPath_Click);
            // 
            // labelThumbsPath
            // 
            this.labelThumbsPath.AutoSize = true;
            this.labelThumbsPath.Location = new System.Drawing.Point(12, 92);
            this.labelThumbsPath.Name = "labelThumbsPath";
            this.labelThumbsPath.Size = new System.Drawing.Size(103, 17);
            this.labelThumbsPath.TabIndex = 5;
            this.labelThumbsPath.Text = "Path to thumbs";
            // 
            // textBoxGalleries
            // 
            this.textBoxGalleries.Location = new System.Drawing.Point(237, 87);
            this.textBoxGalleries.Name = "textBoxGalleries";
            this.textBoxGalleries.Size = new System.Drawing.Size(381, 22);
            this.textBoxGalleries.TabIndex = 4;
            // 
            // buttonSelectGalleriesPath
            // 
            this.buttonSelectGalleriesPath.Location = new System.Drawing.Point(638, 86);
            this.buttonSelectGalleriesPath.Name = "buttonSelectGalleriesPath";
            this.buttonSelectGalleriesPath.Size = new System.Drawing.Size(109, 23);
            this.buttonSelectGalleriesPath.TabIndex = 5;
            this.buttonSelectGalleriesPath.Text = "Find path";
            this.buttonSelectGalleriesPath.UseVisualStyleBackColor = true;
            this.buttonSelectGalleriesPath.Click += new System.EventHandler(this.buttonSelectGalleriesPath_Click);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new System.Drawing.Point(12, 22);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(72, 17);
            this.labelLanguage.TabIndex = 8;
            this.labelLanguage.Text = "Language";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new System.Drawing.Point(237, 15);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(121, 24);
            this.comboBoxLanguage.TabIndex = 1;
            // 
            // labelThumbSize
            // 
            this.labelThumbSize.AutoSize = true;
            this.labelThumbSize.Location = new System.Drawing.Point(12, 213);
            this.labelThumbSize.Name = "labelThumbSize";
            this.labelThumbSize.Size = new System.Drawing.Size(105, 17);
            this.labelThumbSize.TabIndex = 13;
            this.labelThumbSize.Text = "Thumbnail Size";
            // 
            // textBoxThumbSize
            // 
            this.textBoxThumbSize.Location = new System.Drawing.Point(237, 208);
            this.textBoxThumbSize.Name = "textBoxThumbSize";
            this.textBoxThumbSize.Size = new System.Drawing.Size(52, 22);
            this.textBoxThumbSize.TabIndex = 9;
            // 
            // textBoxMax
            // 
            this.textBoxMax.Location = new System.Drawing.Point(237, 177);
            this.textBoxMax.Name = "textBoxMax";
            this.textBoxMax.Size = new System.Drawing.Size(52, 22);
            this.textBoxMax.TabIndex = 8;
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(12, 182);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(91, 17);
            this.labelMax.TabIndex = 25;
            this.labelMax.Text = "Max. pictures";
            // 
            // textBoxRename
            // 
            this.textBoxRename.Location = new System.Drawing.Point(237, 240);
            this.textBoxRename.Name = "textBoxRename";
            this.textBoxRename.Size = new System.Drawing.Size(381, 22);
            this.textBoxRename.TabIndex = 10;
            // 
            // labelRename
            // 
            this.labelRename.AutoSize = true;
            this.labelRename.Location = new System.Drawing.Point(12, 245);
            this.labelRename.Name = "labelRename";
            this.labelRename.Size = new System.Drawing.Size(115, 17);
            this.labelRename.TabIndex = 27;
            this.labelRename.Text = "Rename pictures";
            // 
            // labelSplit
            // 
            this.labelSplit.AutoSize = true;
            this.labelSplit.Location = new System.Drawing.Point(12, 121);
            this.labelSplit.Name = "labelSplit";
            this.labelSplit.Size = new System.Drawing.Size(75, 17);
            this.labelSplit.TabIndex = 28;
            this.labelSplit.Text = "Split 12/24";
            // 
            // checkBoxSplit
            // 
            this.checkBoxSplit.AutoSize = true;
            this.checkBoxSplit.Location = new System.Drawing.Point(237, 121);
            this.checkBoxSplit.Name = "checkBoxSplit";
            this.checkBoxSplit.Size = new System.Drawing.Size(18, 17);
            this.checkBoxSplit.TabIndex = 6;
            this.checkBoxSplit.UseVisualStyleBackColor = true;
            // 
            // checkBoxAsk
            // 
            this.checkBoxAsk.AutoSize = true;
            this.checkBoxAsk.Location = new System.Drawing.Point(237, 150);
            this.checkBoxAsk.Name = "checkBoxAsk";
            this.checkBoxAsk.Size = new System.Drawing.Size(18, 17);
            this.checkBoxAsk.TabIndex = 7;
            this.checkBoxAsk.UseVisualStyleBackColor = true;
            // 
            // labelAsk
            // 
            this.labelAsk.AutoSize = true;
            this.labelAsk.Location = new System.Drawing.Point(12, 150);
            this.labelAsk.Name = "labelAsk";
            this.labelAsk.Size = new System.Drawing.Size(107, 17);
            this.labelAsk.TabIndex = 30;
            this.labelAsk.Text = "Ask before load";
            // 
            // FormMaintainConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 311);
            this.Controls.Add(this.checkBoxAsk);
            this.Controls.Add(this.labelAsk);
            this.Controls.Add(this.checkBoxSplit);
            this.Controls.Add(this.labelSplit);
            this.Controls.Add(this.textBoxRename);
            this.Controls.Add(this.labelRename);
            this.Controls.Add(this.textBoxMax);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.textBoxThumbSize);
            this.Controls.Add(this.labelThumbSize);
            this.Controls.Add(this.comboBoxLanguage);
            this.Controls.Add(this.labelLanguage);
            this.Controls.Add(this.buttonSelectGalleriesPath);
            this.Controls.Add(this.textBoxGalleries);
            this.Controls.Add(this.labelThumbsPath);
            this.Controls.Add(this.buttonSelectPicturesPath);
            this.Controls.Add(this.textBoxPictures);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelPicturesPath);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMaintainConfiguration";
            this.Text = "Configuration settings";
            this.Load += new System.EventHandler(this.FormMaintainConfiguration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPicturesPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxPictures;
        private System.Windows.Forms.Button buttonSelectPicturesPath;
        private System.Windows.Forms.Label labelThumbsPath;
        private System.Windows.Forms.TextBox textBoxGalleries;
        private System.Windows.Forms.Button buttonSelectGalleriesPath;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label labelThumbSize;
        private System.Windows.Forms.TextBox textBoxThumbSize;
        private System.Windows.Forms.TextBox textBoxMax;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.TextBox textBoxRename;
        private System.Windows.Forms.Label labelRename;
        private System.Windows.Forms.Label labelSplit;
        private System.Windows.Forms.CheckBox checkBoxSplit;
        private System.Windows.Forms.CheckBox checkBoxAsk;
        private System.Windows.Forms.Label labelAsk;
    }
}
