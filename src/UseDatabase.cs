/*
 * Keeps a household-accounts ledger in a SQLite file under the user's ApplicationData folder. It
 * uses two tables: one of dated entries with cash and card amounts, and one master table of items
 * with category levels, which entries point to by ItemId. Every method opens its own connection to
 * the same file path, so the folder has to be created first, then the tables; SQLite does not
 * create missing folders itself. The master table is seeded only when it is newly created. Writes
 * run inside one transaction per call, reads turn rows into AllAccountsData, AllArticlesData or
 * TableOfHouseholdAccounts objects, and the Sum methods total one month of one middle category as
 * a negative number. No connection is kept between calls; the instance holds only the file path
 * and the two table names.
 */
namespace T_Money_Controller {

    using System;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.IO;

    /// <summary>
    /// T_Money_Controllerフォルダ配下にデータベースファイルを作成する。
    /// </summary>
    public class UseDatabase {
        // Dataフォルダのパス
        private readonly string DbPlace =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DbFolderName);

        // データベースファイルのパス
        private readonly string DbFile =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DbFolderName, DbFileName);

        /// <summary>
        /// DbPlace and DbFile can use these constants in their field initializers because constants
        /// are compile-time values. The database therefore sits in a T_Money_Controller folder
        /// directly under ApplicationData, as Kakeibo.db.
        /// </summary>
        private const string DbFolderName = "T_Money_Controller";
        private const string DbFileName = "Kakeibo.db";

        /// <summary>
        /// Table names are joined into the SQL text rather than bound as parameters, because SQLite
        /// parameters can only stand for values. Every method reads these two fields, so changing a
        /// name here changes it everywhere. A file that already has tables under the old name would
        /// then get new, empty tables from DbMyTableテーブルの作成.
        /// </summary>
        private readonly string DbMyHouseholdAccountsTable = "tblMyData";
        private readonly string DbMyListOfArticlesTable = "tblMyListOfArticles";

        /// <summary>
        /// ApplicationDataフォルダ配下に当アプリケーション用のフォルダを作る。
        /// </summary>
        public void データベースフォルダの作成() {
            // Directory.CreateDirectory returns without error when the folder already exists and
            // also creates any missing parent folders, so this call can run on every start.
            if (File.Exists(this.DbPlace) == false) {
                Directory.CreateDirectory(this.DbPlace);
            }
        }

        /// <summary>
        /// テーブルの存在を調べる。
        /// </summary>
        private bool テーブルの有無(string DbFile, string DbTable) {
            // Opening a connection to a path with no file creates an empty database file there by
            // default. This check therefore also creates Kakeibo.db on first run, and it fails if
            // the folder has not been made yet.
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + DbFile)) {
                db.Open();
                using (SQLiteCommand cmd = db.CreateCommand()) {
                    // sqlite_master holds one row per schema object, so for one table name the
                    // count is 0 or 1. The name is bound as a parameter here because it is
                    // compared as a value, not used as an identifier.
                    cmd.CommandText = "select count(*) from sqlite_master where type='table' and name=@TableName;";
                    cmd.Parameters.Add("TableName", System.Data.DbType.String);
                    cmd.Parameters["TableName"].Value = DbTable;

                    using (SQLiteDataReader sdReader = cmd.ExecuteReader()) {
                        // A count query always returns exactly one row, so a single Read is
                        // enough. The column has no alias, so it is looked up by its expression
                        // text count(*).
                        sdReader.Read();

                        if (Convert.ToInt32(sdReader["count(*)"].ToString()) == 0) {
                            return false;
                        }
                        else {
                            return true;
                        }
                    }
                }
            }
        }

        public void DbMyTableテーブルの作成() {
            // Each table is checked and created separately, so a file that has only one of the two
            // tables gets just the missing one. Running this again on a complete file changes
            // nothing.
            if (テーブルの有無(this.DbFile, this.DbMyHouseholdAccountsTable) == false) {
                // テーブル tblMyData の作成
                using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                    db.Open();
                    using (SQLiteCommand cmd = db.CreateCommand()) {

                        // AccountID is INTEGER PRIMARY KEY AUTOINCREMENT, so an insert that leaves
                        // it out gets an id larger than any used before, even after deletes.
                        // AccountDate is TEXT, and the Sum methods slice its first six characters.
                        cmd.CommandText =
                            "create table " + this.DbMyHouseholdAccountsTable +
                            "(AccountID      INTEGER PRIMARY KEY AUTOINCREMENT," +
                            "AccountDate    TEXT,"
                            + "ItemId         INTEGER,"
                            + "AccountMemo    TEXT,"
                            + "AccountCash    INTEGER,"
                            + "AccountCard    INTEGER,"
                            + "BalanceCash    INTEGER,"
                            + "BalanceCard    INTEGER)";

                        cmd.ExecuteNonQuery();

                    }
                    db.Close();
                }
            }

            // テーブルの有無の判定
            if (テーブルの有無(this.DbFile, this.DbMyListOfArticlesTable) == false) {
                // テーブル tblMyListOfArticles の作成
                using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                    db.Open();
                    using (SQLiteCommand cmd = db.CreateCommand()) {

                        // ItemId is INTEGER PRIMARY KEY without AUTOINCREMENT. Every insert in
                        // this class supplies the id itself, and a repeated id is rejected by the
                        // key.
                        cmd.CommandText =
                            "create table " + this.DbMyListOfArticlesTable +
                            "(ItemId             INTEGER PRIMARY KEY," +
                            "Item               TEXT,"
                            + "ItemCategory       TEXT,"
                            + "ItemLargeCategory  TEXT,"
                            + "ItemMiddleCategory TEXT,"
                            + "ItemSmallCategory  TEXT,"
                            + "ItemMemo           TEXT)";

                        cmd.ExecuteNonQuery();

                    }
                    db.Close();
                }

                // マスターファイルの初期化
                AllArticlesData Record = new AllArticlesData();

                // 表の１項目（一行）ごとに値をセットする（SetRecords）
                new InputTableOfListOfArticles(Record);

                // Seeding happens only inside this branch, so master rows are written once, when
                // the table is first created; writing them again would collide with the primary
                // key. The InputTableOfListOfArticles object is not kept, so only what its
                // constructor puts into Record reaches the database.
                DbMyListOfArticlesTableテーブルへの書き込み(Record);
            }
        }

        // レコードの追加
        public void DbMyHouseholdAccountsTableテーブルへの書き込み(AllAccountsData allData) {
            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                // All rows share one transaction. Commit runs only after the last insert, and if
                // any insert throws, disposing the uncommitted transaction rolls back every row of
                // this call.
                using (SQLiteTransaction sta = db.BeginTransaction()) {
                    // 明細ファイル
                    // SQLインジェクションを防ぐため、予めパラメータ化された SQL を用意
                    SQLiteCommand cmd = db.CreateCommand();
                    // AccountID is left out, so AUTOINCREMENT assigns a new one. The AccountID
                    // values inside allData are not written, and rows written back this way get
                    // fresh ids.
                    cmd.CommandText =
                        "INSERT INTO " + this.DbMyHouseholdAccountsTable +
                        " (AccountDate" +
                        ",ItemId" +
                        ",AccountMemo" +
                        ",AccountCash" +
                        ",AccountCard" +
                        ",BalanceCash" +
                        ",BalanceCard)" +
                        " VALUES (@AccountDate, @ItemId, @AccountMemo, @AccountCash, @AccountCard, @BalanceCash, @BalanceCard);";

                    // Parameters are declared once with their types, and only their values change
                    // per row, so one prepared command serves every entry in the list.
                    cmd.Parameters.Add("AccountDate", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemId", System.Data.DbType.Int32);       // INTEGER型
                    cmd.Parameters.Add("AccountMemo", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("AccountCash", System.Data.DbType.Int32);  // INTEGER型
                    cmd.Parameters.Add("AccountCard", System.Data.DbType.Int32);  // INTEGER型
                    cmd.Parameters.Add("BalanceCash", System.Data.DbType.Int32);  // INTEGER型
                    cmd.Parameters.Add("BalanceCard", System.Data.DbType.Int32);  // INTEGER型

                    // 既存分をデータベース（明細ファイル）へ書き出し
                    foreach (TableOfHouseholdAccounts Data in allData.Data) {
                        // All seven values are overwritten before each execute, so nothing carries
                        // over from the previous row.
                        cmd.Parameters["AccountDate"].Value = Data.AccountDate;
                        cmd.Parameters["ItemId"].Value = Data.ItemId;
                        cmd.Parameters["AccountMemo"].Value = Data.AccountMemo;
                        cmd.Parameters["AccountCash"].Value = Data.AccountCash;
                        cmd.Parameters["AccountCard"].Value = Data.AccountCard;
                        cmd.Parameters["BalanceCash"].Value = Data.BalanceCash;
                        cmd.Parameters["BalanceCard"].Value = Data.BalanceCard;
                        cmd.ExecuteNonQuery();
                    }
                    // With an empty list the loop does nothing, and the commit leaves the table as
                    // it was.
                    sta.Commit();
                }
            }
        }

        // レコードの追加
        public void DbMyListOfArticlesTableテーブルへの書き込み(AllArticlesData allData) {
            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                using (SQLiteTransaction sta = db.BeginTransaction()) {
                    // マスターファイル
                    // SQLインジェクションを防ぐため、予めパラメータ化された SQL を用意
                    SQLiteCommand cmd = db.CreateCommand();
                    // ItemId is written explicitly, so the ids in allData are kept as they are. A
                    // duplicate id, whether inside the list or against an existing row, throws on
                    // the primary key and rolls back the whole batch.
                    cmd.CommandText =
                        "INSERT INTO " + this.DbMyListOfArticlesTable +
                        " (ItemId" +
                        ",Item" +
                        ",ItemCategory" +
                        ",ItemLargeCategory" +
                        ",ItemMiddleCategory" +
                        ",ItemSmallCategory" +
                        ",ItemMemo)" +

                        " VALUES (@ItemId, @Item, @ItemCategory, @ItemLargeCategory, @ItemMiddleCategory, @ItemSmallCategory, @ItemMemo);";

                    cmd.Parameters.Add("ItemId", System.Data.DbType.Int32);            // INTEGER型
                    cmd.Parameters.Add("Item", System.Data.DbType.String);              // TEXT型
                    cmd.Parameters.Add("ItemCategory", System.Data.DbType.String);      // TEXT型
                    cmd.Parameters.Add("ItemLargeCategory", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemMiddleCategory", System.Data.DbType.String);// TEXT型
                    cmd.Parameters.Add("ItemSmallCategory", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemMemo", System.Data.DbType.String);          // TEXT型

                    // 既存分をデータベース（マスターファイル）へ書き出し
                    foreach (TableOfListOfArticles Data in allData.Data) {
                        // Seven values are replaced per row, matching the seven parameters
                        // declared above. A null property is sent to SQLite as whatever the
                        // provider makes of a null parameter value.
                        cmd.Parameters["ItemId"].Value = Data.ItemId;
                        cmd.Parameters["Item"].Value = Data.Item;
                        cmd.Parameters["ItemCategory"].Value = Data.ItemCategory;
                        cmd.Parameters["ItemLargeCategory"].Value = Data.ItemLargeCategory;
                        cmd.Parameters["ItemMiddleCategory"].Value = Data.ItemMiddleCategory;
                        cmd.Parameters["ItemSmallCategory"].Value = Data.ItemSmallCategory;
                        cmd.Parameters["ItemMemo"].Value = Data.ItemMemo;
                        cmd.ExecuteNonQuery();
                    }
                    sta.Commit();
                }
            }
        }

        // データベースからデータを取得する
        public string 品目の読み込み(int ItemId) {
            // Stays empty when no row has this ItemId, so callers get an empty string for an
            // unknown or deleted item.
            string strBuff = "";
            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();
                // ItemId is an int, so joining it into the SQL text can only add digits and an
                // optional minus sign. Because ItemId is the primary key, at most one row matches.
                cmd.CommandText = "SELECT Item FROM " + this.DbMyListOfArticlesTable + " WHERE ItemId = " + ItemId + ";";
                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        strBuff = sdr["Item"].ToString();
                    }
                }
                db.Close();
            }
            return strBuff;
        }

        // データベースから品目のＩＤを取得する
        public int 品目のIdの取得(string Item) {
            // 0 is returned when no row has this name.
            int intBuff = 0;

            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();
                // Item has no unique constraint, so several rows may share a name. The loop then
                // keeps the ItemId of the last row read, and the query has no ORDER BY.
                cmd.CommandText = "SELECT ItemId FROM " + this.DbMyListOfArticlesTable + " WHERE Item = @Item;";
                cmd.Parameters.Add("Item", System.Data.DbType.String); // TEXT型
                // A null name is bound as an empty string, so it matches only items whose name is
                // empty. It never matches rows where Item is NULL, because SQL equality is never
                // true for NULL.
                cmd.Parameters["Item"].Value = Item ?? "";
                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        intBuff = int.Parse(sdr["ItemId"].ToString());
                    }
                }
                db.Close();
            }
            return intBuff;
        }

        // データベースファイルから生活費データを読み込む
        public AllAccountsData DbMyHouseholdAccountsTableテーブルの読み込み() {
            // Rows are appended in the order SQLite returns them, because the query has no ORDER
            // BY.
            AllAccountsData allData = new AllAccountsData();

            // データベースにアクセス
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();
                // SELECT * returns every column, but only six are copied below. BalanceCash and
                // BalanceCard are not read, so rows where they are NULL load without trouble.
                cmd.CommandText = "SELECT * FROM " + this.DbMyHouseholdAccountsTable + ";";
                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        // int.Parse works on the text form of each value, and a NULL becomes an
                        // empty string. A NULL in ItemId, AccountCash or AccountCard therefore
                        // throws FormatException and stops the whole load, while a NULL
                        // AccountDate or AccountMemo simply becomes an empty string.
                        TableOfHouseholdAccounts oneData = new TableOfHouseholdAccounts() {
                            AccountID = int.Parse(sdr["AccountId"].ToString()),
                            AccountDate = sdr["AccountDate"].ToString(),
                            ItemId = int.Parse(sdr["ItemId"].ToString()),
                            AccountMemo = sdr["AccountMemo"].ToString(),
                            AccountCash = int.Parse(sdr["AccountCash"].ToString()),
                            AccountCard = int.Parse(sdr["AccountCard"].ToString()),
                        };

                        // 表に新規データを追加する
                        allData.Data.Add(oneData);
                    }
                }
                db.Close();
            }
            return allData;
        }

        // データベースファイルからマスターデータを読み込む
        public AllArticlesData DBMyListOfArticlesTableテーブルの読み込み() {
            // Same shape as the entry load: one object per row, appended in read order, with an
            // empty AllAccountsData-style container when the table has no rows.
            AllArticlesData allData = new AllArticlesData();

            // データベースにアクセス
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();
                cmd.CommandText = "SELECT * FROM " + this.DbMyListOfArticlesTable + ";";
                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        // ItemId is the primary key and can never be NULL, so its parse succeeds.
                        // The six text columns turn NULL into an empty string through ToString.
                        TableOfListOfArticles oneData = new TableOfListOfArticles() {
                            ItemId = int.Parse(sdr["ItemId"].ToString()),
                            Item = sdr["Item"].ToString(),
                            ItemCategory = sdr["ItemCategory"].ToString(),
                            ItemLargeCategory = sdr["ItemLargeCategory"].ToString(),
                            ItemMiddleCategory = sdr["ItemMiddleCategory"].ToString(),
                            ItemSmallCategory = sdr["ItemSmallCategory"].ToString(),
                            ItemMemo = sdr["ItemMemo"].ToString(),
                        };

                        // 表に新規データを追加する
                        allData.Data.Add(oneData);
                    }
                }
                db.Close();
            }
            return allData;
        }

        // 明細が編集されたあと、次のメソッドを呼び出す

        // 明細ファイルの一行削除（DeleteData class から）
        public void DbMyHouseholdAccountsTableの一行削除(int target) {
            // 行削除

            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                // The delete runs in its own transaction. An AccountId that matches no row deletes
                // nothing and raises no error.
                using (SQLiteTransaction sta = db.BeginTransaction()) {
                    // 明細ファイル
                    SQLiteCommand cmd = db.CreateCommand();
                    cmd.CommandText = "DELETE FROM " + this.DbMyHouseholdAccountsTable + " WHERE AccountId = @AccountId;";
                    cmd.Parameters.Add("AccountId", System.Data.DbType.Int32);
                    cmd.Parameters["AccountId"].Value = target;
                    cmd.ExecuteNonQuery();

                    sta.Commit();
                }
            }
        }

        // 明細ファイルの一行編集
        public TableOfHouseholdAccounts DbMyHouseholdAccountsTableの一行編集(int target) {
            // Starts as a fresh entry, so when no row has this AccountID the caller gets a
            // TableOfHouseholdAccounts with default values instead of null.
            TableOfHouseholdAccounts oneData = new TableOfHouseholdAccounts();

            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();
                // target is an int, so inlining it can add no SQL. SQLite identifiers ignore case,
                // so AccountID here names the same column as AccountId elsewhere. As the primary
                // key it matches at most one row.
                cmd.CommandText = "SELECT * FROM " + this.DbMyHouseholdAccountsTable + " WHERE AccountID = " + target + ";";
                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        // BalanceCash and BalanceCard are not set, so the returned entry keeps
                        // whatever the TableOfHouseholdAccounts initializer gives them, not the
                        // stored values.
                        oneData = new TableOfHouseholdAccounts() {
                            AccountID = int.Parse(sdr["AccountId"].ToString()),
                            AccountDate = sdr["AccountDate"].ToString(),
                            ItemId = int.Parse(sdr["ItemId"].ToString()),
                            AccountMemo = sdr["AccountMemo"].ToString(),
                            AccountCash = int.Parse(sdr["AccountCash"].ToString()),
                            AccountCard = int.Parse(sdr["AccountCard"].ToString()),
                        };
                    }
                }
                db.Close();
            }
            return oneData;
        }

        // レコードの追加（DisplayHouseholdAccounts class から）
        public void DbMyHouseholdAccountsTableテーブルへの書き込み(TableOfHouseholdAccounts oneData) {
            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                using (SQLiteTransaction sta = db.BeginTransaction()) {
                    // 明細ファイル
                    // SQLインジェクションを防ぐため、予めパラメータ化された SQL を用意
                    SQLiteCommand cmd = db.CreateCommand();
                    // Only five columns are inserted. AccountID comes from AUTOINCREMENT, so
                    // oneData.AccountID is ignored, and BalanceCash and BalanceCard stay NULL for
                    // entries added this way.
                    cmd.CommandText =
                        "INSERT INTO " + this.DbMyHouseholdAccountsTable +
                        " (AccountDate" +
                        ",ItemId" +
                        ",AccountMemo" +
                        ",AccountCash" +
                        ",AccountCard)" +
                        " VALUES (@AccountDate, @ItemId, @AccountMemo, @AccountCash, @AccountCard);";

                    cmd.Parameters.Add("AccountDate", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemId", System.Data.DbType.Int32);       // INTEGER型
                    cmd.Parameters.Add("AccountMemo", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("AccountCash", System.Data.DbType.Int32);  // INTEGER型
                    cmd.Parameters.Add("AccountCard", System.Data.DbType.Int32);  // INTEGER型

                    // Values are bound from oneData as they are; a null AccountDate or AccountMemo
                    // is sent without substitution.
                    cmd.Parameters["AccountDate"].Value = oneData.AccountDate;
                    cmd.Parameters["ItemId"].Value = oneData.ItemId;
                    cmd.Parameters["AccountMemo"].Value = oneData.AccountMemo;
                    cmd.Parameters["AccountCash"].Value = oneData.AccountCash;
                    cmd.Parameters["AccountCard"].Value = oneData.AccountCard;

                    cmd.ExecuteNonQuery();

                    sta.Commit();
                }
            }
        }

        // 明細ファイルの一行更新（DisplayHouseholdAccounts　class から）
        public void DbMyHouseholdAccountsTableの一行更新(TableOfHouseholdAccounts oneData) {
            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                using (SQLiteTransaction sta = db.BeginTransaction()) {
                    // 明細ファイル
                    // SQLインジェクションを防ぐため、予めパラメータ化された SQL を用意
                    SQLiteCommand cmd = db.CreateCommand();
                    // The row is found by oneData.AccountID, so the entry must carry the id it was
                    // read with, for example from DbMyHouseholdAccountsTableの一行編集. An id with no
                    // row updates nothing and raises no error, and the balance columns are left
                    // untouched.
                    cmd.CommandText =
                        " UPDATE " + this.DbMyHouseholdAccountsTable +
                        " SET " +
                        " AccountDate = @AccountDate ," +
                        " ItemId      = @ItemId ," +
                        " AccountMemo = @AccountMemo ," +
                        " AccountCash = @AccountCash ," +
                        " AccountCard = @AccountCard " +
                        " WHERE AccountId = @AccountId;";

                    cmd.Parameters.Add("AccountDate", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemId", System.Data.DbType.Int32);       // INTEGER型
                    cmd.Parameters.Add("AccountMemo", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("AccountCash", System.Data.DbType.Int32);  // INTEGER型
                    cmd.Parameters.Add("AccountCard", System.Data.DbType.Int32);  // INTEGER型
                    cmd.Parameters.Add("AccountId", System.Data.DbType.Int32);    // INTEGER型

                    cmd.Parameters["AccountDate"].Value = oneData.AccountDate;
                    cmd.Parameters["ItemId"].Value = oneData.ItemId;
                    cmd.Parameters["AccountMemo"].Value = oneData.AccountMemo;
                    cmd.Parameters["AccountCash"].Value = oneData.AccountCash;
                    cmd.Parameters["AccountCard"].Value = oneData.AccountCard;
                    // AccountId is bound last, but parameters are matched by name, so the order of
                    // these assignments does not matter.
                    cmd.Parameters["AccountId"].Value = oneData.AccountID;

                    cmd.ExecuteNonQuery();

                    sta.Commit();
                }
            }
        }

        // 生活費の集計
        public int Sum生活費(int year, int month) {
            // month.ToString("00") pads to two digits, so month 4 becomes "04" and month 11 stays
            // "11". The year digits are written as they are, directly in front of the month.
            string stryear = year.ToString();
            string strmonth = month.ToString("00");
            string strYearMonth = stryear + strmonth;
            int sumBuff = 0;

            TableOfHouseholdAccounts oneData = new TableOfHouseholdAccounts();

            // データベースにアクセス
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();

                // The inner join keeps only entries whose ItemId exists in the master table, so
                // entries of a deleted item drop out of every total. SQLite substr counts from 1,
                // so substr(AccountDate,1,6) is the first six characters. These equal the key only
                // when AccountDate begins with the year digits followed directly by the two-digit
                // month. The key is built from two ints, so only digits reach the SQL text.
                cmd.CommandText = "SELECT * FROM " + this.DbMyHouseholdAccountsTable + " INNER JOIN " + this.DbMyListOfArticlesTable + " ON " + this.DbMyHouseholdAccountsTable + ".ItemId =  " + this.DbMyListOfArticlesTable + ".ItemId" +
                    " WHERE " + this.DbMyListOfArticlesTable + ".ItemMiddleCategory = '生活費' AND" +
                    " substr(" + this.DbMyHouseholdAccountsTable + ".AccountDate,1,6) = '" + strYearMonth + "';";

                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        // Only the two amount columns are parsed; a NULL in either one throws
                        // FormatException and ends the sum.
                        oneData = new TableOfHouseholdAccounts() {
                            AccountCash = int.Parse(sdr["AccountCash"].ToString()),
                            AccountCard = int.Parse(sdr["AccountCard"].ToString())
                        };
                        // Both amounts are subtracted, so the result is the negative of all cash
                        // and card spending. For example, rows of 1200 cash with 300 card and 500
                        // cash with 0 card give -2000. A month with no matching rows gives 0.
                        sumBuff -= oneData.AccountCash;
                        sumBuff -= oneData.AccountCard;
                    }
                }
                db.Close();
            }

            return sumBuff;
        }

        // 雑費の集計
        public int Sum雑費(int year, int month) {
            string stryear = year.ToString();
            string strmonth = month.ToString("00");
            string strYearMonth = stryear + strmonth;
            int sumBuff = 0;

            TableOfHouseholdAccounts oneData = new TableOfHouseholdAccounts();

            // データベースにアクセス
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();

                // Same query shape as Sum生活費, with ItemMiddleCategory compared to 雑費 exactly, so a
                // master row with another spelling or extra spaces is not counted.
                cmd.CommandText = "SELECT * FROM " + this.DbMyHouseholdAccountsTable + " INNER JOIN " + this.DbMyListOfArticlesTable + " ON " + this.DbMyHouseholdAccountsTable + ".ItemId =  " + this.DbMyListOfArticlesTable + ".ItemId" +
                    " WHERE " + this.DbMyListOfArticlesTable + ".ItemMiddleCategory = '雑費' AND" +
                    " substr(" + this.DbMyHouseholdAccountsTable + ".AccountDate,1,6) = '" + strYearMonth + "';";

                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        oneData = new TableOfHouseholdAccounts() {
                            AccountCash = int.Parse(sdr["AccountCash"].ToString()),
                            AccountCard = int.Parse(sdr["AccountCard"].ToString())
                        };
                        // Cash and card both lower the total, so the order of the rows does not
                        // affect the result.
                        sumBuff -= oneData.AccountCash;
                        sumBuff -= oneData.AccountCard;
                    }
                }
                db.Close();
            }

            return sumBuff;
        }

        // 旅行代金の集計
        public int Sum旅行代金(int year, int month) {
            string stryear = year.ToString();
            string strmonth = month.ToString("00");
            string strYearMonth = stryear + strmonth;
            int sumBuff = 0;

            TableOfHouseholdAccounts oneData = new TableOfHouseholdAccounts();

            // データベースにアクセス
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();

                // Only the middle category text differs from the other Sum methods. It must match
                // the master row's ItemMiddleCategory character for character.
                cmd.CommandText = "SELECT * FROM " + this.DbMyHouseholdAccountsTable + " INNER JOIN " + this.DbMyListOfArticlesTable + " ON " + this.DbMyHouseholdAccountsTable + ".ItemId =  " + this.DbMyListOfArticlesTable + ".ItemId" +
                    " WHERE " + this.DbMyListOfArticlesTable + ".ItemMiddleCategory = '旅行代金' AND" +
                    " substr(" + this.DbMyHouseholdAccountsTable + ".AccountDate,1,6) = '" + strYearMonth + "';";

                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        oneData = new TableOfHouseholdAccounts() {
                            AccountCash = int.Parse(sdr["AccountCash"].ToString()),
                            AccountCard = int.Parse(sdr["AccountCard"].ToString())
                        };
                        // sumBuff is a plain int, so the total is meaningful only while the summed
                        // amounts stay within the int range.
                        sumBuff -= oneData.AccountCash;
                        sumBuff -= oneData.AccountCard;
                    }
                }
                db.Close();
            }

            return sumBuff;
        }

        // 公共料金の集計
        public int Sum公共料金(int year, int month) {
            string stryear = year.ToString();
            string strmonth = month.ToString("00");
            string strYearMonth = stryear + strmonth;
            int sumBuff = 0;

            TableOfHouseholdAccounts oneData = new TableOfHouseholdAccounts();

            // データベースにアクセス
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();

                // The compared category here is 公共, not the method name 公共料金, so only master rows
                // whose middle category is exactly 公共 are summed.
                cmd.CommandText = "SELECT * FROM " + this.DbMyHouseholdAccountsTable + " INNER JOIN " + this.DbMyListOfArticlesTable + " ON " + this.DbMyHouseholdAccountsTable + ".ItemId =  " + this.DbMyListOfArticlesTable + ".ItemId" +
                    " WHERE " + this.DbMyListOfArticlesTable + ".ItemMiddleCategory = '公共' AND" +
                    " substr(" + this.DbMyHouseholdAccountsTable + ".AccountDate,1,6) = '" + strYearMonth + "';";

                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        oneData = new TableOfHouseholdAccounts() {
                            AccountCash = int.Parse(sdr["AccountCash"].ToString()),
                            AccountCard = int.Parse(sdr["AccountCard"].ToString())
                        };
                        // For example, one entry of 0 cash and 8000 card gives -8000.
                        sumBuff -= oneData.AccountCash;
                        sumBuff -= oneData.AccountCard;
                    }
                }
                db.Close();
            }

            return sumBuff;
        }

        // 友好費の集計
        public int Sum友好費(int year, int month) {
            string stryear = year.ToString();
            string strmonth = month.ToString("00");
            string strYearMonth = stryear + strmonth;
            int sumBuff = 0;

            TableOfHouseholdAccounts oneData = new TableOfHouseholdAccounts();

            // データベースにアクセス
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();

                // 友好費 is matched exactly against ItemMiddleCategory. Entries land in this total
                // through their item's current master row, not through anything stored on the
                // entry itself.
                cmd.CommandText = "SELECT * FROM " + this.DbMyHouseholdAccountsTable + " INNER JOIN " + this.DbMyListOfArticlesTable + " ON " + this.DbMyHouseholdAccountsTable + ".ItemId =  " + this.DbMyListOfArticlesTable + ".ItemId" +
                    " WHERE " + this.DbMyListOfArticlesTable + ".ItemMiddleCategory = '友好費' AND" +
                    " substr(" + this.DbMyHouseholdAccountsTable + ".AccountDate,1,6) = '" + strYearMonth + "';";

                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        oneData = new TableOfHouseholdAccounts() {
                            AccountCash = int.Parse(sdr["AccountCash"].ToString()),
                            AccountCard = int.Parse(sdr["AccountCard"].ToString())
                        };
                        // As in the other Sum methods, a month with entries but none in this
                        // category returns 0.
                        sumBuff -= oneData.AccountCash;
                        sumBuff -= oneData.AccountCard;
                    }
                }
                db.Close();
            }

            return sumBuff;
        }

        // 品目登録データベースへの書き込み(修正)
        public void マスターテーブルの修正(TableOfListOfArticles oneData) {
            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                using (SQLiteTransaction sta = db.BeginTransaction()) {
                    // マスターファイル
                    // SQLインジェクションを防ぐため、予めパラメータ化された SQL を用意
                    SQLiteCommand cmd = db.CreateCommand();
                    // Every text column of the master row with the given ItemId is replaced, and
                    // ItemId itself stays. An id with no row updates nothing. Changing
                    // ItemMiddleCategory moves all entries of this item into another Sum total at
                    // once, because the totals join on the current master row.
                    cmd.CommandText =
                        " UPDATE " + this.DbMyListOfArticlesTable +
                        " SET " +
                        " Item                = @Item ," +
                        " ItemCategory        = @ItemCategory ," +
                        " ItemLargeCategory   = @ItemLargeCategory ," +
                        " ItemMiddleCategory  = @ItemMiddleCategory ," +
                        " ItemSmallCategory   = @ItemSmallCategory ," +
                        " ItemMemo            = @ItemMemo " +
                        " WHERE ItemId        = @ItemId;";

                    cmd.Parameters.Add("Item", System.Data.DbType.String);              // TEXT型
                    cmd.Parameters.Add("ItemCategory", System.Data.DbType.String);      // TEXT型
                    cmd.Parameters.Add("ItemLargeCategory", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemMiddleCategory", System.Data.DbType.String);// TEXT型
                    cmd.Parameters.Add("ItemSmallCategory", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemMemo", System.Data.DbType.String);          // TEXT型
                    cmd.Parameters.Add("ItemId", System.Data.DbType.Int32);             // INTEGER型

                    cmd.Parameters["Item"].Value = oneData.Item;
                    cmd.Parameters["ItemCategory"].Value = oneData.ItemCategory;
                    cmd.Parameters["ItemLargeCategory"].Value = oneData.ItemLargeCategory;
                    cmd.Parameters["ItemMiddleCategory"].Value = oneData.ItemMiddleCategory;
                    cmd.Parameters["ItemSmallCategory"].Value = oneData.ItemSmallCategory;
                    cmd.Parameters["ItemMemo"].Value = oneData.ItemMemo;
                    cmd.Parameters["ItemId"].Value = oneData.ItemId;

                    cmd.ExecuteNonQuery();

                    sta.Commit();
                }
            }
        }

        // 品目登録データベースへの書き込み(追加)
        public void マスターテーブルの追加(TableOfListOfArticles oneData) {
            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                using (SQLiteTransaction sta = db.BeginTransaction()) {
                    // マスターファイル
                    // SQLインジェクションを防ぐため、予めパラメータ化された SQL を用意
                    SQLiteCommand cmd = db.CreateCommand();
                    // No column list is given, so the seven values must follow the column order of
                    // the CREATE TABLE in DbMyTableテーブルの作成: ItemId, Item, ItemCategory,
                    // ItemLargeCategory, ItemMiddleCategory, ItemSmallCategory, ItemMemo. An
                    // ItemId already in the table throws on the primary key, and nothing is
                    // written.
                    cmd.CommandText =
                        " INSERT INTO " + this.DbMyListOfArticlesTable +
                        " VALUES(" +
                        "  @ItemId" +
                        " , @Item" +
                        " , @ItemCategory" +
                        " , @ItemLargeCategory" +
                        " , @ItemMiddleCategory" +
                        " , @ItemSmallCategory" +
                        " , @ItemMemo" +
                        "  );";

                    cmd.Parameters.Add("ItemId", System.Data.DbType.Int32);             // INTEGER型
                    cmd.Parameters.Add("Item", System.Data.DbType.String);              // TEXT型
                    cmd.Parameters.Add("ItemCategory", System.Data.DbType.String);      // TEXT型
                    cmd.Parameters.Add("ItemLargeCategory", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemMiddleCategory", System.Data.DbType.String);// TEXT型
                    cmd.Parameters.Add("ItemSmallCategory", System.Data.DbType.String); // TEXT型
                    cmd.Parameters.Add("ItemMemo", System.Data.DbType.String);          // TEXT型

                    // ItemId comes from the caller, and DBMyListOfArticlesTableテーブルの最大値 is the
                    // method in this class that reports the highest id in use.
                    cmd.Parameters["ItemId"].Value = oneData.ItemId;
                    cmd.Parameters["Item"].Value = oneData.Item;
                    cmd.Parameters["ItemCategory"].Value = oneData.ItemCategory;
                    cmd.Parameters["ItemLargeCategory"].Value = oneData.ItemLargeCategory;
                    cmd.Parameters["ItemMiddleCategory"].Value = oneData.ItemMiddleCategory;
                    cmd.Parameters["ItemSmallCategory"].Value = oneData.ItemSmallCategory;
                    cmd.Parameters["ItemMemo"].Value = oneData.ItemMemo;

                    cmd.ExecuteNonQuery();

                    sta.Commit();
                }
            }
        }

        // 品目登録データベースの品目の削除
        public void マスターテーブルの削除(int h_ItemId) {
            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                using (SQLiteTransaction sta = db.BeginTransaction()) {
                    // マスターファイル
                    // SQLインジェクションを防ぐため、予めパラメータ化された SQL を用意
                    SQLiteCommand cmd = db.CreateCommand();
                    // Only the master row is removed. Entries in the entry table that still hold
                    // this ItemId stay; the inner join drops them from the Sum totals, and 品目の読み込み
                    // returns an empty string for them.
                    cmd.CommandText =
                        " DELETE FROM " + this.DbMyListOfArticlesTable +
                        " WHERE ItemId        = @ItemId;";

                    cmd.Parameters.Add("ItemId", System.Data.DbType.Int32);           // INTEGER型
                    cmd.Parameters["ItemId"].Value = h_ItemId;
                    cmd.ExecuteNonQuery();

                    sta.Commit();
                }
            }
        }

        // 品目登録データベースの最大値を調べる
        public int DBMyListOfArticlesTableテーブルの最大値() {
            int intBuff = 0;

            // データベースにAccess
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + this.DbFile)) {
                db.Open();
                SQLiteCommand cmd = db.CreateCommand();
                // MAX(ItemId) is aliased to Max so the reader can look it up by that name. The
                // aggregate always returns exactly one row, even for an empty table.
                cmd.CommandText = "SELECT MAX(ItemId) AS Max FROM " + this.DbMyListOfArticlesTable + ";";
                using (SQLiteDataReader sdr = cmd.ExecuteReader()) {
                    // データの読み込み
                    while (sdr.Read()) {
                        // MAX over no rows yields NULL; 0 is then returned.
                        if (sdr["Max"] != DBNull.Value) intBuff = int.Parse(sdr["Max"].ToString());
                    }
                }
                db.Close();
            }
            return intBuff;
        }
    }
}
