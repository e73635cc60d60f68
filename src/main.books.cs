/*
 * Event handlers and helpers of the main form that send book, sub-entry, permission and blacklist
 * changes to a server as query-string requests, then mirror each accepted change in the in-memory
 * lists and refresh the form. Every server call runs in the same order: build st_request with the
 * user index, the encoded password and the current dbversion; call fn_webrequest; look for a fixed
 * success marker in the reply; then read medlversion back into _activeuser.dbversion so the next
 * request carries it. Reply fields are read with fn_getlabeldata, which is handed the position of
 * the previous match, so fields are found in the order they are requested. Form-level fields such
 * as st_request, st_result, _xmldata, _book, _booknovel and _currentbook, and the collection
 * objects, are shared state between the handlers. The remaining handlers drive the advanced-search
 * series filter, switching between databases, clickable commercials and the hand-drawn arrow of
 * the category combo box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Media;

namespace BelmeDex {
    public partial class main : Form {

// knapperne
		private void btn_book_modify_Click(object sender, EventArgs e) {
			// The title is trimmed in the text box itself, so the value sent as par6 matches what
			// the form shows afterwards.
			tbx_booktitle.Text = tbx_booktitle.Text.Trim();

			// forfatter, evt. serie kan skifte, så den skal slettes og nye skal indsættes, først tages authores
			string st_bookauthor = "";
			// With no series selected, each listed author is looked up by name and its index is
			// appended followed by a semicolon, e.g. authors with indexes 4 and 9 give "4;9;".
			// With a series selected the author string stays empty and only the series index is
			// sent.
			author _author;

			// "-1" is what goes out as par10 when no series is selected.
			string st_serie = "-1";
			if (cbx_series.SelectedIndex == -1) {
				foreach(object _object in lbx_bauthor.Items) {
					_author = fn_get_author_from_data(-1, _object.ToString());
					st_bookauthor = st_bookauthor + _author.index + ";";
				}
			}
			else {
				// Lookups in this file pass -1 as the first argument and a display name as the
				// second, then use the index of the returned object.
				st_serie = fn_get_series_from_data(-1, cbx_series.SelectedItem.ToString()).index.ToString();
			}

			// den endelige anmodning
			string st_pages = tbx_bpages.Text;
			// When the chosen category has its subtitles flag set, the page count sent is "0"
			// whatever the pages box holds.
			if (fn_get_category_from_data(-1, cbx_category.SelectedItem.ToString()).subtitles) {
				st_pages = "0";
			}

			// par5 carries the title still selected in the list and par6 the edited title; par2 is
			// never sent. Text values pass through fn_text2ascii, while volumes, pages and indexes
			// are appended as they are.
			st_request = "corrbook.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + fn_text2ascii(lbx_booktitles.SelectedItem.ToString())
				+ "&par6=" + fn_text2ascii(tbx_booktitle.Text.Trim())
				+ "&par7=" + tbx_volumes.Text
				+ "&par8=" + st_pages
				+ "&par9=" + st_bookauthor 
				+ "&par10=" + st_serie
				+ "&par11=" + fn_get_publisher_from_data(-1, cbx_bpublisher.SelectedItem.ToString()).index
				+ "&par12=" + fn_get_category_from_data(-1, cbx_category.SelectedItem.ToString()).index;

			st_result = fn_webrequest(st_request, false);

			// Success is recognised only by the marker substring. Any other reply shows a warning
			// and returns before dbversion or any local list is touched.
			if (st_result.IndexOf("BOOK RETTET") == -1) {
				// A version error gets its own message text; every other failure shares the
				// generic data-error text.
				if (st_result.IndexOf("VERSIONSFEJL") != -1) { // versionsfejl
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else { // fejl eller ikke fundet
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}
			
			// new book data to local warehouse
			_xmldata = new xmlresult();
			// medlversion is searched from position 0, and its text becomes the dbversion sent
			// with every later request.
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;

			// Resetting _xmldata makes the book search start from a fresh result's position
			// instead of after medlversion. Each later field is searched from where the previous
			// one was found, so the reply must list them in this order.
			_xmldata = new xmlresult();
			_book = new book();
			_xmldata = fn_getlabeldata(st_result, "(  bookindex)", _xmldata.position);
			// A missing or non-numeric field makes Convert throw FormatException; by then
			// dbversion is already updated but the book list is not.
			_book.index = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  bookuserindex)", _xmldata.position);
			_book.userindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  booktitle)", _xmldata.position);
			_book.title = _xmldata.text;
			_xmldata = fn_getlabeldata(st_result, "(  bookpages)", _xmldata.position);
			_book.pages = Convert.ToInt32(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  bookvolumes)", _xmldata.position);
			_book.volumes = Convert.ToInt32(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  bookcategory)", _xmldata.position);
			_book.categoryindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  bookseries)", _xmldata.position);
			_book.seriesindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  bookpublisher)", _xmldata.position);
			_book.publisherindex = Convert.ToInt64(_xmldata.text);

			// Iterating over a ToList copy allows removing from items inside the loop. Every
			// cached book whose title equals the old list selection is removed before the rebuilt
			// entry is added.
			foreach (book _bookrem in ((_books.items)).ToList()) {
				if (_bookrem.title == this.lbx_booktitles.SelectedItem.ToString()) {
					_books.items.Remove(_bookrem);
				}
			}

			_books.items.Add(_book);
			// The book list is kept ordered by sortkrit so the list box can be rebuilt from it in
			// order.
			_books.items.Sort(delegate(book d1, book d2) {
				return d1.sortkrit.CompareTo(d2.sortkrit);
			});

			// relations may have changed
			foreach (relation _relremrel in ((_relations.items)).ToList()) {
				// All "B" relations of _currentbook are dropped and replaced by whatever relations
				// the reply contains, so authors removed in the edit disappear locally too.
				if (_relremrel.objectindex == _currentbook.index && _relremrel.type == "B") {
					_relations.items.Remove(_relremrel);
				}
			}

			// add from result
			_xmldata = new xmlresult();
			// The loop runs while the last search position is non-negative. A relation is stored
			// only when relindex was found at a position above 0, and the loop ends once a search
			// returns a negative position.
			while (_xmldata.position >= 0) {
				_relation = new relation();

				_xmldata = fn_getlabeldata(st_result, "(  relindex)", _xmldata.position);
				if (_xmldata.position > 0) {
					_relation.index = Convert.ToInt64(_xmldata.text);

					_xmldata = fn_getlabeldata(st_result, "(  reluserindex)", _xmldata.position);
					_relation.userindex = Convert.ToInt64(_xmldata.text);
					_xmldata = fn_getlabeldata(st_result, "(  reltype)", _xmldata.position);
					_relation.type = _xmldata.text;
					_xmldata = fn_getlabeldata(st_result, "(  relobject)", _xmldata.position);
					_relation.objectindex = Convert.ToInt64(_xmldata.text);
					_xmldata = fn_getlabeldata(st_result, "(  relauthor)", _xmldata.position);
					_relation.authorindex = Convert.ToInt64(_xmldata.text);

					_relations.items.Add(_relation);
				}
			}
			// Relations are kept ordered by authorindex.
			_relations.items.Sort(delegate(relation d1, relation d2) {
				return d1.authorindex.CompareTo(d2.authorindex);
			});

			// update listbox and form
			pr_load_books(false);
			// After reloading, the edited title is scrolled to the top of the list; its position
			// is looked up by the title from the reply.
			this.lbx_booktitles.TopIndex = lbx_booktitles.Items.IndexOf(this._book.title);
			this.lbl_books_count.Text = lbx_booktitles.Items.Count.ToString();

			// All inputs and selections are reset, leaving the form in an empty entry state;
			// pr_load_authors(false, "BOK") rebuilds the author list.
			this.tbx_booktitle.Text = "";
			this.tbx_volumes.Text = "";
			this.tbx_bpages.Text = "";
			pr_load_authors(false, "BOK");
			this.cbx_series.SelectedIndex = -1;
			this.cbx_bpublisher.SelectedIndex = -1;
			this.cbx_category.SelectedIndex = -1;
			lbx_booktitles.SelectedIndex = -1;

			// The category of the book may have changed, so the in-use flag is recomputed before
			// the category buttons are enabled or disabled.
			bl_cat_in_use = fn_catinuse();
			pr_handle_category_buttons();

			this.tbx_booktitle.Focus();
		}

		private void btn_book_delete_Click(object sender, EventArgs e) {
			// Nothing is sent when the user declines the confirmation for this title.
			if (fn_confirm_delete("book", this.tbx_booktitle.Text.Trim()) == false) {
				return;
			}

			// The book is identified to the server by the trimmed title in the text box, not by
			// the list selection.
			st_request = "delbook.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + fn_text2ascii(this.tbx_booktitle.Text.Trim());
			st_result = fn_webrequest(st_request, false);

			if (st_result.IndexOf("BOOK SLETTET") == -1) {
				if (st_result.IndexOf("VERSIONSFEJL") != -1) { // versionsfejl
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else {
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}

			// get new db version to local cache
			_xmldata = new xmlresult();
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;

			// update warehouse
			foreach (book _book in ((_books.items)).ToList()) {
				// Every cached book with that title is removed.
				if (_book.title == this.tbx_booktitle.Text.Trim()) {
					_books.items.Remove(_book);
				}
			}

			// relations may have changed
			foreach (relation _relation in ((_relations.items)).ToList()) {
				// Relations are matched by _currentbook.index, so _currentbook must still be the
				// deleted book here.
				if (_relation.objectindex == _currentbook.index && _relation.type == "B") {
					_relations.items.Remove(_relation);
				}
			}

			// update form
			this.lbx_booktitles.Items.Remove(this.tbx_booktitle.Text.Trim());
			this.lbl_books_count.Text = lbx_booktitles.Items.Count.ToString();

			this.tbx_booktitle.Text = "";
			this.tbx_volumes.Text = "";
			this.tbx_bpages.Text = "";
			pr_load_authors(false, "BOK");
			this.cbx_series.SelectedIndex = -1;
			this.cbx_bpublisher.SelectedIndex = -1;
			this.cbx_category.SelectedIndex = -1;
			lbx_booktitles.SelectedIndex = -1;

			bl_cat_in_use = fn_catinuse();
			pr_handle_category_buttons();
			// Unlike the modify handler, the book buttons are also re-evaluated, since no book is
			// selected any more.
			pr_handle_book_buttons();

			this.tbx_booktitle.Focus();
		}

		/// <summary>
		/// Creates a sub-entry under _currentbook; par7 is that book's index.
		/// </summary>
		private void btn_booksub_store_Click(object sender, EventArgs e) {
			tbx_bshortstory.Text = tbx_bshortstory.Text.Trim();

			// den endelige anmodning
			st_request = "oprbooksub.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + fn_text2ascii(tbx_bshortstory.Text.Trim())
				+ "&par6=" + tbx_bspages.Text
				+ "&par7=" + _currentbook.index;
			st_result = fn_webrequest(st_request, false);

			if (st_result.IndexOf("BOOK SUB OPRETTET") == -1) {
				if (st_result.IndexOf("VERSIONSFEJL") != -1) { // versionsfejl
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else {
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}

			// new db version to local cache
			_xmldata = new xmlresult();
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;

			// new booknovel data to local warehouse
			_xmldata = new xmlresult();
			// The sub-entry fields are read in the order booksubindex, booksubuserindex,
			// booksubbookindex, subtitle, subpages.
			_booknovel = new booknovel();
			_xmldata = fn_getlabeldata(st_result, "(  booksubindex)", _xmldata.position);
			_booknovel.index = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  booksubuserindex)", _xmldata.position);
			_booknovel.userindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  booksubbookindex)", _xmldata.position);
			_booknovel.bookindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  subtitle)", _xmldata.position);
			_booknovel.title = _xmldata.text;
			_xmldata = fn_getlabeldata(st_result, "(  subpages)", _xmldata.position);
			_booknovel.pages = Convert.ToInt32(_xmldata.text);
			_booknovels.items.Add(_booknovel);
			_booknovels.items.Sort(delegate(booknovel d1, booknovel d2) {
				return d1.sortkrit.CompareTo(d2.sortkrit);
			});

			// opdatér formen, server hentning
			pr_load_book(this._currentbook.title, -1);
			this.lbx_bshortstories.TopIndex = lbx_bshortstories.Items.IndexOf(this._booknovel.title);
			this.tbx_bshortstory.Text = "";
			this.tbx_bspages.Text = "";
			this.lbl_bshortstory_count.Text = lbx_bshortstories.Items.Count.ToString();
			this.tbx_bshortstory.Focus();
			this.lbx_bshortstories.SelectedIndex = -1;
			// control buttons
			pr_handle_booksub_buttons();
		}

		/// <summary>
		/// par5 is the old sub-entry title selected in the list, par6 the edited title and par8 the
		/// owning book's index.
		/// </summary>
		private void btn_booksub_modify_Click(object sender, EventArgs e) {
			tbx_bshortstory.Text = tbx_bshortstory.Text.Trim();

			// den endelige anmodning
			st_request = "corrbooksub.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + fn_text2ascii(lbx_bshortstories.SelectedItem.ToString())
				+ "&par6=" + fn_text2ascii(tbx_bshortstory.Text.Trim())
				+ "&par7=" + tbx_bspages.Text
				+ "&par8=" + _currentbook.index;
			st_result = fn_webrequest(st_request, false);

			if (st_result.IndexOf("BOOK SUB RETTET") == -1) {
				if (st_result.IndexOf("VERSIONSFEJL") != -1) { // versionsfejl
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else {
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}

			// new db version to local cache
			_xmldata = new xmlresult();
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;

			// new booknovel data to local warehouse
			_xmldata = new xmlresult();
			_booknovel = new booknovel();
			_xmldata = fn_getlabeldata(st_result, "(  booksubindex)", _xmldata.position);
			_booknovel.index = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  booksubuserindex)", _xmldata.position);
			_booknovel.userindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  booksubbookindex)", _xmldata.position);
			_booknovel.bookindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  subtitle)", _xmldata.position);
			_booknovel.title = _xmldata.text;
			_xmldata = fn_getlabeldata(st_result, "(  subpages)", _xmldata.position);
			_booknovel.pages = Convert.ToInt32(_xmldata.text);
			foreach (booknovel _booknoveltorem in ((_booknovels.items)).ToList()) {
				// Only entries with the old title that belong to the current book are removed, so
				// same-named sub-entries of other books stay.
				if (_booknoveltorem.title == lbx_bshortstories.SelectedItem.ToString() & _booknoveltorem.bookindex == _currentbook.index) {
					_booknovels.items.Remove(_booknoveltorem);
				}
			}
			_booknovels.items.Add(_booknovel);
			_booknovels.items.Sort(delegate(booknovel d1, booknovel d2) {
				return d1.sortkrit.CompareTo(d2.sortkrit);
			});

			// opdatér formen, server hentning
			pr_load_book(this._currentbook.title, -1);
			this.lbx_bshortstories.TopIndex = lbx_bshortstories.Items.IndexOf(this._booknovel.title);
			this.tbx_bshortstory.Text = "";
			this.tbx_bspages.Text = "";
			this.lbl_bshortstory_count.Text = lbx_bshortstories.Items.Count.ToString();
			this.tbx_bshortstory.Focus();
			this.lbx_bshortstories.SelectedIndex = -1;
		}

		private void btn_booksub_delete_Click(object sender, EventArgs e) {
			// Nothing is sent when the user declines the confirmation.
			if (fn_confirm_delete("booksub", this.tbx_bshortstory.Text.Trim()) == false) {
				return;
			}

			// den endelige anmodning
			st_request = "delbooksub.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + fn_text2ascii(tbx_bshortstory.Text.Trim())
				+ "&par6=" + _currentbook.index;
			st_result = fn_webrequest(st_request, false);

			if (st_result.IndexOf("BOOK SUB SLETTET") == -1) {
				if (st_result.IndexOf("VERSIONSFEJL") != -1) { // versionsfejl
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else {
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}
			
			_xmldata = new xmlresult();
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;

			// book indholdet i tabellen
			foreach (booknovel _booknoveltorem in ((_booknovels.items)).ToList()) {
				// The sub-entry is matched by the trimmed text-box title together with the current
				// book index.
				if (_booknoveltorem.title == tbx_bshortstory.Text.Trim() & _booknoveltorem.bookindex == _currentbook.index) {
					_booknovels.items.Remove(_booknoveltorem);
				}
			}
			// opdater formen
			pr_load_book(this.lbl_booktitle.Text, -1);
			this.tbx_bshortstory.Focus();
			this.lbx_bshortstories.SelectedIndex = -1;
			// control buttons
			pr_handle_booksub_buttons();
		}

		/// <summary>
		/// Choosing a series in the advanced search disables the author combo and shows the authors
		/// linked to that series; clearing the series restores the author text saved earlier.
		/// </summary>
		private void cbx_tsseries_SelectedIndexChanged(object sender, EventArgs e) {
			// The series author list is cleared on every change, so authors of a previous series
			// never remain.
			this.lbx_tsauthor_ser.Items.Clear();
			if (cbx_tsseries.SelectedIndex == -1) {
				cbx_tsauthor.Enabled = true;
				cbx_tsauthor.Text = st_gem_tsauthor;
				this.lbx_tsauthor.Visible = true;
				this.lbx_tsauthor_ser.Visible = false;
			}
			else {
				// The typed author text is saved before the combo is cleared, so it can be put
				// back when the series is deselected.
				st_gem_tsauthor = cbx_tsauthor.Text;
				cbx_tsauthor.Enabled = false;
				cbx_tsauthor.SelectedIndex = -1;
				cbx_tsauthor.Text = "";
				this.lbx_tsauthor.Visible = false;

				long ln_index = fn_get_series_from_data(-1, cbx_tsseries.SelectedItem.ToString()).index;
				List<author> authors = new List<author>();
				// Authors linked through "S" relations to the series index are listed by name.
				authors = fn_get_authorlist_from_data(ln_index, "S");				
				foreach (author x_author in authors) {
					this.lbx_tsauthor_ser.Items.Add(x_author.name);
				}

				this.lbx_tsauthor_ser.Visible = true;
			}

			// The search buttons are re-evaluated in both branches.
			pr_handle_advsearch_buttons();
		}

		private void cbx_tsauthor_TextChanged(object sender, EventArgs e) {
			// pr_onlyonespace is applied to the combo on every text change before the buttons are
			// re-evaluated.
			pr_onlyonespace((ComboBox)sender);
			pr_handle_advsearch_buttons();
		}

		private void cbx_tspublisher_SelectedIndexChanged(object sender, EventArgs e) {
			pr_handle_advsearch_buttons();
		}

		/// <summary>
		/// Grants a user access by username. Besides the version error, a reply saying the user
		/// does not exist gets its own message.
		/// </summary>
		public void pr_store_perm(string par_username) {
			st_request = "oprpermittant.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + fn_text2ascii(par_username);
			st_result = fn_webrequest(st_request, false);

			if (st_result.IndexOf("PERMITTANT OPRETTET") == -1) {
				if (st_result.IndexOf("VERSIONSFEJL") != -1) { // versionsfejl
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else if (st_result.IndexOf("PERMITTANT FINDES IKKE") != -1) { // username findes ikke
					// The "¤" placeholder in the message text is replaced by the username.
					string st_dbx_exist = fn_get_control_text("txtnotexist").Replace("¤", par_username);
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_exist, st_typewarn);
				}
				else {
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}

			_xmldata = new xmlresult();
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;

			_permission = new permission();
			// The permission fields are searched from position 0 again, not from where medlversion
			// was found.
			_xmldata = fn_getlabeldata(st_result, "(  permindex)", 0);
			_permission.index = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  permuserindex)", _xmldata.position);
			_permission.userindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  permvisitindex)", _xmldata.position);
			_permission.visitorindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  permvisitname)", _xmldata.position);
			_permission.visitorname = _xmldata.text;

			_permissions.items.Add(_permission);
			// Permissions are kept ordered by visitor name using string CompareTo.
			_permissions.items.Sort(delegate(permission d1, permission d2) {
				return d1.visitorname.CompareTo(d2.visitorname);
			});
		}

		/// <summary>
		/// The cached permission is looked up by username first; its visitorindex is what
		/// identifies the grant to the server.
		/// </summary>
		public void pr_delete_perm(string par_username) {
			// get grant
			permission _permissionrem = fn_get_permission_from_data(-1, par_username);
			
			st_request = "delpermittant.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + _permissionrem.visitorindex;
			st_result = fn_webrequest(st_request, false);

			if (st_result.IndexOf("PERMITTANT SLETTET") == -1) {
				if (st_result.IndexOf("VERSIONSFEJL") != -1) { // versionsfejl
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else {
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}

			_xmldata = new xmlresult();
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;
			
			// book indholdet i tabellen
			permission _permfound = null;
			// The loop keeps the last match only, so at most one cached permission is removed even
			// if several share the name.
			foreach (permission _permission in ((_permissions.items)).ToList()) {
				if (_permission.visitorname == _permissionrem.visitorname) {
					_permfound = _permission;
				}
			}

			if (_permfound != null) {
				_permissions.items.Remove(_permfound);
			}
		}

		/// <summary>
		/// The grant entry for the username is looked up and its userindex is sent. The blacklist
		/// entry returned by the server is added to _blacklists, sorted by sortkrit.
		/// </summary>
		public void pr_grant_to_blacklist(string par_username) {
			// send server request
			// get grant
			permission _permissionadd = fn_get_grant_from_data(-1, par_username);

			st_request = "oprblacklst.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + _permissionadd.userindex;
			st_result = fn_webrequest(st_request, false);

			if (st_result.IndexOf("BLACKLIST OPRETTET") == -1) {
				if (st_result.IndexOf("VERSIONSFEJL") != -1) {
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else {
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}

			_xmldata = new xmlresult();
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;

			_xmldata = new xmlresult();
			_permission = new permission();
			_xmldata = fn_getlabeldata(st_result, "(  blckindex)", _xmldata.position);
			_permission.index = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  blckuserindex)", _xmldata.position);
			_permission.userindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  blckvisitindex)", _xmldata.position);
			_permission.visitorindex = Convert.ToInt64(_xmldata.text);
			_xmldata = fn_getlabeldata(st_result, "(  blckvisitname)", _xmldata.position);
			_permission.visitorname = _xmldata.text;

			_blacklists.items.Add(_permission);
			_blacklists.items.Sort(delegate(permission d1, permission d2) {
				return d1.sortkrit.CompareTo(d2.sortkrit);
			});
		}

		/// <summary>
		/// The blacklist entry for the username is looked up and its visitorindex is sent;
		/// afterwards every cached blacklist entry with that visitor name is removed.
		/// </summary>
		public void pr_grant_to_whitelist(string par_username) {
			// get grant
			permission _permissionblacked = fn_get_blacklist_from_data(-1, par_username);

			st_request = "delblacklst.php?" + "par1=" + _activeuser.index
				+ "&par3=" + fn_text2ascii(_activeuser.password)
				+ "&par4=" + _activeuser.dbversion
				+ "&par5=" + _permissionblacked.visitorindex;
			st_result = fn_webrequest(st_request, false);

			if (st_result.IndexOf("BLACKLIST SLETTET") == -1) {
				if (st_result.IndexOf("VERSIONSFEJL") != -1) { // versionsfejl
					string st_dbx_versionfejl = fn_get_control_text("txtverserror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_versionfejl, st_typewarn);
				}
				else {
					string st_dbx_dataerror = fn_get_control_text("txtdberror");
					WelreLix.mboxwarn_ok.ShowBox(this, st_dbx_dataerror, st_typewarn);
				}
				return;
			}

			_xmldata = new xmlresult();
			_xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
			_activeuser.dbversion = _xmldata.text;

			// fjern blacklisten
			foreach (permission _permissionrem in ((_blacklists.items)).ToList()) {
				if (_permissionrem.visitorname == par_username) {
					_blacklists.items.Remove(_permissionrem);
				}
			}
		}

// menuer og combodropdownlister
		private void cbx_database_SelectedIndexChanged(object sender, EventArgs e) {
			// The handler does nothing while bl_suspend_cbx_database is set or when nothing is
			// selected.
			if (bl_suspend_cbx_database || cbx_database.SelectedIndex == -1) {
				return;
			}

			// Entry 0 loads the user's own data. Any other entry is a grant, looked up by its
			// displayed name, and its userindex is passed as the second argument.
			if (cbx_database.SelectedIndex == 0) {
				pr_load_bookdata(_activeuser.index);
			}
			else {
				long in_grantuserindex = fn_get_grant_from_data(-1, cbx_database.SelectedItem.ToString()).userindex;
				pr_load_bookdata(_activeuser.index, in_grantuserindex);
			}
			// The commercials are refreshed after every database switch.
			pr_commercials();
		}

		private void pbx_logo_Click(object sender, EventArgs e) {
			pr_open_link("http://www.bookvendor.example");
		}

		/// <summary>
		/// Process.Start with a bare URL depends on the shell. When it raises Win32Exception, the
		/// URL is handed to xdg-open instead; other exceptions propagate to the caller.
		/// </summary>
		public void pr_open_link(string par_url) {
			try {
				System.Diagnostics.Process.Start(par_url);
			}
			catch (System.ComponentModel.Win32Exception) {
				System.Diagnostics.Process.Start("xdg-open", par_url);
			}
		}

		private void tm_commercials_Tick(object sender, EventArgs e) {
			pr_shift_commercials();
		}

		private void pbx_comm_Click(object sender, EventArgs e) {
			// The Tag of the clicked picture box holds the index into _commercials.items.
			int ix_comm = Convert.ToInt32(((PictureBox)sender).Tag);
			
			// link
			string st_link = _commercials.items[ix_comm].link;
			Uri uri_link;
			// Only absolute http or https links are opened. Anything else, such as a relative path
			// or a mailto link, returns without action.
			if (!Uri.TryCreate(st_link, UriKind.Absolute, out uri_link)
				|| (uri_link.Scheme != Uri.UriSchemeHttp && uri_link.Scheme != Uri.UriSchemeHttps)) {
				return;
			}
			pr_open_link(uri_link.AbsoluteUri);
		}

		/// <summary>
		/// On focus the label is tinted and the arrow shows the focused image, or the
		/// hover-and-focus image when the mouse is over it.
		/// </summary>
		private void cbx_category_Enter(object sender, EventArgs e) {
			lbl_category.BackColor = Color.FromArgb(231, 239, 255);
			if (bl_cbxhover) {
				pbx_comboboxarrow.Image = pbx_cb_hoofoc.Image;
			}
			else {
				pbx_comboboxarrow.Image = pbx_cb_focus.Image;
			}
		}

		/// <summary>
		/// On leaving, the label turns white again, which the arrow's MouseEnter handler reads as
		/// the unfocused state.
		/// </summary>
		private void cbx_category_Leave(object sender, EventArgs e) {
			lbl_category.BackColor = Color.White;
			if (bl_cbxhover) {
				pbx_comboboxarrow.Image = pbx_cb_hoounf.Image;
			}
			else {
				pbx_comboboxarrow.Image = pbx_cb_normal.Image;
			}
		}

		/// <summary>
		/// The combo keeps focus after its list closes, so one of the focused images is chosen.
		/// </summary>
		private void cbx_category_DropDownClosed(object sender, EventArgs e) {
			if (bl_cbxhover) {
				pbx_comboboxarrow.Image = pbx_cb_hoofoc.Image;
			}
			else {
				pbx_comboboxarrow.Image = pbx_cb_focus.Image;
			}
		}

		private void pbx_comboboxarrow_MouseEnter(object sender, EventArgs e) {
			bl_cbxhover = true;
			// While the list is open the arrow image is left unchanged.
			if (cbx_category.DroppedDown) {
			}
			else {
				// A white label background means the combo is unfocused, as set in
				// cbx_category_Leave.
				if (lbl_category.BackColor == Color.White) {
					pbx_comboboxarrow.Image = pbx_cb_hoounf.Image;
				}
				else {
					pbx_comboboxarrow.Image = pbx_cb_hoofoc.Image;
				}
			}
		}

		private void pbx_comboboxarrow_MouseLeave(object sender, EventArgs e) {
			bl_cbxhover = false;
			if (cbx_category.DroppedDown) {
			}
			else {
				// Here the combo's Focused property is checked directly instead of the label
				// colour.
				if (cbx_category.Focused) {
					pbx_comboboxarrow.Image = pbx_cb_focus.Image;
				}
				else {
					pbx_comboboxarrow.Image = pbx_cb_normal.Image;
				}
			}
		}

		private void pbx_comboboxarrow_MouseClick(object sender, MouseEventArgs e) {
			// Focusing first fires cbx_category_Enter, then the dropdown is toggled; the pressed
			// image is shown while it is open.
			cbx_category.Focus();
			if (cbx_category.DroppedDown) {
				pbx_comboboxarrow.Image = pbx_cb_hoofoc.Image;
				cbx_category.DroppedDown = false;
			}
			else {
				pbx_comboboxarrow.Image = pbx_cb_press.Image;
				cbx_category.DroppedDown = true;
			}
		}

		private void lbl_category_MouseClick(object sender, MouseEventArgs e) {
			// Clicking the label acts exactly like clicking the arrow.
			cbx_category.Focus();
			if (cbx_category.DroppedDown) {
				pbx_comboboxarrow.Image = pbx_cb_hoofoc.Image;
				cbx_category.DroppedDown = false;
			}
			else {
				pbx_comboboxarrow.Image = pbx_cb_press.Image;
				cbx_category.DroppedDown = true;
			}
		}

		private void cbx_category_KeyDown(object sender, KeyEventArgs e) {
			// Up and Left set bl_cbxkeyup, Down and Right set bl_cbxkeydn; any key release clears
			// both.
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left) {
				bl_cbxkeyup = true;
			}
			if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right) {
				bl_cbxkeydn = true;
			}
		}

		private void cbx_category_KeyUp(object sender, KeyEventArgs e) {
			bl_cbxkeyup = false;
			bl_cbxkeydn = false;
		}

		private void btn_abbreviations_Click(object sender, EventArgs e) {
			// Four abbreviation and explanation pairs are joined with "|", e.g.
			// "abb1|exp1|abb2|exp2|…", and passed to the info box with true as its last argument.
			string st_m_info =
				fn_get_control_text("txtabb01") + "|" + fn_get_control_text("txtexp01") + "|" +
				fn_get_control_text("txtabb02") + "|" + fn_get_control_text("txtexp02") + "|" +
				fn_get_control_text("txtabb03") + "|" + fn_get_control_text("txtexp03") + "|" +
				fn_get_control_text("txtabb04") + "|" + fn_get_control_text("txtexp04");

			WelreLix.mboxinfo.ShowBox(this, st_m_info, st_typeinfo, true);
		}

		protected override void Dispose(bool disposing) {
			// The designer components are disposed only when disposing is true; the base Dispose
			// is always called.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
