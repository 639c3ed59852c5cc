/*
 * Tells whether a path names a Word or RTF document by matching its lower-cased extension against
 * a fixed list. A path without an extension gives false.
 */
using System;
using System.IO;

namespace com._belbenex.msofficehelpers
{
    public static class OfficeFileExtensions
    {
        private static readonly string[] WordExtensions = { ".doc", ".docx", ".docm", ".dot", ".dotx", ".dotm", ".rtf" };

        public static bool IsWordDocument(string filepath)
        {
            return Array.IndexOf(WordExtensions, Path.GetExtension(filepath).ToLowerInvariant()) >= 0;
        }
    }
}
