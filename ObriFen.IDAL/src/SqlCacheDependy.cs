/*
 * Abstract contract whose implementations filter text, return a DataSet of reminder settings, and
 * insert a sqlCacheDependy record that returns an int.
 */
using System.Data; 
using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 栏目变更管理的数据接口
	/// </summary>
	public abstract class SqlCacheDependy
	{

        public abstract string outPut(string text);//关键词过滤
        public abstract System.Data.DataSet  GetAccess();//获取对应的栏目是否提醒更新
        public abstract int Insert(sqlCacheDependy info);//添加对应的栏目是否提醒更新

	}
}
