/*
 * UI tests for the bookmarks panel, Find In Text and Find Next, the next-marker button, copy and
 * select all, and the shown text's context menu. Each test drives a searchDemo window through the
 * Ui helper inside Ui.Run and ends with Ui.Stop. Bookmark tests first overwrite the file named by
 * BookmarksFile, so every assert compares against a known starting content. Several tests start at
 * Heaven and Hell n. 1 through PassageTests.StartAtHeavenAndHell. Results are read back from
 * Globals, control text, the clipboard and the messages gathered in Ui.Messages.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BRATERIA;
using Xunit;

public class BrowserTests
{
	/// <summary>
	/// Bookmarks file under the application's path; StartTests writes it too before starting, so
	/// both classes share this one file.
	/// </summary>
	public static string BookmarksFile
	{
		get { return Path.Combine(Ui.AppPath, "Data/Bookmarks/bookmarks.txt"); }
	}

	[Fact]
	public void BookmarkDocumentAndRemoveBookmark()
	{
		Ui.Run(delegate
		{
			// A bookmark line for another passage, so the test can check that the new line is
			// added after it and that removing the new one leaves exactly this text.
			string other = "<a href=?cmd=getdoc&DocId=14>Heaven and Hell n. 10</a><br>\n";
			File.WriteAllText(BookmarksFile, other);
			searchDemo form = PassageTests.StartAtHeavenAndHell();
			Control panel = (Control)Ui.Get(form, "mwbBookmarks");
			Button btnBookmark = (Button)Ui.Get(form, "btnBookmark");
			Assert.Equal("Bookmark Document", btnBookmark.Text);
			Ui.Click(form, "btnBookmark");
			// Bookmarking appends a link line with the passage title to the file, and the panel
			// then lists both titles in file order.
			Assert.Contains(">Heaven and Hell n. 1</a><br>", File.ReadAllText(BookmarksFile));
			Assert.Equal("Heaven and Hell n. 10\nHeaven and Hell n. 1", panel.Text.Trim());
			// The caption flips once the shown passage is bookmarked, and the next click removes
			// only that passage's line.
			Assert.Equal("Remove Bookmark", btnBookmark.Text);
			Ui.Click(form, "btnBookmark");
			Assert.Equal(other, File.ReadAllText(BookmarksFile));
			Assert.Equal("Heaven and Hell n. 10", panel.Text.Trim());
			Assert.Equal("Bookmark Document", btnBookmark.Text);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void ClickingABookmarkShowsThatPassage()
	{
		Ui.Run(delegate
		{
			// An empty file makes the bookmark clicked below the panel's only entry.
			File.WriteAllText(BookmarksFile, "");
			searchDemo form = PassageTests.StartAtHeavenAndHell();
			Ui.Click(form, "btnBookmark");
			// Moving on to n. 2 first means the later click on the bookmark must navigate back to
			// n. 1.
			Ui.Click(form, "btnNextPassage");
			Assert.Equal("Heaven and Hell n. 2", Globals.Title);
			form.tabControl1.SelectedIndex = 1;
			// Clicks on the panel, whose only link is the n. 1 bookmark.
			Ui.MouseAt((Control)Ui.Get(form, "mwbBookmarks"), 3, MouseButtons.Left);
			Assert.Equal("Heaven and Hell n. 1", Globals.Title);
			Assert.Contains("His love makes heaven", Ui.Shown(form));
			Assert.Equal("Remove Bookmark", ((Button)Ui.Get(form, "btnBookmark")).Text);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void ClearExportAndImportBookmarks()
	{
		Ui.Run(delegate
		{
			File.WriteAllText(BookmarksFile, "");
			searchDemo form = PassageTests.StartAtHeavenAndHell();
			Control panel = (Control)Ui.Get(form, "mwbBookmarks");
			Ui.Click(form, "btnBookmark");
			// Deleted first so the asserts below can only pass on what the export writes.
			string exported = Path.Combine(Path.GetTempPath(), "exported.bmk");
			File.Delete(exported);
			// The file dialog's answer is queued before the menu click that opens it; menuItem36
			// exports and menuItem35 imports.
			Ui.AnswerFileDialog(exported);
			Ui.Click(form, "menuItem36");
			Assert.Contains(">Heaven and Hell n. 1</a><br>", File.ReadAllText(exported));
			form.tabControl1.SelectedIndex = 1;
			// Clearing empties both the file and the panel, so the import below is the only source
			// of the restored line.
			Ui.Click(form, "btnClearBM");
			Assert.Equal("", File.ReadAllText(BookmarksFile));
			Assert.Equal("", panel.Text.Trim());
			Ui.AnswerFileDialog(exported);
			Ui.Click(form, "menuItem35");
			Assert.Contains(">Heaven and Hell n. 1</a><br>", File.ReadAllText(BookmarksFile));
			Assert.Equal("Heaven and Hell n. 1", panel.Text.Trim());
			Ui.Stop(form);
		});
	}

	[Fact]
	public void FindInTextAndFindNextSelectEachMatchInTurn()
	{
		Ui.Run(delegate
		{
			// With no stored find word, Find Next only reports that Find In Text must come first.
			Globals.findWord = null;
			Globals.findCriteria = 0;
			searchDemo form = Ui.Start();
			Ui.Click(form, "menuItem29");
			Assert.Equal("You must use \"Find In Text...\" before using \"Find Next\".", Ui.Messages[0]);
			form.moSelectionPanel.MyChoice[0].TB.Text = "1\r\n"; // Love is the life of man. The Lord ...
			Ui.Pump();
			// The answer is queued before menuItem28 (Find In Text) prompts for the word.
			Ui.AnswerPrompt("the");
			Ui.Click(form, "menuItem28");
			// In "Love is the life of man. The Lord ..." the first match is "the"; the next Find
			// Next lands on "The", so matching ignores case.
			int first = Ui.Shown(form).IndexOf("the");
			Assert.Equal(first, form.mwbDisplay.SelectionStart);
			Assert.Equal(3, form.mwbDisplay.SelectionLength);
			Ui.Click(form, "menuItem29");
			Assert.Equal(Ui.Shown(form).IndexOf("The"), form.mwbDisplay.SelectionStart);
			Ui.Click(form, "menuItem29");
			// After the last match Find Next reports no more matches, and the click after that
			// starts over at the first match.
			Assert.Equal("No More Matches Found.", Ui.Messages[1]);
			Ui.Click(form, "menuItem29");
			Assert.Equal(first, form.mwbDisplay.SelectionStart);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void NextMarkerGoesToEachHitInTurn()
	{
		Ui.Run(delegate
		{
			// Cleared before the window starts; with it off, the three clicks below step Love,
			// love, then back to Love with no answer queued.
			Globals.promptJumpNextMarker = false;
			searchDemo form = Ui.StartWithAllWritings();
			Ui.Search(form, "love");
			form.listView1.Items[3].Selected = true; // Divine Love and Wisdom n. 1: "Love is ... love itself"
			Ui.Pump();
			string shown = Ui.Shown(form);
			Ui.Click(form, "btnNextMarker");
			// The capitalised "Love" comes first in the text, so IndexOf finds each hit in the
			// order the clicks select them.
			Assert.Equal(shown.IndexOf("Love"), form.mwbDisplay.SelectionStart);
			Assert.Equal("Love", form.mwbDisplay.SelectedText);
			Ui.Click(form, "btnNextMarker");
			Assert.Equal(shown.IndexOf("love"), form.mwbDisplay.SelectionStart);
			Ui.Click(form, "btnNextMarker");
			Assert.Equal(shown.IndexOf("Love"), form.mwbDisplay.SelectionStart);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void CopyAndSelectAll()
	{
		Ui.Run(delegate
		{
			searchDemo form = PassageTests.StartAtHeavenAndHell();
			// menuItem6 selects all of the shown text; menuItem10 copies the selection of
			// whichever box has focus.
			Ui.Click(form, "menuItem6");
			Assert.Equal(Ui.Shown(form), form.mwbDisplay.SelectedText);
			Ui.Click(form, "menuItem10");
			Assert.Equal(Ui.Shown(form), Clipboard.GetText());
			// Page 3 of tabControl2 holds the first copied-text box, so copy now takes its
			// selection instead of the shown passage.
			form.tabControl2.SelectedIndex = 3;
			form.rtbCopied1.Text = "Kept for later.";
			form.rtbCopied1.Focus();
			form.rtbCopied1.SelectAll();
			Ui.Click(form, "menuItem10");
			Assert.Equal("Kept for later.", Clipboard.GetText());
			// With the search box focused, copy takes its selected text.
			form.txtSearch.Text = "heaven";
			form.txtSearch.Focus();
			form.txtSearch.SelectAll();
			Ui.Click(form, "menuItem10");
			Assert.Equal("heaven", Clipboard.GetText());
			// Emptied so later tests start without this text.
			form.rtbCopied1.Text = "";
			Ui.Stop(form);
		});
	}

	[Fact]
	public void TheShownTextsContextMenuDoesWhatItsMenuTwinsDo()
	{
		Ui.Run(delegate
		{
			searchDemo form = PassageTests.StartAtHeavenAndHell();
			ContextMenu menu = (ContextMenu)Ui.Get(form, "myCustomContextMenu");
			bool popped = false;
			// This WinForms Timer ticks on the UI thread while the menu's loop runs, and its tick
			// deactivates the menu's tracker through reflection so the right click can return.
			Timer dismiss = new Timer();
			dismiss.Interval = 200;
			dismiss.Tick += delegate
			{
				dismiss.Stop();
				object tracker = Ui.Get(menu, "tracker");
				tracker.GetType().GetMethod("Deactivate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(tracker, null);
			};
			menu.Popup += delegate { popped = true; dismiss.Start(); };
			Ui.MouseAt(form.mwbDisplay, 5, MouseButtons.Right);
			// popped shows the right click opened this menu.
			Assert.True(popped);
			int windows = form.moTextWindows.Count;
			// Item 1 opens a new text window, item 2 the notes form, item 0 the TA form.
			menu.MenuItems[1].PerformClick();
			Assert.Equal(windows + 1, form.moTextWindows.Count);
			menu.MenuItems[2].PerformClick();
			Assert.True(((Form)Ui.Get(form, "notesForm")).Visible);
			menu.MenuItems[0].PerformClick();
			Assert.True(((Form)Ui.Get(form, "TAform")).Visible);
			// The main window stays disabled while the TA form is open.
			Assert.False(form.Enabled);
			((Form)Ui.Get(form, "TAform")).Close();
			Assert.True(form.Enabled);
			((Form)Ui.Get(form, "notesForm")).Close();
			((Form)form.moTextWindows[windows]).Close();
			Ui.Stop(form);
		});
	}
}
