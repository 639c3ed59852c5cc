/*
 * Asks for a licence key and checks it with the server at Module.ServerURL, sending it URL-encoded
 * as the key query value of activate. A blank key, a network error or any answer other than yes
 * leaves the dialog open with a message. On success the key goes into frmAbout.LDT and the dialog
 * closes with OK.
 */
using System;
using System.Net;
using System.Web;
using System.Windows.Forms;
using com._belbenex;

namespace ConvertWordToEXE4dots
{
    /// <summary>Enter License Key: the key is sent to the licence server, and only its "yes" licenses.</summary>
    public class frmAdeia : CustomForm
    {
        private TextBox txtKey = new TextBox { Left = 12, Top = 12, Width = 296 };

        public frmAdeia()
        {
            Text = "Enter License Key";
            ClientSize = new System.Drawing.Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Button btnOK = new Button { Text = "OK", Left = 152, Top = 44 };
            Button btnCancel = new Button { Text = "Cancel", Left = 233, Top = 44, DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { txtKey, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming means spaces around a pasted key are neither sent nor stored.
            string key = txtKey.Text.Trim();
            if (key == string.Empty)
                Module.ShowMessage("Please enter the License Key !");
            else if (!Activate(key))
                Module.ShowMessage("The License Key could not be activated !");
            else
            {
                frmAbout.LDT = key;
                // Setting DialogResult closes the modal dialog; btnOK has no DialogResult of its
                // own, so the failure paths keep the dialog open.
                DialogResult = DialogResult.OK;
            }
        }

        public static bool Activate(string key)
        {
            try
            {
                using (WebClient client = new WebClient())
                    return client.DownloadString(Module.ServerURL + "activate?key=" + HttpUtility.UrlEncode(key)).Trim() == "yes";
            }
            catch (WebException)
            {
                // Only a WebException turns into false; any other exception from the call passes
                // up to the caller.
                return false;
            }
        }
    }
}
