-- EasyAsset schema: read by DatabaseHelper.CheckDatabaseFile, which creates the data file from
-- the Data section and the system file from the System section when they are absent.
-- SQLite DDL with Access-like declared types (INTEGER, TEXT, MEMO, DATETIME, BIT, MONEY); the
-- OLE DB stand-in returns Int32, String, DateTime, Boolean and Double by these types.
-- A statement ends with ';' at the end of a line. Section markers start with "-- [".

-- [Data]

-- Invoices
CREATE TABLE Factor (
    DocNumber INTEGER PRIMARY KEY,
    DocDate DATETIME,
    DocLocal BIT DEFAULT 0,
    DocPart2 BIT DEFAULT 0,
    GottenPay MONEY DEFAULT 0,
    ReturnPay MONEY DEFAULT 0,
    FactorSum MONEY DEFAULT 0,
    TaxSum MONEY DEFAULT 0,
    DutySum MONEY DEFAULT 0,
    SysTaxSum MONEY DEFAULT 0,
    FactorTax MONEY DEFAULT 0,
    TaxCode INTEGER DEFAULT 0,
    GDSTax INTEGER DEFAULT 0,
    AmountType TEXT,
    DocType INTEGER DEFAULT 0,
    PersonID INTEGER DEFAULT 0,
    ModelConverted TEXT DEFAULT '0'
);
CREATE TABLE frmBuy (Id INTEGER PRIMARY KEY, LockRetFactor INTEGER DEFAULT 0);
CREATE TABLE frmSell (Id INTEGER PRIMARY KEY, LockRetFactor INTEGER DEFAULT 0);
CREATE TABLE frmRBuy (Id INTEGER PRIMARY KEY, LockRetFactor INTEGER DEFAULT 0);
CREATE TABLE frmRSell (Id INTEGER PRIMARY KEY, LockRetFactor INTEGER DEFAULT 0);
CREATE TABLE frmPreSell (Id INTEGER PRIMARY KEY, LockRetFactor INTEGER DEFAULT 0);
CREATE TABLE frmBuyDetails (FactorId INTEGER);
CREATE TABLE frmSellDetails (FactorId INTEGER);
CREATE TABLE frmRBuyDetails (FactorId INTEGER);
CREATE TABLE frmRSellDetails (FactorId INTEGER);
CREATE TABLE frmPreSellDetails (FactorId INTEGER);
CREATE TABLE SellFactorPercent (FactorId INTEGER);
CREATE TABLE BackFactorPercent (FactorId INTEGER);
CREATE TABLE DocDetail (DocNumber INTEGER, ItemID INTEGER, WareCode TEXT, DetailCode TEXT, ItemCode TEXT, ItemName TEXT, ItemModel TEXT, ItemMark TEXT, Comment TEXT, ItemQuantity MONEY DEFAULT 0, ItemSellPrice MONEY DEFAULT 0, Takhfif MONEY DEFAULT 0, Ezafat MONEY DEFAULT 0, External TEXT);
CREATE TABLE BuyFactorDetail (DocNumber INTEGER, ItemID INTEGER, WareCode TEXT, DetailCode TEXT, ItemCode TEXT, ItemName TEXT, ItemModel TEXT, ItemMark TEXT, Comment TEXT, ItemQuantity MONEY DEFAULT 0, ItemSellPrice MONEY DEFAULT 0, Takhfif MONEY DEFAULT 0, Ezafat MONEY DEFAULT 0, External TEXT);
CREATE TABLE ReturnFactorDetail (DocNumber INTEGER, ItemID INTEGER, WareCode TEXT, DetailCode TEXT, ItemCode TEXT, ItemName TEXT, ItemModel TEXT, ItemMark TEXT, Comment TEXT, ItemQuantity MONEY DEFAULT 0, ItemSellPrice MONEY DEFAULT 0, Takhfif MONEY DEFAULT 0, Ezafat MONEY DEFAULT 0, External TEXT);
CREATE TABLE BackFactorDetail (DocNumber INTEGER, ItemID INTEGER, WareCode TEXT, DetailCode TEXT, ItemCode TEXT, ItemName TEXT, ItemModel TEXT, ItemMark TEXT, Comment TEXT, ItemQuantity MONEY DEFAULT 0, ItemSellPrice MONEY DEFAULT 0, Takhfif MONEY DEFAULT 0, Ezafat MONEY DEFAULT 0, External TEXT);
CREATE TABLE tb_PriceSell (id INTEGER PRIMARY KEY, pricetypename TEXT, ProductID TEXT, OriginalPrice MONEY DEFAULT 0);

-- Stock and prices
CREATE TABLE TableVorudAnbar (Col_ID INTEGER, Count MONEY DEFAULT 0, Fee MONEY DEFAULT 0, EtmamMoghadamat MONEY DEFAULT 0);
CREATE TABLE TablePreviewVorudAnbar (Col_Date DATETIME, Col_FactorCode TEXT, Fee MONEY DEFAULT 0, Count MONEY DEFAULT 0, EtmamMoghadamat MONEY DEFAULT 0, Reverse BIT DEFAULT 0, Anbar TEXT, Col_ColID INTEGER);
CREATE TABLE TableCoal (Col_ID INTEGER PRIMARY KEY, Col_ForooshPrice MONEY DEFAULT 0, Col_kharidPrice MONEY DEFAULT 0);

-- Print jobs
CREATE TABLE tb_Print (PrintID INTEGER, AssetName TEXT, AssetQuantity MONEY DEFAULT 0, AssetBranchName TEXT);
CREATE TABLE tb_PrintDone (PrintID INTEGER, AssetName TEXT, AssetQuantity MONEY DEFAULT 0, AssetBranchName TEXT);
CREATE TABLE tb_PrintUp (PrintID INTEGER, AssetName TEXT, AssetQuantity MONEY DEFAULT 0, AssetBranchName TEXT);
CREATE TABLE tb_contpart (printidinstall INTEGER, sName TEXT, AssetQuantity MONEY DEFAULT 0, AssetBranchName TEXT);

-- Assets
CREATE TABLE sj_Assets (id INTEGER PRIMARY KEY, number INTEGER, type INTEGER, category INTEGER, dep_id INTEGER, curr_id INTEGER, status INTEGER, in_date DATETIME, value MONEY DEFAULT 0, out_value MONEY DEFAULT 0, out_date DATETIME, description TEXT);
CREATE TABLE sj_Assets_Types (id INTEGER PRIMARY KEY, in_value MONEY DEFAULT 0);
CREATE TABLE pr_Categories (id INTEGER PRIMARY KEY);
CREATE TABLE pr_Departments (id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE pr_Currency (id INTEGER PRIMARY KEY, number INTEGER, name TEXT);
CREATE TABLE sj_Assets_Status (id INTEGER PRIMARY KEY, name TEXT);

-- Reports
CREATE TABLE Persons (SerialNo INTEGER PRIMARY KEY, Name TEXT, Mobil TEXT, P4 BIT DEFAULT 0, BondType INTEGER DEFAULT 0);
CREATE TABLE PersonGroups (ID INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE FloorDoc (SerialNo INTEGER PRIMARY KEY, PersonSerNo_FK INTEGER, DocNumber TEXT);
CREATE TABLE subtitle (subtitleID INTEGER PRIMARY KEY);

-- Products
CREATE TABLE ModelClasses (ID INTEGER PRIMARY KEY, ModelClass TEXT);
CREATE TABLE ModelStyles (ID INTEGER PRIMARY KEY, ModelStyle TEXT, ModelStyleClass INTEGER);
CREATE TABLE Products (ID INTEGER PRIMARY KEY, ProductId TEXT UNIQUE, ProductName TEXT, Brand TEXT, ProductClassName TEXT, IsService BIT DEFAULT 0);

-- Settings and infrastructure
CREATE TABLE DisplayInfo (ID INTEGER PRIMARY KEY, ColumnWidth TEXT, LvManageFactor TEXT, LastCheckUpdate DATETIME, TitleSymbol TEXT);
CREATE TABLE Setting (Name TEXT, Value TEXT, Value2 TEXT);
CREATE TABLE Properties (SMSPanel MEMO, SMSData MEMO, SMSEnable TEXT, SMSCount TEXT, SMSSections MEMO);
CREATE TABLE LocalConnect (ID INTEGER PRIMARY KEY, ServerName MEMO);
CREATE TABLE tblOption (Name TEXT, ValueDate TEXT);
CREATE TABLE Reminder (ID INTEGER PRIMARY KEY, Note1 TEXT, NextDate DATETIME);
CREATE TABLE Note (ID INTEGER PRIMARY KEY, Note1 TEXT, NextDate DATETIME);
CREATE TABLE Pos (ID INTEGER PRIMARY KEY, Name TEXT, MethodID INTEGER DEFAULT 0, ConType INTEGER DEFAULT 0, DeviceID INTEGER DEFAULT 0, PSPID INTEGER DEFAULT 0, BankID INTEGER DEFAULT 0, Terminal TEXT, Com TEXT, IP TEXT, [Default] INTEGER DEFAULT 0, [Status] BIT DEFAULT 1);
CREATE TABLE Tbl060AccessControl (ID INTEGER PRIMARY KEY, UserID INTEGER, FormID INTEGER, FormTag TEXT, Value INTEGER DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now', 'localtime')));
CREATE TABLE CustomShow (ID INTEGER PRIMARY KEY, FormName TEXT, ColumnName TEXT, ColumnNameFa TEXT, RegTime DATETIME DEFAULT (datetime('now', 'localtime')), EditTime DATETIME DEFAULT (datetime('now', 'localtime')), UserID INTEGER);
CREATE TABLE CustomSort (ID INTEGER PRIMARY KEY, FormName TEXT, Level1Name TEXT, Level1Asc BIT DEFAULT 1, Level2Name TEXT, Level2Asc BIT DEFAULT 1, UseCustomShow BIT DEFAULT 0, RegTime DATETIME DEFAULT (datetime('now', 'localtime')), EditTime DATETIME DEFAULT (datetime('now', 'localtime')), UserID INTEGER);
CREATE TABLE Log (ID INTEGER PRIMARY KEY, Name TEXT, Type INTEGER DEFAULT 0, DateAndTime DATETIME DEFAULT (datetime('now', 'localtime')), [Desc] MEMO, UserID INTEGER);
CREATE TABLE Users (ID INTEGER PRIMARY KEY, UserName TEXT UNIQUE, FullName TEXT, FirstName TEXT, LastName TEXT, Password TEXT);

-- Seed rows. One DisplayInfo row with the 16 column widths (-1: fit to content); TransferAmount
-- marks the LvManageFactor migration as done; Properties holds the one row of SMS settings;
-- LocalConnect row 29 holds the barcode patterns; person group 1 is the default group; user 1 is
-- the administrator (his access rows are added by CheckDatabaseFile from UserAccess.AccessForms).
INSERT INTO DisplayInfo (ID, ColumnWidth, LvManageFactor, LastCheckUpdate, TitleSymbol) VALUES (1, '-1#-1#-1#-1#-1#-1#-1#-1#-1#-1#-1#-1#-1#-1#-1#-1', '', '2017-01-01 00:00:00', 'قفسه');
INSERT INTO Setting (Name, Value) VALUES ('TransferAmount', 'True');
INSERT INTO Properties (SMSPanel, SMSData, SMSEnable, SMSCount, SMSSections) VALUES ('', '', 'False', '', '');
INSERT INTO LocalConnect (ID, ServerName) VALUES (29, '');
INSERT INTO tblOption (Name, ValueDate) VALUES ('SendLog', 'False');
INSERT INTO PersonGroups (ID, Name) VALUES (1, 'عمومی');
INSERT INTO Users (ID, UserName, FullName, FirstName, LastName, Password) VALUES (1, 'admin', 'مدیر سیستم', 'مدیر', 'سیستم', 'admin');

-- [System]

-- sys_keys is read row by row: 1 user code, 2 activation code, 3 the '#'-joined hash list.
-- sys_update holds the date the licence last saw (clock-change check).
CREATE TABLE sys_keys (ID INTEGER PRIMARY KEY, key_code MEMO, send BIT DEFAULT 0);
CREATE TABLE sys_update (update_time DATETIME);
INSERT INTO sys_keys (ID, key_code, send) VALUES (1, '', 0);
INSERT INTO sys_keys (ID, key_code, send) VALUES (2, '', 0);
INSERT INTO sys_keys (ID, key_code, send) VALUES (3, '', 0);
INSERT INTO sys_update (update_time) VALUES (NULL);
