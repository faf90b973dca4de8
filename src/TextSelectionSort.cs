/*
 * Edits the sort order for each document group, one drop-down per group, stored as list positions
 * in Globals. Load copies the Globals values into the drop-downs. OK writes them back and asks the
 * main form to refresh its text selection window, while Cancel restores the stored values. The
 * form is hidden rather than closed, so one instance keeps its state between showings, and MyForm1
 * must be set before OK is pressed.
 */
namespace BRATERIA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class TextSelectionSort : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each stored value is a position in that drop-down's fixed items; for English, 0 is
		/// Title, 1 Date Written and 2 Date Published.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbSortEnglish;
		private System.Windows.Forms.ComboBox cmbSortLatin;
		/// <summary>
		/// This list has one item, so only 0 or -1 can be applied to it; a larger stored index
		/// makes SelectedIndex throw ArgumentOutOfRangeException.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbSortNCL;
		private System.Windows.Forms.ComboBox cmbSortBooksMono;
		private System.Windows.Forms.ComboBox cmbSortJournalEd;
		private System.Windows.Forms.ComboBox cmbSortThetaAlpha;
		private System.Windows.Forms.ComboBox cmbSortNCTrans;
		private System.Windows.Forms.ComboBox cmbSortPreRev;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblEnglish;
		private System.Windows.Forms.Label lblLatin;
		private System.Windows.Forms.Label lblNCL;
		private System.Windows.Forms.Label lblBooksAndMono;
		private System.Windows.Forms.Label lblJournalEd;
		private System.Windows.Forms.Label lblThetaAlpha;
		private System.Windows.Forms.Label lblNCTranslations;
		private System.Windows.Forms.Label lblPreRevelatory;
		private searchDemo form1;

		public searchDemo MyForm1
		{
			set { form1 = value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TextSelectionSort()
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
			this.cmbSortEnglish = new System.Windows.Forms.ComboBox();
			this.cmbSortLatin = new System.Windows.Forms.ComboBox();
			this.cmbSortNCL = new System.Windows.Forms.ComboBox();
			this.cmbSortBooksMono = new System.Windows.Forms.ComboBox();
			this.cmbSortJournalEd = new System.Windows.Forms.ComboBox();
			this.cmbSortThetaAlpha = new System.Windows.Forms.ComboBox();
			this.cmbSortNCTrans = new System.Windows.Forms.ComboBox();
			this.cmbSortPreRev = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblEnglish = new System.Windows.Forms.Label();
			this.lblLatin = new System.Windows.Forms.Label();
			this.lblNCL = new System.Windows.Forms.Label();
			this.lblBooksAndMono = new System.Windows.Forms.Label();
			this.lblJournalEd = new System.Windows.Forms.Label();
			this.lblThetaAlpha = new System.Windows.Forms.Label();
			this.lblNCTranslations = new System.Windows.Forms.Label();
			this.lblPreRevelatory = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmbSortEnglish
			// 
			this.cmbSortEnglish.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortEnglish.Items.AddRange(new object[] {
																"Title",
																"Date Written",
																"Date Published"});
			this.cmbSortEnglish.Location = new System.Drawing.Point(176, 16);
			this.cmbSortEnglish.Name = "cmbSortEnglish";
			this.cmbSortEnglish.Size = new System.Drawing.Size(121, 21);
			this.cmbSortEnglish.TabIndex = 0;
			// 
			// cmbSortLatin
			// 
			this.cmbSortLatin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortLatin.Items.AddRange(new object[] {
															  "Title",
															  "Date Written",
															  "Date Published"});
			this.cmbSortLatin.Location = new System.Drawing.Point(176, 48);
			this.cmbSortLatin.Name = "cmbSortLatin";
			this.cmbSortLatin.Size = new System.Drawing.Size(121, 21);
			this.cmbSortLatin.TabIndex = 1;
			// 
			// cmbSortNCL
			// 
			this.cmbSortNCL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortNCL.Items.AddRange(new object[] {
															"Date Written"});
			this.cmbSortNCL.Location = new System.Drawing.Point(176, 80);
			this.cmbSortNCL.Name = "cmbSortNCL";
			this.cmbSortNCL.Size = new System.Drawing.Size(121, 21);
			this.cmbSortNCL.TabIndex = 2;
			// 
			// cmbSortBooksMono
			// 
			this.cmbSortBooksMono.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortBooksMono.Items.AddRange(new object[] {
																  "Title",
																  "Date Written",
																  "Author"});
			this.cmbSortBooksMono.Location = new System.Drawing.Point(176, 112);
			this.cmbSortBooksMono.Name = "cmbSortBooksMono";
			this.cmbSortBooksMono.Size = new System.Drawing.Size(121, 21);
			this.cmbSortBooksMono.TabIndex = 3;
			// 
			// cmbSortJournalEd
			// 
			this.cmbSortJournalEd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortJournalEd.Items.AddRange(new object[] {
																  "Title"});
			this.cmbSortJournalEd.Location = new System.Drawing.Point(176, 144);
			this.cmbSortJournalEd.Name = "cmbSortJournalEd";
			this.cmbSortJournalEd.Size = new System.Drawing.Size(121, 21);
			this.cmbSortJournalEd.TabIndex = 4;
			// 
			// cmbSortThetaAlpha
			// 
			this.cmbSortThetaAlpha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortThetaAlpha.Items.AddRange(new object[] {
																   "Title"});
			this.cmbSortThetaAlpha.Location = new System.Drawing.Point(176, 176);
			this.cmbSortThetaAlpha.Name = "cmbSortThetaAlpha";
			this.cmbSortThetaAlpha.Size = new System.Drawing.Size(121, 21);
			this.cmbSortThetaAlpha.TabIndex = 5;
			// 
			// cmbSortNCTrans
			// 
			this.cmbSortNCTrans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortNCTrans.Items.AddRange(new object[] {
																"Biblical"});
			this.cmbSortNCTrans.Location = new System.Drawing.Point(176, 208);
			this.cmbSortNCTrans.Name = "cmbSortNCTrans";
			this.cmbSortNCTrans.Size = new System.Drawing.Size(121, 21);
			this.cmbSortNCTrans.TabIndex = 6;
			// 
			// cmbSortPreRev
			// 
			this.cmbSortPreRev.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSortPreRev.Items.AddRange(new object[] {
															   "Title",
															   "Date Written"});
			this.cmbSortPreRev.Location = new System.Drawing.Point(176, 240);
			this.cmbSortPreRev.Name = "cmbSortPreRev";
			this.cmbSortPreRev.Size = new System.Drawing.Size(121, 21);
			this.cmbSortPreRev.TabIndex = 7;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(72, 280);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(160, 280);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblEnglish
			// 
			this.lblEnglish.Location = new System.Drawing.Point(24, 16);
			this.lblEnglish.Name = "lblEnglish";
			this.lblEnglish.Size = new System.Drawing.Size(128, 23);
			this.lblEnglish.TabIndex = 10;
			this.lblEnglish.Text = "Writings - English";
			this.lblEnglish.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLatin
			// 
			this.lblLatin.Location = new System.Drawing.Point(24, 48);
			this.lblLatin.Name = "lblLatin";
			this.lblLatin.Size = new System.Drawing.Size(128, 23);
			this.lblLatin.TabIndex = 11;
			this.lblLatin.Text = "Writings - Latin";
			this.lblLatin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNCL
			// 
			this.lblNCL.Location = new System.Drawing.Point(24, 80);
			this.lblNCL.Name = "lblNCL";
			this.lblNCL.Size = new System.Drawing.Size(128, 23);
			this.lblNCL.TabIndex = 12;
			this.lblNCL.Text = "New Church Life";
			this.lblNCL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBooksAndMono
			// 
			this.lblBooksAndMono.Location = new System.Drawing.Point(24, 112);
			this.lblBooksAndMono.Name = "lblBooksAndMono";
			this.lblBooksAndMono.Size = new System.Drawing.Size(128, 23);
			this.lblBooksAndMono.TabIndex = 13;
			this.lblBooksAndMono.Text = "Books and Monographs";
			this.lblBooksAndMono.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblJournalEd
			// 
			this.lblJournalEd.Location = new System.Drawing.Point(24, 144);
			this.lblJournalEd.Name = "lblJournalEd";
			this.lblJournalEd.Size = new System.Drawing.Size(128, 23);
			this.lblJournalEd.TabIndex = 14;
			this.lblJournalEd.Text = "Journal of Education";
			this.lblJournalEd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblThetaAlpha
			// 
			this.lblThetaAlpha.Location = new System.Drawing.Point(24, 176);
			this.lblThetaAlpha.Name = "lblThetaAlpha";
			this.lblThetaAlpha.Size = new System.Drawing.Size(128, 23);
			this.lblThetaAlpha.TabIndex = 15;
			this.lblThetaAlpha.Text = "Theta Alpha Journal";
			this.lblThetaAlpha.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNCTranslations
			// 
			this.lblNCTranslations.Location = new System.Drawing.Point(24, 208);
			this.lblNCTranslations.Name = "lblNCTranslations";
			this.lblNCTranslations.Size = new System.Drawing.Size(128, 23);
			this.lblNCTranslations.TabIndex = 16;
			this.lblNCTranslations.Text = "NC Translations";
			this.lblNCTranslations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPreRevelatory
			// 
			this.lblPreRevelatory.Location = new System.Drawing.Point(24, 240);
			this.lblPreRevelatory.Name = "lblPreRevelatory";
			this.lblPreRevelatory.Size = new System.Drawing.Size(128, 23);
			this.lblPreRevelatory.TabIndex = 17;
			this.lblPreRevelatory.Text = "Pre Revelatory";
			this.lblPreRevelatory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TextSelectionSort
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 309);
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
			this.Name = "TextSelectionSort";
			this.Text = "Document Selection Sort Order";
			this.Load += new System.EventHandler(this.TextSelectionSort_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TextSelectionSort_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Cancelling the close only hides the form, so closing it from the title bar keeps the
		/// instance but, unlike Cancel, leaves unsaved drop-down changes in place.
		/// </summary>
		private void TextSelectionSort_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			this.Visible = false;
		}

		/// <summary>
		/// Hides without writing to Globals, so the stored sort orders stay as they were, and
		/// puts them back in the lists for the next time the form is shown.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Load fires only the first time the form is shown, so it is called directly here to
			// reset the lists.
			TextSelectionSort_Load(sender, e);
			this.Visible = false;
		}

		private void TextSelectionSort_Load(object sender, System.EventArgs e)
		{
			cmbSortEnglish.SelectedIndex = Globals.selectEnglish;
			cmbSortLatin.SelectedIndex = Globals.selectLatin;
			cmbSortNCL.SelectedIndex = Globals.selectNCL;
			cmbSortBooksMono.SelectedIndex = Globals.selectBooksAndMono;
			cmbSortJournalEd.SelectedIndex = Globals.selectJournalEd;
			cmbSortThetaAlpha.SelectedIndex = Globals.selectThetaAlpha;
			cmbSortNCTrans.SelectedIndex = Globals.selectNCTranslations;
			cmbSortPreRev.SelectedIndex = Globals.selectPreRevelatory;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A drop-down with nothing selected writes -1 back to Globals.
			Globals.selectEnglish = cmbSortEnglish.SelectedIndex;
			Globals.selectLatin = cmbSortLatin.SelectedIndex;
			Globals.selectNCL = cmbSortNCL.SelectedIndex;
			Globals.selectBooksAndMono = cmbSortBooksMono.SelectedIndex;
			Globals.selectJournalEd = cmbSortJournalEd.SelectedIndex;
			Globals.selectThetaAlpha = cmbSortThetaAlpha.SelectedIndex;
			Globals.selectNCTranslations = cmbSortNCTrans.SelectedIndex;
			Globals.selectPreRevelatory = cmbSortPreRev.SelectedIndex;
			// Globals are updated before the refresh so that the main form reads the new sort
			// orders.
			form1.refreshTextSelectionWindow();
			this.Visible = false;
		}
	}
}
