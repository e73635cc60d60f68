/*
 * Holds the main form's helper routines and event handlers for a book catalogue: authors, series,
 * publishers, categories, books with their short stories, anthologies with theirs, and an advanced
 * search. Most handlers ask fn_get_tab for a code naming the visible sub-tab, then send the work
 * to that tab's loader (pr_load_*) or button-state refresher (pr_handle_*_buttons). Text boxes are
 * normalised as they change: pr_onlyonespace collapses spaces and capitalises, and pr_onlynumbers
 * strips non-digits. Both put the caret back where it belongs. Settings are edited on a clone
 * (_controledit) that replaces _control only when fn_check_controledit finds a difference. Form
 * load runs a fixed order of steps: monitors, control data, languages, users, then login.
 */
using System;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;
using BelmeDex.Properties;


namespace BelmeDex
{
    #region form main *******************************************
    public partial class main : Form
    {
        #region functions & procedures

        /// <summary>
        /// Tidies a text box in place: collapses double spaces, drops leading spaces and may
        /// capitalise, while keeping the caret near where the user typed. Example: "a  b" with the
        /// caret at 3 becomes "a b" with the caret at 2. Each change to Text raises TextChanged
        /// again, so when called from tbx_textbox_TextChanged this method re-enters until the text
        /// stops changing.
        /// </summary>
        public void pr_onlyonespace(TextBox par_textbox)
        {
            // Uses non-short-circuit |, so both operands are evaluated. An empty or disabled box
            // is left untouched.
            if (par_textbox.Text == "" | !par_textbox.Enabled) return;
            int in_cursor = par_textbox.SelectionStart;
            // A single Replace pass turns each non-overlapping pair of spaces into one, and the
            // caret moves back by one no matter how many pairs were replaced. Longer runs shrink
            // further through the re-entry via TextChanged.
            if (par_textbox.Text.IndexOf("  ") >= 0)
            {
                par_textbox.Text = par_textbox.Text.Replace("  ", " ");
                in_cursor--;
            }
            // Removes leading spaces one at a time, moving the caret back one per space. Example:
            // "  x" with the caret at 3 becomes "x" with the caret at 1. Trailing spaces are left
            // for tbx_textbox_leave to trim.
            while (par_textbox.Text.Length > 0 && par_textbox.Text.Substring(0, 1) == " ")
            {
                par_textbox.Text = par_textbox.Text.Substring(1);
                in_cursor--;
            } 
            if (_activeuser != null)
            {
                // Because & binds tighter than |, this reads first_letter_capital |
                // (all_letter_capitals & name is tbx_author). The first letter is therefore
                // capitalised in any box when first_letter_capital is set, but only in tbx_author
                // when only all_letter_capitals is set.
                if (_activeuser.first_letter_capital | _activeuser.all_letter_capitals & par_textbox.Name == "tbx_author" )
                {
                    if (par_textbox.Text.Length == 1)
                        par_textbox.Text = par_textbox.Text.ToUpper();
                    if (par_textbox.Text.Length > 1)
                        par_textbox.Text = par_textbox.Text.Substring(0, 1).ToUpper() + par_textbox.Text.Substring(1);
                }
                // Capitalises the letter after every space in the author box. Example: "john
                // ronald smith" becomes "John Ronald Smith". Leading spaces were already removed,
                // so the first space index is above 0. The loop stops at a trailing space, because
                // there is no letter after it to raise.
                if (_activeuser.all_letter_capitals & par_textbox.Name == "tbx_author")
                {
                    int in_index = par_textbox.Text.IndexOf(" ");
                    while (in_index > 0 & in_index < par_textbox.Text.Length - 1)
                    {
                        // When the space is second to last, only one character follows it, so
                        // there is no tail to append. The next branch covers a space with more
                        // text after it.
                        if (in_index == (par_textbox.Text.Length - 2))
                            par_textbox.Text = par_textbox.Text.Substring(0, in_index + 1) + par_textbox.Text.Substring(in_index + 1, 1).ToUpper();
                        if (in_index < (par_textbox.Text.Length - 2))
                            par_textbox.Text = par_textbox.Text.Substring(0, in_index + 1) + par_textbox.Text.Substring(in_index + 1, 1).ToUpper() + par_textbox.Text.Substring(in_index + 2);
                        in_index = par_textbox.Text.IndexOf(" ", in_index + 1);
                    }
                }
            }
            // The decrements above can push the caret outside the new text, so it is clamped to
            // the range 0 through Length before being set.
            if (in_cursor > par_textbox.Text.Length)
                in_cursor = par_textbox.Text.Length;
            if (in_cursor < 0)
                in_cursor = 0;
            par_textbox.SelectionStart = in_cursor;
        }
 
        /// <summary>
        /// Keeps only the digits 0 to 9 and then removes leading zeros, so the box holds either an
        /// empty string or a number with no leading zero. The caret moves back one for every
        /// removed character, wherever that character was. Example: "007" with the caret at 3
        /// becomes "7" with the caret at 1.
        /// </summary>
        public void pr_onlynumbers(TextBox par_textbox)
        {
            string st_text = "";
            int in_cursor = par_textbox.SelectionStart;
            for (int i = 0; i < par_textbox.Text.Length; i++)
            {
                switch (par_textbox.Text.Substring(i, 1))
                {
                    case "0": case "1": case "2": case "3": case "4": case "5": case "6": case "7": case "8": case "9":
                        st_text += par_textbox.Text.Substring(i, 1);
                        break;
                    default:
                        if (in_cursor > 0) in_cursor--;
                        break;
                }
            }
            // Leading zeros are stripped after filtering, so "0a05" first becomes "005" and then
            // "5". A lone "0" becomes empty.
            while (st_text.Length > 0 && st_text.Substring(0, 1) == "0")
            {
                st_text = st_text.Substring(1);
                if (in_cursor > 0) in_cursor--;
            }
            par_textbox.Text = st_text;
            par_textbox.SelectionStart = in_cursor;
        }

        /// <summary>
        /// Picks a category whose subtitles flag is set, moving through cbx_category in the
        /// direction of the last arrow key. Up returns the last such category before the selected
        /// item. Down returns the first such category at or after the selected item. It returns ""
        /// when neither key flag is set or no such item exists. Example: with items A(sub), B,
        /// C(sub) and B selected, Up gives A and Down gives C.
        /// </summary>
        public string fn_nextcategory()
        {
            if (!bl_cbxkeyup & !bl_cbxkeydn) return "";
            string st_category = "";
            if (bl_cbxkeyup)
            {
                foreach (string st_item in cbx_category.Items)
                {
                    // The loop stops at the selected item, so st_category ends as the nearest
                    // subtitle-enabled category above it.
                    if (st_item == cbx_category.SelectedItem.ToString()) break ;
                    if (fn_get_category_from_data(-1, st_item).subtitles) st_category = st_item;
                }
                return st_category;
            }
            else
            {
                bool bl_sel = false;
                foreach (string st_item in cbx_category.Items)
                {
                    // Once the selected item is reached, every later item is a candidate, and the
                    // selected item itself is included.
                    if (st_item == cbx_category.SelectedItem.ToString()) bl_sel = true;
                    if (bl_sel & fn_get_category_from_data(-1, st_item).subtitles)
                    {
                        st_category = st_item;
                        break;
                    }
                }
                return st_category;
            }
        }

        /// <summary>
        /// Shows the database-error warning when the reply lacks the "(END-OF-TRANSACT)" marker. It
        /// returns false in every case, whether or not the marker is present.
        /// </summary>
        public bool fn_check_timeout(string par_result)
        {
            if (par_result.IndexOf("(END-OF-TRANSACT)") == -1)
            {
                WelreLix.mboxwarn_ok.ShowBox(this, fn_get_control_text("txtdberror"), st_typewarn);
            }
            return false;
        }

        /// <summary>
        /// Centres the form on the screen that holds it, using the full screen bounds. The result
        /// is measured from that screen's own origin, since Bounds.X and Bounds.Y are not added.
        /// Example: a 1920x1080 screen and an 800x600 form give (560, 240).
        /// </summary>
        public Point fn_initposition()
        {
            Screen sc_screen = Screen.FromControl(this);
            int in_x, in_y;
            Rectangle rc_rectangle = sc_screen.Bounds;
            in_x = (rc_rectangle.Width - this.Width) / 2;
            in_y = (sc_screen.Bounds.Height - this.Height) / 2;
            return new Point(in_x, in_y);
        }

        /// <summary>
        /// Start-up sequence: the control data and languages must load before any language is
        /// applied, and users must load before _activeuser is consulted. The default language is
        /// set first and then overridden by the user's language once one is known.
        /// </summary>
        private void pr_form_load(object sender, EventArgs e)
        {
            pr_load_monitors();
            pr_load_control();
            pr_load_language();
            pr_set_curr_language(_control.defaultlanguage);
            pr_set_language();
            pr_list_languages();
            _users = new users();
            _users.items = new List<user>();
            pr_load_users();
            // With no active user, or a user at index 0, the settings dialog opens in LOGIN mode.
            // Otherwise the stored user is logged in directly.
            if (_activeuser == null | (_activeuser != null && _activeuser.index == 0))
                pr_handle_settings("LOGIN", "");
            else
            {
                pr_set_curr_language(_activeuser.language);
                pr_set_language();
                // Without a database, no login is attempted and drag-and-drop is turned off. With
                // a database, the stored credentials are replayed and drops are allowed.
                if (bl_no_db)
                {
                    pr_set_curr_language(_activeuser.language);
                    pr_set_language();
                    this.AllowDrop = false;
                }
                else
                {
                    pr_login(_activeuser.index, _activeuser.name, _activeuser.password);
                    this.AllowDrop = true;
                }
            }
            // If login still produced no user, a YES answer closes the app. The Close is queued
            // with BeginInvoke, so it runs after Load has returned.
            if (_activeuser == null)
            {
                if (WelreLix.mboxwarn_yn.ShowBox(this, fn_get_control_text("txtnologin"), st_typeinfo) == "YES")
                    this.BeginInvoke(new MethodInvoker(this.Close));
            }
            else
            {
                pr_set_curr_language(_activeuser.language);
                pr_set_language();
            }
            pr_changeusers();
            TopMost = _control.ontop;
            pr_place_form();
        }

        private void pr_formclosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Position and size are saved when either the session flag or the stored
            // savelastposition option is set.
            if (bl_save_position | _control.savelastposition)
            {
                pr_set_ref();
                _control.lastsize = Size;
                pr_save_control();
            }
        }

        /// <summary>
        /// Filters window messages: a shutdown query closes the form, and maximise requests and
        /// title-bar double-clicks are swallowed, so the form keeps its size. All other messages go
        /// to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0011 /*WM_QUERYENDSESSION */ ) Close();
            if (m.Msg == 0x112 /*WM_SYSCOMMAND */)
            {
                if (m.WParam.ToInt32() == 0xF030 /*SC_MAXIMIZE*/ ) return;
            }
            if (m.Msg == 0xA3) return;  //WM_NCLBUTTONDBLCLK - ignores double-click on the title bar
            base.WndProc(ref m);
        }


        /// <summary>
        /// Returns true when the edited settings match the live ones in the five fields compared
        /// here. pr_handle_settings saves only when this returns false.
        /// </summary>
        public bool fn_check_controledit()
        {
             if (_control.defaultlanguage != _controledit.defaultlanguage ) return false;
             if (_control.lastposition != _controledit.lastposition) return false;
             if (_control.ontop != _controledit.ontop) return false;
             if (_control.savelastposition != _controledit.savelastposition) return false;
             if (_control.showeye != _controledit.showeye) return false;
             return true;
        }

        /// <summary>
        /// Maps the visible tab path to a three-letter code: BOK, BKS, ANT, ANS and AVC for the
        /// book menu, and AUT, SER, PUB and CAT for the basic data tab. pr_search, btn_clear_Click
        /// and tbx_textbox_TextChanged switch on these codes. It returns "NULL" when no mapped tab
        /// is shown.
        /// </summary>
        public string fn_get_tab()
        {
            if (tbc_main.SelectedTab == tbc_main.TabPages["tbp_bookmenu"] )
            {
                if (tbc_bookdata.SelectedTab == tbc_bookdata.TabPages["tbp_books"] )
                {
                    if (tbc_books.SelectedTab == tbc_books.TabPages["tbp_book"]) return "BOK";
                    if (tbc_books.SelectedTab == tbc_books.TabPages["tbp_bshortstory"]) return "BKS";
                }
                if (tbc_bookdata.SelectedTab == tbc_bookdata.TabPages["tbp_anthologies"])
                {
                    if (tbc_anthologies.SelectedTab == tbc_anthologies.TabPages["tbp_anthology"]) return "ANT";
                    if (tbc_anthologies.SelectedTab == tbc_anthologies.TabPages["tbp_ashortstory"]) return "ANS";
                }
                if (tbc_bookdata.SelectedTab == tbc_bookdata.TabPages["tbp_advancedsearch"]) return "AVC";
            }
            if (tbc_main.SelectedTab == tbc_main.TabPages["tbp_bookdata"])
            {
                if (tbc_basicbookdata.SelectedTab == tbc_basicbookdata.TabPages["tbp_author"]) return "AUT";
                if (tbc_basicbookdata.SelectedTab == tbc_basicbookdata.TabPages["tbp_bookseries"]) return "SER";
                if (tbc_basicbookdata.SelectedTab == tbc_basicbookdata.TabPages["tbp_publisher"]) return "PUB";
                if (tbc_basicbookdata.SelectedTab == tbc_basicbookdata.TabPages["tbp_category"]) return "CAT";
            }
            return "NULL";
        }

        /// <summary>
        /// Opens the settings dialog with an action (for example "LOGIN") and data passed through
        /// st_action_settings and st_data_settings. The dialog edits a clone of _control, so
        /// cancelling leaves the live settings alone. Any exception in this sequence is caught and
        /// ignored.
        /// </summary>
        public void pr_handle_settings(string par_action, string par_data)
        {
            // Remembers the user's capitalisation flags before the dialog, so changes made in it
            // can be detected afterwards.
            if (_activeuser != null && _activeuser.index > 0)
            {
                bl_caps_first = _activeuser.first_letter_capital;
                bl_caps_all = _activeuser.all_letter_capitals;
            }
            try
            {
                st_action_settings = par_action;
                st_data_settings = par_data;
                _controledit = new control();
                _controledit = _control.Clone();
                // TopMost is cleared while the modal dialog runs, so the main form does not sit
                // above it. It is then restored from the edited value.
                TopMost = false;
                settings frm_settings = new settings(this);
                frm_settings.ShowDialog();
                TopMost = _controledit.ontop;
                // Writes the user record back only when one of the two capitalisation flags
                // changed during the dialog.
                if (_activeuser != null && _activeuser.index != 0 && (bl_caps_first != _activeuser.first_letter_capital | bl_caps_all != _activeuser.all_letter_capitals) )
                    pr_update_spec_user();
                // The clone replaces _control and is saved only when at least one compared field
                // differs.
                if (!fn_check_controledit())
                {
                    _control = new control();
                    _control = _controledit.Clone();
                    pr_save_control();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the search for the visible tab by calling its loader with true. Codes with no
        /// match, such as "NULL", do nothing.
        /// </summary>
        public void pr_search()
        {
            string st_tab = (fn_get_tab());
            if (st_tab == "AUT")
            {
                pr_load_authors(true, "AUT");
                return;
            }
            if (st_tab == "SER")
            {
                pr_load_serieses(true, "SER");
                return;
            }
            if (st_tab == "PUB")
            {
                pr_load_publishers(true, "PUB");
                return;
            }
            if (st_tab == "CAT")
            {
                pr_load_categories(true, "CAT");
                return;
            }
            if (st_tab == "BOK")
            {
                pr_load_books(true);
                return;
            }
            if (st_tab == "BKS")
            {
                fn_load_booknovels(true);
                return;
            }
            if (st_tab == "ANT")
            {
                pr_load_antologies(true);
                return;
            }
            if (st_tab == "ANS")
            {
                fn_load_antologynovels(true);
                return;
            }
            if (st_tab == "AVC")
            {
                pr_load_advancedsearch(true); 
                return;
            }
        }

        #endregion functions & procedures

        #region form events

        /// <summary>
        /// Resets the visible tab by reloading its list with false, clearing the list selection and
        /// focusing its entry box. The AVC branch has no list selection to clear.
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            string st_tab = (fn_get_tab());
            if (st_tab == "AUT")
            {
                pr_load_authors(false, "AUT");
                lbx_authors.SelectedIndex = -1;
                tbx_author.Focus();
                return;
            }
            if (st_tab == "SER")
            {
                pr_load_serieses(false, "SER");
                lbx_bookseries.SelectedIndex = -1;
                tbx_bookseries.Focus();
                return;
            }
            if (st_tab == "PUB")
            {
                pr_load_publishers(false, "PUB");
                lbx_publisher.SelectedIndex = -1;
                tbx_publisher.Focus();
                return;
            }
            if (st_tab == "CAT")
            {
                pr_load_categories(false, "CAT");
                lbx_category.SelectedIndex = -1;
                tbx_category.Focus();
                return;
            }
            if (st_tab == "BOK")
            {
                pr_load_books(false);
                lbx_booktitles.SelectedIndex = -1;
                tbx_booktitle.Focus();
                return;
            }
            if (st_tab == "BKS")
            {
                fn_load_booknovels(false);
                lbx_bshortstories.SelectedIndex = -1;
                tbx_bshortstory.Focus();
                return;
            }
            if (st_tab == "ANT")
            {
                pr_load_antologies(false);
                lbx_anthologies.SelectedIndex = -1;
                tbx_anthology.Focus();
                return;
            }
            if (st_tab == "ANS")
            {
                fn_load_antologynovels(false);
                lbx_ashortstories.SelectedIndex = -1;
                tbx_ashortstory.Focus();
                return;
            }
            if (st_tab == "AVC")
            {
                pr_load_advancedsearch(false); 
                tbx_tsbooktitle.Focus();
                return;
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            pr_search();
        }
         
        /// <summary>
        /// Re-applies the form placement each time the timer fires.
        /// </summary>
        private void tm_setposition_Tick(object sender, EventArgs e)
        {
            pr_place_form();
        }

        private void mnu_tools_settings_Click(object sender, EventArgs e)
        {
            pr_handle_settings("","");
        }

        private void mnu_tools_login_Click(object sender, EventArgs e)
        {
            pr_handle_settings("LOGIN","");
        }

        /// <summary>
        /// Logs out, refreshes the user-dependent UI and falls back to the default language from
        /// the control data.
        /// </summary>
        private void mnu_tools_logout_Click(object sender, EventArgs e)
        {
            pr_logout(false);
            pr_changeusers();
            pr_set_curr_language(_control.defaultlanguage);
            pr_set_language();
        }

        private void mnu_tools_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Moves the chosen author from one of the four author combo boxes into its paired list
        /// box, then refreshes that tab's buttons. Items.Add returns the new index, and assigning
        /// it to TopIndex scrolls the added name into view.
        /// </summary>
        private void cbx_author_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono raises this again with no selection when the chosen item is removed below.
            if ((sender as ComboBox).SelectedIndex == -1) return;
            if ((sender as ComboBox).Name == "cbx_bauthor")
            {
                // Book authors can be picked by hand only when no series is selected. With a
                // series, the authors come from the series, and the list's selection is simply
                // cleared.
                if (cbx_series.SelectedIndex == -1)
                {
                    lbx_bauthor.TopIndex = lbx_bauthor.Items.Add(cbx_bauthor.SelectedItem);
                    cbx_bauthor.Items.Remove(cbx_bauthor.SelectedItem);
                    pr_handle_book_buttons();
                }
                else
                    lbx_bauthor.SelectedIndex = -1;
            }
            if ((sender as ComboBox).Name == "cbx_aauthor")
            {
                lbx_aauthor.TopIndex = lbx_aauthor.Items.Add(cbx_aauthor.SelectedItem);
                cbx_aauthor.Items.Remove(cbx_aauthor.SelectedItem);
                pr_handle_antosub_buttons();
            }
            if ((sender as ComboBox).Name == "cbx_sauthor")
            {
                lbx_sauthor.TopIndex = lbx_sauthor.Items.Add(cbx_sauthor.SelectedItem);
                cbx_sauthor.Items.Remove(cbx_sauthor.SelectedItem);
                pr_handle_series_buttons();
            }
            if ((sender as ComboBox).Name == "cbx_tsauthor")
            {
                lbx_tsauthor.TopIndex = lbx_tsauthor.Items.Add(cbx_tsauthor.SelectedItem);
                cbx_tsauthor.Items.Remove(cbx_tsauthor.SelectedItem);
                pr_handle_advsearch_buttons();
            }
        }

        /// <summary>
        /// Reverse of cbx_author_SelectedIndexChanged: a clicked author goes from the list back
        /// into the combo box. Here &amp; binds tighter than &amp;&amp;, so the sender name and
        /// selection tests are combined before the series check. For lbx_bauthor this only happens
        /// while no series is chosen.
        /// </summary>
        private void lbx_author_Click(object sender, EventArgs e)
        {
            if ((sender as ListBox).Name == "lbx_bauthor" & lbx_bauthor.SelectedIndex != -1 && cbx_series.SelectedIndex == -1)
            {
                cbx_bauthor.Items.Add(lbx_bauthor.SelectedItem);
                lbx_bauthor.Items.Remove(lbx_bauthor.SelectedItem);
                pr_handle_book_buttons();
            }
            if ((sender as ListBox).Name == "lbx_aauthor" & lbx_aauthor.SelectedIndex != -1)
            {
                cbx_aauthor.Items.Add(lbx_aauthor.SelectedItem);
                lbx_aauthor.Items.Remove(lbx_aauthor.SelectedItem);
                pr_handle_antosub_buttons();
            }
            if ((sender as ListBox).Name == "lbx_sauthor" & lbx_sauthor.SelectedIndex != -1)
            {
                cbx_sauthor.Items.Add(lbx_sauthor.SelectedItem);
                lbx_sauthor.Items.Remove(lbx_sauthor.SelectedItem);
                pr_handle_series_buttons();
            }
            if ((sender as ListBox).Name == "lbx_tsauthor" & lbx_tsauthor.SelectedIndex != -1)
            {
                cbx_tsauthor.Items.Add(lbx_tsauthor.SelectedItem);
                lbx_tsauthor.Items.Remove(lbx_tsauthor.SelectedItem);
                pr_handle_advsearch_buttons();
            }
        }

        /// <summary>
        /// _currentauthor is reset before the selection check, so an empty selection leaves a blank
        /// author rather than the previous one.
        /// </summary>
        private void lbx_authors_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentauthor = new author();
            if (lbx_authors.SelectedIndex == -1) return;
            tbx_author.Text = lbx_authors.SelectedItem.ToString();
            _currentauthor = fn_get_author_from_data(-1, tbx_author.Text.Trim());
            pr_handle_author_buttons();
        }

        /// <summary>
        /// Rebuilds the series author picker. Every known author goes into the combo box, then
        /// those linked to the series (kind "S") are moved into the list. A name therefore sits in
        /// exactly one of the two controls.
        /// </summary>
        private void lbx_bookseries_SelectedIndexChanged(object sender, EventArgs e)
        {
             _currentseries = new series();
             _currentsauthors = new authors();
             if (lbx_bookseries.SelectedIndex == -1 ) return;
             lbx_sauthor.Items.Clear();
             cbx_sauthor.Items.Clear();
             foreach (author m in _authors.items) cbx_sauthor.Items.Add(m.name);
             tbx_bookseries.Text = lbx_bookseries.SelectedItem.ToString();
             _currentseries = fn_get_series_from_data(-1, tbx_bookseries.Text.Trim());
             _currentsauthors.items = fn_get_authorlist_from_data(_currentseries.index, "S");
             foreach (author m in _currentsauthors.items)
             {
                 lbx_sauthor.Items.Add(m.name);
                 cbx_sauthor.Items.Remove(m.name);
             }
             pr_handle_series_buttons();
        }

        private void lbx_publisher_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentpublisher = new publisher();
            if (lbx_publisher.SelectedIndex == -1) return;
            tbx_publisher.Text = lbx_publisher.SelectedItem.ToString();
            _currentpublisher = fn_get_publisher_from_data(-1, tbx_publisher.Text.Trim());
            pr_handle_publisher_buttons();
        }

        /// <summary>
        /// Loads the category and mirrors its subtitles flag. bl_cat_in_use is refreshed before the
        /// buttons are updated, so pr_handle_category_buttons sees the current in-use state.
        /// </summary>
        private void lbx_category_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentcategory = new category();
            if (lbx_category.SelectedIndex == -1) return;
            _currentcategory = fn_get_category_from_data(-1, lbx_category.SelectedItem.ToString());
            tbx_category.Text = _currentcategory.name;
            chb_csubtitles.Checked = _currentcategory.subtitles;
            chb_csubtitles.AutoCheck = true;
            bl_cat_in_use = fn_catinuse();
            pr_handle_category_buttons();
        }

        /// <summary>
        /// With no selection, all book state is reset and the short-story tab's controls are
        /// disabled. With a selection, bl_nohandle is held true only while pr_load_book runs.
        /// </summary>
        private void lbx_booktitles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbx_booktitles.SelectedIndex == -1)
            {
                _currentbook = new book();
                _currentbooknovel = new booknovel();
                _currentbooknovels = new booknovels();
                _currentbauthors = new authors();
                lbl_booktitle.Text = ""; 
                fn_load_booknovels(false);
                foreach (Control c in tbp_bshortstory.Controls) c.Enabled = false;
                return;
            }
            else
            {
                bl_nohandle = true;
                pr_load_book(lbx_booktitles.SelectedItem.ToString(), -1);
                bl_nohandle = false;
                pr_handle_book_buttons();
            }
        }

        /// <summary>
        /// Finds the first short story of the current book whose title equals the list text, then
        /// loads it by that story's index.
        /// </summary>
        private void lbx_bshortstories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbx_bshortstories.SelectedIndex == -1)
            {
                _currentbooknovel = new booknovel();
                return;
            }
            else
            {
                pr_load_bookshortstory(null, _currentbooknovels.items.Find(n => n.title == lbx_bshortstories.SelectedItem.ToString()).index);
                pr_handle_booksub_buttons();
            }
        }

        /// <summary>
        /// Clearing the anthology selection resets all anthology state, empties labels and the
        /// publisher choice, and disables the anthology short-story tab.
        /// </summary>
        private void lbx_anthologies_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbx_anthologies.SelectedIndex == -1)
            {
                _currentantology = new antology();
                _currentantologynovel = new antologynovel();
                _currentantologynovels = new antologynovels();
                lbl_anthologititle.Text = ""; 
                cbx_apublisher.SelectedIndex = -1; 
                fn_load_antologynovels(false);
                lbl_apages.Text = "";
                foreach (Control c in tbp_ashortstory.Controls) c.Enabled = false;
                return;
            }
            else
            {
                pr_load_antology(lbx_anthologies.SelectedItem.ToString(), -1);
                pr_handle_anthology_buttons();
            }
        }

        /// <summary>
        /// Same lookup as for book short stories: the first story with a matching title is loaded
        /// by its index.
        /// </summary>
        private void lbx_ashortstories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbx_ashortstories.SelectedIndex == -1)
            {
                _currentantologynovel = new antologynovel();
                _currentasauthors = new authors();
                return;
            }
            else
            {
                pr_load_antologyshortstory(null, _currentantologynovels.items.Find(n => n.title == lbx_ashortstories.SelectedItem.ToString()).index);
                pr_handle_antosub_buttons();
            }
        }

        /// <summary>
        /// Each clear button empties the combo box it is named after. Clearing a category also
        /// unchecks the matching subtitles box.
        /// </summary>
        private void btn_clr_combobox_Click(object sender, EventArgs e)
        {
            if ((sender as Button).Name == "btn_clr_bseries") cbx_series.SelectedIndex = -1;
            if ((sender as Button).Name == "btn_clr_bpublisher") cbx_bpublisher.SelectedIndex = -1;
            if ((sender as Button).Name == "btn_clr_bcategory") { cbx_category.SelectedIndex = -1; chb_bsubtitles.Checked = false; }
            if ((sender as Button).Name == "btn_clr_apublisher") cbx_apublisher.SelectedIndex = -1;
            if ((sender as Button).Name == "btn_clr_tsseries") cbx_tsseries.SelectedIndex = -1;
            if ((sender as Button).Name == "btn_clr_tspublisher") cbx_tspublisher.SelectedIndex = -1;
            if ((sender as Button).Name == "btn_clr_tscategory") { cbx_tscategory.SelectedIndex = -1; chb_tssubtitles.Checked = false; }
        }

        /// <summary>
        /// Switches the book author source. With no series, authors are picked by hand through
        /// cbx_bauthor and lbx_bauthor. With a series, the hand picker is hidden and disabled, and
        /// lbx_bauthor_ser lists the series' authors. The series list is emptied first so the two
        /// sources never mix.
        /// </summary>
        private void cbx_series_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbx_bauthor_ser.Items.Clear();
            if (cbx_series.SelectedIndex == -1)
            {
                cbx_bauthor.Enabled = true;
                lbx_bauthor.Visible = true;
                lbx_bauthor_ser.Visible = false;
            }
            else
            {
                cbx_bauthor.Enabled = false;
                lbx_bauthor.Visible = false;
                long lo_index = fn_get_series_from_data(-1, cbx_series.SelectedItem.ToString()).index;
                List<author> lo_list = new List<author>();
                lo_list = fn_get_authorlist_from_data(lo_index, "S");
                foreach (author m in lo_list)
                {
                    lbx_bauthor_ser.Items.Add(m.name);
                }
                lbx_bauthor_ser.Visible = true;
            }
            pr_handle_book_buttons();
        }

        private void cbx_bpublisher_SelectedIndexChanged(object sender, EventArgs e)
        {
            pr_handle_book_buttons();
        }
         
        /// <summary>
        /// A category without subtitles is refused when the book selected in the list (title
        /// matching the text box, ignoring case) already has short stories. The choice then moves
        /// to the next subtitle-enabled category in the arrow-key direction, or else back to the
        /// last accepted one (st_gem_category), or else to none. Assigning SelectedItem raises this
        /// handler again with the new choice.
        /// </summary>
        private void cbx_category_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbx_category.SelectedIndex != -1 && !fn_get_category_from_data(-1, cbx_category.SelectedItem.ToString()).subtitles &&
                 _currentbooknovels != null && _currentbooknovels.items != null && _currentbooknovels.items.Count > 0 && 
                 lbx_booktitles.SelectedIndex != -1 && lbx_booktitles.SelectedItem.ToString().ToUpper() == tbx_booktitle.Text.Trim().ToUpper()
                 )
            {
                string st = fn_nextcategory();
                if (st !=  "")
                    cbx_category.SelectedItem = st;
                else
                    if (st_gem_category == "")
                        cbx_category.SelectedIndex = -1;
                    else
                        cbx_category.SelectedItem = st_gem_category;
            }
            // st_gem_category remembers the last accepted category name, used as the fallback
            // above, and is emptied when nothing is selected.
            if (cbx_category.SelectedIndex == -1)
            {
                chb_bsubtitles.Checked = false;
                st_gem_category = "";
            }
            else
            {
                category _category = fn_get_category_from_data(-1, cbx_category.SelectedItem.ToString());
                chb_bsubtitles.Checked = _category.subtitles;
                st_gem_category = _category.name;
            }
            // A subtitle-enabled category shows pages as a read-only label instead of the editable
            // text box.
            if (chb_bsubtitles.Checked)
            {
                tbx_bpages.Visible = false;
                lbl_bpages.Visible = true;
            }
            else
            {
                tbx_bpages.Visible = true;
                lbl_bpages.Visible = false;
            }
            if (cbx_category.SelectedIndex == -1)
                lbl_category.Text = "";
            else
                lbl_category.Text = cbx_category.SelectedItem.ToString();
            pr_handle_book_buttons();
        }

        /// <summary>
        /// Owner-draws the category list. Categories that the rule in
        /// cbx_category_SelectedIndexChanged would refuse are drawn in a muted colour on a plain
        /// window background, with no selection highlight. Other items use the normal background,
        /// highlight text and focus rectangle.
        /// </summary>
        private void cbx_category_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cbx_sender = (ComboBox)sender;
            if (e.Index >= 0)
            {
                if (!fn_get_category_from_data(-1, cbx_category.Items[e.Index].ToString()).subtitles &&
                     _currentbooknovels != null && _currentbooknovels.items != null && _currentbooknovels.items.Count > 0 &&
                     lbx_booktitles.SelectedIndex != -1 && lbx_booktitles.SelectedItem.ToString().ToUpper() == tbx_booktitle.Text.Trim().ToUpper()
                    )
                {
                    e.Graphics.FillRectangle(SystemBrushes.Window, e.Bounds);
                    using (SolidBrush br_muted = new SolidBrush(Color.FromArgb(112, 133, 175)))
                        e.Graphics.DrawString(cbx_sender.Items[e.Index].ToString(), cbx_sender.Font, br_muted, e.Bounds);
                }
                else
                {
                    e.DrawBackground();
                    Brush brush = ((e.State & DrawItemState.Selected) > 0) ? SystemBrushes.HighlightText : SystemBrushes.ControlText;
                    e.Graphics.DrawString(cbx_sender.Items[e.Index].ToString(), cbx_sender.Font, brush, e.Bounds);
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Mirrors the chosen category's subtitles flag in the search tab. Having no category
        /// unchecks it.
        /// </summary>
        private void cbx_tscategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbx_tscategory.SelectedIndex == -1)
            {
                chb_tssubtitles.Checked = false;
                pr_handle_advsearch_buttons();
            }
            else
            {
                category _category = fn_get_category_from_data(-1, cbx_tscategory.SelectedItem.ToString());
                chb_tssubtitles.Checked = _category.subtitles;
                pr_handle_advsearch_buttons();
            }
        }

        /// <summary>
        /// Each numeric box is filtered to digits and then refreshes its tab's buttons, so the
        /// button state always reflects the cleaned value.
        /// </summary>
        private void tbx_volumes_TextChanged(object sender, EventArgs e)
        {
            pr_onlynumbers(tbx_volumes);
            pr_handle_book_buttons();
        }

        private void tbx_bpages_TextChanged(object sender, EventArgs e)
        {
            pr_onlynumbers(tbx_bpages);
            pr_handle_book_buttons();
        }

        private void tbx_bspages_TextChanged(object sender, EventArgs e)
        {
            pr_onlynumbers(tbx_bspages);
            pr_handle_booksub_buttons();
        }

        private void tbx_aspages_TextChanged(object sender, EventArgs e)
        {
            pr_onlynumbers(tbx_aspages);
            pr_handle_antosub_buttons();
        }

        private void tbx_tsvolumes_TextChanged(object sender, EventArgs e)
        {
            pr_onlynumbers(tbx_tsvolumes);
            pr_handle_advsearch_buttons();
        }

        private void tbx_tspages_TextChanged(object sender, EventArgs e)
        {
            pr_onlynumbers(tbx_tspages);
            pr_handle_advsearch_buttons();
        }

        /// <summary>
        /// A width of -2 makes a ListView column size to fit its header and content, so columns 1
        /// and 2 are resized whenever the view is resized.
        /// </summary>
        private void lvi_tstitles_Resize(object sender, EventArgs e)
        {
            lvi_tstitles.Columns[1].Width = -2;
            lvi_tstitles.Columns[2].Width = -2;
        }

        /// <summary>
        /// Opens the search hit that was double-clicked. Column 1 holds the localised kind text,
        /// compared against txtbokco, txtbonco, txtantco and txtannco, and Tag holds the record
        /// index. For a short story, the parent is found through bookindex or antologyindex. The
        /// order is: load the record, reload the list, then select the title, so the selection
        /// finds the title already in the list.
        /// </summary>
        private void lvi_tstitles_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem lv = lvi_tstitles.SelectedItems[0];
            if (lv.SubItems[1].Text == txtbokco)
            {
                tbc_bookdata.SelectedTab = tbp_books;
                tbc_books.SelectedTab = tbp_book;
                pr_load_book("", Convert.ToInt64(lv.Tag));
                pr_load_books(false);
                lbx_booktitles.SelectedItem = _currentbook.title;
            }
            if (lv.SubItems[1].Text == txtbonco)
            {
                tbc_bookdata.SelectedTab = tbp_books;
                tbc_books.SelectedTab = tbp_bshortstory;
                pr_load_book("", fn_get_booknovel_from_data(Convert.ToInt64(lv.Tag), "").bookindex);
                pr_load_books(false);
                lbx_booktitles.SelectedItem = _currentbook.title;
                pr_load_bookshortstory("", Convert.ToInt64(lv.Tag));
                lbx_bshortstories.SelectedItem = _currentbooknovel.title;
            }
            if (lv.SubItems[1].Text == txtantco)
            {
                tbc_bookdata.SelectedTab = tbp_anthologies;
                tbc_anthologies.SelectedTab = tbp_anthology;
                pr_load_antology("", Convert.ToInt64(lv.Tag));
                pr_load_antologies(false);
                lbx_anthologies.SelectedItem = _currentantology.title;
            }
            if (lv.SubItems[1].Text == txtannco)
            {
                tbc_bookdata.SelectedTab = tbp_anthologies;
                tbc_anthologies.SelectedTab = tbp_ashortstory;
                pr_load_antology("", fn_get_antonovel_from_data(Convert.ToInt64(lv.Tag), "").antologyindex);
                pr_load_antologies(false);
                lbx_anthologies.SelectedItem = _currentantology.title;
                pr_load_antologyshortstory("", Convert.ToInt64(lv.Tag));
                lbx_ashortstories.SelectedItem = _currentantologynovel.title;
            }
        }

        /// <summary>
        /// Trims on leaving. pr_onlyonespace removes only leading spaces, so a trailing space
        /// survives until the box loses focus.
        /// </summary>
        private void tbx_textbox_leave(object sender, EventArgs e)
        {
           (sender as TextBox).Text = (sender as TextBox).Text.Trim();
        }

        /// <summary>
        /// Shared handler for text boxes: it normalises spacing, then refreshes the button states
        /// of whichever tab is visible.
        /// </summary>
        private void tbx_textbox_TextChanged(object sender, EventArgs e)
        {
            pr_onlyonespace((sender as TextBox));
            string st_tab = (fn_get_tab());
            if (st_tab == "AUT")
            {
                pr_handle_author_buttons();
                return;
            }
            if (st_tab == "SER")
            {
                pr_handle_series_buttons();
                return;
            }
            if (st_tab == "PUB")
            {
                pr_handle_publisher_buttons();
                return;
            }
            if (st_tab == "CAT")
            {
                pr_handle_category_buttons();
                return;
            }
            if (st_tab == "BOK")
            {
                pr_handle_book_buttons();
                return;
            }
            if (st_tab == "BKS")
            {
                pr_handle_booksub_buttons();
                return;
            }
            if (st_tab == "ANT")
            {
                pr_handle_anthology_buttons();
                return;
            }
            if (st_tab == "ANS")
            {
                pr_handle_antosub_buttons();
                return;
            }
            if (st_tab == "AVC")
            {
                pr_handle_advsearch_buttons();
                return;
            }
        }

        /// <summary>
        /// Toggling the subtitles flag can change which category actions are allowed, so the
        /// buttons are re-evaluated.
        /// </summary>
        private void chb_csubtitles_CheckedChanged(object sender, EventArgs e)
        {
            pr_handle_category_buttons();
        }

        #endregion form events
    }
    #endregion form main ****************************************
}
