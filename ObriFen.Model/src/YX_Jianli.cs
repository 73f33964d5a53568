/*
 * Holds one résumé as a flat set of private fields behind properties that only store and return
 * values. It covers personal details of the same kinds and types as in YX_GeRenInfo, three
 * numbered contact slots, three numbered language entries with levels, one education entry, job
 * preferences, and display and status switches. Nothing is computed or validated, and the empty
 * constructor leaves every int at 0, every string at null and every DateTime at DateTime.MinValue.
 * Repeated groups are numbered fields rather than collections, so each slot's pair of members must
 * be written with the same number.
 */
using System;

namespace ObriFen.Model
{
     public class YX_Jianli
    {
        /// <summary>
        /// The XML doc comment that begins at the end of this line belongs to the adddate field
        /// below, not to the constructor.
        /// </summary>
        public YX_Jianli(){ }///<summary>
		/// 添加时间
		/// </summary>
		private DateTime adddate;
		/// <summary>
		/// Not set at construction, so a résumé reads DateTime.MinValue here until its time is
		/// assigned.
		/// </summary>
		public DateTime AddDate
		{
			get{ return adddate; }
			set{ adddate = value; }
		}
		/// <summary>
		/// 是否是最热工作
		/// </summary>
		private int _yx_isHishouzhan;

		/// <summary>
		/// An int despite the Is prefix, and nothing here limits it to 0 and 1.
		/// </summary>
		public int YX_IsHiShouZhan
		{
			get { return _yx_isHishouzhan; }
			set { _yx_isHishouzhan = value; }
		}
		private int _yx_id;
        public int YX_ID
        {
            set { _yx_id = value; }
            get { return _yx_id; }
        }
        /// <summary>
        /// 工作年限
        /// </summary>
        private int _yx_gongzuoage;

        /// <summary>
        /// Whole years as an int with no bound check, so the default 0 cannot be told apart from a
        /// stored 0.
        /// </summary>
        public int YX_GongZuoAge
        {
            set { _yx_gongzuoage = value; }
            get { return _yx_gongzuoage; }
        }

        /// <summary>
        /// 工作性质
        /// </summary>
        private string _yx_gongzuoxingzhi;

        public string YX_GongZuoXingZhi
        {
            set { _yx_gongzuoxingzhi = value; }
            get { return _yx_gongzuoxingzhi; }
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
        /// The same int type as YX_GeRenInfo.YX_Sex, so copying from a profile needs no conversion.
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
        /// The same non-nullable DateTime as the profile's birth date, so it copies directly, and
        /// an unset value reads DateTime.MinValue.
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
        /// 求职状态
        /// </summary>
        private string _yx_qiuzhizhuangtai;
        public string YX_QiuZhiZhuangTai
        {
            set { _yx_qiuzhizhuangtai = value; }
            get { return _yx_qiuzhizhuangtai; }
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
        /// Year and month are kept as separate ints, as in YX_GeRenInfo, so they copy across field
        /// for field; the month is not range-checked.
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
        /// Contact slots are declared from 3 down to 1. Each YX_LinkTyPeN pairs with
        /// YX_LianXiNeiRongN only by its number suffix, so code filling slot 2 must write both
        /// members ending in 2. The two are set independently, so a slot can hold a type with no
        /// content, or content with no type.
        /// </summary>
        private string _yx_linktype3;
        public string YX_LinkTyPe3
        {
            set { _yx_linktype3 = value; }
            get { return _yx_linktype3; }
        }
        private string _yx_lianxineirong3;
        public string YX_LianXiNeiRong3
        {
            set { _yx_lianxineirong3 = value; }
            get { return _yx_lianxineirong3; }
        }
        private string _yx_linktype2;
        public string YX_LinkTyPe2
        {
            set { _yx_linktype2 = value; }
            get { return _yx_linktype2; }
        }
        private string _yx_lianxineirong2;
        public string YX_LianXiNeiRong2
        {
            set { _yx_lianxineirong2 = value; }
            get { return _yx_lianxineirong2; }
        }
        private string _yx_linktype1;
        public string YX_LinkTyPe1
        {
            set { _yx_linktype1 = value; }
            get { return _yx_linktype1; }
        }
        private string _yx_lianxineirong1;
        public string YX_LianXiNeiRong1
        {
            set { _yx_lianxineirong1 = value; }
            get { return _yx_lianxineirong1; }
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
        /// HTTP
        /// </summary>
        private string _yx_http;
        public string YX_Http
        {
            set { _yx_http = value; }
            get { return _yx_http; }
        }
        /// <summary>
        /// 图片
        /// </summary>
        private string _yx_pic;
        /// <summary>
        /// The picture string and the YX_IsShowPic switch are separate members, so clearing YX_Pic
        /// leaves the switch unchanged; readers deciding whether to show a picture need both.
        /// </summary>
        public string YX_Pic
        {
            set { _yx_pic = value; }
            get { return _yx_pic; }
        }
        /// <summary>
        /// 是否显示图片
        /// </summary>
        private int _yx_isshowpic;
        public int YX_IsShowPic
        {
            set { _yx_isshowpic = value; }
            get { return _yx_isshowpic; }
        }
        /// <summary>
        /// 个人评价
        /// </summary>
        private string _yx_pingjia;
        public string YX_PingJia
        {
            set { _yx_pingjia = value; }
            get { return _yx_pingjia; }
        }
        /// <summary>
        /// 个人会员ID
        /// </summary>
        private int _yx_userid;
        /// <summary>
        /// A bare int with no link enforced here, and it reads 0 until the owning member's id is
        /// assigned.
        /// </summary>
        public int YX_UserID
        {
            set { _yx_userid = value; }
            get { return _yx_userid; }
        }
        /// <summary>
        /// 0个人简历1公司简历
        /// </summary>
        private int _yx_comtype;
        /// <summary>
        /// Because 0 is the int default, a new instance counts as the 0 kind under the coding noted
        /// above until this is set.
        /// </summary>
        public int YX_ComType
        {
            set { _yx_comtype = value; }
            get { return _yx_comtype; }
        }
        /// <summary>
        /// 简历的标题
        /// </summary>
        private string _yx_mingcheng;
        public string YX_MingCheng
        {
            set { _yx_mingcheng = value; }
            get { return _yx_mingcheng; }
        }
        /// <summary>
        /// 简历的查看次数
        /// </summary>
        private int _yx_hit;
        /// <summary>
        /// There is no increment method, so recording a view is a read, add one, write sequence
        /// done by the caller. In unchecked arithmetic, adding one to int.MaxValue wraps the count
        /// to int.MinValue.
        /// </summary>
        public int YX_Hit
        {
            set { _yx_hit = value; }
            get { return _yx_hit; }
        }
        /// <summary>
        /// 简历是否启用
        /// </summary>
        private int _yx_isshiyong;
        public int YX_IsShiYong
        {
            set { _yx_isshiyong = value; }
            get { return _yx_isshiyong; }
        }
        /// <summary>
        /// 简历的类别
        /// </summary>
        private int _yx_jianlitype;
        public int YX_JianLiType
        {
            set { _yx_jianlitype = value; }
            get { return _yx_jianlitype; }
        }
        /// <summary>
        /// 简历附件
        /// </summary>
        private string _yx_fujian;
        public string YX_FuJian
        {
            set { _yx_fujian = value; }
            get { return _yx_fujian; }
        }
        /// <summary>
        /// 简历的语言1
        /// </summary>
        private string _yx_yuyan1;
        /// <summary>
        /// Each YX_YuYanN pairs with YX_DengJiN only by its number suffix, so writing language 2
        /// means writing YX_DengJi2 as well.
        /// </summary>
        public string YX_YuYan1
        {
            set { _yx_yuyan1 = value; }
            get { return _yx_yuyan1; }
        }
        /// <summary>
        /// 简历的等级1
        /// </summary>
        private string _yx_dengji1;
        public string YX_DengJi1
        {
            set { _yx_dengji1 = value; }
            get { return _yx_dengji1; }
        }
        /// <summary>
        /// 简历的语言2
        /// </summary>
        private string _yx_yuyan2;
        public string YX_YuYan2
        {
            set { _yx_yuyan2 = value; }
            get { return _yx_yuyan2; }
        }
        /// <summary>
        /// 简历的等级2
        /// </summary>
        private string _yx_dengji2;
        public string YX_DengJi2
        {
            set { _yx_dengji2 = value; }
            get { return _yx_dengji2; }
        }
        /// <summary>
        /// 简历的语言3
        /// </summary>
        private string _yx_yuyan3;
        public string YX_YuYan3
        {
            set { _yx_yuyan3 = value; }
            get { return _yx_yuyan3; }
        }
        /// <summary>
        /// 简历的等级3
        /// </summary>
        private string _yx_dengji3;
        public string YX_DengJi3
        {
            set { _yx_dengji3 = value; }
            get { return _yx_dengji3; }
        }
        /// <summary>
        /// 简历的综合等级
        /// </summary>
        private string _yx_dengjizong;
        /// <summary>
        /// Not derived from the three numbered levels, so it must be set on its own and can
        /// disagree with them.
        /// </summary>
        public string YX_DengJiZong
        {
            set { _yx_dengjizong = value; }
            get { return _yx_dengjizong; }
        }
        /// <summary>
        /// 英语口语
        /// </summary>
        private string _yx_yingyukouyu;
        public string YX_YingYUKouYu
        {
            set { _yx_yingyukouyu = value; }
            get { return _yx_yingyukouyu; }
        }
        /// <summary>
        /// 毕业学校
        /// </summary>
        private string _yx_biyexuexiao;
        public string YX_BiYeXueXiao
        {
            set { _yx_biyexuexiao = value; }
            get { return _yx_biyexuexiao; }
        }
        /// <summary>
        /// 专业类别
        /// </summary>
        private string _yx_zhuanyeleibie;
        /// <summary>
        /// A string here, whereas ProfessionalInfo.YX_TypeId is an int, so matching the two needs a
        /// conversion by the caller.
        /// </summary>
        public string YX_ZhuanYeLeiBie
        {
            set { _yx_zhuanyeleibie = value; }
            get { return _yx_zhuanyeleibie; }
        }
        /// <summary>
        /// 专业名称
        /// </summary>
        private string _yx_zhuanyename;
        public string YX_ZhuanYeName
        {
            set { _yx_zhuanyename = value; }
            get { return _yx_zhuanyename; }
        }
        /// <summary>
        /// 学习起始时间
        /// </summary>
        private string _yx_startxuexi;
        /// <summary>
        /// The start and end of study are strings rather than DateTime, so no format is enforced.
        /// Comparing them orders them as text, not as times; for example "9" sorts after "10".
        /// </summary>
        public string YX_StartXueXi
        {
            set { _yx_startxuexi = value; }
            get { return _yx_startxuexi; }
        }
        /// <summary>
        /// 学习终止时间
        /// </summary>
        private string _yx_endxuexi;
        public string YX_EndXueXi
        {
            set { _yx_endxuexi = value; }
            get { return _yx_endxuexi; }
        }
        /// <summary>
        /// 成绩
        /// </summary>
        private string _yx_chengshi;
        public string YX_ChengShi
        {
            set { _yx_chengshi = value; }
            get { return _yx_chengshi; }
        }
        /// <summary>
        /// 专业描述
        /// </summary>
        private string _yx_zhuanyemiaoshu;
        public string YX_ZhuanYeMiaoShu
        {
            set { _yx_zhuanyemiaoshu = value; }
            get { return _yx_zhuanyemiaoshu; }
        }
        /// <summary>
        /// 工作经历
        /// </summary>
        private string _yx_gongzuojingli;
        public string YX_GongZuoJingLi
        {
            set { _yx_gongzuojingli = value; }
            get { return _yx_gongzuojingli; }
        }
        /// <summary>
        /// 月薪
        /// </summary>
        private string _yx_yuexing;
        /// <summary>
        /// A string, so ranges or wording are kept exactly as entered, and any numeric comparison
        /// needs parsing by the caller.
        /// </summary>
        public string YX_YueXing
        {
            set { _yx_yuexing = value; }
            get { return _yx_yuexing; }
        }
        /// <summary>
        /// 工作行业
        /// </summary>
        private string _yx_gongzuohangye;
        /// <summary>
        /// A string here, whereas JobInfo.YX_Trade is an int, so matching a résumé to a job on this
        /// field needs a conversion.
        /// </summary>
        public string YX_GongZuohangye
        {
            set { _yx_gongzuohangye = value; }
            get { return _yx_gongzuohangye; }
        }
        /// <summary>
        /// 工作职业
        /// </summary>
        private string _yx_gongzuozhiye;
        public string YX_GongZuoZhiYe
        {
            set { _yx_gongzuozhiye = value; }
            get { return _yx_gongzuozhiye; }
        }
        /// <summary>
        /// 工作地区
        /// </summary>
        private string _yx_gongzuodiqu;
        public string YX_GongZuoDiQu
        {
            set { _yx_gongzuodiqu = value; }
            get { return _yx_gongzuodiqu; }
        }
        /// <summary>
        /// 可到岗时间
        /// </summary>
        private DateTime _yx_daogangshijian;
        /// <summary>
        /// Non-nullable, so a résumé with no availability date reads DateTime.MinValue here.
        /// </summary>
        public DateTime YX_DaoGangShiJian
        {
            set { _yx_daogangshijian = value; }
            get { return _yx_daogangshijian; }
        }
        /// <summary>
        /// 通信地址
        /// </summary>
        private string _yx_tongxinaddress;
        /// <summary>
        /// Set independently of YX_NowAddress and YX_HuKouAddress, and nothing copies one address
        /// into another.
        /// </summary>
        public string YX_TongXinAddress
        {
            set { _yx_tongxinaddress = value; }
            get { return _yx_tongxinaddress; }
        }
    }
}
