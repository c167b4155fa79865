/*
 * Tests GeometryQuiz by driving its static fields and methods directly, with no fresh process per
 * test. Every test object first initializes once and clears the text fields; the tables survive,
 * so each test sets the slots it reads. Calls that wait for input run on a Task and get their keys
 * through Press or WindowReader.Type; a Wait that times out at 300 ms shows the call is still
 * blocked.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using GraphABC;
using PascalAbcRuntime;
using Xunit;

public class GeometryQuizTests
{
    public GeometryQuizTests()
    {
        // Relative names such as mat.key then resolve beside the test binaries.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        // The first call opens the window and makes WindowReader the input; later calls return at
        // once.
        GeometryQuiz.EnsureInitialized();
        GeometryQuiz.ResetState();
    }

    // Feeds a key as the window does and waits until the program has taken it and set 249, or 300 ms.
    static void Press(char key)
    {
        GeometryQuiz.Keypress(key);
        // SpinUntil gives up after 300 ms without failing, so the caller's own Wait decides the
        // outcome.
        SpinWait.SpinUntil(() => GeometryQuiz.LastChar == (char)249, 300);
    }

    [Fact]
    public void GreatestCommonDivisor()
    {
        Assert.Equal(7, GeometryQuiz.GreatestCommonDivisor(21, 14));
    }

    [Fact]
    public void WordEndings()
    {
        // Case trace: 21 takes the first form, 3 the second, and 11 and 112 the third, even though
        // they end in 1 and 2.
        string Ending(int n) => GeometryQuiz.okonchanie(n, "задача", "задачи", "задач");
        Assert.Equal("задача", Ending(21));
        Assert.Equal("задачи", Ending(3));
        Assert.Equal("задач", Ending(7));
        Assert.Equal("задач", Ending(11));
        Assert.Equal("задач", Ending(112));
    }

    [Fact]
    public void ResetStateKeepsTablesAndClearsText()
    {
        var otm = GeometryQuiz.otm;
        otm.NullBasedArray[1] = 5;
        GeometryQuiz.FirstWord = "угол";
        GeometryQuiz.ResetState();
        Assert.Same(otm, GeometryQuiz.otm);
        Assert.Equal(5, GeometryQuiz.otm.NullBasedArray[1]);
        Assert.Equal("", GeometryQuiz.FirstWord);
    }

    [Fact]
    public void ClearPrimBufferClearsTheHundredExamples()
    {
        GeometryQuiz.prim1.NullBasedArray[99] = "AB = CD";
        GeometryQuiz.ClearPrimBuffer();
        Assert.Equal("", GeometryQuiz.prim1.NullBasedArray[99]);
    }

    [Fact]
    public void MenuMovesAndWrapsAtBothEnds()
    {
        GeometryQuiz.MenuSelection = 1;
        Assert.Equal(1, GeometryQuiz.menuzadiro(13));
        // Key 38 from item 1 wraps to the last item, 13; two presses of 40 then go 13, 1, 2.
        GeometryQuiz.KeyDown(38);
        Assert.Equal(13, GeometryQuiz.menuzadiro(13));
        GeometryQuiz.KeyDown(40);
        GeometryQuiz.KeyDown(40);
        Assert.Equal(2, GeometryQuiz.menuzadiro(13));
        GeometryQuiz.MouseMode = 5;
        // In mouse mode 5, this left click is expected to act as Enter.
        GeometryQuiz.MouseDown(300, 120, 1);
        Assert.Equal('\r', GeometryQuiz.LastChar);
    }

    [Fact]
    public void MenuAfterATestWrapsAtThree()
    {
        GeometryQuiz.MenuSelection = 3;
        Assert.Equal(3, GeometryQuiz.menu_per(3));
        GeometryQuiz.KeyDown(40);
        Assert.Equal(1, GeometryQuiz.menu_per(3));
    }

    [Fact]
    public void AnswerCheck()
    {
        Assert.Equal(1, GeometryQuiz.otvet("60 °", " 60°", ""));
        var wrong = Task.Run(() => GeometryQuiz.otvet("60", "45", ""));
        // A wrong answer keeps otvet waiting for a key before it returns 0.
        Assert.False(wrong.Wait(300));
        Press('\r');
        Assert.True(wrong.Wait(2000));
        Assert.Equal(0, wrong.Result);
    }

    [Fact]
    public void ResultsAverageTheMarksAndPageAtThirteen()
    {
        for (int i = 1; i <= 13; i++)
        {
            GeometryQuiz.tema.NullBasedArray[i - 1] = "Задача " + i;
            GeometryQuiz.otm.NullBasedArray[i] = i % 2 == 0 ? 4 : 5;
        }
        var table = Task.Run(() => GeometryQuiz.ShowResults(13));
        Assert.False(table.Wait(300));
        Press('\r');
        // The first Enter only turns the page, so the table needs a second one to finish.
        Assert.False(table.Wait(300));
        Press('\r');
        Assert.True(table.Wait(2000));
        Assert.Equal(4.5, GeometryQuiz.sum);
    }

    [Fact]
    public void StartWithAWrongKeyStaysOnTheRegistrationScreen()
    {
        File.WriteAllText("mat.key", "1\n");
        var gate = Task.Run(() => GeometryQuiz.Main());
        Assert.True(SpinWait.SpinUntil(() => WindowReader.Typed != null, 5000));
        // The typed key replaces mat.key's contents, yet Main shows the prompt again and keeps
        // running.
        foreach (char key in "42\r") WindowReader.Type(key);
        Assert.True(SpinWait.SpinUntil(() => WindowReader.Typed != null, 5000));
        Assert.False(gate.IsCompleted);
        Assert.NotNull(GraphABC.GraphABC.OnKeyDown);
        Assert.NotNull(GraphABC.GraphABC.OnKeyPress);
        Assert.NotNull(GraphABC.GraphABC.OnMouseDown);
        Assert.Equal("42", File.ReadAllText("mat.key").Trim());
    }
}
