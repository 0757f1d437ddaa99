/*
 * Turns a Base64 string into text by reading the decoded bytes as UTF-16 little-endian
 * (Encoding.Unicode).
 */
using System;
using System.Text;

internal class Helpers
{
    internal static string DecodeBase64Text(string base64EncodedData)
    {
        byte[] base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
        return Encoding.Unicode.GetString(base64EncodedBytes, 0, base64EncodedBytes.Length);
    }
}
