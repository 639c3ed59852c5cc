using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConvertWordToEXE4dots
{
	partial class frmMain
	{
		private System.ComponentModel.IContainer components;
		internal MenuStrip menuStrip1;
		internal ToolStripMenuItem recentFilesToolStripMenuItem, recentFoldersToolStripMenuItem, recentImportListsToolStripMenuItem,
			keepFolderStructureToolStripMenuItem, exploreFirstOutputDocumentToolStripMenuItem, showMessageOnSucessToolStripMenuItem,
			checkForNewVersionEachWeekToolStripMenuItem, useFFMPEG64bitToolStripMenuItem, useFFMPEG32bitToolStripMenuItem,
			languages1ToolStripMenuItem, languages2ToolStripMenuItem, buyToolStripMenuItem, buyApplicationToolStripMenuItem;
		internal ListView lvDocuments;
		internal TabControl tabControl1;
		internal TabPage tabPageLogo, tabPageWatermark;
		internal CheckBox chkLoopBackgroundMusic, chkRotateEXIF, chkExtendVideoAudio, chkZIPSlideshow, chkEmailSlideshow, chkShowFullScreen,
			chkLoopSlideshow, chkAskForPassword, chkEncryptImages, chkAllowCopyScreen, chkMaximumPrintTimes, chkMaximumViewTimes,
			chkMaximumReadingTime, chkExpireAfter, chkViewDomainNames, chkViewUsernames, chkViewComputerNames, chkShowSplashScreen,
			chkUACAdmin, chkPreventModification, chkViewMachineSignature, chkAllowDrawing, chkAllowExportImages, chkAllowPrint,
			chkAllowSaveImage, chkAllowViewDocumentProperties, chkAllowViewFullscreen, chkImageSizeAsIs, chkWidth, chkHeight,
			chkKeepCreationDate, chkKeepLastModificationDate;
		internal TextBox txtAskForPassword, txtLogoText, txtWatermarkImage, txtViewComputerNames, txtViewUsernames, txtViewDomainNames,
			txtAboutBox, txtWindowTitle, txtMessageExit, txtMessageStart, txtSplashScreenText, txtViewMachineSignatures, txtEXEFilename;
		internal NumericUpDown nudStayDuration, nudEffectDuration, nudLogoOffsetX, nudLogoOffsetY, nudWatermarkHeight, nudWatermarkOffsetX,
			nudWatermarkOffsetY, nudWatermarkOpacity, nudWatermarkSize, nudWatermarkWidth, nudMaximumPrintTimes, nudMaximumViewTimes,
			nudMaxReadingHours, nudMaxReadingMinutes, nudMaxReadingSeconds, nudExpireAfterDays, nudExpireAfterHours, nudExpireAfterMinutes,
			nudExpireAfterSeconds, nudWidth, nudHeight;
		internal ComboBox cmbImageTransition, cmbBackgroundMusic, cmbSizeMode, cmbImageAlign, cmbVolume, cmbOutputDir;
		internal Button btnBackgroundColor, btnLogoFontColor, btnSplashScreenBackColor, btnSplashScreenFontColor;
		internal DateTimePicker dpViewFromDate, dpViewToDate, dpViewFromTime, dpViewToTime;
		internal Timer timer1, timer2, timer3;
		internal Label lblLogoPreview;
		internal PictureBox picWatermark;
		// The tab that Add places controls on, and the next row there: 12 rows a column.
		private TabPage page;
		private int row;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			timer1 = new Timer(components);
			timer1.Tick += timer1_Tick;
			timer2 = new Timer(components);
			timer2.Tick += timer2_Tick;
			timer3 = new Timer(components) { Interval = 100 };
			timer3.Tick += timer3_Tick;
			SuspendLayout();

			menuStrip1 = new MenuStrip();
			ToolStripMenuItem menu = AddMenu(menuStrip1.Items, "&File");
			AddMenu(menu.DropDownItems, "Import List...", importListToolStripMenuItem_Click);
			recentFilesToolStripMenuItem = AddMenu(menu.DropDownItems, "Recent Files");
			recentFoldersToolStripMenuItem = AddMenu(menu.DropDownItems, "Recent Folders");
			recentImportListsToolStripMenuItem = AddMenu(menu.DropDownItems, "Recent Import Lists");
			AddMenu(menu.DropDownItems, "Exit", exitToolStripMenuItem_Click);
			menu = AddMenu(menuStrip1.Items, "&Options");
			keepFolderStructureToolStripMenuItem = AddMenu(menu.DropDownItems, "Keep Folder Structure");
			exploreFirstOutputDocumentToolStripMenuItem = AddMenu(menu.DropDownItems, "Explore First Output Document");
			showMessageOnSucessToolStripMenuItem = AddMenu(menu.DropDownItems, "Show Message on Success");
			checkForNewVersionEachWeekToolStripMenuItem = AddMenu(menu.DropDownItems, "Check for New Version each Week");
			foreach (ToolStripMenuItem option in menu.DropDownItems)
				option.CheckOnClick = true;
			useFFMPEG64bitToolStripMenuItem = AddMenu(menu.DropDownItems, "Use FFMPEG 64bit", useFFMPEG64bitToolStripMenuItem_Click);
			useFFMPEG32bitToolStripMenuItem = AddMenu(menu.DropDownItems, "Use FFMPEG 32bit", useFFMPEG32bitToolStripMenuItem_Click);
			languages1ToolStripMenuItem = AddMenu(menuStrip1.Items, "&Languages");
			languages2ToolStripMenuItem = AddMenu(menuStrip1.Items, "More Languages");
			buyToolStripMenuItem = AddMenu(menuStrip1.Items, "&Buy", buyApplicationToolStripMenuItem_Click);
			menu = AddMenu(menuStrip1.Items, "&Help");
			AddMenu(menu.DropDownItems, "Help Guide", helpGuideToolStripMenuItem_Click);
			AddMenu(menu.DropDownItems, "Please Donate", pleaseDonateToolStripMenuItem1_Click);
			AddMenu(menu.DropDownItems, "Product Catalog", dotsSoftwarePRODUCTCATALOGToolStripMenuItem_Click);
			AddMenu(menu.DropDownItems, "Feedback", tiHelpFeedback_Click);
			AddMenu(menu.DropDownItems, "Follow us on Twitter", followUsOnTwitterToolStripMenuItem_Click);
			AddMenu(menu.DropDownItems, "Visit our Website", visit4dotsSoftwareWebsiteToolStripMenuItem_Click);
			AddMenu(menu.DropDownItems, "Check for New Version", checkForNewVersionToolStripMenuItem_Click);
			buyApplicationToolStripMenuItem = AddMenu(menu.DropDownItems, "Buy Application", buyApplicationToolStripMenuItem_Click);
			AddMenu(menu.DropDownItems, "Enter License Key", enterLicenseKeyToolStripMenuItem_Click);
			AddMenu(menu.DropDownItems, "About", aboutToolStripMenuItem_Click);

			lvDocuments = new ListView { Dock = DockStyle.Top, Height = 160, View = View.Details, FullRowSelect = true };
			lvDocuments.Columns.Add("Document");
			lvDocuments.Columns.Add("Folder");
			tabControl1 = new TabControl { Dock = DockStyle.Fill };

			AddTab("Slideshow");
			nudStayDuration = Add(Nud(1, 3600), "Stay Duration (sec)");
			cmbImageTransition = Add(Cmb(ComboBoxStyle.DropDownList), "Image Transition");
			nudEffectDuration = Add(Nud(0, 60), "Effect Duration (sec)");
			cmbSizeMode = Add(Cmb(ComboBoxStyle.DropDownList), "Size Mode");
			cmbImageAlign = Add(Cmb(ComboBoxStyle.DropDownList), "Image Align");
			btnBackgroundColor = Add(ColorButton(), "Background Color");
			cmbBackgroundMusic = Add(Cmb(ComboBoxStyle.DropDown), "Background Music");
			cmbVolume = Add(Cmb(ComboBoxStyle.DropDown), "Background Music Volume");
			chkLoopBackgroundMusic = Add(Chk("Loop Background Music"));
			chkExtendVideoAudio = Add(Chk("Extend Video Audio"));
			chkRotateEXIF = Add(Chk("Rotate Images by EXIF"));
			chkShowFullScreen = Add(Chk("Show Full Screen"));
			chkLoopSlideshow = Add(Chk("Loop Slideshow"));
			chkZIPSlideshow = Add(Chk("ZIP Package"));
			chkEmailSlideshow = Add(Chk("Email Slideshow"));

			AddTab("Security");
			txtAskForPassword = Add(Txt(), chkAskForPassword = Chk("Ask for Password"));
			chkEncryptImages = Add(Chk("Encrypt Images"));
			chkAllowCopyScreen = Add(Chk("Disable Copy Screen"));
			chkPreventModification = Add(Chk("Prevent Modification"));
			txtViewMachineSignatures = Add(Txt(), chkViewMachineSignature = Chk("Machine Signatures"));
			chkAllowDrawing = Add(Chk("Allow Drawing"));
			chkAllowExportImages = Add(Chk("Allow Export Images"));
			chkAllowPrint = Add(Chk("Allow Printing"));
			chkAllowSaveImage = Add(Chk("Allow Save Image"));
			chkAllowViewDocumentProperties = Add(Chk("Allow View Document Properties"));
			chkAllowViewFullscreen = Add(Chk("Allow Fullscreen"));
			chkUACAdmin = Add(Chk("Run as Administrator (UAC)"));

			AddTab("Limits");
			nudMaximumPrintTimes = Add(Nud(1, 100000), chkMaximumPrintTimes = Chk("Maximum Print Times"));
			nudMaximumViewTimes = Add(Nud(1, 100000), chkMaximumViewTimes = Chk("Maximum View Times"));
			nudMaxReadingHours = Add(Nud(0, 100000), chkMaximumReadingTime = Chk("Maximum Reading Hours"));
			nudMaxReadingMinutes = Add(Nud(0, 59), "Minutes");
			nudMaxReadingSeconds = Add(Nud(0, 59), "Seconds");
			nudExpireAfterDays = Add(Nud(0, 100000), chkExpireAfter = Chk("Expire after Days"));
			nudExpireAfterHours = Add(Nud(0, 23), "Hours");
			nudExpireAfterMinutes = Add(Nud(0, 59), "Minutes");
			nudExpireAfterSeconds = Add(Nud(0, 59), "Seconds");
			dpViewFromDate = Add(Dp(false), "View from Date");
			dpViewToDate = Add(Dp(false), "View to Date");
			dpViewFromTime = Add(Dp(true), "View from Time");
			dpViewToTime = Add(Dp(true), "View to Time");
			txtViewComputerNames = Add(Txt(), chkViewComputerNames = Chk("Computer Names"));
			txtViewUsernames = Add(Txt(), chkViewUsernames = Chk("User Names"));
			txtViewDomainNames = Add(Txt(), chkViewDomainNames = Chk("Domain Names"));

			tabPageLogo = AddTab("Logo");
			txtLogoText = Add(Txt(), "Logo Text");
			btnLogoFontColor = Add(ColorButton(), "Logo Font Color");
			nudLogoOffsetX = Add(Nud(-10000, 10000), "Offset X");
			nudLogoOffsetY = Add(Nud(-10000, 10000), "Offset Y");
			AddPositions(lblLogoPreview = new Label { Font = new Font(Font.FontFamily, 16), BorderStyle = BorderStyle.FixedSingle });
			txtLogoText.TextChanged += delegate { UpdateLogoText(); };
			btnLogoFontColor.BackColorChanged += delegate { UpdateLogoText(); };

			tabPageWatermark = AddTab("Watermark");
			txtWatermarkImage = Add(Txt(), "Watermark Image");
			nudWatermarkWidth = Add(Nud(0, 10000), "Width");
			nudWatermarkHeight = Add(Nud(0, 10000), "Height");
			nudWatermarkSize = Add(Nud(0, 10000), "Size");
			nudWatermarkOpacity = Add(Nud(0, 100), "Opacity (%)");
			nudWatermarkOffsetX = Add(Nud(-10000, 10000), "Offset X");
			nudWatermarkOffsetY = Add(Nud(-10000, 10000), "Offset Y");
			AddPositions(picWatermark = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle });
			txtWatermarkImage.TextChanged += delegate { UpdateLogoWatermark(); };

			AddTab("Splash Screen");
			chkShowSplashScreen = Add(Chk("Show Splash Screen"));
			txtSplashScreenText = Add(Txt(), "Splash Screen Text");
			btnSplashScreenBackColor = Add(ColorButton(), "Background Color");
			btnSplashScreenFontColor = Add(ColorButton(), "Text Color");
			txtWindowTitle = Add(Txt(), "Window Title");
			txtAboutBox = Add(Txt(), "About Box Text");
			txtMessageStart = Add(Txt(), "Message on Start");
			txtMessageExit = Add(Txt(), "Message on Exit");

			AddTab("Output");
			cmbOutputDir = Add(Cmb(ComboBoxStyle.DropDown), "Output Folder");
			cmbOutputDir.Width = 400;
			txtEXEFilename = Add(Txt(), "EXE Filename");
			chkKeepCreationDate = Add(Chk("Keep Creation Date"));
			chkKeepLastModificationDate = Add(Chk("Keep Last Modification Date"));
			chkImageSizeAsIs = Add(Chk("Image Size As Is"));
			nudWidth = Add(Nud(1, 10000), chkWidth = Chk("Width"));
			nudHeight = Add(Nud(1, 10000), chkHeight = Chk("Height"));

			Controls.Add(tabControl1);
			Controls.Add(lvDocuments);
			Controls.Add(menuStrip1);
			MainMenuStrip = menuStrip1;
			ClientSize = new Size(800, 600);
			ResumeLayout(false);
			PerformLayout();
		}

		private ToolStripMenuItem AddMenu(ToolStripItemCollection items, string text, EventHandler click = null)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			if (click != null)
				item.Click += click;
			items.Add(item);
			return item;
		}

		private TabPage AddTab(string text)
		{
			page = new TabPage(text) { AutoScroll = true };
			tabControl1.TabPages.Add(page);
			row = 0;
			return page;
		}

		// Places the control on the next row of the tab, after its caption: a text for a label, or a check box.
		private T Add<T>(T control, object caption = null) where T : Control
		{
			int x = 10 + row / 12 * 380, y = 10 + row % 12 * 28;
			row++;
			Control label = caption as Control ?? (caption == null ? null : new Label { Text = (string)caption, AutoSize = true });
			if (label != null)
			{
				label.Location = new Point(x, y + 3);
				page.Controls.Add(label);
				x += 170;
			}
			control.Location = new Point(x, y);
			page.Controls.Add(control);
			return control;
		}

		// The 9 positions of a logo or watermark, Tag "0" to "8", on the tab itself, and its preview below them.
		private void AddPositions(Control preview)
		{
			string[] names = { "Top Left", "Top Center", "Top Right", "Middle Left", "Middle Center", "Middle Right", "Bottom Left", "Bottom Center", "Bottom Right" };
			for (int i = 0; i < names.Length; i++)
				page.Controls.Add(new RadioButton { Text = names[i], Tag = i.ToString(), AutoSize = true, Location = new Point(400 + i % 3 * 120, 10 + i / 3 * 28) });
			preview.Bounds = new Rectangle(400, 100, 360, 120);
			page.Controls.Add(preview);
		}

		private static CheckBox Chk(string text) { return new CheckBox { Text = text, AutoSize = true }; }
		private static TextBox Txt() { return new TextBox { Width = 200 }; }
		private static NumericUpDown Nud(int min, int max) { return new NumericUpDown { Minimum = min, Maximum = max, Width = 80 }; }
		private static ComboBox Cmb(ComboBoxStyle style) { return new ComboBox { DropDownStyle = style, Width = 200 }; }

		private static DateTimePicker Dp(bool time)
		{
			return new DateTimePicker { ShowCheckBox = true, Width = 200, Format = time ? DateTimePickerFormat.Time : DateTimePickerFormat.Short, ShowUpDown = time };
		}

		private Button ColorButton()
		{
			Button button = new Button { Width = 80 };
			button.Click += btnColor_Click;
			return button;
		}
	}
}
