/*
 * Implements IEnterprise as a data-access class for company accounts: registration, login check,
 * profile read and update, password change, saving a record through sp_Enterprise_SCJL, reading a
 * resume through sp_JLSC_View, a company count, and reading or setting the isPass flag. Each
 * method builds its own SqlParameter array or SQL text and makes one call through SqlHelper on
 * ConnectionStringLocalTransactionHr, mostly to stored procedures. The methods share no state and
 * need no call order. Most catch every exception and return a fallback instead: false, 0, an empty
 * model, "" or -1. Callers therefore cannot tell a database failure from a negative answer.
 * Com_Count is the exception, because it has no try block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ObriFen.IDAL;
using ObriFen.DBUtility;
namespace ObriFen.DAL
{
	/// <summary>
	/// 企业接口实现
	/// </summary>
	public class Enterprise:IEnterprise
	{
		public Enterprise()
		{}
        /// <summary>
        /// 企业注册
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        public bool Enterprise_Add(ObriFen.Model.YX_Company com)
        {
            // Only user name, password and send-email address are required. The other fields are
            // passed on as they are, and any check on them is left to sp_Enterprise_Add.
            if (!string.IsNullOrEmpty(com.YX_UserName) && !string.IsNullOrEmpty(com.YX_UserPwd) &&
                !string.IsNullOrEmpty(com.YX_SendEmail))
            {
                try
                {
                    // The values below are assigned by index, so the array order is part of the
                    // contract. Inserting a parameter earlier in the list would shift @RetVal from
                    // 9 and @isPass from 10, and the result check would then read the wrong slot.
                    SqlParameter[] parameters = {
					new SqlParameter("@userName",SqlDbType.VarChar,50),
					new SqlParameter("@password",SqlDbType.VarChar,50),
					new SqlParameter("@comName",SqlDbType.VarChar,50),
					new SqlParameter("@province",SqlDbType.VarChar,50),
					new SqlParameter("@city",SqlDbType.VarChar,50),
					new SqlParameter("@address",SqlDbType.VarChar,100),
					new SqlParameter("@phone",SqlDbType.VarChar,20),
                    new SqlParameter("@linkName",SqlDbType.VarChar,20),
                    new SqlParameter("@email",SqlDbType.VarChar,50),
                     new SqlParameter("@RetVal",SqlDbType.Int),
                     new SqlParameter("@isPass",SqlDbType.Int)
                               };
                    parameters[0].Value = com.YX_UserName;
                    parameters[1].Value = com.YX_UserPwd;
                    parameters[2].Value = com.Name;
                    parameters[3].Value = com.YX_Province;
                    parameters[4].Value = com.YX_City;
                    parameters[5].Value = com.YX_Address;
                    parameters[6].Value = com.YX_Phone;
                    parameters[7].Value = com.YX_LinkName;
                    parameters[8].Value = com.YX_SendEmail;
                    // As a ReturnValue parameter, slot 9 receives the procedure's RETURN status
                    // once ExecuteNonQuery finishes; it sends no value.
                    parameters[9].Direction = ParameterDirection.ReturnValue;
                    // @isPass comes after @RetVal in the array, so its value goes in slot 10.
                    parameters[10].Value = com.ISPASS;

                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,
                                              CommandType.StoredProcedure, "sp_Enterprise_Add", parameters);

                    // Only a return status of exactly 1 counts as success. Any other status the
                    // procedure uses, such as 0 or 2, becomes false, the same result a thrown
                    // exception gives through the catch.
                    if ((int)parameters[9].Value == 1)
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

		/// <summary>
		/// 企业登陆检测
		/// </summary>
		/// <param name="_userName"></param>
		/// <param name="_password"></param>
		/// <returns></returns>
		public int Enterprise_LoginCheck(string _userName, string _password)
		{
			// Returns the integer from the first column of the result. Empty input, no rows and
			// any exception all give 0, so callers must treat 0 as a failed login.
			try 
			{
				if(!string.IsNullOrEmpty(_userName)&&!string.IsNullOrEmpty(_password))
				{
					int result = 0;
					SqlParameter[] parameters={
					new SqlParameter("@userName",SqlDbType.VarChar,50),
					new SqlParameter("@password",SqlDbType.VarChar,50)};
					parameters[0].Value = _userName;
					parameters[1].Value = _password;

					SqlDataReader sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.StoredProcedure,"sp_Enterprise_Login",parameters);
					// Every row overwrites result, so the last row wins. For example, rows "7"
					// then "9" return 9, and an empty result leaves 0.
					while(sqlDataReader.Read())
					{
						// A NULL column gives "" here, and int.Parse("") throws. That ends in the
						// outer catch, which returns 0.
						result =int.Parse(sqlDataReader[0].ToString());
					}
					sqlDataReader.Close();
					return result;
				}
				return 0;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// 查询企业信息
		/// </summary>
		/// <param name="comId"></param>
		/// <returns></returns>
		public Model.YX_Company EnterpriseInfo_Select(string comId)
		{
			// The model is created before the try so that every path returns a non-null object.
			// Empty input, a non-numeric comId (Convert.ToInt32 throws), no matching row or a
			// query error all return it with default field values.
			Model.YX_Company com = new Model.YX_Company();
			try
			{
				if (!string.IsNullOrEmpty(comId))
				{
					SqlParameter parameter = new SqlParameter("@comId", SqlDbType.Int);
					parameter.Value = Convert.ToInt32(comId);

					SqlDataReader sqlDataReader = null;
					// The reader belongs to this method, and the finally below closes it even when
					// a column conversion throws partway through a row.
					sqlDataReader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_EnterpriseInfo_Select", parameter);
					try
					{
					// If several rows come back, each overwrites the same model, so the last one
					// wins.
					while (sqlDataReader.Read())
					{
						com.YX_UserName = sqlDataReader["YX_UserName"].ToString();
						com.Name = sqlDataReader["YX_CompanyName"].ToString();
						com.YX_Province = sqlDataReader["YX_Province"].ToString();
						com.YX_City = sqlDataReader["YX_City"].ToString();
						com.YX_Address = sqlDataReader["YX_Address"].ToString();
						com.YX_Post = sqlDataReader["YX_Post"].ToString();
						com.YX_Phone = sqlDataReader["YX_Phone"].ToString();
						com.YX_LinkName = sqlDataReader["YX_LinkName"].ToString();
						// Convert.ToInt32 throws on an empty string, so a NULL LX_LinkSex,
						// YX_Trade or YX_TradeSec stops the loop here. The fields assigned so far
						// stay set, and the caller gets a partly filled model through the outer
						// catch.
						com.LX_LinkSex = Convert.ToInt32(sqlDataReader["LX_LinkSex"].ToString());
						com.YX_Des = sqlDataReader["YX_Des"].ToString();
						com.YX_Logo = sqlDataReader["YX_Logo"].ToString();
						com.YX_Kind = sqlDataReader["YX_Kind"].ToString();
						com.YX_Scope = sqlDataReader["YX_Scope"].ToString();
						com.YX_Fax = sqlDataReader["YX_Fax"].ToString();
						com.YX_Url = sqlDataReader["YX_Url"].ToString();
						com.YX_Trade = Convert.ToInt32(sqlDataReader["YX_Trade"].ToString());
						com.YX_TradeSec = Convert.ToInt32(sqlDataReader["YX_TradeSec"].ToString());
						com.YX_SendEmailTitle = sqlDataReader["YX_SendEmailTitle"].ToString();
						com.YX_SendEmail = sqlDataReader["YX_SendEmail"].ToString();
						com.YX_SendEmailBody = sqlDataReader["YX_SendEmailBody"].ToString();
					}
					}
					finally
					{
						sqlDataReader.Close();
					}
					return com;
				}
				return com;
			}
			catch
			{
				return com;
			}
		}

		/// <summary>
		/// 企业信息更新
		/// </summary>
		/// <param name="com"></param>
		/// <returns></returns>
		public bool EnterpriseInfo_Update(ObriFen.Model.YX_Company com)
		{
			try 
			{
				// This check looks only at whether the string form of YX_id is non-empty. Whether
				// the id exists is left to the procedure's return status.
				if(!string.IsNullOrEmpty(com.YX_id.ToString()))
				{
					// Twenty parameters are assigned by index 0 to 19. @comId is at 18 and @RetVal
					// at 19, so a reordering must also update the assignments and the check after
					// the call.
					SqlParameter[] parameters ={
											   new SqlParameter("@province",SqlDbType.VarChar,50),
											   new SqlParameter("@city",SqlDbType.VarChar,50),
 new SqlParameter("@addr",SqlDbType.VarChar,50),
 new SqlParameter("@post",SqlDbType.VarChar,50),
 new SqlParameter("@phone",SqlDbType.VarChar,50),
 new SqlParameter("@linkName",SqlDbType.VarChar,100),
 new SqlParameter("@linkSex",SqlDbType.Int),
 new SqlParameter("@des",SqlDbType.Text),
 new SqlParameter("@logo",SqlDbType.VarChar,50),
 new SqlParameter("@kind",SqlDbType.VarChar,50),
 new SqlParameter("@scope",SqlDbType.VarChar,50),
 new SqlParameter("@fax",SqlDbType.VarChar,50),
 new SqlParameter("@url",SqlDbType.VarChar,50),
 new SqlParameter("@trade",SqlDbType.Int),
 new SqlParameter("@tradeSec",SqlDbType.Int),
 new SqlParameter("@emailTitle",SqlDbType.VarChar,50),
 new SqlParameter("@email", SqlDbType.VarChar, 50),
			   new SqlParameter("@emailBody", SqlDbType.Text),
			   new SqlParameter("@comId", SqlDbType.Int),
			   new SqlParameter("@RetVal", SqlDbType.Int)};
					parameters[0].Value = com.YX_Province;
					parameters[1].Value = com.YX_City;
					parameters[2].Value = com.YX_Address;
					parameters[3].Value = com.YX_Post;
					parameters[4].Value = com.YX_Phone;
					parameters[5].Value = com.YX_LinkName;
					parameters[6].Value = com.LX_LinkSex;
					parameters[7].Value = com.YX_Des;
					parameters[8].Value = com.YX_Logo;
					parameters[9].Value = com.YX_Kind;
					parameters[10].Value = com.YX_Scope;
					parameters[11].Value = com.YX_Fax;
					parameters[12].Value = com.YX_Url;
					parameters[13].Value = com.YX_Trade;
					parameters[14].Value = com.YX_TradeSec;
					parameters[15].Value = com.YX_SendEmailTitle;
					parameters[16].Value = com.YX_SendEmail;
					parameters[17].Value = com.YX_SendEmailBody;
					parameters[18].Value = com.YX_id;
					parameters[19].Direction = ParameterDirection.ReturnValue;

					SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.StoredProcedure,"sp_EnterpriseInfo_Update",parameters);
					// As with registration, only a RETURN status of 1 means the update succeeded.
					// Every other status becomes false.
					if((int)parameters[19].Value == 1)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}


		/// <summary>
		/// 修改密码
		/// </summary>
		/// <param name="comId"></param>
		/// <param name="pass"></param>
		/// <returns></returns>
		public bool EnterprisePwd_Update(string comId,string pass)
		{
			try
			{
				// Only the new password is checked. comId is sent as VarChar with no numeric
				// check, unlike EnterpriseInfo_Select, which converts it to Int first, so an empty
				// or bad id is judged by the procedure alone.
				if(!string.IsNullOrEmpty(pass))
				{
					SqlParameter[] parameters = {
											   new SqlParameter("@comId",SqlDbType.VarChar,50),
											   new SqlParameter("@pwd",SqlDbType.VarChar,50),
											   new SqlParameter("@RetVal",SqlDbType.Int)};
					parameters[0].Value = comId;
					parameters[1].Value = pass;
					parameters[2].Direction = ParameterDirection.ReturnValue;
					SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.StoredProcedure,"sp_EnterprisePwd_Update",parameters);
					// true only when sp_EnterprisePwd_Update returns status 1.
					if((int)parameters[2].Value == 1)
					{
						return true;
					}
					return false;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}

        /// <summary>
        /// Passes the company id, record id and company type to sp_Enterprise_SCJL. The method
        /// returns nothing and swallows every exception, so callers get no sign of success. If any
        /// argument is empty, it does nothing at all.
        /// </summary>
        public void Enterprise_SCJL(string comId, string _JLid, string comType)
        {
            try
            {
                if (!string.IsNullOrEmpty(comId) && !string.IsNullOrEmpty(_JLid) && !string.IsNullOrEmpty(comType))
                {
                    SqlParameter[] parameters = {
											   new SqlParameter("@comId",SqlDbType.VarChar,50),
											   new SqlParameter("@jlid",SqlDbType.VarChar,50),
											   new SqlParameter("@comType",SqlDbType.VarChar,50)};
                    parameters[0].Value = comId;
                    parameters[1].Value = _JLid;
                    parameters[2].Value = comType;

                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_Enterprise_SCJL", parameters);
                }
            }
            catch { }
        }
                /// <summary>
        /// 根据收藏记录查看相应简历
        /// </summary>
        /// <param name="SCJL_ID"></param>
        /// <param name="Com_Id"></param>
        /// <param name="Com_Type"></param>
        /// <returns></returns>
        public ObriFen.Model.YX_Jianli GetModel(string SCJL_ID,string Com_Id,string Com_Type)
        {
            // The resume object is created first so that every path returns it. If any of the
            // three arguments is empty, or is not numeric (int.Parse throws), the caller gets a
            // default YX_Jianli.
            ObriFen.Model.YX_Jianli jl = new Model.YX_Jianli();
            try
            {
                if (!string.IsNullOrEmpty(SCJL_ID) && !string.IsNullOrEmpty(Com_Id) && !string.IsNullOrEmpty(Com_Type))
                {
                    SqlParameter[] parameters = { 
                              new SqlParameter("@JLSC_ID",SqlDbType.Int),
                              new SqlParameter("@comId",SqlDbType.Int),
                              new SqlParameter("@comtype",SqlDbType.Int)
                                                };
                    parameters[0].Value = int.Parse(SCJL_ID);
                    parameters[1].Value = int.Parse(Com_Id);
                    parameters[2].Value = int.Parse(Com_Type);
                    SqlDataReader sr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_JLSC_View", parameters);
                    while (sr.Read())
                    {
                        jl.YX_ID = Convert.ToInt32(sr["JL_ID"].ToString());
                        jl.YX_Name = sr["YX_Name"].ToString();
                        // Nullable integer columns use the form: empty string gives 0, otherwise
                        // int.Parse. For example, a NULL YX_Sex becomes 0, and "1" becomes 1.
                        jl.YX_Sex = (sr["YX_Sex"].ToString() != "") ? int.Parse(sr["YX_Sex"].ToString()) : 0;
                        jl.YX_JieHun = sr["YX_JieHun"].ToString();
                        // A NULL birth date becomes DateTime.Now, so a caller cannot tell a
                        // missing date from today. YX_DaoGangShiJian and AddDate follow the same
                        // rule.
                        jl.YX_ShengRi = (sr["YX_ShengRi"].ToString() != "") ? Convert.ToDateTime(sr["YX_ShengRi"].ToString()) : DateTime.Now;
                        jl.YX_GuoJi = sr["YX_GuoJi"].ToString();
                        jl.YX_MingZhu = sr["YX_MingZhu"].ToString();
                        jl.YX_QiuZhiZhuangTai = sr["YX_QiuZhiZhuangTai"].ToString();
                        jl.YX_NowAddress = sr["YX_NowAddress"].ToString();
                        jl.YX_HuKouAddress = sr["YX_HuKouAddress"].ToString();
                        jl.YX_ZhenJianType = sr["YX_ZhenJianType"].ToString();
                        jl.YX_ZhenJianCode = sr["YX_ZhenJianCode"].ToString();
                        jl.YX_XueLi = sr["YX_XueLi"].ToString();
                        jl.YX_BiYeYear = (sr["YX_BiYeYear"].ToString() != "") ? int.Parse(sr["YX_BiYeYear"].ToString()) : 0;
                        jl.YX_BiYeYue = (sr["YX_BiYeYue"].ToString() != "") ? int.Parse(sr["YX_BiYeYue"].ToString()) : 0;
                        jl.YX_ZhengZhiMao = sr["YX_ZhengZhiMao"].ToString();
                        jl.YX_Mail = sr["YX_Mail"].ToString();
                        jl.YX_LinkTyPe3 = sr["YX_LinkTyPe3"].ToString();
                        jl.YX_LianXiNeiRong3 = sr["YX_LianXiNeiRong3"].ToString();
                        jl.YX_LinkTyPe2 = sr["YX_LinkTyPe2"].ToString();
                        jl.YX_LianXiNeiRong2 = sr["YX_LianXiNeiRong2"].ToString();
                        jl.YX_LinkTyPe1 = sr["YX_LinkTyPe1"].ToString();
                        jl.YX_LianXiNeiRong1 = sr["YX_LianXiNeiRong1"].ToString();
                        jl.YX_Postalcode = sr["YX_Postalcode"].ToString();
                        jl.YX_Http = sr["YX_Http"].ToString();
                        jl.YX_Pic = sr["YX_Pic"].ToString();
                        jl.YX_IsShowPic = (sr["YX_IsShowPic"].ToString() != "") ? int.Parse(sr["YX_IsShowPic"].ToString()) : 0;
                        jl.YX_PingJia = sr["YX_PingJia"].ToString();
                        // YX_UserID, YX_ComType and YX_IsHiShouZhan have no empty-string guard. A
                        // NULL in any of them throws, which leaves jl partly filled, skips the
                        // Close below and returns through the catch.
                        jl.YX_UserID =int.Parse(sr["YX_UserID"].ToString());
                        jl.YX_ComType = int.Parse(sr["YX_ComType"].ToString());
                        jl.YX_MingCheng = sr["YX_MingCheng"].ToString();
                        jl.YX_Hit = (sr["YX_Hit"].ToString() != "") ? int.Parse(sr["YX_Hit"].ToString()) : 0;
                        jl.YX_IsShiYong = (sr["YX_IsShiYong"].ToString() != "") ? int.Parse(sr["YX_IsShiYong"].ToString()) : 0;
                        jl.YX_JianLiType = (sr["YX_JianLiType"].ToString() != "") ? int.Parse(sr["YX_JianLiType"].ToString()) : 0;
                        jl.YX_TongXinAddress = sr["YX_TongXinAddress"].ToString();
                        jl.YX_FuJian = sr["YX_FuJian"].ToString();
                        jl.YX_YuYan1 = sr["YX_YuYan1"].ToString();
                        jl.YX_DengJi1 = sr["YX_DengJi1"].ToString();
                        jl.YX_YuYan2 = sr["YX_YuYan2"].ToString();
                        jl.YX_DengJi2 = sr["YX_DengJi2"].ToString();
                        jl.YX_YuYan3 = sr["YX_YuYan3"].ToString();
                        jl.YX_DengJi3 = sr["YX_DengJi3"].ToString();
                        jl.YX_DengJiZong = sr["YX_DengJiZong"].ToString();
                        jl.YX_YingYUKouYu = sr["YX_YingYUKouYu"].ToString();
                        jl.YX_BiYeXueXiao = sr["YX_BiYeXueXiao"].ToString();
                        jl.YX_ZhuanYeLeiBie = sr["YX_ZhuanYeLeiBie"].ToString();
                        jl.YX_ZhuanYeName = sr["YX_ZhuanYeName"].ToString();
                        jl.YX_StartXueXi = sr["YX_StartXueXi"].ToString();
                        jl.YX_EndXueXi = sr["YX_EndXueXi"].ToString();
                        jl.YX_ChengShi = sr["YX_ChengShi"].ToString();
                        jl.YX_ZhuanYeMiaoShu = sr["YX_ZhuanYeMiaoShu"].ToString();
                        jl.YX_GongZuoJingLi = sr["YX_GongZuoJingLi"].ToString();
                        jl.YX_YueXing = sr["YX_YueXing"].ToString();
                        jl.YX_GongZuohangye = sr["YX_GongZuohangye"].ToString();
                        jl.YX_GongZuoZhiYe = sr["YX_GongZuoZhiYe"].ToString();
                        jl.YX_GongZuoDiQu = sr["YX_GongZuoDiQu"].ToString();
                        jl.YX_DaoGangShiJian = (sr["YX_DaoGangShiJian"].ToString() != "") ? DateTime.Parse(sr["YX_DaoGangShiJian"].ToString()) : DateTime.Now;
                        jl.YX_IsHiShouZhan = int.Parse(sr["YX_IsHiShouZhan"].ToString());
                        jl.AddDate = (sr["AddDate"].ToString() != "") ? DateTime.Parse(sr["AddDate"].ToString()) : DateTime.Now;
                    }
                    // Close is reached only when every row converts without error.
                    sr.Close();
                    return jl;
                }
                return jl;
            }
            catch
            {
                return jl;
            }
        }

        public int Com_Count()
        {
            // The command text is just the procedure name sent as CommandType.Text; SQL Server
            // runs a batch that begins with a procedure name as a call to it. There is no try
            // here, so a failed query or a result that is not a boxed int throws to the caller.
            return (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "sp_Com_Count", null);
        }
        /// <summary>
        /// 是否开通招难功能
        /// </summary>
        /// <param name="_comID"></param>
        /// <returns></returns>
        public bool IsPass(string _comID)
        {
            bool flag = false;
            try
            {
                if (!string.IsNullOrEmpty(_comID))
                {
                    // The (int) unboxing throws when ExecuteScalar finds no row (null) or a NULL
                    // isPass (DBNull). Both cases land in the catch and give false, so only a
                    // stored value of 1 returns true.
                    int result = (int)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,"select isPass from YX_Company where YX_id=@comId",new SqlParameter("@comId",_comID));
                    if (result == 1)
                    {
                        flag = true;
                    }
                }
            }
            catch
            {
                // flag is set to true only after the cast succeeds, and nothing after that can
                // throw, so this path always returns false.
                return flag;
            }
            return flag;
        }

        /// <summary>
        /// 获取用户保护注册日期
        /// </summary>
        /// <param name="id">用户Id</param>
        /// <returns></returns>
        public string GetReg_Date(int id)
        {
            try
            {
                string txtSql = string.Format("Select YX_Addtime from YX_Company where YX_id={0}", id);
                // With no matching row, ExecuteScalar returns null, and ToString throws; the catch
                // turns that into "". A NULL YX_Addtime also becomes "", so "" means either no
                // such company or no date.
                return SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, txtSql).ToString();
            }
            catch
            {
                return "";
            }

        }


        /// <summary>
        /// 更新用户表YX_Company IsPass=Flag
        /// </summary>
        /// <param name="YX_ID">用户ID</param>
        /// <param name="Flag">标识</param>
        /// <returns></returns>
        public int UpdateFlag(int YX_ID, int Flag)
        {
            try
            {
                // Both values are ints, so the SQL text holds only their digits, for example
                // "Update YX_Company set isPass=1 where YX_id=42".
                string txtSql = string.Format("Update YX_Company set isPass={0} where YX_id={1}", Flag, YX_ID);
                // Returns the number of rows the UPDATE changed, which is 0 when no company has
                // that id. The catch returns -1, so callers can tell an error apart from a missing
                // row.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, txtSql);
            }
            catch
            {
                return -1;
            }

        }

    }
}
