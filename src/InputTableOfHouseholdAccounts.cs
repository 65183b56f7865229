/*
 * Empties the given ledger collection and fills it with a fixed list of cash and card entries
 * whose date strings never decrease from one row to the next. Each row stores only its date, an
 * ItemId matching the article list seeded by InputTableOfListOfArticles, a memo, and signed cash
 * and card amounts: positive for money coming in, negative for money going out. Weekday, item name
 * and balances are left for Calc.CalcBalance to fill, and AccountID stays at its default of zero
 * in every row. The running totals quoted below assume CalcBalance visits the rows in this order.
 */
using System.Collections.ObjectModel;     // ObservableCollectionを使う
using System.Data.SQLite;

namespace T_Money_Controller
{
    public class InputTableOfHouseholdAccounts  // 家計簿クラスの集合体に初期値を登録するクラス
    {
        /// <summary>
        /// Works only through the passed-in collection, so the constructed object holds nothing
        /// itself. It relies on Data being non-null, which the AllAccountsData constructor sets up
        /// unless Data is reassigned later.
        /// </summary>
        public InputTableOfHouseholdAccounts(AllAccountsData allAccountsData)     // 初期値を登録して家計簿データの集合体を作る
        {
            // Clearing first means that seeding the same collection twice leaves one copy of the
            // rows rather than two. Because Data is an ObservableCollection, this call and each
            // Add raise change notifications to anything bound to it.
            allAccountsData.Data.Clear();

         // 20190901 繰り越し
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190901",
                ItemId = 1,
                AccountMemo = "",
                AccountCash = 102000,
                AccountCard = 0         // 102,000円
            });

            // ItemId 3 is the card-income article, so the amount goes in AccountCard as a positive
            // number. After this row the running card balance is 10000, while cash stays at the
            // opening 102000.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190901",
                ItemId = 3,
                AccountMemo = "au",
                AccountCash = 0,
                AccountCard = 10000     // 10,000円
            });

            // ItemId 7 is the card living-expense article. Its negative card amount cancels the
            // previous row, so the running card balance returns to 0 on the same date.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190901",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -10000    // 10,000円
            });

         // 20190903　ローソン
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190903",
                ItemId = 8,
                AccountMemo = "",
                AccountCash = -2000,
                AccountCard = 0         // 2,000円
            });

         // 20190903　給料・母
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190903",
                ItemId = 4,
                AccountMemo = "",
                AccountCash = 25500,
                AccountCard = 0         // 25,500円
            });

            // ItemId 10, the repayment article, lowers cash by 8500. With the two rows above, the
            // running cash total goes 100000, 125500 and then 117000 here.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190903",
                ItemId = 10,
                AccountMemo = "",
                AccountCash = -8500,
                AccountCard = 0         // 8,500円
            });
           
            // ItemId 11 is the electricity article; the running cash total falls from 117000 to
            // 104000.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190903",
                ItemId = 11,
                AccountMemo = "",
                AccountCash = -13000,
                AccountCard = 0         // 13,000円
            });

         // 20190905　100円ショップ
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190905",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -2000,
                AccountCard = 0         // 2,000円
            });

         // 20190905　海鮮丼
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190905",
                ItemId = 18,
                AccountMemo = "海鮮丼",
                AccountCash = -1200,
                AccountCard = 0         // 1,200円
            });

         // 20190908　OK
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190908",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -10000,
                AccountCard = 0         // 10,000円
            });

         // 20190908　ローソン
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190908",
                ItemId = 12,
                AccountMemo = "",
                AccountCash = -3000,
                AccountCard = 0         // 3,000円
            });

         // 20190909　ランチ
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190909",
                ItemId = 18,
                AccountMemo = "ケンタッキー",
                AccountCash = -1000,
                AccountCard = 0         // 1,000円
            });

         // 20190915　フリマ
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190915",
                ItemId = 18,
                AccountMemo = "フリマ",
                AccountCash = -2000,
                AccountCard = 0         // 2,000円
            });

         // 20190917　電気・ガス・水道・通信料・au・保険・パソ保
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190917",
                ItemId = 14,
                AccountMemo = "SB",
                AccountCash = -32855,
                AccountCard = 0         // 32,855円
            });

            // Same ItemId 14 as the row above but with a different memo, so the two stay separate
            // rows. Cash moves from 51945 to 34777 here.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190917",
                ItemId = 14,
                AccountMemo = "au",
                AccountCash = -17168,    
                AccountCard = 0         // 17,168円
            });

            // ItemId 9 is the goods-loan article, and the memo tells apart the two ItemId 9 rows
            // of this date. Cash drops to 30577.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190917",
                ItemId = 9,
                AccountMemo = "パソ保",
                AccountCash = -4200,    
                AccountCard = 0         // 4,200円
            });

            // Second ItemId 9 row of the same date. It brings the running cash total to 28277, the
            // value that carries through the card-only rows that follow.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190917",
                ItemId = 9,
                AccountMemo = "エアコン",
                AccountCash = -2300,
                AccountCard = 0         // 2,300円
            });

         // 20190921　 au
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190921",
                ItemId = 3,
                AccountMemo = "SB",
                AccountCash = 0,
                AccountCard = 15000     // 15,000円
            });

         // 20190921　 友好費
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190921",
                ItemId = 19,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

         // 20190921　 生活費
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190921",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

            // Card expense. After a card income of 15000 and three card deductions of 5000, the
            // running card balance is back to 0.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190921",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

         // 20190924　外食
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190924",
                ItemId = 19,
                AccountMemo = "じゅうじゅう",
                AccountCash = 0,
                AccountCard = -2000     // 2,000円
            });

         // 20190928　外食
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20190928",
                ItemId = 19,
                AccountMemo = "ガスト",
                AccountCash = 0,
                AccountCard = -500      // 500円
            });

         // 20191001　OK
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191001",
                ItemId = 3,
                AccountMemo = "au",
                AccountCash = 0,
                AccountCard = 10000     // 10,000円
            });

            // First cash row since the utility payments: cash moves from 28277 to 23277. The card
            // total stands at 7500 after the card income row just above. Before that row, the two
            // card meals had briefly made it -2500, which the int fields store as is.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191001",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -5000,
                AccountCard = 0         // 5,000円
            });

            // A card expense of 5000 lowers the running card balance from 7500 to 2500.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191001",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

            // ItemId 8, the 自治会費 article, takes cash from 23277 to 20277.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191001",
                ItemId = 8,
                AccountMemo = "",
                AccountCash = -3000,
                AccountCard = 0         // 3,000円
            });

         // 20191003　給料年金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191003",
                ItemId = 4,
                AccountMemo = "",
                AccountCash = 24500,
                AccountCard = 0         // 24,500円
            });

            // Follows the salary row of 24500, so cash goes 20277, 44777 and then 36277 here.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191003",
                ItemId = 10,
                AccountMemo = "",
                AccountCash = -8500,
                AccountCard = 0         // 8,500円
            });

            // Electricity payment; cash drops to 26277.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191003",
                ItemId = 11,
                AccountMemo = "",
                AccountCash = -10000,
                AccountCard = 0         // 10,000円
            });

            // ItemId 12, the gas article, lowers cash to 23277.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191003",
                ItemId = 12,
                AccountMemo = "",
                AccountCash = -3000,
                AccountCard = 0         // 3,000円
            });

            // ItemId 13, the water article, lowers cash to 21277. The rows for ItemIds 10 to 13
            // share one date, and the OrderBy in Sort.SortByDate is stable, so they keep this
            // order and the totals traced here.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191003",
                ItemId = 13,
                AccountMemo = "",
                AccountCash = -2000,
                AccountCard = 0         // 2,000円
            });

            //　20191010 100均、ローソン
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191010",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -5000,
                AccountCard = 0         // 5,000円
            });

            // A card expense of 5000 turns the running card total from 2500 to -2500. The int
            // balance fields hold the negative value without any check.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191010",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

           // 20191015　年金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191015",
                ItemId = 5,
                AccountMemo = "",
                AccountCash = 260000,
                AccountCard = 0         // 260,000円
            });

         // 20191016　電気・ガス・水道・通信料・au・パソ保
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191016",
                ItemId = 14,
                AccountMemo = "SB",
                AccountCash = -33500,
                AccountCard = 0         // 33,500円
            });

            // Second ItemId 14 row of the date. After the pension income of 260000 and the first
            // bill of 33500, cash runs 276277, 242777 and then 224077 here.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191016",
                ItemId = 14,
                AccountMemo = "au",
                AccountCash = -18700,    
                AccountCard = 0         // 18,700円
            });

            // Cash falls from 224077 to 219877.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191016",
                ItemId = 9,
                AccountMemo = "パソ保",
                AccountCash = -4200,
                AccountCard = 0         // 4,200円
            });

            // Cash falls to 217577. The next row, ItemId 15, then takes 30000 more, leaving
            // 187577.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191016",
                ItemId = 9,
                AccountMemo = "エアコン",
                AccountCash = -2300,
                AccountCard = 0         // 2,300円
            });

            // 20191016　母返還
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191016",
                ItemId = 15,             
                AccountMemo = "",
                AccountCash = -30000,    
                AccountCard = 0         // 30,000円 
            });
         // 20191021　au
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191021",
                ItemId = 3,
                AccountMemo = "SB",
                AccountCash = 0,
                AccountCard = 15000     // 15,000円
            });

            // 20191021 100均
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191021",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -5000,
                AccountCard = 0         // 5,000円
            });

            // Card expense following a card income of 15000, so the card total goes -2500, 12500
            // and then 7500.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191021",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

            // 20191021　旅行代金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191021",
                ItemId = 16,
                AccountMemo = "",
                AccountCash = -40000,     // 40,000円
                AccountCard = 0
            });

            // 20191101 給料年金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 4,
                AccountMemo = "",
                AccountCash = 29500,
                AccountCard = 0         // 29,500円
            });

            // Follows the travel payment of 40000 and the salary of 29500, so cash goes 142577,
            // 172077 and then 163577 here.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 10,
                AccountMemo = "",
                AccountCash = -8500,
                AccountCard = 0         // 8,500円
            });

            // Electricity payment; cash falls to 153577.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 11,
                AccountMemo = "",
                AccountCash = -10000,
                AccountCard = 0         // 10,000円
            });

            // Gas payment; cash falls to 150577.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 12,
                AccountMemo = "",
                AccountCash = -3000,
                AccountCard = 0         // 3,000円
            });

            // Water payment; cash falls to 148577. Nine rows share this date, and their insertion
            // order alone decides the running totals each of them shows.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 13,
                AccountMemo = "",
                AccountCash = -2000,
                AccountCard = 0         // 2,000円
            });

            //　20191101 ローソン
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 8,
                AccountMemo = "",
                AccountCash = -3000,
                AccountCard = 0         // 3,000円
            });

            //　20191101 100均金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -5000,
                AccountCard = 0         // 5,000円
            });

            // A card expense takes the card total from 7500 to 2500, before the card income row
            // below raises it to 12500.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

            // 20191101 au
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191101",
                ItemId = 3,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = 10000     // 10,000円
            });

         // 20191105　朝食
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191105",
                ItemId = 18,
                AccountMemo = "",
                AccountCash = -5000,    // 5,000円 
                AccountCard = 0         
            });

            //　20191110 100均金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191110",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -5000,
                AccountCard = 0         // 5,000円
            });

            // A card expense drops the card total from 12500 to 7500, while cash stands at 130577.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191110",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

            // 20191116　電気・ガス・水道・通信料・au・パソ保
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191116",
                ItemId = 14,
                AccountMemo = "SB",
                AccountCash = -33500,
                AccountCard = 0         // 33,500円
            });

            // Across this pair of ItemId 14 rows, cash goes 130577, 97077 and then 78377.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191116",
                ItemId = 14,
                AccountMemo = "au",
                AccountCash = -18700,    
                AccountCard = 0         // 18,700円
            });

            // Cash falls to 74177.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191116",
                ItemId = 9,
                AccountMemo = "パソ保",
                AccountCash = -4200,
                AccountCard = 0         // 4,200円
            });

            // Cash falls to 71877.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191116",
                ItemId = 9,
                AccountMemo = "エアコン",
                AccountCash = -2300,
                AccountCard = 0         // 2,300円
            });
         // 20191120　朝食
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191120",
                ItemId = 18,
                AccountMemo = "",
                AccountCash = -5000,    // 5,000円 
                AccountCard = 0         
            });

            // 20191121 au
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191121",
                ItemId = 3,
                AccountMemo = "SB",
                AccountCash = 0,
                AccountCard = 15000     // 15,000円
            });

            // 20191121 100均金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191121",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -5000,
                AccountCard = 0         // 5,000円
            });

            // Card expense following a card income of 15000, so the card total goes 7500, 22500
            // and then 17500.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191121",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

            // 20191122　昼食
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191122",
                ItemId = 18,
                AccountMemo = "六本木",
                AccountCash = -4000,    // 4,000円 
                AccountCard = 0
            });

            // 20191201　ローソン
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191201",
                ItemId = 8,
                AccountMemo = "",
                AccountCash = -3000,
                AccountCard = 0         // 3,000円
            });

            // 20191201 100均金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191201",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -5000,
                AccountCard = 0         // 5,000円
            });

            // A card expense lowers the card total from 17500 to 12500, while cash stands at
            // 49877.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191201",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });

            // 20191202　外食
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191202",
                ItemId = 18,
                AccountMemo = "APA潮見",
                AccountCash = -13000,    // 13,000円
                AccountCard = 0
            });

            // 20191210 100均金
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191210",
                ItemId = 6,
                AccountMemo = "",
                AccountCash = -5000,
                AccountCard = 0         // 5,000円
            });

            // Last row. Run over the whole list in this order, CalcBalance ends with BalanceCash
            // 31877 and BalanceCard 7500.
            allAccountsData.Data.Add(new TableOfHouseholdAccounts
            {
                AccountDate = "20191210",
                ItemId = 7,
                AccountMemo = "",
                AccountCash = 0,
                AccountCard = -5000     // 5,000円
            });
        }
    }
}
