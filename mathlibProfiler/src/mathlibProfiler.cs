/*
 * Reads whitespace-separated decimals from standard input, reports tokens that fail to parse, and
 * prints the sample standard deviation of the rest. All the arithmetic goes through one MathLib
 * instance: a running sum gives the mean, a running sum of squares gives the variance, and a
 * second root of that is printed. Any exception is printed as one error line.
 */
using System;
using System.Collections.Generic;
using Calculator;

class mathlibProfiler
{
    private readonly MathLib math_lib;

    public mathlibProfiler()
    {
        math_lib = new MathLib();
    }

    public void Run()
    {
        try
        {
            var numbers = new List<decimal>();
            string? line;

            // Read numbers from stdin until EOF
            while ((line = Console.ReadLine()) != null)
            {
                var tokens = line.Split(new[] { ' ', '\t', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var token in tokens)
                {
                    if (decimal.TryParse(token, out var value))
                    {
                        numbers.Add(value);
                    }
                    else
                    {
                        // A token that fails to parse is reported and skipped, and parsing goes on
                        // with the next token.
                        Console.WriteLine($"{token} is NaN");
                    }
                }
            }

            if (numbers.Count == 0)
            {
                Console.WriteLine("No valid numbers in file");
                return;
            }

            // Compute sum
            decimal sum = 0;
            foreach (var n in numbers)
                {
                    sum = math_lib.Add(sum, n);
                }

            // Compute mean
            decimal mean = math_lib.Div(sum, numbers.Count);

            // Compute sum of squares
            decimal sumOfSquares = 0;
            foreach (var n in numbers)
            {
                sumOfSquares = math_lib.Add(sumOfSquares, math_lib.Power(n, 2));
            }

            // Compute variance
            var variance = math_lib.Sub(sumOfSquares, math_lib.Mul(numbers.Count, math_lib.Power(mean, 2)));
            // Dividing by n - 1 gives the sample variance. For input 2, 4, 6, the sum of squares
            // is 56, and 56 - 3 × 4² = 8, so 8 / 2 = 4 and the printed root is 2.
            variance = math_lib.Div(variance, math_lib.Sub(numbers.Count, 1));


            // Compute stddev
            var stddev = math_lib.GeneralRoot(variance, 2);

            // Output with max precision
            Console.WriteLine($"{stddev}");
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Error: {ex.Message}");
        }
    }

    static void Main()
    {
        var profiler = new mathlibProfiler();
        profiler.Run();
    }
}
