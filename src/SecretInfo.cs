/*
 * String helpers: UTF-8 MD5 as 32 lowercase hex digits, plus UTF-8 base64 encoding and decoding.
 */
using System;
using System.Security.Cryptography;
using System.Text;


public class SecretInfo
{
    public SecretInfo()
    {
        
    }

    public static string ToMd5(string str)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(str);
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] md5Data= md5.ComputeHash(bytes);
        // BitConverter gives dash-separated uppercase pairs; removing the dashes and lowering the
        // case yields plain hex.
        return BitConverter.ToString(md5Data).Replace("-", string.Empty).ToLower();
    }

    public static string ToBase64(string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        return Convert.ToBase64String(bytes);
    }

    public static string FromBase64(string text)
    {

        // Percent-escaped input is unescaped first, so YQ%3D%3D becomes YQ== and decodes to a.
        if (text.Contains("%"))
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(System.Uri.UnescapeDataString(text)));
        }
        else
        { 
            byte[] bytes = Convert.FromBase64String(text);
            return Encoding.UTF8.GetString(bytes); 
        }
    }
}
