/*
 * Provides string helpers that count length in Encoding.Default bytes, where one character may
 * take several bytes, plus a regex tag stripper. TrimByteStr uses LengthByte to decide whether to
 * cut and LeftByte to cut to a byte budget before adding a suffix.
 */
using System;
using System.Text;

namespace ObriFen.ParseLabel.common.Utility
{

	/// <summary>
	/// 负责字符串的操作
	/// </summary>
	public class StringHelper
	{
		/// <summary>
		/// 清除HTML标记
		/// </summary>
		/// <param name="html"></param>
		/// <returns></returns>
		public static string ClearHtml(string html)
		{
			// The lazy .+? with Singleline removes each <...> span, even across line breaks; a "<"
			// with no later ">" is kept.
			System.Text.RegularExpressions.Regex ex = new System.Text.RegularExpressions.Regex( @"\<.+?\>", System.Text.RegularExpressions.RegexOptions.Singleline );
			return ex.Replace( html, "" );
		}
		
		/// <summary>
		/// 取得字符串的真实长度（按字节）
		/// </summary>
		public static int LengthByte(string srcStr)
		{
			int length = 0;
			char[] chars = srcStr.ToCharArray();
			for (int i=0; i< chars.Length; i++)
			{
				// Encoding one character at a time sums each character's own byte cost.
				byte[] bytes = Encoding.Default.GetBytes(chars, i, 1);
				length += bytes.Length;
			}
			return length;
		}

		/// <summary>
		/// 按字节长度截取字符串左侧部分
		/// </summary>
		public static string LeftByte(string srcStr, int length)
		{
			int bCount = 0;
			int retLength = 0;
			char[] chars = srcStr.ToCharArray();
			for (int i=0; i< chars.Length; i++)
			{
				byte[] bytes = Encoding.Default.GetBytes(chars, i, 1);
				bCount += bytes.Length;
				retLength = i + 1;
				// A character that overshoots the budget is dropped, not split: with costs 2 and 2
				// and length 3, the count goes 2 then 4, leaving one character.
				if(bCount == length)
				{
					break;
				}
				else if(bCount > length)
				{
					retLength -= 1;
					break;
				}
			}
			return srcStr.Substring(0, retLength);
		}

		/// <summary>
		/// 截取字符串并且在后面补全"."
		/// </summary>
		/// <param name="srcStr">原字符串</param>
		/// <param name="length">总长度</param>
		public static string TrimByteStr(string srcStr, int length)
		{
			return TrimByteStr(srcStr, length, ".");
		}

		/// <summary>
		/// 截取字符串并且在后面补全pattern
		/// </summary>
		/// <param name="srcStr">原字符串</param>
		/// <param name="length">总长度</param>
		/// <param name="etcPattern">结尾处加的的字符串</param>
		public static string TrimByteStr(string srcStr, int length, string etcPattern)
		{
			string retStr = string.Empty;
			// A suffix longer than the budget yields an empty string; otherwise, with length 10
			// and ".", an over-long string becomes its first 9 bytes plus ".".
			if(etcPattern.Length <= length)
			{
				if(LengthByte(srcStr) > length)
				{
					retStr = LeftByte(srcStr, length - etcPattern.Length) + etcPattern;
				}
				else 
				{
					retStr = srcStr;
				}
			}
			return retStr;
		}
	}

}
