-- Schema and seed rows of the master MigrationDatabase.mdb: under Mono the build turns this file into a
-- SQLite file with that name (sqlite3 MigrationDatabase.mdb < MigrationDatabase.schema.sql).
-- ID columns MUST be "INTEGER PRIMARY KEY AUTOINCREMENT" so last_insert_rowid() = ID.
PRAGMA foreign_keys = OFF;   -- the data set cascades deletions itself

CREATE TABLE DatabaseVersion (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Version INT NOT NULL,                                                        -- IDatabaseVersion.Version
  CreateDate DATETIME NOT NULL);

CREATE TABLE ClientMachine (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ClientName TEXT(255),
  UniqueIdentifier TEXT(255),                                                  -- GetUniqueIdentifiere(), >= 20 chars
  CreateDate DATETIME, LastAccessDate DATETIME);

CREATE TABLE TobitServer (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Servername TEXT(255), SiteID TEXT(255), VersionString TEXT(255), Company TEXT(255),
  LicensingStream IMAGE,                                                       -- BinaryFormatter(License)
  CreateDate DATETIME, ChangeDate DATETIME);

CREATE TABLE ExchangeStore (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  StoreId MEMO, DisplayName TEXT(255), CreateDate DATETIME,
  ExchangeStoreType INT, OnlineMode INT,                                       -- enum-typed row props (int in DB)
  FilePath MEMO, LegacyExchangeDN MEMO, ExchangeServerName TEXT(255),
  LegacyUserNameExchange MEMO, SmtpAddress TEXT(255),
  RootFolderID INT NOT NULL DEFAULT 0);                                        -- no relation in InitClass

CREATE TABLE TobitFolderInventoryUpdates (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TobitServerID INT REFERENCES TobitServer(ID),                                -- nullable for Exchange inventories
  ExchangeStoreID INT REFERENCES ExchangeStore(ID),
  InventoryStartDate DATETIME,
  InventoryEndDate DATETIME,
  DepthLevel INT);                                                             -- CreateExchangeInventory(int)

CREATE TABLE ExchangeFolder (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ExchangeStoreId INT REFERENCES ExchangeStore(ID),                            -- (lower-case d!)
  ParentID INT REFERENCES ExchangeFolder(ID),                                  -- IsParentIDNull
  GroupwareInventoryID INT REFERENCES TobitFolderInventoryUpdates(ID),
  DisplayName TEXT(255), FullFolderPath MEMO,
  EntryID MEMO, DefaultItemType INT,                                           -- IExchangeFolder
  ItemCount INT DEFAULT 0, SubFolderCount INT DEFAULT 0,                       -- GroupwareItemCount/SubFolderCount
  CreateDate DATETIME, ChangeDate DATETIME);

CREATE TABLE TobitFolder (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ParentId INT REFERENCES TobitFolder(ID),                                     -- (lower-case d!)
  TobitFolderInventoryUpdatesID INT REFERENCES TobitFolderInventoryUpdates(ID),
  TobitServerID INT REFERENCES TobitServer(ID),
  DisplayName TEXT(255), TobitId TEXT(255), TobitPath MEMO,
  ItemCount INT DEFAULT 0, SubFolderCount INT DEFAULT 0,
  DisplayType INT,                                                             -- IArchive.DisplayType
  IsSystem BIT NOT NULL DEFAULT 0, IsDeleted BIT NOT NULL DEFAULT 0,           -- IsDeleted: gone from the server
  IsPublicFolder BIT NOT NULL DEFAULT 0, IsUserRoot BIT NOT NULL DEFAULT 0,    -- set by the inventory
  IsAllUsersRoot BIT NOT NULL DEFAULT 0, IsTrashFolder BIT NOT NULL DEFAULT 0,
  IsSentObjectsFolder BIT NOT NULL DEFAULT 0,                                  -- ConverterClass
  CreateDate DATETIME, ChangeDate DATETIME);

CREATE TABLE SFACollection (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OwnerIsMigrationSequence BIT NOT NULL DEFAULT 0,
  CreateDate DATETIME, ChangeDate DATETIME);

CREATE TABLE StandardFolderAssignment (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  SFACollectionID INT REFERENCES SFACollection(ID),
  TobitArchiveName TEXT(255), OutlookFolderName TEXT(255),
  RootOnly BIT NOT NULL DEFAULT 0,
  CreateDate DATETIME, ChangeDate DATETIME);

CREATE TABLE MigrationOptions (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OwnerIsMigrationSequence BIT NOT NULL DEFAULT 0,
  CreateDate DATETIME, ChangeDate DATETIME,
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
  MigrateAllCalItemsToStandardCal BIT NOT NULL DEFAULT 0);

CREATE TABLE MigrationSequence (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TobitServerID INT REFERENCES TobitServer(ID),
  SFACollectionID INT REFERENCES SFACollection(ID),
  MigrationOptionsID INT REFERENCES MigrationOptions(ID),
  NameOfSequence TEXT(255),
  Deleted BIT NOT NULL DEFAULT 0,
  OptionCloseAfterMigration BIT NOT NULL DEFAULT 0,                            -- (maybe runtime only)
  CreateDate DATETIME, ChangeDate DATETIME);

CREATE TABLE MigrationTask (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MigrationSequenceID INT REFERENCES MigrationSequence(ID),
  ExchangeFolderID INT REFERENCES ExchangeFolder(ID),                          -- nullable
  TobitFolderID INT REFERENCES TobitFolder(ID),                                -- nullable
  MigrationOptionsID INT REFERENCES MigrationOptions(ID),
  SFACollectionID INT REFERENCES SFACollection(ID),
  NameOfTask TEXT(255), Description MEMO,
  Active BIT NOT NULL DEFAULT 1, Deleted BIT NOT NULL DEFAULT 0,
  CreateDate DATETIME, ChangeDate DATETIME);

CREATE TABLE MigrationExecution (ID INTEGER PRIMARY KEY AUTOINCREMENT,         -- its 20 columns in the order of the data set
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

CREATE TABLE MigratedElement (ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MigrationExecutionID INT REFERENCES MigrationExecution(ID),
  TobitFolderID INT REFERENCES TobitFolder(ID),
  ExchangeFolderID INT REFERENCES ExchangeFolder(ID),
  TobitElementID TEXT(255),                                                    -- CreateMigratedElement(tobitElementId,...)
  Subject MEMO,
  InternalElementType INT,                                                     -- <-> ElementTypeTobit (DvItemTypes)
  InternalErrorText MEMO,                                                      -- <-> ErrorText
  InternalMigrationSuccessState INT,                                           -- nullable <-> MigrationSuccessState
  CreateDate DATETIME,
  TobitElementSize DOUBLE NOT NULL DEFAULT 0,                                  -- long; Jet has no Int64
  PartialErrorCounter INT NOT NULL DEFAULT 0, CompleteErrorItemCounter INT NOT NULL DEFAULT 0,
  PartialErrorItemCounter INT NOT NULL DEFAULT 0);

-- Seed rows
INSERT INTO DatabaseVersion (Version, CreateDate) VALUES (10018, '2011-01-01 00:00:00');
INSERT INTO ExchangeStore (ID, StoreId, DisplayName, CreateDate, ExchangeStoreType, OnlineMode, RootFolderID)
  VALUES (1, '', 'Exchange', '2011-01-01 00:00:00', -1, 0, 0);
INSERT INTO ExchangeFolder (ID, ExchangeStoreId, ParentID, DisplayName, FullFolderPath)
  VALUES (1, 1, NULL, 'Exchange', '\\');
