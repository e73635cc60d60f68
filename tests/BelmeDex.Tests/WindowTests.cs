/*
 * Tests the ads for non-paying members, the window's place and size across restarts, and the logo
 * links. Opened clicks a control while the process's descriptor 1 points into a file, so the line
 * printed by the opener script first on the PATH lands there for comparison. Ad order is read from
 * the two pictures' Tags, which are indexes into the program's ad list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelmeDex;
using Xunit;

/// <summary>J19-J21: ads, window place and size, logo.</summary>
public class WindowTests : MemberTest
{
    const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

    /// <summary>
    /// libc calls that copy and swap file descriptors, used to redirect descriptor 1.
    /// </summary>
    [DllImport("libc")] static extern int dup(int fd);
    [DllImport("libc")] static extern int dup2(int fd, int to);
    [DllImport("libc")] static extern int close(int fd);

    /// <summary>
    /// Clicks the control and returns what the opener stand-in, found through the PATH as start.sh
    /// puts it there, printed to the program's standard output (caught in a file meanwhile).
    /// </summary>
    string Opened(object owner, string control)
    {
        string browser = Path.Combine(Root, "stubs", "browser"), path = Environment.GetEnvironmentVariable("PATH");
        // The browser folder is put first only once; the check keeps repeated calls from growing
        // PATH.
        if (!path.StartsWith(browser)) Environment.SetEnvironmentVariable("PATH", browser + ":" + path);
        string file = Path.Combine(Home, "opened.txt");
        Console.Out.Flush();
        using (var fs = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
        {
            // A copy of descriptor 1 is kept, and 1 is pointed at the file for the click. The
            // finally block restores it and closes the copy even if the click throws.
            int saved = dup(1);
            dup2((int)fs.SafeFileHandle.DangerousGetHandle(), 1);
            try { typeof(Control).GetMethod("OnClick", Hidden).Invoke(Ui.Get<Control>(owner, control), new object[] { EventArgs.Empty }); }
            finally { dup2(saved, 1); close(saved); }
        }
        // The opener may still be writing after the click returns, so this polls every 50 ms, at
        // most 100 times or about 5 seconds, for the line's closing newline.
        for (int i = 0; i < 100 && !File.ReadAllText(file).EndsWith("\n"); i++) System.Threading.Thread.Sleep(50);
        return File.ReadAllText(file).Trim();
    }

    static string Tags(main f) => Ui.Get<PictureBox>(f, "pbx_comm_1").Tag + "," + Ui.Get<PictureBox>(f, "pbx_comm_2").Tag;

    [Fact]
    public void NonPayingMemberSeesRotatingAdsThatLinkOut()
    {
        Member("Ann", "pw1");
        Ui.Run(() =>
        {
            main f = Start(Login("Ann", "pw1"));
            Assert.True(f.Width >= f.MinimumSize.Width && f.Height >= f.MinimumSize.Height, f.Size + " is below the minimum " + f.MinimumSize);
            Assert.True(Ui.Get<PictureBox>(f, "pbx_comm_2").Visible && Ui.Get<Timer>(f, "tm_commercials").Enabled);
            Assert.NotNull(Ui.Get<PictureBox>(f, "pbx_comm_2").Image);
            // Each tick moves both pictures on by one and wraps: 0,1, then 1,2, then 2,0. The
            // picture showing index 0 then holds the first ad's image.
            Assert.Equal("0,1", Tags(f));
            Tick(f);
            Assert.Equal("1,2", Tags(f));
            Tick(f);
            Assert.Equal("2,0", Tags(f));
            Assert.Same(f._commercials.items[0].image, Ui.Get<PictureBox>(f, "pbx_comm_2").Image);
            string link = f._commercials.items[Convert.ToInt32(Ui.Get<PictureBox>(f, "pbx_comm_1").Tag)].link;
            Assert.Equal("opened " + link, Opened(f, "pbx_comm_1"));
            Assert.True(f.Visible);
            Server.SetPaying("Ann", true);
            Menu(f, "mnu_tools_logout");
            Ui.OnSettings.Enqueue(Login("Ann", "pw1"));
            Menu(f, "mnu_tools_login");
            // After the member pays, a new login hides the ads and stops their timer.
            Assert.False(Ui.Get<PictureBox>(f, "pbx_comm_1").Visible || Ui.Get<Timer>(f, "tm_commercials").Enabled);
        });
    }

    [Fact]
    public void PlaceAndSizeComeBackAfterExit()
    {
        Member("Ann", "pw1");
        Ui.Run(() =>
        {
            main f = Start(Login("Ann", "pw1"));
            f.Location = new Point(60, 40);
            f.Size = new Size(1000, 700);
            // Exit disposes the form, but Stop is still called to free the mutex.
            Menu(f, "mnu_tools_exit");
            Assert.True(f.IsDisposed);
            Stop(f);
            f = Start(Login("Ann", "pw1"));
            Application.DoEvents();
            Assert.Equal(new Point(60, 40), f.Location);
            Assert.Equal(new Size(1000, 700), f.Size);
            // A window as wide as its monitor, at its left edge, then a wider monitor.
            f.Location = new Point(0, 40);
            Menu(f, "mnu_tools_exit");
            Stop(f);
            string file = Path.Combine(f.st_curr_dir, "control.dat");
            // The saved width equal to the primary screen's width becomes 1000, and the left-edge
            // x of 0 must still come back unchanged.
            File.WriteAllText(file, File.ReadAllText(file).Replace("<width>" + Screen.PrimaryScreen.Bounds.Width + "</width>", "<width>1000</width>"));
            f = Start(Login("Ann", "pw1"));
            Application.DoEvents();
            Assert.Equal(new Point(0, 40), f.Location);
            // A corner on no monitor.
            f.Location = new Point(Screen.PrimaryScreen.Bounds.Width + 100, 40);
            Menu(f, "mnu_tools_exit");
            Stop(f);
            f = Start(Login("Ann", "pw1"));
            Application.DoEvents();
            // The off-screen place is restored as saved, not moved onto a monitor.
            Assert.Equal(new Point(Screen.PrimaryScreen.Bounds.Width + 100, 40), f.Location);
        });
    }

    [Fact]
    public void LogoLinksOut()
    {
        Ui.Run(() =>
        {
            string opened = null;
            main f = Start(s =>
            {
                opened = Opened(s, "pbx_logo");
                Assert.True(s.Visible);
            });
            // The logo in the dialog and the logo in the main window open different links, and
            // neither window closes.
            Assert.Equal("opened http://www.dranolix.example", opened);
            Assert.Equal("opened http://www.bookvendor.example", Opened(f, "pbx_logo"));
            Assert.True(f.Visible);
        });
    }
}
