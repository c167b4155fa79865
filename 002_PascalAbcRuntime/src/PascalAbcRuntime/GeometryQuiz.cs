/*
 * Runs the shell of a seventh-grade geometry quiz in a GraphABC window. Key and mouse handlers
 * write into shared static fields, and blocking loops poll them. A key in mat.key is checked
 * against a value derived from the processor ID, and then a 13-item menu is redrawn until Enter
 * chooses an item. KeyDown wraps MenuSelection within max, which each menu drawer sets. Each wait
 * loop clears LastChar to 249 and spins until a handler stores code 13 in it.
 */
using System.Management;
using GraphABC;
using PABCSystem;
using static GraphABC.GraphABC;
using static PABCSystem.PABCSystem;
using Color = System.Drawing.Color;

namespace PascalAbcRuntime
{
// геометрические задачи 2
// седьмой класс

    public partial class GeometryQuiz
    {
        public static int err;
        public static int EqualsSign;
        public static int chislo;
        public static int ScratchA,ScratchB,ScratchC,ScratchD,ScratchE,ScratchF,ScratchG,ZValue;
        public static int Slot1,Slot2,Slot3,Slot4,Slot5,Slot6,Slot7,Slot8,Slot9,Slot10,Slot11,Slot12;
        /// <summary>
        /// MenuSelection is the highlighted 1-based row, and max is the row count of the last drawn
        /// menu, which KeyDown uses for wraparound.
        /// </summary>
        public static int ball,schet,PosX,PosY,Index,Offset,ScratchIndex,key_old,MenuSelection,max,TempTime,TempTimeAlt,Iteration,IterationAlt,TaskNumber;
        public static int LastPointX,LastPointY,MouseMode,MouseX,MouseY,WindowX,WindowY,ScratchIteration,SoloCounter;
        public static string FirstWord,SecondWord,ThirdWord,FourthWord,FifthWord,SixthWord,SeventhWord,LastWord,FirstWordAlt,SecondWordAlt,ThirdWordAlt,WordX,WordY,OutputText,Mark,TextX,stry,TextZ,TextXAlt,Symbol,PreviousSymbol;
        public static string prim,Choice,nom_zads;
        public static string Prompt1,Prompt2,Prompt3,Prompt4,Prompt5,Prompt6,Prompt7,Prompt8;
        public static string Line1,Line2,Line3,Line4,Line5,Line6,Line7,Line8,Line9,Line10,Line11,Line12;
        public static string ConfirmText1,ConfirmText2,ConfirmText3,ConfirmText4,ConfirmText5,ConfirmText6;

        public static char simv;
        public static Text DataFile;
        /// <summary>
        /// Holds the last typed character, or 13 after a qualifying click; every wait loop polls it
        /// for 13.
        /// </summary>
        public static char LastChar;
        public static Picture Pict3;
        /// <summary>
        /// ShowResults reads topic i from tema at index i-1 and its mark from otm at index i.
        /// </summary>
        public static StringTable tema, prim1;
        public static DoubleTable otm;
        public static byte flag;
        public static double sum;
        public static double Operand1,Operand2,Operand3,Operand4,Operand5,Operand6;
        public static bool IsInitialized;

        /// <summary>
        /// A left click (mb 1) counts as Enter only while MouseMode is 5. The handler then zeroes
        /// MouseMode, so the menu loop must set it to 5 again before the next click counts.
        /// </summary>
        public static void MouseDown(int x1, int y1, int mb) 
        { 
            MoveTo(x1,y1);
            MouseX=x1;MouseY=y1;
            if((mb==1)&(MouseMode==5))  LastChar = Chr(13);
            mb=0;MouseMode=mb;
          }

        public static void MouseMove(int x1, int y1, int mb)
        {
            MoveTo(x1,y1);
            MouseX=x1;MouseY=y1;
        }

       /// <summary>
       /// Queries WMI Win32_Processor and keeps the ProcessorID of the last processor listed. It
       /// returns the sum of each character code squared times its 1-based position, in decimal.
       /// For "AB" that is 65²·1 + 66²·2 = 4225 + 8712 = 12937. With no processors listed the
       /// result is "0".
       /// </summary>
       public static string  ser_nomer() 
      { string Result = "";
           ManagementObjectCollection mbsList = null;
          ManagementObjectSearcher mbs = new ManagementObjectSearcher("Select * From Win32_processor");
          mbsList = mbs.Get();
          string prc_id = "";
          foreach (ManagementObject mo in mbsList)
          {
            prc_id = mo["ProcessorID"].ToString();
          }
          
          int addr1=prc_id.Length;long addr;
          string str1 = ""; long result = 0;
           for (addr=1; addr<=addr1; addr++)
        {
               result = result + (long)Sqr(Ord(prc_id[(int)addr-1]))*addr;
          }
          Str(result, ref str1);
          Result = str1;
          return Result;
      }

        /// <summary>
        /// Rehashes the decimal string from ser_nomer digit by digit, and zebra compares the result
        /// with the stored key. An even digit x at position addr gives (x+addr)⁴·(addr+7), and an
        /// odd digit gives (x+addr)³+(addr+7). The square of that value is added to the running
        /// total.
        /// </summary>
        public static string  purgen()       
      {     
          string Result = "";
          long addr;
          int simv = 0;
          long x = 0;
          long result=0;
          string str1 = "";
          string prc_id = ser_nomer();
            int addr1=Length(prc_id);
          
            for (addr=1; addr<=addr1; addr++)
            { 
                // Parses a single character, so x is that digit's value.
                Val(prc_id[(int)addr-1].ToString(), ref x, ref simv);
                if (x % 2 == 0) x = Sqr(Sqr(x + addr)) * (addr + 7); else x = Sqr(x + addr)*(x + addr)+(addr + 7);
                result = result + Sqr(x);
           }
          Str(result, ref str1);
          Result=str1;
          return Result;
      }

        /// <summary>
        /// Sets entries 0 to 99 of prim1 to empty strings clipped to 80 characters.
        /// </summary>
        public static void ClearPrimBuffer()
        {
            for (byte i = 1; i <= 100; i++)
                prim1.NullBasedArray[i - 1] = ClipShortString("", 80);
        }

        /// <summary>
        /// Repaints the red and green nested frames over a hatched light-blue fill and locks the
        /// window size. ShowResults calls it to start each new page.
        /// </summary>
        public static void DrawWindowFrame()
        {
            SetWindowTitle("Геометрические задачи-2. Авторы: Иванов И. И., Петрова П. П., 2024 год");
            CenterWindow();
            SetBrushStyle(BrushStyleType.bsHatch);
            SetBrushColor(Color.LightBlue);
            SetPenColor(Color.Red);
            SetPenWidth(10);
            Rectangle(1, 1, 799, 599);
            SetPenColor(Color.Green);
            Rectangle(10, 10, 790, 590);
            SetWindowIsFixedSize(true);
        }

        /// <summary>
        /// Keys 38 and 40 are the Up and Down arrows. With max 13, Down from 13 gives 14, which
        /// wraps to 1, and Up from 1 gives 0, which wraps to 13.
        /// </summary>
        public static void KeyDown(int Key1)
        {
            switch (Key1)
            {
                case 38: MenuSelection--; break;
                case 40: MenuSelection++; break;
            }
            key_old = Key1;
            if (MenuSelection > max) MenuSelection = 1;
            if (MenuSelection == 0) MenuSelection = max;
        }

        public static void Keypress(char Key)
        {
            LastChar = Key;
        }

    /// <summary>
    /// Draws one row per topic at y = h·40. After every 13th row it waits for Enter and starts a
    /// fresh page with h reset to 1, so that 13th row does not advance h. Each mark is rounded to a
    /// tenth, so 4.46 becomes 44.6, then 45, and is shown as 4.5.
    /// </summary>
    public static void ShowResults(int rezult)
{
 sum = 0;
 DrawWindowFrame();
 int h = 1;
SetBrushStyle(BrushStyleType.bsSolid);
SetBrushColor(Color.Yellow);
 Font().Color = Color.Black;
Font().Size=11; Font().Style = FontStyleType.fsBold;
TextOut(335,19," Таблица   результатов ");
    for (int i = 1; i <= rezult; i++) 
        if (i % 13 != 0) 
    {
Font().Size = 14;
SetBrushColor(Color.Blue);
Font().Color = Color.Yellow;
Str(i, ref OutputText);
FillRoundRect(150,h*40,190,30+h*40,10,10);
TextOut(160,4 + h * 40,OutputText);
FillRoundRect(200,h*40,650,30+h*40,10,10);
TextOut(210,4 + h * 40,tema.NullBasedArray[i-1]);
Str(Round(otm.NullBasedArray[i] * 10) / 10.0, ref OutputText);
FillRoundRect(660,h*40,720,30+h*40,10,10);
TextOut(670,4 + h * 40,OutputText);
h++;
sum = sum + otm.NullBasedArray[i];
}
     else
    {
Font().Size = 14;
SetBrushColor(Color.Blue);
Font().Color = Color.Yellow;
Str(i, ref OutputText);
FillRoundRect(150,h*40,190,30+h*40,10,10);
TextOut(160,4 + h * 40,OutputText);
FillRoundRect(200,h*40,650,30+h*40,10,10);
TextOut(210,4 + h * 40,tema.NullBasedArray[i-1]);
Str(Round(otm.NullBasedArray[i] * 10) / 10.0, ref OutputText);
FillRoundRect(660,h*40,720,30+h*40,10,10);
TextOut(670,4 + h * 40,OutputText);
sum = sum + otm.NullBasedArray[i];
// Clearing LastChar first means an Enter pressed earlier cannot skip this wait.
LastChar = Chr(249);
       Font().Size = 13; Font().Style = FontStyleType.fsBold;            
TextOut(220,555," Для продолжения нажмите клавишу ENTER ");
      while (Ord(LastChar) != 13) { };
LastChar = Chr(249);
          DrawWindowFrame(); h=1;
 SetBrushStyle(BrushStyleType.bsSolid);
SetBrushColor(Color.DarkGreen);
 Font().Color = Color.Yellow;
Font().Size=12; Font().Style = FontStyleType.fsBold;
TextOut(345,19," Таблица   результатов ");
}
Font().Size = 14;
SetBrushColor(Color.DarkGreen);
 Font().Color = Color.Yellow;
FillRoundRect(200,h*40,620,30+h*40,10,10);
TextOut(210,4 + h * 40,"Средняя отметка за урок:");
// The average is rounded to a tenth. With zero rows the divisor falls back to 1, so 0 is shown
// instead of dividing by zero.
sum = Round(sum / (rezult > 0 ? rezult : 1) * 10) / 10.0;
Str(sum, ref OutputText);
FillRoundRect(630,h*40,680,30+h*40,10,10);
TextOut(640,4 + h * 40,OutputText);
LastChar = Chr(249);
Font().Size = 13; Font().Style = FontStyleType.fsBold;
TextOut(220,560," Для продолжения нажмите клавишу ENTER ");
      while (Ord(LastChar) != 13) { };
 LastChar = Chr(249);
DrawWindowFrame();
}

/// <summary>
/// Reads the first line of mat.key and compares it with purgen. While they differ, it shows the
/// ser_nomer code and reads a line from console input. That line is written back to mat.key and
/// then compared again.
/// </summary>
public static void zebra()
{
  string key = "";
  string code = "";
  Assign(DataFile, "mat.key");
  Reset(DataFile);
  Readln(DataFile, ref key);
  Close(DataFile);
  code = purgen();
  while (key != code)
{
  CenterWindow();
 DrawWindowFrame();
 Pict3 = new Picture("3");
Pict3.Draw(50, 20, 300, 250);
Font().Color=Color.Red;Font().Style=FontStyleType.fsBold; Font().Size=30;
TextOut(375,20,"Математика");TextOut(395,60,"7-й класс");Font().Size=18;
  TextOut(60,280,"Введите серийный номер Программы!!!");
  TextOut(60,310,"Если у вас его нет, вышлите следующий код");
    Font().Size=25;Font().Color=Color.Blue;
TextOut(260,340,ser_nomer());
Font().Size=18;Font().Color=Color.Red;
TextOut(60,370,"по адресу:  support@mail.example");
Read(ref key); Readln();
Assign(DataFile, "mat.key");
Rewrite(DataFile); Writeln(DataFile, key);
Close(DataFile);
      ClearWindow(Color.Green);
 DrawWindowFrame();
Font().Color=Color.Red;Font().Style=FontStyleType.fsBold;
Font().Size=30;
TextOut(160,220,"ФАЙЛ СОЗДАН");
                Sleep(2000);
  // Clearing LastChar keeps a leftover Enter from choosing a menu item at once.
  LastChar = Chr(255);
}
}

        /// <summary>
        /// Finds the GCD by repeated subtraction and needs both arguments positive. For 12 and 18,
        /// the steps are (12, 6), then (6, 6), so it returns 6.
        /// </summary>
        public static int GreatestCommonDivisor(int kkk,int bbb)
        {
            while (kkk != bbb)
            {
                if (kkk > bbb) kkk = kkk - bbb;
                else bbb = bbb - kkk;
            }
            return kkk;
        }
        
        /// <summary>
        /// Draws the first mm of the 13 labels at y = i·40, with row i showing label i-1 and the
        /// MenuSelection row highlighted. It sets max to mm so KeyDown wraps within those rows, and
        /// returns MenuSelection unchanged.
        /// </summary>
        public static int menuzadiro(int mm)//меню выбора задач
{ 
 LabelTable items = new LabelTable();
 items.NullBasedArray[0] = "1.Треугольник. Виды треугольников.";
 items.NullBasedArray[1] = "2.Первый признак равенства треугольников.";
 items.NullBasedArray[2] = "3.Второй признак равенства треугольников.";
 items.NullBasedArray[3] = "4.Высота,медиана и биссектриса треугольника.";
 items.NullBasedArray[4] = "5.Равнобедренный треугольник. Признаки.";
 items.NullBasedArray[5] = "Решение задач 1-5";
 items.NullBasedArray[6] = "6.Третий признак равенства треугольников.";
 items.NullBasedArray[7] = "7.Серединный перпендикуляр к отрезку.";
 items.NullBasedArray[8] = "8.Решение треугольников. Свойства.";
 items.NullBasedArray[9] = "9.Решение задач повышенной сложности*.";
 items.NullBasedArray[10] = "Решение задач 6-9.";
 items.NullBasedArray[11] = "Результаты";
 items.NullBasedArray[12] = "Выход";
 max = mm; Font().Size=14;
Font().Style=FontStyleType.fsBold;
 for (int i = 1; i <= max; i++)
if (MenuSelection == i) {
SetBrushColor(Color.Blue);
Font().Color=Color.Yellow;
FillRoundRect(200, i * 40, 670, 30 + i * 40, 10, 10); TextOut(210, 4 + i * 40, items.NullBasedArray[i - 1]); }
else {
SetBrushColor(Color.SpringGreen);
Font().Color=Color.Red;
FillRoundRect(200, i * 40, 670, 30 + i * 40, 10, 10); TextOut(210, 4 + i * 40, items.NullBasedArray[i - 1]); }
return MenuSelection;
}

        /// <summary>
        /// Three-item variant of the menu, drawn at y = 205 + i·50, which also sets max.
        /// </summary>
        public static int menu_per(int mm)
{ 
 NameTable items = new NameTable();
 items.NullBasedArray[0] = "Повторить тест";
 items.NullBasedArray[1] = "Результат";
 items.NullBasedArray[2] = "Выход";
 max = mm;
SetBrushColor(Color.LightBlue);
Font().Size=15;Font().Style=FontStyleType.fsBold;
 for (int i = 1; i <= max; i++)
if (MenuSelection == i) {
SetBrushColor(Color.Yellow);
Font().Color=Color.Red;
FillRoundRect(280, 205 + i * 50, 550, 240 + i * 50, 10, 10); TextOut(300, 210 + i * 50, items.NullBasedArray[i - 1]); }
else {
SetBrushColor(Color.Blue);
Font().Color=Color.Yellow;
FillRoundRect(280, 205 + i * 50, 550, 240 + i * 50, 10, 10); TextOut(300, 210 + i * 50, items.NullBasedArray[i - 1]); }
return MenuSelection;
}

   /// <summary>
   /// Strips every space from the expected answer aa and the given answer bb, then compares them
   /// exactly and case-sensitively. It returns 1 on a match, after a random praise and a 1-second
   /// pause. It returns 0 otherwise, after showing the stripped aa and waiting for Enter, so "3 см"
   /// is shown as "3см".
   /// </summary>
   public static int otvet(string aa, string bb, string cc) {
    int Result;
    while (Pos(" ", aa,1) != 0)
         Delete(ref aa, Pos(" ", aa,1), 1);
     while (Pos(" ", bb,1) != 0)
     Delete(ref bb, Pos(" ", bb,1), 1);
     
    if (aa == bb)
    {Result = 1;
 Font().Color=Color.DarkBlue;
 FillRoundRect(20,500,780,580,10,10);
Font().Size=40;
if (Random(2) == 1) TextOut(190,460,"Правильно!"); else TextOut(190,460,"Молодец!!!");
 Sleep(1000);
    }
    else
    {
        Result = 0;
FillRoundRect(20,500,780,580,10,10);
 Font().Size=32;
 Font().Color=Color.Red;
TextOut(20,450,"Правильный ответ:  "+aa);
 LastChar = Chr(249);
  
 Font().Size=20;
  Font().Color=Color.DarkBlue;
SetBrushColor(Color.Yellow);
SetPenColor(Color.Blue);
SetPenWidth(3);
Rectangle(85,517,720,560);
TextOut(95,520,"Для продолжения нажмите клавишу ENTER");
SetBrushColor(Color.LightBlue);
        while (Ord(LastChar) != 13) { };
LastChar = Chr(249);
}
 return Result;}

  /// <summary>
  /// Picks the Russian noun form for a count. The value 1 or 21 gives slov_1, and 3 or 22 gives
  /// slov_2_4. The values 0, 5, 11 and 12 to 14 give slov_5_9. In C#, a negative count such as -1
  /// has a remainder of -1 and also gets slov_5_9.
  /// </summary>
  public static string okonchanie(int chislo_a, string slov_1, string slov_2_4, string slov_5_9)
        {
            string Result = "";
      
            if ((chislo_a % 10 == 1) && (chislo_a % 100 != 11))
                Result = slov_1;
         else if (((chislo_a % 10 >= 2) && (chislo_a % 10 <= 4)) && (chislo_a % 100 != 12) && 
              (chislo_a % 100 != 13) && (chislo_a % 100 != 14))
                    Result = slov_2_4;
                else
                Result = slov_5_9;
            return Result;
        }

        public static void Main()
        {
            EnsureInitialized();
            ResetState();
            // The handlers must be attached before the menu loop, because its exit condition
            // depends on LastChar.
            OnKeyDown = KeyDown;
            OnKeyPress = Keypress;
            OnMouseDown = MouseDown;
            OnMouseMove = MouseMove;
            DrawWindowFrame();
            // Blocks until mat.key matches, before any menu is shown.
            zebra();
            MenuSelection = 1;
            for (;;)
            {
                // Redraws the menu continuously with a pause of 0 to 9 ms. Each pass sets
                // MouseMode back to 5 so a click can act as Enter.
                while (Ord(LastChar) != 13) { MouseMode = 5; menuzadiro(13); Sleep(Random(10)); }
                LastChar = Chr(249);
                // Item 12 shows the results table for schet topics, and item 13 leaves the loop.
                if (MenuSelection == 12) ShowResults(schet);
                if (MenuSelection == 13) break;
            }
        }
    }
}
