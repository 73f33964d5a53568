/*
 * Carries one record of six values in private fields with plain get/set properties; with only the
 * empty constructor, instances are built first and then filled through the setters.
 */
using System;
namespace ObriFen.Model
{
	/// <summary>
	/// 实体类YX_InvitationInterview 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class YX_InvitationInterview
	{
		public YX_InvitationInterview()
		{}
		#region Model
		private int _yx_ii_id;
		private int _yx_ii_userid;
		private int _yx_ii_comid;
		private string _yx_ii_title;
		private string _yx_ii_content;
		/// <summary>
		/// Kept as a string, so any date format or text is stored as given, with no parsing.
		/// </summary>
		private string _yx_ii_date;
		public int YX_II_ID
		{
			set{ _yx_ii_id=value;}
			get{return _yx_ii_id;}
		}
		public int YX_II_UserID
		{
			set{ _yx_ii_userid=value;}
			get{return _yx_ii_userid;}
		}
		public int YX_II_ComID
		{
			set{ _yx_ii_comid=value;}
			get{return _yx_ii_comid;}
		}
		public string YX_II_Title
		{
			set{ _yx_ii_title=value;}
			get{return _yx_ii_title;}
		}
		public string YX_II_Content
		{
			set{ _yx_ii_content=value;}
			get{return _yx_ii_content;}
		}
		public string YX_II_Date
		{
			set{ _yx_ii_date=value;}
			get{return _yx_ii_date;}
		}
		#endregion Model

	}
}
