// Replacement for the SharpConfig library, written for this project (see README.md): only what
// src/ uses. An INI file of [section] headers and "key = value" lines in UTF-8. Values are written
// in double quotes with backslash escapes (\\ \" \n \r \t \uXXXX), so any text round-trips;
// unquoted values are read as trimmed text. Blank lines and lines starting with ; or # are skipped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SharpConfig
{
  public class Configuration
  {
    readonly List<Section> sections = new List<Section>();

    /// <summary>Get-or-create: a missing section is added and returned, never null.</summary>
    public Section this[string name]
    {
      get
      {
        var s = sections.Find(x => x.Name == name);
        if (s == null) sections.Add(s = new Section(name));
        return s;
      }
    }

    public static Configuration LoadFromFile(string path)
    {
      var cfg = new Configuration();
      Section section = cfg[""];
      int no = 0;
      foreach (var raw in File.ReadAllLines(path, Encoding.UTF8))
      {
        no++;
        var line = raw.Trim();
        if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
        if (line[0] == '[' && line[line.Length - 1] == ']')
        {
          section = cfg[line.Substring(1, line.Length - 2).Trim()];
          continue;
        }
        int eq = line.IndexOf('=');
        if (eq <= 0) throw new FormatException($"{path}({no}): expected [section] or key = value");
        section[line.Substring(0, eq).Trim()].StringValue = Unquote(line.Substring(eq + 1).Trim(), path, no);
      }
      // Keys before the first header are kept in section "", which is not written back when empty.
      if (cfg[""].Count == 0) cfg.sections.RemoveAll(s => s.Name == "");
      return cfg;
    }

    public void SaveToFile(string path)
    {
      var sb = new StringBuilder();
      foreach (var s in sections)
      {
        if (s.Name == "" && s.Count == 0) continue;
        sb.Append('[').Append(s.Name).Append("]\n");
        foreach (var kv in s.Settings) sb.Append(kv.Name).Append(" = ").Append(Quote(kv.StringValue)).Append('\n');
        sb.Append('\n');
      }
      File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
    }

    static string Quote(string v)
    {
      var sb = new StringBuilder("\"");
      foreach (char c in v ?? "")
        switch (c)
        {
          case '\\': sb.Append("\\\\"); break;
          case '"': sb.Append("\\\""); break;
          case '\n': sb.Append("\\n"); break;
          case '\r': sb.Append("\\r"); break;
          case '\t': sb.Append("\\t"); break;
          default:
            if (c < ' ' || c == '\u2028' || c == '\u2029' || c == '\u0085') sb.Append("\\u").Append(((int)c).ToString("x4"));
            else sb.Append(c);
            break;
        }
      return sb.Append('"').ToString();
    }

    static string Unquote(string v, string path, int no)
    {
      if (v.Length == 0 || v[0] != '"') return v;
      var sb = new StringBuilder();
      for (int i = 1; i < v.Length; i++)
      {
        char c = v[i];
        if (c == '"')
        {
          if (i != v.Length - 1) break;
          return sb.ToString();
        }
        if (c != '\\') { sb.Append(c); continue; }
        if (++i >= v.Length) break;
        switch (v[i])
        {
          case 'n': sb.Append('\n'); break;
          case 'r': sb.Append('\r'); break;
          case 't': sb.Append('\t'); break;
          case 'u':
            if (i + 4 >= v.Length || !int.TryParse(v.Substring(i + 1, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int u))
              throw new FormatException($"{path}({no}): bad \\u escape");
            sb.Append((char)u); i += 4; break;
          default: sb.Append(v[i]); break;
        }
      }
      throw new FormatException($"{path}({no}): malformed quoted value");
    }
  }

  public class Section
  {
    internal readonly List<Setting> Settings = new List<Setting>();
    internal Section(string name) { Name = name; }
    internal string Name { get; }
    internal int Count => Settings.Count;

    /// <summary>Get-or-create: a missing key is added with value "" and returned, never null.</summary>
    public Setting this[string key]
    {
      get
      {
        var s = Settings.Find(x => x.Name == key);
        if (s == null) Settings.Add(s = new Setting(key));
        return s;
      }
    }
  }

  public class Setting
  {
    internal Setting(string name) { Name = name; }
    internal string Name { get; }
    public string StringValue { get; set; } = "";
  }
}
