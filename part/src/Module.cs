/*
 * Fills a Galnorex.Call with fixed option inputs, prints its Value property, and returns 0.
 */
using System;
using Galnorex;

internal class Module
{
	public static int Main()
	{
		Call c = new Call();
		c.Strike = 100.0;
		c.Expiry = 1.0;
		c.Spot = 90.0;
		c.Volatility = 0.15;
		c.RiskFreeRate = 0.05;
		Console.Write("Call value = ");
		Console.WriteLine(c.Value);
		return 0;
	}
}
