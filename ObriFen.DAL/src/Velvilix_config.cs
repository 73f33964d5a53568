/*
 * Reads and writes the site-wide settings in the Velvilix_config table, which the code treats as
 * one row: the read takes the top row and the update has no where clause. Update fills a 32-slot
 * parameter array from a Velvilix_config model by position. getCommdTex supplies that array,
 * building it once from the placeholder-name fields and storing it in SqlHelper under the UPDATE
 * text. GetBaseConfig maps each column back through GetSafeData helpers, and GetKey_Value reads
 * one column chosen by name. Update and GetBaseConfig use ConnectionStringLocalTransaction, while
 * GetKey_Value uses ConnectionStringLocalTransactionHr.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using ObriFen.DBUtility;
using ObriFen.Model;

namespace ObriFen.DAL
{
    /// <summary>
    /// jobConfig
    /// </summary>
    public class Velvilix_config: ObriFen.IDAL.IVelvilix_config
    {
        #region 常量定义

        /// <summary>
        /// SqlClient binds these placeholders by name, but Update fills the parameter array by
        /// index. The order built in getCommdTex and the indexes used in Update must stay in step,
        /// or values land in the wrong columns. The statement has no where clause, so it writes
        /// every row of Velvilix_config.
        /// </summary>
        private const string UPDATE = "update Velvilix_config set webName=@webName,webTitle=@webTitle,webUrl=@webUrl,installDir=@installDir,logoUrl=@logoUrl,copyRight=@copyRight,managerName=@managerName,Email=@Email,metaKeywords=@metaKeywords,metaContent=@metaContent,isOpen=@isOpen,closeRead=@closeRead,badWords=@badWords,smtpServer=@smtpServer,smtpPassword=@smtpPassword,smtpUser=@smtpUser,WebBannerAddress=@_webbanneraddress,Is_Reg=@_is_reg,Is_EmailValidate=@_is_emailvalidate,Is_Flag=@_is_flag,Is_EmailOneByOne=@_is_emailonebyone,Is_ValidateImg=@_is_validateimg,Is_ValidateQ=@_is_validateq,Q_1=@_q_1,A_1=@_a_1,Q_2=@_q_2,A_2=@_a_2,Q_3=@_q_3,A_3=@_a_3,UserNameShort=@_usernameshort,UserNameLength=@_usernamelength,No_Reg_UserName=@_no_reg_username";

        /// <summary>
        /// Placeholder names that getCommdTex passes to SqlParameter. Each one names a placeholder
        /// in UPDATE, where SqlClient binds the value by name.
        /// </summary>
        private string WEBNAME = "@webName";
        private string WEBTITLE = "@webTitle";
        private string WEBURL = "@webUrl";
        private string INSTALLDIR = "@installDir";
        private string LOGOURL = "@logoUrl";
        private string COPYRIGHT = "@copyRight";
        private string MANAGERNAME = "@managerName";
        private string EMAIL = "@EMAIL";
        private string METAKEYWORDS = "@metaKeywords";
        private string METACONTENT = "@metaContent";
        private string ISOPEN = "@isOpen";
        private string CLOSEREAD = "@closeRead";
        private string BADWORDS = "@badWords";
        private string SMTPSERVER = "@smtpServer";
        private string SMTPPASSWORD = "@smtpPassword";
        private string SMTPUSER = "@smtpUser";
        //webConfig
        private string _WEBBANNERADDRESS = "@_webbanneraddress";
        private string _IS_REG = "@_is_reg";
        private string _IS_EMAILVALIDATE = "@_is_emailvalidate";
        private string _IS_FLAG = "@_is_flag";
        private string _IS_EMAILONEBYONE = "@_is_emailonebyone";
        private string _IS_VALIDATEIMG = "@_is_validateimg";
        private string _IS_VALIDATEQ = "@_is_validateq";
        /// <summary>
        /// Three question/answer pairs, Q_1/A_1 to Q_3/A_3, sent in slots 23 to 28, each as VarChar
        /// of size 1000.
        /// </summary>
        private string _Q_1 = "@_q_1";
        private string _A_1 = "@_a_1";
        private string _Q_2 = "@_q_2";
        private string _A_2 = "@_a_2";
        private string _Q_3 = "@_q_3";
        private string _A_3 = "@_a_3";
        private string _USERNAMESHORT = "@_usernameshort";
        private string _USERNAMELENGTH = "@_usernamelength";
        private string _NO_REG_USERNAME = "@_no_reg_username";
        #endregion

        /// <summary>
        /// 更新velvilix配置信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public override int Update(ObriFen.Model.Velvilix_config info)
        {
            try
            {
                // Slots are assigned by index against the order getCommdTex built. For example,
                // slot 7 holds the EMAIL placeholder and gets info.Email, and slot 31, the last of
                // the 32, gets info.No_Reg_UserName.
                SqlParameter[] CommdTex = getCommdTex();
                CommdTex[0].Value = info.webName;
                CommdTex[1].Value = info.webTitle;
                CommdTex[2].Value = info.webUrl;
                CommdTex[3].Value = info.installDir;
                CommdTex[4].Value = info.logoUrl;
                CommdTex[5].Value = info.copyRight;
                CommdTex[6].Value = info.managerName;
                CommdTex[7].Value = info.Email;
                CommdTex[8].Value = info.metaKeywords;
                CommdTex[9].Value = info.metaContent;
                // isOpen goes in an Int parameter, as do the Is_* flags in slots 17 to 22 and the
                // two user-name numbers in slots 29 and 30.
                CommdTex[10].Value = info.isOpen;
                CommdTex[11].Value = info.closeRead;
                CommdTex[12].Value = info.badWords;
                CommdTex[13].Value = info.smtpServer;
                CommdTex[14].Value = info.smtpPassword;
                CommdTex[15].Value = info.smtpUser;
                CommdTex[16].Value = info.WebBannerAddress;
                CommdTex[17].Value = info.Is_Reg;
                CommdTex[18].Value = info.Is_EmailValidate;
                CommdTex[19].Value = info.Is_Flag;
                CommdTex[20].Value = info.Is_EmailOneByOne;
                CommdTex[21].Value = info.Is_ValidateImg;
                CommdTex[22].Value = info.Is_ValidateQ;
                CommdTex[23].Value = info.Q_1;
                CommdTex[24].Value = info.A_1;
                CommdTex[25].Value = info.Q_2;
                CommdTex[26].Value = info.A_2;
                CommdTex[27].Value = info.Q_3;
                CommdTex[28].Value = info.A_3;
                CommdTex[29].Value = info.UserNameShort;
                CommdTex[30].Value = info.UserNameLength;
                CommdTex[31].Value = info.No_Reg_UserName;
                // Returns the count of updated rows. Any exception while filling or running the
                // statement becomes -1.
                return SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, UPDATE, CommdTex);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 获得velvilix基本配置信息
        /// </summary>
        /// <returns></returns>
        public override ObriFen.Model.Velvilix_config GetBaseConfig()
        {
            // The model is created first, so an empty table or an exception gives the caller
            // default field values.
            ObriFen.Model.Velvilix_config info = new ObriFen.Model.Velvilix_config();
            try
            { 
                // top 1 limits the loop to at most one pass. With several rows, the row returned
                // is not fixed, since there is no order by.
                SqlDataReader read = SqlHelper.ExecuteReader(SqlHelper.ConnectionStringLocalTransaction, CommandType.Text, @"select top 1 * from Velvilix_config", null);
                while (read.Read())
                {
                    //velvilix基配置
                    info.webName = GetSafeData.ValidateDataReader_S(read, "webName");
                    info.webTitle = GetSafeData.ValidateDataReader_S(read, "webTitle");
                    info.webUrl = GetSafeData.ValidateDataReader_S(read, "webUrl");
                    info.installDir = GetSafeData.ValidateDataReader_S(read, "installDir");
                    info.logoUrl = GetSafeData.ValidateDataReader_S(read, "logoUrl");
                    info.copyRight = GetSafeData.ValidateDataReader_S(read, "copyRight");
                    info.managerName = GetSafeData.ValidateDataReader_S(read, "managerName");
                    info.Email = GetSafeData.ValidateDataReader_S(read, "Email");
                    info.metaContent = GetSafeData.ValidateDataReader_S(read, "metaContent");
                    info.metaKeywords = GetSafeData.ValidateDataReader_S(read, "metaKeywords");
                    // ValidateDataReader_N reads the columns that Update sends as Int, and _S
                    // reads the text ones.
                    info.isOpen = GetSafeData.ValidateDataReader_N(read, "isOpen");
                    info.closeRead = GetSafeData.ValidateDataReader_S(read, "closeRead");
                    info.badWords = GetSafeData.ValidateDataReader_S(read, "badWords");
                    info.smtpPassword = GetSafeData.ValidateDataReader_S(read, "smtpPassword");
                    info.smtpServer = GetSafeData.ValidateDataReader_S(read, "smtpServer");
                    info.smtpUser = GetSafeData.ValidateDataReader_S(read, "smtpUser");
                    //webConfig
                    info.WebBannerAddress = GetSafeData.ValidateDataReader_S(read, "WebBannerAddress");
                    info.Is_Reg = GetSafeData.ValidateDataReader_N(read, "Is_Reg");
                    info.Is_EmailValidate = GetSafeData.ValidateDataReader_N(read, "Is_EmailValidate");
                    info.Is_Flag = GetSafeData.ValidateDataReader_N(read, "Is_Flag");
                    info.Is_EmailOneByOne = GetSafeData.ValidateDataReader_N(read, "Is_EmailOneByOne");
                    info.Is_ValidateImg = GetSafeData.ValidateDataReader_N(read, "Is_ValidateImg");
                    info.Is_ValidateQ = GetSafeData.ValidateDataReader_N(read, "Is_ValidateQ");
                    info.Q_1 = GetSafeData.ValidateDataReader_S(read, "Q_1");
                    info.A_1 = GetSafeData.ValidateDataReader_S(read, "A_1");
                    info.Q_2 = GetSafeData.ValidateDataReader_S(read, "Q_2");
                    info.A_2 = GetSafeData.ValidateDataReader_S(read, "A_2");
                    info.Q_3 = GetSafeData.ValidateDataReader_S(read, "Q_3");
                    info.A_3 = GetSafeData.ValidateDataReader_S(read, "A_3");
                    info.UserNameShort = GetSafeData.ValidateDataReader_N(read, "UserNameShort");
                    info.UserNameLength = GetSafeData.ValidateDataReader_N(read, "UserNameLength");
                    info.No_Reg_UserName = GetSafeData.ValidateDataReader_S(read, "No_Reg_UserName");
                }
                // If a column read throws, the catch returns the model with only the fields set
                // before the failure.
                read.Close();
            }
            catch
            {
            }
            return info;
        }

        /// <summary>
        /// 获得某条配置属性的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override string GetKey_Value(string key)
        {
            try
            {
                // Only a plain identifier passes: a letter or underscore, then letters, digits or
                // underscores. The check exists because the name is placed directly into the SQL
                // text. For example, "webName" passes, while "webName from x" fails and returns an
                // empty string.
                if (key == null || !Regex.IsMatch(key, "^[A-Za-z_][A-Za-z0-9_]*$"))
                {
                    return "";
                }
                // The query has no where clause, so the scalar is this column from the first row
                // returned.
                string sql = string.Format("Select {0} from Velvilix_config", key);
                // If the scalar is null, ToString throws and the catch returns an empty string, as
                // it does when the column name does not exist.
                return SqlHelper.ExecuteScalar(SqlHelper.ConnectionStringLocalTransactionHr, CommandType.Text, sql, null).ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 更新配置所用的参数(缓存)
        /// </summary>
        /// <returns></returns>
        internal SqlParameter[] getCommdTex()
        {
            // Works like cacheNewsPara in PublishNews: the array is looked up by the UPDATE text
            // and is built and stored only on the first miss.
            SqlParameter[] Para = SqlHelper.GetCachedParameters(UPDATE);
            if (Para == null)
            {
                Para = new SqlParameter[]{
                new SqlParameter(WEBNAME, SqlDbType.VarChar,50),
                new SqlParameter(WEBTITLE, SqlDbType.VarChar, 50),
                new SqlParameter(WEBURL, SqlDbType.VarChar, 100),
                new SqlParameter(INSTALLDIR, SqlDbType.VarChar,100),
                new SqlParameter(LOGOURL, SqlDbType.VarChar, 100),
                new SqlParameter(COPYRIGHT, SqlDbType.NText), 
                new SqlParameter(MANAGERNAME, SqlDbType.VarChar,50),
                new SqlParameter(EMAIL, SqlDbType.VarChar, 50),
                new SqlParameter(METAKEYWORDS, SqlDbType.VarChar,255),
                new SqlParameter(METACONTENT, SqlDbType.NText), 
                new SqlParameter(ISOPEN, SqlDbType.Int),
                new SqlParameter(CLOSEREAD, SqlDbType.NText),
                new SqlParameter(BADWORDS, SqlDbType.VarChar,255),
                new SqlParameter(SMTPSERVER, SqlDbType.VarChar, 255), 
                new SqlParameter(SMTPPASSWORD, SqlDbType.VarChar, 100),
                new SqlParameter(SMTPUSER, SqlDbType.VarChar, 50),
                new SqlParameter(_WEBBANNERADDRESS, SqlDbType.VarChar, 400),
                new SqlParameter(_IS_REG, SqlDbType.Int),
                new SqlParameter(_IS_EMAILVALIDATE, SqlDbType.Int), 
                new SqlParameter(_IS_FLAG, SqlDbType.Int), 
                new SqlParameter(_IS_EMAILONEBYONE, SqlDbType.Int), 
                new SqlParameter(_IS_VALIDATEIMG, SqlDbType.Int), 
                new SqlParameter(_IS_VALIDATEQ, SqlDbType.Int), 
                new SqlParameter(_Q_1, SqlDbType.VarChar, 1000), 
                new SqlParameter(_A_1, SqlDbType.VarChar, 1000), 
                new SqlParameter(_Q_2, SqlDbType.VarChar, 1000), 
                new SqlParameter(_A_2, SqlDbType.VarChar, 1000), 
                new SqlParameter(_Q_3, SqlDbType.VarChar, 1000), 
                new SqlParameter(_A_3, SqlDbType.VarChar, 1000), 
                new SqlParameter(_USERNAMESHORT, SqlDbType.Int),
                new SqlParameter(_USERNAMELENGTH, SqlDbType.Int), 
                new SqlParameter(_NO_REG_USERNAME, SqlDbType.VarChar, 1000)
                };
                SqlHelper.CacheParameters(UPDATE, Para);
            }
            return Para;
        }
    }
}
