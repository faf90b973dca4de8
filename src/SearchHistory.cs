/*
 * Lists past searches and copies the chosen one into the main form's search box. On load, the
 * comma-separated Globals.searchHistory string is split, and its first Globals.searchHistNum
 * pieces are listed. Select or a double-click writes the highlighted text to form1.txtSearch and
 * closes the form, so MyForm1 must be set first.
 */
namespace BRATERIA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class SearchHistory : System.Windows.Forms.Form
	{
		/// <summary>
		/// Carries a form into a worker thread; frm must be set before CloseWindow runs, and
		/// BeginInvoke returns without waiting for Close to finish.
		/// </summary>
		public class WorkerThreadHandler
		{
			public System.Windows.Forms.Form frm;

			public void CloseWindow()
			{
				// close the form on the thread that owns it
				frm.BeginInvoke(new System.Windows.Forms.MethodInvoker(frm.Close));
			}
		}

		private System.Windows.Forms.ListBox lbxSearchHistory;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSelect;
		/// <summary>
		/// Receives the chosen entry; it stays null until MyForm1 is set, and both select handlers
		/// use it.
		/// </summary>
		private searchDemo form1;

		public searchDemo MyForm1
		{
			set { form1 = value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SearchHistory()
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
			this.lbxSearchHistory = new System.Windows.Forms.ListBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbxSearchHistory
			// 
			this.lbxSearchHistory.Location = new System.Drawing.Point(8, 8);
			this.lbxSearchHistory.Name = "lbxSearchHistory";
			this.lbxSearchHistory.Size = new System.Drawing.Size(248, 186);
			this.lbxSearchHistory.TabIndex = 0;
			this.lbxSearchHistory.DoubleClick += new System.EventHandler(this.lbxSearchHistory_DoubleClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(96, 208);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.Location = new System.Drawing.Point(184, 208);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.TabIndex = 2;
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// SearchHistory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 238);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lbxSearchHistory);
			this.Name = "SearchHistory";
			this.ShowInTaskbar = false;
			this.Text = "SearchHistory";
			this.Load += new System.EventHandler(this.SearchHistory_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void SearchHistory_Load(object sender, System.EventArgs e)
		{
			string[] tmpHist;
			int i;

			// For example, "cat,dog,bird" with searchHistNum 2 lists "cat" and "dog"; the count,
			// not the number of pieces, bounds the loop.
			tmpHist = System.Text.RegularExpressions.Regex.Split(Globals.searchHistory, ",");
			for(i=0; i < Globals.searchHistNum; i++)
			{
				lbxSearchHistory.Items.Add(tmpHist[i]);
			}
			// With the first entry preselected, Select works at once; an empty list leaves Text
			// empty, so Select does nothing.
			if (lbxSearchHistory.Items.Count > 0) lbxSearchHistory.SelectedIndex = 0;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			// Empty or null Text means nothing is highlighted, so the form stays open and the
			// search box is left alone.
			if(lbxSearchHistory.Text != "" && lbxSearchHistory.Text != null)
			{
				form1.txtSearch.Text = lbxSearchHistory.Text;
				Close();
			}
		}

		private void lbxSearchHistory_DoubleClick(object sender, System.EventArgs e)
		{
			if(lbxSearchHistory.Text != "" && lbxSearchHistory.Text != null)
			{
				form1.txtSearch.Text = lbxSearchHistory.Text;
				// The close is started on a new thread rather than called directly from this
				// double-click handler; the thread hands it back to the form's own thread.
				WorkerThreadHandler myWorkerThreadHandler = new WorkerThreadHandler();
				myWorkerThreadHandler.frm= this;
				System.Threading.ThreadStart myThreadDelegate = new System.Threading.ThreadStart(myWorkerThreadHandler.CloseWindow);
				System.Threading.Thread myThread = new System.Threading.Thread(myThreadDelegate);
				myThread.Start();
					
			}
		}
	}	
}
