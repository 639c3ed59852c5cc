/*
 * Holds the program-wide names, links and paths as static fields, plus two message box helpers.
 * Both helpers run their text through TranslateHelper, so callers pass English text.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using com._belbenex;

namespace ConvertWordToEXE4dots
{
    public static class Module
    {
        public static string ApplicationTitle = "Convert Word to EXE";
        public static string ShortApplicationTitle = "ConvertWordToEXE";
        public static string BuyURL = "http://www.vendor-site.example/buy.php";
        public static string HelpURL = "http://www.vendor-site.example/help.php";
        // The update and licence server; App.config's ServerURL can point it elsewhere.
        public static string ServerURL = ConfigurationManager.AppSettings["ServerURL"] ?? "http://www.vendor-site.example/";
        /// <summary>
        /// BaseDirectory is the executable's folder, so VideoOptionsFile and the Languages folder
        /// read by frmLanguage resolve there rather than in the working directory.
        /// </summary>
        public static string AppFolder = AppDomain.CurrentDomain.BaseDirectory;
        public static string VideoOptionsFile = Path.Combine(AppFolder, "VideoOptions.xml");
        public static bool IsWindows64Bit = Environment.Is64BitOperatingSystem;
        /// <summary>
        /// Program.Main sets this to the command-line arguments before the main form is created.
        /// </summary>
        public static string[] args;

        public static void ShowMessage(string text)
        {
            // Only the message text is translated; the caption is used as given.
            MessageBox.Show(TranslateHelper.Translate(text), ApplicationTitle);
        }

        public static DialogResult ShowQuestionDialog(string text, string caption)
        {
            return MessageBox.Show(TranslateHelper.Translate(text), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
