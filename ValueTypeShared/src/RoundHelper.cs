/*
 * Rounds a decimal to n places; a negative n rounds to tens, hundreds and so on.
 */
using System;

namespace ValueTypeShared
{
    public static class RoundHelper
    {
        public static decimal RoundDecimal(decimal dec, int n)
        {
            if (n < 0)
            {
                int AbsN = Math.Abs(n);
                // For n = -2, m = 100: 1250.7 / 100 = 12.507, which rounds to 13 and gives 1300.
                decimal m = (decimal)Math.Pow(10.0, (double)AbsN);
                decimal fDec = dec / m;
                return Math.Round(fDec, 0) * m;
            }
            else
            {
                return Math.Round(dec, n);
            }
        }
    }
}
