/*
 * Test helpers that run every form on one STA thread and reach into private members by reflection.
 * Ui.Run queues an action to that thread and blocks the test until it finishes, rethrowing any
 * failure. Window opens the main form with a model and address. ModuleLog returns only the log
 * lines written after it was created. Peer answers the program over a socat pty pair.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Every form of the tests lives on this one thread, as in the program.
static class Ui
{
    /// <summary>
    /// Actions waiting for the UI thread; any test thread may add, and the one thread started below
    /// runs them in order.
    /// </summary>
    static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

    static Ui()
    {
        // The thread lives for the whole run; GetConsumingEnumerable blocks while the queue is
        // empty, then yields each queued action.
        var thread = new Thread(() => { foreach (var action in queue.GetConsumingEnumerable()) action(); });
        // Background, so the endless loop doesn't keep the test process alive.
        thread.IsBackground = true;
        // Windows Forms controls expect a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action action)
    {
        Exception error = null;
        var done = new ManualResetEventSlim();
        // The exception is caught on the UI thread and finally sets done even when the action
        // throws, so the wait below can't hang on a failure.
        queue.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
        done.Wait();
        // Rethrows on the test thread with the original stack trace, so xUnit reports the real
        // failing assert.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>
    /// A misspelt name makes GetField return null and so throws a NullReferenceException here.
    /// </summary>
    public static T Field<T>(this Form form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    public static void Press(this Form form, string button) => form.Field<Button>(button).PerformClick();

    /// <summary>
    /// Exceptions from the invoked method arrive wrapped in TargetInvocationException.
    /// </summary>
    public static object Call(this Form form, string method, params object[] args) =>
        form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);

    public static string Status(this Form form) => form.Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text;

    public static string Preview(this Form form) => form.Field<DigitalLED.DigitalLED>("digs").ShowText;
}

// The main window as the program starts it, on the LED module stand-in's port (stubs/run.sh).
class Window : IDisposable
{
    public readonly mellelin.Form2 Form = new mellelin.Form2();

    public Window(string model = null, int address = 0)
    {
        // The form is shown before the fields are set, so its Load handler has already run when
        // they change.
        Form.Show();
        // Without a model the combo keeps whatever selection the form starts with.
        if (model != null) Form.Field<ComboBox>("cbo_xinghao").SelectedItem = model;
        Form.Field<NumericUpDown>("numericUpDown_addr").Value = address;
    }

    public void Dispose()
    {
        // ToArray copies the list first because closing a form removes it from
        // Application.OpenForms; this also closes any upgrade dialog a test opened.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close();
        Form.Dispose();
    }
}

// The lines the LED module stand-in prints, from a mark on.
class ModuleLog
{
    static readonly string path = Environment.GetEnvironmentVariable("LED_MODULE_LOG");
    /// <summary>
    /// Log length when the instance is made: for a 120-character log, Since returns text from index
    /// 120 on.
    /// </summary>
    readonly long mark = Text(0).Length;

    static string Text(long from)
    {
        // ReadWrite sharing lets the file be read while the module still holds it open for
        // writing.
        using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (var reader = new StreamReader(stream))
            return reader.ReadToEnd().Substring((int)from);
    }

    public string Since()
    {
        // Gives the module time to write its lines before they are read.
        Thread.Sleep(200);
        return Text(mark);
    }
}

// The far end of a line of the test's own (a socat pty pair), answered by the test.
class Peer : IDisposable
{
    /// <summary>
    /// A fresh directory per peer, so links from earlier peers don't clash.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "peer" + Guid.NewGuid().ToString("N"));
    readonly Process socat;
    readonly FileStream end;
    public string Port => Path.Combine(dir, "line");

    public Peer(Func<byte[], byte[]> answer)
    {
        Directory.CreateDirectory(dir);
        // socat joins two raw ptys without echo, linked as line for the program and peer for this
        // class.
        socat = Process.Start("socat", $"pty,link={Port},raw,echo=0 pty,link={dir}/peer,raw,echo=0");
        // Waits at most 50 × 100 ms = 5 s for socat to create both links.
        for (int i = 0; i < 50 && !(File.Exists(Port) && File.Exists(dir + "/peer")); i++) Thread.Sleep(100);
        // Buffer size 1, so reads and writes aren't held back in a buffer.
        end = new FileStream(dir + "/peer", FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        new Thread(() =>
        {
            var chunk = new byte[512];
            int n;
            try
            {
                // Each read goes to answer as it arrives, so one call may hold part of a message
                // or several; a null reply sends nothing.
                while ((n = end.Read(chunk, 0, chunk.Length)) > 0)
                {
                    byte[] reply = answer(chunk.Take(n).ToArray());
                    if (reply != null) { end.Write(reply, 0, reply.Length); end.Flush(); }
                }
            }
            catch (IOException) { }
        }) { IsBackground = true }.Start();
    }

    // Puts the line in the window's port list and chooses it.
    public void Choose(Window window)
    {
        var ports = window.Form.Field<ComboBox>("cbo_port");
        // Add returns the new item's index, and assigning it selects the item.
        ports.SelectedIndex = ports.Items.Add(Port);
    }

    public void Dispose()
    {
        // Killing socat closes the ptys; the read then returns 0 or throws IOException, and either
        // ends the thread.
        socat.Kill();
        end.Dispose();
    }
}
