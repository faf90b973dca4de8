using System;
using System.Windows.Forms;
using mshtml;

namespace BRATERIA
{
	/// <summary>
	/// Values shared by the main window, the search component and the tool windows.
	/// </summary>
	public class Globals
	{
		public static string path = "";
		public static string index = "";
		public static string IndexName = "";
		public static dtSearch1 globalSearchJob;
		public static int ResultsNum;

		// the document shown
		public static int docId;
		public static string Title = "";
		public static string prevEngABTitle;
		public static string prevEngTrans;
		public static bool transHigh;
		public static int miFirstDocId;
		public static int miLastDocId;
		public static int miNextLanguageId;
		public static int miNextTranslationId;

		// search history and NCL fields
		public static string searchHistory = "";
		public static int searchHistNum;
		public static bool keepFields;
		public static string strAuthor = "";
		public static string strTitle = "";
		public static string strType = "";

		// Find In Text
		public static string findWord;
		public static int findCriteria;
		public static string findReset;
		public static IHTMLTxtRange tr;
		public static IHTMLDocument2 searchDocument;

		// options
		public static string UserNotes;
		public static bool firstOccurance;
		public static bool promptExit;
		public static bool promptJumpNextMarker;
		public static string strBackgroundImage;
		public static int selectedBackgroundIndex;
		public static double textPanelPercentage;
		public static string fontType;
		public static string fontSize;
		public static string fontColor;
		public static string keyFontType;
		public static string keyFontSize;
		public static string keyFontColor;
		public static string highlightColor;

		// copied text: ten texts, tabs 2-10 shown or not
		public static TabPage[] copiedText = new TabPage[10];
		public static string[] copTextLabelStr = new string[10];
		public static string[] copTextPathStr = new string[10];
		public static bool[] showCopText = new bool[9];
		public static bool showFullTitle;

		// sort choices: an item index of the collection's list in TextSelectionSort or SearchResultsSort
		public static int selectEnglish;
		public static int selectLatin;
		public static int selectNCL;
		public static int selectBooksAndMono;
		public static int selectJournalEd;
		public static int selectThetaAlpha;
		public static int selectNCTranslations;
		public static int selectPreRevelatory;
		public static int selectEnglishResults;
		public static int selectLatinResults;
		public static int selectNCLResults;
		public static int selectBooksAndMonoResults;
		public static int selectJournalEdResults;
		public static int selectThetaAlphaResults;
		public static int selectNCTranslationsResults;
		public static int selectPreRevelatoryResults;

		// the item texts of each collection's list, in the order of the collections
		private static string[][] textSelectItems = new string[][] {
			new string[] {"Title", "Date Written", "Date Published"},
			new string[] {"Title", "Date Written", "Date Published"},
			new string[] {"Date Written"},
			new string[] {"Title", "Date Written", "Author"},
			new string[] {"Title"},
			new string[] {"Title"},
			new string[] {"Biblical"},
			new string[] {"Title", "Date Written"}};
		private static string[][] searchResultsItems = new string[][] {
			new string[] {"Title", "Date Written", "Date Published", "Occurrences"},
			new string[] {"Title", "Date Written", "Date Published", "Occurrences"},
			new string[] {"Occurrences", "Date Written"},
			new string[] {"Title", "Date Written", "Author", "Occurrences"},
			new string[] {"Title", "Date Written", "Occurrences"},
			new string[] {"Title", "Date Written", "Occurrences"},
			new string[] {"Biblical", "Occurrences"},
			new string[] {"Title", "Date Written", "Date Published", "Occurrences"}};

		private static string itemText(string[][] lists, int collection, int item)
		{
			if (item < 0 || item >= lists[collection].Length)
				return "";
			return lists[collection][item];
		}

		/// <summary>
		/// The order SelectionPanel sorts the documents of a collection by: Author 0, Title 1,
		/// Date Published 2, Date Written 3; -1 (Biblical) keeps the file order.
		/// </summary>
		public static int getTextSelectSortOrder(int collection)
		{
			int[] choices = {selectEnglish, selectLatin, selectNCL, selectBooksAndMono, selectJournalEd, selectThetaAlpha, selectNCTranslations, selectPreRevelatory};
			switch (itemText(textSelectItems, collection, choices[collection]))
			{
				case "Author": return 0;
				case "Title": return 1;
				case "Date Published": return 2;
				case "Date Written": return 3;
				default: return -1;
			}
		}

		/// <summary>
		/// The order dtSearch1.Search sorts the results of a collection by: Author 0, Title 1,
		/// Date Published 2, Date Written 3 (4 for New Church Life), Biblical 5; -1 (Occurrences)
		/// keeps the engine's order.
		/// </summary>
		public static int getSearchResultsSortOrder(int collection)
		{
			int[] choices = {selectEnglishResults, selectLatinResults, selectNCLResults, selectBooksAndMonoResults, selectJournalEdResults, selectThetaAlphaResults, selectNCTranslationsResults, selectPreRevelatoryResults};
			switch (itemText(searchResultsItems, collection, choices[collection]))
			{
				case "Author": return 0;
				case "Title": return 1;
				case "Date Published": return 2;
				case "Date Written":
					if (collection == SelectionPanel.TextCollection.NCL)
						return 4;
					else
						return 3;
				case "Biblical": return 5;
				default: return -1;
			}
		}
	}
}
