/*
 * Accepts a typed character only if it is a digit from 0 to 9: the digit is appended to text and
 * the caret moves one place right. Any other character returns the null character and leaves text
 * and pos untouched.
 */
using System;
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// Custom validator to restrict user input to allow only digits from 0 to 9.
    /// </summary>
    [Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {
        /// <summary>
        /// Function to validate
        /// </summary>
        /// <param name="text"></param>
        /// <param name="pos"></param>
        /// <param name="ch"></param>
        public override char Validate(ref string text, ref int pos, char ch)
        {
            if (ch >= '0' && ch <= '9')
            {
                text += ch;
                pos += 1;

                return ch;
            }

            return (char)0;
        }
    }
}
