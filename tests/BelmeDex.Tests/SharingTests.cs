/*
 * Tests that a member's permit lets another member view the owner's collection read-only. The
 * viewer can blacklist and whitelist that grant, and the owner can delete it. The one test passes
 * through several program runs, logging in as owner, viewer and owner again, and checks the
 * viewer's database list after each change.
 */
using System.Linq;
using System.Windows.Forms;
using BelmeDex;
using Xunit;

/// <summary>J17, J18: permits to view a collection, and the grants' black- and whitelist.</summary>
public class SharingTests : MemberTest
{
    /// <summary>
    /// The database list's entries, with the viewer's own collection first.
    /// </summary>
    static object[] Databases(main f) => Ui.Get<ComboBox>(f, "cbx_database").Items.Cast<object>().ToArray();

    [Fact]
    public void PermitShowsTheOwnersCollectionUntilBlacklistedOrDeleted()
    {
        Member("Ann", "pw1", "Tolkien");
        Member("Bob", "pw2", "Pratchett");
        Ui.Run(() =>
        {
            main f = Start(s =>
            {
                Ui.Type(s, "tbx_mypermit", "Bob");
                // Storing a permit needs a logged-in member, so the button stays disabled before
                // the login.
                Assert.False(Ui.Get<Button>(s, "btn_store_perm").Enabled);
                Login("Ann", "pw1")(s);
            });
            Ui.OnSettings.Enqueue(s =>
            {
                Ui.Type(s, "tbx_mypermit", "Carl");
                Ui.Click(s, "btn_store_perm");
                // The lowercase name is stored under the server's spelling, Bob, and the unknown
                // Carl gives the test's only box.
                Ui.Type(s, "tbx_mypermit", "bob");
                Ui.Click(s, "btn_store_perm");
                Assert.Equal(new object[] { "Bob" }, Ui.Get<ListBox>(s, "lbx_mypermit").Items.Cast<object>());
            });
            Menu(f, "mnu_tools_settings");
            Assert.Equal(new[] { "mboxwarn_ok: The user 'Carl' does not exist." }, Ui.Boxes);
            Stop(f);

            f = Start(Login("Bob", "pw2"));
            Assert.Equal(new object[] { "  Own database", "Ann" }, Databases(f));
            Ui.Select(f, "cbx_database", "Ann");
            Assert.Equal(new object[] { "Tolkien" }, Ui.Get<ListBox>(f, "lbx_authors").Items.Cast<object>());
            Ui.Type(f, "tbx_author", "Adams");
            // A borrowed collection is read-only: storing an author stays disabled.
            Assert.False(Ui.Get<Button>(f, "btn_aut_store").Enabled);
            Menu(f, "mnu_tools_logout");
            Ui.OnSettings.Enqueue(Login("Bob", "pw2"));
            // A fresh login shows the viewer's own collection again, not the last one chosen.
            Menu(f, "mnu_tools_login");
            Assert.Equal(new object[] { "Pratchett" }, Ui.Get<ListBox>(f, "lbx_authors").Items.Cast<object>());
            Ui.Select(f, "cbx_database", "Ann");
            Assert.Equal(new object[] { "Tolkien" }, Ui.Get<ListBox>(f, "lbx_authors").Items.Cast<object>());
            Ui.OnSettings.Enqueue(s =>
            {
                Ui.Select(s, "lbx_grants", "Ann");
                Ui.Click(s, "btn_grant_to_blacklist");
            });
            Menu(f, "mnu_tools_settings");
            // Blacklisting removes the owner from the list and falls back to the viewer's own
            // collection.
            Assert.Equal(new object[] { "  Own database" }, Databases(f));
            Assert.Equal(new object[] { "Pratchett" }, Ui.Get<ListBox>(f, "lbx_authors").Items.Cast<object>());
            // One ad tick after the switch still fills both ad pictures.
            Tick(f);
            Assert.NotNull(Ui.Get<PictureBox>(f, "pbx_comm_1").Image);
            Assert.NotNull(Ui.Get<PictureBox>(f, "pbx_comm_2").Image);
            Ui.OnSettings.Enqueue(s =>
            {
                Ui.Select(s, "lbx_grants_bl", "Ann");
                Ui.Click(s, "btn_grant_to_whitelist");
            });
            Menu(f, "mnu_tools_settings");
            Assert.Equal(new object[] { "  Own database", "Ann" }, Databases(f));
            Stop(f);

            f = Start(Login("Ann", "pw1"));
            Ui.OnSettings.Enqueue(s =>
            {
                Ui.Select(s, "lbx_mypermit", "Bob");
                Ui.Click(s, "btn_delete_perm");
            });
            Menu(f, "mnu_tools_settings");
            Stop(f);
            f = Start(Login("Bob", "pw2"));
            // Once the owner deletes the permit, the viewer's list holds only the own collection.
            Assert.Equal(new object[] { "  Own database" }, Databases(f));
            Assert.Single(Ui.Boxes);
        });
    }
}
