/*
 * Builds a fixed About dialog in code showing the application title, this assembly's version and
 * whether a licence is held. The licence state is judged only by LDT being non-empty, and frmAdeia
 * sets LDT after a successful activation.
 */
using System.Reflection;
using System.Windows.Forms;
using com._belbenex;

namespace ConvertWordToEXE4dots
{
    public class frmAbout : CustomForm
    {
        // The licence data; empty while the program is unlicensed.
        public static string LDT = string.Empty;

        public frmAbout()
        {
            Text = "About";
            ClientSize = new System.Drawing.Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Label lblInfo = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            lblInfo.Text = Module.ApplicationTitle + "\nVersion " + Assembly.GetExecutingAssembly().GetName().Version
                + "\nLicence: " + (LDT == string.Empty ? "unlicensed" : "licensed");
            Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(lblInfo);
            Controls.Add(btnOK);
            // AcceptButton lets Enter press OK, and the button's DialogResult of OK closes the
            // dialog when it is shown with ShowDialog.
            AcceptButton = btnOK;
        }
    }
}
