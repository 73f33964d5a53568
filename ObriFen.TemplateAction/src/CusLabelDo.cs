/*
 * Stores and reads custom labels and the kinds they are grouped under, using the tables
 * YX_CusLabelKind and YX_CusLabels. Every statement goes through SqlHelper with the
 * ConnectionStringLocalTransactionHr connection string and named parameters. All methods are
 * static and share no state. Errors are swallowed rather than thrown: adds and label updates
 * return -1, reads return an empty DataSet or empty string, name checks return 0, and void methods
 * do nothing. A label points to its kind by storing the kind's ID in CusLabel_Kind, which is why
 * deleting a kind also deletes that kind's labels.
 */
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility; 
 

namespace ObriFen.TemplateAction
{
    /// <summary>
    /// 自定义标签的方法
    /// </summary>
    public class CusLabelDo
    {
        /// <summary>
        /// 添加标签类型
        /// </summary>
        /// <param name="_kindName"></param>
        /// <returns></returns>
        public static int CusLabelKind_Add(string _kindName)
        {
            // A null or empty name never reaches the database and returns -1. A failed insert also
            // returns -1, so callers cannot tell the two cases apart from the result.
            if (!string.IsNullOrEmpty(_kindName))
            {
                try
                {
                    // The name is bound with an explicit SqlDbType.Text instead of a type inferred
                    // from the string. CusLabelKind_Date is set on the server by getdate(), not
                    // from the client clock.
                    SqlParameter _kindNameParm=new SqlParameter("@_kindName",SqlDbType.Text);
                    _kindNameParm.Value=_kindName;
                    // On success the value from SqlHelper.ExecuteNonQuery is returned unchanged.
                    // Any exception is turned into -1 by the catch below.
                    return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,
                        "insert into YX_CusLabelKind(CusLabelKind_Name,CusLabelKind_Date)values(@_kindName,getdate())",_kindNameParm);
                }
                catch
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// 获取标签类型
        /// </summary>
        /// <returns></returns>
        public static DataSet GetLabelKindName()
        {
            // Starting from an empty DataSet means a failed query still returns a non-null object,
            // but one with no tables. Callers must check Tables.Count before reading Tables[0].
            DataSet ds=new DataSet();
            try
            {
                // Kinds are ordered by CusLabelKind_Date descending, newest first.
                // UpdateLabelKindName resets this date, so a renamed kind moves to the top of this
                // list.
                ds=SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,
                    "select CusLabelKind_ID,CusLabelKind_Name,CusLabelKind_Date from YX_CusLabelKind order by CusLabelKind_Date desc");
            }
            catch
            {

            }
            return ds;
        }

        /// <summary>
        /// 删除标签类型
        /// </summary>
        /// <param name="_id"></param>
        public static void DelLabelKindName(string _id)
        {
            // An empty id skips both deletes.
            if (!string.IsNullOrEmpty(_id))
            {
                try
                {
                    // The kind row is deleted first. The two deletes are separate commands in
                    // separate try blocks with no transaction around them, so if this one fails
                    // the label delete below still runs.
                    SqlParameter _idParm = new SqlParameter("@_id", _id);
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,"delete from YX_CusLabelKind where CusLabelKind_ID=@_id",_idParm);
                }
                catch
                {

                }
                try
                {
                    // Deletes every label whose CusLabel_Kind holds the id of the kind just
                    // removed, so that kind's labels go with it.
                    SqlParameter _kindParm = new SqlParameter("@_id", _id);
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "delete from YX_CusLabels where CusLabel_Kind=@_id", _kindParm);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 修改类型
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_name"></param>
        public static void UpdateLabelKindName(string _id,string _name)
        {
            // Both id and name must be non-empty; otherwise the call does nothing and reports
            // nothing.
            if (!string.IsNullOrEmpty(_id) && !string.IsNullOrEmpty(_name))
            {
                try
                {
                    SqlParameter _nameParm = new SqlParameter("@_name", _name);
                    SqlParameter _idParm = new SqlParameter("@_id", _id);
                    // Besides the rename, CusLabelKind_Date is stamped with getdate().
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,
                        "update YX_CusLabelKind set CusLabelKind_Name=@_name,CusLabelKind_Date=getdate() where CusLabelKind_ID=@_id",_nameParm,_idParm);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 检查是否存在同名的
        /// _id：当前标签的id
        /// _val：检查的标签名
        /// </summary>
        /// <param name="_val"></param>
        /// <returns></returns>
        public static int CheckLabelKindNameSame(string _id,string _val)
        {
            try
            {
                // Returns 1 when some kind other than the one with id _id already uses the name
                // _val, and 0 otherwise. Passing the edited kind's own id lets it keep its current
                // name. An id that matches no row makes the check cover every kind.
                if (!string.IsNullOrEmpty(_id) && !string.IsNullOrEmpty(_val))
                {
                    int _check = 0;
                    SqlParameter _valParm = new SqlParameter("@_val", _val);
                    SqlParameter _idParm = new SqlParameter("@_id", _id);
                    SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 1 CusLabelKind_ID from YX_CusLabelKind where CusLabelKind_Name=@_val and CusLabelKind_ID<>@_id", _valParm, _idParm);
                    // Because of top 1 the reader yields at most one row, so this loop runs zero
                    // or one times and only sets the flag.
                    while (reader.Read())
                    {
                        _check = 1;
                    }
                    // Any exception, including a failed connection or read, lands in the catch and
                    // returns 0, the same answer as "no duplicate".
                    reader.Close();
                    return _check;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 得到单个的标签类型
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public static string GetSingleLabelKindName(string _id)
        {
            if (!string.IsNullOrEmpty(_id))
            {
                try
                {
                   SqlParameter _idParm = new SqlParameter("@_id", _id);
                   // The scalar result is cast straight to string. An empty id, or any exception
                   // including a failed cast, yields the empty string instead.
                   return (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,"select top 1 CusLabelKind_Name from YX_CusLabelKind where CusLabelKind_ID=@_id",_idParm);
                }
                catch
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }
                
        /// <summary>
        /// 添加标签
        /// </summary>
        /// <param name="_name"></param>
        /// <param name="_kind"></param>
        /// <param name="_des"></param>
        /// <param name="_content"></param>
        /// <returns></returns>
        public static int AddCusLabel(string _name,string _kind,string _des,string _content)
        {
            // Name, kind and content are required, but the description is not. A null description
            // is stored as an empty string.
            if (!string.IsNullOrEmpty(_name) && !string.IsNullOrEmpty(_kind) && !string.IsNullOrEmpty(_content))
            {
                try
                {
                    // Content is bound as SqlDbType.Text so long template markup is sent with that
                    // type. The other parameters infer their type from the string value.
                    SqlParameter _content_Param=new SqlParameter("@LabelContent",SqlDbType.Text);
                    _content_Param.Value=_content;
                    SqlParameter _name_Param = new SqlParameter("@LabelName", _name);
                    SqlParameter _des_Param = new SqlParameter("@LabelDes", _des ?? "");
                    SqlParameter _kind_Param = new SqlParameter("@LabelKind", _kind);
                    // SqlClient matches parameters by name, so their order in this argument list
                    // need not follow the column order in the SQL. The result is
                    // SqlHelper.ExecuteNonQuery's value, or -1 on an exception.
                    return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,
                        "insert into YX_CusLabels(CusLabel_Name,CusLabel_Des,CusLabel_Content,CusLabel_Date,CusLabel_Kind)values(@LabelName,@LabelDes,@LabelContent,getdate(),@LabelKind)",
                        _content_Param,_name_Param,_des_Param,_kind_Param);
                }
                catch
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 检查是否存在同名的
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_val"></param>
        /// <returns></returns>
        public static int CheckLabelNameSame(string _id, string _val)
        {
            try
            {
                // Same duplicate check as CheckLabelKindNameSame, but against label names in
                // YX_CusLabels. A result of 1 means a different label already has this name.
                if (!string.IsNullOrEmpty(_id) && !string.IsNullOrEmpty(_val))
                {
                    int _check = 0;
                    SqlParameter _valParm = new SqlParameter("@_val", _val);
                    SqlParameter _idParm = new SqlParameter("@_id", _id);
                    SqlDataReader reader = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, "select top 1 CusLabel_ID from YX_CusLabels where CusLabel_Name=@_val and CusLabel_ID<>@_id", _valParm, _idParm);
                    while (reader.Read())
                    {
                        _check = 1;
                    }
                    reader.Close();
                    return _check;
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 得到标签
        /// </summary>
        /// <returns></returns>
        public static DataSet GetCusLabel()
        {
            // Returns all labels with the highest CusLabel_ID first. On an error the DataSet stays
            // empty, with no tables.
            DataSet ds=new DataSet();
            try
            {
                ds=SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr,CommandType.Text,
                    "select CusLabel_ID,CusLabel_Name,CusLabel_Des,CusLabel_Content,CusLabel_Date,CusLabel_Kind from YX_CusLabels order by CusLabel_ID desc");
            }
            catch
            {

            }
            return ds;
        }

        /// <summary>
        /// 得到单个的标签
        /// </summary>
        /// <returns></returns>
        public static DataSet GetCusLabel(string _id)
        {
            // An empty id or an exception leaves the returned DataSet without tables.
            DataSet ds = new DataSet();
            if (!string.IsNullOrEmpty(_id))
            {
                try
                {
                    SqlParameter _idParm = new SqlParameter("@_id", _id);
                    ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                        "select CusLabel_ID,CusLabel_Name,CusLabel_Des,CusLabel_Content,CusLabel_Date,CusLabel_Kind from YX_CusLabels  where  CusLabel_ID=@_id", _idParm);
                }
                catch
                {
                   
                }
            }
            return ds;
        }

        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="_id"></param>
        public static void DelCusLabel(string _id)
        {
            // Deletes only the label row; its kind is left untouched.
            if (!string.IsNullOrEmpty(_id))
            {
                try
                {
                    SqlParameter _idParm = new SqlParameter("@_id", _id);
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr,
                        CommandType.Text, "delete from YX_CusLabels where CusLabel_ID=@_id", _idParm); 
                }
                catch
                {

                }
            }
        }


        /// <summary>
        /// 修改标签
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_name"></param>
        /// <param name="_kind"></param>
        /// <param name="_des"></param>
        /// <param name="_content"></param>
        /// <returns></returns>
        public static int UpdateCusLabel(string _id,string _name, string _kind, string _des, string _content)
        {
            // Validation follows AddCusLabel. The update can move the label to another kind, and
            // it refreshes CusLabel_Date with getdate().
            if (!string.IsNullOrEmpty(_name) && !string.IsNullOrEmpty(_kind) && !string.IsNullOrEmpty(_content))
            {
                try
                {
                    SqlParameter _content_Param=new SqlParameter("@LabelContent",SqlDbType.Text);
                    _content_Param.Value = _content;
                    SqlParameter _name_Param = new SqlParameter("@LabelName", _name);
                    SqlParameter _des_Param = new SqlParameter("@LabelDes", _des ?? "");
                    SqlParameter _kind_Param = new SqlParameter("@LabelKind", _kind);
                    SqlParameter _id_Param = new SqlParameter("@LabelID", _id);
                    // Returns SqlHelper.ExecuteNonQuery's value, or -1 when an exception is
                    // caught.
                    return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text,
                        "update YX_CusLabels set CusLabel_Name=@LabelName,CusLabel_Des=@LabelDes,CusLabel_Content=@LabelContent,CusLabel_Date=getdate(),CusLabel_Kind=@LabelKind where CusLabel_ID=@LabelID",
                        _content_Param,_name_Param,_des_Param,_kind_Param,_id_Param);
                }
                catch
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

    }
}
