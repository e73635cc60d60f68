/*
 * Fills the form's author, category, publisher and series lists and combo boxes from the in-memory
 * collections, either as full lists or narrowed by the pane's filter text, and runs the
 * multi-criteria title search that fills lvi_tstitles with books, book novels, anthologies and
 * anthology novels. It also rebuilds the database selector from grants and blacklists, and loads
 * and saves the settings in control.dat. Users are read from the encrypted users.dat. Language
 * texts come from the server response, languages.dat or the embedded resource, and
 * pr_set_curr_language then pr_set_language apply them to the controls. pr_load_monitors records
 * screen geometry in _monitor_zero, and it must run before pr_load_control for refmonitor to get a
 * non-null default.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Drawing;
using System.Drawing.Text;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BelmeDex
{
    public partial class main : Form
    {

        #region clear
        /// <summary>
        /// With par_search false, rebuilds the full author lists of the panes picked by par_pane,
        /// where "ALL" means every pane and "AUT", "BOK", "ANT", "SER" and "SRC" each touch only
        /// the controls in their branch. With par_search true, only lbx_authors is refilled, with
        /// the names that match tbx_author.
        /// </summary>
        public void pr_load_authors(bool par_search, string par_pane)
        {
            // The main list is emptied in both modes, so a search result replaces the shown list
            // instead of adding to it.
            if (par_pane == "ALL" | par_pane == "AUT")
            {
                lbx_authors.Items.Clear();
            }

            // Only a full reload resets the filter text and clears the other panes. Their lbx_
            // boxes are emptied here but not refilled below, so any authors picked there are
            // dropped.
            if (!par_search)
            {
                if (par_pane == "ALL" | par_pane == "AUT")
                {
                    tbx_author.Text = "";
                }

                if (par_pane == "ALL" | par_pane == "BOK")
                {
                    cbx_bauthor.Items.Clear();
                    lbx_bauthor.Items.Clear();
                }

                if (par_pane == "ALL" | par_pane == "ANT")
                {
                    cbx_aauthor.Items.Clear();
                    lbx_aauthor.Items.Clear();
                }

                if (par_pane == "ALL" | par_pane == "SER")
                {
                    cbx_sauthor.Items.Clear();
                    lbx_sauthor.Items.Clear();
                }

                if (par_pane == "ALL" | par_pane == "SRC")
                {
                    cbx_tsauthor.Items.Clear();
                    lbx_tsauthor.Items.Clear();
                }
            }

            foreach (author e in _authors.items)
            {
                if (!par_search)
                {
                    if (par_pane == "ALL" | par_pane == "AUT")
                    {
                        lbx_authors.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "BOK")
                    {
                        cbx_bauthor.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "ANT")
                    {
                        cbx_aauthor.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "SER")
                    {
                        cbx_sauthor.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "SRC")
                    {
                        cbx_tsauthor.Items.Add(e.name);
                    }
                }
                else
                {
                    // Case-insensitive substring match on the trimmed filter. An empty filter
                    // gives IndexOf 0, so every author is listed. Example: " ann " becomes "ANN"
                    // and matches "Joanna".
                    if (e.name.ToUpper().IndexOf(tbx_author.Text.Trim().ToUpper()) >= 0)
                    {
                        lbx_authors.Items.Add(e.name);
                    }
                }
            }
            //--------------------------
            // StatusButtons
            //--------------------------
            lbl_author_count.Text = lbx_authors.Items.Count.ToString();
            // The count label always reflects lbx_authors, whichever pane was reloaded, and
            // pr_handle_author_buttons runs only after the lists are final.
            pr_handle_author_buttons();
        }

        /// <summary>
        /// Same full-or-filter scheme as pr_load_authors, for categories. A full reload of the
        /// category pane also unchecks chb_csubtitles.
        /// </summary>
        public void pr_load_categories(bool par_search, string par_pane)
        {
            if (par_pane == "ALL" | par_pane == "CAT")
            {
                lbx_category.Items.Clear();
            }

            if (!par_search)
            {
                if (par_pane == "ALL" | par_pane == "CAT")
                {
                    tbx_category.Text = "";
                    chb_csubtitles.Checked = false;
                }

                if (par_pane == "ALL" | par_pane == "BOK")
                {
                    cbx_category.Items.Clear();
                }

                if (par_pane == "ALL" | par_pane == "SRC")
                {
                    cbx_tscategory.Items.Clear();
                }
            }

            foreach (category e in _categories.items)
            {
                if (!par_search)
                {
                    if (par_pane == "ALL" | par_pane == "CAT")
                    {
                        lbx_category.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "BOK")
                    {
                        cbx_category.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "SRC")
                    {
                        cbx_tscategory.Items.Add(e.name);
                    }
                }
                else
                {
                    // Unlike the author filter, this text is not trimmed, so a trailing space in
                    // tbx_category must also occur in the name to match.
                    if (e.name.ToUpper().IndexOf(tbx_category.Text.ToUpper()) >= 0)
                    {
                        lbx_category.Items.Add(e.name);
                    }
                }
            }
            //--------------------------
            // StatusButtons
            //--------------------------
            lbl_category_count.Text = lbx_category.Items.Count.ToString();
            pr_handle_category_buttons();
        }

        /// <summary>
        /// Same full-or-filter scheme as pr_load_authors, applied to publishers in the "PUB",
        /// "BOK", "ANT" and "SRC" panes.
        /// </summary>
        public void pr_load_publishers(bool par_search, string par_pane)
        {
            if (par_pane == "ALL" | par_pane == "PUB")
            {
                lbx_publisher.Items.Clear();
            }

            if (!par_search)
            {
                if (par_pane == "ALL" | par_pane == "PUB")
                {
                    tbx_publisher.Text = "";
                }

                if (par_pane == "ALL" | par_pane == "BOK")
                {
                    cbx_bpublisher.Items.Clear();
                }

                if (par_pane == "ALL" | par_pane == "ANT")
                {
                    cbx_apublisher.Items.Clear();
                }

                if (par_pane == "ALL" | par_pane == "SRC")
                {
                    cbx_tspublisher.Items.Clear();
                }
            }

            foreach (publisher e in _publishers.items)
            {
                if (!par_search)
                {
                    if (par_pane == "ALL" | par_pane == "PUB")
                    {
                        lbx_publisher.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "BOK")
                    {
                        cbx_bpublisher.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "ANT")
                    {
                        cbx_apublisher.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "SRC")
                    {
                        cbx_tspublisher.Items.Add(e.name);
                    }
                }
                else
                {
                    // Untrimmed, case-insensitive substring match. An empty box lists every
                    // publisher.
                    if (e.name.ToUpper().IndexOf(tbx_publisher.Text.ToUpper()) >= 0)
                    {
                        lbx_publisher.Items.Add(e.name);
                    }
                }
            }
            //--------------------------
            // StatusButtons
            //--------------------------
            lbl_publisher_count.Text = lbx_publisher.Items.Count.ToString();
            pr_handle_publisher_buttons();
        }

        /// <summary>
        /// Same full-or-filter scheme, but in search mode a series must also belong to one of the
        /// authors listed in lbx_sauthor.
        /// </summary>
        public void pr_load_serieses(bool par_search, string par_pane)
        {
            if (par_pane == "ALL" | par_pane == "SER")
            {
                lbx_bookseries.Items.Clear();
            }

            if (!par_search)
            {
                if (par_pane == "ALL" | par_pane == "SER")
                {
                    tbx_bookseries.Text = "";
                    // A full reload of the series pane empties the picked authors. The author
                    // filter below is then empty, and cbx_sauthor is refilled after the loop.
                    lbx_sauthor.Items.Clear();
                    cbx_sauthor.Items.Clear();
                }

                if (par_pane == "ALL" | par_pane == "BOK")
                {
                    cbx_series.Items.Clear();
                }

                if (par_pane == "ALL" | par_pane == "SRC")
                {
                    cbx_tsseries.Items.Clear();
                }
            }
            //--------------------------

            List<long> ls_seriesauthors = new List<long>();
            // The series indexes of the picked authors are fetched once, before the loop. With no
            // picked authors the list stays empty and the author test below passes every series.
            if (lbx_sauthor.Items.Count > 0)
            {
                ls_seriesauthors = fn_get_objectindexlist_from_lbx(lbx_sauthor, "S");
            }

            bool bl_t = false;
            bool bl_a = false;

            foreach (series e in _serieses.items)
            {
                if (!par_search)
                {
                    if (par_pane == "ALL" | par_pane == "SER")
                    {
                        lbx_bookseries.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "BOK")
                    {
                        cbx_series.Items.Add(e.name);
                    }

                    if (par_pane == "ALL" | par_pane == "SRC")
                    {
                        cbx_tsseries.Items.Add(e.name);
                    }
                }

                else
                {
                    // Both flags are reset for each series. A series is listed only when its name
                    // matches and it belongs to a picked author, and each test passes when its own
                    // filter is empty.
                    bl_t = false;
                    bl_a = false;

                    if ((e.name.ToUpper().IndexOf(tbx_bookseries.Text.ToUpper()) >= 0) | (tbx_bookseries.Text == ""))
                    {
                        bl_t = true;
                    }

                    // Example: if lbx_sauthor holds one author whose series indexes are 3 and 8,
                    // series 8 passes and series 5 fails.
                    if (ls_seriesauthors.Contains(e.index) | lbx_sauthor.Items.Count == 0)
                    {
                        bl_a = true;
                    }

                    if (bl_t & bl_a)
                    {
                        lbx_bookseries.Items.Add(e.name);
                    }
                }
            }
            //--------------------------
            // StatusButtons
            //--------------------------
            lbl_bookseries_count.Text = lbx_bookseries.Items.Count.ToString();
            //--------------------------

            if (!par_search)
            {
                // cbx_sauthor is filled from all authors only after the series list, and with no
                // selection, so the combo box starts blank.
                if (par_pane == "ALL" | par_pane == "SER")
                {
                    foreach (author e in _authors.items)
                    {
                        cbx_sauthor.Items.Add(e.name);
                    }

                    cbx_sauthor.SelectedIndex = -1;
                }
            }

            pr_handle_series_buttons();
        }

        /// <summary>
        /// With par_search false, resets every advanced-search input. With par_search true, lists
        /// in lvi_tstitles each book, book novel, anthology and anthology novel that passes all
        /// filled-in criteria: title, volumes, pages, authors, series, publisher and category.
        /// </summary>
        public void pr_load_advancedsearch(bool par_search)
        {
            // Results and their count are cleared in both modes.
            lbl_titles_count.Text = "";
            lvi_tstitles.Items.Clear();

            // A reset refills only cbx_tsauthor. Series, publisher and category are only
            // deselected; their items come from the other pr_load_ methods with the "SRC" pane.
            if (!par_search)
            {
                tbx_tsbooktitle.Text = "";
                cbx_tsauthor.Items.Clear();

                foreach (author e in _authors.items)
                {
                    cbx_tsauthor.Items.Add(e.name);
                }

                cbx_tsauthor.SelectedIndex = -1;
                cbx_tsauthor.Text = "";

                tbx_tsvolumes.Text = "";
                tbx_tspages.Text = "";

                lbx_tsauthor.Items.Clear();

                cbx_tsseries.SelectedIndex = -1;
                cbx_tspublisher.SelectedIndex = -1;
                cbx_tscategory.SelectedIndex = -1;
                lvi_tstitles.Items.Clear();
            }

            else
            {
                // These lists start empty so that, without author criteria, the Contains checks
                // below fail and the explicit "no author filter" tests decide instead.
                List<long> ls_booksforauthors = new List<long>();
                List<long> ls_antologiesforauthors = new List<long>();

                List<long> ls_bookworks = new List<long>();

                List<long> ls_seriesauthors = new List<long>();

                List<long> ls_antologies = new List<long>();

                long slg_series = -1;
                long slg_publisher = -1;
                long slg_category = -1;

                //Handle authors

                if (lbx_tsauthor.Items.Count > 0 | cbx_tsauthor.Text != "")
                {
                    // Author criteria count as set when authors are picked in lbx_tsauthor or a
                    // name is typed in cbx_tsauthor. Three lookups with the same inputs fetch the
                    // book, anthology-novel and series indexes for them.
                    ls_booksforauthors = fn_get_objectindexlist_from_lbx(lbx_tsauthor, "B", cbx_tsauthor.Text);
                    ls_antologiesforauthors = fn_get_objectindexlist_from_lbx(lbx_tsauthor, "A", cbx_tsauthor.Text);
                    ls_seriesauthors = fn_get_objectindexlist_from_lbx(lbx_tsauthor, "S", cbx_tsauthor.Text);

                    long slg_antologyindex;

                    // Anthology novels by the chosen authors are mapped to their anthologies,
                    // without duplicates. An anthology then matches when any of its novels does.
                    foreach (long el in ls_antologiesforauthors)
                    {
                        slg_antologyindex = fn_get_antonovel_from_data(el, "").antologyindex;
                        if (!ls_antologies.Contains(slg_antologyindex))
                        {
                            ls_antologies.Add(slg_antologyindex);
                        }
                    }
                }

                //Handle series, publisher and category

                if (cbx_tsseries.SelectedIndex != -1)
                {
                    // -1 stands for no filter. A selected item is turned into its index by looking
                    // it up by name.
                    slg_series = fn_get_series_from_data(-1, cbx_tsseries.SelectedItem.ToString()).index;
                }

                if (cbx_tspublisher.SelectedIndex != -1)
                {
                    slg_publisher = fn_get_publisher_from_data(-1, cbx_tspublisher.SelectedItem.ToString()).index;
                }

                if (cbx_tscategory.SelectedIndex != -1)
                {
                    slg_category = fn_get_category_from_data(-1, cbx_tscategory.SelectedItem.ToString()).index;
                }

                // Holds anthology indexes, not novel indexes, that pass the publisher filter.
                // Anthology novels are kept below only when their anthology is in this list.
                List<long> ls_antonovels = new List<long>();

                //Gets ALL antologys with the correct publisher
                foreach (antology item in _antologies.items)
                {
                    if (slg_publisher == -1 || item.publisherindex == slg_publisher)
                    {
                        ls_antonovels.Add(item.index);
                    }
                }
                                
                    // Every flag starts false and is set when its criterion is empty or matched. A
                    // book is listed only when all seven flags are true.
                    foreach (book e in _books.items)
                    {
                        bool bl_title = false;
                        // Volumes and pages filters go through Convert.ToInt32, which throws a
                        // FormatException for non-numeric text. Nothing here catches it, so the
                        // exception reaches the caller.
                        bool bl_volumes = false;
                        bool bl_pages = false;
                        bool bl_series = false;
                        bool bl_publisher = false;
                        bool bl_category = false;
                        bool bl_work = false;

                        //handles title
                        if (tbx_tsbooktitle.Text == "" || e.title.ToUpper().IndexOf(tbx_tsbooktitle.Text.ToUpper()) >= 0)
                        {
                            bl_title = true;
                        }

                        //handles volumes
                        if (tbx_tsvolumes.Text == "" || e.volumes == Convert.ToInt32(tbx_tsvolumes.Text))
                        {
                            bl_volumes = true;
                        }

                        //handles pages
                        if (e.pages == 0)
                        {
                            // When the stored page count is 0, the value from fn_count_pages is
                            // compared instead.
                            if (tbx_tspages.Text == "" || fn_count_pages(e) == Convert.ToInt32(tbx_tspages.Text))
                            {
                                bl_pages = true;
                            }
                        }
                        else
                        {
                            if (tbx_tspages.Text == "" || e.pages == Convert.ToInt32(tbx_tspages.Text))
                            {
                                bl_pages = true;
                            }
                        }
                        //handles series
                        if (slg_series == -1 || e.seriesindex == slg_series)
                        {
                            bl_series = true;
                        }

                        //handles publisher
                        if (slg_publisher == -1 || e.publisherindex == slg_publisher)
                        {
                            bl_publisher = true;
                        }

                        //handles category
                        if (slg_category == -1 || e.categoryindex == slg_category)
                        {
                            bl_category = true;
                        }

                        //handles authors
                        if ((lbx_tsauthor.Items.Count == 0 & cbx_tsauthor.Text == "") || ls_booksforauthors.Contains(e.index))
                        {
                            bl_work = true;
                        }

                        // bl_work passes with no author criteria, when the book itself is linked
                        // to a chosen author, or when its series is; this second test can only add
                        // matches. Example: a book in series 7 with no direct author link matches
                        // when a chosen author has series 7.
                        if ((lbx_tsauthor.Items.Count == 0 & cbx_tsauthor.Text == "") || ls_seriesauthors.Contains(e.seriesindex))
                        {
                            bl_work = true;
                        }

                        //load item?
                        if (bl_title & bl_volumes & bl_pages & bl_series & bl_publisher & bl_category & bl_work)
                        {
                            // The type label passed to fn_make_item was padded in pr_set_language
                            // to the same width as the other three labels.
                            lvi_tstitles.Items.Add(fn_make_item(txtbokco, e.index, e.title));
                        }

                        //make list of books (as singles)
                        if (bl_volumes & bl_series & bl_publisher & bl_category & bl_work)
                        {
                            // Books that meet every filter except title and pages go into
                            // ls_bookworks, so their novels can match on their own title and
                            // pages. A novel whose title matches is listed even when its book's
                            // title does not.
                            ls_bookworks.Add(e.index);
                        }
                    }

                    // Book novels have no author, series, publisher or category test of their own.
                    // They inherit these through their parent book being in ls_bookworks.
                    foreach (booknovel e in _booknovels.items)
                    {
                        bool bl_title = false;
                        bool bl_pages = false;
                        bool bl_booktitle = false;

                        //handle title
                        if (tbx_tsbooktitle.Text == "" || e.title.ToUpper().IndexOf(tbx_tsbooktitle.Text.ToUpper()) >= 0)
                        {
                            bl_title = true;
                        }

                        //handles pages
                        if (tbx_tspages.Text == "" || e.pages == Convert.ToInt32(tbx_tspages.Text))
                        {
                            bl_pages = true;
                        }

                        //handles booktitle
                        if (ls_bookworks.Contains(e.bookindex))
                        {
                            bl_booktitle = true;
                        }

                        //add if everithing is ok
                        if (bl_title & bl_pages & bl_booktitle)
                        {
                            lvi_tstitles.Items.Add(fn_make_item(txtbonco, e.index, e.title));
                        }
                    }

                    // Anthologies and their novels have no series or category to test, so they are
                    // left out whenever either is chosen. The volumes filter is never applied to
                    // them.
                    if (cbx_tscategory.SelectedIndex == -1 & cbx_tsseries.SelectedIndex == -1)
                    {
                        foreach (antologynovel e in _antologynovels.items)
                        {
                            bool bl_title = false;
                            bool bl_pages = false;
                            bool bl_antologytitle = false;
                            bool bl_work = false;

                            //handle title
                            if (tbx_tsbooktitle.Text == "" || e.title.ToUpper().IndexOf(tbx_tsbooktitle.Text.ToUpper()) >= 0)
                            {
                                bl_title = true;
                            }

                            //handles pages
                            if (tbx_tspages.Text == "" || e.pages == Convert.ToInt32(tbx_tspages.Text))
                            {
                                bl_pages = true;
                            }

                            //handles antologytitle
                            if (ls_antonovels.Contains(e.antologyindex))
                            {
                                // The parent anthology must have passed the publisher filter.
                                bl_antologytitle = true;
                            }

                            //handles work
                            if ((lbx_tsauthor.Items.Count == 0 & cbx_tsauthor.Text == "") || ls_antologiesforauthors.Contains(e.index))
                            {
                                // The author test uses the anthology-novel indexes returned for
                                // the chosen authors directly.
                                bl_work = true;
                            }

                            //add if everithing is ok
                            if (bl_title & bl_pages & bl_antologytitle & bl_work)
                            {
                                lvi_tstitles.Items.Add(fn_make_item(txtannco, e.index, e.title));
                            }
                        }

                        foreach (antology e in _antologies.items)
                        {
                            bool bl_title = false;
                            bool bl_pages = false;
                            bool bl_publisher = false;
                            bool bl_work = false;

                            //handles pages
                            if (tbx_tspages.Text == "" || fn_count_pages(e) == Convert.ToInt32(tbx_tspages.Text))
                            {
                                // Anthology page counts always come from fn_count_pages.
                                bl_pages = true;
                            }

                            //handle title
                            if (tbx_tsbooktitle.Text == "" || e.title.ToUpper().IndexOf(tbx_tsbooktitle.Text.ToUpper()) >= 0)
                            {
                                bl_title = true;
                            }

                            //handles publisher
                            if (slg_publisher == -1 || e.publisherindex == slg_publisher)
                            {
                                bl_publisher = true;
                            }

                            //handles work
                            if ((lbx_tsauthor.Items.Count == 0 & cbx_tsauthor.Text == "") || ls_antologies.Contains(e.index))
                            {
                                // Anthologies match authors through ls_antologies, which was built
                                // from their novels.
                                bl_work = true;
                            }

                            //add if everithing is ok
                            if (bl_title & bl_pages & bl_publisher & bl_work)
                            {
                                lvi_tstitles.Items.Add(fn_make_item(txtantco, e.index, e.title));
                            }
                        }
                    }

                    // The count is set only after a search. Width -2 asks WinForms to autosize
                    // columns 1 and 2.
                    lbl_titles_count.Text = lvi_tstitles.Items.Count.ToString();
                    lvi_tstitles.Columns[1].Width = -2;
                    lvi_tstitles.Columns[2].Width = -2;
                
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds cbx_database with the own database first, followed by each granted database
        /// that is not blacklisted. It keeps the earlier choice when possible and otherwise falls
        /// back to the own database, reloading data for the active user.
        /// </summary>
        public void pr_load_cbx_database()
        {

            string st_select = "";
            // The current choice is remembered by its text, because the list is rebuilt and
            // indexes may shift.
            if(cbx_database.SelectedIndex != -1)
            {
                st_select = cbx_database.SelectedItem.ToString();
            }

            // bl_suspend_cbx_database is raised before the Items change and lowered on each of the
            // three exits, so code that checks it can tell these changes from the user's picks.
            bl_suspend_cbx_database = true;
            cbx_database.Items.Clear();
            // The own-database entry is always at index 0. pr_set_language relies on that position
            // when it swaps in the translated text.
            cbx_database.Items.Add(txtowndb);

            bool bl_black = false;
            // A grant is listed by visitorname unless some blacklist entry has a visitorindex
            // equal to the grant's userindex.
            foreach(permission e in  _grants.items)
            {
                bl_black = false;
                foreach(permission e2 in _blacklists.items)
                {
                    if(e.userindex == e2.visitorindex)
                    {
                        bl_black = true;
                    }
                }

                if(!bl_black)
                {
                    cbx_database.Items.Add(e.visitorname);
                }
            }

            // Enabled only when at least one granted database is listed besides the own one.
            cbx_database.Enabled = cbx_database.Items.Count > 1;

            // If the old choice is still present, it is reselected and nothing is reloaded.
            if (cbx_database.Items.Contains(st_select))
            {
                cbx_database.SelectedItem = st_select;
                bl_suspend_cbx_database = false;
                return;
            }

            // Otherwise the own database is selected. Data are reloaded, followed by
            // pr_commercials, only for an active user with a nonzero index.
            cbx_database.SelectedIndex = 0;
            if (_activeuser == null || _activeuser.index == 0)
            {
                bl_suspend_cbx_database = false;
                return;
            }

            pr_load_bookdata(_activeuser.index);
            pr_commercials();
            bl_suspend_cbx_database = false;
        }

        #region control
        /// <summary>
        /// Loads the settings object from control.dat as XML. A missing or unreadable file leads to
        /// default values, which are saved straight away.
        /// </summary>
        public void pr_load_control()
        {
            _control = new control();

            if (System.IO.File.Exists(st_curr_dir + "\\control.dat"))
            {
                StreamReader f_stream = new StreamReader(st_curr_dir + "\\control.dat");

                try
                {
                    System.Xml.XmlReader reader = System.Xml.XmlReader.Create(f_stream);
                    System.Xml.Serialization.XmlSerializer Des = new System.Xml.Serialization.XmlSerializer(typeof(control));
                    _control = (control)Des.Deserialize(reader);
                    // pr_set_ref saves no reference monitor when the window's corner lay on none; the
                    // origin monitor, as in the default settings, stands for it.
                    _control.refmonitor = _control.refmonitor ?? _monitor_zero;

                    reader.Close();
                    f_stream.Close();
                }
                catch
                {
                    f_stream.Close();
                    // Any exception while reading ends here: the user is warned, the defaults
                    // below overwrite the fields of _control, and the file is rewritten.
                    WelreLix.mboxwarn_ok.ShowBox(this, "Settings-file was damaged," + Environment.NewLine + "and default settings is restored." + Environment.NewLine + "Please go to the settings-menu" + Environment.NewLine + "to adjust this if necessary.", "Warning");

                    //set default values
                    _control.ontop = false;
                    _control.showeye = true;
                    _control.savelastposition = true;
                    _control.defaultlanguage = "English";
                    // Default placement comes from fn_initposition and a fixed 706 by 635 size.
                    // refmonitor is null if pr_load_monitors has not yet set _monitor_zero.
                    _control.lastposition = fn_initposition();
                    _control.lastsize = new Size(706, 635);
                    _control.border_x = false;
                    _control.border_y = false;
                    _control.refmonitor = _monitor_zero;
                    pr_save_control();
                }
            }
            else
            {
                //set default values
                _control.ontop = false;
                // Same defaults as the recovery path, used on a first start without control.dat.
                _control.showeye = true;
                _control.savelastposition = true;
                _control.defaultlanguage = "English";
                _control.lastposition = fn_initposition();
                _control.lastsize = new Size(706, 635);
                _control.border_x = false;
                _control.border_y = false;
                _control.refmonitor = _monitor_zero;
                pr_save_control();
            }
        }

        /// <summary>
        /// Replaces control.dat with the XML of _control. Every exception is swallowed, so a
        /// failure after the delete leaves no file, and the next pr_load_control starts from
        /// defaults.
        /// </summary>
        public void pr_save_control()
        {
            try
            {
                if (System.IO.File.Exists(st_curr_dir + "\\control.dat"))
                {
                    System.IO.File.Delete(st_curr_dir + "\\control.dat");
                }

                FileStream write_xml = System.IO.File.Create(st_curr_dir + "\\control.dat");
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(control));

                ser.Serialize(write_xml, _control);
                write_xml.Close();
            }
            catch
            {
            }
        }
        #endregion

        #region language
        /// <summary>
        /// Builds _currlanguages from the entries of _languages whose languagename equals
        /// par_language exactly. An unknown name gives an empty list, which pr_set_language treats
        /// as nothing to apply.
        /// </summary>
        public void pr_set_curr_language(string par_language)
        {
            _currlanguages = new languages();
            _currlanguages.items = new System.Collections.Generic.List<language>();

            foreach (object o_item in _languages.items)
            {
                if (((language)o_item).languagename == par_language)
                {
                    _currlanguages.items.Add(((language)o_item));
                }
            }
        }

        /// <summary>
        /// Applies the current language to the cached label strings, menus, message titles, every
        /// control and the own-database entry. It returns at once when no entries are loaded.
        /// </summary>
        public void pr_set_language()
        {
            if(_currlanguages == null || _currlanguages.items == null || _currlanguages.items.Count == 0)
            {
                return;
            }

            // The own-database text gets two leading spaces, and pr_load_cbx_database and the swap
            // below use this same string.
            txtowndb = "  " + fn_get_control_text("txtowndb");
            txtbokco = fn_get_control_text("txtbokco");
            txtbonco = fn_get_control_text("txtbonco");
            txtantco = fn_get_control_text("txtantco");
            txtannco = fn_get_control_text("txtannco");


            // The four type labels are padded to the longest length plus one so that result rows
            // line up. Example: lengths 4, 5, 3 and 6 give int_size 6, and every label becomes 7
            // characters.
            int int_size = txtbokco.Length;
            if (txtbonco.Length > int_size)
            {
                int_size = txtbonco.Length;
            }
            if (txtantco.Length > int_size)
            {
                int_size = txtantco.Length;
            }
            if (txtannco.Length > int_size)
            {
                int_size = txtannco.Length;
            }

            txtbokco = txtbokco.PadRight(int_size + 1, ' ');
            txtbonco = txtbonco.PadRight(int_size + 1, ' ');
            txtantco = txtantco.PadRight(int_size + 1, ' ');
            txtannco = txtannco.PadRight(int_size + 1, ' ');

            mnu_tools_settings.Text = fn_get_control_text("mnu_tools_settings");
            mnu_tools_login.Text = fn_get_control_text("mnu_tools_login");
            mnu_tools_logout.Text = fn_get_control_text("mnu_tools_logout");
            mnu_tools_change_user.Text = fn_get_control_text("mnu_tools_change_user");
            mnu_tools_exit.Text = fn_get_control_text("mnu_tools_exit");

            st_typeinfo = fn_get_control_text("typeinfo");
            st_typewarn = fn_get_control_text("typewarn");

            // change language on all controls
            foreach (Control c in this.Controls)
            {
                // Only top-level controls are visited here; pr_text_control recurses into their
                // children.
                pr_text_control(c);
            }

            //change language on database-combobox
            if (_activeuser == null)
            {
                return;
            }

            // The own-database entry is swapped in place. The new text goes to index 0, the old
            // one is pushed to index 1 and removed, and the earlier selection index is restored
            // when still in range.
            int int_cbx_index = cbx_database.SelectedIndex;

            cbx_database.Items.Insert(0, txtowndb);

            if(cbx_database.Items.Count > 1)
            {
                cbx_database.Items.RemoveAt(1);
            }

            if (int_cbx_index < cbx_database.Items.Count)
            {
                cbx_database.SelectedIndex = int_cbx_index;
            }

        }

        /// <summary>
        /// Sets a control's text to the current-language entry stored under its Name, then recurses
        /// into its children.
        /// </summary>
        public void pr_text_control(Control par_ctrl)
        {
            if (par_ctrl.Text == null && par_ctrl.Text == "")
            {
                return;
            }

            // Text and combo boxes keep user content, and names starting with lbl_ keep runtime
            // values such as counts. Returning early here also skips their children.
            if (par_ctrl is TextBox || par_ctrl is ComboBox)
            {
                return;
            }

            if(par_ctrl.Name.Length > 4 && par_ctrl.Name.Substring(0,4) == "lbl_")
            {
                return;
            }

            // A control with no entry gets an empty text, since fn_get_control_text returns "" for
            // unknown names.
            par_ctrl.Text = fn_get_control_text(par_ctrl.Name);

            foreach (Control childctrl in par_ctrl.Controls)
            {
                pr_text_control(childctrl);
            }
        }

        /// <summary>
        /// Collects the distinct language names into ls_languages, in the order they are first
        /// seen.
        /// </summary>
        public void pr_list_languages()
        {
            foreach (object el in _languages.items)
            {
                if (!fn_languageexist(ls_languages, ((language)el).languagename))
                {
                    ls_languages.Add(((language)el).languagename);
                }
            }
        }

        /// <summary>
        /// Linear, exact, case-sensitive search. A null list counts as not containing the name.
        /// </summary>
        public bool fn_languageexist(List<string> par_list, string par_language)
        {
            if (par_list == null)
            {
                return false;
            }

            foreach (string el in par_list)
            {
                if (el == par_language)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the text of the first entry in _currlanguages whose control key equals par_ctrl,
        /// or "" when none does. _currlanguages and its items must already be set.
        /// </summary>
        public string fn_get_control_text(string par_ctrl)
        {
            foreach (language e in _currlanguages.items)
            {
                if (e.control == par_ctrl)
                {
                    return e.text;
                }
            }

            return "";
        }

        /// <summary>
        /// Reads the six characters right after the nine-character "(version)" marker. When the
        /// marker is absent, IndexOf gives -1 and int_i is 8, so the default is returned. For
        /// "x(version)002.15", int_i is 10 and the result is "002.15". Fewer than six characters
        /// after the marker make Substring throw.
        /// </summary>
        public string fn_get_version(string par_result)
        {
            int int_i = par_result.IndexOf("(version)") + 9;
            if (int_i > 8)
            {
                return par_result.Substring(int_i, 6);
            }

            return "001.00";
        }
        #endregion

        #region users
        /// <summary>
        /// Replaces _users with the list stored in users.dat, which is decrypted with DES using
        /// PKCS7 padding and read as XML. A missing file leaves the list empty and returns before
        /// pr_changeusers.
        /// </summary>
        public void pr_load_users()
        {
            _users = new users();
            _users.items = new List<user>();

            if (!File.Exists(st_curr_dir + "\\users.dat"))
            {
                return;
            }

            ToolStripMenuItem mnu_item;

            FileStream c_in = new FileStream(st_curr_dir + "\\users.dat", FileMode.Open, FileAccess.Read);

            try
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                des.Padding = PaddingMode.PKCS7;
                // Key and IV are the UTF-8 bytes of the same literal; DES requires exactly 8 bytes
                // for each.
                des.Key = Encoding.UTF8.GetBytes("CHANGEME");
                des.IV = Encoding.UTF8.GetBytes("CHANGEME");
                CryptoStream cs = new CryptoStream(c_in, des.CreateDecryptor(), CryptoStreamMode.Read);
                StreamReader reader = new StreamReader(cs);
                // The whole plaintext is read into a string first, then deserialized through a
                // StringReader.
                string st_fromenc = reader.ReadToEnd();
                reader.Close();

                System.Xml.Serialization.XmlSerializer Des = new System.Xml.Serialization.XmlSerializer(typeof(users));
                _users = (users)Des.Deserialize(new StringReader(st_fromenc));

                c_in.Close();
            }
            catch
            {
                // On any failure, _users keeps the empty list set at the top, the user is warned,
                // and pr_changeusers is not called.
                c_in.Close();
                WelreLix.mboxwarn_ok.ShowBox(this, "User-file was damaged." + Environment.NewLine + "Please re-enter the users data." + Environment.NewLine + "We apologise for this inconvenience.", "Warning");
                return;
            }

            foreach (object o_item in _users.items)
            {
                mnu_item = new ToolStripMenuItem();
                mnu_item.Text = ((user)o_item).name;
                if (((user)o_item).savepassword)
                {
                    mnu_item.Image = im_userpass;
                }
                else
                {
                    mnu_item.Image = im_usernopass;
                }
                // Each user with autologin set overwrites _activeuser, so the last such user in
                // file order becomes active.
                if (((user)o_item).autologin)
                {
                    _activeuser = ((user)o_item);
                }
            }

            pr_changeusers();
        }
        #endregion

        #region language
        /// <summary>
        /// Asks the server for the language list and its version, then loads the local or embedded
        /// texts. With no connection, it shows a message in the default language and exits. When
        /// the server version differs from the local one, the texts are replaced from the server
        /// response and saved.
        /// </summary>
        public void pr_load_language()
        {
            bl_no_db = false;
            string st_result = "";
            try
            {
                // Only a real answer sets st_db_version; a timeout or any exception marks the
                // database as unreachable.
                st_result = fn_webrequest("lstlanguage.php", false);

                if (fn_check_timeout(st_result))
                {
                    WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);
                    bl_no_db = true;
                }
                else
                {
                    st_db_version = fn_get_version(st_result);
                }
            }
            catch
            {
                bl_no_db = true;
            }

            // The local file or embedded copy is loaded before the no-connection branch, since
            // that branch needs _languages to pick the default language's texts.
            pr_load_language_file();

            if (bl_no_db)
            {
                pr_set_curr_language(_control.defaultlanguage);
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtnoconn"), st_typewarn);
                // Application.Exit returns to its caller, so this return keeps the version check
                // from running.
                Application.Exit();
                return;

            }



            // Equal versions keep the local copy. Because the saved file carries st_db_version,
            // later starts skip parsing until the server version changes.
            if (st_db_version == _languages.version)
            {
                return;
            }
            pr_load_language_db(st_result);
            pr_save_language_file();
        }

        /// <summary>
        /// Parses the server response into _languages by scanning for markers. After each
        /// "(language)", the name runs to the next "("; the control key starts after the following
        /// "(" and ends at ")"; the text runs from there to the next "(/".
        /// </summary>
        public void pr_load_language_db(string par_result)
        {
            _languages = new languages();
            _languages.version = st_db_version;
            _languages.items = new List<language>();

            // The +10 skips the ten characters of "(language)". With no marker left, IndexOf gives
            // -1, int_l becomes 9, and the loop ends.
            int int_l = par_result.IndexOf("(language)") + 10;
            while (int_l > 9)
            {
                _language = new language();
                int int_k = par_result.IndexOf("(", int_l);
                _language.languagename = par_result.Substring(int_l, int_k - int_l);
                int_l = par_result.IndexOf("(", int_k + 1) + 1;
                int_k = par_result.IndexOf(")", int_l);
                _language.control = par_result.Substring(int_l, int_k - int_l);
                int_l = int_k + 1;
                int_k = par_result.IndexOf("(/", int_l);
                // A missing closing "(/" makes int_k -1, and Substring then throws. This method
                // does not catch the exception.
                _language.text = par_result.Substring(int_l, int_k - int_l);
                _languages.items.Add(_language);

                // The next search starts at the "(/" that closed this text.
                int_l = par_result.IndexOf("(language)", int_k) + 10;
            }
        }
        
        /// <summary>
        /// Loads _languages from languages.dat as XML. When the file is missing or cannot be read,
        /// it falls back to the copy embedded in the assembly.
        /// </summary>
        public void pr_load_language_file()
        {
            if (!File.Exists(st_curr_dir + "\\languages.dat"))
            {
                 pr_load_language_emb();
                 return;
            }

            StreamReader f_stream = new StreamReader(st_curr_dir + "\\languages.dat");

            try
            {
                //read languages from last update
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(f_stream);
                System.Xml.Serialization.XmlSerializer Des = new System.Xml.Serialization.XmlSerializer(typeof(languages));
                _languages = (languages)Des.Deserialize(reader);
                
                reader.Close();
                f_stream.Close();
            }
            catch//load default embedded languages
            {
                f_stream.Close();
                pr_load_language_emb();
            }
        }

        /// <summary>
        /// Reads the languages XML embedded in the assembly, with no exception handling. If the
        /// resource is not found, the null stream makes XmlReader.Create throw.
        /// </summary>
        public void pr_load_language_emb()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            Stream data = asm.GetManifestResourceStream("BelmeDex.languages.xml");
            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(data);
            System.Xml.Serialization.XmlSerializer Des = new System.Xml.Serialization.XmlSerializer(typeof(languages));
            _languages = (languages)Des.Deserialize(reader);
            reader.Close();
        }
        
        /// <summary>
        /// File.Create overwrites any existing languages.dat. The using block closes the stream
        /// even when serializing throws, and the exception then reaches the caller.
        /// </summary>
        public void pr_save_language_file()
        {
            using (FileStream write_xml = System.IO.File.Create(st_curr_dir + "\\languages.dat"))
            {
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(languages));

                ser.Serialize(write_xml, _languages);
            }
        }
        #endregion

        #region monitors
        /// <summary>
        /// Records every screen's bounds as a monitor, keeps the screen at the origin as
        /// _monitor_zero, and stores in _monitors the farthest right and bottom edges over all
        /// screens.
        /// </summary>
        public void pr_load_monitors()
        {
            _monitor_zero = new monitor();
            _monitors = new monitors();
            _monitors.items = new List<monitor>();

            int int_i = 0;

            foreach (Screen e in Screen.AllScreens)
            {
                _monitor = new monitor();
                // Monitors are named M0, M1 and so on, in Screen.AllScreens order.
                _monitor.name = "M" + int_i;
                _monitor.x = e.Bounds.X;
                _monitor.width = e.Bounds.Width;
                _monitor.y = e.Bounds.Y;
                _monitor.height = e.Bounds.Height;

                // The screen whose bounds start at 0,0 is copied into _monitor_zero as MZERO. If
                // no screen starts there, _monitor_zero keeps the values of a new monitor.
                if (e.Bounds.X == 0 && e.Bounds.Y == 0)
                {
                    _monitor_zero.name = "MZERO";
                    _monitor_zero.x = 0;
                    _monitor_zero.width = e.Bounds.Width;
                    _monitor_zero.y = 0;
                    _monitor_zero.height = e.Bounds.Height;
                }

                // Example: screens at X 0 with width 1920 and at X 1920 with width 1280 give a
                // width of 3200. These values only grow, so screens left of or above the origin
                // never lower them.
                if (e.Bounds.X + e.Bounds.Width > _monitors.width)
                {
                    _monitors.width = e.Bounds.X + e.Bounds.Width; ;
                }

                if (e.Bounds.Y + e.Bounds.Height > _monitors.height)
                {
                    _monitors.height = e.Bounds.Y + e.Bounds.Height; ;
                }

                _monitors.items.Add(_monitor);
                int_i += 1;
            }
        }
        #endregion

        /// <summary>
        /// Builds the question from the language text stored under "txtdel" followed by par_type,
        /// with each "¤" replaced by par_title. Only the answer "YES" returns true.
        /// </summary>
        public bool fn_confirm_delete(string par_type, string par_title)
        {
            string st_mess = fn_get_control_text("txtdel" + par_type).Replace("¤", par_title);

            if (WelreLix.mboxwarn_yn.ShowBox(this, st_mess, st_typewarn) != "YES")
            {
                return false;
            }
            return true;
        }
    }
}
