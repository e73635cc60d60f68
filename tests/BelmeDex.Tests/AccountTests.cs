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
    public void TakenNameIsRefused()
    {
        Ui.Run(() =>
        {
            main f = Start(NewUser("Ann", "ann@example.org", "pw1"));
            Stop(f);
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
            Ui.Boxes.Clear();
            main f = Start(Login("Ann", "wrong"));
            Assert.Contains(Ui.Boxes, b => b.StartsWith("mboxwarn_ok") && b.Contains("Wrong password"));
            Assert.Null(f._activeuser);
        });
    }
}
