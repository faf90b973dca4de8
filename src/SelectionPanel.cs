/*
 * Builds and manages a scrollable list of the works in one text collection, each row a checkbox,
 * title, optional author, range and a passage-number box, placed on the main form's texts tab.
 * ReadTheList parses the collection's tab-separated sort file into ChoiceListStuff entries;
 * DisplayList holds them in display order and DisplayListAlpha keeps a copy in file order, so an
 * entry's alphaIndex always indexes DisplayListAlpha and MyChoice. BuildTheList then puts the
 * favourite works (FUL_<collection>.txt) at the top, a blank spacer, and the rest in DisplayList
 * order, restoring check marks saved in CheckedList_<collection>.txt. Typing a number and Enter in
 * a row's box looks the passage up in an Access database through OLE DB and hands the document id
 * to the main form. Static fields carry the current collection, font, colour, lists and main form,
 * because the nested row class and its static handler read them; the lists must be read before
 * they are built.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using dtSearch.Engine;
using Microsoft.Win32;
using System.Data.OleDb;




namespace BRATERIA
{
	/// <summary>
	/// Summary description for SelectionPanel.
	/// </summary>
	public class SelectionPanel:System.ComponentModel.Component
	{	
		#region User-defined Vars/controls
		/// <summary>
		/// Collection ids 0 to 7; they must follow the order of the items in cmbIndexes, because
		/// the combo's SelectedIndex is stored directly as globalCollection.
		/// </summary>
		public class TextCollection {
			public const int WritingsEnglish=0;
			public const int WritingsLatin=1;
			public const int NCL=2;
			public const int Books_Monographs=3;
			public const int JOE=4;
			public const int TAJ=5;
			public const int NcTrans=6;
			public const int Pre_T=7;

			/// <summary>
			/// Returns the display name for a collection id, or an empty string for any value
			/// outside 0 to 7.
			/// </summary>
			public static string sayIt(int collection){
				switch (collection){
					case WritingsEnglish:
						return "Writings English";  
					case WritingsLatin:
						return "Writings Latin";
					case NCL:
						return "New Church LIfe";
					case Books_Monographs:
						return "Books and Monographs";
					case JOE:
						return "Journal of Education";
					case TAJ:
						return "Theta Alpha Journal";
					case NcTrans:
						return "New Church Translations";
					case Pre_T:
						return "Pre Revelatory";
					default :
						return "";
				}
			}//end sayIt
		}


		/// <summary>
		/// One work parsed from a sort file line; alphaIndex is its line position in the file,
		/// which stays fixed however DisplayList is later sorted.
		/// </summary>
		public class ChoiceListStuff 
		{	public string author="";
			public string title = "";
			public string dateW="";
			public string dateP="";
			public string range="";
			public int alphaIndex=-42;
			public string filename="";


			public ChoiceListStuff (string author,
				string title, string dateW, string dateP, string range, 
				int alphaIndex, string filename)
			{
				this.author= author;
				this.title = title;
				this.dateW = dateW;
				this.dateP = dateP;
				this.range = range;		 
				this.alphaIndex = alphaIndex;
				this.filename = filename;
			}
		}
		/// <summary>
		/// One row of the list. The visible row is panelBox, which the constructor adds to the tab
		/// page; the Choice_Box itself is only the holder of the row's controls.
		/// </summary>
		public class Choice_Box:GroupBox
		{
			private string msFilename;
			public System.Windows.Forms.Panel panelBox = new System.Windows.Forms.Panel();
			public System.Windows.Forms.CheckBox CB = new System.Windows.Forms.CheckBox();	   
			public System.Windows.Forms.Label labTitle = new System.Windows.Forms.Label();
			public System.Windows.Forms.Label labAuthor = new System.Windows.Forms.Label();
			public System.Windows.Forms.Label	labRange = new System.Windows.Forms.Label();
			public System.Windows.Forms.TextBox	TB = new System.Windows.Forms.TextBox();
			public int  TBCount;

			/// <summary>
			/// Lays out the row from left to right: checkbox at 0, title at 15, author at
			/// titleWidth + 16, range after the author, then the number box. With normal font and
			/// no author column the range sits at 389 and the box at 459, inside a panel 368 + 0 +
			/// 176 = 544 wide.
			/// </summary>
			public Choice_Box(int componentHeight,int PBy, string labTitleText, string labAuthorText, 
				string labRangeText,ref int TBCount,  
				ref TabPage theBigPanel, int alphaIndex, bool TB_check,
				string psFilename)
			{
				msFilename = psFilename.Trim();
				//Set up sizes and positions
				int titleWidth = 368;
				int authorWidth = 0;
				// Books and Monographs shows an author column, so the row is widened by 180, the
				// author label width.
				if (globalCollection==TextCollection.Books_Monographs){
					titleWidth = 368;
					authorWidth=180;
				}
				
				int authorLeft = titleWidth + 16;
				// rangeLeft starts after the author label, whose width is authorWidth. For Books
				// and Monographs with normal font that is 384+180+5 = 569, and the box then sits
				// at 639.
				int rangeLeft = authorLeft + authorWidth + 5;
				int rangeWidth = 70;
				// The big font needs a wider range label, which also pushes the number box 20
				// pixels further right.
				if (globalUseBigFont) rangeWidth = 90;
				int TB_Left = rangeLeft + rangeWidth;


				// New Church Life rows get no number box at all, so EntryHandler never runs for
				// that collection and its switches need no NCL query.
				if (globalCollection != TextCollection.NCL)
					panelBox.Controls.Add(this.TB);
				panelBox.Controls.Add(this.labTitle);
				panelBox.Controls.Add(this.labAuthor);
				panelBox.Controls.Add(this.labRange);
				panelBox.Controls.Add(this.CB);
			
				//panelBox
				panelBox.Location = new System.Drawing.Point(32, PBy);
				panelBox.Name = "panelBox";
				panelBox.Size = new System.Drawing.Size(titleWidth + authorWidth +176, componentHeight);
				panelBox.TabIndex = 0;
				panelBox.TabStop = false;
				panelBox.Text = "";
				
				//
				// CB (CheckBox)
				// 

				CB.Location = new System.Drawing.Point(0, 0);
				CB.Name = "CB";
				CB.Size = new System.Drawing.Size(24, 15);
				CB.TabIndex = 0;
				CB.Text = "";
				CB.Checked = TB_check;
				//
				// labTitle
				//

				this.labTitle.Location = new System.Drawing.Point(15, 0);
				this.labTitle.Name = "labTitle";
				this.labTitle.Size = new System.Drawing.Size(titleWidth,componentHeight);
				this.labTitle.TabIndex = 1;
				if (globalUseBigFont) this.labTitle.Font = new  Font("Tahoma", 10,FontStyle.Bold);
				this.labTitle.ForeColor = globalColor;
				this.labTitle.Text = labTitleText;
				//
				// labAuthor
				//
				this.labAuthor.Location = new System.Drawing.Point(authorLeft, 0);
				this.labAuthor.Name = "labAuthor";
				// An author of exactly one space collapses the author label to zero width; the
				// range label keeps its computed position.
				if (labAuthorText==" ") authorWidth=0;
				this.labAuthor.Size = new System.Drawing.Size(authorWidth,componentHeight);
				this.labAuthor.TabIndex = 1;
				if (globalUseBigFont) this.labAuthor.Font = new  Font("Tahoma", 10,FontStyle.Bold);
				this.labAuthor.ForeColor = globalColor;
				this.labAuthor.Text = labAuthorText;
				//
				// labRange
				//
				this.labRange.Location = new System.Drawing.Point(rangeLeft, 0);
				this.labRange.Name = "labRange";
				this.labRange.Size = new System.Drawing.Size(rangeWidth,componentHeight);
				if (globalUseBigFont) this.labRange.Font = new  Font("Tahoma", 10,FontStyle.Bold);
				this.labRange.ForeColor = globalColor;
				this.labRange.TabIndex = 1;
				this.labRange.Text = labRangeText;


				// TB (TextBox)
				this.TB.Multiline = true;
				this.TB.Location = new System.Drawing.Point(TB_Left, 0);
				this.TB.Name = "TB";
				this.TB.Size = new System.Drawing.Size(40,componentHeight);
				this.TB.TabIndex = 2;
				this.TB.Text = "";
				// This is the ref parameter, so the caller's counter goes up by one per row built;
				// the field of the same name is left unset.
				TBCount += 1;
				// The tag carries the work's alphaIndex, which EntryHandler uses to find the entry
				// in DisplayListAlpha regardless of sort order.
				this.TB.Tag = alphaIndex;
				
				this.TB.TextChanged +=new EventHandler(EntryHandler);
				// Translations rows still get a box and handler, but it is hidden.
				if(globalCollection ==TextCollection.NcTrans)
					this.TB.Visible = false;
				else
					this.TB.Visible= true;
				//Put everything inthe Panel

				
				theBigPanel.Controls.Add(panelBox);
				// Transparent so the tab page's background shows between the labels.
				panelBox.BackColor= System.Drawing.Color.Transparent;
				
										
			}//end constructor


			public string FileName {
				get {
					return msFilename;
				}
			}

			/// <summary>
			/// Static so every row's box can share it; it reads the static collection, lists and
			/// main form, so those must be set before any row receives text.
			/// </summary>
			public static void EntryHandler(object sender, EventArgs e)
			{
				TextBox localBox = (TextBox) sender;
				int index = System.Convert.ToInt32(localBox.Tag.ToString());
				string str = localBox.Text;
				
				// Clearing the box below fires TextChanged again with an empty string, and this
				// return ends that second call.
				if (str=="") return;
				// Multiline is set on the box, so pressing Enter appends "\r\n" and the last
				// character is the line feed. Every other keystroke returns early here and
				// nothing is looked up until Enter.
				if (str[str.Length-1] == '\n') //Enter
				{//search
					// Take index go to DisplayList get the actual index and search
					ChoiceListStuff choice = 
						(ChoiceListStuff) DisplayListAlpha[index];	
		
					// Reset before the lookup, whether or not a passage is found.
					Globals.transHigh = false;
					string SQLcmd = "";
					string bookName = "";
					str = str.Trim();
					int passageKey = 0;
					// A non-numeric entry or one outside the Int32 range ends here with a message
					// and an emptied box, before any database work.
					try{
					passageKey = Int32.Parse(str);
					}
					catch (Exception error)
					{
						MessageBox.Show("Invalid number or number out of range.","NewSearch 4",MessageBoxButtons.OK);
						localBox.Text = "";
						return;
					}
				
					// The database lives under Data\DB beside the executable; the connection is
					// closed on both reader branches below.
					OleDbConnection myConnection = new OleDbConnection(
						"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
					myConnection.Open();

					// Each collection picks its own notes table joined to Span, where the
					// passage's Doc_ID must fall inside the book's First_Doc to Last_Doc span.
					// IndexName uses %5c, the URL-escaped backslash, in place of each path
					// separator.
					switch (globalCollection){
						case TextCollection.WritingsEnglish :
							SQLcmd = "SELECT * FROM Notes n, Span s WHERE s.Book Like ? and Passage_Key = ?"
								+ " AND Doc_ID >= s.First_Doc AND Doc_ID <= s.Last_Doc";
							bookName = choice.title.Trim();

							Globals.IndexName="&Index=" +
								Application.StartupPath.Replace("\\","%5c")+
								"%5cData%5cIndexes%5cWritings";
							break;  
						case TextCollection.WritingsLatin :
							SQLcmd = "SELECT * FROM LatNotes n, Span s WHERE s.Book Like ? and Passage_Key = ?"
								+ " AND Doc_ID >= s.First_Doc AND Doc_ID <= s.Last_Doc";
							bookName = choice.title.Trim();

							Globals.IndexName="&Index=" +	Application.StartupPath.Replace("\\","%5c")+
								"%5cData%5cIndexes%5cLatin";
							break;
						case TextCollection.Pre_T :
							SQLcmd = "SELECT * FROM PreTheoNotes n, Span s WHERE s.Book Like ? and Passage_Key = ?"
								+ " AND Doc_ID >= s.First_Doc AND Doc_ID <= s.Last_Doc";
							// Pre Revelatory and Books and Monographs match on the file name from
							// the sort file; the other collections match on the title as shown.
							bookName = choice.filename.Trim();
							Globals.IndexName="&Index=" +	Application.StartupPath.Replace("\\","%5c")+
								"%5cData%5cIndexes%5cPre_Theo";
							break;
						case TextCollection.Books_Monographs :
							// Both sides are uppercased, UCase in the query and ToUpper on the
							// value, so the book match ignores case.
							SQLcmd = "SELECT * FROM CollBooksNotes n, Span s WHERE UCase(s.Book) Like ? and Passage_Key = ?"
								+ " AND Doc_ID >= s.First_Doc AND Doc_ID <= s.Last_Doc";
							bookName = choice.filename.Trim().ToUpper();

							Globals.IndexName="&Index=" +	Application.StartupPath.Replace("\\","%5c")+
								"%5cData%5cIndexes%5cColl-Books";
							break;
						case TextCollection.JOE :
							SQLcmd = "SELECT * FROM CollEducationNotes n, Span s WHERE s.Book Like ? and Passage_Key = ?"
								+ " AND Doc_ID >= s.First_Doc AND Doc_ID <= s.Last_Doc";
							bookName = choice.title.Trim();

							Globals.IndexName="&Index=" +	Application.StartupPath.Replace("\\","%5c")+
								"%5cData%5cIndexes%5cColl-Education";
							break;
						case TextCollection.TAJ :
							SQLcmd = "SELECT * FROM CollThetaNotes n, Span s WHERE s.Book Like ? and Passage_Key = ?"
								+ " AND Doc_ID >= s.First_Doc AND Doc_ID <= s.Last_Doc";
							bookName = choice.title.Trim();

							Globals.IndexName="&Index=" +	Application.StartupPath.Replace("\\","%5c")+
								"%5cData%5cIndexes%5cColl-Theta";
							break;
						case TextCollection.NcTrans :
							SQLcmd = "SELECT * FROM NCTransNotes n, Span s WHERE s.Book Like ? and Passage_Key = ?"
								+ " AND Doc_ID >= s.First_Doc AND Doc_ID <= s.Last_Doc";
							bookName = choice.title.Trim();

							Globals.IndexName="&Index=" +	Application.StartupPath.Replace("\\","%5c")+
								"%5cData%5cIndexes%5cScripture";
							break;


					}
					
					// OLE DB parameters are positional for the ? markers, so the book must be
					// added before the passage key; the names are not used for matching.
					OleDbCommand cmd = new OleDbCommand(SQLcmd, myConnection);
					cmd.Parameters.AddWithValue("@Book", bookName);
					cmd.Parameters.AddWithValue("@PassageKey", passageKey);
					OleDbDataReader reader = cmd.ExecuteReader(); 
					if (reader.Read())
					{
						// Only the first matching row is used; its value at column ordinal 1 of
						// the SELECT * result becomes the document id.
						Globals.docId= reader.GetInt32(1);
						reader.Close();
						myConnection.Close();
						localBox.Text = "";
						
						// On a hit both the index folder path (with trailing backslash) and the
						// escaped IndexName are set for the collection.
						switch (globalCollection){
							case TextCollection.WritingsEnglish : 
								Globals.index = Application.StartupPath+"\\Data\\Indexes\\Writings\\";
								Globals.IndexName="&Index=" +
									Application.StartupPath.Replace("\\","%5c")+
									"%5cData%5cIndexes%5cWritings";
								break;
							case TextCollection.WritingsLatin : 
								Globals.index = Application.StartupPath+"\\Data\\Indexes\\Latin\\";
								Globals.IndexName="&Index=" +
									Application.StartupPath.Replace("\\","%5c")+
									"%5cData%5cIndexes%5cLatin";
								break;
							case TextCollection.NCL : 
								Globals.index = Application.StartupPath+"\\Data\\Indexes\\NCL\\";
								Globals.IndexName="&Index=" +
									Application.StartupPath.Replace("\\","%5c")+
									"%5cData%5cIndexes%5cNCL";
								break;
							case TextCollection.Books_Monographs : 
								Globals.index = Application.StartupPath+"\\Data\\Indexes\\Coll-Books\\";
								Globals.IndexName="&Index=" +
									Application.StartupPath.Replace("\\","%5c")+
									"%5cData%5cIndexes%5cColl-Books";
								break;
							case TextCollection.JOE : 
								Globals.index = Application.StartupPath+"\\Data\\Indexes\\Coll-Education\\";
								Globals.IndexName="&Index=" +
									Application.StartupPath.Replace("\\","%5c")+
									"%5cData%5cIndexes%5cColl-Education";			
								break;
							case TextCollection.TAJ : 
								Globals.index = Application.StartupPath+"\\Data\\Indexes\\Coll-Theta\\";
								Globals.IndexName="&Index=" +
									Application.StartupPath.Replace("\\","%5c")+
									"%5cData%5cIndexes%5cColl-Theta";
								break;
							case TextCollection.NcTrans :
								Globals.index = Application.StartupPath+"\\Data\\Indexes\\Scripture\\";			
								Globals.IndexName="&Index=" +
									Application.StartupPath.Replace("\\","%5c")+
									"%5cData%5cIndexes%5cScripture";
								break;
							case TextCollection.Pre_T :
								Globals.index = Application.StartupPath+"\\Data\\Indexes\\Pre_Theo\\";
								Globals.IndexName="&Index=" +
									Application.StartupPath.Replace("\\","%5c")+
									"%5cData%5cIndexes%5cPre_Theo";
								break;
				
						}
					}
					else
					{
						// No matching row means the number is outside the work's passages; nothing
						// is passed to the main form.
						MessageBox.Show("Enter a number within range.","NewSearch 4",MessageBoxButtons.OK);
						reader.Close();
						myConnection.Close();
						localBox.Text = "";
						return;
					}
					// Reached only after a successful lookup, with Globals.docId and the index
					// paths already set.
					moMainForm.DirectPassage();					
				}//end if WC 10
			}//end EntryHandler

		



	}//end class
#endregion
		#region Comparison classes

		//Author comparison for ArrayList.Sort()
		public class Display_Author_Compare :IComparer	
		{
			/// <summary>
			/// Orders by author, then title, both lowercased and trimmed. Assumes both arguments
			/// are ChoiceListStuff; anything else gives null and throws on the member access.
			/// </summary>
			int IComparer.Compare(object x, object y)
			{
				ChoiceListStuff i,j;
				i = x as ChoiceListStuff;
				j = y as ChoiceListStuff;
				
				string iAuth = i.author.ToLower().Trim();
				string jAuth = j.author.ToLower().Trim();
				string iTitle,jTitle;

				if (iAuth.CompareTo(jAuth) > 0) return 1;
				if (iAuth.CompareTo(jAuth) < 0) return -1;
				iTitle=i.title.ToLower().Trim();
				jTitle=j.title.ToLower().Trim();
				
				if (iTitle.CompareTo(jTitle) > 0) return 1;
				if (iTitle.CompareTo(jTitle) < 0) return -1;
				return 0; 
			}//end IComparable

		}//end Display_Author_Compare

		//Title comparison for ArrayList.Sort()
		public class Display_Title_Compare : IComparer
		{
			/// <summary>
			/// Orders by lowercased, trimmed title only, so two works with the same title compare
			/// equal.
			/// </summary>
			int IComparer.Compare(object x, object y)
			{
				ChoiceListStuff i,j;
				i = x as ChoiceListStuff;
				j = y as ChoiceListStuff;
				
				string iTitle,jTitle;
				
				iTitle=i.title.ToLower().Trim();
				jTitle=j.title.ToLower().Trim();
				
				if (iTitle.CompareTo(jTitle) > 0) return 1;
				if (iTitle.CompareTo(jTitle) < 0) return -1;
				return 0; 
			}//edn IComparable
		}//end class Display_Title_Compare


		public class Display_DateP_Compare : IComparer
			//based on the date year  
		{
			/// <summary>
			/// Orders by dateP as an integer, then by lowercased title. ReadTheList turns an empty
			/// or NESP dateP into 4200, so those works sort after any entry with a smaller year; a
			/// dateP that is not a number throws here.
			/// </summary>
			int IComparer.Compare(object x, object y)
			{
				ChoiceListStuff i,j;
				i = x as ChoiceListStuff;
				j = y as ChoiceListStuff;
				
				int iDate = System.Convert.ToInt32(i.dateP);
				int jDate = System.Convert.ToInt32(j.dateP);
				
				string iTitle,jTitle;
				
				if (iDate > jDate) return 1;
				if (iDate < jDate) return -1;

				iTitle=i.title.ToLower();
				jTitle=j.title.ToLower();
				
				if (iTitle.CompareTo(jTitle) > 0) return 1;
				if (iTitle.CompareTo(jTitle) < 0) return -1;
				return 0; 
			}//end IComparable
		}//end Display_DateP_Compare

		public class Display_DateW_Compare : IComparer
		{
			/// <summary>
			/// Orders by dateW as an integer, then title. A parse failure shows a message and falls
			/// through to the title comparison instead of ending the sort.
			/// </summary>
			int IComparer.Compare(object x, object y)
			{
				ChoiceListStuff i,j;
				i = x as ChoiceListStuff;
				j = y as ChoiceListStuff;
				
					try {
						// Rewrites an empty dateW to "0" on the entry itself, so undated works
						// sort first and keep that value afterwards.
						if (i.dateW=="") i.dateW="0";
						if (j.dateW=="") j.dateW="0";
						int iDate = System.Convert.ToInt32(i.dateW);
						int jDate = System.Convert.ToInt32(j.dateW);

						if (iDate > jDate) return 1;
						if (iDate < jDate) return -1;
					}//end try
					catch  (Exception exc)
					{
						MessageBox.Show("BAD DATES\r"+ i.title + "   " +j.title+"/r   "+ i.dateW+"   "+j.dateW);
					}

				
				string iTitle,jTitle;
				
				iTitle = i.title.ToLower();
				jTitle = j.title.ToLower();
				
				if (iTitle.CompareTo(jTitle) > 0) return 1;
				if (iTitle.CompareTo(jTitle) < 0) return -1;
				return 0; 
			}//end IComparable
		}//end class Display_DateW_Compare
		#endregion
		//Private vars/controls
		#region Private Vars/controls

		private static int arraySize = 200;
		/// <summary>
		/// Size of the scripture book name and chapter arrays filled in Init_SelectionPanel.
		/// </summary>
		private static int globalNumBooks=10;
		private static int sortType = 1;
		/// <summary>
		/// Read by the nested row class and its static handler; set from the combo's index.
		/// </summary>
		private static int globalCollection = 0;
		private static string globalOutlook="CON";
		/// <summary>
		/// Read when each row is built, so a change affects only rows built after it.
		/// </summary>
		public static Boolean globalUseBigFont = false;
		public static Color globalColor = Color.Black;
		
		private System.ComponentModel.Container components = null;
		private string[] books = new string[globalNumBooks];
		private int[] scriptureBooksChapters = new int[globalNumBooks];
		private TextBox txtScripChap;
		private Label labRangeScrip;

		private int scripIndex = -1;
		/// <summary>
		/// Indexed by alphaIndex, not by screen position; with 200 slots, a collection must have
		/// fewer than 200 works, and the same limit holds for the check arrays.
		/// </summary>
		public Choice_Box[] MyChoice = new Choice_Box[arraySize];
		private int numItems = 5;
		private TabPage moSelectionPanel;
		private static searchDemo moMainForm;
		private Button btnCheckNone;
		private Button btnCheckAll;
		private Button btnNCL;
		private Button btnSearles;
		private MenuItem mnuItmFreqUsed;
		/// <summary>
		/// Display order; the combo handler sorts it in place after reading.
		/// </summary>
		private static ArrayList DisplayList;
		/// <summary>
		/// File order copy of DisplayList, never sorted, so alphaIndex n always finds the work read
		/// from line n.
		/// </summary>
		private static ArrayList DisplayListAlpha;
		private ComboBox cmbIndexes;
		public bool SWused = false;
		private frmSepWindow SW;

		private int AllowSelectionCount =0;
		private bool newSort = false;
		private ArrayList globalSpecialIndices = new ArrayList();
	
		



		#endregion
		#region Properties
		//Properties
		public int GlobalCollection
		{
			// Setting this does not reload or rebuild the list; the combo handler does both when
			// the choice changes.
			get{return globalCollection;}
			set{globalCollection = value;}
		}
		public ArrayList GlobalSpecialIndices 
		{
			get{return globalSpecialIndices;}
		}
		public int ScripIndex{
			set{scripIndex = value;}
			get{return scripIndex;}
		}
		public int[] ScriptureBookChapters{
			get{return scriptureBooksChapters;}
		}
		
		#endregion
		#region MethodsPublic
		//MethodsPublic

		public ArrayList getSelectedFilenames()
		{
			// Collects the file names of checked rows in alphaIndex order. The loop stops at the
			// first empty slot, which BuildTheList leaves none of below numItems.
			ArrayList CheckedList = new ArrayList();

			foreach (Choice_Box oChk in MyChoice){
				if (oChk == null) break;
				if (oChk.CB.Checked)
					CheckedList.Add(oChk.FileName);
			}// end foreach 

			return CheckedList;
		}//end method getSelectedFilenames

		/// <summary>
		/// Reads SortData_&lt;collection&gt;.txt from the startup folder, one work per
		/// tab-separated line, and also reloads the favourites for the collection. numItems and
		/// DisplayListAlpha are reset from the result.
		/// </summary>
		public ArrayList ReadTheList()
		{
			#region MyInitializeArea
			globalSpecialIndices = getFULfromDisk();

			DisplayList = new ArrayList();
			
			//all the temporary variables needed to assign values to the constructor
			
			ChoiceListStuff CLS; 
			int t = 0;
			//* FullStreamStr = Sortdata_* .txt
			string FullStreamStr = Application.StartupPath + "\\SortData_"+globalCollection +".txt";
			// A missing sort file throws here, before any list is replaced.
			StreamReader SR = new StreamReader(FullStreamStr);
			string rangeToSearch = "";
			string author = "";
			string title="";
			string dateW="";
			string dateP="";
			string lckFileName= "";
			string str =SR.ReadLine();
			#endregion
			// author, dateW, dateP and rangeToSearch are declared outside the loop, so a line that
			// doesn't set one of them reuses the previous line's value.
			while (str != null){
				if (globalCollection ==TextCollection.WritingsEnglish ||
					globalCollection ==TextCollection.WritingsLatin || 
					globalCollection ==TextCollection.Pre_T)
				{
					// These files have no author column; the leading tab makes array[0] an empty
					// author so the title lands in array[1]. For example "Some
					// Work\t1\t120\t1750-51" gives range "1 - 120" and dateW "1750".
					str = "\t"+str;
				}
				string[] array = str.Split('\t');

					#region DataInput
					
					// Journal style collections: the first field is the title and doubles as the
					// file key; only Education and Theta lines get a range, from 1 to the second
					// field.
					if (globalCollection ==TextCollection.NCL || 
						globalCollection ==TextCollection.JOE ||
						globalCollection ==TextCollection.TAJ) 
					{
						title = array[0];
						lckFileName = title;
			
						if (globalCollection==TextCollection.NCL)
						{
							// The padding spaces are collapsed to one by ProperCapsForTitles
							// below, since it drops empty words.
							title = "New Church Life      "+title;
						}
					else
					{
						if (title.Length > 1)
							rangeToSearch = "1 - "+array[1];
					}
						
					}//end if NCL
					else if (globalCollection !=TextCollection.NcTrans )
					{
						author = array[0];
						title = array[1];
						rangeToSearch = array[2] + " - " + array[3] ;
						
						// Only the year before a dash is kept, so "1750-51" becomes "1750".
						if (array.Length > 4) {
							dateW = array[4];
							string[] extra = dateW.Split('-');
							dateW=extra[0];
						
						
						}
						if (array.Length>5 && globalCollection !=TextCollection.Books_Monographs){
							dateP = array[5];
							string[] extra = dateP.Split('-');
							dateP=extra[0];
						}
						//handle alm855.rtf*** 12/29/09
						if (dateP=="NESP" || dateP=="") {
							// Gives undated entries a numeric value so the publication date
							// comparer can parse every entry.
							dateP="4200";
						}
						//END handle alm855.rtf*** 12/29/09
						if (array.Length>5 && globalCollection !=TextCollection.WritingsEnglish && 
							globalCollection !=TextCollection.WritingsLatin){
							// The sixth field is the file key except for the Writings collections,
							// which use their title instead.
							lckFileName = array[5];
						}
						else
						{
							lckFileName = title;
						}	
						
					}//end if not NcTrans
					else{ //NcTrans
						title = array[0];
						// Keeps the text up to one character before the first "(": "Genesis (x)"
						// becomes "Genesis". A title without "(" makes Substring throw.
						lckFileName = title.Substring(0,title.IndexOf("(")-1);
					}
							
					// A doubled ampersand in the file key is reduced to a single one before it is
					// used for lookups.
					lckFileName = lckFileName.Replace("&&","&");
					title = RemoveArticles(title);

					// Runs after the article is stripped, so "The HEAVENLY doctrine" ends up as
					// "Heavenly doctrine " with a trailing space.
					title = ProperCapsForTitles(title);
					#endregion
				//All the temporary variables are assigned values, so assign them to the CLS and insert into the DisplayList
				CLS = new ChoiceListStuff(author, title,
					dateW, dateP, rangeToSearch, t,lckFileName);

				// Inserting at t, which equals the current count, appends, so list position and
				// alphaIndex agree.
				DisplayList.Insert(t++, CLS);

				
				str = SR.ReadLine();
			}//End while
			SR.Close();
		
			numItems = DisplayList.Count;
			// Copied before any sorting, so later sorts of DisplayList leave this order intact.
			DisplayListAlpha = new ArrayList(DisplayList);
			return DisplayList;
		}//END ReadTheList
		
		/// <summary>
		/// Empties the whole tab page, including the header controls, which are added back by
		/// putInTheButtons.
		/// </summary>
		public void clearPanel1Please(){
			// The rows go for good and are disposed, so their handles are freed; the buttons are put back below.
			Control[] rows = new Control[moSelectionPanel.Controls.Count];
			moSelectionPanel.Controls.CopyTo(rows, 0);
			moSelectionPanel.Controls.Clear();
			foreach (Control row in rows)
				if (row is Panel)
					row.Dispose();
			// The boxes of the last list go with its controls, so none is left past a new list's end.
			Array.Clear(MyChoice, 0, arraySize);
			putInTheButtons();
		}//end clearPanel1Please

		/// <summary>
		/// Writes the favourite alphaIndex values one per line to FUL_&lt;collection&gt;.txt in the
		/// current directory, not the startup folder.
		/// </summary>
		private void putFULtoDisk(ArrayList specialIndices){
			StreamWriter writeIt = new StreamWriter("FUL_"+globalCollection+".txt");
			foreach (int i in specialIndices)
				writeIt.WriteLine(""+i);

			writeIt.Close();

		}//end putFULtoDisk
		
		/// <summary>
		/// Returns the favourites for the current collection, or an empty list when the file is
		/// absent. A line that is empty or not an integer throws FormatException.
		/// </summary>
		private ArrayList getFULfromDisk   (){
			ArrayList specialIndices = new ArrayList();
			
			int t = 0;
			if (File.Exists("FUL_"+globalCollection+".txt")== false) return specialIndices;
			StreamReader readIt = new StreamReader("FUL_"+globalCollection+".txt");

			string str = readIt.ReadLine();

			while (str != null){
				specialIndices.Insert(t++,Convert.ToInt32(str));
				str = readIt.ReadLine();
			}//end while
			readIt.Close();
			return specialIndices;
		}//end getFULfromDisk
		
		/// <summary>
		/// Cuts a string longer than newLen to newLen - 4 characters plus "...", so the result is
		/// newLen - 1 long: a 60 character title with newLen 53 becomes 49 characters plus dots.
		/// newLen must be at least 4.
		/// </summary>
		private string shortenTitle(string title, int newLen) {
			if (title.Length > newLen)
			{
				title = title.Substring(0,newLen-4);
				title += "...";				
			}
			return title;
		}
		
		/// <summary>
		/// Requires ReadTheList to have run for the current collection, because favourites and
		/// check marks are looked up by alphaIndex in DisplayListAlpha.
		/// </summary>
		public void BuildTheList(ArrayList specialIndices)
		{	
			// Check marks come from the saved file, not from the rows about to be cleared, so
			// SaveCheckedData must run first for them to survive a rebuild.
			bool[] BoolChecked = WhatChecked();


			// These are character counts for shortenTitle, not pixels; the big font branch keeps
			// the same values.
			int titleWidth = 53;
			int authorWidth = 53;
			int dateWidth = 30;
			if (globalUseBigFont){
				 titleWidth = 53;
				 authorWidth = 53;
				 dateWidth = 30;
			}

			int boxHeight = 17;
			if (globalUseBigFont) boxHeight=25;
			int thisBoxHeight = boxHeight;
			
			// Books and Monographs rows are 3 pixels taller, which also spaces every row further
			// apart.
			if (globalCollection==TextCollection.Books_Monographs) thisBoxHeight= boxHeight+3;
			// Rows start at y 48, below the buttons and collection box at y 16.
			int TopOfForm = 48;
			// Used first as the insert position for the favourites taken from the separate window,
			// then as the running row counter for the Choice_Box constructors.
			int tBnob =0;//index for textbox explicitly on panel -- not on SpecialIndices
			
			
				// When the favourites window was used, its checked rows replace the favourite
				// indices and are saved to disk. Its rows are added in DisplayList order, so each
				// row is turned back into its work's alphaIndex.
				if (SWused)  //SW = Separate window
				{
					specialIndices.Clear();
					foreach (int i in SW.checkedListBox1.CheckedIndices)
					{specialIndices.Insert(tBnob++,((ChoiceListStuff)DisplayList[i]).alphaIndex);}
					putFULtoDisk(specialIndices);
				}

			
			
					
			int i1 = 0;//incremental
						
			// Clearing happens after the separate window is read and before any row is built, so
			// old rows never overlap the new ones.
			clearPanel1Please();
			foreach (int specIndex in specialIndices) 
			{ 
				
				// Favourites are in the order stored, not in sort order. With three favourites and
				// height 17 they sit at y 48, 65 and 82.
				ChoiceListStuff choice = (ChoiceListStuff)DisplayListAlpha[specIndex];
				string labTitleText = choice.title;
			
				// Titles are shortened everywhere except the Latin Writings; both widths are 53,
				// so the two branches cut at the same length.
				if (globalCollection != TextCollection.WritingsEnglish &&
					globalCollection != TextCollection.WritingsLatin &&
					globalCollection != TextCollection.Pre_T)
					labTitleText = shortenTitle(labTitleText,authorWidth);

				if (globalCollection == TextCollection.WritingsEnglish ||
					globalCollection == TextCollection.Pre_T)
					labTitleText = shortenTitle(labTitleText,titleWidth);
		
				string labRangeText = choice.range;
				string labAuthorText = choice.author;
				// The placeholder author is shown empty; it still takes part in the author
				// comparison while sorting.
				if (labAuthorText == "zNO Author")
					labAuthorText = "";
				
				labAuthorText = shortenTitle(labAuthorText,dateWidth);

				string calledFilename = choice.filename;
				MyChoice[specIndex] = new Choice_Box(thisBoxHeight, TopOfForm + (i1 * thisBoxHeight) , 
					labTitleText,labAuthorText,labRangeText,ref tBnob, ref moSelectionPanel,
					choice.alphaIndex,BoolChecked[specIndex],
					calledFilename);

				i1++;
			}//endforeach int index in specialIndices

			//Now find some non specialIndex items and put into their areas
		
			int totalOfSpecIndexes= 0;
			int topOfNonIdx=0; //Index Top for elements not in SpecialIndexes
			// A spacer follows the favourites only when there is at least one; for three
			// favourites it sits at y 99.
			if (i1>0) {
				topOfNonIdx = TopOfForm + (i1*thisBoxHeight);
				PutInBlankPanel(thisBoxHeight,topOfNonIdx);//For cosmetic spacing
			}//end if i1>0
			// Leaves room for the favourites plus the spacer: (3 + 1) * 17 = 68, so the first
			// other row is at y 116. Without favourites it stays 0 and rows start at 48.
			int nonIndexOffset =0;

			if (specialIndices.Count >0) 
				nonIndexOffset = (specialIndices.Count +1) * thisBoxHeight;

			// Walks DisplayList so the remaining rows follow the chosen sort; favourites are
			// skipped by alphaIndex.
			foreach (ChoiceListStuff c in DisplayList)	
			{
				if (!specialIndices.Contains(c.alphaIndex))
				{
					topOfNonIdx = TopOfForm + (totalOfSpecIndexes * thisBoxHeight) + nonIndexOffset;

					
					string labTitleText = c.title;
					if (globalCollection != TextCollection.WritingsEnglish &&
						globalCollection != TextCollection.WritingsLatin &&
						globalCollection != TextCollection.Pre_T)
						labTitleText = shortenTitle(labTitleText,authorWidth);

					if (globalCollection == TextCollection.WritingsEnglish ||
						globalCollection == TextCollection.Pre_T)
						labTitleText = shortenTitle(labTitleText,titleWidth);
				
					
		
					string labAuthorText = c.author;
					if (labAuthorText == "zNO Author")
						labAuthorText = "";
				 
					labAuthorText = shortenTitle(labAuthorText,dateWidth);

					// Stored at alphaIndex, so MyChoice[0 .. numItems-1] ends up fully filled
					// whatever the display order.
					MyChoice[c.alphaIndex] = new Choice_Box(thisBoxHeight,topOfNonIdx , 
						labTitleText,labAuthorText,c.range,ref tBnob, 
						ref moSelectionPanel,c.alphaIndex,BoolChecked[c.alphaIndex],
						c.filename);
					totalOfSpecIndexes= totalOfSpecIndexes+ 1;
				}//end if specailindex contains c.alphaIndex
			}//end foreach 




			// Two spacers follow the last row, giving extra room at the bottom of the tab.
			topOfNonIdx = TopOfForm + (totalOfSpecIndexes* thisBoxHeight) + nonIndexOffset; 
			PutInBlankPanel(thisBoxHeight,topOfNonIdx);	//For cosmetic spacing
			
			//Have a little extra
			topOfNonIdx = TopOfForm + ((totalOfSpecIndexes+1)* thisBoxHeight) + nonIndexOffset; 
			PutInBlankPanel(thisBoxHeight,topOfNonIdx);	//For cosmetic spacing
			
		}		

		#endregion
		#region MethodsPrivate
		
		
		//Methodsprivate

		public SelectionPanel(searchDemo poMainForm,ref Button poNCL, ref Button poSearles, ref MenuItem poMnuItmFreqUsed) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The tab page must be set before Init_SelectionPanel, which clears and fills it.
			this.moSelectionPanel = poMainForm.tabTexts;
		
			// Static so the static EntryHandler can call back into the main form.
			SelectionPanel.moMainForm = poMainForm;
			btnNCL = poNCL;
			btnSearles =poSearles;
			mnuItmFreqUsed = poMnuItmFreqUsed;
			// The favourites menu item opens the separate window; its enabled state is set per
			// collection by enableSortOrder.
			mnuItmFreqUsed.Click +=new EventHandler(this.mnuItmFreqUsedBooks_Click);
			this.Init_SelectionPanel();
		}//end constructor

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Saves the check marks of the current collection before the component goes away.
			SaveCheckedData();
			
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}//end Dispose

		

		/// <summary>
		/// Re-adds the header controls after every clear. The scripture label and box are added but
		/// left hidden.
		/// </summary>
		public void putInTheButtons()
		{	
			btnCheckNone.Location = new System.Drawing.Point(96, 16);
			btnCheckNone.Name = "btnCheckNone";
			btnCheckNone.TabIndex = 4;
			btnCheckNone.Text = "Check None";
			btnCheckNone.Click += new System.EventHandler(this.btnCheckNone_Click_1);
			//
			// btnCheckAll
			//
			btnCheckAll.Location = new System.Drawing.Point(8, 16);
			btnCheckAll.Name = "btnCheckAll";
			btnCheckAll.TabIndex = 3;
			btnCheckAll.Text = "Check All";
			btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click_1);
		

			this.moSelectionPanel.Controls.Add(this.btnCheckNone);
			this.moSelectionPanel.Controls.Add(this.btnCheckAll);
			this.moSelectionPanel.Controls.Add(this.cmbIndexes);
			this.moSelectionPanel.Controls.Add(this.labRangeScrip);
			this.moSelectionPanel.Controls.Add(this.txtScripChap);
			labRangeScrip.Visible=false;
			txtScripChap.Visible=false;
			labRangeScrip.Text = "vanish";
		}//end putInTheButtons

		/// <summary>
		/// The combo items are in the same order as the TextCollection ids. SelectedIndex is set to
		/// 0 before the handler is attached, so building the component doesn't trigger a reload
		/// while moMainForm is still unset.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// SelectionPanel
			//
			this.txtScripChap = new TextBox();
			this.labRangeScrip = new Label();
			this.btnCheckNone = new Button();
			this.btnCheckAll = new Button();
			this.cmbIndexes = new System.Windows.Forms.ComboBox();
			cmbIndexes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIndexes.ItemHeight = 13;
			this.cmbIndexes.Items.AddRange(new object[] {"Writings - English","Writings - Latin","New Church Life","Books and Monographs","Journal of Education","Theta Alpha Journal","NC Translations","Pre Revelatory"});
			this.cmbIndexes.Location = new System.Drawing.Point(184, 16);
			this.cmbIndexes.Name = "cmbIndexes";
			this.cmbIndexes.Size = new System.Drawing.Size(184, 21);
			this.cmbIndexes.TabIndex = 27;
			this.cmbIndexes.SelectedIndex=0;
			this.cmbIndexes.SelectedIndexChanged+=new EventHandler(cmbIndexes_SelectedIndexChanged);
			//
			// txtScripChap
			//
			
			this.txtScripChap.Location = new System.Drawing.Point(456, 0);
			this.txtScripChap.Multiline = true;
			this.txtScripChap.Name = "txtScripChap";
			this.txtScripChap.Size = new System.Drawing.Size(64, 24);
			this.txtScripChap.TabIndex = 5;
			this.txtScripChap.Text = "";
			this.txtScripChap.Visible = false;
			this.txtScripChap.TextChanged +=new EventHandler(txtScripChap_TextChanged);

			//
			// labRangeScrip
			//
			this.labRangeScrip.Location = new System.Drawing.Point(368, 8);
			this.labRangeScrip.Name = "labRangeScrip";
			this.labRangeScrip.Size = new System.Drawing.Size(88, 16);
			this.labRangeScrip.TabIndex = 4;
			this.labRangeScrip.Visible = false;
		}//end InitializeComponent
		
		/// <summary>
		/// Adds an empty transparent panel at the rows' x position. It is a Panel, so
		/// clearPanel1Please disposes it with the rows.
		/// </summary>
		private void PutInBlankPanel(int height, int TopOfForm){
			Panel newPanel = new Panel();
			newPanel.Location = new System.Drawing.Point(32, TopOfForm );
			this.moSelectionPanel.Controls.Add(newPanel);

			int width = 540;
			newPanel.BackColor = System.Drawing.Color.Transparent;
			newPanel.Size = new System.Drawing.Size(width, height);
		}//end PutInBlankPanel

		private void label1_Click(object sender, System.EventArgs e)
		{
		
		}//end label1_C

		/// <summary>
		/// Starts on the English Writings: loads favourites, reads the sort file and builds the
		/// rows in file order, with no sort applied.
		/// </summary>
		public void Init_SelectionPanel()
		{
				
			globalCollection = TextCollection.WritingsEnglish; //Writings collection
			globalSpecialIndices = getFULfromDisk();

			DisplayList = ReadTheList(); //fills the DisplayList with the list to chose from
			BuildTheList(globalSpecialIndices);
			

			// Parallel arrays: books[n] has scriptureBooksChapters[n] chapters; both are sized by
			// globalNumBooks.
			books[0] = "Genesis";
			books[1] = "Exodus";
			books[2] = "Leviticus";
			books[3] = "Numbers";
			books[4] = "Deuteronomy";
			books[5] = "Matthew";
			books[6] = "Mark";
			books[7] = "Luke";
			books[8] = "John";
			books[9] = "Revelation";

			scriptureBooksChapters[0] = 50;
			scriptureBooksChapters[1] = 40;
			scriptureBooksChapters[2] = 27;
			scriptureBooksChapters[3] = 36;
			scriptureBooksChapters[4] = 34;
			scriptureBooksChapters[5] = 28;
			scriptureBooksChapters[6] = 16;
			scriptureBooksChapters[7] = 24;
			scriptureBooksChapters[8] = 21;
			scriptureBooksChapters[9] = 22;

		}//end Init_SelectionPanel


		private void SaveCheckedData(){
			/* Writes the indices of the checked items to CheckedList_<collection>.txt,
			 * one index per line.
			 */
			
			string fileName = "CheckedList_"+globalCollection +".txt";
			
			// Only the first numItems slots are scanned, which must still be the count for the
			// collection whose rows are shown.
			int[] specialIndices = new int[arraySize];
			int total = 0;

			bool [] checked1 = new bool [arraySize];
			for (int i =0; i < numItems; i++)  
				if (MyChoice[i] != null)
				{ checked1[i] = MyChoice[i].CB.Checked;
					if (MyChoice[i].CB.Checked )
						specialIndices[total++] = i;
				}//end if
			else 
				checked1[i]= false;


			
			// Each line is the alphaIndex followed by a tab; Convert.ToInt32 in GetCheckedData
			// accepts that trailing tab as whitespace.
			StreamWriter writeIt = new StreamWriter(fileName);
			
			for (int i = 0; i < total; i++)
				writeIt.WriteLine(""+specialIndices[i]+"\t");
			

			writeIt.Close();
		}//end SaveCheckedData
		
		/// <summary>
		/// Reads the saved check marks into an array prefilled with -1, then returns only the read
		/// values, which occupy the front. A missing file gives an empty array; more than 200 lines
		/// overflow the buffer.
		/// </summary>
		private int[] GetCheckedData(){
			string fileName = "CheckedList_"+globalCollection +".txt";
			int[] specialIndices = new int[arraySize];
			for ( int i = 0; i < arraySize; i++)
				specialIndices[i] = -1;
			
			int total = 0;
			
			if (File.Exists(fileName))
			{StreamReader readIt = new StreamReader(fileName);

				string str = readIt.ReadLine();
			
				while (str != null)
				{
					specialIndices[total++] = Convert.ToInt32(str);
					str = readIt.ReadLine();
				}//end while
				readIt.Close();
			}//end if file exists
			int spCount = 0;
			for (int i =0;i<arraySize;i++)
				if (specialIndices[i]>=0)spCount++;

			int[] mySpec = new int[spCount];
			for (int i=0;i< spCount; i++)
				mySpec[i]= specialIndices[i];
			return mySpec;
		}//end GetCheckedData

		/// <summary>
		/// Turns the saved indices into a 200 slot flag array that BuildTheList indexes by
		/// alphaIndex.
		/// </summary>
		public bool[] WhatChecked()
		{	
			bool[] checked1 = new bool[arraySize];
			for (int i=0; i < arraySize; i++)
				checked1[i] = false;

			int[] specialIndices = GetCheckedData();
			
			foreach (int i in specialIndices)
				checked1[i] = true;

			return checked1;
		}//end WhatChecked()

		private void btnCheckAll_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i<numItems; i++)
				MyChoice[i].CB.Checked = true;
		
		}//end btnCheckAll_Click

		private void btnCheckNone_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i<numItems; i++)
				MyChoice[i].CB.Checked = false;
		}//end btnCheckNone_Click
		
		/// <summary>
		/// Strips one leading "the ", "a " or "an " in any case, so "A Treatise" becomes
		/// "Treatise"; a title made of the article alone, such as "the", is kept.
		/// </summary>
		private string RemoveArticles(string inLine){
			if (inLine.ToLower().IndexOf("the ") ==0) return inLine.Remove(0,4);
			if (inLine.ToLower().IndexOf("a ")==0) return inLine.Remove(0,2);
			if (inLine.ToLower().IndexOf("an ")==0) return inLine.Remove(0,3);
			return inLine;
		}//end RemoveArticles
		
		/// <summary>
		/// Every index below numItems has a row after BuildTheList, so the loop finds no empty
		/// slot.
		/// </summary>
		private void btnCheckAll_Click_1(object sender, System.EventArgs e)
		{
			for (int i=0; i<numItems; i++)
				MyChoice[i].CB.Checked = true;
		}//end btnCheckAll_Click_1

		private void btnCheckNone_Click_1(object sender, System.EventArgs e)
		{
			for (int i=0; i<numItems; i++)
				MyChoice[i].CB.Checked = false;

		}//end btnCheckNone_Click_1

		/// <summary>
		/// Opens the favourites window listing all titles in DisplayList order and ticks the
		/// current favourites; the ticks are read back by the next BuildTheList because SWused is
		/// set.
		/// </summary>
		public void AllowSelection()
		{
		
			SW = new frmSepWindow(this);
			SW.Visible = true;
			AllowSelectionCount++;
			string[] Items = new string[numItems];
			int i=0;
			foreach (ChoiceListStuff tmp in DisplayList) 
				Items[i++] = tmp.title;
			SW.checkedListBox1.Items.AddRange(Items);
		
			// Favourite indices are alphaIndex values; each checks the window's row of that work,
			// which is filled from DisplayList.
			foreach (int chkd in globalSpecialIndices)
			{
	
				SW.checkedListBox1.SetItemCheckState(DisplayList.IndexOf(DisplayListAlpha[chkd]),CheckState.Checked);
			}
			SWused = true;
			
		}//end AllowSelection




		
		/// <summary>
		/// Lowercases all but the first letter of each word, leaving the first letter as it is,
		/// keeps ANC and II untouched, and keeps words starting with "(" or an apostrophe as they
		/// are. Runs of spaces become one space and the result always ends with a space.
		/// </summary>
		private string ProperCapsForTitles(string title)
		{
			string strParsed ="";
			string committed = "";
			string first ="";
			string rest = "";
			string[] array = title.Split(' ');
			
			foreach ( string ele in array) 
				if (ele != "") { //eliminate blanks in array
					if (ele[0] != '(' && ele[0] != '\'')
					{	first = ele.Substring(0,1);
						rest= ele.Substring(1);
						if (ele.CompareTo("ANC")!=0 && ele.CompareTo("II")!=0)
							rest=rest.ToLower();
						committed = first + rest;
					}
					else committed = ele;
						
					strParsed = strParsed + committed+" ";

				}////END foreach 
			return strParsed;
		}//end ProperCapsForTitles

		private void mnuItmFreqUsedBooks_Click(object sender, System.EventArgs e)
		{
			AllowSelection();
		}//end

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			clearPanel1Please();
		}//end btnClear_Click

		/// <summary>
		/// Enables the favourites menu for the two Writings collections, Books and Monographs and
		/// Pre Revelatory, disables it for the others, and leaves it unchanged for any other value.
		/// </summary>
		public void enableSortOrder(int collectionPicked){

			switch(collectionPicked){
				case TextCollection.WritingsEnglish:
					this.mnuItmFreqUsed.Enabled = true;
					break;
				case TextCollection.WritingsLatin:
					this.mnuItmFreqUsed.Enabled = true;
					break;
				case TextCollection.NCL:
					this.mnuItmFreqUsed.Enabled = false;
					break;
				case TextCollection.Books_Monographs:
					this.mnuItmFreqUsed.Enabled = true;
					break;
				case TextCollection.JOE://Journal of Education
					this.mnuItmFreqUsed.Enabled = false;
					break;
				case TextCollection.TAJ://Theta Alpha Journal
					this.mnuItmFreqUsed.Enabled = false;
					break;
				case TextCollection.NcTrans://NC Translations
					this.mnuItmFreqUsed.Enabled = false;
					break;
				case TextCollection.Pre_T://Pre Revelatory
					this.mnuItmFreqUsed.Enabled = true;
					break;
			}
	
		}//end enableSortOrder

		#endregion
		#region EventHandlers
	
		//EventHandlers
		public void cmbIndexes_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			// Stops the running hit list and clears the results before switching collections.
			moMainForm.searchJob.terminateHitListThread();
			moMainForm.listView1.Items.Clear();
			moMainForm.lblHitCount.Text = "";

			// The New Church Life button is enabled only for that collection and the other button
			// only for the English Writings.
			switch (cmbIndexes.SelectedIndex){
				case TextCollection.WritingsEnglish: //Writings English
					btnNCL.Enabled = false;
					btnSearles.Enabled = true;
					break;
	
				case TextCollection.WritingsLatin://Writings Latin
					btnNCL.Enabled = false;
					btnSearles.Enabled = false;
					break;
	
				case TextCollection.NCL://NCL
					btnNCL.Enabled = true;
					btnSearles.Enabled = false;
					break;
	
				case TextCollection.Books_Monographs://Books and Monographs
					btnNCL.Enabled = false;
					btnSearles.Enabled = false;
					break;
	
				case TextCollection.JOE://Journal of Education
					btnNCL.Enabled = false;
					btnSearles.Enabled = false;
					break;
	
				case TextCollection.TAJ://Theta Alpha Journal
					btnNCL.Enabled = false;
					btnSearles.Enabled = false;
					break;
	
				case TextCollection.NcTrans://NC Translations
					btnNCL.Enabled = false;
					btnSearles.Enabled = false;
					break;
	
				case TextCollection.Pre_T://Pre Revelatory
					btnNCL.Enabled = false;
					btnSearles.Enabled = false;
					break;
	
			}				


			// Cleared so the next BuildTheList does not take favourites from a window that
			// belonged to the previous collection.
			SWused=false;
			// Must run before globalCollection and numItems change, so the old collection's marks
			// go to its own file.
			SaveCheckedData();
			globalCollection =this.cmbIndexes.SelectedIndex;
			enableSortOrder(globalCollection);

			// Also reloads the favourites for the new collection into globalSpecialIndices, which
			// the final BuildTheList uses.
			DisplayList = ReadTheList(); //fills the DisplayList with the list to chose from

			
			// 0 sorts by author, 1 by title, 2 by publication date, 3 by writing date; any other
			// value keeps file order.
			switch (Globals.getTextSelectSortOrder(globalCollection))
			{
				case 0 : //Author
					DisplayList.Sort(new Display_Author_Compare());
					break;

				case 1 :
					DisplayList.Sort(new Display_Title_Compare());
					break;
				case 2 :
					DisplayList.Sort(new Display_DateP_Compare());
					break;
				case 3 :
					DisplayList.Sort(new Display_DateW_Compare());
					break;
				default :
					break;

			}//end switch
			BuildTheList(globalSpecialIndices);
		}//end cmbIndexes_SelectedIndexChanged

		/// <summary>
		/// Acts only when the last character is a line feed, as with the row boxes. scripIndex
		/// starts at -1, so ScripIndex must be set to a valid book before Enter, or the books
		/// lookup throws.
		/// </summary>
		private void txtScripChap_TextChanged(object sender, EventArgs e)
		{
			
		
			string txt = txtScripChap.Text;
			if (txt == "") return;


			if (txt[txt.Length-1] == '\n') //Enter
			{MessageBox.Show("Text = "+txt +"\rscripIndex= "+scripIndex +"   title = "+books[scripIndex]);
				txtScripChap.Text = "";
				
			}
		}//end txtScripChap_TextChanged

		#endregion
		
	}//end class SelectionPanel
}//end namespace BRATERIA
