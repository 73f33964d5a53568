/*
 * Abstract contract for reading and updating the base configuration object, Velvilix_config, and
 * for reading one setting as a string by its key.
 */
using System.Data.SqlClient;
using ObriFen.Model;
namespace ObriFen.IDAL
{
	/// <summary>
	/// 系统基本信息维护的数据接口
	/// </summary>
	public abstract class IVelvilix_config
	{
        public abstract int Update(ObriFen.Model.Velvilix_config info); 
		public abstract ObriFen.Model.Velvilix_config GetBaseConfig();
        public abstract string GetKey_Value(string key);
	} 
}
