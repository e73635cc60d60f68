/*
 * Handles the store, modify and delete buttons for authors, series, publishers and categories by
 * sending each change to a server script and mirroring the accepted result in the in-memory lists
 * and form controls. Every handler builds a query string with the user index, the password passed
 * through fn_text2ascii and the current _activeuser.dbversion, calls fn_webrequest, and stops with
 * a warning unless the reply holds the expected success marker. On success it stores the returned
 * medlversion back into _activeuser.dbversion so the next request carries it, rebuilds records
 * from labelled reply fields via fn_getlabeldata, re-sorts the list, then refreshes combo boxes
 * through pr_update_box and reloads the list box.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Linq;


namespace BelmeDex
    {
    public partial class main : Form
        {
        //edit authors
        private void btn_aut_store_Click(object sender, EventArgs e)
            {
            // Trimming the box itself first means the name that is shown, sent and later searched
            // for in the list box is the same string; the second Trim in the query then changes
            // nothing.
            tbx_author.Text = tbx_author.Text.Trim();
            // par1 is the user's index, par3 the encoded password, par4 the database version the
            // client last received and par5 the encoded author name; no par2 is sent. Text values
            // go through fn_text2ascii before being placed in the URL.
            st_request = "oprauthor.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) 
                                   + "&par4=" + _activeuser.dbversion + "&par5=" + fn_text2ascii(tbx_author.Text.Trim());
            // The reply is plain text, and success is judged only by searching it for a marker
            // string.
            st_result = fn_webrequest(st_request, false);
            // Any reply without the creation marker counts as a failure, and nothing local is
            // changed in that case, so the lists and boxes keep matching what the server accepted.
            if (st_result.IndexOf("AUTHOR OPRETTET") == -1)
                {
                // The version marker is checked before the generic error so a stale dbversion gets
                // its own message (txtverserror) instead of the database error text.
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);
                    return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);
                return;
                }
            _xmldata = new xmlresult();
            // The version label is searched from offset 0; its text becomes the version sent with
            // the next request, which is why it is read before anything else.
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            _author = new author();
            // The author fields are read as a chain: each call starts at the position returned by
            // the previous one, so the labels must appear in the reply in the order index, user
            // index, name. A non-numeric index text makes Convert.ToInt64 throw.
            _xmldata = fn_getlabeldata(st_result, "(  authorindex)", 0);
            _author.index = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  authoruserindex)", _xmldata.position);
            _author.userindex = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  authorname)", _xmldata.position);
            _author.name = _xmldata.text;
            // The new author is appended and the list re-sorted by sortkrit, keeping _authors
            // ordered for later list loading.
            _authors.items.Add(_author);
            _authors.items.Sort(delegate(author d1, author d2) { return d1.sortkrit.CompareTo(d2.sortkrit); });
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_bauthor, null, "", tbx_author.Text, "STO");
            // STO adds the new name to each author combo box; no old name or list box is passed
            // because nothing is being replaced.
            pr_update_box(cbx_aauthor, null, "", tbx_author.Text, "STO");
            pr_update_box(cbx_sauthor, null, "", tbx_author.Text, "STO");
            pr_update_box(cbx_tsauthor, null, "", tbx_author.Text, "STO");
            //opdatering af forfatterlistboksen
            pr_load_authors(false, "AUT");
            // pr_load_authors has just rebuilt lbx_authors from _authors, so the lookup finds the
            // new entry and scrolls it to the top of the list.
            lbx_authors.TopIndex = lbx_authors.Items.IndexOf(_author.name);
            // Clearing the selection and returning focus to the name box leaves the form ready for
            // the next entry.
            lbx_authors.SelectedIndex = -1;
            tbx_author.Focus();
            }
        /// <summary>
        /// Renames the author selected in lbx_authors to the text in tbx_author; a selected item is
        /// required, since SelectedItem.ToString() is called on it several times.
        /// </summary>
        private void btn_aut_modify_Click(object sender, EventArgs e)
            {
            tbx_author.Text = tbx_author.Text.Trim();
            // par5 carries the current name from the list box and par6 the new trimmed name, so
            // the server receives both the old and the new value.
            st_request = "corrauthor.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) 
                         + "&par4=" + _activeuser.dbversion + "&par5=" + fn_text2ascii(lbx_authors.SelectedItem.ToString()) 
                         + "&par6=" + fn_text2ascii(tbx_author.Text.Trim());
            st_result = fn_webrequest(st_request, false);
            // Only the rename marker counts as success; otherwise the same version or database
            // warning is shown and nothing local changes.
            if (st_result.IndexOf("AUTHOR RETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);
                    return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);
                return;
                }
            _xmldata = new xmlresult();
            // DBVERSION_MEDLEMMER
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF FORFATTEREN I AUTHORS
            _author = new author();
            // The author record is rebuilt from the reply rather than from the text box, so the
            // local copy holds the server's index, user index and name.
            _xmldata = fn_getlabeldata(st_result, "(  authorindex)", 0);
            _author.index = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  authoruserindex)", _xmldata.position);
            _author.userindex = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  authorname)", _xmldata.position);
            _author.name = _xmldata.text;
            // Looping over a ToList copy lets entries be removed from _authors.items during the
            // loop; every entry whose name equals the old name is dropped, not only the first.
            foreach (var item in _authors.items.ToList())
                {
                if (item.name == lbx_authors.SelectedItem.ToString())
                    _authors.items.Remove(item);
                }
            // The server's version of the author takes the place of the removed one and the list
            // is sorted again by sortkrit.
            _authors.items.Add(_author);
            _authors.items.Sort(delegate(author d1, author d2) { return d1.sortkrit.CompareTo(d2.sortkrit); });
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_bauthor, null, "", tbx_author.Text, "MOD");
            // MOD passes the old name from the list box and the new name from the text box; each
            // call pairs a combo box with its list box, or null where there is no partner.
            // lbx_authors still holds the old selection here because it is reloaded only
            // afterwards.
            pr_update_box(cbx_bauthor, lbx_bauthor, lbx_authors.SelectedItem.ToString(), tbx_author.Text, "MOD");
            // The series-side author list box gets the same rename with no combo box to update.
            pr_update_box(null, lbx_bauthor_ser, lbx_authors.SelectedItem.ToString(), tbx_author.Text, "MOD");
            pr_update_box(cbx_aauthor, lbx_aauthor, lbx_authors.SelectedItem.ToString(), tbx_author.Text, "MOD");
            pr_update_box(cbx_sauthor, lbx_sauthor, lbx_authors.SelectedItem.ToString(), tbx_author.Text, "MOD");
            pr_update_box(cbx_tsauthor, lbx_tsauthor, lbx_authors.SelectedItem.ToString(), tbx_author.Text, "MOD");
            pr_update_box(null, lbx_tsauthor_ser, lbx_authors.SelectedItem.ToString(), tbx_author.Text, "MOD");
            //opdatering af forfatterlistboksen
            pr_load_authors(false, "AUT");
            // After the reload the renamed entry is looked up by its new name and scrolled to the
            // top.
            lbx_authors.TopIndex = lbx_authors.Items.IndexOf(_author.name);
            lbx_authors.SelectedIndex = -1;
            tbx_author.Focus();
            }
        private void btn_aut_delete_Click(object sender, EventArgs e)
            {
            // fn_confirm_delete receives a kind key and the name; a false result cancels before
            // any request is sent.
            if (!fn_confirm_delete("auth", tbx_author.Text.Trim()))
                return;
            // The name to delete is taken from the trimmed text box, not from the list box
            // selection.
            st_request = "delauthor.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) 
                          + "&par4=" + _activeuser.dbversion + "&par5=" + fn_text2ascii(tbx_author.Text.Trim());
            st_result = fn_webrequest(st_request, false);
            // Only the deletion marker counts as success; on failure the local list is left as it
            // was.
            if (st_result.IndexOf("AUTHOR SLETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);
                    return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);
                return;
                }
            _xmldata = new xmlresult();
            // DBVERSION_MEDLEMMER
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF FORFATTERNE I AUTHORS
            foreach (var item in _authors.items.ToList())
                {
                // Every author whose name equals the trimmed text is removed from the local list.
                if (item.name == tbx_author.Text.Trim())
                    _authors.items.Remove(item);
                }
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_bauthor, lbx_bauthor, lbx_authors.SelectedItem.ToString(), "", "DEL");
            // DEL passes the selected name as the old value and an empty new value to each paired
            // box; these calls read lbx_authors.SelectedItem before pr_load_authors rebuilds the
            // list.
            pr_update_box(null, lbx_bauthor_ser, lbx_authors.SelectedItem.ToString(), "", "DEL");
            pr_update_box(cbx_aauthor, lbx_aauthor, lbx_authors.SelectedItem.ToString(), "", "DEL");
            pr_update_box(cbx_sauthor, lbx_sauthor, lbx_authors.SelectedItem.ToString(), "", "DEL");
            pr_update_box(cbx_tsauthor, lbx_tsauthor, lbx_authors.SelectedItem.ToString(), "", "DEL");
            pr_update_box(null, lbx_tsauthor_ser, lbx_authors.SelectedItem.ToString(), "", "DEL");
            //oprydning på formen
            pr_load_authors(false, "AUT");
            // The count label is refreshed from the reloaded list box, so it reflects the removal.
            lbl_author_count.Text = lbx_authors.Items.Count.ToString();
            // The text box is emptied because the name it held no longer exists.
            tbx_author.Text = "";
            lbx_authors.SelectedIndex = -1;
            tbx_author.Focus();
            }
        //edit serieses
        private void btn_ser_store_Click(object sender, EventArgs e)
            {
            tbx_bookseries.Text = tbx_bookseries.Text.Trim();
            // st_authors collects the index of every author in lbx_sauthor as a
            // semicolon-terminated list; for example authors with indexes 4 and 17 give "4;17;",
            // and an empty list box gives an empty string.
            string st_authors = "";
            foreach (Object obj in lbx_sauthor.Items)
                {
                // Each list entry's text is resolved to an author record by
                // fn_get_author_from_data, called with -1 in the first argument.
                author _obj = fn_get_author_from_data(-1, obj.ToString());
                st_authors = st_authors + _obj.index.ToString() + ";";
                }
            // par6 is the author index list, sent without fn_text2ascii because it holds only
            // digits and semicolons.
            st_request = "oprseries.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion 
                                    + "&par5=" + fn_text2ascii(tbx_bookseries.Text.Trim()) + "&par6=" + st_authors;
            st_result = fn_webrequest(st_request, false);
            if (st_result.IndexOf("SERIES OPRETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);return;
                }
            // DBVERSION_MEDLEMMER
            _xmldata = new xmlresult();
            // The version is read first from offset 0 and stored for the next request.
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF SERIES
            _series = new series();
            // Reading continues from the position where the version label was found, so the series
            // labels are expected after it in the reply.
            _xmldata = fn_getlabeldata(st_result, "(  serindex)", _xmldata.position);
            _series.index = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  seruserindex)", _xmldata.position);
            _series.userindex = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  sername)", _xmldata.position);
            _series.name = _xmldata.text;
            // The new series is appended and the list re-sorted by sortkrit.
            _serieses.items.Add(_series);
            _serieses.items.Sort(delegate(series d1, series d2) { return d1.sortkrit.CompareTo(d2.sortkrit); });
            // OPDATERING AF RELATIONER
            _xmldata = new xmlresult();
            // The fresh xmlresult starts the relation scan; the loop is entered on its initial
            // position and repeats until fn_getlabeldata returns a negative position for relindex.
            while (_xmldata.position >= 0)
                {
                _relation = new relation();
                _xmldata = fn_getlabeldata(st_result, "(  relindex)", _xmldata.position);
                // Only a positive position counts as a found relation; its five labels are then
                // read in order and the relation is added. If the reply holds two relindex blocks,
                // two relations are added and the third search ends the loop.
                if (_xmldata.position > 0)
                    {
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
            // Relations are kept sorted by author index, unlike the name lists, which are sorted
            // by sortkrit.
            _relations.items.Sort(delegate(relation d1, relation d2) { return d1.authorindex.CompareTo(d2.authorindex); });
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_series, null, "", tbx_bookseries.Text, "STO");
            // STO adds the new series name to both series combo boxes.
            pr_update_box(cbx_tsseries, null, "", tbx_bookseries.Text, "STO");
            // opdatering af listboksen
            pr_load_serieses(false, "SER");
            // The list box has just been rebuilt, so the new series can be found and scrolled to
            // the top.
            lbx_bookseries.TopIndex = lbx_bookseries.Items.IndexOf(_series.name);
            // pr_load_authors is rerun with the SER key after the relations list changed.
            pr_load_authors(false, "SER");
            lbx_bookseries.SelectedIndex = -1;
            tbx_bookseries.Focus();
            }
        private void btn_ser_modify_Click(object sender, EventArgs e)
            {
            // Same flow as storing a series, but the old name from lbx_bookseries is sent as well,
            // so a series must be selected.
            tbx_bookseries.Text = tbx_bookseries.Text.Trim();
            string st_authors = "";
            foreach (Object obj in lbx_sauthor.Items)
                {
                author _obj = fn_get_author_from_data(-1, obj.ToString());
                st_authors = st_authors + _obj.index.ToString() + ";";
                }
            // par5 is the old series name from the list box, par6 the new name and par7 the author
            // index list built above.
            st_request = "corrseries.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion 
                         + "&par5=" + fn_text2ascii(lbx_bookseries.SelectedItem.ToString()) + "&par6=" + fn_text2ascii(tbx_bookseries.Text.Trim()) + "&par7=" + st_authors;
            st_result = fn_webrequest(st_request, false);
            if (st_result.IndexOf("SERIES RETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);return;
                }
            // DBVERSION_MEDLEMMER
            _xmldata = new xmlresult();
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // The position is reset here, so the series labels are searched from the start of the
            // reply rather than after the version label.
            _xmldata = new xmlresult();
            // OPDATERING AF SERIES
            _series = new series();
            _xmldata = fn_getlabeldata(st_result, "(  serindex)", _xmldata.position);
            _series.index = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  seruserindex)", _xmldata.position);
            _series.userindex = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  sername)", _xmldata.position);
            _series.name = _xmldata.text;
            // Every series with the old name is removed before the server's record is added.
            foreach (var item in _serieses.items.ToList())
                {
                if (item.name == lbx_bookseries.SelectedItem.ToString())
                    _serieses.items.Remove(item);
                }
            _serieses.items.Add(_series);
            _serieses.items.Sort(delegate(series d1, series d2) { return d1.sortkrit.CompareTo(d2.sortkrit); });
            // OPDATERING AF RELATIONER
            foreach (var item in _relations.items.ToList())
                {
                // All relations of type "S" for this series index are dropped before the reply's
                // relations are read, so the series' author links are replaced, not merged.
                if (item.objectindex == _series.index && item.type == "S")
                    _relations.items.Remove(item);
                }
            // A fresh xmlresult restarts the relation scan from the beginning of the reply.
            _xmldata = new xmlresult();
            while (_xmldata.position >= 0)
                {
                _relation = new relation();
                _xmldata = fn_getlabeldata(st_result, "(  relindex)", _xmldata.position);
                if (_xmldata.position > 0)
                    {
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
            _relations.items.Sort(delegate(relation d1, relation d2) { return d1.authorindex.CompareTo(d2.authorindex); });
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_series, null, lbx_bookseries.SelectedItem.ToString(), tbx_bookseries.Text, "MOD");
            // MOD replaces the old series name with the new one in both series combo boxes.
            pr_update_box(cbx_tsseries, null, lbx_bookseries.SelectedItem.ToString(), tbx_bookseries.Text, "MOD");
            //oprydning på formen
            pr_load_serieses(false, "SER");
            // The renamed series is found by its new name in the reloaded list box.
            lbx_bookseries.TopIndex = lbx_bookseries.Items.IndexOf(_series.name);
            pr_load_authors(false, "SER");
            lbx_bookseries.SelectedIndex = -1;
            tbx_bookseries.Focus();
            }
        private void btn_ser_delete_Click(object sender, EventArgs e)
            {
            // Returning false from the confirmation cancels before the request is built.
            if (!fn_confirm_delete("ser", tbx_bookseries.Text.Trim()))
                return;
            // The series name is sent as it stands in the text box, without trimming.
            st_request = "delseries.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) 
                          + "&par4=" + _activeuser.dbversion + "&par5=" + fn_text2ascii(tbx_bookseries.Text);
            st_result = fn_webrequest(st_request, false);
            if (st_result.IndexOf("SERIES SLETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);return;
                }
            // DBVERSION_MEDLEMMER
            _xmldata = new xmlresult();
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF SERIES OG RELATIONS
            foreach (var item in _serieses.items.ToList())
                {
                // Every series whose name equals the trimmed text is removed locally.
                if (item.name == tbx_bookseries.Text.Trim())
                    _serieses.items.Remove(item);
                }
            foreach (var item in _relations.items.ToList())
                {
                // Relations are matched against _currentseries.index, so that field must refer to
                // the series being deleted for its author links to be removed locally.
                if (item.objectindex == _currentseries.index && item.type == "S")
                    _relations.items.Remove(item);
                }
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_series, null, tbx_bookseries.Text.Trim(), "", "DEL");
            // DEL removes the trimmed name from both series combo boxes.
            pr_update_box(cbx_tsseries, null, tbx_bookseries.Text.Trim(), "", "DEL");
            //oprydning på formen
            pr_load_serieses(false, "SER");
            // Authors are reloaded in the SER context because series relations were just removed.
            pr_load_authors(false, "SER");
            lbx_bookseries.SelectedIndex = -1;
            tbx_bookseries.Focus();
            }
        //edit publishers
        private void btn_pub_store_Click(object sender, EventArgs e)
            {
            // Same store flow as for authors: trim, send, check the marker, then mirror the reply
            // locally.
            tbx_publisher.Text = tbx_publisher.Text.Trim();
            st_request = "oprpublisher.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) 
                         + "&par4=" + _activeuser.dbversion + "&par5=" + fn_text2ascii(tbx_publisher.Text.Trim());
            st_result = fn_webrequest(st_request, false);
            if (st_result.IndexOf("PUBLISHER OPRETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);return;
                }
            _xmldata = new xmlresult();
            // DBVERSION_MEDLEMMER
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF PUBLISHER I PUBLISHERS
            _publisher = new publisher();
            // Publisher labels are searched from the position after the version label, in the
            // order index, user index, name.
            _xmldata = fn_getlabeldata(st_result, "(  publindex)", _xmldata.position);
            _publisher.index = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  publuserindex)", _xmldata.position);
            _publisher.userindex = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  publname)", _xmldata.position);
            _publisher.name = _xmldata.text;
            // The new publisher is appended and the list re-sorted by sortkrit.
            _publishers.items.Add(_publisher);
            _publishers.items.Sort(delegate(publisher d1, publisher d2) { return d1.sortkrit.CompareTo(d2.sortkrit); });
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_bpublisher, null, "", tbx_publisher.Text, "STO");
            // STO adds the new name to the three publisher combo boxes.
            pr_update_box(cbx_apublisher, null, "", tbx_publisher.Text, "STO");
            pr_update_box(cbx_tspublisher, null, "", tbx_publisher.Text, "STO");
            //oprydning på formen
            pr_load_publishers(false, "PUB");
            // The reloaded list box is scrolled so the new publisher is at the top.
            lbx_publisher.TopIndex = lbx_publisher.Items.IndexOf(_publisher.name);
            lbx_publisher.SelectedIndex = -1;
            tbx_publisher.Focus();
            }
        private void btn_pub_modify_Click(object sender, EventArgs e)
            {
            tbx_publisher.Text = tbx_publisher.Text.Trim();
            // par5 is the old name from the list box and par6 the new trimmed name, so a publisher
            // must be selected.
            st_request = "corrpublisher.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion 
                         + "&par5=" + fn_text2ascii(lbx_publisher.SelectedItem.ToString()) + "&par6=" + fn_text2ascii(tbx_publisher.Text.Trim());
            st_result = fn_webrequest(st_request, false);
            if (st_result.IndexOf("PUBLISHER RETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);return;
                }
            _xmldata = new xmlresult();
            // DBVERSION_MEDLEMMER
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF PUBLISHER I PUBLISHERS
            _publisher = new publisher();
            _xmldata = fn_getlabeldata(st_result, "(  publindex)", _xmldata.position);
            _publisher.index = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  publuserindex)", _xmldata.position);
            _publisher.userindex = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  publname)", _xmldata.position);
            _publisher.name = _xmldata.text;
            // Every publisher whose name equals the selected old name is removed before the
            // server's record is added.
            foreach (var item in _publishers.items.ToList())
                {
                if (item.name == lbx_publisher.SelectedItem.ToString())
                    _publishers.items.Remove(item);
                }
            _publishers.items.Add(_publisher);
            _publishers.items.Sort(delegate(publisher d1, publisher d2) { return d1.sortkrit.CompareTo(d2.sortkrit); });
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_bpublisher, null, lbx_publisher.SelectedItem.ToString(), tbx_publisher.Text, "MOD");
            // MOD swaps the old name for the new one in each publisher combo box.
            pr_update_box(cbx_apublisher, null, lbx_publisher.SelectedItem.ToString(), tbx_publisher.Text, "MOD");
            pr_update_box(cbx_tspublisher, null, lbx_publisher.SelectedItem.ToString(), tbx_publisher.Text, "MOD");
            // The list box is rebuilt only after the combo boxes used its old selection.
            pr_load_publishers(false, "PUB");
            lbx_publisher.TopIndex = lbx_publisher.Items.IndexOf(_publisher.name);
            lbx_publisher.SelectedIndex = -1;
            tbx_publisher.Focus();
            }
        private void btn_pub_delete_Click(object sender, EventArgs e)
            {
            // The confirmation uses the trimmed text box value as the name shown.
            if (!fn_confirm_delete("publ", tbx_publisher.Text.Trim()))
                return;
            // The request names the publisher from the trimmed text box.
            st_request = "delpublisher.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) 
                         + "&par4=" + _activeuser.dbversion + "&par5=" + fn_text2ascii(tbx_publisher.Text.Trim());
            st_result = fn_webrequest(st_request, false);
            if (st_result.IndexOf("PUBLISHER SLETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);return;
                }
            _xmldata = new xmlresult();
            // DBVERSION_MEDLEMMER
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF PUBLISHER I PUBLISHERS
            foreach (var item in _publishers.items.ToList())
                {
                // Unlike author and series deletion, the local entry is matched by the list box
                // selection, not by the text box, so a selection is required here.
                if (item.name == lbx_publisher.SelectedItem.ToString())
                    _publishers.items.Remove(item);
                }
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_bpublisher, null, lbx_publisher.SelectedItem.ToString(), "", "DEL");
            // DEL removes the selected name from each publisher combo box before the list box is
            // reloaded.
            pr_update_box(cbx_apublisher, null, lbx_publisher.SelectedItem.ToString(), "", "DEL");
            pr_update_box(cbx_tspublisher, null, lbx_publisher.SelectedItem.ToString(), "", "DEL");
            //oprydning på formen
            pr_load_publishers(false, "PUB");
            // The selection is cleared after the reload and focus returns to the name box.
            lbx_publisher.SelectedIndex = -1;
            tbx_publisher.Focus();
            }
        //edit categories
        private void btn_cat_store_Click(object sender, EventArgs e)
            {
            tbx_category.Text = tbx_category.Text.Trim();
            // par6 carries the subtitles check box state converted to text by fn_bool2txt.
            st_request = "oprcategory.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion 
                         + "&par5=" + fn_text2ascii(tbx_category.Text.Trim()) + "&par6=" + fn_bool2txt(chb_csubtitles.Checked);
            st_result = fn_webrequest(st_request, false);
            if (st_result.IndexOf("CATEGORY OPRETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);return;
                }
            _xmldata = new xmlresult();
            // DBVERSION_MEDLEMMER
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF CATEGORY I CATEGORIES
            _category = new category();
            // Category labels are searched after the version label, in the order index, user
            // index, name, subtitles.
            _xmldata = fn_getlabeldata(st_result, "(  catindex)", _xmldata.position);
            _category.index = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  catuserindex)", _xmldata.position);
            _category.userindex = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  catname)", _xmldata.position);
            _category.name = _xmldata.text;
            // catsubtitles is read last and turned back into a bool with fn_txt2bool, so the local
            // flag holds what the server returned.
            _xmldata = fn_getlabeldata(st_result, "(  catsubtitles)", _xmldata.position);
            _category.subtitles = fn_txt2bool(_xmldata.text);
            // The new category is appended and the list re-sorted by sortkrit.
            _categories.items.Add(_category);
            _categories.items.Sort(delegate(category d1, category d2) { return d1.sortkrit.CompareTo(d2.sortkrit); });
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_category, null, "", tbx_category.Text, "STO");
            // STO adds the new name to both category combo boxes.
            pr_update_box(cbx_tscategory, null, "", tbx_category.Text, "STO");
            //oprydning på formen
            pr_load_categories(false, "CAT");
            // The new category is found in the reloaded list box and scrolled to the top.
            lbx_category.TopIndex = lbx_category.Items.IndexOf(_category.name);
            lbx_category.SelectedIndex = -1;
            tbx_category.Focus();
            }
        private void btn_cat_modify_Click(object sender, EventArgs e)
            {
            tbx_category.Text = tbx_category.Text.Trim();
            // par5 is the old name from the list box, par6 the new trimmed name and par7 the
            // subtitles flag.
            st_request = "corrcategory.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) 
                          + "&par4=" + _activeuser.dbversion + "&par5=" + fn_text2ascii(lbx_category.SelectedItem.ToString()) 
                          + "&par6=" + fn_text2ascii(tbx_category.Text.Trim()) + "&par7=" + fn_bool2txt(chb_csubtitles.Checked);
            st_result = fn_webrequest(st_request, false);
            if (st_result.IndexOf("CATEGORY RETTET") == -1)
                {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                    {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtverserror"), st_typewarn);return;
                    }
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);return;
                }
            _xmldata = new xmlresult();
            // DBVERSION_MEDLEMMER
            _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
            _activeuser.dbversion = _xmldata.text;
            // OPDATERING AF CATEGORY I CATEGORIES
            _category = new category();
            _xmldata = fn_getlabeldata(st_result, "(  catindex)", _xmldata.position);
            _category.index = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  catuserindex)", _xmldata.position);
            _category.userindex = Convert.ToInt64(_xmldata.text);
            _xmldata = fn_getlabeldata(st_result, "(  catname)", _xmldata.position);
            _category.name = _xmldata.text;
            _xmldata = fn_getlabeldata(st_result, "(  catsubtitles)", _xmldata.position);
            _category.subtitles = fn_txt2bool(_xmldata.text);
            // Every category with the old selected name is removed before the server's record is
            // added.
            foreach (var item in _categories.items.ToList())
                {
                if (item.name == lbx_category.SelectedItem.ToString())
                    _categories.items.Remove(item);
                }
            _categories.items.Add(_category);
            _categories.items.Sort(delegate(category d1, category d2) { return d1.sortkrit.CompareTo(d2.sortkrit); });
            //opdatering af forskellige comboboxe
            pr_update_box(cbx_category, null, lbx_category.SelectedItem.ToString(), tbx_category.Text, "MOD");
            // MOD replaces the old category name with the new one in both category combo boxes.
            pr_update_box(cbx_tscategory, null, lbx_category.SelectedItem.ToString(), tbx_category.Text, "MOD");
            //oprydning på formen
            pr_load_categories(false, "CAT");
            // The renamed category is found by its new name after the reload.
            lbx_category.TopIndex = lbx_category.Items.IndexOf(_category.name);
            lbx_category.SelectedIndex = -1;
            // Of these handlers only this one calls pr_handle_book_buttons, after the category
            // selection has been cleared.
            pr_handle_book_buttons();
            tbx_category.Focus();
            }

        }
    }
