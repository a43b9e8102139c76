/*
 * Runs the built program as its own dotnet process, feeds it four input lines and checks the text
 * histograms it prints. The output is cut at each 度数 heading, and only lines matching BoxLine
 * count, each giving box number, count and bar. The asserts read the input as two rounds: boxes 0
 * to 3 holding 20 in all, then boxes 0 to 12 holding 3000.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SimulationTests
{
    // Box number in two characters, count right-aligned in five, then the bar.
    private static readonly Regex BoxLine = new Regex(@"^箱\(([ \d]\d)\) ([ \d]{4}\d) ([OD]*)$");

    [Fact]
    public void EachRoundFillsFreshBoxesAndScalesBarsToTheFullest()
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "SmallBasicPrograms.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using var program = Process.Start(start);
        program.StandardInput.Write("3\n20\n12\n3000\n");
        // Closing input makes the program's next Read see end of input and exit with code 0.
        program.StandardInput.Close();
        string output = program.StandardOutput.ReadToEnd();
        program.WaitForExit();
        Assert.Equal(0, program.ExitCode);

        // Skip(1) drops whatever is printed before the first heading.
        var rounds = output.Split("度数").Skip(1)
            .Select(round => round.Split('\n').Select(line => BoxLine.Match(line)).Where(match => match.Success).ToList())
            .ToList();
        Assert.Equal(2, rounds.Count);

        var small = rounds[0];
        Assert.Equal(new[] { " 0", " 1", " 2", " 3" }, small.Select(match => match.Groups[1].Value));
        Assert.Equal(20, small.Sum(match => int.Parse(match.Groups[2].Value)));
        // In the small round each bar has one O per counted item.
        Assert.All(small, match => Assert.Equal(new string('O', int.Parse(match.Groups[2].Value)), match.Groups[3].Value));

        var large = rounds[1];
        Assert.Equal(Enumerable.Range(0, 13).Select(box => box.ToString().PadLeft(2)), large.Select(match => match.Groups[1].Value));
        var counts = large.Select(match => int.Parse(match.Groups[2].Value)).ToList();
        Assert.Equal(3000, counts.Sum());
        int fullest = counts.Max();
        // In the large round the bar is D marks scaled so the fullest box gets 50, and integer
        // division truncates: a count of 240 with a fullest of 300 gives 40.
        Assert.All(large, match =>
            Assert.Equal(new string('D', int.Parse(match.Groups[2].Value) * 50 / fullest), match.Groups[3].Value));
    }
}
