/*
 * Stores a record with an id, a school id, a name and a course-setting string, plus a type id. The
 * positional constructor fills only the first four, so YX_TypeId stays 0 until its property is
 * set.
 */
using System;

namespace ObriFen.Model
{
     public class ProfessionalInfo
    {
         public ProfessionalInfo(){}
		#region Attribute
		protected int _yX_ID;
		protected int _yX_ShoolID;
		protected string _yX_ZhuanYeName;
		protected string _yX_KeChengSheZi;
        /// <summary>
        /// 专业类别
        /// </summary>
        private int _yxTypeId;
        /// <summary>
        /// Reached only through this property, because neither constructor assigns it.
        /// </summary>
        public int YX_TypeId
        {
            get { return _yxTypeId; }
            set { _yxTypeId = value; }
        }
		#endregion

		#region Constructor
		/// <summary>
		/// Stores the four values exactly as passed, with no check that yX_ShoolID refers to an
		/// existing school record.
		/// </summary>
		public ProfessionalInfo(int yX_ID,int yX_ShoolID,string yX_ZhuanYeName,string yX_KeChengSheZi)
		{
			_yX_ID=yX_ID;
			_yX_ShoolID=yX_ShoolID;
			_yX_ZhuanYeName=yX_ZhuanYeName;
			_yX_KeChengSheZi=yX_KeChengSheZi;
		}
		#endregion

		#region Public Properties
		public int YX_ID
		{
			get{ return _yX_ID;}
			set{ _yX_ID=value;}
		}
		public int YX_ShoolID
		{
			get{ return _yX_ShoolID;}
			set{ _yX_ShoolID=value;}
		}
		public string YX_ZhuanYeName
		{
			get{ return _yX_ZhuanYeName;}
			set{ _yX_ZhuanYeName=value;}
		}
		public string YX_KeChengSheZi
		{
			get{ return _yX_KeChengSheZi;}
			set{ _yX_KeChengSheZi=value;}
		}
		#endregion
	}
}
