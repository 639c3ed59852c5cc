/*
 * Compares the version.txt on the server with this assembly's version and, when the server's is
 * newer, offers to open the download page. GetNewerVersion does the fetch and the comparison.
 * CheckVersion adds the messages; when silent, it says nothing on failure or when the program is
 * up to date. InitializeCheckVersionWeek runs a silent check at most once per 7 days. It records
 * the time before checking, so a failing server is not tried again sooner.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using ConvertWordToEXE4dots;
using ConvertWordToEXE4dots.Properties;

namespace com._belbenex.convertwordex.helpers
{
    public static class UpdateHelper
    {
        private const string DownloadURL = "http://www.vendor-site.example/downloads/";

        // The server's latest version when it is newer than this program's, else null.
        // Throws when the server can't be reached.
        public static Version GetNewerVersion()
        {
            using (WebClient client = new WebClient())
            {
                // The text must be a version such as 1.2.3. Anything else makes the Version
                // constructor throw, and CheckVersion reports that the same way as a network
                // failure.
                Version latest = new Version(client.DownloadString(Module.ServerURL + "version.txt").Trim());
                // Example: server 2.1 against assembly 2.0.5 returns 2.1, because the minor part 1
                // beats 0; an equal version returns null.
                return latest > typeof(UpdateHelper).Assembly.GetName().Version ? latest : null;
            }
        }

        public static void CheckVersion(bool silent)
        {
            Version newer;
            try
            {
                newer = GetNewerVersion();
            }
            catch (Exception ex)
            {
                if (!silent)
                    Module.ShowMessage("Could not check for a new version: " + ex.Message);
                return;
            }
            if (newer != null)
            {
                if (Module.ShowQuestionDialog("Version " + newer + " is available. Would you like to download it ?", Module.ApplicationTitle) == DialogResult.Yes)
                    Process.Start(DownloadURL);
            }
            else if (!silent)
                Module.ShowMessage("You have the latest version of the application !");
        }

        // Checks silently once 7 days have passed since the last check.
        public static void InitializeCheckVersionWeek()
        {
            if (DateTime.Now - Settings.Default.LastCheckVersion < TimeSpan.FromDays(7))
                return;
            Settings.Default.LastCheckVersion = DateTime.Now;
            CheckVersion(true);
        }
    }
}
