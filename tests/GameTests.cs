/*
 * Runs the example's entry point once and captures everything it writes to the console in one
 * string, which each test then searches. Console output is process-wide, so the tests are not run
 * in parallel.
 */
using Xunit;
using static Xunit.Assert;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example as `dotnet run` does and reads what it shows.
public class GameTests
{
    /// <summary>
    /// A static initializer, so the example runs only once and every test reads the same output.
    /// </summary>
    static readonly string shown = RunExample();

    static string RunExample()
    {
        var writer = new System.IO.StringWriter();
        System.Console.SetOut(writer);
        // Passes an empty argument array because the entry point is invoked through reflection and
        // takes string arguments.
        typeof(Imp).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        return writer.ToString();
    }

    [Fact]
    public void MenuFreesCursorHoversPlaysAndQuits()
    {
        Contains("cursor None, music 1 True, font 40", shown);
        Contains("font 33, Play loads SampleScene", shown);
        Contains("scpmat True, music 1 False, music 2 True", shown);
        Contains("quit True", shown);
    }

    [Fact]
    public void HintsFadeInAndOutAndLastUnlocksViolin()
    {
        // The leading newline ties each match to the start of a line, so "1s" cannot match inside
        // "11s" or "21s".
        Contains("\n1s HIDE AND SEEK - find blib. alpha 0 ", shown);
        Contains("\n3s HIDE AND SEEK - find blib. alpha 1 ", shown);
        Contains("\n10s HIDE AND SEEK - find blib. alpha 1 ", shown);
        Contains("\n12s HIDE AND SEEK - find blib. alpha 0 ", shown);
        Contains("\n49s  alpha 0 violin False", shown);
        Contains("\n50s Go back to the #2 house and get the violin. alpha 0 violin True", shown);
    }

    [Fact]
    public void AgentFollowsPlayer()
    {
        // The trailing newline stops "blib to 1" from matching "blib to 12" or "blib to 13".
        Contains("blib to 1\n", shown);
        Contains("blib to 61\n", shown);
    }

    [Fact]
    public void StepsPlayTheirClipsAndEndStepSetsPitch()
    {
        Contains("61 step, then endStep True", shown);
        // Reads the number after "pitch " up to the end of its line.
        InRange(float.Parse(shown.Split("pitch ")[1].Split('\n')[0]), 0.85f, 1.15f);
    }
}
