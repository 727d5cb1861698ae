using Microsoft.Data.Sqlite;
using System.IO;

namespace Welledor.Class.Data
{
    public static class SQLiteBootstrap
    {
        /// <summary>
        /// Process-wide flag that turns every call after the first into a no-op; it lives only in
        /// memory, so each new program start runs the whole setup again.
        /// </summary>
        private static bool _inited = false;

        public static void Initialize()
        {
            if (_inited) return;
            _inited = true;

            // 1) ProgramData folder
            if (!Directory.Exists(ForDB.DataDir))
                Directory.CreateDirectory(ForDB.DataDir);

            // SQLite creates a missing database file on Open but not its folder, so the directory
            // step above must come before this connection.
            using (var con = new SqliteConnection(ForDB.ConnLite))
            {
                // On a first run this creates an empty Welledor.db file, which EnsureSchema then fills
                // with tables and views.
                con.Open();

                // 2) PRAGMA тохиргоо
                using (var cmd = con.CreateCommand())
                {
                    // WAL mode is stored in the database file and outlasts this connection,
                    // whereas foreign_keys is a per-connection setting in SQLite, so it only
                    // enforces the REFERENCES rules on this connection.
                    cmd.CommandText = @"
PRAGMA journal_mode = WAL;
PRAGMA synchronous = NORMAL;
PRAGMA foreign_keys = ON;
";
                    cmd.ExecuteNonQuery();
                }

                // 3) Schema үүсгэх (CREATE IF NOT EXISTS)
                EnsureSchema(con);
            }
        }

        /// <summary>
        /// Reuses one command object for two steps: first the schema script with no parameters,
        /// then the parameterised AppConfig update, which depends on the row the script guarantees.
        /// </summary>
        private static void EnsureSchema(SqliteConnection con)
        {
            using (var cmd = con.CreateCommand())
            {
                // Every statement uses IF NOT EXISTS or INSERT OR IGNORE, so running the script on
                // an existing file is harmless, but an edited column list or view body is not
                // applied to a database that already has that table or view (Remainder, dropped
                // first, excepted). The CHECK on ConfigID
                // keeps AppConfig to one row, with ID 1. Class and Hylbar get a row 0 because
                // Item's ClassID and HylbarID default to 0 and are foreign keys, so an item saved
                // without a category still satisfies the constraint. Money columns are INTEGER,
                // and quantities are REAL so that fractional amounts can be stored.
                cmd.CommandText = @"
-- =========================================================
-- AppConfig
-- =========================================================
CREATE TABLE IF NOT EXISTS AppConfig (
  ConfigID     INTEGER PRIMARY KEY CHECK (ConfigID = 1),
  StoreName    TEXT,
  CompanyReg   TEXT,
  StorePass    TEXT,
  AimCode      TEXT,
  PayVAT       INTEGER NOT NULL DEFAULT 0,
  PayNXAT      INTEGER NOT NULL DEFAULT 0,
  PurchaseDate TEXT,
  ComputerId   TEXT
);
INSERT OR IGNORE INTO AppConfig(ConfigID) VALUES(1);

-- =========================================================
-- Class
-- =========================================================
CREATE TABLE IF NOT EXISTS Class (
  ID        INTEGER PRIMARY KEY,          -- 0,1,2...
  ClassName TEXT NOT NULL
);

-- 0 мөрийг урьдчилж бэлдэнэ (FK default=0 хамгаалалт)
INSERT OR IGNORE INTO Class(ID, ClassName) VALUES(0, 'Тодорхойгүй');

-- =========================================================
-- Hylbar
-- =========================================================
CREATE TABLE IF NOT EXISTS Hylbar (
  ID         INTEGER PRIMARY KEY,         -- 0,1,2...
  HylbarName TEXT NOT NULL
);

-- 0 мөрийг урьдчилж бэлдэнэ (FK default=0 хамгаалалт)
INSERT OR IGNORE INTO Hylbar(ID, HylbarName) VALUES(0, 'Тодорхойгүй');

-- =========================================================
-- Item
-- =========================================================
CREATE TABLE IF NOT EXISTS Item (
  ItemID     INTEGER PRIMARY KEY AUTOINCREMENT,
  ItemName   TEXT NOT NULL,
  Price      INTEGER NOT NULL DEFAULT 0,
  WholeQty   INTEGER NOT NULL DEFAULT 0,
  WholePrice INTEGER NOT NULL DEFAULT 0,
  ClassID    INTEGER NOT NULL DEFAULT 0,
  HylbarID   INTEGER NOT NULL DEFAULT 0,
  Unit       TEXT NOT NULL DEFAULT '',
  ENXAT      INTEGER NOT NULL DEFAULT 0,
  Cost       INTEGER NOT NULL DEFAULT 0,
  Shoshigo   INTEGER NOT NULL DEFAULT 0,
  PicUrl      TEXT,
  UpdateDate TEXT NOT NULL DEFAULT (datetime('now','localtime')),

  FOREIGN KEY (ClassID)  REFERENCES Class(ID)   ON UPDATE CASCADE ON DELETE RESTRICT,
  FOREIGN KEY (HylbarID) REFERENCES Hylbar(ID)  ON UPDATE CASCADE ON DELETE RESTRICT
);

CREATE INDEX IF NOT EXISTS IX_Item_ClassID  ON Item(ClassID);
CREATE INDEX IF NOT EXISTS IX_Item_HylbarID ON Item(HylbarID);

-- =========================================================
-- BarCode
-- =========================================================
CREATE TABLE IF NOT EXISTS BarCode (
  BarCode  TEXT PRIMARY KEY,
  ItemID   INTEGER NOT NULL,
  CodeType TEXT NOT NULL DEFAULT '',
  FOREIGN KEY(ItemID) REFERENCES Item(ItemID) ON DELETE CASCADE
);
CREATE INDEX IF NOT EXISTS IX_BarCode_ItemID ON BarCode(ItemID);

-- =========================================================
-- ActionHeader / ActionItem
-- =========================================================
CREATE TABLE IF NOT EXISTS ActionHeader (
  ActionID    INTEGER PRIMARY KEY AUTOINCREMENT,
  ActionType  INTEGER NOT NULL,
  WorkDate    TEXT    NOT NULL, -- YYYY-MM-DD
  Note        TEXT,
  CreateDate  TEXT    NOT NULL DEFAULT (datetime('now','localtime'))
);

CREATE TABLE IF NOT EXISTS ActionItem (
  ActionItemID INTEGER PRIMARY KEY AUTOINCREMENT,
  ActionID     INTEGER NOT NULL,
  ItemID       INTEGER NOT NULL,
  Qty          REAL    NOT NULL,
  FOREIGN KEY(ActionID) REFERENCES ActionHeader(ActionID) ON DELETE CASCADE,
  FOREIGN KEY(ItemID)   REFERENCES Item(ItemID)          ON DELETE RESTRICT
);

CREATE INDEX IF NOT EXISTS IX_Action_WorkDate        ON ActionHeader(WorkDate);
CREATE INDEX IF NOT EXISTS IX_Action_Type            ON ActionHeader(ActionType);
CREATE INDEX IF NOT EXISTS IX_ActionItem_ActionID    ON ActionItem(ActionID);
CREATE INDEX IF NOT EXISTS IX_ActionItem_ItemID      ON ActionItem(ItemID);

-- =========================================================
-- Sales / SalesItem / SalesSent  
-- =========================================================
CREATE TABLE IF NOT EXISTS Sales (
  SalesID       INTEGER PRIMARY KEY AUTOINCREMENT,
  SalesNo       INTEGER NOT NULL UNIQUE,
  WorkDate      TEXT    NOT NULL, -- YYYY-MM-DD
  Time          TEXT    NOT NULL, -- HH:MM:SS
  TotalQty      REAL    NOT NULL DEFAULT 0,

  TotalAmounts  INTEGER NOT NULL DEFAULT 0,
  Cash          INTEGER NOT NULL DEFAULT 0,

  CompTin       TEXT,
  UpdateDate    TEXT    NOT NULL DEFAULT (datetime('now','localtime')),
  IsPaid        INTEGER NOT NULL DEFAULT 0,
  Invoice       INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS SalesItem (
  SalesItemID   INTEGER PRIMARY KEY AUTOINCREMENT,
  SalesID       INTEGER NOT NULL,
  ItemID        INTEGER NOT NULL,
  PriceType     INTEGER NOT NULL DEFAULT 0,
  BarCode       TEXT    NOT NULL DEFAULT '',
  BarType       TEXT    NOT NULL DEFAULT '',
  ItemName      TEXT    NOT NULL,
  Qty           REAL    NOT NULL,

  Price         INTEGER NOT NULL DEFAULT 0,
  PriceAmounts  INTEGER NOT NULL DEFAULT 0,
  IsNXAT        INTEGER NOT NULL DEFAULT 0,

  Unit          TEXT    NOT NULL DEFAULT '',
  UpdateDate    TEXT    NOT NULL DEFAULT (datetime('now','localtime')),

  FOREIGN KEY(SalesID) REFERENCES Sales(SalesID) ON DELETE CASCADE,
  FOREIGN KEY(ItemID)  REFERENCES Item(ItemID)  ON DELETE RESTRICT
);

CREATE INDEX IF NOT EXISTS IX_Sales_WorkDate        ON Sales(WorkDate);
CREATE INDEX IF NOT EXISTS IX_Sales_UpdateDate     ON Sales(UpdateDate);
CREATE INDEX IF NOT EXISTS IX_SalesItem_SalesID    ON SalesItem(SalesID);
CREATE INDEX IF NOT EXISTS IX_SalesItem_ItemID     ON SalesItem(ItemID);

CREATE TABLE IF NOT EXISTS SalesSent (
  SalesID   INTEGER NOT NULL,
  BillID    TEXT    NOT NULL,
  SentDate  TEXT    NOT NULL DEFAULT (datetime('now','localtime')),
  PRIMARY KEY (SalesID),
  FOREIGN KEY (SalesID) REFERENCES Sales(SalesID) ON DELETE CASCADE
);

-- =========================================================
-- Borrower / BorrowerPhone / Loanfacts  (Mnt дагаваргүй)
-- =========================================================
CREATE TABLE IF NOT EXISTS Borrower (
  BorrowerID    INTEGER PRIMARY KEY AUTOINCREMENT,
  Register      TEXT,
  BorrowerName  TEXT NOT NULL,
  Profession    TEXT,
  Address       TEXT,
  Zereglel      TEXT NOT NULL,
  Ognoo         TEXT NOT NULL
);

CREATE UNIQUE INDEX IF NOT EXISTS UX_Borrower_Register ON Borrower(Register);

CREATE TABLE IF NOT EXISTS BorrowerPhone (
  BorrowerID      INTEGER NOT NULL,
  BorrowerPhone   TEXT NOT NULL,
  PRIMARY KEY (BorrowerID, BorrowerPhone),
  FOREIGN KEY (BorrowerID) REFERENCES Borrower(BorrowerID)
    ON UPDATE CASCADE
    ON DELETE CASCADE
);

CREATE INDEX IF NOT EXISTS IX_BorrowerPhone_BorrowerID ON BorrowerPhone(BorrowerID);
CREATE INDEX IF NOT EXISTS IX_BorrowerPhone_Phone      ON BorrowerPhone(BorrowerPhone);

CREATE TABLE IF NOT EXISTS Loanfacts (
  ID          INTEGER PRIMARY KEY AUTOINCREMENT,
  BorrowerID  INTEGER NOT NULL,
  WorkDate    TEXT NOT NULL,
  Total       INTEGER NOT NULL DEFAULT 0,     -- money -> integer
  Tolov       INTEGER NOT NULL DEFAULT 0,
  UpdateDate  TEXT NOT NULL DEFAULT (datetime('now','localtime')),
  FOREIGN KEY (BorrowerID) REFERENCES Borrower(BorrowerID)
    ON UPDATE CASCADE
    ON DELETE RESTRICT
);
CREATE INDEX IF NOT EXISTS IX_Loanfacts_BorrowerID ON Loanfacts(BorrowerID);
CREATE INDEX IF NOT EXISTS IX_Loanfacts_WorkDate   ON Loanfacts(WorkDate);

-- =========================================================
-- Income
-- =========================================================
CREATE TABLE IF NOT EXISTS Income (
  ItemID        INTEGER,
  ItemName      TEXT,
  Price         INTEGER,      -- money -> integer
  Qty           REAL,         -- decimal(18,3)
  PriceAmounts  INTEGER,      -- money -> integer
  WorkDate      TEXT
);
CREATE INDEX IF NOT EXISTS IX_Income_WorkDate ON Income(WorkDate);
CREATE INDEX IF NOT EXISTS IX_Income_ItemID   ON Income(ItemID);

-- =========================================================
-- VIEWS (SQLite хувилбар)
-- =========================================================

-- MSSQL: dbo.Baraa -> SQLite: Baraa
CREATE VIEW IF NOT EXISTS Baraa AS
SELECT
  i.ItemID,
  (SELECT bc.BarCode
     FROM BarCode bc
    WHERE bc.ItemID = i.ItemID
    ORDER BY LENGTH(bc.BarCode)=13 DESC, LENGTH(bc.BarCode) DESC, bc.BarCode
    LIMIT 1) AS BarCode,
  i.ItemName,
  i.Price,
  i.WholeQty,
  i.WholePrice,
  i.ClassID,
  i.HylbarID,
  i.Unit,
  i.ENXAT,
  i.Cost
FROM Item i;

-- MSSQL: dbo.BillQuery
CREATE VIEW IF NOT EXISTS BillQuery AS
SELECT
  SalesID,
  SalesNo,
  TotalQty,
  TotalAmounts,
  Cash,
  (Cash - TotalAmounts) AS Hariult,
  strftime('%H:%M:%S', UpdateDate) AS UpdateTime,
  IsPaid,
  WorkDate
FROM Sales;

-- MSSQL: dbo.Grafik (DATEPART(HOUR, UpdateDate))
CREATE VIEW IF NOT EXISTS Grafik AS
SELECT
  WorkDate,
  CAST(strftime('%H', UpdateDate) AS INTEGER) AS Houre,
  SUM(TotalAmounts) AS Orlogo
FROM Sales
GROUP BY WorkDate, CAST(strftime('%H', UpdateDate) AS INTEGER);

-- MSSQL: dbo.LoanQuery
CREATE VIEW IF NOT EXISTS LoanQuery AS
SELECT
  lf.BorrowerID,
  b.BorrowerName,
  SUM(lf.Total) AS Dun,
  MAX(lf.WorkDate) AS Ognoo
FROM Loanfacts lf
JOIN Borrower b ON b.BorrowerID = lf.BorrowerID
GROUP BY lf.BorrowerID, b.BorrowerName;

-- MSSQL: dbo.Statist
CREATE VIEW IF NOT EXISTS Statist AS
SELECT
  WorkDate,
  COUNT(WorkDate) AS Tolon,
  SUM(TotalAmounts) AS Orlogo,
  CAST(strftime('%Y', WorkDate) AS INTEGER) AS jil,
  CAST(strftime('%m', WorkDate) AS INTEGER) AS Sar
FROM Sales
GROUP BY WorkDate,
         CAST(strftime('%Y', WorkDate) AS INTEGER),
         CAST(strftime('%m', WorkDate) AS INTEGER);

-- MSSQL: dbo.Remainder (made anew on each start, so a file made before carries this body too)
DROP VIEW IF EXISTS Remainder;
CREATE VIEW IF NOT EXISTS Remainder AS
SELECT
  a.ItemID,
  (SELECT bc.BarCode
     FROM BarCode bc
    WHERE bc.ItemID = a.ItemID
    ORDER BY LENGTH(bc.BarCode)=13 DESC, LENGTH(bc.BarCode) DESC, bc.BarCode
    LIMIT 1) AS BarCode,
  a.ItemName,
  a.Price,
  SUM(p.Qty) AS Qty
FROM Item a
JOIN ActionItem p ON a.ItemID = p.ItemID
WHERE EXISTS (SELECT 1 FROM BarCode b WHERE b.ItemID = a.ItemID)
GROUP BY a.ItemID, a.ItemName, a.Price;

";
                // Runs the whole script, views included. Baraa and Remainder each show one barcode
                // per item: a code exactly 13 characters long sorts first, then longer codes, then
                // text order; with codes of lengths 8, 13 and 14, the 13-character one is shown.
                // BillQuery derives Hariult as Cash minus TotalAmounts, so 10000 paid on 8500
                // gives 1500. Grafik sums sales per hour taken from UpdateDate, not WorkDate.
                // Remainder joins ActionItem and asks only that a barcode exists, so an item with
                // no barcode or no ActionItem rows does not appear in it, and one with several
                // barcodes counts each stock row once.
                cmd.ExecuteNonQuery();
                // ---- default/minimal data seed (to avoid "empty system" issues) ----
                cmd.CommandText = @"
                UPDATE AppConfig
                   SET StoreName    = @StoreName,
                       CompanyReg  = @CompanyReg,
                       StorePass    = @StorePass,
                       AimCode      = @AimCode,
                       PayVAT       = @PayVAT,
                       PayNXAT      = @PayNXAT,
                       PurchaseDate = @PurchaseDate,
                       ComputerId   = @ComputerId
                 WHERE ConfigID = 1 AND StoreName IS NULL;
                ";
                
                // These parameters are added only after the schema script has run, so that script
                // runs with no bound values; from here on the command text is the AppConfig
                // UPDATE.
                cmd.Parameters.AddWithValue("@StoreName", "Туршилтын цэг");
                cmd.Parameters.AddWithValue("@CompanyReg", "1234567");
                cmd.Parameters.AddWithValue("@StorePass", "STORE_PASS_PLACEHOLDER");
                cmd.Parameters.AddWithValue("@AimCode", "0102");
                // PayVAT and PayNXAT hold 1 or 0 flags in NOT NULL INTEGER columns; here PayVAT is
                // switched on and PayNXAT is left off.
                cmd.Parameters.AddWithValue("@PayVAT", 1);
                cmd.Parameters.AddWithValue("@PayNXAT", 0);
                // PurchaseDate is stored as YYYY-MM-DD text, the same shape the WorkDate columns
                // use, so SQLite date functions such as strftime can read it.
                cmd.Parameters.AddWithValue("@PurchaseDate", "2026-01-10");
                cmd.Parameters.AddWithValue("@ComputerId", "00000000-0000-0000-0000-000000000000");
                // The script has just ensured that the ConfigID 1 row exists. The update fills it
                // only while it has not been set (StoreName still NULL), so values saved there
                // later by the settings window outlast every start.
                cmd.ExecuteNonQuery();

            }
        }
    }
}
