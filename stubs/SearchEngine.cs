// Stand-in for the full-text search engine (namespace dtSearch.Engine), which no registry serves. A small
// working engine with the members the program calls: an index is a folder, its documents are the .htm and
// .html files under it, a file holding one document per <title>, running to the next <title>. Doc ids run
// from 1 over the index: files in ordinal order of their path, documents in file order. Fields are the
// title (HtmlTitle) and each <meta name="F" content="V"> inside the document. Requests: words (whole
// words, case-insensitive, * and ? wildcards, prefix a~~b for a number range), words side by side and
// "quoted words" as phrases, and, or, not, and not (read left to right), w/N and not w/N, parentheses,
// F contains(words), and xfilter( name "glob" ... ) on the file name.
// Options is a plain stand-in part: it keeps its values, and Save() changes nothing the program sees.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace dtSearch.Engine
{
	[Flags]
	public enum SortFlags
	{
		dtsSortByField = 1,
		dtsSortDescending = 2,
		dtsSortNumeric = 4
	}

	[Flags]
	public enum FieldFlags
	{
		dtsoFfSkipFilenameField = 1,
		dtsoFfSkipDocumentProperties = 2,
		dtsoFfOfficeSkipHiddenContent = 4
	}

	[Flags]
	public enum ConvertFlags
	{
		dtsConvertGetFromCache = 1,
		dtsConvertInlineContainer = 2,
		dtsConvertSkipHiddenContent = 4
	}

	public enum OutputFormats
	{
		itHTML
	}

	public class Options
	{
		public string SegmentationRulesFile;
		public FieldFlags FieldFlags;

		public void Save()
		{
		}
	}

	// One document of an index: its HTML, its words and where each word stands in the HTML.
	internal class Doc
	{
		public int Id;
		public string Path;
		public string RelativePath;
		public int Part;
		public string Html;
		public string Title = "";
		public Hashtable Fields = new Hashtable();
		public ArrayList Words = new ArrayList();
		public ArrayList Starts = new ArrayList();
		public ArrayList Ends = new ArrayList();

		public static string Normalize(string indexPath)
		{
			string path = indexPath.Replace('\\', System.IO.Path.DirectorySeparatorChar).Replace('/', System.IO.Path.DirectorySeparatorChar);
			return path.Length > 1 ? path.TrimEnd(System.IO.Path.DirectorySeparatorChar) : path;
		}

		public static ArrayList LoadIndex(string indexPath)
		{
			string root = Normalize(indexPath);
			ArrayList files = new ArrayList();
			if (Directory.Exists(root))
			{
				foreach (string file in Directory.GetFiles(root, "*.htm*", SearchOption.AllDirectories))
				{
					string ext = System.IO.Path.GetExtension(file).ToLower();
					if (ext == ".htm" || ext == ".html")
						files.Add(file.Substring(root.Length + 1));
				}
			}
			files.Sort(StringComparer.Ordinal);
			ArrayList docs = new ArrayList();
			foreach (string relative in files)
			{
				foreach (Doc doc in LoadFile(System.IO.Path.Combine(root, relative)))
				{
					doc.Id = docs.Count + 1;
					doc.RelativePath = relative;
					docs.Add(doc);
				}
			}
			return docs;
		}

		public static ArrayList LoadFile(string path)
		{
			string html = File.ReadAllText(path);
			ArrayList starts = new ArrayList();
			foreach (Match m in Regex.Matches(html, "<title", RegexOptions.IgnoreCase))
				starts.Add(m.Index);
			if (starts.Count == 0)
				starts.Add(0);
			starts[0] = 0;
			ArrayList docs = new ArrayList();
			for (int i = 0; i < starts.Count; i++)
			{
				int end = i + 1 < starts.Count ? (int)starts[i + 1] : html.Length;
				Doc doc = new Doc();
				doc.Path = path;
				doc.Part = i;
				doc.Html = html.Substring((int)starts[i], end - (int)starts[i]);
				doc.Parse();
				docs.Add(doc);
			}
			return docs;
		}

		public static bool IsWordChar(char c)
		{
			return Char.IsLetterOrDigit(c) || c == '@';
		}

		private void Parse()
		{
			Match title = Regex.Match(Html, @"<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (title.Success)
				Title = title.Groups[1].Value.Trim();
			foreach (Match meta in Regex.Matches(Html, @"<meta\s+name\s*=\s*""([^""]*)""\s+content\s*=\s*""([^""]*)""", RegexOptions.IgnoreCase))
				Fields[meta.Groups[1].Value.ToLower()] = meta.Groups[2].Value;
			Fields["htmltitle"] = Title;
			int i = 0;
			while (i < Html.Length)
			{
				if (Html[i] == '<')
				{
					if (title.Success && i == title.Index)
						i = title.Index + title.Length;
					else
					{
						int close = Html.IndexOf('>', i);
						i = close < 0 ? Html.Length : close + 1;
					}
				}
				else if (Html[i] == '&' && Html.IndexOf(';', i) > i && Html.IndexOf(';', i) - i < 8)
					i = Html.IndexOf(';', i) + 1;
				else if (IsWordChar(Html[i]))
				{
					int start = i;
					while (i < Html.Length && IsWordChar(Html[i]))
						i++;
					Words.Add(Html.Substring(start, i - start).ToLower());
					Starts.Add(start);
					Ends.Add(i);
				}
				else
					i++;
			}
		}

		public string Field(string name)
		{
			object value = Fields[name.ToLower()];
			return value == null ? "" : value.ToString();
		}
	}

	// A parsed request. Eval gives the document's hit positions, or null where the document does not match.
	internal abstract class Node
	{
		public abstract ArrayList Eval(Doc doc);

		protected static ArrayList Union(ArrayList a, ArrayList b)
		{
			ArrayList all = new ArrayList(a);
			foreach (int position in b)
			{
				if (!all.Contains(position))
					all.Add(position);
			}
			return all;
		}
	}

	internal class WordPattern
	{
		private string msWord;
		private Regex moRegex;
		private long miLow = -1;
		private long miHigh = -1;

		public WordPattern(string word)
		{
			msWord = word.ToLower();
			Match range = Regex.Match(msWord, @"^(.*?)(\d+)~~(\d+)$");
			if (range.Success)
			{
				moRegex = new Regex("^" + Regex.Escape(range.Groups[1].Value) + @"(\d+)$");
				miLow = Int64.Parse(range.Groups[2].Value);
				miHigh = Int64.Parse(range.Groups[3].Value);
			}
			else if (msWord.IndexOf('*') >= 0 || msWord.IndexOf('?') >= 0)
				moRegex = new Regex("^" + Regex.Escape(msWord).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
		}

		public bool Matches(string word)
		{
			if (moRegex == null)
				return word == msWord;
			Match m = moRegex.Match(word);
			if (!m.Success)
				return false;
			if (miLow < 0)
				return true;
			long number = Int64.Parse(m.Groups[1].Value);
			return number >= miLow && number <= miHigh;
		}

		// Positions in the word list where the phrase starts.
		public static ArrayList FindPhrase(WordPattern[] phrase, ArrayList words)
		{
			ArrayList found = new ArrayList();
			for (int i = 0; i + phrase.Length <= words.Count; i++)
			{
				int k = 0;
				while (k < phrase.Length && phrase[k].Matches((string)words[i + k]))
					k++;
				if (k == phrase.Length)
					found.Add(i);
			}
			return found;
		}
	}

	internal class PhraseNode : Node
	{
		private WordPattern[] moPhrase;

		public PhraseNode(ArrayList words)
		{
			moPhrase = new WordPattern[words.Count];
			for (int i = 0; i < words.Count; i++)
				moPhrase[i] = new WordPattern((string)words[i]);
		}

		public override ArrayList Eval(Doc doc)
		{
			ArrayList hits = new ArrayList();
			foreach (int start in WordPattern.FindPhrase(moPhrase, doc.Words))
			{
				for (int k = 0; k < moPhrase.Length; k++)
					hits.Add(start + k);
			}
			return hits.Count > 0 ? hits : null;
		}
	}

	internal class FieldNode : Node
	{
		private string msField;
		private WordPattern[] moPhrase;

		public FieldNode(string field, ArrayList words)
		{
			msField = field;
			moPhrase = new WordPattern[words.Count];
			for (int i = 0; i < words.Count; i++)
				moPhrase[i] = new WordPattern((string)words[i]);
		}

		public override ArrayList Eval(Doc doc)
		{
			ArrayList words = new ArrayList();
			foreach (string word in Query.SplitWords(doc.Field(msField)))
				words.Add(word.ToLower());
			if (words.Count == 0 || WordPattern.FindPhrase(moPhrase, words).Count == 0)
				return null;
			return new ArrayList();
		}
	}

	internal class XFilterNode : Node
	{
		private ArrayList moGlobs = new ArrayList();

		public XFilterNode(ArrayList globs)
		{
			foreach (string glob in globs)
				moGlobs.Add(new Regex("^" + Regex.Escape(glob).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase));
		}

		public override ArrayList Eval(Doc doc)
		{
			string name = System.IO.Path.GetFileName(doc.Path);
			foreach (Regex glob in moGlobs)
			{
				if (glob.IsMatch(name))
					return new ArrayList();
			}
			return null;
		}
	}

	internal class BoolNode : Node
	{
		private string msOp;
		private Node moLeft;
		private Node moRight;

		public BoolNode(string op, Node left, Node right)
		{
			msOp = op;
			moLeft = left;
			moRight = right;
		}

		public override ArrayList Eval(Doc doc)
		{
			ArrayList left = moLeft == null ? null : moLeft.Eval(doc);
			ArrayList right = moRight.Eval(doc);
			switch (msOp)
			{
				case "and":
					return left != null && right != null ? Union(left, right) : null;
				case "or":
					if (left == null)
						return right;
					return right == null ? left : Union(left, right);
				case "andnot":
					return left != null && right == null ? left : null;
				default: // not
					return right == null ? new ArrayList() : null;
			}
		}
	}

	internal class WithinNode : Node
	{
		private Node moLeft;
		private Node moRight;
		private int miDistance;
		private bool mbNot;

		public WithinNode(Node left, Node right, int distance, bool not)
		{
			moLeft = left;
			moRight = right;
			miDistance = distance;
			mbNot = not;
		}

		private bool Near(int position, ArrayList others)
		{
			foreach (int other in others)
			{
				if (Math.Abs(position - other) <= miDistance)
					return true;
			}
			return false;
		}

		public override ArrayList Eval(Doc doc)
		{
			ArrayList left = moLeft.Eval(doc);
			ArrayList right = moRight.Eval(doc);
			if (left == null)
				return null;
			ArrayList hits = new ArrayList();
			foreach (int position in left)
			{
				if ((right != null && Near(position, right)) != mbNot)
					hits.Add(position);
			}
			if (!mbNot && hits.Count > 0)
			{
				foreach (int position in right)
				{
					if (Near(position, left) && !hits.Contains(position))
						hits.Add(position);
				}
			}
			return hits.Count > 0 ? hits : null;
		}
	}

	internal class Query
	{
		private ArrayList moTokens = new ArrayList();
		private int miNext;

		public static ArrayList SplitWords(string text)
		{
			ArrayList words = new ArrayList();
			StringBuilder word = new StringBuilder();
			foreach (char c in text + " ")
			{
				if (Doc.IsWordChar(c) || c == '*' || c == '?' || c == '~')
					word.Append(c);
				else if (word.Length > 0)
				{
					words.Add(word.ToString());
					word.Length = 0;
				}
			}
			return words;
		}

		// Tokens: "(", ")", "q:<quoted text>", "k:<connector>", "w/<N>", "t:<word>".
		public static Node Parse(string request)
		{
			Query query = new Query();
			int i = 0;
			while (i < request.Length)
			{
				char c = request[i];
				if (Char.IsWhiteSpace(c))
					i++;
				else if (c == '(' || c == ')')
				{
					query.moTokens.Add(c.ToString());
					i++;
				}
				else if (c == '"')
				{
					int close = request.IndexOf('"', i + 1);
					if (close < 0)
						close = request.Length;
					query.moTokens.Add("q:" + request.Substring(i + 1, close - i - 1));
					i = close + 1;
				}
				else
				{
					int start = i;
					while (i < request.Length && !Char.IsWhiteSpace(request[i]) && request[i] != '(' && request[i] != ')' && request[i] != '"')
						i++;
					string raw = request.Substring(start, i - start);
					string lower = raw.ToLower();
					if (lower == "and" || lower == "or" || lower == "not" || lower == "contains" || lower == "xfilter")
						query.moTokens.Add("k:" + lower);
					else if (Regex.IsMatch(lower, @"^w/\d+$"))
						query.moTokens.Add(lower);
					else
					{
						foreach (string word in SplitWords(raw))
							query.moTokens.Add("t:" + word);
					}
				}
			}
			if (query.moTokens.Count == 0)
				return null;
			Node root = query.ParseExpr();
			if (query.miNext < query.moTokens.Count)
				throw new FormatException("Unexpected " + query.moTokens[query.miNext]);
			return root;
		}

		private string Peek(int ahead)
		{
			return miNext + ahead < moTokens.Count ? (string)moTokens[miNext + ahead] : null;
		}

		private string Next()
		{
			if (miNext >= moTokens.Count)
				throw new FormatException("Unexpected end of request");
			return (string)moTokens[miNext++];
		}

		private static bool IsWithin(string token)
		{
			return token != null && token.StartsWith("w/");
		}

		private Node ParseExpr()
		{
			Node left = ParseUnary();
			while (Peek(0) != null && Peek(0) != ")")
			{
				string token = Peek(0);
				if (token == "k:and" && Peek(1) == "k:not" && !IsWithin(Peek(2)))
				{
					miNext += 2;
					left = new BoolNode("andnot", left, ParseUnary());
				}
				else if (token == "k:and")
				{
					miNext++;
					left = new BoolNode("and", left, ParseUnary());
				}
				else if (token == "k:or")
				{
					miNext++;
					left = new BoolNode("or", left, ParseUnary());
				}
				else if (token == "k:not")
				{
					miNext++;
					left = new BoolNode("andnot", left, ParseUnary());
				}
				else
					left = new BoolNode("and", left, ParseUnary());
			}
			return left;
		}

		private Node ParseUnary()
		{
			if (Peek(0) == "k:not")
			{
				miNext++;
				return new BoolNode("not", null, ParseUnary());
			}
			Node left = ParsePrimary();
			while (IsWithin(Peek(0)) || (Peek(0) == "k:not" && IsWithin(Peek(1))))
			{
				bool not = Next() == "k:not";
				int distance = Int32.Parse((not ? Next() : Peek(-1)).Substring(2));
				left = new WithinNode(left, ParsePrimary(), distance, not);
			}
			return left;
		}

		private ArrayList WordsUntilClose()
		{
			ArrayList words = new ArrayList();
			string token;
			while ((token = Next()) != ")")
				{
				if (token.StartsWith("q:"))
					words.AddRange(SplitWords(token.Substring(2)));
				else
					words.Add(token.Substring(2));
			}
			return words;
		}

		private Node ParsePrimary()
		{
			string token = Next();
			if (token == "(")
			{
				Node inner = ParseExpr();
				if (Next() != ")")
					throw new FormatException("Missing )");
				return inner;
			}
			if (token == "k:xfilter")
			{
				if (Next() != "(")
					throw new FormatException("Missing ( after xfilter");
				ArrayList globs = new ArrayList();
				while ((token = Next()) != ")")
				{
					if (token.StartsWith("q:"))
						globs.Add(token.Substring(2));
				}
				return new XFilterNode(globs);
			}
			if (token.StartsWith("q:"))
				return new PhraseNode(SplitWords(token.Substring(2)));
			if (!token.StartsWith("t:"))
				throw new FormatException("Unexpected " + token);
			if (Peek(0) == "k:contains")
			{
				miNext++;
				ArrayList words;
				if (Peek(0) == "(")
				{
					miNext++;
					words = WordsUntilClose();
				}
				else
				{
					string next = Next();
					words = next.StartsWith("q:") ? SplitWords(next.Substring(2)) : new ArrayList(new object[] { next.Substring(2) });
				}
				return new FieldNode(token.Substring(2), words);
			}
			ArrayList phrase = new ArrayList();
			phrase.Add(token.Substring(2));
			while (Peek(0) != null && Peek(0).StartsWith("t:") && Peek(1) != "k:contains")
				phrase.Add(Next().Substring(2));
			return new PhraseNode(phrase);
		}
	}

	internal class ResultItem
	{
		public Doc Doc;
		public string IndexPath;
		public int[] Hits;
	}

	public class SearchFilter
	{
		internal ArrayList moIndexes = new ArrayList();
		internal ArrayList moSelected = new ArrayList();

		public int AddIndex(string indexPath)
		{
			moIndexes.Add(Doc.Normalize(indexPath));
			moSelected.Add(new Hashtable());
			return moIndexes.Count - 1;
		}

		public void SelectItems(int whichIndex, int firstItem, int lastItem, bool selected)
		{
			Hashtable ids = (Hashtable)moSelected[whichIndex];
			for (int id = firstItem; id <= lastItem; id++)
			{
				if (selected)
					ids[id] = true;
				else
					ids.Remove(id);
			}
		}
	}

	public class SearchJob
	{
		public StringCollection IndexesToSearch = new StringCollection();
		public string Request = "";
		public int MaxFilesToRetrieve;
		public int AutoStopLimit;
		/// <summary>
		/// Kept but never read by Execute, so words match only exactly or through wildcards. In the
		/// library, Fuzziness sets how far a word may differ in a fuzzy search.
		/// </summary>
		public int Fuzziness;
		public int HitCount;
		public SearchResults Results = new SearchResults();
		private SearchFilter moFilter;

		public void SetFilter(SearchFilter filter)
		{
			moFilter = filter;
		}

		public void Execute()
		{
			Results = new SearchResults();
			Results.Request = Request;
			HitCount = 0;
			Node root;
			try
			{
				root = Query.Parse(Request == null ? "" : Request);
			}
			catch (FormatException)
			{
				return;
			}
			if (root == null)
				return;
			int limit = Int32.MaxValue;
			if (MaxFilesToRetrieve > 0)
				limit = MaxFilesToRetrieve;
			if (AutoStopLimit > 0 && AutoStopLimit < limit)
				limit = AutoStopLimit;
			foreach (string index in IndexesToSearch)
			{
				Hashtable allowed = null;
				if (moFilter != null)
				{
					int which = moFilter.moIndexes.IndexOf(Doc.Normalize(index));
					allowed = which < 0 ? new Hashtable() : (Hashtable)moFilter.moSelected[which];
				}
				foreach (Doc doc in Doc.LoadIndex(index))
				{
					if (Results.moItems.Count >= limit)
						break;
					if (allowed != null && !allowed.ContainsKey(doc.Id))
						continue;
					ArrayList hits = root.Eval(doc);
					if (hits == null)
						continue;
					hits.Sort();
					ResultItem item = new ResultItem();
					item.Doc = doc;
					item.IndexPath = index;
					item.Hits = (int[])hits.ToArray(typeof(int));
					Results.moItems.Add(item);
					HitCount += item.Hits.Length;
				}
			}
			// The engine's own order: most hits first, then by doc id.
			Results.Order(new HitOrder());
		}

		private class HitOrder : IComparer
		{
			public int Compare(object x, object y)
			{
				ResultItem a = (ResultItem)x;
				ResultItem b = (ResultItem)y;
				if (a.Hits.Length != b.Hits.Length)
					return b.Hits.Length - a.Hits.Length;
				return a.Doc.Id - b.Doc.Id;
			}
		}
	}

	public class SearchResults
	{
		internal ArrayList moItems = new ArrayList();
		private ResultItem moCurrent;
		public string Request;

		public int Count
		{
			get { return moItems.Count; }
		}

		public void GetNthDoc(int n)
		{
			moCurrent = (ResultItem)moItems[n];
		}

		public int DocHitCount
		{
			get { return moCurrent.Hits.Length; }
		}

		public int[] DocHits
		{
			get { return moCurrent.Hits; }
		}

		public string get_DocDetailItem(string name)
		{
			if (moCurrent == null)
				return "";
			Doc doc = moCurrent.Doc;
			switch (name)
			{
				case "_displayName":
					return doc.Title;
				case "_docId":
					return doc.Id.ToString();
				case "_filename":
					return doc.Path + "|" + doc.Part;
				case "_indexPath":
					return moCurrent.IndexPath;
				case "_location":
					string folder = moCurrent.IndexPath;
					if (!folder.EndsWith("\\") && !folder.EndsWith("/"))
						folder += "\\";
					return folder + doc.RelativePath.Replace('/', '\\');
			}
			return doc.Field(name);
		}

		// Stable sort of the results.
		internal void Order(IComparer comparer)
		{
			ArrayList sorted = new ArrayList();
			foreach (object item in moItems)
			{
				int at = sorted.Count;
				while (at > 0 && comparer.Compare(sorted[at - 1], item) > 0)
					at--;
				sorted.Insert(at, item);
			}
			moItems = sorted;
		}

		public void Sort(SortFlags flags, string field)
		{
			Order(new FieldOrder(flags, field));
		}

		private class FieldOrder : IComparer
		{
			private SortFlags miFlags;
			private string msField;

			public FieldOrder(SortFlags flags, string field)
			{
				miFlags = flags;
				msField = field;
			}

			private static double Number(string value)
			{
				Match m = Regex.Match(value, @"^\s*-?\d+(\.\d+)?");
				return m.Success ? Double.Parse(m.Value, System.Globalization.CultureInfo.InvariantCulture) : 0;
			}

			public int Compare(object x, object y)
			{
				string a = ((ResultItem)x).Doc.Field(msField);
				string b = ((ResultItem)y).Doc.Field(msField);
				int order = (miFlags & SortFlags.dtsSortNumeric) != 0 ? Number(a).CompareTo(Number(b)) : String.Compare(a, b, StringComparison.OrdinalIgnoreCase);
				return (miFlags & SortFlags.dtsSortDescending) != 0 ? -order : order;
			}
		}

		// Reads an item such as "?cmd=getdoc&maxsize=200000&DocId=5&Index=C:%5cApp%5cData%5cIndexes%5cWritings".
		public void UrlDecodeItem(string item)
		{
			moItems = new ArrayList();
			Request = "";
			int docId = 0;
			string index = "";
			foreach (string part in item.Substring(item.IndexOf('?') + 1).Split('&'))
			{
				int equals = part.IndexOf('=');
				if (equals < 0)
					continue;
				string key = part.Substring(0, equals);
				string value = Uri.UnescapeDataString(part.Substring(equals + 1));
				if (key == "DocId")
					docId = Int32.Parse(value);
				else if (key == "Index")
					index = value;
			}
			foreach (Doc doc in Doc.LoadIndex(index))
			{
				if (doc.Id == docId)
				{
					ResultItem found = new ResultItem();
					found.Doc = doc;
					found.IndexPath = index;
					found.Hits = new int[0];
					moItems.Add(found);
				}
			}
		}
	}

	public class FileConverter
	{
		public string InputFile;
		public int[] Hits;
		/// <summary>
		/// OutputToString, OutputFormat, Flags and AlphabetLocation are never read: Execute always
		/// fills OutputString with HTML. The library writes to an output file when OutputToString
		/// is false.
		/// </summary>
		public bool OutputToString;
		public OutputFormats OutputFormat;
		public ConvertFlags Flags;
		public string Header = "";
		public string BeforeHit = "";
		public string AfterHit = "";
		public string AlphabetLocation;
		public string OutputString = "";

		// Header, then the document's HTML with each hit word wrapped in BeforeHit ... AfterHit.
		public void Execute()
		{
			int bar = InputFile.LastIndexOf('|');
			Doc doc = (Doc)Doc.LoadFile(InputFile.Substring(0, bar))[Int32.Parse(InputFile.Substring(bar + 1))];
			StringBuilder output = new StringBuilder(Header);
			int copied = 0;
			int hitNumber = 0;
			int[] hits = Hits == null ? new int[0] : (int[])Hits.Clone();
			Array.Sort(hits);
			foreach (int hit in hits)
			{
				if (hit < 0 || hit >= doc.Words.Count)
					continue;
				int start = (int)doc.Starts[hit];
				int end = (int)doc.Ends[hit];
				hitNumber++;
				output.Append(doc.Html, copied, start - copied);
				output.Append(BeforeHit.Replace("%%ThisHit%%", hitNumber.ToString()));
				output.Append(doc.Html, start, end - start);
				output.Append(AfterHit);
				copied = end;
			}
			output.Append(doc.Html, copied, doc.Html.Length - copied);
			OutputString = output.ToString();
		}
	}
}
