/*
 * Holds one personal member's profile, with each value in a private field behind a property that
 * only stores and returns it. Nothing checks, trims or converts a value, and the only constructor
 * is empty, so every int starts at 0, every string at null and both dates at DateTime.MinValue.
 * Several int fields work as yes/no switches or category codes, and their meaning is kept by the
 * code that reads and writes them rather than by this class.
 */
using System;

namespace ObriFen.Model
{
    public class YX_GeRenInfo
    {
        public YX_GeRenInfo(){}
        /// <summary>
		/// ID
		/// </summary>
		private int _yx_id;
        public int YX_ID
		{
			set{ _yx_id=value;}
			get{return _yx_id;}
		}
        /// <summary>
        /// 用户名
        /// </summary>
        private string _yx_username;
        public string YX_UserName
        {
            set { _yx_username = value; }
            get { return _yx_username; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        private string _yx_pwd;
        /// <summary>
        /// Returned as exactly the string the caller stored; whether it holds a hash or the typed
        /// text is decided outside this class.
        /// </summary>
        public string YX_Pwd
        {
            set { _yx_pwd = value; }
            get { return _yx_pwd; }
        }
        /// <summary>
        /// 是否接受隐象信息
        /// </summary>
        private int _yx_isjieshou;
        /// <summary>
        /// An int rather than a bool, so a new instance reads 0 here; callers decide which values
        /// count as yes.
        /// </summary>
        public int YX_IsJieShou
        {
            set { _yx_isjieshou = value; }
            get { return _yx_isjieshou; }
        }
        /// <summary>
        /// 中文姓名
        /// </summary>
        private string _yx_name;
        public string YX_Name
        {
            set { _yx_name = value; }
            get { return _yx_name; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        private int _yx_sex;
        /// <summary>
        /// An int code that reads 0 on a new instance, so an unset value cannot be told apart from
        /// a stored 0.
        /// </summary>
        public int YX_Sex
        {
            set { _yx_sex = value; }
            get { return _yx_sex; }
        }
        /// <summary>
        /// 婚姻状态
        /// </summary>
        private string _yx_jiehun;
        public string YX_JieHun
        {
            set { _yx_jiehun = value; }
            get { return _yx_jiehun; }
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        private DateTime _yx_shengri;
        /// <summary>
        /// Non-nullable, so an unknown birth date reads DateTime.MinValue rather than null, and age
        /// arithmetic on that default gives roughly two thousand years.
        /// </summary>
        public DateTime YX_ShengRi
        {
            set { _yx_shengri = value; }
            get { return _yx_shengri; }
        }
        /// <summary>
        /// 国籍
        /// </summary>
        private string _yx_guoji;
        public string YX_GuoJi
        {
            set { _yx_guoji = value; }
            get { return _yx_guoji; }
        }
        /// <summary>
        /// 名族
        /// </summary>
        private string _yx_mingzhu;
        public string YX_MingZhu
        {
            set { _yx_mingzhu = value; }
            get { return _yx_mingzhu; }
        }
        /// <summary>
        /// 现住址
        /// </summary>
        private string _yx_nowaddress;
        public string YX_NowAddress
        {
            set { _yx_nowaddress = value; }
            get { return _yx_nowaddress; }
        }
        /// <summary>
        /// 户口所在地
        /// </summary>
        private string _yx_hukouaddress;
        public string YX_HuKouAddress
        {
            set { _yx_hukouaddress = value; }
            get { return _yx_hukouaddress; }
        }
        /// <summary>
        /// 证件类型
        /// </summary>
        private string _yx_zhenjiantype;
        public string YX_ZhenJianType
        {
            set { _yx_zhenjiantype = value; }
            get { return _yx_zhenjiantype; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        private string _yx_zhenjiancode;
        public string YX_ZhenJianCode
        {
            set { _yx_zhenjiancode = value; }
            get { return _yx_zhenjiancode; }
        }
        /// <summary>
        /// 学历
        /// </summary>
        private string _yx_xueli;
        public string YX_XueLi
        {
            set { _yx_xueli = value; }
            get { return _yx_xueli; }
        }
        /// <summary>
        /// 毕业年份
        /// </summary>
        private int _yx_biyeyear;
        /// <summary>
        /// Year and month are two separate ints rather than one date. Neither is range-checked, so
        /// a month of 0 or 13 is stored unchanged. Building a DateTime from the default month 0, as
        /// in new DateTime(year, 0, 1), throws ArgumentOutOfRangeException.
        /// </summary>
        public int YX_BiYeYear
        {
            set { _yx_biyeyear = value; }
            get { return _yx_biyeyear; }
        }
        /// <summary>
        /// 毕业月份
        /// </summary>
        private int _yx_biyeyue;
        public int YX_BiYeYue
        {
            set { _yx_biyeyue = value; }
            get { return _yx_biyeyue; }
        }
        /// <summary>
        /// 政治面貌
        /// </summary>
        private string _yx_zhengzhimao;
        public string YX_ZhengZhiMao
        {
            set { _yx_zhengzhimao = value; }
            get { return _yx_zhengzhimao; }
        }
        /// <summary>
        /// EMAIL
        /// </summary>
        private string _yx_mail;
        public string YX_Mail
        {
            set { _yx_mail = value; }
            get { return _yx_mail; }
        }
        /// <summary>
        /// 联系方式
        /// </summary>
        private string _yx_linktype;
        /// <summary>
        /// Kept apart from YX_Mail and YX_TongXinAddress; setting one never fills the others.
        /// </summary>
        public string YX_LinkType
        {
            set { _yx_linktype = value; }
            get { return _yx_linktype; }
        }
        /// <summary>
        /// 通信地址
        /// </summary>
        private string _yx_tongxinaddress;
        public string YX_TongXinAddress
        {
            set { _yx_tongxinaddress = value; }
            get { return _yx_tongxinaddress; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        private string _yx_postalcode;
        public string YX_Postalcode
        {
            set { _yx_postalcode = value; }
            get { return _yx_postalcode; }
        }
        /// <summary>
        /// 个人网址
        /// </summary>
        private string _yx_http;
        public string YX_Http
        {
            set { _yx_http = value; }
            get { return _yx_http; }
        }
        /// <summary>
        /// 个人头像
        /// </summary>
        private string _yx_photo;
        public string YX_Photo
        {
            set { _yx_photo = value; }
            get { return _yx_photo; }
        }
        /// <summary>
        /// 是否公开
        /// </summary>
        private int _flag;
        /// <summary>
        /// Independent of InforShow, because nothing here ties the two switches together, so every
        /// combination of their values can be stored.
        /// </summary>
        public int Flag
        {
            set { _flag = value; }
            get { return _flag; }
        }
        /// <summary>
        /// 是否显示给企业
        /// </summary>
        private int _inforshow;
        public int InforShow
        {
            set { _inforshow = value; }
            get { return _inforshow; }
        }
        /// <summary>
        /// 会员注册时间
        /// </summary>
        private DateTime _adddate;
        /// <summary>
        /// Not filled automatically at construction, so it reads DateTime.MinValue until the
        /// registration time is assigned.
        /// </summary>
        public DateTime AddDate
        {
            set { _adddate = value; }
            get { return _adddate; }
        }
        /// <summary>
        /// 求职状态
        /// </summary>
        private string _yx_qiuzhizhuangtai;
        public string YX_QiuZhiZhuangTai
        {
            set { _yx_qiuzhizhuangtai = value; }
            get { return _yx_qiuzhizhuangtai; }
        }
        /// <summary>
        /// 个人会员类别
        /// </summary>
        private int _istj;
        /// <summary>
        /// Despite the Is prefix, this holds an int category code, so values other than 0 and 1 are
        /// stored as given.
        /// </summary>
        public int IsTJ
        {
            set { _istj = value; }
            get { return _istj; }
        }
    }
}
