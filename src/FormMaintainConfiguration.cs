/*
 * Edits the application settings stored in ConfigFiles/photomarathon.xml under the application
 * path. On load the form translates its captions, lists the languages found in TranslationFiles,
 * and then fills each control from the XML through getXmlValue. Saving asks for confirmation,
 * deletes the file and writes a fresh one from the controls, appending a slash to both paths. It
 * then closes the form, starts a new instance of the executable and exits this one. The two browse
 * buttons share one folder dialog and put the chosen folder, slash-terminated, into the matching
 * text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using System.IO;

namespace PhotoMarathon
{
    public partial class FormMaintainConfiguration : Form
    {
        public FormMaintainConfiguration()
        {
            InitializeComponent();
        }

        private void FormMaintainConfiguration_Load(object sender, EventArgs e)
        {
            TranslateControls();
            // The language list must be bound before SelectedItem is set below, because a bound
            // combo box can only select a value that is among its items.
            FindLanguageFiles();
            textBoxPictures.Text = (string)getXmlValue("picturespath");
            textBoxGalleries.Text = (string)getXmlValue("galleriespath");
            textBoxThumbSize.Text = (string)getXmlValue("thumbsize");
            comboBoxLanguage.SelectedItem = (string)getXmlValue("language");
            textBoxMax.Text = (string)getXmlValue("maxbeforeload");
            textBoxRename.Text = (string)getXmlValue("renameto");
            // The save method writes these flags with bool.ToString, so they read back as True or
            // False, which Convert.ToBoolean accepts; any other text throws a FormatException.
            checkBoxSplit.Checked = Convert.ToBoolean((string)getXmlValue("split"));
            checkBoxAsk.Checked = Convert.ToBoolean((string)getXmlValue("ask"));
        }
        private void TranslateControls()
        {
            // Each caption is replaced by the translation for its key, overriding the designer's
            // English text.
            this.Text = Shared.Translate("Configuration.Header");
            this.labelLanguage.Text = Shared.Translate("Configuration.Language");
            this.labelPicturesPath.Text = Shared.Translate("Configuration.PathLoadedPictures");
            this.labelThumbsPath.Text = Shared.Translate("Configuration.PathThumbs");
            this.labelThumbSize.Text = Shared.Translate("Configuration.ThumbSize");

            this.buttonSave.Text = Shared.Translate("General.ButtonSave");
            this.buttonCancel.Text = Shared.Translate("General.ButtonCancel");

            this.labelMax.Text = Shared.Translate("Configuration.MaxBeforeLoad");
            this.labelRename.Text = Shared.Translate("Configuration.RenameString");
            this.labelSplit.Text = Shared.Translate("Configuration.Split");
            this.labelAsk.Text = Shared.Translate("Configuration.Ask");
        }
        private void FindLanguageFiles()
        {
            List<string> languages = new List<string>();
            // Throws if the TranslationFiles folder does not exist; an empty folder gives an empty
            // language list.
            string[] translationFiles = Directory.GetFiles(Shared.ConfigApplicationPath + "TranslationFiles/", "*.xml", SearchOption.TopDirectoryOnly);
            if (translationFiles.Length > 0)
            {
                foreach (var file in translationFiles)
                {
                    // The language name is the text between the last underscore and the last dot
                    // of the full path, so a file named strings_nl.xml yields nl. Without an
                    // underscore, LastIndexOf returns -1 and the start becomes 0, so the whole
                    // path before the extension is used.
                    int startLocation = file.LastIndexOf("_") + 1;
                    int endLocation = file.LastIndexOf(".");
                    int length = endLocation - startLocation;

                    languages.Add(file.Substring(startLocation, length));
                }
            }
            comboBoxLanguage.DataSource = languages;
        }

        /// <summary>
        /// Loads the configuration file anew on each call and returns the trimmed text of the first
        /// child of the first element with the given tag name, wherever that element sits in the
        /// document. A missing element makes Item(0) return null, so the next line throws; every
        /// failure is written to the error file and rethrown to the caller.
        /// </summary>
        private static object getXmlValue(string nodeName)
        {
            string configValue = "";
            XmlDocument xmlDoc = null;
            XmlNodeList xmlBaseNode = null;
            XmlNode xmlNode = null;
            XmlNode xmlNodeValue = null;

            xmlDoc = new XmlDocument();
            // With no resolver set, external references such as a DTD are not fetched while
            // loading.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(Shared.ConfigApplicationPath + "ConfigFiles/photomarathon.xml");

                xmlBaseNode = xmlDoc.GetElementsByTagName(nodeName);
                xmlNode = xmlBaseNode.Item(0);
                xmlNodeValue = xmlNode.ChildNodes[0];
                configValue = xmlNodeValue.InnerText.Trim();

                return configValue;
            }
            catch (Exception ex)
            {
                Shared.WriteErrorFile(ex);
                throw ex;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Answering No keeps the form open with the edits in place.
            if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            XmlTextWriter textWriter;

            if (MessageBox.Show(Shared.Translate("General.Sure"), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // With no language selected the stored one is kept; it is read before the old
                // file is deleted.
                object language = comboBoxLanguage.SelectedItem ?? Shared.ConfigLanguage;
                try
                {
                    // The old file is removed before a new one is written at the same path;
                    // File.Delete does not throw when the file is absent.
                    File.Delete(Shared.ConfigApplicationPath + "ConfigFiles/photomarathon.xml");
                }
                catch (Exception ex)
                {
                    Shared.WriteErrorFile(ex);
                    throw ex;
                }
                textWriter = new XmlTextWriter(Shared.ConfigApplicationPath + "ConfigFiles/photomarathon.xml", null);
                textWriter.Formatting = Formatting.Indented;
                textWriter.WriteStartDocument();
                textWriter.WriteComment("This file is auto-generated. Do not change directly, unless you know what you are doing");
                // Elements are written in a fixed order, but getXmlValue finds each one by tag
                // name, so the order does not affect reading.
                textWriter.WriteStartElement("photomarathon");

                textWriter.WriteStartElement("language", "");
                textWriter.WriteString(language.ToString());
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("maxbeforeload", "");
                textWriter.WriteString(textBoxMax.Text);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("renameto", "");
                textWriter.WriteString(textBoxRename.Text);
                textWriter.WriteEndElement();

                // Paths are stored with a trailing slash so callers can append file and folder
                // names directly.
                if (!textBoxPictures.Text.EndsWith("/"))
                    textBoxPictures.Text = textBoxPictures.Text + "/";

                textWriter.WriteStartElement("picturespath", "");
                textWriter.WriteString(textBoxPictures.Text);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("split", "");
                textWriter.WriteString(checkBoxSplit.Checked.ToString());
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("ask", "");
                textWriter.WriteString(checkBoxAsk.Checked.ToString());
                textWriter.WriteEndElement();

                // The galleries path follows the same trailing-slash rule as the pictures path and
                // is adjusted before it is written.
                if (!textBoxGalleries.Text.EndsWith("/"))
                    textBoxGalleries.Text = textBoxGalleries.Text + "/";

                textWriter.WriteStartElement("galleriespath", "");
                textWriter.WriteString(textBoxGalleries.Text);
                textWriter.WriteEndElement();

                textWriter.WriteStartElement("thumbsize", "");
                textWriter.WriteString(textBoxThumbSize.Text);
                textWriter.WriteEndElement();

                textWriter.WriteComment("All drives must be specified without \\. Only write c: d:, etc.");

                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();

                textWriter.Close();
                // The form closes before the restart prompt. The prompt only offers OK, so
                // confirming it always launches a new copy of the executable and exits the running
                // one.
                Close();
                if (MessageBox.Show(Shared.Translate("General.Restart"), Shared.Translate("General.Restart"), MessageBoxButtons.OK) == DialogResult.OK)
                {
                    Process.Start(Application.ExecutablePath);
                    Application.Exit();
                }
            }
        }

        private void buttonSelectPicturesPath_Click(object sender, EventArgs e)
        {
            // Starting at My Computer lets the user pick any drive. The trailing slash is
            // added to match the form the save method writes.
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                textBoxPictures.Text = folderBrowserDialog1.SelectedPath;
                if (!textBoxPictures.Text.EndsWith("/"))
                    textBoxPictures.Text = textBoxPictures.Text + "/";
            }
        }

        private void buttonSelectGalleriesPath_Click(object sender, EventArgs e)
        {
            // Same flow as the pictures button, writing to the galleries box instead.
            folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                textBoxGalleries.Text = folderBrowserDialog1.SelectedPath;
                if (!textBoxGalleries.Text.EndsWith("/"))
                    textBoxGalleries.Text = textBoxGalleries.Text + "/";
            }
        }
    }
}
