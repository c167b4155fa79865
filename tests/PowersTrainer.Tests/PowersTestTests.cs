/*
 * Runs the static PowersTrainer.PowersTest program under xUnit. Before each fact, the constructor
 * points the working directory at the test binaries and calls Initialize, then ResetState. Calls
 * that block on keyboard input run on a Task, and the test feeds them keys through Press.
 * PowersTest keeps its state in static members that every fact shares, so each fact sets the
 * fields it reads before it acts. The last fact starts Main against a key file and types through
 * WindowReader instead of Press.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using GraphABC;
using PowersTrainer;
using Xunit;

public class PowersTestTests
{
    public PowersTestTests()
    {
        // Relative paths such as mat.key in the last fact then resolve next to the test binaries.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        PowersTest.Initialize();
        PowersTest.ResetState();
    }

    // Feeds a key as the window does and waits until the program has taken it and set 249, or 300 ms.
    static void Press(char key)
    {
        PowersTest.Keypress(key);
        // The wait is bounded, so a key the program never takes costs at most 300 ms instead of
        // hanging the test.
        SpinWait.SpinUntil(() => PowersTest.CurrentChar == (char)249, 300);
    }

    [Fact]
    public void GcdLcmAndGcdDouble()
    {
        Assert.Equal(6, PowersTest.Gcd(12, 18));
        Assert.Equal(12, PowersTest.Lcm(4, 6));
        Assert.Equal(2.5, PowersTest.GcdDouble(7.5, 2.5));
    }

    [Fact]
    public void ResetStateKeepsTablesAndClearsText()
    {
        var tema = PowersTest.tema;
        tema.NullBasedArray[0] = "Степень";
        PowersTest.TextA = "x";
        PowersTest.ResetState();
        Assert.Same(tema, PowersTest.tema);
        Assert.Equal("Степень", PowersTest.tema.NullBasedArray[0]);
        Assert.Equal("", PowersTest.TextA);
    }

    [Fact]
    public void ResetBufferClearsTheHundredExamples()
    {
        PowersTest.prim1.NullBasedArray[99] = "2^3";
        PowersTest.ResetBuffer();
        Assert.All(PowersTest.prim1.NullBasedArray, line => Assert.Equal("", line));
    }

    [Fact]
    public void MenuMovesAndWrapsAtBothEnds()
    {
        PowersTest.MenuSelection = 1;
        // With 13 items starting at 1, up (38) wraps to 13, then two downs (40) go 13→1→2.
        Assert.Equal(1, PowersTest.menusl(13));
        PowersTest.KeyDown(38);
        Assert.Equal(13, PowersTest.menusl(13));
        PowersTest.KeyDown(40);
        PowersTest.KeyDown(40);
        Assert.Equal(2, PowersTest.menusl(13));
        PowersTest.MouseButtonMode = 5;
        PowersTest.MouseDown(300, 120, 1);
        Assert.Equal('\r', PowersTest.CurrentChar);
    }

    [Fact]
    public void MenuAfterATestWrapsAtThree()
    {
        PowersTest.MenuSelection = 3;
        // With 3 items, down from 3 wraps to 1.
        Assert.Equal(3, PowersTest.menu_per(3));
        PowersTest.KeyDown(40);
        Assert.Equal(1, PowersTest.menu_per(3));
    }

    [Fact]
    public void AnswerEntryKeepsWhatItTakes()
    {
        var answer = Task.Run(() => PowersTest.vvod_otvet1(""));
        // An Enter on empty input must not finish entry, and the typed keys alone leave the task
        // running.
        Press('\r');
        foreach (char key in "-2a,xzu\b") Press(key);
        Assert.False(answer.IsCompleted);
        Press('\r');
        Assert.True(answer.Wait(2000));
        Assert.Equal("-2,Ø∞", answer.Result);

        answer = Task.Run(() => PowersTest.vvod_otvet1(""));
        Press('7');
        // Escape (27) returns the value asserted below, not the typed 7, and sets Phase to 100.
        Press((char)27);
        Assert.True(answer.Wait(2000));
        Assert.Equal("-1234567890000000", answer.Result);
        Assert.Equal(100, PowersTest.Phase);
    }

    [Fact]
    public void AnswerCheck()
    {
        // Comma and dot compare equal, and spaces are ignored.
        Assert.Equal(1, PowersTest.otvet("2,5", "2.5", ""));
        Assert.Equal(1, PowersTest.otvet("1 000", "1000 ", ""));
        var wrong = Task.Run(() => PowersTest.otvet("2,5", "25", ""));
        // A wrong answer blocks until a key press and then returns 0.
        Assert.False(wrong.Wait(300));
        Press('\r');
        Assert.True(wrong.Wait(2000));
        Assert.Equal(0, wrong.Result);
    }

    [Fact]
    public void ResultsAverageTheMarksAndPageAtThirteen()
    {
        for (int k = 1; k <= 13; k++)
        {
            PowersTest.tema.NullBasedArray[k - 1] = "Тест " + k;
            PowersTest.otm.NullBasedArray[k] = k % 2 == 0 ? 4 : 5;
        }
        var table = Task.Run(() => PowersTest.ShowResults(13));
        // The 13 results need two Enter presses before ShowResults returns.
        Assert.False(table.Wait(300));
        Press('\r');
        Assert.False(table.Wait(300));
        Press('\r');
        Assert.True(table.Wait(2000));
        Assert.Equal(4.5, PowersTest.sum);
    }

    [Fact]
    public void StartWithAWrongKeyStaysOnTheRegistrationScreen()
    {
        File.WriteAllText("mat.key", "1\n");
        var gate = Task.Run(() => PowersTest.Main());
        // Waits up to 5 s for WindowReader.Typed to be non-null before typing, and again
        // afterwards.
        Assert.True(SpinWait.SpinUntil(() => WindowReader.Typed != null, 5000));
        foreach (char key in "42\r") WindowReader.Type(key);
        Assert.True(SpinWait.SpinUntil(() => WindowReader.Typed != null, 5000));
        // Typing 42 over the stored 1 leaves Main running, with all three GraphABC handlers set
        // and the file rewritten.
        Assert.False(gate.IsCompleted);
        Assert.NotNull(GraphABC.GraphABC.OnKeyDown);
        Assert.NotNull(GraphABC.GraphABC.OnKeyPress);
        Assert.NotNull(GraphABC.GraphABC.OnMouseDown);
        Assert.Equal("42", File.ReadAllText("mat.key").Trim());
    }
}
