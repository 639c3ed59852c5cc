/*
 * Rebuilds the main form's document list view from frmMain.Instance.Documents, one row per item
 * holding the file name and its folder. BeginUpdate and EndUpdate stop the control from redrawing
 * as each row is added.
 */
using System.IO;
using System.Windows.Forms;
using ConvertWordToEXE4dots;
using com._belbenex.convertimage.entities;

namespace com._belbenex.convertimage.helpers
{
    public static class ImagesViewHelper
    {
        public static void GeneratePreviewItems()
        {
            ListView lv = frmMain.Instance.lvDocuments;
            lv.BeginUpdate();
            lv.Items.Clear();
            foreach (DocumentItem item in frmMain.Instance.Documents)
                lv.Items.Add(new ListViewItem(new string[] { Path.GetFileName(item.FilePath), Path.GetDirectoryName(item.FilePath) }));
            lv.EndUpdate();
        }
    }
}
