/*
 * Accepts digits only and builds them into the (123) 123-4567 pattern, adding the bracket, space
 * and hyphen itself. Where a digit goes depends only on the current text length, so each digit is
 * appended at the end and the incoming caret is replaced.
 */
using System;
using UnityEngine;


namespace TMPro
{
    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");
            // Non-digits return zero and leave text and pos unchanged.
            if (ch < '0' || ch > '9') return (char)0;
            // Format numbers to (123) 123-4567

            int length = text.Length;

            // Each pass overwrites pos, but only the pass where i equals the length appends, so
            // pos ends with that pass's value.
            for (int i = 0; i < length + 1; i++)
            {
                if (i == 0)
                {
                    // Empty text becomes "(" plus the digit, with caret 2.
                    if (i == length) text = "(" + ch;
                    pos = 2;
                    continue;
                }
                if (i == 1)
                {
                    if (i == length) text += ch;
                    pos = 2;
                    continue;
                }
                if (i == 2)
                {
                    if (i == length) text += ch;
                    pos = 3;
                    continue;
                }
                if (i == 3)
                {
                    // From "(12", digit 3 gives "(123) " with caret 6.
                    if (i == length) text += ch + ") ";
                    pos = 6;
                    continue;
                }
                if (i == 4)
                {
                    // Covers a length of 4, where the ") " is missing: "(123" plus 4 gives "(123)
                    // 4", caret 7.
                    if (i == length) text += ") " + ch;
                    pos = 7;
                    continue;
                }
                if (i == 5)
                {
                    if (i == length) text += " " + ch;
                    pos = 7;
                    continue;
                }
                if (i == 6)
                {
                    if (i == length)
                        text += ch;
                    pos = 7;
                    continue;
                }
                if (i == 7)
                {
                    if (i == length)
                        text += ch;
                    pos = 8;
                    continue;
                }
                if (i == 8)
                {
                    // "(123) 45" plus 6 gives "(123) 456-", caret 10.
                    if (i == length) text += ch + "-";
                    pos = 10;
                    continue;
                }
                if (i == 9)
                {
                    if (i == length) text += "-" + ch;
                    pos = 11;
                    continue;
                }
                if (i == 10)
                {
                    if (i == length) text += ch;
                    pos = 11;
                    continue;
                }
                if (i == 11)
                {
                    if (i == length) text += ch;
                    pos = 12;
                    continue;
                }
                if (i == 12)
                {
                    if (i == length) text += ch;
                    pos = 13;
                    continue;
                }
                if (i == 13)
                {
                    if (i == length) text += ch;
                    pos = 14;
                    continue;
                }
            }

            // At 14 or more characters no branch appends, so text is unchanged, pos ends at 14 and
            // ch is still returned.
            return ch;
        }


    }
}
