// Test helper: runs the program once for the whole test run, as Program.Main makes it, on its own
// UI thread under Xvfb, with its folders in a temporary directory. Modal boxes that a job puts up
// are answered by the handlers a test queues with Answer, or else closed (message boxes with No or
// OK, dialogs with Cancel), and every message box's text is kept in Messages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VMM;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class App
{
    static readonly object gate = new object();
    static Thread ui;
    static readonly List<Func<Form, bool>> answers = new List<Func<Form, bool>>();
    static readonly HashSet<Form> seen = new HashSet<Form>();

    /// <summary>The texts of the message boxes shown since the last ClearMessages.</summary>
    public static readonly List<string> Messages = new List<string>();
    /// <summary>Exceptions that reached the UI thread's message loop.</summary>
    public static readonly List<Exception> Errors = new List<Exception>();
    /// <summary>Every modal form seen, by type name, in order.</summary>
    public static readonly List<string> Modals = new List<string>();

    /// <summary>The modal forms and message texts the start-up put up, in order.</summary>
    public static List<string> StartupModals { get; private set; }
    public static List<string> StartupMessages { get; private set; }

    public static string Root { get; private set; }

    /// <summary>Starts the program once and waits until its main window is up, past the licence check
    /// (which, refused, always ends with the licence dialog).</summary>
    public static void Start()
    {
        // Garbage from the last test is finalized while the program's thread waits, so a Font's
        // finalizer does not free GDI+ state while the program draws.
        if (ui != null) Do(() => { GC.Collect(); GC.WaitForPendingFinalizers(); });
        lock (gate)
        {
            if (ui != null) return;
            Root = Path.Combine(Path.GetTempPath(), "vmmtests-" + Guid.NewGuid().ToString("N"));
            foreach (string sub in new[] { "Data", "Database", "Reports" })
                Directory.CreateDirectory(Path.Combine(Root, sub));
            VMM.Properties.Settings.Default.DefaultDataFolder = Path.Combine(Root, "Data");
            VMM.Properties.Settings.Default.DefaultDatabaseFolder = Path.Combine(Root, "Database");
            VMM.Properties.Settings.Default.DefaultReportFolder = Path.Combine(Root, "Reports");
            VMM.Properties.Settings.Default.DefaultShowInViewer = false;
            ui = new Thread(() =>
            {
                Application.ThreadException += (s, e) => { lock (gate) Errors.Add(e.Exception); };
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerModals();
                timer.Start();
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // The runner unloads the test domain at the end, aborting the threads still in it, and
            // Mono's abort does not always stop a thread in a message loop: the program's thread
            // leaves its loop first.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                Program.MdiMain.Invoke(new Action(Application.ExitThread));
                ui.Join(10000);
            };
        }
        WaitFor(() => Program.MdiMain != null && Program.MdiMain.IsHandleCreated && Program.ReportDefinitions != null
                      && Do(() => Program.MdiMain.Visible && Application.OpenForms.Count == 1 && Modals.Contains("LicenseAndSupport")));
        lock (gate)
        {
            StartupModals = new List<string>(Modals);
            StartupMessages = new List<string>(Messages);
        }
    }

    /// <summary>Runs f on the UI thread and returns its result; modal boxes it opens are answered.</summary>
    public static T Do<T>(Func<T> f)
    {
        return (T)Program.MdiMain.Invoke(f);
    }

    public static void Do(Action a)
    {
        Program.MdiMain.Invoke(a);
    }

    /// <summary>Queues a handler for the next modal forms: it returns true when it has dealt with the form.</summary>
    public static void Answer(Func<Form, bool> handler)
    {
        lock (gate) answers.Add(handler);
    }

    /// <summary>Queues an answer for the next message box.</summary>
    public static void Reply(DialogResult result)
    {
        Answer(f =>
        {
            if (!IsMessageBox(f)) return false;
            f.DialogResult = result;
            return true;
        });
    }

    /// <summary>Queues a handler for the next modal form of type T: it fills the form, which is then closed with OK.</summary>
    public static void Answer<T>(Action<T> fill) where T : Form
    {
        Answer(f =>
        {
            if (!(f is T)) return false;
            fill((T)f);
            if (f.Visible && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.OK;
            return true;
        });
    }

    /// <summary>Queues an answer for the next open or save file dialog: it types the path as the file name and accepts.</summary>
    public static void AnswerFile(string path)
    {
        Answer(f =>
        {
            if (!(f.GetType().FullName ?? "").Contains("DialogForm")) return false;
            f.BeginInvoke(new Action(() =>
            {
                List<Control> all = new List<Control>();
                for (int i = 0; i < all.Count + 1; i++)
                    foreach (Control c in (i == 0 ? f : all[i - 1]).Controls) all.Add(c);
                Control name = all.Find(c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
                Control accept = all.Find(c => c is Button && (c.Text.Replace("&", "") == "Open" || c.Text.Replace("&", "") == "Save"));
                if (name == null || accept == null) { f.DialogResult = DialogResult.Cancel; throw new InvalidOperationException("not a file dialog"); }
                name.Text = path;
                ((Button)accept).PerformClick();
            }));
            return true;
        });
    }

    public static void ClearMessages()
    {
        lock (gate) { Messages.Clear(); Errors.Clear(); Modals.Clear(); answers.Clear(); }
    }

    public static void WaitFor(Func<bool> condition, int seconds = 60)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (true)
        {
            try { if (condition()) return; }
            catch (NullReferenceException) { }
            catch (InvalidOperationException) { }
            if (DateTime.Now > end) throw new TimeoutException("condition not met");
            Thread.Sleep(50);
        }
    }

    /// <summary>Lets the UI thread run its pending messages.</summary>
    public static void Settle()
    {
        for (int i = 0; i < 5; i++) { Do(() => Application.DoEvents()); Thread.Sleep(20); }
    }

    static bool IsMessageBox(Form f)
    {
        return f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm";
    }

    static void AnswerModals()
    {
        List<Form> open = new List<Form>();
        foreach (Form f in Application.OpenForms) open.Add(f);
        foreach (Form f in open)
        {
            if (!f.Visible || !f.Modal || seen.Contains(f) || f.DialogResult != DialogResult.None) continue;
            seen.Add(f);
            Func<Form, bool> handler = null;
            lock (gate)
            {
                Modals.Add(f.GetType().Name);
                if (IsMessageBox(f))
                    Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                handler = answers.Find(h => h(f));
                if (handler != null) answers.Remove(handler);
            }
            if (handler == null)
            {
                if (IsMessageBox(f))
                {
                    MessageBoxButtons buttons = (MessageBoxButtons)f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.No
                                   : buttons == MessageBoxButtons.OKCancel ? DialogResult.Cancel : DialogResult.OK;
                }
                else
                {
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        }
    }
}
