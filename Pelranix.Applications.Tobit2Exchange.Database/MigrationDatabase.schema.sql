-- Schema and seed rows of the master MigrationDatabase.mdb: under Mono the build turns this file into a
-- SQLite file with that name (sqlite3 MigrationDatabase.mdb < MigrationDatabase.schema.sql).
-- Column names marked [D] come from MigrationDataSet.Designer.cs / .2.Designer.cs, [C] from an
-- XColumn/IsXNull use, [U] from row-property use, [I] from an 011 interface get/set, [G] = guess.
-- ID columns MUST be "INTEGER PRIMARY KEY AUTOINCREMENT" so last_insert_rowid() = ID.
PRAGMA foreign_keys = OFF;   -- DataSet does the cascading; see data.md §6

CREATE TABLE DatabaseVersion (ID INTEGER PRIMARY KEY AUTOINCREMENT,            -- [G]
  Version INT NOT NULL,                                                        -- [I] IDatabaseVersion.Version
  CreateDate DATETIME NOT NULL);                                               -- [I]

CREATE TABLE ClientMachine (ID INTEGER PRIMARY KEY AUTOINCREMENT,              -- [G]
  ClientName TEXT(255),                                                        -- [U]
  UniqueIdentifier TEXT(255),                                                  -- [G] GetUniqueIdentifiere(), >= 20 chars
  CreateDate DATETIME, LastAccessDate DATETIME);                               -- [G]

CREATE TABLE TobitServer (ID INTEGER PRIMARY KEY AUTOINCREMENT,                -- [D]
  Servername TEXT(255), SiteID TEXT(255), VersionString TEXT(255), Company TEXT(255),   -- [U]
  LicensingStream IMAGE,                                                       -- [C] BinaryFormatter(License)
  CreateDate DATETIME, ChangeDate DATETIME);                                   -- [G]

CREATE TABLE ExchangeStore (ID INTEGER PRIMARY KEY AUTOINCREMENT,              -- [D]
  StoreId MEMO, DisplayName TEXT(255), CreateDate DATETIME,                    -- [U]
  ExchangeStoreType INT, OnlineMode INT,                                       -- [U] enum-typed row props (int in DB)
  FilePath MEMO, LegacyExchangeDN MEMO, ExchangeServerName TEXT(255),          -- [U]
  LegacyUserNameExchange MEMO, SmtpAddress TEXT(255),                          -- [U]
  RootFolderID INT NOT NULL DEFAULT 0);                                        -- [U] no relation in InitClass

CREATE TABLE TobitFolderInventoryUpdates (ID INTEGER PRIMARY KEY AUTOINCREMENT, -- [D]
  TobitServerID INT REFERENCES TobitServer(ID),                                -- [D] nullable for Exchange inventories
  ExchangeStoreID INT REFERENCES ExchangeStore(ID),                            -- [D]
  InventoryStartDate DATETIME,                                                 -- [G]
  InventoryEndDate DATETIME,                                                   -- [U]
  DepthLevel INT);                                                             -- [G] CreateExchangeInventory(int)

CREATE TABLE ExchangeFolder (ID INTEGER PRIMARY KEY AUTOINCREMENT,             -- [D]
  ExchangeStoreId INT REFERENCES ExchangeStore(ID),                            -- [D] (lower-case d!)
  ParentID INT REFERENCES ExchangeFolder(ID),                                  -- [D][C] IsParentIDNull
  GroupwareInventoryID INT REFERENCES TobitFolderInventoryUpdates(ID),         -- [D]
  DisplayName TEXT(255), FullFolderPath MEMO,                                  -- [U]
  EntryID MEMO, DefaultItemType INT,                                           -- [I] IExchangeFolder
  ItemCount INT DEFAULT 0, SubFolderCount INT DEFAULT 0,                       -- [G] GroupwareItemCount/SubFolderCount
  CreateDate DATETIME, ChangeDate DATETIME);                                   -- [G]

CREATE TABLE TobitFolder (ID INTEGER PRIMARY KEY AUTOINCREMENT,                -- [D]
  ParentId INT REFERENCES TobitFolder(ID),                                     -- [D] (lower-case d!)
  TobitFolderInventoryUpdatesID INT REFERENCES TobitFolderInventoryUpdates(ID),-- [D]
  TobitServerID INT REFERENCES TobitServer(ID),                                -- [D]
  DisplayName TEXT(255), TobitId TEXT(255), TobitPath MEMO,                    -- [U]
  ItemCount INT DEFAULT 0, SubFolderCount INT DEFAULT 0,                       -- [I]
  DisplayType INT,                                                             -- IArchive.DisplayType
  IsSystem BIT NOT NULL DEFAULT 0, IsDeleted BIT NOT NULL DEFAULT 0,           -- [I] IsDeleted: gone from the server
  IsPublicFolder BIT NOT NULL DEFAULT 0, IsUserRoot BIT NOT NULL DEFAULT 0,    -- [I] set by the inventory
  IsAllUsersRoot BIT NOT NULL DEFAULT 0, IsTrashFolder BIT NOT NULL DEFAULT 0, -- [I]
  IsSentObjectsFolder BIT NOT NULL DEFAULT 0,                                  -- ConverterClass
  CreateDate DATETIME, ChangeDate DATETIME);                                   -- [G]

CREATE TABLE SFACollection (ID INTEGER PRIMARY KEY AUTOINCREMENT,              -- [D]
  OwnerIsMigrationSequence BIT NOT NULL DEFAULT 0,                             -- [U][I]
  CreateDate DATETIME, ChangeDate DATETIME);                                   -- [I]

CREATE TABLE StandardFolderAssignment (ID INTEGER PRIMARY KEY AUTOINCREMENT,   -- [C]
  SFACollectionID INT REFERENCES SFACollection(ID),                            -- [D][C]
  TobitArchiveName TEXT(255), OutlookFolderName TEXT(255),                     -- [C]
  RootOnly BIT NOT NULL DEFAULT 0,                                             -- [C]
  CreateDate DATETIME, ChangeDate DATETIME);                                   -- [I]

CREATE TABLE MigrationOptions (ID INTEGER PRIMARY KEY AUTOINCREMENT,           -- [D]
  OwnerIsMigrationSequence BIT NOT NULL DEFAULT 0,                             -- [U][I]
  CreateDate DATETIME, ChangeDate DATETIME,                                    -- [I]
  ContactsSalutationBeforeTitle BIT NOT NULL DEFAULT 0, ContactReplacePlusFromPhoneNumbers BIT NOT NULL DEFAULT 0,
  ConvertAudio BIT NOT NULL DEFAULT 1, ConvertCalendar BIT NOT NULL DEFAULT 1, ConvertContact BIT NOT NULL DEFAULT 1,
  ConvertFax BIT NOT NULL DEFAULT 1, ConvertLink BIT NOT NULL DEFAULT 1, ConvertMail BIT NOT NULL DEFAULT 1,
  ConvertSms BIT NOT NULL DEFAULT 1, ConvertTask BIT NOT NULL DEFAULT 1, ConvertTMail BIT NOT NULL DEFAULT 1,
  ConvertTvProgram BIT NOT NULL DEFAULT 1, ConvertVideo BIT NOT NULL DEFAULT 1, ConvertVoice BIT NOT NULL DEFAULT 1,
  CreateEmptyFolders BIT NOT NULL DEFAULT 0, DeleteTargetFolderBefore BIT NOT NULL DEFAULT 0,
  IncrementalMigration BIT NOT NULL DEFAULT 0,
  LimitEmailReceipients BIT NOT NULL DEFAULT 0, LimitEmailsReceipientsCount INT NOT NULL DEFAULT 0,
  MigrateSystemArchives BIT NOT NULL DEFAULT 0, MigrateTrashFolder BIT NOT NULL DEFAULT 0,
  MigrateSentObjectsFolder BIT NOT NULL DEFAULT 1,
  CheckMailFilter BIT NOT NULL DEFAULT 0, MailFilter_StartDate DATETIME, MailFilter_EndDate DATETIME,
  MigrateAllCalItemsToStandardCal BIT NOT NULL DEFAULT 0);                     -- all [U][I]; defaults [G]

CREATE TABLE MigrationSequence (ID INTEGER PRIMARY KEY AUTOINCREMENT,          -- [D]
  TobitServerID INT REFERENCES TobitServer(ID),                                -- [D]
  SFACollectionID INT REFERENCES SFACollection(ID),                            -- [D]
  MigrationOptionsID INT REFERENCES MigrationOptions(ID),                      -- [D]
  NameOfSequence TEXT(255),                                                    -- [U]
  Deleted BIT NOT NULL DEFAULT 0,                                              -- [U]
  OptionCloseAfterMigration BIT NOT NULL DEFAULT 0,                            -- [I] (maybe runtime only)
  CreateDate DATETIME, ChangeDate DATETIME);                                   -- [I]/[G]

CREATE TABLE MigrationTask (ID INTEGER PRIMARY KEY AUTOINCREMENT,              -- [D][C]
  MigrationSequenceID INT REFERENCES MigrationSequence(ID),                    -- [D][C]
  ExchangeFolderID INT REFERENCES ExchangeFolder(ID),                          -- [D][C] nullable
  TobitFolderID INT REFERENCES TobitFolder(ID),                                -- [D][C] nullable
  MigrationOptionsID INT REFERENCES MigrationOptions(ID),                      -- [D]
  SFACollectionID INT REFERENCES SFACollection(ID),                            -- [D]
  NameOfTask TEXT(255), Description MEMO,                                      -- [C]
  Active BIT NOT NULL DEFAULT 1, Deleted BIT NOT NULL DEFAULT 0,               -- [C]
  CreateDate DATETIME, ChangeDate DATETIME);                                   -- [C]

CREATE TABLE MigrationExecution (ID INTEGER PRIMARY KEY AUTOINCREMENT,         -- all 20 columns [D], in Designer order
  MigrationTaskID INT REFERENCES MigrationTask(ID),
  TobitFolderID INT REFERENCES TobitFolder(ID),
  ExchangeFolderID INT REFERENCES ExchangeFolder(ID),
  NameOfExecution TEXT(255),
  CreateDate DATETIME, ChangeDate DATETIME,
  MigrationOptionsID INT REFERENCES MigrationOptions(ID),
  TobitServerID INT REFERENCES TobitServer(ID),
  MigrationSequenceID INT REFERENCES MigrationSequence(ID),
  MigratedFolders INT NOT NULL DEFAULT 0, MigratedElements INT NOT NULL DEFAULT 0,
  ErrorCounterFolder INT NOT NULL DEFAULT 0, ErrorCounterItemsComplete INT NOT NULL DEFAULT 0,
  ErrorCounterItemsPartial INT NOT NULL DEFAULT 0, SkippedCounterItems INT NOT NULL DEFAULT 0,
  InternalMigratedBytesHigh INT NOT NULL DEFAULT 0, InternalMigratedBytesLow INT NOT NULL DEFAULT 0,
  MigrationFinished DATETIME,
  SFACollectionID INT REFERENCES SFACollection(ID));

CREATE TABLE MigratedElement (ID INTEGER PRIMARY KEY AUTOINCREMENT,            -- [D][C]
  MigrationExecutionID INT REFERENCES MigrationExecution(ID),                  -- [D][C]
  TobitFolderID INT REFERENCES TobitFolder(ID),                                -- [D][C]
  ExchangeFolderID INT REFERENCES ExchangeFolder(ID),                          -- [D][C]
  TobitElementID TEXT(255),                                                    -- [G] CreateMigratedElement(tobitElementId,...)
  Subject MEMO,                                                                -- [C]
  InternalElementType INT,                                                     -- [C] <-> ElementTypeTobit (DvItemTypes)
  InternalErrorText MEMO,                                                      -- [C] <-> ErrorText
  InternalMigrationSuccessState INT,                                           -- [C] nullable <-> MigrationSuccessState
  CreateDate DATETIME,                                                         -- [C]
  TobitElementSize DOUBLE NOT NULL DEFAULT 0,                                  -- [I] long; Jet has no Int64
  PartialErrorCounter INT NOT NULL DEFAULT 0, CompleteErrorItemCounter INT NOT NULL DEFAULT 0,
  PartialErrorItemCounter INT NOT NULL DEFAULT 0);                             -- [I]

-- Seed rows implied by code (data.md §5)
INSERT INTO DatabaseVersion (Version, CreateDate) VALUES (10018, '2011-01-01 00:00:00');
INSERT INTO ExchangeStore (ID, StoreId, DisplayName, CreateDate, ExchangeStoreType, OnlineMode, RootFolderID)
  VALUES (1, '', 'Exchange', '2011-01-01 00:00:00', -1, 0, 0);
INSERT INTO ExchangeFolder (ID, ExchangeStoreId, ParentID, DisplayName, FullFolderPath)
  VALUES (1, 1, NULL, 'Exchange', '\\');
