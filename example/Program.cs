/*
 * Reads a year and month from the command line, makes sure the database folder and tables exist,
 * and seeds the preset ledger when the ledger table is empty. It then prints every row,
 * date-sorted and with cash and card balances, followed by five spending totals for that month.
 */
using System;
using T_Money_Controller;

// 使用例: dotnet run --project example -- 2019 10
// データベースを用意し、空なら初期値の家計簿を書き込み、残高と指定月の集計を表示する。
int year = int.Parse(args[0]);
int month = int.Parse(args[1]);

UseDatabase db = new UseDatabase();
db.データベースフォルダの作成();
db.DbMyTableテーブルの作成();

if (db.DbMyHouseholdAccountsTableテーブルの読み込み().Data.Count == 0)
{
    AllAccountsData preset = new AllAccountsData();
    new InputTableOfHouseholdAccounts(preset);
    db.DbMyHouseholdAccountsTableテーブルへの書き込み(preset);
}

// Sorting comes before the balance calculation because each balance builds on the rows before it.
AllAccountsData ledger = new Calc().CalcBalance(new Sort().SortByDate(db.DbMyHouseholdAccountsTableテーブルの読み込み()));
foreach (TableOfHouseholdAccounts row in ledger.Data)
{
    Console.WriteLine($"{row.AccountDate} {row.AccountDateDayOfWeek} {row.Item} {row.AccountMemo} {row.AccountCash} {row.AccountCard} {row.BalanceCash} {row.BalanceCard}");
}

Console.WriteLine($"{year}/{month:00} 生活費 {db.Sum生活費(year, month)} 雑費 {db.Sum雑費(year, month)} 旅行代金 {db.Sum旅行代金(year, month)} 公共料金 {db.Sum公共料金(year, month)} 友好費 {db.Sum友好費(year, month)}");
