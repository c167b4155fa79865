// Stand-in for the Pascal runtime unit PABCSystem (with the empty inits of PABCExtensions and
// __RedirectIOMode), which cannot be had on this machine: only the members the programs call,
// written from their callers. It compiles into each program, beside the program's own IOSystem.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace PABCSystem
{
public static class PABCSystem
{
    public static bool IsConsoleApplication = true;
    public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
    // Where Read and Readln take their input; GraphABC's init points it at the window.
    public static IOSystem CurrentIOSystem;
    static readonly Random random = new Random();

    public static char Chr(int code) { return (char)code; }
    public static int Ord(char c) { return c; }
    public static int Length(string s) { return s.Length; }
    public static int Sqr(int x) { return x * x; }
    public static long Sqr(long x) { return x * x; }
    public static int Random(int n) { lock (random) return random.Next(n); }
    public static long Round(double x) { return (long)Math.Round(x, MidpointRounding.AwayFromZero); }
    public static void Sleep(int ms) { Thread.Sleep(ms); }

    public static void Str(int x, ref string s) { s = x.ToString(CultureInfo.InvariantCulture); }
    public static void Str(long x, ref string s) { s = x.ToString(CultureInfo.InvariantCulture); }
    public static void Str(double x, ref string s) { s = x.ToString(CultureInfo.InvariantCulture); }

    // Reads a whole integer; on a fault err is the 1-based position of the first wrong character.
    public static void Val(string s, ref long v, ref int err)
    {
        int i = 0;
        long r = 0;
        bool negative = s.Length > 0 && s[0] == '-';
        if (s.Length > 0 && (s[0] == '-' || s[0] == '+')) i = 1;
        if (i == s.Length) { err = i + 1; return; }
        for (; i < s.Length; i++)
        {
            int digit = s[i] - '0';
            if (digit < 0 || digit > 9 || r > (long.MaxValue - digit) / 10) { err = i + 1; return; }
            r = r * 10 + digit;
        }
        v = negative ? -r : r;
        err = 0;
    }

    public static void Val(string s, ref int v, ref int err)
    {
        long r = 0;
        Val(s, ref r, ref err);
        if (err == 0 && (r < int.MinValue || r > int.MaxValue)) err = s.Length;
        if (err == 0) v = (int)r;
    }

    // 1-based, as are Delete's; 0 when sub is not found.
    public static int Pos(string sub, string s, int from)
    {
        if (from < 1 || from > s.Length) return 0;
        return s.IndexOf(sub, from - 1, StringComparison.Ordinal) + 1;
    }

    public static void Delete(ref string s, int index, int count)
    {
        if (index < 1 || index > s.Length || count <= 0) return;
        s = s.Remove(index - 1, Math.Min(count, s.Length - index + 1));
    }

    // s[index] := c, with a 0-based index.
    public static void StringDefaultPropertySet(ref string s, int index, char c)
    {
        s = s.Substring(0, index) + c + s.Substring(index + 1);
    }

    public static string ClipShortString(string s, int n) { return s.Length > n ? s.Substring(0, n) : s; }

    public static void TextFileInit(ref Text f) { f = new Text(); }
    public static void Assign(Text f, string name) { f.Name = name; }
    public static void Reset(Text f) { Close(f); f.Reader = new StreamReader(f.Name); }
    public static void Rewrite(Text f) { Close(f); f.Writer = new StreamWriter(f.Name); }
    public static void Readln(Text f, ref string s) { s = f.Reader.ReadLine() ?? ""; }
    public static void Writeln(Text f, string s) { f.Writer.WriteLine(s); }

    public static void Close(Text f)
    {
        if (f.Reader != null) f.Reader.Dispose();
        if (f.Writer != null) f.Writer.Dispose();
        f.Reader = null;
        f.Writer = null;
    }

    public static void Read(ref string s) { CurrentIOSystem.read(ref s); }
    public static void Readln() { CurrentIOSystem.readln(); }
}

// A text file: its name and, while it is open, its reader or writer.
public class Text
{
    public string Name;
    public StreamReader Reader;
    public StreamWriter Writer;
}
}

namespace PABCSystem_implementation______
{
public static class PABCSystem_implementation______
{
    public static void ei() { }
    public static void eh() { }
}
}

namespace PABCExtensions_implementation______
{
public static class PABCExtensions_implementation______
{
    public static void el() { }
    public static void ek() { }
}
}

namespace __RedirectIOMode_implementation______
{
public static class __RedirectIOMode_implementation______
{
    public static void em() { }
    public static void el() { }
}
}
