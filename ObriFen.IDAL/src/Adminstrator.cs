/*
 * Abstract data-access contract for administrator records of type Velvilix_admin: implementations
 * add and update records, list them, find one by id, check whether a user name exists, and check a
 * login.
 */
using ObriFen.Model;
using System.Collections.Generic;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 管理员管理的数据接口
	/// </summary>
	public abstract class Adminstrator
	{
        public abstract int AddAdmin(Velvilix_admin _info);//添加新管理员
        public abstract bool IsUserNameExists(string name); //判断用户名是否存在。
        public abstract bool IsUserNameExists(string name, int id); //判断用户名是否存在
        /// <summary>
        /// The id of the record to change is passed apart from the Velvilix_admin object.
        /// </summary>
        public abstract int Update(int Id, Velvilix_admin __Info); //更新资料（不包括修改密码）
        public abstract IList<Velvilix_admin> GetAdministrators();//读取管理员列表,返回管理员对象列表
        public abstract Velvilix_admin GetAdministratorById(int id);//根据id获取相应的管理员
        public abstract bool Login(string username, string password);//登陆判断
	}
}
