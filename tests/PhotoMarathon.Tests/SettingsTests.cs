/*
 * Tests the configuration and rules dialogs, translation lookup, error logging and fallback
 * settings. Dialog tests show the form, set fields found by name, queue replies with Answer and
 * click a button, then read the stored values back through Shared and Rule. The rules values live
 * in Rule's static state, so that state is reloaded by invoking its type initializer to see what a
 * restarted program would read. Refusal tests compare the rules file byte for byte to prove
 * nothing was written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PhotoMarathon.Tests
{
    public class SettingsTests : Harness
    {
        [Fact]
        public void ConfigurationDialogShowsAndSavesTheSettings()
        {
            using (FormMaintainConfiguration dialog = new FormMaintainConfiguration())
            {
                dialog.Show();
                // The fields start from the stored settings; the language list holds only "en".
                Assert.Equal(Pictures, Find<TextBox>(dialog, "textBoxPictures").Text);
                Assert.Equal(new List<string> { "en" }, Find<ComboBox>(dialog, "comboBoxLanguage").DataSource);
                Assert.Equal("en", Find<ComboBox>(dialog, "comboBoxLanguage").SelectedItem);
                Find<TextBox>(dialog, "textBoxPictures").Text = Root + "Other";
                Find<TextBox>(dialog, "textBoxThumbSize").Text = "120";
                Find<CheckBox>(dialog, "checkBoxSplit").Checked = true;
                // With no language selected the stored language is kept.
                Find<ComboBox>(dialog, "comboBoxLanguage").SelectedIndex = -1;
                // This Yes answers "Are you sure?"; the restart notice that follows is recorded
                // too.
                Answer("Yes");
                Find<Button>(dialog, "buttonSave").PerformClick();
            }
            Assert.Equal(new[] { "Are you sure?", "The program restarts now" }, Answered);
            // The saved picture path gets the subpath appended: Root + "Other" with "12/" gives
            // Root + "Other/12/".
            Assert.Equal(Root + "Other/12/", Shared.ConfigPicturesPath("12/"));
            Assert.Equal(120, Shared.ConfigThumbPixels);
            // A value not touched in the dialog keeps 30, and the language stays "en" because none
            // was selected.
            Assert.Equal(30, Shared.MaxBeforeLoad);
            Assert.Equal("en", Shared.ConfigLanguage);
        }

        [Fact]
        public void ConfigurationDialogCancelClosesAfterYes()
        {
            using (FormMaintainConfiguration dialog = new FormMaintainConfiguration())
            {
                dialog.Show();
                // The first Cancel is answered No and leaves the dialog open; the second is
                // answered Yes, which closes and disposes it.
                Answer("No", "Yes");
                Find<Button>(dialog, "buttonCancel").PerformClick();
                Assert.True(dialog.Visible);
                Find<Button>(dialog, "buttonCancel").PerformClick();
                Assert.True(dialog.IsDisposed);
            }
        }

        [Fact]
        public void RulesDialogShowsAndSavesTheRules()
        {
            // Dates are read and written the same way under a culture with another calendar.
            UseCulture("th-TH");
            using (FormMaintainRules dialog = new FormMaintainRules())
            {
                dialog.Show();
                Assert.Equal("1", Find<TextBox>(dialog, "textBoxMinPics").Text);
                // The stored start is read as a Gregorian value even though the culture's calendar
                // counts years differently.
                Assert.Equal(new DateTime(2026, 6, 6, 10, 0, 0), Find<DateTimePicker>(dialog, "dateTimePickerStart").Value);
                Assert.True(Find<CheckBox>(dialog, "checkBoxSort").Checked);
                Find<CheckBox>(dialog, "checkBoxSort").Checked = false;
                Find<TextBox>(dialog, "textBoxMinPics").Text = "2";
                Find<DateTimePicker>(dialog, "dateTimePickerEnd").Value = new DateTime(2026, 6, 7, 8, 0, 0);
                Answer("Yes");
                Find<Button>(dialog, "buttonSave").PerformClick();
            }
            // One save records two prompts.
            Assert.Equal(2, Answered.Count);
            // Read as the restarted program reads it.
            typeof(Rule).TypeInitializer.Invoke(null, null);
            // The changed sort, minimum and end values come back as saved, while the thumbnail
            // flag and the maximum of 24 keep their stored values.
            Assert.False(Rule.sortByDateTime);
            Assert.True(Rule.createThumbs);
            Assert.Equal(2, Rule.minPictures);
            Assert.Equal(24, Rule.maxPictures);
            Assert.Equal(new DateTime(2026, 6, 7, 8, 0, 0), Rule.endDateTime);
        }

        [Fact]
        public void RulesDialogRefusesWrongInputAndWritesNothing()
        {
            // A snapshot of the file is taken so any write by a refused save would show as a byte
            // difference.
            byte[] rules = File.ReadAllBytes(ConfigFiles + "rules.xml");
            using (FormMaintainRules dialog = new FormMaintainRules())
            {
                dialog.Show();
                DateTimePicker start = Find<DateTimePicker>(dialog, "dateTimePickerStart");
                // A start one minute after the end is refused, giving the first "Wrong input".
                start.Value = Rule.endDateTime.AddMinutes(1);
                Find<Button>(dialog, "buttonSave").PerformClick();
                start.Value = Rule.startDateTime;
                // Each pair is refused in turn: a non-numeric minimum, a minimum of zero, and a
                // minimum of 5 above a maximum of 4, so together with the date there are four
                // refusals.
                foreach (string[] minMax in new[] { new[] { "abc", "24" }, new[] { "0", "24" }, new[] { "5", "4" } })
                {
                    Find<TextBox>(dialog, "textBoxMinPics").Text = minMax[0];
                    Find<TextBox>(dialog, "textBoxMaxPics").Text = minMax[1];
                    Find<Button>(dialog, "buttonSave").PerformClick();
                }
            }
            Assert.Equal(new[] { "Wrong input", "Wrong input", "Wrong input", "Wrong input" }, Answered);
            Assert.Equal(rules, File.ReadAllBytes(ConfigFiles + "rules.xml"));
        }

        [Fact]
        public void AMissingTermShowsTranslationError()
        {
            // An unknown key gives "Translation error for " followed by the key, instead of
            // throwing.
            Assert.Equal("Translation error for No.Such.Term", Shared.Translate("No.Such.Term"));
            Assert.Equal("Start", Shared.Translate("MainWindow.Start"));
        }

        [Fact]
        public void AFailureIsAppendedToTheErrorFile()
        {
            const string errorFile = "photomarathon_errorfile.txt";
            WriteSettings(thumbSize: "abc");
            // The current length marks where this test's entry starts, since the file may already
            // hold earlier entries.
            long before = File.Exists(errorFile) ? new FileInfo(errorFile).Length : 0;
            // The non-numeric thumb size makes the property throw FormatException, and the
            // exception name is then found in the appended text.
            Assert.Throws<FormatException>(() => Shared.ConfigThumbPixels);
            Assert.Contains("FormatException", File.ReadAllText(errorFile).Substring((int)before));
        }

        [Fact]
        public void MissingSettingsFallBackToTheirDefaults()
        {
            // The file holds only the language, so the other settings fall back: 30 pictures
            // before asking, split and ask on, and the rename pattern "$P(3)_$S(3)".
            File.WriteAllText(ConfigFiles + "photomarathon.xml", "<photomarathon><language>en</language></photomarathon>");
            Assert.Equal(30, Shared.MaxBeforeLoad);
            Assert.True(Shared.Split);
            Assert.True(Shared.Ask);
            Assert.Equal("$P(3)_$S(3)", Shared.RenameTo);
        }
    }
}
