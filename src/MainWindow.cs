/*
 * Lets an operator pick a card, enter a participant number and start a load on a new thread for
 * each press. The constructor wires the public delegates to control-changing methods, the Load
 * handler prepares PhotoMarathon and the card list, and buttonStart_Click checks the input before
 * starting a thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PhotoMarathon
{
    /// <summary>
    /// The operator's window: a card, a participant number and Start load one participant on a
    /// background thread, which reports back through the delegates below.
    /// </summary>
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Each delegate changes one control; WinForms controls may only be touched from the thread
        /// that created them, so loading threads must run these on the window's thread.
        /// </summary>
        public Action<string, Color> m_DelegateAdd2TextBox;
        public Action<bool> m_DelegateChgStartBut;
        public Action<bool> m_DelegateChgPartTextbox;
        public Action<bool> m_DelegateChgDateTime;
        public Action<int> m_DelegateChgLoading;
        public Action m_DelegateResetParticipant;

        private PhotoMarathon photoMarathon;
        private int loading;

        public MainWindow()
        {
            InitializeComponent();
            m_DelegateAdd2TextBox = Add2TextBox;
            m_DelegateChgStartBut = status => buttonStart.Enabled = status;
            m_DelegateChgPartTextbox = status => textBoxParticipant.Enabled = status;
            m_DelegateChgDateTime = status => dateTimePicker.Enabled = status;
            m_DelegateChgLoading = ChgLoading;
            m_DelegateResetParticipant = ResetParticipant;
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            PhotoMarathon.mw = this;
            // Creates the picture and gallery folders.
            photoMarathon = new PhotoMarathon();
            TranslateControls();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // Only removable drives are listed, but the combo box also accepts typed text, and
                // Start reads that text, so any folder can be used.
                if (drive.DriveType == DriveType.Removable)
                    comboBoxDrive.Items.Add(drive.Name);
            }
            // These only matter when Split is on, which is also the only case in which SplitDir is
            // set.
            radioButton12.Visible = Shared.Split;
            radioButton24.Visible = Shared.Split;
            ChgLoading(0);
        }

        private void TranslateControls()
        {
            this.Text = Shared.Translate("MainWindow.Header");
            this.toolStripMenuItemConfiguration.Text = Shared.Translate("Configuration.Header");
            this.toolStripMenuItemRules.Text = Shared.Translate("RulesConfiguration.Header");
            this.labelDrive.Text = Shared.Translate("MainWindow.Card");
            this.labelParticipant.Text = Shared.Translate("MainWindow.ParticipantNumber");
            this.labelDateTime.Text = Shared.Translate("MainWindow.DateTime");
            this.radioButton12.Text = Shared.Translate("MainWindow.Split12");
            this.radioButton24.Text = Shared.Translate("MainWindow.Split24");
            this.buttonStart.Text = Shared.Translate("MainWindow.Start");
        }

        private void Add2TextBox(string text, Color color)
        {
            // Putting the caret at the end first makes SelectionColor apply to the appended line
            // rather than to earlier text.
            richTextBoxStatus.SelectionStart = richTextBoxStatus.TextLength;
            richTextBoxStatus.SelectionColor = color;
            richTextBoxStatus.AppendText(text + Environment.NewLine);
        }

        private void ChgLoading(int more)
        {
            // more may be negative: ChgLoading(1) followed by ChgLoading(-1) shows the count back
            // at 0.
            loading += more;
            labelLoading.Text = Shared.Translate("MainWindow.Loading") + loading;
        }

        private void ResetParticipant()
        {
            textBoxParticipant.Text = string.Empty;
            textBoxParticipant.Focus();
        }

        /// <summary>
        /// Checks the number, the participant and the picture count, then loads the card on a
        /// background thread; any refusal loads nothing.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            Shared.SelectedDrive = comboBoxDrive.Text;
            long participantNumber;
            // Empty text, letters or a value past the long range refuse the load; the raw text is
            // kept for display, so 007 stays 007.
            if (!long.TryParse(textBoxParticipant.Text, out participantNumber))
            {
                MessageBox.Show(Shared.Translate("MainWindow.NotANumber"), this.Text, MessageBoxButtons.OK);
                return;
            }

            string participant = textBoxParticipant.Text;
            if (Rule.ValidateParticipantXML)
            {
                string participantName = Shared.FindParticipantXML(textBoxParticipant.Text);
                // An empty name refuses the load; otherwise the name is appended to the number and
                // logged.
                if (participantName == string.Empty)
                {
                    MessageBox.Show(Shared.Translate("MainWindow.UnknownParticipant"), this.Text, MessageBoxButtons.OK);
                    return;
                }
                participant += " - " + participantName;
                Add2TextBox(Shared.Translate("MainWindow.ParticipantNumber") + participant, Color.Blue);
            }

            long numberOfFiles = Shared.GetNumberofFiles(Shared.SelectedDrive);
            // Asks when Ask is set or the card holds more than MaxBeforeLoad files: with a limit
            // of 30, 31 files ask and 30 do not. Answering No loads nothing.
            if ((Shared.Ask || numberOfFiles > Shared.MaxBeforeLoad) &&
                MessageBox.Show(string.Format(Shared.Translate("MainWindow.AskLoad"), participant, numberOfFiles), Shared.Translate("General.Sure"), MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            if (Shared.Split)
                photoMarathon.SplitDir = radioButton12.Checked ? "12/" : "24/";
            textBoxParticipant.Enabled = false;
            // Read here on the UI thread, since the new thread must not touch the picker.
            DateTime actualDateTime = dateTimePicker.Value;
            // A failed load is shown in red instead of ending the program from this thread.
            new Thread(() =>
            {
                // This is a foreground thread, so the process keeps running until the load ends
                // even if the window closes.
                try { new Participant(participantNumber, actualDateTime, photoMarathon); }
                catch (Exception ex) { PhotoMarathon.WriteStatus(Shared.Translate("MainWindow.ParticipantNumber") + participantNumber + " - " + ex.Message, Color.Red); }
            }).Start();
        }

        private void toolStripMenuItemConfiguration_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so no load can be started from this window while it is open.
            new FormMaintainConfiguration().ShowDialog();
        }

        private void toolStripMenuItemRules_Click(object sender, EventArgs e)
        {
            new FormMaintainRules().ShowDialog();
        }
    }
}
