/*
 * Reads and writes channel category records in the Class table through SqlHelper, mostly via
 * stored procedures, and fills a web DropDownList with an indented category tree. Each method
 * builds its SqlParameter array, parses any string IDs with Convert.ToInt32, runs one command on
 * SqlHelper.ConnectionStringLocalTransaction and turns the procedure's return value or rows into
 * its result. Every exception is swallowed and replaced by a fixed result (0, 1, 2, null, an empty
 * DataSet or a default object), so callers learn of failures only through those values. The
 * methods share no state. Readers handed out by SelectChannelClass_Reader stay open until the
 * caller closes them, as BindDropDownList_Class does with the reader it is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using ObriFen.Common;
using ObriFen.IDAL;
using ObriFen.DBUtility;
using ObriFen.Model;

namespace ObriFen.DAL
{
    /// <summary>
    /// Implements IVelvilixChannelClass and holds no fields, so one instance can serve any number
    /// of calls.
    /// </summary>
    public class VelvilixChannelClass:IVelvilixChannelClass
	{
        #region Basic Method
        /// <summary>
        /// 增加一个类别节点
        /// </summary>
        /// <param name="__chnClassName">节点名称</param>
        /// <param name="__classParentID">节点父亲</param>
        /// <param name="__ClassDes">节点描述信息</param>
        /// <param name="_classChannel">节点所属的频道</param>
        public override int AddChannelClass(string __chnClassName, int __classParentID, string __ClassDes, int _classChannel)
        {
            try
            {
                // @ReturnPara is a ReturnValue parameter, so after execution it holds the RETURN
                // code of sp_Class_Insert rather than a result column.
                SqlParameter[] parameters = {
					new SqlParameter("@Class_Name", SqlDbType.VarChar,50),
					new SqlParameter("@Parent_ID", SqlDbType.Int,4),
					new SqlParameter("@Class_Des", SqlDbType.VarChar,1000),
					new SqlParameter("@Channel_ID", SqlDbType.Int,4),
                    new SqlParameter("@ReturnPara",SqlDbType.Int,4)};
                parameters[0].Value = __chnClassName;
                parameters[1].Value = __classParentID;
                parameters[2].Value = __ClassDes;
                parameters[3].Value = _classChannel;
                parameters[4].Direction = ParameterDirection.ReturnValue;
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Class_Insert", parameters);
                // The code is read only after ExecuteNonQuery completes and is cast to int. If
                // execution or the cast throws, the catch returns 0 instead.
                return (int)(parameters[4].Value);
            }
            catch
            {
                return 0;

            }
        }

        /// <summary>
        /// 查询类别信息
        /// </summary>
        /// <param name="_channelID"></param>
        /// <returns></returns>
        public override DataSet SelectChannelClass(string _channelID)
        {
            // Starts as an empty DataSet, so an empty channel ID, a non-numeric one
            // (FormatException from Convert.ToInt32) or a database error all return an empty set
            // rather than null.
            DataSet ds = new DataSet();
            try
            {
                if (!String.IsNullOrEmpty(_channelID))
                {
                    SqlParameter sp = new SqlParameter("@Channel_ID", SqlDbType.Int);
                    sp.Value = Convert.ToInt32(_channelID);
                    ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Class_Select", sp);
                }
            }
            catch
            {
            }
            return ds;
        }

        /// <summary>
        /// Returns an open SqlDataReader from sp_Class_Select, which the caller owns and must
        /// close. An empty channel ID or any error returns null, so callers must check before
        /// reading.
        /// </summary>
        public override SqlDataReader SelectChannelClass_Reader(string channelId)
        {
            try
            {
                if (!string.IsNullOrEmpty(channelId))
                {
                    SqlParameter sp = new SqlParameter("@Channel_ID", SqlDbType.Int);
                    sp.Value = Convert.ToInt32(channelId);
                    SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Class_Select", sp);
                    return dr;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        public override TBClass GetSingleClassInfo(string _classID)
        {
            // A default TBClass is returned when the ID is empty, is not numeric, matches no row
            // or the query fails.
            TBClass tbclass = new TBClass();
            try
            {
                if (!String.IsNullOrEmpty(_classID))
                {
                    SqlParameter sp = new SqlParameter("@Class_ID", SqlDbType.Int);
                    sp.Value = Convert.ToInt32(_classID);
                    using (SqlDataReader dr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, "select * from Class where Class_ID=@Class_ID", sp))
                    {
                        // Each row read replaces tbclass, so if several rows matched, the last one
                        // would be kept.
                        while (dr.Read())
                        {
                            tbclass = new TBClass(GetSafeData.ValidateDataReader_N(dr, "Class_ID"),
                                                  GetSafeData.ValidateDataReader_S(dr, "Class_Name"),
                                                  GetSafeData.ValidateDataReader_N(dr, "Parent_ID"),
                                                  GetSafeData.ValidateDataReader_S(dr, "Class_Path"),
                                                  GetSafeData.ValidateDataReader_N(dr, "Class_Depth"),
                                                  GetSafeData.ValidateDataReader_N(dr, "Class_Order"),
                                                  GetSafeData.ValidateDataReader_S(dr, "Class_Des"),
                                                  GetSafeData.ValidateDataReader_N(dr, "Channel_ID"));
                        }
                        dr.Close();
                    }
                }
            }
            catch
            {
            }
            return tbclass;
        }

        /// <summary>
        /// Returns sp_Class_Delete's return code. The fixed value 2 is returned for an empty ID and
        /// for any exception, including a non-numeric ID.
        /// </summary>
        public override int DeleteChannelClass(string _classID)
        {
            try
            {
                if (!string.IsNullOrEmpty(_classID))
                {
                    SqlParameter[] parameters ={
					new SqlParameter("@Class_ID", SqlDbType.Int,4),
                    new SqlParameter("@ReturnPara",SqlDbType.Int,4)};
                    parameters[0].Value = Convert.ToInt32(_classID);
                    parameters[1].Direction = ParameterDirection.ReturnValue;
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Class_Delete", parameters);
                    return (int)(parameters[1].Value);
                }
                return 2;
            }
            catch
            {
                return 2;
            }
        }

        /// <summary>
        /// 修改节点信息
        /// </summary>
        /// <param name="_classID">类别ID</param>
        /// <param name="_parentID">父ID</param>
        /// <param name="_channelID">类别所属的频道</param>
        public override int UpdateChannelClassSimple(string _classID, string _parentID, string _channelID)
        {
            try
            {
                // All three IDs must be non-empty. A missing one returns 1 without touching the
                // database, and a non-numeric one also ends in 1 through the catch.
                if ((!String.IsNullOrEmpty(_classID)) && (!String.IsNullOrEmpty(_parentID)) && (String.IsNullOrEmpty(_channelID) == false))
                {
                    SqlParameter[] parameters ={
												   new SqlParameter("@Class_ID",SqlDbType.Int,4),
												   new SqlParameter("@Parent_ID",SqlDbType.Int,4),
                                                   new SqlParameter("@Channel_ID",SqlDbType.Int,4),
                                                   new SqlParameter("@ReturnPara",SqlDbType.Int,4)};
                    parameters[0].Value = Convert.ToInt32(_classID);
                    parameters[1].Value = Convert.ToInt32(_parentID);
                    parameters[2].Value = Convert.ToInt32(_channelID);
                    parameters[3].Direction = ParameterDirection.ReturnValue;
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Class_Update_Simple", parameters);
                    return (int)(parameters[3].Value);
                }
                return 1;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// 修改一个类别节点
        /// </summary>
        /// <param name="_classID">类别ID</param>
        /// <param name="_className">类别名称</param>
        /// <param name="_classDes">类别描述</param>
        public override int UpdateChannelClassDetail(string _classID, string _className, string _classDes)
        {
            try
            {
                // Only the ID and name are checked; the description is passed through as given.
                if ((!String.IsNullOrEmpty(_classID)) && (!String.IsNullOrEmpty(_className)))
                {
                    SqlParameter[] parameters ={
												   new SqlParameter("@Class_ID",SqlDbType.Int,4),
												   new SqlParameter("@Class_Name",SqlDbType.VarChar,50),
                                                   new SqlParameter("@Class_Des",SqlDbType.VarChar,1000),
                                                   new SqlParameter("@ReturnPara",SqlDbType.Int,4)};

                    parameters[0].Value = Convert.ToInt32(_classID);
                    parameters[1].Value = _className;
                    parameters[2].Value = _classDes;
                    parameters[3].Direction = ParameterDirection.ReturnValue;
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Class_Update", parameters);
                    return (int)(parameters[3].Value);
                }
                return 1;
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        ///  绑定菜单
        /// </summary>
        /// <param name="channelId"></param>
        /// <param name="dlist"></param>
        /// <param name="dr"></param>
        public override void BindDropDownList_Class(string channelId, DropDownList dlist, SqlDataReader dr)
        {
            try
            {
                // The list is cleared and a root entry with value "0" is added first, so the
                // top-level choice stays at index 0 even when the reader has no rows.
                dlist.Items.Clear();
                dlist.Items.Add(new ListItem("→顶级类别", "0"));
                while (dr.Read())
                {
                    string s = "";
                    string t = "";
                    // Depth 1 gets no padding, and each level beyond 1 adds one filler character.
                    // For example, Class_Depth 3 runs i=1 and i=2, giving two characters before
                    // the ┝ marker.
                    for (int i = 1; i < Convert.ToInt32(dr["Class_Depth"]); i++)
                    {
                        t += "\uE800";
                    }
                    // Column 1 supplies the display text and column 0 the item value. The reader
                    // must therefore have the ID first and the name second, plus a Class_Depth
                    // column.
                    s = t + "┝" + dr[1].ToString();
                    dlist.Items.Add(new ListItem(s, dr[0].ToString()));
                }
                // The reader is closed once the last row has been read, so the caller cannot read
                // from it afterwards.
                dr.Close();
            }
            catch
            {

            }
        }


        #endregion

        /// <summary>
        /// Passes item straight to getClassList and copies only the name, ID and channel ID into
        /// each TBClass; the other fields keep their defaults. An error partway through the read
        /// returns the rows gathered so far.
        /// </summary>
        public override IList<TBClass> GetClassList(int item)
        {
            IList<TBClass> list = new List<TBClass>();
            try {
                SqlParameter[] prams ={
                          new SqlParameter("@item",SqlDbType.Int)
                                      };
                prams[0].Value = item;
                SqlDataReader datareader=SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction,CommandType.StoredProcedure,"getClassList",prams);
                while (datareader.Read()) {
                   TBClass info=new TBClass();
                   info.Class_Name =GetSafeData.ValidateDataReader_S(datareader,"Class_Name");
                   info.Class_ID = GetSafeData.ValidateDataReader_N(datareader, "Class_ID");
                   info.Channel_ID =  GetSafeData.ValidateDataReader_N(datareader, "Channel_ID");
                   list.Add(info);
                }
                datareader.Close();
            }
            catch
            { }
            return list;
        }
	}
}
