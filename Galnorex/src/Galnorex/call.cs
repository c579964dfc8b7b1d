/*
 * Prices a call option from spot, volatility, rate, strike and time to expiry; callers set these
 * through write-only properties, then read Value, which recomputes the price on every read.
 */
using System.Security;
namespace Galnorex
{
    public class Call
    {
        private double S; // Underlying asset spot price
        private double sigma; // Volatility
        private double r; // Risk-free interest rate
        private double X; // Exercise (strike) price
        private double T; // Time to maturity

        private double value;

        public double Spot
        {
            set { S = value; }
        }

        public double Volatility
        {
            set { sigma = value; }
        }

        public double RiskFreeRate
        {
            set { r = value; }
        }

        public double Strike
        {
            set { X = value; }
        }

        public double Expiry
        {
            set { T = value; }
        }

        public double Value
        {
            get
            {
                double result;
                // A negative time to expiry gives zero, while T of zero still reaches the formula,
                // where the divisor sigma times sqrt(T) is zero.
                if (T < 0) result = 0;
                else
                {
                    // d1 and d2 follow the Black-Scholes call form.
                    double d1 = (Module.log(S / X) + (r + sigma * sigma / 2) * T) / (sigma * Module.sqrt(T));
                    double d2 = d1 - sigma * Module.sqrt(T);

                    // The spot is weighted by N(d1), minus the strike discounted by exp(-r*T) and
                    // weighted by N(d2).
                    result = S * Module.N(d1) - X * Module.exp(-r * T) * Module.N(d2);
                }

                return result;
            }
        }
    }
}
