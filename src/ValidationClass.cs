/*
 * Two independent checks that report whether a string contains only allowed characters, returning
 * the text "0" when every character is allowed and "1" when at least one is not. Each method
 * copies its argument, walks it one character at a time, and sets a failure flag when a character
 * matches none of the allowed values. The class has no fields, so calls share no state and can
 * come in any order.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using ExcelApp=Microsoft.Office.Interop.Excel;
using PdfLibrary_EDF_;

namespace TaldeVio
{
    class ValidationClass
    {
        /// <summary>
        /// Digits 0-9 and the dot are allowed, with no limit on how many dots appear or where:
        /// "12.5" and "1.2.3" both give "0", while "12a" gives "1".
        /// </summary>
        public string NumberWithDot(string Value)
        {
            string str1;
            string str2;
            str1 = Value;
            // Starting at "0" means an empty string passes, because the loop body never runs; a
            // null argument throws when Length is read.
            str2 = "0";
            for (int i = 0; i < str1.Length; i++)
            {
                // Each comparison turns the character into a one-character string, and only a
                // character that differs from every listed value reaches the assignment.
                if (str1[i].ToString() != "1")
                {
                    if (str1[i].ToString() != "2")
                    {
                        if (str1[i].ToString() != "3")
                        {
                            if (str1[i].ToString() != "4")
                            {
                                if (str1[i].ToString() != "5")
                                {
                                    if (str1[i].ToString() != "6")
                                    {
                                        if (str1[i].ToString() != "7")
                                        {
                                            if (str1[i].ToString() != "8")
                                            {
                                                if (str1[i].ToString() != "9")
                                                {
                                                    if (str1[i].ToString() != "0")
                                                    {
                                                        if (str1[i].ToString() != ".")
                                                        {
                                                            // The flag is never set back to "0" and the loop
                                                            // does not stop early, so one bad character anywhere
                                                            // fixes the result at "1".
                                                            str2 = "1";
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return str2;
        }
        /// <summary>
        /// Same scan as NumberWithDot, but the dot is not allowed: "007" gives "0", and "12.5" or
        /// "-3" give "1".
        /// </summary>
        public string NumberOnly(string Value)
        {
            string str1;
            string str2;
            str1 = Value;
            str2 = "0";
            for (int i = 0; i < str1.Length; i++)
            {
                if (str1[i].ToString() != "1")
                {
                    if (str1[i].ToString() != "2")
                    {
                        if (str1[i].ToString() != "3")
                        {
                            if (str1[i].ToString() != "4")
                            {
                                if (str1[i].ToString() != "5")
                                {
                                    if (str1[i].ToString() != "6")
                                    {
                                        if (str1[i].ToString() != "7")
                                        {
                                            if (str1[i].ToString() != "8")
                                            {
                                                if (str1[i].ToString() != "9")
                                                {
                                                    if (str1[i].ToString() != "0")
                                                    {
                                                        // Reached only by a character that is not a digit;
                                                        // later characters cannot clear the flag.
                                                        str2 = "1";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return str2;
        }
    }
}
