/*
 * A Windows Forms dialog that collects author, title and type choices and turns each into a query
 * clause held in static Globals fields, for a searchDemo form to run against the NCL index. Its
 * lists are filled from text files under Data\Lists at load, and each author's clause is
 * precomputed into a hashtable. The TextChanged handlers rebuild the matching clause on every
 * edit, and the Field Only Search button rebuilds all three before calling the owner's
 * fieldSearch. Closing only hides the window, so one instance and its filled lists are reused;
 * MyForm1 must be set before any search is started.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace BRATERIA
{
	public class NCLFields : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Owning search form, set through MyForm1; the search paths call into it, so they would
		/// fail with a NullReferenceException if it was never assigned.
		/// </summary>
		private searchDemo form1;
		// assign the "real" form the form1 variable
		public searchDemo MyForm1
		{
			set{form1 = value;}
		}
		private System.Windows.Forms.CheckBox chkRemember;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbAuthor;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblAuthor;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.RadioButton rbtAlph;
		private System.Windows.Forms.RadioButton rbtDate;
		private System.Windows.Forms.CheckBox chkLeaveOpen;
		private System.Windows.Forms.ComboBox cmbTitleAlph;
		private System.Windows.Forms.Button btnHide;
		private System.Windows.Forms.Button btnFieldSearch;
		private System.Windows.Forms.ComboBox cmbTitleDate;
		/// <summary>
		/// Maps each author name shown in cmbAuthor to its ready-made query clause, built once in
		/// FillCombos.
		/// </summary>
		private System.Collections.Hashtable moAuthorHash;

		private System.ComponentModel.Container components = null;

		public NCLFields()
		{
			InitializeComponent();
		}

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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NCLFields));
			this.chkRemember = new System.Windows.Forms.CheckBox();
			this.btnFieldSearch = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmbAuthor = new System.Windows.Forms.ComboBox();
			this.lblType = new System.Windows.Forms.Label();
			this.lblAuthor = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.cmbTitleAlph = new System.Windows.Forms.ComboBox();
			this.rbtAlph = new System.Windows.Forms.RadioButton();
			this.rbtDate = new System.Windows.Forms.RadioButton();
			this.chkLeaveOpen = new System.Windows.Forms.CheckBox();
			this.cmbTitleDate = new System.Windows.Forms.ComboBox();
			this.btnHide = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkRemember
			// 
			this.chkRemember.Location = new System.Drawing.Point(120, 328);
			this.chkRemember.Name = "chkRemember";
			this.chkRemember.Size = new System.Drawing.Size(144, 24);
			this.chkRemember.TabIndex = 0;
			this.chkRemember.Text = "Remember My Choices";
			this.chkRemember.Visible = false;
			// 
			// btnFieldSearch
			// 
			this.btnFieldSearch.Location = new System.Drawing.Point(104, 360);
			this.btnFieldSearch.Name = "btnFieldSearch";
			this.btnFieldSearch.Size = new System.Drawing.Size(104, 23);
			this.btnFieldSearch.TabIndex = 1;
			this.btnFieldSearch.Text = "Field Only Search";
			this.btnFieldSearch.Click += new System.EventHandler(this.btnFieldSearch_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(304, 360);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cmbAuthor
			// 
			this.cmbAuthor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cmbAuthor.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cmbAuthor.Location = new System.Drawing.Point(104, 120);
			this.cmbAuthor.Name = "cmbAuthor";
			this.cmbAuthor.Size = new System.Drawing.Size(384, 96);
			this.cmbAuthor.TabIndex = 3;
			this.cmbAuthor.SelectedIndexChanged += new System.EventHandler(this.cmbAuthor_SelectedIndexChanged);
			this.cmbAuthor.TextChanged += new System.EventHandler(this.cmbAuthor_TextChanged);
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(8, 16);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(72, 23);
			this.lblType.TabIndex = 4;
			this.lblType.Text = "Select Type:";
			// 
			// lblAuthor
			// 
			this.lblAuthor.Location = new System.Drawing.Point(8, 120);
			this.lblAuthor.Name = "lblAuthor";
			this.lblAuthor.Size = new System.Drawing.Size(80, 23);
			this.lblAuthor.TabIndex = 5;
			this.lblAuthor.Text = "Select Author:";
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 224);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(64, 23);
			this.lblTitle.TabIndex = 6;
			this.lblTitle.Text = "Select Title:";
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cmbType.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cmbType.Location = new System.Drawing.Point(104, 16);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(192, 96);
			this.cmbType.TabIndex = 7;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
			this.cmbType.TextChanged += new System.EventHandler(this.cmbType_TextChanged);
			// 
			// cmbTitleAlph
			// 
			this.cmbTitleAlph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cmbTitleAlph.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cmbTitleAlph.Location = new System.Drawing.Point(104, 224);
			this.cmbTitleAlph.Name = "cmbTitleAlph";
			this.cmbTitleAlph.Size = new System.Drawing.Size(384, 96);
			this.cmbTitleAlph.TabIndex = 8;
			this.cmbTitleAlph.SelectedIndexChanged += new System.EventHandler(this.cmbTitleAlph_SelectedIndexChanged);
			this.cmbTitleAlph.TextChanged += new System.EventHandler(this.cmbTitleAlph_TextChanged);
			// 
			// rbtAlph
			// 
			this.rbtAlph.Location = new System.Drawing.Point(8, 248);
			this.rbtAlph.Name = "rbtAlph";
			this.rbtAlph.Size = new System.Drawing.Size(88, 16);
			this.rbtAlph.TabIndex = 9;
			this.rbtAlph.Text = "Alphabetical";
			this.rbtAlph.CheckedChanged += new System.EventHandler(this.rbtAlph_CheckedChanged);
			// 
			// rbtDate
			// 
			this.rbtDate.Location = new System.Drawing.Point(8, 264);
			this.rbtDate.Name = "rbtDate";
			this.rbtDate.Size = new System.Drawing.Size(88, 16);
			this.rbtDate.TabIndex = 10;
			this.rbtDate.Text = "Date";
			this.rbtDate.CheckedChanged += new System.EventHandler(this.rbtDate_CheckedChanged);
			// 
			// chkLeaveOpen
			// 
			this.chkLeaveOpen.Location = new System.Drawing.Point(248, 328);
			this.chkLeaveOpen.Name = "chkLeaveOpen";
			this.chkLeaveOpen.Size = new System.Drawing.Size(128, 24);
			this.chkLeaveOpen.TabIndex = 11;
			this.chkLeaveOpen.Text = "Leave Window Open";
			this.chkLeaveOpen.Visible = false;
			// 
			// cmbTitleDate
			// 
			this.cmbTitleDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cmbTitleDate.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.cmbTitleDate.Location = new System.Drawing.Point(104, 224);
			this.cmbTitleDate.Name = "cmbTitleDate";
			this.cmbTitleDate.Size = new System.Drawing.Size(384, 96);
			this.cmbTitleDate.TabIndex = 12;
			this.cmbTitleDate.Visible = false;
			this.cmbTitleDate.TextChanged += new System.EventHandler(this.cmbTitleDate_TextChanged);
			// 
			// btnHide
			// 
			this.btnHide.Location = new System.Drawing.Point(216, 360);
			this.btnHide.Name = "btnHide";
			this.btnHide.Size = new System.Drawing.Size(80, 23);
			this.btnHide.TabIndex = 13;
			this.btnHide.Text = "Hide";
			this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
			// 
			// NCLFields
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 405);
			this.Controls.Add(this.btnHide);
			this.Controls.Add(this.cmbTitleAlph);
			this.Controls.Add(this.chkLeaveOpen);
			this.Controls.Add(this.cmbType);
			this.Controls.Add(this.cmbAuthor);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblAuthor);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnFieldSearch);
			this.Controls.Add(this.chkRemember);
			this.Controls.Add(this.rbtAlph);
			this.Controls.Add(this.rbtDate);
			this.Controls.Add(this.cmbTitleDate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "NCLFields";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "NCL Fields";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.NCLFields_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.NCLFields_Closing);
			this.ResumeLayout(false);
		}

		private void NCLFields_Load(object sender, System.EventArgs e)
		{
			// Places the dialog flush with the bottom-right corner of the working area of the
			// screen it is on, then fills the lists.
			Rectangle ScreenArea = System.Windows.Forms.Screen.GetWorkingArea(this);
			this.Left = ScreenArea.Right-this.Width;
			this.Top = ScreenArea.Bottom-this.Height;
			rbtAlph.Select();
			FillCombos();
		}
		private void FillCombos()
		{
			string strLine = "";
			// Every list begins with an "ALL" entry and then holds one item per line of its file,
			// read until ReadLine returns null.
			TextReader typeList = new StreamReader(Application.StartupPath+"\\Data\\Lists\\BigType.txt");
			strLine = typeList.ReadLine();
			cmbType.Items.Add("ALL");
			while (strLine!=null)
			{
				cmbType.Items.Add(strLine);
				strLine = typeList.ReadLine();
			}
			typeList.Close();

			// create author hash
			this.moAuthorHash = new Hashtable();
			string [] arrStrLine;
			typeList = new StreamReader(Application.StartupPath+"\\Data\\Lists\\HorizAuthors.txt");
			strLine = typeList.ReadLine();
			cmbAuthor.Items.Add("ALL");
			// split horizontal file into arrays
			// The reader is closed even when a line stops the load.
			try
			{
				while (strLine!=null)
				{
					// Author lines are tab-separated: the first column is the displayed name and
					// the hash key, and the whole row goes to getAuthorSearchString.
					arrStrLine = strLine.Split(new char[]{'\t'});
					// Rows with a blank first column are skipped; a repeated name makes
					// Hashtable.Add throw, and the finally block still closes the reader.
					if (arrStrLine[0].Trim().Length > 0)
					{
						cmbAuthor.Items.Add(arrStrLine[0].Trim());

						// store search string in hash
						this.moAuthorHash.Add(arrStrLine[0].Trim(), this.getAuthorSearchString(arrStrLine));
					}
					strLine = typeList.ReadLine();
				}
			}
			finally
			{
				typeList.Close();
			}

			typeList = new StreamReader(Application.StartupPath+"\\Data\\Lists\\BigTitle.txt");
			strLine = typeList.ReadLine();
			cmbTitleAlph.Items.Add("ALL");
			while  (strLine!=null)
			{
				cmbTitleAlph.Items.Add(strLine);
				strLine = typeList.ReadLine();
			}
			typeList.Close();

			typeList = new StreamReader(Application.StartupPath+"\\Data\\Lists\\YearTitleList.txt");
			strLine = typeList.ReadLine();
			cmbTitleDate.Items.Add("ALL");
			while  (strLine!=null)
			{
				cmbTitleDate.Items.Add(strLine);
				strLine = typeList.ReadLine();
			}
			typeList.Close();

			// Setting the texts raises each TextChanged handler, so the Globals clauses start out
			// empty for "ALL".
			cmbType.Text=cmbAuthor.Text=cmbTitleAlph.Text=cmbTitleDate.Text="ALL";
		}
		/// <summary>
		/// Builds an author clause from one author row; a comma is read as "last, first" and
		/// swapped. A single column "Smith, John" gives " and (author contains(John Smith))".
		/// </summary>
		private string getAuthorSearchString(string [] poAuthorVariations)
		{
			string strReturn = "";
			int commaPosition;
			string fname;
			string lname;
			// construct search string
			if (poAuthorVariations.Length == 1)
			{
				if (poAuthorVariations[0].IndexOf(",") > -1)
				{
					commaPosition = poAuthorVariations[0].IndexOf(",");
					fname = poAuthorVariations[0].Substring(commaPosition+1).Trim();
					lname = poAuthorVariations[0].Substring(0,commaPosition).Trim();
					strReturn = " and (author contains("+fname+" "+lname+"))";
				}
				else
				{
					strReturn = " and (author contains("+poAuthorVariations[0].Trim()+"))";
				}
			}
			else if (poAuthorVariations.Length > 1)
			{
				// With more than one column the first, displayed column is skipped and the others
				// are joined with "or". Row "Smith, John", "Smith, J.", "J Smith" gives " and
				// (author contains(J. Smith)) or (author contains(J Smith))".
				for (int i=1; i < poAuthorVariations.Length; i++)
				{
					if (poAuthorVariations[i].IndexOf(",") > -1)
					{
						commaPosition = poAuthorVariations[i].IndexOf(",");
						fname = poAuthorVariations[i].Substring(commaPosition+1).Trim();
						lname = poAuthorVariations[i].Substring(0,commaPosition).Trim();
						if (i==1)
						{
							strReturn = " and (author contains("+fname+" "+lname+"))";
						}
						else
						{
							strReturn += " or (author contains("+fname+" "+lname+"))";
						}
					}
					else
					{
						if (i==1)
						{
							strReturn = " and (author contains("+poAuthorVariations[i].Trim()+"))";
						}
						else
						{
							strReturn += " or (author contains("+poAuthorVariations[i].Trim()+"))";
						}
					}
				}
			}
			return strReturn;
		}
		private void btnFieldSearch_Click(object sender, System.EventArgs e)
		{
			// Flags that the field clauses are to be kept; btnCancel clears this flag again.
			Globals.keepFields = true;
			Globals.strAuthor = "";

			// if cmbAuth text not blank or ALL, build author search string
			if (cmbAuthor.Text.Length > 0 && cmbAuthor.Text != "ALL")
			{
				// check hash
				if (this.moAuthorHash.ContainsKey(cmbAuthor.Text))
				{
					Globals.strAuthor = this.moAuthorHash[cmbAuthor.Text].ToString();
				}
				else
				{
					// An author typed in by hand that is not in the hash is swapped at the first
					// comma without trimming, so "Smith, John" becomes " John Smith".
					if (cmbAuthor.Text.IndexOf(",") > -1)
					{
						int commaPosition = cmbAuthor.Text.IndexOf(",");
						string fname = cmbAuthor.Text.Substring(commaPosition+1);
						string lname = cmbAuthor.Text.Substring(0,commaPosition);
						Globals.strAuthor = " and (author contains("+fname+" "+lname+"))";
					}
					else
					{
						Globals.strAuthor = " and (author contains("+cmbAuthor.Text+"))";
					}
				}
			}
			else
			{
				cmbAuthor.Text = "ALL";
			}

			// build Title search string
			Globals.strTitle = "";
			string strTitle = "";
			if (cmbTitleAlph.Visible)
				strTitle = cmbTitleAlph.Text;
			else
				strTitle = cmbTitleDate.Text;

			if (strTitle.Length > 0 && strTitle != "ALL")
			{
				// A title that starts with four digits and a space is treated as year-first and
				// rewritten as the title, five spaces, then the year. "1999 Some Title" gives
				// "Some Title     1999"; if the four characters are not a number, the whole text
				// is used.
				if (strTitle.Length > 4 && strTitle[4] == ' ')
				{
					try
					{
						int.Parse(strTitle.Substring(0,4));
						Globals.strTitle = " and (HtmlTitle contains("+strTitle.Substring(5).Trim()+"     "+strTitle.Substring(0,4)+"))";
					}
					catch(FormatException)
					{
						Globals.strTitle = " and (HtmlTitle contains("+strTitle+"))";
					}
				}
				else
				{
					Globals.strTitle = " and (HtmlTitle contains("+strTitle+"))";
				}
			}
			else
				cmbTitleAlph.Text=cmbTitleDate.Text="ALL";

			// build type search string
			Globals.strType = "";
			if (cmbType.Text.Length > 0 && cmbType.Text != "ALL")
				Globals.strType = " and (type contains("+cmbType.Text+"))";
			else
				cmbType.Text = "ALL";

			// perform search
			bool pbKeepWorkset = false;
			bool pbIsBrowse = false;
			bool pbIsSubdoc = false;
			string searchstring="";
			searchstring =  Application.StartupPath+"\\Data\\Indexes\\NCL\\";
			// The same index path with each backslash written as %5c, which is the URL escape for
			// a backslash.
			Globals.IndexName = "&Index="+Application.StartupPath.Replace("\\","%5c")+"%5cData%5cIndexes%5cNCL";

			Globals.index = searchstring;
			int maxTextResults = 0;
			char[] charArray = cmbType.Text.ToCharArray();
			bool containsLetterOrDigit = false;
			for(int i = 0; i < charArray.Length; i++)
			{
				if(char.IsLetterOrDigit(charArray[i]))
				{
					containsLetterOrDigit = true;
				}
			}

			// A type made only of symbols or spaces, such as "--", is reset to "ALL" and replaced
			// by a wildcard type clause, overriding the clause built above.
			if(!containsLetterOrDigit && !cmbType.Text.Equals("ALL"))
			{
				cmbType.Text="ALL";
				Globals.strType = " and (type contains(\"?*\"))";
			}
			
			form1.fieldSearch(searchstring, 100000, maxTextResults, pbKeepWorkset, pbIsBrowse, pbIsSubdoc, 100000);
		}
		private void quickSearch()
		{
			string searchstring="";
			searchstring =  Application.StartupPath+"\\Data\\Indexes\\NCL\\";
			Globals.IndexName = "&Index="+Application.StartupPath.Replace("\\","%5c")+"%5cData%5cIndexes%5cNCL";

			Globals.index = searchstring;
			char[] charArray = cmbType.Text.ToCharArray();
			bool containsLetterOrDigit = false;
			for(int i = 0; i < charArray.Length; i++)
			{
				if(char.IsLetterOrDigit(charArray[i]))
				{
					containsLetterOrDigit = true;
				}
			}

			if(!containsLetterOrDigit && !cmbType.Text.Equals("ALL"))
			{
				cmbType.Text="ALL";
				Globals.strType = " and (type contains(\"?*\"))";
			}
			// Runs the owner's search through its button handler with the clauses already stored
			// in Globals, then switches the owner to its first tab.
			Globals.globalSearchJob = form1.searchJob;

			form1.btnSearch_Click(null, null);
			form1.tabControl1.SelectedIndex = 0;

			return;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Globals.keepFields = false;
			Close();
		}

		private void NCLFields_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// clear search strings
			Globals.strAuthor = "";
			Globals.strTitle="";
			Globals.strType = "";
			// Cancelling the close keeps the form alive and only hides it, so Cancel and the
			// window's close box both end here with the clauses cleared.
			e.Cancel = true; 
			this.Visible = false;
		}

		/// <summary>
		/// Switching between the title lists clears the title clause; it is rebuilt by the next
		/// edit or by the search button, which reads whichever list is visible.
		/// </summary>
		private void rbtDate_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtDate.Checked)
			{
				cmbTitleDate.Visible = true;
				cmbTitleAlph.Visible = false;
			}
			Globals.strTitle = "";
		}

		private void rbtAlph_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtAlph.Checked)
			{
				cmbTitleAlph.Visible = true;
				cmbTitleDate.Visible = false;
			}
			Globals.strTitle = "";
		}

		private void btnHide_Click(object sender, System.EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void cmbAuthor_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void cmbTitleAlph_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void cmbType_TextChanged(object sender, System.EventArgs e)
		{
			Globals.strType = "";
			// Clearing the box resets it to "ALL"; typing "ALL" leaves the clause empty.
			if (cmbType.Text.Length > 0 && !cmbType.Text.Equals("ALL"))
				Globals.strType = " and (type contains("+cmbType.Text+"))";
			else if (cmbType.Text.Length == 0)
				cmbType.Text="ALL";
		}

		private void cmbAuthor_TextChanged(object sender, System.EventArgs e)
		{
			Globals.strAuthor = "";
			if (cmbAuthor.Text.Length > 0 && cmbAuthor.Text != "ALL")
			{
				// check hash first, this overrides lname,fname reversal
				if (this.moAuthorHash.ContainsKey(cmbAuthor.Text))
				{
					Globals.strAuthor = this.moAuthorHash[cmbAuthor.Text].ToString();
				}
				else
				{
					// Names not in the hash search the stdAuthor field with commas removed, so
					// "Smith, John" becomes "Smith John".
					Globals.strAuthor = " and (stdAuthor contains("+cmbAuthor.Text.Replace(",","")+"))";
				}
			}
			else
			{
				if (cmbAuthor.Text.Length == 0)
				{
					cmbAuthor.Text = "ALL";
				}
			}				
		}

		private void cmbTitleAlph_TextChanged(object sender, System.EventArgs e)
		{
			Globals.strTitle="";
			string strTitle="";
			strTitle = cmbTitleAlph.Text;
			if (strTitle.Length > 0 && strTitle != "ALL")
			{
				// Cuts off any text from a run of five spaces onward, as long as the run is not at
				// the very start: "Some Title     1999" becomes "Some Title".
				if (strTitle.IndexOf("     ") > 0)
				{
					strTitle = strTitle.Substring(0,strTitle.IndexOf("     "));
				}
				Globals.strTitle = " and (HtmlTitle contains("+strTitle+"))";
			}
			else if (strTitle.Length == 0)
				cmbTitleAlph.Text = "ALL";
		}

		private void cmbTitleDate_TextChanged(object sender, System.EventArgs e)
		{
			Globals.strTitle="";
			string strTitle="";
			string [] arrTitle;

			if (cmbTitleDate.Text.Length > 0 && cmbTitleDate.Text != "ALL")
			{
				// Drops everything up to the first space, so "1999 Some Title" becomes "Some
				// Title"; a leading space does not count.
				if (cmbTitleDate.Text.IndexOf(" ") > 0)
				{
					arrTitle = cmbTitleDate.Text.Split(new char[]{' '},2);
					strTitle = arrTitle[1].Trim();
				}
				else
				{
					strTitle = cmbTitleDate.Text;
				}

				Globals.strTitle = " and (HtmlTitle contains("+strTitle+"))";
			}
			else if (strTitle.Length == 0)
				cmbTitleDate.Text = "ALL";
		}
	}
}
