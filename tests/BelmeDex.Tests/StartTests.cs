/*
 * Checks the first start with nobody saved: the opened login tab, the English texts of the
 * settings dialog and main window, and that the yes/no box gives YES only for its yes button.
 */
using System.Linq;
using System.Windows.Forms;
using BelmeDex;
using Xunit;

public class StartTests : AppTest
{
    [Fact]
    public void StartShowsEnglishTextsAndOpensTheLoginTab()
    {
        Ui.Run(() =>
        {
            // Read inside the dialog action, since Ui closes the dialog before Start returns.
            string loginTab = null, loginButton = null, title = null;
            main f = Start(s =>
            {
                loginTab = Ui.Get<TabControl>(s, "tbc_system").SelectedTab.Name;
                loginButton = Ui.Get<Button>(s, "btn_login").Text;
                title = s.Text;
            });
            Assert.Equal("tbp_login", loginTab);
            Assert.Equal("Log In", loginButton);
            Assert.Equal("Settings", title);
            Assert.Equal("Authors", Ui.Get<TabPage>(f, "tbp_author").Text);
            Assert.Equal("Store", Ui.Get<Button>(f, "btn_aut_store").Text);
            // Nobody logged in: the program asks whether to close, and the data stay disabled.
            Assert.Contains(Ui.Boxes, b => b.StartsWith("mboxwarn_yn"));
            Assert.False(Ui.Get<TabControl>(f, "tbc_main").Enabled);
        });
    }

    [Fact]
    public void YesNoBoxAnswersYesOnlyForYes()
    {
        Ui.Run(() =>
        {
            Ui.Answers.Enqueue("YES");
            Assert.Equal("YES", WelreLix.mboxwarn_yn.ShowBox(null, "Delete?", "Warning"));
            Ui.Answers.Enqueue("NO");
            // A NO answer clicks btn_no; the test only requires a result other than YES.
            Assert.NotEqual("YES", WelreLix.mboxwarn_yn.ShowBox(null, "Delete?", "Warning"));
            // Ui records each box's message, not its title.
            Assert.Equal(new[] { "mboxwarn_yn: Delete?", "mboxwarn_yn: Delete?" }, Ui.Boxes.ToArray());
        });
    }
}
