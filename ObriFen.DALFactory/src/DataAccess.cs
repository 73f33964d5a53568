using System.Configuration;
using System.Reflection;
namespace ObriFen.DALFactory
{
    /// <summary>
    ///     DataAccess 抽象工厂
    /// </summary>
    public sealed class DataAccess
    {
        /// <summary>
        /// Read once, when the type is first used. The same value serves both as the assembly name
        /// given to Assembly.Load and as the namespace prefix of every class created below, so the
        /// data-access assembly's name must equal its root namespace. A changed setting takes
        /// effect only after the application domain restarts.
        /// </summary>
        private static readonly string path = ConfigurationManager.AppSettings["WebDAL"];

        /// <summary>
        ///     创建 sqlCacheDependy 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.SqlCacheDependy CreateSqlCacheInstance()
        {
            // The type name is case-sensitive: "sqlCacheDependy" must match the class name in the
            // data-access assembly letter for letter.
            string className = path + ".sqlCacheDependy";
            // Assembly.Load resolves a display name such as "MyDal" from the application's probing
            // paths, not a file path. CreateInstance needs a public parameterless constructor and
            // returns null when no type has that exact name, in which case the cast passes null to
            // the caller instead of failing here.
            return (IDAL.SqlCacheDependy)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Velvilix_config 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IVelvilix_config CreateVelvilixConfig()
        {
            string className = path + ".Velvilix_config";
            // When "WebDAL" is missing from the settings, path is null, and Assembly.Load(null)
            // throws ArgumentNullException on every factory call, not at startup.
            return (IDAL.IVelvilix_config)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 VelvilixChannel 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IVelvilixChannel CreateVelvilixChannel()
        {
            string className = path + ".VelvilixChannel";
            return (IDAL.IVelvilixChannel)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Adminstrator 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.Adminstrator CreateAdminInstance()
        {
            string className = path + ".Adminstrator";
            return (IDAL.Adminstrator)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Velvilix_ChannelClass
        /// </summary>
        /// <returns></returns>
        public static IDAL.IVelvilixChannelClass CreateVelvilixChannelClass()
        {
            string className = path + ".VelvilixChannelClass";
            return (IDAL.IVelvilixChannelClass)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        /// 创建 Velvilix_Article
        /// </summary>
        /// <returns></returns>
        public static IDAL.IVelvilixArticle CreateVelvilixArticle()
        {
            string className = path + ".VelvilixArticle";
            return (IDAL.IVelvilixArticle)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_AgencyRegion 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_AgencyRegion CreateInstance()
        {
            // The method name is generic, but it builds only the YX_AgencyRegion implementation.
            string className = path + "." + "YX_AgencyRegion";
            return (IDAL.IYX_AgencyRegion)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Enterprise 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IEnterprise CreateEnterprise()
        {
            string className = path + "." + "Enterprise";
            return (IDAL.IEnterprise)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Trade_Class 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.ITrade_Class CreateTrade_Class()
        {
            string className = path + "." + "Trade_Class";
            return (IDAL.ITrade_Class)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 PublishJob 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IPublishJob CreateInstances()
        {
            // The plural name is easy to confuse with CreateInstance; it returns the PublishJob
            // implementation.
            string className = path + "." + "PublishJob";
            return (IDAL.IPublishJob)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Area 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IArea CreateArea()
        {
            string className = path + "." + "Area";
            return (IDAL.IArea)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 JobTemplate 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IJobTemplate CreateJobTemplate()
        {
            string className = path + "." + "JobTemplate";
            return (IDAL.IJobTemplate)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 TrainInsite 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.ItrainInsite CreateInstanceforTrain()
        {
            // This method requests the type "TrainInstit", a name that differs from the
            // "TrainInsite" in the summary and the interface, so the class in the data-access
            // assembly must carry this exact spelling.
            string className = path + "." + "TrainInstit";
            // If the type is found but does not implement IDAL.ItrainInsite, this cast throws
            // InvalidCastException, while a type that is not found yields null.
            return (IDAL.ItrainInsite)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 OrganInfo 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IOrganInfo createInstance()
        {
            // This differs from CreateInstance only in letter case and builds the OrganInfo
            // implementation.
            string className = path + "." + "OrganInfo";
            return (IDAL.IOrganInfo)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_GeRenInfo 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_GeRenInfo CreateYX_GeRenInfo()
        {
            string className = path + "." + "YX_GeRenInfo";
            return (IDAL.IYX_GeRenInfo)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_Region 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_Region CreateYX_Region()
        {
            string className = path + "." + "YX_Region";
            return (IDAL.IYX_Region)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_WorkShenQing 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_WorkShenQing CreateYX_WorkShenQing()
        {
            string className = path + "." + "YX_WorkShenQing";
            return (IDAL.IYX_WorkShenQing)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_QiuZhiXin 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_QiuZhiXin CreateYX_QiuZhiXin()
        {
            string className = path + "." + "YX_QiuZhiXin";
            return (IDAL.IYX_QiuZhiXin)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_Jianli 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_Jianli CreateYX_Jianli()
        {
            string className = path + "." + "YX_Jianli";
            return (IDAL.IYX_Jianli)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_HuiShouZhan 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_HuiShouZhan CreateYX_HuiShouZhan()
        {
            string className = path + "." + "YX_HuiShouZhan";
            return (IDAL.IYX_HuiShouZhan)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_Resume 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_Resume CreateYX_Resume()
        {
            string className = path + "." + "YX_Resume";
            return (IDAL.IYX_Resume)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Professional 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IProfessional CreateProfessionalInstance()
        {
            string className = path + "." + "Professional";
            return (IDAL.IProfessional)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Student 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IStudentInfo CreateStudentInstance()
        {
            // The class name is "Student" while the interface is IStudentInfo, so the names do not
            // follow the same pattern here.
            string className = path + ".Student";
            return (IDAL.IStudentInfo)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        ///     创建 Velvilix_CMSModel 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IVelvilix_CMSModel CreateVelvilix_CMSModel()
        {
            string className = path + "." + "Velvilix_CMSModel";
            return (IDAL.IVelvilix_CMSModel)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 Velvilix_template 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IVelvilix_template CreateVelvilix_template()
        {
            string className = path + "." + "Velvilix_template";
            return (IDAL.IVelvilix_template)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 PublishNews 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.INews CreateNewsInstance()
        {
            // The class name "PublishNews" does not match the interface name INews, so renaming
            // either one does not carry over to the other.
            string className = path + ".PublishNews";
            return (IDAL.INews)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        ///     创建 YX_Link 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns>SQL Server的数据访问类实例</returns>
        public static IDAL.IYX_Link CreateYX_Link()
        {
            string className = path + "." + "YX_Link";
            return (IDAL.IYX_Link)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建 Jobbookmark 的SQL SERVER的数据访问类实例
        /// </summary>
        /// <returns></returns>
        public static IDAL.IJobBookmark CreateJobBoolmark()
        {
            // The class "JobBookmark" is created by a method named CreateJobBoolmark; callers go
            // by the method name, so the class keeps its own spelling.
            string className = path + ".JobBookmark";
            return (IDAL.IJobBookmark)Assembly.Load(path).CreateInstance(className);
        }

        /// <summary>
        /// This creates the YX_OtherComType implementation from the configured data-access
        /// assembly, in the same way as the other factory methods.
        /// </summary>
        public static IDAL.IYX_OtherComType CreateYX_OtherComType()
        {
            // As in every method here, a new instance is made on each call and nothing is cached,
            // so callers do not share state through this factory.
            string cassName = path + ".YX_OtherComType";
            return (IDAL.IYX_OtherComType)Assembly.Load(path).CreateInstance(cassName);
        }

        /// <summary>
        /// 创建 Velvilix_loginLog 的SQL Server的数据访问类实例
        /// </summary>
        /// <returns></returns>
        public static IDAL.IVelvilix_loginLog CreateVelvilix_loginLog()
        {
            string className = path + "." + "Velvilix_loginLog";
            return (IDAL.IVelvilix_loginLog)Assembly.Load(path).CreateInstance(className);
        }
        /// <summary>
        /// 创建 面试邀请 
        /// </summary>
        /// <returns></returns>
        public static IDAL.IYX_InvitationInterview CreateYX_InvitationInterview()
        {
            // The class name must keep the exact spelling "YX_InvitationInterview" used in the
            // data-access assembly.
            string cassName = path + ".YX_InvitationInterview";
            return (IDAL.IYX_InvitationInterview)Assembly.Load(path).CreateInstance(cassName);
        }

        /// <summary>
        /// 创建 YX_Meta
        /// </summary>
        /// <returns></returns>
        public static IDAL.IYX_Meta CreateYX_Meta()
        {
            string cassName = path + ".YX_Meta";
            return (IDAL.IYX_Meta)Assembly.Load(path).CreateInstance(cassName);
        }
    }
}
