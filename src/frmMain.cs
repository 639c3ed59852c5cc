/*
 * Collects Word documents from chosen files, folders, command-line arguments and text list files
 * into Documents, and mirrors a large set of saved output options into the form's controls.
 * SetupOnLoad fills the lists and restores every control from Settings.Default while InSetupOnLoad
 * is set, and frmMain_FormClosing writes the same values back before SaveSizeLocation calls Save.
 * Adding runs AddVisual, then AddFile or AddFolder, then the three-argument AddFile, which drops
 * duplicate full paths and arms timer3 so previews are rebuilt once per burst of adds. Changing
 * language throws away the controls and reruns InitializeComponent and SetupOnLoad, which is why
 * the constructor wires the form events itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Drawing;
using ConvertWordToEXE4dots.Properties;
using com._belbenex.convertimage.helpers;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Web;
using com._belbenex.convertimage.entities;
using com._belbenex.convertimageex.helpers;
using com._belbenex;
using com._belbenex.msofficehelpers;
using com._belbenex.convertwordex.helpers;

#pragma warning disable 0414

namespace ConvertWordToEXE4dots
{
	public partial class frmMain : CustomForm
	{
        /// <summary>
        /// Lists the files under folder_path and adds only those that
        /// OfficeFileExtensions.IsWordDocument accepts, each with the given password and with
        /// folder_path as its root. With SilentAdd set, subfolders are always searched; otherwise
        /// the user is asked, but only when the folder has subfolders. The listing runs before the
        /// try, so a Directory.GetFiles failure never changes the cursor. The folder enters the
        /// recent-folder history only after every file has been added.
        /// </summary>
        public void AddFolder(string folder_path, string password = "")
        {
            string[] files = null;
            if (!SilentAdd)
            {
                // GetDirectories only decides whether the question is worth asking; a folder with
                // no subfolders gets a top-level search without a prompt.
                if (Directory.GetDirectories(folder_path).Length > 0)
                {
                    DialogResult dlgR = Module.ShowQuestionDialog("Would you like to add also Subdirectories ?",
                        TranslateHelper.Translate("Add Subdirectories ?"));
                    if (dlgR == DialogResult.Yes)
                        files = Directory.GetFiles(folder_path, "*.*", SearchOption.AllDirectories);
                    else
                        files = Directory.GetFiles(folder_path, "*.*", SearchOption.TopDirectoryOnly);
                }
                else
                    files = Directory.GetFiles(folder_path, "*.*", SearchOption.TopDirectoryOnly);
            }
            else
                files = Directory.GetFiles(folder_path, "*.*", SearchOption.AllDirectories);

            try
            {
                // The wait cursor covers only the adding loop; the finally resets it to null, the
                // form default, even when AddFile throws.
                Cursor = Cursors.WaitCursor;

                for (int i = 0; i < files.Length; i++)
                {
                    // Other files are skipped silently, so a folder holding no Word documents adds
                    // nothing but is still recorded as recent.
                    if (OfficeFileExtensions.IsWordDocument(files[i]))
                        AddFile(files[i], password, folder_path);
                }
            }
            finally
            {
                Cursor = null;
            }
            RecentFilesHelper.AddRecent("RecentFolders", folder_path);
        }

		/// <summary>
		/// Picks the title suffix from the licence state. With neither free flag set, the suffix is
		/// the trial text when frmAbout.LDT is empty and the licensed text otherwise; with a free
		/// flag, one of the donation texts is used. When both free flags are true, the personal-use
		/// text wins because it is tested first. Only the translated suffix is upper-cased, so a
		/// licensed copy shows ApplicationTitle unchanged followed by " - LICENSED VERSION".
		/// </summary>
		private void SetTitle()
		{
			string suffix = "";
			if (!this.FreeForPersonalUse && !this.FreeForPersonalAndCommercialUse)
				if (frmAbout.LDT == String.Empty)
					suffix += " - " + TranslateHelper.Translate("Trial Version - Unlicensed - Please Buy !");
				else
					suffix += " - " + TranslateHelper.Translate("Licensed Version");
			else if (FreeForPersonalUse)
				suffix += " - " + TranslateHelper.Translate("Free for Personal Use Only - Please Donate !");
			else if (FreeForPersonalAndCommercialUse)
				suffix += " - " + TranslateHelper.Translate("Free for Personal and Commercial Use - Please Donate !");

			this.Text = Module.ApplicationTitle + suffix.ToUpper();
		}

		/// <summary>
		/// Restores every control from Settings.Default and fills the lists whose indexes the
		/// settings refer to. InSetupOnLoad stays true throughout, so SetFFMPEG saves nothing and
		/// both preview updates return at once while controls change. The previews are refreshed
		/// once after the finally. The method runs at load and again after ChangeLanguage rebuilds
		/// the controls.
		/// </summary>
		private void SetupOnLoad()
		{
			try
			{
				InSetupOnLoad = true;

				this.Text = Module.ApplicationTitle;
				SetTitle();
				AddLanguageMenuItems();
				AdjustSizeLocation();

				this.keepFolderStructureToolStripMenuItem.Checked = Settings.Default.KeepFolderStructure;
				RecentFilesHelper.FillMenuRecentFile();
				RecentFilesHelper.FillMenuRecentFolder();
				RecentFilesHelper.FillMenuRecentImportList();
                // frmMain_Load hides this item again right after SetupOnLoad, so the
                // frmPurchase.RenMove value only lasts when SetupOnLoad runs from ChangeLanguage.
                this.buyToolStripMenuItem.Visible = frmPurchase.RenMove;
                // The EndsWith test stops the price from being appended a second time if the item
                // text already ends with it; a price of "29" therefore appears once, as the
                // caption followed by " 29".
                if (Settings.Default.Price != string.Empty && !this.buyApplicationToolStripMenuItem.Text.EndsWith(Settings.Default.Price))
                    this.buyApplicationToolStripMenuItem.Text += " " + Settings.Default.Price;

                exploreFirstOutputDocumentToolStripMenuItem.Checked = Settings.Default.ExploreDocumentOnFinish; 

                //Gui
                cmbImageTransition.Items.Add("Crossfade");
                // The settings store the transition as a list index, so this order is part of the
                // saved format: inserting an entry shifts every later saved choice. Unlike the
                // size-mode and alignment lists, these names are not passed through
                // TranslateHelper.
                cmbImageTransition.Items.Add("FadeIn FadeOut");
                cmbImageTransition.Items.Add("ZoomIn ZoomOut");
                cmbImageTransition.Items.Add("Slide Random");
                cmbImageTransition.Items.Add("Curtain");
                cmbImageTransition.Items.Add("Horizontal Curtain");
                cmbImageTransition.Items.Add("Inverted Curtain");
                cmbImageTransition.Items.Add("Inverted Horizontal Curtain");
                cmbImageTransition.Items.Add("Slide Left");
                cmbImageTransition.Items.Add("Slide Right");
                cmbImageTransition.Items.Add("Slide Top");
                cmbImageTransition.Items.Add("Slide Bottom");
                cmbImageTransition.Items.Add("Slide Top Left");
                cmbImageTransition.Items.Add("Slide Bottom Right");
                cmbImageTransition.Items.Add("Slide Top Right");
                cmbImageTransition.Items.Add("Slide Bottom Left");
                cmbImageTransition.Items.Add("Zoom Top Left");
                cmbImageTransition.Items.Add("Zoom Top Right");
                cmbImageTransition.Items.Add("Zoom Top Center");
                cmbImageTransition.Items.Add("Zoom Bottom Left");
                cmbImageTransition.Items.Add("Zoom Bottom Right");
                cmbImageTransition.Items.Add("Zoom Bottom Center");
                cmbImageTransition.Items.Add("Zoom Middle Left");
                cmbImageTransition.Items.Add("Zoom Middle Right");
                cmbImageTransition.Items.Add("Zoom Middle Center");
                cmbImageTransition.Items.Add("Zoom Random");
                cmbImageTransition.Items.Add("None");
                // "None" follows 26 effects and so sits at index 26, with the arrow variant at 27;
                // both indexes come from Count, so they follow any change to the list above.
                NoneImageTransition = cmbImageTransition.Items.Count - 1;
                cmbImageTransition.Items.Add("None - Use Arrows to Move");
                NoneArrowsImageTransition = cmbImageTransition.Items.Count - 1;
                // A NumericUpDown throws if a stored value lies outside its Minimum and Maximum;
                // the finally still clears InSetupOnLoad, but the remaining restores are skipped.
                nudStayDuration.Value = Settings.Default.StayDuration;
                cmbImageTransition.SelectedIndex = Settings.Default.ImageTransition;
                chkLoopBackgroundMusic.Checked = Settings.Default.LoopBackgroundMusic;
                cmbBackgroundMusic.Text = Settings.Default.BackgroundMusic;
                // LastBackgroundMusic holds earlier choices joined by "|||"; an empty setting
                // splits into one empty string, which becomes a blank list entry.
                string[] backgroundMusic = Settings.Default.LastBackgroundMusic.Split(new string[] { "|||" }, StringSplitOptions.None);
                for (int i = 0; i < backgroundMusic.Length; i++)
                {
                    cmbBackgroundMusic.Items.Add(backgroundMusic[i]);
                }
                // Zero chooses the build from Module.IsWindows64Bit; 1 and 2 force the 64-bit or
                // 32-bit item, and any other stored value leaves both menu items unchecked.
                if (Settings.Default.FFMPEG64Bit == 0)
                {
                    if (Module.IsWindows64Bit)
                        useFFMPEG64bitToolStripMenuItem_Click(null, null);
                    else
                        useFFMPEG32bitToolStripMenuItem_Click(null, null);
                }
                else if (Settings.Default.FFMPEG64Bit == 1)
                    useFFMPEG64bitToolStripMenuItem_Click(null, null);
                else if (Settings.Default.FFMPEG64Bit == 2)
                    useFFMPEG32bitToolStripMenuItem_Click(null, null);
                // Size mode and alignment are also saved as indexes, so the order of these items
                // must match the stored values.
                cmbSizeMode.Items.Add(TranslateHelper.Translate("Zoom"));
                cmbSizeMode.Items.Add(TranslateHelper.Translate("As Is"));
                cmbSizeMode.Items.Add(TranslateHelper.Translate("Stretch"));
                cmbSizeMode.SelectedIndex = Settings.Default.SizeMode;
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Middle Center"));
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Top Left"));
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Top Center"));
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Top Right"));
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Middle Left"));
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Middle Right"));
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Bottom Left"));
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Bottom Center"));
                cmbImageAlign.Items.Add(TranslateHelper.Translate("Bottom Right"));
                cmbImageAlign.SelectedIndex = Settings.Default.ImageAlign;
                btnBackgroundColor.BackColor = Settings.Default.BackgroundColor;
                chkRotateEXIF.Checked = Settings.Default.RotateImageEXIF;
                nudEffectDuration.Value = Settings.Default.EffectDuration;
                chkExtendVideoAudio.Checked = Settings.Default.ExtendVideoAudio;
                chkZIPSlideshow.Checked = Settings.Default.ZIPPackage;

                // The volume list comes from every Volume element in Module.VideoOptionsFile. If
                // that file cannot be loaded, the return inside the try skips every restore below,
                // including the password, logo, view limits and output folders, and also the two
                // preview updates after the finally.
                XmlDocument doc = new XmlDocument();
                try
                {
                    doc.Load(Module.VideoOptionsFile);
                }
                catch
                {
                    Module.ShowMessage("Error. Could not load Video Encoding Options File !");
                    return;
                }
                XmlNodeList nodes = doc.SelectNodes("//Volume");
                // The leading empty item allows no volume to be chosen; assigning Text then
                // restores the saved string, which need not match any item.
                cmbVolume.Items.Add("");
                for (int i = 0; i < nodes.Count; i++)
                {
                    cmbVolume.Items.Add(nodes[i].InnerText);
                }
                cmbVolume.Text = Settings.Default.BackgroundMusicVolume;
                chkEmailSlideshow.Checked = Settings.Default.EmailSlideshow;
                chkShowFullScreen.Checked = Settings.Default.ShowFullScreen;
                chkLoopSlideshow.Checked = Settings.Default.LoopSlideshow;

                // ShowAskForPassword is stored as the opposite of UseSystemPasswordChar, and
                // FormClosing inverts it the same way.
                txtAskForPassword.UseSystemPasswordChar = !Settings.Default.ShowAskForPassword;
                chkAskForPassword.Checked = Settings.Default.AskForPassword;
                string encpass = Settings.Default.AskForPasswordValue;
                // An empty setting means no password was saved, and FormClosing stores an empty
                // box as empty, so decryption only runs on text that EncryptString produced with
                // the same key string.
                if (encpass != string.Empty)
                {
                    txtAskForPassword.Text = EncryptHelper.DecryptString(encpass, "ENCRYPTION_KEY_PLACEHOLDER");
                }
                chkEncryptImages.Checked = Settings.Default.EncryptImages;

                // The checkbox shows the inverse of AllowCopyScreen; FormClosing negates it again,
                // so the value survives a save and reload unchanged.
                chkAllowCopyScreen.Checked = !Settings.Default.AllowCopyScreen;
                
                txtLogoText.Text = Settings.Default.LogoText;
                btnLogoFontColor.BackColor = Settings.Default.LogoFontColor;
                // Position radio buttons carry their position number in Tag, and only the one
                // whose Tag equals the saved value gets checked; a radio button without a numeric
                // Tag makes int.Parse throw.
                foreach (Control control in this.tabPageLogo.Controls)
                {
                    if (control is RadioButton)
                        if (int.Parse(control.Tag.ToString()) == Settings.Default.LogoPosition)
                        {
                            ((RadioButton)control).Checked = true;
                        }
                }
                nudLogoOffsetX.Value = Settings.Default.LogoOffsetX;
                nudLogoOffsetY.Value = Settings.Default.LogoOffsetY;

                txtWatermarkImage.Text = Settings.Default.WatermarkLogoFilepath;
                nudWatermarkHeight.Value = Settings.Default.WatermarkLogoHeight;
                nudWatermarkOffsetX.Value = Settings.Default.WatermarkLogoOffsetX;
                nudWatermarkOffsetY.Value = Settings.Default.WatermarkLogoOffsetY;
                nudWatermarkOpacity.Value = Settings.Default.WatermarkLogoOpacity;
                nudWatermarkSize.Value = Settings.Default.WatermarkLogoSize;
                nudWatermarkWidth.Value = Settings.Default.WatermarkLogoWidth;

                // Same Tag matching as on the logo tab, here against WatermarkLogoPosition.
                foreach (Control control in this.tabPageWatermark.Controls)
                {
                    if (control is RadioButton)
                        if (int.Parse(control.Tag.ToString()) == Settings.Default.WatermarkLogoPosition)
                        {
                            ((RadioButton)control).Checked = true;
                        }
                }

                nudMaximumPrintTimes.Value = Settings.Default.MaxPrintTimesValue;
                nudMaximumViewTimes.Value = Settings.Default.MaxViewTimesValue;
                nudMaxReadingHours.Value = Settings.Default.MaxReadingHours;
                nudMaxReadingMinutes.Value = Settings.Default.MaxReadingMinutes;
                nudMaxReadingSeconds.Value = Settings.Default.MaxReadingSeconds;
                chkMaximumPrintTimes.Checked = Settings.Default.MaxPrintTimes;
                chkMaximumViewTimes.Checked = Settings.Default.MaxViewTimes;
                chkMaximumReadingTime.Checked = Settings.Default.MaxReading;

                chkExpireAfter.Checked = Settings.Default.ExpireAfterTime;
                nudExpireAfterDays.Value = Settings.Default.ExpireAfterTimeDays;
                nudExpireAfterHours.Value = Settings.Default.ExpireAfterTimeHours;
                nudExpireAfterMinutes.Value = Settings.Default.ExpireAfterTimeMinutes;
                nudExpireAfterSeconds.Value = Settings.Default.ExpireAfterTimeSeconds;

                dpViewFromDate.Checked = Settings.Default.ViewDateFrom;
                txtViewComputerNames.Text = Settings.Default.ViewComputerNamesValue;
                txtViewUsernames.Text = Settings.Default.ViewUserNamesValue;
                txtViewDomainNames.Text = Settings.Default.ViewDomainNamesValue;
                chkViewDomainNames.Checked = Settings.Default.ViewDomainNames;
                chkViewUsernames.Checked = Settings.Default.ViewUserNames;
                chkViewComputerNames.Checked = Settings.Default.ViewComputerNames;

                txtAboutBox.Text = Settings.Default.AboutBoxText;
                txtWindowTitle.Text = Settings.Default.WindowTitle;
                txtMessageExit.Text = Settings.Default.MessageOnExit;
                txtMessageStart.Text = Settings.Default.MessageOnStart;

                // A picker's Value is restored only when its checkbox is on, so an unchecked
                // picker keeps its designer value; FormClosing saves Value either way.
                if (dpViewFromDate.Checked)
                    dpViewFromDate.Value = Settings.Default.ViewDateFromValue;
                dpViewToDate.Checked = Settings.Default.ViewDateTo;
                if (dpViewToDate.Checked)
                    dpViewToDate.Value = Settings.Default.ViewDateToValue;
                dpViewFromTime.Checked = Settings.Default.ViewTimeFrom;
                dpViewToTime.Checked = Settings.Default.ViewTimeTo;
                if (dpViewFromTime.Checked)
                    dpViewFromTime.Value = Settings.Default.ViewTimeFromValue;
                if (dpViewToTime.Checked)
                    dpViewToTime.Value = Settings.Default.ViewTimeToValue;

                chkShowSplashScreen.Checked = Settings.Default.ShowSplashScreen;
                txtSplashScreenText.Text = Settings.Default.SplashScreenText;
                btnSplashScreenBackColor.BackColor = Settings.Default.SplashScreenBackColor;
                btnSplashScreenFontColor.BackColor = Settings.Default.SplashScreenTextColor;
                chkUACAdmin.Checked = Settings.Default.UACAdmin;

                chkPreventModification.Checked = Settings.Default.PreventModification;

                chkViewMachineSignature.Checked = Settings.Default.ViewMachineSignatures;
                txtViewMachineSignatures.Text = Settings.Default.ViewMachineSignaturesValue;

                chkAllowDrawing.Checked = Settings.Default.AllowDrawing;
                chkAllowExportImages.Checked = Settings.Default.AllowExportImages;
                chkAllowPrint.Checked = Settings.Default.AllowPrinting;
                chkAllowSaveImage.Checked = Settings.Default.AllowSaveImage;
                chkAllowViewDocumentProperties.Checked = Settings.Default.AllowViewDocumentProperties;
                chkAllowViewFullscreen.Checked = Settings.Default.AllowFullscreen;

                // "As is" has no setting of its own: it is checked when neither the width nor the
                // height limit is on, and FormClosing saves only those two checkboxes.
                if (!Settings.Default.ImageWidth && !Settings.Default.ImageHeight)
                    chkImageSizeAsIs.Checked = true;
                else
                {
                    chkWidth.Checked = Settings.Default.ImageWidth;
                    chkHeight.Checked = Settings.Default.ImageHeight;
                }

                nudWidth.Value = Settings.Default.ImageWidthValue;
                nudHeight.Value = Settings.Default.ImageHeightValue;

                // Adds nothing if cmbOutputDir already has items, so a second run cannot duplicate
                // the fixed entries.
                SetupOutputFolders();
                txtEXEFilename.Text = Settings.Default.EXEFilename;
                this.checkForNewVersionEachWeekToolStripMenuItem.Checked = Settings.Default.CheckWeek;
                this.chkKeepCreationDate.Checked = Settings.Default.KeepCreationDate;
                this.chkKeepLastModificationDate.Checked = Settings.Default.KeepLastModificationDate;
                this.showMessageOnSucessToolStripMenuItem.Checked = Settings.Default.ShowMessageOnSucess;
                // Splits the document list columns for the restored window size.
                ResizeControls();
            }
            finally
            {
                InSetupOnLoad = false;
            }
            // Called after InSetupOnLoad is cleared, because both methods return at once while it
            // is set.
            UpdateLogoWatermark();
            UpdateLogoText();
        }

        /// <summary>
        /// Sets Enabled only on the form's direct children; nested controls take their effective
        /// state from these parents.
        /// </summary>
        private void EnableDisableForm(bool enable)
        {
            foreach (Control control in this.Controls)
            {
                control.Enabled = enable;
            }
        }

        /// <summary>
        /// Builds the fixed head of the output list: same folder (0), subfolder (1), the Personal
        /// folder (2) and a separator line (3), then calls OutputFolderHelper.LoadOutputFolders for
        /// the rest. The early return keeps repeated calls from adding these entries twice.
        /// </summary>
        private void SetupOutputFolders()
        {
            if (cmbOutputDir.Items.Count > 0) return;

            cmbOutputDir.Items.Add(TranslateHelper.Translate("Same Folder of Document"));
            cmbOutputDir.Items.Add(TranslateHelper.Translate("Subfolder of Document"));
            cmbOutputDir.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            cmbOutputDir.Items.Add("---------------------------------------------------------------------------------------");
            OutputFolderHelper.LoadOutputFolders();
            // A saved index past the end of the list, such as 6 when only 5 items exist, makes the
            // SelectedIndex setter throw; the catch keeps whatever is already selected.
            try
            {
                cmbOutputDir.SelectedIndex = Settings.Default.OutputFolderIndex;
            }
            catch { }
        }
		#region Methods: Location, Language
		/// <summary>
		/// A saved maximized state skips the bounds entirely. Otherwise Width -1 means no size was
		/// ever saved, so the form is centred. Height 0 and Left or Top -1 keep the designer
		/// values, and the result is clamped to at least 300 by 300 at a non-negative position: a
		/// saved Left of -20 becomes 0.
		/// </summary>
		private void AdjustSizeLocation()
		{
			if (Settings.Default.Maximized)
                WindowState = FormWindowState.Maximized;
			else
			{

                if (Settings.Default.Width == -1)
				{
					CenterToScreen();
				}
				else
				{
					this.Width = Settings.Default.Width;
					if (Settings.Default.Height != 0)
						this.Height = Settings.Default.Height;
					if (Settings.Default.Left != -1)
						this.Left = Settings.Default.Left;
					if (Settings.Default.Top != -1)
						this.Top = Settings.Default.Top;
					if (this.Width < 300) this.Width = 300;
					if (this.Height < 300) this.Height = 300;
					if (this.Left < 0) this.Left = 0;
					if (this.Top < 0) this.Top = 0;
				}
			}
		}

		/// <summary>
		/// When the form is maximized, the saved bounds are the maximized ones, but
		/// AdjustSizeLocation ignores them while Maximized is true. Save here also persists every
		/// value FormClosing assigned before calling this.
		/// </summary>
		private void SaveSizeLocation()
		{
            Settings.Default.Maximized = WindowState == FormWindowState.Maximized;
			Settings.Default.Left = this.Left;
			Settings.Default.Top = this.Top;
			Settings.Default.Width = this.Width;
			Settings.Default.Height = this.Height;
			Settings.Default.Save();
		}

        /// <summary>
        /// Creates one checkable item for each entry of frmLanguage.LangCodes, taking LangDesc and
        /// LangImg from the same index, and checks the item matching Settings.Default.Language. The
        /// first 25 go under languages1 and the rest under languages2: with 30 codes, indexes 0 to
        /// 24 land in the first submenu and 25 to 29 in the second.
        /// </summary>
        private void AddLanguageMenuItems()
        {
            for (int i = 0; i < frmLanguage.LangCodes.Count; i++)
            {
                ToolStripMenuItem tiL = new ToolStripMenuItem();
                tiL.Text = frmLanguage.LangDesc[i];
                tiL.Tag = frmLanguage.LangCodes[i];
                tiL.Image = frmLanguage.LangImg[i];
                if (Settings.Default.Language == frmLanguage.LangCodes[i])
                    tiL.Checked = true;
                tiL.Click += new EventHandler(tiLang_Click);
                if (i < 25)
                    this.languages1ToolStripMenuItem.DropDownItems.Add(tiL);
                else
                    this.languages2ToolStripMenuItem.DropDownItems.Add(tiL);
            }
        }

        /// <summary>
        /// The item's Tag holds the language code set in AddLanguageMenuItems. After ChangeLanguage
        /// the check marks are moved, then the application exits so the user can start it again in
        /// the new language.
        /// </summary>
        private void tiLang_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string lang_code = item.Tag.ToString();
            ChangeLanguage(lang_code);

            for (int i = 0; i < languages1ToolStripMenuItem.DropDownItems.Count; i++)
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)this.languages1ToolStripMenuItem.DropDownItems[i];
                if (tsmi == item)
                    tsmi.Checked = true;
                else
                    tsmi.Checked = false;
            }
            for (int i = 0; i < languages2ToolStripMenuItem.DropDownItems.Count; i++)
            {
                ToolStripMenuItem tsmi = (ToolStripMenuItem)this.languages2ToolStripMenuItem.DropDownItems[i];
                if (tsmi == item)
                    tsmi.Checked = true;
                else
                    tsmi.Checked = false;
            }
            Module.ShowMessage("Please restart the application");
            Application.Exit();
        }

        /// <summary>
        /// Saves the new code, applies it through frmLanguage.SetLanguage, then discards all
        /// controls and reruns InitializeComponent and SetupOnLoad, so every caption is created in
        /// the new language. The window is set to Normal first and maximized again afterwards if it
        /// was. InChangeLanguage is cleared even if the rebuild throws.
        /// </summary>
        private void ChangeLanguage(string language_code)
        {
            try
            {
                InChangeLanguage = true;
                Settings.Default.Language = language_code;
                frmLanguage.SetLanguage();

                bool old_maximized = WindowState == FormWindowState.Maximized;
                WindowState = FormWindowState.Normal;
                this.Controls.Clear();
                InitializeComponent();

                SetupOnLoad();
                if (old_maximized)
                    WindowState = FormWindowState.Maximized;
                this.ResumeLayout(true);
            }
            finally
            {
                InChangeLanguage = false;
            }
        }

        /// <summary>
        /// timer1 turns off timer2 as well as itself. If timer2 ticks first, the process ends at
        /// once through Environment.Exit, which raises no FormClosing, so the settings are not
        /// saved.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = false;
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// AddFile arms this timer, and disabling it here means a burst of adds leads to one
        /// GeneratePreviewItems call per interval rather than one per file.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            ImagesViewHelper.GeneratePreviewItems();
            timer3.Enabled = false;
        }
		#endregion

		#region Buy, License
		private void buyApplicationToolStripMenuItem_Click(object sender, EventArgs e)
		{
            Process.Start(Module.BuyURL);
		}
		
		private void enterLicenseKeyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmAdeia f = new frmAdeia();
			f.ShowDialog();
        }
        #endregion

        /// <summary>
        /// The settings are restored first, so files from Module.args are added to a form that is
        /// already set up. The weekly version check starts only when CheckWeek is set. The buy item
        /// is hidden last, overriding the value SetupOnLoad gave it.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            SetupOnLoad();
            if (Settings.Default.CheckWeek)
                UpdateHelper.InitializeCheckVersionWeek();
            if (Module.args != null)
                AddVisual(Module.args);
            this.buyToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Adds each argument that names an existing file through AddFile(string), which also
        /// records it as recent, and each existing folder through AddFolder. Anything else,
        /// including blank strings, is skipped without a message.
        /// </summary>
        private void AddVisual(string[] argsvisual)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                for (int i = 0; i < argsvisual.Length; i++)
                {
                    if (File.Exists(argsvisual[i]))
                    {
                        AddFile(argsvisual[i]);
                    }
                    else if (Directory.Exists(argsvisual[i]))
                    {
                        AddFolder(argsvisual[i]);
                    }
                }
            }
            finally
            {
                Cursor = null;
            }
        }

        #region Help, Feedback, Check for new version
		private void helpGuideToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start(Module.HelpURL);
		}

		private void pleaseDonateToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.vendor-site.example/donate.php");
		}

		private void dotsSoftwarePRODUCTCATALOGToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.vendor-site.example/downloads/Product-Catalog.pdf");
		}
		
		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			frmAbout frm = new frmAbout();
			frm.ShowDialog();
		}

        private void tiHelpFeedback_Click(object sender, EventArgs e)
        {
            // The short title is URL-encoded so that spaces and symbols survive as a query value.
            Process.Start("https://www.vendor-site.example/support/bugfeature.php?app=" + HttpUtility.UrlEncode(Module.ShortApplicationTitle));
        }

		private void followUsOnTwitterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.twitter.com/ExampleVendor");
		}

		private void visit4dotsSoftwareWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.vendor-site.example");
		}

		private void checkForNewVersionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			UpdateHelper.CheckVersion(false);
		}
        #endregion

        /// <summary>
        /// Asks first; Application.Exit then closes the forms, which raises FormClosing and saves
        /// the settings. InExit is set only around the question and the exit call, and any answer
        /// other than Yes returns with the flag cleared by the finally.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                InExit = true;
                DialogResult dlg = Module.ShowQuestionDialog(TranslateHelper.Translate("Are you sure that you want to exit the application ?"),
                    TranslateHelper.Translate("Are you sure that you want to exit ?"));
                if (dlg != DialogResult.Yes)
                    return;
                try
                {
                    Application.Exit();
                }
                catch { }
            }
            finally
            {
                InExit = false;
            }
        }

        /// <summary>
        /// When true, AddFolder searches subfolders without asking.
        /// </summary>
        public bool SilentAdd = false;
        /// <summary>
        /// The two free flags choose the title suffix in SetTitle.
        /// </summary>
        public bool FreeForPersonalUse = false;
        public bool FreeForPersonalAndCommercialUse = false;
        /// <summary>
        /// InSetupOnLoad mutes SetFFMPEG and the preview updates while controls are restored; the
        /// other two flags mark a language change and an exit in progress.
        /// </summary>
        private bool InSetupOnLoad, InChangeLanguage, InExit;
        /// <summary>
        /// Indexes of the two "None" entries in cmbImageTransition, taken from the item count in
        /// SetupOnLoad.
        /// </summary>
        private int NoneImageTransition, NoneArrowsImageTransition;
        /// <summary>
        /// Static handle to the most recently constructed main form, assigned first in the
        /// constructor.
        /// </summary>
        public static frmMain Instance;
        /// <summary>
        /// Every added document; AddFile keeps the full paths in it unique.
        /// </summary>
        public List<DocumentItem> Documents = new List<DocumentItem>();

        public frmMain()
        {
            // Assigned before InitializeComponent, so the handle is already set while the
            // components are created.
            Instance = this;
            InitializeComponent();
            // Wired here, not in InitializeComponent, which ChangeLanguage runs again.
            Load += frmMain_Load;
            FormClosing += frmMain_FormClosing;
            // Every resize splits the list columns again through ResizeControls.
            Resize += delegate { ResizeControls(); };
        }

        /// <summary>
        /// Adds one chosen file with no password, using its own folder as root, and records it in
        /// the recent-files history; for example, "docs\a.docx" taken relative to "C:\Work" gets
        /// the root "C:\Work\docs".
        /// </summary>
        public void AddFile(string filepath)
        {
            AddFile(filepath, "", Path.GetDirectoryName(Path.GetFullPath(filepath)));
            RecentFilesHelper.AddRecent("RecentFiles", filepath);
        }

        /// <summary>
        /// Paths are made absolute before the duplicate test, so "a.docx" and its full form count
        /// as one file; the test is ordinal string equality, so paths that differ only in letter
        /// case are both kept. A new item arms timer3 rather than building previews at once.
        /// </summary>
        public void AddFile(string filepath, string password, string root)
        {
            filepath = Path.GetFullPath(filepath);
            if (Documents.Exists(item => item.FilePath == filepath))
                return;
            Documents.Add(new DocumentItem(filepath, password, root));
            timer3.Enabled = true;
        }

        // Adds the files and folders named in a text file, one a line.
        public void ImportList(string listfile)
        {
            // Lines are trimmed before AddVisual tests them, so padded paths still match, and
            // blank or unknown lines are skipped there. If the list file cannot be read,
            // ReadAllLines throws before anything is added or recorded.
            AddVisual(Array.ConvertAll(File.ReadAllLines(listfile), line => line.Trim()));
            RecentFilesHelper.AddRecent("RecentImportLists", listfile);
        }

        private void importListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is disposed once the chosen list has been imported.
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                    ImportList(dlg.FileName);
            }
        }

        /// <summary>
        /// Also called from SetupOnLoad with null arguments, which this handler ignores.
        /// </summary>
        private void useFFMPEG64bitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetFFMPEG(1);
        }

        private void useFFMPEG32bitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetFFMPEG(2);
        }

        // 1 is 64-bit, 2 is 32-bit; while loading, an automatic choice (0) stays saved as it is.
        private void SetFFMPEG(int choice)
        {
            // Both items are set from the one choice, so at most one is checked; any value other
            // than 1 or 2 unchecks both.
            useFFMPEG64bitToolStripMenuItem.Checked = choice == 1;
            useFFMPEG32bitToolStripMenuItem.Checked = choice == 2;
            if (!InSetupOnLoad)
                Settings.Default.FFMPEG64Bit = choice;
        }

        /// <summary>
        /// Works for any Button it is attached to: the button's BackColor is the stored colour
        /// itself, which SetupOnLoad sets and FormClosing reads. The dialog opens on the current
        /// colour, and cancelling leaves it unchanged.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = button.BackColor;
                if (dlg.ShowDialog() == DialogResult.OK)
                    button.BackColor = dlg.Color;
            }
        }

        /// <summary>
        /// The logo preview label mirrors the text box and the colour button.
        /// </summary>
        private void UpdateLogoText()
        {
            if (InSetupOnLoad) return;
            lblLogoPreview.Text = txtLogoText.Text;
            lblLogoPreview.ForeColor = btnLogoFontColor.BackColor;
        }

        /// <summary>
        /// Any failure to load the watermark file, including an empty or missing path or a file
        /// that is not an image, clears the preview instead of raising.
        /// </summary>
        private void UpdateLogoWatermark()
        {
            if (InSetupOnLoad) return;
            try
            {
                picWatermark.Image = Image.FromFile(txtWatermarkImage.Text);
            }
            catch
            {
                picWatermark.Image = null;
            }
        }

        /// <summary>
        /// Gives the first column a third of the list's client width and the second column the
        /// rest, so together they always fill it: 601 pixels gives 200 and 401.
        /// </summary>
        private void ResizeControls()
        {
            int width = lvDocuments.ClientSize.Width;
            lvDocuments.Columns[0].Width = width / 3;
            lvDocuments.Columns[1].Width = width - width / 3;
        }

        /// <summary>
        /// Returns the Tag number of the first checked radio button on the tab, or 0 when none is
        /// checked; SetupOnLoad matches the saved value against the same Tags.
        /// </summary>
        private int CheckedPosition(TabPage tabPage)
        {
            foreach (Control control in tabPage.Controls)
                if (control is RadioButton && ((RadioButton)control).Checked)
                    return int.Parse(control.Tag.ToString());
            return 0;
        }

        // Stores back every value that SetupOnLoad restores.
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Values are only assigned here; they are written to disk by the Save call inside
            // SaveSizeLocation at the end.
            Settings settings = Settings.Default;
            settings.KeepFolderStructure = keepFolderStructureToolStripMenuItem.Checked;
            settings.ExploreDocumentOnFinish = exploreFirstOutputDocumentToolStripMenuItem.Checked;
            settings.StayDuration = (int)nudStayDuration.Value;
            settings.ImageTransition = cmbImageTransition.SelectedIndex;
            settings.LoopBackgroundMusic = chkLoopBackgroundMusic.Checked;
            settings.BackgroundMusic = cmbBackgroundMusic.Text;
            settings.SizeMode = cmbSizeMode.SelectedIndex;
            settings.ImageAlign = cmbImageAlign.SelectedIndex;
            settings.BackgroundColor = btnBackgroundColor.BackColor;
            settings.RotateImageEXIF = chkRotateEXIF.Checked;
            settings.EffectDuration = (int)nudEffectDuration.Value;
            settings.ExtendVideoAudio = chkExtendVideoAudio.Checked;
            settings.ZIPPackage = chkZIPSlideshow.Checked;
            settings.BackgroundMusicVolume = cmbVolume.Text;
            settings.EmailSlideshow = chkEmailSlideshow.Checked;
            settings.ShowFullScreen = chkShowFullScreen.Checked;
            settings.LoopSlideshow = chkLoopSlideshow.Checked;

            settings.ShowAskForPassword = !txtAskForPassword.UseSystemPasswordChar;
            settings.AskForPassword = chkAskForPassword.Checked;
            // An empty box is stored as empty rather than encrypted, which SetupOnLoad relies on
            // to skip decryption.
            settings.AskForPasswordValue = txtAskForPassword.Text == string.Empty ? string.Empty
                : EncryptHelper.EncryptString(txtAskForPassword.Text, "ENCRYPTION_KEY_PLACEHOLDER");
            settings.EncryptImages = chkEncryptImages.Checked;
            settings.AllowCopyScreen = !chkAllowCopyScreen.Checked;

            settings.LogoText = txtLogoText.Text;
            settings.LogoFontColor = btnLogoFontColor.BackColor;
            settings.LogoPosition = CheckedPosition(tabPageLogo);
            settings.LogoOffsetX = (int)nudLogoOffsetX.Value;
            settings.LogoOffsetY = (int)nudLogoOffsetY.Value;
            settings.WatermarkLogoFilepath = txtWatermarkImage.Text;
            settings.WatermarkLogoHeight = (int)nudWatermarkHeight.Value;
            settings.WatermarkLogoOffsetX = (int)nudWatermarkOffsetX.Value;
            settings.WatermarkLogoOffsetY = (int)nudWatermarkOffsetY.Value;
            settings.WatermarkLogoOpacity = (int)nudWatermarkOpacity.Value;
            settings.WatermarkLogoSize = (int)nudWatermarkSize.Value;
            settings.WatermarkLogoWidth = (int)nudWatermarkWidth.Value;
            settings.WatermarkLogoPosition = CheckedPosition(tabPageWatermark);

            settings.MaxPrintTimesValue = (int)nudMaximumPrintTimes.Value;
            settings.MaxViewTimesValue = (int)nudMaximumViewTimes.Value;
            settings.MaxReadingHours = (int)nudMaxReadingHours.Value;
            settings.MaxReadingMinutes = (int)nudMaxReadingMinutes.Value;
            settings.MaxReadingSeconds = (int)nudMaxReadingSeconds.Value;
            settings.MaxPrintTimes = chkMaximumPrintTimes.Checked;
            settings.MaxViewTimes = chkMaximumViewTimes.Checked;
            settings.MaxReading = chkMaximumReadingTime.Checked;
            settings.ExpireAfterTime = chkExpireAfter.Checked;
            settings.ExpireAfterTimeDays = (int)nudExpireAfterDays.Value;
            settings.ExpireAfterTimeHours = (int)nudExpireAfterHours.Value;
            settings.ExpireAfterTimeMinutes = (int)nudExpireAfterMinutes.Value;
            settings.ExpireAfterTimeSeconds = (int)nudExpireAfterSeconds.Value;

            settings.ViewComputerNamesValue = txtViewComputerNames.Text;
            settings.ViewUserNamesValue = txtViewUsernames.Text;
            settings.ViewDomainNamesValue = txtViewDomainNames.Text;
            settings.ViewDomainNames = chkViewDomainNames.Checked;
            settings.ViewUserNames = chkViewUsernames.Checked;
            settings.ViewComputerNames = chkViewComputerNames.Checked;
            settings.AboutBoxText = txtAboutBox.Text;
            settings.WindowTitle = txtWindowTitle.Text;
            settings.MessageOnExit = txtMessageExit.Text;
            settings.MessageOnStart = txtMessageStart.Text;
            settings.ViewDateFrom = dpViewFromDate.Checked;
            // Date and time values are saved even when their pickers are unchecked; SetupOnLoad
            // restores them only for checked pickers.
            settings.ViewDateFromValue = dpViewFromDate.Value;
            settings.ViewDateTo = dpViewToDate.Checked;
            settings.ViewDateToValue = dpViewToDate.Value;
            settings.ViewTimeFrom = dpViewFromTime.Checked;
            settings.ViewTimeFromValue = dpViewFromTime.Value;
            settings.ViewTimeTo = dpViewToTime.Checked;
            settings.ViewTimeToValue = dpViewToTime.Value;

            settings.ShowSplashScreen = chkShowSplashScreen.Checked;
            settings.SplashScreenText = txtSplashScreenText.Text;
            settings.SplashScreenBackColor = btnSplashScreenBackColor.BackColor;
            settings.SplashScreenTextColor = btnSplashScreenFontColor.BackColor;
            settings.UACAdmin = chkUACAdmin.Checked;
            settings.PreventModification = chkPreventModification.Checked;
            settings.ViewMachineSignatures = chkViewMachineSignature.Checked;
            settings.ViewMachineSignaturesValue = txtViewMachineSignatures.Text;
            settings.AllowDrawing = chkAllowDrawing.Checked;
            settings.AllowExportImages = chkAllowExportImages.Checked;
            settings.AllowPrinting = chkAllowPrint.Checked;
            settings.AllowSaveImage = chkAllowSaveImage.Checked;
            settings.AllowViewDocumentProperties = chkAllowViewDocumentProperties.Checked;
            settings.AllowFullscreen = chkAllowViewFullscreen.Checked;
            settings.ImageWidth = chkWidth.Checked;
            settings.ImageHeight = chkHeight.Checked;
            settings.ImageWidthValue = (int)nudWidth.Value;
            settings.ImageHeightValue = (int)nudHeight.Value;

            // A folder typed into the box is saved first in the output folder history, just after the separator.
            int outputFolderIndex = cmbOutputDir.FindStringExact(cmbOutputDir.Text);
            // FindStringExact ignores case and returns -1 when nothing matches. A blank box with
            // no match saves -1, which clears the selection on the next load. For a new folder
            // such as "D:\Out", index 4 is the first slot after the three fixed entries and the
            // separator (0 to 3).
            if (outputFolderIndex < 0 && cmbOutputDir.Text.Trim() != string.Empty)
            {
                RecentFilesHelper.AddRecent("OutputFolders", cmbOutputDir.Text.Trim());
                outputFolderIndex = 4;
            }
            settings.OutputFolderIndex = outputFolderIndex;
            settings.EXEFilename = txtEXEFilename.Text;
            settings.CheckWeek = checkForNewVersionEachWeekToolStripMenuItem.Checked;
            settings.KeepCreationDate = chkKeepCreationDate.Checked;
            settings.KeepLastModificationDate = chkKeepLastModificationDate.Checked;
            settings.ShowMessageOnSucess = showMessageOnSucessToolStripMenuItem.Checked;
            // Must stay last: it calls Save, which persists everything assigned above.
            SaveSizeLocation();
        }
    }
}
