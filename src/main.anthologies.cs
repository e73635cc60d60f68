/*
 * Handles the buttons that delete categories, create, change and delete anthologies and the short
 * stories in them, and create books, each by sending a PHP request built from the form fields and
 * the active user. Every handler follows the same path: it builds a query string, calls
 * fn_webrequest, looks for a success marker in the reply and shows a version or database warning
 * if it is missing. On success it reads the new "medlversion" into _activeuser.dbversion, which
 * the next request sends back as par4. It then parses the returned record with fn_getlabeldata,
 * updates the shared in-memory lists and relations, and refreshes the list boxes and input fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelmeDex
{
	public partial class main : System.Windows.Forms.Form  
	{

/// <summary>
/// Deletes the category named in tbx_category on the server, then removes every local category
/// whose name equals the list box selection and refreshes both category combo boxes.
/// </summary>
void btn_cat_delete_Click(object sender, System.EventArgs e)
{

    // The user can cancel here, and no request is sent.
    if( fn_confirm_delete("cat", this.tbx_category.Text.Trim()) == false )return;
    // par1 is the user index, par3 the encoded password, par4 the database version last received
    // from the server, and par5 the encoded category name.
    st_request = "delcategory.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion + 
              "&par5=" + fn_text2ascii(this.tbx_category.Text.Trim());
    st_result = fn_webrequest(st_request, false);

    // Without the success marker nothing local is changed; "VERSIONSFEJL" gets its own message and
    // any other reply is shown as a database error.
    if( st_result.IndexOf("CATEGORY SLETTET") == -1)
    {
	if( st_result.IndexOf("VERSIONSFEJL") != -1 )
	{
	    string st_text = fn_get_control_text("txtverserror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
        else
	{
	    string st_text = fn_get_control_text("txtdberror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
	return;
    }

    _xmldata = new xmlresult();
    // The new version is read from position 0 and stored, so the next request carries the version
    // the server now expects.
    _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
    _activeuser.dbversion = _xmldata.text;

    // ToList iterates over a copy, so Remove can change _categories.items inside the loop without
    // breaking the enumeration; every entry with a matching name is removed.
    foreach (category _category in _categories.items.ToList())
        {
     	  if(_category.name == lbx_category.SelectedItem.ToString())
          {
             _categories.items.Remove(_category);
          }
        }

    // Both combo boxes get the same "DEL" update, one for cbx_category and one for cbx_tscategory,
    // so the deleted name disappears from each.
    pr_update_box(this.cbx_category, null, lbx_category.SelectedItem.ToString(), this.tbx_category.Text.Trim(), "DEL");
    pr_update_box(this.cbx_tscategory, null, lbx_category.SelectedItem.ToString(), this.tbx_category.Text.Trim(), "DEL");
 
    pr_load_categories(false, "CAT");
    // The selection is cleared only after the last read of lbx_category.SelectedItem above,
    // because those reads need an item to be selected.
    lbx_category.SelectedIndex = -1;

    this.tbx_category.Focus();
}

/// <summary>
/// Creates an anthology from the trimmed title and the chosen publisher, then adds the record
/// returned by the server to the local list.
/// </summary>
void btn_anto_store_Click(object sender, System.EventArgs e)
{

    this.tbx_anthology.Text = this.tbx_anthology.Text.Trim();
    // par6 is the index of the publisher whose data matches the combo box text; this line needs an
    // item in cbx_apublisher to be selected.
    st_request = "oprantology.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion + 
              "&par5=" + fn_text2ascii(this.tbx_anthology.Text.Trim()) + "&par6=" 
	      + fn_get_publisher_from_data(-1, cbx_apublisher.SelectedItem.ToString()).index.ToString();
    st_result = fn_webrequest(st_request, false);

    if( st_result.IndexOf("ANTOLOGY OPRETTET") == -1)
    {
	if( st_result.IndexOf("VERSIONSFEJL") != -1 )
	{
	    string st_text = fn_get_control_text("txtverserror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
        else
	{
	    string st_text = fn_get_control_text("txtdberror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
	return;
    }

    _xmldata = new xmlresult();
    _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
    _activeuser.dbversion = _xmldata.text;

    // A fresh xmlresult restarts the label scan from its default position instead of continuing
    // after "medlversion"; each following call starts where the previous label was found, so the
    // labels are read in reply order.
    _xmldata = new xmlresult();
    _antology = new antology();
    _xmldata = fn_getlabeldata(st_result, "(  antoindex)", _xmldata.position);
    // The anthology is built from the server's reply rather than the form fields, so it carries
    // the server-assigned index and user index.
    _antology.index = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antouserindex)", _xmldata.position);
    _antology.userindex = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antoname)", _xmldata.position);
    _antology.title = _xmldata.text;
    _xmldata = fn_getlabeldata(st_result, "(  antopublisher)", _xmldata.position);
    _antology.publisherindex = Convert.ToInt32(_xmldata.text);

    _antologies.items.Add(_antology);
    // The list is kept ordered by sortkrit, which pr_load_antologies presumably relies on when it
    // fills the list box.
    _antologies.items.Sort
    (
               delegate(antology d1, antology d2)
               {
                  return d1.sortkrit.CompareTo(d2.sortkrit);
               }
    );

    pr_load_antologies(false);
    // Scrolls the list box so the new title is at the top of the view, then shows the new count.
    lbx_anthologies.TopIndex = lbx_anthologies.Items.IndexOf(_antology.title);
    lbl_anthology_count.Text = this.lbx_anthologies.Items.Count.ToString();
    // The title, publisher and selection are cleared so the next entry starts empty.
    this.tbx_anthology.Text = "";
    this.cbx_apublisher.SelectedIndex = -1;
    lbx_anthologies.SelectedIndex = -1;
    this.tbx_anthology.Focus();
}

/// <summary>
/// Renames an anthology or changes its publisher: the old title comes from the list box selection
/// and the new one from tbx_anthology.
/// </summary>
void btn_anto_modify_Click(object sender, System.EventArgs e)
{

    this.tbx_anthology.Text = this.tbx_anthology.Text.Trim();
    // par5 carries the old title, which identifies the record on the server, and par6 and par7
    // carry the new title and publisher index.
    st_request = "corrantology.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion + 
              "&par5=" + fn_text2ascii(lbx_anthologies.SelectedItem.ToString()) + "&par6=" + fn_text2ascii(this.tbx_anthology.Text.Trim()) +
	     "&par7=" + fn_get_publisher_from_data(-1, cbx_apublisher.SelectedItem.ToString()).index.ToString();
    st_result = fn_webrequest(st_request, false);

    if( st_result.IndexOf("ANTOLOGY RETTET") == -1)
    {
	if( st_result.IndexOf("VERSIONSFEJL") != -1 )
	{
	    string st_text = fn_get_control_text("txtverserror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
        else
	{
	    string st_text = fn_get_control_text("txtdberror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
	return;
    }

    _xmldata = new xmlresult();
    _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
    _activeuser.dbversion = _xmldata.text;

    // The changed record is parsed from the reply in the same label order as when storing.
    _xmldata = new xmlresult();
    _antology = new antology();
    _xmldata = fn_getlabeldata(st_result, "(  antoindex)", _xmldata.position);
    _antology.index = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antouserindex)", _xmldata.position);
    _antology.userindex = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antoname)", _xmldata.position);
    _antology.title = _xmldata.text;
    _xmldata = fn_getlabeldata(st_result, "(  antopublisher)", _xmldata.position);
    _antology.publisherindex = Convert.ToInt32(_xmldata.text);

    this.tbx_anthology.Text = "";
    // Every local anthology with the old title is removed, then the server's version is added, so
    // the change replaces the entry instead of duplicating it; clearing tbx_anthology above does
    // not matter because the match uses the list box selection.
    foreach (antology _found in _antologies.items.ToList())
        {
           if(_found.title == lbx_anthologies.SelectedItem.ToString())
           {
              _antologies.items.Remove(_found);
           }
        }

    _antologies.items.Add(_antology);
    // The list is sorted again because the new title may have a different sort position.
    _antologies.items.Sort
    (
               delegate(antology d1, antology d2)
               {
                  return d1.sortkrit.CompareTo(d2.sortkrit);
               }
    );

    pr_load_antologies(false);
    lbx_anthologies.TopIndex = lbx_anthologies.Items.IndexOf(_antology.title);
    lbl_anthology_count.Text = this.lbx_anthologies.Items.Count.ToString();

    this.cbx_apublisher.SelectedIndex = -1;
    lbx_anthologies.SelectedIndex = -1;
    this.tbx_anthology.Focus();
}

/// <summary>
/// Deletes the selected anthology on the server and then from the local list and the list box.
/// </summary>
void btn_anto_delete_Click(object sender, System.EventArgs e)
{
    // The confirmation and the request both use the list box selection, so an anthology must be
    // selected before this runs.
    if( fn_confirm_delete("anto", lbx_anthologies.SelectedItem.ToString()) == false )return;
    st_request = "delantology.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion + 
              "&par5=" + fn_text2ascii(lbx_anthologies.SelectedItem.ToString());
    st_result = fn_webrequest(st_request, false);

    if( st_result.IndexOf("ANTOLOGY SLETTET") == -1)
    {
	if( st_result.IndexOf("VERSIONSFEJL") != -1 )
	{
	    string st_text = fn_get_control_text("txtverserror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
        else
	{
	    string st_text = fn_get_control_text("txtdberror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
	return;
    }

    _xmldata = new xmlresult();
    _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
    _activeuser.dbversion = _xmldata.text;

    this.tbx_anthology.Text = "";
    // All local anthologies whose title equals the selection are removed, iterating over a copy so
    // Remove is safe inside the loop.
    foreach (antology _found in _antologies.items.ToList())
    {
	if(_found.title == lbx_anthologies.SelectedItem.ToString())
	{
	   _antologies.items.Remove(_found);
	}
    }

    // The item is removed from the list box directly instead of reloading it, and the count is
    // taken after the removal.
    lbx_anthologies.Items.Remove(lbx_anthologies.SelectedItem);
    lbl_anthology_count.Text = this.lbx_anthologies.Items.Count.ToString();

    this.cbx_apublisher.SelectedIndex = -1;
    lbx_anthologies.SelectedIndex = -1;
    this.tbx_anthology.Focus();
}

/// <summary>
/// A change of publisher only updates which anthology buttons are enabled.
/// </summary>
void cbx_apublisher_SelectedIndexChanged(object sender, System.EventArgs e)
{
    pr_handle_anthology_buttons();
}

/// <summary>
/// Adds a short story to the current anthology, together with its author relations, then reloads
/// the authors and the anthology's story list.
/// </summary>
void btn_antosub_store_Click(object sender, System.EventArgs e)
{

    this.tbx_ashortstory.Text = this.tbx_ashortstory.Text.Trim();
    // Author indices are joined with a trailing semicolon; for authors with indices 12 and 7 in
    // lbx_aauthor the result is "12;7;", and an empty author list sends an empty string.
    string st_ids = "";
    author _found;
    foreach( object _object in this.lbx_aauthor.Items )
    {
	_found = fn_get_author_from_data(-1, _object.ToString());
	st_ids = st_ids + _found.index.ToString() + ";";
    }

    // par6 is the index of _currentantology, which must already be set; par7 sends the pages text
    // unchanged, and par8 sends the author index list.
    st_request = "oprantologysub.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion + 
              "&par5=" + fn_text2ascii(this.tbx_ashortstory.Text.Trim()) + "&par6=" + _currentantology.index.ToString() + "&par7="
              + this.tbx_aspages.Text + "&par8=" + st_ids;
    st_result = fn_webrequest(st_request, false);

    if( st_result.IndexOf("ANTOLOGY SUB OPRETTET") == -1)
    {
	if( st_result.IndexOf("VERSIONSFEJL") != -1 )
	{
	    string st_text = fn_get_control_text("txtverserror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
        else
	{
	    string st_text = fn_get_control_text("txtdberror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
	return;
    }


    _xmldata = new xmlresult();
    _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
    _activeuser.dbversion = _xmldata.text;

    // The story record is parsed from the reply starting at a fresh position, so its index and
    // anthology index come from the server.
    _xmldata = new xmlresult();
    _antologynovel = new antologynovel();
    _xmldata = fn_getlabeldata(st_result, "(  antosubindex)", _xmldata.position);
    _antologynovel.index = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antosubuserindex)", _xmldata.position);
    _antologynovel.userindex = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antosubantoindex)", _xmldata.position);
    _antologynovel.antologyindex = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antosubname)", _xmldata.position);
    _antologynovel.title = _xmldata.text;
    _xmldata = fn_getlabeldata(st_result, "(  antosubpages)", _xmldata.position);
    _antologynovel.pages = Convert.ToInt32(_xmldata.text);

    _antologynovels.items.Add(_antologynovel);
    _antologynovels.items.Sort
    (
               delegate(antologynovel d1, antologynovel d2)
               {
                  return d1.sortkrit.CompareTo(d2.sortkrit);
               }
    );
 
    // Reads every relation block in the reply: the loop runs until fn_getlabeldata returns a
    // negative position for "relindex", meaning no more blocks.
    _xmldata = new xmlresult();
    while(_xmldata.position >= 0)
    {
	   _relation = new relation();
	   _xmldata = fn_getlabeldata(st_result, "(  relindex)", _xmldata.position);
	   // The fields are read only when a "relindex" label was found, so the final failed search
	   // adds no empty relation.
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

    // Relations are kept ordered by author index, unlike the other lists, which are ordered by
    // sortkrit.
    _relations.items.Sort
    (
               delegate(relation d1, relation d2)
               {
                  return d1.authorindex.CompareTo(d2.authorindex);
               }
    );

    // Authors are reloaded for "ANT" before the anthology is reloaded by the title in
    // lbl_anthologititle, and the new story is then scrolled into view.
    pr_load_authors(false, "ANT");
    pr_load_antology(this.lbl_anthologititle.Text, -1);
    lbx_ashortstories.TopIndex = lbx_ashortstories.Items.IndexOf(_antologynovel.title);
    lbx_ashortstories.SelectedIndex = -1;
    this.tbx_ashortstory.Focus();
}

/// <summary>
/// Changes the selected short story of the current anthology and replaces its author relations with
/// the ones the server returns.
/// </summary>
void btn_antosub_modify_Click(object sender, System.EventArgs e)
{
    this.tbx_ashortstory.Text = this.tbx_ashortstory.Text.Trim();
    string st_ids = "";
    author _found;
    foreach( object _object in this.lbx_aauthor.Items )
    {
	_found = fn_get_author_from_data(-1, _object.ToString());
	st_ids = st_ids + _found.index.ToString() + ";";
    }
    // par5 is the old title from the selection, par6 the new title, par7 the anthology index, par8
    // the pages text and par9 the author indices.
    st_request = "corrantologysub.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion + 
              "&par5=" + fn_text2ascii(lbx_ashortstories.SelectedItem.ToString()) + "&par6=" + fn_text2ascii(this.tbx_ashortstory.Text.Trim()) + "&par7=" + _currentantology.index.ToString() + 
              "&par8=" + this.tbx_aspages.Text + "&par9=" + st_ids;
    st_result = fn_webrequest(st_request, false);

    if( st_result.IndexOf("ANTOLOGY SUB RETTET") == -1)
    {
	if( st_result.IndexOf("VERSIONSFEJL") != -1 )
	{
	    string st_text = fn_get_control_text("txtverserror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
        else
	{
	    string st_text = fn_get_control_text("txtdberror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
	return;
    }


    _xmldata = new xmlresult();
    _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
    _activeuser.dbversion = _xmldata.text;

    _xmldata = new xmlresult();
    _antologynovel = new antologynovel();
    _xmldata = fn_getlabeldata(st_result, "(  antosubindex)", _xmldata.position);
    _antologynovel.index = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antosubuserindex)", _xmldata.position);
    _antologynovel.userindex = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antosubantoindex)", _xmldata.position);
    _antologynovel.antologyindex = Convert.ToInt64(_xmldata.text);
    _xmldata = fn_getlabeldata(st_result, "(  antosubname)", _xmldata.position);
    _antologynovel.title = _xmldata.text;
    _xmldata = fn_getlabeldata(st_result, "(  antosubpages)", _xmldata.position);
    _antologynovel.pages = Convert.ToInt32(_xmldata.text);

    // A story is removed only if both title and anthology index match, so a story with the same
    // title in another anthology stays; the single & evaluates both sides, which is harmless here.
    foreach (antologynovel _foundnovel in _antologynovels.items.ToList())
        {
           if((_foundnovel.title == lbx_ashortstories.SelectedItem.ToString()) & (_foundnovel.antologyindex == _currentantology.index))
           {
              _antologynovels.items.Remove(_foundnovel);
           }
        }

     _antologynovels.items.Add(_antologynovel);

     _antologynovels.items.Sort
     (
               delegate(antologynovel d1, antologynovel d2)
               {
                  return d1.sortkrit.CompareTo(d2.sortkrit);
               }
     );


   // The old relations of type "A" for this story's index are dropped before the reply's relations
   // are added, so authors taken off the story do not linger.
   foreach (relation _foundrelation in _relations.items.ToList())
   {
	if((_foundrelation.objectindex == _antologynovel.index) & (_foundrelation.type == "A"))
	{
	    _relations.items.Remove(_foundrelation);
	}
    }

    // Same relation-parsing loop as when storing, stopping when no further "relindex" is found.
    _xmldata = new xmlresult();
    while(_xmldata.position >= 0)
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

    _relations.items.Sort
    (
               delegate(relation d1, relation d2)
               {
                  return d1.authorindex.CompareTo(d2.authorindex);
               }
    );

    // The anthology is reloaded before the story is scrolled to, because TopIndex looks the title
    // up in the refreshed list box.
    pr_load_antology(this.lbl_anthologititle.Text, -1);
    lbx_ashortstories.TopIndex = lbx_ashortstories.Items.IndexOf(_antologynovel.title);
    pr_load_authors(false, "ANT");
    lbl_ashortstory_count.Text = this.lbx_ashortstories.Items.Count.ToString();
    // The pages, title and selection are cleared only after the reload, which reads the selection
    // no more.
    this.tbx_aspages.Text = "";
    this.tbx_ashortstory.Text = "";
    lbx_ashortstories.SelectedIndex = -1;
    this.tbx_ashortstory.Focus();
}

/// <summary>
/// Deletes the short story identified by _currentantologynovel, then drops its local entry, its
/// relations of type "A" and its list box line.
/// </summary>
void btn_antosub_delete_Click(object sender, System.EventArgs e)
{

    // The confirmation shows the title in tbx_ashortstory, but the request identifies the story by
    // _currentantologynovel.index, so that field must refer to the same story.
    if( fn_confirm_delete("antosub", this.tbx_ashortstory.Text.Trim()) == false )return;
    st_request = "delantologysub.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion + 
              "&par5=" + this._currentantologynovel.index.ToString();
    st_result = fn_webrequest(st_request, false);

    // This handler checks the reply for the marker "ANTOLOGY SLETTET".
    if( st_result.IndexOf("ANTOLOGY SLETTET") == -1)
    {
	if( st_result.IndexOf("VERSIONSFEJL") != -1 )
	{
	    string st_text = fn_get_control_text("txtverserror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
        else
	{
	    string st_text = fn_get_control_text("txtdberror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
	return;
    }

    _xmldata = new xmlresult();
    _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
    _activeuser.dbversion = _xmldata.text;

    // Local removal matches the text box title within the current anthology, not the story index
    // sent to the server.
    foreach (antologynovel _found in _antologynovels.items.ToList())
    {
	if((_found.title == this.tbx_ashortstory.Text.Trim()) & (_found.antologyindex == this._currentantology.index))
	{
	   _antologynovels.items.Remove(_found);
	}
    }

    // Relations are matched by the story's index and type "A", so relations of other kinds with
    // the same object index are kept.
    foreach (relation _found in _relations.items.ToList())
    {
	if((_found.objectindex == _currentantologynovel.index) & (_found.type == "A"))
	{
	    _relations.items.Remove(_found);
	}
    }


    // The list box line is removed by its text, which must equal the trimmed title to be found.
    lbx_ashortstories.Items.Remove(this.tbx_ashortstory.Text.Trim());


    pr_load_authors(false, "ANT");
    pr_load_antology(this.lbl_anthologititle.Text, -1);
    lbl_ashortstory_count.Text = this.lbx_ashortstories.Items.Count.ToString();

    this.tbx_aspages.Text = "";
    this.tbx_ashortstory.Text = "";
    lbx_ashortstories.SelectedIndex = -1;
    this.tbx_ashortstory.Focus();
}

/// <summary>
/// Creates a book whose authorship is either a list of authors or a series, and whose pages may be
/// forced to zero by its category.
/// </summary>
void btn_book_store_Click(object sender, System.EventArgs e)
{

    this.tbx_booktitle.Text = this.tbx_booktitle.Text.Trim();
    string st_ids = "";
    author _found;
    // "-1" is sent as par9 when no series is chosen.
    string st_series = "-1";
    // With no series chosen the authors are collected as "12;7;"-style indices; with a series
    // chosen, st_ids stays empty and only the series index is sent.
    if( this.cbx_series.SelectedIndex == -1 )
    {
       foreach( object _object in this.lbx_bauthor.Items )
       {
  	  _found = fn_get_author_from_data(-1, _object.ToString());
	  st_ids = st_ids + _found.index.ToString() + ";";
       }
    }
    else
    {
	st_series = fn_get_series_from_data(-1, cbx_series.SelectedItem.ToString()).index.ToString();
    }

    // If the chosen category has subtitles set, "0" is sent instead of the typed page count; a
    // category must be selected here.
    string st_pages = this.tbx_bpages.Text;
    if(fn_get_category_from_data(-1, cbx_category.SelectedItem.ToString()).subtitles == true)
    {
	st_pages = "0";
    }

    // par6 is the volumes text, par7 the pages, par10 the publisher index and par11 the category
    // index, all taken from the current selections.
    st_request = "oprbook.php?par1=" + _activeuser.index.ToString() + "&par3=" + fn_text2ascii(_activeuser.password) + "&par4=" + _activeuser.dbversion + 
              "&par5=" + fn_text2ascii(this.tbx_booktitle.Text.Trim()) + "&par6=" + this.tbx_volumes.Text + "&par7=" + st_pages + "&par8=" + st_ids + "&par9=" + st_series
	      + "&par10=" + fn_get_publisher_from_data(-1, cbx_bpublisher.SelectedItem.ToString()).index.ToString() 
              + "&par11=" + fn_get_category_from_data(-1, this.cbx_category.SelectedItem.ToString()).index.ToString();

    st_result = fn_webrequest(st_request, false);

    if( st_result.IndexOf("BOOK OPRETTET") == -1)
    {
	if( st_result.IndexOf("VERSIONSFEJL") != -1 )
	{
	    string st_text = fn_get_control_text("txtverserror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
        else
	{
	    string st_text = fn_get_control_text("txtdberror");
	    WelreLix.mboxwarn_ok.ShowBox(this, st_text, this.st_typewarn);
	}
	return;
    }

    _xmldata = new xmlresult();
    _xmldata = fn_getlabeldata(st_result, "(  medlversion)", 0);
    _activeuser.dbversion = _xmldata.text;

    // The book is parsed from the reply in a fixed label order, from "bookindex" to
    // "bookpublisher", each search starting where the previous one ended.
    _xmldata = new xmlresult();
    _book = new book();
    _xmldata = fn_getlabeldata(st_result, "(  bookindex)", _xmldata.position);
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

    _books.items.Add(_book);
    _books.items.Sort
    (
               delegate(book d1, book d2)
               {
                  return d1.sortkrit.CompareTo(d2.sortkrit);
               }
    );

    // The author relations created with the book are read with the same loop as for short stories,
    // until "relindex" is no longer found.
    _xmldata = new xmlresult();
    while(_xmldata.position >= 0)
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

    _relations.items.Sort
    (
               delegate(relation d1, relation d2)
               {
                  return d1.authorindex.CompareTo(d2.authorindex);
               }
    );

    // The books list is reloaded before TopIndex looks up the new title and before the count is
    // taken.
    pr_load_books(false);
    lbx_booktitles.TopIndex = lbx_booktitles.Items.IndexOf(_book.title);
    this.lbl_books_count.Text = this.lbx_booktitles.Items.Count.ToString();
    this.tbx_booktitle.Text = "";
    this.tbx_volumes.Text = "";
    this.tbx_bpages.Text = "";
    // Authors are reloaded for "BOK" so the new book's relations show in the author view.
    pr_load_authors(false, "BOK");
    this.cbx_series.SelectedIndex = -1;
    this.cbx_bpublisher.SelectedIndex = -1;
    this.cbx_category.SelectedIndex = -1;
    lbx_booktitles.SelectedIndex = -1;
    // Whether the category is in use is recomputed after the new book exists, and the category
    // buttons are updated to match.
    this.bl_cat_in_use = this.fn_catinuse();
    pr_handle_category_buttons();
    this.tbx_booktitle.Focus();

}
	}
}
