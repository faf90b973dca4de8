/*
 * Lets the user pick, for each of eight result categories, which field its search results are
 * sorted by, and keeps those picks in shared static fields on Globals. Each list's position, not
 * its text, is what gets stored. Load copies the stored positions into the lists, and OK copies
 * them back and hides the form. Closing is turned into hiding, so one instance is shown again and
 * again while Globals holds the picks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATERIA
{
	/// <summary>
	/// Summary description for SearchResultsSort.
	/// </summary>
	public class SearchResultsSort : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPreRevelatory;
		private System.Windows.Forms.Label lblNCTranslations;
		private System.Windows.Forms.Label lblThetaAlpha;
		private System.Windows.Forms.Label lblJournalEd;
		private System.Windows.Forms.Label lblBooksAndMono;
		private System.Windows.Forms.Label lblNCL;
		private System.Windows.Forms.Label lblLatin;
		private System.Windows.Forms.Label lblEnglish;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// Each list is DropDownList style, so only its fixed items can be picked. The lists differ
		/// in items and order, so one index means different fields: 0 is Title for English but
		/// Occurrences for New Church Life.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbSortPreRev;
		private System.Windows.Forms.ComboBox cmbSortNCTrans;
		private System.Windows.Forms.ComboBox cmbSortThetaAlpha;
		private System.Windows.Forms.ComboBox cmbSortJournalEd;
		private System.Windows.Forms.ComboBox cmbSortBooksMono;
		private System.Windows.Forms.ComboBox cmbSortNCL;
		private System.Windows.Forms.ComboBox cmbSortLatin;
		private System.Windows.Forms.ComboBox cmbSortEnglish;
		private searchDemo form1;
		public searchDemo MyForm1 {
			set {
				form1 = value;
			}
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SearchResultsSort()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPreRevelatory = new System.Windows.Forms.Label();
			this.lblNCTranslations = new System.Windows.Forms.Label();
			this.lblThetaAlpha = new System.Windows.Forms.Label();
			this.lblJournalEd = new System.Windows.Forms.Label();
			this.lblBooksAndMono = new System.Windows.Forms.Label();
			this.lblNCL = new System.Windows.Forms.Label();
			this.lblLatin = new System.Windows.Forms.Label();
			this.lblEnglish = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.cmbSortPreRev = new System.Windows.Forms.ComboBox();
			this.cmbSortNCTrans = new System.Windows.Forms.ComboBox();
			this.cmbSortThetaAlpha = new System.Windows.Forms.ComboBox();
			this.cmbSortJournalEd = new System.Windows.Forms.ComboBox();
			this.cmbSortBooksMono = new System.Windows.Forms.ComboBox();
			this.cmbSortNCL = new System.Windows.Forms.ComboBox();
			this.cmbSortLatin = new System.Windows.Forms.ComboBox();
			this.cmbSortEnglish = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblPreRevelatory
			// 
			this.lblPreRevelatory.Location = new System.Drawing.Point(16, 232);
			this.lblPreRevelatory.Name = "lblPreRevelatory";
			this.lblPreRevelatory.Size = new System.Drawing.Size(128, 23);
			this.lblPreRevelatory.TabIndex = 35;
			this.lblPreRevelatory.Text = "Pre Revelatory";
			this.lblPreRevelatory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNCTranslations
			// 
			this.lblNCTranslations.Location = new System.Drawing.Point(16, 200);
			this.lblNCTranslations.Name = "lblNCTranslations";
			this.lblNCTranslations.Size = new System.Drawing.Size(128, 23);
			this.lblNCTranslations.TabIndex = 34;
			this.lblNCTranslations.Text = "NC Translations";
			this.lblNCTranslations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblThetaAlpha
			// 
			this.lblThetaAlpha.Location = new System.Drawing.Point(16, 168);
			this.lblThetaAlpha.Name = "lblThetaAlpha";
			this.lblThetaAlpha.Size = new System.Drawing.Size(128, 23);
			this.lblThetaAlpha.TabIndex = 33;
			this.lblThetaAlpha.Text = "Theta Alpha Journal";
			this.lblThetaAlpha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblJournalEd
			// 
			this.lblJournalEd.Location = new System.Drawing.Point(16, 136);
			this.lblJournalEd.Name = "lblJournalEd";
			this.lblJournalEd.Size = new System.Drawing.Size(128, 23);
			this.lblJournalEd.TabIndex = 32;
			this.lblJournalEd.Text = "Journal of Education";
			this.lblJournalEd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBooksAndMono
			// 
			this.lblBooksAndMono.Location = new System.Drawing.Point(16, 104);
			this.lblBooksAndMono.Name = "lblBooksAndMono";
			this.lblBooksAndMono.Size = new System.Drawing.Size(128, 23);
			this.lblBooksAndMono.TabIndex = 31;
			this.lblBooksAndMono.Text = "Books and Monographs";
			this.lblBooksAndMono.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNCL
			// 
			this.lblNCL.Location = new System.Drawing.Point(16, 72);
			this.lblNCL.Name = "lblNCL";
			this.lblNCL.Size = new System.Drawing.Size(128, 23);
			this.lblNCL.TabIndex = 30;
			this.lblNCL.Text = "New Church Life";
			this.lblNCL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLatin
			// 
			this.lblLatin.Location = new System.Drawing.Point(16, 40);
			this.lblLatin.Name = "lblLatin";
			this.lblLatin.Size = new System.Drawing.Size(128, 23);
			this.lblLatin.TabIndex = 29;
			this.lblLatin.Text = "Writings - Latin";
			this.lblLatin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEnglish
			// 
			this.lblEnglish.Location = new System.Drawing.Point(16, 8);
			this.lblEnglish.Name = "lblEnglish";
			this.lblEnglish.Size = new System.Drawing.Size(128, 23);
			this.lblEnglish.TabIndex = 28;
			this.lblEnglish.Text = "Writings - English";
			this.lblEnglish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(152, 272);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 27;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(64, 272);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 26;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// cmbSortPreRev
			// 
			this.cmbSortPreRev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPreRev.Items.AddRange(new object[] {
															   "Title",
															   "Date Written",
															   "Date Published",
															   "Occurrences"});
			this.cmbSortPreRev.Location = new System.Drawing.Point(168, 232);
			this.cmbSortPreRev.Name = "cmbSortPreRev";
			this.cmbSortPreRev.Size = new System.Drawing.Size(121, 21);
			this.cmbSortPreRev.TabIndex = 25;
			// 
			// cmbSortNCTrans
			// 
			this.cmbSortNCTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortNCTrans.Items.AddRange(new object[] {
																"Biblical",
																"Occurrences"});
			this.cmbSortNCTrans.Location = new System.Drawing.Point(168, 200);
			this.cmbSortNCTrans.Name = "cmbSortNCTrans";
			this.cmbSortNCTrans.Size = new System.Drawing.Size(121, 21);
			this.cmbSortNCTrans.TabIndex = 24;
			// 
			// cmbSortThetaAlpha
			// 
			this.cmbSortThetaAlpha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortThetaAlpha.Items.AddRange(new object[] {
																   "Title",
																   "Date Written",
																   "Occurrences"});
			this.cmbSortThetaAlpha.Location = new System.Drawing.Point(168, 168);
			this.cmbSortThetaAlpha.Name = "cmbSortThetaAlpha";
			this.cmbSortThetaAlpha.Size = new System.Drawing.Size(121, 21);
			this.cmbSortThetaAlpha.TabIndex = 23;
			// 
			// cmbSortJournalEd
			// 
			this.cmbSortJournalEd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortJournalEd.Items.AddRange(new object[] {
																  "Title",
																  "Date Written",
																  "Occurrences"});
			this.cmbSortJournalEd.Location = new System.Drawing.Point(168, 136);
			this.cmbSortJournalEd.Name = "cmbSortJournalEd";
			this.cmbSortJournalEd.Size = new System.Drawing.Size(121, 21);
			this.cmbSortJournalEd.TabIndex = 22;
			// 
			// cmbSortBooksMono
			// 
			this.cmbSortBooksMono.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortBooksMono.Items.AddRange(new object[] {
																  "Title",
																  "Date Written",
																  "Author",
																  "Occurrences"});
			this.cmbSortBooksMono.Location = new System.Drawing.Point(168, 104);
			this.cmbSortBooksMono.Name = "cmbSortBooksMono";
			this.cmbSortBooksMono.Size = new System.Drawing.Size(121, 21);
			this.cmbSortBooksMono.TabIndex = 21;
			// 
			// cmbSortNCL
			// 
			this.cmbSortNCL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortNCL.Items.AddRange(new object[] {
															"Occurrences",
															"Date Written"});
			this.cmbSortNCL.Location = new System.Drawing.Point(168, 72);
			this.cmbSortNCL.Name = "cmbSortNCL";
			this.cmbSortNCL.Size = new System.Drawing.Size(121, 21);
			this.cmbSortNCL.TabIndex = 20;
			// 
			// cmbSortLatin
			// 
			this.cmbSortLatin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortLatin.Items.AddRange(new object[] {
															  "Title",
															  "Date Written",
															  "Date Published",
															  "Occurrences"});
			this.cmbSortLatin.Location = new System.Drawing.Point(168, 40);
			this.cmbSortLatin.Name = "cmbSortLatin";
			this.cmbSortLatin.Size = new System.Drawing.Size(121, 21);
			this.cmbSortLatin.TabIndex = 19;
			// 
			// cmbSortEnglish
			// 
			this.cmbSortEnglish.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortEnglish.Items.AddRange(new object[] {
																"Title",
																"Date Written",
																"Date Published",
																"Occurrences"});
			this.cmbSortEnglish.Location = new System.Drawing.Point(168, 8);
			this.cmbSortEnglish.Name = "cmbSortEnglish";
			this.cmbSortEnglish.Size = new System.Drawing.Size(121, 21);
			this.cmbSortEnglish.TabIndex = 18;
			// 
			// SearchResultsSort
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(304, 301);
			this.Controls.Add(this.lblPreRevelatory);
			this.Controls.Add(this.lblNCTranslations);
			this.Controls.Add(this.lblThetaAlpha);
			this.Controls.Add(this.lblJournalEd);
			this.Controls.Add(this.lblBooksAndMono);
			this.Controls.Add(this.lblNCL);
			this.Controls.Add(this.lblLatin);
			this.Controls.Add(this.lblEnglish);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cmbSortPreRev);
			this.Controls.Add(this.cmbSortNCTrans);
			this.Controls.Add(this.cmbSortThetaAlpha);
			this.Controls.Add(this.cmbSortJournalEd);
			this.Controls.Add(this.cmbSortBooksMono);
			this.Controls.Add(this.cmbSortNCL);
			this.Controls.Add(this.cmbSortLatin);
			this.Controls.Add(this.cmbSortEnglish);
			this.Name = "SearchResultsSort";
			this.Text = "SearchResultsSort";
			this.Load += new System.EventHandler(this.SearchResultsSort_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SearchResultsSort_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stores each SelectedIndex as is, so a list with nothing picked gives -1, which Load can
		/// set back without error.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e) {
			Globals.selectEnglishResults = cmbSortEnglish.SelectedIndex;
			Globals.selectLatinResults = cmbSortLatin.SelectedIndex;
			Globals.selectNCLResults = cmbSortNCL.SelectedIndex;
			Globals.selectBooksAndMonoResults = cmbSortBooksMono.SelectedIndex;
			Globals.selectJournalEdResults = cmbSortJournalEd.SelectedIndex;
			Globals.selectThetaAlphaResults = cmbSortThetaAlpha.SelectedIndex;
			Globals.selectNCTranslationsResults = cmbSortNCTrans.SelectedIndex;
			Globals.selectPreRevelatoryResults = cmbSortPreRev.SelectedIndex;
			this.Visible = false;
		}

		/// <summary>
		/// Load runs once per form instance, not each time it is shown again, so Cancel runs it
		/// again to reset the lists from Globals.
		/// </summary>
		private void SearchResultsSort_Load(object sender, System.EventArgs e) {
			// Each stored value must be -1 or below that list's item count, or setting
			// SelectedIndex throws ArgumentOutOfRangeException. For the two-item NC Translations
			// list, that means 0 or 1.
			cmbSortEnglish.SelectedIndex = Globals.selectEnglishResults;
			cmbSortLatin.SelectedIndex = Globals.selectLatinResults;
			cmbSortNCL.SelectedIndex = Globals.selectNCLResults;
			cmbSortBooksMono.SelectedIndex = Globals.selectBooksAndMonoResults;
			cmbSortJournalEd.SelectedIndex = Globals.selectJournalEdResults;
			cmbSortThetaAlpha.SelectedIndex = Globals.selectThetaAlphaResults;
			cmbSortNCTrans.SelectedIndex = Globals.selectNCTranslationsResults;
			cmbSortPreRev.SelectedIndex = Globals.selectPreRevelatoryResults;
		}

		/// <summary>
		/// Writes nothing back, which is what discards the choices, and puts the stored ones back
		/// in the lists before hiding the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e) {
			SearchResultsSort_Load(sender, e);
			this.Visible = false;
		}

		/// <summary>
		/// With the close cancelled, the instance is not disposed, and its lists keep their state
		/// until reloaded.
		/// </summary>
		private void SearchResultsSort_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// Cancel the closing and hide instead
			e.Cancel = true;
			this.Visible = false;
		}
	}
}
