/*
 * UI tests for moving between passages: Go To, typing a number in a work's box, notes per passage
 * and per collection, switching between English and Latin, the other translation, and where
 * Previous stops. StartAtHeavenAndHell is shared with the other test classes: it starts with all
 * writings, ticks Heaven and Hell, searches "lord" and opens the last result, asserting that it is
 * n. 1. Tests that switch collection with Ui.Collection switch back to 0 before Ui.Stop.
 */
using System;
using System.Windows.Forms;
using BRATERIA;
using Xunit;

public class PassageTests
{
	// Shows Heaven and Hell n. 1 as a search result.
	public static searchDemo StartAtHeavenAndHell()
	{
		searchDemo form = Ui.StartWithAllWritings();
		Ui.Check(form, "Heaven and Hell");
		Ui.Search(form, "lord");
		// The last result is n. 1, as the assert below requires.
		form.listView1.Items[form.listView1.Items.Count - 1].Selected = true;
		Ui.Pump();
		Assert.Equal("Heaven and Hell n. 1", Globals.Title);
		return form;
	}

	[Fact]
	public void GoToShowsThatPassageOfTheWorkOrSaysWhy()
	{
		Ui.Run(delegate
		{
			searchDemo form = StartAtHeavenAndHell();
			TextBox txtNum = (TextBox)Ui.Get(form, "txtNum");
			// Go To accepts a number by button or by Enter; a non-number and a number with no
			// passage each add one message.
			txtNum.Text = "3";
			Ui.Click(form, "btnGoTo");
			Assert.Equal("Heaven and Hell n. 3", Globals.Title);
			Assert.Contains("three heavens", Ui.Shown(form));
			txtNum.Text = "2";
			Ui.Enter(txtNum);
			Assert.Equal("Heaven and Hell n. 2", Globals.Title);
			txtNum.Text = "x";
			Ui.Click(form, "btnGoTo");
			txtNum.Text = "9";
			Ui.Click(form, "btnGoTo");
			// Exactly two messages, in this order, so the valid steps raised none.
			Assert.Equal(new string[] { "Invalid Number.", "Number not found" }, Ui.Messages.ToArray());
			Ui.Stop(form);
		});
	}

	[Fact]
	public void ThePassageBoxOfAWorkShowsThatPassage()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			SelectionPanel.Choice_Box[] rows = form.moSelectionPanel.MyChoice;
			// Row 1 is Heaven and Hell's box in the default collection; a number ending in a line
			// break opens that passage on tab 2.
			rows[1].TB.Text = "2\r\n";
			Ui.Pump();
			Assert.Equal("Heaven and Hell n. 2", Globals.Title);
			Assert.Equal(2, form.tabControl2.SelectedIndex);
			// Neither "x" nor 9 is accepted, and each gives its own message.
			rows[1].TB.Text = "x\r\n";
			rows[1].TB.Text = "9\r\n";
			Assert.Equal(new string[] { "Invalid number or number out of range.", "Enter a number within range." }, Ui.Messages.ToArray());
			// In collection 3 the first box opens Introduction to the Word 2.
			Ui.Collection(form, 3);
			form.moSelectionPanel.MyChoice[0].TB.Text = "2\r\n";
			Ui.Pump();
			Assert.Equal("Introduction to the Word 2", Globals.Title);
			Assert.Contains("internal sense", Ui.Shown(form));
			Ui.Collection(form, 0);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void NotesAreShownSavedAndShownAgain()
	{
		Ui.Run(delegate
		{
			searchDemo form = StartAtHeavenAndHell();
			// menuItem32 shows the notes form with the current passage's stored note.
			Ui.Click(form, "menuItem32");
			Notes notes = (Notes)Ui.Get(form, "notesForm");
			Assert.True(notes.Visible);
			Assert.Equal("Compare Divine Love and Wisdom n. 1.", notes.rtbNotes.Text);
			notes.rtbNotes.Text = "Read with n. 2.";
			((Button)Ui.Get(notes, "btnSaveNotes")).PerformClick();
			// Notes follow the passage: n. 2 has none, and going back to n. 1 reloads the saved
			// text.
			Ui.Click(form, "btnNextPassage");
			Assert.Equal("", notes.rtbNotes.Text);
			Ui.Click(form, "btnPrevPass");
			Assert.Equal("Read with n. 2.", notes.rtbNotes.Text);
			notes.Close();
			Ui.Stop(form);
		});
	}

	[Fact]
	public void EachCollectionReadsItsOwnNotesTable()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			// Collection 7 shows its own note for Principia P. 1, while the passage opened in
			// collection 3 shows none.
			Ui.Collection(form, 7);
			form.moSelectionPanel.MyChoice[1].TB.Text = "1\r\n";
			Ui.Pump();
			Assert.Equal("Principia P. 1", Globals.Title);
			Assert.Equal("The first work on the principles of nature.", ((Notes)Ui.Get(form, "notesForm")).rtbNotes.Text);
			Ui.Collection(form, 3);
			form.moSelectionPanel.MyChoice[1].TB.Text = "1\r\n";
			Ui.Pump();
			Assert.Equal(3, Globals.docId);
			Notes notes = (Notes)Ui.Get(form, "notesForm");
			Assert.Equal("", notes.rtbNotes.Text);
			Ui.Collection(form, 6);
			// In collection 6 the first result for "the" is Matthew 2; a note saved there
			// disappears at the previous passage and returns on coming back.
			Ui.Check(form, "Genesis", "Matthew");
			Ui.Search(form, "the");
			form.listView1.Items[0].Selected = true;
			Ui.Pump();
			Assert.Equal("Matthew 2", Globals.Title);
			Ui.Click(form, "menuItem32");
			notes.rtbNotes.Text = "Compare Genesis 2.";
			((Button)Ui.Get(notes, "btnSaveNotes")).PerformClick();
			Ui.Click(form, "btnPrevPass");
			Assert.Equal("", notes.rtbNotes.Text);
			Ui.Click(form, "btnNextPassage");
			Assert.Equal("Compare Genesis 2.", notes.rtbNotes.Text);
			Ui.Collection(form, 0);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void SeeLatinAndSeeEnglishGoBetweenTheLanguages()
	{
		Ui.Run(delegate
		{
			searchDemo form = StartAtHeavenAndHell();
			Button btnEngLat = (Button)Ui.Get(form, "btnEngLat");
			Assert.True(btnEngLat.Enabled);
			// Each click toggles between the English passage and its Latin one, and the caption
			// with it.
			Ui.Click(form, "btnEngLat");
			Assert.Equal("Caelum et Infernum n. 1", Globals.Title);
			Assert.Equal("See English", btnEngLat.Text);
			Ui.Click(form, "btnEngLat");
			Assert.Equal("Heaven and Hell n. 1", Globals.Title);
			Assert.Equal("See Latin", btnEngLat.Text);
			form.moSelectionPanel.MyChoice[0].TB.Text = "3\r\n";
			Ui.Pump();
			Assert.Equal("Divine Love and Wisdom n. 3", Globals.Title);
			// For Divine Love and Wisdom the button is disabled.
			Assert.False(btnEngLat.Enabled);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void NextTranslationShowsTheOtherTranslation()
	{
		Ui.Run(delegate
		{
			searchDemo form = StartAtHeavenAndHell();
			// Shows the same number in the other translation of this work.
			Ui.Click(form, "btnTranslation");
			Assert.Equal("Heaven and its Wonders and Hell n. 1", Globals.Title);
			Assert.Contains("The God of heaven is the Lord", Ui.Shown(form));
			Ui.Stop(form);
		});
	}

	[Fact]
	public void PreviousStopsAtTheFirstPassageOfAWorkThatIsNotFirstInTheIndex()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			// Box 3 is True Christian Religion; Previous is disabled at its n. 1 even though other
			// works come before it in the index.
			form.moSelectionPanel.MyChoice[3].TB.Text = "1\r\n";
			Ui.Pump();
			Assert.Equal("True Christian Religion n. 1", Globals.Title);
			Assert.False(((Button)Ui.Get(form, "btnPrevPass")).Enabled);
			Ui.Stop(form);
		});
	}
}
