/*
 * Holds one record's twelve values in plain fields behind read/write properties, with no logic of
 * its own. An instance is either built empty and filled through the setters, or filled at once
 * through the twelve-argument constructor; both routes write the same fields. Being Serializable,
 * its fields are what binary serialization copies.
 */
using System;

namespace ObriFen.Model
{
	/// <summary>
	/// NewsInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class NewsInfo
	{
		/// <summary>
		/// Leaves every field at its type default (ints 0, strings null, YX_AddNewTime at
		/// DateTime.MinValue), so callers must set each value they rely on.
		/// </summary>
		public NewsInfo()
		{}
		#region Model
		/// <summary>
		/// The fields are protected, so a subclass can read or write them directly and skip the
		/// property setters.
		/// </summary>
		protected int _yX_ID;
		protected int _yX_UserID;
		protected int _yX_TypeId;
		protected string _yX_Count;
		protected DateTime _yX_AddNewTime;
		protected int _yX_Hit;
		protected int _yX_IsCommend;
		protected string _yX_Title;
		protected string _yX_Writer;
		protected int _yX_OnTop;
		protected int _yX_CurrentStatus;
		protected string _yX_KeyWord;
		/// <summary>
		/// Arguments are positional and many neighbours share a type, so swapping yX_Hit and
		/// yX_IsCommend, for example, compiles but stores each value in the other's field.
		/// </summary>
		public NewsInfo(int yX_ID, int yX_UserID, int yX_TypeId, string yX_Count ,DateTime yX_AddNewTime,int yX_Hit, int yX_IsCommend, string yX_Title, string yX_Writer
			,int yX_OnTop, int yX_CurrentStatus,string yX_KeyWord)
		{
			this._yX_ID = yX_ID;
			this._yX_UserID = yX_UserID;
			this._yX_TypeId = yX_TypeId;
			this._yX_Count = yX_Count;
			this._yX_AddNewTime = yX_AddNewTime;
			this._yX_Hit = yX_Hit;
			this._yX_IsCommend = yX_IsCommend;
			this._yX_Title = yX_Title;
			this._yX_Writer = yX_Writer;
			this._yX_OnTop = yX_OnTop;
			this._yX_CurrentStatus = yX_CurrentStatus;
			this._yX_KeyWord = yX_KeyWord;
		}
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
		public int YX_TypeId
		{
			set{ _yX_TypeId=value;}
			get{return _yX_TypeId;}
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
		public string YX_Title
		{
			set{ _yX_Title=value;}
			get{return _yX_Title;}
		}
		public string YX_Writer
		{
			set{ _yX_Writer=value;}
			get{return _yX_Writer;}
		}
		public int YX_OnTop
		{
			set{ _yX_OnTop=value;}
			get{return _yX_OnTop;}
		}
		public int YX_CurrentStatus
		{
			set{ _yX_CurrentStatus=value;}
			get{return _yX_CurrentStatus;}
		}
		public string YX_KeyWord
		{
			set{ _yX_KeyWord=value;}
			get{return _yX_KeyWord;}
		}
		#endregion Model

	}
}
