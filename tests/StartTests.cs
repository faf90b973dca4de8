/*
 * UI tests for what a start shows and keeps: the bookmarks panel, the works of each collection and
 * the buttons they enable, check all and check none, and the exit prompt along with the window
 * size and options that come back on the next start. Titles reads the work titles from the Texts
 * tab by taking each child whose last control is a CheckBox and collecting its labTitle text, so
 * titles come in control order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BRATERIA;
using Xunit;

public class StartTests
{
	public static string[] Titles(searchDemo form)
	{
		ArrayList titles = new ArrayList();
		foreach (Control control in form.tabTexts.Controls)
		{
			// Only children ending in a check box count as works; any other child of the tab is
			// skipped.
			if (control.Controls.Count > 0 && control.Controls[control.Controls.Count - 1] is CheckBox)
			{
				foreach (Control part in control.Controls)
				{
					if (part.Name == "labTitle")
						titles.Add(part.Text.Trim());
				}
			}
		}
		return (string[])titles.ToArray(typeof(string));
	}

	[Fact]
	public void StartShowsTheWritingsWorksTheBookmarksAndTheHelpPage()
	{
		Ui.Run(delegate
		{
			// One bookmark gives the start a known panel content.
			System.IO.File.WriteAllText(BrowserTests.BookmarksFile, "<a href=?cmd=getdoc&DocId=6>Heaven and Hell n. 3</a><br>");
			searchDemo form = Ui.Start();
			Assert.Equal("Heaven and Hell n. 3", ((Control)Ui.Get(form, "mwbBookmarks")).Text.Trim());
			Assert.Equal(new string[] { "Divine Love and Wisdom", "Heaven and Hell", "Heaven and its Wonders and Hell", "True Christian Religion" }, Titles(form));
			Assert.Contains("Choose a collection on the Searchable Documents tab", ((Control)Ui.Get(form, "mwbHelp")).Text);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void ChoosingACollectionListsItsWorksAndEnablesItsButtons()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			Button btnNCL = (Button)Ui.Get(form, "btnNCL");
			Button btnSearles = (Button)Ui.Get(form, "btnSearles");
			// Collection 2 enables only btnNCL, collection 0 only btnSearles, and collection 3
			// neither.
			Ui.Collection(form, 2);
			Assert.Equal(new string[] { "New Church Life 1875", "New Church Life 1876" }, Titles(form));
			Assert.True(btnNCL.Enabled);
			Assert.False(btnSearles.Enabled);
			Ui.Collection(form, 3);
			Assert.Equal(2, Titles(form).Length);
			Assert.False(btnNCL.Enabled);
			Assert.False(btnSearles.Enabled);
			Ui.Collection(form, 0);
			Assert.False(btnNCL.Enabled);
			Assert.True(btnSearles.Enabled);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void CheckAllAndCheckNone()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			((Button)Ui.Get(form.moSelectionPanel, "btnCheckAll")).PerformClick();
			Assert.Equal(4, form.moSelectionPanel.getSelectedFilenames().Count);
			((Button)Ui.Get(form.moSelectionPanel, "btnCheckNone")).PerformClick();
			Assert.Empty(form.moSelectionPanel.getSelectedFilenames());
			// The tick does not carry into collection 4, which starts with nothing selected.
			Ui.Check(form, "True Christian Religion");
			Ui.Collection(form, 4);
			Assert.Empty(form.moSelectionPanel.getSelectedFilenames());
			Ui.Collection(form, 0);
			Ui.Check(form);
			Ui.Collection(form, 4); // saves no ticks for the next start
			Ui.Collection(form, 0);
			Ui.Stop(form);
		});
	}

	[Fact]
	public void ExitAsksWhenThatOptionIsOnAndTheSizeAndOptionsComeBack()
	{
		Ui.Run(delegate
		{
			searchDemo form = Ui.Start();
			form.WindowState = FormWindowState.Normal;
			form.Size = new Size(900, 700);
			// With the exit prompt on, No keeps the window open and Yes disposes it.
			Globals.promptExit = true;
			Globals.promptJumpNextMarker = true;
			Ui.Answer = DialogResult.No;
			((MenuItem)Ui.Get(form, "menuItem9")).PerformClick();
			Ui.Pump();
			Assert.Contains("Are you sure you want to exit?", Ui.Messages);
			Assert.False(form.IsDisposed);
			Ui.Answer = DialogResult.Yes;
			((MenuItem)Ui.Get(form, "menuItem9")).PerformClick();
			Ui.Pump();
			Assert.True(form.IsDisposed);

			// Both are cleared before the new start, so the asserts below show the options and the
			// 900 by 700 size were read back from what the exit stored.
			Globals.promptExit = false;
			Globals.promptJumpNextMarker = false;
			searchDemo again = Ui.Start();
			Assert.Equal(new Size(900, 700), again.Size);
			Assert.True(Globals.promptExit);
			Assert.True(Globals.promptJumpNextMarker);
			Globals.promptJumpNextMarker = false;
			Ui.Stop(again);
		});
	}
}
