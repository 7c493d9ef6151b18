using System;

namespace TaldeVio
{
    /// <summary>
    /// Writes a printed document's grand total in words, e.g. "1234.50" becomes "One Thousand Two
    /// Hundred Thirty Four and Fifty Cents Only". The callers add the "Amount (In Words):" caption.
    /// </summary>
    class NumberToWordsConversion
    {
        private static readonly string[] Ones = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven",
            "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen",
            "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy",
            "Eighty", "Ninety" };
        private static readonly string[] Scales = { "", " Thousand", " Million", " Billion", " Trillion",
            " Quadrillion", " Quintillion" };

        /// <summary>
        /// The callers call this before each conversion. Conversion keeps no state, so there is
        /// nothing to reset.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// amount is the total as "{0:0.00}" formats it in the current culture. A zero whole part
        /// is left out when there are cents ("0.50" gives "Fifty Cents Only"); "0.00" gives
        /// "Zero Only".
        /// </summary>
        public string Conversion(string amount)
        {
            decimal value = Math.Round(decimal.Parse(amount), 2);
            long whole = (long)Math.Truncate(value);
            int cents = (int)((value - whole) * 100);
            string words = (whole > 0 || cents == 0) ? Words(whole) : "";
            if (cents > 0)
            {
                words += (words == "" ? "" : " and ") + Words(cents) + (cents == 1 ? " Cent" : " Cents");
            }
            return words + " Only";
        }

        private static string Words(long number)
        {
            if (number == 0)
            {
                return Ones[0];
            }
            string words = "";
            for (int scale = 0; number > 0; scale++, number /= 1000)
            {
                int group = (int)(number % 1000);
                if (group > 0)
                {
                    words = (Hundreds(group) + Scales[scale] + " " + words).Trim();
                }
            }
            return words;
        }

        // 1 to 999 in words.
        private static string Hundreds(int number)
        {
            string words = number >= 100 ? Ones[number / 100] + " Hundred " : "";
            number %= 100;
            if (number >= 20)
            {
                words += Tens[number / 10] + (number % 10 > 0 ? " " + Ones[number % 10] : "");
            }
            else if (number > 0)
            {
                words += Ones[number];
            }
            return words.Trim();
        }
    }
}
