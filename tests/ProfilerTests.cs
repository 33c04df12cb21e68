/*
 * Runs the profiler on text fed through standard input and checks its printed output.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace Calculator.Tests;

// Every test that redirects Console stays in this class, so none runs beside another.
public class ProfilerTests
{
    /// <summary>
    /// For 2 and 4, the squared deviations from the mean of 3 sum to 2, and 2/(n-1) = 2 gives a
    /// root of 1.414...; a single value makes n-1 zero.
    /// </summary>
    [Theory]
    [InlineData("2\t \n  4 \n", "1.4142135623730950488016896235\n")]
    [InlineData("2 x 4\n", "x is NaN\n1.4142135623730950488016896235\n")]
    [InlineData("x\n\n", "x is NaN\nNo valid numbers in file\n")]
    [InlineData("5\n", "Error: Attempted to divide by zero.\n")]
    public void PrintsSampleStandardDeviation(string input, string expected)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);

        new mathlibProfiler().Run();

        Assert.Equal(expected, output.ToString().ReplaceLineEndings("\n"));
    }
}
