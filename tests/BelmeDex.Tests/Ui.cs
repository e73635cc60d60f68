using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelmeDex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs every form on one UI thread and answers the program's modal boxes and the settings
/// dialog from a timer that ticks inside their message loops.
/// </summary>
public static class Ui
{
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    static readonly Thread thread;
    static System.Windows.Forms.Timer timer;

    /// <summary>Texts of the message boxes shown, as "kind: text".</summary>
    public static readonly List<string> Boxes = new List<string>();
    /// <summary>Answers for yes/no boxes, "YES" or "NO"; "NO" when empty.</summary>
    public static readonly Queue<string> Answers = new Queue<string>();
    /// <summary>What to do with the next settings dialogs; closed unchanged when empty.</summary>
    public static readonly Queue<Action<settings>> OnSettings = new Queue<Action<settings>>();
    /// <summary>The first exception of a dialog's handling, thrown again by Run.</summary>
    static Exception Failure;
    static readonly HashSet<Form> handled = new HashSet<Form>();

    static Ui()
    {
        thread = new Thread(() =>
        {
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => Answer();
            timer.Start();
            foreach (Action a in work.GetConsumingEnumerable()) a();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
    }

    public static void Run(Action body)
    {
        Exception error = null;
        var done = new ManualResetEventSlim();
        work.Add(() =>
        {
            Failure = null;
            try { body(); } catch (Exception ex) { error = ex; }
            if (Failure != null) error = error == null ? Failure : new AggregateException(error, Failure);
            done.Set();
        });
        if (!done.Wait(TimeSpan.FromMinutes(1)))
            throw new TimeoutException("UI work did not finish; boxes: " + string.Join(" | ", Boxes));
        if (error != null) throw new Exception("UI work failed", error);
    }

    static void Answer()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Visible || f.IsDisposed || !handled.Add(f)) continue;
            string kind = f.GetType().Name;
            if (kind == "mboxwarn_ok" || kind == "mboxinfo" || kind == "mboxwarn_yn")
            {
                Boxes.Add(kind + ": " + Get<Label>(f, "lbl_message").Text);
                string button = kind == "mboxwarn_yn" ? (Answers.Count > 0 && Answers.Dequeue() == "YES" ? "btn_yes" : "btn_no") : "btn_ok";
                Click(f, button);
                return;
            }
            if (f is settings s)
            {
                // Run outside the timer's tick: Mono fires no tick while one is running, and the
                // dialog's own boxes need the next ticks.
                Action<settings> act = OnSettings.Count > 0 ? OnSettings.Dequeue() : null;
                s.BeginInvoke(new Action(() =>
                {
                    try { act?.Invoke(s); }
                    catch (Exception ex) { Failure = ex; }
                    if (!s.IsDisposed && s.Visible) s.Close();
                }));
                return;
            }
        }
    }

    public static T Get<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (fi != null) return (T)fi.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>Clicks a button as a user would: only an enabled one, through its Click event.</summary>
    public static void Click(object owner, string name)
    {
        Button b = Get<Button>(owner, name);
        Assert.True(b.Enabled, name + " is disabled");
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty });
    }

    public static void Type(object owner, string name, string text) => Get<Control>(owner, name).Text = text;

    public static void Select(object owner, string name, object item)
    {
        Control c = Get<Control>(owner, name);
        if (c is ListBox l) l.SelectedItem = item; else ((ComboBox)c).SelectedItem = item;
    }
}

/// <summary>A fresh stand-in server and a fresh home folder for each test.</summary>
public abstract class AppTest : IDisposable
{
    protected readonly BookServiceStub.BookService Server;
    protected readonly string Home;
    /// <summary>The project's root folder.</summary>
    protected readonly string Root;
    readonly List<main> forms = new List<main>();

    protected AppTest()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        Root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(Root, "src", "languages.xml"))) Root = Path.GetDirectoryName(Root);
        Server = new BookServiceStub.BookService(Path.Combine(Root, "src", "languages.xml"));
        Server.Start(port);
        Home = Path.Combine(Path.GetTempPath(), "belmedex-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Home);
        Environment.SetEnvironmentVariable("HOME", Home);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
        Environment.SetEnvironmentVariable("BOOKSERVICE_URL", "http://127.0.0.1:" + port + "/");
        Ui.Boxes.Clear();
        Ui.Answers.Clear();
        Ui.OnSettings.Clear();
    }

    /// <summary>Starts the program as a user does; the login dialog gets atLogin.</summary>
    protected main Start(params Action<settings>[] atSettings)
    {
        foreach (var a in atSettings) Ui.OnSettings.Enqueue(a);
        var f = new main();
        forms.Add(f);
        f.Show();
        Application.DoEvents();
        return f;
    }

    /// <summary>Ends the program as Exit does, and frees its single-instance mutex.</summary>
    protected void Stop(main f)
    {
        if (!f.IsDisposed) f.Close();
        f.mt_mutex.Dispose();
        f.Dispose();
        forms.Remove(f);
    }

    protected static Action<settings> NewUser(string name, string email, string password) => s =>
    {
        Ui.Type(s, "tbx_new_user", name);
        Ui.Type(s, "tbx_new_email", email);
        Ui.Type(s, "tbx_new_passw_1", password);
        Ui.Type(s, "tbx_new_passw_2", password);
        Ui.Get<ComboBox>(s, "cbx_new_language").SelectedItem = "English";
        Ui.Click(s, "btn_create_user");
    };

    protected static Action<settings> Login(string name, string password) => s =>
    {
        Ui.Type(s, "cbx_user", name);
        Ui.Type(s, "tbx_passw", password);
        Ui.Click(s, "btn_login");
    };

    public void Dispose()
    {
        Ui.Run(() => { foreach (main f in forms.ToList()) Stop(f); });
        Server.Stop();
        try { Directory.Delete(Home, true); } catch { }
    }
}
