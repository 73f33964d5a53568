/*
 * Reads and writes rows of the Velvilix_channel table and builds an admin navigation snippet from
 * YX_InforChannel. AddChannel picks one of two INSERT statements and fills a parameter array from
 * GetAddparaList or GetChannelout. Both arrays come from SqlHelper's cache, keyed by the SQL text,
 * so the placeholder fields, the SQL constants and the indexes AddChannel fills must stay in the
 * same order. Updates, directory checks and deletes run stored procedures and turn their outcome
 * into bool or int results. The navigation lookup uses the Hr connection string and every other
 * query uses the main one; most public methods catch every exception and return an empty, null,
 * false or -1 value.
 */
using System;
using System.Collections.Generic;
using ObriFen.DBUtility;
using ObriFen.Model;
using System.Data.SqlClient;
using System.Data;

namespace ObriFen.DAL
{
    public class VelvilixChannel : ObriFen.IDAL.IVelvilixChannel
    {
        private string CHANNELNAME = "@channelName";
        private string CHANNELSHORTNAME = "@channelShortNam";
        private string CHANNELTYPE = "@channelType";
        private string ISOPEN = "@isOpen";
        private string CHANNELNOTE = "@channelNote";
        private string CHANNELDIR = "@channelDir";
        private string CHANNELDEFTEMP = "@channelDefTemp";  //首页模板
        private string CHANNELLSTTEMP = "@channelLstTemp";  //列表模板
        private string CHANNELCNTTEMP = "@channelCntTemp";  //内容模板
        private string CHANNELLINKURL = "@linkurl";

        /// <summary>
        /// Insert used when AddChannel's Flag is not "in": it stores linkurl and no template
        /// columns, and lists channelDir before channelNote, the order GetChannelout follows.
        /// </summary>
        private const string SQL_ADD_CHANNEL_OUT = "insert into Velvilix_channel(channelName,channelShortNam,channelType,isOpen,channelDir,channelNote,linkurl)values(@channelName,@channelShortNam,@channelType,@isOpen,@channelDir,@channelNote,@linkurl)";
        /// <summary>
        /// Insert used when Flag is "in": it stores the three template columns but no linkurl, with
        /// channelNote before channelDir as in GetAddparaList.
        /// </summary>
        private const string SQL_ADD_CHANNEL = "INSERT INTO Velvilix_channel(channelName,channelShortNam,channelType,isOpen,channelNote,channelDir,channelDefTemp,channelLstTemp,channelCntTemp) VALUES(@channelName,@channelShortNam,@channelType,@isOpen,@channelNote,@channelDir,@channelDefTemp,@channelLstTemp,@channelCntTemp)";
        /// <summary>
        /// Matches on channelName rather than ID, so every row sharing that name is switched
        /// together.
        /// </summary>
        private const string SQL_CLOSE_OR_OPEN_CHN = "UPDATE Velvilix_channel SET isOpen=@isOpen WHERE channelName=@channelName ";

        /// <summary>
        /// Looks up the channel's YX_Name by YX_ID and wraps it in HTML with links to the class
        /// list, class add, article manage and article add pages, each carrying channelID in the
        /// query string. A null or empty id, or any exception during the lookup, returns the empty
        /// string.
        /// </summary>
        public override string ChannelNavigation(string _channelId)
        {
            string outString =  "";
            try
            {
                if (!string.IsNullOrEmpty(_channelId))
                {
                    string _sql = "Select YX_Name from YX_InforChannel where YX_ID=@YX_ID";
                    SqlParameter[] _params = { new SqlParameter("@YX_ID", _channelId) };
                    // If the scalar result is null, ToString throws here and the catch below
                    // leaves outString empty.
                    string ChannelName = SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, _sql, _params).ToString();
                    outString = "&nbsp;频道：<font color='red'><u>" + ChannelName + "</u></font>的文章|类别管理<font color='#11ACE5'>↓</font>&nbsp;[&nbsp;<a href='Channel_Class_Manage.aspx?channelID=" + _channelId + "'>类别列表</a>&nbsp;&nbsp;&nbsp;<a href='Channel_Class_Add.aspx?channelID=" + _channelId + "'>添加类别</a>&nbsp;&nbsp;&nbsp;<a href='Article_Manage.aspx?channelID=" + _channelId + "'>文章管理</a>&nbsp;&nbsp;&nbsp;&nbsp;<a href='Add_Article.aspx?channelID=" + _channelId + "'>添加文章</a>&nbsp;]";
                }
            }
            catch
            { }
            return outString;
        }

        /// <summary>
        /// Inserts one channel and returns what ExecuteNonQuery returns. Only the exact,
        /// case-sensitive Flag "in" writes the template columns; any other value, null included,
        /// writes linkUrl instead. Exceptions are not caught here and reach the caller.
        /// </summary>
        public override int AddChannel(Velvilix_channel __info, string Flag)
        {
            if (Flag == "in")
            {
                // These indexes follow GetAddparaList's order: name, short name, type, isOpen,
                // note, dir, then the three templates. Swapping two entries would store values in
                // the wrong columns or fail type conversion.
                SqlParameter[] param = GetAddparaList();
                param[0].Value = __info.channelName;
                param[1].Value = __info.channelShortNam;
                param[2].Value = __info.channelType;
                // true is stored in the Bit parameter as 1, false as 0.
                param[3].Value = __info.isOpen ? 1 : 0;
                param[4].Value = __info.channelNote;
                param[5].Value = __info.channelDir;
                param[6].Value = __info.channelDefTemp;
                param[7].Value = __info.channelLstTemp;
                param[8].Value = __info.channelCntTemp;

                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_ADD_CHANNEL, param);
            }
            else
            {
                // GetChannelout's order differs from the "in" branch: dir is at index 4, note at
                // 5, then linkUrl at 6.
                SqlParameter[] param = GetChannelout();
                param[0].Value = __info.channelName;
                param[1].Value = __info.channelShortNam;
                param[2].Value = __info.channelType;
                param[3].Value = __info.isOpen ? 1 : 0;
                param[4].Value = __info.channelDir;
                param[5].Value = __info.channelNote;
                param[6].Value = __info.linkUrl;

                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_ADD_CHANNEL_OUT, param);
            }
        }
        /// <summary>
        /// Loads every row of Velvilix_channel into a list, including ID and linkUrl; an empty
        /// table gives an empty list. If a row fails to convert, for example a null channelType
        /// that int.Parse rejects or a null ISOPEN the bool cast rejects, the exception is
        /// swallowed and the list holds only the rows read before it.
        /// </summary>
        public override IList<Velvilix_channel> GetAllChannelInfo()
        {
            IList<Velvilix_channel> outList = new List<Velvilix_channel>();
            try
            {
                const string SQL_GET_CHANNEL_All = "SELECT * FROM Velvilix_channel";
                using (SqlDataReader rdr = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_GET_CHANNEL_All, null))
                {
                    while (rdr.Read())
                    {
                        // This constructor overload takes ID first; GetSingleChannelInfo calls one
                        // without the ID argument.
                        Velvilix_channel info = new Velvilix_channel(DBUtility.GetSafeData.ValidateDataReader_N(rdr, "ID"),
                                                                                        DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelName"),
                                                                                        DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelShortNam"),
                                                                                        int.Parse(rdr["channelType"].ToString()),
                                                                                        (bool)rdr["ISOPEN"],
                                                                                        DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelNote"),
                                                                                        DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelDir"),
                                                                                        DBUtility.GetSafeData.ValidateDataReader_S(rdr, "linkUrl"),
                                                                                        DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelDefTemp"),
                                                                                        DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelLstTemp"),
                                                                                        DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelCntTemp"));

                        outList.Add(info);
                    }
                }
            }
            catch { }
            return outList;
        }

        /// <summary>
        /// Returns the nine parameters for SQL_ADD_CHANNEL, building them only when SqlHelper has
        /// nothing cached under that SQL text and then caching them. Declared lengths are name 50,
        /// short name 30, dir 30 and each template 100; the note is Text.
        /// </summary>
        internal SqlParameter[] GetAddparaList()
        {
            SqlParameter[] _ret = SqlHelper.GetCachedParameters(SQL_ADD_CHANNEL);
            if (_ret == null)
            {
                SqlParameter[] SqlParamsCache ={
                                                     new SqlParameter(CHANNELNAME,SqlDbType.VarChar,50),
                                                     new SqlParameter(CHANNELSHORTNAME,SqlDbType.VarChar,30),
                                                     new SqlParameter(CHANNELTYPE,SqlDbType.Int),
                                                     new SqlParameter(ISOPEN,SqlDbType.Bit),
                                                     new SqlParameter(CHANNELNOTE,SqlDbType.Text),
                                                     new SqlParameter(CHANNELDIR,SqlDbType.VarChar,30),
                                                     new SqlParameter(CHANNELDEFTEMP,SqlDbType.VarChar,100),
                                                     new SqlParameter(CHANNELLSTTEMP,SqlDbType.VarChar,100),
                                                     new SqlParameter(CHANNELCNTTEMP,SqlDbType.VarChar,100)
                                                     };
                _ret = SqlParamsCache;
                SqlHelper.CacheParameters(SQL_ADD_CHANNEL, _ret);
            }
            return _ret;
        }

        /// <summary>
        /// Sets isOpen for every channel with the given name and returns ExecuteNonQuery's result,
        /// or -1 if anything throws. The array is built fresh on each call rather than taken from
        /// the cache.
        /// </summary>
        public override  int CloseOrOpenChannel(string channelName, bool flag)
        {

            try
            {
                SqlParameter[] _Params ={
                                       new SqlParameter(ISOPEN,SqlDbType.Bit),
                                       new SqlParameter(CHANNELNAME,SqlDbType.VarChar,30),
                                       };
                _Params[0].Value = flag ? 0 : 1;
                _Params[1].Value = channelName;

                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_CLOSE_OR_OPEN_CHN, _Params);
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Fetches the channel with the given ID and returns null when no row matches or the query
        /// throws. If several rows matched, the loop would keep the last one read.
        /// </summary>
        public override Velvilix_channel GetSingleChannelInfo(string _channelID)
        {
            Velvilix_channel info = null;
            try
            {
                const string SQL_GET_CHANNEL_ONE = "SELECT * FROM Velvilix_channel WHERE ID=@ID";
                SqlParameter[] _params = { new SqlParameter("@ID", _channelID) };

                using (SqlDataReader rdr = SqlHelper.ExecuteReader (SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, SQL_GET_CHANNEL_ONE, _params))
                {
                    while (rdr.Read())
                    {
                        info = new Velvilix_channel(DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelName"),
                                                                DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelShortNam"),
                                                                int.Parse(rdr["channelType"].ToString()),
                                                                (bool)rdr["ISOPEN"],
                                                                DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelNote"),
                                                                DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelDir"),
                                                                DBUtility.GetSafeData.ValidateDataReader_S(rdr, "linkUrl"),
                                                                DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelDefTemp"),
                                                                DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelLstTemp"),
                                                                DBUtility.GetSafeData.ValidateDataReader_S(rdr, "channelCntTemp")
                                                                );
                    }
                }
            }
            catch {}
            return info;
        }
        
        /// <summary>
        /// Runs the sp_Channel_Dir procedure with the directory name and reads its return value: 1
        /// gives false and any other value gives true. A null or empty name skips the call and
        /// gives false, as does any exception.
        /// </summary>
        public override bool GetChannelDir(string _dir)
        {
            try
            {
                SqlParameter[] colParams;
                if (!string.IsNullOrEmpty(_dir))
                {
                    SqlParameter[] Params ={
                                       new SqlParameter("@DirName",SqlDbType.VarChar,80),
                                       new SqlParameter("@RetVal",SqlDbType.Int ),
                                   };
                    colParams = Params;
                    colParams[0].Value = _dir;
                    // Declaring @RetVal as ReturnValue makes it receive the procedure's RETURN
                    // status; without it the Value would stay null and the int cast below would
                    // throw into the catch.
                    colParams[1].Direction = ParameterDirection.ReturnValue;
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Channel_Dir", colParams);
                    // Example: RETURN 1 yields false; RETURN 0 or 2 yields true.
                    if ((int)colParams[1].Value == 1)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Updates one channel through sp_Channel_Update and returns true unless the procedure
        /// returns 0. _channelId and isOpen arrive as strings and go through Convert.ToInt32, so
        /// "5" and "1" work, while "abc" throws and the method returns false. A null or empty
        /// channel id returns false without calling the procedure.
        /// </summary>
        public override bool UpdateChannel(string _channelId, string isOpen, string des, string linkUrl, string indexTemp, string listTemp,string contentTemp)
        {
            try
            {
                SqlParameter[] colParams;
                if (!string.IsNullOrEmpty(_channelId))
                {
                    SqlParameter[] Params ={
                                       new SqlParameter("@ChannelID",SqlDbType.Int ),
                                       new SqlParameter("@isOpen",SqlDbType.Int ),
                                       new SqlParameter("@des",SqlDbType.VarChar,200),
                                       new SqlParameter("@linkUrl",SqlDbType.VarChar,80),
                                        new SqlParameter("@indexTemp",SqlDbType.VarChar,80),
                                          new SqlParameter("@listTemp",SqlDbType.VarChar,80),
                                            new SqlParameter("@contentTemp",SqlDbType.VarChar,80),
                                       new SqlParameter("@RetVal",SqlDbType.Int ),
                                   };
                    colParams = Params;
                    colParams[0].Value = Convert.ToInt32(_channelId);
                    colParams[1].Value = Convert.ToInt32(isOpen);
                    colParams[2].Value = des;
                    colParams[3].Value = linkUrl;
                    colParams[4].Value = indexTemp;
                    colParams[5].Value = listTemp;
                    colParams[6].Value = contentTemp;
                    // The last parameter receives the procedure's RETURN value and is read back by
                    // index 7; inserting parameters before it would shift that index.
                    colParams[7].Direction = ParameterDirection.ReturnValue;
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sp_Channel_Update", colParams);
                    if ((int)colParams[7].Value == 0)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the sql_deleteCHannel procedure for the given id and returns ExecuteNonQuery's
        /// result, or -1 if the call throws.
        /// </summary>
        public override int DeleteChannel(int id)
        {
            try
            {
                SqlParameter[] _params = getDeletePara();
                _params[0].Value = id;
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.StoredProcedure, "sql_deleteCHannel", _params);
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// Builds a fresh one-element parameter array on every call; unlike the insert builders it
        /// does not use SqlHelper's cache.
        /// </summary>
        internal SqlParameter[] getDeletePara()
        {
            SqlParameter[] _params ={
                                                   new SqlParameter("@id",SqlDbType.Int)
                                               };
            return _params;
        }
        /// <summary>
        /// Counterpart of GetAddparaList for SQL_ADD_CHANNEL_OUT: seven parameters cached under
        /// that SQL text, with dir before note and linkurl last, the order AddChannel's else branch
        /// fills.
        /// </summary>
        internal SqlParameter[] GetChannelout()
        {
            SqlParameter[] _ret = SqlHelper.GetCachedParameters(SQL_ADD_CHANNEL_OUT);
            if (_ret == null)
            {
                SqlParameter[] SqlParamsCache ={
                                                     new SqlParameter(CHANNELNAME,SqlDbType.VarChar,50),
                                                     new SqlParameter(CHANNELSHORTNAME,SqlDbType.VarChar,30),
                                                     new SqlParameter(CHANNELTYPE,SqlDbType.Int),
                                                     new SqlParameter(ISOPEN,SqlDbType.Bit),
                                                     new SqlParameter(CHANNELDIR,SqlDbType.VarChar,30),
                                                     new SqlParameter(CHANNELNOTE,SqlDbType.Text),
                                                    new SqlParameter(CHANNELLINKURL,SqlDbType.VarChar,100)
                                                     };
                _ret = SqlParamsCache;
                SqlHelper.CacheParameters(SQL_ADD_CHANNEL_OUT, _ret);
            }
            return _ret;
        }
    }
}
