/*
 * xUnit tests that run the part assembly's entry point with console output captured, and that
 * price two Call inputs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Galnorex;
using Xunit;

public class CallTests
{
    [Fact]
    public void ProgramPrintsCallValueAndReturnsZero()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // The finally restores the original writer even if the entry point throws.
        Console.SetOut(output);
        object code;
        try { code = Assembly.Load("part").EntryPoint.Invoke(null, null); }
        finally { Console.SetOut(console); }

        Assert.Equal(0, code);
        var text = output.ToString().Trim();
        Assert.StartsWith("Call value = ", text);
        // The value is parsed with the current culture, matching how Console.WriteLine formats the
        // double, and precision 4 compares to four decimal places.
        Assert.Equal(3.3442, double.Parse(text.Substring("Call value = ".Length), CultureInfo.CurrentCulture), 4);
    }

    [Fact]
    public void PricesAtTheMoneyCall()
    {
        var c = new Call { Spot = 100, Strike = 100, Expiry = 1, Volatility = 0.2, RiskFreeRate = 0.05 };
        Assert.Equal(10.4506, c.Value, 4);
    }

    [Fact]
    public void OptionPastExpiryIsWorthNothing()
    {
        var c = new Call { Spot = 100, Strike = 90, Expiry = -1, Volatility = 0.2, RiskFreeRate = 0.05 };
        Assert.Equal(0, c.Value);
    }
}
