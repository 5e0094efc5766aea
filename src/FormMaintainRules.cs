/*
 * A settings dialog that shows the current rule values, lets the user edit them, and writes them
 * back to ConfigFiles/rules.xml under Shared.ConfigApplicationPath. On Load it replaces the
 * designer texts with translated ones, then copies the static Rule values into the controls. Save
 * runs validateInput, asks for confirmation, deletes the existing rules.xml and writes a new one
 * from the control states. It then closes the form, starts a new process of the same executable
 * and exits the current application. Cancel closes the form after a Yes answer and writes nothing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace PhotoMarathon
{
	/// <summary>
	/// Every control field is created and placed by InitializeComponent; only TranslateControls,
	/// LoadDefaults and the save handler read or change them afterwards.
	/// </summary>
	public class FormMaintainRules : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelStartDate;
		private System.Windows.Forms.Label labelEndDate;
		private System.Windows.Forms.Label labelMinPics;
		private System.Windows.Forms.Label labelMaxPics;
		private System.Windows.Forms.DateTimePicker dateTimePickerStart;
		private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
		private System.Windows.Forms.TextBox textBoxMinPics;
		private System.Windows.Forms.TextBox textBoxMaxPics;
		private System.Windows.Forms.CheckBox checkBoxValidateFromXml;
		private System.Windows.Forms.CheckBox checkBoxWarningMaxPics;
		private System.Windows.Forms.CheckBox checkBoxSuspDates;
		private System.Windows.Forms.CheckBox checkBoxSuspSoftware;
		private System.Windows.Forms.CheckBox checkBoxSort;
		private System.Windows.Forms.CheckBox checkBoxDateRange;
		private System.Windows.Forms.CheckBox checkBoxThemeRange;
		private System.Windows.Forms.CheckBox checkBoxCamera;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.CheckBox checkBoxRotation;
		private System.Windows.Forms.CheckBox checkBoxThumbs;
		private System.ComponentModel.IContainer components = null;
		
		public FormMaintainRules()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void label1_Click(object sender, EventArgs e)
		{
		
		}
		
		/// <summary>
		/// Both steps run on every Load, so the form opens with the stored Rule values rather than
		/// any edits left from an earlier cancelled session.
		/// </summary>
		void FormMaintainRules_Load(object sender, EventArgs e)
		{
			TranslateControls();
		    LoadDefaults();
		}
		
		/// <summary>
		/// Translate all static texts
		/// </summary>
		private void TranslateControls()
		{
			// Each key is resolved through Shared.Translate, overwriting the English text set in
			// InitializeComponent.
			this.Text = Shared.Translate("RulesConfiguration.Header");
			this.labelStartDate.Text = Shared.Translate("RulesConfiguration.StartDate");
			this.labelEndDate.Text = Shared.Translate("RulesConfiguration.EndDate");
			this.labelMaxPics.Text = Shared.Translate("RulesConfiguration.MaxPictures");
			this.labelMinPics.Text = Shared.Translate("RulesConfiguration.MinPictures");
			this.checkBoxValidateFromXml.Text = Shared.Translate("RulesConfiguration.ValidateXml");
			this.checkBoxWarningMaxPics.Text = Shared.Translate("RulesConfiguration.ShowWarning");
			this.checkBoxSuspDates.Text = Shared.Translate("RulesConfiguration.SuspDates");
			this.checkBoxSuspSoftware.Text = Shared.Translate("RulesConfiguration.SuspSoftware");
			this.checkBoxSort.Text = Shared.Translate("RulesConfiguration.Sort");
			this.checkBoxDateRange.Text = Shared.Translate("RulesConfiguration.ValidateDate");
			this.checkBoxThemeRange.Text = Shared.Translate("RulesConfiguration.ThemeRange");
			this.checkBoxCamera.Text = Shared.Translate("RulesConfiguration.Camera");
			this.buttonCancel.Text = Shared.Translate("General.ButtonCancel");
			this.buttonSave.Text = Shared.Translate("General.ButtonSave");
			// These two check boxes take their keys from the "Configuration." group, not
			// "RulesConfiguration.".
			this.checkBoxRotation.Text = Shared.Translate("Configuration.Rotation");
			this.checkBoxThumbs.Text = Shared.Translate("Configuration.CreateThumbs");
		}
		
		/// <summary>
		/// Load defaults from rule settings
		/// </summary>
		private void LoadDefaults()
		{
			// Values come from static members of Rule, whose names mix upper- and lower-case
			// starts; they are used as they stand.
			this.checkBoxValidateFromXml.Checked = Rule.ValidateParticipantXML;
		    this.checkBoxWarningMaxPics.Checked = Rule.WarningNumberOfPictures;
		    this.checkBoxSuspDates.Checked = Rule.SuspiciousDates;
		    this.checkBoxSuspSoftware.Checked = Rule.SuspiciousSoftware;
		    this.checkBoxSort.Checked = Rule.sortByDateTime;
			this.checkBoxDateRange.Checked = Rule.DateRange;
			this.checkBoxThemeRange.Checked = Rule.validateThemeBeforeAfter;
			this.checkBoxCamera.Checked = Rule.validateCamera;
			
			// DateTimePicker.Value throws ArgumentOutOfRangeException when the value lies outside
			// the picker's MinDate..MaxDate range.
			this.dateTimePickerStart.Value = Rule.startDateTime;
			this.dateTimePickerEnd.Value = Rule.endDateTime;
			
			// The counts are shown as plain integer text and are parsed back as short in
			// validateInput when saving.
			this.textBoxMaxPics.Text = Rule.maxPictures.ToString();
			this.textBoxMinPics.Text = Rule.minPictures.ToString();
			
			this.checkBoxRotation.Checked = Rule.automaticRotation;
		    this.checkBoxThumbs.Checked = Rule.createThumbs;
		}
		
		/// <summary>
		/// Answering No leaves the form open with its edits intact; no file is touched on either
		/// answer.
		/// </summary>
		void buttonCancel_Click(object sender, EventArgs e)
		{
			//Exit without save
			if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes) Close();
		}
		
		void buttonSave_Click(object sender, EventArgs e)
		{
			// validateInput shows its own messages, so a failed check simply ends this handler
			// with nothing written.
			if (validateInput())
		    {
				if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes) 
				{
					//First remove rules.xml
			        try
			        {
			            // File.Delete does not throw when the file is absent, but it does when the
			            // folder is missing or the file is locked. Such an error is logged and
			            // rethrown, which leaves the handler before any new file is created.
			            File.Delete(Shared.ConfigApplicationPath + @"ConfigFiles/rules.xml");
			        }
			        catch (Exception err)
			        {
						Shared.WriteErrorFile(err);
			            throw err;
			        }
					//Create new rules.xml
					XmlTextWriter xmlt = new XmlTextWriter(Shared.ConfigApplicationPath + @"ConfigFiles/rules.xml", null);
					// Indented output puts each rule element on its own line.
					xmlt.Formatting = Formatting.Indented;
					xmlt.WriteStartDocument();
					
					//rules settings from Form
					xmlt.WriteComment("This file is auto-generated. Do not change directly, unless you know what you are doing");
					// The date values written below use the format string "dd-MM-yyyy HH:mm:ss"
					// with the invariant culture, so the separators stay fixed whatever the
					// machine's locale. The pickers display only hours and minutes, so the seconds
					// come from whatever the picker Value holds.
					xmlt.WriteComment("All date/time tags MUST be written as dd-mm-yyyy hh:mm:ss");
					
					// Every setting becomes a rule element under this root, keyed by its id
					// attribute. Switches carry an active attribute and numbers or dates carry a
					// value attribute.
					xmlt.WriteStartElement("rules");
					
					xmlt.WriteComment("Validate participantnumber from xml file");
		            // The empty namespace argument means no xmlns attribute is emitted on the
		            // element.
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "ValidateParticipantXML");
		            // bool.ToString writes "True" or "False".
		            xmlt.WriteAttributeString("active", this.checkBoxValidateFromXml.Checked.ToString());
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Minimum number of pictures");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "minPictures");
		            // The raw text is stored, not the parsed short. short.TryParse accepts
		            // surrounding whitespace, so " 7" passes validation and is written as " 7".
		            xmlt.WriteAttributeString("value", this.textBoxMinPics.Text);
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Maximim number of pictures");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "maxPictures");
		            xmlt.WriteAttributeString("value", this.textBoxMaxPics.Text);
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Show a warning, if the number of pictures on the card is larger than MaxPictures or less than MinPictures");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "WarningNumberOfPictures");
		            xmlt.WriteAttributeString("active", this.checkBoxWarningMaxPics.Checked.ToString());
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Validate if there are suspicious EXIF dates");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "SuspiciousDates");
		            xmlt.WriteAttributeString("active", this.checkBoxSuspDates.Checked.ToString());
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Validate if there are suspicious use of software");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "SuspiciousSoftware");
		            xmlt.WriteAttributeString("active", this.checkBoxSuspSoftware.Checked.ToString());
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Validate if pictures are taken after startdate/time and before enddate/time");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "DateRange");
		            xmlt.WriteAttributeString("active", this.checkBoxDateRange.Checked.ToString());
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Start date and time of the photo marathon");
					xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "startDateTime");
		            xmlt.WriteAttributeString("value", this.dateTimePickerStart.Value.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture));
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("End date and time of the photo marathon");
					xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "endDateTime");
		            xmlt.WriteAttributeString("value", this.dateTimePickerEnd.Value.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture));
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Validate if same camera is used for all pictures");
					xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "validateCamera");
		            xmlt.WriteAttributeString("active", this.checkBoxCamera.Checked.ToString());
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Sort pictures by EXIF date/time and not in the order from the memory-card");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "sortByDateTime");
		            xmlt.WriteAttributeString("active", this.checkBoxSort.Checked.ToString());
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Each theme can have a before and after date/time. Do we want to validate that each picture is taken in correct time span");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "validateThemeBeforeAfter");
		            xmlt.WriteAttributeString("active", this.checkBoxThemeRange.Checked.ToString());
		            xmlt.WriteEndElement();
					xmlt.WriteComment("Automatic rotation of thubnails to correct orientation");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "automaticRotation");
		            xmlt.WriteAttributeString("active", this.checkBoxRotation.Checked.ToString());
		            xmlt.WriteEndElement();
		            xmlt.WriteComment("Create thumbs for each participant");
		            xmlt.WriteStartElement("rule", "");
		            xmlt.WriteAttributeString("id", "createThumbs");
		            xmlt.WriteAttributeString("active", this.checkBoxThumbs.Checked.ToString());
		            xmlt.WriteEndElement();
					
		            // Closes the rules root before ending the document.
		            xmlt.WriteEndElement();
		            xmlt.WriteEndDocument();
		            // Closing the writer flushes its output and releases the file handle before
		            // the application is restarted.
		            xmlt.Close();
					
		            // The form is closed first, so the restart prompt appears without it.
		            this.Close();
		            if (MessageBox.Show(Shared.Translate("General.Restart"), Shared.Translate("General.Restart"), MessageBoxButtons.OK) == DialogResult.OK)
		            {
		                // A new instance is launched before this one exits, so both processes
		                // exist briefly.
		                System.Diagnostics.Process.Start(System.Windows.Forms.Application.ExecutablePath);
		                System.Windows.Forms.Application.Exit();
		            }
				}
		    }
		}
		
		/// <summary>
		/// All three checks always run, and each failure shows its own message box, so one click
		/// can show up to three messages. The result is true only if none failed.
		/// </summary>
		private bool validateInput()
		{
			bool valid = true;
			// Equal start and end values are accepted; only a start later than the end fails.
			if (this.dateTimePickerStart.Value > this.dateTimePickerEnd.Value)
			{
				MessageBox.Show(Shared.Translate("RulesConfiguration.Validation.Dates"), Shared.Translate("RulesConfiguration.Validation.Header"), MessageBoxButtons.OK);
				valid = false;
			}
			short minPics;
			short maxPics;
			// TryParse fails on empty text, non-numbers and values outside the short range (for
			// example 40000), leaving the out value at 0.
			bool minValid = short.TryParse(this.textBoxMinPics.Text, out minPics);
			bool maxValid = short.TryParse(this.textBoxMaxPics.Text, out maxPics);
			// A failed parse leaves minPics at 0, so it is caught by the < 1 test.
			if (!minValid || minPics < 1)
			{
				MessageBox.Show(Shared.Translate("RulesConfiguration.Validation.Pics"), Shared.Translate("RulesConfiguration.Validation.Header"), MessageBoxButtons.OK);
				valid = false;
			}
			// With min "3" and max "2", 3 > 2 fails here; min "5" and max "5" passes. If min
			// failed to parse, minPics is 0, so a max of "-5" also fails here (0 > -5).
			if (!maxValid || minPics > maxPics)
			{
				MessageBox.Show(Shared.Translate("RulesConfiguration.Validation.Pics2"), Shared.Translate("RulesConfiguration.Validation.Header"), MessageBoxButtons.OK);
				valid = false;
			}
			return valid;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call, not during finalization.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelStartDate = new System.Windows.Forms.Label();
			this.labelEndDate = new System.Windows.Forms.Label();
			this.labelMinPics = new System.Windows.Forms.Label();
			this.labelMaxPics = new System.Windows.Forms.Label();
			this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
			this.textBoxMinPics = new System.Windows.Forms.TextBox();
			this.textBoxMaxPics = new System.Windows.Forms.TextBox();
			this.checkBoxValidateFromXml = new System.Windows.Forms.CheckBox();
			this.checkBoxWarningMaxPics = new System.Windows.Forms.CheckBox();
			this.checkBoxSuspDates = new System.Windows.Forms.CheckBox();
			this.checkBoxSuspSoftware = new System.Windows.Forms.CheckBox();
			this.checkBoxSort = new System.Windows.Forms.CheckBox();
			this.checkBoxDateRange = new System.Windows.Forms.CheckBox();
			this.checkBoxThemeRange = new System.Windows.Forms.CheckBox();
			this.checkBoxCamera = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.checkBoxRotation = new System.Windows.Forms.CheckBox();
			this.checkBoxThumbs = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// labelStartDate
			// 
			this.labelStartDate.AutoSize = true;
			this.labelStartDate.Location = new System.Drawing.Point(16, 18);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new System.Drawing.Size(107, 17);
			this.labelStartDate.TabIndex = 0;
			this.labelStartDate.Text = "Start Date/Time";
			// 
			// labelEndDate
			// 
			this.labelEndDate.AutoSize = true;
			this.labelEndDate.Location = new System.Drawing.Point(402, 18);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new System.Drawing.Size(102, 17);
			this.labelEndDate.TabIndex = 1;
			this.labelEndDate.Text = "End Date/Time";
			// 
			// labelMinPics
			// 
			this.labelMinPics.AutoSize = true;
			this.labelMinPics.Location = new System.Drawing.Point(16, 52);
			this.labelMinPics.Name = "labelMinPics";
			this.labelMinPics.Size = new System.Drawing.Size(185, 17);
			this.labelMinPics.TabIndex = 2;
			this.labelMinPics.Text = "Minimum number of pictures";
			// 
			// labelMaxPics
			// 
			this.labelMaxPics.AutoSize = true;
			this.labelMaxPics.Location = new System.Drawing.Point(374, 52);
			this.labelMaxPics.Name = "labelMaxPics";
			this.labelMaxPics.Size = new System.Drawing.Size(188, 17);
			this.labelMaxPics.TabIndex = 3;
			this.labelMaxPics.Text = "Maximum number of pictures";
			// 
			// dateTimePickerStart
			// 
			this.dateTimePickerStart.CustomFormat = "yyyy-MM-dd  HH:mm";
			this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerStart.Location = new System.Drawing.Point(210, 12);
			this.dateTimePickerStart.Name = "dateTimePickerStart";
			this.dateTimePickerStart.Size = new System.Drawing.Size(173, 22);
			this.dateTimePickerStart.TabIndex = 1;
			// 
			// dateTimePickerEnd
			// 
			this.dateTimePickerEnd.CustomFormat = "yyyy-MM-dd  HH:mm";
			this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerEnd.Location = new System.Drawing.Point(553, 12);
			this.dateTimePickerEnd.Name = "dateTimePickerEnd";
			this.dateTimePickerEnd.Size = new System.Drawing.Size(176, 22);
			this.dateTimePickerEnd.TabIndex = 2;
			// 
			// textBoxMinPics
			// 
			this.textBoxMinPics.Location = new System.Drawing.Point(210, 47);
			this.textBoxMinPics.Name = "textBoxMinPics";
			this.textBoxMinPics.Size = new System.Drawing.Size(100, 22);
			this.textBoxMinPics.TabIndex = 3;
			// 
			// textBoxMaxPics
			// 
			this.textBoxMaxPics.Location = new System.Drawing.Point(578, 49);
			this.textBoxMaxPics.Name = "textBoxMaxPics";
			this.textBoxMaxPics.Size = new System.Drawing.Size(100, 22);
			this.textBoxMaxPics.TabIndex = 4;
			// 
			// checkBoxValidateFromXml
			// 
			this.checkBoxValidateFromXml.AutoSize = true;
			this.checkBoxValidateFromXml.Location = new System.Drawing.Point(19, 94);
			this.checkBoxValidateFromXml.Name = "checkBoxValidateFromXml";
			this.checkBoxValidateFromXml.Size = new System.Drawing.Size(306, 21);
			this.checkBoxValidateFromXml.TabIndex = 5;
			this.checkBoxValidateFromXml.Text = "Validate participant from file participants.xml";
			this.checkBoxValidateFromXml.UseVisualStyleBackColor = true;
			// 
			// checkBoxWarningMaxPics
			// 
			this.checkBoxWarningMaxPics.AutoSize = true;
			this.checkBoxWarningMaxPics.Location = new System.Drawing.Point(19, 128);
			this.checkBoxWarningMaxPics.Name = "checkBoxWarningMaxPics";
			this.checkBoxWarningMaxPics.Size = new System.Drawing.Size(233, 21);
			this.checkBoxWarningMaxPics.TabIndex = 6;
			this.checkBoxWarningMaxPics.Text = "Show maximum pictures warning";
			this.checkBoxWarningMaxPics.UseVisualStyleBackColor = true;
			// 
			// checkBoxSuspDates
			// 
			this.checkBoxSuspDates.AutoSize = true;
			this.checkBoxSuspDates.Location = new System.Drawing.Point(19, 162);
			this.checkBoxSuspDates.Name = "checkBoxSuspDates";
			this.checkBoxSuspDates.Size = new System.Drawing.Size(246, 21);
			this.checkBoxSuspDates.TabIndex = 7;
			this.checkBoxSuspDates.Text = "Examine EXIF for suspicious dates";
			this.checkBoxSuspDates.UseVisualStyleBackColor = true;
			// 
			// checkBoxSuspSoftware
			// 
			this.checkBoxSuspSoftware.AutoSize = true;
			this.checkBoxSuspSoftware.Location = new System.Drawing.Point(19, 196);
			this.checkBoxSuspSoftware.Name = "checkBoxSuspSoftware";
			this.checkBoxSuspSoftware.Size = new System.Drawing.Size(241, 21);
			this.checkBoxSuspSoftware.TabIndex = 8;
			this.checkBoxSuspSoftware.Text = "Examine EXIF for post processing";
			this.checkBoxSuspSoftware.UseVisualStyleBackColor = true;
			// 
			// checkBoxSort
			// 
			this.checkBoxSort.AutoSize = true;
			this.checkBoxSort.Location = new System.Drawing.Point(19, 230);
			this.checkBoxSort.Name = "checkBoxSort";
			this.checkBoxSort.Size = new System.Drawing.Size(201, 21);
			this.checkBoxSort.TabIndex = 9;
			this.checkBoxSort.Text = "Sort pictures by EXIF dates";
			this.checkBoxSort.UseVisualStyleBackColor = true;
			// 
			// checkBoxDateRange
			// 
			this.checkBoxDateRange.AutoSize = true;
			this.checkBoxDateRange.Location = new System.Drawing.Point(19, 264);
			this.checkBoxDateRange.Name = "checkBoxDateRange";
			this.checkBoxDateRange.Size = new System.Drawing.Size(440, 21);
			this.checkBoxDateRange.TabIndex = 10;
			this.checkBoxDateRange.Text = "Validate that pictures are taken within the start and end date/time";
			this.checkBoxDateRange.UseVisualStyleBackColor = true;
			// 
			// checkBoxThemeRange
			// 
			this.checkBoxThemeRange.AutoSize = true;
			this.checkBoxThemeRange.Location = new System.Drawing.Point(19, 298);
			this.checkBoxThemeRange.Name = "checkBoxThemeRange";
			this.checkBoxThemeRange.Size = new System.Drawing.Size(268, 21);
			this.checkBoxThemeRange.TabIndex = 11;
			this.checkBoxThemeRange.Text = "Validate pictures with theme date/time";
			this.checkBoxThemeRange.UseVisualStyleBackColor = true;
			// 
			// checkBoxCamera
			// 
			this.checkBoxCamera.AutoSize = true;
			this.checkBoxCamera.Location = new System.Drawing.Point(19, 332);
			this.checkBoxCamera.Name = "checkBoxCamera";
			this.checkBoxCamera.Size = new System.Drawing.Size(316, 21);
			this.checkBoxCamera.TabIndex = 12;
			this.checkBoxCamera.Text = "All pictures must be from same camera/model";
			this.checkBoxCamera.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(654, 441);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 25;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Location = new System.Drawing.Point(563, 441);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(75, 23);
			this.buttonSave.TabIndex = 24;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// checkBoxRotation
			// 
			this.checkBoxRotation.AutoSize = true;
			this.checkBoxRotation.Location = new System.Drawing.Point(19, 369);
			this.checkBoxRotation.Name = "checkBoxRotation";
			this.checkBoxRotation.Size = new System.Drawing.Size(144, 21);
			this.checkBoxRotation.TabIndex = 26;
			this.checkBoxRotation.Text = "Rotate all pictures";
			this.checkBoxRotation.UseVisualStyleBackColor = true;
			// 
			// checkBoxThumbs
			// 
			this.checkBoxThumbs.AutoSize = true;
			this.checkBoxThumbs.Location = new System.Drawing.Point(19, 404);
			this.checkBoxThumbs.Name = "checkBoxThumbs";
			this.checkBoxThumbs.Size = new System.Drawing.Size(144, 21);
			this.checkBoxThumbs.TabIndex = 28;
			this.checkBoxThumbs.Text = "Create thumbnails";
			this.checkBoxThumbs.UseVisualStyleBackColor = true;
			// 
			// FormMaintainRules
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(759, 475);
			this.Controls.Add(this.checkBoxThumbs);
			this.Controls.Add(this.checkBoxRotation);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.checkBoxCamera);
			this.Controls.Add(this.checkBoxThemeRange);
			this.Controls.Add(this.checkBoxDateRange);
			this.Controls.Add(this.checkBoxSort);
			this.Controls.Add(this.checkBoxSuspSoftware);
			this.Controls.Add(this.checkBoxSuspDates);
			this.Controls.Add(this.checkBoxWarningMaxPics);
			this.Controls.Add(this.checkBoxValidateFromXml);
			this.Controls.Add(this.textBoxMaxPics);
			this.Controls.Add(this.textBoxMinPics);
			this.Controls.Add(this.dateTimePickerEnd);
			this.Controls.Add(this.dateTimePickerStart);
			this.Controls.Add(this.labelMaxPics);
			this.Controls.Add(this.labelMinPics);
			this.Controls.Add(this.labelEndDate);
			this.Controls.Add(this.labelStartDate);
			this.MaximizeBox = false;
			this.Name = "FormMaintainRules";
			this.Text = "Rules settings";
			this.Load += new System.EventHandler(this.FormMaintainRules_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		
	}
}
