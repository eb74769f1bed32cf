/*
 * Builds a "(ddd) ddd-dddd" phone number as digits are typed, inserting the brackets, space and
 * hyphen itself. Non-digits are rejected with the null character. For a digit, the current text
 * length selects which separator, if any, goes in with it and where the caret lands.
 */
using System;
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// Custom validator that processes input to display formatted phone number.
    /// </summary>
    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        /// <summary>
        /// Function to validate
        /// </summary>
        /// <param name="text"></param>
        /// <param name="pos"></param>
        /// <param name="ch"></param>
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");
            if (ch < '0' || ch > '9') return (char)0;

            int i = text.Length;

            // The loop visits every case up to the current length, but text changes only in the
            // case equal to that length, and pos keeps the value set by that last case. Example:
            // "(555" has length 4, so case 4 appends ") " and the digit, giving "(555) 5" with pos
            // 7.
            for (int c = 0; c < i + 1; c++)
            {
                switch (c)
                {
                    case 0:
                        if (c == i) text = "(" + ch;
                        pos = 2;
                        break;
                    case 1:
                        if (c == i) text = text + ch;
                        pos = 2;
                        break;
                    case 2:
                        if (c == i) text = text + ch;
                        pos = 3;
                        break;
                    case 3:
                        // Three digits complete the area code, e.g. "(55" plus 5 becomes "(555) ",
                        // so the next digit starts at index 6.
                        if (c == i) { text = text + ch + ") "; }
                        pos = 6;
                        break;
                    case 4:
                        if (c == i) { text = text + ") " + ch; }
                        pos = 7;
                        break;
                    case 5:
                        if (c == i) { text = text + " " + ch; }
                        pos = 7;
                        break;
                    case 6:
                        if (c == i) text = text + ch;
                        pos = 7;
                        break;
                    case 7:
                        if (c == i) text = text + ch;
                        pos = 8;
                        break;
                    case 8:
                        if (c == i) text = text + ch + "-";
                        pos = 10;
                        break;
                    case 9:
                        if (c == i) text = text + "-" + ch;
                        pos = 11;
                        break;
                    case 10:
                        if (c == i) text = text + ch;
                        pos = 11;
                        break;
                    case 11:
                        if (c == i) text = text + ch;
                        pos = 12;
                        break;
                    case 12:
                        if (c == i) text = text + ch;
                        pos = 13;
                        break;
                    case 13:
                        if (c == i) text = text + ch;
                        pos = 14;
                        break;
                }
            }
            // Once text is 14 or more characters long, no case matches its length, so text stays
            // unchanged, pos ends at 14 and the digit is still returned.
            return ch;
        }
    }
}
