/*
 * Provides calculator arithmetic on decimal values, using BigInteger for factorials and binary
 * conversion results. The higher functions build on each other: Log10 falls back to Ln, Ln calls
 * itself for ln 2, and GeneralRoot calls Power inside a Newton iteration. The class holds no
 * state, so its methods can be called in any order. Ln, Log10 and even roots of negative numbers
 * return −1 for invalid input rather than throwing.
 */
using System;
using System.Numerics;

namespace Calculator;
/// <summary>
/// Simple math library
/// </summary>

public class MathLib
{
    public decimal Add(decimal a, decimal b) => a + b;
    public decimal Sub(decimal a, decimal b) => a - b;
    public decimal Mul(decimal a, decimal b) => a * b;
    public decimal Div(decimal a, decimal b) => a / b;
    public BigInteger Factorial(int a)
    {
        if (a == 0) return 1;
        // The loop multiplies a down to 1, so 5 gives 5·4·3·2·1 = 120, and BigInteger keeps large
        // results exact.
        BigInteger result = 1;
        for (var i = a; i > 0; i--)
        {
            result *= i;
        }
        return result;
    }
    public decimal Power(decimal a, int b)
    {
        // result starts at a, so the loop runs |b|−1 times. 2 with b = −3 gives 1/8.
        var result = a;
        if (b == 0) return decimal.One;
        if (a == decimal.Zero && b > 0) return decimal.Zero;
        if (b < 0)
        {
            for (var i = 1; i < -b; i++)
            {
                result *= a;
            }

            return decimal.One / result;
        }
        else
        {
            for (var i = 1; i < b; i++)
            {
                result *= a;
            }
            return result;
        }

    }
    public decimal Ln(decimal a)
    {
        if (a <= decimal.Zero)
            return decimal.MinusOne;
        if (a == decimal.One)
            return decimal.Zero;
        decimal result = 0;
        // a is first halved or doubled into [0.5, 2], and each step is made good by one ln 2 at the
        // end.
        var halvings = 0;
        // For a = 6 the loop runs 6 → 3 → 1.5 with halvings = 2, so ln 6 = ln 1.5 + 2·ln 2.
        while (a > 2)
        {
            a /= 2;
            halvings++;
        }
        while (a < 0.5m)
        {
            a *= 2;
            halvings--;
        }
        // Ln uses the series ln(a) = 2·(y + y³/3 + y⁵/5 + …) with y = (a−1)/(a+1), so |y| <= 1/3 for
        // every a left. For a = 1.5, y = 0.2.
        var y = (a - decimal.One) / (a + decimal.One);
        var yPower = y;
        // 500 odd terms are summed, and yPower steps through y, y³, y⁵ by multiplying by y² each
        // pass.
        for (var i = 1; i <= 1000; i += 2)
        {
            result += yPower / i;
            yPower *= y * y;
        }

        // Ln(2) does not recurse further, because 2 needs no halving or doubling.
        return 2 * result + (halvings == 0 ? 0 : halvings * Ln(2));
    }
    public decimal Log10(decimal a)
    {
        // A non-positive input returns −1, as Ln does.
        if (a <= decimal.Zero)
            return decimal.MinusOne;
        var powerCounter = decimal.One;
        // For a = 1000, powerCounter stops at 1000, which equals a, so the exact 3 is returned
        // without the series. For a = 50, it stops at 100 and the Ln ratio is used.
        while (powerCounter < a)
        {
            powerCounter *= 10;
        }

        if (powerCounter == a)
        {
            int resPow = 0;
            while (a > 1)
            {
                a /= 10;
                resPow++;
            }
            return resPow;
        }
        return Ln(a) / Ln(10);
    }
    public decimal GeneralRoot(decimal number, int root)
    {
        if (number < 0 && (root % 2 == 0))
            return decimal.MinusOne;
        // The tolerance is 0.000000000000000001 times the number.
        var epsilonTolerance = 0.000000000000000001m * Math.Abs(number);
        // Newton's method on f(x) = x^root − number starts from the guess number/root.
        var x = number / root;
        while (true)
        {
            // The absolute residual is compared with the relative tolerance above.
            var functionValue = number - Power(x, root);
            if (functionValue < 0)
                functionValue = -functionValue;
            if (functionValue <= epsilonTolerance)
                return x;

            // For number 9 and root 2, x goes from 4.5 to 4.5 − (20.25 − 9)/9 = 3.25, and then on
            // toward 3.
            x -= (Power(x, root) - number) / (root * Power(x, root - 1));
        }
    }
    public BigInteger ToBin(long a)
    {
        var result = "";
        if (a > 0)
        {
            while (a > 0)
            {
                if (a % 2 == 1)
                {
                    result = '1' + result;
                }
                else
                {
                    result = '0' + result;
                }

                a /= 2;
            }

            // The binary digits are read back as a decimal number, so 5 gives "101" and returns 101.
            return BigInteger.Parse(result);
        }

        // A negative number is converted by its magnitude and prefixed with '-', so −5 gives −101.
        // Zero falls through to return 0.
        if (a < 0)
        {
            a = -a;
            while (a > 0)
            {
                if (a % 2 == 1)
                {
                    result = '1' + result;
                }
                else
                {
                    result = '0' + result;
                }

                a /= 2;
            }

            result = '-' + result;

            return BigInteger.Parse(result);
        }

        return 0;
    }
    public long ToDecimal(long a)
    {
        long resNumber = 0;
        var powerCounter = 1;
        if (a >= 0)
        {
            // Each decimal digit of a is weighted by successive powers of two, reversing ToBin, so
            // 101 gives 1·1 + 0·2 + 1·4 = 5.
            while (a > 0)
            {
                var digit = a % 10;
                a /= 10;
                resNumber += digit * powerCounter;
                powerCounter *= 2;
            }

            return resNumber;
        }

        // A negative a is converted by its magnitude, and the sign is restored at the end.
        a = -a;
        while (a > 0)
        {
            var digit = a % 10;
            a /= 10;
            resNumber += digit * powerCounter;
            powerCounter *= 2;
        }

        resNumber = -resNumber;
        return resNumber;
    }
}
