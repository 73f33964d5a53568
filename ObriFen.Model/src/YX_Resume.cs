/*
 * Holds one record of twelve values, several int IDs and ints, an add time and the string pairs
 * FaceTitle/FaceContent and QiuZhiTitle/QiuZhiContent, each in a private field behind a get/set
 * property with no checks. The only constructor sets nothing, so the ints start at 0, the strings
 * at null and YX_AddTime at default(DateTime) until assigned.
 */
using System;
namespace ObriFen.Model
{
	/// <summary>
	/// YX_Resume:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    public class YX_Resume
    {
        #region 属性绑定
        /// <summary>
        /// The fields are private, so even a subclass must go through the properties, whose names
        /// differ in case from the fields, as with YX_ISFace for _yx_isface.
        /// </summary>
        private int _yx_id;
        private int _yx_isface;
        private DateTime _yx_addtime;
        private int _yx_falg;
        private int _yx_callback;
        private int _yx_jobid;
        private int _personldel;
        private string _facetitle;
        private string _facecontent;
        private int _jl_id;
        private string _qiuzhititle;
        private string _qiuzhicontent;
        public YX_Resume()
		{}
		public int YX_ID
		{
			set{ _yx_id=value;}
			get{return _yx_id;}
		}
		public int YX_ISFace
		{
			set{ _yx_isface=value;}
			get{return _yx_isface;}
		}
		public DateTime YX_AddTime
		{
			set{ _yx_addtime=value;}
			get{return _yx_addtime;}
		}
		public int YX_Falg
		{
			set{ _yx_falg=value;}
			get{return _yx_falg;}
		}
		public int YX_Callback
		{
			set{ _yx_callback=value;}
			get{return _yx_callback;}
		}
		public int YX_JobID
		{
			set{ _yx_jobid=value;}
			get{return _yx_jobid;}
		}
		public int PersonlDel
		{
			set{ _personldel=value;}
			get{return _personldel;}
		}
		public string FaceTitle
		{
			set{ _facetitle=value;}
			get{return _facetitle;}
		}
		public string FaceContent
		{
			set{ _facecontent=value;}
			get{return _facecontent;}
		}
		public int JL_ID
		{
			set{ _jl_id=value;}
			get{return _jl_id;}
		}
		public string QiuZhiTitle
		{
			set{ _qiuzhititle=value;}
			get{return _qiuzhititle;}
		}
		public string QiuZhiContent
		{
			set{ _qiuzhicontent=value;}
			get{return _qiuzhicontent;}
		}
		#endregion


	}
}
