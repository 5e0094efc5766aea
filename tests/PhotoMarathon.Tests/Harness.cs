using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhotoMarathon.Tests
{
    /// <summary>
    /// Each test gets its own pictures and galleries folders; the program's ConfigFiles are put
    /// back and the rules re-read afterwards.
    /// </summary>
    public abstract class Harness : IDisposable
    {
        protected static readonly string ConfigFiles = Shared.ConfigApplicationPath + "ConfigFiles/";
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "pm-" + Guid.NewGuid().ToString("N")) + "/";
        protected string Pictures { get { return Root + "Pictures/"; } }
        protected string Galleries { get { return Root + "Galleries/"; } }

        /// <summary>Captions of the message boxes answered so far.</summary>
        protected readonly List<string> Answered = new List<string>();
        private readonly Queue<string> answers = new Queue<string>();
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly Dictionary<string, byte[]> saved;
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        protected Harness()
        {
            saved = Directory.GetFiles(ConfigFiles).ToDictionary(f => f, File.ReadAllBytes);
            Directory.CreateDirectory(Root);
            WriteSettings();
            // A message box is answered with the next queued button text, or closed when none
            // is left (an OK-only box closed this way returns Cancel, so no restart follows).
            Form last = null;
            answerer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null || box == last)
                    return;
                last = box;
                Answered.Add(box.Text);
                string answer = answers.Count > 0 ? answers.Dequeue() : "";
                Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
                if (button != null)
                    button.PerformClick();
                else
                    box.Close();
            };
            answerer.Start();
        }

        public void Dispose()
        {
            answerer.Dispose();
            CultureInfo.CurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = null;
            foreach (var file in saved)
                File.WriteAllBytes(file.Key, file.Value);
            typeof(Rule).TypeInitializer.Invoke(null, null);
            Directory.Delete(Root, true);
        }

        /// <summary>Runs the rest of the test, and the threads it starts, under the named culture.</summary>
        protected static void UseCulture(string name)
        {
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(name);
        }

        protected void Answer(params string[] buttons)
        {
            foreach (string button in buttons)
                answers.Enqueue(button);
        }

        protected void WriteSettings(string split = "False", string ask = "False", string maxBeforeLoad = "30", string thumbSize = "200", string renameTo = "$P(3)_$S(3)")
        {
            File.WriteAllText(ConfigFiles + "photomarathon.xml", string.Format(
                "<photomarathon><language>en</language><maxbeforeload>{0}</maxbeforeload><renameto>{1}</renameto>" +
                "<picturespath>{2}</picturespath><split>{3}</split><ask>{4}</ask><galleriespath>{5}</galleriespath>" +
                "<thumbsize>{6}</thumbsize></photomarathon>", maxBeforeLoad, renameTo, Pictures, split, ask, Galleries, thumbSize));
        }

        /// <summary>A card holding the named pictures of Card/ as a.jpg, b.jpg, ... in that order.</summary>
        protected string Card(params int[] pictures)
        {
            string card = Root + "card" + Guid.NewGuid().ToString("N") + "/";
            Directory.CreateDirectory(card);
            for (int i = 0; i < pictures.Length; i++)
                File.Copy(Fixture(pictures[i]), card + (char)('a' + i) + ".jpg");
            return card;
        }

        protected static string Fixture(int picture)
        {
            return Shared.ConfigApplicationPath + "Card/" + picture + ".jpg";
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Keeps the window's messages flowing until the condition holds.</summary>
        protected static void Wait(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Opens the main window as the program does, enters the card and the number and presses
        /// Start; returns once the card is loaded, or at once when nothing is loaded.
        /// </summary>
        protected MainWindow LoadCard(string card, string number, MainWindow window = null)
        {
            if (window == null)
            {
                window = new MainWindow();
                window.Show();
            }
            Find<ComboBox>(window, "comboBoxDrive").Text = card;
            Find<TextBox>(window, "textBoxParticipant").Text = number;
            Find<Button>(window, "buttonStart").PerformClick();
            Wait(() => Find<TextBox>(window, "textBoxParticipant").Enabled && Find<Label>(window, "labelLoading").Text.EndsWith(" 0"));
            return window;
        }
    }
}
