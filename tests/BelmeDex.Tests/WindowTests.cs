using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BelmeDex;
using Xunit;

/// <summary>J19-J21: ads, window place and size, logo.</summary>
public class WindowTests : MemberTest
{
    const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;

    static void Fire(main f, string control) =>
        typeof(Control).GetMethod("OnClick", Hidden).Invoke(Ui.Get<Control>(f, control), new object[] { EventArgs.Empty });

    static void Tick(main f) => typeof(main).GetMethod("tm_commercials_Tick", Hidden).Invoke(f, new object[] { null, EventArgs.Empty });

    /// <summary>There is no browser here: Mono's Process.Start of a link throws, so the click must end in Process.Start.</summary>
    static void OpensLink(main f, string control, string handler)
    {
        var e = Assert.Throws<TargetInvocationException>(() => Fire(f, control)).InnerException;
        Assert.IsType<Win32Exception>(e);
        Assert.Matches("Process.Start[^\n]*\n[^\n]*main." + handler, e.StackTrace);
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
            Assert.Equal("0,1", Tags(f));
            Tick(f);
            Assert.Equal("1,2", Tags(f));
            Tick(f);
            Assert.Equal("2,0", Tags(f));
            Assert.Same(f._commercials.items[0].image, Ui.Get<PictureBox>(f, "pbx_comm_2").Image);
            OpensLink(f, "pbx_comm_1", "pbx_comm_Click");
            Server.SetPaying("Ann", true);
            Menu(f, "mnu_tools_logout");
            Ui.OnSettings.Enqueue(Login("Ann", "pw1"));
            Menu(f, "mnu_tools_login");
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
            Menu(f, "mnu_tools_exit");
            Assert.True(f.IsDisposed);
            Stop(f);
            f = Start(Login("Ann", "pw1"));
            Application.DoEvents();
            Assert.Equal(new Point(60, 40), f.Location);
            Assert.Equal(new Size(1000, 700), f.Size);
        });
    }

    [Fact]
    public void LogoLinksOut()
    {
        Ui.Run(() => OpensLink(Start(), "pbx_logo", "pbx_logo_Click"));
    }
}
