CREATE TABLE AccountContext (
    AccountContextCode nvarchar(50) NOT NULL,
    EnablePasswordRetrieval bit NOT NULL,
    EnablePasswordReset bit NOT NULL,
    RequiresQuestionAndAnswer bit NOT NULL,
    RequiresUniqueEmail bit NOT NULL,
    PasswordFormat nvarchar(20) NOT NULL,
    MaxInvalidPasswordAttempts int NOT NULL,
    PasswordAttemptWindow int NOT NULL,
    MinRequiredPasswordLength int NOT NULL,
    MinRequiredPasswordSymbols int NOT NULL,
    PasswordStrengthRegularExpression nvarchar(256) NULL,
    Title nvarchar(256) NULL,
    Description nvarchar(max) NULL,
    CONSTRAINT PK_AccountContext PRIMARY KEY (AccountContextCode)
)
GO
CREATE TABLE [User] (
    UserGuid uniqueidentifier NOT NULL,
    AccountContextCode nvarchar(50) NOT NULL,
    IsAnonymous bit NOT NULL,
    LastActivityDate datetime NOT NULL,
    CONSTRAINT PK_User PRIMARY KEY (UserGuid)
)
GO
CREATE TABLE RegisterUser (
    UserGuid uniqueidentifier NOT NULL,
    AccountContextCode nvarchar(50) NOT NULL,
    UserName nvarchar(256) NOT NULL,
    LoweredUserName nvarchar(256) NOT NULL,
    Password nvarchar(256) NULL,
    PasswordSalt nvarchar(128) NULL,
    PasswordQuestion nvarchar(256) NULL,
    PasswordAnswer nvarchar(256) NULL,
    Email nvarchar(256) NULL,
    LoweredEmail nvarchar(256) NULL,
    Comment nvarchar(max) NULL,
    IsApproved bit NOT NULL,
    IsLockedOut bit NOT NULL,
    CreateDate datetime NOT NULL,
    LastLoginDate datetime NOT NULL,
    LastPasswordChangedDate datetime NOT NULL,
    LastLockedOutDate datetime NOT NULL,
    FailedPasswordAttemptCount int NOT NULL,
    FailedPasswordAttemptWindowStart datetime NOT NULL,
    FailedPasswordAnswerAttemptCount int NOT NULL,
    FailedPasswordAnswerAttemptWindowStart datetime NOT NULL,
    CONSTRAINT PK_RegisterUser PRIMARY KEY (UserGuid),
    CONSTRAINT FK_RegisterUser_User FOREIGN KEY (UserGuid) REFERENCES [User] (UserGuid)
)
GO
CREATE UNIQUE INDEX UIX_AccountContextCode_LoweredUserName ON RegisterUser (AccountContextCode, LoweredUserName)
GO
CREATE INDEX IX_AccountContextCode_LoweredEmail ON RegisterUser (AccountContextCode, LoweredEmail)
GO
CREATE TABLE RoleCategory (
    Id int IDENTITY(1,1) NOT NULL,
    AccountContextCode nvarchar(50) NOT NULL,
    Title nvarchar(256) NOT NULL,
    CONSTRAINT PK_RoleCategory PRIMARY KEY (Id)
)
GO
CREATE UNIQUE INDEX UIX_AccountContextCode_Title ON RoleCategory (AccountContextCode, Title)
GO
CREATE TABLE [Database] (
    Id int IDENTITY(1,1) NOT NULL,
    Instance nvarchar(256) NOT NULL,
    Connection nvarchar(1000) NOT NULL,
    CONSTRAINT PK_Database PRIMARY KEY (Id)
)
GO
CREATE TABLE FileStorage (
    Id int IDENTITY(1,1) NOT NULL,
    Location nvarchar(1000) NOT NULL,
    CONSTRAINT PK_FileStorage PRIMARY KEY (Id)
)
GO
CREATE TABLE Site (
    SiteGuid uniqueidentifier NOT NULL,
    SiteName nvarchar(256) NOT NULL,
    Title nvarchar(256) NULL,
    Description nvarchar(max) NULL,
    OwnerGuid uniqueidentifier NOT NULL,
    UserLevel nvarchar(50) NULL,
    CreateDate datetime NOT NULL,
    DatabaseId int NOT NULL,
    SiteDbName nvarchar(128) NULL,
    FileStorageId int NOT NULL,
    ContainsAccount bit NOT NULL,
    CONSTRAINT PK_Site PRIMARY KEY (SiteGuid),
    CONSTRAINT FK_Site_Database FOREIGN KEY (DatabaseId) REFERENCES [Database] (Id),
    CONSTRAINT FK_Site_FileStorage FOREIGN KEY (FileStorageId) REFERENCES FileStorage (Id)
)
GO
CREATE UNIQUE INDEX UIX_SiteName ON Site (SiteName)
GO
CREATE TABLE Domain (
    DomainName nvarchar(256) NOT NULL,
    SiteGuid uniqueidentifier NOT NULL,
    DomainType nvarchar(50) NOT NULL,
    CONSTRAINT PK_Domain PRIMARY KEY (DomainName)
)
GO
CREATE TABLE SiteWare (
    Id int IDENTITY(1,1) NOT NULL,
    SiteGuid uniqueidentifier NOT NULL,
    WareName nvarchar(256) NOT NULL,
    AccountContextName nvarchar(50) NULL,
    ConnectionString nvarchar(1000) NULL,
    ProviderName nvarchar(256) NULL,
    CONSTRAINT PK_SiteWare PRIMARY KEY (Id)
)
GO
CREATE UNIQUE INDEX UIX_SiteGuid_WareName ON SiteWare (SiteGuid, WareName)
GO
CREATE TABLE Setting (
    Id int IDENTITY(1,1) NOT NULL,
    WareName nvarchar(256) NOT NULL,
    Name nvarchar(128) NOT NULL,
    Data varbinary(max) NULL,
    CONSTRAINT PK_Setting PRIMARY KEY (Id)
)
GO
CREATE UNIQUE INDEX UIX_WareName_Name ON Setting (WareName, Name)
GO
CREATE TABLE UserSetting (
    UserGuid uniqueidentifier NOT NULL,
    SettingId int NOT NULL,
    Data varbinary(max) NULL,
    CONSTRAINT PK_UserSetting PRIMARY KEY (UserGuid, SettingId),
    CONSTRAINT FK_UserSetting_Setting FOREIGN KEY (SettingId) REFERENCES Setting (Id)
)
GO
CREATE TABLE Role (
    Id int IDENTITY(1,1) NOT NULL,
    RoleCategoryId int NOT NULL,
    Name nvarchar(256) NOT NULL,
    LoweredName nvarchar(256) NOT NULL,
    CONSTRAINT PK_Role PRIMARY KEY (Id),
    CONSTRAINT FK_Role_RoleCategory FOREIGN KEY (RoleCategoryId) REFERENCES RoleCategory (Id)
)
GO
CREATE UNIQUE INDEX UIX_RoleCategoryId_LoweredName ON Role (RoleCategoryId, LoweredName)
GO
CREATE TABLE UsersInRoles (
    UserGuid uniqueidentifier NOT NULL,
    RoleId int NOT NULL,
    CONSTRAINT PK_UsersInRoles PRIMARY KEY (UserGuid, RoleId),
    CONSTRAINT FK_UsersInRoles_Role FOREIGN KEY (RoleId) REFERENCES Role (Id)
)
GO
