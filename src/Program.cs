/*
 * Main window of a desktop full-text search tool over several document collections. The user picks
 * a collection and files through moSelectionPanel; btnSearch_Click validates the query, adds a
 * file-name filter, and hands it to searchJob, which fills listView1. Picking a hit, a bookmark
 * link, a passage number or a next/previous step renders the document HTML into mwbDisplay.
 * DocNavigation, notes and Bookmarked then refresh the navigation buttons, the notes text and the
 * bookmark button from the Jet database and bookmarks.txt. State is shared through static Globals
 * fields (index path, IndexName, docId, Title, transHigh, copied-text paths), which are restored
 * from settings at load and saved on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data.OleDb;
using SHDocVw;
using mshtml;


namespace BRATERIA
{
	/// <summary>
	/// Summary description for searchDemo.
	/// </summary>
	public partial class searchDemo : System.Windows.Forms.Form, IOleClientSite, IDocHostUIHandler
	{
		private MenuItem menuItemTextAppearance;
		private MenuItem menuItemTextWindow;
		private MenuItem menuItemNotes;

		private System.ComponentModel.IContainer components;

		public TabControl tabControl2;
		private TabPage tabHelp;
		private TabPage tabText;
		private AxSHDocVw.AxWebBrowser mwbHelp;
		private RichTextBoxEx myRichTextBoxEx;
        private SHDocVw.WebBrowserClass ie_events;

		/// <summary>
		/// Created in Form1_Load and also published as Globals.globalSearchJob. Every search,
		/// highlighted render and plain document fetch (NavResults) goes through this one instance.
		/// </summary>
		public dtSearch1 searchJob;
		/// <summary>
		/// Set in btnSearch_Click before the xfilter clause is appended and cleared by fieldSearch,
		/// so highlightSearch only ever highlights the user's own terms.
		/// </summary>
		public string origRequest;//holds original search request
		public string BookAB;//for adding AB to title for NU authors

		public MainMenu mainMenu1;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem9;
		private MenuItem menuItem10;
		private MenuItem menuItem12;
		public TabPage tabTexts;
		private TabPage tabCopied;
		/// <summary>
		/// Only rtbCopied1 comes from the designer; rtbCopied2 to rtbCopied10 are created in
		/// Form1_Load and placed on Globals.copiedText pages 1 to 9 in that order.
		/// </summary>
		public RichTextBoxEx rtbCopied1;
		public RichTextBoxEx rtbCopied2;
		public RichTextBoxEx rtbCopied3;
        public RichTextBoxEx rtbCopied4;
        public RichTextBoxEx rtbCopied5;
        public RichTextBoxEx rtbCopied6;
        public RichTextBoxEx rtbCopied7;
        public RichTextBoxEx rtbCopied8;
        public RichTextBoxEx rtbCopied9;
        public RichTextBoxEx rtbCopied10;

		private Panel panel1;
		private MenuItem menuItem13;
		private MenuItem menuItem4;
		private Button btnNextPassage;
		private Button btnBookmark;
		private Button btnGoTo;
		private Button btnPrevPass;
		private TextBox txtNum;
		
		public AxSHDocVw.AxWebBrowser mwbDisplay;
		private RichTextBox rtbNotes;
		private Button btnTranslation;
		private MenuItem menuItem16;
		private MenuItem menuItem6;
		private MenuItem menuItem7;
		private MenuItem menuItem8;
		public MenuItem menuItem17;
		public MenuItem menuItem19;
		public MenuItem menuItem20;
		public MenuItem menuItem21;
		public MenuItem menuItem22;
		public MenuItem menuItem23;
        public MenuItem menuItem24;
        public MenuItem menuItem25;
        public MenuItem menuItem26;
        public MenuItem menuItem27;
		private MenuItem menuItem28;
		private MenuItem menuItem29;
		private MenuItem menuItem30;
		private MenuItem menuItem33;
		private MenuItem menuItem34;
		private MenuItem menuItem14;
		private MenuItem menuItem5;
		private MenuItem menuItem15;
		private Button btnEngLat;
		private MenuItem menuItem35;
		private MenuItem menuItem36;
		/// <summary>
		/// Position in the result list used by btnPrevRes_Click and btnNextRes_Click; reset to -1
		/// before each search.
		/// </summary>
		public int doc;
		public int occurNum;
		public MenuItem menuItem3;
		public MenuItem menuItem11;
		public MenuItem menuItem18;
		private ImageList imageList2;
		public IHTMLTxtRange nextOccur;
		private IHTMLTextRangeMetrics txtRangeDist;
		private TreeNode[] English;
		private TreeNode[] Latin;
		private TreeNode[] NCL;
		private TreeNode[] PreT;
		private TreeNode[] Theta;
		private TreeNode[] Education;
		private TreeNode[] Coll_Books;
		private Splitter splitter2;
		private ToolTip tTip;
		public TextBox txtSearch;
		private Button btnSearch;
		public TabControl tabControl1;
		private Button btnSearles;
		private Splitter splitter1;
		private Splitter splitter4;
		public CopiedTextOptions copiedForm;
		public Preferences prefForm;
		private Panel panelCopied;
		public Panel panel4;
		private Splitter splitter5;
		private TabPage tabResults;
		private Panel panel7;
		private AxSHDocVw.AxWebBrowser mwbBookmarks;
		private TabPage tabBookmarks;
		
		/// <summary>
		/// Buttons are placed in pairs by index: 0 and 10 on the designer's Copied Text tab, and i
		/// and i+10 on Globals.copiedText[i].
		/// </summary>
		private ButtonArray MyControlArray;
		private ContextMenu myCustomContextMenu;
		private TextAppearance TAform;
		private NCLFields NCLform;
		private TextSelectionSort textSelectionSortForm;
		private SearchResultsSort searchResultsSortForm;
		private GroupBox groupBox1;
		private Button btnNextMarker;
		public ListBox listBox1;
		public Label lblDoc;
		public Label lblNumber;
		public ListView listView1;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private Button btnClearBM;
		private MenuItem menuItem32;

		
		private int docHeight;
	
		private Notes notesForm;
		private Button btnNCL;
		public Label lblYear;
		public Label lblHitCount;
		public Label lblType;
		private Panel panel2;
		private Panel panel6;
		private Panel panel9;
		private CheckBox cbxPhonic;
		private Label lblFuzziness;
		private ComboBox cmbFuzziness;
		private CheckBox cbxStemming;
		private ComboBox comboBox1;
		private Button btnNotes;
		private CheckBox cbxSynonym;
		private CheckBox cbxFuzzy;
		private ComboBox cmbSearchType;
		/// <summary>
		/// Holds the TextWindow forms made by menuItem15_Click, in creation order; the two tile
		/// handlers lay them out in that order.
		/// </summary>
		public System.Collections.ArrayList moTextWindows;
		private Label labRangeScrip;
		private TextBox txtScripChap;
		protected MenuItem mnuItmFreqUsed;
        private MenuItem mnuItmTextSelSortOrder;
		private MenuItem mnuItmSearchResSortOrder;
		/// <summary>
		/// Built last in Form1_Load; btnSearch_Click and fieldSearch read its GlobalCollection and
		/// getSelectedFilenames, so neither works before Load finishes.
		/// </summary>
		public SelectionPanel moSelectionPanel;
        /// <summary>
        /// Print cursor for copied text: printDoc_BeginPrint resets it to 0 and each
        /// printDoc_PrintPage replaces it with the character index where the next page starts.
        /// </summary>
        private Int32 m_nFirstCharOnPage;

		[System.Runtime.InteropServices.DllImport("ole32.dll")]
		private static extern int OleInitialize(System.IntPtr pvReserved);

		[System.Runtime.InteropServices.DllImport("ole32.dll")]
		private static extern void OleUninitialize();

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the MainMenu and ImageList built with it in InitializeComponent, so
			// disposing it releases them along with the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the control tree. tabControl2 pages are added in the order Searchable Documents
		/// (0), Help (1), Text (2), Copied Text (3); other handlers test those indexes, so 2 means
		/// the document view and 3 the first copied text. Pages for the other copied texts are
		/// appended after index 3 at load time.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(searchDemo));
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabTexts = new System.Windows.Forms.TabPage();
			this.tabHelp = new System.Windows.Forms.TabPage();
			this.mwbHelp = new AxSHDocVw.AxWebBrowser();
			this.tabText = new System.Windows.Forms.TabPage();
			this.panel6 = new System.Windows.Forms.Panel();
			this.mwbDisplay = new AxSHDocVw.AxWebBrowser();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnNextMarker = new System.Windows.Forms.Button();
			this.btnPrevPass = new System.Windows.Forms.Button();
			this.btnEngLat = new System.Windows.Forms.Button();
			this.btnTranslation = new System.Windows.Forms.Button();
			this.btnBookmark = new System.Windows.Forms.Button();
			this.btnNextPassage = new System.Windows.Forms.Button();
			this.btnGoTo = new System.Windows.Forms.Button();
			this.txtNum = new System.Windows.Forms.TextBox();
			this.lblDoc = new System.Windows.Forms.Label();
			this.lblYear = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lblNumber = new System.Windows.Forms.Label();
			this.splitter4 = new System.Windows.Forms.Splitter();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.rtbNotes = new System.Windows.Forms.RichTextBox();
			this.tabCopied = new System.Windows.Forms.TabPage();
			this.rtbCopied1 = new RichTextBoxEx();
			this.panelCopied = new System.Windows.Forms.Panel();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem35 = new System.Windows.Forms.MenuItem();
			this.menuItem36 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.menuItem24 = new System.Windows.Forms.MenuItem();
			this.menuItem25 = new System.Windows.Forms.MenuItem();
			this.menuItem26 = new System.Windows.Forms.MenuItem();
			this.menuItem27 = new System.Windows.Forms.MenuItem();
			this.menuItem28 = new System.Windows.Forms.MenuItem();
			this.menuItem29 = new System.Windows.Forms.MenuItem();
			this.menuItem30 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem33 = new System.Windows.Forms.MenuItem();
			this.menuItem34 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.mnuItmFreqUsed = new System.Windows.Forms.MenuItem();
			this.mnuItmTextSelSortOrder = new System.Windows.Forms.MenuItem();
			this.mnuItmSearchResSortOrder = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem32 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabResults = new System.Windows.Forms.TabPage();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.tabBookmarks = new System.Windows.Forms.TabPage();
			this.panel7 = new System.Windows.Forms.Panel();
			this.btnClearBM = new System.Windows.Forms.Button();
			this.mwbBookmarks = new AxSHDocVw.AxWebBrowser();
			this.btnSearles = new System.Windows.Forms.Button();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblHitCount = new System.Windows.Forms.Label();
			this.btnNCL = new System.Windows.Forms.Button();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.cbxStemming = new System.Windows.Forms.CheckBox();
			this.cmbSearchType = new System.Windows.Forms.ComboBox();
			this.cbxFuzzy = new System.Windows.Forms.CheckBox();
			this.cbxSynonym = new System.Windows.Forms.CheckBox();
			this.cbxPhonic = new System.Windows.Forms.CheckBox();
			this.cmbFuzziness = new System.Windows.Forms.ComboBox();
			this.lblFuzziness = new System.Windows.Forms.Label();
			this.btnNotes = new System.Windows.Forms.Button();
			this.splitter5 = new System.Windows.Forms.Splitter();
			this.myCustomContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemTextAppearance = new System.Windows.Forms.MenuItem();
			this.menuItemTextWindow = new System.Windows.Forms.MenuItem();
			this.menuItemNotes = new System.Windows.Forms.MenuItem();
			this.labRangeScrip = new System.Windows.Forms.Label();
			this.txtScripChap = new System.Windows.Forms.TextBox();
			this.tabControl2.SuspendLayout();
			this.tabHelp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mwbHelp)).BeginInit();
			this.tabText.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mwbDisplay)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel9.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabCopied.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabResults.SuspendLayout();
			this.tabBookmarks.SuspendLayout();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mwbBookmarks)).BeginInit();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabTexts);
			this.tabControl2.Controls.Add(this.tabHelp);
			this.tabControl2.Controls.Add(this.tabText);
			this.tabControl2.Controls.Add(this.tabCopied);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Right;
			this.tabControl2.Location = new System.Drawing.Point(0, 63);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(712, 53);
			this.tabControl2.TabIndex = 26;
			this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
			// 
			// tabTexts
			// 
			this.tabTexts.AutoScroll = true;
			this.tabTexts.Location = new System.Drawing.Point(4, 22);
			this.tabTexts.Name = "tabTexts";
			this.tabTexts.Size = new System.Drawing.Size(704, 27);
			this.tabTexts.TabIndex = 3;
			this.tabTexts.Text = "Searchable Documents";
			this.tabTexts.UseVisualStyleBackColor = true;
			// 
			// tabHelp
			// 
			this.tabHelp.Controls.Add(this.mwbHelp);
			this.tabHelp.Location = new System.Drawing.Point(4, 22);
			this.tabHelp.Name = "tabHelp";
			this.tabHelp.Size = new System.Drawing.Size(704, 27);
			this.tabHelp.TabIndex = 0;
			this.tabHelp.Text = "Help";
			this.tabHelp.UseVisualStyleBackColor = true;
			// 
			// mwbHelp
			// 
			this.mwbHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mwbHelp.Enabled = true;
			this.mwbHelp.Location = new System.Drawing.Point(0, 0);
			this.mwbHelp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mwbHelp.OcxState")));
			this.mwbHelp.Size = new System.Drawing.Size(704, 27);
			this.mwbHelp.TabIndex = 0;
			// 
			// tabText
			// 
			this.tabText.Controls.Add(this.panel6);
			this.tabText.Controls.Add(this.panel2);
			this.tabText.Controls.Add(this.splitter4);
			this.tabText.Controls.Add(this.splitter1);
			this.tabText.Controls.Add(this.rtbNotes);
			this.tabText.Location = new System.Drawing.Point(4, 22);
			this.tabText.Name = "tabText";
			this.tabText.Size = new System.Drawing.Size(704, 27);
			this.tabText.TabIndex = 1;
			this.tabText.Text = "Text";
			this.tabText.UseVisualStyleBackColor = true;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.mwbDisplay);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(0, 120);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(704, 0);
			this.panel6.TabIndex = 38;
			// 
			// mwbDisplay
			// 
			this.mwbDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mwbDisplay.Enabled = true;
			this.mwbDisplay.Location = new System.Drawing.Point(0, 0);
			this.mwbDisplay.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mwbDisplay.OcxState")));
			this.mwbDisplay.Size = new System.Drawing.Size(704, 0);
			this.mwbDisplay.TabIndex = 1;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel9);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(704, 119);
			this.panel2.TabIndex = 37;
			// 
			// panel9
			// 
			this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.panel9.Controls.Add(this.groupBox1);
			this.panel9.Controls.Add(this.lblDoc);
			this.panel9.Controls.Add(this.lblYear);
			this.panel9.Controls.Add(this.lblType);
			this.panel9.Controls.Add(this.lblNumber);
			this.panel9.Location = new System.Drawing.Point(0, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(704, 120);
			this.panel9.TabIndex = 37;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.groupBox1.Controls.Add(this.btnNextMarker);
			this.groupBox1.Controls.Add(this.btnPrevPass);
			this.groupBox1.Controls.Add(this.btnEngLat);
			this.groupBox1.Controls.Add(this.btnTranslation);
			this.groupBox1.Controls.Add(this.btnBookmark);
			this.groupBox1.Controls.Add(this.btnNextPassage);
			this.groupBox1.Controls.Add(this.btnGoTo);
			this.groupBox1.Controls.Add(this.txtNum);
			this.groupBox1.Location = new System.Drawing.Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(696, 40);
			this.groupBox1.TabIndex = 32;
			this.groupBox1.TabStop = false;
			// 
			// btnNextMarker
			// 
			this.btnNextMarker.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNextMarker.Enabled = false;
			this.btnNextMarker.Location = new System.Drawing.Point(224, 8);
			this.btnNextMarker.Name = "btnNextMarker";
			this.btnNextMarker.Size = new System.Drawing.Size(80, 24);
			this.btnNextMarker.TabIndex = 32;
			this.btnNextMarker.Text = "Next Marker";
			this.btnNextMarker.Click += new System.EventHandler(this.btnNextMarker_Click);
			// 
			// btnPrevPass
			// 
			this.btnPrevPass.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnPrevPass.Location = new System.Drawing.Point(408, 8);
			this.btnPrevPass.Name = "btnPrevPass";
			this.btnPrevPass.Size = new System.Drawing.Size(104, 24);
			this.btnPrevPass.TabIndex = 12;
			this.btnPrevPass.Text = "Previous Number";
			this.btnPrevPass.Click += new System.EventHandler(this.btnPrevPass_Click);
			// 
			// btnEngLat
			// 
			this.btnEngLat.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnEngLat.Location = new System.Drawing.Point(304, 8);
			this.btnEngLat.Name = "btnEngLat";
			this.btnEngLat.Size = new System.Drawing.Size(88, 24);
			this.btnEngLat.TabIndex = 31;
			this.btnEngLat.Text = "See Latin";
			this.btnEngLat.Click += new System.EventHandler(this.btnEngLat_Click);
			// 
			// btnTranslation
			// 
			this.btnTranslation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnTranslation.Location = new System.Drawing.Point(8, 8);
			this.btnTranslation.Name = "btnTranslation";
			this.btnTranslation.Size = new System.Drawing.Size(96, 24);
			this.btnTranslation.TabIndex = 30;
			this.btnTranslation.Text = "Next Translation";
			this.btnTranslation.Click += new System.EventHandler(this.btnTranslation_Click);
			// 
			// btnBookmark
			// 
			this.btnBookmark.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBookmark.Location = new System.Drawing.Point(104, 8);
			this.btnBookmark.Name = "btnBookmark";
			this.btnBookmark.Size = new System.Drawing.Size(120, 24);
			this.btnBookmark.TabIndex = 15;
			this.btnBookmark.Text = "Bookmark Document";
			this.btnBookmark.Click += new System.EventHandler(this.btnBookmark_Click);
			// 
			// btnNextPassage
			// 
			this.btnNextPassage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNextPassage.Location = new System.Drawing.Point(512, 8);
			this.btnNextPassage.Name = "btnNextPassage";
			this.btnNextPassage.Size = new System.Drawing.Size(96, 24);
			this.btnNextPassage.TabIndex = 13;
			this.btnNextPassage.Text = "Next Number";
			this.btnNextPassage.Click += new System.EventHandler(this.btnNextPassage_Click);
			// 
			// btnGoTo
			// 
			this.btnGoTo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnGoTo.Location = new System.Drawing.Point(608, 8);
			this.btnGoTo.Name = "btnGoTo";
			this.btnGoTo.Size = new System.Drawing.Size(48, 24);
			this.btnGoTo.TabIndex = 17;
			this.btnGoTo.Text = "Go To";
			this.btnGoTo.Click += new System.EventHandler(this.btnGoTo_Click);
			// 
			// txtNum
			// 
			this.txtNum.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtNum.Location = new System.Drawing.Point(656, 8);
			this.txtNum.Name = "txtNum";
			this.txtNum.Size = new System.Drawing.Size(32, 20);
			this.txtNum.TabIndex = 18;
			this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
			// 
			// lblDoc
			// 
			this.lblDoc.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDoc.ForeColor = System.Drawing.Color.Maroon;
			this.lblDoc.Location = new System.Drawing.Point(4, 64);
			this.lblDoc.Name = "lblDoc";
			this.lblDoc.Size = new System.Drawing.Size(336, 40);
			this.lblDoc.TabIndex = 33;
			// 
			// lblYear
			// 
			this.lblYear.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblYear.ForeColor = System.Drawing.Color.Maroon;
			this.lblYear.Location = new System.Drawing.Point(452, 64);
			this.lblYear.Name = "lblYear";
			this.lblYear.Size = new System.Drawing.Size(48, 32);
			this.lblYear.TabIndex = 35;
			// 
			// lblType
			// 
			this.lblType.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblType.ForeColor = System.Drawing.Color.Maroon;
			this.lblType.Location = new System.Drawing.Point(340, 64);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(88, 32);
			this.lblType.TabIndex = 36;
			// 
			// lblNumber
			// 
			this.lblNumber.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblNumber.ForeColor = System.Drawing.Color.Maroon;
			this.lblNumber.Location = new System.Drawing.Point(516, 64);
			this.lblNumber.Name = "lblNumber";
			this.lblNumber.Size = new System.Drawing.Size(184, 32);
			this.lblNumber.TabIndex = 34;
			this.lblNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// splitter4
			// 
			this.splitter4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter4.Location = new System.Drawing.Point(0, 26);
			this.splitter4.Name = "splitter4";
			this.splitter4.Size = new System.Drawing.Size(704, 1);
			this.splitter4.TabIndex = 3;
			this.splitter4.TabStop = false;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(704, 1);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// rtbNotes
			// 
			this.rtbNotes.Location = new System.Drawing.Point(0, 555);
			this.rtbNotes.Name = "rtbNotes";
			this.rtbNotes.Size = new System.Drawing.Size(728, 72);
			this.rtbNotes.TabIndex = 0;
			this.rtbNotes.Text = "";
			// 
			// tabCopied
			// 
			this.tabCopied.Controls.Add(this.rtbCopied1);
			this.tabCopied.Controls.Add(this.panelCopied);
			this.tabCopied.Location = new System.Drawing.Point(4, 22);
			this.tabCopied.Name = "tabCopied";
			this.tabCopied.Size = new System.Drawing.Size(704, 27);
			this.tabCopied.TabIndex = 2;
			this.tabCopied.Text = "Copied Text";
			this.tabCopied.UseVisualStyleBackColor = true;
			// 
			// rtbCopied1
			// 
			this.rtbCopied1.Location = new System.Drawing.Point(8, 56);
			this.rtbCopied1.Name = "rtbCopied1";
			this.rtbCopied1.Size = new System.Drawing.Size(368, 248);
			this.rtbCopied1.TabIndex = 2;
			this.rtbCopied1.Text = "";
			// 
			// panelCopied
			// 
			this.panelCopied.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCopied.Location = new System.Drawing.Point(0, 0);
			this.panelCopied.Name = "panelCopied";
			this.panelCopied.Size = new System.Drawing.Size(704, 48);
			this.panelCopied.TabIndex = 1;
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem1,
																					  this.menuItem2,
																					  this.menuItem13,
																					  this.menuItem4,
																					  this.menuItem14});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem12,
																					  this.menuItem35,
																					  this.menuItem36,
																					  this.menuItem9});
			this.menuItem1.Text = "&File";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 0;
			this.menuItem12.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.menuItem12.Text = "&Print Text";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem35
			// 
			this.menuItem35.Index = 1;
			this.menuItem35.Text = "Import Bookmarks...";
			this.menuItem35.Click += new System.EventHandler(this.menuItem35_Click);
			// 
			// menuItem36
			// 
			this.menuItem36.Index = 2;
			this.menuItem36.Text = "Export Bookmarks...";
			this.menuItem36.Click += new System.EventHandler(this.menuItem36_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 3;
			this.menuItem9.Text = "E&xit";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem10,
																					  this.menuItem6,
																					  this.menuItem7,
																					  this.menuItem8,
																					  this.menuItem28,
																					  this.menuItem29,
																					  this.menuItem30});
			this.menuItem2.Text = "&Edit";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 0;
			this.menuItem10.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.menuItem10.Text = "&Copy";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 1;
			this.menuItem6.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.menuItem6.Text = "Select All";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click_1);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 2;
			this.menuItem7.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItem7.Text = "Copy Selection To Copied Text...";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 3;
			this.menuItem8.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem17,
																					   this.menuItem19,
																					   this.menuItem20,
																					   this.menuItem21,
																					   this.menuItem22,
																					   this.menuItem23,
																					   this.menuItem24,
																					   this.menuItem25,
																					   this.menuItem26,
																					   this.menuItem27});
			this.menuItem8.Text = "Copy Selection To";
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 0;
			this.menuItem17.Shortcut = System.Windows.Forms.Shortcut.Ctrl1;
			this.menuItem17.Text = "Copied Text\tCtrl+1";
			this.menuItem17.Click += new System.EventHandler(this.menuItem17_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Enabled = false;
			this.menuItem19.Index = 1;
			this.menuItem19.Shortcut = System.Windows.Forms.Shortcut.Ctrl2;
			this.menuItem19.Text = "Copied Text 2\tCtrl+2";
			this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
			// 
			// menuItem20
			// 
			this.menuItem20.Enabled = false;
			this.menuItem20.Index = 2;
			this.menuItem20.Shortcut = System.Windows.Forms.Shortcut.Ctrl3;
			this.menuItem20.Text = "Copied Text 3\tCtrl+3";
			this.menuItem20.Click += new System.EventHandler(this.menuItem20_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Enabled = false;
			this.menuItem21.Index = 3;
			this.menuItem21.Shortcut = System.Windows.Forms.Shortcut.Ctrl4;
			this.menuItem21.Text = "Copied Text 4\tCtrl+4";
			this.menuItem21.Click += new System.EventHandler(this.menuItem21_Click);
			// 
			// menuItem22
			// 
			this.menuItem22.Enabled = false;
			this.menuItem22.Index = 4;
			this.menuItem22.Shortcut = System.Windows.Forms.Shortcut.Ctrl5;
			this.menuItem22.Text = "Copied Text 5\tCtrl+5";
			this.menuItem22.Click += new System.EventHandler(this.menuItem22_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Enabled = false;
			this.menuItem23.Index = 5;
			this.menuItem23.Shortcut = System.Windows.Forms.Shortcut.Ctrl6;
			this.menuItem23.Text = "Copied Text 6\tCtrl+6";
			this.menuItem23.Click += new System.EventHandler(this.menuItem23_Click);
			// 
			// menuItem24
			// 
			this.menuItem24.Enabled = false;
			this.menuItem24.Index = 6;
			this.menuItem24.Shortcut = System.Windows.Forms.Shortcut.Ctrl7;
			this.menuItem24.Text = "Copied Text 7\tCtrl+7";
			this.menuItem24.Click += new System.EventHandler(this.menuItem24_Click);
			// 
			// menuItem25
			// 
			this.menuItem25.Enabled = false;
			this.menuItem25.Index = 7;
			this.menuItem25.Shortcut = System.Windows.Forms.Shortcut.Ctrl8;
			this.menuItem25.Text = "Copied Text 8\tCtrl+8";
			this.menuItem25.Click += new System.EventHandler(this.menuItem25_Click);
			// 
			// menuItem26
			// 
			this.menuItem26.Enabled = false;
			this.menuItem26.Index = 8;
			this.menuItem26.Shortcut = System.Windows.Forms.Shortcut.Ctrl9;
			this.menuItem26.Text = "Copied Text 9\tCtrl+9";
			this.menuItem26.Click += new System.EventHandler(this.menuItem26_Click);
			// 
			// menuItem27
			// 
			this.menuItem27.Enabled = false;
			this.menuItem27.Index = 9;
			this.menuItem27.Shortcut = System.Windows.Forms.Shortcut.Ctrl0;
			this.menuItem27.Text = "Copied Text 10\tCtrl+10";
			this.menuItem27.Click += new System.EventHandler(this.menuItem27_Click);
			// 
			// menuItem28
			// 
			this.menuItem28.Index = 4;
			this.menuItem28.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			this.menuItem28.Text = "Find In Text...";
			this.menuItem28.Click += new System.EventHandler(this.menuItem28_Click);
			// 
			// menuItem29
			// 
			this.menuItem29.Index = 5;
			this.menuItem29.Shortcut = System.Windows.Forms.Shortcut.F3;
			this.menuItem29.Text = "Find Next";
			this.menuItem29.Click += new System.EventHandler(this.menuItem29_Click);
			// 
			// menuItem30
			// 
			this.menuItem30.Index = 6;
			this.menuItem30.Shortcut = System.Windows.Forms.Shortcut.CtrlJ;
			this.menuItem30.Text = "Jump To Next Occurence";
			this.menuItem30.Click += new System.EventHandler(this.menuItem30_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 2;
			this.menuItem13.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem33,
																					   this.menuItem34,
																					   this.menuItem16,
																					   this.mnuItmFreqUsed,
																					   this.mnuItmTextSelSortOrder,
																					   this.mnuItmSearchResSortOrder});
			this.menuItem13.Text = "Options";
			// 
			// menuItem33
			// 
			this.menuItem33.Index = 0;
			this.menuItem33.Text = "Text Appearance...";
			this.menuItem33.Click += new System.EventHandler(this.menuItem33_Click);
			// 
			// menuItem34
			// 
			this.menuItem34.Index = 1;
			this.menuItem34.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menuItem34.Text = "Copied Text Options...";
			this.menuItem34.Click += new System.EventHandler(this.menuItem34_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 2;
			this.menuItem16.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.menuItem16.Text = "Preferences...";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// mnuItmFreqUsed
			// 
			this.mnuItmFreqUsed.Index = 3;
			this.mnuItmFreqUsed.Text = "Frequently Used Books...";
			this.mnuItmFreqUsed.Click += new System.EventHandler(this.mnuItmFreqUsed_Click);
			// 
			// mnuItmTextSelSortOrder
			// 
			this.mnuItmTextSelSortOrder.Index = 4;
			this.mnuItmTextSelSortOrder.Text = "Document Selection Sort Order...";
			this.mnuItmTextSelSortOrder.Click += new System.EventHandler(this.mnuItmTextSelSortOrder_Click);
			// 
			// mnuItmSearchResSortOrder
			// 
			this.mnuItmSearchResSortOrder.Index = 5;
			this.mnuItmSearchResSortOrder.Text = "Search Results Sort Order...";
			this.mnuItmSearchResSortOrder.Click += new System.EventHandler(this.mnuItmSearchResSortOrder_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem5,
																					  this.menuItem32});
			this.menuItem4.Text = "View";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
			this.menuItem5.Text = "Search History...";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click_1);
			// 
			// menuItem32
			// 
			this.menuItem32.Index = 1;
			this.menuItem32.Text = "Notes...";
			this.menuItem32.Click += new System.EventHandler(this.menuItem32_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 4;
			this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem15,
																					   this.menuItem3,
																					   this.menuItem11,
																					   this.menuItem18});
			this.menuItem14.Text = "Text Windows";
			// 
			// menuItem15
			// 
			this.menuItem15.Enabled = false;
			this.menuItem15.Index = 0;
			this.menuItem15.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
			this.menuItem15.Text = "Create Text Window With Current Text";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Enabled = false;
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "Tile Text Windows Vertically";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Enabled = false;
			this.menuItem11.Index = 2;
			this.menuItem11.Text = "Tile Text Windows Horizontally";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Enabled = false;
			this.menuItem18.Index = 3;
			this.menuItem18.Text = "View Text Window";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.splitter2);
			this.panel1.Controls.Add(this.tabControl1);
			this.panel1.Controls.Add(this.tabControl2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(0, 63, 0, 0);
			this.panel1.Size = new System.Drawing.Size(712, 116);
			this.panel1.TabIndex = 27;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// splitter2
			// 
			this.splitter2.BackColor = System.Drawing.SystemColors.Control;
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter2.Location = new System.Drawing.Point(-1, 63);
			this.splitter2.MinExtra = 1;
			this.splitter2.MinSize = 1;
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(1, 53);
			this.splitter2.TabIndex = 27;
			this.splitter2.TabStop = false;
			this.splitter2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitter2_MouseUp);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabResults);
			this.tabControl1.Controls.Add(this.tabBookmarks);
			this.tabControl1.ItemSize = new System.Drawing.Size(46, 18);
			this.tabControl1.Location = new System.Drawing.Point(0, 63);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(0, 662);
			this.tabControl1.TabIndex = 25;
			// 
			// tabResults
			// 
			this.tabResults.BackColor = System.Drawing.Color.LemonChiffon;
			this.tabResults.Controls.Add(this.listView1);
			this.tabResults.Controls.Add(this.listBox1);
			this.tabResults.Location = new System.Drawing.Point(4, 58);
			this.tabResults.Name = "tabResults";
			this.tabResults.Size = new System.Drawing.Size(0, 600);
			this.tabResults.TabIndex = 1;
			this.tabResults.Text = "Results";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                            this.columnHeader1,
                                                                                            this.columnHeader2});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(0, 600);
			this.listView1.TabIndex = 2;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Width = 200;
			// 
			// columnHeader2
			// 
			this.columnHeader2.TextAlign =  System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeader2.Width = 50;
			// 
			// listBox1
			// 
			this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listBox1.Location = new System.Drawing.Point(0, 264);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(280, 264);
			this.listBox1.TabIndex = 1;
			// 
			// tabBookmarks
			// 
			this.tabBookmarks.Controls.Add(this.panel7);
			this.tabBookmarks.Controls.Add(this.mwbBookmarks);
			this.tabBookmarks.Location = new System.Drawing.Point(4, 58);
			this.tabBookmarks.Name = "tabBookmarks";
			this.tabBookmarks.Size = new System.Drawing.Size(0, 600);
			this.tabBookmarks.TabIndex = 2;
			this.tabBookmarks.Text = "Bookmarks";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.btnClearBM);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(0, 568);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(0, 32);
			this.panel7.TabIndex = 2;
			// 
			// btnClearBM
			// 
			this.btnClearBM.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnClearBM.Location = new System.Drawing.Point(-76, 8);
			this.btnClearBM.Name = "btnClearBM";
			this.btnClearBM.Size = new System.Drawing.Size(56, 24);
			this.btnClearBM.TabIndex = 0;
			this.btnClearBM.Text = "Clear";
			this.btnClearBM.Click += new System.EventHandler(this.btnClearBM_Click);
			// 
			// mwbBookmarks
			// 
			this.mwbBookmarks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.mwbBookmarks.Enabled = true;
			this.mwbBookmarks.Location = new System.Drawing.Point(0, 0);
			this.mwbBookmarks.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mwbBookmarks.OcxState")));
			this.mwbBookmarks.Size = new System.Drawing.Size(280, 634);
			this.mwbBookmarks.TabIndex = 1;
			// 
			// btnSearles
			// 
			this.btnSearles.BackColor = System.Drawing.SystemColors.Control;
			this.btnSearles.Location = new System.Drawing.Point(8, 8);
			this.btnSearles.Name = "btnSearles";
			this.btnSearles.Size = new System.Drawing.Size(120, 24);
			this.btnSearles.TabIndex = 28;
			this.btnSearles.Text = "Biblical Reference...";
			this.btnSearles.UseVisualStyleBackColor = false;
			this.btnSearles.Click += new System.EventHandler(this.btnSearles_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(200, 8);
			this.txtSearch.Multiline = true;
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(816, 48);
			this.txtSearch.TabIndex = 0;
			this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
			// 
			// btnSearch
			// 
			this.btnSearch.BackColor = System.Drawing.SystemColors.Control;
			this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSearch.Location = new System.Drawing.Point(128, 8);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(64, 24);
			this.btnSearch.TabIndex = 1;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = false;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.SteelBlue;
			this.panel4.Controls.Add(this.lblHitCount);
			this.panel4.Controls.Add(this.btnNCL);
			this.panel4.Controls.Add(this.comboBox1);
			this.panel4.Controls.Add(this.cbxStemming);
			this.panel4.Controls.Add(this.txtSearch);
			this.panel4.Controls.Add(this.btnSearch);
			this.panel4.Controls.Add(this.btnSearles);
			this.panel4.Controls.Add(this.cmbSearchType);
			this.panel4.Controls.Add(this.cbxFuzzy);
			this.panel4.Controls.Add(this.cbxSynonym);
			this.panel4.Controls.Add(this.cbxPhonic);
			this.panel4.Controls.Add(this.cmbFuzziness);
			this.panel4.Controls.Add(this.lblFuzziness);
			this.panel4.Controls.Add(this.btnNotes);
			this.panel4.Location = new System.Drawing.Point(0, 1);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(1028, 63);
			this.panel4.TabIndex = 29;
			// 
			// lblHitCount
			// 
			this.lblHitCount.Location = new System.Drawing.Point(88, 40);
			this.lblHitCount.Name = "lblHitCount";
			this.lblHitCount.Size = new System.Drawing.Size(104, 16);
			this.lblHitCount.TabIndex = 32;
			// 
			// btnNCL
			// 
			this.btnNCL.BackColor = System.Drawing.SystemColors.Control;
			this.btnNCL.Enabled = false;
			this.btnNCL.Location = new System.Drawing.Point(8, 32);
			this.btnNCL.Name = "btnNCL";
			this.btnNCL.Size = new System.Drawing.Size(80, 24);
			this.btnNCL.TabIndex = 31;
			this.btnNCL.Text = "NCL Fields...";
			this.btnNCL.UseVisualStyleBackColor = false;
			this.btnNCL.Click += new System.EventHandler(this.btnNCL_Click);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.ItemHeight = 13;
			this.comboBox1.Items.AddRange(new object[] {
														   "Occurences",
														   "Book/Number"});
			this.comboBox1.Location = new System.Drawing.Point(808, 40);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 21);
			this.comboBox1.TabIndex = 30;
			this.comboBox1.Visible = false;
			// 
			// cbxStemming
			// 
			this.cbxStemming.BackColor = System.Drawing.Color.SteelBlue;
			this.cbxStemming.Location = new System.Drawing.Point(928, 40);
			this.cbxStemming.Name = "cbxStemming";
			this.cbxStemming.Size = new System.Drawing.Size(104, 16);
			this.cbxStemming.TabIndex = 12;
			this.cbxStemming.Text = "Stemming";
			this.cbxStemming.UseVisualStyleBackColor = false;
			this.cbxStemming.Visible = false;
			// 
			// cmbSearchType
			// 
			this.cmbSearchType.Enabled = false;
			this.cmbSearchType.ItemHeight = 13;
			this.cmbSearchType.Items.AddRange(new object[] {
															   "boolean",
															   "any of the words",
															   "all of the words",
														   "the exact phrase"});
			this.cmbSearchType.Location = new System.Drawing.Point(784, 40);
			this.cmbSearchType.Name = "cmbSearchType";
			this.cmbSearchType.Size = new System.Drawing.Size(112, 21);
			this.cmbSearchType.TabIndex = 11;
			this.cmbSearchType.Text = "boolean";
			this.cmbSearchType.Visible = false;
			// 
			// cbxFuzzy
			// 
			this.cbxFuzzy.BackColor = System.Drawing.Color.SteelBlue;
			this.cbxFuzzy.Location = new System.Drawing.Point(632, 32);
			this.cbxFuzzy.Name = "cbxFuzzy";
			this.cbxFuzzy.Size = new System.Drawing.Size(112, 16);
			this.cbxFuzzy.TabIndex = 13;
			this.cbxFuzzy.Text = "Fuzzy searching";
			this.cbxFuzzy.UseVisualStyleBackColor = false;
			this.cbxFuzzy.Visible = false;
			this.cbxFuzzy.CheckedChanged += new System.EventHandler(this.cbxFuzzy_CheckedChanged);
			// 
			// cbxSynonym
			// 
			this.cbxSynonym.BackColor = System.Drawing.Color.SteelBlue;
			this.cbxSynonym.Location = new System.Drawing.Point(880, 40);
			this.cbxSynonym.Name = "cbxSynonym";
			this.cbxSynonym.Size = new System.Drawing.Size(136, 16);
			this.cbxSynonym.TabIndex = 15;
			this.cbxSynonym.Text = "Synonym expansion";
			this.cbxSynonym.UseVisualStyleBackColor = false;
			this.cbxSynonym.Visible = false;
			// 
			// cbxPhonic
			// 
			this.cbxPhonic.BackColor = System.Drawing.Color.SteelBlue;
			this.cbxPhonic.Location = new System.Drawing.Point(760, 32);
			this.cbxPhonic.Name = "cbxPhonic";
			this.cbxPhonic.Size = new System.Drawing.Size(112, 16);
			this.cbxPhonic.TabIndex = 14;
			this.cbxPhonic.Text = "Phonic searching";
			this.cbxPhonic.UseVisualStyleBackColor = false;
			this.cbxPhonic.Visible = false;
			// 
			// cmbFuzziness
			// 
			this.cmbFuzziness.ItemHeight = 13;
			this.cmbFuzziness.Items.AddRange(new object[] {
															  "0",
															  "1",
															  "2",
															  "3",
															  "4",
															  "5",
															  "6",
															  "7",
															  "8",
														  "9"});
			this.cmbFuzziness.Location = new System.Drawing.Point(952, 40);
			this.cmbFuzziness.Name = "cmbFuzziness";
			this.cmbFuzziness.Size = new System.Drawing.Size(32, 21);
			this.cmbFuzziness.TabIndex = 20;
			this.cmbFuzziness.Text = "4";
			this.cmbFuzziness.Visible = false;
			// 
			// lblFuzziness
			// 
			this.lblFuzziness.BackColor = System.Drawing.Color.SteelBlue;
			this.lblFuzziness.Location = new System.Drawing.Point(944, 40);
			this.lblFuzziness.Name = "lblFuzziness";
			this.lblFuzziness.Size = new System.Drawing.Size(56, 16);
			this.lblFuzziness.TabIndex = 7;
			this.lblFuzziness.Text = "Fuzziness";
			this.lblFuzziness.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFuzziness.Visible = false;
			// 
			// btnNotes
			// 
			this.btnNotes.BackColor = System.Drawing.Color.SteelBlue;
			this.btnNotes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNotes.Image = ((System.Drawing.Image)(resources.GetObject("btnNotes.Image")));
			this.btnNotes.Location = new System.Drawing.Point(984, 32);
			this.btnNotes.Name = "btnNotes";
			this.btnNotes.Size = new System.Drawing.Size(32, 32);
			this.btnNotes.TabIndex = 29;
			this.btnNotes.UseVisualStyleBackColor = false;
			this.btnNotes.Visible = false;
			// 
			// splitter5
			// 
			this.splitter5.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter5.Location = new System.Drawing.Point(0, 0);
			this.splitter5.Name = "splitter5";
			this.splitter5.Size = new System.Drawing.Size(712, 1);
			this.splitter5.TabIndex = 29;
			this.splitter5.TabStop = false;
			// 
			// myCustomContextMenu
			// 
			this.myCustomContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.menuItemTextAppearance,
																								this.menuItemTextWindow,
																								this.menuItemNotes});
			// 
			// menuItemTextAppearance
			// 
			this.menuItemTextAppearance.Index = 0;
			this.menuItemTextAppearance.Text = "Text Appearance...";
			this.menuItemTextAppearance.Click += new System.EventHandler(this.menuItemTextAppearance_Click);
			// 
			// menuItemTextWindow
			// 
			this.menuItemTextWindow.Index = 1;
			this.menuItemTextWindow.Text = "Create Text Window With Current Text";
			this.menuItemTextWindow.Click += new System.EventHandler(this.menuItemTextWindow_Click);
			// 
			// menuItemNotes
			// 
			this.menuItemNotes.Index = 2;
			this.menuItemNotes.Text = "Notes...";
			this.menuItemNotes.Click += new System.EventHandler(this.menuItemNotes_Click);
			// 
			// labRangeScrip
			// 
			this.labRangeScrip.Location = new System.Drawing.Point(368, 24);
			this.labRangeScrip.Name = "labRangeScrip";
			this.labRangeScrip.Size = new System.Drawing.Size(88, 16);
			this.labRangeScrip.TabIndex = 28;
			this.labRangeScrip.Visible = false;
			// 
			// txtScripChap
			// 
			this.txtScripChap.Location = new System.Drawing.Point(456, 16);
			this.txtScripChap.Multiline = true;
			this.txtScripChap.Name = "txtScripChap";
			this.txtScripChap.Size = new System.Drawing.Size(64, 24);
			this.txtScripChap.TabIndex = 29;
			this.txtScripChap.Visible = false;
			// 
			// searchDemo
			// 
			this.ClientSize = new System.Drawing.Size(712, 116);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.splitter5);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "searchDemo";
			this.Text = "NewSearch 4";
			this.TransparencyKey = System.Drawing.Color.GreenYellow;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.searchDemo_Closing);
			this.Resize += new System.EventHandler(this.searchDemo_Resize);
			this.tabControl2.ResumeLayout(false);
			this.tabHelp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mwbHelp)).EndInit();
			this.tabText.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mwbDisplay)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabCopied.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabResults.ResumeLayout(false);
			this.tabBookmarks.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mwbBookmarks)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// The STAThread attribute above gives the single-threaded apartment that the ActiveX
			// browser controls and the Clipboard calls need.
			Application.Run(new searchDemo());
		}

		/// <summary>
		/// Startup order matters. The browsers are navigated to about:blank before their Document
		/// is cast, the copied-text boxes exist before RestoreFormSettings and FillCopied use them,
		/// and moSelectionPanel is created last because searching depends on it.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// Makes Thread.CurrentPrincipal a WindowsPrincipal for this application domain.
			AppDomain.CurrentDomain.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);
			notesForm = new Notes();
			notesForm.MyForm1 = this;
			searchJob = new dtSearch1();
			searchJob.MyForm1 = this;

			Globals.globalSearchJob = searchJob;
			Globals.path=Application.StartupPath;

			// Sizes the first copied-text box to the tab's height minus the button strip, then
			// docks it to the bottom beneath panelCopied.
			rtbCopied1.Height = tabCopied.Height - panelCopied.Height;
			rtbCopied1.Dock = DockStyle.Bottom;
			
			Rectangle screenRectangle = Screen.GetWorkingArea(this);
			tabControl1.Width = 290;
			// The results pane gets a fixed 290 pixels and the text pane the rest of the working
			// area; for a 1280-pixel-wide working area that is 290 and 990.
			tabControl2.Width = screenRectangle.Width - tabControl1.Width;

			// Stored as a ratio of the form width so searchDemo_Resize can keep the split; a
			// 990-pixel text pane on a 1280-pixel form gives about 0.773.
			Globals.textPanelPercentage = (double)tabControl2.Width / (double)this.Width;

            // The bookmarks browser takes a height derived from the working area and is docked to
            // the top, with panel7 and its Clear button docked beneath it.
            mwbBookmarks.Height = (screenRectangle.Height - 167);
            panel7.Dock = DockStyle.Bottom;
			mwbBookmarks.Dock = DockStyle.Top;
            tabControl1.Dock = DockStyle.Fill;
           
			// Navigate takes its optional arguments by ref as objects, so one empty-string object
			// is passed for the target frame, post data and headers alike.
			object vEmpty = 0;
			string body = "";
			object vHeaders = body;

			Cursor.Current = Cursors.WaitCursor;
			string startPage = Application.StartupPath + "\\aspSample_Help.html";
			this.mwbHelp.Navigate(startPage, ref vEmpty, ref vHeaders, ref vHeaders, ref vHeaders); 
			// Loading about:blank gives mwbDisplay and mwbBookmarks a document whose body can
			// later be replaced through innerHTML.
			this.mwbDisplay.Navigate("about:blank", ref vEmpty, ref vHeaders, ref vHeaders, ref vHeaders);
			this.mwbBookmarks.Navigate("about:blank", ref vEmpty, ref vHeaders, ref vHeaders, ref vHeaders);
			// The underlying browser object of the bookmarks control. Its BeforeNavigate event
			// sends every bookmark link click to OnBeforeNavigate2, which cancels the navigation
			// and renders the document itself. The line after the next registers this form as the
			// display document's UI handler, so ShowContextMenu and TranslateAccelerator below are
			// called for mwbDisplay.
			ie_events = (SHDocVw.WebBrowserClass)mwbBookmarks.GetOcx();
			ie_events.BeforeNavigate += new SHDocVw.DWebBrowserEvents_BeforeNavigateEventHandler(this.OnBeforeNavigate2);
			((ICustomDoc)mwbDisplay.Document).SetUIHandler(this);
			Cursor.Current = Cursors.Default;

			// Navigation buttons stay disabled until a document is shown; DocNavigation,
			// LanguageButton and Bookmarked enable them as each document is displayed.
			btnBookmark.Enabled = false;
			btnGoTo.Enabled = false;
			btnNextPassage.Enabled = false;
			btnPrevPass.Enabled = false;
			btnTranslation.Enabled = false;
			btnNotes.Enabled = false;
			btnEngLat.Enabled = false;
			tabControl1.SelectedIndex = 0;
			tabControl2.SelectedIndex = 0;
		 
			string label = "";
			// Slots 1 to 9 of Globals.copiedText get fresh pages; the first copied text lives on
			// the designer's tabCopied, so slot 0 is not filled here.
			for(int i = 1;i < 10;i++)
			{
				Globals.copiedText[i] = new TabPage();
			}
			// Comma-joined list of past queries, appended to by btnSearch_Click.
			Globals.searchHistory = "";

			tTip = new ToolTip();
			tTip.SetToolTip(btnPrevPass,"Previous Passage");
			tTip.SetToolTip(btnGoTo, "Jump to Passage");
			tTip.SetToolTip(btnNextPassage, "Next Passage");
			tTip.SetToolTip(btnBookmark, "Bookmark");
			tTip.SetToolTip(btnNotes, "Save Notes");
			tTip.SetToolTip(btnTranslation, "Next Translation");
			tTip.SetToolTip(txtSearch, "apple and pear        Both words must be present\napple or pear           Either word can be present\napple w/5 pear        Apple must occur within 5 words of pear\napple not w/5 pear  Apple must not occur withing 5 words of pear\napple and not pear  Only apple must be present");
			 
			// MyForm1 is set before the buttons are created.
			MyControlArray.MyForm1 = this;
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();
			MyControlArray.AddNewButton();

            // The Copied Text tab gets buttons 0 and 10; the loop below gives each extra page i
            // buttons i and i+10.
            panelCopied.Controls.Add(MyControlArray[0]);
			panelCopied.Controls.Add(MyControlArray[10]);	
    
			for (int i = 1; i < 10; i++)
			{
				Globals.copiedText[i].Controls.Add(MyControlArray[i]);
				Globals.copiedText[i].Controls.Add(MyControlArray[i+10]);
			}
			
           
			
			// The bookmarks list is rebuilt by concatenating the lines of bookmarks.txt with no
			// separator. Each line is written by btnBookmark_Click as an anchor ending in <br>, so
			// the markup alone breaks the lines.
			IHTMLDocument2	oDocument2 = (IHTMLDocument2)mwbBookmarks.Document;
			string newHTML = "<HTML>\n<BODY>";
			if(System.IO.File.Exists(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt"))
			{
				bool txtFileLocked = false;
				// Any exception while reading shows a message and retries; the loop ends only
				// after a full read succeeds, so the user is prompted until the file can be read.
				while(txtFileLocked == false)
				{
					try
					{
						label = "";
						System.IO.TextReader reader = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
						while((label = reader.ReadLine()) != null)
						{
							newHTML += label;
						}
						reader.Close();
						txtFileLocked = true;
					}
					catch(System.Exception )
					{
						System.Windows.Forms.MessageBox.Show(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt is in use.  Please close the file and then click OK");
					}
				}//end while
			}//end if
			else
			{
                // Creates an empty bookmarks file on first run and closes it at once so later
                // readers and writers can open it. File.Create throws if the Data\Bookmarks folder
                // does not exist.
                System.IO.FileStream f = System.IO.File.Create(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
				f.Close();
			}
			newHTML += "</BODY>\n</HTML>";
			// Pumps pending window messages before the bookmarks body is written, giving the
			// about:blank load started above a chance to complete.
			Application.DoEvents();
			oDocument2.body.innerHTML = newHTML;
			oDocument2.parentWindow.scrollTo(0,0);
			
			copiedForm = new CopiedTextOptions();
			// Default path shown in the Copied Text Options form for the first copied text.
			copiedForm.textBox11.Text =  Application.StartupPath + "\\Data\\Copied\\Copied Text1.rtf";
			prefForm = new Preferences();
			
			rtbCopied2 = new RichTextBoxEx();
			rtbCopied3 = new RichTextBoxEx();
			rtbCopied4 = new RichTextBoxEx();
			rtbCopied5 = new RichTextBoxEx();
			rtbCopied6 = new RichTextBoxEx();
			rtbCopied7 = new RichTextBoxEx();

			rtbCopied8 = new RichTextBoxEx();
			rtbCopied9 = new RichTextBoxEx();
			rtbCopied10 = new RichTextBoxEx();
			
			// Each extra copied-text box rtbCopied(n+1) goes on Globals.copiedText[n] with the
			// same location and size as rtbCopied1.
			Globals.copiedText[1].Controls.Add(rtbCopied2);
			rtbCopied2.Location = rtbCopied1.Location;
			rtbCopied2.Size = rtbCopied1.Size;
			
			Globals.copiedText[2].Controls.Add(rtbCopied3);
			rtbCopied3.Location = rtbCopied1.Location;
			rtbCopied3.Size = rtbCopied1.Size;
			
			Globals.copiedText[3].Controls.Add(rtbCopied4);
			rtbCopied4.Location = rtbCopied1.Location;
			rtbCopied4.Size = rtbCopied1.Size;

            Globals.copiedText[4].Controls.Add(rtbCopied5);
			rtbCopied5.Location = rtbCopied1.Location;
			rtbCopied5.Size = rtbCopied1.Size;
			
			Globals.copiedText[5].Controls.Add(rtbCopied6);
			rtbCopied6.Location = rtbCopied1.Location;
			rtbCopied6.Size = rtbCopied1.Size;
			
			Globals.copiedText[6].Controls.Add(rtbCopied7);
			rtbCopied7.Location = rtbCopied1.Location;
			rtbCopied7.Size = rtbCopied1.Size;

            Globals.copiedText[7].Controls.Add(rtbCopied8);
			rtbCopied8.Location = rtbCopied1.Location;
			rtbCopied8.Size = rtbCopied1.Size;
			
			Globals.copiedText[8].Controls.Add(rtbCopied9);
			rtbCopied9.Location = rtbCopied1.Location;
			rtbCopied9.Size = rtbCopied1.Size;
			
			Globals.copiedText[9].Controls.Add(rtbCopied10);
			rtbCopied10.Location = rtbCopied1.Location;
			rtbCopied10.Size = rtbCopied1.Size;

			lblDoc.Text = "";
			lblNumber.Text = "";

            // Opens and closes the notes database once at startup. If the file is missing or
            // cannot be opened, the exception leaves Form1_Load.
            OleDbConnection linkDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
			linkDB.Open();
			linkDB.Close();	

			TAform = new TextAppearance();

			NCLform = new NCLFields();

			textSelectionSortForm = new TextSelectionSort();
			searchResultsSortForm = new SearchResultsSort();

		    // Must follow creation of the copied-text pages and boxes, because it adds those pages
		    // to tabControl2. Must precede FillCopied, because it fills Globals.copTextPathStr.
		    RestoreFormSettings(); 
			
			// rtbCopied(n) is loaded from Globals.copTextPathStr[n-1]; a path with no file leaves
			// that box empty.
			this.FillCopied(rtbCopied1, Globals.copTextPathStr[0]);
			this.FillCopied(rtbCopied2, Globals.copTextPathStr[1]); 
		    this.FillCopied(rtbCopied3, Globals.copTextPathStr[2]); 
		    this.FillCopied(rtbCopied4, Globals.copTextPathStr[3]); 
            this.FillCopied(rtbCopied5, Globals.copTextPathStr[4]);
			this.FillCopied(rtbCopied6, Globals.copTextPathStr[5]); 
			this.FillCopied(rtbCopied7, Globals.copTextPathStr[6]); 
            this.FillCopied(rtbCopied8, Globals.copTextPathStr[7]);
			this.FillCopied(rtbCopied9, Globals.copTextPathStr[8]); 
			this.FillCopied(rtbCopied10, Globals.copTextPathStr[9]); 
                 
			// The selection panel receives the NCL, Biblical Reference and Frequently Used
			// controls by ref, so it can enable them to suit the chosen collection.
			moSelectionPanel = new SelectionPanel(this, ref btnNCL, ref btnSearles, ref mnuItmFreqUsed);
			txtSearch.Focus();
		}

		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// txtSearch is multiline; Enter runs the search, and setting Handled keeps the newline
			// out of the box.
			if(e.KeyChar == (char)Keys.Enter)
			{
				btnSearch_Click(sender, e);
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// The query passes three checks in turn: balanced quotes, no empty quoted segment, at
		/// least one letter or digit. It is then limited to the selected files with an xfilter
		/// clause and run. A failed check shows a message and runs no search.
		/// </summary>
		public void btnSearch_Click(object sender, System.EventArgs e)
		{
			bool phonic, stemming, synonym;
			phonic = cbxPhonic.Checked;
			stemming = cbxStemming.Checked;
			synonym = cbxSynonym.Checked;

			// Each collection sets two forms of the same index location: Globals.index as a file
			// path, and Globals.IndexName as a URL fragment with backslashes written as %5c. With
			// startup folder C:\App, the Writings case gives
			// "&Index=C:%5cApp%5cData%5cIndexes%5cWritings". Other methods compare IndexName
			// against this exact text. A collection not listed keeps the previous values.
			switch(moSelectionPanel.GlobalCollection)
			{
				case SelectionPanel.TextCollection.WritingsEnglish:
					Globals.index = Application.StartupPath + "\\Data\\Indexes\\Writings\\";
                    Globals.IndexName="&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cWritings";
					break;
				case SelectionPanel.TextCollection.WritingsLatin:
					Globals.index = Application.StartupPath + "\\Data\\Indexes\\Latin\\";
                    Globals.IndexName="&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cLatin";
					break;
				case SelectionPanel.TextCollection.NCL:
					Globals.index = Application.StartupPath + "\\Data\\Indexes\\NCL\\";
                    Globals.IndexName="&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cNCL";
					break;
				case SelectionPanel.TextCollection.Books_Monographs:
					Globals.index = Application.StartupPath + "\\Data\\Indexes\\Coll-Books\\";
                    Globals.IndexName="&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cColl-Books";
					break;
				case SelectionPanel.TextCollection.JOE:
					Globals.index = Application.StartupPath + "\\Data\\Indexes\\Coll-Education\\";
                    Globals.IndexName="&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cColl-Education";
                    break;
				case SelectionPanel.TextCollection.TAJ:
					Globals.index = Application.StartupPath + "\\Data\\Indexes\\Coll-Theta\\";
                    Globals.IndexName="&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cColl-Theta";
					break;
				case SelectionPanel.TextCollection.NcTrans:
					Globals.index = Application.StartupPath + "\\Data\\Indexes\\Scripture\\";
                    Globals.IndexName="&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cScripture";
					break;
				case SelectionPanel.TextCollection.Pre_T:
					Globals.index = Application.StartupPath + "\\Data\\Indexes\\Pre_Theo\\";
                    Globals.IndexName="&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cPre_Theo";
					break;
			}
 
			// Fuzziness stays 0 unless Fuzzy searching is checked. The combo box can be typed
			// into, and Int32.Parse throws on text that is not a whole number.
			int fuzzyNum = 0;

			if(cbxFuzzy.Checked)
				fuzzyNum =  Int32.Parse(cmbFuzziness.Text);

			string sRequest = txtSearch.Text;

			// Splitting on the quote character gives one more part than there are quotes, so an
			// even part count means an odd quote count. For example 'a "b c' splits into 2 parts
			// and is rejected.
			if((sRequest.Split('"').Length % 2) == 0)//odd number of quote marks++++++++++++++++++++++++++++
			{
				sRequest += "\"";
				
				// The message box is owned by the NCL fields form when that form can take focus,
				// so it appears over it.
				if(this.NCLform != null && this.NCLform.CanFocus)
					MessageBox.Show(this.NCLform,"Unclosed quotes are not allowed. Please change your query.");
				else
					MessageBox.Show("Unclosed quotes are not allowed. Please change your query.");
			}
			else
			{
				// Every inner segment is checked, not just the first pair. 'a ""' splits into "a
				// ", "", "" and fails at index 1; '"x""y"' splits into "", "x", "", "y", "" and
				// fails at index 2.
				string [] sArray = sRequest.Split('"');
			
				for(int i = 1;i < sArray.Length-1;i++)
				{
					if(sArray[i].Length == 0)
					{
						if(this.NCLform != null && this.NCLform.CanFocus)
							MessageBox.Show(this.NCLform,"Empty quotes are not allowed. Please change your query.");
						else
							MessageBox.Show("Empty quotes are not allowed. Please change your query.");
						return;
					}
				}

				// One letter or digit anywhere is enough, so "*?" is rejected but "a*" passes.
				char [] cArray = sRequest.ToCharArray();
				bool bSafeSearchQuery = false;
				for(int i=0;i<cArray.Length;i++)
				{
					if(System.Char.IsLetterOrDigit(cArray[i]))
					{
						bSafeSearchQuery = true;
					}
				}

				if(!bSafeSearchQuery)//no alphs++++++++++++++++++++++++++++
				{
					if(this.NCLform != null && this.NCLform.CanFocus)
						MessageBox.Show(this.NCLform,"Your search must contain alphanumeric characters.");
					else
						MessageBox.Show("Your search must contain alphanumeric characters.");
				}
				else//passed search validation tests++++++++++++++++++++++++++++
				{
                    // Saved before the filter is appended so later highlighting uses only the
                    // user's terms.
                    this.origRequest = sRequest;
					// Limits hits to the selected files. With files A and B outside NCL, the
					// request becomes 'query and xfilter( name "A.*" name "B.*")'. NCL file names
					// get an "_HTML" suffix before the wildcard.
					sRequest += " and xfilter(";
		
					//add file name limiting
					if(this.moSelectionPanel.GlobalCollection == SelectionPanel.TextCollection.NCL)
					{
						foreach(string theFilename in moSelectionPanel.getSelectedFilenames())
							sRequest += " name \"" + theFilename + "_HTML.*\"";
					}
					else
					{
						foreach(string theFilename in moSelectionPanel.getSelectedFilenames())
							sRequest += " name \"" + theFilename + ".*\"";
					}

					sRequest += ")";

					doc = -1;

					// "Searching..." works as a sentinel. DoEvents paints it, and if the label
					// still shows it after Search returns, it is replaced with an error message.
					this.lblHitCount.Text = "Searching...";
					Application.DoEvents();
					searchJob.Search(Globals.index,sRequest,100000,fuzzyNum,phonic,stemming,synonym,false,false,
						false,searchJob,100000,0);
					tabControl1.SelectedIndex = 0;
		
					// Selecting the first hit raises listView1_SelectedIndexChanged, which
					// displays that document at once.
					if(listView1.Items != null && listView1.Items.Count > 0)
					{
						listView1.Items[0].Selected = true;
					}

					// History records the raw box text, not the filtered request, and
					// searchHistNum counts the entries.
					if(txtSearch.Text.Length > 0)
					{
						if(Globals.searchHistory == "")
							Globals.searchHistory = txtSearch.Text;
						else
							Globals.searchHistory += "," + txtSearch.Text;
						Globals.searchHistNum ++;
					}

					if(this.lblHitCount.Text.Equals("Searching..."))
					{
						this.lblHitCount.Text = "Error during search.";
					}

				}
			}
		}
		
		
		/// <summary>
		/// Runs a search made only of the xfilter name clause, using the NCL "_HTML" file-name form
		/// for every selected file. origRequest is cleared so later highlighting has no terms. The
		/// index, file limit, fuzziness, phonic, stemming, synonym and halt settings are passed
		/// through unchanged.
		/// </summary>
		public void fieldSearch(string psIndexToSearch, int piFiles, int piFuzziness, bool pbPhonic, bool pbStemming, bool pbSynonyms, int piHaltNum)
		{
			string searchName = null;
			Globals.globalSearchJob = searchJob;

			searchName = "xfilter(";
		
			//add file name limiting
			foreach(string theFilename in moSelectionPanel.getSelectedFilenames())
				searchName += " name \"" + theFilename + "_HTML.*\"";

			searchName += ")";

			this.origRequest = "";
			searchJob.Search(psIndexToSearch,searchName,piFiles,piFuzziness,pbPhonic,pbStemming,pbSynonyms,false,false,
				false,searchJob,piHaltNum,0);
			tabControl1.SelectedIndex = 0;
		
			if(listView1.Items != null && listView1.Items.Count > 0)
			{
				listView1.Items[0].Selected = true;
			}
		}
		
		/// <summary>
		/// Handles clicks in the bookmarks browser. Cancel is set so the browser does not navigate,
		/// and the document is fetched through searchJob and written into mwbDisplay instead.
		/// transHigh is cleared, so a bookmarked document opens without search-term highlighting.
		/// </summary>
		public void OnBeforeNavigate2(string url,int flags,string targetFrame,ref object postData,string headers, ref bool Cancel)
		{	
			Globals.transHigh = false;
			Cancel = true;
			IHTMLDocument2 oDocument2;
			oDocument2 = (IHTMLDocument2)mwbDisplay.Document; 
			// Drops the first 11 characters of the URL and keeps the rest as the command.
			// Everything from "&Index" onward becomes IndexName, and the value after its first
			// '=', with %5c turned back into backslashes, becomes Globals.index. From
			// "...DocId=42&Index=C:%5cApp%5cData%5cIndexes%5cLatin" this gives index
			// "C:\App\Data\Indexes\Latin". Only %5c is decoded.
			string tmp = url.Remove(0,11);
			Globals.IndexName = tmp.Substring(tmp.IndexOf("&Index"),tmp.Length - tmp.IndexOf("&Index"));
			Globals.index = Globals.IndexName.Substring(Globals.IndexName.IndexOf("=") + 1);
			Globals.index = Globals.index.Replace("%5c","\\");

			string pageContents = searchJob.NavResults(tmp);
			oDocument2.body.innerHTML = pageContents;
			oDocument2.parentWindow.scrollTo(0,0);
			// Index 2 is the Text tab holding mwbDisplay.
			tabControl2.SelectedIndex = 2;
			menuItem15.Enabled = true;			
			// DocNavigation runs first because it loads the book's first and last Doc_IDs. notes
			// and Bookmarked then use Globals.docId and Globals.Title as they stand after
			// NavResults.
			this.DocNavigation();
			notes();
			this.Bookmarked();
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndexChanged also fires when the selection is cleared, with no selected
			// index; only a real selection displays a result. Setting transHigh makes later
			// passage steps keep the search terms highlighted.
			if(listView1.SelectedIndices.Count > 0)
			{
				Globals.transHigh = true;
				DisplayResults(listView1.SelectedIndices[0]);
				this.btnNextMarker.Enabled = true;
			}
		}

		private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == (char)Keys.Enter)
			{
				btnGoTo_Click(sender,e);
			}
		}

		/// <summary>
		/// Looks up a passage number inside the current book and shows that passage. The book's
		/// Doc_ID span comes from Globals.miFirstDocId and miLastDocId, so DocNavigation must have
		/// run for a displayed document first.
		/// </summary>
		private void btnGoTo_Click(object sender, System.EventArgs e)
		{
			bool found = false;
			bool isNumber = true;
			string query = "";
			Globals.prevEngABTitle = null; /*for cotigenous passages*/

			// Every character must be a Unicode number; an empty box is rejected by the length
			// test below.
			string myNum = txtNum.Text;
			foreach (char myNumChar in myNum)
			{
				if (!System.Char.IsNumber(myNumChar))
				{
					isNumber = false;
				}
			}
			if (isNumber && txtNum.Text.Length > 0)
			{
				// The notes table is chosen by exact IndexName match, and the Doc_ID range keeps
				// the same passage number in another book from matching. For passage 120 in a book
				// spanning 5000 to 5400, only a row with Passage_Key 120 and Doc_ID in that range
				// is found. No branch matches Scripture; DocNavigation disables the Go To controls
				// for that index and for NCL.
				if (Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\", "%5c") + "%5cData%5cIndexes%5cWritings")
				{
					query = "SELECT * FROM Notes WHERE Passage_Key = " + txtNum.Text + " AND Doc_ID >= " + Globals.miFirstDocId + " AND Doc_ID <= " + Globals.miLastDocId;
				}
				else if (Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\", "%5c") + "%5cData%5cIndexes%5cLatin")
				{
					query = "SELECT * FROM LatNotes WHERE Passage_Key = " + txtNum.Text + " AND Doc_ID >= " + Globals.miFirstDocId + " AND Doc_ID <= " + Globals.miLastDocId;
				}
				else if (Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\", "%5c") + "%5cData%5cIndexes%5cNCL")
				{
					MessageBox.Show("Goto does not work for NCL documents");
					return;
				}
				else if (Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\", "%5c") + "%5cData%5cIndexes%5cPre_Theo")
				{
					query = "SELECT * FROM PreTheoNotes WHERE Passage_Key = " + txtNum.Text + " AND Doc_ID >= " + Globals.miFirstDocId + " AND Doc_ID <= " + Globals.miLastDocId;
				}
				else if (Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\", "%5c") + "%5cData%5cIndexes%5cColl-Theta")
				{
					query = "SELECT * FROM CollThetaNotes WHERE Passage_Key = " + txtNum.Text + " AND Doc_ID >= " + Globals.miFirstDocId + " AND Doc_ID <= " + Globals.miLastDocId;
				}
				else if (Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\", "%5c") + "%5cData%5cIndexes%5cColl-Education")
				{
					query = "SELECT * FROM CollEducationNotes WHERE Passage_Key = " + txtNum.Text + " AND Doc_ID >= " + Globals.miFirstDocId + " AND Doc_ID <= " + Globals.miLastDocId;
				}
				else if (Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\", "%5c") + "%5cData%5cIndexes%5cColl-Books")
				{
					query = "SELECT * FROM CollBooksNotes WHERE Passage_Key = " + txtNum.Text + " AND Doc_ID >= " + Globals.miFirstDocId + " AND Doc_ID <= " + Globals.miLastDocId;
				}
		
				try
				{
					OleDbConnection DBConn;
                    DBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
					DBConn.Open();
					OleDbCommand myDBCommand = new OleDbCommand(query, DBConn);
					OleDbDataReader myDBReader;

					myDBReader = myDBCommand.ExecuteReader();
					while (myDBReader.Read())
					{
						// Ordinal 1 of the notes row is read as the Doc_ID; if several rows match,
						// the last one read wins.
						Globals.docId = myDBReader.GetInt32(1);
						found = true;
					}
					myDBReader.Close();
					DBConn.Close();
				}
				catch (Exception ee)
				{
					MessageBox.Show(ee.StackTrace);
				}
			
				if(found == true)
				{
					// highlightSearch renders the new Globals.docId, with term highlighting if
					// transHigh is set.
					highlightSearch();
				}
				else
					MessageBox.Show("Number not found", "NewSearch 4", MessageBoxButtons.OK);
			}
			else
			{
				MessageBox.Show("Invalid Number.","NewSearch 4", MessageBoxButtons.OK);
			}
			// The box is cleared whatever the outcome.
			txtNum.ResetText();
		}

		/// <summary>
		/// Removes from bookmarks.txt every line whose link text is the current Globals.Title,
		/// whatever its DocId, then reloads the file into the bookmarks browser.
		/// </summary>
		private void btnDelBookmark_Click(object sender, System.EventArgs e)
		{
			IHTMLDocument2	oDocument2 = (IHTMLDocument2)mwbBookmarks.Document;
			string label ="";
			string final = "";
			string newHTML = "<HTML>\n<BODY>";
			string line = "";
			bool txtFileLocked = false;
			while(txtFileLocked == false)
			{
				try
				{
					System.IO.TextReader reader = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
					while((label = reader.ReadLine()) != null)
					{
						// Non-empty lines get their newline back for rewriting. Empty lines stay
						// empty and so vanish from the rewritten file.
						if (label != "")label += "\n";
						if (label.IndexOf(">" + Globals.Title + "</a>") < 0)final += label;
					}
					reader.Close();
					System.IO.TextWriter writer = new System.IO.StreamWriter(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
					writer.Write(final);
					writer.Close();
					System.IO.TextReader reader2 = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
					while((line = reader2.ReadLine()) != null)
					{
						newHTML += line;
					}
					newHTML += "</BODY>\n</HTML>";
					reader2.Close();
					txtFileLocked = true;

				}
				catch(System.Exception )
				{
					System.Windows.Forms.MessageBox.Show(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt is in use.  Please close the file and then click OK");
				}
			}
			oDocument2.body.innerHTML = newHTML;
			oDocument2.parentWindow.scrollTo(0,0);
			btnBookmark.Enabled = true;
		}

		
		/// <summary>
		/// Toggles on the button's caption. "Bookmark Document" appends one anchor line and shows
		/// the file again; otherwise every line with the current title is removed as in
		/// btnDelBookmark_Click.
		/// </summary>
		private void btnBookmark_Click(object sender, System.EventArgs e)
		{
			bool txtFileLocked = false;
			while(txtFileLocked == false)
			{
				try
				{
		
					if(btnBookmark.Text == "Bookmark Document")
					{
                        System.IO.TextWriter writer = new System.IO.StreamWriter(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt", true);
						// Line format, for example for DocId 42: '<a
						// href=?cmd=getdoc&maxsize=200000&DocId=42&Index=...>Title</a><br>', with
						// spaces in IndexName written as %20. Bookmarked looks for this exact
						// text, so both places must build it the same way.
						writer.WriteLine("<a href=?cmd=getdoc&maxsize=200000&DocId=" + Globals.docId + Globals.IndexName.Replace(" ", "%20") + ">" + Globals.Title + "</a><br>");
						writer.Close();

						IHTMLDocument2	oDocument2 = (IHTMLDocument2)mwbBookmarks.Document;
						string newHTML = "<HTML>\n<BODY>";
						string line ="";
						System.IO.TextReader reader = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
						while((line = reader.ReadLine()) != null)
						{
							newHTML += line;
						}
						newHTML += "</BODY>\n</HTML>";
						reader.Close();
						oDocument2.body.innerHTML = newHTML;
						oDocument2.parentWindow.scrollTo(0,0);
						btnBookmark.Text = "Remove Bookmark";
					}
					else
					{
						IHTMLDocument2	oDocument2 = (IHTMLDocument2)mwbBookmarks.Document;
						string label ="";
						string final = "";

						System.IO.TextReader reader = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
						while((label = reader.ReadLine()) != null)
						{
							if (label != "")label += "\n";
							if (label.IndexOf(">" + Globals.Title + "</a>") < 0)final += label;
						}
						reader.Close();
						System.IO.TextWriter writer = new System.IO.StreamWriter(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
						writer.Write(final);
						writer.Close();
						string newHTML = "<HTML>\n<BODY>";
						string line ="";
						System.IO.TextReader reader2 = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
						while((line = reader2.ReadLine()) != null)
						{
							newHTML += line;
						}
						newHTML += "</BODY>\n</HTML>";
						reader2.Close();
						oDocument2.body.innerHTML = newHTML;
						oDocument2.parentWindow.scrollTo(0,0);
						btnBookmark.Text = "Bookmark Document";
					}
					txtFileLocked = true;

				}
				catch(System.Exception )
				{
					System.Windows.Forms.MessageBox.Show(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt is in use.  Please close the file and then click OK");
				}
			}
		}

		private void btnNextPassage_Click(object sender, System.EventArgs e)
		{
			// Assumes the passages of a book have consecutive Doc_IDs. DocNavigation disables the
			// button when docId reaches the book's last Doc_ID.
			Globals.docId++;
			highlightSearch();
		}

		private void btnPrevPass_Click(object sender, System.EventArgs e)
		{
			// Steps to the previous Doc_ID; DocNavigation disables the button at the book's first
			// Doc_ID.
			Globals.docId--;
			highlightSearch();
		}

		private void btnPrevRes_Click(object sender, System.EventArgs e)
		{
			// Moves one position back in the result list; the Next handler below moves one
			// forward.
			doc--;
			DisplayResults(doc);
		}

		private void btnNextRes_Click(object sender, System.EventArgs e)
		{
			doc++;
			DisplayResults(doc);
		}

		/// <summary>
		/// Writes notes for the current document into the table matching the collection. IndexName
		/// is tested by substring in the order shown, and the first match wins.
		/// </summary>
		public void SaveNotes(string strNotes)
		{
			string theQry = "";

			// Double quotes in the notes are turned into single quotes before saving.
			strNotes = strNotes.Replace("\"", "'");
			OleDbConnection DBConn;
            DBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
			DBConn.Open();

			if (Globals.IndexName.IndexOf("Writings") > -1)
				theQry = "UPDATE Notes SET Notes=? WHERE Doc_ID=" + Globals.docId;
			else if (Globals.IndexName.IndexOf("Latin") > -1)
				theQry = "UPDATE LatNotes SET Notes=? WHERE Doc_ID=" + Globals.docId;
			else if (Globals.IndexName.IndexOf("NCL") > -1)
				theQry = "UPDATE NCLNotes SET Notes=? WHERE Doc_ID=" + Globals.docId;
			else if (Globals.IndexName.IndexOf("Pre_Theo") > -1)
				theQry = "UPDATE PreTheoNotes SET Notes=? WHERE Doc_ID=" + Globals.docId;
			else if (Globals.IndexName.IndexOf("Coll-Books") > -1)
				theQry = "UPDATE CollBooksNotes SET Notes=? WHERE Doc_ID=" + Globals.docId;
			else if (Globals.IndexName.IndexOf("Coll-Education") > -1)
				theQry = "UPDATE CollEducationNotes SET Notes=? WHERE Doc_ID=" + Globals.docId;
			else if (Globals.IndexName.IndexOf("Coll-Theta") > -1)
				theQry = "UPDATE CollThetaNotes SET Notes=? WHERE Doc_ID=" + Globals.docId;
			else if (Globals.IndexName.IndexOf("Scripture") > -1)
				theQry = "UPDATE ScripNotes SET Notes=? WHERE Doc_ID=?";

			// OLE DB parameters are positional, so Notes must be added before Doc_ID to match the
			// order of the '?' marks. Only the Scripture query takes Doc_ID as a parameter; the
			// others embed it in the text.
			OleDbCommand myDBCommand = new OleDbCommand(theQry, DBConn);
			myDBCommand.Parameters.Add("@Notes", OleDbType.LongVarWChar).Value = strNotes;
			if (Globals.IndexName.IndexOf("Scripture") > -1)
				myDBCommand.Parameters.AddWithValue("@Doc_ID", Globals.docId);
			myDBCommand.ExecuteNonQuery();
			DBConn.Close();
		}
		
		/// <summary>
		/// Loads the current document's notes into the Notes form. Column 2 holds the text and a
		/// DBNull gives an empty box. If no row matches, the box keeps the previous document's
		/// notes. Errors are reported as two message boxes.
		/// </summary>
		private void notes()
		{
			try
			{
				string query = "";
				OleDbConnection DBConn;
                DBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
				DBConn.Open();

				if (Globals.IndexName.IndexOf("Writings") > -1)
					query = "SELECT * FROM Notes WHERE Doc_ID=" + Globals.docId;
				else if (Globals.IndexName.IndexOf("Latin") > -1)
					query = "SELECT * FROM LatNotes WHERE Doc_ID=" + Globals.docId;
				else if (Globals.IndexName.IndexOf("NCL") > -1)
					query = "SELECT * FROM NCLNotes WHERE Doc_ID=" + Globals.docId;
				else if (Globals.IndexName.IndexOf("Pre_Theo") > -1)
					query = "SELECT * FROM PreTheoNotes WHERE Doc_ID=" + Globals.docId;
				else if (Globals.IndexName.IndexOf("Coll-Books") > -1)
					query = "SELECT * FROM CollBooksNotes WHERE Doc_ID=" + Globals.docId;
				else if (Globals.IndexName.IndexOf("Coll-Education") > -1)
					query = "SELECT * FROM CollEducationNotes WHERE Doc_ID=" + Globals.docId;
				else if (Globals.IndexName.IndexOf("Coll-Theta") > -1)
					query = "SELECT * FROM CollThetaNotes WHERE Doc_ID=" + Globals.docId;
				else if (Globals.IndexName.IndexOf("Scripture") > -1)
					query = "SELECT * FROM ScripNotes WHERE Doc_ID=" + Globals.docId;

				OleDbCommand myDBCommand = new OleDbCommand(query, DBConn);
				OleDbDataReader myDBReader = myDBCommand.ExecuteReader();
				while (myDBReader.Read())
				{
					if (myDBReader.IsDBNull(2) == false)
					{
						notesForm.rtbNotes.Text = myDBReader.GetString(2);
					}
					else
						notesForm.rtbNotes.Text = "";
				}
				myDBReader.Close();
				DBConn.Close();
			}
			catch (Exception strErr)
			{
				MessageBox.Show(strErr.Message);
				MessageBox.Show(strErr.StackTrace);
			}	
		}
	
		/// <summary>
		/// Sets the navigation controls for the displayed document. Go To is allowed except for NCL
		/// and Scripture. The book's Doc_ID span is loaded from the Span table, Previous and Next
		/// are enabled by docId's place in that span, their captions suit the collection, and
		/// LanguageButton runs last.
		/// </summary>
		private void DocNavigation()
		{
      		string appPath = Application.StartupPath.Replace(@"\","%5c");
			btnNextMarker.Enabled = true;
			if(Globals.IndexName == "&Index=" + appPath +"%5cData%5cIndexes%5cNCL" ||
				Globals.IndexName == "&Index=" + appPath + "%5cData%5cIndexes%5cScripture")
			{
				btnGoTo.Enabled = false;
				txtNum.Enabled = false;
			}
			else
			{
				btnGoTo.Enabled = true;
				txtNum.Enabled = true;
			}
			btnNotes.Enabled = true;
			string BookTitle = "";
			// res2 is preferred when present; otherwise the primary result set supplies the
			// document location.
			if(Globals.globalSearchJob.res2 != null)
				BookTitle = Globals.globalSearchJob.res2.get_DocDetailItem("_location");
			else
				BookTitle = Globals.globalSearchJob.res.get_DocDetailItem("_location");
			// The book name is the file name without folder or ".htm..." extension;
			// "C:\App\Texts\AC.html" gives "AC". A name that starts with ".htm" keeps its
			// extension because the test needs a position above 0.
			string BookTitle2 = BookTitle.Substring(BookTitle.LastIndexOf(@"\") + 1);
			if(BookTitle2.IndexOf(".htm") > 0)
			{
				BookTitle2 = BookTitle2.Substring(0, BookTitle2.IndexOf(".htm"));
			}
			//match book name to book table and get values for first and last docids in the book
            OleDbConnection DBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
			DBConn.Open();
			string query = "SELECT * FROM Span WHERE Book=?";
			OleDbCommand myDBCommand = new OleDbCommand(query, DBConn);
			myDBCommand.Parameters.AddWithValue("@Book", BookTitle2);
			OleDbDataReader myDBReader = myDBCommand.ExecuteReader();
			// Columns 5 and 6 of Span are the first and last Doc_IDs of the book. If no row
			// matches, the previous book's values stay in Globals.
			while (myDBReader.Read())
			{
				Globals.miFirstDocId = myDBReader.GetInt32(5);
				Globals.miLastDocId = myDBReader.GetInt32(6);
			}
			DBConn.Close();
			// With a span of 100 to 180, docId 100 disables Previous and enables Next, and docId
			// 180 does the reverse.
			if(Globals.miFirstDocId < Globals.docId)
			{
				btnPrevPass.Enabled = true;
			}
			else
				btnPrevPass.Enabled = false;
			if(Globals.miLastDocId > Globals.docId)
				btnNextPassage.Enabled = true;
			else
				btnNextPassage.Enabled = false;
			if(Globals.IndexName == "&Index=" + 
                Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cWritings")
			{
				btnNextPassage.Text = "Next Number";
				btnPrevPass.Text = "Previous Number";
			}
			else if(Globals.IndexName == "&Index=" + 
                Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cLatin")
			{
				btnNextPassage.Text = "Next Number";
				btnPrevPass.Text = "Previous Number";
			}
			else if(Globals.IndexName == "&Index=" + 
                Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cPre_Theo")
			{
				btnNextPassage.Text = "Next Number";
				btnPrevPass.Text = "Previous Number";
			}
			else if(Globals.IndexName == "&Index=" + 
                Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cNCL")
			{
				btnNextPassage.Text = "Next Item";
				btnPrevPass.Text = "Previous Item";
			}
			else
			{
				btnNextPassage.Text = "Next Page";
				btnPrevPass.Text = "Previous Page";
			}
			LanguageButton();
		}
		
		/// <summary>
		/// Enables the language and translation buttons from the notes row of the current document.
		/// For Writings, column 5 is the linked Latin Doc_ID and column 4 the next translation's
		/// Doc_ID; each is used only when above 0. For Latin, column 4 is the linked English Doc_ID
		/// and any matching row enables the button. The ids are kept in Globals for those buttons'
		/// handlers.
		/// </summary>
		private void LanguageButton()
		{
			bool hasLatinLinks = false;
			if(Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cWritings")
			{
				 OleDbConnection myDBConn;
                 myDBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
				myDBConn.Open();
				try
				{
					string myQuery;
					myQuery = "SELECT * FROM Notes WHERE Doc_ID = " + Globals.docId;
					OleDbCommand myDBCommand = new OleDbCommand(myQuery, myDBConn);
					OleDbDataReader myReader = myDBCommand.ExecuteReader();
					if (myReader.Read()) 
					{
						if (myReader.GetInt32(5) > 0)
						{
							Globals.miNextLanguageId = myReader.GetInt32(5);
							btnEngLat.Enabled = true;
						}
						else
							btnEngLat.Enabled = false;
						if (myReader.GetInt32(4) > 0)
						{
							btnTranslation.Enabled = true;
							Globals.miNextTranslationId = myReader.GetInt32(4);
						}
						else
							btnTranslation.Enabled = false;
					}
					// The caption tells the user which language the button switches to: Latin from
					// Writings, English from Latin.
					btnEngLat.Text = "See Latin";
					myReader.Close();
					 
					 myDBConn.Close();
				}
				catch (Exception tErr)
				{
					myDBConn.Close();
					MessageBox.Show(tErr.Message);
				}
			}
			else if(Globals.IndexName == "&Index=" + Application.StartupPath.Replace(@"\","%5c") + "%5cData%5cIndexes%5cLatin")
			{	
				btnTranslation.Enabled = false;
				OleDbConnection myDBConn;
                myDBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
				try
				{
					myDBConn.Open();

					string myQuery;
					myQuery = "SELECT * FROM LatNotes WHERE Doc_ID=" + Globals.docId;
					OleDbCommand myDBCommand = new OleDbCommand(myQuery, myDBConn);
					OleDbDataReader myReader = myDBCommand.ExecuteReader();
					if (myReader.Read()) 
					{
						Globals.miNextLanguageId = myReader.GetInt32(4);
						hasLatinLinks = true;
					}
					myReader.Close();
					btnEngLat.Enabled = hasLatinLinks;
					btnEngLat.Text = "See English";
					 
					 myDBConn.Close();
				}
				catch (Exception tErr)
				{
					myDBConn.Close();
					MessageBox.Show(tErr.Message);
				}
			}
			else
			{
				btnTranslation.Enabled = false;
				btnEngLat.Enabled = false;
			}
		}
		
		/// <summary>
		/// Shows Globals.docId without highlighting. The command has the same shape as a bookmark
		/// link, and the display is refreshed in the same order as in OnBeforeNavigate2.
		/// </summary>
		public void DirectPassage()
		{
			string pageContents = "";
			IHTMLDocument2 oDocument2;
			oDocument2 = (IHTMLDocument2)mwbDisplay.Document; 
			tabControl2.SelectedIndex = 2;
			pageContents = searchJob.NavResults("?cmd=getdoc&maxsize=200000&DocId=" + Globals.docId + Globals.IndexName);
			oDocument2.body.innerHTML = pageContents;
			oDocument2.parentWindow.scrollTo(0,0);
			menuItem15.Enabled = true;
			this.DocNavigation();
			this.notes();
			this.Bookmarked();
		}
		
		/// <summary>
		/// Compares each bookmarks.txt line with the exact line btnBookmark_Click would write for
		/// the current document. The button caption offers removal on a match and bookmarking
		/// otherwise, and the button is enabled either way.
		/// </summary>
		private void Bookmarked()
		{
			string textline = "";
			bool found = false;
			bool txtFileLocked = false;
			while(txtFileLocked == false)
			{
				try
				{
					System.IO.TextReader reader = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
					while((textline = reader.ReadLine()) != null)
					{
						if(textline.Equals("<a href=?cmd=getdoc&maxsize=200000&DocId=" + Globals.docId + Globals.IndexName.Replace(" ", "%20") + ">" + Globals.Title + "</a><br>"))
						{
							found = true;
						}
					}
					reader.Close();
					txtFileLocked = true;

				}
				catch(System.Exception )
				{
					System.Windows.Forms.MessageBox.Show(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt is in use.  Please close the file and then click OK");
				}
			}
			if(found == true)
			{
				btnBookmark.Text = "Remove Bookmark";
				btnBookmark.Enabled = true;
			}
			else
			{
				btnBookmark.Text = "Bookmark Document";
				btnBookmark.Enabled = true;
			}
		}
		
		
		/// <summary>
		/// Renders Globals.docId. When transHigh is set, the search job re-runs origRequest against
		/// the document with the current fuzzy, phonic, stemming and synonym options and returns
		/// highlighted HTML. An empty result, or transHigh being false, falls back to the plain
		/// DirectPassage render.
		/// </summary>
		private void highlightSearch()
		{

			bool phonic, stemming, synonym;
			phonic = cbxPhonic.Checked;
			stemming = cbxStemming.Checked;
			synonym = cbxSynonym.Checked;
			if(Globals.transHigh)
			{
				int fuzzyNum = 0;
				if(cbxFuzzy.Checked)
					fuzzyNum =  Int32.Parse(cmbFuzziness.Text);
				string html = searchJob.transHighlighting(origRequest, 100000,fuzzyNum,phonic,stemming,synonym,false,false,
					false,searchJob,100000);
				tabControl1.SelectedIndex = 0;
				if(html != "")
				{
					 IHTMLDocument2 oDocument2 = (IHTMLDocument2)mwbDisplay.Document;
					  
					 oDocument2.body.innerHTML = html;
					 oDocument2.parentWindow.scrollTo(0,0);
					 this.DocNavigation();
					 notes();
					 this.Bookmarked();
				}
				else
				{
					this.DirectPassage();
				}
			}
			else
			{
				this.DirectPassage();
			}
			menuItem15.Enabled = true;
		}

		/// <summary>
		/// Jumps to the first passage of the current book. The title is cut to the book name: at
		/// the first " n." in general, so "AC n. 1234" gives "AC", or a fixed length after "Life"
		/// when present. A title with neither makes Remove throw. Span column 5 gives the first
		/// Doc_ID.
		/// </summary>
		private void btnBegin_Click(object sender, System.EventArgs e)
		{			   
			/*for contiguous house of giants*/
			Globals.prevEngABTitle = null;
			Globals.transHigh = false;
			string tmp = Globals.Title;
			if(tmp.IndexOf("Life") > -1)
				tmp = tmp.Remove(tmp.IndexOf("Life") + 9,tmp.Length - tmp.IndexOf("Life") - 9);
			else
				tmp = tmp.Remove(tmp.IndexOf(" n."),tmp.Length - tmp.IndexOf(" n."));
            OleDbConnection DBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
			DBConn.Open();
			string query = "SELECT * FROM Span WHERE Book=?";
			OleDbCommand myDBCommand = new OleDbCommand(query, DBConn);
			myDBCommand.Parameters.AddWithValue("@Book", tmp);
			OleDbDataReader myDBReader = myDBCommand.ExecuteReader();
			while (myDBReader.Read())
			{
				Globals.docId = myDBReader.GetInt32(5);
			}
			DBConn.Close();
			DirectPassage();
		}
		
		/// <summary>
		/// Same lookup as btnBegin_Click, but Span column 6 gives the book's last Doc_ID.
		/// </summary>
		private void btnEnd_Click(object sender, System.EventArgs e)
		{
			Globals.transHigh = false;
			/*for contiguous house of giants*/
			Globals.prevEngABTitle = null;
			string tmp = Globals.Title;
			if(tmp.IndexOf("Life") > -1)
				tmp = tmp.Remove(tmp.IndexOf("Life") + 9,tmp.Length - tmp.IndexOf("Life") - 9);
			else
				tmp = tmp.Remove(tmp.IndexOf(" n."),tmp.Length - tmp.IndexOf(" n."));
            OleDbConnection DBConn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath + "\\Data\\DB\\Stairs.mdb");
			DBConn.Open();
			string query = "SELECT * FROM Span WHERE Book=?";
			OleDbCommand myDBCommand = new OleDbCommand(query, DBConn);
			myDBCommand.Parameters.AddWithValue("@Book", tmp);
			OleDbDataReader myDBReader = myDBCommand.ExecuteReader();
			while (myDBReader.Read())
			{
				Globals.docId = myDBReader.GetInt32(6);
			}
			DBConn.Close();
			DirectPassage();
		}

		private void menuItem5_Click_1(object sender, System.EventArgs e)
		{
			// A new history form is created each time the menu is used.
			SearchHistory myForm = new SearchHistory();
			myForm.MyForm1 = this;
            myForm.Visible = true;
			myForm.BringToFront();
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			tabControl1.SelectedIndex = 0;
			tabControl2.SelectedIndex = 0;
			txtSearch.Text = "";
		}

		private void menuItem6_Click_1(object sender, System.EventArgs e)
		{
			// Select All works on the Text tab (index 2) through the browser command, and on the
			// first copied-text tab (index 3) through rtbCopied1; other tabs are left alone.
			object Empty = null;
			if(tabControl2.SelectedIndex == 2)
			{
                
                mwbDisplay.ExecWB(SHDocVw.OLECMDID.OLECMDID_SELECTALL,SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER,ref Empty,ref Empty);
            }
			
			if(tabControl2.SelectedIndex == 3)
			{
				rtbCopied1.SelectAll();
			}						
		}

		/// <summary>
		/// Appends the browser's selection, or the whole document when nothing is selected, to the
		/// given copied-text box under a bold title line. The text goes through the clipboard, so
		/// the clipboard keeps the copied text afterwards.
		/// </summary>
		private void copyText(System.Windows.Forms.RichTextBox poRichTextbox)
		{ 
			object Empty = null;
			System.Windows.Forms.Clipboard.SetDataObject("");
			
			
			IHTMLDocument2 oDocument2;
			oDocument2 = (IHTMLDocument2)mwbDisplay.Document;
			IHTMLTxtRange range = oDocument2.selection.createRange() as IHTMLTxtRange;
			if (range.text != null)
			{
				System.Windows.Forms.Clipboard.SetText(range.text);				
			}
			else
			{
				
				// With no selection, all text is selected, copied and then deselected so the
				// display looks unchanged.
				mwbDisplay.ExecWB(SHDocVw.OLECMDID.OLECMDID_SELECTALL, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref Empty, ref Empty);
				oDocument2 = (IHTMLDocument2)mwbDisplay.Document;
				range = oDocument2.selection.createRange() as IHTMLTxtRange;
				System.Windows.Forms.Clipboard.SetText(range.text);
				mwbDisplay.ExecWB(SHDocVw.OLECMDID.OLECMDID_CLEARSELECTION, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref Empty, ref Empty);
			}
				
			string copyText = System.Windows.Forms.Clipboard.GetDataObject().GetData(System.Windows.Forms.DataFormats.Text).ToString();
			// Strips leftover reference markup. In "sRef AC 12@3'> text" the pattern takes "sRef",
			// the word and space run, the optional @ groups, the quote, the '>' and one whitespace
			// character, leaving "text". The second pattern handles the same text without the '>'.
			copyText = System.Text.RegularExpressions.Regex.Replace(copyText, @"sRef[\d\w\s]+(@[\d\w\s]+)*(@[\d\w\s]+)*'>\s", "");
			copyText = System.Text.RegularExpressions.Regex.Replace(copyText, @"sRef[\d\w\s]+(@[\d\w\s]+)*(@[\d\w\s]+)*'\s", "");

			// Move the caret to the end of the text
			int nIndex = poRichTextbox.TextLength;
			// The caret goes to the end so the title and text are appended, and the bold font set
			// next applies to the title inserted there.
			poRichTextbox.SelectionStart = nIndex;
			// Set the current caret position to bold
			poRichTextbox.SelectionFont = new Font("MS Sans Serif", 8, FontStyle.Bold);

			// A box that already has text gets a blank line first. The full label text is used
			// when showFullTitle is on or the index path contains \NCL\; otherwise Globals.Title
			// is used.
			if(poRichTextbox.TextLength > 0)//we are appending to an existing file, so we need a break between texts
			{
				if(Globals.showFullTitle || Globals.index.IndexOf(@"\NCL\") > -1)
					poRichTextbox.SelectedText += "\n\n" + this.lblDoc.Text + " " + this.lblNumber.Text + "\n";
				else
					poRichTextbox.SelectedText += "\n\n" + Globals.Title + "\n";
			}
			else
			{
				if(Globals.showFullTitle || Globals.index.IndexOf(@"\NCL\") > -1)
					poRichTextbox.SelectedText += this.lblDoc.Text + " " + this.lblNumber.Text + "\n";
				else
					poRichTextbox.SelectedText += Globals.Title + "\n";
			}
			// Restore the font
			poRichTextbox.SelectionFont = new Font("MS Sans Serif", 8, FontStyle.Regular);
			
			/*if anything was copied in res, then remove it*/
			if (copyText.IndexOf(" Hits.\r\n \r\n", 0, copyText.Length) > -1)
				copyText = copyText.Substring(copyText.IndexOf(" Hits.\r\n \r\n", 0, copyText.Length) + 11, copyText.Length - copyText.IndexOf(" Hits.\r\n \r\n", 0, copyText.Length) - 11);
			//Append text in the current caret position
			poRichTextbox.SelectedText += copyText;
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied1);
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// On the Text tab the browser's own Copy command runs; elsewhere the focused copied-text
		/// box or the search box is copied, and nothing happens if none has focus.
		/// </summary>
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			if(tabControl2.SelectedIndex == 2)
			{
				object Empty = null;
                mwbDisplay.ExecWB(SHDocVw.OLECMDID.OLECMDID_COPY,SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER,ref Empty,ref Empty);
			}
			else
			{
				if(rtbCopied1.Focused)
				{
					rtbCopied1.Copy();
				}
				else if(rtbCopied2.Focused)
				{
					rtbCopied2.Copy();
				}
				else if(rtbCopied3.Focused)
				{
					rtbCopied3.Copy();
				}
				else if(rtbCopied4.Focused)
				{
					rtbCopied4.Copy();
				}
				else if(rtbCopied5.Focused)
				{
					rtbCopied5.Copy();
				}
				else if(rtbCopied6.Focused)
				{
					rtbCopied6.Copy();
				}
				else if(rtbCopied7.Focused)
				{
					rtbCopied7.Copy();
				}
                else if(rtbCopied8.Focused)
				{
					rtbCopied8.Copy();
				}
                else if(rtbCopied9.Focused)
				{
					rtbCopied9.Copy();
				}
                else if(rtbCopied10.Focused)
				{
					rtbCopied10.Copy();
				}
				else if(txtSearch.Focused)
				{
					txtSearch.Copy();
				}
			}
		}

		/// <summary>
		/// Chooses what to print from the tab index. Index 0 cannot be printed, 1 and 2 print
		/// through their browsers with the print dialog, and 3 to 12 print the first RichTextBoxEx
		/// found on the selected copied-text page.
		/// </summary>
		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			object Empty = null;
			switch(tabControl2.SelectedIndex)
			{
				case 0:
					MessageBox.Show("Cannot print Searchable Documents tab", "Error");
					break;
				case 1:
                    mwbHelp.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT,SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER,ref Empty,ref Empty);
					break;
				case 2:
                    mwbDisplay.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT,SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER,ref Empty,ref Empty);
					break;
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
					foreach (System.Windows.Forms.Control oControl in tabControl2.SelectedTab.Controls)
                    {
                        if (oControl is RichTextBoxEx)
                        {
                            myRichTextBoxEx = (RichTextBoxEx)oControl;
                            PrintRichTextContents();
                            break;
                        }
                    }
					break;
			}
		}
        /// <summary>
        /// A new PrintDocument is made for each print. The handlers are attached only after the
        /// dialog returns OK, and print errors are shown as a message.
        /// </summary>
        protected void PrintRichTextContents()
        {
            System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog();
            System.Drawing.Printing.PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
            dialog.Document = printDoc;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(printDoc_BeginPrint);
                printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(printDoc_PrintPage);
                printDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(printDoc_EndPrint);

                try
                {
                    printDoc.Print();
                }
                catch (System.Exception tErr)
                {
                    MessageBox.Show(tErr.Message);
                }

            }

        }
        private void printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_nFirstCharOnPage = 0;
        }

        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // FormatRange renders from m_nFirstCharOnPage and returns the index where the next
            // page must start. A 5000-character text that fits 1800 characters a page goes 0,
            // 1800, 3600, 5000, giving three pages.
            m_nFirstCharOnPage = myRichTextBoxEx.FormatRange(false, e,
              m_nFirstCharOnPage, myRichTextBoxEx.TextLength);
            if (m_nFirstCharOnPage < myRichTextBoxEx.TextLength)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }

        private void printDoc_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Called once after the last page so the text box can release its printing state.
            myRichTextBoxEx.FormatRangeDone();
        }

		/// <summary>
		/// Opens a TextWindow holding a copy of the current document HTML. It is added to
		/// moTextWindows, the tiling and View menu items are enabled, and a View Text Window entry
		/// that reopens it is added; titles may repeat.
		/// </summary>
		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			IHTMLDocument2	oDocument2 = (IHTMLDocument2)mwbDisplay.Document;
			if(oDocument2.body.innerHTML != null)
			{
				TextWindow tw = new TextWindow();
				tw.docText = oDocument2.body.innerHTML;
				tw.Visible = true;
				tw.MyForm1 = this;
				tw.Text = Globals.Title;
				this.moTextWindows.Add(tw);
				menuItem11.Enabled = true;
				menuItem3.Enabled = true;
				menuItem18.Enabled = true;
				MenuItem itemCurrWindow = new MenuItem();
				itemCurrWindow.Text = Globals.Title;
				itemCurrWindow.Click += new EventHandler(tw.Show_Window);
				menuItem18.MenuItems.Add(menuItem18.MenuItems.Count, itemCurrWindow);
			}
		}

		private void menuItem16_Click(object sender, System.EventArgs e)
		{
			prefForm.MyForm1 = this;
			prefForm.Visible = true;
			prefForm.BringToFront();
		}

		private void menuItem17_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied1);
		}

		private void menuItem19_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied2);
		}

		private void menuItem20_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied3);
		}

		private void menuItem21_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied4);
		}

		private void menuItem22_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied5);
		}

		private void menuItem23_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied6);
		}

		private void menuItem24_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied7);
		}

        private void menuItem25_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied8);
		}

        private void menuItem26_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied9);
		}

        private void menuItem27_Click(object sender, System.EventArgs e)
		{
			copyText(rtbCopied10);
		}

		
		/// <summary>
		/// Continues a search started with Find In Text, using the shared range Globals.tr, the
		/// search word, the find criteria and the saved start bookmark Globals.findReset.
		/// </summary>
		private void menuItem29_Click(object sender, System.EventArgs e)
		{
			if(Globals.findWord == null)
			{
				MessageBox.Show("You must use \"Find In Text...\" before using \"Find Next\".", "Error");
			}
			else
			{
				IHTMLDocument2 searchDocument = (IHTMLDocument2)mwbDisplay.Document;
				Globals.tr.findText(" ",searchDocument.body.innerHTML.Length,(int) _FINDOPTIONS.FINDTEXT_TO_RIGHT);//has to be min of 1 char or range wont collapse
				// If selecting or scrolling to a match throws, the range is pushed past it and the
				// search goes on. When no match is left, the range returns to the saved start and
				// the user is told.
				while (Globals.tr.findText(Globals.findWord,searchDocument.body.innerHTML.Length, Globals.findCriteria))
				{
					try
					{
						Globals.tr.select();
						Globals.tr.scrollIntoView(true);
						return;
					}
					catch(Exception)
					{
						//move to the new collapsed insertion point at the end of the select, and do find again to get next match
						Globals.tr.findText(" ",Globals.searchDocument.body.innerHTML.Length,(int) _FINDOPTIONS.FINDTEXT_TO_RIGHT);
					}
				} 
				Globals.tr.moveToBookmark(Globals.findReset);
				MessageBox.Show("No More Matches Found.", "NewSearch");
			}
		}

		private void menuItem31_Click(object sender, System.EventArgs e)
		{
			// Each call opens a new passage form linked back to this one.
			BiblePassage psgForm = new BiblePassage();
			psgForm.MyForm1 = this;
            psgForm.Visible = true;
		}

		private void menuItem32_Click(object sender, System.EventArgs e)
		{
			notesForm.Visible = true;
			notesForm.BringToFront();
		}

		private void menuItem33_Click(object sender, System.EventArgs e)
		{
			// The Text Appearance form is created on demand. This window is disabled while it is
			// shown, and nothing in this method re-enables it.
			if(this.TAform == null)
			{
				TAform = new TextAppearance();
			}
			TAform.Visible = true;
			TAform.MyForm1 = this;
			TAform.BringToFront();
			this.Enabled = false;
		}

		private void menuItem34_Click(object sender, System.EventArgs e)
		{
			copiedForm.MyForm1 = this;
			copiedForm.Visible =true;
			copiedForm.BringToFront();
		}

		private void menuItem35_Click(object sender, System.EventArgs e)
		{
			// Appends the chosen file's text to bookmarks.txt unchanged. The bookmarks list is
			// reloaded from the file even when the dialog is cancelled.
			OpenFileDialog odlg = new OpenFileDialog();
			if(odlg.ShowDialog() == DialogResult.OK && odlg.FileName.Length > 0)
			{
				//merge file with existing bookmark file
                System.IO.File.AppendAllText(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt", System.IO.File.ReadAllText(odlg.FileName));
			}

			IHTMLDocument2	oDocument2 = (IHTMLDocument2)mwbBookmarks.Document;
			string newHTML = "<HTML>\n<BODY>";
			string line ="";
			bool txtFileLocked = false;
			while(txtFileLocked == false)
			{
				try
				{
					System.IO.TextReader reader = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");
					while((line = reader.ReadLine()) != null)
					{
						newHTML += line;
					}
					newHTML += "</BODY>\n</HTML>";
					reader.Close();
					txtFileLocked = true;

				}
				catch(System.Exception )
				{
					System.Windows.Forms.MessageBox.Show(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt is in use.  Please close the file and then click OK");
				}
			}
			oDocument2.body.innerHTML = newHTML;
			oDocument2.parentWindow.scrollTo(0,0);
		}

		private void menuItem36_Click(object sender, System.EventArgs e)
		{
			// Exports the bookmarks browser's current body markup, as the browser serializes it,
			// not the raw lines of bookmarks.txt. A failed open or write shows a message and
			// retries until it succeeds.
			IHTMLDocument2	oDocument2 = (IHTMLDocument2)mwbBookmarks.Document;
			string label =oDocument2.body.innerHTML;
			SaveFileDialog fdlg = new SaveFileDialog();
			fdlg.Filter = "NewSearch bookmark file (*.bmk)|*.bmk";
			if(fdlg.ShowDialog() == DialogResult.OK && fdlg.FileName.Length > 0)
			{
				bool saveComplete = false;
				while(saveComplete == false)
				{
					try
					{
						System.IO.Stream stream = fdlg.OpenFile();
						System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(stream);
						streamWriter.Write(label);
						streamWriter.Close();
						stream.Close();
						saveComplete = true;
					}
					catch(Exception)
					{
						System.Windows.Forms.MessageBox.Show(fdlg.FileName + " is in use.  Please close then click OK");
					}
				}
			}
		}
		
		private void menuItemTextWindow_Click(object sender, System.EventArgs e)
		{
			// The three context menu handlers reuse the main menu handlers with null event
			// arguments.
			this.menuItem15_Click(this,null);
		}

		private void menuItemTextAppearance_Click(object sender, System.EventArgs e)
		{
			this.menuItem33_Click(this,null);
		}

		private void menuItemNotes_Click(object sender, System.EventArgs e)
		{
			this.menuItem32_Click(this,null);
		}
		
		private void cbxFuzzy_CheckedChanged(object sender, System.EventArgs e)
		{
			// The fuzziness box is only usable while fuzzy searching is checked.
			if(cbxFuzzy.Checked)
				cmbFuzziness.Enabled = true;
			else
				cmbFuzziness.Enabled = false;
		}
		
		private void btnSearles_Click(object sender, System.EventArgs e)
		{
			// Opens a new Biblical Reference form and disables this window while it is shown.
			BiblePassage myForm = new BiblePassage();
			myForm.MyForm1 = this;
            myForm.Visible = true;
			this.Enabled = false;
		}

		public void OnNewWindow(string url,int flags,string targetFrame,ref object postData,string headers, ref bool Cancel)
		{
			int docNum = Int32.Parse(url.Remove(0,11));
		}

		public void OnNewWindow2(string url,int flags,string targetFrame,ref object postData,string headers, ref bool Cancel)
		{
			int docNum = Int32.Parse(url.Remove(0,11));
		}

		/// <summary>
		/// With promptExit on, the main window is made topmost while the question is shown so the
		/// box comes up in front. The topmost setting is put back only when the user declines,
		/// which cancels the close. Settings are then saved whether or not the close was cancelled.
		/// </summary>
		private void searchDemo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(Globals.promptExit)
			{
				bool wasTopMost = this.TopMost;
				this.TopMost = true;
				if(MessageBox.Show("Are you sure you want to exit?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					this.TopMost = wasTopMost;
					e.Cancel = true;
				}
			}

			Properties.Settings settings = Properties.Settings.Default;
			settings.Maximized = this.WindowState == FormWindowState.Maximized;
			settings.Height = this.Height;
			settings.Top = this.Top;
			settings.Left = this.Left;
			settings.Width = this.Width;
			settings.UserNotes = Globals.UserNotes;
			settings.firstOccurance = Globals.firstOccurance;
			settings.promptExit = Globals.promptExit;
			settings.promptJumpNextMarker = Globals.promptJumpNextMarker;
			settings.strBackgroundImage = Globals.strBackgroundImage;
			settings.selectedBackgroundIndex = Globals.selectedBackgroundIndex;
			settings.transHigh = Globals.transHigh;
			settings.findCriteria = Globals.findCriteria;
			settings.fontType = Globals.fontType;
			settings.fontSize = Globals.fontSize;
			settings.fontColor = Globals.fontColor;
			settings.keyFontType = Globals.keyFontType;
			settings.keyFontSize = Globals.keyFontSize;
			settings.keyFontColor = Globals.keyFontColor;
			settings.highlightColor = Globals.highlightColor;
			settings.cpt1label = Globals.copTextLabelStr[0];
			settings.cpt1path = Globals.copTextPathStr[0];
			settings.cpt2label = Globals.copTextLabelStr[1];
			settings.cpt2path = Globals.copTextPathStr[1];
			// The show flags are offset by one: cpt2show to cpt10show map to showCopText[0] to
			// [8]. The first copied text is always shown and has no flag.
			settings.cpt2show = Globals.showCopText[0];
			settings.cpt3label = Globals.copTextLabelStr[2];
			settings.cpt3path = Globals.copTextPathStr[2];
			settings.cpt3show = Globals.showCopText[1];
			settings.cpt4label = Globals.copTextLabelStr[3];
			settings.cpt4path = Globals.copTextPathStr[3];
			settings.cpt4show = Globals.showCopText[2];
			settings.cpt5label = Globals.copTextLabelStr[4];
			settings.cpt5path = Globals.copTextPathStr[4];
			settings.cpt5show = Globals.showCopText[3];
			settings.cpt6label = Globals.copTextLabelStr[5];
			settings.cpt6path = Globals.copTextPathStr[5];
			settings.cpt6show = Globals.showCopText[4];
			settings.cpt7label = Globals.copTextLabelStr[6];
			settings.cpt7path = Globals.copTextPathStr[6];
			settings.cpt7show = Globals.showCopText[5];
			settings.cpt8label = Globals.copTextLabelStr[7];
			settings.cpt8path = Globals.copTextPathStr[7];
			settings.cpt8show = Globals.showCopText[6];
			settings.cpt9label = Globals.copTextLabelStr[8];
			settings.cpt9path = Globals.copTextPathStr[8];
			settings.cpt9show = Globals.showCopText[7];
			settings.cpt10label = Globals.copTextLabelStr[9];
			settings.cpt10path = Globals.copTextPathStr[9];
			settings.cpt10show = Globals.showCopText[8];
			settings.copShowFullTitle = Globals.showFullTitle;
			settings.selectBooksAndMono = Globals.selectBooksAndMono;
			settings.selectEnglish = Globals.selectEnglish;
			settings.selectJournalEd = Globals.selectJournalEd;
			settings.selectLatin = Globals.selectLatin;
			settings.selectNCL = Globals.selectNCL;
			settings.selectNCTranslations = Globals.selectNCTranslations;
			settings.selectPreRevelatory = Globals.selectPreRevelatory;
			settings.selectThetaAlpha = Globals.selectThetaAlpha;
			settings.selectEnglishResults = Globals.selectEnglishResults;
			settings.selectLatinResults = Globals.selectLatinResults;
			settings.selectNCLResults = Globals.selectNCLResults;
			settings.selectBooksAndMonoResults = Globals.selectBooksAndMonoResults;
			settings.selectJournalEdResults = Globals.selectJournalEdResults;
			settings.selectThetaAlphaResults = Globals.selectThetaAlphaResults;
			settings.selectNCTranslationsResults = Globals.selectNCTranslationsResults;
			settings.selectPreRevelatoryResults = Globals.selectPreRevelatoryResults;
			settings.useBigFont = SelectionPanel.globalUseBigFont;
			settings.selectionTextColor = SelectionPanel.globalColor.Name;
			settings.Save();
		}

		/// <summary>
		/// Applies saved settings to the window and Globals. A zero width or height falls back to
		/// 80% of the primary working area; 1920 by 1040 gives 1536 by 832.
		/// </summary>
		private void RestoreFormSettings()
		{
			Properties.Settings settings = Properties.Settings.Default;
			if(settings.Maximized)
				this.WindowState = FormWindowState.Maximized;
			else
				this.WindowState = FormWindowState.Normal;

			this.Location = new Point(settings.Left, settings.Top);
			if(settings.Width > 0 && settings.Height > 0)
				this.Size = new Size(settings.Width, settings.Height);
			else
				this.Size = new Size((int)(Screen.PrimaryScreen.WorkingArea.Width * 0.8), (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.8));

			Globals.UserNotes = settings.UserNotes;
			Globals.firstOccurance = settings.firstOccurance;
			Globals.promptExit = settings.promptExit;
			Globals.promptJumpNextMarker = settings.promptJumpNextMarker;
			Globals.selectedBackgroundIndex = settings.selectedBackgroundIndex;
			Globals.strBackgroundImage = settings.strBackgroundImage;
			// A background image is loaded only when a path is saved and the background index is
			// not 0; otherwise the path is cleared so the next save stores none. Bitmap throws if
			// the saved file is gone.
			if(Globals.strBackgroundImage != null && Globals.strBackgroundImage.Length > 0 && Globals.selectedBackgroundIndex != 0)
				tabTexts.BackgroundImage = new Bitmap(Globals.strBackgroundImage);
			else
				Globals.strBackgroundImage = null;

			Globals.transHigh = settings.transHigh;
			Globals.findCriteria = settings.findCriteria;
			Globals.fontType = settings.fontType;
			Globals.fontSize = settings.fontSize;
			Globals.fontColor = settings.fontColor;
			Globals.keyFontType = settings.keyFontType;
			Globals.keyFontSize = settings.keyFontSize;
			Globals.keyFontColor = settings.keyFontColor;
			Globals.highlightColor = settings.highlightColor;
			Globals.selectBooksAndMono = settings.selectBooksAndMono;
			Globals.selectEnglish = settings.selectEnglish;
			Globals.selectJournalEd = settings.selectJournalEd;
			Globals.selectLatin = settings.selectLatin;
			Globals.selectNCL = settings.selectNCL;
			Globals.selectNCTranslations = settings.selectNCTranslations;
			Globals.selectPreRevelatory = settings.selectPreRevelatory;
			Globals.selectThetaAlpha = settings.selectThetaAlpha;
			Globals.selectBooksAndMonoResults = settings.selectBooksAndMonoResults;
			Globals.selectEnglishResults = settings.selectEnglishResults;
			Globals.selectJournalEdResults = settings.selectJournalEdResults;
			Globals.selectLatinResults = settings.selectLatinResults;
			Globals.selectNCLResults = settings.selectNCLResults;
			Globals.selectNCTranslationsResults = settings.selectNCTranslationsResults;
			Globals.selectPreRevelatoryResults = settings.selectPreRevelatoryResults;
			Globals.selectThetaAlphaResults = settings.selectThetaAlphaResults;
			SelectionPanel.globalUseBigFont = settings.useBigFont;
			SelectionPanel.globalColor = Color.FromName(settings.selectionTextColor);
			Globals.showFullTitle = settings.copShowFullTitle;

			Globals.copTextLabelStr[0] = settings.cpt1label;
			Globals.copTextLabelStr[1] = settings.cpt2label;
			Globals.copTextLabelStr[2] = settings.cpt3label;
			Globals.copTextLabelStr[3] = settings.cpt4label;
			Globals.copTextLabelStr[4] = settings.cpt5label;
			Globals.copTextLabelStr[5] = settings.cpt6label;
			Globals.copTextLabelStr[6] = settings.cpt7label;
			Globals.copTextLabelStr[7] = settings.cpt8label;
			Globals.copTextLabelStr[8] = settings.cpt9label;
			Globals.copTextLabelStr[9] = settings.cpt10label;

			Globals.showCopText[0] = settings.cpt2show;
			Globals.showCopText[1] = settings.cpt3show;
			Globals.showCopText[2] = settings.cpt4show;
			Globals.showCopText[3] = settings.cpt5show;
			Globals.showCopText[4] = settings.cpt6show;
			Globals.showCopText[5] = settings.cpt7show;
			Globals.showCopText[6] = settings.cpt8show;
			Globals.showCopText[7] = settings.cpt9show;
			Globals.showCopText[8] = settings.cpt10show;

			string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// An empty saved path defaults to "Copied Text n.RTF" in the user's documents folder.
			if(settings.cpt1path != null && settings.cpt1path.Length > 0)
				Globals.copTextPathStr[0] = settings.cpt1path;
			else
				Globals.copTextPathStr[0] = myDocuments + "\\Copied Text 1.RTF";
			if(settings.cpt2path != null && settings.cpt2path.Length > 0)
				Globals.copTextPathStr[1] = settings.cpt2path;
			else
				Globals.copTextPathStr[1] = myDocuments + "\\Copied Text 2.RTF";
			if(settings.cpt3path != null && settings.cpt3path.Length > 0)
				Globals.copTextPathStr[2] = settings.cpt3path;
			else
				Globals.copTextPathStr[2] = myDocuments + "\\Copied Text 3.RTF";
			if(settings.cpt4path != null && settings.cpt4path.Length > 0)
				Globals.copTextPathStr[3] = settings.cpt4path;
			else
				Globals.copTextPathStr[3] = myDocuments + "\\Copied Text 4.RTF";
			if(settings.cpt5path != null && settings.cpt5path.Length > 0)
				Globals.copTextPathStr[4] = settings.cpt5path;
			else
				Globals.copTextPathStr[4] = myDocuments + "\\Copied Text 5.RTF";
			if(settings.cpt6path != null && settings.cpt6path.Length > 0)
				Globals.copTextPathStr[5] = settings.cpt6path;
			else
				Globals.copTextPathStr[5] = myDocuments + "\\Copied Text 6.RTF";
			if(settings.cpt7path != null && settings.cpt7path.Length > 0)
				Globals.copTextPathStr[6] = settings.cpt7path;
			else
				Globals.copTextPathStr[6] = myDocuments + "\\Copied Text 7.RTF";
			if(settings.cpt8path != null && settings.cpt8path.Length > 0)
				Globals.copTextPathStr[7] = settings.cpt8path;
			else
				Globals.copTextPathStr[7] = myDocuments + "\\Copied Text 8.RTF";
			if(settings.cpt9path != null && settings.cpt9path.Length > 0)
				Globals.copTextPathStr[8] = settings.cpt9path;
			else
				Globals.copTextPathStr[8] = myDocuments + "\\Copied Text 9.RTF";
			if(settings.cpt10path != null && settings.cpt10path.Length > 0)
				Globals.copTextPathStr[9] = settings.cpt10path;
			else
				Globals.copTextPathStr[9] = myDocuments + "\\Copied Text 10.RTF";

			// Tab 3 is always the first copied text. Pages 2 to 10 are appended only when shown,
			// so later pages move up: with only texts 2 and 4 shown, they sit at tab indexes 4 and
			// 5.
			tabControl2.TabPages[3].Text = Globals.copTextLabelStr[0];
			for(int i = 0; i < 9; i++)
			{
				if(Globals.showCopText[i])
				{
					tabControl2.Controls.Add(Globals.copiedText[i + 1]);
					Globals.copiedText[i + 1].Text = Globals.copTextLabelStr[i + 1];
				}
			}

			// Each shortcut menu item is enabled only when its copied text is shown; the first
			// stays enabled from the designer.
			if(Globals.showCopText[0]) menuItem19.Enabled = true;
			if(Globals.showCopText[1]) menuItem20.Enabled = true;
			if(Globals.showCopText[2]) menuItem21.Enabled = true;
			if(Globals.showCopText[3]) menuItem22.Enabled = true;
			if(Globals.showCopText[4]) menuItem23.Enabled = true;
			if(Globals.showCopText[5]) menuItem24.Enabled = true;
			if(Globals.showCopText[6]) menuItem25.Enabled = true;
			if(Globals.showCopText[7]) menuItem26.Enabled = true;
			if(Globals.showCopText[8]) menuItem27.Enabled = true;

			menuItem17.Text = Globals.copTextLabelStr[0];
			menuItem19.Text = Globals.copTextLabelStr[1];
			menuItem20.Text = Globals.copTextLabelStr[2];
			menuItem21.Text = Globals.copTextLabelStr[3];
			menuItem22.Text = Globals.copTextLabelStr[4];
			menuItem23.Text = Globals.copTextLabelStr[5];
			menuItem24.Text = Globals.copTextLabelStr[6];
			menuItem25.Text = Globals.copTextLabelStr[7];
			menuItem26.Text = Globals.copTextLabelStr[8];
			menuItem27.Text = Globals.copTextLabelStr[9];
		}

		/// <summary>
		/// Loads an RTF file into the box when it exists; a missing file leaves the box as it is.
		/// IO failures, judged by the innermost exception, prompt and retry; other failures report
		/// once and stop.
		/// </summary>
		private void FillCopied(System.Windows.Forms.RichTextBox rtb, string path)
		{
			if(System.IO.File.Exists(path))
			{
				bool fileLoaded = false;
				while(fileLoaded == false)
				{
					try
					{
						rtb.LoadFile(path);
						fileLoaded = true;
					}
					catch(System.Exception ex)
					{
						// Only a file that cannot be opened is waited for; one that cannot be read as RTF is reported once.
						if(!(ex.GetBaseException() is System.IO.IOException))
						{
							System.Windows.Forms.MessageBox.Show(path + " could not be loaded: " + ex.GetBaseException().Message);
							break;
						}
						System.Windows.Forms.MessageBox.Show(path + " is in use.  Please close the file and then click OK");
					}
				}
			}
		}

		private void btnNCL_Click(object sender, System.EventArgs e)
		{
			// Closing a form shown without a dialog disposes it, so a disposed NCL form is
			// replaced before being shown again.
			if(NCLform == null || NCLform.IsDisposed)
			{
				NCLform = new NCLFields();
			}
			NCLform.Visible = true;
			NCLform.MyForm1 = this;
		}
		
        /// <summary>
        /// The display document calls this instead of showing its own menu. When the browser has
        /// focus, the point is changed from screen to client coordinates and the custom menu is
        /// shown there. Returning 0 in both branches tells the browser the menu was handled, so its
        /// default menu never appears.
        /// </summary>
        public uint ShowContextMenu(uint dwID, ref tagPOINT ppt, System.Object pcmdtReserved, System.Object pdispReserved)
        {
            if (mwbDisplay.ContainsFocus)
            {
                System.Drawing.Point myPoint;
                myPoint = new System.Drawing.Point(ppt.x, ppt.y);
                myPoint = this.PointToClient(myPoint);
                myCustomContextMenu.Show(this, myPoint);
                return 0;
            }
            else
            {
                return 0;
            }
        }

		private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void btnNextMarker_Click(object sender, EventArgs e)
		{
			// Runs the same handler as the Jump To Next Occurence menu item.
			this.menuItem30_Click(sender, e);
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void menuItem1_Click(object sender, EventArgs e)
		{

		}

        /// <summary>
        /// Empties bookmarks.txt by opening it for writing without append and closing it at once.
        /// The reread that follows finds no lines, so the browser shows an empty body. There is no
        /// confirmation.
        /// </summary>
        private void btnClearBM_Click(object sender, EventArgs e)
        {
            IHTMLDocument2 oDocument2 = (IHTMLDocument2)mwbBookmarks.Document;
            string newHTML = "<HTML>\n<BODY>";
            string line = "";
            bool txtFileLocked = false;
            while (txtFileLocked == false)
            {
                try
                {
                    System.IO.TextWriter writer = new System.IO.StreamWriter(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt", false);
                    writer.Close();

                    System.IO.TextReader reader = new System.IO.StreamReader(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt");

                    while ((line = reader.ReadLine()) != null)
                    {
                        newHTML += line;
                    }
                    reader.Close();
                    txtFileLocked = true;
                }
                catch (System.Exception )
                {
                    System.Windows.Forms.MessageBox.Show(Application.StartupPath + "\\Data\\Bookmarks\\bookmarks.txt is in use.  Please close the file and then click OK");
                }
            }
            Application.DoEvents();
            newHTML += "</BODY>\n</HTML>";
            oDocument2.body.innerHTML = newHTML;
            oDocument2.parentWindow.scrollTo(0, 0);
        }

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			// Stacks the windows top to bottom at full width, each 1/n of the working height. With
			// a height of 1040 and 3 windows, each is 346 high at offsets 0, 346 and 692; integer
			// division leaves the remainder uncovered.
			int cumHeight = 0;
			for(int x=0; x<this.moTextWindows.Count; x++)
			{
				TextWindow oThisTextWindow = (TextWindow)this.moTextWindows[x];
				oThisTextWindow.Left = Screen.PrimaryScreen.WorkingArea.Left;
				oThisTextWindow.Width = Screen.PrimaryScreen.WorkingArea.Width;
				oThisTextWindow.Top = Screen.PrimaryScreen.WorkingArea.Top + cumHeight;
				oThisTextWindow.Height = Screen.PrimaryScreen.WorkingArea.Height / this.moTextWindows.Count;
				oThisTextWindow.BringToFront();
				cumHeight += oThisTextWindow.Height;
			}
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			// Lays the windows side by side at full height, each 1/n of the working width, with
			// left edges accumulating in list order.
			int cumWidth = 0;
			for(int x=0; x<this.moTextWindows.Count; x++)
			{
				TextWindow oThisTextWindow = (TextWindow)this.moTextWindows[x];
				oThisTextWindow.Left = Screen.PrimaryScreen.WorkingArea.Left + cumWidth;
				oThisTextWindow.Width = Screen.PrimaryScreen.WorkingArea.Width / this.moTextWindows.Count;
				oThisTextWindow.Top = Screen.PrimaryScreen.WorkingArea.Top;
				oThisTextWindow.Height = Screen.PrimaryScreen.WorkingArea.Height;
				oThisTextWindow.BringToFront();
				cumWidth += oThisTextWindow.Width;
			}
		}

		private void mnuItmTextSelSortOrder_Click(object sender, System.EventArgs e)
		{
			textSelectionSortForm.Visible = true;
			textSelectionSortForm.MyForm1 = this;
			textSelectionSortForm.BringToFront();
		}

		public void refreshTextSelectionWindow()
		{
			// Runs the selection panel's index-change handler with null arguments so the document
			// list is rebuilt with the current sort order.
			this.moSelectionPanel.cmbIndexes_SelectedIndexChanged(this,null);
		}
		
		private void searchDemo_Resize(object sender, System.EventArgs e)
		{
			// Keeps the text pane's share when the form resizes. Width 1000 with a share of 0.75
			// gives tabControl2 750 and tabControl1 250. A share of 0 means Load has not set it
			// yet, so nothing changes.
			if(Globals.textPanelPercentage > 0)
			{
				tabControl2.Width = (int)Math.Floor(this.Width * Globals.textPanelPercentage);
				tabControl1.Width = this.Width - tabControl2.Width;
			}
		}

		private void splitter2_MouseUp(object sender, MouseEventArgs e)
		{
			// After the user drags the splitter, the new share is stored for later resizes.
			Globals.textPanelPercentage = (double)tabControl2.Width / (double)this.Width;
		}

		private void mnuItmSearchResSortOrder_Click(object sender, System.EventArgs e)
		{
			this.searchResultsSortForm.Visible = true;
			this.searchResultsSortForm.MyForm1 = this;
			this.searchResultsSortForm.BringToFront();
		}

		private void mnuItmFreqUsed_Click(object sender, EventArgs e)
		{

		}

		#region IOleClientSite Members
		void IOleClientSite.SaveObject()
		{
		
		}

		void IOleClientSite.GetMoniker(uint dwAssign, uint dwWhichMoniker, ref object ppmk)
		{
		
		}

		void IOleClientSite.GetContainer(ref object ppContainer)
		{
			// The form reports itself as the container; the other client-site members do nothing.
			ppContainer = this;
		}

		void IOleClientSite.ShowObject()
		{
		
		}

		void IOleClientSite.OnShowWindow(bool fShow)
		{
		
		}

		void IOleClientSite.RequestNewObjectLayout()
		{
		
		}

		#endregion

		#region IDocHostUIHandler Members
		public void GetHostInfo(ref DOCHOSTUIINFO theHostUIInfo)
		{
		
		}

		public void ShowUI(uint dwID, ref object pActiveObject, ref object pCommandTarget, ref object pFrame, ref object pDoc)
		{
		
		}

		public void HideUI()
		{
		
		}

		public void UpdateUI()
		{
		
		}

		public void EnableModeless(int fEnable)
		{
		
		}

		public void OnDocWindowActivate(int fActivate)
		{
		
		}

		public void OnFrameWindowActivate(int fActivate)
		{
		
		}

		public void ResizeBorder(ref tagRECT prcBorder, int pUIWindow, int fRameWindow)
		{
		
		}

		/// <summary>
		/// While Control is held, focus moves to the form. Returning 1 (S_FALSE) leaves the browser
		/// to process the key itself.
		/// </summary>
		public uint TranslateAccelerator(ref tagMSG lpMsg, ref Guid pguidCmdGroup, uint nCmdID)
		{
			//return S_FALSE to support navigation with TAB key.
			if( (Control.ModifierKeys & Keys.Control) == Keys.Control)
				this.Focus();
			return 1; //S_FALSE
		}

		public void GetOptionKeyPath(ref string pchKey, uint dw)
		{
		
		}

		public object GetDropTarget(ref object pDropTarget)
		{
			// The browser's own drop target is handed back unchanged.
			return pDropTarget;
		}

		public object GetExternal()
		{
			// the IDispatch interface of the object that is exposed as
			// window.external in HTML scripts.
			return null;
		}

		public uint TranslateUrl(uint dwTranslate, string URLIn, ref string URLOut)
		{
			// S_FALSE leaves URLOut untouched, so the browser uses URLs as given.
			return 1;//S_FALSE
		}

		public IDataObject FilterDataObject(IDataObject pDO)
		{
			// Returning null supplies no replacement data object for clipboard and drag
			// operations.
			return null;
		}
		#endregion
	}
}
