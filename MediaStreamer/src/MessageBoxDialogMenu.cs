/*
 * Shows a modeless alert with one OK button. ShowDialogMessage sets the text and the exit flag,
 * resets Xclicked and shows the form on its own thread. OK then hides the form, sets Xclicked, and
 * ends the process if the flag was set.
 */
using System;
using System.Windows.Forms;

namespace MediaStreamer
{
    public partial class MessageBoxDialogMenu : Form
    {
        public MessageBoxDialogMenu()
        {
            this.InitializeComponent();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.Hide();
            this.Xclicked=true;
            // Alert holds the Exicute argument of the latest ShowDialogMessage call; when true, OK
            // ends the process with exit code 0.
            if(Alert)
            {
                Environment.Exit(0);
            }
        }
        public bool Xclicked = false;
        private delegate void SetMessage(String MessageText);

        private void SETMESSAGESAFECALL(String MessageText)
        {
            try
            {
                if (this.Message.InvokeRequired)
                {
                    // Called from another thread, the same method is re-run on the label's thread,
                    // where it takes the else branch.
                    SetMessage dC = new SetMessage(SETMESSAGESAFECALL);
                    this.Invoke(dC, new object[] { MessageText });
                }
                else
                {
                    this.Message.Text =  MessageText;
                }
            }
            catch (Exception)
            {
            }
        }
        private bool Alert = false;
        public bool ShowDialogMessage(String StringMessage, bool Exicute)
        {
            SETMESSAGESAFECALL(StringMessage);
            Alert = Exicute;
            this.Xclicked = false;
            // Modeless: this returns before the user clicks, so read Xclicked to learn of the
            // click. Shown on the dialog's own thread, as the message is.
            this.Invoke(new MethodInvoker(this.Show));
            // The result is always true, whatever the user later does.
            return true;
        }
    }
}
