/*
 * Exercises the main window end to end: each test writes settings, loads a card of pictures for a
 * participant number through LoadCard, then checks the folders, status text and prompts. Answer
 * queues replies to prompts and Answered records the prompts shown, so its count tells how many
 * questions the window raised. Several tests reuse one window for more than one card to show it is
 * ready again after each load, whether that load succeeded, failed or was declined.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PhotoMarathon.Tests
{
    public class MainWindowTests : Harness
    {
        [Fact]
        public void StartOpensTheTranslatedWindowAndMakesTheFolders()
        {
            // With split on, both the picture and gallery roots get 12 and 24 subfolders, and the
            // 24 choice is offered in the window.
            WriteSettings(split: "True");
            using (MainWindow window = new MainWindow())
            {
                window.Show();
                // Gathers the texts of top-level controls and menu items so that any term missing
                // from the translation would appear as a "Translation error" text.
                var texts = window.Controls.Cast<Control>().Select(c => c.Text)
                    .Concat(Find<MenuStrip>(window, "menuStrip").Items.Cast<ToolStripItem>().Select(i => i.Text)).ToList();
                Assert.Contains("Start", texts);
                Assert.DoesNotContain(texts, t => t.Contains("Translation error"));
                Assert.True(Find<RadioButton>(window, "radioButton24").Visible);
            }
            foreach (string folder in new[] { Pictures + "12", Pictures + "24", Galleries + "12", Galleries + "24" })
                Assert.True(Directory.Exists(folder), folder);
        }

        [Fact]
        public void StartCopiesTheCardIntoTheParticipantFolder()
        {
            WriteSettings(split: "True");
            MainWindow window = new MainWindow();
            window.Show();
            Find<RadioButton>(window, "radioButton24").Checked = true;
            Label loading = Find<Label>(window, "labelLoading");
            var counts = new List<string>();
            // Recording every change of the label proves the counter rises to 1 and falls back to
            // 0 for each card.
            loading.TextChanged += (sender, e) => counts.Add(loading.Text);
            using (LoadCard(Card(1, 2, 3), "7", window))
            {
                Assert.Equal(new[] { "Cards loading: 1", "Cards loading: 0" }, counts);
                // With split on and 24 chosen, participant 7 goes to 24/0007, the number padded to
                // four digits.
                Assert.Equal(3, Directory.GetFiles(Pictures + "24/0007", "*.jpg").Length);
                Assert.Contains("Participant 7 - all pictures loaded", Find<RichTextBox>(window, "richTextBoxStatus").Text);
                Assert.Equal("", Find<TextBox>(window, "textBoxParticipant").Text);
                // A normal load raises no prompt at all.
                Assert.Empty(Answered);

                // The same card again cannot be renamed over the first one: the failure is shown
                // and the window is ready for the next card.
                LoadCard(Card(1, 2, 3), "7", window);
                Assert.Equal(new[] { "Cards loading: 1", "Cards loading: 0", "Cards loading: 1", "Cards loading: 0" }, counts);
                Assert.True(Find<Button>(window, "buttonStart").Enabled);
                // The failure is shown as red status text.
                Wait(() => Find<RichTextBox>(window, "richTextBoxStatus").SelectionColor == Color.Red);
            }
        }

        [Fact]
        public void StartRefusesAWrongOrUnknownNumber()
        {
            // With participant validation on, "seven" is not a number and 9 is not a known
            // participant, so each raises one prompt and loads nothing.
            Rule.ValidateParticipantXML = true;
            string card = Card(1);
            using (MainWindow window = LoadCard(card, "seven"))
            {
                LoadCard(card, "9", window);
                Assert.Equal(2, Answered.Count);
                Assert.False(Directory.Exists(Pictures + "0009"));

                LoadCard(card, "7", window);
                Assert.Contains("Participant 7 - Anna Hansen", Find<RichTextBox>(window, "richTextBoxStatus").Text);
                // The name follows the default rename pattern "$P(3)_$S(3)": participant 7 becomes
                // 007 and the first picture 001. Without split there is no 12 or 24 level.
                Assert.True(File.Exists(Pictures + "0007/007_001.jpg"));
                // The valid number adds no prompt, so the count stays at the two refusals.
                Assert.Equal(2, Answered.Count);
            }
        }

        [Fact]
        public void StartAsksBeforeLoadingAndNoLoadsNothing()
        {
            WriteSettings(ask: "True");
            // The single ask prompt is answered No, so no participant folder is created.
            Answer("No");
            using (MainWindow window = LoadCard(Card(1, 2, 3), "7"))
            {
                Assert.Single(Answered);
                Assert.False(Directory.Exists(Pictures + "0007"));

                // With ask off, a card holding more than maxbeforeload pictures is asked about.
                WriteSettings(maxBeforeLoad: "2");
                Answer("Yes");
                LoadCard(Card(1, 2, 3), "8", window);
                // Two prompts: the earlier No plus this one, raised because 3 pictures exceed the
                // limit of 2.
                Assert.Equal(2, Answered.Count);
                Assert.Equal(3, Directory.GetFiles(Pictures + "0008", "*.jpg").Length);
            }
        }
    }
}
