/*
 * Reads and writes rows of the YX_GeRenInfo table for the IYX_GeRenInfo interface, mapping them to
 * and from ObriFen.Model.YX_GeRenInfo objects. Every query goes through SqlHelper on
 * SqlHelper.ConnectionStringLocalTransactionHr, and the class keeps no state between calls. Rows
 * are picked either by YX_UserName or by the integer YX_ID. Every method that touches the database
 * except Exists catches all exceptions, so failures show up only as 0, -1, an empty string, a
 * default model or no effect. SafeText turns null strings into empty strings before they are
 * bound, and Update and Updatephoto also call alert.showAndGo after a successful write.
 */
#region
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using ObriFen.Common;
using ObriFen.DBUtility;
using ObriFen.IDAL;
using ObriFen.Model;

#endregion

namespace ObriFen.DAL {
    /// <summary>
    ///     数据访问类:YX_GeRenInfo
    /// </summary>
    public class YX_GeRenInfo : IYX_GeRenInfo {
        #region 判断用户名是否存在

        /// <summary>
        ///     判断用户名是否存在
        /// </summary>
        public bool Exists(string sql) {
            var cmd = new SqlCommand();
            object obj = null;
            // The connection is opened here and handed to SqlHelper, and the using block closes it
            // even when the query throws. This method has no try/catch, so database errors reach
            // the caller.
            using (var connection = new SqlConnection(SqlHelper.ConnectionStringLocalTransactionHr)) {
                connection.Open();
                // The caller passes the whole SQL text, which runs as given with no parameters.
                // Only the first column of the first row reaches this method.
                obj = SqlHelper.ExecuteScalar(connection, CommandType.Text, sql);
            }
            // Only a C# null result counts as "does not exist". A row whose first column is
            // database NULL comes back as DBNull.Value, which is not null, so it still counts as
            // found.
            if (obj == null) {
                return false;
            }
            return true;
        }

        #endregion

        #region 增加一个数据

        /// <summary>
        ///     增加一条数据
        /// </summary>
        public int Add(ObriFen.Model.YX_GeRenInfo model) {
            try {
                var strSql = new StringBuilder();
                // The column list and the values list below must stay in the same order and have
                // the same count, because each column takes the value in its position.
                strSql.Append("insert into YX_GeRenInfo(");
                strSql.Append("YX_UserName,YX_Pwd,YX_IsJieShou,");
                strSql.Append(
                    "YX_Name,YX_Sex,YX_JieHun,YX_ShengRi,YX_GuoJi,YX_MingZhu,YX_NowAddress,YX_HuKouAddress,YX_ZhenJianType,YX_ZhenJianCode,YX_XueLi,YX_BiYeYear,YX_BiYeYue,YX_ZhengZhiMao,YX_Mail,YX_LinkType,YX_TongXinAddress,YX_Postalcode,YX_Http,");
                strSql.Append("YX_Photo,InforShow,Flag");
                strSql.Append(")");
                strSql.Append(" values (");
                strSql.Append("@YX_UserName,@YX_Pwd,@YX_IsJieShou,");
                strSql.Append(
                    "@YX_Name,@YX_Sex,@YX_JieHun,@YX_ShengRi,@YX_GuoJi,@YX_MingZhu,@YX_NowAddress,@YX_HuKouAddress,@YX_ZhenJianType,@YX_ZhenJianCode,@YX_XueLi,@YX_BiYeYear,@YX_BiYeYue,@YX_ZhengZhiMao,@YX_Mail,@YX_LinkType,@YX_TongXinAddress,@YX_Postalcode,@YX_Http,");
                strSql.Append("@YX_Photo,@InforShow,@Flag");
                strSql.Append(")");
                // The trailing SELECT makes the new identity value the first result, so
                // ExecuteScalar returns the new row's ID instead of a row count.
                strSql.Append(";Select @@IDENTITY as userid");
                // Text fields pass through SafeText, so a null string is stored as an empty string
                // rather than NULL. Numeric fields are bound as they are, with their type inferred
                // from the value.
                SqlParameter[] parameters = {
                                                new SqlParameter("@YX_UserName", SafeText(model.YX_UserName)),
                                                new SqlParameter("@YX_Pwd", SafeText(model.YX_Pwd)),
                                                new SqlParameter("@YX_IsJieShou", model.YX_IsJieShou),
                                                new SqlParameter("@YX_Name", SafeText(model.YX_Name)),
                                                new SqlParameter("@YX_Sex", model.YX_Sex),
                                                new SqlParameter("@YX_JieHun", SafeText(model.YX_JieHun)),
                                                new SqlParameter("@YX_ShengRi", (object)model.YX_ShengRi ?? DBNull.Value),
                                                new SqlParameter("@YX_GuoJi", SafeText(model.YX_GuoJi)),
                                                new SqlParameter("@YX_MingZhu", SafeText(model.YX_MingZhu)),
                                                new SqlParameter("@YX_NowAddress", SafeText(model.YX_NowAddress)),
                                                new SqlParameter("@YX_HuKouAddress", SafeText(model.YX_HuKouAddress)),
                                                new SqlParameter("@YX_ZhenJianType", SafeText(model.YX_ZhenJianType)),
                                                new SqlParameter("@YX_ZhenJianCode", SafeText(model.YX_ZhenJianCode)),
                                                new SqlParameter("@YX_XueLi", SafeText(model.YX_XueLi)),
                                                new SqlParameter("@YX_BiYeYear", model.YX_BiYeYear),
                                                new SqlParameter("@YX_BiYeYue", model.YX_BiYeYue),
                                                new SqlParameter("@YX_ZhengZhiMao", SafeText(model.YX_ZhengZhiMao)),
                                                new SqlParameter("@YX_Mail", SafeText(model.YX_Mail)),
                                                new SqlParameter("@YX_LinkType", SafeText(model.YX_LinkType)),
                                                new SqlParameter("@YX_TongXinAddress", SafeText(model.YX_TongXinAddress)),
                                                new SqlParameter("@YX_Postalcode", SafeText(model.YX_Postalcode)),
                                                new SqlParameter("@YX_Http", SafeText(model.YX_Http)),
                                                new SqlParameter("@YX_Photo", SafeText(model.YX_Photo)),
                                                new SqlParameter("@InforShow", model.InforShow),
                                                new SqlParameter("@Flag", model.Flag)
                                            };
                // Convert.ToInt32 turns the identity into the new YX_ID. For example, if the
                // table's last identity was 41, the call returns 42.
                return
                    Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                        strSql.ToString(), parameters));
            } catch {
                // Any failure returns 0, so callers must treat 0 as "not inserted". A real
                // identity value is never 0 unless the table's seed allows it.
                return 0;
            }
        }

        #endregion

        #region 更新一条数据

        /// <summary>
        ///     更新一条数据
        /// </summary>
        public void Update(ObriFen.Model.YX_GeRenInfo model) {
            try {
                var strSql = new StringBuilder();
                // Only the personal-detail columns are changed here. Password, mail, photo,
                // IsJieShou, Flag, InforShow and AddDate stay as they were.
                strSql.Append("update YX_GeRenInfo set ");
                strSql.Append("YX_Name=@YX_Name,");
                strSql.Append("YX_Sex=@YX_Sex,");
                strSql.Append("YX_JieHun=@YX_JieHun,");
                strSql.Append("YX_ShengRi=@YX_ShengRi,");
                strSql.Append("YX_GuoJi=@YX_GuoJi,");
                strSql.Append("YX_MingZhu=@YX_MingZhu,");
                strSql.Append("YX_NowAddress=@YX_NowAddress,");
                strSql.Append("YX_HuKouAddress=@YX_HuKouAddress,");
                strSql.Append("YX_ZhenJianType=@YX_ZhenJianType,");
                strSql.Append("YX_ZhenJianCode=@YX_ZhenJianCode,");
                strSql.Append("YX_XueLi=@YX_XueLi,");
                strSql.Append("YX_BiYeYear=@YX_BiYeYear,");
                strSql.Append("YX_BiYeYue=@YX_BiYeYue,");
                strSql.Append("YX_ZhengZhiMao=@YX_ZhengZhiMao,");
                strSql.Append("YX_LinkType=@YX_LinkType,");
                strSql.Append("YX_TongXinAddress=@YX_TongXinAddress,");
                strSql.Append("YX_Postalcode=@YX_Postalcode,");
                strSql.Append("YX_Http=@YX_Http");
                // The row is matched by user name, so every row with that name is updated. If no
                // row matches, nothing changes and no error is raised.
                strSql.Append(" where YX_UserName=@YX_UserName");
                // For the birthday, DateTime.MinValue is stored as NULL, and any other value keeps
                // only its date part. For example, 1990-05-03 14:20 is stored as 1990-05-03 00:00.
                SqlParameter[] parameters = {
                                                new SqlParameter("@YX_Name", SafeText(model.YX_Name)),
                                                new SqlParameter("@YX_Sex", model.YX_Sex),
                                                new SqlParameter("@YX_JieHun", SafeText(model.YX_JieHun)),
                                                new SqlParameter("@YX_ShengRi", model.YX_ShengRi != DateTime.MinValue ? (object)model.YX_ShengRi.Date : DBNull.Value),
                                                new SqlParameter("@YX_GuoJi", SafeText(model.YX_GuoJi)),
                                                new SqlParameter("@YX_MingZhu", SafeText(model.YX_MingZhu)),
                                                new SqlParameter("@YX_NowAddress", SafeText(model.YX_NowAddress)),
                                                new SqlParameter("@YX_HuKouAddress", SafeText(model.YX_HuKouAddress)),
                                                new SqlParameter("@YX_ZhenJianType", SafeText(model.YX_ZhenJianType)),
                                                new SqlParameter("@YX_ZhenJianCode", SafeText(model.YX_ZhenJianCode)),
                                                new SqlParameter("@YX_XueLi", SafeText(model.YX_XueLi)),
                                                new SqlParameter("@YX_BiYeYear", model.YX_BiYeYear),
                                                new SqlParameter("@YX_BiYeYue", model.YX_BiYeYue),
                                                new SqlParameter("@YX_ZhengZhiMao", SafeText(model.YX_ZhengZhiMao)),
                                                new SqlParameter("@YX_LinkType", SafeText(model.YX_LinkType)),
                                                new SqlParameter("@YX_TongXinAddress", SafeText(model.YX_TongXinAddress)),
                                                new SqlParameter("@YX_Postalcode", SafeText(model.YX_Postalcode)),
                                                new SqlParameter("@YX_Http", SafeText(model.YX_Http)),
                                                new SqlParameter("@YX_UserName", SafeText(model.YX_UserName))
                                            };
                // The affected-row count is thrown away, so a user name that matches no row still
                // goes on to the success message below.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                    strSql.ToString(), parameters);
                // This runs only if ExecuteNonQuery did not throw. It passes a success message and
                // the page PersonSet.aspx to alert.showAndGo.
                alert.showAndGo("保存成功", "PersonSet.aspx");
            } catch {
            }
        }

        /// <summary>
        ///     更新一条数据
        /// </summary>
        public int UpdateAll(ObriFen.Model.YX_GeRenInfo model) {
            try {
                var strSql = new StringBuilder();
                strSql.Append("update YX_GeRenInfo set ");
                // Unlike Update, this statement can also change the user name itself, because the
                // row is found by YX_ID instead.
                strSql.Append("YX_UserName=@YX_UserName,");
                strSql.Append("YX_IsJieShou=@YX_IsJieShou,");
                strSql.Append("YX_Name=@YX_Name,");
                strSql.Append("YX_Sex=@YX_Sex,");
                strSql.Append("YX_JieHun=@YX_JieHun,");
                strSql.Append("YX_ShengRi=@YX_ShengRi,");
                strSql.Append("YX_GuoJi=@YX_GuoJi,");
                strSql.Append("YX_MingZhu=@YX_MingZhu,");
                strSql.Append("YX_NowAddress=@YX_NowAddress,");
                strSql.Append("YX_HuKouAddress=@YX_HuKouAddress,");
                strSql.Append("YX_ZhenJianType=@YX_ZhenJianType,");
                strSql.Append("YX_ZhenJianCode=@YX_ZhenJianCode,");
                strSql.Append("YX_XueLi=@YX_XueLi,");
                strSql.Append("YX_BiYeYear=@YX_BiYeYear,");
                strSql.Append("YX_BiYeYue=@YX_BiYeYue,");
                strSql.Append("YX_ZhengZhiMao=@YX_ZhengZhiMao,");
                strSql.Append("YX_Mail=@YX_Mail,");
                strSql.Append("YX_LinkType=@YX_LinkType,");
                strSql.Append("YX_TongXinAddress=@YX_TongXinAddress,");
                strSql.Append("YX_Postalcode=@YX_Postalcode,");
                strSql.Append("YX_Http=@YX_Http,");
                strSql.Append("YX_Photo=@YX_Photo,");
                strSql.Append("Flag=@Flag,");
                strSql.Append("InforShow=@InforShow,");
                strSql.Append("AddDate=@AddDate");
                // This statement writes every column except YX_Pwd, so the model must be fully
                // loaded first. For example, GetModel(int) can supply it; otherwise fields left at
                // their defaults overwrite the stored values.
                strSql.Append(" where YX_ID=@YX_ID");

                // Each parameter's position in this array is the index used in the assignments
                // below, so adding or reordering a parameter means shifting those indexes too.
                // With an explicit size, VarChar parameters send at most that many characters, for
                // example 50 for most text columns.
                SqlParameter[] parameters = {
                                                new SqlParameter("@YX_ID", SqlDbType.Int, 4),
                                                new SqlParameter("@YX_UserName", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_IsJieShou", SqlDbType.Int, 4),
                                                new SqlParameter("@YX_Name", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_Sex", SqlDbType.Int, 4),
                                                new SqlParameter("@YX_JieHun", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_ShengRi", SqlDbType.DateTime),
                                                new SqlParameter("@YX_GuoJi", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_MingZhu", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_NowAddress", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_HuKouAddress", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_ZhenJianType", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_ZhenJianCode", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_XueLi", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_BiYeYear", SqlDbType.Int, 4),
                                                new SqlParameter("@YX_BiYeYue", SqlDbType.Int, 4),
                                                new SqlParameter("@YX_ZhengZhiMao", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_Mail", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_LinkType", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_TongXinAddress", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_Postalcode", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_Http", SqlDbType.VarChar, 50),
                                                new SqlParameter("@YX_Photo", SqlDbType.VarChar, 300),
                                                new SqlParameter("@Flag", SqlDbType.Int, 4),
                                                new SqlParameter("@InforShow", SqlDbType.Int, 4),
                                                new SqlParameter("@AddDate", SqlDbType.DateTime)
                                            };
                // These values are not passed through SafeText, unlike the other methods, so a
                // null field is sent as a database NULL (SqlHelper.PrepareCommand turns it into DBNull).
                parameters[0].Value = model.YX_ID;
                parameters[1].Value = model.YX_UserName;
                parameters[2].Value = model.YX_IsJieShou;
                parameters[3].Value = model.YX_Name;
                parameters[4].Value = model.YX_Sex;
                parameters[5].Value = model.YX_JieHun;
                // The birthday is sent as it is, with no DateTime.MinValue check as in Update. A
                // SQL Server datetime cannot hold a year before 1753, so such a value makes the
                // command fail and the method return -1.
                parameters[6].Value = model.YX_ShengRi;
                parameters[7].Value = model.YX_GuoJi;
                parameters[8].Value = model.YX_MingZhu;
                parameters[9].Value = model.YX_NowAddress;
                parameters[10].Value = model.YX_HuKouAddress;
                parameters[11].Value = model.YX_ZhenJianType;
                parameters[12].Value = model.YX_ZhenJianCode;
                parameters[13].Value = model.YX_XueLi;
                parameters[14].Value = model.YX_BiYeYear;
                parameters[15].Value = model.YX_BiYeYue;
                parameters[16].Value = model.YX_ZhengZhiMao;
                parameters[17].Value = model.YX_Mail;
                parameters[18].Value = model.YX_LinkType;
                parameters[19].Value = model.YX_TongXinAddress;
                parameters[20].Value = model.YX_Postalcode;
                parameters[21].Value = model.YX_Http;
                parameters[22].Value = model.YX_Photo;
                parameters[23].Value = model.Flag;
                parameters[24].Value = model.InforShow;
                parameters[25].Value = model.AddDate;

                // This returns the number of rows changed: 1 when the ID exists and 0 when it does
                // not.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                    strSql.ToString(),
                    parameters);
            } catch {
                // -1 stands for any exception, which keeps it apart from the 0 returned for "no
                // matching row".
                return -1;
            }
        }

        /// <summary>
        /// This changes only the mail column of the rows with the model's user name. It gives no
        /// result, and all errors are swallowed.
        /// </summary>
        public void UpdateEmail(ObriFen.Model.YX_GeRenInfo model) {
            try {
                var strSql = new StringBuilder();
                strSql.Append("update YX_GeRenInfo set ");
                strSql.Append("YX_Mail=@YX_Mail");
                strSql.Append(" where YX_UserName=@YX_UserName");
                SqlParameter[] parameters = {
                                                new SqlParameter("@YX_Mail", SafeText(model.YX_Mail)),
                                                new SqlParameter("@YX_UserName", SafeText(model.YX_UserName))
                                            };
                // No success message is shown here, unlike Update and Updatephoto, so the caller
                // decides what the user sees.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                    strSql.ToString(), parameters);
            } catch {
            }
        }

        #endregion

        #region

        /// <summary>
        ///     更新照片，并提示
        /// </summary>
        public void Updatephoto(ObriFen.Model.YX_GeRenInfo model) {
            try {
                var strSql = new StringBuilder();
                // Only YX_Photo is written, and a null photo is stored as an empty string through
                // SafeText.
                strSql.Append("update YX_GeRenInfo set ");
                strSql.Append("YX_Photo=@YX_Photo");
                strSql.Append("  where YX_UserName=@YX_UserName");
                SqlParameter[] parameters = {
                                                new SqlParameter("@YX_Photo", SafeText(model.YX_Photo)),
                                                new SqlParameter("@YX_UserName", SafeText(model.YX_UserName))
                                            };
                // The affected-row count is ignored, so an unknown user name still reaches the
                // message below.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                    strSql.ToString(), parameters);
                // This passes a message and the page Photo.aspx to alert.showAndGo, and runs only
                // when the update did not throw.
                alert.showAndGo("操作成功", "Photo.aspx");
            } catch {
            }
        }

        #endregion

        #region 修改是否推荐简历

        public int UpdateIsTJ(int id) {
            try {
                var strSql = new StringBuilder();
                strSql.Append("Update YX_GeRenInfo set ");
                // The subquery reads the row's current IsTj value and flips it: 0 becomes 1 and 1
                // becomes 0. Any other value, including NULL, matches no WHEN branch, so the CASE
                // gives NULL and that is stored.
                strSql.Append(
                    string.Format(
                        "IsTJ=(Select case IsTj when 0 then 1 when 1 then 0 end from YX_GeRenInfo where YX_ID={0})", id));
                // Here id is an int, so formatting it into the text always produces only digits.
                // The same row is read by the subquery and written by the outer update.
                strSql.Append(string.Format(" where YX_ID={0}", id));
                // This returns 1 when the row exists and 0 when no row has that ID.
                return
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                        strSql.ToString());
            } catch {
                // -1 stands for any exception from building or running the statement.
                return -1;
            }
        }

        #endregion

        #region 修改个人信息

        /// <summary>
        ///     修改个人用户信息
        /// </summary>
        /// <param name="dateType">1修改密码 2修改邮件 3按编号修改密码</param>
        public int UpdateGeRenInfor(int dateType, ObriFen.Model.YX_GeRenInfo model) {
            try {
                var sql = string.Empty;
                // Only the values 1, 2 and 3 are handled. Any other dateType leaves sql empty,
                // executing an empty command text throws, and the method returns 0.
                switch (dateType) {
                    case 1:
                        sql = "Update YX_GeRenInfo set YX_Pwd=@YX_Pwd where YX_UserName=@YX_UserName";
                        break;
                    case 2:
                        sql = "Update YX_GeRenInfo set YX_Mail=@YX_Mail where YX_UserName=@YX_UserName";
                        break;
                    // Case 3 sets the password by YX_ID, while cases 1 and 2 match by user name.
                    // The caller must fill whichever key field the chosen case uses.
                    case 3:
                        sql = "Update YX_GeRenInfo set YX_Pwd=@YX_Pwd where YX_ID=@YX_ID";
                        break;
                }
                // All four parameters are always bound, but each statement refers to only two of
                // them. The extra ones are declared and ignored, so unused model fields may be
                // left empty.
                SqlParameter[] parameters = {
                                                new SqlParameter("@YX_Pwd", SafeText(model.YX_Pwd)),
                                                new SqlParameter("@YX_Mail", SafeText(model.YX_Mail)),
                                                new SqlParameter("@YX_UserName", SafeText(model.YX_UserName)),
                                                new SqlParameter("@YX_ID", model.YX_ID)
                                            };
                // This returns the number of rows changed. A 0 can mean either that no row matched
                // or that an exception was caught, so it cannot tell the two apart.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql,
                    parameters);
            } catch {
                return 0;
            }
        }

        #endregion

        #region 删除一条数据

        public void Delete(int YX_ID) {
            try {
                var strSql = new StringBuilder();
                strSql.Append("delete YX_GeRenInfo ");
                // YX_ID is an int, so the condition is always a number. The row is removed
                // outright, and errors, including rows that other tables still reference, are
                // swallowed.
                strSql.Append(" where YX_ID=" + YX_ID);
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                    strSql.ToString());
            } catch {
            }
        }

        #endregion

        #region 得到一个对象实体

        /// <summary>
        ///     得到一个对象实体
        /// </summary>
        public ObriFen.Model.YX_GeRenInfo GetModel(string YX_UserName) {
            // The model is created before the query, so this method never returns null. When no
            // row is found or an exception is caught, the caller gets a model with only its
            // constructor defaults.
            var model = new ObriFen.Model.YX_GeRenInfo();
            try {
                var strSql = new StringBuilder();
                strSql.Append("select * from YX_GeRenInfo ");
                // Only the first row returned is mapped, so if several rows share a user name,
                // which one is used depends on the database's row order.
                strSql.Append(" where YX_UserName=@YX_UserName");
                SqlParameter[] parameters = {
                                                new SqlParameter("@YX_UserName", SafeText(YX_UserName))
                                            };
                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                    strSql.ToString(), parameters);
                // Every column is read through ToString(). A database NULL comes back as DBNull,
                // whose ToString() is an empty string, so string fields become "" and the != ""
                // checks leave numeric and date fields at their defaults.
                if (ds.Tables[0].Rows.Count > 0) {
                    // YX_ID is converted without an empty check, because it is the row key and is
                    // expected never to be NULL.
                    model.YX_ID = Convert.ToInt32(ds.Tables[0].Rows[0]["YX_ID"]);
                    model.YX_UserName = ds.Tables[0].Rows[0]["YX_UserName"].ToString();
                    model.YX_Pwd = ds.Tables[0].Rows[0]["YX_Pwd"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_IsJieShou"].ToString() != "") {
                        model.YX_IsJieShou = int.Parse(ds.Tables[0].Rows[0]["YX_IsJieShou"].ToString());
                    }
                    model.YX_Name = ds.Tables[0].Rows[0]["YX_Name"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_Sex"].ToString() != "") {
                        model.YX_Sex = int.Parse(ds.Tables[0].Rows[0]["YX_Sex"].ToString());
                    }
                    model.YX_JieHun = ds.Tables[0].Rows[0]["YX_JieHun"].ToString();
                    // The date goes through ToString() and then DateTime.Parse, so both steps use
                    // the current culture. Changing the thread culture between them could change
                    // how the value is read.
                    if (ds.Tables[0].Rows[0]["YX_ShengRi"].ToString() != "") {
                        model.YX_ShengRi = DateTime.Parse(ds.Tables[0].Rows[0]["YX_ShengRi"].ToString());
                    }
                    model.YX_GuoJi = ds.Tables[0].Rows[0]["YX_GuoJi"].ToString();
                    model.YX_MingZhu = ds.Tables[0].Rows[0]["YX_MingZhu"].ToString();
                    model.YX_NowAddress = ds.Tables[0].Rows[0]["YX_NowAddress"].ToString();
                    model.YX_HuKouAddress = ds.Tables[0].Rows[0]["YX_HuKouAddress"].ToString();
                    model.YX_ZhenJianType = ds.Tables[0].Rows[0]["YX_ZhenJianType"].ToString();
                    model.YX_ZhenJianCode = ds.Tables[0].Rows[0]["YX_ZhenJianCode"].ToString();
                    model.YX_XueLi = ds.Tables[0].Rows[0]["YX_XueLi"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_BiYeYear"].ToString() != "") {
                        model.YX_BiYeYear = int.Parse(ds.Tables[0].Rows[0]["YX_BiYeYear"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_BiYeYue"].ToString() != "") {
                        model.YX_BiYeYue = int.Parse(ds.Tables[0].Rows[0]["YX_BiYeYue"].ToString());
                    }
                    model.YX_ZhengZhiMao = ds.Tables[0].Rows[0]["YX_ZhengZhiMao"].ToString();
                    model.YX_Mail = ds.Tables[0].Rows[0]["YX_Mail"].ToString();
                    model.YX_LinkType = ds.Tables[0].Rows[0]["YX_LinkType"].ToString();
                    model.YX_TongXinAddress = ds.Tables[0].Rows[0]["YX_TongXinAddress"].ToString();
                    model.YX_Postalcode = ds.Tables[0].Rows[0]["YX_Postalcode"].ToString();
                    model.YX_Http = ds.Tables[0].Rows[0]["YX_Http"].ToString();
                    model.YX_Photo = ds.Tables[0].Rows[0]["YX_Photo"].ToString();
                    // If int.Parse or DateTime.Parse throws on any field, the catch keeps the
                    // fields already set, so the caller can receive a partly filled model.
                    if (ds.Tables[0].Rows[0]["Flag"].ToString() != "") {
                        model.Flag = int.Parse(ds.Tables[0].Rows[0]["Flag"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["InforShow"].ToString() != "") {
                        model.InforShow = int.Parse(ds.Tables[0].Rows[0]["InforShow"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["AddDate"].ToString() != "") {
                        model.AddDate = DateTime.Parse(ds.Tables[0].Rows[0]["AddDate"].ToString());
                    }
                }
            } catch {
            }
            // Callers can tell "not found" apart only by the fields, for example YX_UserName left
            // at its default, because no flag is returned.
            return model;
        }

        /// <summary>
        /// This fills the model the same way as the user-name overload, but matches the typed
        /// integer parameter against YX_ID.
        /// </summary>
        public ObriFen.Model.YX_GeRenInfo GetModel(int YX_ID) {
            var model = new ObriFen.Model.YX_GeRenInfo();
            try {
                var strSql = new StringBuilder();
                strSql.Append("select * from YX_GeRenInfo ");
                strSql.Append(" where YX_ID=@YX_ID");
                SqlParameter[] parameters = {
                                                new SqlParameter("@YX_ID", SqlDbType.Int, 4)
                                            };
                parameters[0].Value = YX_ID;

                DataSet ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                    strSql.ToString(), parameters);
                // The requested ID is copied into the model before the row check, so even when no
                // row exists the result carries this ID. Callers should test another field, such
                // as YX_UserName, to see whether the row was found.
                model.YX_ID = YX_ID;
                // If ExecuteDataSet threw earlier, this line is never reached, and YX_ID stays at
                // the model's default instead of the requested value.
                if (ds.Tables[0].Rows.Count > 0) {
                    model.YX_UserName = ds.Tables[0].Rows[0]["YX_UserName"].ToString();
                    model.YX_Pwd = ds.Tables[0].Rows[0]["YX_Pwd"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_IsJieShou"].ToString() != "") {
                        model.YX_IsJieShou = int.Parse(ds.Tables[0].Rows[0]["YX_IsJieShou"].ToString());
                    }
                    model.YX_Name = ds.Tables[0].Rows[0]["YX_Name"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_Sex"].ToString() != "") {
                        model.YX_Sex = int.Parse(ds.Tables[0].Rows[0]["YX_Sex"].ToString());
                    }
                    model.YX_JieHun = ds.Tables[0].Rows[0]["YX_JieHun"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_ShengRi"].ToString() != "") {
                        model.YX_ShengRi = DateTime.Parse(ds.Tables[0].Rows[0]["YX_ShengRi"].ToString());
                    }
                    model.YX_GuoJi = ds.Tables[0].Rows[0]["YX_GuoJi"].ToString();
                    model.YX_MingZhu = ds.Tables[0].Rows[0]["YX_MingZhu"].ToString();
                    model.YX_NowAddress = ds.Tables[0].Rows[0]["YX_NowAddress"].ToString();
                    model.YX_HuKouAddress = ds.Tables[0].Rows[0]["YX_HuKouAddress"].ToString();
                    model.YX_ZhenJianType = ds.Tables[0].Rows[0]["YX_ZhenJianType"].ToString();
                    model.YX_ZhenJianCode = ds.Tables[0].Rows[0]["YX_ZhenJianCode"].ToString();
                    model.YX_XueLi = ds.Tables[0].Rows[0]["YX_XueLi"].ToString();
                    if (ds.Tables[0].Rows[0]["YX_BiYeYear"].ToString() != "") {
                        model.YX_BiYeYear = int.Parse(ds.Tables[0].Rows[0]["YX_BiYeYear"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["YX_BiYeYue"].ToString() != "") {
                        model.YX_BiYeYue = int.Parse(ds.Tables[0].Rows[0]["YX_BiYeYue"].ToString());
                    }
                    model.YX_ZhengZhiMao = ds.Tables[0].Rows[0]["YX_ZhengZhiMao"].ToString();
                    model.YX_Mail = ds.Tables[0].Rows[0]["YX_Mail"].ToString();
                    model.YX_LinkType = ds.Tables[0].Rows[0]["YX_LinkType"].ToString();
                    model.YX_TongXinAddress = ds.Tables[0].Rows[0]["YX_TongXinAddress"].ToString();
                    model.YX_Postalcode = ds.Tables[0].Rows[0]["YX_Postalcode"].ToString();
                    model.YX_Http = ds.Tables[0].Rows[0]["YX_Http"].ToString();
                    model.YX_Photo = ds.Tables[0].Rows[0]["YX_Photo"].ToString();
                    if (ds.Tables[0].Rows[0]["Flag"].ToString() != "") {
                        model.Flag = int.Parse(ds.Tables[0].Rows[0]["Flag"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["InforShow"].ToString() != "") {
                        model.InforShow = int.Parse(ds.Tables[0].Rows[0]["InforShow"].ToString());
                    }
                    if (ds.Tables[0].Rows[0]["AddDate"].ToString() != "") {
                        model.AddDate = DateTime.Parse(ds.Tables[0].Rows[0]["AddDate"].ToString());
                    }
                }
            } catch {
            }
            return model;
        }

        #endregion

        #region

        /// <summary>
        ///     取回用户注册时间
        /// </summary>
        public string GetReg_Date(int YX_ID) {
            try {
                // The ID is an int, so the statement text holds only digits. The result is the
                // AddDate of that row.
                string sql = "Select AddDate from YX_GeRenInfo where YX_ID=" + YX_ID;
                // The date is turned into text in the current culture's format. If no row matches
                // and SqlHelper returns null, calling ToString() throws, and the catch below
                // returns "".
                return SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql).
                    ToString();
            } catch {
                // An empty string covers a missing row, a NULL AddDate (DBNull prints as empty)
                // and any database error alike.
                return "";
            }
        }

        #endregion

        /// <summary>
        ///     修改用户的身份状态
        /// </summary>
        public int UpdateFlag(int YX_ID, int Flag) {
            try {
                // Both values are ints, so the formatted statement contains only numbers. For
                // example, Flag 2 and YX_ID 15 give "Update YX_GeRenInfo set Flag=2 where
                // YX_ID=15".
                string sql = string.Format("Update YX_GeRenInfo set Flag={0} where YX_ID={1}", Flag, YX_ID);
                // This returns 1 when the row exists and 0 when it does not.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql);
            } catch {
                // Failures also return 0, so callers cannot tell a missing row from an error.
                return 0;
            }
        }

        /// <summary>
        /// This maps null to string.Empty and returns any other string unchanged. For example, null
        /// gives "" and "abc" gives "abc". That is why text columns written by Add, Update,
        /// UpdateEmail, Updatephoto and UpdateGeRenInfor hold "" rather than NULL when a model
        /// field is unset.
        /// </summary>
        private static string SafeText(string value) {
            return value ?? string.Empty;
        }
    }
}
