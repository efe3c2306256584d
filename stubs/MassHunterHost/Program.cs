// Stand-in for the analysis host program that loads the add-in, written for this project; see README.md.
// Does the host's part only: registers its folders as its installer would, opens the data files of a folder,
// shows a host window and runs the add-in's script on it (the add-in then finds the window, shows MainForm and
// fetches the data).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.MassSpectrometry.DataAnalysis.Qualitative;
using Microsoft.Win32;

namespace MassHunterHost
{
  public static class Program
  {
    public const string Title = "Agilent MassHunter Qualitative Analysis (stand-in)";

    [STAThread]
    public static int Main(string[] args)
    {
      var folder = args.Length > 0 ? args[0] : Environment.CurrentDirectory;
      if (!Directory.Exists(folder))
      {
        Console.Error.WriteLine($"Usage: MassHunterHost.exe <folder of *.D data files>; not found: {folder}");
        return 2;
      }
      try
      {
        RegisterCustomerHome(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "MassHunter"));
        RegisterDefaultBrowser();
      }
      catch (Exception e) when (e is UnauthorizedAccessException || e is IOException || e is System.Security.SecurityException)
      {
        Console.Error.WriteLine($"Registry not written: {e.Message}");
      }
      var appManager = new AppManager();
      var ids = appManager.OpenDataFolder(folder);
      Console.WriteLine($"Opened {ids.Count} data files from {Path.GetFullPath(folder)}");
      Application.EnableVisualStyles();
      // Like a Windows Forms host on .NET, an exception that an add-in's handler throws is shown in the error dialog and
      // the program goes on: Mono hands a click's exception to ThreadException but lets a key's end Application.Run,
      // which then runs on.
      Application.ThreadException += (sender, e) => ShowError(e.Exception);
      var window = CreateHostWindow(appManager, folder);
      while (!window.IsDisposed)
      {
        try
        {
          Application.Run(window);
        }
        catch (Exception e)
        {
          ShowError(e);
        }
      }
      return 0;
    }

    /// <summary>The error dialog: Ignore goes on; Abort quits at once (the dialog itself calls Application.Exit).</summary>
    private static void ShowError(Exception e)
    {
      using (var dialog = new ThreadExceptionDialog(e))
      {
        dialog.ShowDialog();
      }
    }

    /// <summary>
    /// The host's main window. Once shown, it runs the add-in the way the host runs a script: __ScriptProxy gets the AppManager, the
    /// script parameters and the host's script environment, and ScriptMain is called on the UI thread.
    /// </summary>
    public static Form CreateHostWindow(AppManager appManager, string folder)
    {
      var form = new Form { Text = Title, Size = new Size(800, 500), StartPosition = FormStartPosition.CenterScreen };
      var files = string.Join(Environment.NewLine, appManager.DataFiles.Values.Select(f => f.Name));
      form.Controls.Add(new TextBox
      {
        Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical,
        Text = $"Data files ({Path.GetFullPath(folder)}):{Environment.NewLine}{files}"
      });
      // Exiting, the host closes its open windows, the add-in's among them, so their own closing code runs.
      form.FormClosed += (sender, e) => Exit();
      form.Shown += (sender, e) =>
      {
        var parameters = new QualScriptParameters();
        var script = new __ScriptNamespace.__ScriptProxy(appManager, parameters, appManager.CreateScriptEnvironment(parameters));
        script.ScriptMain();
      };
      return form;
    }

    /// <summary>
    /// Application.Exit as .NET has it: every open window gets FormClosing and then, unless one cancels, FormClosed, and is
    /// closed. Mono's own leaves FormClosed out, so its internal Fire... methods raise both here.
    /// </summary>
    private static void Exit()
    {
      var forms = Application.OpenForms.Cast<Form>().ToList();
      var closing = typeof(Form).GetMethod("FireClosingEvents", BindingFlags.Instance | BindingFlags.NonPublic);
      var closed = typeof(Form).GetMethod("FireClosedEvents", BindingFlags.Instance | BindingFlags.NonPublic);
      if (forms.Any(f => (bool)closing.Invoke(f, new object[] { CloseReason.ApplicationExitCall, false }))) return;
      forms.ForEach(f => closed.Invoke(f, new object[] { CloseReason.ApplicationExitCall }));
      forms.ForEach(f => f.Dispose());
      Application.ExitThread();
    }

    /// <summary>As the host's installer: HKLM\SOFTWARE\Agilent\MassHunter CustomerHome, written only if missing, and its folders.</summary>
    public static string RegisterCustomerHome(string defaultHome)
    {
      using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Agilent\MassHunter"))
      {
        var home = key.GetValue("CustomerHome") as string;
        if (string.IsNullOrWhiteSpace(home))
        {
          home = defaultHome;
          key.SetValue("CustomerHome", home);
          Console.WriteLine($"Registered MassHunter CustomerHome {home}");
        }
        // The method folders let the add-in's signal methods load a peak or a hump integration (see stubs/MassHunter/README.md).
        foreach (var sub in new[] { "Library", "Methods", Path.Combine("Methods", "Emission_VOC.m"), Path.Combine("Methods", "Emission_VOC_Hump.m") })
        {
          Directory.CreateDirectory(Path.Combine(home, sub));
        }
        // The hazard lists the add-in reads by default (<home>\EmissionCalculator\Hazards\...): the demo ones
        // (stubs/DemoData/Hazards) are placed there when missing, as the installer would place the real lists.
        var dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "DemoData", "Hazards"))) dir = Path.GetDirectoryName(dir);
        if (dir != null)
        {
          var hazards = Path.Combine(dir, "stubs", "DemoData", "Hazards");
          foreach (var file in Directory.GetFiles(hazards, "*", SearchOption.AllDirectories))
          {
            var copy = Path.Combine(home, "EmissionCalculator", "Hazards", file.Substring(hazards.Length + 1));
            if (File.Exists(copy)) continue;
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
          }
        }
        return home;
      }
    }

    /// <summary>
    /// Registers xdg-open as the default web browser where src/WebBrowserUtils.cs looks it up, only if none is registered.
    /// A UserChoice whose ProgId has no command counts as none (Mono keeps HKCU in ~/.mono/registry and HKCR under
    /// MONO_REGISTRY_PATH, so a choice can outlive the command it names).
    /// </summary>
    public static void RegisterDefaultBrowser()
    {
      const string userChoice = @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice";
      using (var existing = Registry.CurrentUser.OpenSubKey(userChoice, false))
      using (var http = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false))
      using (var chosen = existing?.GetValue("ProgId") is string progId ? Registry.ClassesRoot.OpenSubKey(progId + @"\shell\open\command", false) : null)
      {
        if (existing != null ? chosen?.GetValue(null) != null : http?.GetValue(null) != null)
        {
          return;
        }
      }
      var xdgOpen = File.Exists("/usr/bin/xdg-open") ? "/usr/bin/xdg-open" : "xdg-open";
      using (var command = Registry.ClassesRoot.CreateSubKey(@"XdgOpenURL\shell\open\command"))
      {
        command.SetValue(null, $"\"{xdgOpen}\" \"%1\"");
      }
      using (var choice = Registry.CurrentUser.CreateSubKey(userChoice))
      {
        choice.SetValue("ProgId", "XdgOpenURL");
      }
      Console.WriteLine($"Registered default browser {xdgOpen}");
    }
  }
}
