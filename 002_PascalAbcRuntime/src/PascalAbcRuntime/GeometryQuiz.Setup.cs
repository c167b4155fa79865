/*
 * Brings up the Pascal runtime for the quiz program, blanks its shared text state and defines the
 * fixed-size tables that hold its data. EnsureInitialized runs the unit inits once per process,
 * and the last of these opens the graphics window and sends string reads to it. ResetState then
 * empties every text field, gives DataFile a fresh unopened Text and creates any table still
 * missing. The string tables use a 1-based indexer and DoubleTable a 0-based one; all four compare
 * element by element and clone by copying their array.
 */
using PABCSystem;
using System.Collections;
using System.Collections.Generic;
using System;
using GraphABC;

namespace PascalAbcRuntime
{
public partial class GeometryQuiz 
{
public static void EnsureInitialized()
{
// The flag is raised before any init runs, so a repeated call returns at once. This keeps the two
// __CONFIG__.Add calls from running twice, since Dictionary.Add throws ArgumentException on a key
// already present.
if (!GeometryQuiz.IsInitialized)
{
GeometryQuiz.IsInitialized = true;
PABCSystem.PABCSystem.IsConsoleApplication = false;
PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
// Of these inits, eh, ek, el and em have empty bodies; only GraphABC's eo does work, and it runs
// after the config is filled.
PABCSystem_implementation______.PABCSystem_implementation______.eh();
PABCExtensions_implementation______.PABCExtensions_implementation______.ek();
__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.el();
GraphABCHelper_implementation______.GraphABCHelper_implementation______.em();
// eo calls OpenWindow, which blocks until the window loads on its own UI thread and then sets
// CurrentIOSystem to a WindowReader; before this, CurrentIOSystem is still null.
GraphABC_implementation______.GraphABC_implementation______.eo();
}
}
public static void ResetState()
{
GeometryQuiz.FirstWord = "";
GeometryQuiz.SecondWord = "";
GeometryQuiz.ThirdWord = "";
GeometryQuiz.FourthWord = "";
GeometryQuiz.FifthWord = "";
GeometryQuiz.SixthWord = "";
GeometryQuiz.SeventhWord = "";
GeometryQuiz.LastWord = "";
GeometryQuiz.FirstWordAlt = "";
GeometryQuiz.SecondWordAlt = "";
GeometryQuiz.ThirdWordAlt = "";
GeometryQuiz.WordX = "";
GeometryQuiz.WordY = "";
GeometryQuiz.OutputText = "";
GeometryQuiz.Mark = "";
GeometryQuiz.TextX = "";
GeometryQuiz.stry = "";
GeometryQuiz.TextZ = "";
GeometryQuiz.TextXAlt = "";
GeometryQuiz.Symbol = "";
GeometryQuiz.PreviousSymbol = "";
GeometryQuiz.prim = "";
GeometryQuiz.Choice = "";
GeometryQuiz.nom_zads = "";
GeometryQuiz.Prompt1 = "";
GeometryQuiz.Prompt2 = "";
GeometryQuiz.Prompt3 = "";
GeometryQuiz.Prompt4 = "";
GeometryQuiz.Prompt5 = "";
GeometryQuiz.Prompt6 = "";
GeometryQuiz.Prompt7 = "";
GeometryQuiz.Prompt8 = "";
GeometryQuiz.Line1 = "";
GeometryQuiz.Line2 = "";
GeometryQuiz.Line3 = "";
GeometryQuiz.Line4 = "";
GeometryQuiz.Line5 = "";
GeometryQuiz.Line6 = "";
GeometryQuiz.Line7 = "";
GeometryQuiz.Line8 = "";
GeometryQuiz.Line9 = "";
GeometryQuiz.Line10 = "";
GeometryQuiz.Line11 = "";
GeometryQuiz.Line12 = "";
GeometryQuiz.ConfirmText1 = "";
GeometryQuiz.ConfirmText2 = "";
GeometryQuiz.ConfirmText3 = "";
GeometryQuiz.ConfirmText4 = "";
GeometryQuiz.ConfirmText5 = "";
GeometryQuiz.ConfirmText6 = "";
// TextFileInit gives DataFile a new Text with a null Name, Reader and Writer, so Assign must name
// it before Reset or Rewrite opens it.
PABCSystem.PABCSystem.TextFileInit(ref GeometryQuiz.DataFile);
// The cast to object makes this a reference test, because the table's own == would read
// NullBasedArray of the null operand. A table that already exists keeps its contents.
if ((object)GeometryQuiz.tema == null) GeometryQuiz.tema = new StringTable();
if ((object)GeometryQuiz.prim1 == null) GeometryQuiz.prim1 = new StringTable();
if ((object)GeometryQuiz.otm == null) GeometryQuiz.otm = new DoubleTable();
}
}
public class SourceMarkAttribute : System.Attribute 
{
}
}

public class NamespaceInfoAttribute:System.Attribute
  {
    public string Namespace;
    public int count;
    /// <summary>
    /// The constructor takes the count before the namespace name.
    /// </summary>
    public NamespaceInfoAttribute(int count, string ns)
    {
      this.count = count;
      this.Namespace = ns;
    }
  }

namespace GraphABC
{
/// <summary>
/// Only bsSolid and bsHatch give GraphABC a fill brush; the other three leave figures unfilled.
/// TextOut paints a background only under bsSolid.
/// </summary>
public enum BrushStyleType
{
bsSolid,
bsClear,
bsHatch,
bsGradient,
bsNone,
}
/// <summary>
/// The declaration order fixes the values 0 to 7, which WindowFont casts straight to
/// System.Drawing.FontStyle. For example, fsBoldItalicUnderline is 7, which is Bold 1 plus Italic 2
/// plus Underline 4, so reordering these members changes the drawn style.
/// </summary>
public enum FontStyleType
{
fsNormal,
fsBold,
fsItalic,
fsBoldItalic,
fsUnderline,
fsBoldUnderline,
fsItalicUnderline,
fsBoldItalicUnderline,
}
}
namespace PABCSystem 
{
/// <summary>
/// WindowReader implements only reading a string, readln and ReadLine, and throws
/// NotSupportedException from every other member; PABCSystem.Read and Readln call whichever
/// implementation CurrentIOSystem holds.
/// </summary>
public interface IOSystem
    {
        int peek();
        char read_symbol();
        void read(ref int x);
        void read(ref double x);
        void read(ref char x);
        void read(ref string x);
        void read(ref byte x);
        void read(ref sbyte x);
        void read(ref short x);
        void read(ref ushort x);
        void read(ref uint x);
        void read(ref long x);
        void read(ref ulong x);
        void read(ref float x);
        void read(ref bool x);
        void read(ref System.Numerics.BigInteger x);
        void readln();
        string ReadLine();
        string ReadLexem();
        void write(object obj);
        unsafe void write(void* p);
        void writeln();
    }
}
namespace PascalAbcRuntime
{
  public sealed partial class StringTable : System.Collections.IEnumerable, IEnumerable<string>
  {
    /// <summary>
    /// Pascal indices 1 to 150 live in slots 0 to 149, and each slot starts as "" rather than null.
    /// </summary>
    public const int UpperIndex = 150;
    public String[] NullBasedArray;
    public StringTable()
    {
      this.NullBasedArray = new String[UpperIndex];
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        NullBasedArray[INDEX] = "";
        INDEX = INDEX + 1;
      }
    }
    /// <summary>
    /// Compares slots by string value and stops at the first difference; != below is its exact
    /// negation. Both operands must be non-null.
    /// </summary>
    public static bool operator ==(StringTable a, StringTable b)
    {
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        if (a.NullBasedArray[INDEX] != b.NullBasedArray[INDEX])
          return false;
        INDEX = INDEX + 1;
      }
      return true;
    }

    public static bool operator !=(StringTable a, StringTable b)
    {
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        if (a.NullBasedArray[INDEX] != b.NullBasedArray[INDEX])
          return true;
        INDEX = INDEX + 1;
      }
      return false;
    }

    /// <summary>
    /// The clone gets the same string references, but strings are immutable, so assigning into the
    /// clone never changes the source.
    /// </summary>
    public StringTable Clone()
    {
      StringTable result = new StringTable();
      Array.Copy(NullBasedArray, result.NullBasedArray, UpperIndex);
      return result;
    }
    /// <summary>
    /// IndexerName exposes the indexer to other .NET languages as index instead of Item. Because
    /// both accessors subtract 1, t[1] reads slot 0 and t[150] reads slot 149, while t[0] or t[151]
    /// throws IndexOutOfRangeException.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal string this[int param]
    {
      get { return NullBasedArray[param-1]; }
      set { NullBasedArray[param-1] = value; }
    }

    /// <summary>
    /// Enumeration walks the slots from 0, so items come in Pascal index order.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      return NullBasedArray.GetEnumerator();
    }
IEnumerator<String> IEnumerable<String>.GetEnumerator()
    {
      return ((IEnumerable<String>)NullBasedArray).GetEnumerator();
    }
  }
}
namespace PascalAbcRuntime
{
  public sealed partial class DoubleTable : System.Collections.IEnumerable, IEnumerable<double>
  {
    public Double[] NullBasedArray;
    /// <summary>
    /// Holds 151 slots, all 0.0 at creation, which the indexer addresses without any offset, so
    /// valid indices run from 0 to 150.
    /// </summary>
    public DoubleTable() => this.NullBasedArray = new Double[151];
    public static bool operator ==(DoubleTable a, DoubleTable b)
    {
      int INDEX = 0;
      while (INDEX < 151)
      {
        // Because this uses double ==, a NaN in the same slot of both tables makes them unequal,
        // while 0.0 and -0.0 count as equal.
        if (!(a.NullBasedArray[INDEX]==b.NullBasedArray[INDEX]))
          return false;
        INDEX = INDEX + 1;
      }
      return true;
    }

    public static bool operator !=(DoubleTable a, DoubleTable b)
    {
      int INDEX = 0;
      while (INDEX < 151)
      {
        if (!(a.NullBasedArray[INDEX] == b.NullBasedArray[INDEX]))
          return true;
        INDEX = INDEX + 1;
      }
      return false;
    }

    public DoubleTable Clone()
    {
      DoubleTable result = new DoubleTable();
      Array.Copy(NullBasedArray, result.NullBasedArray, 151);
      return result;
    }
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal double this[int param]
    {
      get { return NullBasedArray[param]; }
      set { NullBasedArray[param] = value; }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      return NullBasedArray.GetEnumerator();
    }
IEnumerator<Double> IEnumerable<Double>.GetEnumerator()
    {
      return ((IEnumerable<Double>)NullBasedArray).GetEnumerator();
    }
  }
}
namespace PascalAbcRuntime
{
  public sealed partial class LabelTable : System.Collections.IEnumerable, IEnumerable<string>
  {
    /// <summary>
    /// Same layout as StringTable, holding Pascal indices 1 to 13.
    /// </summary>
    public const int UpperIndex = 13;
    public String[] NullBasedArray;
    public LabelTable()
    {
      this.NullBasedArray = new String[UpperIndex];
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        NullBasedArray[INDEX] = "";
        INDEX = INDEX + 1;
      }
    }
    public static bool operator ==(LabelTable a, LabelTable b)
    {
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        if (a.NullBasedArray[INDEX] != b.NullBasedArray[INDEX])
          return false;
        INDEX = INDEX + 1;
      }
      return true;
    }

    public static bool operator !=(LabelTable a, LabelTable b)
    {
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        if (a.NullBasedArray[INDEX] != b.NullBasedArray[INDEX])
          return true;
        INDEX = INDEX + 1;
      }
      return false;
    }

    public LabelTable Clone()
    {
      LabelTable result = new LabelTable();
      Array.Copy(NullBasedArray, result.NullBasedArray, UpperIndex);
      return result;
    }
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal string this[int param]
    {
      get { return NullBasedArray[param-1]; }
      set { NullBasedArray[param-1] = value; }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      return NullBasedArray.GetEnumerator();
    }
IEnumerator<String> IEnumerable<String>.GetEnumerator()
    {
      return ((IEnumerable<String>)NullBasedArray).GetEnumerator();
    }
  }
}
namespace PascalAbcRuntime
{
  public sealed partial class NameTable : System.Collections.IEnumerable, IEnumerable<string>
  {
    /// <summary>
    /// Same layout, holding Pascal indices 1 to 3.
    /// </summary>
    public const int UpperIndex = 3;
    public String[] NullBasedArray;
    public NameTable()
    {
      this.NullBasedArray = new String[UpperIndex];
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        NullBasedArray[INDEX] = "";
        INDEX = INDEX + 1;
      }
    }
    public static bool operator ==(NameTable a, NameTable b)
    {
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        if (a.NullBasedArray[INDEX] != b.NullBasedArray[INDEX])
          return false;
        INDEX = INDEX + 1;
      }
      return true;
    }

    public static bool operator !=(NameTable a, NameTable b)
    {
      int INDEX = 0;
      while (INDEX < UpperIndex)
      {
        if (a.NullBasedArray[INDEX] != b.NullBasedArray[INDEX])
          return true;
        INDEX = INDEX + 1;
      }
      return false;
    }

    public NameTable Clone()
    {
      NameTable result = new NameTable();
      Array.Copy(NullBasedArray, result.NullBasedArray, UpperIndex);
      return result;
    }
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal string this[int param]
    {
      get { return NullBasedArray[param-1]; }
      set { NullBasedArray[param-1] = value; }
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      return NullBasedArray.GetEnumerator();
    }
IEnumerator<String> IEnumerable<String>.GetEnumerator()
    {
      return ((IEnumerable<String>)NullBasedArray).GetEnumerator();
    }
  }
}
