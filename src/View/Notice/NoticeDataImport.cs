/*
 * Form for importing a file chosen by the user. It reports the import's progress and messages and
 * can export the message log to a text file. The import itself runs outside this form: a click on
 * Import passes FilePath to the StartImport delegate. Progress and messages come back through
 * public methods that use Invoke, so a non-UI thread can call them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElbeRel.View.Notice
{
    public partial class NoticeDataImport : Form, IView
    {
        /// <summary>
        /// Assigned by the code that owns the import. While it is null, the Import button does
        /// nothing.
        /// </summary>
        public Action<string> StartImport;
        private string _filePath;


        public NoticeDataImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter also copies the path into tbFile. Text typed straight into tbFile does not
        /// change the value passed to StartImport.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }

            set
            {
                _filePath = value;
                tbFile.Text = value;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (StartImport != null)
                StartImport(FilePath);
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            if (ofdExcelF.ShowDialog() == DialogResult.OK)
            {
                FilePath = ofdExcelF.FileName;
            }
        }

        public void AppendMessage(string msg, bool newLine)
        {
            // Invoke runs the append on the form's UI thread and waits until it finishes.
            this.Invoke(new Action(() => AppendMessageInvoke(msg, newLine)));
        }

        public void AppendMessage(string msg, bool newLine, Color col)
        {
            this.Invoke(new Action(() => AppendMessageInvoke(msg, newLine, col)));
        }

        private void AppendMessageInvoke(string msg, bool newLine)
        {
            // Resets the colour to black so plain messages do not take on the colour of an earlier
            // coloured one.
            rtbMessage.SelectionColor = Color.Black;
            if (newLine)
            {
                rtbMessage.AppendText("\n");
                rtbMessage.AppendText(msg);
            }
            else
            {
                rtbMessage.AppendText(msg);
            }
            rtbMessage.ScrollToCaret();
        }
        private void AppendMessageInvoke(string msg, bool newLine,Color textcolor)
        {
            // Places a zero-length selection at the end, so setting SelectedText inserts the text
            // there in the colour that was just set.
            rtbMessage.Select(rtbMessage.TextLength, 0);
            if (newLine)
            {
                rtbMessage.AppendText("\n");
                rtbMessage.SelectionColor = textcolor;
                rtbMessage.SelectedText = msg;
            }
            else
            {
                rtbMessage.SelectionColor = textcolor;
                rtbMessage.SelectedText = msg;
            }
            rtbMessage.ScrollToCaret();
        }

        /// <summary>
        /// Marshalled to the UI thread through Invoke, like AppendMessage.
        /// </summary>
        public void ReportProgress(int val)
        {
            this.Invoke(new Action(() => ReportProgressAction(val)));
        }

        /// <summary>
        /// Values below 100 are shown as they are. Values above 100 wrap modulo 100, so 250 shows
        /// 50. Exactly 100 fills the bar.
        /// </summary>
        private void ReportProgressAction(int val)
        {
            if (val < 100)
            {
                progressBar.Value = val;
                return;
            }

            if (val > 100)
            {
                progressBar.Value = val % 100;
                return;
            }

            if (val > 1000)
            {
                progressBar.Value = val % 1000;
                return;
            }

            if (val % val == 0)
            {
                progressBar.Value = 100;
            }

        }
        private void btnSaveResults_Click(object sender, EventArgs e)
        {
            if (saveLogFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Saves the log as plain Unicode text, so message colours are lost. A failed
                    // write shows a message box and is not logged.
                    rtbMessage.SaveFile(saveLogFileDlg.FileName, RichTextBoxStreamType.UnicodePlainText);
                }
                catch (Exception)
                {
                    MessageBox.Show("Wystąpił błąd podczas zapisu do pliku!", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Turns the Export Log button on or off. The button starts disabled.
        /// </summary>
        internal void SaveResults(bool val)
        {
            btnSaveResults.Enabled = val;
        }

        /// <summary>
        /// Shows the time elapsed since _startTime in lbImportTime.
        /// </summary>
        private void timerImport_Tick(object sender, EventArgs e)
        {
            lbImportTime.Invoke(new Action(() =>
                                               {
                                                   _spanTime = DateTime.Now - _startTime;

                                               }));

            lbImportTime.Invoke(new Action(() => lbImportTime.Text = _spanTime.ToString()));
        }




        private DateTime _startTime;
        private TimeSpan _spanTime;
        #region Implementation of IView

        public void SaveGUIProperties()
        {
        }

        #endregion
    }


}
