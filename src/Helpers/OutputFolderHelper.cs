using ConvertWordToEXE4dots;
using ConvertWordToEXE4dots.Properties;
using com._belbenex.convertimage.helpers;

namespace com._belbenex.convertimageex.helpers
{
    public static class OutputFolderHelper
    {
        // The saved output folders follow the separator line of cmbOutputDir.
        public static void LoadOutputFolders()
        {
            foreach (string folder in RecentFilesHelper.Split(Settings.Default.OutputFolders))
                frmMain.Instance.cmbOutputDir.Items.Add(folder);
        }
    }
}
