/*
 * Wraps the stored procedures that maintain a two-level trade classification: first-level classes,
 * and second-level classes tied to a parent id, each with add, list, rename and delete calls, plus
 * a direct SQL lookup of one class name. Every method binds VarChar(50) parameters, runs against
 * SqlHelper's Hr connection string and swallows all exceptions. Writes therefore give callers no
 * failure signal, and reads fall back to an empty DataSet or an empty string. The level is chosen
 * by which overload or method is called, not by a flag.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ObriFen.DBUtility;
using ObriFen.IDAL;
namespace ObriFen.DAL
{
    /// <summary>
    /// 数据访问类:Trade_Class
    /// </summary>
    public class Trade_Class : ITrade_Class
    {
        public Trade_Class()
        { }

        #region  BasicMethod

        /// <summary>
        /// 增加一级分类
        /// </summary>
        /// <param name="_className"></param>
        public void Class_Add(string _className)
        {
            try
            {
                // The single-argument overload goes to the first-level procedure, and the
                // two-argument overload below targets the second-level one.
                SqlParameter paras1 = new SqlParameter("@className", SqlDbType.VarChar, 50);
                paras1.Value = _className;
                SqlParameter[] paras = { paras1 };

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_TradeClass_Add", paras);
            }
            catch { }
        }
        /// <summary>
        /// 增加二级分类
        /// </summary>
        public void Class_Add(string _className,string _parentClassId)
        {
            try
            {                
                // The parent id is sent as @parentClassId here, while the second-level list method
                // sends its parent as @parentId, so each name must match what its own procedure
                // declares.
                SqlParameter[] paras ={
                        new SqlParameter("@className",SqlDbType.VarChar,50),
                        new SqlParameter("@parentClassId",SqlDbType.VarChar,50)
                                    };
                paras[0].Value = _className; paras[1].Value = _parentClassId;
                
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_TradeClassSec_Add", paras);
            }
            catch { }
        }
        /// <summary>
        /// 检索一级分类列表
        /// </summary>
        /// <returns></returns>
        public DataSet Class_Select()
        {
            // Created before the try so that a failed call returns an empty DataSet with no tables
            // rather than null, which means callers should check Tables.Count before reading
            // Tables[0].
            DataSet _ds = new DataSet();
            try
            {
                _ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_TradeClass_Select", null);
            }
            catch { }
            return _ds;
        }
        /// <summary>
        /// 检索二级分类
        /// </summary>
        /// <param name="_parentClassId"></param>
        /// <returns></returns>
        public DataSet Class_Select(string _parentClassId)
        {
            DataSet _ds = new DataSet();
            try
            {
                SqlParameter paras1 = new SqlParameter("@parentId",SqlDbType.VarChar,50);
                paras1.Value = _parentClassId;
                SqlParameter[] paras = { paras1 };
                // Returns only the second-level classes whose parent matches _parentClassId, and
                // on error the empty DataSet created above is returned.
                _ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_TradeClassSec_Select",paras);
            }
            catch { }
            return _ds;
        }
        /// <summary>
        /// 删除分类
        /// </summary>
        public void Class_Delete(string _classId)
        {
            try
            {
                SqlParameter paras1 = new SqlParameter("@classId",SqlDbType.VarChar,50);
                paras1.Value = _classId;
                SqlParameter[] paras = { paras1 };

                // Deletes through the first-level procedure only, while second-level entries go
                // through ClassSec_Delete below, so the caller must know which level an id belongs
                // to.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_TradeClass_Delete",paras);
            }
            catch { }
        }
        public void ClassSec_Delete(string _classId)
        {
            try
            {
                SqlParameter paras1 = new SqlParameter("@classId", SqlDbType.VarChar, 50);
                paras1.Value = _classId;
                SqlParameter[] paras = { paras1 };
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_TradeClassSec_Delete", paras);
            }
            catch { }
        }
        /// <summary>
        /// 更新分类名称
        /// </summary>
        public void Class_Update(string _classId, string _className)
        {
            try
            {
                SqlParameter[] paras ={ 
                           new SqlParameter("@classId",SqlDbType.VarChar,50),
                           new SqlParameter("@className",SqlDbType.VarChar,50) 
                                    };
                // Values are assigned by index, so they must stay in declaration order: the id
                // first, then the new name.
                paras[0].Value=_classId;paras[1].Value=_className;

                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_TradeClass_Update", paras);
            }
            catch { }
        }
        /// <summary>
        /// 更新分类名称
        /// </summary>
        public void ClassSec_Update(string _classId, string _className)
        {
            try
            {
                SqlParameter[] paras ={ 
                       new SqlParameter("@classId", SqlDbType.VarChar, 50),
                           new SqlParameter("@className",SqlDbType.VarChar,50) 
                                    };
                paras[0].Value = _classId; paras[1].Value = _className;

                // Same shape as Class_Update, but it renames a second-level class through its own
                // procedure.
                SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.StoredProcedure, "sp_TradeClassSec_Update", paras);
            }
            catch { }
        }
        /// <summary>
        /// 显示行业分类名称
        /// </summary>
        /// <param name="_id">行业分类ID</param>
        /// <param name="_type">1:二级行业分类；其它：一级行业分类</param>
        /// <returns></returns>
        public string ShowTradeClassName(string _id, string _type)
        {
            // Starts as an empty string, which is what callers get back for empty arguments or any
            // exception.
            string _str = "";
            try
            {
                if (!String.IsNullOrEmpty(_id) && !String.IsNullOrEmpty(_type))
                {
                    string _select = "select Class_Name from YX_TradeClass where Class_ID=@id";
                    // Only the exact text "1" selects the second-level table, and any other
                    // non-empty value, such as "2", reads the first-level table; both queries are
                    // fixed strings with the id bound as @id.
                    if (_type == "1")
                    { _select = "select Class_Name from YX_TradeClass_Sec where Sec_Class_ID=@id"; }
                    SqlParameter paras1 = new SqlParameter("@id", SqlDbType.VarChar, 50);
                    paras1.Value = _id;
                    SqlParameter[] paras = { paras1 };
                    // A database null in Class_Name makes the string cast throw, which leaves _str
                    // empty.
                    _str = (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, _select, paras);
                }
            }
            catch { }
            return _str;
        }
        #endregion  BasicMethod
    }
}
