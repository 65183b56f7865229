/*
 * Returns a new ledger collection holding the same row objects, ordered by their AccountDate
 * string. An empty input gives an empty collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;     // ObservableCollectionを使う
using System.Data;
using System.Data.SQLite;

namespace T_Money_Controller
{
    public class Sort
    {
        public AllAccountsData SortByDate(AllAccountsData allData)      // データ集合体を年月日順に並び替える
        {
            AllAccountsData sortedData = new AllAccountsData();
            IEnumerable<TableOfHouseholdAccounts> sortedEntries;

            if (allData.Data.Count > 0)
            {
                // Fixed-width yyyyMMdd strings sort chronologically as text. OrderBy is stable, so
                // rows sharing a date keep their input order, and ToArray takes a snapshot before
                // the rows are copied.
                sortedEntries = allData.Data.OrderBy(x => x.AccountDate).ToArray();        // 年月日順に並び替える

                foreach(var entry in sortedEntries)
                {
                    sortedData.Data.Add(entry);
                }
            }
            else
            {
                sortedData = new AllAccountsData();
            }
            return sortedData;
        }
    }
}
