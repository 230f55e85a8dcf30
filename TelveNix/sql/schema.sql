-- TelveNix database (SQL Server): the tables, view and procedure that 006's SQL uses (DBUser, DBGroupRight,
-- MelriTra.Settings, SQL_Version), with the rows the code needs. Passwords are stored as
-- TORMEVELUtil.Util.GetMD5FromString gives them (MD5 of the UTF-8 text, 32 lower-case hex digits).
-- The administrator logs in as admin with the password admin.

CREATE TABLE SHE_UserState (
    ID smallint NOT NULL PRIMARY KEY,
    Name nvarchar(50) NOT NULL
)
GO

-- Logins are unique only among users not removed (State 2); shep_insertUser and ExistLogin check that.
CREATE TABLE SHE_Users (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Login nvarchar(50) NOT NULL,
    [Password] nvarchar(64) NOT NULL,
    FirstName nvarchar(100) NOT NULL,
    LastName nvarchar(100) NOT NULL,
    Phone nvarchar(50) NULL,
    Email nvarchar(100) NULL,
    State smallint NOT NULL DEFAULT 1 REFERENCES SHE_UserState (ID)
)
GO

CREATE TABLE SHE_RightTypes (
    ID int NOT NULL PRIMARY KEY,
    Name nvarchar(100) NOT NULL,
    SORT int NOT NULL
)
GO

CREATE TABLE SHE_Rights (
    ID int NOT NULL PRIMARY KEY,
    RightCode nvarchar(50) NOT NULL,
    RightName nvarchar(200) NOT NULL,
    Type int NOT NULL REFERENCES SHE_RightTypes (ID)
)
GO

CREATE TABLE SHE_RightGroups (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GroupName nvarchar(100) NOT NULL
)
GO

CREATE TABLE SHE_Link_UserGroup (
    ID_User int NOT NULL REFERENCES SHE_Users (ID),
    ID_Group int NOT NULL REFERENCES SHE_RightGroups (ID),
    PRIMARY KEY (ID_User, ID_Group)
)
GO

CREATE TABLE SHE_Link_RightGroup (
    ID_Group int NOT NULL REFERENCES SHE_RightGroups (ID),
    ID_Right int NOT NULL REFERENCES SHE_Rights (ID),
    PRIMARY KEY (ID_Group, ID_Right)
)
GO

-- ID_User -1 holds the global settings.
CREATE TABLE SHE_Settings (
    ID_User int NOT NULL,
    [Key] nvarchar(100) NOT NULL,
    sValue nvarchar(1000) NOT NULL,
    nValue int NOT NULL,
    PRIMARY KEY (ID_User, [Key])
)
GO

CREATE TABLE SHE_Version (
    sKey nvarchar(20) NOT NULL PRIMARY KEY,
    nValue int NOT NULL
)
GO

-- The right codes of each user, through the user's groups.
CREATE VIEW SHEV_UserRights AS
SELECT DISTINCT lug.ID_User, r.RightCode
FROM SHE_Link_UserGroup lug
INNER JOIN SHE_Link_RightGroup lrg ON lrg.ID_Group = lug.ID_Group
INNER JOIN SHE_Rights r ON r.ID = lrg.ID_Right
GO

-- Gives -2 when a user not removed has the login; otherwise adds an active user and gives its ID and the
-- name of its state. The password comes already hashed.
CREATE PROCEDURE shep_insertUser
    @login nvarchar(50),
    @password nvarchar(64),
    @firstName nvarchar(100),
    @lastName nvarchar(100),
    @phone nvarchar(50),
    @email nvarchar(100)
AS
BEGIN
    IF EXISTS (SELECT ID FROM SHE_Users WHERE Login = @login AND State <> 2)
        SELECT -2
    ELSE
    BEGIN
        INSERT INTO SHE_Users (Login, [Password], FirstName, LastName, Phone, Email, State)
        VALUES (@login, @password, @firstName, @lastName, @phone, @email, 1)
        SELECT CAST(SCOPE_IDENTITY() AS int), Name FROM SHE_UserState WHERE ID = 1
    END
END
GO

INSERT INTO SHE_UserState (ID, Name) VALUES (0, N'nieaktywny')
INSERT INTO SHE_UserState (ID, Name) VALUES (1, N'aktywny')
INSERT INTO SHE_UserState (ID, Name) VALUES (2, N'usunięty')

INSERT INTO SHE_Version (sKey, nValue) VALUES (N'DB_1', 1)
INSERT INTO SHE_Version (sKey, nValue) VALUES (N'DB_2', 0)
INSERT INTO SHE_Version (sKey, nValue) VALUES (N'DB_3', 0)

INSERT INTO SHE_RightTypes (ID, Name, SORT) VALUES (1, N'Administracja', 1)
INSERT INTO SHE_Rights (ID, RightCode, RightName, Type) VALUES (1, N'ADM_USERS', N'Zarządzanie użytkownikami', 1)
INSERT INTO SHE_Rights (ID, RightCode, RightName, Type) VALUES (2, N'ADM_GROUPS', N'Zarządzanie grupami i uprawnieniami', 1)
INSERT INTO SHE_Rights (ID, RightCode, RightName, Type) VALUES (3, N'ADM_SETTINGS', N'Zmiana ustawień', 1)

INSERT INTO SHE_RightGroups (GroupName) VALUES (N'Administratorzy')
INSERT INTO SHE_Link_RightGroup (ID_Group, ID_Right) VALUES (1, 1)
INSERT INTO SHE_Link_RightGroup (ID_Group, ID_Right) VALUES (1, 2)
INSERT INTO SHE_Link_RightGroup (ID_Group, ID_Right) VALUES (1, 3)

INSERT INTO SHE_Users (Login, [Password], FirstName, LastName, State)
VALUES (N'admin', N'21232f297a57a5a743894a0e4a801fc3', N'Administrator', N'Systemu', 1)
INSERT INTO SHE_Link_UserGroup (ID_User, ID_Group) VALUES (1, 1)
GO
