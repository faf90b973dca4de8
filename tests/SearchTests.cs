/*
 * UI tests for searching: hit counts per ticked work, refused queries, biblical references,
 * opening a result with its hits marked, moving through a work, the results order, search history
 * and field searches in the yearly New Church Life volumes. EngineRuleTests then checks the query
 * language by the rows it returns: connectors, phrases, proximity, grouping, wildcards and field
 * containment. Rows are read as passage title with hit count in brackets through Ui.Results and
 * Ui.SearchRows, and refusals through Ui.Messages. Tests that change a stored sort choice set
 * Globals.selectEnglishResults or selectNCLResults back to 0.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRATERIA;
using Xunit;

public class SearchTests
{
	[Fact]
	public void SearchListsTheCheckedWorksWithTheirHitCounts()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			// Sort choice 0 gives the order expected below.
			Globals.selectEnglishResults = 0;
			Ui.Check(form, "Divine Love and Wisdom", "Heaven and Hell");
			form.txtSearch.Text = "love";
			Ui.Enter(form.txtSearch);
			// Divine Love and Wisdom n. 1 counts 2 because it holds both "Love" and "love".
			Assert.Equal(new string[] { "Heaven and Hell n. 3 (1)", "Heaven and Hell n. 1 (1)", "Divine Love and Wisdom n. 2 (1)", "Divine Love and Wisdom n. 1 (2)" }, Ui.Results(form));
			Assert.Equal("4 Document(s)", form.lblHitCount.Text);
			Assert.Equal("love", form.txtSearch.Text);
			Ui.Check(form, "Heaven and Hell", "Heaven and its Wonders and Hell");
			Assert.Equal(new string[] { "Heaven and Hell n. 3 (1)", "Heaven and Hell n. 2 (1)", "Heaven and Hell n. 1 (2)" }, Ui.SearchRows(form, "heaven"));
			// With nothing ticked the search returns no rows.
			Ui.Check(form);
			Assert.Empty(Ui.SearchRows(form, "heaven"));
			Ui.Stop(form);
		});
	}

	[Fact]
	public void ARequestWithBadQuotesOrNoLetterIsRefused()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			Ui.SearchRows(form, "\"love");
			Ui.SearchRows(form, "love \"\" heaven");
			Ui.SearchRows(form, "?!");
			Assert.Equal(new string[] { "Unclosed quotes are not allowed. Please change your query.", "Empty quotes are not allowed. Please change your query.",
				"Your search must contain alphanumeric characters." }, Ui.Messages.ToArray());
			Ui.Stop(form);
		});
	}

	[Fact]
	public void ABiblicalReferenceFindsThePassagesThatCiteIt()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			// References go in angle brackets as testament, book and verse: "Matt:4" finds only
			// Heaven and Hell n. 2, while the range 3-5 also finds True Christian Religion n. 1.
			Assert.Equal(new string[] { "Heaven and Hell n. 2 (3)" }, Ui.SearchRows(form, "<NT Matt:4>"));
			Assert.Equal(new string[] { "True Christian Religion n. 1 (3)", "Heaven and Hell n. 2 (3)" }, Ui.SearchRows(form, "<NT Matt:3-5>"));
			Assert.Equal(new string[] { "True Christian Religion n. 1 (2)", "Heaven and Hell n. 2 (2)" }, Ui.SearchRows(form, "<NT Matt:>"));
			Assert.Equal(new string[] { "True Christian Religion n. 1 (2)" }, Ui.SearchRows(form, "<NT Rev: REF>"));
			Assert.Empty(Ui.Messages);
			// Without the space and colon the reference is refused with one message.
			Ui.SearchRows(form, "<NTMatt>");
			Assert.Equal(new string[] { "Invalid Format for Searles Reference" }, Ui.Messages.ToArray());
			Ui.Stop(form);
		});
	}

	[Fact]
	public void OpeningAResultShowsThePassageWithItsHitsMarked()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			Ui.SearchRows(form, "love");
			form.listView1.Items[form.listView1.Items.Count - 1].Selected = true;
			Ui.Pump();
			Assert.Equal(2, form.tabControl2.SelectedIndex);
			Assert.Contains("Love is the life of man.", Ui.Shown(form));
			Assert.Equal("Divine Love and Wisdom", form.lblDoc.Text);
			Assert.Equal("n. 1", form.lblNumber.Text);
			// In the shown HTML each hit sits in a numbered anchor and a yellow span; anchors 1
			// and 2 follow the hits' order in the text.
			MatchCollection hits = Regex.Matches(Ui.ShownHtml(form), @"<A NAME=hit(\d+)><span style=""background-color: Yellow"">(\w+)</span>");
			Assert.Equal(2, hits.Count);
			Assert.Equal("1 Love 2 love", hits[0].Groups[1] + " " + hits[0].Groups[2] + " " + hits[1].Groups[1] + " " + hits[1].Groups[2]);
			// n. 1 is the first passage of the work, so Previous is disabled.
			Assert.False(((Button)Ui.Get(form, "btnPrevPass")).Enabled);
			Assert.True(((Button)Ui.Get(form, "btnNextPassage")).Enabled);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void NextAndPreviousNumberMoveThroughTheWorkMarkingTheSearch()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			Ui.SearchRows(form, "love");
			form.listView1.Items[1].Selected = true; // Heaven and Hell n. 1
			Ui.Pump();
			// Next moves to n. 2 even though the list above shows it has no "love"; n. 3 has one,
			// so its hit is marked.
			Ui.Click(form, "btnNextPassage");
			Assert.Equal("n. 2", form.lblNumber.Text);
			Assert.Contains("Heaven is within man", Ui.Shown(form));
			Ui.Click(form, "btnNextPassage");
			Assert.Equal("n. 3", form.lblNumber.Text);
			Assert.Contains("<A NAME=hit1>", Ui.ShownHtml(form));
			// n. 3 is the last passage of the work, so Next is disabled there.
			Assert.False(((Button)Ui.Get(form, "btnNextPassage")).Enabled);
			Ui.Click(form, "btnPrevPass");
			Assert.Equal("n. 2", form.lblNumber.Text);
			Assert.True(((Button)Ui.Get(form, "btnPrevPass")).Enabled);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void TheChosenResultsOrderIsUsedByTheNextSearch()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			Ui.Click(form, "mnuItmSearchResSortOrder");
			// The sort form is kept in a field and reused by each later opening; OK stores the
			// chosen order for the next search and Cancel discards it.
			Form sortForm = (Form)Ui.Get(form, "searchResultsSortForm");
			((ComboBox)Ui.Get(sortForm, "cmbSortEnglish")).SelectedItem = "Occurrences";
			((Button)Ui.Get(sortForm, "btnOK")).PerformClick();
			Assert.Equal("Divine Love and Wisdom n. 1 (2)", Ui.SearchRows(form, "love")[0]);
			Ui.Click(form, "mnuItmSearchResSortOrder");
			((ComboBox)Ui.Get(sortForm, "cmbSortEnglish")).SelectedItem = "Date Written";
			((Button)Ui.Get(sortForm, "btnOK")).PerformClick();
			Assert.Equal(new string[] { "True Christian Religion n. 2 (1)", "True Christian Religion n. 3 (1)", "Divine Love and Wisdom n. 2 (2)", "Heaven and Hell n. 3 (1)" }, Ui.SearchRows(form, "one or mutual"));
			Ui.Click(form, "mnuItmSearchResSortOrder");
			((ComboBox)Ui.Get(sortForm, "cmbSortEnglish")).SelectedItem = "Occurrences";
			((Button)Ui.Get(sortForm, "btnCancel")).PerformClick();
			// OK with no change keeps Date Written, so the cancelled Occurrences choice was not
			// stored.
			Ui.Click(form, "mnuItmSearchResSortOrder");
			((Button)Ui.Get(sortForm, "btnOK")).PerformClick();
			Assert.Equal("True Christian Religion n. 2 (1)", Ui.SearchRows(form, "one or mutual")[0]);
			// Reset so other tests get the default order.
			Globals.selectEnglishResults = 0;
			Ui.Stop(form);
		});
	}

	[Fact]
	public void SearchHistoryPutsAnEarlierSearchBackInTheSearchBox()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			Ui.SearchRows(form, "love");
			Ui.SearchRows(form, "wisdom");
			Ui.Click(form, "menuItem5");
			Form history = null;
			// The history form is found among the open forms by its type.
			foreach (Form open in Application.OpenForms)
			{
				if (open is SearchHistory)
					history = open;
			}
			ListBox list = (ListBox)Ui.Get(history, "lbxSearchHistory");
			Assert.True(list.Items.Contains("love"));
			Assert.True(list.Items.Contains("wisdom"));
			list.SelectedItem = "love";
			((Button)Ui.Get(history, "btnSelect")).PerformClick();
			Assert.Equal("love", form.txtSearch.Text);
			Ui.Click(form, "menuItem5");
			// The second opening is taken as the newest open form.
			history = (Form)Application.OpenForms[Application.OpenForms.Count - 1];
			list = (ListBox)Ui.Get(history, "lbxSearchHistory");
			list.SelectedItem = "wisdom";
			// OnDoubleClick is protected, so it is called through reflection; the form is then
			// pumped at most 20 times until it is disposed.
			typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
			for (int i = 0; i < 20 && !history.IsDisposed; i++)
				Ui.Pump();
			Assert.Equal("wisdom", form.txtSearch.Text);
			Assert.True(history.IsDisposed);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void NclFieldsFieldOnlySearchListsTheMatchingItems()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			Globals.selectNCLResults = 0;
			// Collection 2 holds the New Church Life volumes, where btnNCL opens the field-search
			// form.
			Ui.Collection(form, 2);
			Ui.Check(form, "1875", "1876");
			Ui.Click(form, "btnNCL");
			NCLFields fields = (NCLFields)Ui.Get(form, "NCLform");
			((ComboBox)Ui.Get(fields, "cmbType")).Text = "Sermon";
			Ui.Click(fields, "btnFieldSearch");
			// Type "Sermon" lists items of that type; type ALL with an author lists that author's
			// items.
			Assert.Equal(new string[] { "A Sermon on Charity 1875", "The Doctrine of Uses 1876" }, Ui.Results(form));
			((ComboBox)Ui.Get(fields, "cmbType")).Text = "ALL";
			((ComboBox)Ui.Get(fields, "cmbAuthor")).Text = "Smith, John";
			Ui.Click(fields, "btnFieldSearch");
			Assert.Equal(new string[] { "Editorial Notes 1875", "Editorial Notes 1876" }, Ui.Results(form));
			form.listView1.Items[0].Selected = true;
			Ui.Pump();
			// The number label shows the author in first-last order: "Smith, John" becomes "John
			// Smith".
			Assert.Equal("1875", form.lblYear.Text);
			Assert.Equal("John Smith", form.lblNumber.Text);
			fields.Close();
			Ui.Stop(form);
		});
	}
}

/// <summary>
/// Checks search rules by the rows each query returns over all writings and the New Church Life
/// volumes.
/// </summary>
public class EngineRuleTests
{
	[Fact]
	public void PhrasesConnectorsProximityAndWildcards()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			// Bare adjacent words return no row, unlike the same words quoted or joined by "and".
			Assert.Empty(Ui.SearchRows(form, "love wisdom"));
			Assert.Equal(new string[] { "Divine Love and Wisdom n. 2 (3)" }, Ui.SearchRows(form, "\"love and wisdom\""));
			Assert.Equal(new string[] { "Divine Love and Wisdom n. 2 (2)", "Divine Love and Wisdom n. 1 (3)" }, Ui.SearchRows(form, "love and wisdom"));
			Assert.Equal(new string[] { "Heaven and Hell n. 3 (1)", "Divine Love and Wisdom n. 2 (1)", "Divine Love and Wisdom n. 1 (1)" }, Ui.SearchRows(form, "wisdom or mutual"));
			Assert.Equal(new string[] { "Heaven and Hell n. 3 (1)", "Heaven and Hell n. 1 (1)" }, Ui.SearchRows(form, "love and not wisdom"));
			// w/2 finds only n. 2, w/3 finds one more passage, and "not w/2" keeps passages where
			// "love" is not within two words of "wisdom".
			Assert.Equal(new string[] { "Divine Love and Wisdom n. 2 (2)" }, Ui.SearchRows(form, "love w/2 wisdom"));
			Assert.Equal(2, Ui.SearchRows(form, "love w/3 wisdom").Length);
			Assert.Equal(new string[] { "Heaven and Hell n. 3 (1)", "Heaven and Hell n. 1 (1)", "Divine Love and Wisdom n. 1 (2)" }, Ui.SearchRows(form, "love not w/2 wisdom"));
			// Parentheses group a sub-query, and "?" and "*" act as wildcards.
			Assert.Equal(new string[] { "True Christian Religion n. 3 (2)", "Heaven and Hell n. 3 (1)" }, Ui.SearchRows(form, "mutual or (faith and charity)"));
			Assert.Equal(new string[] { "Divine Love and Wisdom n. 2 (1)", "Divine Love and Wisdom n. 1 (1)" }, Ui.SearchRows(form, "wisd*"));
			Assert.Equal(4, Ui.SearchRows(form, "l?ve").Length);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void AFieldContainsItsWordsInOrder()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			Globals.selectNCLResults = 0;
			Ui.Collection(form, 2);
			Ui.Check(form, "1875", "1876");
			// "John Smith" matches both Editorial Notes; the reversed order matches none.
			Assert.Equal(new string[] { "Editorial Notes 1875 (1)", "Editorial Notes 1876 (1)" }, Ui.SearchRows(form, "church and (author contains(John Smith))"));
			Assert.Empty(Ui.SearchRows(form, "church and (author contains(Smith John))"));
			Ui.Stop(form);
		});
	}
}
