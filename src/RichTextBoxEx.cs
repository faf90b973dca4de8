using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BRATERIA
{
	/// <summary>
	/// A RichTextBox that can print its text page by page.
	/// </summary>
	public class RichTextBoxEx : System.Windows.Forms.RichTextBox
	{
		/// <summary>
		/// Draws the text from charFrom on one page, within its margins, and returns the index
		/// of the first character that did not fit. With measureOnly nothing is drawn.
		/// </summary>
		public int FormatRange(bool measureOnly, PrintPageEventArgs e, int charFrom, int charTo)
		{
			string text = this.Text.Substring(charFrom, charTo - charFrom);
			int charsFitted, linesFilled;
			e.Graphics.MeasureString(text, this.Font, e.MarginBounds.Size, StringFormat.GenericDefault, out charsFitted, out linesFilled);
			if (charsFitted == 0)
				charsFitted = text.Length;
			if (!measureOnly)
				e.Graphics.DrawString(text.Substring(0, charsFitted), this.Font, Brushes.Black, e.MarginBounds, StringFormat.GenericDefault);
			return charFrom + charsFitted;
		}

		/// <summary>
		/// Ends a print; the drawing keeps nothing between pages.
		/// </summary>
		public void FormatRangeDone()
		{
		}
	}
}
