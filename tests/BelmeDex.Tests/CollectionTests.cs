/*
 * Collection tests that drive the main form by control name in a user's order: each case creates
 * one member, stores authors, series, publishers, categories, books, short stories and anthologies
 * through their tabs, and then checks the sorted lists, the count labels, the combo boxes on other
 * tabs that mirror each list, which buttons are enabled, and the collection text that Db fetches
 * from Server. The tab is selected before its boxes are filled, and a YES is queued in Ui.Answers
 * before every delete click. Advanced searches run through Search and Open, which read and
 * double-click the result list.
 */
using System.Linq;
using System.Windows.Forms;
using BelmeDex;
using Xunit;

public class CollectionTests : AppTest
{
    /// <summary>Selects a tab page and the pages holding it, as a user clicks down to it.</summary>
    static void Tab(main f, string page)
    {
        // Walks up from the page, selecting it in each enclosing TabControl, and then goes on from
        // that control's parent. For example, tbp_ashortstory is selected in tbc_anthologies, then
        // the page holding tbc_anthologies is selected in its own TabControl. The loop ends when a
        // parent is not a TabControl, or when the lookup gives null, through the ?. operator.
        for (Control c = Ui.Get<TabPage>(f, page); c?.Parent is TabControl tc; c = tc.Parent) tc.SelectedTab = (TabPage)c;
    }

    static string[] Items(main f, string name)
    {
        Control c = Ui.Get<Control>(f, name);
        // Works on a ListBox, or otherwise on a ComboBox, where the cast throws for any other
        // control. The IList cast gives both branches of the conditional one type. Items keep
        // display order and are turned to strings, so asserts can compare them with plain arrays.
        return (c is ListBox l ? (System.Collections.IList)l.Items : ((ComboBox)c).Items).Cast<object>().Select(o => o.ToString()).ToArray();
    }

    /// <summary>
    /// Used to check which actions the form allows for the current selection and typed text.
    /// </summary>
    static bool On(main f, string button) => Ui.Get<Button>(f, button).Enabled;

    /// <summary>Types a name on a basic-data tab and stores it.</summary>
    static void Store(main f, string page, string box, string button, string name)
    {
        Tab(f, page);
        Ui.Type(f, box, name);
        Ui.Click(f, button);
    }

    /// <summary>The member's collection as the server holds it.</summary>
    string Db(string name, string pw) =>
        Server.Handle("bookdatabase", "upload.php", "upload.php?par1=" + Server.MemberIndex(name) + "&par3=" + pw + "&par4=" + Server.MemberIndex(name));

    [Fact]
    public void AuthorsStoreModifyDeleteSearchAndClear()
    {
        Ui.Run(() =>
        {
            main f = Start(NewUser("Ann", "ann@example.org", "pw"));
            Store(f, "tbp_author", "tbx_author", "btn_aut_store", "Tolkien");
            Store(f, "tbp_author", "tbx_author", "btn_aut_store", "Asimov");
            Store(f, "tbp_author", "tbx_author", "btn_aut_store", "Bradbury");
            // Stored as Tolkien, Asimov, Bradbury but expected in alphabetical order, so the list
            // is kept sorted whatever the storing order.
            Assert.Equal(new[] { "Asimov", "Bradbury", "Tolkien" }, Items(f, "lbx_authors"));
            Assert.Equal("3", Ui.Get<Label>(f, "lbl_author_count").Text);
            // A stored author must also show up in each of the four author combo boxes on other
            // tabs.
            foreach (string cbx in new[] { "cbx_bauthor", "cbx_aauthor", "cbx_sauthor", "cbx_tsauthor" })
                Assert.Contains("Bradbury", Items(f, cbx));
            Ui.Select(f, "lbx_authors", "Tolkien");
            Ui.Type(f, "tbx_author", "Tolkien JRR");
            // Modify renames the selected entry to the typed text. The combos are checked to drop
            // the old name, not just to add the new one.
            Ui.Click(f, "btn_aut_modify");
            Assert.Equal(new[] { "Asimov", "Bradbury", "Tolkien JRR" }, Items(f, "lbx_authors"));
            Assert.Contains("Tolkien JRR", Items(f, "cbx_bauthor"));
            Assert.DoesNotContain("Tolkien", Items(f, "cbx_bauthor"));
            Ui.Select(f, "lbx_authors", "Asimov");
            Ui.Answers.Enqueue("YES");
            // The YES queued just before is the confirmation this delete needs; the count label is
            // expected to follow, from 3 to 2.
            Ui.Click(f, "btn_aut_delete");
            Assert.Equal(new[] { "Bradbury", "Tolkien JRR" }, Items(f, "lbx_authors"));
            Assert.Equal("2", Ui.Get<Label>(f, "lbl_author_count").Text);
            Assert.DoesNotContain("Asimov", Items(f, "cbx_aauthor"));
            Ui.Type(f, "tbx_author", "Tolk");
            // Search keeps only the entries that contain the typed fragment, so "Tolk" leaves only
            // Tolkien JRR.
            Ui.Click(f, "btn_aut_search");
            Assert.Equal(new[] { "Tolkien JRR" }, Items(f, "lbx_authors"));
            Ui.Click(f, "btn_aut_clear");
            Assert.Equal(new[] { "Bradbury", "Tolkien JRR" }, Items(f, "lbx_authors"));
            // The server copy is checked as well, so renames and deletes must reach the server and
            // not only the form lists.
            string db = Db("Ann", "pw");
            Assert.Contains("Tolkien JRR", db);
            Assert.DoesNotContain("Asimov", db);
        });
    }

    [Fact]
    public void SeriesKeepTheirAuthors()
    {
        Ui.Run(() =>
        {
            main f = Start(NewUser("Ann", "ann@example.org", "pw"));
            foreach (string a in new[] { "Asimov", "Herbert", "Niven" }) Store(f, "tbp_author", "tbx_author", "btn_aut_store", a);
            Tab(f, "tbp_bookseries");
            Ui.Type(f, "tbx_bookseries", "Dune");
            // The series author is chosen in the combo before storing, and selecting the stored
            // series later lists that author in lbx_sauthor.
            Ui.Select(f, "cbx_sauthor", "Herbert");
            Ui.Click(f, "btn_ser_store");
            Ui.Type(f, "tbx_bookseries", "Foundation");
            Ui.Select(f, "cbx_sauthor", "Asimov");
            Ui.Click(f, "btn_ser_store");
            Assert.Equal(new[] { "Dune", "Foundation" }, Items(f, "lbx_bookseries"));
            Assert.Equal("2", Ui.Get<Label>(f, "lbl_bookseries_count").Text);
            Assert.Contains("Foundation", Items(f, "cbx_series"));
            Assert.Contains("Foundation", Items(f, "cbx_tsseries"));
            Ui.Select(f, "lbx_bookseries", "Foundation");
            Assert.Equal(new[] { "Asimov" }, Items(f, "lbx_sauthor"));
            Ui.Type(f, "tbx_bookseries", "Foundation saga");
            // Selecting Niven before modify adds him next to Asimov rather than replacing him, as
            // the book tab check below shows both.
            Ui.Select(f, "cbx_sauthor", "Niven");
            Ui.Click(f, "btn_ser_modify");
            Assert.Equal(new[] { "Dune", "Foundation saga" }, Items(f, "lbx_bookseries"));
            Assert.Contains("Foundation saga", Items(f, "cbx_series"));
            Assert.DoesNotContain("Foundation", Items(f, "cbx_series"));
            Tab(f, "tbp_book");
            Ui.Select(f, "cbx_series", "Foundation saga");
            // Sorted before comparing, so only the set of series authors is checked, not their
            // order.
            Assert.Equal(new[] { "Asimov", "Niven" }, Items(f, "lbx_bauthor_ser").OrderBy(x => x));
            Tab(f, "tbp_bookseries");
            Ui.Select(f, "lbx_bookseries", "Dune");
            Assert.Equal(new[] { "Herbert" }, Items(f, "lbx_sauthor"));
            Ui.Answers.Enqueue("YES");
            Ui.Click(f, "btn_ser_delete");
            Assert.Equal(new[] { "Foundation saga" }, Items(f, "lbx_bookseries"));
            Assert.DoesNotContain("Dune", Items(f, "cbx_series"));
            Ui.Type(f, "tbx_bookseries", "Found");
            Ui.Click(f, "btn_ser_search");
            Assert.Equal(new[] { "Foundation saga" }, Items(f, "lbx_bookseries"));
            Ui.Click(f, "btn_ser_clear");
            Assert.Equal("", Ui.Get<TextBox>(f, "tbx_bookseries").Text);
            string db = Db("Ann", "pw");
            Assert.DoesNotContain("Dune", db);
            // Splitting on the marker gives one more piece than there are occurrences. Two are
            // expected after Dune is deleted, the same number of authors Foundation saga was shown
            // with.
            Assert.Equal(2, db.Split(new[] { "(  reltype)S(" }, System.StringSplitOptions.None).Length - 1);
        });
    }

    [Fact]
    public void PublishersStoreModifyDeleteSearchAndClear()
    {
        Ui.Run(() =>
        {
            main f = Start(NewUser("Ann", "ann@example.org", "pw"));
            foreach (string p in new[] { "Gollancz", "Ace", "Tor" }) Store(f, "tbp_publisher", "tbx_publisher", "btn_pub_store", p);
            Assert.Equal(new[] { "Ace", "Gollancz", "Tor" }, Items(f, "lbx_publisher"));
            Assert.Equal("3", Ui.Get<Label>(f, "lbl_publisher_count").Text);
            Ui.Select(f, "lbx_publisher", "Ace");
            Ui.Type(f, "tbx_publisher", "Ace Books");
            Ui.Click(f, "btn_pub_modify");
            // Every publisher combo must hold the renamed entry. Sorting first ignores whatever
            // order the combos use.
            foreach (string cbx in new[] { "cbx_bpublisher", "cbx_apublisher", "cbx_tspublisher" })
                Assert.Equal(new[] { "Ace Books", "Gollancz", "Tor" }, Items(f, cbx).OrderBy(x => x));
            Ui.Select(f, "lbx_publisher", "Tor");
            Ui.Answers.Enqueue("YES");
            Ui.Click(f, "btn_pub_delete");
            Assert.Equal(new[] { "Ace Books", "Gollancz" }, Items(f, "lbx_publisher"));
            Assert.DoesNotContain("Tor", Items(f, "cbx_apublisher"));
            Ui.Type(f, "tbx_publisher", "Goll");
            Ui.Click(f, "btn_pub_search");
            Assert.Equal(new[] { "Gollancz" }, Items(f, "lbx_publisher"));
            Ui.Click(f, "btn_pub_clear");
            // Clear brings back both publishers left after the delete.
            Assert.Equal(2, Items(f, "lbx_publisher").Length);
            Assert.DoesNotContain("Tor", Db("Ann", "pw"));
        });
    }

    [Fact]
    public void CategoriesStoreModifyDeleteSearchAndClear()
    {
        Ui.Run(() =>
        {
            main f = Start(NewUser("Ann", "ann@example.org", "pw"));
            Store(f, "tbp_category", "tbx_category", "btn_cat_store", "Novel");
            Ui.Type(f, "tbx_category", "Collection");
            // The flag is set before storing, so Collection is stored with it, and selecting
            // Collection later checks the box again.
            Ui.Get<CheckBox>(f, "chb_csubtitles").Checked = true;
            Ui.Click(f, "btn_cat_store");
            Store(f, "tbp_category", "tbx_category", "btn_cat_store", "Poetry");
            Assert.Equal(new[] { "Collection", "Novel", "Poetry" }, Items(f, "lbx_category"));
            Assert.Equal("3", Ui.Get<Label>(f, "lbl_category_count").Text);
            Ui.Select(f, "lbx_category", "Collection");
            Assert.True(Ui.Get<CheckBox>(f, "chb_csubtitles").Checked);
            Ui.Select(f, "lbx_category", "Novel");
            // Selecting Novel clears the box again, so the box follows the selected record and
            // does not keep the last value.
            Assert.False(Ui.Get<CheckBox>(f, "chb_csubtitles").Checked);
            Ui.Type(f, "tbx_category", "Novels");
            Ui.Click(f, "btn_cat_modify");
            foreach (string cbx in new[] { "cbx_category", "cbx_tscategory" })
                Assert.Equal(new[] { "Collection", "Novels", "Poetry" }, Items(f, cbx).OrderBy(x => x));
            Ui.Select(f, "lbx_category", "Poetry");
            Ui.Answers.Enqueue("YES");
            Ui.Click(f, "btn_cat_delete");
            Assert.Equal(new[] { "Collection", "Novels" }, Items(f, "lbx_category"));
            Assert.DoesNotContain("Poetry", Items(f, "cbx_category"));
            Ui.Type(f, "tbx_category", "Nov");
            Ui.Click(f, "btn_cat_search");
            Assert.Equal(new[] { "Novels" }, Items(f, "lbx_category"));
            Ui.Click(f, "btn_cat_clear");
            Assert.Equal(2, Items(f, "lbx_category").Length);
            // Checks that the stored flag follows the category name directly in the server text.
            Assert.Contains("(  catname)Collection(/  catname)(  catsubtitles)T(", Db("Ann", "pw"));
        });
    }

    /// <summary>A member with authors Asimov and Herbert, series Dune (Herbert), publisher Ace, categories Novel and Collection (short stories).</summary>
    main StartWithBasicData()
    {
        main f = Start(NewUser("Ann", "ann@example.org", "pw"));
        foreach (string a in new[] { "Asimov", "Herbert" }) Store(f, "tbp_author", "tbx_author", "btn_aut_store", a);
        Tab(f, "tbp_bookseries");
        Ui.Type(f, "tbx_bookseries", "Dune");
        Ui.Select(f, "cbx_sauthor", "Herbert");
        Ui.Click(f, "btn_ser_store");
        Store(f, "tbp_publisher", "tbx_publisher", "btn_pub_store", "Ace");
        Store(f, "tbp_category", "tbx_category", "btn_cat_store", "Novel");
        Ui.Type(f, "tbx_category", "Collection");
        // Collection carries the flag. Books in it are later expected to hide the page box and
        // show the sum of their short stories' pages instead.
        Ui.Get<CheckBox>(f, "chb_csubtitles").Checked = true;
        Ui.Click(f, "btn_cat_store");
        return f;
    }

    /// <summary>
    /// A null series, author or pages leaves that control untouched, so a book can be tied to an
    /// author or to a series, and a Collection book gets no typed page count. The publisher is Ace
    /// on every call.
    /// </summary>
    static void Book(main f, string title, string volumes, string pages, string author, string series, string category)
    {
        Tab(f, "tbp_book");
        Ui.Type(f, "tbx_booktitle", title);
        Ui.Type(f, "tbx_volumes", volumes);
        if (series != null) Ui.Select(f, "cbx_series", series);
        if (author != null) Ui.Select(f, "cbx_bauthor", author);
        Ui.Select(f, "cbx_bpublisher", "Ace");
        Ui.Select(f, "cbx_category", category);
        if (pages != null) Ui.Type(f, "tbx_bpages", pages);
        Ui.Click(f, "btn_book_store");
    }

    [Fact]
    public void BooksWithAuthorsOrASeries()
    {
        Ui.Run(() =>
        {
            main f = StartWithBasicData();
            Book(f, "Foundation", "1", "250", "Asimov", null, "Novel");
            Book(f, "Dune Messiah", "2", "300", null, "Dune", "Novel");
            Assert.Equal(new[] { "Dune Messiah", "Foundation" }, Items(f, "lbx_booktitles"));
            Assert.Equal("2", Ui.Get<Label>(f, "lbl_books_count").Text);
            Ui.Select(f, "lbx_booktitles", "Dune Messiah");
            // A book stored under a series shows the series' author, Herbert, in lbx_bauthor_ser,
            // although no author was picked for the book itself.
            Assert.Equal("Dune", Ui.Get<ComboBox>(f, "cbx_series").SelectedItem);
            Assert.Equal(new[] { "Herbert" }, Items(f, "lbx_bauthor_ser"));
            Assert.Equal("2", Ui.Get<TextBox>(f, "tbx_volumes").Text);
            Ui.Select(f, "lbx_booktitles", "Foundation");
            Assert.Equal(new[] { "Asimov" }, Items(f, "lbx_bauthor"));
            Assert.Equal("250", Ui.Get<TextBox>(f, "tbx_bpages").Text);
            Assert.Equal("Ace", Ui.Get<ComboBox>(f, "cbx_bpublisher").SelectedItem);
            // Modify is off right after a selection and is expected to work once the title and
            // pages are edited below.
            Assert.False(On(f, "btn_book_modify"));
            Ui.Type(f, "tbx_booktitle", "Foundation I");
            Ui.Type(f, "tbx_bpages", "260");
            Ui.Click(f, "btn_book_modify");
            Assert.Equal(new[] { "Dune Messiah", "Foundation I" }, Items(f, "lbx_booktitles"));
            string db = Db("Ann", "pw");
            // The server text must hold the new title and the new 260 pages together in one
            // record.
            Assert.Contains("(  booktitle)Foundation I(/  booktitle)(  bookpages)260(", db);
            Assert.Contains("(  reltype)B(", db);
            Ui.Select(f, "lbx_booktitles", "Dune Messiah");
            Ui.Answers.Enqueue("YES");
            Ui.Click(f, "btn_book_delete");
            Assert.Equal(new[] { "Foundation I" }, Items(f, "lbx_booktitles"));
            Assert.DoesNotContain("Dune Messiah", Db("Ann", "pw"));
            Book(f, "Foundation II", "1", "270", "Asimov", null, "Novel");
            Ui.Type(f, "tbx_booktitle", "II");
            // The match is on a substring: "II" is found in Foundation II but not in Foundation I.
            Ui.Click(f, "btn_book_search");
            Assert.Equal(new[] { "Foundation II" }, Items(f, "lbx_booktitles"));
            Ui.Click(f, "btn_book_clear");
            Assert.Equal(2, Items(f, "lbx_booktitles").Length);
        });
    }

    [Fact]
    public void BookShortStoriesSumToTheBooksPages()
    {
        Ui.Run(() =>
        {
            main f = StartWithBasicData();
            Book(f, "Tales", "1", null, "Asimov", null, "Collection");
            Ui.Select(f, "lbx_booktitles", "Tales");
            // For a Collection book the page box is hidden; its pages come from its short stories.
            Assert.False(Ui.Get<TextBox>(f, "tbx_bpages").Visible);
            Tab(f, "tbp_bshortstory");
            foreach (var st in new[] { new[] { "Robbie", "20" }, new[] { "Liar", "15" }, new[] { "Reason", "30" } })
            {
                Ui.Type(f, "tbx_bshortstory", st[0]);
                Ui.Type(f, "tbx_bspages", st[1]);
                Ui.Click(f, "btn_booksub_store");
            }
            Assert.Equal(new[] { "Liar", "Reason", "Robbie" }, Items(f, "lbx_bshortstories"));
            // lbl_bpages sums the story pages: 20 + 15 + 30 = 65.
            Assert.Equal("65", Ui.Get<Label>(f, "lbl_bpages").Text);
            Ui.Select(f, "lbx_bshortstories", "Liar");
            Assert.Equal("15", Ui.Get<TextBox>(f, "tbx_bspages").Text);
            Ui.Type(f, "tbx_bshortstory", "Robbie");
            // Typing another story's title while Liar is selected turns delete off, so delete
            // needs the typed title to match the selection.
            Assert.False(On(f, "btn_booksub_delete"));
            Ui.Type(f, "tbx_bshortstory", "Liar");
            Ui.Type(f, "tbx_bspages", "25");
            // The title still matches the selected Liar, so modify changes its pages from 15 to
            // 25.
            Ui.Click(f, "btn_booksub_modify");
            Ui.Select(f, "lbx_bshortstories", "Reason");
            Ui.Answers.Enqueue("YES");
            Ui.Click(f, "btn_booksub_delete");
            Assert.Equal(new[] { "Liar", "Robbie" }, Items(f, "lbx_bshortstories"));
            // After Liar goes from 15 to 25 and Reason's 30 is removed: 20 + 25 = 45.
            Assert.Equal("45", Ui.Get<Label>(f, "lbl_bpages").Text);
            Ui.Type(f, "tbx_bshortstory", "Rob");
            Ui.Click(f, "btn_booksub_search");
            Assert.Equal(new[] { "Robbie" }, Items(f, "lbx_bshortstories"));
            string db = Db("Ann", "pw");
            Assert.Contains("(  subtitle)Liar(/  subtitle)(  subpages)25(", db);
            Assert.DoesNotContain("Reason", db);
        });
    }

    static void Anthology(main f, string title, string publisher = "Ace")
    {
        Tab(f, "tbp_anthology");
        Ui.Type(f, "tbx_anthology", title);
        Ui.Select(f, "cbx_apublisher", publisher);
        Ui.Click(f, "btn_anto_store");
    }

    /// <summary>
    /// The anthology is selected first so that the story is stored under it. Each author given is
    /// selected in turn, and all of them end up on the story, as Sandworms later lists both.
    /// </summary>
    static void AnthologyStory(main f, string anthology, string title, string pages, params string[] authors)
    {
        Tab(f, "tbp_anthology");
        Ui.Select(f, "lbx_anthologies", anthology);
        Tab(f, "tbp_ashortstory");
        Ui.Type(f, "tbx_ashortstory", title);
        Ui.Type(f, "tbx_aspages", pages);
        foreach (string a in authors) Ui.Select(f, "cbx_aauthor", a);
        Ui.Click(f, "btn_antosub_store");
    }

    [Fact]
    public void AnthologiesAndTheirStories()
    {
        Ui.Run(() =>
        {
            main f = StartWithBasicData();
            Anthology(f, "Best of 1950");
            Anthology(f, "Best of 1951");
            Anthology(f, "Best of 1952");
            Assert.Equal(new[] { "Best of 1950", "Best of 1951", "Best of 1952" }, Items(f, "lbx_anthologies"));
            Assert.Equal("3", Ui.Get<Label>(f, "lbl_anthology_count").Text);
            Ui.Select(f, "lbx_anthologies", "Best of 1952");
            Ui.Type(f, "tbx_anthology", "Best of 1953");
            Ui.Click(f, "btn_anto_modify");
            Ui.Select(f, "lbx_anthologies", "Best of 1951");
            Ui.Answers.Enqueue("YES");
            Ui.Click(f, "btn_anto_delete");
            Assert.Equal(new[] { "Best of 1950", "Best of 1953" }, Items(f, "lbx_anthologies"));
            // "1953" is not at the start of "Best of 1953", so anthology search also matches
            // anywhere in the name.
            Ui.Type(f, "tbx_anthology", "1953");
            Ui.Click(f, "btn_anto_search");
            Assert.Equal(new[] { "Best of 1953" }, Items(f, "lbx_anthologies"));
            Ui.Click(f, "btn_anto_clear");
            Assert.Equal(2, Items(f, "lbx_anthologies").Length);
            AnthologyStory(f, "Best of 1950", "Nightfall", "30", "Asimov");
            Tab(f, "tbp_anthology");
            // An anthology that holds a story is expected not to be deletable.
            Assert.False(On(f, "btn_anto_delete"));
            AnthologyStory(f, "Best of 1950", "Sandworms", "20", "Herbert", "Asimov");
            Assert.Equal(new[] { "Nightfall", "Sandworms" }, Items(f, "lbx_ashortstories"));
            // Sum of story pages: 30 + 20 = 50.
            Assert.Equal("50", Ui.Get<Label>(f, "lbl_apages").Text);
            Ui.Select(f, "lbx_ashortstories", "Sandworms");
            Assert.Equal(new[] { "Asimov", "Herbert" }, Items(f, "lbx_aauthor").OrderBy(x => x));
            Ui.Type(f, "tbx_ashortstory", "Nightfall");
            // Delete is off while the typed title differs from the selected Sandworms.
            Assert.False(On(f, "btn_antosub_delete"));
            Ui.Type(f, "tbx_ashortstory", "Sandworms");
            Ui.Type(f, "tbx_aspages", "25");
            // The typed title matches the selection, so modify changes Sandworms from 20 to 25
            // pages.
            Ui.Click(f, "btn_antosub_modify");
            Ui.Select(f, "lbx_ashortstories", "Nightfall");
            Ui.Answers.Enqueue("YES");
            Ui.Click(f, "btn_antosub_delete");
            Assert.Equal(new[] { "Sandworms" }, Items(f, "lbx_ashortstories"));
            Assert.Equal("25", Ui.Get<Label>(f, "lbl_apages").Text);
            string db = Db("Ann", "pw");
            Assert.Contains("(  antosubname)Sandworms(/  antosubname)(  antosubpages)25(", db);
            Assert.DoesNotContain("Nightfall", db);
            // Two markers are expected: Nightfall was deleted, and Sandworms carries its two
            // authors.
            Assert.Equal(2, db.Split(new[] { "(  reltype)A(" }, System.StringSplitOptions.None).Length - 1);
            Assert.Contains("(  antoname)Best of 1953(/  antoname)", db);
        });
    }

    [Fact]
    public void SameStoryTitleUnderTwoParentsStaysTwoStories()
    {
        Ui.Run(() =>
        {
            main f = StartWithBasicData();
            Anthology(f, "First");
            Anthology(f, "Second");
            AnthologyStory(f, "First", "Dune", "10", "Herbert");
            // The same title is stored under a second anthology with other pages and another
            // author. Each parent must keep its own record.
            AnthologyStory(f, "Second", "Dune", "40", "Asimov");
            Tab(f, "tbp_anthology");
            Ui.Select(f, "lbx_anthologies", "First");
            Tab(f, "tbp_ashortstory");
            Ui.Select(f, "lbx_ashortstories", "Dune");
            Assert.Equal("10", Ui.Get<TextBox>(f, "tbx_aspages").Text);
            Assert.Equal(new[] { "Herbert" }, Items(f, "lbx_aauthor"));
            Ui.Answers.Enqueue("YES");
            Ui.Click(f, "btn_antosub_delete");
            string db = Db("Ann", "pw");
            Assert.Contains("(  antosubname)Dune(/  antosubname)(  antosubpages)40(", db);
            // Only First's 10-page Dune is gone; Second's 40-page Dune must survive the delete.
            Assert.DoesNotContain("(  antosubpages)10(", db);
            // Book short stories: the same title in two books keeps its own pages.
            foreach (string t in new[] { "Tales", "More tales" }) Book(f, t, "1", null, "Asimov", null, "Collection");
            foreach (var b in new[] { new[] { "Tales", "12" }, new[] { "More tales", "34" } })
            {
                Tab(f, "tbp_book");
                Ui.Select(f, "lbx_booktitles", b[0]);
                Tab(f, "tbp_bshortstory");
                Ui.Type(f, "tbx_bshortstory", "Robbie");
                Ui.Type(f, "tbx_bspages", b[1]);
                Ui.Click(f, "btn_booksub_store");
            }
            Tab(f, "tbp_book");
            Ui.Select(f, "lbx_booktitles", "Tales");
            Tab(f, "tbp_bshortstory");
            Ui.Select(f, "lbx_bshortstories", "Robbie");
            Assert.Equal("12", Ui.Get<TextBox>(f, "tbx_bspages").Text);
            // Delete is on for Tales' Robbie, so the lookup resolves within the selected book
            // despite the twin title in More tales.
            Assert.True(On(f, "btn_booksub_delete"));
        });
    }

    /// <summary>Runs an advanced search with the criteria set by set, after Clear; the hits as "code title".</summary>
    static string[] Search(main f, System.Action set)
    {
        // The search tab is selected first, and clear is clicked only while enabled, so each
        // search starts from empty criteria. Each hit becomes the trimmed second-column code, a
        // space and the title, then sorted, so callers build expected arrays the same way and sort
        // them too.
        Tab(f, "tbp_advancedsearch");
        if (On(f, "btn_advsearch_clear")) Ui.Click(f, "btn_advsearch_clear");
        set();
        Ui.Click(f, "btn_advsearch_search");
        return Ui.Get<ListView>(f, "lvi_tstitles").Items.Cast<ListViewItem>()
            .Select(i => i.SubItems[1].Text.Trim() + " " + i.Text).OrderBy(x => x).ToArray();
    }

    static void Open(main f, string title)
    {
        ListView l = Ui.Get<ListView>(f, "lvi_tstitles");
        // First throws if no row has exactly this title, and the open below acts on the selected
        // row.
        l.Items.Cast<ListViewItem>().First(i => i.Text == title).Selected = true;
        // Control.OnDoubleClick is protected, so it is found through reflection as an instance
        // non-public method and invoked on the list. This raises DoubleClick as a user's
        // double-click would.
        typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l, new object[] { System.EventArgs.Empty });
    }

    [Fact]
    public void AdvancedSearchFindsAllFourKindsAndOpensThem()
    {
        Ui.Run(() =>
        {
            main f = StartWithBasicData();
            Store(f, "tbp_publisher", "tbx_publisher", "btn_pub_store", "Tor");
            Book(f, "Foundation", "1", "250", "Asimov", null, "Novel");
            Book(f, "Dune Messiah", "2", "300", null, "Dune", "Novel");
            Book(f, "Tales", "1", null, "Asimov", null, "Collection");
            Ui.Select(f, "lbx_booktitles", "Tales");
            Tab(f, "tbp_bshortstory");
            Ui.Type(f, "tbx_bshortstory", "Robbie");
            Ui.Type(f, "tbx_bspages", "20");
            Ui.Click(f, "btn_booksub_store");
            Anthology(f, "Best", "Tor");
            AnthologyStory(f, "Best", "Nightfall", "30", "Asimov");
            // The four kind codes are read from the form by name and trimmed, so the expected hits
            // do not depend on their values.
            string bo = Ui.Get<string>(f, "txtbokco").Trim(), bs = Ui.Get<string>(f, "txtbonco").Trim(),
                an = Ui.Get<string>(f, "txtantco").Trim(), ns = Ui.Get<string>(f, "txtannco").Trim();
            // Five hits of all four kinds: Best and Robbie are found although only Nightfall and
            // Tales were given the author Asimov.
            Assert.Equal(new[] { an + " Best", bo + " Foundation", bo + " Tales", ns + " Nightfall", bs + " Robbie" }.OrderBy(x => x),
                Search(f, () => Ui.Select(f, "cbx_tsauthor", "Asimov")));
            // Dune Messiah has no author of its own and is found through its series' author.
            Assert.Equal(new[] { bo + " Dune Messiah" }, Search(f, () => Ui.Select(f, "cbx_tsauthor", "Herbert")));
            // Lowercase "robb" finds Robbie, so the title criterion is a case-insensitive
            // substring.
            Assert.Equal(new[] { bs + " Robbie" }, Search(f, () => Ui.Type(f, "tbx_tsbooktitle", "robb")));
            Assert.Equal(new[] { bo + " Dune Messiah" }, Search(f, () => Ui.Select(f, "cbx_tsseries", "Dune")));
            // Only the anthology Best was stored with Tor; its story Nightfall is returned with
            // it.
            Assert.Equal(new[] { an + " Best", ns + " Nightfall" }, Search(f, () => Ui.Select(f, "cbx_tspublisher", "Tor")));
            Assert.Equal(new[] { bo + " Tales", bs + " Robbie" }.OrderBy(x => x), Search(f, () => Ui.Select(f, "cbx_tscategory", "Collection")));
            // Anthologies have no volumes: that criterion sorts the books only.
            Assert.Equal(new[] { an + " Best", ns + " Nightfall", bo + " Dune Messiah" }, Search(f, () => Ui.Type(f, "tbx_tsvolumes", "2")));
            // Nightfall has 30 pages and is Best's only story, so both match the pages criterion
            // of 30.
            Assert.Equal(new[] { an + " Best", ns + " Nightfall" }, Search(f, () => Ui.Type(f, "tbx_tspages", "30")));
            // The count label matches the two hits just returned.
            Assert.Equal("2", Ui.Get<Label>(f, "lbl_titles_count").Text);
            Open(f, "Nightfall");
            // Opening an anthology story moves to its tab, selects it and enables its delete.
            Assert.Equal("tbp_ashortstory", Ui.Get<TabControl>(f, "tbc_anthologies").SelectedTab.Name);
            Assert.Equal("Nightfall", Ui.Get<ListBox>(f, "lbx_ashortstories").SelectedItem);
            Assert.True(On(f, "btn_antosub_delete"));
            // A new Asimov search is needed because the pages-30 hits do not include Robbie or
            // Foundation.
            Search(f, () => Ui.Select(f, "cbx_tsauthor", "Asimov"));
            Open(f, "Robbie");
            Assert.Equal("tbp_bshortstory", Ui.Get<TabControl>(f, "tbc_books").SelectedTab.Name);
            // Opening a book story also selects its book, Tales, and shows the story's 20 pages.
            Assert.Equal("Tales", Ui.Get<ListBox>(f, "lbx_booktitles").SelectedItem);
            Assert.Equal("20", Ui.Get<TextBox>(f, "tbx_bspages").Text);
            Assert.True(On(f, "btn_booksub_delete"));
            Search(f, () => Ui.Select(f, "cbx_tsauthor", "Asimov"));
            Open(f, "Foundation");
            Assert.Equal("tbp_book", Ui.Get<TabControl>(f, "tbc_books").SelectedTab.Name);
            Assert.Equal("250", Ui.Get<TextBox>(f, "tbx_bpages").Text);
            Assert.True(On(f, "btn_book_delete"));
            Search(f, () => Ui.Select(f, "cbx_tsauthor", "Asimov"));
            Open(f, "Best");
            Assert.Equal("tbp_anthology", Ui.Get<TabControl>(f, "tbc_anthologies").SelectedTab.Name);
            Assert.Equal("Best", Ui.Get<ListBox>(f, "lbx_anthologies").SelectedItem);
            Assert.Equal("Tor", Ui.Get<ComboBox>(f, "cbx_apublisher").SelectedItem);
            // Opened with its story still in it, so delete stays off.
            Assert.False(On(f, "btn_anto_delete"));
            Tab(f, "tbp_advancedsearch");
            Ui.Click(f, "btn_abbreviations");
            string box = Ui.Boxes.Last();
            Assert.StartsWith("mboxinfo: ", box);
            // The abbreviations box must name every kind code read earlier.
            foreach (string code in new[] { bo, bs, an, ns }) Assert.Contains(code, box);
        });
    }

    [Fact]
    public void RecordsInUseCannotBeDeletedAndTheFlagOfAUsedCategoryIsFixed()
    {
        Ui.Run(() =>
        {
            main f = StartWithBasicData();
            Book(f, "Foundation", "1", "250", "Asimov", null, "Novel");
            Book(f, "Dune Messiah", "1", "300", null, "Dune", "Novel");
            Tab(f, "tbp_author");
            Ui.Select(f, "lbx_authors", "Asimov");
            // Asimov is used by Foundation, so delete is off; the series and publisher checks
            // below work the same way.
            Assert.False(On(f, "btn_aut_delete"));
            Tab(f, "tbp_bookseries");
            Ui.Select(f, "lbx_bookseries", "Dune");
            Assert.False(On(f, "btn_ser_delete"));
            Tab(f, "tbp_publisher");
            Ui.Select(f, "lbx_publisher", "Ace");
            Assert.False(On(f, "btn_pub_delete"));
            Tab(f, "tbp_category");
            Ui.Select(f, "lbx_category", "Collection");
            // Collection has no books and can be deleted; Novel is used by both books and cannot.
            Assert.True(On(f, "btn_cat_delete"));
            Ui.Select(f, "lbx_category", "Novel");
            Assert.False(On(f, "btn_cat_delete"));
            CheckBox flag = Ui.Get<CheckBox>(f, "chb_csubtitles");
            flag.Checked = true;
            // On a used category the flag change is undone at once, and modify stays off.
            Assert.False(flag.Checked);
            Assert.False(On(f, "btn_cat_modify"));
            // A used category may still be renamed while its flag stays.
            Ui.Type(f, "tbx_category", "Novels");
            Ui.Click(f, "btn_cat_modify");
            // The rename still reaches the server with the flag as it was, F.
            Assert.Contains("(  catname)Novels(/  catname)(  catsubtitles)F(", Db("Ann", "pw"));
            // The number boxes keep digits only.
            Tab(f, "tbp_book");
            Ui.Type(f, "tbx_volumes", "1a2");
            // The non-digit is dropped: "1a2" becomes "12".
            Assert.Equal("12", Ui.Get<TextBox>(f, "tbx_volumes").Text);
        });
    }

    [Fact]
    public void AChangeElsewhereGivesTheVersionConflictMessage()
    {
        Ui.Run(() =>
        {
            main f = Start(NewUser("Ann", "ann@example.org", "pw"));
            int ann = Server.MemberIndex("Ann");
            // This request goes straight to Server.Handle with the member's current version and an
            // author, so the data changes outside the form. The form's next store is expected to
            // be refused.
            Server.Handle("bookdatabase", "oprauthor.php", "oprauthor.php?par1=" + ann + "&par3=pw&par4=" + Server.MemberVersion("Ann") + "&par5=Elsewhere");
            Store(f, "tbp_author", "tbx_author", "btn_aut_store", "Asimov");
            Assert.Contains(Ui.Boxes, b => b.StartsWith("mboxwarn_ok") && b.Contains("changed elsewhere"));
            // The refused store leaves both the form list and the server copy without Asimov.
            Assert.Empty(Items(f, "lbx_authors"));
            Assert.DoesNotContain("Asimov", Db("Ann", "pw"));
        });
    }
}
