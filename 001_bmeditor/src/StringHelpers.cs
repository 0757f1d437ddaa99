/*
 * Helpers for transforming strings: one flips each character's low byte, and the other turns
 * Base64 text into UTF-16 text.
 */
using System;
using System.Text;

internal class StringHelpers
{
    internal static string InvertChars(string value)
    {
        string result = "";
        for (int i = 0; i < value.Length; i++)
        {
            // Only the low byte of each char is kept, then it is subtracted from 255; for example,
            // 'A' (65) becomes 190.
            result += (char)(255 - (byte)value[i]);
        }
        return result;
    }

    internal static string DecodeBase64Unicode(string value)
    {
        byte[] bytes = Convert.FromBase64String(value);
        return Encoding.Unicode.GetString(bytes, 0, bytes.Length);
    }
}
