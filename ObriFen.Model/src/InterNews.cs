/*
 * Carries one record of seven values through get/set properties over protected fields: IDs, a user
 * name, a string YX_Count, an add time, a hit count and an int YX_IsCommend. It can be filled at
 * once by the seven-argument constructor or field by field after the empty one, and no property
 * checks its input.
 */
using System;
namespace ObriFen.Model
{
	/// <summary>
	/// InterNews:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class InterNews
	{
		public InterNews()
		{}
		/// <summary>
		/// Arguments are stored by position, and the two adjacent strings yX_UserName and yX_Count
		/// can be swapped without a compile error.
		/// </summary>
		public InterNews(int yX_ID, int yX_UserID, string yX_UserName, string yX_Count, DateTime yX_AddNewTime, int yX_Hit, int yX_IsCommend)
		{
			this._yX_ID = yX_ID;
			this._yX_UserID = yX_UserID;
			this._yX_UserName = yX_UserName;
			this._yX_Count = yX_Count;
			this._yX_AddNewTime = yX_AddNewTime;
			this._yX_Hit = yX_Hit;
			this._yX_IsCommend = yX_IsCommend;
		}
		#region Model
		protected int _yX_ID;
		protected int _yX_UserID;
		protected string _yX_UserName;
		protected string _yX_Count;
		protected DateTime _yX_AddNewTime;
		protected int _yX_Hit;
		protected int _yX_IsCommend;
		public int YX_ID
		{
			set{ _yX_ID=value;}
			get{return _yX_ID;}
		}
		public int YX_UserID
		{
			set{ _yX_UserID=value;}
			get{return _yX_UserID;}
		}
		public string YX_UserName
		{
			set{ _yX_UserName=value;}
			get{return _yX_UserName;}
		}
		public string YX_Count
		{
			set{ _yX_Count=value;}
			get{return _yX_Count;}
		}
		public DateTime YX_AddNewTime
		{
			set{ _yX_AddNewTime=value;}
			get{return _yX_AddNewTime;}
		}
		public int YX_Hit
		{
			set{ _yX_Hit=value;}
			get{return _yX_Hit;}
		}
		public int YX_IsCommend
		{
			set{ _yX_IsCommend=value;}
			get{return _yX_IsCommend;}
		}
		#endregion Model

	}
}
