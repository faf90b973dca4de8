/*
 * Drives the dtSearch engine for the search form. Search rewrites bracketed scripture references
 * into sRef/aRef field queries, runs a SearchJob, sorts the hits and lets GetResults fill
 * form1.listView1. DisplayResults renders a list row from res as highlighted HTML, NavResults does
 * the same for one URL-encoded item, and transHighlighting reruns a request filtered to the
 * document in Globals.docId; these three also fill form1's labels. res keeps the hit list, res2
 * the single-document result, and resultsHash maps list rows to res positions for the Writings
 * index. MyForm1 must be set before any search.
 */
using System;
using System.Windows.Forms;  
using System.Collections.Specialized;
using System.Text;
using System.Collections;
using System.Threading;
using dtSearch.Engine;


namespace BRATERIA
{
	/// <summary>
	/// Summary description for dtSearch1.
	/// </summary>
	public class dtSearch1 : System.ComponentModel.Component
	{

		public const string CRLF = "\r\n";
		public const string Quote = "\"";
		public const string Gt = ">";
		public const string Lt = "<";
		public const string TableFont = "<font face=verdana color=#ffffff size=1>";
		public const string BigFont = "<FONT Face=Verdana Size=2>";
		public const string BlackTableFont = "<FONT Face=verdana Size=1>";
		private SearchJob sj;
		/// <summary>
		/// Hit list of the latest Search. GetResults and DisplayResults read it by position, so it
		/// must be filled before either is called.
		/// </summary>
		public SearchResults	res = null;
		/// <summary>
		/// Single-document result built by NavResults or transHighlighting. Search and
		/// DisplayResults reset it to null.
		/// </summary>
		public SearchResults	res2 = null;
		/// <summary>
		/// Maps a list row (int key) to the res position of the document shown in that row. It is
		/// rebuilt only when the Writings index is active.
		/// </summary>
		public Hashtable resultsHash;
		private StringBuilder htmlSB; 
		private string selfURL = "";	
		private ContextMenu	myContextMenu;
		private System.Threading.Thread searchThread;

		private searchDemo form1;
		public searchDemo MyForm1
		{
			set
			{
				form1 = value;
			}
		}

		public void Search(String indexes, string request, int files, int fuzziness, bool phonic, bool stemming, 
			bool synonyms, bool WNSynonyms, bool userSynonyms, bool relatedWords, dtSearch1 searchJob, 
			int haltNum, int sort)
		{
			res2 = null;
			// GetResults only appends rows, so the list is cleared here before the new search.
			form1.listView1.Items.Clear();
			string scriptureRef, testamentString, bookString, bookChapVerse, tempRef;
			int a, b;

			// Change the scripture refs into Searles refs

			try
			{
				// Each pass replaces the first <...> pair with a field query that has no brackets,
				// so the loop ends when no '>' remains after position 0. A '>' without an earlier
				// '<' makes Substring throw and lands in the catch below.
				while (request.IndexOf(Gt) > 0)                                                            
				{
					// find Scripture refs in Brackets
					a = request.IndexOf(Lt);
					b = request.IndexOf(Gt) + 1;
					scriptureRef = request.Substring(a, (b - a));

					// A ':' followed by '>' or a space marks a reference without a verse part.
					// Example: "<OT Gen 3:>" gives testamentString "OT", bookString "Gen 3" and
					// the query "sRef OT@Gen 3".
					if (scriptureRef.IndexOf(":>") > 0 || scriptureRef.IndexOf(": ") > 0)  // book ch:vs format
					{
						a = 1;
						b = scriptureRef.IndexOf(" ");
						testamentString = scriptureRef.Substring(a,(b - a));
						a = b + 1;
						b = scriptureRef.IndexOf(":");
						bookString = scriptureRef.Substring(a,(b - a));
						bookChapVerse = "sRef " + testamentString + "@" + bookString;
						// Any reference containing REF also matches the aRef field through an
						// added OR clause.
						if (scriptureRef.IndexOf("REF") > -1)         // Check Revelation Ref
							bookChapVerse = bookChapVerse +  " OR aRef " + testamentString + "@" + bookString;
						request = request.Replace(scriptureRef, bookChapVerse);
					}
					else   // book ch:vs-vs format
					{
						a = 1;
						b = scriptureRef.IndexOf(" ");
						testamentString = scriptureRef.Substring(a,(b - a));
						a = b + 1;
						b = scriptureRef.IndexOf(":");
						bookString = scriptureRef.Substring(a,(b - a));
						a = b + 1;
						// Searching from the colon onward finds the closing '>' of this reference.
						// Example: "<OT Gen 3:5-7>" yields tempRef "5-7", which becomes "5~~7",
						// and the query "sRef OT@Gen 3 @5~~7".
						b = scriptureRef.IndexOf(Gt,b,(scriptureRef.Length - b));
						tempRef = scriptureRef.Substring(a,(b - a));
						tempRef = tempRef.Replace("-", "~~");  // dT search wildcard character
						
						// With a REF marker, e.g. tempRef "5~~7 REF", everything from the first
						// space on is dropped, leaving "5~~7".
						if (tempRef.IndexOf("REF",0,tempRef.Length) > -1)             // Check Revelation Ref
							tempRef = tempRef.Substring(0,tempRef.IndexOf(" ",0,tempRef.Length));

						bookChapVerse = "sRef " + testamentString + "@" + bookString + " @" + tempRef;
						if (scriptureRef.IndexOf("REF") > -1)                      // Check Revelation Ref
							bookChapVerse = bookChapVerse + " OR aRef " + testamentString + "@" + bookString + " @" + tempRef;
						request = request.Replace(scriptureRef, bookChapVerse);
					}
				}
			}
			catch (Exception)
			{
				// Any exception while parsing references ends the search with the list already
				// cleared and res left as it was.
				System.Windows.Forms.MessageBox.Show("Invalid Format for Searles Reference", "NewSearch 4");
				return;
			}

			// For the NovaCharta index, do a Boolean search including the fields without the >= operator

			if (Globals.IndexName.IndexOf("NCL") > -1)
				request = request + Globals.strAuthor + Globals.strTitle + Globals.strType;

			// Drops a leading " and " (five characters) so the request does not begin with an
			// operator; " and love" becomes "love".
			if (request.IndexOf(" and ") == 0)
				request = request.Remove(0, 5);

			// Only the one index path in indexes is searched. MaxFilesToRetrieve caps the hit
			// list, and AutoStopLimit lets the engine stop after haltNum files.
			StringCollection InCol = new StringCollection();
			InCol.Add(indexes);
			sj = new SearchJob();  // instantiate a search object
			sj.IndexesToSearch = InCol;
			sj.Request = request;
			sj.MaxFilesToRetrieve = files;
			sj.AutoStopLimit = haltNum;
			sj.Fuzziness = fuzziness;
			sj.Execute();

			// If page count is zero, try again

			if (sj.HitCount < 1)
				for (int x = 0; x < 5; x++)
				{
					// Between retries the message queue is pumped so the window stays responsive.
					// At most five extra executions run, stopping at the first one with hits; if
					// all fail, the empty results still go on to display.
					System.Windows.Forms.Application.DoEvents();
					sj.Execute();
					if (sj.HitCount > 0)
						break;
				}
			res = sj.Results;
			// ResultsNum is the raw hit count. The Writings view in GetResults may show fewer rows
			// after it drops duplicates.
			Globals.ResultsNum = res.Count;

			// The collection's sort code picks a descending field sort, numeric for the date
			// fields (codes 2, 3 and 4). Any other code leaves the engine's order.
			switch (Globals.getSearchResultsSortOrder(form1.moSelectionPanel.GlobalCollection))
			{
				case 1:			// Authors
					res.Sort(SortFlags.dtsSortByField | SortFlags.dtsSortDescending, "Alpha");
					break;
				case 3:			// Western date
					res.Sort (SortFlags.dtsSortByField | SortFlags.dtsSortDescending | SortFlags.dtsSortNumeric, "Date_W");
					break;
				case 2:			// Pre-theosophical date
					res.Sort (SortFlags.dtsSortByField | SortFlags.dtsSortDescending | SortFlags.dtsSortNumeric, "Date_P");
					break;
				case 4:			// NCL sequence date
					res.Sort (SortFlags.dtsSortByField | SortFlags.dtsSortDescending | SortFlags.dtsSortNumeric, "DateSeq");
					break;
				case 0:			// Author Sequence
					res.Sort (SortFlags.dtsSortByField | SortFlags.dtsSortDescending, "AuthorSeq");
					break;
				case 5:			// Bible sequence
					res.Sort (SortFlags.dtsSortByField | SortFlags.dtsSortDescending, "BibleOrder");
					break;

			}
 
			// Display the results

			GetResults();

		}


	

		// ABORT THE NAVIGATIONAL LIST THREAD IF ALIVE
		public void terminateHitListThread()
		{
			// Join after Abort waits until the thread has ended, so it is gone when this method
			// returns.
			if ((searchThread != null) && (searchThread.IsAlive))
			{
				searchThread.Abort();
				searchThread.Join();
			}

		}


		/// <summary>
		/// Builds the list rows from res and adds them in one batch. For the Writings index only
		/// the first document per Alpha value gets a row, and resultsHash records its res position;
		/// e.g. Alpha values A, A, B at positions 0, 1, 2 yield rows 0→0 and 1→2. Other indexes get
		/// one row per hit, with the row number equal to the position.
		/// </summary>
		public void GetResults()
		{
			int i = 0;
			int x = res.Count;
			ArrayList items = new ArrayList ();
			Hashtable autoStopHash;
			ListViewItem listItem;


			if (Globals.IndexName.IndexOf("Writings") > -1)
			{
			   autoStopHash = new Hashtable ();
			   resultsHash = new Hashtable ();

				while (i < x)
				{
					res.GetNthDoc (i++);
					if (! autoStopHash.ContainsKey(res.get_DocDetailItem("Alpha")))
					{
						autoStopHash.Add (res.get_DocDetailItem("Alpha"), true);
						listItem = new ListViewItem (res.get_DocDetailItem ("_displayName"));

						// add the hit count if it is a Boolean Search.

						if ((res.Request != null) && (res.Request.IndexOf("xfilter") > 0 ))
						{
							// A request containing "xfilter" after position 0 adds the document's
							// hit count as a sub-item, e.g. "(4)".
							listItem.SubItems.Add("(" + res.DocHitCount + ")");
						}


						items.Add	(listItem);
						// GetNthDoc(i++) has already advanced i, so i - 1 is the position just
						// read.
						resultsHash.Add (items.Count - 1, i - 1);

					}
					else
						x = res.Count;

				}
			}
			else
				while (i < x)
				{
					res.GetNthDoc (i++);

					listItem = new ListViewItem (res.get_DocDetailItem ("_displayName"));

					// add the hit count if it is a Boolean Search.

					if ((res.Request != null) && (res.Request.IndexOf("xfilter") > 0 ))
					{
						listItem.SubItems.Add("(" + res.DocHitCount + ")");
					}

					items.Add	(listItem);
				}
			
			form1.listView1.Items.AddRange ((ListViewItem[]) items.ToArray(typeof(ListViewItem)));
			// The label counts rows, which for Writings is the deduplicated number, not res.Count.
			form1.lblHitCount.Text = form1.listView1.Items.Count.ToString() + " Document(s)";

		
		}

		// DISPLAY A FULL DOCUMENT FOR SPECIFIED INDEX.
		public string DisplayResults(int item)
		{
			// needed for when doubleclicking on documents
			res2 = null;

			string sid = "", hname = "";
			int i = 0;
			int numberPosition = 0;

			// Engine options are saved before conversion so the segmentation rules file under
			// Globals.path and the field-skipping flags apply to the document being rendered.
			dtSearch.Engine.Options opt = new Options();
			opt.SegmentationRulesFile = Globals.path + "\\fileseg.xml";
			opt.FieldFlags = dtSearch.Engine.FieldFlags.dtsoFfSkipFilenameField | dtSearch.Engine.FieldFlags.dtsoFfSkipDocumentProperties | dtSearch.Engine.FieldFlags.dtsoFfOfficeSkipHiddenContent;

			opt.Save();

			// For Writings the row is translated through resultsHash, so item must be a row
			// GetResults added for the current res. Other indexes use the row as the position.
			if (Globals.IndexName.IndexOf("Writings") > -1)
			   res.GetNthDoc ((int) resultsHash[item]); 
			else
			res.GetNthDoc (item);

			// docId is kept for transHighlighting, which filters its search to this one document.
			Globals.docId = int.Parse(res.get_DocDetailItem ("_docId"));

			FileConverter fc = new FileConverter();
			fc.InputFile = res.get_DocDetailItem ("_filename");
			fc.Hits = res.DocHits;
			fc.OutputToString = true;
			fc.OutputFormat = OutputFormats.itHTML;
			// The converter may take the document from the index cache and returns HTML as a
			// string instead of writing a file.
			fc.Flags = ConvertFlags.dtsConvertGetFromCache | ConvertFlags.dtsConvertInlineContainer | ConvertFlags.dtsConvertSkipHiddenContent;

			Globals.Title = res.get_DocDetailItem("_displayName");

			// get name of document
			numberPosition = Globals.Title.IndexOf(" n.");

			// Get Doc. and number if there is " n."
			if (numberPosition > -1)
			{
				// prevEngTrans is updated only for titles containing " n.". In that case the Doc
				// field replaces the display name as the source for the labels.
				Globals.prevEngTrans = res.get_DocDetailItem("_displayName");
				sid = res.get_DocDetailItem("Doc");
			}
			else
				sid = res.get_DocDetailItem("_displayName");

			hname = res.get_DocDetailItem("_indexPath");

			// IndexName is rewritten into an "&Index=" parameter with each backslash encoded as
			// %5c; e.g. path C:\App with the Latin index gives
			// "&Index=C:%5cApp%5cData%5cIndexes%5cLatin". Search and GetResults still find
			// "Writings" or "NCL" in that form. A path matching none of these eight leaves
			// IndexName unchanged.
			if (res.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\Writings\")
			{
				Globals.IndexName = "&Index=" + Globals.path.Replace(@"\", "%5c") + @"%5cData%5cIndexes%5cWritings";
				Globals.prevEngABTitle = res.get_DocDetailItem("_displayName");
			}
			else if (res.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\Latin\")
			{
				Globals.IndexName = "&Index=" + Globals.path.Replace(@"\", "%5c") + @"%5cData%5cIndexes%5cLatin";
			}
			else if (res.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\NCL\")
			{
				Globals.IndexName = "&Index=" + Globals.path.Replace(@"\", "%5c") + @"%5cData%5cIndexes%5cNCL";
			}
			else if (res.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\Pre_Theo\")
			{
				Globals.IndexName = "&Index=" + Globals.path.Replace(@"\", "%5c") + @"%5cData%5cIndexes%5cPre_Theo";
			}
			else if (res.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\Coll-Theta\")
			{
				Globals.IndexName = "&Index=" + Globals.path.Replace(@"\", "%5c") + @"%5cData%5cIndexes%5cColl-Theta";
			}
			else if (res.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\Coll-Books\")
			{
				Globals.IndexName = "&Index=" + Globals.path.Replace(@"\", "%5c") + @"%5cData%5cIndexes%5cColl-Books";
			}
			else if (res.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\Coll-Education\")
			{
				Globals.IndexName = "&Index=" + Globals.path.Replace(@"\", "%5c") + @"%5cData%5cIndexes%5cColl-Education";
			}
			else if (res.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\Scripture\")
			{
				Globals.IndexName = "&Index=" + Globals.path.Replace(@"\", "%5c") + @"%5cData%5cIndexes%5cScripture";
			}


			i = res.DocHitCount;
			if (res.Request.IndexOf("Book contains", 0, res.Request.Length) > -1 )
				i = i - 5;				// Take the Name, Type, Writings, Date and author field terms out of Hit Count for the Writings Index Collections


			// Example: sid "Abc n. 12" puts "Abc" in lblDoc and "n. 12" in lblNumber, because the
			// number text starts one character after the document name.
			if (sid.IndexOf(" n. ", 0, sid.Length) >= 0)
			{
				form1.lblDoc.Text = sid.Substring (0, sid.IndexOf(" n. ", 0, sid.Length));
				form1.lblNumber.Text = sid.Substring(form1.lblDoc.Text.Length + 1, sid.Length - form1.lblDoc.Text.Length -1);
			}
			else if (sid.ToUpper().IndexOf(" P. ", 0, sid.Length) >= 0)
			{
				// The match is case-insensitive through ToUpper, so " p. " also splits. The type
				// label is overwritten only when stdAuthor is non-empty.
				form1.lblDoc.Text = sid.Substring (0, sid.ToUpper().IndexOf(" P. ", 0, sid.Length));
				form1.lblNumber.Text = sid.Substring(form1.lblDoc.Text.Length + 1, sid.Length - form1.lblDoc.Text.Length -1);

				string strAuthor;
				//Set Author for Pre-theosophical documents
				strAuthor = res.get_DocDetailItem ("stdAuthor");
				if (strAuthor != null && strAuthor.Length > 0)
				{
					form1.lblType.Text = strAuthor;
				}

			}
			else
			{
				hname = res.get_DocDetailItem ("_location");

				// NCL notes take the year from the first four characters of the file name in
				// _location, so that name must be at least four characters long.
				if (hname.IndexOf(@"\NCL\") > 0) // NCL Bibliographic Notes
				{
					form1.lblDoc.Text = sid;
					form1.lblNumber.Text = res.get_DocDetailItem ("author");
					hname = hname.Substring(hname.LastIndexOf(@"\") + 1);
					hname.Replace(Globals.index, "");
					form1.lblYear.Text = hname.Substring(0, 4);
					form1.lblType.Text = res.get_DocDetailItem ("type");
				}
				else
				{
					// Other names split at the last space, e.g. "Name 42" gives "Name" and "42". A
					// name with no space makes Substring throw.
					form1.lblDoc.Text = sid.Substring(0, sid.LastIndexOf(" "));
					form1.lblNumber.Text = sid.Substring(sid.LastIndexOf(" ") + 1);
				}
			}

			// Format text for HTML display.
			
			fc.Header = "<font face=" + Globals.fontType + " color=" + Globals.fontColor + " size=" + Globals.fontSize + ">";
			// Each hit is wrapped in the keyword font and highlight colour from Globals. The
			// anchor name carries the %%ThisHit%% marker, which the converter fills in for each
			// hit.
			fc.BeforeHit = "<font face=" + Globals.keyFontType + " color=" + Globals.keyFontColor + " size=" + Globals.keyFontSize + "><A NAME=hit%%ThisHit%%><span style=\"background-color: " + Globals.highlightColor +  "\">";
			fc.AfterHit = "</span></font>";

			// AlphabetLocation points the converter at the document's own index folder for its
			// alphabet settings.
			fc.AlphabetLocation = res.get_DocDetailItem ("_indexPath");

			fc.Execute();
 
			return (fc.OutputString);

		}

		
		// DISPLAY A GLOBAL COLLECTION RESULT.
		public string NavResults (string doc)
		{
			string sid = "";
			int numberPosition = 0;

			// create the new search results object

			res2 = new SearchResults();

			dtSearch.Engine.Options opt = new Options();
			opt.SegmentationRulesFile = Globals.path + "\\fileseg.xml";
			opt.FieldFlags = dtSearch.Engine.FieldFlags.dtsoFfSkipFilenameField | dtSearch.Engine.FieldFlags.dtsoFfSkipDocumentProperties | dtSearch.Engine.FieldFlags.dtsoFfOfficeSkipHiddenContent;
			opt.Save();

			// receive the doc string from the global collection

			res2.UrlDecodeItem (doc);
			// UrlDecodeItem loads the single encoded item from doc, so position 0 is the only
			// document in res2.
			res2.GetNthDoc(0);

			// docId is refreshed here too, so a later transHighlighting filters to this document.
			Globals.docId = int.Parse(res2.get_DocDetailItem ("_docId"));

			FileConverter fc = new FileConverter();
			fc.InputFile = res2.get_DocDetailItem ("_filename");
			fc.Hits = res2.DocHits;
			fc.OutputToString = true;
			fc.Flags = ConvertFlags.dtsConvertGetFromCache | ConvertFlags.dtsConvertInlineContainer | ConvertFlags.dtsConvertSkipHiddenContent;
			Globals.Title = res2.get_DocDetailItem("_displayName");
	
			// get name of document
			numberPosition = Globals.Title.IndexOf(" n.");

			// Get Doc and number if there is " n.
			if (numberPosition > -1)
			{
				sid = res2.get_DocDetailItem("Doc");
			}
			else
				sid = res2.get_DocDetailItem("_displayName");

			// Only prevEngABTitle is updated here; Globals.IndexName keeps whatever Search or
			// DisplayResults left.
			if (res2.get_DocDetailItem("_indexPath") == Globals.path + @"\Data\Indexes\Writings\")
			{
				Globals.prevEngABTitle = res2.get_DocDetailItem("_displayName");
			}

			if (sid.IndexOf(" n. ", 0, sid.Length) >= 0)
			{
				form1.lblDoc.Text = sid.Substring (0, sid.IndexOf(" n. ", 0, sid.Length));
				form1.lblNumber.Text = sid.Substring(form1.lblDoc.Text.Length + 1, sid.Length - form1.lblDoc.Text.Length -1);
			}
			else if (sid.ToUpper().IndexOf(" P. ", 0, sid.Length) >= 0)
			{
				form1.lblDoc.Text = sid.Substring (0, sid.ToUpper().IndexOf(" P. ", 0, sid.Length));
				form1.lblNumber.Text = sid.Substring(form1.lblDoc.Text.Length + 1, sid.Length - form1.lblDoc.Text.Length -1);

			}
			else
			{
				string hname;

				hname = res2.get_DocDetailItem ("_location");

				if (hname.IndexOf(@"\NCL\") > 0)
				{
					form1.lblDoc.Text = sid;
					form1.lblNumber.Text = res2.get_DocDetailItem ("author");
					hname = hname.Substring(hname.LastIndexOf(@"\") + 1);
					form1.lblYear.Text = hname.Substring(0, 4);
				}

				// Type is set for every name that has neither " n. " nor " P. ", whether the
				// document is NCL or not.
				form1.lblType.Text = res2.get_DocDetailItem ("type");
			}

			// Format text for HTML display.

			fc.Header = "<font face=" + Globals.fontType + " color=" + Globals.fontColor + " size=" + Globals.fontSize + ">";
			// Hits get a fixed yellow background and no keyword font, unlike in DisplayResults.
			fc.BeforeHit = "<A NAME=hit%%ThisHit%%><span style=\"background-color: #FFFF00\">";
			fc.AfterHit = "</span>";

			fc.AlphabetLocation = res2.get_DocDetailItem ("_indexPath");

			fc.Execute();
 
			return (fc.OutputString);



		}

		/// <summary>
		/// Reruns request against Globals.index, filtered to the single document Globals.docId, and
		/// returns that document as highlighted HTML. It returns an empty string on a malformed
		/// reference or no hits. The reference rewriting matches Search, except that the verse-less
		/// form adds "aRef contains" and ranges keep their '-'. Globals.docId must come from an
		/// earlier DisplayResults or NavResults.
		/// </summary>
		public string transHighlighting(string request, int files, int fuzziness, bool phonic, bool stemming, 
			bool synonyms, bool WNSynonyms, bool userSynonyms, bool relatedWords, dtSearch1 searchJob, int haltNum)
		{
			SearchJob sj = new SearchJob();
			string scriptureRef, testamentString, bookString, bookChapVerse, tempRef;
			int a, b;

			// Change the scripture refs into Searles refs

			try
			{
				while (request.IndexOf(Gt) > 0)                                                                   
				{
					// find Scripture refs in Brackets
					a = request.IndexOf(Lt);
					b = request.IndexOf(Gt) + 1;
					scriptureRef = request.Substring(a, (b - a));

					if (scriptureRef.IndexOf(":>") > 0 || scriptureRef.IndexOf(": ") > 0)  // book ch:vs format
					{
						a = 1;
						b = scriptureRef.IndexOf(" ");
						testamentString = scriptureRef.Substring(a,(b - a));
						a = b + 1;
						b = scriptureRef.IndexOf(":");
						bookString = scriptureRef.Substring(a,(b - a));
						bookChapVerse = "sRef " + testamentString + "@" + bookString;
						if (scriptureRef.IndexOf("REF") > -1)         // Check Revelation Ref
							bookChapVerse = bookChapVerse +  " OR aRef contains " + testamentString + "@" + bookString;
						request = request.Replace(scriptureRef, bookChapVerse);
					}
					else   // book ch:vs-vs format
					{
						a = 1;
						b = scriptureRef.IndexOf(" ");
						testamentString = scriptureRef.Substring(a,(b - a));
						a = b + 1;
						b = scriptureRef.IndexOf(":");
						bookString = scriptureRef.Substring(a,(b - a));
						a = b + 1;
						b = scriptureRef.IndexOf(Gt,b,(scriptureRef.Length - b));
						tempRef = scriptureRef.Substring(a,(b - a));
						
						if (tempRef.IndexOf("REF",0,tempRef.Length) > -1)             // Check Revelation Ref
							tempRef = tempRef.Substring(0,tempRef.IndexOf(" ",0,tempRef.Length));

						bookChapVerse = "sRef " + testamentString + "@" + bookString + " @" + tempRef;
						if (scriptureRef.IndexOf("REF") > -1)                      // Check Revelation Ref
							bookChapVerse = bookChapVerse + " OR aRef " + testamentString + "@" + bookString + " @" + tempRef;
						request = request.Replace(scriptureRef, bookChapVerse);
					}
				}
			}
			catch (Exception)
			{
				System.Windows.Forms.MessageBox.Show("Invalid Format for Searles Reference", "NewSearch 4");
				return "";
			}

			StringCollection InCol = new StringCollection();
			InCol.Add (Globals.index);

			SearchFilter sf = new SearchFilter();
			int j = sf.AddIndex (Globals.index);
			// Passing docId as both first and last id with true selects exactly that document, so
			// hits can come only from it.
			sf.SelectItems (j, Globals.docId, Globals.docId, true);
			sj.SetFilter (sf);
			sj.IndexesToSearch = InCol;
			sj.Request = request;
			sj.MaxFilesToRetrieve = files;
			sj.AutoStopLimit = haltNum;
			sj.Fuzziness = fuzziness;
			sj.Execute();
			// res2 takes the filtered results; res and the list stay as they were.
			res2 = sj.Results;

			if (res2.Count > 0)
			{
				string sid = "";
				int numberPosition = 0;

				Options opt = new Options();
				opt.FieldFlags = dtSearch.Engine.FieldFlags.dtsoFfSkipFilenameField | dtSearch.Engine.FieldFlags.dtsoFfSkipDocumentProperties | dtSearch.Engine.FieldFlags.dtsoFfOfficeSkipHiddenContent;
				opt.SegmentationRulesFile = Globals.path + "\\fileseg.xml";
				opt.Save();

				res2.GetNthDoc(0);

				Globals.docId = int.Parse(res2.get_DocDetailItem ("_docId"));

				FileConverter fc = new FileConverter();
				fc.InputFile = res2.get_DocDetailItem ("_filename");
				fc.Hits = res2.DocHits;
				fc.OutputToString = true;
				fc.Flags = ConvertFlags.dtsConvertGetFromCache | ConvertFlags.dtsConvertInlineContainer | ConvertFlags.dtsConvertSkipHiddenContent;

				Globals.Title = res2.get_DocDetailItem("_displayName");
	
				// get name of document
				numberPosition = Globals.Title.IndexOf(" n.");

				// Get Doc and number if there is " n.
				if (numberPosition > -1)
				{
					sid = res2.get_DocDetailItem("Doc");
				}
				else
					sid = res2.get_DocDetailItem("_displayName");

				// Unlike NavResults, prevEngABTitle is set whatever the index path.
				Globals.prevEngABTitle = res2.get_DocDetailItem("_displayName");

				if (sid.IndexOf(" n. ", 0, sid.Length) >= 0)
				{
					form1.lblDoc.Text = sid.Substring (0, sid.IndexOf(" n. ", 0, sid.Length));
					form1.lblNumber.Text = sid.Substring(form1.lblDoc.Text.Length + 1, sid.Length - form1.lblDoc.Text.Length -1);
				}
				else if (sid.ToUpper().IndexOf(" P. ", 0, sid.Length) >= 0)
				{
					form1.lblDoc.Text = sid.Substring (0, sid.ToUpper().IndexOf(" P. ", 0, sid.Length));
					form1.lblNumber.Text = sid.Substring(form1.lblDoc.Text.Length + 1, sid.Length - form1.lblDoc.Text.Length -1);

				}
				else
				{
					string hname;

					hname = res2.get_DocDetailItem ("_location");

					if (hname.IndexOf(@"\NCL\") > 0)
					{
						form1.lblDoc.Text = sid;
						form1.lblNumber.Text = res2.get_DocDetailItem ("author");
						hname = hname.Substring(hname.LastIndexOf(@"\") + 1);
						hname.Replace(Globals.index, "");
						form1.lblYear.Text = hname.Substring(0, 4);
					}

					form1.lblType.Text = res2.get_DocDetailItem ("type");
				}

				// Format text for HTML display.

				fc.Header = "<font face=" + Globals.fontType + " color=" + Globals.fontColor + " size=" + Globals.fontSize + ">";
				fc.BeforeHit = "<font face=" + Globals.keyFontType + " color=" + Globals.keyFontColor + " size=" + Globals.keyFontSize + "><A NAME=hit%%ThisHit%%><span style=\"background-color: " + Globals.highlightColor +  "\">";
				fc.AfterHit = "</span></font>";

				fc.AlphabetLocation = res2.get_DocDetailItem ("_indexPath");

				fc.Execute();
 
				return (fc.OutputString);

			}
			else
				return "";
		}


	
		private System.ComponentModel.Container components = null;
		
		public dtSearch1()
		{
			// InitializeComponent only creates the components container.
			InitializeComponent();			
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		


	}


}
