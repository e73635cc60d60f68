/*
 * Account tests that run inside Ui.Run, open the main form with Start and a new-user or login
 * step, and judge the outcome from recorded message-box texts and named controls. An account made
 * before Stop is still there for the next Start, and the refusal cases rely on that.
 */
using System.Windows.Forms;
using BelmeDex;
using Xunit;

public class AccountTests : AppTest
{
    [Fact]
    public void NewAccountIsCreatedAndLoggedIn()
    {
        Ui.Run(() =>
        {
            main f = Start(NewUser("Ann", "ann@example.org", "pw1"));
            Assert.Contains("mboxinfo: The user 'Ann' has been created.", Ui.Boxes);
            Assert.Equal("Ann", Ui.Get<Label>(f, "lbl_username").Text);
            Assert.True(Ui.Get<TabControl>(f, "tbc_main").Enabled);
            Assert.Empty(Ui.Get<ListBox>(f, "lbx_authors").Items);
            Assert.True(Ui.Get<PictureBox>(f, "pbx_comm_1").Visible);
        });
    }

    [Fact]
    public void TakenNameIsRefusedAndABadEmailKeepsStoreDisabled()
    {
        Ui.Run(() =>
        {
            main f = Start(NewUser("Ann", "ann@example.org", "pw1"));
            Stop(f);
            // Starts true, so if the callback never runs, the Assert.False below fails instead of
            // passing silently.
            bool storeWithBadEmail = true;
            f = Start(s =>
            {
                Ui.Type(s, "tbx_new_user", "Bob");
                Ui.Type(s, "tbx_new_passw_1", "pw2");
                Ui.Type(s, "tbx_new_passw_2", "pw2");
                Ui.Type(s, "tbx_new_email", "bob@");
                storeWithBadEmail = Ui.Get<Button>(s, "btn_create_user").Enabled;
            });
            Assert.False(storeWithBadEmail);
            Stop(f);
            // A differently cased ANN still counts as the taken name.
            f = Start(NewUser("ANN", "other@example.org", "pw2"));
            Assert.Contains(Ui.Boxes, b => b.StartsWith("mboxwarn_ok") && b.Contains("already exists"));
        });
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        Ui.Run(() =>
        {
            Stop(Start(NewUser("Ann", "ann@example.org", "pw1")));
            // Emptied so that the warning check below cannot match a box recorded while the
            // account was created.
            Ui.Boxes.Clear();
            main f = Start(Login("Ann", "wrong"));
            Assert.Contains(Ui.Boxes, b => b.StartsWith("mboxwarn_ok") && b.Contains("Wrong password"));
            Assert.Null(f._activeuser);
        });
    }
}
