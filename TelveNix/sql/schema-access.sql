-- TelveNix database (Access, Jet SQL): the tables of schema.sql and the saved query SHEV_UserRights that 006's
-- OleDb SQL uses (OleDBUser, OleDBGroupRight, MelriTra.Settings, OleDatabase.GetVersion), with the same rows.
-- Passwords are stored as TORMEVELUtil.Util.GetMD5FromString gives them (MD5 of the UTF-8 text, 32 lower-case
-- hex digits). The administrator logs in as admin with the password admin.
-- Run one statement (ending with ;) at a time on an empty .mdb/.accdb, leaving out these -- lines: each through
-- OleDbCommand.ExecuteNonQuery, or in Access's SQL view with the database set to ANSI-92 syntax (DEFAULT and
-- CREATE VIEW need it).
-- OleDBUser.InsertUser leaves State out, so it defaults to 1; LoginUser reads Phone and Email with GetString,
-- so they are never NULL.

CREATE TABLE SHE_UserState (
    ID SMALLINT CONSTRAINT PK_SHE_UserState PRIMARY KEY,
    [Name] TEXT(50) NOT NULL
);

CREATE TABLE SHE_Users (
    ID COUNTER CONSTRAINT PK_SHE_Users PRIMARY KEY,
    Login TEXT(50) NOT NULL,
    [Password] TEXT(64) NOT NULL,
    FirstName TEXT(100) NOT NULL,
    LastName TEXT(100) NOT NULL,
    Phone TEXT(50) DEFAULT '' NOT NULL,
    Email TEXT(100) DEFAULT '' NOT NULL,
    State SMALLINT DEFAULT 1 NOT NULL,
    CONSTRAINT FK_SHE_Users_State FOREIGN KEY (State) REFERENCES SHE_UserState (ID)
);

CREATE TABLE SHE_RightTypes (
    ID INTEGER CONSTRAINT PK_SHE_RightTypes PRIMARY KEY,
    [Name] TEXT(100) NOT NULL,
    SORT INTEGER NOT NULL
);

CREATE TABLE SHE_Rights (
    ID INTEGER CONSTRAINT PK_SHE_Rights PRIMARY KEY,
    RightCode TEXT(50) NOT NULL,
    RightName TEXT(200) NOT NULL,
    [Type] INTEGER NOT NULL,
    CONSTRAINT FK_SHE_Rights_Type FOREIGN KEY ([Type]) REFERENCES SHE_RightTypes (ID)
);

CREATE TABLE SHE_RightGroups (
    ID COUNTER CONSTRAINT PK_SHE_RightGroups PRIMARY KEY,
    GroupName TEXT(100) NOT NULL
);

CREATE TABLE SHE_Link_UserGroup (
    ID_User INTEGER NOT NULL,
    ID_Group INTEGER NOT NULL,
    CONSTRAINT PK_SHE_Link_UserGroup PRIMARY KEY (ID_User, ID_Group),
    CONSTRAINT FK_SHE_Link_UserGroup_User FOREIGN KEY (ID_User) REFERENCES SHE_Users (ID),
    CONSTRAINT FK_SHE_Link_UserGroup_Group FOREIGN KEY (ID_Group) REFERENCES SHE_RightGroups (ID)
);

CREATE TABLE SHE_Link_RightGroup (
    ID_Group INTEGER NOT NULL,
    ID_Right INTEGER NOT NULL,
    CONSTRAINT PK_SHE_Link_RightGroup PRIMARY KEY (ID_Group, ID_Right),
    CONSTRAINT FK_SHE_Link_RightGroup_Group FOREIGN KEY (ID_Group) REFERENCES SHE_RightGroups (ID),
    CONSTRAINT FK_SHE_Link_RightGroup_Right FOREIGN KEY (ID_Right) REFERENCES SHE_Rights (ID)
);

-- ID_User -1 holds the global settings. sValue is a MEMO: Jet's TEXT holds at most 255 characters.
CREATE TABLE SHE_Settings (
    ID_User INTEGER NOT NULL,
    [Key] TEXT(100) NOT NULL,
    sValue MEMO NOT NULL,
    nValue INTEGER NOT NULL,
    CONSTRAINT PK_SHE_Settings PRIMARY KEY (ID_User, [Key])
);

CREATE TABLE SHE_Version (
    sKey TEXT(20) CONSTRAINT PK_SHE_Version PRIMARY KEY,
    nValue INTEGER NOT NULL
);

-- The right codes of each user, through the user's groups.
CREATE VIEW SHEV_UserRights AS
SELECT DISTINCT lug.ID_User, r.RightCode
FROM (SHE_Link_UserGroup AS lug
INNER JOIN SHE_Link_RightGroup AS lrg ON lrg.ID_Group = lug.ID_Group)
INNER JOIN SHE_Rights AS r ON r.ID = lrg.ID_Right;

INSERT INTO SHE_UserState (ID, [Name]) VALUES (0, 'nieaktywny');
INSERT INTO SHE_UserState (ID, [Name]) VALUES (1, 'aktywny');
INSERT INTO SHE_UserState (ID, [Name]) VALUES (2, 'usunięty');

INSERT INTO SHE_Version (sKey, nValue) VALUES ('DB_1', 1);
INSERT INTO SHE_Version (sKey, nValue) VALUES ('DB_2', 0);
INSERT INTO SHE_Version (sKey, nValue) VALUES ('DB_3', 0);

INSERT INTO SHE_RightTypes (ID, [Name], SORT) VALUES (1, 'Administracja', 1);
INSERT INTO SHE_Rights (ID, RightCode, RightName, [Type]) VALUES (1, 'ADM_USERS', 'Zarządzanie użytkownikami', 1);
INSERT INTO SHE_Rights (ID, RightCode, RightName, [Type]) VALUES (2, 'ADM_GROUPS', 'Zarządzanie grupami i uprawnieniami', 1);
INSERT INTO SHE_Rights (ID, RightCode, RightName, [Type]) VALUES (3, 'ADM_SETTINGS', 'Zmiana ustawień', 1);

INSERT INTO SHE_RightGroups (GroupName) VALUES ('Administratorzy');
INSERT INTO SHE_Link_RightGroup (ID_Group, ID_Right) VALUES (1, 1);
INSERT INTO SHE_Link_RightGroup (ID_Group, ID_Right) VALUES (1, 2);
INSERT INTO SHE_Link_RightGroup (ID_Group, ID_Right) VALUES (1, 3);

INSERT INTO SHE_Users (Login, [Password], FirstName, LastName)
VALUES ('admin', '21232f297a57a5a743894a0e4a801fc3', 'Administrator', 'Systemu');
INSERT INTO SHE_Link_UserGroup (ID_User, ID_Group) VALUES (1, 1);
