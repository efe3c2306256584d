using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Agilent.MassSpectrometry.DataAnalysis.Qualitative;
using TenTec.Windows.iGridLib;
using Xunit;
using __ScriptNamespace;

namespace EmissionCalculator.Tests
{
  /// <summary>
  /// Every test class derives from this: the first test of the run gives the process its own registry and a storage
  /// folder registered as the host's installer does it, before anything reads the settings.
  /// </summary>
  public abstract class TestBase
  {
    protected TestBase() => TestHost.Init();
  }

  public static class TestHost
  {
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "ec-tests-" + Guid.NewGuid().ToString("N"));
    private static int _copies;

    static TestHost()
    {
      Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
      MassHunterHost.Program.RegisterCustomerHome(Path.Combine(Root, "MassHunter"));
    }

    public static void Init() { }

    public static string DemoData
    {
      get
      {
        var dir = Path.GetDirectoryName(typeof(TestHost).Assembly.Location);
        while (!Directory.Exists(Path.Combine(dir, "stubs", "DemoData"))) dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "stubs", "DemoData");
      }
    }

    /// <summary>A fresh copy of the demo data files (or of those whose names contain one of the given parts).</summary>
    public static string CopyDemoData(params string[] only)
    {
      var target = Path.Combine(Root, "data" + Interlocked.Increment(ref _copies));
      foreach (var dataFile in Directory.GetDirectories(DemoData, "*.D").Where(d => only.Length == 0 || only.Any(d.Contains)))
      {
        foreach (var file in Directory.GetFiles(dataFile, "*", SearchOption.AllDirectories).Where(f => !f.Contains("Results")))
        {
          var copy = Path.Combine(target, file.Substring(DemoData.Length + 1));
          Directory.CreateDirectory(Path.GetDirectoryName(copy));
          File.Copy(file, copy);
        }
      }
      return target;
    }
  }

  /// <summary>
  /// The add-in started as the host starts it, once per run: the host stand-in opens a copy of the demo data, shows its
  /// window on a UI thread of its own and runs the script there; tests act on the UI thread through Ui.
  /// </summary>
  public sealed class StartedProgram : IDisposable
  {
    public AppManager Host;
    public Form HostWindow;
    public string DataFolder;

    public StartedProgram()
    {
      TestHost.Init();
      DataFolder = TestHost.CopyDemoData();
      Host = new AppManager();
      Host.OpenDataFolder(DataFolder);
      var thread = new Thread(() =>
      {
        HostWindow = MassHunterHost.Program.CreateHostWindow(Host, DataFolder);
        Application.Run(HostWindow);
      }) { IsBackground = true };
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      var until = DateTime.Now.AddSeconds(120);
      while (HostWindow == null || !HostWindow.IsHandleCreated || !Ui(() => MainForm.Instance != null && MainForm.Instance.Visible && Data.Samples.Count > 0))
      {
        if (DateTime.Now > until) throw new TimeoutException("MainForm did not show the data");
        Thread.Sleep(100);
      }
    }

    public MainForm Main => MainForm.Instance;

    /// <summary>
    /// Closes the windows on their own thread at the end of the run, so none is left to the finalizers. Their context menus
    /// too: Mono's ContextMenuStrip(IContainer) leaves the form's container out, and a menu's text box left to the finalizer
    /// throws at exit and fails the run.
    /// </summary>
    public void Dispose()
    {
      Ui(() => Application.OpenForms.Cast<Form>().ToList().ForEach(f =>
      {
        f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(x => x.GetValue(f)).OfType<ContextMenuStrip>().ToList().ForEach(m => m.Dispose());
        f.Dispose();
      }));
    }

    public T Ui<T>(Func<T> f) => (T)HostWindow.Invoke(f);

    public void Ui(Action a) => HostWindow.Invoke(a);

    /// <summary>Runs the action on the UI thread and closes every modal window it opens (message boxes, file dialogs), returning their captions and texts.</summary>
    public List<string> UiClosingDialogs(Action a)
    {
      var texts = new List<string>();
      var done = false;
      var watcher = new Thread(() =>
      {
        while (!Volatile.Read(ref done))
        {
          HostWindow.BeginInvoke(new Action(() =>
          {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
              texts.Add(form.Text + ": " + string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
              form.Close();
            }
          }));
          Thread.Sleep(300);
        }
      }) { IsBackground = true };
      watcher.Start();
      try
      {
        Ui(a);
      }
      finally
      {
        Volatile.Write(ref done, true);
        watcher.Join();
      }
      return texts;
    }

    /// <summary>Lets the add-in fetch a fresh copy of the demo data (or of the named data files), as Get data does after the host opened them.</summary>
    public void Reload(params string[] only) => Ui(() =>
    {
      DataFolder = TestHost.CopyDemoData(only);
      Host = new AppManager();
      Host.OpenDataFolder(DataFolder);
      var parameters = new QualScriptParameters();
      var proxy = new __ScriptProxy(Host, parameters, Host.CreateScriptEnvironment(parameters)) { QualForm = HostWindow };
      __ScriptProxy.Instance = proxy;
      Main.Addin = proxy;
      proxy.GetData();
    });

    /// <summary>A grid of the main window or of another open form, found by name.</summary>
    public iGrid Grid(string name, Control parent = null) => (iGrid)(parent ?? Main).Controls.Find(name, true).Single();
  }

  [CollectionDefinition("Program")]
  public class ProgramCollection : ICollectionFixture<StartedProgram> { }
}
