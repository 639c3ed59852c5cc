/*
 * Keeps the recent files, folders and import lists as settings strings and mirrors each into its
 * submenu on the main form. Each menu item calls back into the form to open its path. AddRecent
 * moves a path to the front of one list, caps that list at 10 and then refreshes all three menus,
 * whichever list changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ConvertWordToEXE4dots;
using ConvertWordToEXE4dots.Properties;

namespace com._belbenex.convertimage.helpers
{
    /// <summary>The recent lists: settings holding paths joined by "|||", newest first.</summary>
    public static class RecentFilesHelper
    {
        public static void FillMenuRecentFile()
        {
            Fill(frmMain.Instance.recentFilesToolStripMenuItem, Settings.Default.RecentFiles, path => frmMain.Instance.AddFile(path));
        }

        public static void FillMenuRecentFolder()
        {
            Fill(frmMain.Instance.recentFoldersToolStripMenuItem, Settings.Default.RecentFolders, path => frmMain.Instance.AddFolder(path));
        }

        public static void FillMenuRecentImportList()
        {
            Fill(frmMain.Instance.recentImportListsToolStripMenuItem, Settings.Default.RecentImportLists, frmMain.Instance.ImportList);
        }

        public static List<string> Split(string list)
        {
            // RemoveEmptyEntries turns an empty setting into an empty list rather than a list with
            // one blank entry.
            return new List<string>(list.Split(new string[] { "|||" }, StringSplitOptions.RemoveEmptyEntries));
        }

        // Puts the path first in the named setting's list, keeping at most 10, and fills the menus again.
        public static void AddRecent(string setting, string path)
        {
            path = Path.GetFullPath(path);
            // The setting must name a string setting such as RecentFiles, because the value is
            // cast to string.
            List<string> paths = Split((string)Settings.Default[setting]);
            // Remove drops an earlier copy so the path appears once. The comparison is
            // case-sensitive, so the same path in a different case can appear twice.
            paths.Remove(path);
            paths.Insert(0, path);
            // Example: 10 saved paths plus a new one make 11, and the oldest is cut; a path
            // already in the list leaves the count unchanged.
            Settings.Default[setting] = string.Join("|||", paths.GetRange(0, Math.Min(10, paths.Count)));
            FillMenuRecentFile();
            FillMenuRecentFolder();
            FillMenuRecentImportList();
        }

        private static void Fill(ToolStripMenuItem menu, string list, Action<string> add)
        {
            menu.DropDownItems.Clear();
            // Each click handler captures its own path, because a foreach variable is new on each
            // pass.
            foreach (string path in Split(list))
                menu.DropDownItems.Add(path, null, delegate { add(path); });
        }
    }
}
