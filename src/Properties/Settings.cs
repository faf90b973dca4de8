/*
 * Declares the user-scoped settings kept between runs: window placement, the text and key fonts
 * and colours, display and search options, the ten copied texts, and the sort choice for each text
 * collection. Every property reads and writes the base class's indexer under its own name and
 * casts the stored object to the declared type. Each default comes from its DefaultSettingValue
 * string, converted to that type. One synchronized instance is reached through Default, and values
 * stay in memory until the base class's Save() is called.
 */
namespace BRATERIA.Properties
{
	/// <summary>
	/// The user's window size and options, kept between runs (user-scoped, saved with Save()).
	/// </summary>
	internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so its members can be used from more than one thread.
		/// The static field creates it once, when the class is first used.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		/// <summary>
		/// Returns the same wrapped instance every time, so all callers share one set of values.
		/// </summary>
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		/// <summary>
		/// Maximized defaults to true, while the four size and position numbers below default to 0.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("True")]
		public bool Maximized
		{
			// The indexer returns object. The cast relies on the stored value being a bool, which
			// the attribute default and the setter both provide.
			get { return ((bool)(this["Maximized"])); }
			// The setter changes only the in-memory value; it reaches disk when Save() runs on the
			// instance.
			set { this["Maximized"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int Height
		{
			// Height, Top, Left and Width all default to 0, and nothing here tells a stored 0
			// apart from the default.
			get { return ((int)(this["Height"])); }
			set { this["Height"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int Top
		{
			get { return ((int)(this["Top"])); }
			set { this["Top"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int Left
		{
			get { return ((int)(this["Left"])); }
			set { this["Left"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int Width
		{
			get { return ((int)(this["Width"])); }
			set { this["Width"] = value; }
		}

		/// <summary>
		/// UserNotes defaults to the empty string, as do strBackgroundImage and all ten cptNpath
		/// entries.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string UserNotes
		{
			get { return ((string)(this["UserNotes"])); }
			set { this["UserNotes"] = value; }
		}

		/// <summary>
		/// firstOccurance, promptExit and promptJumpNextMarker default to false. They carry the
		/// same names as the Globals fields that Preferences shows in its first three check boxes.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool firstOccurance
		{
			get { return ((bool)(this["firstOccurance"])); }
			set { this["firstOccurance"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool promptExit
		{
			get { return ((bool)(this["promptExit"])); }
			set { this["promptExit"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool promptJumpNextMarker
		{
			get { return ((bool)(this["promptJumpNextMarker"])); }
			set { this["promptJumpNextMarker"] = value; }
		}

		/// <summary>
		/// Holds the background picture path alongside selectedBackgroundIndex. Preferences treats
		/// only index 1 as a picture, so that index's default of 0 means no background.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string strBackgroundImage
		{
			get { return ((string)(this["strBackgroundImage"])); }
			set { this["strBackgroundImage"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectedBackgroundIndex
		{
			get { return ((int)(this["selectedBackgroundIndex"])); }
			set { this["selectedBackgroundIndex"] = value; }
		}

		/// <summary>
		/// transHigh shares its name with a Globals flag and defaults to false.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool transHigh
		{
			get { return ((bool)(this["transHigh"])); }
			set { this["transHigh"] = value; }
		}

		/// <summary>
		/// findCriteria has the same name as the mshtml find bit mask that Preferences builds from
		/// its whole-word and match-case boxes. The default 0 has neither bit set.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int findCriteria
		{
			get { return ((int)(this["findCriteria"])); }
			set { this["findCriteria"] = value; }
		}

		/// <summary>
		/// The body font settings default to Verdana, size 3 and Black. The size is kept as a
		/// string, not a number.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Verdana")]
		public string fontType
		{
			get { return ((string)(this["fontType"])); }
			set { this["fontType"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("3")]
		public string fontSize
		{
			get { return ((string)(this["fontSize"])); }
			set { this["fontSize"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Black")]
		public string fontColor
		{
			get { return ((string)(this["fontColor"])); }
			set { this["fontColor"] = value; }
		}

		/// <summary>
		/// The key font defaults differ from the body font only in colour: Verdana, 3 and Red.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Verdana")]
		public string keyFontType
		{
			get { return ((string)(this["keyFontType"])); }
			set { this["keyFontType"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("3")]
		public string keyFontSize
		{
			get { return ((string)(this["keyFontSize"])); }
			set { this["keyFontSize"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Red")]
		public string keyFontColor
		{
			get { return ((string)(this["keyFontColor"])); }
			set { this["keyFontColor"] = value; }
		}

		/// <summary>
		/// highlightColor defaults to the colour name Yellow, stored as text.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Yellow")]
		public string highlightColor
		{
			get { return ((string)(this["highlightColor"])); }
			set { this["highlightColor"] = value; }
		}

		/// <summary>
		/// cpt1label has a label and a path but no show flag. Text 1 has no Show choice in
		/// CopiedTextOptions, and Globals.showCopText covers only texts 2 to 10.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text")]
		public string cpt1label
		{
			get { return ((string)(this["cpt1label"])); }
			set { this["cpt1label"] = value; }
		}

		/// <summary>
		/// Each cptNpath defaults to empty. ButtonArray saves copied text N as rich text to the
		/// path in Globals.copTextPathStr at index N-1.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt1path
		{
			get { return ((string)(this["cpt1path"])); }
			set { this["cpt1path"] = value; }
		}

		/// <summary>
		/// Texts 2 to 10 each have a label defaulting to "Copied Text N", an empty path and a show
		/// flag.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 2")]
		public string cpt2label
		{
			get { return ((string)(this["cpt2label"])); }
			set { this["cpt2label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt2path
		{
			get { return ((string)(this["cpt2path"])); }
			set { this["cpt2path"] = value; }
		}

		/// <summary>
		/// cpt2show defaults to false, as do all nine show flags. Globals.showCopText likewise has
		/// nine entries, one for each of cpt2show to cpt10show.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt2show
		{
			get { return ((bool)(this["cpt2show"])); }
			set { this["cpt2show"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 3")]
		public string cpt3label
		{
			get { return ((string)(this["cpt3label"])); }
			set { this["cpt3label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt3path
		{
			get { return ((string)(this["cpt3path"])); }
			set { this["cpt3path"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt3show
		{
			get { return ((bool)(this["cpt3show"])); }
			set { this["cpt3show"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 4")]
		public string cpt4label
		{
			get { return ((string)(this["cpt4label"])); }
			set { this["cpt4label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt4path
		{
			get { return ((string)(this["cpt4path"])); }
			set { this["cpt4path"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt4show
		{
			get { return ((bool)(this["cpt4show"])); }
			set { this["cpt4show"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 5")]
		public string cpt5label
		{
			get { return ((string)(this["cpt5label"])); }
			set { this["cpt5label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt5path
		{
			get { return ((string)(this["cpt5path"])); }
			set { this["cpt5path"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt5show
		{
			get { return ((bool)(this["cpt5show"])); }
			set { this["cpt5show"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 6")]
		public string cpt6label
		{
			get { return ((string)(this["cpt6label"])); }
			set { this["cpt6label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt6path
		{
			get { return ((string)(this["cpt6path"])); }
			set { this["cpt6path"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt6show
		{
			get { return ((bool)(this["cpt6show"])); }
			set { this["cpt6show"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 7")]
		public string cpt7label
		{
			get { return ((string)(this["cpt7label"])); }
			set { this["cpt7label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt7path
		{
			get { return ((string)(this["cpt7path"])); }
			set { this["cpt7path"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt7show
		{
			get { return ((bool)(this["cpt7show"])); }
			set { this["cpt7show"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 8")]
		public string cpt8label
		{
			get { return ((string)(this["cpt8label"])); }
			set { this["cpt8label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt8path
		{
			get { return ((string)(this["cpt8path"])); }
			set { this["cpt8path"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt8show
		{
			get { return ((bool)(this["cpt8show"])); }
			set { this["cpt8show"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 9")]
		public string cpt9label
		{
			get { return ((string)(this["cpt9label"])); }
			set { this["cpt9label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt9path
		{
			get { return ((string)(this["cpt9path"])); }
			set { this["cpt9path"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt9show
		{
			get { return ((bool)(this["cpt9show"])); }
			set { this["cpt9show"] = value; }
		}

		/// <summary>
		/// In ButtonArray, copied text 10 is saved by button 9 and cleared by button 19.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Copied Text 10")]
		public string cpt10label
		{
			get { return ((string)(this["cpt10label"])); }
			set { this["cpt10label"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("")]
		public string cpt10path
		{
			get { return ((string)(this["cpt10path"])); }
			set { this["cpt10path"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool cpt10show
		{
			get { return ((bool)(this["cpt10show"])); }
			set { this["cpt10show"] = value; }
		}

		/// <summary>
		/// copShowFullTitle defaults to false. The full-title box in CopiedTextOptions reads and
		/// writes Globals.showFullTitle.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool copShowFullTitle
		{
			get { return ((bool)(this["copShowFullTitle"])); }
			set { this["copShowFullTitle"] = value; }
		}

		/// <summary>
		/// Each of the sixteen select settings shares its name with a Globals field holding an item
		/// index into that collection's sort list. The default 0 picks the first item; for
		/// selectBooksAndMono that is Title, so getTextSelectSortOrder returns 1.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectBooksAndMono
		{
			get { return ((int)(this["selectBooksAndMono"])); }
			set { this["selectBooksAndMono"] = value; }
		}

		/// <summary>
		/// The Results variant indexes the search-results list instead. Here 0 is also Title, so
		/// getSearchResultsSortOrder returns 1.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectBooksAndMonoResults
		{
			get { return ((int)(this["selectBooksAndMonoResults"])); }
			set { this["selectBooksAndMonoResults"] = value; }
		}

		/// <summary>
		/// For selectEnglish, 0 is Title (order 1), 1 is Date Written (order 3) and 2 is Date
		/// Published (order 2).
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectEnglish
		{
			get { return ((int)(this["selectEnglish"])); }
			set { this["selectEnglish"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectEnglishResults
		{
			get { return ((int)(this["selectEnglishResults"])); }
			set { this["selectEnglishResults"] = value; }
		}

		/// <summary>
		/// selectJournalEd's list holds only Title. Any stored value other than 0 fails itemText's
		/// range check, becomes the empty string and gives -1.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectJournalEd
		{
			get { return ((int)(this["selectJournalEd"])); }
			set { this["selectJournalEd"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectJournalEdResults
		{
			get { return ((int)(this["selectJournalEdResults"])); }
			set { this["selectJournalEdResults"] = value; }
		}

		/// <summary>
		/// selectLatin uses the same three items as selectEnglish, giving orders 1, 3 and 2.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectLatin
		{
			get { return ((int)(this["selectLatin"])); }
			set { this["selectLatin"] = value; }
		}

		/// <summary>
		/// selectLatinResults adds Occurrences as item 3, which maps to -1.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectLatinResults
		{
			get { return ((int)(this["selectLatinResults"])); }
			set { this["selectLatinResults"] = value; }
		}

		/// <summary>
		/// selectNCL 0 picks Date Written, the only item in its list, which gives 3.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectNCL
		{
			get { return ((int)(this["selectNCL"])); }
			set { this["selectNCL"] = value; }
		}

		/// <summary>
		/// selectNCLResults 0 picks Occurrences, which getSearchResultsSortOrder maps to -1.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectNCLResults
		{
			get { return ((int)(this["selectNCLResults"])); }
			set { this["selectNCLResults"] = value; }
		}

		/// <summary>
		/// selectNCTranslations 0 picks Biblical, which getTextSelectSortOrder has no case for, so
		/// it returns -1. selectNCTranslationsResults 0 gives 5.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectNCTranslations
		{
			get { return ((int)(this["selectNCTranslations"])); }
			set { this["selectNCTranslations"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectNCTranslationsResults
		{
			get { return ((int)(this["selectNCTranslationsResults"])); }
			set { this["selectNCTranslationsResults"] = value; }
		}

		/// <summary>
		/// selectPreRevelatory can be 0 (Title, order 1) or 1 (Date Written, order 3).
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectPreRevelatory
		{
			get { return ((int)(this["selectPreRevelatory"])); }
			set { this["selectPreRevelatory"] = value; }
		}

		/// <summary>
		/// The selectPreRevelatoryResults list has four items; item 3, Occurrences, gives -1.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectPreRevelatoryResults
		{
			get { return ((int)(this["selectPreRevelatoryResults"])); }
			set { this["selectPreRevelatoryResults"] = value; }
		}

		/// <summary>
		/// selectThetaAlpha, like selectJournalEd, has only Title in its selection list, so 0 is
		/// its one value that does not give -1.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectThetaAlpha
		{
			get { return ((int)(this["selectThetaAlpha"])); }
			set { this["selectThetaAlpha"] = value; }
		}

		/// <summary>
		/// For selectThetaAlphaResults, 0 is Title (1), 1 is Date Written (3) and 2 is Occurrences
		/// (-1).
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("0")]
		public int selectThetaAlphaResults
		{
			get { return ((int)(this["selectThetaAlphaResults"])); }
			set { this["selectThetaAlphaResults"] = value; }
		}

		/// <summary>
		/// useBigFont defaults to false and selectionTextColor to the colour name Black. Neither
		/// has a Globals field of the same name.
		/// </summary>
		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("False")]
		public bool useBigFont
		{
			get { return ((bool)(this["useBigFont"])); }
			set { this["useBigFont"] = value; }
		}

		[System.Configuration.UserScopedSettingAttribute()]
		[System.Configuration.DefaultSettingValueAttribute("Black")]
		public string selectionTextColor
		{
			get { return ((string)(this["selectionTextColor"])); }
			set { this["selectionTextColor"] = value; }
		}
	}
}
