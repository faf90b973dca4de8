// Plain stand-in for the Internet Explorer control (AxSHDocVw.AxWebBrowser with the SHDocVw and mshtml
// interfaces), which cannot run here: it is a renderer, and is not rebuilt. The control is a read-only
// RichTextBox that shows its document's text (tags dropped, a line break for <br> and block ends, the colour
// of <font color=...> kept, so that marked hits show, links in blue), keeps the
// document's HTML for body.innerHTML, its named anchors and its links. A click on a link's text raises
// BeforeNavigate with "about:blank" + the href, as IE does for a relative link in a blank page, then
// navigates unless a handler cancelled. A right-click calls the document's UI handler's ShowContextMenu.
// Text ranges work on the shown text: findText searches forward from the range's start; scrollIntoView
// selects the range and scrolls to it; a range moved to an anchor covers the word after it.
// ExecWB does select all, clear selection and copy on the shown text; OLECMDID_PRINT (a printer and a
// renderer) is not rebuilt and does nothing.
// The OLE host contracts that the main window implements are declared here: IOleClientSite in full, as the
// window implements it explicitly; of IDocHostUIHandler only ShowContextMenu, which the control calls; the
// structures of the window's other handler methods are empty. OcxState is taken and not kept.
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace SHDocVw
{
	public enum OLECMDID
	{
		OLECMDID_PRINT = 6,
		OLECMDID_COPY = 12,
		OLECMDID_SELECTALL = 17,
		OLECMDID_CLEARSELECTION = 18
	}

	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_PROMPTUSER = 1,
		OLECMDEXECOPT_DONTPROMPTUSER = 2
	}

	public delegate void DWebBrowserEvents_BeforeNavigateEventHandler(string URL, int Flags, string TargetFrameName, ref object PostData, string Headers, ref bool Cancel);

	public class WebBrowserClass
	{
		public event DWebBrowserEvents_BeforeNavigateEventHandler BeforeNavigate;

		// Returns true when a handler cancelled the navigation.
		internal bool RaiseBeforeNavigate(string url)
		{
			bool cancel = false;
			object postData = null;
			if (BeforeNavigate != null)
				BeforeNavigate(url, 0, "", ref postData, "", ref cancel);
			return cancel;
		}
	}
}

namespace AxSHDocVw
{
	public class AxWebBrowser : RichTextBox, System.ComponentModel.ISupportInitialize
	{
		private mshtml.HTMLDocumentClass moDocument;
		private SHDocVw.WebBrowserClass moOcx = new SHDocVw.WebBrowserClass();

		public AxWebBrowser()
		{
			this.ReadOnly = true;
			this.HideSelection = false;
			this.BackColor = System.Drawing.Color.White;
			moDocument = new mshtml.HTMLDocumentClass(this);
		}

		public AxHost.State OcxState
		{
			set { }
		}

		public object Document
		{
			get { return moDocument; }
		}

		public object GetOcx()
		{
			return moOcx;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string html = "";
			if (URL != "about:blank" && System.IO.File.Exists(URL))
				html = System.IO.File.ReadAllText(URL);
			moDocument.body.innerHTML = html;
		}

		public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			switch (cmdID)
			{
				case SHDocVw.OLECMDID.OLECMDID_SELECTALL:
					this.Select(0, this.TextLength);
					break;
				case SHDocVw.OLECMDID.OLECMDID_CLEARSELECTION:
					this.Select(0, 0);
					break;
				case SHDocVw.OLECMDID.OLECMDID_COPY:
					if (this.SelectionLength > 0)
						Clipboard.SetDataObject(this.SelectedText, true);
					break;
			}
		}

		// The colours of the text hold only once the control is shown.
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.Visible)
				moDocument.ShowColors();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Right && moDocument.moUIHandler != null)
			{
				System.Drawing.Point screen = this.PointToScreen(e.Location);
				mshtml.tagPOINT point = new mshtml.tagPOINT();
				point.x = screen.X;
				point.y = screen.Y;
				moDocument.moUIHandler.ShowContextMenu(0, ref point, null, null);
			}
			else if (e.Button == MouseButtons.Left && this.SelectionLength == 0)
			{
				string href = moDocument.LinkAt(this.GetCharIndexFromPosition(e.Location));
				if (href != null)
					FollowLink(href);
			}
		}

		public void FollowLink(string href)
		{
			if (moOcx.RaiseBeforeNavigate("about:blank" + href))
				return;
			object empty = null;
			Navigate(href, ref empty, ref empty, ref empty, ref empty);
		}
	}
}

namespace mshtml
{
	public enum _FINDOPTIONS
	{
		FINDTEXT_TO_RIGHT = 0,
		FINDTEXT_WHOLEWORD = 2,
		FINDTEXT_MATCHCASE = 4
	}

	public struct tagPOINT
	{
		public int x;
		public int y;
	}

	public struct tagRECT
	{
	}

	public struct tagMSG
	{
	}

	public struct DOCHOSTUIINFO
	{
	}

	public interface IOleClientSite
	{
		void SaveObject();
		void GetMoniker(uint dwAssign, uint dwWhichMoniker, ref object ppmk);
		void GetContainer(ref object ppContainer);
		void ShowObject();
		void OnShowWindow(bool fShow);
		void RequestNewObjectLayout();
	}

	public interface IDocHostUIHandler
	{
		uint ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved);
	}

	public interface ICustomDoc
	{
		void SetUIHandler(IDocHostUIHandler pUIHandler);
	}

	public interface IHTMLElement
	{
		string innerHTML { get; set; }
	}

	public interface IHTMLBodyElement
	{
		IHTMLTxtRange createTextRange();
	}

	public interface IHTMLElementCollection
	{
		object item(object name, object index);
	}

	public interface IHTMLWindow2
	{
		void scrollTo(int x, int y);
	}

	public interface IHTMLSelectionObject
	{
		object createRange();
	}

	public interface IHTMLTxtRange
	{
		string text { get; }
		bool findText(string String, int count, int Flags);
		void select();
		void scrollIntoView(bool fStart);
		string getBookmark();
		bool moveToBookmark(string Bookmark);
		void moveToElementText(IHTMLElement element);
	}

	public interface IHTMLTextRangeMetrics
	{
	}

	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }
		IHTMLWindow2 parentWindow { get; }
		IHTMLSelectionObject selection { get; }
		IHTMLElementCollection anchors { get; }
	}

	public class HTMLDocumentClass : IHTMLDocument2, ICustomDoc, IHTMLWindow2, IHTMLSelectionObject, IHTMLElementCollection
	{
		internal AxSHDocVw.AxWebBrowser moView;
		internal IDocHostUIHandler moUIHandler;
		private HTMLBody moBody;
		// name -> position in the shown text
		internal Hashtable moAnchors = new Hashtable();
		// start, end and href of each link's text
		internal ArrayList moLinks = new ArrayList();
		// start, end and colour of each run of text in <font color=...>
		private ArrayList moColors = new ArrayList();

		internal HTMLDocumentClass(AxSHDocVw.AxWebBrowser view)
		{
			moView = view;
			moBody = new HTMLBody(this);
		}

		public IHTMLElement body { get { return moBody; } }
		public IHTMLWindow2 parentWindow { get { return this; } }
		public IHTMLSelectionObject selection { get { return this; } }
		public IHTMLElementCollection anchors { get { return this; } }

		public void SetUIHandler(IDocHostUIHandler pUIHandler)
		{
			moUIHandler = pUIHandler;
		}

		public void scrollTo(int x, int y)
		{
			moView.Select(0, 0);
			moView.ScrollToCaret();
		}

		public object createRange()
		{
			return new HTMLTxtRange(this, moView.SelectionStart, Math.Min(moView.SelectionStart + moView.SelectionLength, moView.TextLength));
		}

		public object item(object name, object index)
		{
			if (name == null || !moAnchors.ContainsKey(name.ToString()))
				return null;
			return new HTMLAnchor((int)moAnchors[name.ToString()]);
		}

		internal string LinkAt(int position)
		{
			foreach (object[] link in moLinks)
			{
				if (position >= (int)link[0] && position < (int)link[1])
					return (string)link[2];
			}
			return null;
		}

		// Shows the text of the HTML and notes its anchors and links.
		internal void Render(string html)
		{
			StringBuilder text = new StringBuilder();
			moAnchors.Clear();
			moLinks.Clear();
			moColors.Clear();
			Stack fonts = new Stack();
			int linkStart = -1;
			string linkHref = null;
			string skipUntil = null;
			int i = 0;
			while (i < html.Length)
			{
				char c = html[i];
				if (c == '<')
				{
					int close = html.IndexOf('>', i);
					if (close < 0)
						close = html.Length - 1;
					string tag = html.Substring(i + 1, close - i - 1).Trim();
					i = close + 1;
					string name = tag.Split(' ', '\t', '\r', '\n', '/')[0].ToLower();
					bool end = tag.StartsWith("/");
					if (end)
						name = tag.Substring(1).Trim().ToLower();
					if (skipUntil != null)
					{
						if (end && name == skipUntil)
							skipUntil = null;
						continue;
					}
					if (!end && (name == "title" || name == "script" || name == "style" || name == "head"))
					{
						skipUntil = name;
						continue;
					}
					if (name == "br" || name == "p" || name == "div" || name == "tr" || name == "li" || name == "table"
						|| (name.Length == 2 && name[0] == 'h' && Char.IsDigit(name[1])))
					{
						if (name == "br" || end || text.Length > 0)
							text.Append('\n');
					}
					else if (name == "a" && !end)
					{
						string anchorName = Attribute(tag, "name");
						if (anchorName != null)
							moAnchors[anchorName] = text.Length;
						linkHref = Attribute(tag, "href");
						linkStart = text.Length;
					}
					else if (name == "a" && linkHref != null)
					{
						moLinks.Add(new object[] { linkStart, text.Length, linkHref });
						moColors.Add(new object[] { linkStart, text.Length, "Blue" });
						linkHref = null;
					}
					else if (name == "font" && !end)
						fonts.Push(new object[] { text.Length, Attribute(tag, "color") });
					else if (name == "font" && fonts.Count > 0)
					{
						object[] font = (object[])fonts.Pop();
						if (font[1] != null)
							moColors.Add(new object[] { font[0], text.Length, font[1] });
					}
					continue;
				}
				i++;
				if (skipUntil != null)
					continue;
				if (c == '&')
				{
					int semi = html.IndexOf(';', i);
					if (semi > i && semi - i < 8)
					{
						string entity = html.Substring(i, semi - i);
						i = semi + 1;
						c = Entity(entity);
					}
				}
				if (Char.IsWhiteSpace(c))
				{
					if (text.Length == 0 || Char.IsWhiteSpace(text[text.Length - 1]))
						continue;
					c = ' ';
				}
				text.Append(c);
			}
			while (fonts.Count > 0)
			{
				object[] font = (object[])fonts.Pop();
				if (font[1] != null)
					moColors.Add(new object[] { font[0], text.Length, font[1] });
			}
			moView.Text = text.ToString();
			ShowColors();
		}

		// Inner runs come first in the list, so the outer colour is put on before them.
		internal void ShowColors()
		{
			for (int i = moColors.Count - 1; i >= 0; i--)
			{
				object[] run = (object[])moColors[i];
				moView.Select((int)run[0], (int)run[1] - (int)run[0]);
				moView.SelectionColor = System.Drawing.Color.FromName((string)run[2]);
			}
			moView.Select(0, 0);
		}

		private static char Entity(string entity)
		{
			switch (entity.ToLower())
			{
				case "amp": return '&';
				case "lt": return '<';
				case "gt": return '>';
				case "quot": return '"';
				case "nbsp": return ' ';
			}
			if (entity.StartsWith("#"))
			{
				try
				{
					return (char)Int32.Parse(entity.Substring(1));
				}
				catch (FormatException)
				{
				}
			}
			return '?';
		}

		private static string Attribute(string tag, string attribute)
		{
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(tag,
				@"\b" + attribute + @"\s*=\s*(""([^""]*)""|'([^']*)'|([^\s>]+))", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			if (!m.Success)
				return null;
			return m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
		}
	}

	internal class HTMLBody : IHTMLElement, IHTMLBodyElement
	{
		private HTMLDocumentClass moDocument;
		private string msHTML = "";

		internal HTMLBody(HTMLDocumentClass document)
		{
			moDocument = document;
		}

		// As in IE, html and body tags inside the new contents are dropped.
		public string innerHTML
		{
			get { return msHTML; }
			set
			{
				msHTML = System.Text.RegularExpressions.Regex.Replace(value == null ? "" : value, @"</?(html|body)\b[^>]*>", "",
					System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				moDocument.Render(msHTML);
			}
		}

		public IHTMLTxtRange createTextRange()
		{
			return new HTMLTxtRange(moDocument, 0, moDocument.moView.TextLength);
		}
	}

	internal class HTMLAnchor : IHTMLElement
	{
		internal int miPosition;

		internal HTMLAnchor(int position)
		{
			miPosition = position;
		}

		public string innerHTML
		{
			get { return ""; }
			set { }
		}
	}

	internal class HTMLTxtRange : IHTMLTxtRange
	{
		private HTMLDocumentClass moDocument;
		private int miStart;
		private int miEnd;

		internal HTMLTxtRange(HTMLDocumentClass document, int start, int end)
		{
			moDocument = document;
			miStart = start;
			miEnd = end;
		}

		public string text
		{
			get
			{
				if (miEnd <= miStart)
					return null;
				return moDocument.moView.Text.Substring(miStart, miEnd - miStart);
			}
		}

		public bool findText(string String, int count, int Flags)
		{
			string shown = moDocument.moView.Text;
			StringComparison comparison = (Flags & (int)_FINDOPTIONS.FINDTEXT_MATCHCASE) != 0 ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			int from = miStart;
			while (String.Length > 0 && from <= shown.Length - String.Length)
			{
				int found = shown.IndexOf(String, from, comparison);
				if (found < 0)
					return false;
				int after = found + String.Length;
				if ((Flags & (int)_FINDOPTIONS.FINDTEXT_WHOLEWORD) == 0
					|| ((found == 0 || !Char.IsLetterOrDigit(shown[found - 1])) && (after == shown.Length || !Char.IsLetterOrDigit(shown[after]))))
				{
					miStart = found;
					miEnd = after;
					return true;
				}
				from = found + 1;
			}
			return false;
		}

		public void select()
		{
			moDocument.moView.Select(miStart, miEnd - miStart);
		}

		public void scrollIntoView(bool fStart)
		{
			moDocument.moView.Select(miStart, miEnd - miStart);
			moDocument.moView.ScrollToCaret();
		}

		public string getBookmark()
		{
			return miStart + ":" + miEnd;
		}

		public bool moveToBookmark(string Bookmark)
		{
			string[] parts = Bookmark.Split(':');
			miStart = Int32.Parse(parts[0]);
			miEnd = Int32.Parse(parts[1]);
			return true;
		}

		public void moveToElementText(IHTMLElement element)
		{
			string shown = moDocument.moView.Text;
			miStart = ((HTMLAnchor)element).miPosition;
			miEnd = miStart;
			while (miEnd < shown.Length && (Char.IsLetterOrDigit(shown[miEnd]) || shown[miEnd] == '@'))
				miEnd++;
		}
	}
}
