using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LoggerUsb;
using RC_4H;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program on its own logger file (a copy of stubs/sample.logger) and
/// settings database in a new temporary folder, and closes every window at its end.
/// </summary>
public abstract class UiTest : IDisposable
{
    protected readonly string Dir = Path.Combine(Path.GetTempPath(), "rc4h-" + Guid.NewGuid().ToString("N"));
    protected readonly string Logger;

    protected UiTest()
    {
        Directory.CreateDirectory(Dir);
        Logger = Path.Combine(Dir, "logger.bin");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.logger"), Logger);
        UsbLink.FileName = Logger;
        Class1.DataBase = Path.Combine(Dir, "settings.sdf");
    }

    /// <summary>Starts the program's main window, as Program.Main does.</summary>
    protected FrmMain Start()
    {
        FrmMain main = new FrmMain();
        main.Show();
        Application.DoEvents();
        return main;
    }

    /// <summary>Opens a window from a button of the main window and hands it to answer while it is open.</summary>
    protected Form Open(FrmMain main, string button, Action<Form> answer)
    {
        Form shown = null;
        Ui.Run(() => Ui.Get<Button>(main, button).PerformClick(), f => { shown = f; answer(f); f.Close(); });
        return shown;
    }

    /// <summary>Bytes of the logger's parameter block.</summary>
    protected byte[] Block()
    {
        return File.ReadAllBytes(Logger).Skip(16).Take(160).ToArray();
    }

    public void Dispose()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            f.Close();
        }
        Application.DoEvents();
        Directory.Delete(Dir, true);
    }
}

public static class Ui
{
    /// <summary>
    /// Runs step; each modal window that opens meanwhile is handed to the next answer, and a message box
    /// past the answers is closed with OK. Returns the texts of the message boxes shown.
    /// </summary>
    public static List<string> Run(Action step, params Action<Form>[] answers)
    {
        List<string> shown = new List<string>();
        int next = 0;
        Form last = null;
        bool busy = false;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (busy || modal == null || modal == last)
            {
                return;
            }
            last = modal;
            busy = true;
            FieldInfo text = modal.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                shown.Add((string)text.GetValue(modal));
            }
            if (next < answers.Length)
            {
                answers[next++](modal);
            }
            else
            {
                modal.DialogResult = DialogResult.OK;
            }
            busy = false;
        };
        timer.Start();
        try
        {
            step();
        }
        finally
        {
            timer.Dispose();
        }
        return shown;
    }

    public static Action<Form> Press(DialogResult result)
    {
        return f => f.DialogResult = result;
    }

    /// <summary>Types text into RC.InputBox and presses OK.</summary>
    public static Action<Form> Type(string text)
    {
        return f => { Get<TextBox>(f, "txtInput").Text = text; f.DialogResult = DialogResult.OK; };
    }

    public static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null)
            {
                return (T)f.GetValue(o);
            }
        }
        throw new MissingFieldException(o.GetType().Name, name);
    }

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    }

    /// <summary>Pumps messages until done is true, at most seconds long.</summary>
    public static bool WaitFor(Func<bool> done, double seconds = 5)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return done();
    }
}
