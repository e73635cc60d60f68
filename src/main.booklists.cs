/*
 * Loads one user's library from a server response into form-level lists, then fills the book and
 * anthology tabs from those lists. pr_load_bookdata sends a single request, reads labelled fields
 * out of the reply in a fixed order, sorts each list and calls the per-tab loaders. The loaders
 * either list every title and reset the entry fields (par_search false) or keep the typed values
 * and show only matching records (par_search true). The count and page helpers scan the in-memory
 * short-story lists, so they only give results after pr_load_bookdata has filled those lists. The
 * bl_suspend_cbx_database flag is held true while the reply is parsed.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BelmeDex {
public partial class main : Form {
#region load, clear all
/// <summary>
/// Resets every data list, then fetches and parses one server reply. par_index of -1 leaves all
/// lists empty with no request. The permission, grant and blacklist lists are rebuilt and filled
/// only when par_index equals par_p_index. Each section walks the reply with fn_getlabeldata,
/// starting again from the beginning of the text.
/// </summary>
public void pr_load_bookdata(long par_index, long par_p_index) {
// ------------------------------------------------------------------------
// procedure to load book and reader datalists
// ------------------------------------------------------------------------
// __version__ = 1.0-02.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    02.09.2015  moved from main
// ------------------------------------------------------------------------
	_authors          = new authors();
	// Each collection gets a fresh empty list before anything else. An early return or an empty
	// reply therefore still leaves valid, empty lists for the loaders and count helpers to
	// iterate.
	_authors.items    = new List<author>();
	_books            = new books();
	_books.items      = new List<book>();
	_booknovels       = new booknovels();
	_booknovels.items = new List<booknovel>();
	_antologies       = new antologies();
	_antologies.items = new List<antology>();
	_antologynovels   = new antologynovels();
	_antologynovels.items   = new List<antologynovel>();
	_categories       = new categories();
	_categories.items = new List<category>();
	_publishers       = new publishers();
	_publishers.items = new List<publisher>();
	_serieses         = new serieses();
	_serieses.items   = new List<series>();
	_relations        = new relations();
	_relations.items  = new List<relation>();
	_commercials      = new commercials();
	_commercials.items = new List<commercial>();
	// Both commercial picture boxes get the Tag "-1" here, at the same moment the commercials list
	// is emptied.
	pbx_comm_1.Tag     = "-1";
	pbx_comm_2.Tag     = "-1";

	// Empties the author, series, publisher and category combo boxes and list boxes on all tabs,
	// so no names from an earlier load stay visible.
	pr_clear_all();
	// The permission lists are recreated only in this case. When the indexes differ, the
	// permissions loaded earlier stay in place, and the parse below also returns before touching
	// them.
	if (par_index == par_p_index) {
		_permissions             = new permissions();
		_permissions.items       = new List<permission>();
		_grants                  = new permissions();
		_grants.items            = new List<permission>();
		_blacklists              = new permissions();
		_blacklists.items        = new List<permission>();
		}
	// With -1 the method stops after clearing, so no web request is made and all lists stay empty.
	if (par_index == -1) {
		return;
		}
	// Held true for the whole parse. It is set back to false at both later exits: after the
	// commercials when the indexes differ, and at the very end.
	bl_suspend_cbx_database   = true;
	string p_xmldata;
	// The query carries both indexes and the active user's password passed through fn_text2ascii.
	// par2 is sent empty. The password is read here, before the timeout check below can set
	// _activeuser to null.
	string p_link = "upload.php"
		+ "?par1=" + par_index.ToString()
		+ "&par2="
		+ "&par3=" + fn_text2ascii(_activeuser.password)
		+ "&par4=" + par_p_index.ToString();
	// The whole reply arrives as one string, and every section below searches through this same
	// text.
	p_xmldata = fn_webrequest(p_link,  false);
	// if server busy or timeout then back to login
	if (fn_check_timeout(p_xmldata)) {
		_activeuser = null;
		bl_no_db   = true;
		}

	// --- get authors
	_xmldata = new xmlresult();
	// Record loop used by every section. The loop ends only once fn_getlabeldata returns a
	// negative position. Each pass looks for the next index label from the current position; a
	// position above 0 means a record was found. Its remaining fields are then read in the listed
	// order, each search starting where the previous one ended, so the reply must give them in
	// this order after the index label.
	while (_xmldata.position >= 0) {
		// A new object is created on every pass, so each list entry is a separate instance and not
		// the same object added again and again.
		_author  = new author();
		_xmldata = fn_getlabeldata(p_xmldata, "(  authorindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			// Convert.ToInt64 throws on text that is not a number, so a malformed numeric field
			// stops the whole load at this point.
			_author.index      = System.Convert.ToInt64(_xmldata.text);
			_xmldata           = fn_getlabeldata(p_xmldata, "(  authoruserindex)", _xmldata.position);
			_author.userindex  = System.Convert.ToInt64(_xmldata.text);
			_xmldata           = fn_getlabeldata(p_xmldata, "(  authorname)", _xmldata.position);
			_author.name       = _xmldata.text;
			_authors.items.Add(_author);
			}
		}
	// Sorting by sortkrit happens before the controls are filled, so pr_load_authors lists the
	// names in that order.
	_authors.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	pr_load_authors(false, "ALL");
	// --- get books
	_xmldata          = new xmlresult();
	// Each book record has seven fields after its index. The category, series and publisher fields
	// are indexes into the lists parsed further down, and the search filters and pr_load_book
	// resolve them through those lists.
	while (_xmldata.position >= 0) {
		_book            = new book();
		_xmldata         = fn_getlabeldata(p_xmldata, "(  bookindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_book.index            = System.Convert.ToInt64(_xmldata.text);
			_xmldata               = fn_getlabeldata(p_xmldata, "(  bookuserindex)", _xmldata.position);
			_book.userindex        = System.Convert.ToInt64(_xmldata.text);
			_xmldata               = fn_getlabeldata(p_xmldata, "(  booktitle)", _xmldata.position);
			_book.title            = _xmldata.text;
			_xmldata               = fn_getlabeldata(p_xmldata, "(  bookpages)", _xmldata.position);
			_book.pages            = System.Convert.ToInt32(_xmldata.text);
			_xmldata               = fn_getlabeldata(p_xmldata, "(  bookvolumes)", _xmldata.position);
			_book.volumes          = System.Convert.ToInt32(_xmldata.text);
			_xmldata               = fn_getlabeldata(p_xmldata, "(  bookcategory)", _xmldata.position);
			_book.categoryindex    = System.Convert.ToInt64(_xmldata.text);
			_xmldata               = fn_getlabeldata(p_xmldata, "(  bookseries)", _xmldata.position);
			_book.seriesindex      = System.Convert.ToInt64(_xmldata.text);
			_xmldata               = fn_getlabeldata(p_xmldata, "(  bookpublisher)", _xmldata.position);
			_book.publisherindex   = System.Convert.ToInt64(_xmldata.text);
			_books.items.Add(_book);
			}
		}
	_books.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	// Lists every title and resets the book tab. Categories, series and publishers are not parsed
	// yet at this point, so only the title list and author combo depend on data loaded so far.
	pr_load_books(false);
	// --- get booksubs
	_xmldata              = new xmlresult();
	// Short stories of books are linked to their book through bookindex. No loader is called for
	// them here; they appear only when a book with a subtitles category is opened in pr_load_book.
	while (_xmldata.position >= 0) {
		_booknovel               = new booknovel();
		_xmldata                 = fn_getlabeldata(p_xmldata, "(  booksubindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_booknovel.index            = System.Convert.ToInt64(_xmldata.text);
			_xmldata                    = fn_getlabeldata(p_xmldata, "(  booksubuserindex)", _xmldata.position);
			_booknovel.userindex        = System.Convert.ToInt64(_xmldata.text);
			_xmldata                    = fn_getlabeldata(p_xmldata, "(  booksubbookindex)", _xmldata.position);
			_booknovel.bookindex        = System.Convert.ToInt64(_xmldata.text);
			_xmldata                    = fn_getlabeldata(p_xmldata, "(  subtitle)", _xmldata.position);
			_booknovel.title            = _xmldata.text;
			_xmldata                    = fn_getlabeldata(p_xmldata, "(  subpages)", _xmldata.position);
			_booknovel.pages            = System.Convert.ToInt32(_xmldata.text);
			_booknovels.items.Add(_booknovel);
			}
		}
	_booknovels.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	// --- get antologies
	_xmldata                 = new xmlresult();
	// Anthology records carry a publisher index. The search filter in pr_load_antologies compares
	// this value with the index of the selected publisher.
	while (_xmldata.position >= 0) {
		_antology                  = new antology();
		_xmldata                   = fn_getlabeldata(p_xmldata, "(  antoindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_antology.index           = System.Convert.ToInt64(_xmldata.text);
			_xmldata                  = fn_getlabeldata(p_xmldata, "(  antouserindex)", _xmldata.position);
			_antology.userindex       = System.Convert.ToInt64(_xmldata.text);
			_xmldata                  = fn_getlabeldata(p_xmldata, "(  antoname)", _xmldata.position);
			_antology.title           = _xmldata.text;
			_xmldata                  = fn_getlabeldata(p_xmldata, "(  antopublisher)", _xmldata.position);
			_antology.publisherindex  = System.Convert.ToInt32(_xmldata.text);
			_antologies.items.Add(_antology);
			}
		}
	_antologies.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	pr_load_antologies(false);
	// --- get antologynovels
	_xmldata                    = new xmlresult();
	// Anthology stories are linked through antologyindex and, like book stories, are only
	// displayed once an anthology is opened.
	while (_xmldata.position >= 0) {
		_antologynovel                 = new antologynovel();
		_xmldata                       = fn_getlabeldata(p_xmldata, "(  antosubindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_antologynovel.index             = System.Convert.ToInt64(_xmldata.text);
			_xmldata                         = fn_getlabeldata(p_xmldata, "(  antosubuserindex)", _xmldata.position);
			_antologynovel.userindex         = System.Convert.ToInt64(_xmldata.text);
			_xmldata                         = fn_getlabeldata(p_xmldata, "(  antosubantoindex)", _xmldata.position);
			_antologynovel.antologyindex     = System.Convert.ToInt64(_xmldata.text);
			_xmldata                         = fn_getlabeldata(p_xmldata, "(  antosubname)", _xmldata.position);
			_antologynovel.title             = _xmldata.text;
			_xmldata                    = fn_getlabeldata(p_xmldata, "(  antosubpages)", _xmldata.position);
			_antologynovel.pages            = System.Convert.ToInt32(_xmldata.text);
			_antologynovels.items.Add(_antologynovel);
			}
		}
	_antologynovels.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	// --- get categories
	_xmldata               = new xmlresult();
	while (_xmldata.position >= 0) {
		_category                 = new category();
		_xmldata                  = fn_getlabeldata(p_xmldata, "(  catindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_category.index          = System.Convert.ToInt64(_xmldata.text);
			_xmldata                 = fn_getlabeldata(p_xmldata, "(  catuserindex)", _xmldata.position);
			_category.userindex      = System.Convert.ToInt64(_xmldata.text);
			_xmldata                 = fn_getlabeldata(p_xmldata, "(  catname)", _xmldata.position);
			_category.name           = _xmldata.text;
			_xmldata                 = fn_getlabeldata(p_xmldata, "(  catsubtitles)", _xmldata.position);
			// The subtitles flag is turned into a bool by fn_txt2bool. pr_load_book uses this flag
			// to decide whether a book's page count comes from its short stories.
			_category.subtitles      = fn_txt2bool(_xmldata.text);
			_categories.items.Add(_category);
			}
		}
	_categories.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	pr_load_categories(false, "ALL");
	// --- get publishers
	_xmldata                   = new xmlresult();
	while (_xmldata.position >= 0) {
		_publisher               = new publisher();
		_xmldata                 = fn_getlabeldata(p_xmldata, "(  publindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_publisher.index         = System.Convert.ToInt64(_xmldata.text);
			_xmldata                 = fn_getlabeldata(p_xmldata, "(  publuserindex)", _xmldata.position);
			_publisher.userindex     = System.Convert.ToInt64(_xmldata.text);
			_xmldata                 = fn_getlabeldata(p_xmldata, "(  publname)", _xmldata.position);
			_publisher.name          = _xmldata.text;
			_publishers.items.Add(_publisher);
			}
		}
	_publishers.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	pr_load_publishers(false, "ALL");
	// --- get serieses
	_xmldata = new xmlresult();
	while (_xmldata.position >= 0) {
		_series              = new series();
		_xmldata             = fn_getlabeldata(p_xmldata, "(  serindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_series.index            = System.Convert.ToInt64(_xmldata.text);
			_xmldata                 = fn_getlabeldata(p_xmldata, "(  seruserindex)", _xmldata.position);
			_series.userindex        = System.Convert.ToInt64(_xmldata.text);
			_xmldata                 = fn_getlabeldata(p_xmldata, "(  sername)", _xmldata.position);
			_series.name             = _xmldata.text;
			_serieses.items.Add(_series);
			}
		}
	_serieses.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	pr_load_serieses(false, "ALL");
	// --- get relations
	_xmldata                 = new xmlresult();
	// Each relation stores a type text, an object index and an author index. The index lists built
	// from the author list boxes come out of this data through the lookup helpers.
	while (_xmldata.position >= 0) {
		_relation               = new relation();
		_xmldata                = fn_getlabeldata(p_xmldata, "(  relindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_relation.index         = System.Convert.ToInt64(_xmldata.text);
			_xmldata                = fn_getlabeldata(p_xmldata, "(  reluserindex)", _xmldata.position);
			_relation.userindex     = System.Convert.ToInt64(_xmldata.text);
			_xmldata                = fn_getlabeldata(p_xmldata, "(  reltype)", _xmldata.position);
			_relation.type          = _xmldata.text;
			_xmldata                = fn_getlabeldata(p_xmldata, "(  relobject)", _xmldata.position);
			_relation.objectindex   =  System.Convert.ToInt64(_xmldata.text);
			_xmldata                = fn_getlabeldata(p_xmldata, "(  relauthor)", _xmldata.position);
			_relation.authorindex   =  System.Convert.ToInt64(_xmldata.text);
			_relations.items.Add(_relation);
			}
		}
	// Unlike most lists, relations are ordered by authorindex rather than by sortkrit.
	_relations.items.Sort((d1, d2) => d1.authorindex.CompareTo(d2.authorindex));
	// --- get commercials
	_xmldata                 = new xmlresult();
	while (_xmldata.position >= 0) {
		_commercial                = new commercial();
		_xmldata                   = fn_getlabeldata(p_xmldata, "(  comindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			// Commercials read only three fields and are ordered by their numeric index instead of
			// a sort key.
			_commercial.index      = System.Convert.ToInt32(_xmldata.text);
			_xmldata               = fn_getlabeldata(p_xmldata, "(  comimage)", _xmldata.position);
			_commercial.imagename  = _xmldata.text;
			_xmldata               = fn_getlabeldata(p_xmldata, "(  comlink)", _xmldata.position);
			_commercial.link       = _xmldata.text;
			_commercials.items.Add(_commercial);
			}
		}
	_commercials.items.Sort((d1, d2) => d1.index.CompareTo(d2.index));

	// Only the load where both indexes match goes on to the permission sections. Every other load
	// ends here and clears the suspend flag first.
	if (par_index != par_p_index) {
		bl_suspend_cbx_database = false;
		return;
		}

	// --- get permissions visitors
	_xmldata                 = new xmlresult();
	// Visitor permissions, grants and blacklist entries all use the permission type. They differ
	// only in the label prefix (perm, grnt, blck) and in the list that receives them.
	while (_xmldata.position >= 0) {
		_permission                  = new permission();
		_xmldata                  = fn_getlabeldata(p_xmldata, "(  permindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_permission.index             = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  permuserindex)", _xmldata.position);
			_permission.userindex         = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  permvisitindex)", _xmldata.position);
			_permission.visitorindex      = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  permvisitname)", _xmldata.position);
			_permission.visitorname       = _xmldata.text;
			_permissions.items.Add(_permission);
			}
		}
	_permissions.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	// --- get permissions grants
	_xmldata                 = new xmlresult();
	while (_xmldata.position >= 0) {
		_permission                 = new permission();
		_xmldata                  = fn_getlabeldata(p_xmldata, "(  grntindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_permission.index             = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  grntuserindex)", _xmldata.position);
			_permission.userindex         = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  grntvisitindex)", _xmldata.position);
			_permission.visitorindex      = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  grntvisitname)", _xmldata.position);
			_permission.visitorname       = _xmldata.text;
			_grants.items.Add(_permission);
			}
		}
	_grants.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	// --- get permissions blacklist
	_xmldata                 = new xmlresult();
	while (_xmldata.position >= 0) {
		_permission                = new permission();
		_xmldata                 = fn_getlabeldata(p_xmldata, "(  blckindex)", _xmldata.position);
		if (_xmldata.position > 0) {
			_permission.index             = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  blckuserindex)", _xmldata.position);
			_permission.userindex         = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  blckvisitindex)", _xmldata.position);
			_permission.visitorindex        = System.Convert.ToInt64(_xmldata.text);
			_xmldata                      = fn_getlabeldata(p_xmldata, "(  blckvisitname)", _xmldata.position);
			_permission.visitorname       = _xmldata.text;
			_blacklists.items.Add(_permission);
			}
		}
	_blacklists.items.Sort((d1, d2) => d1.sortkrit.CompareTo(d2.sortkrit));
	bl_suspend_cbx_database = false;
	}

/// <summary>
/// Clears only the Items of these combo and list boxes, not the text fields. It serves the book
/// tab, the anthology tab, and the ts- and s-prefixed controls.
/// </summary>
public void pr_clear_all() {
// ------------------------------------------------------------------------
// procedure clear all lists
// ------------------------------------------------------------------------
// __version__ = 1.0-06.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    06.09.2015  new
// ------------------------------------------------------------------------
	cbx_bauthor.Items.Clear();
	lbx_bauthor.Items.Clear();
	lbx_bauthor_ser.Items.Clear();
	cbx_series.Items.Clear();
	cbx_bpublisher.Items.Clear();
	cbx_category.Items.Clear();

	cbx_apublisher.Items.Clear();
	cbx_aauthor.Items.Clear();
	lbx_aauthor.Items.Clear();

	cbx_tsauthor.Items.Clear();
	lbx_tsauthor.Items.Clear();
	lbx_tsauthor_ser.Items.Clear();
	cbx_tsseries.Items.Clear();
	cbx_tspublisher.Items.Clear();
	cbx_tscategory.Items.Clear();

	cbx_sauthor.Items.Clear();
	lbx_sauthor.Items.Clear();
	}
#endregion load, clear all	
#region load book
/// <summary>
/// Counts the short stories whose bookindex equals the book's index with a linear scan over all
/// book stories. A book with no stories gives 0.
/// </summary>
public int fn_count_shortstories(book par_book) {
// ------------------------------------------------------------------------
// funktion count shortstories
// ------------------------------------------------------------------------
// __version__ = 1.0-05.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    05.09.2015  new
// ------------------------------------------------------------------------
	int in_booksub_count = 0;
	foreach (booknovel _booknovel in _booknovels.items) {
		if (_booknovel.bookindex == par_book.index) {
			in_booksub_count++;
			}
		}
	return in_booksub_count;
	}
/// <summary>
/// Anthology version of the same count, matching on antologyindex.
/// </summary>
public int fn_count_shortstories(antology par_antology) {
// ------------------------------------------------------------------------
// funktion count shortstories
// ------------------------------------------------------------------------
// __version__ = 1.0-05.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    05.09.2015  new
// ------------------------------------------------------------------------
	int in_antosub_count = 0;
	foreach (antologynovel _antologynovel in _antologynovels.items) {
		if (_antologynovel.antologyindex == par_antology.index) {
			in_antosub_count++;
			}
		}
	return in_antosub_count;
	}
/// <summary>
/// Adds up the pages of all stories of the book. For example, stories of 120 and 80 pages give 200,
/// and a book with no stories gives 0.
/// </summary>
public int fn_count_pages(book par_book) {
// ------------------------------------------------------------------------
// funktion count pages
// ------------------------------------------------------------------------
// __version__ = 1.0-05.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    05.09.2015  new
// ------------------------------------------------------------------------
	int in_sumpages = 0;
	foreach (booknovel _booknovel in _booknovels.items) {
		if (_booknovel.bookindex == par_book.index) {
			in_sumpages += _booknovel.pages;
			}
		}
	return in_sumpages;
	}
/// <summary>
/// Anthology version of the page sum, adding the pages of the stories whose antologyindex matches.
/// </summary>
public int fn_count_pages(antology par_antology) {
// ------------------------------------------------------------------------
// funktion count pages
// ------------------------------------------------------------------------
// __version__ = 1.0-05.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    05.09.2015  new
// ------------------------------------------------------------------------
	int in_sumpages = 0;
	foreach (antologynovel _antologynovel in _antologynovels.items) {
		if (_antologynovel.antologyindex == par_antology.index) {
			in_sumpages += _antologynovel.pages;
			}
		}
	return in_sumpages;
	}
/// <summary>
/// Fills the book title list. Without par_search, it clears every book and short-story field,
/// disables the short-story tab, lists all titles and refills the author combo. With par_search, it
/// keeps the typed values and lists only the books that pass every filter. The count label always
/// shows how many titles are listed.
/// </summary>
public void pr_load_books(bool par_search) {
// ------------------------------------------------------------------------
// procedure to load book data
// ------------------------------------------------------------------------
// __version__ = 1.0-02.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    02.09.2015  moved from main
// ------------------------------------------------------------------------
	// --- new search or select -----------------------------------
	lbx_booktitles.Items.Clear();
	// Because lbx_bauthor is emptied here, the author filter below finds an empty list box in this
	// mode. That does not matter, since no filtering is done without par_search.
	if (!par_search) {
		// --- clear all
		tbx_booktitle.Text  = "";
		tbx_volumes.Text  = "";
		tbx_bpages.Text  = "";
		lbl_bpages.Text = "";
		lbx_bauthor.Items.Clear();
		cbx_bauthor.Items.Clear();
		cbx_series.SelectedIndex    = -1;
		cbx_bpublisher.SelectedIndex   = -1;
		cbx_category.SelectedIndex  = -1;
		lbl_booktitle.Text                 = "";
		lbl_bshortstory_count.Text              = "";
		tbx_bspages.Text                   = "";
		lbx_bshortstories.Items.Clear();
		lbl_bpages.Visible          = false;
		tbx_bpages.Visible          = true;
		lbl_booktitle.Text               = "";
		tbx_bshortstory.Text             = "";
		tbx_bspages.Text                 = "";
		lbl_bshortstory_count.Text              = "";
		lbx_bshortstories.Items.Clear();
		foreach (Control t in tbp_bshortstory.Controls) {
			t.Enabled = false;
			}
		}

	// --- set list and fill book
	{
	List<long>          p_bauthorindexlist     = new List<long>();
	List<long>          p_sauthorindexlist     = new List<long>();
	{
	long p_seriesindex      = -1;
	long p_publisherindex   = -1;
	long p_categoryindex    = -1;
	// Builds two index lists from the selected authors. "B" gives the book indexes and "S" the
	// series indexes. Both stay empty when no author is chosen.
	if (lbx_bauthor.Items.Count > 0) {
		p_bauthorindexlist     = fn_get_objectindexlist_from_lbx(lbx_bauthor, "B");
		p_sauthorindexlist     = fn_get_objectindexlist_from_lbx(lbx_bauthor, "S");
		}
	// Each unselected combo leaves its index at -1, which the filters below treat as "any". A
	// selected name is turned into its index by looking it up with -1 as the index.
	if (this.cbx_series.SelectedIndex != -1) {
		p_seriesindex = fn_get_series_from_data(-1, this.cbx_series.SelectedItem.ToString()).index;
		}
	if (this.cbx_bpublisher.SelectedIndex != -1) {
		p_publisherindex = fn_get_publisher_from_data(-1, this.cbx_bpublisher.SelectedItem.ToString()).index;
		}
	if (this.cbx_category.SelectedIndex != -1) {
		p_categoryindex = fn_get_category_from_data(-1, this.cbx_category.SelectedItem.ToString()).index;
		}

	// --- use to search
	foreach (book _book in _books.items) {
		if (!par_search) {
			lbx_booktitles.Items.Add(_book.title);
			}
		else {
			bool bl_title_ok     = false;
			bool bl_volumes_ok   = false;
			bool bl_pages_ok     = false;
			bool bl_series_ok    = false;
			bool bl_publish_ok   = false;
			bool bl_category_ok  = false;
			bool bl_author_ok    = false;
			
			// Case-insensitive substring match on the title, done by upper-casing both sides. An
			// empty field lets every title through.
			if (this.tbx_booktitle.Text == "" || _book.title.ToUpper().IndexOf(this.tbx_booktitle.Text.ToUpper()) >= 0) {
				bl_title_ok       = true;
				}
			// Volumes must match exactly. Convert.ToInt32 throws if the field holds text that is
			// not a number.
			if (this.tbx_volumes.Text == "" || _book.volumes == System.Convert.ToInt32(this.tbx_volumes.Text)) {
				bl_volumes_ok       = true;
				}
			// A book with its own page count is compared directly. A book with 0 pages is compared
			// with the sum of its short stories instead. For example, a book with 0 pages and
			// stories of 120 and 80 pages matches a search for 200.
			if (this.tbx_bpages.Text == "") {
				bl_pages_ok       = true;
				}
			else {
				if (_book.pages > 0 && _book.pages == System.Convert.ToInt32(this.tbx_bpages.Text)) {
					bl_pages_ok = true;
					}
				if (_book.pages == 0 && fn_count_pages(_book) == System.Convert.ToInt32(this.tbx_bpages.Text)) {
					bl_pages_ok = true;
					}
				}
			if (p_seriesindex == -1 || _book.seriesindex == p_seriesindex) {
				bl_series_ok      = true;
				}
			if (p_publisherindex == -1 || _book.publisherindex == p_publisherindex) {
				bl_publish_ok     = true;
				}
			if (p_categoryindex == -1 || _book.categoryindex == p_categoryindex) {
				bl_category_ok    = true;
				}
			// The author test passes if the book is in the "B" list, if its series is in the "S"
			// list, or if no author is selected. The non-short-circuit | still gives the normal
			// true/false result here.
			if (p_bauthorindexlist.Contains(_book.index) | lbx_bauthor.Items.Count == 0) {
				bl_author_ok      = true;
				}
			if (p_sauthorindexlist.Contains(_book.seriesindex) | lbx_bauthor.Items.Count == 0) {
				bl_author_ok      = true;
				}
			// A book is listed only when all seven tests pass, so the filters combine with AND.
			if (bl_title_ok && bl_volumes_ok && bl_pages_ok && bl_series_ok && bl_publish_ok && bl_category_ok && bl_author_ok) {
				lbx_booktitles.Items.Add(_book.title);
				}
			}
		} // --- end books

	this.lbl_books_count.Text = lbx_booktitles.Items.Count.ToString();
	// The author combo is refilled only in list-all mode, so a search keeps the combo exactly as
	// the user left it.
	if (!par_search) {
		foreach (author _author in _authors.items) {
			cbx_bauthor.Items.Add(_author.name);
			}
		cbx_bauthor.SelectedIndex = -1;
		}
		
	pr_handle_book_buttons();
	}
	}
	}
/// <summary>
/// Shows one book, found by index or title, in the book tab. Its authors are moved from the combo
/// into the list box only when the book has no series; otherwise the series is selected instead.
/// The category's subtitles flag then decides whether pages come from the short stories.
/// </summary>
private void pr_load_book(string par_title, long par_index) {
// ------------------------------------------------------------------------
// procedure to load book data
// ------------------------------------------------------------------------
// __version__ = 1.0-04.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    04.09.2015  new
// ------------------------------------------------------------------------
	_currentbook = new book();
	// The new book() on the line above is replaced at once by this lookup result. The fields below
	// read straight from the returned book.
	_currentbook = fn_get_book_from_data(par_index, par_title);

	this.tbx_booktitle.Text       = _currentbook.title;
	this.tbx_volumes.Text       = _currentbook.volumes.ToString();
	this.tbx_bpages.Text        = _currentbook.pages.ToString();
	this.cbx_bpublisher.SelectedItem = fn_get_publisher_from_data(_currentbook.publisherindex, "").name;
	category _category = fn_get_category_from_data(_currentbook.categoryindex, "");
// --- authors
	lbx_bauthor.Items.Clear();
	// The combo is refilled with every author, and the book's own authors are removed from it
	// below, so a name sits in either the combo or the list box, never both.
	cbx_bauthor.Items.Clear();
	foreach (author _author in _authors.items) {
		cbx_bauthor.Items.Add(_author.name);
		}
	_currentbauthors = new authors();
	// A seriesindex of -1 marks a book without a series. Only such books load their "B" authors;
	// books with a series show the series and an empty author list.
	if (_currentbook.seriesindex == -1) {
		this.cbx_series.SelectedIndex = -1;
		_currentbauthors.items = fn_get_authorlist_from_data(_currentbook.index, "B");
		foreach (author _author in _currentbauthors.items) {
			lbx_bauthor.Items.Add(_author.name);
			cbx_bauthor.Items.Remove(_author.name);
			}
		}
	else {
		this.cbx_series.SelectedItem = fn_get_series_from_data(_currentbook.seriesindex, "").name;
		}
		
	if (_category.subtitles) {
		// --- load booksubs
		this.lbl_booktitle.Text = _currentbook.title;
		// The page label shows the sum returned by the story loader. The editable page box is
		// emptied and hidden, which overrides the value set from the book above.
		this.lbl_bpages.Text  = fn_load_booknovels(false);
		this.lbl_bpages.Visible         = true;
		this.tbx_bpages.Text            = "";
		this.tbx_bpages.Visible         = false;
		foreach (Control t in tbp_bshortstory.Controls) {
			t.Enabled = true;
			}
		pr_handle_booksub_buttons();
		}
	else {
		// --- clear booksubs
		this.lbl_bpages.Visible               = false;
		this.tbx_bpages.Visible               = true;
		this.lbl_booktitle.Text               = "";
		this.tbx_bshortstory.Text             = "";
		this.tbx_bspages.Text                 = "";
		this.lbl_bshortstory_count.Text              = "";
		this.lbx_bshortstories.Items.Clear();
		_currentbooknovels                  = new booknovels();
		_currentbooknovels.items            = new List<booknovel>();
		foreach (Control t in tbp_bshortstory.Controls) {
			t.Enabled = false;
			}
		}
	cbx_category.SelectedItem  = _category.name;
	this.chb_bsubtitles.Checked = _category.subtitles;
	}
/// <summary>
/// Shows one book short story, found by index or title, in the story title and page fields. The new
/// booknovel() is replaced at once by the lookup result.
/// </summary>
private void pr_load_bookshortstory(string par_title, long par_index) {
// ------------------------------------------------------------------------
// procedure to load bookshortstory data
// ------------------------------------------------------------------------
// __version__ = 1.0-04.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    04.09.2015  new
// ------------------------------------------------------------------------
	_currentbooknovel = new booknovel();
	_currentbooknovel = fn_get_booknovel_from_data(par_index, par_title);
	this.tbx_bshortstory.Text         = _currentbooknovel.title;
	this.tbx_bspages.Text             = _currentbooknovel.pages.ToString();

	}
/// <summary>
/// Lists the short stories of the book named in lbl_booktitle and returns their page total as text.
/// It returns "0" when no book has that title. In search mode the total stays 0 and
/// _currentbooknovels is left as it was; only the visible list is filtered.
/// </summary>
public string fn_load_booknovels(bool par_search) {
// ------------------------------------------------------------------------
// fn to load booknovels
// ------------------------------------------------------------------------
// __version__ = 1.0-05.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    05.09.2015  moved from main
// ------------------------------------------------------------------------
	// --- new search or select -----------------------------------
	lbx_bshortstories.Items.Clear();
	if (!par_search) {
		// --- clear all
		tbx_bspages.Text                 = "";
		lbl_bshortstory_count.Text = "";
		tbx_bshortstory.Text       = "";
		}
	// The book is looked up by the label's title with -1 as the index, so the label has to be set
	// before this is called.
	book _book = fn_get_book_from_data(-1, this.lbl_booktitle.Text);
	if (_book == null) { return "0"; }
	int in_sumpages = 0;
	if (!par_search) {
		// Rebuilt only when listing all, so it always holds exactly the stories of the shown book.
		// Example: stories of 120 and 80 pages fill two entries and return "200".
		_currentbooknovels                  = new booknovels();
		_currentbooknovels.items            = new List<booknovel>();
		}
	foreach (booknovel _booknovel in _booknovels.items) {
		if (_booknovel.bookindex == _book.index) {
			if (!par_search) {
				lbx_bshortstories.Items.Add(_booknovel.title);
				_currentbooknovels.items.Add(_booknovel);
				in_sumpages += _booknovel.pages;
				}
			else {
				bool bl_title_ok     = false;
				bool bl_pages_ok     = false;
				// Story search uses the same case-insensitive substring test as book titles, plus
				// an exact page match. Both must pass, and an empty field lets everything through.
				if (this.tbx_bshortstory.Text == "" || _booknovel.title.ToUpper().IndexOf(this.tbx_bshortstory.Text.ToUpper()) >= 0) {
					bl_title_ok = true;
					}
				if (this.tbx_bspages.Text == "" || _booknovel.pages == System.Convert.ToInt32(this.tbx_bspages.Text)) {
					bl_pages_ok = true;
					}
				if (bl_title_ok && bl_pages_ok) {
					lbx_bshortstories.Items.Add(_booknovel.title);
					}
					
				}
			}
		}
	this.lbl_bshortstory_count.Text = lbx_bshortstories.Items.Count.ToString();

	pr_handle_booksub_buttons();
	return in_sumpages.ToString();
	}
#endregion load book
#region load antologies
/// <summary>
/// Fills the anthology list. Whatever the mode, it always clears the story fields and author lists,
/// refills the author combo and disables the controls in both panels of splitContainer4. Only the
/// anthology title field and the publisher selection survive in search mode.
/// </summary>
public void pr_load_antologies(bool par_search) {
// ------------------------------------------------------------------------
// procedure to load all antolgy data
// ------------------------------------------------------------------------
// __version__ = 1.0-06.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    06.09.2015  moved from main
// ------------------------------------------------------------------------
	// --- new search or select -----------------------------------
	this.lbx_anthologies.Items.Clear();
	lbl_apages.Text = "";
	if (!par_search) {
		// --- clear all
		tbx_anthology.Text           = "";
		cbx_apublisher.SelectedIndex = -1;
		}
	lbl_anthologititle.Text              = "";
	tbx_ashortstory.Text              = "";
	lbl_ashortstory_count.Text              = "";
	tbx_aspages.Text                  = "";
	lbx_aauthor.Items.Clear();
	cbx_aauthor.Items.Clear();
	foreach (author _author in _authors.items) {
		cbx_aauthor.Items.Add(_author.name);
		}
	cbx_aauthor.SelectedIndex         = -1;
	lbx_ashortstories.Items.Clear();
	foreach (Control t in this.splitContainer4.Panel1.Controls) {
		t.Enabled = false;
		}
	foreach (Control t in this.splitContainer4.Panel2.Controls) {
		t.Enabled = false;
		}

	{
	bool        bl_title_ok;
	bool        bl_publish_ok;
	// The placeholder publisher keeps a null name when no publisher is selected. The filter below
	// uses that null name to mean "any publisher".
	publisher   _publisher = new publisher();
	if (this.cbx_apublisher.SelectedIndex != -1) {
		_publisher = fn_get_publisher_from_data(-1, this.cbx_apublisher.SelectedItem.ToString());
		}
	// --- use to search
	foreach (antology _antology in _antologies.items) {
		if (!par_search) {
			lbx_anthologies.Items.Add(_antology.title);
			}
		else {
			bl_title_ok     = false;
			bl_publish_ok   = false;
			// The test passes when the anthology's own title is empty or contains the typed text,
			// ignoring case. An empty search field matches every title, because IndexOf of an
			// empty string returns 0.
			if (_antology.title == "" || _antology.title.ToUpper().IndexOf(this.tbx_anthology.Text.ToUpper())
				>= 0) {
				bl_title_ok       = true;
				}
			// When a publisher is selected, the anthology's publisherindex must equal that
			// publisher's index.
			if (_publisher.name == null || _antology.publisherindex == _publisher.index) {
				bl_publish_ok     = true;
				}
			if (bl_title_ok && bl_publish_ok) {
				lbx_anthologies.Items.Add(_antology.title);
				}
			}
		} // --- end antologies
		
	this.lbl_anthology_count.Text = lbx_anthologies.Items.Count.ToString();		
	pr_handle_anthology_buttons();
	}
	}
/// <summary>
/// Shows one anthology found by index or title. It sets the publisher, keeps the publisher name in
/// st_gem_anto_pub and loads the anthology's stories, putting their page sum into lbl_apages.
/// </summary>
public void pr_load_antology(string par_title, long par_index) {
// ------------------------------------------------------------------------
// procedure to load antology data
// ------------------------------------------------------------------------
// __version__ = 1.0-04.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    04.09.2015  new
// ------------------------------------------------------------------------
	_currentantology = fn_get_anthology_from_data(par_index, par_title);

	this.tbx_anthology.Text            = _currentantology.title;
	// fn_load_antologynovels finds the anthology through this label, so the label is set before
	// that call.
	this.lbl_anthologititle.Text             = _currentantology.title;
	cbx_apublisher.SelectedItem = fn_get_publisher_from_data(_currentantology.publisherindex, "").name;
	st_gem_anto_pub = cbx_apublisher.SelectedItem.ToString();
	this.lbl_apages.Text  = fn_load_antologynovels(false);

	// Every control in the story tab whose name does not start with "btn" is passed to
	// pr_enable_all. Buttons are left for pr_handle_anthology_buttons to set.
	foreach (Control t in tbp_ashortstory.Controls) {
		if (t.Name.Length < 3 || t.Name.Substring(0, 3) != "btn") {
			pr_enable_all(t);
			}
		}
	pr_handle_anthology_buttons();
	}
/// <summary>
/// Shows one anthology story and its authors. The combo is filled with every author, then each
/// author linked to the story through the "A" relation list is moved from the combo to the list
/// box.
/// </summary>
private void pr_load_antologyshortstory(string par_title, long par_index) {
// ------------------------------------------------------------------------
// procedure to load antologyshortstory data
// ------------------------------------------------------------------------
// __version__ = 1.0-04.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    04.09.2015  new
// ------------------------------------------------------------------------
	// --- load antologyshortstory
	_currentantologynovel = fn_get_antonovel_from_data(par_index, par_title);
	this.tbx_ashortstory.Text         = _currentantologynovel.title;
	this.tbx_aspages.Text             = _currentantologynovel.pages.ToString();
	// --- load authors
	this.lbx_aauthor.Items.Clear();
	this.cbx_aauthor.Items.Clear();
	foreach (author _author in _authors.items) {
		cbx_aauthor.Items.Add(_author.name);
		}
	_currentasauthors = new authors();
	_currentasauthors.items = fn_get_authorlist_from_data(_currentantologynovel.index, "A");
	foreach (author _author in _currentasauthors.items) {
		lbx_aauthor.Items.Add(_author.name);
		cbx_aauthor.Items.Remove(_author.name);
		}
	}
/// <summary>
/// Lists the stories of the anthology named in lbl_anthologititle and returns their page sum as
/// text. It returns "0" when the title is not found, and also in search mode, where nothing is
/// added to the sum.
/// </summary>
public string fn_load_antologynovels(bool par_search) {
// ------------------------------------------------------------------------
// __version__ = 1.0-06.09.2015
// ------------------------------------------------------------------------
// historys:
// 1.0    06.09.2015  moved from main
// ------------------------------------------------------------------------
	// --- new search or select -----------------------------------
	this.lbx_ashortstories.Items.Clear();
	if (!par_search) {
		// --- clear all
		this.tbx_ashortstory.Text        = "";
		this.tbx_aspages.Text            = "";
		// In list-all mode the author list box is emptied here, so the "A" index list built next
		// stays empty and only search mode can use selected authors.
		this.lbx_aauthor.Items.Clear();
		this.cbx_aauthor.Items.Clear();
		}
	antology _antology = fn_get_anthology_from_data(-1, lbl_anthologititle.Text);
	if (_antology == null) { return "0"; }
	// --- set list and fill novel
	List<long>      p_authorindexlist     = new List<long>();
	if (lbx_aauthor.Items.Count > 0) {
		// The indexes from the selected authors are compared with each story's own index in the
		// author filter below.
		p_authorindexlist     = fn_get_objectindexlist_from_lbx(lbx_aauthor, "A");
		}

		
	bool bl_title_ok     = false;
	bool bl_pages_ok     = false;
	bool bl_author_ok    = false;
	int in_sumpages = 0;
	if (!par_search) {
		_currentantologynovels                 = new antologynovels();
		_currentantologynovels.items           = new List<antologynovel>();
		}
	foreach (antologynovel _antologynovel in _antologynovels.items) {
		if (_antologynovel.antologyindex == _antology.index) {
			if (!par_search) {
				lbx_ashortstories.Items.Add(_antologynovel.title);
				_currentantologynovels.items.Add(_antologynovel);
				in_sumpages += _antologynovel.pages;
				}
			else {
				bl_title_ok     = false;
				bl_pages_ok     = false;
				bl_author_ok    = false;
				if (this.tbx_ashortstory.Text == "" || _antologynovel.title.ToUpper().IndexOf(this.tbx_ashortstory.Text.ToUpper()) >= 0) {
					bl_title_ok = true;
					}
				if (this.tbx_aspages.Text == "" || _antologynovel.pages == System.Convert.ToInt32(this.tbx_aspages.Text)) {
					bl_pages_ok = true;
					}
				// A story passes the author test when its index is in the list, or when no author
				// is selected.
				if (p_authorindexlist.Contains(_antologynovel.index) | lbx_aauthor.Items.Count == 0) {
					bl_author_ok      = true;
					}
				if (bl_title_ok && bl_pages_ok && bl_author_ok) {
					lbx_ashortstories.Items.Add(_antologynovel.title);
					}
				}
			}
		}
	this.lbl_ashortstory_count.Text = lbx_ashortstories.Items.Count.ToString();
	// Because the author combo was emptied at the start in list-all mode, it is filled again with
	// every author after the loop.
	if (!par_search) {
		foreach (author _author in _authors.items) {
			cbx_aauthor.Items.Add(_author.name);
			}
		cbx_aauthor.SelectedIndex = -1;
		}

	pr_handle_antosub_buttons();
	return in_sumpages.ToString();
	}
#endregion load antologies
} // end class
}
