/*
 * Holds one ledger row: the entered date, item key, memo, and signed cash and card amounts. It
 * also has the fields Calc.CalcBalance fills in: weekday, item name and the running balances.
 */
using System.Data.SQLite;

namespace T_Money_Controller
{
    public class TableOfHouseholdAccounts       // 家計簿中身クラス
    {
        public int AccountID { get; set; }    // 連番
        public string AccountDate { get; set; }    // 年月日
        public string AccountDateDayOfWeek { get; set; }    // 曜日
        public int ItemId { get; set; }    // 品目ＩＤ
        public string Item { get; set; }    // 品目
        public string AccountMemo { get; set; }    // メモ
        /// <summary>
        /// Positive for money in and negative for money out; Calc adds it to the running cash
        /// total.
        /// </summary>
        public int AccountCash { get; set; }    // 現金
        public int AccountCard { get; set; }    // カード
        /// <summary>
        /// Cash total of this row plus every earlier row in collection order, as summed by
        /// Calc.CalcBalance.
        /// </summary>
        public int BalanceCash { get; set; }    // 現金残高
        public int BalanceCard { get; set; }    // カード残高

        /// <summary>
        /// Sets only the five entered fields. AccountID, weekday, item name and both balances stay
        /// at their defaults until something sets them.
        /// </summary>
        public TableOfHouseholdAccounts(string h_AccountDate, int h_ItemId, string h_AccountMemo, int h_AccountCash, int h_AccountCard)    // コンストラクタ
        {
            AccountDate = h_AccountDate;            // 年月日
            ItemId = h_ItemId;                      // 品目ＩＤ
            AccountMemo = h_AccountMemo;            // メモ
            AccountCash = h_AccountCash;            // 現金
            AccountCard = h_AccountCard;            // カード
        }
        /// <summary>
        /// Needed by the object-initializer syntax used in InputTableOfHouseholdAccounts.
        /// </summary>
        public TableOfHouseholdAccounts()      // コンストラクタ
        {
        }
    }
}
