/*
 * xUnit tests that check the library's storage, preset data, lookups, monthly totals, date sort
 * and balance calculation. Each test gets a fresh temporary directory as XDG_CONFIG_HOME, so
 * UseDatabase creates its database file there. Dispose restores the old value and deletes the
 * directory. Most tests start from NewDatabase, which creates the folder and then the tables with
 * the 19 preset items. The Calc tests also call it, because the expected item names come from that
 * preset master.
 */
using System;
using System.IO;
using System.Linq;
using T_Money_Controller;
using Xunit;

// The tests move ApplicationData through XDG_CONFIG_HOME, which the whole process shares.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace T_Money_Controller.Tests
{
    public class LibraryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own directory and
        /// database file.
        /// </summary>
        private readonly string configHome = Directory.CreateTempSubdirectory("kakeibo-test").FullName;
        /// <summary>
        /// This may be null. Passing null back to SetEnvironmentVariable removes the variable
        /// again.
        /// </summary>
        private readonly string savedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public LibraryTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfigHome);
            // The recursive delete also removes the database file that the test created.
            Directory.Delete(configHome, true);
        }

        /// <summary>
        /// The folder has to exist before the tables are created in it.
        /// </summary>
        private static UseDatabase NewDatabase()
        {
            UseDatabase db = new UseDatabase();
            db.データベースフォルダの作成();
            db.DbMyTableテーブルの作成();
            return db;
        }

        private static AllAccountsData Ledger(params TableOfHouseholdAccounts[] rows)
        {
            AllAccountsData data = new AllAccountsData();
            foreach (var row in rows) data.Data.Add(row);
            return data;
        }

        /// <summary>
        /// The memo comes last here so it can default to empty. The constructor takes it third,
        /// before the amounts.
        /// </summary>
        private static TableOfHouseholdAccounts Row(string date, int itemId, int cash, int card, string memo = "")
            => new TableOfHouseholdAccounts(date, itemId, memo, cash, card);

        [Fact]
        public void StorageSetupCreatesDatabaseInApplicationDataWithPresetItemsOnce()
        {
            UseDatabase db = NewDatabase();

            Assert.True(File.Exists(Path.Combine(configHome, "T_Money_Controller", "Kakeibo.db")));
            Assert.Empty(db.DbMyHouseholdAccountsTableテーブルの読み込み().Data);
            // The preset master holds item IDs 1 to 19, in order.
            Assert.Equal(Enumerable.Range(1, 19), db.DBMyListOfArticlesTableテーブルの読み込み().Data.Select(x => x.ItemId));

            // Creating the tables a second time must not add the preset items again, so the count
            // stays at 19.
            db.DbMyTableテーブルの作成();
            Assert.Equal(19, db.DBMyListOfArticlesTableテーブルの読み込み().Data.Count);
        }

        [Fact]
        public void WholeLedgerIsWrittenAndReadBackWithNewIds()
        {
            UseDatabase db = NewDatabase();
            db.DbMyHouseholdAccountsTableテーブルへの書き込み(Ledger(Row("20240105", 6, -1200, 0, "米"), Row("20240103", 3, 0, 5000)));

            var read = db.DbMyHouseholdAccountsTableテーブルの読み込み().Data;
            // IDs are assigned fresh as 1 and 2 in insertion order. They do not follow date order,
            // because 20240105 was written first.
            Assert.Equal(new[] { 1, 2 }, read.Select(x => x.AccountID));
            Assert.Equal(("20240105", 6, "米", -1200, 0), (read[0].AccountDate, read[0].ItemId, read[0].AccountMemo, read[0].AccountCash, read[0].AccountCard));
            Assert.Equal(("20240103", 3, 5000), (read[1].AccountDate, read[1].ItemId, read[1].AccountCard));
        }

        [Fact]
        public void PresetLedgerReplacesWhatTheCollectionHeld()
        {
            AllAccountsData data = Ledger(Row("20240101", 6, -1, 0));
            // The constructor refills the collection it is given. The single 20240101 row is gone,
            // and 71 preset rows take its place, starting with 20190901 and 102000 cash.
            new InputTableOfHouseholdAccounts(data);

            Assert.Equal(71, data.Data.Count);
            Assert.Equal(("20190901", 102000), (data.Data[0].AccountDate, data.Data[0].AccountCash));
            Assert.DoesNotContain(data.Data, x => x.AccountDate == "20240101");
        }

        [Fact]
        public void OneLedgerRowIsAddedFetchedUpdatedAndDeleted()
        {
            UseDatabase db = NewDatabase();
            // This overload writes a single row rather than a whole collection.
            db.DbMyHouseholdAccountsTableテーブルへの書き込み(Row("20240210", 8, -3000, 0, "会費"));
            int id = db.DbMyHouseholdAccountsTableテーブルの読み込み().Data.Single().AccountID;

            TableOfHouseholdAccounts row = db.DbMyHouseholdAccountsTableの一行編集(id);
            Assert.Equal((id, "20240210", 8, "会費", -3000), (row.AccountID, row.AccountDate, row.ItemId, row.AccountMemo, row.AccountCash));

            row.AccountMemo = "町内会";
            row.AccountCard = -700;
            // The update writes the whole row back. The cash stays at -3000, and only the memo and
            // card change.
            db.DbMyHouseholdAccountsTableの一行更新(row);
            TableOfHouseholdAccounts updated = db.DbMyHouseholdAccountsTableの一行編集(id);
            Assert.Equal(("町内会", -3000, -700), (updated.AccountMemo, updated.AccountCash, updated.AccountCard));

            db.DbMyHouseholdAccountsTableの一行削除(id);
            Assert.Empty(db.DbMyHouseholdAccountsTableテーブルの読み込み().Data);
        }

        [Fact]
        public void ItemMasterIsAddedModifiedDeletedAndKnowsItsHighestId()
        {
            UseDatabase db = NewDatabase();
            db.マスターテーブルの追加(new TableOfListOfArticles(20, "本", "現金", "支出", "雑費", "", ""));
            Assert.Equal(20, db.DBMyListOfArticlesTableテーブルの最大値());
            Assert.Equal("雑費", db.DBMyListOfArticlesTableテーブルの読み込み().Data.Single(x => x.ItemId == 20).ItemMiddleCategory);

            db.マスターテーブルの修正(new TableOfListOfArticles(20, "雑誌", "現金", "支出", "雑費", "月刊", "メモ"));
            TableOfListOfArticles changed = db.DBMyListOfArticlesTableテーブルの読み込み().Data.Single(x => x.ItemId == 20);
            Assert.Equal(("雑誌", "月刊", "メモ"), (changed.Item, changed.ItemSmallCategory, changed.ItemMemo));

            db.マスターテーブルの削除(20);
            // The highest ID falls back to 19 after item 20 is deleted. On an empty master it is
            // 0, not an error.
            Assert.Equal(19, db.DBMyListOfArticlesTableテーブルの最大値());
            Assert.DoesNotContain(db.DBMyListOfArticlesTableテーブルの読み込み().Data, x => x.ItemId == 20);

            foreach (var item in db.DBMyListOfArticlesTableテーブルの読み込み().Data) db.マスターテーブルの削除(item.ItemId);
            Assert.Equal(0, db.DBMyListOfArticlesTableテーブルの最大値());
        }

        [Fact]
        public void ItemNameAndIdAreLookedUpInTheMaster()
        {
            UseDatabase db = NewDatabase();
            Assert.Equal("生活費現金", db.品目の読み込み(6));
            Assert.Equal(6, db.品目のIdの取得("生活費現金"));
        }

        [Fact]
        public void UnknownIdsGiveEmptyAnswersAndDeleteNothing()
        {
            UseDatabase db = NewDatabase();
            db.DbMyHouseholdAccountsTableテーブルへの書き込み(Row("20240301", 6, -100, 0));

            // Unknown lookups give "" for a name, 0 for an ID, and a row whose AccountID is 0.
            // Deleting ID 99 leaves the one real row untouched.
            Assert.Equal("", db.品目の読み込み(99));
            Assert.Equal(0, db.品目のIdの取得("ない品目"));
            Assert.Equal(0, db.DbMyHouseholdAccountsTableの一行編集(99).AccountID);
            db.DbMyHouseholdAccountsTableの一行削除(99);
            Assert.Single(db.DbMyHouseholdAccountsTableテーブルの読み込み().Data);
        }

        [Fact]
        public void MonthlyTotalsCountSpendingOfTheirCategoryAndMonthAsPositive()
        {
            UseDatabase db = NewDatabase();
            db.マスターテーブルの追加(new TableOfListOfArticles(20, "本", "現金", "支出", "雑費", "", ""));
            // Totals add negative cash and card amounts as positive spending. For example, 生活費 is
            // 1000 + 500 = 1500, and the utilities rows give 7000 + 3000 = 10000. The March and
            // May rows and the income row with item 4 must not count.
            db.DbMyHouseholdAccountsTableテーブルへの書き込み(Ledger(
                Row("20240401", 6, -1000, 0), Row("20240415", 7, 0, -500),   // 生活費
                Row("20240402", 20, -300, 0),                               // 雑費
                Row("20240403", 17, 0, -40000),                             // 旅行代金
                Row("20240404", 11, -7000, 0), Row("20240405", 14, 0, -3000), // 公共
                Row("20240406", 18, -2500, 0),                              // 友好費
                Row("20240301", 6, -9999, 0), Row("20240501", 11, -9999, 0), // other months
                Row("20240407", 4, 200000, 0)));                            // 給料: no total

            Assert.Equal(1500, db.Sum生活費(2024, 4));
            Assert.Equal(300, db.Sum雑費(2024, 4));
            Assert.Equal(40000, db.Sum旅行代金(2024, 4));
            Assert.Equal(10000, db.Sum公共料金(2024, 4));
            Assert.Equal(2500, db.Sum友好費(2024, 4));

            // Once item 20 is removed from the master, its ledger row no longer counts toward 雑費.
            // The totals therefore classify rows through the master's categories.
            db.マスターテーブルの削除(20);
            Assert.Equal(0, db.Sum雑費(2024, 4));
        }

        [Fact]
        public void SortByDateOrdersByDateKeepingSameDateOrder()
        {
            // Two rows share 20240310, with c before d. The expected "abcd" needs a sort that
            // keeps same-date rows in their original order.
            var rows = new[] { Row("20240310", 6, -1, 0, "c"), Row("20240101", 6, -2, 0, "a"), Row("20240310", 6, -3, 0, "d"), Row("20240201", 6, -4, 0, "b") };

            var sorted = new Sort().SortByDate(Ledger(rows)).Data;

            Assert.Equal("abcd", string.Concat(sorted.Select(x => x.AccountMemo)));
            Assert.Empty(new Sort().SortByDate(new AllAccountsData()).Data);
        }

        [Fact]
        public void CalcBalanceRunsCashAndCardBalancesWithWeekdayAndItemName()
        {
            NewDatabase();
            // Cash starts at 10000 and card at 0. The second row adds 5000 card. The third row
            // takes 800 cash (10000 → 9200) and 1200 card (5000 → 3800). The dates 2024-01-01,
            // 01-06 and 01-07 fall on Monday, Saturday and Sunday.
            var result = new Calc().CalcBalance(Ledger(Row("20240101", 1, 10000, 0), Row("20240106", 3, 0, 5000), Row("20240107", 7, -800, -1200))).Data;

            Assert.Equal(new[] { 10000, 10000, 9200 }, result.Select(x => x.BalanceCash));
            Assert.Equal(new[] { 0, 5000, 3800 }, result.Select(x => x.BalanceCard));
            Assert.Equal("月土日", string.Concat(result.Select(x => x.AccountDateDayOfWeek)));
            // Names come from the preset master for item IDs 1, 3 and 7.
            Assert.Equal(new[] { "繰り越し現金", "カード収入", "生活費カード" }, result.Select(x => x.Item));
        }

        [Fact]
        public void CalcBalanceGivesEmptyForEmptyAndThrowsOnImpossibleDate()
        {
            NewDatabase();
            Assert.Empty(new Calc().CalcBalance(new AllAccountsData()).Data);
            // Month 13 cannot be a date, and the calculation must throw rather than skip the row.
            Assert.Throws<ArgumentOutOfRangeException>(() => new Calc().CalcBalance(Ledger(Row("20191301", 6, -1, 0))));
        }
    }
}
