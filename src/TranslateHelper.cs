/*
 * Looks up a text's translation in a shared dictionary filled by frmLanguage.SetLanguage. Null, or
 * a text with no entry, comes back unchanged, so English works without a file.
 */
using System.Collections.Generic;

namespace com._belbenex
{
    public static class TranslateHelper
    {
        // The chosen language's translations, loaded by frmLanguage.SetLanguage.
        public static Dictionary<string, string> Translations = new Dictionary<string, string>();

        public static string Translate(string text)
        {
            string translated;
            return text != null && Translations.TryGetValue(text, out translated) ? translated : text;
        }
    }
}
