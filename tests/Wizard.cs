using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AtherisCustomerFWU;
using Xunit;

/// <summary>
/// Runs the program from its Main on a thread of its own, against a fresh copy of the host file
/// with the given key=value lines changed, and drives its pages as a user would.
/// </summary>
sealed class Wizard : IDisposable
{
    public const uint ES_CONTINUOUS = 0x80000000, ES_SYSTEM_REQUIRED = 1, ES_DISPLAY_REQUIRED = 2;
    public readonly string Host = Path.GetTempFileName();
    readonly ManualResetEvent ended = new ManualResetEvent(false);
    Exception failure;
    static string stuck;
    static SynchronizationContext loop;
    readonly List<Form> earlier;

    // Mono's WinForms hands every posted callback to the first thread that ran a message loop,
    // so every run of the program shares one thread, as it does when started for real.
    static readonly BlockingCollection<Action> runs = new BlockingCollection<Action>();

    static Wizard()
    {
        // Mono keeps the registry in files; the tests use their own.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "fwu-registry"));
        // bthprops.cpl is copied beside the tests.
        Environment.SetEnvironmentVariable("PATH", Environment.CurrentDirectory + ":" + Environment.GetEnvironmentVariable("PATH"));
        // xunit's test domain names its base folder without the closing separator that a
        // program's has, so UpdateInfo unpacks the images beside the folder; links there lead
        // them into it, where the pages read them.
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        foreach (string image in new[] { Common.strinitpktname, Common.strfwname })
            Process.Start("ln", "-sf " + Path.Combine(folder, image) + " " + folder + image).WaitForExit();
        Thread ui = new Thread(() =>
        {
            foreach (Action run in runs.GetConsumingEnumerable())
                run();
        });
        ui.IsBackground = true;
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
    }

    [DllImport("libfwunative.so")]
    static extern uint SetThreadExecutionState(uint esFlags);

    public Wizard(params string[] host)
    {
        Assert.Null(stuck);
        File.Copy("host.ini", Host, true);
        foreach (string change in host)
            SetHost(change);
        Environment.SetEnvironmentVariable("FWU_HOST", Host);
        Common.mouseconn = Common.dfuexist = Common.dfuconn = Common.MousePass = false;
        Common.NextPage = PageIndex.WelcomePage;
        earlier = Forms().ToList();
        runs.Add(() =>
        {
            try
            {
                typeof(Common).Assembly.EntryPoint.Invoke(null, null);
            }
            catch (Exception e)
            {
                failure = e;
            }
            ended.Set();
        });
    }

    /// <summary>
    /// Writes a copy of the shipped package with some values changed or added, for
    /// Common.resfile.
    /// </summary>
    public static string Package(params object[] changes)
    {
        string name = Path.GetTempFileName();
        using (ResourceWriter writer = new ResourceWriter(name))
        using (ResourceReader reader = new ResourceReader("AtherisFW.resources"))
        {
            for (int i = 0; i < changes.Length; i += 2)
                writer.AddResource((string)changes[i], changes[i + 1]);
            foreach (DictionaryEntry entry in reader)
            {
                if (Array.IndexOf(changes, entry.Key) < 0)
                    writer.AddResource((string)entry.Key, entry.Value);
            }
        }
        return name;
    }

    public static object Shipped(string key)
    {
        using (ResourceReader reader = new ResourceReader("AtherisFW.resources"))
            return reader.Cast<DictionaryEntry>().First(entry => (string)entry.Key == key).Value;
    }

    public static string Str(string name)
    {
        return new ResourceManager("AtherisCustomerFWU.ResourceStr", typeof(Common).Assembly).GetString(name);
    }

    public static uint SleepState()
    {
        return SetThreadExecutionState(0);
    }

    /// <summary>
    /// Changes one key=value line of the host file, as the PC or the mouse would.
    /// </summary>
    public void SetHost(string change)
    {
        string key = change.Split('=')[0] + "=";
        File.WriteAllLines(Host, File.ReadAllLines(Host).Select(l => l.StartsWith(key) ? change : l).ToArray());
    }

    public string HostValue(string key)
    {
        return File.ReadAllLines(Host).First(l => l.StartsWith(key + "=")).Substring(key.Length + 1);
    }

    public static void WaitUntil(Func<bool> condition, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Thread.Sleep(50);
        }
    }

    static IEnumerable<Form> Forms()
    {
        return Application.OpenForms.Cast<Form>().ToList();
    }

    /// <summary>
    /// The page once it is shown: its Shown handler has set NextPage to Close.
    /// </summary>
    public T Page<T>() where T : Form
    {
        T page = null;
        WaitUntil(() => (page = Forms().Except(earlier).OfType<T>().FirstOrDefault(f => f.Visible)) != null && Common.NextPage == PageIndex.Close);
        loop = On(page, () => SynchronizationContext.Current);
        return page;
    }

    /// <summary>
    /// The text of the message box the program shows, after pressing one of its buttons
    /// ("RetryClick", "CancelClick": Mono's message box form).
    /// </summary>
    public static string Answer(string button)
    {
        Form box = null;
        WaitUntil(() => (box = Forms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
        return On(box, () =>
        {
            box.BeginInvoke(new Action(() => box.GetType().GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { null, EventArgs.Empty })));
            return (string)Get(box, "msgbox_text");
        });
    }

    public static object Get(object owner, string field)
    {
        return owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    public static T On<T>(Form page, Func<T> read)
    {
        IAsyncResult call = page.BeginInvoke(read);
        Assert.True(call.AsyncWaitHandle.WaitOne(10000), "the page does not answer");
        return (T)page.EndInvoke(call);
    }

    public static Control Control(Form page, string name)
    {
        return (Control)Get(page, name);
    }

    public static string Text(Form page, string control)
    {
        return On(page, () => Control(page, control).Text);
    }

    public static bool Enabled(Form page, string control)
    {
        return On(page, () => Control(page, control).Enabled);
    }

    public static bool Visible(Form page, string control)
    {
        return On(page, () => Control(page, control).Visible);
    }

    /// <summary>
    /// Whether the screen shows the colour where the control lies: a property set on a control
    /// is no proof that Mono paints it.
    /// </summary>
    public static bool Drawn(Form page, string control, Color color)
    {
        Rectangle area = On(page, () => Control(page, control).RectangleToScreen(Control(page, control).ClientRectangle));
        using (Bitmap shot = new Bitmap(area.Width, area.Height))
        {
            using (Graphics graphics = Graphics.FromImage(shot))
            {
                graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
            }
            for (int x = 0; x < area.Width; x++)
            {
                for (int y = 0; y < area.Height; y++)
                {
                    if (shot.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public static void Click(Form page, string button)
    {
        On(page, () => { ((Button)Control(page, button)).PerformClick(); return 0; });
    }

    /// <summary>
    /// Calls a handler of the page that the designer wires to an event.
    /// </summary>
    public static void Raise(Form page, string handler)
    {
        MethodInfo method = page.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
        On(page, () => method.Invoke(page, new object[] { null, null }));
    }

    /// <summary>
    /// Waits until the mouse connection page has found the mouse: its worker keeps searching
    /// until then, or until the page has closed.
    /// </summary>
    public static void Connected(ConectAtherisMS page)
    {
        WaitUntil(() => Enabled(page, "buttonNext"));
    }

    public ConectAtherisMS ToMousePage()
    {
        Click(Page<FormWelcome>(), "buttonNext");
        ConectAtherisMS connect = Page<ConectAtherisMS>();
        Connected(connect);
        return connect;
    }

    public ConectDFUMS ToDfuPage()
    {
        Click(ToMousePage(), "buttonNext");
        return Page<ConectDFUMS>();
    }

    /// <summary>
    /// Waits until the DFU page's worker has ended its search, which enables Next.
    /// </summary>
    public static void Searched(ConectDFUMS page)
    {
        WaitUntil(() => Enabled(page, "buttonNext"));
    }

    /// <summary>
    /// Runs with a changed copy of the package (see Package).
    /// </summary>
    public static void WithPackage(object[] changes, Action run)
    {
        Common.resfile = Package(changes);
        try
        {
            run();
        }
        finally
        {
            Common.resfile = "AtherisFW.resources";
        }
    }

    public bool Ended(int seconds = 20)
    {
        return ended.WaitOne(seconds * 1000);
    }

    /// <summary>
    /// Closes what the test left open. A program that does not end fails the next test, so that
    /// a failing test keeps its own message.
    /// </summary>
    public void Dispose()
    {
        foreach (Form form in Forms())
            form.BeginInvoke(new Action(form.Close));
        // When a page closes and then shows a message box, Mono's message box ends at once and
        // the page's message loop goes on; its quit message goes to the closed page unless the
        // loop's context lets go of it.
        if (!Ended(5))
            loop.Post(state =>
            {
                Type thread = typeof(Application).GetNestedType("MWFThread", BindingFlags.NonPublic);
                object current = thread.GetProperty("Current", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
                ((ApplicationContext)thread.GetProperty("Context", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(current)).MainForm = null;
                Application.ExitThread();
            }, null);
        if (!Ended())
            stuck = "an earlier test left the program running";
        File.Delete(Host);
        Assert.Null(failure);
    }
}
