/*
 * A console-and-GraphABC trainer for powers with natural exponents, with all state held in public
 * static fields. Main installs the keyboard and mouse handlers, blocks in zebra until a stored key
 * matches one derived from the processor ID, then redraws the main menu until Enter is pressed.
 * The handlers only store the last key, mouse position and menu index; drawing routines poll
 * CurrentChar in busy loops and reset it afterwards. KeyDown keeps MenuSelection between 1 and
 * max, and menusl and menu_per set max before drawing.
 */
using System;
using PABCSystem;
using GraphABC;
namespace PowersTrainer
{
 [Marker]
public partial class PowersTest
	{
	public static int err;
	public static int EqualsSign;
	/// <summary>
	/// schet is the number of result rows that Main passes to ShowResults.
	/// </summary>
	public static int chislo, ball, schet;
	/// <summary>
	/// MenuSelection is the 1-based highlighted menu row, moved by KeyDown and read by menusl,
	/// menu_per and Main; max is its upper bound, set by the menu drawing routines.
	/// </summary>
	public static int x, y, ItemIndex, KeyIndex, SecondIndex, key_old, MenuSelection, max;
	public static int  Step, Step2, Phase, Phase2, Iteration, State;
	public static int ExampleNumber, MouseButtonMode, MouseX, MouseY, WindowCenterX, WindowCenterY;
	public static int TaskNumber, AutoMode, Result1, Result2, Result3, Result4, Result5, Result6, Result7;
	public static int Value1, Value2, Value3, Value4;
	public static double PointX1, PointY1, Depth1, Depth2, PointX2, PointY2, Coefficient1, Coefficient2, Coefficient3, Coefficient4, Coefficient5, Coefficient6, Coefficient7;
	public static string TextA, TextB, TextC, TextD, TextE, TextF, TextA1, TextB1, TextC1, TextD1, TextE1, TextF1, TextSZ1, OutputText, Mark;
	public static string StringX, stry, StringZ2, stry1, StringZ1, StringZ, StringX1, StringX2,  stry2;
	public static string Sign, SignValue, prim, Remark, PrText1, PrText2, PrText3, PrText4, PrText5, PrText6, PrText7, Solution1, Solution2, Solution3, Solution4, Solution5, Solution6, Solution7;
	public static string Correct1, Correct2, Correct3, Correct4, Correct5, Correct6;

	public static string cherta, nom_zads;
	/// <summary>
	/// CurrentChar is the mailbox between the event handlers and the polling loops: handlers store
	/// a key there, and the loops wait for code 13 and then overwrite it with Chr(249) so the same
	/// key is not consumed twice.
	/// </summary>
	public static char simv, CurrentChar;
	public static long LongA, LongB, LongC, LongD, LongE, LongF, LongZ;
	public static PABCSystem.Text DataFile;
	public static GraphABC.Picture Pict3;
	/// <summary>
	/// tema holds topic titles read from index k-1 in ShowResults, while otm holds marks read from
	/// index k, so slot 0 of otm is never read there.
	/// </summary>
	public static OneBasedStringArray tema;
	public static OneBasedStringBuffer prim1;
	public static ZeroBasedDoubleArray otm;
	public static byte flag;
	public static double sum;
	public static bool IsInitialized;

	/// <summary>
	/// A left click with MouseButtonMode 5 (set on each pass of Main's menu loop) counts as Enter.
	/// The mode is then cleared, so a second click does nothing until the menu loop sets it again.
	/// </summary>
	public static void MouseDown(int x1, int y1, int mb)
	{
        GraphABC.GraphABC.MoveTo(x1, y1);
        MouseX = x1; MouseY = y1;
        if ((mb == 1) & (MouseButtonMode == 5)) CurrentChar = PABCSystem.PABCSystem.Chr(13);
        mb = 0; MouseButtonMode = mb;
	}

	public static void MouseMove(int x1, int y1, int mb)
	{
        GraphABC.GraphABC.MoveTo(x1, y1);
		MouseX = x1; MouseY = y1;
	}
/// <summary>
/// Subtractive Euclid on doubles: the larger value is reduced by the smaller until both are equal,
/// e.g. (12, 18) → (12, 6) → (6, 6) → 6. Both inputs must be positive, or the loop never ends.
/// </summary>
public static double GcdDouble(double kkk1, double bbb1) {
	
	while(kkk1!=bbb1){
		if (kkk1>bbb1) kkk1=kkk1-bbb1; else bbb1=bbb1-kkk1;
	}
	return kkk1;
}
/// <summary>
/// Same subtraction scheme on integers; both arguments must be positive.
/// </summary>
public static int Gcd(int kkk,int bbb)
{
while(kkk!=bbb){
if(kkk>bbb) kkk=kkk-bbb; else bbb=bbb-kkk;}
return kkk;}

public static int Lcm(int kkkk,int bbbb)
{
// The product is divided by the gcd, e.g. Lcm(4, 6) = 24 / 2 = 12; the product is formed first in
// int arithmetic.
return kkkk*bbbb/Gcd(kkkk,bbbb);}

/// <summary>
/// Queries WMI for Win32_Processor and keeps the ProcessorID of the last object returned. It then
/// sums each character's code squared times its 1-based position, and returns the total as decimal
/// text.
/// </summary>
public static string ser_nomer()
{
string ser_nomer=""; 
System.Management.ManagementObjectCollection mbsList=null; 
System.Management.ManagementObjectSearcher mbs =new System.Management.ManagementObjectSearcher("Select * From Win32_processor"); 
mbsList = mbs.Get(); 
 string id1=""; string s1="";
long br, n2=0;
foreach( System.Management.ManagementObject mo in mbsList ) {id1=mo["ProcessorID"].ToString();}
long ll=PABCSystem.PABCSystem.Length(id1);
br=1;
if (br<=ll)
for (;;)
{
// Example: codes 65 and 66 give 65²·1 + 66²·2 = 4225 + 8712 = 12937. An empty ID skips the loop
// and yields "0".
n2=n2+ PABCSystem.PABCSystem.Sqr (PABCSystem.PABCSystem.Ord(id1[(int)br-1]))*br; 

if (br>=ll) break;
br=br+1;
}
PABCSystem.PABCSystem.Str(n2, ref s1);
ser_nomer=s1;
     return ser_nomer;
}

/// <summary>
/// Derives the expected key from the decimal string of ser_nomer, digit by digit, and returns the
/// sum as text. zebra compares this value with the first line of mat.key.
/// </summary>
public static string purgen()
{
string purgen;long b, n=0, n1 ; int rr=0; string s1="",s2;
s2=ser_nomer();
n1=0;
long ll=PABCSystem.PABCSystem.Length(s2);
b=1;
if (b<=ll){
for(;;)
{
	PABCSystem.PABCSystem.Val(s2[(int)b-1].ToString(), ref n, ref rr);
	// Even digits give (n+b)⁴·(b+7) and odd digits (n+b)³+(b+7), and the square of that is added.
	// For "12": b=1, n=1 gives 2³+8=16, adding 256; b=2, n=2 gives 4⁴·9=2304, adding 5308416, for
	// a total of 5308672.
	if ((n % 2)==0) n=PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Sqr(n+b))*(b+7); else
    n=PABCSystem.PABCSystem.Sqr(n+b)*(n+b)+(b+7);
    n1=n1+PABCSystem.PABCSystem.Sqr(n);
    if (b>=ll) break;
    b=b+1;
 }

}

PABCSystem.PABCSystem.Str(n1, ref s1);
purgen=s1;
     return purgen;
}

/// <summary>
/// Resets slots 1..UpperIndex of prim1 to empty strings limited to 80 characters. prim1 must
/// already be created.
/// </summary>
public static void ResetBuffer()
{long index;

for(index=1;index <= OneBasedStringBuffer.UpperIndex ; index++)
  prim1.NullBasedArray[index-1]=PABCSystem.PABCSystem.ClipShortString("",80);
}

/// <summary>
/// Sets the title, centres and fixes the window, and draws the red and green double border. It does
/// not clear the window, so callers draw over whatever is already there.
/// </summary>
public static void DrawWindowFrame()
{
     GraphABC.GraphABC.SetWindowTitle("Степень. Натуральный показатель. Авторы: Петров И. И., Петрова М. И., 2024 год");
    GraphABC.GraphABC.CenterWindow();
    GraphABC.GraphABC.SetBrushStyle (GraphABC.BrushStyleType.bsHatch);
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.LightBlue);
        GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red); GraphABC.GraphABC.SetPenWidth(10);
		GraphABC.GraphABC.Rectangle(1,1,799,599);
        GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
		GraphABC.GraphABC.Rectangle(10,10,790,590);
        GraphABC.GraphABC.SetWindowIsFixedSize(true);
}
/// <summary>
/// Codes 38 and 40 decrement and increment MenuSelection, then the value wraps. With max 13, moving
/// past 13 gives 1 and moving below 1 gives 13.
/// </summary>
public static void KeyDown(int Key1)
{
switch (Key1) {
    case 38 : MenuSelection=MenuSelection-1;
    break;
    case 40 : MenuSelection=MenuSelection+1;
    break;
   }
key_old = Key1;
  if (MenuSelection>max) MenuSelection=1;
  if (MenuSelection==0) MenuSelection=max;
}

public static void Keypress(char Key)
{
CurrentChar = Key;
}

/// <summary>
/// Draws one row per result 1..rezult: the number, the topic from tema and the mark from otm
/// rounded to one decimal, so 4.46 becomes Round(44.6)/10 = 4.5. Every 13th row ends a page.
/// </summary>
public static void ShowResults(int rezult)
{
	sum=0;
DrawWindowFrame();
int row=1;
    GraphABC.GraphABC.SetBrushStyle (GraphABC.BrushStyleType.bsSolid);
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.Yellow);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
    GraphABC.GraphABC.Font().Size=11;
    GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
    GraphABC.GraphABC.TextOut(335,19," Таблица   результатов ");
	int k=1;
	if (k<=rezult)
	for (;;)
{
	// Rows not divisible by 13 advance row, so their y coordinate is row·40.
	if (k % 13 !=0)
{GraphABC.GraphABC.Font().Size=14;
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.Blue);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
     PABCSystem.PABCSystem.Str(k, ref OutputText);
    GraphABC.GraphABC.FillRoundRect(100,row*40,140,30+row*40,10,10);
    GraphABC.GraphABC.TextOut(110,4+row*40,OutputText);
    GraphABC.GraphABC.FillRoundRect(150,row*40,680,30+row*40,10,10);
    GraphABC.GraphABC.TextOut(160,4+row*40,tema.NullBasedArray[k-1]);
	PABCSystem.PABCSystem.Str( PABCSystem.PABCSystem.Round(otm.NullBasedArray[k]*10)/10.0, ref OutputText);
    GraphABC.GraphABC.FillRoundRect(690,row*40,750,30+row*40,10,10);
    GraphABC.GraphABC.TextOut(700,4+row*40,OutputText);
row=row+1; sum=sum+otm.NullBasedArray[k];}
else{
	        GraphABC.GraphABC.Font().Size=14;
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.Blue);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
  PABCSystem.PABCSystem.Str(k, ref OutputText);
    GraphABC.GraphABC.FillRoundRect(150,row*40,190,30+row*40,10,10);
    GraphABC.GraphABC.TextOut(160,4+row*40,OutputText);
    GraphABC.GraphABC.FillRoundRect(200,row*40,650,30+row*40,10,10);
    GraphABC.GraphABC.TextOut(210,4+row*40,tema.NullBasedArray[k-1]);
	 PABCSystem.PABCSystem.Str( PABCSystem.PABCSystem.Round(otm.NullBasedArray[k]*10)/10.0, ref OutputText);
    GraphABC.GraphABC.FillRoundRect(660,row*40,720,30+row*40,10,10);
    GraphABC.GraphABC.TextOut(670,4+row*40,OutputText);
sum=sum+otm.NullBasedArray[k];

CurrentChar = PABCSystem.PABCSystem.Chr(249);GraphABC.GraphABC.Font().Size=13;
GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
GraphABC.GraphABC.TextOut(220,555," Для продолжения нажмите клавишу ENTER ");
while (PABCSystem.PABCSystem.Ord(CurrentChar) != 13);
CurrentChar = PABCSystem.PABCSystem.Chr(249); row=1;

DrawWindowFrame();
    GraphABC.GraphABC.SetBrushStyle (GraphABC.BrushStyleType.bsSolid);
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.DarkGreen);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
    GraphABC.GraphABC.Font().Size=12;
    GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
    GraphABC.GraphABC.TextOut(345,19," Таблица   результатов ");
}
	// After the loop, k equals rezult when rezult ≥ 1, so the average divides by the result count.
	// With rezult 0 the loop is skipped and the average is 0/1 = 0.
	if (k>=rezult) break;
	k=k+1;
}    
 GraphABC.GraphABC.Font().Size=14;
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.DarkGreen);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
    GraphABC.GraphABC.FillRoundRect(200,row*40,620,30+row*40,10,10);
    GraphABC.GraphABC.TextOut(210,4+row*40,"Средняя отметка за урок:");
	// The unrounded marks are averaged; for example 5, 4 and 3 give 12/3 = 4.
	sum=PABCSystem.PABCSystem.Round(sum/k*10)/10.0;
     PABCSystem.PABCSystem.Str(sum, ref OutputText);
    GraphABC.GraphABC.FillRoundRect(630,row*40,680,30+row*40,10,10);
    GraphABC.GraphABC.TextOut(640,4+row*40,OutputText);

	CurrentChar = PABCSystem.PABCSystem.Chr(249);
GraphABC.GraphABC.Font().Size=13;
GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
GraphABC.GraphABC.TextOut(220,560," Для продолжения нажмите клавишу ENTER ");
while (PABCSystem.PABCSystem.Ord(CurrentChar) != 13);
CurrentChar = PABCSystem.PABCSystem.Chr(249);
DrawWindowFrame();
}

/// <summary>
/// Builds the typed answer from key codes until Enter arrives with a non-empty string. Each
/// character accepted is echoed at (400, 395) and CurrentChar is cleared.
/// </summary>
public static string vvod_otvet1(string z_zn8)
{string nomer=""; int i=0; bool add;
while ((PABCSystem.PABCSystem.Ord(CurrentChar) != 13) | (PABCSystem.PABCSystem.Length(nomer)==0) )
{
GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
    GraphABC.GraphABC.Font().Size=30;
i=PABCSystem.PABCSystem.Ord(CurrentChar);
add=false;
switch (i) {
// Parentheses, brackets, braces and the letters u, x and z in either case are accepted; digits and
// the ranges 43–46 and 59–62 are accepted in the default branch.
case 40 : case 41 : case 85 : case 88 : case 90 : case 91 : case 93 :
case 117 : case 120 : case 122 : case 123 : case 125 :
    add=true;
    break;
// Code 8 removes the last character and repaints the input box.
case 8 : if (PABCSystem.PABCSystem.Length(nomer)>0) PABCSystem.PABCSystem.Delete(ref nomer, PABCSystem.PABCSystem.Length(nomer),1);
    GraphABC.GraphABC.FillRoundRect(395,394,780,440,10,10);
    GraphABC.GraphABC.TextOut(400,395,nomer);
    CurrentChar = PABCSystem.PABCSystem.Chr(249);
    break;
// Code 27 sets Phase to 100, returns a fixed sentinel string and forces the loop to end by faking
// Enter.
case 27 : Phase=100; nomer="-1234567890000000"; CurrentChar = PABCSystem.PABCSystem.Chr(13); KeyIndex=0; break;
default : if ((i>=43)&(i<=46)) add=true;
if ((i>=48)&(i<=57)) add=true;
if ((i>=59)&(i<=62)) add=true;
    break;
};
if (add)
{
    // u, z and x are stored as 'U', '∞' and 'Ø'.
    if ((PABCSystem.PABCSystem.Ord(CurrentChar)==85) | (PABCSystem.PABCSystem.Ord(CurrentChar)==117)) CurrentChar='U';
    if ((PABCSystem.PABCSystem.Ord(CurrentChar)==122) | (PABCSystem.PABCSystem.Ord(CurrentChar)==90)) CurrentChar='∞'; 
    if ((PABCSystem.PABCSystem.Ord(CurrentChar)==120) | (PABCSystem.PABCSystem.Ord(CurrentChar)==88)) CurrentChar='Ø';
	// Characters are appended only while the length is at most 18, so the answer holds up to 19
	// characters. The echo runs whether or not a character was appended.
	if ((PABCSystem.PABCSystem.Length(nomer) >=0)&(PABCSystem.PABCSystem.Length(nomer) <=18)) nomer=nomer+CurrentChar; GraphABC.GraphABC.TextOut(400,395,nomer);
    CurrentChar = PABCSystem.PABCSystem.Chr(249);
}
PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10));
}
CurrentChar = PABCSystem.PABCSystem.Chr(249);
     return nomer;
}



/// <summary>
/// Blocks until the first line of mat.key equals purgen(). Each failed pass shows the
/// processor-derived code and reads a line from standard input, writes it to mat.key and shows a
/// confirmation for 2 s before comparing again.
/// </summary>
public static void zebra()
{
	 string key8="", key9="";

	 PABCSystem.PABCSystem.Assign(DataFile,"mat.key");
     PABCSystem.PABCSystem.Reset(DataFile);
	 PABCSystem.PABCSystem.Readln(DataFile, ref key8);
	 PABCSystem.PABCSystem.Close(DataFile);

key9=purgen();
        while (!(key8==key9))
 {
    GraphABC.GraphABC.CenterWindow();
    DrawWindowFrame();
    Pict3 = new GraphABC.Picture("3");
    Pict3.Draw(50,20,300,250);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
    GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
    GraphABC.GraphABC.Font().Size=30;
     GraphABC.GraphABC.TextOut(375,20,"Математика");
     GraphABC.GraphABC.TextOut(395,60,"7-й класс");
	GraphABC.GraphABC.Font().Size=18;
     GraphABC.GraphABC.TextOut(60,280,"Введите серийный номер Программы!!!");
     GraphABC.GraphABC.TextOut(60,310,"Если у вас его нет, вышлите следующий код");
GraphABC.GraphABC.Font().Size=25;     
GraphABC.GraphABC.Font().Color = System.Drawing.Color.Blue;	 
GraphABC.GraphABC.TextOut(260,340,ser_nomer());
	GraphABC.GraphABC.Font().Size=18;
	GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
GraphABC.GraphABC.TextOut(60,370,"по адресу:  author@powers-key.example");

    PABCSystem.PABCSystem.Read(ref key8);
    PABCSystem.PABCSystem.Readln();

    PABCSystem.PABCSystem.Assign(DataFile,"mat.key");
    PABCSystem.PABCSystem.Rewrite(DataFile);
     PABCSystem.PABCSystem.Writeln(DataFile,key8);
    PABCSystem.PABCSystem.Close(DataFile);
    GraphABC.GraphABC.ClearWindow (System.Drawing.Color.Green);
    DrawWindowFrame();
GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
    GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
    GraphABC.GraphABC.Font().Size=30;
GraphABC.GraphABC.TextOut(160,220,"ФАЙЛ СОЗДАН");
PABCSystem.PABCSystem.Sleep(2000);
CurrentChar = PABCSystem.PABCSystem.Chr(255);
 }  
}	
	

/// <summary>
/// Draws the first mm of 13 main-menu rows at y = i·40 and highlights MenuSelection; mm must not
/// exceed 13. Setting max here gives KeyDown its wrap limit.
/// </summary>
public static int menusl(int mm)
{
var stmenu=new string[13];
stmenu[0]="1.Определение степени числа с натуральным показателем";
stmenu[1]="2.Произведение степеней с одинаковыми основаниями";
stmenu[2]="3.Частное степеней с одинаковыми основаниями";
stmenu[3]="4.Степень степени";
stmenu[4]="5.Степень частного";
stmenu[5]="6.Степень произведения";
stmenu[6]="Решение примеров 1-6";
stmenu[7]="7.Использование свойств степени - 1";
stmenu[8]="8.Использование свойств степени - 2";
stmenu[9]="9.Использование свойств степени - 3*";
stmenu[10]="Решение примеров 7-9";
stmenu[11]="Результаты";
stmenu[12]="Выход";

max=mm;
GraphABC.GraphABC.Font().Size=15;
GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
for (int i=1; i<=max; i++)
  {
  if (MenuSelection==i){
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.Blue);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
GraphABC.GraphABC.FillRoundRect(130,i*40,690,30+i*40,10,10);
GraphABC.GraphABC.TextOut(140,4+i*40,stmenu[i-1]);
  } else

  {
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.SpringGreen);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
GraphABC.GraphABC.FillRoundRect(130,i*40,690,30+i*40,10,10);
GraphABC.GraphABC.TextOut(140,4+i*40,stmenu[i-1]);
  }
}

return MenuSelection;
}



/// <summary>
/// Same scheme for the three-item menu, drawn at y = 205 + i·50; mm must not exceed 3.
/// </summary>
public static int menu_per(int mm)
{
var stmenu=new string[3];
stmenu[0]="Повторить тест";
stmenu[1]="Результат";
stmenu[2]="Выход";

max=mm;
GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
GraphABC.GraphABC.Font().Size=15;
GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
for (int i=1; i<=max; i++)
  {
  if (MenuSelection==i){
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.Yellow);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
GraphABC.GraphABC.FillRoundRect(280,205 + i*50,550,240+i*50,10,10);
GraphABC.GraphABC.TextOut(300,210+i*50,stmenu[i-1]);
  } else

  {
    GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.Blue);
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
GraphABC.GraphABC.FillRoundRect(280,205 + i*50,550,240+i*50,10,10);
GraphABC.GraphABC.TextOut(300,210+i*50,stmenu[i-1]);
  }
}

return MenuSelection;
}


/// <summary>
/// Compares the expected answer aa with the typed answer bb as strings. Returns 1 with a random
/// praise line, or 0 after showing the expected answer and waiting for Enter.
/// </summary>
public static int otvet(string aa, string bb, string cc)
{
int ll=0, nn=0, mm=0; int otvet;
// Only the first comma in each string becomes a period, at 0-based index Pos-1, and all spaces are
// then removed. For example, "2,5" and " 2.5" both become "2.5" and match.
if (PABCSystem.PABCSystem.Pos(",", aa, 1)!=0)  PABCSystem.PABCSystem.StringDefaultPropertySet(ref aa, PABCSystem.PABCSystem.Pos(",", aa, 1) - 1, '.');
if (PABCSystem.PABCSystem.Pos(",", bb, 1)!=0)  PABCSystem.PABCSystem.StringDefaultPropertySet(ref bb, PABCSystem.PABCSystem.Pos(",", bb, 1) - 1, '.');
while ( PABCSystem.PABCSystem.Pos(" ", aa,1)!=0 ) {PABCSystem.PABCSystem.Delete(ref aa,PABCSystem.PABCSystem.Pos(" ", aa, 1),1);}
while ( PABCSystem.PABCSystem.Pos(" ", bb,1)!=0 ) {PABCSystem.PABCSystem.Delete(ref bb,PABCSystem.PABCSystem.Pos(" ", bb, 1),1);}
PABCSystem.PABCSystem.Val(aa, ref ll, ref mm);
PABCSystem.PABCSystem.Val(bb, ref nn, ref mm);
if (aa==bb) {otvet=1;
GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
    GraphABC.GraphABC.FillRoundRect(20,500,780,580,10,10);
	GraphABC.GraphABC.Font().Size=40;  
   	if (PABCSystem.PABCSystem.Random(2)==1) GraphABC.GraphABC.TextOut(190,460,"Правильно!"); else 
   	GraphABC.GraphABC.TextOut(190,460,"Молодец!!!");  
PABCSystem.PABCSystem.Sleep(1000);
} else {otvet=0;
    GraphABC.GraphABC.FillRoundRect(20,500,780,580,10,10);
	GraphABC.GraphABC.Font().Size=32;
    GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
    // The expected answer is shown with its first period turned back into a comma.
    if (PABCSystem.PABCSystem.Pos(".", aa, 1)!=0)  PABCSystem.PABCSystem.StringDefaultPropertySet(ref aa, PABCSystem.PABCSystem.Pos(".", aa, 1) - 1, ',');
       GraphABC.GraphABC.TextOut(20,450,"Правильный ответ:  "+aa);
CurrentChar = PABCSystem.PABCSystem.Chr(249);
GraphABC.GraphABC.Font().Size =20;
GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue; GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.Yellow);
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Blue); GraphABC.GraphABC.SetPenWidth(3);
GraphABC.GraphABC.Rectangle(85,517,720,560);
GraphABC.GraphABC.TextOut(95,520,"Для продолжения нажмите клавишу ENTER");
        GraphABC.GraphABC.SetBrushColor (System.Drawing.Color.LightBlue);
while (PABCSystem.PABCSystem.Ord(CurrentChar) != 13);
CurrentChar = PABCSystem.PABCSystem.Chr(249);
}
return otvet;					
}

/// <summary>
/// Handlers must be installed before zebra and the menu loop, since both depend on CurrentChar
/// being set by them.
/// </summary>
public static void Main()
{
Initialize();
ResetState();
GraphABC.GraphABC.OnKeyDown = KeyDown;
GraphABC.GraphABC.OnKeyPress = Keypress;
GraphABC.GraphABC.OnMouseDown = MouseDown;
GraphABC.GraphABC.OnMouseMove = MouseMove;
DrawWindowFrame();
zebra();
MenuSelection = 1;
for (;;)
{
// Each pass redraws the 13-item menu, so arrow changes from KeyDown appear on the next pass.
while (PABCSystem.PABCSystem.Ord(CurrentChar) != 13) { MouseButtonMode = 5; menusl(13); PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10)); }
CurrentChar = PABCSystem.PABCSystem.Chr(249);
// In this loop, item 12 shows schet results and item 13 ends the program; any other choice returns
// to the menu.
if (MenuSelection == 12) ShowResults(schet);
if (MenuSelection == 13) break;
}
}

	
}
}
