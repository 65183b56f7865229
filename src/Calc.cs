/*
 * Walks the ledger rows in their current collection order and fills in each row's weekday letter,
 * running cash and card balances and item name. It returns a new collection that holds the same
 * row objects. The balances are running totals taken in collection order, so rows sorted first
 * with Sort.SortByDate give chronological balances.
 */
using System;
using System.Collections.ObjectModel;     // ObservableCollectionを使う
using System.Data.SQLite;

namespace T_Money_Controller
{
    public class Calc
    {
        /// <summary>
        /// Changes the input rows in place: the returned collection shares the same objects, so the
        /// input collection shows the new values too. An empty input gives an empty result and
        /// makes no lookup.
        /// </summary>
        public AllAccountsData CalcBalance(AllAccountsData allData)      // 収支と残高を計算する
        {
            AllAccountsData WorkData = new AllAccountsData();

            if (allData.Data.Count > 0)
            {
                // Both totals start at zero. For example, card amounts 0, +10000 and -10000 give
                // BalanceCard values of 0, 10000 and 0 on those three rows.
                int wkBalanceCash = 0;
                int wkBalanceCard = 0;

                foreach (var item in allData.Data)      // 要素数分繰り返し処理する
                {
                    item.AccountDateDayOfWeek = 曜日取得(item.AccountDate);

                    wkBalanceCash += item.AccountCash;     // 現金収支を残高に加算する
                    item.BalanceCash = wkBalanceCash;
                    wkBalanceCard += item.AccountCard;     // カード収支を残高に加算する
                    item.BalanceCard = wkBalanceCard;
                    // Creates a UseDatabase for each row and stores the string it returns for
                    // ItemId. An exception here stops the loop, and the rows already visited keep
                    // their changed values.
                    item.Item = new UseDatabase().品目の読み込み(item.ItemId);

                    WorkData.Data.Add(item);
                }
            }
            return WorkData;
        }
        /// <summary>
        /// Expects a yyyyMMdd string of at least eight characters. A shorter string throws from
        /// Substring, non-digits throw from int.Parse, and an impossible date throws from the
        /// DateTime constructor.
        /// </summary>
        private string 曜日取得(string 年月日)      // 指定された日付の曜日を取得する
        {
            int Year = int.Parse(年月日.Substring(0, 4));
            int Month = int.Parse(年月日.Substring(4, 2));
            int Day = int.Parse(年月日.Substring(6, 2));

            DateTime ExecDate = new DateTime(Year, Month, Day);
            int DateOfWeek = (int)ExecDate.DayOfWeek;

            string DayOfWeek = string.Empty;
            // DayOfWeek numbers Sunday as 0 through Saturday as 6, which matches the order of the
            // cases.
            switch (DateOfWeek)
            {
                case 0:
                    DayOfWeek = "日";
                    break;
                case 1:
                    DayOfWeek = "月";
                    break;
                case 2:
                    DayOfWeek = "火";
                    break;
                case 3:
                    DayOfWeek = "水";
                    break;
                case 4:
                    DayOfWeek = "木";
                    break;
                case 5:
                    DayOfWeek = "金";
                    break;
                case 6:
                    DayOfWeek = "土";
                    break;
                default:
                    DayOfWeek = "×";
                    break;
            }
            return DayOfWeek;
        }
    }
}
