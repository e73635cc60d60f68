/*
 * Keeps the main form on a visible monitor after the monitor layout changes, and keeps the editing
 * tabs' buttons in step with what the user has typed or selected. pr_set_ref stores in _control
 * the monitor holding the form, the form's position and two border flags. pr_place_form later
 * reloads the monitors, picks a target through fn_find_monitor, moves the position onto it and
 * applies it through pr_set_location. Each pr_handle_*_buttons method works out five local flags
 * and writes them to the buttons only at the end; on a read-only database only clear and search
 * can turn on. The rest are helpers for web requests, label-delimited text, icons, combo and list
 * boxes, and spacing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace BelmeDex 
{ 
    public partial class main : Form 
    { 

        /********** functionname et al. **********/ 
        public monitor fn_find_monitor(Point par_pos, bool par_realpos) 
        {
            // Six slots start with x = y = -1, which marks a slot as not yet found. mref gets the
            // monitor at (0,0), mref2 the monitor holding the probe point, mon the monitor with
            // the largest x in the probe's row, xmon the one with the largest y in its column,
            // mon2 a general fallback, and mon3 the final choice.
            monitor mref = new monitor();
            monitor mref2 = new monitor();
            monitor mon = new monitor();
            monitor xmon = new monitor();
            monitor mon2 = new monitor();
            monitor mon3 = new monitor();
            mref.x = -1;
            mref.y = -1;
            mref2.x = -1;
            mref2.y = -1;
            mon.x = -1;
            mon.y = -1;
            xmon.x = -1;
            xmon.y = -1;
            mon2.x = -1;
            mon2.y = -1;
            mon3.x = -1;
            mon3.y = -1;
            // The probe point is par_pos moved 70 right and 60 down, inside the form's top-left
            // area. For par_pos (-100, 200) the probe X is -30, and because it is at or below 0 it
            // matches any monitor whose x is 0.
            foreach (monitor mon2check in _monitors.items) 
            {
                // The bounds are strict, so a probe exactly on a monitor edge is outside it. With
                // a monitor at x 0 and width 1920, probe X 1920 fails the test for that monitor.
                bool bl_in_x = (par_pos.X + 70 > mon2check.x && par_pos.X + 70 < mon2check.x + mon2check.width) || (par_pos.X + 70 <= 0 && mon2check.x == 0);
                bool bl_in_y = (par_pos.Y + 60 > mon2check.y && par_pos.Y + 60 < mon2check.y + mon2check.height) || (par_pos.Y + 60 <= 0 && mon2check.y == 0);
                if (bl_in_x) 
                {
                    if (bl_in_y) 
                    {
                        // For an exact lookup the first monitor in _monitors.items that holds the
                        // probe is returned, so list order decides between overlapping monitors.
                        if (par_realpos) 
                        {
                            return mon2check;
                        }
                        mref2 = mon2check;
                    }
                    // Among monitors in the probe's column, the one furthest down wins.
                    if (mon2check.y > xmon.y) 
                    {
                        xmon = mon2check;
                    }
                }
                // Among monitors in the probe's row, the one furthest right wins.
                if (bl_in_y && mon2check.x > mon.x) 
                {
                    mon = mon2check;
                }
                // mon2 is replaced whenever either coordinate is larger, so the result depends on
                // list order. Given (1920,0) and then (0,1080), the second replaces the first
                // because its y is larger.
                if (mon2check.x > mon2.x || mon2check.y > mon2.y) 
                {
                    mon2 = mon2check;
                }
                if (mon2check.x == 0 && mon2check.y == 0) 
                {
                    mref = mon2check;
                }
            }
            // An exact lookup that matched no monitor ends here with null. pr_set_ref stores that
            // result as the reference monitor.
            if (par_realpos) return null;
            // If the form touched both the right and bottom borders when saved, or no monitor
            // shares the probe's row or column, the fallback mon2 is used.
            if ((_control.border_x && _control.border_y) || (mon.x == -1 && xmon.x == -1)) 
            {
                return mon2;
            }
            // If the form touched the right border, it goes to the rightmost monitor in its row.
            // If no monitor shares that row, mon2 is used.
            if (_control.border_x) 
            {
                if (mon.x == -1) return mon2;
                return mon;
            }
            // If the form touched the bottom border, it goes to the lowest monitor in its column.
            // If no monitor shares that column, mon2 is used.
            if (_control.border_y) 
            {
                if (xmon.x == -1) return mon2;
                return xmon;
            }
            // With no containing monitor, a candidate is taken only when exactly one of row or
            // column matched. If both matched, mon3 stays at -1.
            if (mref2.x == -1) 
            {
                if (mon.x == -1) 
                {
                    mon3 = xmon;
                }
                else if (xmon.x == -1) 
                {
                    mon3 = mon;
                }
            }
            else 
            {
                mon3 = mref2;
            }
            // The monitor at (0,0) is the last resort. If there is none, the -1 sentinel object is
            // returned, not null.
            if (mon3.x == -1) return mref;
            return mon3;
        }

        public void pr_place_form() 
        {
            // The monitors are reloaded first, so the lookup sees the current layout and not the
            // one saved by pr_set_ref.
            pr_load_monitors();
            monitor window_monitor = new monitor();
            window_monitor = fn_find_monitor(_control.lastposition, false);
            // If the target monitor has the same geometry as the saved reference, the saved
            // position is reused unchanged. fn_compare_monitors reads fields of both arguments.
            if (fn_compare_monitors(window_monitor, _control.refmonitor)) 
            {
                pr_set_location(_control.lastposition);
                return;
            }
            Point lastpos = _control.lastposition;
            Point formsize = new Point(this.Bounds.Width, this.Bounds.Height);
            int newx, newy;
            // Each axis has three cases. A form hanging over the start edge keeps its offset from
            // the new monitor's origin: old x 0, last x -20, new monitor x 1920 gives 1900. A form
            // hanging over the end edge keeps its distance from the new end edge: old 0..1920, x
            // 1500, width 800, distance 420, new monitor at 1920 and 1280 wide gives 2780.
            if (lastpos.X < _control.refmonitor.x) 
            {
                newx = window_monitor.x + lastpos.X - _control.refmonitor.x;
            }
            else if (lastpos.X + formsize.X > _control.refmonitor.x + _control.refmonitor.width) 
            {
                newx = window_monitor.x + window_monitor.width - (_control.refmonitor.x + _control.refmonitor.width - lastpos.X);
            }
            else 
            {
                // Otherwise the free space is scaled proportionally: for an old width 1920, form
                // 800 and x 560, x on a 1280 wide monitor is (1280-800)*560/1120 = 240 plus the
                // monitor's x. A form exactly as wide as the old monitor sits at its left edge and
                // goes to the new monitor's x.
                newx = (window_monitor.width - formsize.X) * (lastpos.X - _control.refmonitor.x) / Math.Max(1, _control.refmonitor.width - formsize.X) + window_monitor.x;
            }
            // The vertical position uses the same three cases as the horizontal one, measured with
            // the reference monitor's y and height.
            if (lastpos.Y < _control.refmonitor.y) 
            {
                newy = window_monitor.y + lastpos.Y - _control.refmonitor.y;
            }
            else if (lastpos.Y + formsize.Y > _control.refmonitor.y + _control.refmonitor.height) 
            {
                newy = window_monitor.y + window_monitor.height - (_control.refmonitor.y + _control.refmonitor.height - lastpos.Y);
            }
            else 
            {
                // Integer division truncates toward zero. This branch is reached only when the
                // form fits vertically, so the divisor is zero only for a form exactly as tall as
                // the old monitor at its top. Math.Max turns that into 1.
                newy = (window_monitor.height - formsize.Y) * (lastpos.Y - _control.refmonitor.y) / Math.Max(1, _control.refmonitor.height - formsize.Y) + window_monitor.y;
            }
            // Neither coordinate may go below -5, whichever monitor was chosen.
            if (newx < -5) newx = -5;
            if (newy < -5) newy = -5;
            pr_set_location(new Point(newx, newy));
        }

        public void pr_set_location(Point par_location) 
        {
            // The position timer tm_setposition is stopped only once the form already stands at
            // the requested point. Otherwise it stays as it was and the location is set again.
            if (this.Location.X == par_location.X & this.Location.Y == par_location.Y) 
            {
                tm_setposition.Enabled = false; 
            }
            this.Location = par_location;
            // The saved size is restored, but each side is at least the form's MinimumSize.
            this.Size = new Size(Math.Max(_control.lastsize.Width, this.MinimumSize.Width), Math.Max(_control.lastsize.Height, this.MinimumSize.Height));
        }
        
        public bool fn_compare_monitors(monitor par_mon1, monitor par_mon2) 
        {
            // Equality is geometry only: x, y, width and height must all match. Both arguments
            // must be non-null.
            if (par_mon1.x != par_mon2.x) return false;
            if (par_mon1.y != par_mon2.y) return false;
            if (par_mon1.width != par_mon2.width) return false;
            if (par_mon1.height != par_mon2.height) return false;
            return true;
        }

        public void pr_set_ref() 
        {
            pr_load_monitors();
            // An exact lookup is used, so refmonitor is the monitor holding the form's probe
            // point, or null.
            _control.refmonitor = fn_find_monitor(new Point(this.Bounds.X, this.Bounds.Y), true);
            _control.lastposition = new Point(this.Bounds.X, this.Bounds.Y);
            _control.border_x = false;
            // border_x is set when the form's right edge reaches _monitors.width. With width 3840,
            // x 3100 and form width 800, 3900 >= 3840 sets it. fn_find_monitor reads these flags
            // when choosing a target.
            if (_monitors.width <= this.Bounds.X + this.Bounds.Width) 
            {
                _control.border_x = true;
            }
            _control.border_y = false;
            // border_y works the same way on the bottom edge against _monitors.height.
            if (_monitors.height <= this.Bounds.Y + this.Bounds.Height) 
            {
                _control.border_y = true;
            }
        }

        public void pr_set_lbl_username(string par_username) 
        {
            lbl_username.Text = par_username;
        }

        /********** procedures **********/ 
        public void pr_handle_author_buttons() 
        {
            // The five flags stand for the clear, search, store, modify and delete buttons. They
            // start false and are written to the buttons together at the end.
            bool chg = false;
            bool srch = false;
            bool sto = false;
            bool mdf = false;
            bool del = false;
            // exists is true when fn_find reports a non-negative result for the trimmed text. It
            // blocks storing and renaming to a name already present.
            bool exists = fn_find(_authors, tbx_author.Text.Trim(), -1) >= 0;
            // A list showing fewer or more entries than the author collection, as after a search,
            // enables clear.
            if (_authors.items.Count != lbx_authors.Items.Count) 
            {
                chg = true;
            }
            if (tbx_author.Text != "") 
            {
                chg = true;
            }
            if (tbx_author.Text != "") 
            {
                srch = true;
            }
            // Store, modify and delete are possible only while the first database entry is
            // selected and bl_no_db is false.
            if (cbx_database.SelectedIndex == 0 && !bl_no_db) 
            {
                if (tbx_author.Text.Trim() != "" && !exists) 
                {
                    sto = true;
                }
                // Renaming the selected author needs a non-empty name that does not exist yet.
                if (lbx_authors.SelectedIndex != -1 && tbx_author.Text.Trim() != "" && !exists) 
                {
                    mdf = true;
                }
                // A change in letter case alone is also a valid rename, even though exists is true
                // then. Selected "tolkien" with typed "Tolkien" enables modify.
                if (lbx_authors.SelectedIndex != -1 && tbx_author.Text.Trim() != lbx_authors.SelectedItem.ToString() && tbx_author.Text.ToUpper() == lbx_authors.SelectedItem.ToString().ToUpper()) 
                {
                    mdf = true;
                }
                // Delete needs the box to hold the selected name exactly, and the relation lookup
                // for the current author's index must be negative.
                if (_currentauthor != null && lbx_authors.SelectedIndex != -1 && lbx_authors.SelectedItem.ToString() == tbx_author.Text && fn_find(_relations, "", _currentauthor.index) < 0) 
                {
                    del = true;
                }
            }
            else 
            {
                // On a read-only database only clear and search keep their computed state.
                btn_aut_clear.Enabled = chg;
                btn_aut_search.Enabled = srch;
                btn_aut_store.Enabled = false;
                btn_aut_modify.Enabled = false;
                btn_aut_delete.Enabled = false;
                return;
            }
            btn_aut_clear.Enabled = chg;
            btn_aut_search.Enabled = srch;
            btn_aut_store.Enabled = sto;
            btn_aut_modify.Enabled = mdf;
            btn_aut_delete.Enabled = del;
        }
        
        public void pr_handle_series_buttons() 
        {
            bool chg = false;
            bool srch = false;
            bool sto = false;
            bool mdf = false;
            bool del = false;
            bool exists = fn_find(_serieses, tbx_bookseries.Text.Trim(), -1) >= 0;
            if (_serieses.items.Count != lbx_bookseries.Items.Count) 
            {
                chg = true;
            }
            // A non-empty author list also counts as input for clear and search.
            if (tbx_bookseries.Text != "" || lbx_sauthor.Items.Count > 0) 
            {
                chg = true;
            }
            if (tbx_bookseries.Text != "" || lbx_sauthor.Items.Count > 0) 
            {
                srch = true;
            }
            if (cbx_database.SelectedIndex == 0 && !bl_no_db) 
            {
                // A new series needs a unique trimmed name and at least one author.
                if (tbx_bookseries.Text.Trim() != "" && !exists && lbx_sauthor.Items.Count > 0) 
                {
                    sto = true;
                }
                if (lbx_bookseries.SelectedIndex != -1 && tbx_bookseries.Text.Trim() != "" && lbx_sauthor.Items.Count > 0) 
                {
                    if (!exists) 
                    {
                        mdf = true;
                    }
                    // When the typed name equals the selection apart from letter case, modify
                    // turns on for a change in the author list compared with _currentsauthors, or
                    // for a change in case.
                    if (lbx_bookseries.SelectedItem.ToString().ToUpper() == tbx_bookseries.Text.Trim().ToUpper()) 
                    {
                        if (!fn_compare_authors(_currentsauthors, lbx_sauthor)) 
                        {
                            mdf = true;
                        }
                        if (lbx_bookseries.SelectedItem.ToString() != tbx_bookseries.Text.Trim()) 
                        {
                            mdf = true;
                        }
                    }
                }
                // Delete needs an exact, unchanged name and the same authors, and no book may
                // point to the series. With _currentseries null, the first book found clears the
                // flag, so delete stays on only when there are no books at all.
                if (lbx_bookseries.SelectedIndex != -1 && lbx_bookseries.SelectedItem.ToString() == tbx_bookseries.Text && fn_compare_authors(_currentsauthors, lbx_sauthor)) 
                {
                    del = true;
                    foreach (book boo in _books.items) 
                    {
                        if (_currentseries == null || boo.seriesindex == _currentseries.index) 
                        {
                            del = false;
                            break;
                        }
                    }
                }
            }
            else 
            {
                btn_ser_clear.Enabled = chg;
                btn_ser_search.Enabled = srch;
                btn_ser_store.Enabled = false;
                btn_ser_modify.Enabled = false;
                btn_ser_delete.Enabled = false;
                return;
            }
            btn_ser_clear.Enabled = chg;
            btn_ser_search.Enabled = srch;
            btn_ser_store.Enabled = sto;
            btn_ser_modify.Enabled = mdf;
            btn_ser_delete.Enabled = del;   
        }

        public void pr_handle_publisher_buttons() 
        {
            bool chg = false;
            bool srch = false;
            bool sto = false;
            bool mdf = false;
            bool del = false;
            bool exists = fn_find(_publishers, tbx_publisher.Text.Trim(), -1) >= 0;
            if (_publishers.items.Count != lbx_publisher.Items.Count) 
            {
                chg = true;
            }
            if (tbx_publisher.Text != "") 
            {
                chg = true;
            }
            if (tbx_publisher.Text != "") 
            {
                srch = true;
            }
            if (cbx_database.SelectedIndex == 0 && !bl_no_db) 
            {
                if (tbx_publisher.Text.Trim() != "" && !exists) 
                {
                    sto = true;
                }
                if (lbx_publisher.SelectedIndex != -1 && tbx_publisher.Text.Trim() != "" && !exists) 
                {
                    mdf = true;
                }
                if (lbx_publisher.SelectedIndex != -1 && tbx_publisher.Text.Trim() != lbx_publisher.SelectedItem.ToString() && tbx_publisher.Text.ToUpper() == lbx_publisher.SelectedItem.ToString().ToUpper()) 
                {
                    mdf = true;
                }
                // Delete needs the exact selected name and no anthology or book using the
                // publisher's index. The books are scanned only if no anthology matched.
                if (_currentpublisher != null && lbx_publisher.SelectedIndex != -1 && lbx_publisher.SelectedItem.ToString() == tbx_publisher.Text) 
                {
                    del = true;
                    foreach (antology ant in _antologies.items) 
                    {
                        if (ant.publisherindex == _currentpublisher.index) 
                        {
                            del = false;
                            break;
                        }
                    }
                    if (del) 
                    {
                        foreach (book boo in _books.items) 
                        {
                            if (boo.publisherindex == _currentpublisher.index) 
                            {
                                del = false;
                                break;
                            }
                        }
                    }
                }
            }
            else 
            {
                btn_pub_clear.Enabled = chg;
                btn_pub_search.Enabled = srch;
                btn_pub_store.Enabled = false;
                btn_pub_modify.Enabled = false;
                btn_pub_delete.Enabled = false;
                return;
            }
            btn_pub_clear.Enabled = chg;
            btn_pub_search.Enabled = srch;
            btn_pub_store.Enabled = sto;
            btn_pub_modify.Enabled = mdf;
            btn_pub_delete.Enabled = del;   
        }

        public void pr_handle_category_buttons() 
        {
            bool chg = false;
            bool srch = false;
            bool sto = false;
            bool mdf = false;
            bool del = false;
            bool exists = fn_find(_categories, tbx_category.Text.Trim(), -1) >= 0;
            if (_categories.items.Count != lbx_category.Items.Count) 
            {
                chg = true;
            }
            // A checked subtitles box counts as input for clear, but not for search.
            if (tbx_category.Text != "" || chb_csubtitles.Checked) 
            {
                chg = true;
            }
            if (tbx_category.Text != "") 
            {
                srch = true;
            }
            if (cbx_database.SelectedIndex == 0 && !bl_no_db) 
            {
                if (tbx_category.Text.Trim() != "" && !exists) 
                {
                    sto = true;
                }
                if (_currentcategory != null && lbx_category.SelectedIndex != -1 && tbx_category.Text.Trim() != "") 
                {
                    // bl_cat_in_use switches to stricter rules for a category that books still
                    // use.
                    if (bl_cat_in_use) 
                    {
                        // For a used category whose name matches apart from letter case, the
                        // checkbox is reset to the stored value and AutoCheck is turned off, so
                        // clicks no longer toggle it. Only a change in case then enables modify.
                        if (tbx_category.Text.Trim().ToUpper() == lbx_category.SelectedItem.ToString().ToUpper()) 
                        {
                            chb_csubtitles.Checked = _currentcategory.subtitles;
                            chb_csubtitles.AutoCheck = false;
                            if (lbx_category.SelectedItem.ToString() != tbx_category.Text.Trim()) 
                            {
                                mdf = true;
                            }
                        }
                        else 
                        {
                            // For a different name the checkbox is clickable again. Modify
                            // requires the name to differ and the checkbox to still hold the
                            // stored value, so a name change and a subtitles change cannot be
                            // saved together.
                            chb_csubtitles.AutoCheck = true;
                            if (lbx_category.SelectedItem.ToString() != tbx_category.Text.Trim() && chb_csubtitles.Checked == _currentcategory.subtitles) 
                            {
                                mdf = true;
                            }
                        }
                    }
                    else 
                    {
                        // For an unused category, a new unique name, a subtitles change under the
                        // same name, or a change in case each enable modify.
                        chb_csubtitles.AutoCheck = true;
                        if (!exists) 
                        {
                            mdf = true;
                        }
                        if (lbx_category.SelectedItem.ToString() == tbx_category.Text.Trim() && _currentcategory.subtitles != chb_csubtitles.Checked) 
                        {
                            mdf = true;
                        }
                        if (lbx_category.SelectedItem.ToString() != tbx_category.Text.Trim() && tbx_category.Text.Trim().ToUpper() == lbx_category.SelectedItem.ToString().ToUpper()) 
                        {
                            mdf = true;
                        }
                    }
                }
                // Delete needs an exact name, an unchanged subtitles flag and no book using the
                // category.
                if (_currentcategory != null && lbx_category.SelectedIndex != -1 && lbx_category.SelectedItem.ToString() == tbx_category.Text && _currentcategory.subtitles == chb_csubtitles.Checked) 
                {
                    del = true;
                    foreach (book boo in _books.items) 
                    {
                        if (boo.categoryindex == _currentcategory.index) 
                        {
                            del = false;
                            break;
                        }
                    }
                }
            }
            else 
            {
                btn_cat_clear.Enabled = chg;
                btn_cat_search.Enabled = srch;
                btn_cat_store.Enabled = false;
                btn_cat_modify.Enabled = false;
                btn_cat_delete.Enabled = false;
                return;
            }
            btn_cat_clear.Enabled = chg;
            btn_cat_search.Enabled = srch;
            btn_cat_store.Enabled = sto;
            btn_cat_modify.Enabled = mdf;
            btn_cat_delete.Enabled = del; 
        }

        public void pr_handle_anthology_buttons() 
        {
            bool chg = false;
            bool srch = false;
            bool sto = false;
            bool mdf = false;
            bool del = false;
            bool exists = fn_find(_antologies, tbx_anthology.Text.Trim(), -1) >= 0;
            if (_antologies.items.Count != lbx_anthologies.Items.Count) 
            {
                chg = true;
            }
            // A non-empty page label also counts as input for clear.
            if (tbx_anthology.Text != "" || cbx_apublisher.SelectedIndex != -1 || lbl_apages.Text != "") 
            {
                chg = true;
            }
            if (tbx_anthology.Text != "" || cbx_apublisher.SelectedIndex != -1) 
            {
                srch = true;
            }
            if (cbx_database.SelectedIndex == 0 && !bl_no_db) 
            {
                // A new anthology needs a unique name and a chosen publisher.
                if (tbx_anthology.Text.Trim() != "" && cbx_apublisher.SelectedIndex != -1 && !exists) 
                {
                    sto = true;
                }
                if (tbx_anthology.Text.Trim() != "" && cbx_apublisher.SelectedIndex != -1 && lbx_anthologies.SelectedIndex != -1) 
                {
                    // This block runs only when the name is the selected one apart from letter
                    // case or is new. A change in case, or a publisher that differs from
                    // st_gem_anto_pub, enables modify.
                    if (tbx_anthology.Text.Trim().ToUpper() == lbx_anthologies.SelectedItem.ToString().ToUpper() || !exists) 
                    {
                        if (tbx_anthology.Text.Trim() != lbx_anthologies.SelectedItem.ToString()) 
                        {
                            mdf = true;
                        }
                        if (st_gem_anto_pub != cbx_apublisher.SelectedItem.ToString()) 
                        {
                            mdf = true;
                        }
                    }
                    // Delete needs the anthology's short-story list to be loaded and empty. Any
                    // pending modification cancels it.
                    if (_currentantologynovels != null && _currentantologynovels.items.Count == 0) 
                    {
                        del = !mdf;
                    }
                }
            }
            else 
            {
                btn_anto_clear.Enabled = chg;
                btn_anto_search.Enabled = srch;
                btn_anto_store.Enabled = false;
                btn_anto_modify.Enabled = false;
                btn_anto_delete.Enabled = false;
                return;
            }
            btn_anto_clear.Enabled = chg;
            btn_anto_search.Enabled = srch;
            btn_anto_store.Enabled = sto;
            btn_anto_modify.Enabled = mdf;
            btn_anto_delete.Enabled = del;  
        }

        public void pr_handle_antosub_buttons() 
        {
            bool chg = false;
            bool srch = false;
            bool sto = false;
            bool mdf = false;
            bool del = false;
            // Without a selected anthology every button is turned off, and _currentantology is not
            // read.
            if (lbx_anthologies.SelectedIndex == -1)
            {
                btn_antosub_clear.Enabled = chg;
                btn_antosub_search.Enabled = srch;
                btn_antosub_store.Enabled = sto;
                btn_antosub_modify.Enabled = mdf;
                btn_antosub_delete.Enabled = del;
                return;
            }
            // The extra argument limits the duplicate check to short stories of the current
            // anthology.
            bool exists = fn_find(_antologynovels, tbx_ashortstory.Text.Trim(), -1, _currentantology.index) >= 0;
            int cnt_shrtstry = fn_count_shortstories(_currentantology);
            if (cnt_shrtstry != lbx_ashortstories.Items.Count) 
            {
                chg = true;
            }
            // A selected short story also enables clear, but does not enable search.
            if (tbx_ashortstory.Text != "" || lbx_aauthor.Items.Count > 0 || tbx_aspages.Text != "" || lbx_ashortstories.SelectedIndex != -1) 
            {
                chg = true;
            }
            if (tbx_ashortstory.Text != "" || lbx_aauthor.Items.Count > 0 || tbx_aspages.Text != "") 
            {
                srch = true;
            }
            if (cbx_database.SelectedIndex == 0 && !bl_no_db) 
            {
                // Storing needs a unique title, at least one author and a page entry.
                if (tbx_ashortstory.Text.Trim() != "" && !exists && lbx_aauthor.Items.Count > 0 && tbx_aspages.Text != "") 
                {
                    sto = true;
                }
                if (lbx_ashortstories.SelectedIndex != -1 && tbx_ashortstory.Text.Trim() != "" && lbx_aauthor.Items.Count > 0 && tbx_aspages.Text != "") 
                {
                    if (!exists) 
                    {
                        mdf = true;
                    }
                    if (lbx_ashortstories.SelectedItem.ToString().ToUpper() == tbx_ashortstory.Text.Trim().ToUpper()) 
                    {
                        if (!fn_compare_authors(_currentasauthors, lbx_aauthor)) 
                        {
                            mdf = true;
                        }
                        if (lbx_ashortstories.SelectedItem.ToString() != tbx_ashortstory.Text.Trim()) 
                        {
                            mdf = true;
                        }
                        // Pages are compared as text, so "012" against a stored 12 counts as a
                        // change.
                        if (tbx_aspages.Text != _currentantologynovel.pages.ToString()) 
                        {
                            mdf = true;
                        }
                        // Delete is offered only when the title box holds the selected short story
                        // and nothing differs from it.
                        del = !mdf;
                    }
                }
            }
            else
            {
                btn_antosub_clear.Enabled = chg;
                btn_antosub_search.Enabled = srch;
                btn_antosub_store.Enabled = false;
                btn_antosub_modify.Enabled = false;
                btn_antosub_delete.Enabled = false;
                return;
            }
            btn_antosub_clear.Enabled = chg;
            btn_antosub_search.Enabled = srch;
            btn_antosub_store.Enabled = sto;
            btn_antosub_modify.Enabled = mdf;
            btn_antosub_delete.Enabled = del; 
        }

        public void pr_handle_book_buttons() 
        {
            // While bl_nohandle is set, the buttons keep whatever state they already had.
            if (bl_nohandle) return;
            bool chg = false;
            bool srch = false;
            bool sto = false;
            bool mdf = false;
            bool del = false;
            bool exists = fn_find(_books, tbx_booktitle.Text.Trim(), -1) >= 0;
            if (lbx_booktitles.Items.Count != _books.items.Count) 
            {
                chg = true;
            }
            if (tbx_booktitle.Text != "" || tbx_volumes.Text != "" || tbx_bpages.Text != "" || lbx_bauthor.Items.Count > 0 || cbx_bpublisher.SelectedIndex != -1 || cbx_series.SelectedIndex != -1 || cbx_category.SelectedIndex != -1) 
            {
                chg = true;
                srch = true;
            }
            if (cbx_database.SelectedIndex == 0 && !bl_no_db) 
            {
                // Pages are needed only while the pages box is visible. Either an author list or a
                // series is enough, and a publisher and a category must both be chosen.
                if (!exists && tbx_booktitle.Text.Trim() != "" && tbx_volumes.Text != "" && ((tbx_bpages.Text != "" || !tbx_bpages.Visible)) && (lbx_bauthor.Items.Count > 0 || cbx_series.SelectedIndex != -1) && cbx_bpublisher.SelectedIndex != -1 && cbx_category.SelectedIndex != -1) 
                {
                    sto = true;
                }
                if (lbx_booktitles.SelectedIndex != -1 && tbx_booktitle.Text.Trim() != "" && tbx_volumes.Text != "" && ((tbx_bpages.Text != "" || !tbx_bpages.Visible)) && (lbx_bauthor.Items.Count > 0 || cbx_series.SelectedIndex != -1) && cbx_bpublisher.SelectedIndex != -1 && cbx_category.SelectedIndex != -1) 
                {
                    // Index -1 stands for no series, so a book without a series compares equal
                    // when none is chosen.
                    series ser = new series();
                    ser.index = -1;
                    if (cbx_series.SelectedIndex != -1)
                        ser = fn_get_series_from_data(-1, cbx_series.SelectedItem.ToString());
                    publisher pub = new publisher();
                    pub = fn_get_publisher_from_data(-1, cbx_bpublisher.SelectedItem.ToString());
                    category cat = new category();
                    cat = fn_get_category_from_data(-1, cbx_category.SelectedItem.ToString());
                    if (cat.index != _currentbook.categoryindex) 
                    {
                        mdf = true;
                    }
                    // Without a series, the book's series index must stay -1 and the author list
                    // is compared. With a series, only the series index is compared and authors
                    // are ignored.
                    if (cbx_series.SelectedIndex == -1) 
                    {
                        if (_currentbook.seriesindex != -1) 
                        {
                            mdf = true;
                        }
                        if (!fn_compare_authors(_currentbauthors, lbx_bauthor)) 
                        {
                            mdf = true;
                        }
                    }
                    else 
                    {
                        if (ser.index != _currentbook.seriesindex) 
                        {
                            mdf = true;
                        }
                    }
                    if (pub.index != _currentbook.publisherindex) 
                    {
                        mdf = true;
                    }
                    // A retitle counts when the new title is unique or differs only in letter
                    // case.
                    if (lbx_booktitles.SelectedItem.ToString() != tbx_booktitle.Text.Trim()) 
                    {
                        if (!exists) 
                        {
                            mdf = true;
                        }
                        if (lbx_booktitles.SelectedItem.ToString().ToUpper() == tbx_booktitle.Text.Trim().ToUpper()) 
                        {
                            mdf = true;
                        }
                    }
                    if (_currentbook.volumes.ToString() != tbx_volumes.Text) 
                    {
                        mdf = true;
                    }
                    // Pages count only while the box is visible.
                    if (_currentbook.pages.ToString() != tbx_bpages.Text && tbx_bpages.Visible) 
                    {
                        mdf = true;
                    }
                    // A book that has short stories and a category without subtitles can never be
                    // modified. This check runs last, so it overrides every earlier reason.
                    if (_currentbooknovels != null && _currentbooknovels.items != null && _currentbooknovels.items.Count > 0 && !cat.subtitles) 
                    {
                        mdf = false;
                    }
                    // Delete needs every field to equal the stored book, with the title compared
                    // exactly and untrimmed, and the book must have no short stories.
                    if ((lbx_booktitles.SelectedItem.ToString() == tbx_booktitle.Text && tbx_volumes.Text == _currentbook.volumes.ToString() && (tbx_bpages.Text == _currentbook.pages.ToString() || !tbx_bpages.Visible) && (fn_compare_authors(_currentbauthors, lbx_bauthor) || cbx_series.SelectedIndex != -1) && ser.index == _currentbook.seriesindex && pub.index == _currentbook.publisherindex && cat.index == _currentbook.categoryindex)) 
                    {
                        if (_currentbooknovels == null || _currentbooknovels.items == null || _currentbooknovels.items.Count == 0) 
                        {
                            del = true;
                        }
                    }
                }
            }
            else 
            {
                btn_book_clear.Enabled = chg;
                btn_book_search.Enabled = srch;
                btn_book_store.Enabled = false;
                btn_book_modify.Enabled = false;
                btn_book_delete.Enabled = false;
                return;
            }
            btn_book_clear.Enabled = chg;
            btn_book_search.Enabled = srch;
            btn_book_store.Enabled = sto;
            btn_book_modify.Enabled = mdf;
            btn_book_delete.Enabled = del;   
        }

        public void pr_handle_booksub_buttons() 
        {
            bool chg = false;
            bool srch = false;
            bool sto = false;
            bool mdf = false;
            bool del = false;
            // The duplicate check is limited to the current book's short stories. It runs before
            // the selection check, so _currentbook must be set even when no book is selected.
            bool exists = fn_find(_booknovels, tbx_bshortstory.Text.Trim(), -1, _currentbook.index) >= 0; 
            if (lbx_booktitles.SelectedIndex == -1) 
            {
               btn_booksub_clear.Enabled = chg;
               btn_booksub_search.Enabled = srch;
               btn_booksub_store.Enabled = sto;
               btn_booksub_modify.Enabled = mdf;
               btn_booksub_delete.Enabled = del; 
               return;
            }
            int cnt_shrtstry = fn_count_shortstories(_currentbook);
            // A selected story, any typed input, or a list count different from
            // fn_count_shortstories enables clear.
            if (lbx_bshortstories.SelectedIndex != -1 || tbx_bshortstory.Text != "" || tbx_bspages.Text != "" || cnt_shrtstry != lbx_bshortstories.Items.Count) 
            {
                chg = true;
            }
            if (tbx_bshortstory.Text != "" || tbx_bspages.Text != "") 
            {
                srch = true;
            }
            if (cbx_database.SelectedIndex == 0 && !bl_no_db) 
            {
                // A new short story needs a unique trimmed title and a page entry.
                if (!exists && tbx_bshortstory.Text.Trim() != "" && tbx_bspages.Text != "") 
                {
                    sto = true;
                }
                if (lbx_bshortstories.SelectedIndex != -1 && tbx_bshortstory.Text.Trim() != "" && tbx_bspages.Text != "") 
                {
                    if (!exists) 
                    {
                        mdf = true;
                    }
                    if (_currentbooknovel.pages.ToString() != tbx_bspages.Text) 
                    {
                        mdf = true;
                    }
                    if (lbx_bshortstories.SelectedItem.ToString() != tbx_bshortstory.Text.Trim()) 
                    {
                        mdf = true;
                    }
                    // Delete needs no pending change and the box to hold exactly the selected
                    // title.
                    del = !mdf && lbx_bshortstories.SelectedItem.ToString() == tbx_bshortstory.Text.Trim();
                }
            }
            else 
            {
                btn_booksub_clear.Enabled = chg;
                btn_booksub_search.Enabled = srch;
                btn_booksub_store.Enabled = false;
                btn_booksub_modify.Enabled = false;
                btn_booksub_delete.Enabled = false;
                return;
            }
            btn_booksub_clear.Enabled = chg;
            btn_booksub_search.Enabled = srch;
            btn_booksub_store.Enabled = sto;
            btn_booksub_modify.Enabled = mdf;
            btn_booksub_delete.Enabled = del; 
        }

        public void pr_handle_advsearch_buttons() 
        {
            bool chg = false;
            bool srch = false;
            // Each filled search field enables both clear and search.
            if (tbx_tsbooktitle.Text != "") 
            {
                chg = true;
                srch = true;
            }
            if (tbx_tspages.Text != "") 
            {
                chg = true;
                srch = true;
            }
            if (tbx_tsvolumes.Text != "") 
            {
                chg = true;
                srch = true;
            }
            if (cbx_tsauthor.Text != "") 
            {
                chg = true;
                srch = true;
            }
            // Listed authors count only while no series is chosen.
            if (lbx_tsauthor.Items.Count > 0 && cbx_tsseries.SelectedIndex == -1) 
            {
                chg = true;
                srch = true;
            }
            if (cbx_tsseries.SelectedIndex != -1) 
            {
                chg = true;
                srch = true;
            }
            if (cbx_tspublisher.SelectedIndex != -1) 
            {
                chg = true;
                srch = true;
            }
            if (cbx_tscategory.SelectedIndex != -1) 
            {
                chg = true;
                srch = true;
            }
            // Results in the list enable clear, but not search.
            if (lvi_tstitles.Items.Count > 0) 
            {
                chg = true;
            }
            btn_advsearch_clear.Enabled = chg;
            btn_advsearch_search.Enabled = srch;
        }

        public ListViewItem fn_make_item(string par_code, long par_index, string par_title) 
        {
            // The title is both the item's text, its first column, and its third column, with the
            // code between them. Tag holds the index as a string, so readers must parse it back.
            ListViewItem tsitem = new ListViewItem() { Text = par_title, Tag = par_index.ToString()};
            tsitem.SubItems.Add(par_code);
            tsitem.SubItems.Add(par_title);
            return tsitem;
        }

        public void pr_load_stdicons() 
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The icon table is an XML-serialized stdicons object embedded in the assembly under
            // this resource name. It replaces _stdicons as a whole.
            Stream fSin = assembly.GetManifestResourceStream("BelmeDex.stdicons.dat");
            StreamReader fSread = new StreamReader(fSin);
            XmlReader tReader = XmlReader.Create(fSread);
            XmlSerializer serializer = new XmlSerializer(typeof(stdicons));
            _stdicons = (stdicons) serializer.Deserialize(tReader);
            tReader.Close();
            fSread.Close();
        }

        public string fn_webrequest(string par_url_data, bool general) 
        {
            string weburl, respond = "";
            try 
            {
                // The book-database base URL is used unless general is true, in which case the
                // general base URL is used. par_url_data is appended unchanged.
                weburl = st_bookdatabase_url + par_url_data;
                if (general) 
                {
                    weburl = st_general_url + par_url_data;
                }
                HttpWebRequest request = (HttpWebRequest) System.Net.WebRequest.Create(weburl);
                // With Proxy null the request goes out directly instead of through the system
                // proxy.
                request.Proxy = null;
                HttpWebResponse response = (HttpWebResponse) request.GetResponse();
                using (StreamReader sResults = new StreamReader(response.GetResponseStream())) 
                {
                    // The lines are joined without line breaks, so the result is one continuous
                    // string.
                    while (sResults.Peek() >= 0) 
                    {
                        respond += sResults.ReadLine();
                    }
                }
                // A response that fn_check_timeout recognizes is turned into "", the same value
                // returned for any exception. Callers cannot tell failure from an empty reply.
                if (fn_check_timeout(respond)) 
                {
                    return "";
                }
                return respond;
            }
            catch 
            {
                return "";
            }
        }

        public xmlresult fn_getlabeldata(string par_text, string par_label) // Get XML or webrequest response data by label.
        { 
            return fn_getlabeldata(par_text, par_label, 0);
        }

        public xmlresult fn_getlabeldata(string par_text, string par_label, int par_position) // Get XML or webrequest response data by label after position.
        { 
            xmlresult xmlr = new xmlresult();
            // tpos points just past the label. When IndexOf returns -1, tpos equals label length
            // minus one, which the next test catches. For "(a)x(/a)" and label "(a)", tpos is 3.
            int tpos = par_text.IndexOf(par_label, par_position) + par_label.Length;
            if (tpos < par_label.Length) 
            {
                xmlr.text = "";
                xmlr.position = -1;
                return xmlr;
            }
            // The closing label is the opening one with every "(" turned into "(/", searched from
            // tpos. In the example, "(/a)" is found at 4, so the text is "x".
            int tpos2 = par_text.IndexOf(par_label.Replace("(", "(/"), tpos);
            if (tpos2 < 0) 
            {
                xmlr.text = "";
                xmlr.position = -1;
                return xmlr;
            }
            // position is the start of the content, so a caller can pass it back to find the next
            // occurrence.
            xmlr.position = tpos;
            xmlr.text = par_text.Substring(tpos, (tpos2 - tpos));
            return xmlr;
        }

        public Bitmap fn_get_image(string par_name) 
        {
            // The first icon with an exactly matching name is returned, and null when none
            // matches.
            foreach (stdicon sti in _stdicons.items) 
            {
                if (sti.name == par_name) 
                {
                    return sti.icon;
                }
            }
            return null;
        }

        public bool fn_catinuse() 
        {
            // There is no current category, or no book uses its index, when this returns false.
            if (_currentcategory == null) return false;
            foreach (book boo in _books.items) 
            {
                if (boo.categoryindex == _currentcategory.index) 
                {
                    return true;
                }
            }
            return false;
        }

        public string fn_text2ascii(string par_txt) 
        {
            // Each of these characters becomes two spaces followed by its decimal ASCII code, so
            // "A&B" becomes "A  38B". '#' is replaced first, so the inserted codes are never
            // touched again.
            par_txt = par_txt.Replace("#","  35");
            par_txt = par_txt.Replace("&","  38");
            par_txt = par_txt.Replace("'","  39");
            par_txt = par_txt.Replace("+","  43");
            par_txt = par_txt.Replace("/","  47");
            return par_txt;
        }

        public string fn_bool2txt(bool par_bool) 
        {
            // True is written as "T" and false as "F", matching fn_txt2bool.
            if (par_bool) return "T";
            return "F";
        }

        public bool fn_txt2bool(string par_txt) 
        {
            // Only an exact "T" reads as true, so "t", "" or any other text gives false.
            if (par_txt == "T") return true;
            return false;
        }

        /********** procedures **********/ 
        public void pr_update_box(ComboBox par_combobox, ListBox par_listbox, string par_old, string par_new, string par_funk) 
        {
            // par_funk codes: "STO" adds only to the combo box, "ADD" adds only to the list box,
            // and "MOD" and "DEL" act on both. Either box may be null.
            bool i_was_selected = false;
            if (par_combobox != null) 
            {
                if (par_funk == "STO") 
                {
                    par_combobox.Items.Add(par_new);
                }
                if (par_funk == "MOD") 
                {
                    // The code records whether the item being renamed was the one selected.
                    if (par_combobox.SelectedIndex != -1 && par_combobox.SelectedItem.ToString() == par_old) 
                    {
                        i_was_selected = true;
                    }
                    // Mono raises SelectedIndexChanged with the removed item still in SelectedItem when
                    // an item above the selection is removed, so the selection is taken off meanwhile.
                    object o_sel = par_combobox.SelectedItem;
                    par_combobox.SelectedIndex = -1;
                    // A renamed item is appended at the end and does not keep its old position.
                    if (par_combobox.Items.Contains(par_old)) 
                    {
                        par_combobox.Items.Remove(par_old);
                        par_combobox.Items.Add(par_new);
                    }
                    // The new name is selected if the old one was. Otherwise the earlier selection
                    // object is restored.
                    if (i_was_selected) 
                    {
                        par_combobox.SelectedItem = par_new;
                    }
                    else
                        par_combobox.SelectedItem = o_sel;
                }
                if (par_funk == "DEL") 
                {
                    // If the deleted item was selected, the selection is cleared first, so o_sel
                    // is null and nothing is reselected.
                    if (par_combobox.SelectedIndex != -1 && par_combobox.SelectedItem.ToString() == par_old) 
                    {
                        par_combobox.SelectedIndex = -1;
                    }
                    object o_sel = par_combobox.SelectedItem;
                    par_combobox.SelectedIndex = -1;
                    par_combobox.Items.Remove(par_old);
                    par_combobox.SelectedItem = o_sel;
                }
            }
            if (par_listbox == null) return;  
            if (par_funk == "ADD") 
            {
                par_listbox.Items.Add(par_new);
            }
            if (par_funk == "MOD") 
            {
                // In the list box, a rename also appends the new name at the end, and only if the
                // old name is present.
                if (par_listbox.Items.Contains(par_old)) 
                {
                    par_listbox.Items.Remove(par_old);
                    par_listbox.Items.Add(par_new);
                }
            }
            if (par_funk == "DEL") 
            {
                par_listbox.Items.Remove(par_old);
            }
        }
        
        public void pr_onlyonespace(ComboBox par_combobox)  
        {
            // Empty, disabled or drop-down-list combo boxes are left untouched.
            if (par_combobox.Text == "" || !par_combobox.Enabled || par_combobox.DropDownStyle == ComboBoxStyle.DropDownList) 
            {
                return;
            }
            int selstart = par_combobox.SelectionStart;
            // Replace works in one pass over non-overlapping pairs, so three spaces become two.
            // The caret moves back by one, however many pairs were removed.
            if (par_combobox.Text.IndexOf("  ") >= 0) 
            {
                par_combobox.Text = par_combobox.Text.Replace("  ", " ");
                selstart--;
            }
            // Leading spaces are removed one at a time, and each one moves the caret back by one.
            while (par_combobox.Text.Length > 0 && par_combobox.Text.Substring(0, 1) == " ") 
            {
                par_combobox.Text = par_combobox.Text.Substring(1);
                selstart--;
            }
            // The caret is clamped to 0 through the text length before it is applied.
            if (selstart > par_combobox.Text.Length) selstart = par_combobox.Text.Length;
            if (selstart < 0) selstart = 0;
            par_combobox.SelectionStart = selstart;
        }
    } 
} 
