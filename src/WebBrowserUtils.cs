using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace EmissionCalculator
{
    public static class WebBrowserUtils
    {
        static string CleanifyBrowserPath(string p)
        {
            // Takes the text between the first pair of quotes, the executable path in a command
            // such as "path" "%1"; an unquoted command gives its text up to the first blank, and
            // no command gives null.
            if (string.IsNullOrWhiteSpace(p)) return null;
            var substrings = p.Split('"');
            return p.TrimStart().StartsWith("\"") ? substrings[1] : p.Trim().Split(' ')[0];
        }

        public static void OpenUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url)) return;
            var browser = GetDefaultBrowserPath();
            // Without a registered browser command the shell opens the URL with its default.
            if (browser == null) { Process.Start(url); return; }
            // Quotes inside the URL are encoded as %22 so the URL stays one quoted argument.
            Process.Start(browser, "\"" + url.Replace("\"", "%22") + "\"");
        }

        public static string GetDefaultBrowserPath()
        {
            const string key = @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http";
            const string commandKeyTemplate = @"$BROWSER$\shell\open\command";
            RegistryKey regKey = null;

            try
            {
                // The per-user UserChoice ProgId is preferred; the HTTP class command and then the
                // association key itself are the fallbacks.
                regKey = Registry.CurrentUser.OpenSubKey(key + "\\UserChoice", false);
                if (regKey == null)
                {
                    var fallbackRegKey = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);
                    if (fallbackRegKey == null)
                    {
                        fallbackRegKey = Registry.CurrentUser.OpenSubKey(key, false);
                    }
                    string fallbackPath = CleanifyBrowserPath(fallbackRegKey?.GetValue(null) as string);
                    fallbackRegKey?.Close();
                    return fallbackPath;
                }
                string browser = regKey.GetValue("ProgId").ToString();
                regKey.Close();

                string commandKey = commandKeyTemplate.Replace("$BROWSER$", browser);

                var commandRegKey = Registry.ClassesRoot.OpenSubKey(commandKey, false);
                string userChoicePath = CleanifyBrowserPath(commandRegKey?.GetValue(null) as string);
                commandRegKey?.Close();
                return userChoicePath;
            }
            catch (Exception ex)
            {
                // Any registry failure is logged and gives null, for which OpenUrl lets the shell
                // open the URL.
                Logging.Error(ex.Message, "GetDefaultBrowserPath");
                return null;
            }
        }
    }
}
