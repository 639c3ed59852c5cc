/*
 * Declares the user-scoped settings that the forms and helpers read and write through the shared
 * Settings.Default. Each property stores its value under its own name, which Get and Set take from
 * CallerMemberName. DefaultSettingValue text is converted to the property's type, for example
 * "Black" to a Color and "2000-01-01" to a DateTime. RecentFiles, RecentFolders, RecentImportLists
 * and OutputFolders hold several entries each, joined by "|||" and split by
 * RecentFilesHelper.Split.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace ConvertWordToEXE4dots.Properties
{
	/// <summary>The program's user settings, saved between runs; one without a default starts as false or 0.</summary>
	public sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// One shared instance wrapped by Synchronized; every Settings.Default use in the program
		/// reaches it, so a value changed by one form is seen by the others in the same run.
		/// </summary>
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		/// <summary>
		/// CallerMemberName fills in the calling property's name, so the stored key is the property
		/// name. Renaming a property stores it under a new key, and values saved under the old name
		/// are not read back. The cast unboxes, so the stored object must be exactly of type T.
		/// </summary>
		private T Get<T>([CallerMemberName] string name = null) { return (T)this[name]; }
		/// <summary>
		/// Writes through the base indexer under the property's name, the same key Get reads, so a
		/// Set followed by a Get of one property returns the value just set.
		/// </summary>
		private void Set(object value, [CallerMemberName] string name = null) { this[name] = value; }

		[UserScopedSetting, DefaultSettingValue("True")] public bool KeepFolderStructure { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string Price { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("True")] public bool ExploreDocumentOnFinish { get => Get<bool>(); set => Set(value); }
		/// <summary>
		/// StayDuration starts at 5 and EffectDuration at 1. As plain ints they accept any value,
		/// since these properties check no range.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("5")] public int StayDuration { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int ImageTransition { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("True")] public bool LoopBackgroundMusic { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string BackgroundMusic { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string LastBackgroundMusic { get => Get<string>(); set => Set(value); }
		[UserScopedSetting] public int FFMPEG64Bit { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int SizeMode { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int ImageAlign { get => Get<int>(); set => Set(value); }
		/// <summary>
		/// Color defaults are named colours converted from text: BackgroundColor and
		/// SplashScreenTextColor start Black, LogoFontColor and SplashScreenBackColor start White.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Black")] public Color BackgroundColor { get => Get<Color>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("True")] public bool RotateImageEXIF { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("1")] public int EffectDuration { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public bool ExtendVideoAudio { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool ZIPPackage { get => Get<bool>(); set => Set(value); }
		/// <summary>
		/// The volume is held as text, not a number, and starts empty.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")] public string BackgroundMusicVolume { get => Get<string>(); set => Set(value); }
		[UserScopedSetting] public bool EmailSlideshow { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool ShowFullScreen { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("True")] public bool LoopSlideshow { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool ShowAskForPassword { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool AskForPassword { get => Get<bool>(); set => Set(value); }
		/// <summary>
		/// The value is stored apart from its AskForPassword flag, so clearing the flag keeps the
		/// text.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")] public string AskForPasswordValue { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("True")] public bool EncryptImages { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool AllowCopyScreen { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string LogoText { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("White")] public Color LogoFontColor { get => Get<Color>(); set => Set(value); }
		/// <summary>
		/// The logo and the watermark both start at position value 8 with offsets of 10 and 10.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("8")] public int LogoPosition { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("10")] public int LogoOffsetX { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("10")] public int LogoOffsetY { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string WatermarkLogoFilepath { get => Get<string>(); set => Set(value); }
		/// <summary>
		/// Watermark defaults: width and height 100, size 20, opacity 50.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("100")] public int WatermarkLogoHeight { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("10")] public int WatermarkLogoOffsetX { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("10")] public int WatermarkLogoOffsetY { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("50")] public int WatermarkLogoOpacity { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("20")] public int WatermarkLogoSize { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("100")] public int WatermarkLogoWidth { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("8")] public int WatermarkLogoPosition { get => Get<int>(); set => Set(value); }
		/// <summary>
		/// Both count values start at 1, while their MaxPrintTimes and MaxViewTimes flags start
		/// false.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("1")] public int MaxPrintTimesValue { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("1")] public int MaxViewTimesValue { get => Get<int>(); set => Set(value); }
		/// <summary>
		/// The reading limit defaults to 0 hours, 30 minutes and 0 seconds, with MaxReading off.
		/// </summary>
		[UserScopedSetting] public int MaxReadingHours { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("30")] public int MaxReadingMinutes { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int MaxReadingSeconds { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public bool MaxPrintTimes { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool MaxViewTimes { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool MaxReading { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool ExpireAfterTime { get => Get<bool>(); set => Set(value); }
		/// <summary>
		/// Expiry defaults to 30 days and 0 hours, minutes and seconds, with ExpireAfterTime off.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("30")] public int ExpireAfterTimeDays { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int ExpireAfterTimeHours { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int ExpireAfterTimeMinutes { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int ExpireAfterTimeSeconds { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public bool ViewDateFrom { get => Get<bool>(); set => Set(value); }
		/// <summary>
		/// Each View flag has a matching Value setting. The date and time values all start at
		/// 2000-01-01, which parses to midnight of that day.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("2000-01-01")] public DateTime ViewDateFromValue { get => Get<DateTime>(); set => Set(value); }
		[UserScopedSetting] public bool ViewDateTo { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("2000-01-01")] public DateTime ViewDateToValue { get => Get<DateTime>(); set => Set(value); }
		[UserScopedSetting] public bool ViewTimeFrom { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("2000-01-01")] public DateTime ViewTimeFromValue { get => Get<DateTime>(); set => Set(value); }
		[UserScopedSetting] public bool ViewTimeTo { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("2000-01-01")] public DateTime ViewTimeToValue { get => Get<DateTime>(); set => Set(value); }
		[UserScopedSetting] public bool ViewComputerNames { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string ViewComputerNamesValue { get => Get<string>(); set => Set(value); }
		[UserScopedSetting] public bool ViewUserNames { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string ViewUserNamesValue { get => Get<string>(); set => Set(value); }
		[UserScopedSetting] public bool ViewDomainNames { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string ViewDomainNamesValue { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string AboutBoxText { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string WindowTitle { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string MessageOnExit { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string MessageOnStart { get => Get<string>(); set => Set(value); }
		[UserScopedSetting] public bool ShowSplashScreen { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string SplashScreenText { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("White")] public Color SplashScreenBackColor { get => Get<Color>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("Black")] public Color SplashScreenTextColor { get => Get<Color>(); set => Set(value); }
		[UserScopedSetting] public bool UACAdmin { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool PreventModification { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool ViewMachineSignatures { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string ViewMachineSignaturesValue { get => Get<string>(); set => Set(value); }
		[UserScopedSetting] public bool AllowDrawing { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool AllowExportImages { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool AllowPrinting { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool AllowSaveImage { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool AllowViewDocumentProperties { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("True")] public bool AllowFullscreen { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool ImageWidth { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool ImageHeight { get => Get<bool>(); set => Set(value); }
		/// <summary>
		/// The size values start at 800 by 600, while their ImageWidth and ImageHeight flags start
		/// off.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("800")] public int ImageWidthValue { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("600")] public int ImageHeightValue { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int OutputFolderIndex { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string EXEFilename { get => Get<string>(); set => Set(value); }
		[UserScopedSetting] public bool CheckWeek { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool KeepCreationDate { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting] public bool KeepLastModificationDate { get => Get<bool>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("True")] public bool ShowMessageOnSucess { get => Get<bool>(); set => Set(value); }
		/// <summary>
		/// SetLanguage reads this at start-up. It must be a culture name such as "en" or "de", or
		/// CultureInfo throws there, and it selects the file Languages\&lt;code&gt;.txt.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("en")] public string Language { get => Get<string>(); set => Set(value); }
		[UserScopedSetting] public bool Maximized { get => Get<bool>(); set => Set(value); }
		/// <summary>
		/// Window placement: Width, Left and Top start at -1, while Height has no default text and
		/// starts at 0.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("-1")] public int Width { get => Get<int>(); set => Set(value); }
		[UserScopedSetting] public int Height { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("-1")] public int Left { get => Get<int>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("-1")] public int Top { get => Get<int>(); set => Set(value); }
		/// <summary>
		/// These names must stay as they are, because RecentFilesHelper.AddRecent reads and writes
		/// them by string through the indexer. AddRecent keeps each list newest first with at most
		/// 10 entries.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")] public string RecentFiles { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string RecentFolders { get => Get<string>(); set => Set(value); }
		[UserScopedSetting, DefaultSettingValue("")] public string RecentImportLists { get => Get<string>(); set => Set(value); }
		/// <summary>
		/// LoadOutputFolders adds each stored entry to the output folder combo box in stored order.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")] public string OutputFolders { get => Get<string>(); set => Set(value); }
		/// <summary>
		/// The 2000-01-01 default lies far more than 7 days back, so InitializeCheckVersionWeek
		/// checks on the first run and then stores the local DateTime.Now.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("2000-01-01")] public DateTime LastCheckVersion { get => Get<DateTime>(); set => Set(value); }
	}
}
