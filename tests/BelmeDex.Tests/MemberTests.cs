/*
 * Tests the member jobs as a user meets them: logging in and out, the block after wrong passwords,
 * saved and auto-logged users, the forgotten-password mail, renaming one's own data, and the
 * general settings. Each test first creates members through the server's request handlers. Then,
 * inside Ui.Run, it starts main with actions queued for the settings dialogs and checks the
 * controls, the boxes Ui recorded as "kind: text", and the server's state. The base class holds
 * the shared steps.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelmeDex;
using Xunit;

/// <summary>Helpers of the member jobs' tests.</summary>
public abstract class MemberTest : AppTest
{
    /// <summary>A member made straight on the stand-in (e-mail name@example.org), with an author in its collection if one is given.</summary>
    protected void Member(string name, string password, string author = null)
    {
        // The e-mail address is the name in lowercase, and the account's language is English.
        Server.Handle("general", "usercreate.php", "?par1=" + name + "&par2=" + password + "&par3=" + name.ToLower() + "@example.org&par4=English");
        // Adding the author names the member by index, password and current version, all read back
        // from the server, so it only works once the account exists.
        if (author != null)
            Server.Handle("bookdatabase", "oprauthor.php", "?par1=" + Server.MemberIndex(name) + "&par3=" + password + "&par4=" + Server.MemberVersion(name) + "&par5=" + author);
    }

    /// <summary>One tick of the ad timer.</summary>
    protected static void Tick(main f) =>
        typeof(main).GetMethod("tm_commercials_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });

    /// <summary>
    /// Clicks a menu entry only if it is enabled, as a user could. With item given, it clicks the
    /// one drop-down child whose Text equals item; Single fails when none or several match.
    /// </summary>
    protected static void Menu(main f, string name, string item = null)
    {
        var m = Ui.Get<ToolStripMenuItem>(f, name);
        Assert.True(m.Enabled, name + " is disabled");
        (item == null ? m : m.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item)).PerformClick();
    }

    /// <summary>
    /// Returns a dialog action that ticks one checkbox, such as chb_save_passw, chb_auto_login or
    /// chb_save_user, before clicking login, so the choice applies to this login.
    /// </summary>
    protected static Action<settings> LoginSaved(string name, string password, string box) => s =>
    {
        Ui.Type(s, "cbx_user", name);
        Ui.Type(s, "tbx_passw", password);
        Ui.Get<CheckBox>(s, box).Checked = true;
        Ui.Click(s, "btn_login");
    };
}

/// <summary>Member jobs J3-J7: log in and out, saved users, forgotten password, own data, general settings.</summary>
public class MemberTests : MemberTest
{
    /// <summary>
    /// A member with one author logs in at start. Logout must clear the user, label and author list
    /// and disable the tabs, without showing any box.
    /// </summary>
    [Fact]
    public void LoginLoadsTheCollectionAndLogoutBlanksIt()
    {
        Member("Ann", "pw1", "Tolkien");
        Ui.Run(() =>
        {
            main f = Start(Login("Ann", "pw1"));
            Assert.Equal("Ann", Ui.Get<Label>(f, "lbl_username").Text);
            Assert.True(Ui.Get<TabControl>(f, "tbc_main").Enabled);
            Assert.Equal(new object[] { "Tolkien" }, Ui.Get<ListBox>(f, "lbx_authors").Items.Cast<object>());
            Menu(f, "mnu_tools_logout");
            Assert.Null(f._activeuser);
            Assert.Equal("", Ui.Get<Label>(f, "lbl_username").Text);
            Assert.False(Ui.Get<TabControl>(f, "tbc_main").Enabled);
            Assert.Empty(Ui.Get<ListBox>(f, "lbx_authors").Items);
            Assert.Empty(Ui.Boxes);
        });
    }

    [Fact]
    public void UnknownMemberAndBlockAfterFiveWrongPasswordsHaveTheirMessages()
    {
        Member("Ann", "pw1");
        Ui.Run(() =>
        {
            main f = Start(s =>
            {
                Login("Bob", "pw1")(s);
                // All eight tries run in one login dialog. Box 0 is the unknown Bob. Boxes 1 to 4
                // are the first four wrong passwords, and box 5 is the fifth, which blocks. Boxes
                // 6 and 7 are the sixth wrong try and the right password, both refused while
                // blocked.
                for (int i = 0; i < 6; i++) Login("Ann", "wrong")(s);
                Login("Ann", "pw1")(s);
            });
            Assert.Equal("mboxwarn_ok: The user 'Bob' does not exist.", Ui.Boxes[0]);
            Assert.All(Ui.Boxes.Skip(1).Take(4), b => Assert.Equal("mboxwarn_ok: Wrong password.", b));
            Assert.Equal("mboxwarn_ok: Too many wrong passwords. Your account is blocked for 10 minutes.", Ui.Boxes[5]);
            // Either 9 or 10 minutes is accepted, so the check does not depend on how much time
            // passed since the block.
            Assert.All(Ui.Boxes.Skip(6).Take(2), b => Assert.Matches("^mboxwarn_ok: Your account is still blocked. Minutes left: (9|10)$", b));
            Assert.Null(f._activeuser);
        });
    }

    [Fact]
    public void SavedUsersLogInAtStartChangeAndAreRemoved()
    {
        Member("Ann", "pw1", "Tolkien");
        Member("Bob", "pw2", "Pratchett");
        Ui.Run(() =>
        {
            // Bob is saved with his password in one run and Ann with auto-login in a second, so
            // the saved users hold both.
            Stop(Start(LoginSaved("Bob", "pw2", "chb_save_passw")));
            main f = Start(LoginSaved("Ann", "pw1", "chb_auto_login"));
            Assert.True(File.Exists(f.st_curr_dir + "\\users.dat"));
            Stop(f);
            Ui.Boxes.Clear();
            // Starting without dialog actions: no closing question appears and Ann's data show, so
            // the auto-login ran from the saved file.
            f = Start();
            Assert.Empty(Ui.Boxes);
            Assert.Equal("Ann", Ui.Get<Label>(f, "lbl_username").Text);
            Assert.Equal(new object[] { "Tolkien" }, Ui.Get<ListBox>(f, "lbx_authors").Items.Cast<object>());
            Menu(f, "mnu_tools_change_user", "Bob");
            Assert.Equal("Bob", Ui.Get<Label>(f, "lbl_username").Text);
            Assert.Equal(new object[] { "Pratchett" }, Ui.Get<ListBox>(f, "lbx_authors").Items.Cast<object>());
            Menu(f, "mnu_tools_logout");
            // YES is queued before the dialog opens because Ui answers the removal question while
            // the dialog action is still running.
            Ui.Answers.Enqueue("YES");
            Ui.OnSettings.Enqueue(s =>
            {
                Ui.Type(s, "cbx_user", "Ann");
                Ui.Click(s, "btn_remove_user");
            });
            Menu(f, "mnu_tools_settings");
            Assert.Equal("mboxwarn_yn: Remove the user 'Ann' from the saved users on this computer?", Ui.Boxes.Single());
            Assert.Equal(new[] { "Bob" }, f._users.items.Select(u => u.name));
            Stop(f);
            // After a restart only Bob is offered, and Bob, saved without auto-login, is not
            // logged in.
            f = Start(s => Assert.Equal(new object[] { "Bob" }, Ui.Get<ComboBox>(s, "cbx_user").Items.Cast<object>()));
            Assert.Null(f._activeuser);
        });
    }

    [Fact]
    public void ForgotPasswordMailsKnownAddressesOnly()
    {
        Member("Ann", "pw1");
        Ui.Run(() =>
        {
            Start(s =>
            {
                Ui.Type(s, "tbx_forgot_pass_email", "nobody@example.org");
                Ui.Click(s, "btn_forgot_passw");
                Ui.Type(s, "tbx_forgot_pass_email", "Ann@example.org");
                Ui.Click(s, "btn_forgot_passw");
            });
            Assert.Equal("mboxwarn_ok: This e-mail address is not registered.", Ui.Boxes[0]);
            Assert.Equal("mboxinfo: A new password has been sent to ann@example.org", Ui.Boxes[1]);
            Assert.Contains("your password is: pw1", Server.LastMail);
        });
    }

    [Fact]
    public void OwnDataChangeRenamesTheMemberAndRefusesATakenName()
    {
        Member("Ann", "pw1");
        Member("Bob", "pw2");
        Ui.Run(() =>
        {
            main f = Start(LoginSaved("Ann", "pw1", "chb_save_user"));
            Ui.OnSettings.Enqueue(s =>
            {
                // BOB is refused although only Bob exists, so taken names match regardless of
                // case.
                Ui.Type(s, "tbx_corr_user", "BOB");
                Ui.Click(s, "btn_update");
                Ui.Type(s, "tbx_corr_user", "Anna");
                Ui.Type(s, "tbx_corr_passw_1", "pw9");
                Ui.Type(s, "tbx_corr_passw_2", "pw9");
                Ui.Click(s, "btn_update");
            });
            Menu(f, "mnu_tools_settings");
            Assert.Equal(new[] { "mboxwarn_ok: The user name 'BOB' already exists.",
                "mboxinfo: The user 'Ann' is now called 'Anna'. The data have been updated." }, Ui.Boxes);
            Assert.Equal("Anna", Ui.Get<Label>(f, "lbl_username").Text);
            Assert.Equal(1, Server.MemberIndex("Anna"));
            Stop(f);
            f = Start(s =>
            {
                // The saved users list follows the rename, and the new password pw9 logs in.
                Assert.Equal(new object[] { "Anna" }, Ui.Get<ComboBox>(s, "cbx_user").Items.Cast<object>());
                Login("Anna", "pw9")(s);
            });
            Assert.Equal("Anna", f._activeuser.name);
        });
    }

    [Fact]
    public void GeneralSettingsSurviveARestartAndCapitalsReachTheServer()
    {
        Member("Ann", "pw1");
        // Reads the program's value under the current user's Run key, or null when the key or the
        // value is missing.
        Func<object> run = () => Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run")?.GetValue("BelmeDex");
        Ui.Run(() =>
        {
            main f = Start(LoginSaved("Ann", "pw1", "chb_auto_login"));
            Ui.OnSettings.Enqueue(s =>
            {
                foreach (string c in new[] { "chb_topmost", "chb_start_with_windows", "chb_capitalise_first", "chb_capitalise_author" })
                    Ui.Get<CheckBox>(s, c).Checked = true;
                Ui.Get<CheckBox>(s, "chb_show_eye").Checked = false;
            });
            Menu(f, "mnu_tools_settings");
            Assert.NotNull(run());
            // The test expects version 2 after the dialog saves the capital flags, the member's
            // only server change since creation.
            Assert.Equal("2", Server.MemberVersion("Ann"));
            Stop(f);
            f = Start();
            Assert.True(f.TopMost);
            Assert.False(f._control.showeye);
            Assert.True(f._activeuser.first_letter_capital && f._activeuser.all_letter_capitals);
            // With both capital flags set, typing lowercase into the author box capitalises each
            // word's first letter: le guin becomes Le Guin.
            Ui.Type(f, "tbx_author", "le guin");
            Assert.Equal("Le Guin", Ui.Get<TextBox>(f, "tbx_author").Text);
            Ui.OnSettings.Enqueue(s => Ui.Get<CheckBox>(s, "chb_start_with_windows").Checked = false);
            Menu(f, "mnu_tools_settings");
            Assert.Null(run());
            Assert.Empty(Ui.Boxes);
            // Logged in inside the dialog: the boxes show the member's stored flags, and one box changes one flag.
            Server.Handle("bookdatabase", "userchangebdb.php", "?par1=" + Server.MemberIndex("Ann") + "&par3=pw1&par4=" + Server.MemberVersion("Ann") + "&par5=T&par6=F");
            Menu(f, "mnu_tools_logout");
            // Filled inside the dialog action, which Ui has run and closed by the time Menu
            // returns.
            bool[] shown = null;
            Ui.OnSettings.Enqueue(s =>
            {
                Login("Ann", "pw1")(s);
                shown = new[] { Ui.Get<CheckBox>(s, "chb_capitalise_first").Checked, Ui.Get<CheckBox>(s, "chb_capitalise_author").Checked };
                Ui.Get<CheckBox>(s, "chb_capitalise_first").Checked = false;
            });
            Menu(f, "mnu_tools_settings");
            Assert.Equal(new[] { true, false }, shown);
            // After the dialog closes, the server holds both flags false: the first was unticked
            // here and the second stayed as shown.
            Assert.Contains("(  firstletter)F(/  firstletter)(  allletters)F(", Server.Handle("bookdatabase", "userloginbdb.php", "?par1=-1&par2=Ann&par3=pw1"));
        });
    }
}
