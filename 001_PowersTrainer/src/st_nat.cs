/*
 * Holds the startup and reset logic for PowersTest, along with small helper types. These are
 * fixed-size string and double arrays with one-based or zero-based indexers, two attributes, two
 * GraphABC style enums and the IOSystem input/output interface. Initialize runs its setup once,
 * guarded by IsInitialized, and sets PABCSystem configuration before calling the unit routines.
 * ResetState empties the class's text fields and creates tema, prim1 and otm only while they are
 * still null, so a repeated reset keeps their contents.
 */
using System;
using System.Collections;
using System.Numerics;
using System.Collections.Generic;
namespace PowersTrainer
{
public partial class PowersTest
{
public static void Initialize()
{
if (!IsInitialized)
{
// The flag is set before the routines below run, so a nested call to Initialize made during them
// returns at once instead of repeating the setup.
IsInitialized = true;
 PABCSystem.PABCSystem.IsConsoleApplication = false;
 // The locale entries are written before the unit routines are called, so they are already present
 // while those routines run.
 PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
 PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
// These five calls run in this fixed order, and only on the first call because of the guard above.
PABCSystem_implementation______.PABCSystem_implementation______.ei();
PABCExtensions_implementation______.PABCExtensions_implementation______.el();
__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.em();
GraphABCHelper_implementation______.GraphABCHelper_implementation______.eo();
GraphABC_implementation______.GraphABC_implementation______.ep();
}

}
public static void ResetState()
{
// Each text field becomes an empty string rather than null, so later concatenation or comparison
// sees an empty value.
TextA = "";
TextB = "";
TextC = "";
TextD = "";
TextE = "";
TextF = "";
TextA1 = "";
TextB1 = "";
TextC1 = "";
TextD1 = "";
TextE1 = "";
TextF1 = "";
TextSZ1 = "";
OutputText = "";
Mark = "";
StringX = "";
stry = "";
StringZ2 = "";
stry1 = "";
StringZ1 = "";
StringZ = "";
StringX1 = "";
StringX2 = "";
stry2 = "";
Sign = "";
SignValue = "";
prim = "";
Remark = "";
PrText1 = "";
PrText2 = "";
PrText3 = "";
PrText4 = "";
PrText5 = "";
PrText6 = "";
PrText7 = "";
Solution1 = "";
Solution2 = "";
Solution3 = "";
Solution4 = "";
Solution5 = "";
Solution6 = "";
Solution7 = "";
Correct1 = "";
Correct2 = "";
Correct3 = "";
Correct4 = "";
Correct5 = "";
Correct6 = "";
cherta = "";
nom_zads = "";
 // DataFile is passed by reference so TextFileInit can reinitialise the variable itself.
 PABCSystem.PABCSystem.TextFileInit(ref DataFile);
 // The cast to object makes this a reference check; without it the overloaded == of
 // OneBasedStringArray would run, read the null operand's array and throw NullReferenceException.
 if ((object)tema == null) tema = new OneBasedStringArray();
 if ((object)prim1 == null) prim1 = new OneBasedStringBuffer();
 // A newly created otm has every slot at 0.0, while an existing one is kept unchanged.
 if ((object)otm == null) otm = new ZeroBasedDoubleArray();

}
}
/// <summary>
/// Carries no data, so only its presence on a target matters.
/// </summary>
public class MarkerAttribute: Attribute
{
}

}

public class NamespaceCountAttribute: Attribute
{
public string ns;
public int count;
public NamespaceCountAttribute(int a, string b)
{
// The first argument is the count and the second the namespace, e.g. new
// NamespaceCountAttribute(3, "X") gives count 3 and ns "X".
this.count = a;
this.ns = b;
}
}

namespace GraphABC
{
/// <summary>
/// Members take default values 0 to 4 in declared order, so reordering them changes any stored
/// numeric value.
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
/// Default numbering gives fsBold 1, fsItalic 2 and fsUnderline 4, and each combined member equals
/// the sum of its parts, e.g. fsBoldItalicUnderline is 1+2+4 = 7.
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
/// The read overloads take ref parameters so each can store the value it reads into the caller's
/// variable; write(void*) is unsafe, so implementers need an unsafe context.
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
void read(ref BigInteger x);
void readln();
string ReadLine();
string ReadLexem();
void write(object obj);
unsafe void write(void* p);
void writeln();
}
}

namespace PowersTrainer
{
public sealed partial class OneBasedStringArray: IEnumerable, IEnumerable<string>
{
/// <summary>
/// Valid indexer arguments are 1 to 150, mapped onto array slots 0 to 149.
/// </summary>
public const int UpperIndex = 150;
public string[] NullBasedArray;
public OneBasedStringArray()
{
// Every slot starts as an empty string, never null.
NullBasedArray = new string[UpperIndex];
for (int i = 0; i < UpperIndex; i++)
	NullBasedArray[i] = "";

}
public OneBasedStringArray Clone()
{
OneBasedStringArray A = new OneBasedStringArray();
// Copies string references into a fresh instance; since strings are immutable, later assignments
// to either copy do not affect the other.
System.Array.Copy(NullBasedArray, A.NullBasedArray, UpperIndex);
return A;
}
[System.Runtime.CompilerServices.IndexerName("index")]
internal string this[int param]
{get
{
	// Subtracting one maps index 1 to slot 0; index 0 or 151 throws IndexOutOfRangeException.
	return NullBasedArray[param-1];

}
set
{
	NullBasedArray[param-1] = value;

}
}
/// <summary>
/// Enumeration walks all 150 slots, including empty ones.
/// </summary>
public System.Collections.IEnumerator GetEnumerator()
{
	return NullBasedArray.GetEnumerator();

}
System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
{
	return ((System.Collections.Generic.IEnumerable<string>)NullBasedArray).GetEnumerator();

}
/// <summary>
/// Compares slot by slot with string value equality and stops at the first difference; both
/// operands must be non-null because their arrays are read directly.
/// </summary>
public static bool operator==(OneBasedStringArray a, OneBasedStringArray b)
{
for (int I = 0; I < UpperIndex; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return false;

return true;

}
/// <summary>
/// Mirrors == slot for slot, returning true at the first differing slot.
/// </summary>
public static bool operator!=(OneBasedStringArray a, OneBasedStringArray b)
{
for (int I = 0; I < UpperIndex; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return true;

return false;

}
}
public sealed partial class OneBasedStringBuffer: IEnumerable, IEnumerable<string>
{
/// <summary>
/// Same layout as OneBasedStringArray, but valid indexes are 1 to 100.
/// </summary>
public const int UpperIndex = 100;
public string[] NullBasedArray;
public OneBasedStringBuffer()
{
NullBasedArray = new string[UpperIndex];
for (int i = 0; i < UpperIndex; i++)
	NullBasedArray[i] = "";

}
public OneBasedStringBuffer Clone()
{
OneBasedStringBuffer A = new OneBasedStringBuffer();
System.Array.Copy(NullBasedArray, A.NullBasedArray, UpperIndex);
return A;
}
[System.Runtime.CompilerServices.IndexerName("index")]
internal string this[int param]
{get
{
	return NullBasedArray[param-1];

}
set
{
	NullBasedArray[param-1] = value;

}
}
public System.Collections.IEnumerator GetEnumerator()
{
	return NullBasedArray.GetEnumerator();

}
System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
{
	return ((System.Collections.Generic.IEnumerable<string>)NullBasedArray).GetEnumerator();

}
public static bool operator==(OneBasedStringBuffer a, OneBasedStringBuffer b)
{
for (int I = 0; I < UpperIndex; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return false;

return true;

}
public static bool operator!=(OneBasedStringBuffer a, OneBasedStringBuffer b)
{
for (int I = 0; I < UpperIndex; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return true;

return false;

}
}
public sealed partial class ZeroBasedDoubleArray: IEnumerable, IEnumerable<double>
{
/// <summary>
/// Holds 151 slots addressed directly as 0 to 150, unlike the one-based string classes.
/// </summary>
public double[] NullBasedArray;
public ZeroBasedDoubleArray()
{
// A new double array is zero-filled, so every slot starts at 0.0.
NullBasedArray = new double[151];

}
public ZeroBasedDoubleArray Clone()
{
ZeroBasedDoubleArray A = new ZeroBasedDoubleArray();
System.Array.Copy(NullBasedArray, A.NullBasedArray, 151);
return A;
}
[System.Runtime.CompilerServices.IndexerName("index")]
internal double this[int param]
{get
{
	// No offset is applied, so index 151 or any negative index throws.
	return NullBasedArray[param];

}
set
{
	NullBasedArray[param] = value;

}
}
public System.Collections.IEnumerator GetEnumerator()
{
	return NullBasedArray.GetEnumerator();

}
System.Collections.Generic.IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator()
{
	return ((System.Collections.Generic.IEnumerable<double>)NullBasedArray).GetEnumerator();

}
/// <summary>
/// Uses double !=, so an array holding NaN never equals any array, itself included.
/// </summary>
public static bool operator==(ZeroBasedDoubleArray a, ZeroBasedDoubleArray b)
{
for (int I = 0; I < 151; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return false;

return true;

}
public static bool operator!=(ZeroBasedDoubleArray a, ZeroBasedDoubleArray b)
{
for (int I = 0; I < 151; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return true;

return false;

}
}
public sealed partial class OneBasedStringCache: IEnumerable, IEnumerable<string>
{
/// <summary>
/// Indexes 1 to 13 map to slots 0 to 12.
/// </summary>
public const int UpperIndex = 13;
public string[] NullBasedArray;
public OneBasedStringCache()
{
NullBasedArray = new string[UpperIndex];
for (int i = 0; i < UpperIndex; i++)
	NullBasedArray[i] = "";

}
public OneBasedStringCache Clone()
{
OneBasedStringCache A = new OneBasedStringCache();
System.Array.Copy(NullBasedArray, A.NullBasedArray, UpperIndex);
return A;
}
[System.Runtime.CompilerServices.IndexerName("index")]
internal string this[int param]
{get
{
	return NullBasedArray[param-1];

}
set
{
	NullBasedArray[param-1] = value;

}
}
public System.Collections.IEnumerator GetEnumerator()
{
	return NullBasedArray.GetEnumerator();

}
System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
{
	return ((System.Collections.Generic.IEnumerable<string>)NullBasedArray).GetEnumerator();

}
public static bool operator==(OneBasedStringCache a, OneBasedStringCache b)
{
for (int I = 0; I < UpperIndex; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return false;

return true;

}
public static bool operator!=(OneBasedStringCache a, OneBasedStringCache b)
{
for (int I = 0; I < UpperIndex; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return true;

return false;

}
}
public sealed partial class OneBasedStringList: IEnumerable, IEnumerable<string>
{
/// <summary>
/// Indexes 1 to 3 map to slots 0 to 2; copying, enumeration and comparison work as in
/// OneBasedStringArray.
/// </summary>
public const int UpperIndex = 3;
public string[] NullBasedArray;
public OneBasedStringList()
{
NullBasedArray = new string[UpperIndex];
for (int i = 0; i < UpperIndex; i++)
	NullBasedArray[i] = "";

}
public OneBasedStringList Clone()
{
OneBasedStringList A = new OneBasedStringList();
System.Array.Copy(NullBasedArray, A.NullBasedArray, UpperIndex);
return A;
}
[System.Runtime.CompilerServices.IndexerName("index")]
internal string this[int param]
{get
{
	return NullBasedArray[param-1];

}
set
{
	NullBasedArray[param-1] = value;

}
}
public System.Collections.IEnumerator GetEnumerator()
{
	return NullBasedArray.GetEnumerator();

}
System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
{
	return ((System.Collections.Generic.IEnumerable<string>)NullBasedArray).GetEnumerator();

}
public static bool operator==(OneBasedStringList a, OneBasedStringList b)
{
for (int I = 0; I < UpperIndex; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return false;

return true;

}
public static bool operator!=(OneBasedStringList a, OneBasedStringList b)
{
for (int I = 0; I < UpperIndex; I++)
	if (a.NullBasedArray[I]!=b.NullBasedArray[I])
		return true;

return false;

}
}
}
