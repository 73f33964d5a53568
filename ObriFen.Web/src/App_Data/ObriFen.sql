-- ObriFen.sql: the site's database schema (tables, defaults, view, stored procedures) and the seed rows
-- the site needs to start. Run once on an empty SQL Server database (sqlcmd -i, batches separated by GO).

CREATE TABLE Velvilix_admin (
  ID int identity(1,1) primary key,
  username nvarchar(50),
  realName nvarchar(30),
  Sex int default 1,
  Password nvarchar(120),
  lastLoginIP nvarchar(100),
  lastLoginTime datetime default getdate(),
  isOnline bit default 0,
  isManyUserLogin bit default 0,
  roleList nvarchar(1000) default ''
)

CREATE TABLE Velvilix_config (
  ID int identity(1,1) primary key,
  webName nvarchar(50), webTitle nvarchar(50), webUrl nvarchar(100), installDir nvarchar(100), logoUrl nvarchar(100),
  copyRight ntext, managerName nvarchar(50), Email nvarchar(50), metaKeywords nvarchar(255), metaContent ntext,
  isHtml bit default 0, webfso nvarchar(50), isOpen int default 1, closeRead ntext, badWords nvarchar(255),
  smtpServer nvarchar(255), smtpUser nvarchar(50), smtpPort int default 0, smtpPassword nvarchar(100),
  templateDir nvarchar(100), WebBannerAddress nvarchar(400),
  Is_Reg int default 1, Is_EmailValidate int default 1, Is_Flag int default 1, Is_EmailOneByOne int default 1,
  Is_ValidateImg int default 1, Is_ValidateQ int default 1,
  Q_1 nvarchar(1000), A_1 nvarchar(1000), Q_2 nvarchar(1000), A_2 nvarchar(1000), Q_3 nvarchar(1000), A_3 nvarchar(1000),
  UserNameShort int default 6, UserNameLength int default 20, No_Reg_UserName nvarchar(1000)
)

CREATE TABLE Velvilix_loginLog (
  ID int identity(1,1) primary key,
  userName nvarchar(50), loginIP nvarchar(50),
  loginInTime datetime default getdate(), loginOutTime datetime,
  loginResult nvarchar(20), tryPWD nvarchar(100), operate nvarchar(100)
)

CREATE TABLE Velvilix_channel (
  ID int identity(1,1) primary key,
  channelName nvarchar(50), channelShortNam nvarchar(30), channelType int default 0, isOpen bit default 1,
  channelNote ntext, channelDir nvarchar(30), linkurl nvarchar(100),
  channelDefTemp nvarchar(100), channelLstTemp nvarchar(100), channelCntTemp nvarchar(100)
)

CREATE TABLE Velvilix_Article (
  articleID int identity(1,1) primary key,
  channelID int, classID int default 0,
  title nvarchar(100), subTitle nvarchar(100), author nvarchar(50), copyFrom nvarchar(50), linkUrl nvarchar(100),
  inputer nvarchar(50), editor nvarchar(50), keyWord nvarchar(200), hits int default 0, articleInstr ntext,
  createTime datetime default getdate(), updateTime datetime default getdate(),
  onTop bit default 0, elite bit default 0, content ntext, isPic bit default 0, isPageType bit default 0,
  maxCharPerPage int default 0, stateNow int default 0, picPath nvarchar(100)
)

CREATE TABLE Class (
  Class_ID int identity(1,1) primary key,
  Class_Name nvarchar(50), Parent_ID int default 0, Class_Path nvarchar(1000) default '',
  Class_Depth int default 1, Class_Order int default 0, Class_Des nvarchar(1000), Channel_ID int
)

CREATE TABLE Velvilix_CMSModel (
  YX_ID int identity(1,1) primary key,
  YX_TemplateType int default 0, YX_CMSModelName nvarchar(50), YX_CMSType nvarchar(50),
  YX_CMSSM nvarchar(200), YX_CMSUrl nvarchar(200), ChannelID int default 0
)

CREATE TABLE Velvilix_template (
  YX_ID int identity(1,1) primary key,
  YX_Template_Name nvarchar(50), YX_Template_Dir nvarchar(100), YX_Template_Desc nvarchar(200),
  YX_Template_SelectedFlag int default 0
)

CREATE TABLE velvilix_Templates (
  Mo_ID int identity(1,1) primary key,
  Mo_StyleName nvarchar(50)
)

CREATE TABLE sqlCacheDependy (
  Id int identity(1,1) primary key,
  name nvarchar(50)
)

CREATE TABLE onlinemsg (
  id int identity(1,1) primary key,
  msguser nvarchar(50), tel nvarchar(50), other nvarchar(50), msg ntext
)

CREATE TABLE YX_InforChannel (
  YX_ID int identity(1,1) primary key,
  YX_Name nvarchar(50), YX_DirName nvarchar(50), Type int default 0, IsUse int default 1
)

CREATE TABLE YX_ChannelTemplates (
  YX_ID int identity(1,1) primary key,
  ChannelID int, type int, Content ntext, IsUse int default 0
)

CREATE TABLE YX_TemplateProgramme (
  TP_ID int identity(1,1) primary key,
  TP_Name nvarchar(50), TP_Des nvarchar(50), TP_IsDefault int default 0
)

CREATE TABLE YX_Templates (
  Mo_ID int identity(1,1) primary key,
  Mo_Name nvarchar(50), Mo_Tp int, Mo_Channel int, Mo_Type int, Mo_Content ntext, Mo_IsDefault int default 0
)

CREATE TABLE YX_DynamicPage (
  DynamicPage_ID int identity(1,1) primary key,
  DynamicPage_Name nvarchar(50), DynamicPage_Text ntext, DynamicPage_Content ntext,
  DynamicPage_Date datetime default getdate()
)

CREATE TABLE YX_CusLabels (
  CusLabel_ID int identity(1,1) primary key,
  CusLabel_Name nvarchar(100), CusLabel_Des nvarchar(200), CusLabel_Content ntext,
  CusLabel_Date datetime default getdate(), CusLabel_Kind int default 0
)

CREATE TABLE YX_CusLabelKind (
  CusLabelKind_ID int identity(1,1) primary key,
  CusLabelKind_Name nvarchar(100), CusLabelKind_Date datetime default getdate()
)

CREATE TABLE YX_Css (
  Css_ID int identity(1,1) primary key,
  Css_TP int, Css_Name nvarchar(50), Css_FileName nvarchar(100), Css_IsDefault int default 0
)

CREATE TABLE YX_Meta (
  YX_ID int identity(1,1) primary key,
  YX_Name nvarchar(50), YX_TagName nvarchar(400), YX_Key nvarchar(4000), YX_Des nvarchar(4000)
)

CREATE TABLE YX_Link (
  YX_LinkID int identity(1,1) primary key,
  YX_Http nvarchar(200), YX_WebName nvarchar(100), YX_ZhanZhang nvarchar(50),
  YX_Type int default 0, YX_Order int default 0, YX_Pic nvarchar(200)
)

CREATE TABLE YX_Notice (
  YX_ID int identity(1,1) primary key,
  YX_Title nvarchar(100), YX_Content ntext, YX_Date datetime default getdate()
)

CREATE TABLE YX_News (
  YX_ID int identity(1,1) primary key,
  YX_UserID int default 0, YX_TypeId int default 0, YX_Count ntext, YX_AddNewTime datetime default getdate(),
  YX_Hit int default 0, YX_IsCommend int default 0, YX_Title nvarchar(50), YX_Writer nvarchar(50),
  YX_OnTop int default 0, YX_CurrentStatus int default 0, YX_KeyWord nvarchar(100)
)

CREATE TABLE YX_Provice (
  ProviceId int identity(1,1) primary key,
  ProviceName nvarchar(50)
)

CREATE TABLE YX_City (
  CityId int identity(1,1) primary key,
  CityName nvarchar(50), ProviceId int
)

CREATE TABLE YX_TradeClass (
  Class_ID int identity(1,1) primary key,
  Class_Name nvarchar(50)
)

CREATE TABLE YX_TradeClass_Sec (
  Sec_Class_ID int identity(1,1) primary key,
  Class_Name nvarchar(50), Class_ParentID int
)

CREATE TABLE YX_Company (
  YX_ID int identity(1,1) primary key,
  YX_UserName nvarchar(50), YX_UserPwd nvarchar(50), YX_CompanyName nvarchar(50),
  YX_Province nvarchar(50), YX_City nvarchar(50), YX_Address nvarchar(100), YX_Post nvarchar(50),
  YX_Phone nvarchar(50), YX_LinkName nvarchar(100), LX_LinkSex int default 0, YX_Des ntext,
  YX_Logo nvarchar(100), YX_Kind nvarchar(50), YX_Scope nvarchar(50), YX_Fax nvarchar(50), YX_Url nvarchar(50),
  YX_Trade int default 0, YX_TradeSec int default 0,
  YX_SendEmailTitle nvarchar(50), YX_SendEmail nvarchar(50), YX_SendEmailBody ntext,
  YX_Addtime datetime default getdate(), isPass int default 0, isMQ int default 0, TuiJian int default 0
)

CREATE TABLE YX_OrganInfo (
  YX_ID int identity(1,1) primary key,
  YX_UserName nvarchar(50), yx_interPawd nvarchar(100), yx_InterName nvarchar(50), yx_Interlinkman nvarchar(50),
  yx_interTel nvarchar(20), yx_interEmail nvarchar(50), yx_interFax nvarchar(50), yx_interZip nvarchar(60),
  yx_interAddress nvarchar(60), yx_interUrl nvarchar(50), yx_interArea nvarchar(50), YX_Count ntext,
  YX_Type int default 0, YX_Flag int default 0, LogoUrl nvarchar(100) default '',
  yx_StructType int default 0, yx_regTime datetime default getdate()
)

CREATE TABLE YX_GeRenInfo (
  YX_ID int identity(1,1) primary key,
  YX_UserName nvarchar(50), YX_Pwd nvarchar(50), YX_IsJieShou int default 0,
  YX_Name nvarchar(50), YX_Sex int default 1, YX_JieHun nvarchar(50), YX_ShengRi datetime,
  YX_GuoJi nvarchar(50), YX_MingZhu nvarchar(50), YX_NowAddress nvarchar(50), YX_HuKouAddress nvarchar(50),
  YX_ZhenJianType nvarchar(50), YX_ZhenJianCode nvarchar(50), YX_XueLi nvarchar(50),
  YX_BiYeYear int default 0, YX_BiYeYue int default 0, YX_ZhengZhiMao nvarchar(50), YX_Mail nvarchar(50),
  YX_LinkType nvarchar(50), YX_TongXinAddress nvarchar(50), YX_Postalcode nvarchar(50), YX_Http nvarchar(50),
  YX_Photo nvarchar(300), InforShow int default 0, Flag int default 0,
  AddDate datetime default getdate(), IsTJ int default 0
)

CREATE TABLE YX_Region (
  YX_ID int identity(1,1) primary key,
  YX_UserName nvarchar(50), YX_Pwd nvarchar(50), Email nvarchar(50), YX_IsJieShou int default 0
)

CREATE TABLE YX_Jianli (
  YX_ID int identity(1,1) primary key,
  YX_UserID int, YX_ComType int default 0, YX_UserName nvarchar(50),
  YX_Name nvarchar(50), YX_Sex int default 1, YX_JieHun nvarchar(50), YX_ShengRi datetime,
  YX_GuoJi nvarchar(50), YX_MingZhu nvarchar(50), YX_QiuZhiZhuangTai nvarchar(50),
  YX_NowAddress nvarchar(50), YX_HuKouAddress nvarchar(50), YX_ZhenJianType nvarchar(50), YX_ZhenJianCode nvarchar(50),
  YX_GongZuoXingZhi nvarchar(50), YX_GongZuoAge int default 0, YX_XueLi nvarchar(50),
  YX_BiYeYear int default 0, YX_BiYeYue int default 0, YX_ZhengZhiMao nvarchar(50), YX_Mail nvarchar(50),
  YX_LinkTyPe1 nvarchar(50), YX_LianXiNeiRong1 nvarchar(100), YX_LinkTyPe2 nvarchar(50), YX_LianXiNeiRong2 nvarchar(100),
  YX_LinkTyPe3 nvarchar(50), YX_LianXiNeiRong3 nvarchar(100),
  YX_TongXinAddress nvarchar(100), YX_Postalcode nvarchar(50), YX_Http nvarchar(100), YX_Pic nvarchar(300),
  YX_IsShowPic int default 0, YX_PingJia ntext, YX_MingCheng nvarchar(100), YX_Hit int default 0,
  YX_IsShiYong int default 0, YX_JianLiType int default 0, YX_FuJian nvarchar(300),
  YX_YuYan1 nvarchar(50), YX_DengJi1 nvarchar(50), YX_YuYan2 nvarchar(50), YX_DengJi2 nvarchar(50),
  YX_YuYan3 nvarchar(50), YX_DengJi3 nvarchar(50), YX_DengJiZong nvarchar(50), YX_YingYUKouYu nvarchar(50),
  YX_BiYeXueXiao nvarchar(100), YX_ZhuanYeLeiBie nvarchar(50), YX_ZhuanYeName nvarchar(100),
  YX_StartXueXi nvarchar(50), YX_EndXueXi nvarchar(50), YX_ChengShi nvarchar(50), YX_ZhuanYeMiaoShu ntext,
  YX_GongZuoJingLi ntext, YX_YueXing nvarchar(50), YX_GongZuohangye nvarchar(50), YX_GongZuoZhiYe nvarchar(50),
  YX_GongZuoDiQu nvarchar(50), YX_DaoGangShiJian datetime,
  YX_IsHiShouZhan int default 0, AddDate datetime default getdate()
)

CREATE TABLE YX_Job (
  YX_ID int identity(1,1) primary key,
  YX_CompanyID int, YX_Kind nvarchar(50), YX_Term int default 0, YX_NumberPeople int default 0,
  YX_Address nvarchar(50), YX_Description nvarchar(200), YX_Deal nvarchar(200), YX_Experience int default 0,
  YX_Schoolage nvarchar(50), YX_Language nvarchar(50), YX_LanguageNL nvarchar(50),
  YX_onoff_Address int default 0, YX_onoff_Phone int default 0, YX_onoff_Fax int default 0, YX_onoff_Email int default 0,
  YX_Incept int default 0, YX_onoff_sendEmail int default 0, YX_Issuance int default 0, YX_Falg int default 0,
  YX_Callback int default 0, YX_AddTime datetime default getdate(), YX_Type int default 0,
  YX_Trade int default 0, YX_TradeSec int default 0, YX_JobName nvarchar(50)
)

CREATE TABLE YX_JobTemplate (
  YX_ID int identity(1,1) primary key,
  YX_TempName nvarchar(50), YX_CompanyID int, YX_NumberID int default 0,
  YX_Kind nvarchar(50), YX_Term int default 0, YX_NumberPeople int default 0,
  YX_Address nvarchar(50), YX_Description nvarchar(200), YX_Deal nvarchar(200), YX_Experience int default 0,
  YX_Schoolage nvarchar(50), YX_Language nvarchar(50), YX_LanguageNL nvarchar(50),
  YX_onoff_Address int default 0, YX_onoff_Phone int default 0, YX_onoff_Fax int default 0, YX_onoff_Email int default 0,
  YX_Incept int default 0, YX_onoff_sendEmail int default 0, YX_Issuance int default 0, YX_Falg int default 0,
  YX_Callback int default 0, YX_AddTime datetime default getdate(), YX_Type int default 0,
  YX_Trade int default 0, YX_TradeSec int default 0, YX_JobName nvarchar(50)
)

CREATE TABLE YX_Resume (
  YX_ID int identity(1,1) primary key,
  YX_ISFace int default 0, YX_AddTime datetime default getdate(), YX_Falg int default 0, YX_Callback int default 0,
  YX_JobID int, PersonlDel int default 0, FaceTitle nvarchar(100), FaceContent ntext,
  JL_ID int, QiuZhiTitle nvarchar(100), QiuZhiContent ntext
)

CREATE TABLE YX_JobSC (
  YX_ID int identity(1,1) primary key,
  userID int, WorkID int, AddDate datetime default getdate()
)

CREATE TABLE YX_JianliSC (
  YX_ID int identity(1,1) primary key,
  Com_ID int, ComType int default 0, JL_ID int, YX_Name nvarchar(50), YX_Sex int default 1,
  AddDate datetime default getdate()
)

CREATE TABLE YX_Face (
  YX_ID int identity(1,1) primary key,
  YX_UserID int, YX_CompanyID int, YX_Title nvarchar(100), YX_Content ntext, YX_AddTime datetime default getdate()
)

CREATE TABLE YX_FaceTemplate (
  YX_ID int identity(1,1) primary key,
  YX_CompanyID int, YX_Title nvarchar(100), YX_Content ntext, YX_Date datetime default getdate()
)

CREATE TABLE YX_InvitationInterview (
  YX_II_ID int identity(1,1) primary key,
  YX_II_UserID int, YX_II_ComID int, YX_II_Title nvarchar(100), YX_II_Content ntext,
  YX_II_Date datetime default getdate()
)

CREATE TABLE YX_QiuZhiXin (
  YX_ID int identity(1,1) primary key,
  TX_Title nvarchar(100), YX_Count ntext, YX_UserName nvarchar(50), YX_AddTime datetime default getdate()
)

CREATE TABLE YX_WorkShenQing (
  YX_ID int identity(1,1) primary key,
  YX_JobID int, YX_ZhiWeiName nvarchar(50), YX_CompanyName nvarchar(50),
  YX_ShengQingTime datetime default getdate(), YX_FaBu datetime, YX_UserName nvarchar(50),
  YX_Type int default 1, YX_LiuYan nvarchar(500) default ''
)

CREATE TABLE YX_HuiShouZhan (
  YX_ID int identity(1,1) primary key,
  YX_MingCheng nvarchar(100), YX_JianLiType int default 0, TX_AddTime datetime default getdate(),
  YX_UserName nvarchar(50), YX_Hit int default 0
)

CREATE TABLE YX_OtherComType (
  YX_ID int identity(1,1) primary key,
  KindName nvarchar(50), KindContent ntext, TypeID int, RoleList nvarchar(500),
  IsReg int default 1, IsFlag int default 1, RegDesc ntext
)

CREATE TABLE YX_ZhuanYeManage (
  YX_ID int identity(1,1) primary key,
  YX_ShoolID int, YX_ZhuanYeName nvarchar(50) default '', YX_KeChengSheZi ntext, YX_TypeId int default 0
)

CREATE TABLE YX_Curricula (
  YX_ID int identity(1,1) primary key,
  YX_Name nvarchar(100), YX_Price nvarchar(50), YX_Content ntext, YX_Flag int default 0,
  YX_Addtime datetime default getdate(), YX_Kind int, YX_ComID int, YX_Type int default 0
)

CREATE TABLE YX_TrainingInfo (
  YX_ID int identity(1,1) primary key,
  YX_Title nvarchar(100), YX_Content ntext, YX_Date datetime default getdate(), YX_Flag int default 0,
  schoolID int, ComType int default 0
)

CREATE TABLE YX_Training (
  yx_id int identity(1,1) primary key,
  YX_TypeID nvarchar(100), YX_Curricula ntext, YX_teachers ntext, yx_RegWay ntext, yx_Suitablefor ntext,
  yx_userId int, yx_Details ntext, ProveiceId int default 0, city int default 0, yx_Price money default 0,
  yx_status int default 0, YX_addtime datetime default getdate()
)

CREATE TABLE YX_SchoolInfo (
  YX_ID int identity(1,1) primary key,
  yx_studentInfo ntext, yx_schoolId int, yx_Type int default 0
)
GO

CREATE VIEW view_resume_job_jianli AS
SELECT r.YX_ID, r.YX_ISFace, r.YX_AddTime, r.YX_Falg, r.YX_Callback, r.YX_JobID, r.PersonlDel,
  r.FaceTitle, r.FaceContent, r.JL_ID, r.QiuZhiTitle, r.QiuZhiContent,
  j.YX_CompanyID, j.YX_Type, j.YX_JobName, j.YX_Kind,
  l.YX_UserID, l.YX_Name, l.YX_Sex, l.YX_XueLi, l.YX_MingCheng
FROM YX_Resume r INNER JOIN YX_Job j ON r.YX_JobID = j.YX_ID
  LEFT JOIN YX_Jianli l ON r.JL_ID = l.YX_ID
GO

-- Regions and trade classes

CREATE PROCEDURE sp_Area_Select @id nvarchar(50), @type nvarchar(50) AS
SET NOCOUNT ON
IF @type = 'prov' OR @type = 'province' OR @type = '1'
  SELECT ProviceName FROM YX_Provice WHERE ProviceId = @id
ELSE
  SELECT CityName FROM YX_City WHERE CityId = @id
GO

CREATE PROCEDURE sp_TradeClass_Add @className nvarchar(50) AS
SET NOCOUNT ON
INSERT INTO YX_TradeClass(Class_Name) VALUES(@className)
GO

CREATE PROCEDURE sp_TradeClassSec_Add @className nvarchar(50), @parentClassId nvarchar(50) AS
SET NOCOUNT ON
INSERT INTO YX_TradeClass_Sec(Class_Name, Class_ParentID) VALUES(@className, @parentClassId)
GO

CREATE PROCEDURE sp_TradeClass_Select AS
SET NOCOUNT ON
SELECT Class_ID, Class_Name FROM YX_TradeClass ORDER BY Class_ID
GO

CREATE PROCEDURE sp_TradeClassSec_Select @parentId nvarchar(50) AS
SET NOCOUNT ON
SELECT Sec_Class_ID, Class_Name, Class_ParentID FROM YX_TradeClass_Sec WHERE Class_ParentID = @parentId ORDER BY Sec_Class_ID
GO

CREATE PROCEDURE sp_TradeClass_Delete @classId nvarchar(50) AS
SET NOCOUNT ON
DELETE FROM YX_TradeClass_Sec WHERE Class_ParentID = @classId
DELETE FROM YX_TradeClass WHERE Class_ID = @classId
GO

CREATE PROCEDURE sp_TradeClassSec_Delete @classId nvarchar(50) AS
SET NOCOUNT ON
DELETE FROM YX_TradeClass_Sec WHERE Sec_Class_ID = @classId
GO

CREATE PROCEDURE sp_TradeClass_Update @classId nvarchar(50), @className nvarchar(50) AS
SET NOCOUNT ON
UPDATE YX_TradeClass SET Class_Name = @className WHERE Class_ID = @classId
GO

CREATE PROCEDURE sp_TradeClassSec_Update @classId nvarchar(50), @className nvarchar(50) AS
SET NOCOUNT ON
UPDATE YX_TradeClass_Sec SET Class_Name = @className WHERE Sec_Class_ID = @classId
GO

-- Companies

CREATE PROCEDURE sp_Enterprise_Add @userName nvarchar(50), @password nvarchar(50), @comName nvarchar(50),
  @province nvarchar(50), @city nvarchar(50), @address nvarchar(100), @phone nvarchar(20), @linkName nvarchar(20),
  @email nvarchar(50), @isPass int AS
SET NOCOUNT ON
IF EXISTS(SELECT * FROM YX_Company WHERE YX_UserName = @userName) RETURN 0
INSERT INTO YX_Company(YX_UserName, YX_UserPwd, YX_CompanyName, YX_Province, YX_City, YX_Address, YX_Phone,
  YX_LinkName, YX_SendEmail, isPass)
VALUES(@userName, @password, @comName, @province, @city, @address, @phone, @linkName, @email, @isPass)
RETURN 1
GO

CREATE PROCEDURE sp_Enterprise_Login @userName nvarchar(50), @password nvarchar(50) AS
SET NOCOUNT ON
SELECT YX_ID FROM YX_Company WHERE YX_UserName = @userName AND YX_UserPwd = @password
GO

CREATE PROCEDURE sp_EnterpriseInfo_Select @comId int AS
SET NOCOUNT ON
SELECT * FROM YX_Company WHERE YX_ID = @comId
GO

CREATE PROCEDURE sp_EnterpriseInfo_Update @province nvarchar(50), @city nvarchar(50), @addr nvarchar(50),
  @post nvarchar(50), @phone nvarchar(50), @linkName nvarchar(100), @linkSex int, @des ntext, @logo nvarchar(50),
  @kind nvarchar(50), @scope nvarchar(50), @fax nvarchar(50), @url nvarchar(50), @trade int, @tradeSec int,
  @emailTitle nvarchar(50), @email nvarchar(50), @emailBody ntext, @comId int AS
SET NOCOUNT ON
IF NOT EXISTS(SELECT * FROM YX_Company WHERE YX_ID = @comId) RETURN 0
UPDATE YX_Company SET YX_Province = @province, YX_City = @city, YX_Address = @addr, YX_Post = @post,
  YX_Phone = @phone, YX_LinkName = @linkName, LX_LinkSex = @linkSex, YX_Des = @des, YX_Logo = @logo,
  YX_Kind = @kind, YX_Scope = @scope, YX_Fax = @fax, YX_Url = @url, YX_Trade = @trade, YX_TradeSec = @tradeSec,
  YX_SendEmailTitle = @emailTitle, YX_SendEmail = @email, YX_SendEmailBody = @emailBody
WHERE YX_ID = @comId
RETURN 1
GO

CREATE PROCEDURE sp_EnterprisePwd_Update @comId nvarchar(50), @pwd nvarchar(50) AS
SET NOCOUNT ON
IF NOT EXISTS(SELECT * FROM YX_Company WHERE YX_ID = @comId) RETURN 0
UPDATE YX_Company SET YX_UserPwd = @pwd WHERE YX_ID = @comId
RETURN 1
GO

CREATE PROCEDURE sp_Enterprise_SCJL @comId nvarchar(50), @jlid nvarchar(50), @comType nvarchar(50) AS
SET NOCOUNT ON
IF NOT EXISTS(SELECT * FROM YX_JianliSC WHERE Com_ID = @comId AND JL_ID = @jlid AND ComType = @comType)
  INSERT INTO YX_JianliSC(Com_ID, ComType, JL_ID, YX_Name, YX_Sex)
  SELECT @comId, @comType, YX_ID, YX_Name, YX_Sex FROM YX_Jianli WHERE YX_ID = @jlid
GO

CREATE PROCEDURE sp_JLSC_View @JLSC_ID int, @comId int, @comtype int AS
SET NOCOUNT ON
SELECT s.JL_ID, j.* FROM YX_JianliSC s INNER JOIN YX_Jianli j ON s.JL_ID = j.YX_ID
WHERE s.YX_ID = @JLSC_ID AND s.Com_ID = @comId AND s.ComType = @comtype
GO

CREATE PROCEDURE sp_Com_Count AS
SET NOCOUNT ON
SELECT COUNT(*) FROM YX_Company
GO

-- Jobs and job templates

CREATE PROCEDURE sp_JobInfo_Select @jobId nvarchar(50) AS
SET NOCOUNT ON
SELECT * FROM YX_Job WHERE YX_ID = @jobId
GO

CREATE PROCEDURE sp_JobInfo_Update @YX_CompanyID int, @YX_Kind nvarchar(50), @YX_Term int, @YX_NumberPeople int,
  @YX_Address nvarchar(50), @YX_Description nvarchar(200), @YX_Deal nvarchar(200), @YX_Experience int,
  @YX_Schoolage nvarchar(50), @YX_Language nvarchar(50), @YX_LanguageNL nvarchar(50), @YX_onoff_Address int,
  @YX_onoff_Phone int, @YX_onoff_Fax int, @YX_onoff_Email int, @YX_Incept int, @YX_onoff_sendEmail int,
  @YX_Issuance int, @YX_Falg int, @YX_Callback int, @YX_AddTime datetime, @YX_Type int, @YX_Trade int,
  @YX_tradeSec int, @YX_JobName nvarchar(50), @jobID int AS
SET NOCOUNT ON
IF NOT EXISTS(SELECT * FROM YX_Job WHERE YX_ID = @jobID) RETURN 0
UPDATE YX_Job SET YX_CompanyID = @YX_CompanyID, YX_Kind = @YX_Kind, YX_Term = @YX_Term,
  YX_NumberPeople = @YX_NumberPeople, YX_Address = @YX_Address, YX_Description = @YX_Description,
  YX_Deal = @YX_Deal, YX_Experience = @YX_Experience, YX_Schoolage = @YX_Schoolage, YX_Language = @YX_Language,
  YX_LanguageNL = @YX_LanguageNL, YX_onoff_Address = @YX_onoff_Address, YX_onoff_Phone = @YX_onoff_Phone,
  YX_onoff_Fax = @YX_onoff_Fax, YX_onoff_Email = @YX_onoff_Email, YX_Incept = @YX_Incept,
  YX_onoff_sendEmail = @YX_onoff_sendEmail, YX_Issuance = @YX_Issuance, YX_Falg = @YX_Falg,
  YX_Callback = @YX_Callback, YX_AddTime = @YX_AddTime, YX_Type = @YX_Type, YX_Trade = @YX_Trade,
  YX_TradeSec = @YX_tradeSec, YX_JobName = @YX_JobName
WHERE YX_ID = @jobID
RETURN 1
GO

CREATE PROCEDURE sp_JobTemplate_Select @jobTemplateId nvarchar(50) AS
SET NOCOUNT ON
SELECT * FROM YX_JobTemplate WHERE YX_ID = @jobTemplateId
GO

CREATE PROCEDURE sp_JobTemplate_Update @YX_TempName nvarchar(50), @YX_CompanyID int, @YX_NumberID int,
  @YX_Kind nvarchar(50), @YX_Term int, @YX_NumberPeople int, @YX_Address nvarchar(50), @YX_Description nvarchar(200),
  @YX_Deal nvarchar(200), @YX_Experience int, @YX_Schoolage nvarchar(50), @YX_Language nvarchar(50),
  @YX_LanguageNL nvarchar(50), @YX_onoff_Address int, @YX_onoff_Phone int, @YX_onoff_Fax int, @YX_onoff_Email int,
  @YX_Incept int, @YX_onoff_sendEmail int, @YX_Issuance int, @YX_Falg int, @YX_Callback int, @YX_AddTime datetime,
  @YX_Type int, @YX_Trade int, @YX_tradeSec int, @YX_JobName nvarchar(50), @jobID int AS
SET NOCOUNT ON
IF NOT EXISTS(SELECT * FROM YX_JobTemplate WHERE YX_ID = @jobID) RETURN 0
UPDATE YX_JobTemplate SET YX_TempName = @YX_TempName, YX_CompanyID = @YX_CompanyID, YX_NumberID = @YX_NumberID,
  YX_Kind = @YX_Kind, YX_Term = @YX_Term, YX_NumberPeople = @YX_NumberPeople, YX_Address = @YX_Address,
  YX_Description = @YX_Description, YX_Deal = @YX_Deal, YX_Experience = @YX_Experience,
  YX_Schoolage = @YX_Schoolage, YX_Language = @YX_Language, YX_LanguageNL = @YX_LanguageNL,
  YX_onoff_Address = @YX_onoff_Address, YX_onoff_Phone = @YX_onoff_Phone, YX_onoff_Fax = @YX_onoff_Fax,
  YX_onoff_Email = @YX_onoff_Email, YX_Incept = @YX_Incept, YX_onoff_sendEmail = @YX_onoff_sendEmail,
  YX_Issuance = @YX_Issuance, YX_Falg = @YX_Falg, YX_Callback = @YX_Callback, YX_AddTime = @YX_AddTime,
  YX_Type = @YX_Type, YX_Trade = @YX_Trade, YX_TradeSec = @YX_tradeSec, YX_JobName = @YX_JobName
WHERE YX_ID = @jobID
RETURN 1
GO

-- Counts for User/Company/Job_Reports.aspx; the categories follow the filters of Job_Manage.aspx
CREATE PROCEDURE sp_JobReport_Count @YX_CompanyID nvarchar(50), @infoType nvarchar(50) AS
SET NOCOUNT ON
IF @infoType = 'FnoNum'
  SELECT COUNT(*) FROM YX_Job WHERE YX_CompanyID = @YX_CompanyID AND YX_Type = 0 AND YX_Callback = 0 AND YX_Issuance = 0
ELSE IF @infoType = 'FingNum'
  SELECT COUNT(*) FROM YX_Job WHERE YX_CompanyID = @YX_CompanyID AND YX_Type = 0 AND YX_Callback = 0 AND YX_Issuance = 1
ELSE IF @infoType = 'FpauseNum'
  SELECT COUNT(*) FROM YX_Job WHERE YX_CompanyID = @YX_CompanyID AND YX_Type = 0 AND YX_Callback = 0 AND YX_Issuance = 2
ELSE IF @infoType = 'FendNum'
  SELECT COUNT(*) FROM YX_Job WHERE YX_CompanyID = @YX_CompanyID AND YX_Type = 0 AND YX_Callback = 0
    AND DATEDIFF(day, getdate(), DATEADD(day, YX_Term, YX_AddTime)) <= 3 AND YX_Issuance <> 2
ELSE IF @infoType = 'FoverNum'
  SELECT COUNT(*) FROM YX_Job WHERE YX_CompanyID = @YX_CompanyID AND YX_Type = 0 AND YX_Callback = 0
    AND DATEDIFF(day, getdate(), DATEADD(day, YX_Term, YX_AddTime)) < 0
ELSE IF @infoType = 'jobTNum'
  SELECT COUNT(*) FROM YX_Job WHERE YX_CompanyID = @YX_CompanyID AND YX_Type = 0 AND YX_Callback = 1
ELSE IF @infoType = 'jobToNum'
  SELECT COUNT(*) FROM YX_JobTemplate WHERE YX_CompanyID = @YX_CompanyID AND YX_Type = 0
ELSE
  SELECT 0
GO

-- Organisations (member types other than companies)

-- No SET NOCOUNT ON: the caller reads the affected row count (-1 means failure)
CREATE PROCEDURE sp_RegInterInfo @YX_UserName nvarchar(50), @yx_Interlinkman nvarchar(50), @yx_interTel nvarchar(20),
  @yx_interEmail nvarchar(50), @yx_interFax nvarchar(50), @yx_interZip nvarchar(60), @yx_interAddress nvarchar(60),
  @yx_interUrl nvarchar(50), @yx_interAreal nvarchar(50), @YX_Type int, @YX_Count ntext, @yx_pwd nvarchar(100),
  @yx_InterName nvarchar(50), @YX_Flag int AS
INSERT INTO YX_OrganInfo(YX_UserName, yx_Interlinkman, yx_interTel, yx_interEmail, yx_interFax, yx_interZip,
  yx_interAddress, yx_interUrl, yx_interArea, YX_Type, YX_Count, yx_interPawd, yx_InterName, YX_Flag)
VALUES(@YX_UserName, @yx_Interlinkman, @yx_interTel, @yx_interEmail, @yx_interFax, @yx_interZip,
  @yx_interAddress, @yx_interUrl, @yx_interAreal, @YX_Type, @YX_Count, @yx_pwd, @yx_InterName, @YX_Flag)
GO

CREATE PROCEDURE sp_GetALLInterInfo AS
SET NOCOUNT ON
SELECT * FROM YX_OrganInfo ORDER BY YX_ID
GO

CREATE PROCEDURE sp_GetSelectInterInfor @yxid int, @YX_Flag int AS
SET NOCOUNT ON
SELECT * FROM YX_OrganInfo WHERE YX_ID = @yxid AND YX_Flag = @YX_Flag
GO

CREATE PROCEDURE sq_DeleteInterUser @yx_id int AS
DELETE FROM YX_OrganInfo WHERE YX_ID = @yx_id
GO

-- Articles

CREATE PROCEDURE sp_Article_Insert @_channelID int, @_classID int, @_title nvarchar(100), @_subTitle nvarchar(100),
  @_author nvarchar(50), @_copyFrom nvarchar(50), @_linkUrl nvarchar(100), @_inputerl nvarchar(50),
  @_editor nvarchar(50), @_keyWord nvarchar(200), @_hits int, @_articleInstr ntext, @_createTime datetime,
  @_updateTime datetime, @_onTop bit, @_elite bit, @_content ntext, @_isPic bit, @_isPageType bit,
  @_maxCharPerPage int, @_stateNow smallint, @_picPath nvarchar(100) AS
SET NOCOUNT ON
INSERT INTO Velvilix_Article(channelID, classID, title, subTitle, author, copyFrom, linkUrl, inputer, editor, keyWord,
  hits, articleInstr, createTime, updateTime, onTop, elite, content, isPic, isPageType, maxCharPerPage, stateNow, picPath)
VALUES(@_channelID, @_classID, @_title, @_subTitle, @_author, @_copyFrom, @_linkUrl, @_inputerl, @_editor, @_keyWord,
  @_hits, @_articleInstr, @_createTime, @_updateTime, @_onTop, @_elite, @_content, @_isPic, @_isPageType,
  @_maxCharPerPage, @_stateNow, @_picPath)
RETURN 1
GO

CREATE PROCEDURE sp_Article_Update @_channelID int, @_classID int, @_title nvarchar(100), @_subTitle nvarchar(100),
  @_author nvarchar(50), @_copyFrom nvarchar(50), @_linkUrl nvarchar(100), @_inputerl nvarchar(50),
  @_editor nvarchar(50), @_keyWord nvarchar(200), @_hits int, @_articleInstr ntext, @_createTime datetime,
  @_updateTime datetime, @_onTop bit, @_elite bit, @_content ntext, @_isPic bit, @_isPageType bit,
  @_maxCharPerPage int, @_stateNow smallint, @_picPath nvarchar(100), @_articleID int AS
SET NOCOUNT ON
IF NOT EXISTS(SELECT * FROM Velvilix_Article WHERE articleID = @_articleID) RETURN 0
UPDATE Velvilix_Article SET channelID = @_channelID, classID = @_classID, title = @_title, subTitle = @_subTitle,
  author = @_author, copyFrom = @_copyFrom, linkUrl = @_linkUrl, inputer = @_inputerl, editor = @_editor,
  keyWord = @_keyWord, hits = @_hits, articleInstr = @_articleInstr, createTime = @_createTime,
  updateTime = @_updateTime, onTop = @_onTop, elite = @_elite, content = @_content, isPic = @_isPic,
  isPageType = @_isPageType, maxCharPerPage = @_maxCharPerPage, stateNow = @_stateNow, picPath = @_picPath
WHERE articleID = @_articleID
RETURN 1
GO

-- No SET NOCOUNT ON: the caller requires exactly one affected row
CREATE PROCEDURE sp_Article_Del @articleId int AS
DELETE FROM Velvilix_Article WHERE articleID = @articleId
RETURN 1
GO

CREATE PROCEDURE sp_Article_onTop @articleId int, @action int AS
SET NOCOUNT ON
UPDATE Velvilix_Article SET onTop = @action WHERE articleID = @articleId
GO

CREATE PROCEDURE sp_Article_TJ @articleId int, @action int AS
SET NOCOUNT ON
UPDATE Velvilix_Article SET elite = @action WHERE articleID = @articleId
GO

CREATE PROCEDURE sp_Article_Pass @articleId int, @action int AS
SET NOCOUNT ON
UPDATE Velvilix_Article SET stateNow = @action WHERE articleID = @articleId
GO

CREATE PROCEDURE sp_Article_SingleSelect @articleId int AS
SET NOCOUNT ON
SELECT * FROM Velvilix_Article WHERE articleID = @articleId
GO

CREATE PROCEDURE sql_getArticleList @classID int, @channelID int, @topID int AS
SET NOCOUNT ON
DECLARE @sql nvarchar(1000)
SET @sql = 'SELECT TOP ' + CAST(@topID AS varchar(10)) + ' articleID, title FROM Velvilix_Article WHERE stateNow = 1 AND channelID = '
  + CAST(@channelID AS varchar(10))
IF @classID <> 0 SET @sql = @sql + ' AND classID = ' + CAST(@classID AS varchar(10))
SET @sql = @sql + ' ORDER BY articleID DESC'
EXEC(@sql)
GO

-- Channels and article classes

CREATE PROCEDURE sp_Channel_Dir @DirName nvarchar(80) AS
SET NOCOUNT ON
IF EXISTS(SELECT * FROM Velvilix_channel WHERE channelDir = @DirName) RETURN 1
RETURN 0
GO

CREATE PROCEDURE sp_Channel_Update @ChannelID int, @isOpen int, @des nvarchar(200), @linkUrl nvarchar(80),
  @indexTemp nvarchar(80), @listTemp nvarchar(80), @contentTemp nvarchar(80) AS
SET NOCOUNT ON
IF NOT EXISTS(SELECT * FROM Velvilix_channel WHERE ID = @ChannelID) RETURN 0
UPDATE Velvilix_channel SET isOpen = @isOpen, channelNote = @des, linkurl = @linkUrl, channelDefTemp = @indexTemp,
  channelLstTemp = @listTemp, channelCntTemp = @contentTemp
WHERE ID = @ChannelID
RETURN 1
GO

-- No SET NOCOUNT ON: the caller tests the affected row count
CREATE PROCEDURE sql_deleteCHannel @id int AS
DELETE FROM Velvilix_channel WHERE ID = @id
GO

-- Class_Path holds the ids from the top class down to the class itself, joined by '|'; Class_Depth is 1 at the
-- top; Class_Order numbers a channel's classes in tree order (each class followed by its subtree).
CREATE PROCEDURE sp_Class_Insert @Class_Name nvarchar(50), @Parent_ID int, @Class_Des nvarchar(1000), @Channel_ID int AS
SET NOCOUNT ON
DECLARE @Path nvarchar(1000), @Depth int, @Order int, @ID int
IF @Parent_ID = 0
BEGIN
  SET @Depth = 1
  SELECT @Order = MAX(Class_Order) FROM Class WHERE Channel_ID = @Channel_ID
END
ELSE
BEGIN
  SELECT @Path = Class_Path, @Depth = Class_Depth + 1 FROM Class WHERE Class_ID = @Parent_ID AND Channel_ID = @Channel_ID
  IF @Path IS NULL RETURN 0
  SELECT @Order = MAX(Class_Order) FROM Class WHERE Class_ID = @Parent_ID OR Class_Path LIKE @Path + '|%'
END
IF @Order IS NULL SET @Order = 0
UPDATE Class SET Class_Order = Class_Order + 1 WHERE Channel_ID = @Channel_ID AND Class_Order > @Order
INSERT INTO Class(Class_Name, Parent_ID, Class_Path, Class_Depth, Class_Order, Class_Des, Channel_ID)
VALUES(@Class_Name, @Parent_ID, '', @Depth, @Order + 1, @Class_Des, @Channel_ID)
SET @ID = @@IDENTITY
IF @Parent_ID = 0
  UPDATE Class SET Class_Path = CAST(@ID AS varchar(10)) WHERE Class_ID = @ID
ELSE
  UPDATE Class SET Class_Path = @Path + '|' + CAST(@ID AS varchar(10)) WHERE Class_ID = @ID
RETURN @ID
GO

CREATE PROCEDURE sp_Class_Select @Channel_ID int AS
SET NOCOUNT ON
SELECT Class_ID, Class_Name, Class_Depth, Parent_ID, Class_Path, Class_Order, Class_Des, Channel_ID
FROM Class WHERE Channel_ID = @Channel_ID ORDER BY Class_Order
GO

-- Returns 0 when deleted, 1 when the class has sub-classes (refused), 2 when it does not exist
CREATE PROCEDURE sp_Class_Delete @Class_ID int AS
SET NOCOUNT ON
DECLARE @Order int, @Channel int
SELECT @Order = Class_Order, @Channel = Channel_ID FROM Class WHERE Class_ID = @Class_ID
IF @Order IS NULL RETURN 2
IF EXISTS(SELECT * FROM Class WHERE Parent_ID = @Class_ID) RETURN 1
DELETE FROM Class WHERE Class_ID = @Class_ID
UPDATE Class SET Class_Order = Class_Order - 1 WHERE Channel_ID = @Channel AND Class_Order > @Order
RETURN 0
GO

-- Moves a class with its subtree under @Parent_ID (0 = top). Returns 0 on success, 2 when the target is the class
-- itself or one of its sub-classes, 1 when a class is missing.
CREATE PROCEDURE sp_Class_Update_Simple @Class_ID int, @Parent_ID int, @Channel_ID int AS
SET NOCOUNT ON
DECLARE @OldPath nvarchar(1000), @OldDepth int, @OldParent int, @MinOrder int, @MaxOrder int, @Count int
DECLARE @NewPath nvarchar(1000), @ParentPath nvarchar(1000), @ParentDepth int, @Pos int
SELECT @OldPath = Class_Path, @OldDepth = Class_Depth, @OldParent = Parent_ID, @MinOrder = Class_Order
FROM Class WHERE Class_ID = @Class_ID AND Channel_ID = @Channel_ID
IF @OldPath IS NULL RETURN 1
IF @Parent_ID = @Class_ID RETURN 2
IF @OldParent = @Parent_ID RETURN 0
IF @Parent_ID = 0
BEGIN
  SET @ParentDepth = 0
  SET @NewPath = CAST(@Class_ID AS varchar(10))
END
ELSE
BEGIN
  SELECT @ParentPath = Class_Path, @ParentDepth = Class_Depth FROM Class WHERE Class_ID = @Parent_ID AND Channel_ID = @Channel_ID
  IF @ParentPath IS NULL RETURN 1
  IF @ParentPath LIKE @OldPath + '|%' RETURN 2
  SET @NewPath = @ParentPath + '|' + CAST(@Class_ID AS varchar(10))
END
SELECT @MaxOrder = MAX(Class_Order), @Count = COUNT(*) FROM Class WHERE Class_ID = @Class_ID OR Class_Path LIKE @OldPath + '|%'
UPDATE Class SET Class_Order = -Class_Order WHERE Class_ID = @Class_ID OR Class_Path LIKE @OldPath + '|%'
UPDATE Class SET Class_Order = Class_Order - @Count WHERE Channel_ID = @Channel_ID AND Class_Order > @MaxOrder
IF @Parent_ID = 0
  SELECT @Pos = MAX(Class_Order) FROM Class WHERE Channel_ID = @Channel_ID AND Class_Order > 0
ELSE
  SELECT @Pos = MAX(Class_Order) FROM Class WHERE Class_Order > 0 AND (Class_ID = @Parent_ID OR Class_Path LIKE @ParentPath + '|%')
IF @Pos IS NULL SET @Pos = 0
UPDATE Class SET Class_Order = Class_Order + @Count WHERE Channel_ID = @Channel_ID AND Class_Order > @Pos
UPDATE Class SET Class_Order = @Pos + 1 - Class_Order - @MinOrder WHERE Channel_ID = @Channel_ID AND Class_Order < 0
UPDATE Class SET Class_Path = @NewPath + SUBSTRING(Class_Path, LEN(@OldPath) + 1, 1000),
  Class_Depth = Class_Depth + @ParentDepth + 1 - @OldDepth
WHERE Class_ID = @Class_ID OR Class_Path LIKE @OldPath + '|%'
UPDATE Class SET Parent_ID = @Parent_ID WHERE Class_ID = @Class_ID
RETURN 0
GO

CREATE PROCEDURE sp_Class_Update @Class_ID int, @Class_Name nvarchar(50), @Class_Des nvarchar(1000) AS
SET NOCOUNT ON
IF NOT EXISTS(SELECT * FROM Class WHERE Class_ID = @Class_ID) RETURN 1
UPDATE Class SET Class_Name = @Class_Name, Class_Des = @Class_Des WHERE Class_ID = @Class_ID
RETURN 0
GO

CREATE PROCEDURE getClassList @item int AS
SET NOCOUNT ON
SELECT Class_Name, Class_ID, Channel_ID FROM Class WHERE Channel_ID = @item ORDER BY Class_Order
GO

-- Templates

CREATE PROCEDURE sp_GetCurrentStyleDefaultURL AS
SET NOCOUNT ON
SELECT TOP 1 c.Css_FileName FROM YX_Css c INNER JOIN YX_TemplateProgramme t ON c.Css_TP = t.TP_ID
WHERE t.TP_IsDefault = 1 AND c.Css_IsDefault = 1
GO

-- Pagers: first result set is the page, second the total row count.
-- @OrderType 1 sorts by the key descending, 0 ascending.
CREATE PROCEDURE sp_Data_Page @tblName nvarchar(255), @strGetFields nvarchar(1000) = '*', @fldName nvarchar(255),
  @PageSize int = 10, @PageIndex int = 1, @OrderType bit = 1, @strWhere nvarchar(2000) = '' AS
SET NOCOUNT ON
DECLARE @sql nvarchar(4000), @where nvarchar(2100), @order nvarchar(300)
IF @strGetFields IS NULL OR @strGetFields = '' SET @strGetFields = '*'
IF @PageIndex IS NULL OR @PageIndex < 1 SET @PageIndex = 1
IF @PageSize IS NULL OR @PageSize < 1 SET @PageSize = 10
IF @strWhere IS NULL OR LTRIM(RTRIM(@strWhere)) = '' SET @where = '' ELSE SET @where = ' WHERE (' + @strWhere + ')'
IF @OrderType = 0 SET @order = ' ORDER BY ' + @fldName + ' ASC' ELSE SET @order = ' ORDER BY ' + @fldName + ' DESC'
SET @sql = 'SELECT TOP ' + CAST(@PageSize AS varchar(10)) + ' ' + @strGetFields + ' FROM ' + @tblName + @where
IF @PageIndex > 1
BEGIN
  IF @where = '' SET @sql = @sql + ' WHERE ' ELSE SET @sql = @sql + ' AND '
  SET @sql = @sql + @fldName + ' NOT IN (SELECT TOP ' + CAST((@PageIndex - 1) * @PageSize AS varchar(10)) + ' '
    + @fldName + ' FROM ' + @tblName + @where + @order + ')'
END
SET @sql = @sql + @order
EXEC(@sql)
SET @sql = 'SELECT COUNT(*) FROM ' + @tblName + @where
EXEC(@sql)
GO

-- @SortStr is an ORDER BY list (empty: the key descending); the key is added to it when missing.
CREATE PROCEDURE sp_Data_Page_2 @TBLName nvarchar(250), @PageIndex int = 1, @PageSize int = 10,
  @FLDStr nvarchar(1000) = '*', @KeyID nvarchar(255), @WhereStr nvarchar(1000) = '', @SortStr nvarchar(255) = '' AS
SET NOCOUNT ON
DECLARE @sql nvarchar(4000), @where nvarchar(1100), @order nvarchar(600)
IF @FLDStr IS NULL OR @FLDStr = '' SET @FLDStr = '*'
IF @PageIndex IS NULL OR @PageIndex < 1 SET @PageIndex = 1
IF @PageSize IS NULL OR @PageSize < 1 SET @PageSize = 10
IF @WhereStr IS NULL OR LTRIM(RTRIM(@WhereStr)) = '' SET @where = '' ELSE SET @where = ' WHERE (' + @WhereStr + ')'
IF @SortStr IS NULL OR LTRIM(RTRIM(@SortStr)) = ''
  SET @order = ' ORDER BY ' + @KeyID + ' DESC'
ELSE IF CHARINDEX(@KeyID, @SortStr) > 0
  SET @order = ' ORDER BY ' + @SortStr
ELSE
  SET @order = ' ORDER BY ' + @SortStr + ', ' + @KeyID
SET @sql = 'SELECT TOP ' + CAST(@PageSize AS varchar(10)) + ' ' + @FLDStr + ' FROM ' + @TBLName + @where
IF @PageIndex > 1
BEGIN
  IF @where = '' SET @sql = @sql + ' WHERE ' ELSE SET @sql = @sql + ' AND '
  SET @sql = @sql + @KeyID + ' NOT IN (SELECT TOP ' + CAST((@PageIndex - 1) * @PageSize AS varchar(10)) + ' '
    + @KeyID + ' FROM ' + @TBLName + @where + @order + ')'
END
SET @sql = @sql + @order
EXEC(@sql)
SET @sql = 'SELECT COUNT(*) FROM ' + @TBLName + @where
EXEC(@sql)
GO

CREATE PROCEDURE sp_Table_Select @tblName nvarchar(250), @columns nvarchar(1000), @total nvarchar(50) = '5',
  @where nvarchar(1000) = '', @orderName nvarchar(255) = '' AS
SET NOCOUNT ON
DECLARE @sql nvarchar(4000)
IF @total IS NULL OR @total = '' SET @total = '5'
SET @sql = 'SELECT TOP ' + @total + ' ' + @columns + ' FROM ' + @tblName
IF @where IS NOT NULL AND LTRIM(RTRIM(@where)) <> '' SET @sql = @sql + ' WHERE ' + @where
IF @orderName IS NOT NULL AND LTRIM(RTRIM(@orderName)) <> '' SET @sql = @sql + ' ORDER BY ' + @orderName
EXEC(@sql)
GO

-- Seed rows

-- The values of admin/InitializationDB.aspx.cs ("config"), except webUrl, the address run.sh serves (readers append
-- paths to it), and Is_EmailOneByOne 0, the value for which the registration pages refuse an e-mail already used
INSERT INTO Velvilix_config(webName, webTitle, webUrl, installDir, logoUrl, copyRight, managerName, Email, metaKeywords,
  metaContent, isHtml, webfso, isOpen, closeRead, badWords, smtpServer, smtpUser, smtpPort, smtpPassword, templateDir,
  WebBannerAddress, Is_Reg, Is_EmailValidate, Is_Flag, Is_EmailOneByOne, Is_ValidateImg, Is_ValidateQ,
  Q_1, A_1, Q_2, A_2, Q_3, A_3, UserNameShort, UserNameLength, No_Reg_UserName)
VALUES(N'人才网', N'人才网', 'http://127.0.0.1:8080/', '/', 'Skins/Skin1/images/logo.jpg',
  N'<center>人才系统 &nbsp;&nbsp; 版权所有<br>copyright&copy;2008 &nbsp;www.talentsite.example, All Rights Reserved<br>&nbsp;蜀ICP备00000000</center>',
  'webmaster', 'webmaster@talentsite.example', N'人才', N'人才', 0, 'fso', 1, N'系统维护', N'法轮功', '163.com',
  'webmaster', 0, 'YOUR_SMTP_PASSWORD', '/', 'Skins/Skin1/images/index_r2_c8.jpg', 1, 1, 1, 0, 1, 1,
  N'问题一', N'答案一', N'问题二', N'答案二', N'问题三', N'答案三', 6, 20, 'administrator|admin')

-- Administrator admin / admin888 (the upper-case MD5 hex that FormsAuthentication gives); roleList holds every
-- role id of SqlHelper.RoleList, "|code|," each, the last one "||," for the pages with the empty code.
INSERT INTO Velvilix_admin(username, realName, Sex, Password, lastLoginIP, isManyUserLogin, roleList)
VALUES('admin', 'admin', 1, '7FEF6171469E80D32C0559F88B377245', '127.0.0.1', 1,
  '|111|,|112|,|113|,|114|,|115|,|116|,|121|,|122|,|131|,|211|,|221|,|231|,|311|,|321|,|331|,|332|,|411|,|412|,|413|,|511|,||,')

-- Member types other than companies, numbered as the code reads institution content (1 就业中心, 2 高等院校, 3 实训基地,
-- 0 training), each allowed every function of SqlHelper.OtherTypeRoleList
INSERT INTO YX_OtherComType(KindName, KindContent, TypeID, RoleList, IsReg, IsFlag, RegDesc)
VALUES(N'就业中心', N'就业服务中心', 1, '|1|,|2|,|3|,|4|,|5|,|6|,|7|,', 1, 1, N'就业服务中心会员注册')
INSERT INTO YX_OtherComType(KindName, KindContent, TypeID, RoleList, IsReg, IsFlag, RegDesc)
VALUES(N'高等院校', N'高等院校', 2, '|1|,|2|,|3|,|4|,|5|,|6|,|7|,', 1, 1, N'高等院校会员注册')
INSERT INTO YX_OtherComType(KindName, KindContent, TypeID, RoleList, IsReg, IsFlag, RegDesc)
VALUES(N'实训基地', N'实训基地', 3, '|1|,|2|,|3|,|4|,|5|,|6|,|7|,', 1, 1, N'实训基地会员注册')
INSERT INTO YX_OtherComType(KindName, KindContent, TypeID, RoleList, IsReg, IsFlag, RegDesc)
VALUES(N'培训机构', N'职业培训机构', 0, '|1|,|2|,|3|,|4|,|5|,|6|,|7|,', 1, 1, N'培训机构会员注册')

-- Provinces 1-4, cities 1-8
INSERT INTO YX_Provice(ProviceName) VALUES(N'北京')
INSERT INTO YX_Provice(ProviceName) VALUES(N'上海')
INSERT INTO YX_Provice(ProviceName) VALUES(N'广东')
INSERT INTO YX_Provice(ProviceName) VALUES(N'四川')
INSERT INTO YX_City(CityName, ProviceId) VALUES(N'东城区', 1)
INSERT INTO YX_City(CityName, ProviceId) VALUES(N'海淀区', 1)
INSERT INTO YX_City(CityName, ProviceId) VALUES(N'浦东新区', 2)
INSERT INTO YX_City(CityName, ProviceId) VALUES(N'徐汇区', 2)
INSERT INTO YX_City(CityName, ProviceId) VALUES(N'广州', 3)
INSERT INTO YX_City(CityName, ProviceId) VALUES(N'深圳', 3)
INSERT INTO YX_City(CityName, ProviceId) VALUES(N'成都', 4)
INSERT INTO YX_City(CityName, ProviceId) VALUES(N'绵阳', 4)

-- Trade classes 1-3, sub-classes 1-6
INSERT INTO YX_TradeClass(Class_Name) VALUES(N'计算机/互联网')
INSERT INTO YX_TradeClass(Class_Name) VALUES(N'销售/市场')
INSERT INTO YX_TradeClass(Class_Name) VALUES(N'财务/会计')
INSERT INTO YX_TradeClass_Sec(Class_Name, Class_ParentID) VALUES(N'软件工程师', 1)
INSERT INTO YX_TradeClass_Sec(Class_Name, Class_ParentID) VALUES(N'网页设计', 1)
INSERT INTO YX_TradeClass_Sec(Class_Name, Class_ParentID) VALUES(N'销售代表', 2)
INSERT INTO YX_TradeClass_Sec(Class_Name, Class_ParentID) VALUES(N'市场专员', 2)
INSERT INTO YX_TradeClass_Sec(Class_Name, Class_ParentID) VALUES(N'会计', 3)
INSERT INTO YX_TradeClass_Sec(Class_Name, Class_ParentID) VALUES(N'出纳', 3)

-- Default template programme; channel 8 holds the page header (type 1) and footer (type 2) of allHead/allBottom
INSERT INTO YX_TemplateProgramme(TP_Name, TP_Des, TP_IsDefault) VALUES(N'默认模板', N'系统默认模板方案', 1)
INSERT INTO YX_Templates(Mo_Name, Mo_Tp, Mo_Channel, Mo_Type, Mo_Content, Mo_IsDefault)
VALUES(N'网站头部', 1, 8, 1, N'<div id="head"><h1><a href="/">[$WebName$]</a></h1></div>', 1)
INSERT INTO YX_Templates(Mo_Name, Mo_Tp, Mo_Channel, Mo_Type, Mo_Content, Mo_IsDefault)
VALUES(N'网站底部', 1, 8, 2, N'<div id="foot">[$WebCopyRight$]</div>', 1)
GO
