/*
 * Converts strings to values: a hex or named colour string to a Color, and a decimal string to an
 * int with a fallback. Both methods filter or check their input with regular expressions before
 * converting it.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;

namespace ObriFen.Common
{
	public class Utils
	{


        /// <summary>
        /// 字符串转换成颜色色值
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color ToColor(string color)
        {
            color = color.TrimStart('#');
            // After lowercasing, only letters from g to z are stripped, so hex digits and any
            // other characters stay.
            color = Regex.Replace(color.ToLower(), "[g-zG-Z]", "");
            switch (color.Length)
            {
                // Each digit of a three-digit value is doubled, so "f80" becomes ff, 88 and 00,
                // which is 255, 136 and 0.
                case 3:
                    var chArray1 = color.ToCharArray();
                    var red = Convert.ToInt32(chArray1[0].ToString() + chArray1[0].ToString(), 0x10);
                    var green = Convert.ToInt32(chArray1[1].ToString() + chArray1[1].ToString(), 0x10);
                    var blue = Convert.ToInt32(chArray1[2].ToString() + chArray1[2].ToString(), 0x10);
                    return Color.FromArgb(red, green, blue);
                case 6:
                    chArray1 =color.ToCharArray();
                    red = Convert.ToInt32(chArray1[0].ToString() + chArray1[1].ToString(), 0x10);
                    green = Convert.ToInt32(chArray1[2].ToString() + chArray1[3].ToString(), 0x10);
                    blue = Convert.ToInt32(chArray1[4].ToString() + chArray1[5].ToString(), 0x10);
                    return Color.FromArgb(red, green, blue);
                default:
                    // Any other length is passed to Color.FromName as the filtered string.
                    return Color.FromName(color);
             }
        }


        /// <summary>
        /// 字符串转int
        /// </summary>
        /// <param name="Expression">要转换的字符串</param>
        /// <param name="defValue">缺记值</param>
        /// <returns>转换后的int类型结果</returns>
        public static int StrToInt(object Expression, int defValue)
        {
            if (Expression != null)
            {
                string str = Expression.ToString();
                if (str.Length > 0 && str.Length <= 11 && Regex.IsMatch(str, @"^[-]?[0-9]*$"))
                {
                    // This guards the Int32 range by length. Up to nine characters always convert.
                    // Ten characters convert only when the first is '1', such as 1999999999.
                    // Eleven characters convert only when the text starts with "-1". So 2147483647
                    // returns defValue.
                    if ((str.Length < 10 || (str.Length == 10 && str[0] == '1')) || (str.Length == 11 && str[0] == '-' && str[1] == '1'))
                    {
                        return Convert.ToInt32(str);
                    }
                }
            }
            return defValue;
        }

        

    }

}
