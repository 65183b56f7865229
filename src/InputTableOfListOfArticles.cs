/*
 * Empties the given article collection and fills it with a fixed list of nineteen articles, keyed
 * by ItemId from 1 to 19 with no gaps or repeats. Each article has a name and a money column (現金
 * or カード). Its large category splits income (収入) from expenses (支出), and it also has a middle
 * category, an optional small category and an empty memo. Rows seeded by
 * InputTableOfHouseholdAccounts carry these ItemId values as their keys.
 */
using System.Collections.ObjectModel;     // ObservableCollectionを使う
using System.Data.SQLite;

namespace T_Money_Controller
{
    public class InputTableOfListOfArticles       // 品目クラスの集合体に初期値を登録するクラス
    {
        /// <summary>
        /// Acts only on the passed-in collection. Data must be non-null, which the AllArticlesData
        /// constructor sets up.
        /// </summary>
        public InputTableOfListOfArticles(AllArticlesData allArticlesData)     // 初期値を登録して品目データの集合体を作る
        {
            // Clearing first keeps each ItemId unique when the same collection is seeded again.
            allArticlesData.Data.Clear();

            // Cash carry-over income. The ledger seed uses it once, for the opening cash amount of
            // 102000.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 1,
                Item = "繰り越し現金",
                ItemCategory = "現金",
                ItemLargeCategory = "収入",
                ItemMiddleCategory = "繰り越し",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Card counterpart of ItemId 1, with the same large and middle categories.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 2,
                Item = "繰り越しカード",
                ItemCategory = "カード",
                ItemLargeCategory = "収入",
                ItemMiddleCategory = "繰り越し",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Card income. Ledger rows with ItemId 3 carry positive AccountCard amounts of 10000
            // or 15000.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 3,
                Item = "カード収入",
                ItemCategory = "カード",
                ItemLargeCategory = "収入",
                ItemMiddleCategory = "カード収入",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Salary income. The ledger seed has three such cash rows, of 25500, 24500 and 29500.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 4,
                Item = "給料収入",
                ItemCategory = "現金",
                ItemLargeCategory = "収入",
                ItemMiddleCategory = "給料",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Pension income, used once in the ledger seed for a cash amount of 260000.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 5,
                Item = "年金収入",
                ItemCategory = "現金",
                ItemLargeCategory = "収入",
                ItemMiddleCategory = "年金",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // First expense article. From here to ItemId 19 the large category is 支出, and every
            // ledger amount using these ids is negative.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 6,
                Item = "生活費現金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "生活費",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Card living expense. Every ledger seed row with ItemId 7 takes 5000 from
            // AccountCard, or 10000 in one case.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 7,
                Item = "生活費カード",
                ItemCategory = "カード",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "生活費",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Middle category 公共 groups this fee with the utility articles 11 to 14, and its small
            // category repeats the item name.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 8,
                Item = "自治会費",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "公共",
                ItemSmallCategory = "自治会費",
                ItemMemo = ""
            });

            // Goods-loan article under middle category ローン, which it shares with ItemIds 10 and
            // 15.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 9,
                Item = "商品ローン",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "ローン",
                ItemSmallCategory = "商品ローン",
                ItemMemo = ""
            });

            // Repayment article, also under ローン; ledger rows use it for cash outflows of 8500.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 10,
                Item = "返還金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "ローン",
                ItemSmallCategory = "返還金",
                ItemMemo = ""
            });

            // Electricity; the first of four consecutive 公共 articles whose small category equals
            // the item name.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 11,
                Item = "電気料金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "公共",
                ItemSmallCategory = "電気料金",
                ItemMemo = ""
            });

            // Gas; follows the same pattern as ItemId 11.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 12,
                Item = "ガス料金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "公共",
                ItemSmallCategory = "ガス料金",
                ItemMemo = ""
            });

            // Water; follows the same pattern as ItemId 11.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 13,
                Item = "水道料金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "公共",
                ItemSmallCategory = "水道料金",
                ItemMemo = ""
            });

            // Communication charges. The ledger seed uses ItemId 14 in pairs of cash rows on the
            // same date, told apart by memo.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 14,
                Item = "通信料金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "公共",
                ItemSmallCategory = "通信料金",
                ItemMemo = ""
            });

            // Third ローン article, used once in the ledger seed for a cash outflow of 30000.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 15,
                Item = "母返還金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "ローン",
                ItemSmallCategory = "母返還金",
                ItemMemo = ""
            });

            // Cash travel article. Its middle category 旅行代金 is shared with the card version at
            // ItemId 17.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 16,
                Item = "旅行代金現金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "旅行代金",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Card counterpart of ItemId 16.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 17,
                Item = "旅行代金カード",
                ItemCategory = "カード",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "旅行代金",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Cash friendship expense; every ledger row using it puts its amount in AccountCash.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 18,
                Item = "友好費現金",
                ItemCategory = "現金",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "友好費",
                ItemSmallCategory = "",
                ItemMemo = ""
            });

            // Card friendship expense and the last article, so 19 is the highest ItemId seeded.
            // Ledger rows using it carry card amounts only.
            allArticlesData.Data.Add(new TableOfListOfArticles
            {
                ItemId = 19,
                Item = "友好費カード",
                ItemCategory = "カード",
                ItemLargeCategory = "支出",
                ItemMiddleCategory = "友好費",
                ItemSmallCategory = "",
                ItemMemo = ""
            });
        }
    }
}
