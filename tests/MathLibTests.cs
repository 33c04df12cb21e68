/*
 * Checks MathLib's decimal arithmetic, factorial, powers, logarithms, roots and binary-digit
 * conversions against fixed expected values, with one shared instance serving every test.
 */
using System;
using Xunit;

namespace Calculator.Tests;

public class MathLibTests
{
    private readonly MathLib lib = new MathLib();

    [Fact]
    public void ArithmeticAndDivisionByZero()
    {
        Assert.Equal(5m, lib.Add(2m, 3m));
        Assert.Equal(-1m, lib.Sub(2m, 3m));
        Assert.Equal(6m, lib.Mul(2m, 3m));
        Assert.Equal(2.5m, lib.Div(5m, 2m));
        Assert.Throws<DivideByZeroException>(() => lib.Div(1m, 0m));
    }

    [Fact]
    public void Factorial()
    {
        Assert.Equal(1, lib.Factorial(0));
        Assert.Equal(120, lib.Factorial(5));
        // 13! is 6227020800, which is past the Int32 maximum, so this case catches a result
        // computed in 32-bit arithmetic.
        Assert.Equal(6227020800, lib.Factorial(13));
    }

    [Fact]
    public void PowerWithPositiveZeroAndNegativeExponent()
    {
        Assert.Equal(8m, lib.Power(2m, 3));
        Assert.Equal(1m, lib.Power(2m, 0));
        // A negative exponent yields the reciprocal: 2^-3 is 1/8, or 0.125.
        Assert.Equal(0.125m, lib.Power(2m, -3));
        Assert.Throws<DivideByZeroException>(() => lib.Power(0m, -1));
    }

    [Fact]
    public void Logarithms()
    {
        // Rounding to 15 places keeps the comparison independent of any digits beyond that point.
        Assert.Equal(0.693147180559945m, Math.Round(lib.Ln(2m), 15));
        Assert.Equal(-1m, lib.Ln(0m));
        Assert.Equal(6.907755278982137m, Math.Round(lib.Ln(1000m), 15));
        Assert.Equal(-6.907755278982137m, Math.Round(lib.Ln(0.001m), 15));
        Assert.Equal(3m, lib.Log10(1000m));
        Assert.Equal(10m, lib.Log10(10000000000m));
        Assert.Equal(0.301029995663981m, Math.Round(lib.Log10(2m), 15));
    }

    [Fact]
    public void Roots()
    {
        var root = lib.GeneralRoot(2m, 2);
        // The square root of 2 is irrational, so the check squares the result and allows an error
        // of 1e-18 rather than comparing exactly.
        Assert.True(Math.Abs(root * root - 2m) <= 0.000000000000000001m);
        Assert.Equal(2236067.977499789696409m, Math.Round(lib.GeneralRoot(5000000000000m, 2), 15));
        Assert.Equal(0.000000000070710678m, Math.Round(lib.GeneralRoot(0.000000000000000000005m, 2), 18));
        Assert.Equal(-2m, lib.GeneralRoot(-8m, 3));
        Assert.Equal(-1m, lib.GeneralRoot(-4m, 2));
    }

    [Fact]
    public void BinaryConversionsBothWays()
    {
        Assert.Equal(101L, lib.ToBin(5));
        Assert.Equal(-1010L, lib.ToBin(-10));
        Assert.Equal(0L, lib.ToBin(0));
        // 1 << 19 is 524288, and its binary digits (a 1 followed by nineteen 0s) read as a decimal
        // number exceed the Int64 maximum, so the expected value is written as an unsigned
        // literal.
        Assert.Equal(10000000000000000000UL, lib.ToBin(1 << 19));
        Assert.Equal(5L, lib.ToDecimal(101));
        Assert.Equal(-10L, lib.ToDecimal(-1010));
        Assert.Equal(0L, lib.ToDecimal(0));
    }
}
