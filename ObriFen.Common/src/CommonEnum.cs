/*
 * Groups integer constants for a resume type field under nested classes.
 */
namespace ObriFen.Common
{
	public class CommonEnum
	{
		/// <summary>
		/// 简历类型（YX_Jianli.YX_ComType）
		/// </summary>
		public static class JianLiType
		{
			public const int zhongwen = 0;
		}
	}
}
