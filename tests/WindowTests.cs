/*
 * Drives the main search window through the Ui helpers and checks how it changes, each test
 * running inside Ui.Run so its body executes on the single Windows Forms thread. Controls are
 * reached by their field names through reflection: menu items and buttons are clicked, dialog
 * fields are filled in, and the test then asserts on the window, its dialogs or the shown passage.
 * Message boxes get Ui.Answer and their texts land in Ui.Messages, which Run clears for each test.
 * Tests that change lasting choices, such as text appearance, sort order or frequently used books,
 * set them back before Ui.Stop.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRATERIA;
using Xunit;

public class WindowTests
{
	/// <summary>
	/// Relies on menuItem16 leaving the preferences dialog in form.prefForm; OK applies only the
	/// one check box named by check.
	/// </summary>
	private static void SetPreferences(searchDemo form, string check, bool on)
	{
		Ui.Click(form, "menuItem16");
		((CheckBox)Ui.Get(form.prefForm, check)).Checked = on;
		((Button)Ui.Get(form.prefForm, "btnOK")).PerformClick();
	}

	[Fact]
	public void EachPreferenceChangesWhatItsJobDoes()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			SetPreferences(form, "chkFirstOccurance", true);
			Ui.Search(form, "love");
			form.listView1.Items[3].Selected = true; // Divine Love and Wisdom n. 1
			Ui.Pump();
			Assert.Equal("Love", form.mwbDisplay.SelectedText);
			SetPreferences(form, "chkFirstOccurance", false);

			// Jump prompt off for this click, then on; with Answer set to No, the next click past
			// the last marker asks once and leaves the selection at the first lowercase "love" of
			// the shown text.
			Ui.Click(form, "btnNextMarker");
			SetPreferences(form, "chkPromptJump", true);
			Ui.Answer = DialogResult.No;
			Ui.Click(form, "btnNextMarker");
			Assert.Equal("There are no more markers. Go back to the first marker?", Ui.Messages[0]);
			Assert.Equal(Ui.Shown(form).IndexOf("love"), form.mwbDisplay.SelectionStart);
			SetPreferences(form, "chkPromptJump", false);
			// With the prompt off again, no second message appears and the selection goes straight
			// back to the start of the text.
			Ui.Click(form, "btnNextMarker");
			Assert.Equal(1, Ui.Messages.Count);
			Assert.Equal(0, form.mwbDisplay.SelectionStart);

			form.moSelectionPanel.MyChoice[1].TB.Text = "3\r\n"; // There are three heavens, and the angels of each heaven ...
			Ui.Pump();
			// Captured after pumping, so both whole-word finds below are measured against the same
			// passage.
			string shown = Ui.Shown(form);
			SetPreferences(form, "chkWholeWord", true);
			// Set before the click because the prompt is modal: Ui's timer answers it while the
			// click is still waiting. In this passage "heavens" comes before "heaven ", so the
			// whole-word find skips it and the plain find stops on it.
			Ui.AnswerPrompt("heaven");
			Ui.Click(form, "menuItem28");
			Assert.Equal(shown.IndexOf("heaven "), form.mwbDisplay.SelectionStart);
			SetPreferences(form, "chkWholeWord", false);
			Ui.AnswerPrompt("heaven");
			Ui.Click(form, "menuItem28");
			Assert.Equal(shown.IndexOf("heavens"), form.mwbDisplay.SelectionStart);

			// An 8 by 8 bitmap in the temp folder serves as the picture: Cancel must leave no
			// background, OK sets it, and choosing no background clears it again.
			string picture = Path.Combine(Path.GetTempPath(), "background.png");
			new Bitmap(8, 8).Save(picture);
			Ui.Click(form, "menuItem16");
			((RadioButton)Ui.Get(form.prefForm, "rbtPicture")).Checked = true;
			((TextBox)Ui.Get(form.prefForm, "txtPicture")).Text = picture;
			((Button)Ui.Get(form.prefForm, "btnCancel")).PerformClick();
			Assert.Null(form.tabTexts.BackgroundImage);
			Ui.Click(form, "menuItem16");
			((RadioButton)Ui.Get(form.prefForm, "rbtPicture")).Checked = true;
			((TextBox)Ui.Get(form.prefForm, "txtPicture")).Text = picture;
			((Button)Ui.Get(form.prefForm, "btnOK")).PerformClick();
			Assert.NotNull(form.tabTexts.BackgroundImage);
			Ui.Click(form, "menuItem16");
			((RadioButton)Ui.Get(form.prefForm, "rbtNoBackground")).Checked = true;
			((Button)Ui.Get(form.prefForm, "btnOK")).PerformClick();
			Assert.Null(form.tabTexts.BackgroundImage);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void TextAppearanceIsUsedByTheNextPassageShown()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			// menuItem33 shows the appearance dialog kept in TAform and disables the main window
			// until it closes; the Gray set before Cancel must not reach the next passage.
			Ui.Click(form, "menuItem33");
			Form appearance = (Form)Ui.Get(form, "TAform");
			Assert.False(form.Enabled);
			((ComboBox)Ui.Get(appearance, "cmbFontColor")).Text = "Gray";
			((Button)Ui.Get(appearance, "btnCancel")).PerformClick();
			Assert.True(form.Enabled);
			Ui.Click(form, "menuItem33");
			((ComboBox)Ui.Get(appearance, "cmbFontType")).Text = "Arial";
			((ComboBox)Ui.Get(appearance, "cmbFontColor")).Text = "Navy";
			((ComboBox)Ui.Get(appearance, "cmbKeyFontColor")).Text = "Green";
			((ComboBox)Ui.Get(appearance, "cmbHighlightColor")).Text = "Aqua";
			((CheckBox)Ui.Get(appearance, "chkBigFont")).Checked = true;
			((Button)Ui.Get(appearance, "btnOK")).PerformClick();
			Assert.True(form.Enabled);
			Assert.True(SelectionPanel.globalUseBigFont);
			Assert.True(form.moSelectionPanel.MyChoice[0].labTitle.Font.Bold);
			Ui.Check(form, "Divine Love and Wisdom");
			Ui.Search(form, "love");
			form.listView1.Items[0].Selected = true;
			Ui.Pump();
			string html = Ui.ShownHtml(form);
			// The passage body uses the chosen face and colour, while the hit keeps the Verdana
			// face and only takes the key colour and highlight.
			Assert.StartsWith("<font face=Arial color=Navy size=3>", html);
			Assert.Contains("<font face=Verdana color=Green size=3><A NAME=hit1><span style=\"background-color: Aqua\">", html);
			// Put back to Verdana, Black, Red, Yellow and normal size so later tests do not see
			// Arial, Navy or the big font.
			Ui.Click(form, "menuItem33");
			((ComboBox)Ui.Get(appearance, "cmbFontType")).Text = "Verdana";
			((ComboBox)Ui.Get(appearance, "cmbFontColor")).Text = "Black";
			((ComboBox)Ui.Get(appearance, "cmbKeyFontColor")).Text = "Red";
			((ComboBox)Ui.Get(appearance, "cmbHighlightColor")).Text = "Yellow";
			((CheckBox)Ui.Get(appearance, "chkBigFont")).Checked = false;
			((Button)Ui.Get(appearance, "btnOK")).PerformClick();
			Ui.Stop(form);
		});
	}

	[Fact]
	public void TextWindowsAreTiledAndComeBackFromTheirMenu()
	{
		Ui.Run(delegate
		{
			searchDemo form = PassageTests.StartAtHeavenAndHell();
			// Two clicks of menuItem15 with a passage step between leave two text windows, in
			// order, in moTextWindows.
			Ui.Click(form, "menuItem15");
			Ui.Click(form, "btnNextPassage");
			Ui.Click(form, "menuItem15");
			TextWindow first = (TextWindow)form.moTextWindows[0];
			TextWindow second = (TextWindow)form.moTextWindows[1];
			Assert.Equal("Heaven and Hell n. 1", first.Text);
			Assert.Contains("His love makes heaven", ((Control)Ui.Get(first, "mwbText")).Text);
			Rectangle screen = Screen.PrimaryScreen.WorkingArea;
			// menuItem3 stacks them at full screen width, one under the other; menuItem11 sets
			// them side by side at full height.
			Ui.Click(form, "menuItem3");
			Assert.Equal(screen.Width, first.Width);
			Assert.Equal(first.Bottom, second.Top);
			Ui.Click(form, "menuItem11");
			Assert.Equal(screen.Height, first.Height);
			Assert.Equal(first.Right, second.Left);
			// Closing only hides the window, so the first entry of menuItem18 can show the same
			// instance again.
			first.Close();
			Assert.False(first.Visible);
			form.menuItem18.MenuItems[0].PerformClick();
			Assert.True(first.Visible);
			first.Close();
			second.Close();
			Ui.Stop(form);
		});
	}

	private static BiblePassage OpenBiblicalReference(searchDemo form)
	{
		// The reference dialog is not modal here, so it is looked up among the open forms after
		// the click; null if none is open.
		Ui.Click(form, "btnSearles");
		foreach (Form open in Application.OpenForms)
		{
			if (open is BiblePassage)
				return (BiblePassage)open;
		}
		return null;
	}

	[Fact]
	public void BiblicalReferenceFillsTheSearchBox()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.StartWithAllWritings();
			BiblePassage reference = OpenBiblicalReference(form);
			Assert.False(form.Enabled);
			((ComboBox)Ui.Get(reference, "cmbTestament")).SelectedItem = "NT";
			((ComboBox)Ui.Get(reference, "cmbBook")).Text = "Matt";
			((TextBox)Ui.Get(reference, "txtVerse")).Text = "3-5";
			((Button)Ui.Get(reference, "btnOK")).PerformClick();
			Ui.Pump();
			Assert.True(form.Enabled);
			Assert.Equal("<NT Matt:3-5>", form.txtSearch.Text);
			// Only the book is set on this second opening, yet the request still reads NT; with
			// REF checked no verse appears.
			reference = OpenBiblicalReference(form);
			((ComboBox)Ui.Get(reference, "cmbBook")).Text = "Rev";
			((CheckBox)Ui.Get(reference, "chkREF")).Checked = true;
			((Button)Ui.Get(reference, "btnOK")).PerformClick();
			Assert.Equal("<NT Rev: REF>", form.txtSearch.Text);
			reference = OpenBiblicalReference(form);
			((Button)Ui.Get(reference, "btnCancel")).PerformClick();
			Ui.Pump();
			Assert.True(form.Enabled);
			Assert.Equal("<NT Rev: REF>", form.txtSearch.Text);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void FrequentlyUsedBooksAreListedFirstAndStayFirst()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			((MenuItem)Ui.Get(form, "mnuItmFreqUsed")).PerformClick();
			frmSepWindow books = (frmSepWindow)Ui.Get(form.moSelectionPanel, "SW");
			// Index 3 is True Christian Religion in the Title order; a second window also lists it
			// first, so the choice outlives the window.
			books.checkedListBox1.SetItemChecked(3, true);
			((Button)Ui.Get(books, "btnOK")).PerformClick();
			Ui.Pump();
			Assert.Equal("True Christian Religion", StartTests.Titles(form)[0]);
			Ui.Stop(form);
			searchDemo again = Ui.Start();
			Assert.Equal("True Christian Religion", StartTests.Titles(again)[0]);
			((MenuItem)Ui.Get(again, "mnuItmFreqUsed")).PerformClick();
			books = (frmSepWindow)Ui.Get(again.moSelectionPanel, "SW");
			// Unchecking then cancelling must not drop it.
			books.checkedListBox1.SetItemChecked(3, false);
			((Button)Ui.Get(books, "btnCancel")).PerformClick();
			Assert.Equal("True Christian Religion", StartTests.Titles(again)[0]);
			// After sorting by date the dialog lists works in date order, so index 2 becomes
			// Divine Love and Wisdom and index 3 stays checked unless cleared.
			SortBy(again, "Date Written");
			((MenuItem)Ui.Get(again, "mnuItmFreqUsed")).PerformClick();
			books = (frmSepWindow)Ui.Get(again.moSelectionPanel, "SW");
			books.checkedListBox1.SetItemChecked(3, false);
			books.checkedListBox1.SetItemChecked(2, true); // Divine Love and Wisdom, in the order of the list
			((Button)Ui.Get(books, "btnOK")).PerformClick();
			Ui.Pump();
			Assert.Equal("Divine Love and Wisdom", StartTests.Titles(again)[0]);
			((MenuItem)Ui.Get(again, "mnuItmFreqUsed")).PerformClick();
			books = (frmSepWindow)Ui.Get(again.moSelectionPanel, "SW");
			// The checked item's text ends with a space.
			Assert.Equal(new object[] { "Divine Love and Wisdom " }, new ArrayList(books.checkedListBox1.CheckedItems).ToArray());
			((Button)Ui.Get(books, "btnCancel")).PerformClick();
			// Sorting back by Title and deleting FUL_0.txt undo what this test changed, so later
			// tests start from the Title order.
			SortBy(again, "Title");
			Ui.Stop(again);
			File.Delete("FUL_0.txt");
		});
	}

	/// <summary>
	/// Picks one order in the sort dialog, kept in textSelectionSortForm, and confirms it with OK.
	/// </summary>
	private static void SortBy(searchDemo form, string order)
	{
		Ui.Click(form, "mnuItmTextSelSortOrder");
		Form sortForm = (Form)Ui.Get(form, "textSelectionSortForm");
		((ComboBox)Ui.Get(sortForm, "cmbSortEnglish")).SelectedItem = order;
		((Button)Ui.Get(sortForm, "btnOK")).PerformClick();
	}

	[Fact]
	public void DocumentSelectionSortOrderResortsTheList()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			SortBy(form, "Date Written");
			Assert.Equal(new string[] { "Heaven and Hell", "Heaven and its Wonders and Hell", "Divine Love and Wisdom", "True Christian Religion" }, StartTests.Titles(form));
			SortBy(form, "Title");
			Assert.Equal(new string[] { "Divine Love and Wisdom", "Heaven and Hell", "Heaven and its Wonders and Hell", "True Christian Religion" }, StartTests.Titles(form));
			Ui.Click(form, "mnuItmTextSelSortOrder");
			Form sortForm = (Form)Ui.Get(form, "textSelectionSortForm");
			((ComboBox)Ui.Get(sortForm, "cmbSortEnglish")).SelectedItem = "Date Written";
			((Button)Ui.Get(sortForm, "btnCancel")).PerformClick();
			// OK on the reopened dialog, with no new choice, still gives the Title order, so the
			// Date Written picked before Cancel did not stick.
			Ui.Click(form, "mnuItmTextSelSortOrder");
			((Button)Ui.Get(sortForm, "btnOK")).PerformClick();
			Assert.Equal("Divine Love and Wisdom", StartTests.Titles(form)[0]);
			Ui.Stop(form);
		});
	}
}
