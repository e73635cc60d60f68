/*
 * Holds helpers of the main form that rotate two advert picture boxes, compare and look up records
 * in the in-memory lists, search those lists by sort key, and blank or re-enable the form's
 * controls. The lookup helpers scan lists such as _books, _authors and _relations linearly.
 * fn_find binary-searches a list that must already be sorted on its key.
 * fn_get_objectindexlist_from_lbx joins authors to objects through _relations. The blank and
 * enable routines walk the control tree recursively and pick their action from the first three
 * letters of each control's name. pr_update_spec_user sends the active user's settings through
 * fn_webrequest and stores the version the server answers with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace BelmeDex
{
    public partial class main : Form
    {
        /// <summary>
        /// Rotates two advert slots, keeping the index of each shown advert as a string in the
        /// picture box Tag. A first-slot Tag of -1 means nothing has been shown yet.
        /// </summary>
        public void pr_shift_commercials()
        {
            // With fewer than two adverts there is nothing to rotate, and the item[1] access below
            // would fail.
            if (_commercials == null || _commercials.items == null || _commercials.items.Count < 2) { return; }

            int in_index1 = Convert.ToInt32(pbx_comm_1.Tag);
            int in_index2 = Convert.ToInt32(pbx_comm_2.Tag);

            // First call: show adverts 0 and 1 side by side.
            if (in_index1 == -1)
            {
                pbx_comm_1.Image = _commercials.items[0].image;
                pbx_comm_1.Tag = "0";
                pbx_comm_2.Image = _commercials.items[1].image;
                pbx_comm_2.Tag = "1";
            }
            else
            {
                // Later calls move the second slot's advert into the first slot, then advance the
                // second slot by one, wrapping at in_comm_max. Example with in_comm_max 3 and Tags
                // 1 and 2: slot 1 gets item 2, and slot 2 goes from 3 back to 0.
                pbx_comm_1.Image = _commercials.items[in_index2].image;
                pbx_comm_1.Tag = in_index2.ToString();

                in_index2 = in_index2 + 1;
                if (in_index2 >= in_comm_max) { in_index2 = 0; }
                pbx_comm_2.Image = _commercials.items[in_index2].image;
                pbx_comm_2.Tag = in_index2.ToString();
            }
        }

        /// <summary>
        /// Returns true only when all seven listed fields are equal. It stops at the first field
        /// that differs. Fields not named here play no part in the result.
        /// </summary>
        public bool fn_compare_user(user par_user1, user par_user2)
        {
            if (par_user1.index != par_user2.index) { return false; }
            if (par_user1.autologin != par_user2.autologin) { return false; }
            if (par_user1.email != par_user2.email) { return false; }
            if (par_user1.language != par_user2.language) { return false; }
            if (par_user1.name != par_user2.name) { return false; }
            if (par_user1.password != par_user2.password) { return false; }
            if (par_user1.savepassword != par_user2.savepassword) { return false; }

            return true;
        }

        /// <summary>
        /// Sends the active user's index, encoded password, current dbversion and two
        /// capitalisation flags to the server. On success it adopts the version the server returns.
        /// </summary>
        public void pr_update_spec_user()
        {
            st_request = "userchangebdb.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password)
                         + "&par4=" + _activeuser.dbversion + "&par5=" + fn_bool2txt(_activeuser.first_letter_capital) + "&par6=" + fn_bool2txt(_activeuser.all_letter_capitals);

            // The shared fields st_request and st_result hold the request and reply, so they are
            // overwritten on every call.
            st_result = fn_webrequest(st_request, false);

            // Any reply without the success marker counts as a failure. A reply with the version
            // marker gets the version warning. Any other failure gets the general database
            // warning, and the user is left unchanged.
            if (st_result.IndexOf("RETTELSE OK") == -1)
            {
                if (st_result.IndexOf("VERSIONSFEJL") != -1)
                {
                    string st_text = fn_get_control_text("txtverserror");
                    WelreLix.mboxwarn_ok.ShowBox(this, st_text, st_typewarn);
                }
                else
                {
                    string st_text = fn_get_control_text("txtdberror");
                    WelreLix.mboxwarn_ok.ShowBox(this, st_text, st_typewarn);
                }

                return;
            }

            else
            {
                _xmldata = new xmlresult();
                // The server's new version is read from the labelled part of the reply and stored
                // in dbversion, which goes out as par4 on the next update.
                _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
                _activeuser.dbversion = _xmldata.text;
            }
        }

        /// <summary>
        /// Linear scan of _books. Returns the first book, in list order, whose index equals
        /// par_index or whose title equals par_text, or null if none match. Either key alone is
        /// enough, so callers can pass -1 or "" for the key they do not know. The lookups below
        /// follow the same rule on their own list and name field.
        /// </summary>
        public book fn_get_book_from_data(long par_index, string par_text)
        {
            foreach (var item in _books.items)
            {
                if (item.index == par_index || item.title == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        public booknovel fn_get_booknovel_from_data(long par_index, string par_text)
        {
            foreach (var item in _booknovels.items)
            {
                if (item.index == par_index || item.title == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        public antology fn_get_anthology_from_data(long par_index, string par_text)
        {
            foreach (var item in _antologies.items)
            {
                if (item.index == par_index || item.title == par_text)
                {
                    return item;
                }
            }

            return null;

        }

        public antologynovel fn_get_antonovel_from_data(long par_index, string par_text)
        {
            foreach (var item in _antologynovels.items)
            {
                if (item.index == par_index || item.title == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Looks up by index or exact name. fn_compare_authors calls it with -1 to search by name,
        /// and fn_get_authorlist_from_data calls it with "" to search by index.
        /// </summary>
        public author fn_get_author_from_data(long par_index, string par_text)
        {
            foreach (var item in _authors.items)
            {
                if (item.index == par_index || item.name == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        public series fn_get_series_from_data(long par_index, string par_text)
        {
            foreach (var item in _serieses.items)
            {
                if (item.index == par_index || item.name == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        public publisher fn_get_publisher_from_data(long par_index, string par_text)
        {
            foreach (var item in _publishers.items)
            {
                if (item.index == par_index || item.name == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        public category fn_get_category_from_data(long par_index, string par_text)
        {
            foreach (var item in _categories.items)
            {
                if (item.index == par_index || item.name == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on visitorname. The grant and blacklist lookups below use the same permission
        /// type and match field but search _grants and _blacklists instead.
        /// </summary>
        public permission fn_get_permission_from_data(long par_index, string par_text)
        {
            foreach (var item in _permissions.items)
            {
                if (item.index == par_index || item.visitorname == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        public permission fn_get_grant_from_data(long par_index, string par_text)
        {
            foreach (var item in _grants.items)
            {
                if (item.index == par_index || item.visitorname == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        public permission fn_get_blacklist_from_data(long par_index, string par_text)
        {
            foreach (var item in _blacklists.items)
            {
                if (item.index == par_index || item.visitorname == par_text)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Collects the authors linked by a relation of type par_type to the object par_index, in
        /// relation order. A relation whose authorindex matches no author adds a null entry.
        /// </summary>
        public List<author> fn_get_authorlist_from_data(long par_index, string par_type)
        {
            List<author> ls_authors = new List<author>();
            foreach (var relation in _relations.items)
            {
                if (relation.objectindex == par_index && relation.type == par_type)
                {
                    ls_authors.Add(fn_get_author_from_data(relation.authorindex, ""));
                }
            }


            return ls_authors;
        }

        /// <summary>
        /// Same search with no name filter.
        /// </summary>
        public List<long> fn_get_objectindexlist_from_lbx(ListBox par_authors, string par_type)
        {
            return fn_get_objectindexlist_from_lbx(par_authors, par_type, "");
        }

        /// <summary>
        /// Returns the indexes of objects of type par_type that are linked to every author named in
        /// par_authors. When par_author is not empty, those objects must also be linked to at least
        /// one author whose name contains par_author, ignoring case. An empty list means no match
        /// or an unresolvable list box.
        /// </summary>
        public List<long> fn_get_objectindexlist_from_lbx(ListBox par_authors, string par_type, string par_author)
        {

            List<long> ls_solutionlist = new List<long>();
            List<long> namelist = new List<long>();
            List<long> templist = new List<long>();
            List<long> intersectlist = new List<long>();

            foreach (var author in _authors.items)
            {
                // A list box entry counts only if it equals an author's name exactly. The
                // substring filter is matched case-insensitively through ToUpper.
                if (par_authors.Items.Contains(author.name)) { ls_solutionlist.Add(author.index); }
                if (par_author != "" && author.name.ToUpper().IndexOf(par_author.ToUpper()) >= 0) { namelist.Add(author.index); }
            }

            if (ls_solutionlist.Count() == 0 && namelist.Count() == 0)
            {
                return new List<long>();
            }

            // If any list box entry failed to resolve to exactly one author, the count differs and
            // the search gives up rather than ignoring the entry.
            if (ls_solutionlist.Count() != par_authors.Items.Count)
            {
                return new List<long>();
            }

            // Seed the candidate set: objects linked to any name-matching author, without
            // duplicates, or else objects linked to the first list box author. With an empty list
            // box and a name filter, the seed itself is the result, because the intersection loop
            // below does nothing.
            if (namelist.Count > 0)
            {
                foreach (var name in namelist)
                {
                    foreach (var relation in _relations.items)
                    {
                        if (relation.type == par_type & relation.authorindex == name & !templist.Contains(relation.objectindex)) { templist.Add(relation.objectindex); }
                    }
                }
            }
            else
            {
                foreach (var relation in _relations.items)
                {
                    if (relation.type == par_type & relation.authorindex == ls_solutionlist[0]) { templist.Add(relation.objectindex); }
                }
                
            }


            // Narrow the candidates once per list box author, keeping only objects that author is
            // also linked to. Example: list box authors 1 and 2 with relations 1→10, 1→11 and 2→11
            // give a seed of {10,11}, then {10,11} after author 1 and {11} after author 2.
            foreach (var listitem in ls_solutionlist)
            {
                foreach (var relation in _relations.items)
                {
                    if (relation.type == par_type & relation.authorindex == listitem & templist.Contains(relation.objectindex)) { intersectlist.Add(relation.objectindex); }
                }
                templist = new List<long>(intersectlist);
                intersectlist.Clear();
            }

            return templist;
        }

        /// <summary>
        /// True when the list box and par_authors hold the same number of entries and every list
        /// box name resolves to an author whose index is in par_authors. A null argument or an
        /// unknown name gives false.
        /// </summary>
        public bool fn_compare_authors(authors par_authors, ListBox par_listbox)
        {
            if (par_listbox == null || par_listbox.Items == null || par_authors == null || par_authors.items == null) { return false; }

            if (par_authors.items.Count != par_listbox.Items.Count) { return false; }

            foreach (object st_author in par_listbox.Items)
            {
                author au_author = fn_get_author_from_data(-1, st_author.ToString());
                if (au_author == null) { return false; }
                long in_author = au_author.index;
                bool ind_identical = false;

                foreach (var author in par_authors.items)
                {
                    if (in_author == author.index)
                    {
                        ind_identical = true;
                        break;
                    }
                }

                if (ind_identical == false) { return false; }
            }

            return true;
        }

        
        /// <summary>
        /// Searches by sort text only. The parent part of the key is not used.
        /// </summary>
        public int fn_find(object par_list, string par_string, long par_index)
        {
            return fn_find(par_list, par_string, par_index, -1);
        }

        /// <summary>
        /// Binary search over one of ten list types. It returns the item position or -1. Text lists
        /// are searched on sortkrit, and the key is the trimmed upper-cased par_string, or
        /// "parent|STRING" when par_parent is given. A relations list is searched on authorindex
        /// against par_index. The list must be sorted ascending by that key, using string.CompareTo
        /// for text.
        /// </summary>
        public int fn_find(object par_list, string par_string, long par_index, long par_parent)
        {
            // Gives up when there is no list, or when both the text and the index are empty.
            if (par_list == null | (par_string == "" & par_index == -1)) { return -1; }

            int in_middle;
            int in_low = 0;
            int in_high;
            int in_count = -1;
            
            string st_itemtext = ""; //items[I].sortkrit necessary element
            long in_authorindex = -1;
            // Upper-casing the search text means sortkrit values must be stored upper-cased for an
            // exact match to succeed.
            string st_text = par_string.Trim().ToUpper();
            if (par_parent != -1) { st_text = par_parent.ToString() + "|" + par_string.ToUpper(); } 

            if (par_list.GetType() == typeof (books))         { in_count   = ((books)par_list).items.Count;         } 
            if (par_list.GetType() == typeof (booknovels))    { in_count   = ((booknovels)par_list).items.Count;    }               
            if (par_list.GetType() == typeof (antologies))    { in_count   = ((antologies)par_list).items.Count;    }  
            if (par_list.GetType() == typeof (antologynovels)){ in_count   = ((antologynovels)par_list).items.Count;} 
            if (par_list.GetType() == typeof (authors))       { in_count   = ((authors)par_list).items.Count;       }  
            if (par_list.GetType() == typeof (serieses))      { in_count   = ((serieses)par_list).items.Count;      }
            if (par_list.GetType() == typeof (publishers))    { in_count   = ((publishers)par_list).items.Count;    }
            if (par_list.GetType() == typeof (categories))    { in_count   = ((categories)par_list).items.Count;    }
            if (par_list.GetType() == typeof (permissions))   { in_count   = ((permissions)par_list).items.Count;   }
            if (par_list.GetType() == typeof (relations))     { in_count   = ((relations)par_list).items.Count;     }

            // An empty list cannot contain the key.
            if (in_count == 0) { return -1; }



            in_middle = in_count / 2;
            in_high = in_count - 1;

            if (par_list.GetType() == typeof (books))          { st_itemtext = ((books)par_list).items[in_middle].sortkrit;          }               
            if (par_list.GetType() == typeof (booknovels))     { st_itemtext = ((booknovels)par_list).items[in_middle].sortkrit;     }  
            if (par_list.GetType() == typeof (antologies))     { st_itemtext = ((antologies)par_list).items[in_middle].sortkrit;     }  
            if (par_list.GetType() == typeof (antologynovels)) { st_itemtext = ((antologynovels)par_list).items[in_middle].sortkrit; }  
            if (par_list.GetType() == typeof (authors))        { st_itemtext = ((authors)par_list).items[in_middle].sortkrit;        }  
            if (par_list.GetType() == typeof (serieses))       { st_itemtext = ((serieses)par_list).items[in_middle].sortkrit;       }
            if (par_list.GetType() == typeof (publishers))     { st_itemtext = ((publishers)par_list).items[in_middle].sortkrit;     }
            if (par_list.GetType() == typeof (categories))     { st_itemtext = ((categories)par_list).items[in_middle].sortkrit;     }
            if (par_list.GetType() == typeof (permissions))    { st_itemtext = ((permissions)par_list).items[in_middle].sortkrit;    }
            // For relation lists st_itemtext stays "", so the text part of the loop test is only
            // settled when par_string is "". For the other lists in_authorindex stays -1, so
            // par_index must be -1 there for a text match to end the loop.
            if (par_list.GetType() == typeof (relations)) { in_authorindex = ((relations)par_list).items[in_middle].authorindex; }

           

            // && binds tighter than ||, so the loop continues while the text differs or the index
            // differs.
            while (st_text != "" && st_text.CompareTo(st_itemtext) != 0 || par_index != in_authorindex)
            {
                // The bounds move to in_middle itself, not one past it, so the range only shrinks
                // to two neighbours. The block below then tests both ends directly.
                if (st_text != "" && st_text.CompareTo(st_itemtext) == -1 || par_index < in_authorindex) { in_high = in_middle; }
                if (st_text != "" && st_text.CompareTo(st_itemtext) == 1  || par_index > in_authorindex) { in_low = in_middle; }

                // Example with 5 items and the key at position 4: middle starts at 2, low moves to
                // 2, middle becomes 3, low moves to 3, and the gap of 1 makes items[4] match as
                // in_high.
                if (in_high - in_low < 2)
                {
                    if (par_list.GetType() == typeof (books) && st_text == ((books)par_list).items[in_high].sortkrit) { return in_high; }
                    if (par_list.GetType() == typeof (booknovels)  && st_text == ((booknovels)par_list).items[in_high].sortkrit)  { return in_high; }
                    if (par_list.GetType() == typeof (antologies)  && st_text == ((antologies)par_list).items[in_high].sortkrit)  { return in_high; }
                    if (par_list.GetType() == typeof (antologynovels)  && st_text == ((antologynovels)par_list).items[in_high].sortkrit)  { return in_high; }
                    if (par_list.GetType() == typeof (authors)  && st_text == ((authors)par_list).items[in_high].sortkrit)  { return in_high; }
                    if (par_list.GetType() == typeof (serieses)  && st_text == ((serieses)par_list).items[in_high].sortkrit)  { return in_high; }
                    if (par_list.GetType() == typeof (publishers)  && st_text == ((publishers)par_list).items[in_high].sortkrit)  { return in_high; }
                    if (par_list.GetType() == typeof (categories)  && st_text == ((categories)par_list).items[in_high].sortkrit)  { return in_high; }
                    if (par_list.GetType() == typeof (permissions)  && st_text == ((permissions)par_list).items[in_high].sortkrit)  { return in_high; }
                    if (par_list.GetType() == typeof (relations)   && par_index == ((relations)par_list).items[in_high].authorindex)  { return in_high; }
                    
                    if (par_list.GetType() == typeof (books) && st_text == ((books)par_list).items[in_low].sortkrit) { return in_low; }
                    if (par_list.GetType() == typeof (booknovels)  && st_text == ((booknovels)par_list).items[in_low].sortkrit)  { return in_low; }
                    if (par_list.GetType() == typeof (antologies)  && st_text == ((antologies)par_list).items[in_low].sortkrit)  { return in_low; }
                    if (par_list.GetType() == typeof (antologynovels)  && st_text == ((antologynovels)par_list).items[in_low].sortkrit)  { return in_low; }
                    if (par_list.GetType() == typeof (authors)  && st_text == ((authors)par_list).items[in_low].sortkrit)  { return in_low; }
                    if (par_list.GetType() == typeof (serieses)  && st_text == ((serieses)par_list).items[in_low].sortkrit)  { return in_low; }
                    if (par_list.GetType() == typeof (publishers)  && st_text == ((publishers)par_list).items[in_low].sortkrit)  { return in_low; }
                    if (par_list.GetType() == typeof (categories)  && st_text == ((categories)par_list).items[in_low].sortkrit)  { return in_low; }
                    if (par_list.GetType() == typeof (permissions)  && st_text == ((permissions)par_list).items[in_low].sortkrit)  { return in_low; }
                    if (par_list.GetType() == typeof (relations)   && par_index == ((relations)par_list).items[in_low].authorindex) { return in_low; }

                    return -1;
                }

                // Written as low plus half the gap, which keeps the midpoint inside the current
                // range.
                in_middle = in_low + (in_high - in_low)  / 2;

                if (par_list.GetType() == typeof (books))          { st_itemtext = ((books)par_list).items[in_middle].sortkrit;          }               
                if (par_list.GetType() == typeof (booknovels))     { st_itemtext = ((booknovels)par_list).items[in_middle].sortkrit;     }  
                if (par_list.GetType() == typeof (antologies))     { st_itemtext = ((antologies)par_list).items[in_middle].sortkrit;     }  
                if (par_list.GetType() == typeof (antologynovels)) { st_itemtext = ((antologynovels)par_list).items[in_middle].sortkrit; }  
                if (par_list.GetType() == typeof (authors))        { st_itemtext = ((authors)par_list).items[in_middle].sortkrit;        }  
                if (par_list.GetType() == typeof (serieses))       { st_itemtext = ((serieses)par_list).items[in_middle].sortkrit;       }
                if (par_list.GetType() == typeof (publishers))     { st_itemtext = ((publishers)par_list).items[in_middle].sortkrit;     }
                if (par_list.GetType() == typeof (categories))     { st_itemtext = ((categories)par_list).items[in_middle].sortkrit;     }
                if (par_list.GetType() == typeof (permissions))    { st_itemtext = ((permissions)par_list).items[in_middle].sortkrit;    }
                if (par_list.GetType() == typeof (relations)) { in_authorindex = ((relations)par_list).items[in_middle].authorindex; }
            }

            // Reached only when the item at in_middle matched the key.
            return in_middle;
        }

        /// <summary>
        /// Blanks every control on the form, working down through each top-level control and its
        /// children.
        /// </summary>
        public void pr_blank_all()
        {
            foreach (Control lpc_item in (this.Controls))
            {
                pr_blank_all(lpc_item);
            }
        }

        /// <summary>
        /// Disables every control except those whose names start with pbx or tbp, and clears its
        /// content according to its name prefix. A name shorter than three characters is simply
        /// disabled.
        /// </summary>
        public void pr_blank_all(Control par_control)
        {
            if (par_control.Name.Length < 3 || (par_control.Name.Substring(0, 3) != "pbx" & par_control.Name.Substring(0, 3) != "tbp"))
            {
                par_control.Enabled = false;
            }

            // The content is chosen by name prefix alone, so a control must really be of the type
            // its prefix implies, or the cast throws. A name needs at least four characters to be
            // cleared.
            if (par_control.Name.Length > 3 && par_control.Name.Substring(0, 3) == "lbx") { ((ListBox)(par_control)).Items.Clear();  }
            if (par_control.Name.Length > 3 && par_control.Name.Substring(0, 3) == "tbx") { ((TextBox)(par_control)).Text = ""; }
            if (par_control.Name.Length > 3 && par_control.Name.Substring(0, 3) == "cbx") { ((ComboBox)(par_control)).Text = ""; }
            if (par_control.Name.Length > 3 && par_control.Name.Substring(0, 3) == "chb") { ((CheckBox)(par_control)).Checked = false; }
            if (par_control.Name.Length > 3 && par_control.Name.Substring(0, 3) == "lbl") { ((Label)(par_control)).Text = "";}
            if (par_control.Name.Length > 3 && par_control.Name.Substring(0, 3) == "lvi") { ((ListView)(par_control)).Items.Clear();}

            // Children are visited after their parent, so a disabled container's contents are
            // still cleared one by one.
            foreach (Control lpc_item in (par_control).Controls)
            {
                pr_blank_all(lpc_item);
            }
        }

        /// <summary>
        /// Re-enables the form's controls, working down from each top-level control.
        /// </summary>
        public void pr_enable_all()
        {
            foreach (Control lpc_item in (this.Controls))
            {
                pr_enable_all(lpc_item);
            }
        }

        public void pr_enable_all(Control par_control)
        {
            // Buttons wider than 90 pixels, except btn_abbreviations, are left as they are. The
            // return also skips any controls inside them.
            if (par_control.Name.Length > 3 && par_control.Name.Substring(0, 3) == "btn" && par_control.Width > 90 && par_control.Name != "btn_abbreviations") { return; }
            par_control.Enabled = true;

            foreach (Control lpc_item in (par_control).Controls)
            {
                // These two tab pages, and everything inside them, are not visited, so they keep
                // whatever Enabled state they already had.
                if (lpc_item.Name != "tbp_bshortstory" && lpc_item.Name != "tbp_ashortstory") { pr_enable_all(lpc_item); }
            }
        }

        public void pr_load_bookdata(long par_index)
        {
            pr_load_bookdata(par_index,par_index);
        }
    }
}
