/*
 * Holds the Save and Clear buttons for the ten copied-text boxes. Each button is numbered by its
 * position in the list. A button's Tag holds that number, and the shared click handler reads it: a
 * number below 10 saves that box to its file, and any other number clears box number minus 10.
 * MyForm1 must be set before any click.
 */
using System;
using System.Windows.Forms;

namespace BRATERIA
{
	/// <summary>
	/// The Save and Clear buttons of the copied-text tabs: buttons 0-9 save copied text 1-10,
	/// buttons 10-19 clear it.
	/// </summary>
	public class ButtonArray : System.Collections.CollectionBase
	{
		private searchDemo form1;
		public searchDemo MyForm1
		{
			set
			{
				form1 = value;
			}
		}

		public ButtonArray()
		{
			AddNewButton();
		}

		public Button AddNewButton()
		{
			Button aButton = new Button();
			int index = this.List.Count;
			this.List.Add(aButton);
			// Tag is the list position at the time of adding, so buttons have to be added in order
			// for 0-9 to save and 10-19 to clear.
			aButton.Tag = index;
			if (index < 10)
			{
				aButton.Text = "Save";
				aButton.Location = new System.Drawing.Point(8, 8);
			}
			else
			{
				aButton.Text = "Clear";
				aButton.Location = new System.Drawing.Point(96, 8);
			}
			aButton.Size = new System.Drawing.Size(75, 23);
			aButton.Click += new EventHandler(ClickHandler);
			return aButton;
		}

		public Button this[int Index]
		{
			get
			{
				return (Button)this.List[Index];
			}
		}

		private RichTextBoxEx CopiedBox(int i)
		{
			RichTextBoxEx[] boxes = {form1.rtbCopied1, form1.rtbCopied2, form1.rtbCopied3, form1.rtbCopied4, form1.rtbCopied5,
										form1.rtbCopied6, form1.rtbCopied7, form1.rtbCopied8, form1.rtbCopied9, form1.rtbCopied10};
			return boxes[i];
		}

		private void ClickHandler(object sender, EventArgs e)
		{
			// Example: button 12 clears box index 2, which is rtbCopied3.
			int index = (int)((Button)sender).Tag;
			if(index < 10)
				CopiedBox(index).SaveFile(Globals.copTextPathStr[index], RichTextBoxStreamType.RichText);
			else
				CopiedBox(index - 10).Clear();
		}
	}
}
