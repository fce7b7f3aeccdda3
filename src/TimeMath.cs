/*
 * Static helpers for game time, text and geometry. They turn second counts and Unix-style
 * timestamps into display strings, or into spans measured against GameData server time or the
 * local clock. Other helpers parse comma-separated vectors, check names against allowed character
 * ranges and compute great-circle distance. ConvertTime and the FormatUnix string methods turn
 * seconds into TimeSpan ticks by appending seven zeros, then add them to the 1970 epoch converted
 * to local time. SpanDateTime, SpanTime and FormatChatUnix instead add seconds to a base moment
 * built with hour 8. The methods hold no state and can be called in any order.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TimeMath
{
    /********************计算距离***********************/

    //地球半径
    const double EARTH_RADIUS = 6378137; //赤道半径(单位m) 

    public static string GetWight(float data)
    {
        string str = string.Empty;
        return str;
    }

    /// <summary>
    /// Formats a second count as hours:minutes:seconds with two-digit fields; negative input
    /// becomes 0. Example: 3725 → 3725/3600 = 1, 125/60 = 2, 3725 % 60 = 5 → "01:02:05". An hour
    /// count of 100 or more prints all its digits.
    /// </summary>
    public static string GetDefualtTime(int time)
    {
        if (time < 0) time = 0;

        string str = string.Empty;
        str += (time / 3600).ToString("#00") + ":";
        str += ((time % 3600) / 60).ToString("#00") + ":";
        str += (time % 60).ToString("#00");
        return str;
    }
    /// <summary>  
    /// 获取当前时间与输入的时间相差的时间,大于0说明大于系统时间,小于零说明小于系统时间  
    /// </summary>  
    /// <param name="time"></param>  
    /// <returns></returns>  
    public static int SpanDateTime(int time)
    {

        int span = 0;
        // Adds time seconds to a base moment at hour 8 of the 1970 epoch day, subtracts that from
        // GameData's server time and truncates the seconds to int. For example, a stamp one minute
        // before server time gives 60.
        DateTime dt1970 = new DateTime(1970, 1, 1, 8, 0, 0);
        dt1970 = dt1970.AddSeconds(time);
        span = (int)(Singleton<GameData>.Instance.SeverTime - dt1970).TotalSeconds;
        return span;
    }

    /// <summary>
    /// Same computation as SpanDateTime, but it returns the full TimeSpan and so keeps fractions
    /// and sign.
    /// </summary>
    public static TimeSpan SpanTime(int time)
    {

        int span = 0;
        DateTime dt1970 = new DateTime(1970, 1, 1, 8, 0, 0);
        dt1970 = dt1970.AddSeconds(time);
        TimeSpan span1 = Singleton<GameData>.Instance.SeverTime - dt1970;
        return span1;
    }

    /// <summary>
    /// Gives minutes and seconds only, and minutes do not wrap at 60: 125 → "02:05", 3725 →
    /// "62:05".
    /// </summary>
    public static string GetCountTime(uint time)
    {
        return string.Format("{0}:{1}", (time / 60).ToString("#00"), (time % 60).ToString("#00"));
    }

    /// <summary>
    /// Builds a moment in the current year from the given fields with second 0 and converts it with
    /// ConvertDateTimeInt; an invalid month or day makes the DateTime constructor throw.
    /// </summary>
    public static uint GetSysTime(int month, int day, int hour, int min)
    {
        return ConvertDateTimeInt(new DateTime(DateTime.Now.Year, month, day, hour, min, 0));
    }


    /// <summary>
    /// Splits the value differently from GetDefualtTime: the middle field is (time % 3600) / 100
    /// and the last is time % 100. Example: 4567 → 1, 967 / 100 = 9, 67 → "01:09.67".
    /// </summary>
    public static string GetSoundTime(int time)
    {
        if (time < 0) time = 0;
        string str = string.Empty;
        str += (time / 3600).ToString("#00") + ":";
        str += ((time % 3600) / 100).ToString("#00") + ".";
        str += (time % 100).ToString("#00");
        return str;
    }

    /// <summary>
    /// Appending seven zeros multiplies the seconds by 10,000,000, the TimeSpan tick count per
    /// second, so 5 becomes 50000000 ticks, which is five seconds. A stamp large enough that the
    /// appended digits exceed the long range makes long.Parse throw.
    /// </summary>
    public static DateTime ConvertTime(long timeStamp)
    {
        DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

        long lTime = long.Parse(timeStamp + "0000000");

        TimeSpan toNow = new TimeSpan(lTime);

        return start.Add(toNow);
    }
    /// <summary>
    /// Returns the whole seconds from the local-converted epoch to time, truncated and cast to
    /// uint; this is the inverse of ConvertTime within the same time zone.
    /// </summary>
    public static uint ConvertDateTimeInt(System.DateTime time)
    {
        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));

        return (uint)(time - startTime).TotalSeconds;

    }

    /// <summary>
    /// Returns year/month/day with no zero padding; a non-numeric stamp makes long.Parse throw.
    /// </summary>
    public static string FormatUnixTime(string timeStamp)
    {
        DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

        long lTime = long.Parse(timeStamp + "0000000");

        TimeSpan toNow = new TimeSpan(lTime);

        start = start.Add(toNow);

        return start.Year + "/" + start.Month + "/" + start.Day;

    }

    /// <summary>
    //距离几小时，几天
    /// </summary>
    /// <param name="timeStamp"></param>
    /// <returns></returns>
    public static TimeSpan FormatUnixTimeHaveGone(string timeStamp)
    {
        // Returns how much time has passed from the stamp until the local clock's now; a stamp in
        // the future gives a negative span.
        DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

        long lTime = long.Parse(timeStamp + "0000000");

        TimeSpan toNow = new TimeSpan(lTime);

        start = start.Add(toNow);

        return DateTime.Now - start;
    }

    /// <summary>
    /// Omits the year when the stamp falls in the current year. Month and day are unpadded, hour
    /// and minute have two digits, and date and time are separated by two spaces.
    /// </summary>
    public static string FormatUnix(string timeStamp)
    {
        DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

        long lTime = long.Parse(timeStamp + "0000000");

        TimeSpan toNow = new TimeSpan(lTime);

        start = start.Add(toNow);

        if (DateTime.Now.Year == start.Year)
            return start.Month + "-" + start.Day + "  " + start.Hour.ToString("#00") + ":" + start.Minute.ToString("#00");
        else
            return start.Year + "-" + start.Month + "-" + start.Day + "  " + start.Hour.ToString("#00") + ":" + start.Minute.ToString("#00");
    }

    /// <summary>
    /// Unlike FormatUnix, this counts seconds from the hour-8 base without any time-zone
    /// conversion, and it also shows seconds when the year differs from now.
    /// </summary>
    public static string FormatChatUnix(int timeStamp)
    {
        System.DateTime startTime = new System.DateTime(1970, 1, 1, 8, 0, 0, 0);
        startTime = startTime.AddSeconds(timeStamp);

        if (DateTime.Now.Year == startTime.Year)
            return startTime.Month + "-" + startTime.Day + "  " + startTime.Hour.ToString("#00") + ":" + startTime.Minute.ToString("#00");
        else
            return startTime.Year + "-" + startTime.Month + "-" + startTime.Day + "  " + startTime.Hour.ToString("#00") + ":" + startTime.Minute.ToString("#00") + ":" + startTime.Second.ToString("#00");
    }

    /// <summary>
    /// Returns only the hour and minute of the converted moment, with two digits each.
    /// </summary>
    public static string FormatUnixTimeHourAndMin(string timeStamp)
    {
        DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

        long lTime = long.Parse(timeStamp + "0000000");

        TimeSpan toNow = new TimeSpan(lTime);

        start = start.Add(toNow);

        return start.Hour.ToString("#00") + ":" + start.Minute.ToString("#00");
    }


    /// <summary>
    /// Parses up to three comma-separated floats. Missing components stay 0 and extra ones are
    /// ignored, so "1,2" gives (1, 2, 0). float.Parse uses the current culture and throws on a
    /// non-numeric part.
    /// </summary>
    public static Vector3 String2Vector3(string str)
    {
        Vector3 vec = Vector3.zero;

        if (string.IsNullOrEmpty(str)) return vec;
        string[] temp = str.Split(',');
        if (temp.Length > 0) vec.x = float.Parse(temp[0]);

        if (temp.Length > 1) vec.y = float.Parse(temp[1]);

        if (temp.Length > 2) vec.z = float.Parse(temp[2]);

        return vec;
    }

    /// <summary>
    /// Returns true as soon as one character lies outside every allowed code-point range, and false
    /// when all characters pass or the string is empty. The base ranges are ASCII digits, letters
    /// and underscore; the system language decides which further ranges are added.
    /// </summary>
    public static bool isHaveFilterWord(string str)
    {
        List<int[]> FilterList = new List<int[]>();

        FilterList.Add(new int[2] { 48, 57 });
        FilterList.Add(new int[2] { 65, 90 });
        FilterList.Add(new int[2] { 95, 95 });
        FilterList.Add(new int[2] { 97, 122 });

        if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
        {
            FilterList.Add(new int[2] { 19968, 40895 });
        }

        if (Application.systemLanguage != SystemLanguage.ChineseSimplified)
        {
            FilterList.Add(new int[2] { 12352, 12447 });//日本文假名
            FilterList.Add(new int[2] { 12448, 12543 });//日本文假名
            FilterList.Add(new int[2] { 44032, 55215 });
            FilterList.Add(new int[2] { 1024, 1279 });//俄语1
            FilterList.Add(new int[2] { 1280, 1327 });//俄语2
            FilterList.Add(new int[2] { 1536, 1791 });//阿拉伯语
        }

        bool Filtered;
        for (int i = 0; i < str.Length; i++)
        {
            Filtered = true;

            // Every range is checked even after a match, and a single match is enough to clear the
            // character.
            foreach (int[] FilterNum in FilterList)
            {
                int Num = Char.ConvertToUtf32(str, i);

                if (Num >= FilterNum[0] && Num <= FilterNum[1])
                {
                    Filtered = false;
                }
            }

            if (true == Filtered)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same test as isHaveFilterWord, except that the space character (32) is also allowed.
    /// </summary>
    public static bool isHaveFilterWordAndSpace(string str)
    {
        List<int[]> FilterList = new List<int[]>();

        FilterList.Add(new int[2] { 32, 32 });
        FilterList.Add(new int[2] { 48, 57 });
        FilterList.Add(new int[2] { 65, 90 });
        FilterList.Add(new int[2] { 95, 95 });
        FilterList.Add(new int[2] { 97, 122 });

        if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
        {
            FilterList.Add(new int[2] { 19968, 40895 });
        }

        if (Application.systemLanguage != SystemLanguage.ChineseSimplified)
        {
            FilterList.Add(new int[2] { 12352, 12447 });//日本文假名
            FilterList.Add(new int[2] { 12448, 12543 });//日本文假名
            FilterList.Add(new int[2] { 44032, 55215 });
            FilterList.Add(new int[2] { 1024, 1279 });//俄语1
            FilterList.Add(new int[2] { 1280, 1327 });//俄语2
            FilterList.Add(new int[2] { 1536, 1791 });//阿拉伯语
        }

        bool Filtered;
        for (int i = 0; i < str.Length; i++)
        {
            Filtered = true;

            foreach (int[] FilterNum in FilterList)
            {
                int Num = Char.ConvertToUtf32(str, i);

                if (Num >= FilterNum[0] && Num <= FilterNum[1])
                {
                    Filtered = false;
                }
            }

            if (true == Filtered)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 判断首尾空格
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public static bool IsFristEndSpace(string s)
    {
        // Returns true only when a space sits at the first or last index. Spaces inside the string
        // are passed over, and an empty string returns false.
        char[] p = s.ToCharArray();
        int currentLoc = 0;
        foreach (char item in p)
        {
            if (item.ToString() == " ")
            {
                if (currentLoc == 0 || currentLoc == p.Length - 1)
                {
                    return true;
                }
            }
            currentLoc += 1;
        }
        return false;
    }

    /// <summary>
    /// 判断名字是否为纯数字
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool isAllNumber(string str)
    {
        //判断是否为纯数字
        //遍历字符串
        bool Filtered;

        // An empty string never enters the loop and therefore returns true.
        for (int i = 0; i < str.Length; i++)
        {
            Filtered = false;

            //转换成ACSII码值
            int Num = Char.ConvertToUtf32(str, i);

            //数字的ACSII码正好在48和57之前
            if (Num >= 48 && Num <= 57)
            {
                Filtered = true;
            }

            //如果不是数字返回false
            if (false == Filtered)
            {
                return false;
            }
        }

        //如果全部通过返回true
        return true;
    }
      /// <summary>
      /// Converts degrees to radians, e.g. 180 → π.
      /// </summary>
      private static double rad(double d)
        {
            return d * Math.PI / 180.0;
        }
	/// <summary>
    /// 算了下，基本取小数点后两位才是项目中描述的，经验证这种算法算出的距离比较接近网页数据，小数点后4位准确率越高
    /// </summary>
    /// <param name="lat1"></param>
    /// <param name="lng1"></param>
    /// <param name="lat2"></param>
    /// <param name="lng2"></param>
    public  static double GetDestance(double lat1, double lng1, double lat2, double lng2)
        {
            // Haversine formula: a is the latitude difference and b the longitude difference, both
            // in radians. Here radLng1 holds the second latitude.
            double radLat1 = rad(lat1);
            double radLng1 = rad(lat2);
            double a = radLat1 - radLng1;
            double b = rad(lng1) - rad(lng2);
            double result = 2 * Math.Asin(Math.Sqrt(Math.Pow(Math.Sin(a / 2), 2) + Math.Cos(radLat1) * Math.Cos(radLng1) * Math.Pow(Math.Sin(b / 2), 2)));
            // The central angle multiplied by the equatorial radius gives the distance in metres.
            result = result * EARTH_RADIUS;
            // Rounds to four decimal places: 1234.56789 → 12345678.9 → 12345679 → 1234.5679.
            result = Math.Round(result * 10000) / 10000;
            return result;
        }
}
