using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceStandIn;
using TellaLia;
using Xunit;

/// <summary>
/// Runs the program's MainForm on its own UI thread against an in-process device stand-in, signed in
/// through the login dialog at the given level. Modal dialogs (message boxes, file dialogs) are
/// answered by <see cref="Answer"/> and recorded in <see cref="Dialogs"/>. Mono caches appSettings
/// for the process, so no test keeps a remembered level: every start shows the login dialog.
/// </summary>
public sealed class AppHarness : IDisposable
{
    public readonly ControlDevice Device;
    public MainForm Form { get; private set; }
    public readonly List<string> Dialogs = new List<string>();
    /// <summary>Answer for the next dialogs: a DialogResult for message boxes, a path for file dialogs.</summary>
    public DialogResult Answer = DialogResult.OK;
    public string FilePath;
    /// <summary>Handles any other modal form (the program's own dialogs); unhandled ones stay open.</summary>
    public Action<Form> OnForm;

    private readonly Thread ui;
    private readonly byte accessLevel;

    public AppHarness(byte accessLevel = 6)
    {
        this.accessLevel = accessLevel;
        Forget();
        Device = new ControlDevice(0);
        Device.Start();
        var shown = new ManualResetEventSlim();
        ui = new Thread(() =>
        {
            Form = new MainForm();
            Form.Shown += (s, e) => shown.Set();
            var dialogs = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            dialogs.Tick += (s, e) => AnswerDialogs();
            Application.Run(Form);
            dialogs.Dispose();
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        Assert.True(shown.Wait(20000), "MainForm not shown");
    }

    /// <summary>
    /// Removes a remembered level from the config file as "Forget Password" does (Mono drops the
    /// other settings when an absent key is removed and saved, so nothing is saved then).
    /// </summary>
    private static void Forget()
    {
        var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        if (config.AppSettings.Settings["autolog"] == null)
            return;
        config.AppSettings.Settings.Remove("autolog");
        config.Save(ConfigurationSaveMode.Full);
    }

    public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);
    public void Ui(Action a) => Form.Invoke(a);

    /// <summary>A private field or control of MainForm.</summary>
    public T Get<T>(string name) => Ui(() => (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form));

    public object Call(string method, params object[] args) =>
        Ui(() => typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args));

    public string LinkStatus => Ui(() => Get<Label>("labelLinkStatus").Text);

    /// <summary>Types 127.0.0.1:port and presses Connect, then waits for Ready.</summary>
    public void Connect()
    {
        Ui(() =>
        {
            Get<TextBox>("textIpAddr").Text = "127.0.0.1:" + Device.Port;
            Get<Button>("btnConnect").PerformClick();
        });
        WaitFor(() => LinkStatus == "Ready", 20);
    }

    /// <summary>Presses a side button (its field name, e.g. "btnAudio") and returns the page it opened.</summary>
    public T Open<T>(string button) where T : BaseForm
    {
        Ui(() => Call("ChangeFormButtonPressed", Get<Button>(button), EventArgs.Empty));
        return (T)Get<BaseForm>("embeddedForm");
    }

    public void WaitFor(Func<bool> done, double seconds = 10)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
            Thread.Sleep(50);
        Assert.True(done(), "condition not reached in " + seconds + " s");
    }

    /// <summary>Answers each modal dialog open on the UI thread (runs on that thread, also inside modal loops).</summary>
    private void AnswerDialogs()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
        {
            if (!f.Modal || f == Form)
                continue;
            if (f is formLogin)
            {
                ((NumericUpDown)typeof(formLogin).GetField("numLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Value = accessLevel;
                ((Button)typeof(formLogin).GetField("btnOk", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).PerformClick();
                continue;
            }
            var owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as FileDialog;
            if (owner != null)
            {
                Dialogs.Add(f.Text);
                if (FilePath == null)
                {
                    f.DialogResult = DialogResult.Cancel;
                    continue;
                }
                var names = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic);
                var ok = typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic);
                ((ComboBox)names.GetValue(owner)).Text = FilePath;
                ((Button)ok.GetValue(owner)).PerformClick();
                continue;
            }
            string text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string;
            if (text != null)
            {
                Dialogs.Add(text);
                f.DialogResult = Answer;
            }
            else
            {
                OnForm?.Invoke(f);
            }
        }
    }

    public void Dispose()
    {
        try
        {
            Ui(() =>
            {
                var device = Get<BelraRo.callavia_device>("callavia");
                device?.Close();
                device?.Dispose();
                Form.Close();
                Application.ExitThread();
            });
        }
        catch (ObjectDisposedException) { }
        catch (InvalidOperationException) { }
        ui.Join(10000);
        Device.Dispose();
    }
}
