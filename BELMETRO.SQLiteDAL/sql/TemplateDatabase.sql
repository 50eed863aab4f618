-- 报表模板数据库 (DbHelperSQLiteForTemplate). Make one with: sqlite3 templates.db < TemplateDatabase.sql
CREATE TABLE TX_TemplateFile (
    Guid nvarchar(50) PRIMARY KEY NOT NULL,
    ParentId nvarchar(50),
    Name nvarchar(500),
    FileTypeId int,
    FilePath nvarchar(500),
    Content blob,
    Comment nvarchar(500),
    OrderId int,
    CreateDate datetime,
    ModifyDate datetime,
    IsDeleted bit,
    IsLeaf bit,
    Extensions nvarchar(50),
    FileSize int,
    AreaId int,
    ModuleId int,
    BasicInfoId nvarchar(50)
);
CREATE TABLE TX_TemplateFileDetail (
    Id integer PRIMARY KEY AUTOINCREMENT,
    TemplateId nvarchar(50),
    BasicInfoId nvarchar(50),
    BasicInfoType int,
    Position nvarchar(50)
);
CREATE TABLE TX_BasicInfo (
    Guid nvarchar(50) PRIMARY KEY NOT NULL,
    Name nvarchar(500),
    BasicInfoType int,
    ParentId nvarchar(50),
    IsRoot bit,
    Content nvarchar(2000),
    CreateDate datetime,
    ModifyDate datetime,
    IsDeleted bit,
    FileData blob,
    OrderId int,
    Dna nvarchar(500)
);
CREATE TABLE TX_BasicInfoExtern (
    Guid nvarchar(50) PRIMARY KEY NOT NULL,
    Name nvarchar(500),
    Content nvarchar(2000),
    OrderID int
);
CREATE TABLE TX_VER (
    VER nvarchar(50),
    DEV_VER nvarchar(50)
);
