/*
 * Sets the UI culture and loads the translations for the language stored in Settings.Language.
 * LangCodes, LangDesc and LangImg run in parallel by index, so entry 1 of each is "de", "Deutsch"
 * and its image.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using ConvertWordToEXE4dots.Properties;
using com._belbenex;

namespace ConvertWordToEXE4dots
{
    public static class frmLanguage
    {
        public static List<string> LangCodes = new List<string> { "en", "de" };
        public static List<string> LangDesc = new List<string> { "English", "Deutsch" };
        // Blank placeholders for the flags.
        public static List<Image> LangImg = new List<Image> { new Bitmap(16, 16), new Bitmap(16, 16) };

        public static void SetLanguage()
        {
            string code = Settings.Default.Language;
            // An unknown code makes CultureInfo throw before the old translations are cleared.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(code);
            TranslateHelper.Translations.Clear();
            // Each line of Languages\<code>.txt holds an English text and its translation, split by a tab.
            string file = Path.Combine(Module.AppFolder, "Languages", code + ".txt");
            // With no file the dictionary stays empty, so every text shows untranslated.
            if (!File.Exists(file))
                return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] pair = line.Split('\t');
                // Lines with no tab or with more than one tab are skipped, and a repeated English
                // text keeps its last translation.
                if (pair.Length == 2)
                    TranslateHelper.Translations[pair[0]] = pair[1];
            }
        }
    }
}
