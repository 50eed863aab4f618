-- 项目数据库 (DbHelperSQLiteForProject; a second one opened for reuse goes through
-- DbHelperSQLiteForResueProject). Make one with: sqlite3 project.db < ProjectDatabase.sql
CREATE TABLE TX_ProjectFile (
    Guid nvarchar(50) PRIMARY KEY NOT NULL,
    ParentId nvarchar(50),
    Name nvarchar(500),
    Content blob,
    IsDeleted bit,
    FileType int,
    Comment nvarchar(500),
    OrderId int,
    CreateDate datetime,
    ModifyDate datetime,
    TemplateFileId nvarchar(50),
    IsLeaf bit,
    ProjectId nvarchar(50),
    FilePath nvarchar(500),
    FileSize int,
    Extensions nvarchar(50),
    AreaId int,
    ModuleId int,
    BasicInfoId nvarchar(50),
    AppType int,
    InsideName nvarchar(500),
    AttachGuid nvarchar(50),
    LinkGuid nvarchar(50),
    XmlAttr nvarchar(2000)
);
CREATE TABLE TX_ProjectFileContent (
    Guid nvarchar(50) PRIMARY KEY NOT NULL,
    Name nvarchar(500),
    Content blob,
    ProjectId nvarchar(50)
);
CREATE TABLE TX_ProjectFileDetail (
    Id integer PRIMARY KEY AUTOINCREMENT,
    ProjectFileGuid nvarchar(50),
    BasicInfoGuid nvarchar(50),
    Position nvarchar(50),
    BasicInfoType int,
    Dna nvarchar(500),
    [Index] int
);
CREATE TABLE TX_ProjectBasicInfo (
    Guid nvarchar(50),
    Name nvarchar(500),
    BasicInfoType int,
    ParentId nvarchar(50),
    IsRoot bit,
    Content nvarchar(2000),
    CreateDate datetime,
    ModifyDate datetime,
    IsDeleted bit,
    BasicInfoId nvarchar(50),
    ProjectFileId nvarchar(50),
    FileData blob,
    OrderId int,
    Dna nvarchar(500)
);
-- 结构模型：TX_ProjectBasicInfo.CreateBasicInfoStruct 把一个结构（BasicInfoId）的行复制为项目的基本信息
CREATE TABLE TX_BasicInfo (
    Guid nvarchar(50) PRIMARY KEY NOT NULL,
    Name nvarchar(500),
    BasicInfoType int,
    ParentId nvarchar(50),
    IsRoot bit,
    Content nvarchar(2000),
    IsDeleted bit,
    FileData blob,
    OrderId int,
    Dna nvarchar(500),
    BasicInfoId nvarchar(50)
);
CREATE TABLE TX_ProjectBasicInfoExtern (
    Guid nvarchar(50) PRIMARY KEY NOT NULL,
    Name nvarchar(500),
    Content nvarchar(2000),
    OrderID int
);
CREATE TABLE TX_ProjectVER (
    VER nvarchar(50),
    DEV_VER nvarchar(50)
);
CREATE TABLE TX_ProjectDetail (
    ProjectGuidId nvarchar(50) PRIMARY KEY NOT NULL,
    ProjectName nvarchar(500),
    CreateDate datetime,
    ModifyDate datetime,
    IsEncrypt bit,
    Comment nvarchar(500),
    Password nvarchar(100),
    FileCount int,
    IsDeleted bit,
    AppType int,
    AreaId int,
    ModuleId int,
    FilePath nvarchar(500),
    DKey nvarchar(100)
);
CREATE TABLE TX_ProjectType (
    Id integer PRIMARY KEY AUTOINCREMENT,
    Name nvarchar(100),
    IsRecycled bit
);
CREATE TABLE TX_MainInfo (
    Id integer PRIMARY KEY AUTOINCREMENT,
    AppText nvarchar(200),
    AppSkin nvarchar(100),
    AppTextContent nvarchar(2000),
    AutoBackupTime int,
    IsTest bit,
    IsAutoSaveFile bit,
    IsAutoBackup bit,
    IsShowWelcome bit,
    AppType int,
    IsShowCommunication bit,
    IsNeedPassword bit,
    IsAutoFill bit,
    IsJianli bit,
    IsCollect bit,
    AppVersion nvarchar(50)
);
CREATE TABLE TX_FileIndex (
    Id integer PRIMARY KEY AUTOINCREMENT,
    IsTemplate int,
    FileType int,
    FileName nvarchar(500),
    FileGuid nvarchar(50),
    TemplateRootId nvarchar(50),
    DBPath nvarchar(500),
    CreateDate datetime,
    ModifyDate datetime,
    Comment nvarchar(500)
);
