// Stand-in for the Pascal runtime units GraphABC and GraphABCHelper, which cannot be had on this
// machine: one 800x600 window on its own UI thread, drawn into through a picture that the program's
// thread paints on, its key and mouse events, and a reader of lines typed into it. Only the members
// the programs call, written from their callers. The programs declare BrushStyleType and FontStyleType.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace GraphABC
{
public static class GraphABC
{
    static readonly Bitmap picture = new Bitmap(800, 600);
    static readonly Graphics canvas = Graphics.FromImage(picture);
    static Form window;
    static volatile bool changed;
    static Color penColor = Color.Black, brushColor = Color.White;
    static int penWidth = 1;
    static BrushStyleType brushStyle = BrushStyleType.bsSolid;
    static readonly WindowFont font = new WindowFont();
    public static int PenX, PenY;

    public static Action<int> OnKeyDown;
    public static Action<char> OnKeyPress;
    public static Action<int, int, int> OnMouseDown, OnMouseMove;

    static GraphABC()
    {
        canvas.Clear(Color.White);
        canvas.SmoothingMode = SmoothingMode.AntiAlias;
    }

    // Opens the window on a UI thread of its own and makes the window's reader PABCSystem's input.
    internal static void OpenWindow()
    {
        var ready = new ManualResetEvent(false);
        var ui = new Thread(() =>
        {
            window = new WindowForm();
            window.Load += (s, e) => ready.Set();
            Application.Run(window);
        });
        ui.IsBackground = true;
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        ready.WaitOne();
        PABCSystem.PABCSystem.CurrentIOSystem = new WindowReader();
    }

    static void OnWindow(Action action)
    {
        if (window != null) window.BeginInvoke(action);
    }

    internal static void Changed() { changed = true; }

    public static void SetWindowTitle(string title) { OnWindow(() => window.Text = title); }

    public static void CenterWindow()
    {
        OnWindow(() =>
        {
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            window.Location = new Point(screen.Left + (screen.Width - window.Width) / 2, screen.Top + (screen.Height - window.Height) / 2);
        });
    }

    public static void SetWindowIsFixedSize(bool fixedSize)
    {
        OnWindow(() =>
        {
            window.FormBorderStyle = fixedSize ? FormBorderStyle.FixedSingle : FormBorderStyle.Sizable;
            window.MaximizeBox = !fixedSize;
        });
    }

    public static void MoveTo(int x, int y) { PenX = x; PenY = y; }
    public static void SetPenColor(Color c) { penColor = c; }
    public static void SetPenWidth(int w) { penWidth = w; }
    public static void SetBrushColor(Color c) { brushColor = c; }
    public static void SetBrushStyle(BrushStyleType style) { brushStyle = style; }
    public static WindowFont Font() { return font; }

    // The brush the figures are filled with, or null where the style fills nothing.
    static Brush NewBrush()
    {
        if (brushStyle == BrushStyleType.bsSolid) return new SolidBrush(brushColor);
        if (brushStyle == BrushStyleType.bsHatch) return new HatchBrush(HatchStyle.DiagonalCross, brushColor, Color.White);
        return null;
    }

    static void Draw(Action<Graphics, Brush> paint)
    {
        lock (picture)
            using (Brush brush = NewBrush())
                paint(canvas, brush);
        changed = true;
    }

    public static void ClearWindow(Color c) { Draw((g, b) => g.Clear(c)); }

    public static void Rectangle(int x1, int y1, int x2, int y2)
    {
        Draw((g, b) =>
        {
            if (b != null) g.FillRectangle(b, x1, y1, x2 - x1, y2 - y1);
            using (var pen = new Pen(penColor, penWidth)) g.DrawRectangle(pen, x1, y1, x2 - x1, y2 - y1);
        });
    }

    // A rectangle with corners rounded by ellipses w wide and h high, filled with the brush.
    public static void FillRoundRect(int x1, int y1, int x2, int y2, int w, int h)
    {
        Draw((g, b) =>
        {
            if (b == null) return;
            using (var path = new GraphicsPath())
            {
                path.AddArc(x1, y1, w, h, 180, 90);
                path.AddArc(x2 - w, y1, w, h, 270, 90);
                path.AddArc(x2 - w, y2 - h, w, h, 0, 90);
                path.AddArc(x1, y2 - h, w, h, 90, 90);
                path.CloseFigure();
                g.FillPath(b, path);
            }
        });
    }

    // Writes s in the current font, on a background of the brush where that is solid.
    public static void TextOut(int x, int y, string s)
    {
        Draw((g, b) =>
        {
            using (var f = font.NewFont())
            using (var ink = new SolidBrush(font.Color))
            {
                if (brushStyle == BrushStyleType.bsSolid) g.FillRectangle(b, new RectangleF(new PointF(x, y), g.MeasureString(s, f)));
                g.DrawString(s, f, ink, x, y);
            }
        });
    }

    internal static void DrawImage(Image image, int x, int y, int w, int h)
    {
        Draw((g, b) => g.DrawImage(image, x, y, w, h));
    }

    sealed class WindowForm : Form
    {
        public WindowForm()
        {
            ClientSize = new Size(800, 600);
            DoubleBuffered = true;
            var repaint = new System.Windows.Forms.Timer { Interval = 30 };
            repaint.Tick += (s, e) => { if (changed) { changed = false; Invalidate(); } };
            repaint.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (picture) e.Graphics.DrawImage(picture, 0, 0);
            string typed = WindowReader.Typed;
            if (typed == null) return;
            e.Graphics.FillRectangle(Brushes.White, 0, 570, 800, 30);
            using (var f = new System.Drawing.Font(FontFamily.GenericSansSerif, 14)) e.Graphics.DrawString(typed + "_", f, Brushes.Black, 10, 572);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (GraphABC.OnKeyDown != null) GraphABC.OnKeyDown(e.KeyValue);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (GraphABC.OnKeyPress != null) GraphABC.OnKeyPress(e.KeyChar);
            WindowReader.Type(e.KeyChar);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (GraphABC.OnMouseDown != null) GraphABC.OnMouseDown(e.X, e.Y, Button(e));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (GraphABC.OnMouseMove != null) GraphABC.OnMouseMove(e.X, e.Y, Button(e));
        }

        static int Button(MouseEventArgs e)
        {
            return e.Button == MouseButtons.Left ? 1 : e.Button == MouseButtons.Right ? 2 : 0;
        }

        protected override void OnFormClosed(FormClosedEventArgs e) { Environment.Exit(0); }
    }
}

public class WindowFont
{
    public Color Color = Color.Black;
    public int Size = 10;
    public FontStyleType Style = FontStyleType.fsNormal;

    // Size in pixels, as the programs' layout takes it (rows 30 high hold size 15); fsBold, fsItalic
    // and fsUnderline are the bits 1, 2 and 4, as in System.Drawing.FontStyle.
    internal System.Drawing.Font NewFont() { return new System.Drawing.Font(FontFamily.GenericSansSerif, Size, (FontStyle)(int)Style, GraphicsUnit.Pixel); }
}

public class Picture
{
    readonly Image image;
    public Picture(string fileName) { image = Image.FromFile(fileName); }
    public void Draw(int x, int y, int w, int h) { GraphABC.DrawImage(image, x, y, w, h); }
}

// The program's input once the window is open: a line typed into the window, shown at its foot
// while a read waits, and ended by Enter.
public sealed class WindowReader : PABCSystem.IOSystem
{
    static readonly object sync = new object();
    static string entered;
    bool lineRead;

    // What is typed so far while a read waits, else null.
    public static string Typed { get; private set; }

    public static void Type(char c)
    {
        lock (sync)
        {
            if (Typed == null) return;
            if (c == '\r') { entered = Typed; Typed = null; Monitor.PulseAll(sync); }
            else if (c == '\b') { if (Typed.Length > 0) Typed = Typed.Substring(0, Typed.Length - 1); }
            else if (!char.IsControl(c)) Typed += c;
        }
        GraphABC.Changed();
    }

    public string ReadLine()
    {
        lock (sync)
        {
            entered = null;
            Typed = "";
            GraphABC.Changed();
            while (entered == null) Monitor.Wait(sync);
            return entered;
        }
    }

    public void read(ref string x) { x = ReadLine(); lineRead = true; }

    // Ends the line that read took, or else waits for a line and skips it.
    public void readln()
    {
        if (!lineRead) ReadLine();
        lineRead = false;
    }

    public int peek() { throw new NotSupportedException(); }
    public char read_symbol() { throw new NotSupportedException(); }
    public void read(ref int x) { throw new NotSupportedException(); }
    public void read(ref double x) { throw new NotSupportedException(); }
    public void read(ref char x) { throw new NotSupportedException(); }
    public void read(ref byte x) { throw new NotSupportedException(); }
    public void read(ref sbyte x) { throw new NotSupportedException(); }
    public void read(ref short x) { throw new NotSupportedException(); }
    public void read(ref ushort x) { throw new NotSupportedException(); }
    public void read(ref uint x) { throw new NotSupportedException(); }
    public void read(ref long x) { throw new NotSupportedException(); }
    public void read(ref ulong x) { throw new NotSupportedException(); }
    public void read(ref float x) { throw new NotSupportedException(); }
    public void read(ref bool x) { throw new NotSupportedException(); }
    public void read(ref System.Numerics.BigInteger x) { throw new NotSupportedException(); }
    public string ReadLexem() { throw new NotSupportedException(); }
    public void write(object obj) { throw new NotSupportedException(); }
    public unsafe void write(void* p) { throw new NotSupportedException(); }
    public void writeln() { throw new NotSupportedException(); }
}
}

namespace GraphABCHelper_implementation______
{
public static class GraphABCHelper_implementation______
{
    public static void eo() { }
    public static void em() { }
}
}

namespace GraphABC_implementation______
{
public static class GraphABC_implementation______
{
    public static void ep() { GraphABC.GraphABC.OpenWindow(); }
    public static void eo() { GraphABC.GraphABC.OpenWindow(); }
}
}
