/*
 * xUnit tests that drive the main window through its controls, menus and Settings.Default. The
 * constructor resets settings and makes a fresh temporary folder for every test, and MakeFile puts
 * empty documents there. Start copies the arguments into Module.args and then shows a new frmMain,
 * which is how a test feeds it a command line. Several tests close the window and call Start again
 * to check what persists across a restart. The update and licence tests point Module.ServerURL at
 * file URIs or at an unreachable port.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using ConvertWordToEXE4dots;
using ConvertWordToEXE4dots.Properties;
using com._belbenex.convertwordex.helpers;
using Xunit;

public class ProgramTests
{
    /// <summary>
    /// Builds an absolute file URI for a folder four levels above the test output, ending in a
    /// slash so that names can be appended directly.
    /// </summary>
    static readonly string Server = new Uri(Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/server/"))).AbsoluteUri;
    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from default settings and an
    /// empty folder of its own.
    /// </summary>
    public ProgramTests()
    {
        Settings.Default.Reset();
        Directory.CreateDirectory(dir);
    }

    // Starts the main window as Program.Main does, without asking about subfolders.
    static frmMain Start(params string[] args)
    {
        // Set before the window is created and shown, so the arguments are already in place when
        // the window first runs.
        Module.args = args;
        frmLanguage.SetLanguage();
        // An object initializer runs after the constructor, so SilentAdd affects only what happens
        // from Show onward.
        frmMain form = new frmMain { SilentAdd = true };
        form.Show();
        return form;
    }

    /// <summary>
    /// Names may contain subfolders, such as "folder/sub/d.rtf", and any missing folders are
    /// created. The tests depend only on the path and extension, so the files are left empty.
    /// </summary>
    string MakeFile(string name)
    {
        string path = Path.Combine(dir, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "");
        return path;
    }

    /// <summary>
    /// Looks only at the page's direct child controls. Single throws unless exactly one of them is
    /// checked, so this also asserts a single choice.
    /// </summary>
    static RadioButton Checked(TabPage page) { return page.Controls.OfType<RadioButton>().Single(rb => rb.Checked); }

    [Fact]
    public void Start_ShowsTrialTitleRestoredOptionsAndLastBounds()
    {
        // Saved before Start, so the window must read these values from the settings. Position 4
        // must select the watermark radio button tagged "4".
        Settings.Default.StayDuration = 9;
        Settings.Default.BackgroundColor = Color.Red;
        Settings.Default.WatermarkLogoPosition = 4;
        frmMain form = Start();
        Assert.Equal(Module.ApplicationTitle + " - TRIAL VERSION - UNLICENSED - PLEASE BUY !", form.Text);
        Assert.Equal("None - Use Arrows to Move", form.cmbImageTransition.Items[form.cmbImageTransition.Items.Count - 1]);
        Assert.Contains("150%", form.cmbVolume.Items.Cast<string>());
        Assert.Equal(9, form.nudStayDuration.Value);
        Assert.Equal(Color.Red.ToArgb(), form.btnBackgroundColor.BackColor.ToArgb());
        Assert.Equal("4", Checked(form.tabPageWatermark).Tag);
        form.SetBounds(30, 40, 640, 480);
        form.Close();
        form = Start();
        Assert.Equal(new Rectangle(30, 40, 640, 480), form.Bounds);
        form.Close();
    }

    [Fact]
    public void CommandLine_AddsEachWordDocumentOfFilesAndFoldersOnce()
    {
        string doc = MakeFile("a.docx");
        MakeFile("folder/b.DOC");
        MakeFile("folder/c.txt");
        MakeFile("folder/sub/d.rtf");
        // The document is passed twice and a missing file is included. The expected result is
        // a.docx once, b.DOC whatever its extension case, and d.rtf from the subfolder; c.txt and
        // the missing file are skipped.
        frmMain form = Start(doc, Path.Combine(dir, "folder"), doc, Path.Combine(dir, "missing.docx"));
        Assert.Equal(new[] { "a.docx", "b.DOC", "d.rtf" }, form.Documents.Select(d => Path.GetFileName(d.FilePath)).OrderBy(n => n));
        // Documents is filled at once, but list rows appear later, so messages are pumped up to
        // 200 times with a 10 ms sleep until the rows show.
        for (int i = 0; i < 200 && form.lvDocuments.Items.Count == 0; i++, System.Threading.Thread.Sleep(10))
            Application.DoEvents();
        Assert.Equal(3, form.lvDocuments.Items.Count);
        form.Close();
    }

    [Fact]
    public void RecentMenus_KeepTheTenNewestAfterRestartAndAddOnClick()
    {
        string[] docs = Enumerable.Range(0, 12).Select(i => MakeFile("f" + i + ".docx")).ToArray();
        string inSubfolder = MakeFile("folder/sub/e.docx");
        frmMain form = Start(docs.Concat(new[] { Path.Combine(dir, "folder") }).ToArray());
        form.Close();
        form = Start();
        ToolStripItemCollection files = form.recentFilesToolStripMenuItem.DropDownItems;
        Assert.Equal(10, files.Count);
        // Newest first and capped at ten, so docs[11] down to docs[2] remain, and the tenth entry
        // is docs[2].
        Assert.Equal(docs[11], files[0].Text);
        files[9].PerformClick();
        // The folder is the only recent folder. Clicking it re-adds e.docx from its subfolder.
        form.recentFoldersToolStripMenuItem.DropDownItems[0].PerformClick();
        Assert.Equal(new[] { docs[2], inSubfolder }, form.Documents.Select(d => d.FilePath));
        form.Close();
    }

    [Fact]
    public void ImportList_AddsTheListedFilesAndFoldersAndIsRemembered()
    {
        string list = Path.Combine(dir, "list.txt");
        // Lines are a document, a blank line, a space-padded folder and a missing file. Only the
        // document and b.doc are expected, so blanks are skipped, padding is trimmed and missing
        // paths are ignored.
        File.WriteAllLines(list, new[] { MakeFile("a.docx"), "", " " + Path.GetDirectoryName(MakeFile("folder/b.doc")) + " ", dir + "/missing.doc" });
        frmMain form = Start();
        form.ImportList(list);
        Assert.Equal(2, form.Documents.Count);
        form.recentImportListsToolStripMenuItem.DropDownItems[0].PerformClick();
        // Importing the same list again leaves the count at two, so duplicates are not added.
        Assert.Equal(2, form.Documents.Count);
        Assert.Equal(list, Settings.Default.RecentImportLists);
        form.Close();
    }

    [Fact]
    public void Options_ChangedInTheWindowAreShownAfterRestart()
    {
        frmMain form = Start();
        form.chkAllowCopyScreen.Checked = true;
        form.nudMaximumViewTimes.Value = 7;
        form.dpViewToDate.Checked = true;
        form.txtLogoText.Text = "Logo";
        form.btnLogoFontColor.BackColor = Color.Blue;
        // The preview label follows text and colour changes at once.
        Assert.Equal("Logo", form.lblLogoPreview.Text);
        Assert.Equal(Color.Blue, form.lblLogoPreview.ForeColor);
        form.tabPageLogo.Controls.OfType<RadioButton>().First(rb => (string)rb.Tag == "2").Checked = true;
        form.txtAskForPassword.Text = "secret";
        form.cmbOutputDir.Text = dir;
        form.Close();
        // Neither value reaches these properties in plain form, yet both reappear after the
        // restart, and an empty password is stored as empty.
        Assert.False(Settings.Default.AllowCopyScreen);
        Assert.NotEqual("secret", Settings.Default.AskForPasswordValue);
        form = Start();
        Assert.True(form.chkAllowCopyScreen.Checked && form.dpViewToDate.Checked);
        Assert.Equal(7, form.nudMaximumViewTimes.Value);
        Assert.Equal(Color.Blue.ToArgb(), form.btnLogoFontColor.BackColor.ToArgb());
        Assert.Equal("2", Checked(form.tabPageLogo).Tag);
        Assert.Equal("secret", form.txtAskForPassword.Text);
        Assert.Equal(dir, form.cmbOutputDir.Text);
        form.txtAskForPassword.Text = "";
        form.Close();
        Assert.Equal("", Settings.Default.AskForPasswordValue);
    }

    [Fact]
    public void FFMPEG_AutomaticChoiceStaysUntilAnItemIsClicked()
    {
        frmMain form = Start();
        // A reset leaves 0, with exactly one item checked. Clicking the 32-bit item stores 2.
        Assert.Equal(0, Settings.Default.FFMPEG64Bit);
        Assert.NotEqual(form.useFFMPEG64bitToolStripMenuItem.Checked, form.useFFMPEG32bitToolStripMenuItem.Checked);
        form.useFFMPEG32bitToolStripMenuItem.PerformClick();
        Assert.Equal(2, Settings.Default.FFMPEG64Bit);
        Assert.False(form.useFFMPEG64bitToolStripMenuItem.Checked);
        form.Close();
    }

    [Fact]
    public void Language_GermanTranslatesTheWindowAndEnglishBringsItBack()
    {
        frmMain form = Start();
        // ChangeLanguage is non-public, so it is invoked through reflection on the instance.
        var changeLanguage = typeof(frmMain).GetMethod("ChangeLanguage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        changeLanguage.Invoke(form, new object[] { "de" });
        Assert.Equal("de", Settings.Default.Language);
        Assert.EndsWith(" - TESTVERSION - NICHT LIZENZIERT - BITTE KAUFEN !", form.Text);
        Assert.Equal(new[] { "Zoomen", "Original", "Strecken" }, form.cmbSizeMode.Items.Cast<string>());
        Assert.True(((ToolStripMenuItem)form.languages1ToolStripMenuItem.DropDownItems[1]).Checked);
        changeLanguage.Invoke(form, new object[] { "en" });
        Assert.Equal("Zoom", form.cmbSizeMode.Items[0]);
        form.Close();
    }

    [Fact]
    public void UpdateCheck_TellsCurrentNewerAndUnreachableAndWaitsAWeek()
    {
        Module.ServerURL = Server;
        // The server folder holds no newer version, so null is returned. Pointing ServerURL at dir
        // with version.txt "99.0" returns 99.0, and the closed port lets the WebException through.
        Assert.Null(UpdateHelper.GetNewerVersion());
        File.WriteAllText(Path.Combine(dir, "version.txt"), "99.0");
        Module.ServerURL = new Uri(dir + "/").AbsoluteUri;
        Assert.Equal(new Version(99, 0), UpdateHelper.GetNewerVersion());
        Module.ServerURL = "http://127.0.0.1:1/";
        Assert.Throws<WebException>(() => UpdateHelper.GetNewerVersion());
        DateTime sixDaysAgo = DateTime.Now.AddDays(-6);
        Settings.Default.LastCheckVersion = sixDaysAgo;
        // A six-day-old check date is left alone, while an eight-day-old one is replaced with the
        // current time.
        UpdateHelper.InitializeCheckVersionWeek();
        Assert.Equal(sixDaysAgo, Settings.Default.LastCheckVersion);
        Settings.Default.LastCheckVersion = DateTime.Now.AddDays(-8);
        UpdateHelper.InitializeCheckVersionWeek();
        Assert.True(DateTime.Now - Settings.Default.LastCheckVersion < TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void LicenceKey_IsRefusedByTheServer()
    {
        Module.ServerURL = Server;
        // The server answers "no" for this key. Activate then fails and LDT stays empty.
        Assert.Equal("no", new WebClient().DownloadString(Server + "activate?key=ABCD").Trim());
        Assert.False(frmAdeia.Activate("ABCD"));
        Assert.Equal(string.Empty, frmAbout.LDT);
    }
}
