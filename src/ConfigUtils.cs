using System.Collections.Generic;

/// <summary>
/// 工具表用的 比如 TabPro
/// </summary>
public class ConfigUtils
{
    /// <summary>
    /// 把 字符 转换成 int
    /// 比如  spit("1,0")  转换成  数组 [1,0]
    /// </summary>
    public static List<int> SpiltConfigNumber(string s, char spliter = ',')
    {
        // Empty pieces are skipped, so "1,,0" and a trailing comma both give [1,0]; an empty input
        // gives an empty list.
        string[] arr = s.Split(spliter);
        List<int> list = new List<int>();
        for (int i = 0; i < arr.Length; i++)
        {
            if (!string.IsNullOrEmpty(arr[i]))
            {
                // A piece that is not an integer, such as " 1" padded oddly or "a", throws
                // FormatException and stops the whole split.
                list.Add(int.Parse(arr[i]));
            }
        }
        return list;
    }
}
