/*
 * Network helpers: splitting an incoming packet into its command and body, a
 * minute/second/millisecond clock string, and an integer mean.
 */
using UnityEngine;
using message;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Game;
using EvveMex;

public class NetUtil
{

    public NetUtil()
    {
    }

    public static void ParseHeader(byte[] bts, out int cmd, out byte[] body)
    {

        // The header is six bytes: a 3-byte little-endian size, a version byte and a 2-byte
        // little-endian command; bytes 0x10, 0x02 at offsets 4 and 5 give cmd 0x0210 = 528. Input
        // shorter than six bytes throws.
        int size = bts[0] + (bts[1] << 8) + (bts[2] << 16);
        int version = bts[3];
        cmd = bts[4] + (bts[5] << 8);

        body = new byte[bts.Length - 6];
        for (int i = 6; i < bts.Length; i++)
        {
            body[i - 6] = bts[i];
        }
    }
    public static string CurrentTime
    {
        get { return DateTime.Now.Minute + "/" + DateTime.Now.Second + "/" + DateTime.Now.Millisecond; }
    }
    public static int GetAverage(int[] datalist)
    {
        if (datalist.Length == 0)
            return 0;
        int result = 0;
        for (int i = 0; i < datalist.Length; ++i)
        {
            result += datalist[i];
        }
        // The sum is an int, and the division truncates, so {1, 2} averages to 1.
        return result / datalist.Length;
    }
    
}
