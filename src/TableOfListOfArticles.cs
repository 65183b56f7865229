/*
 * Holds one article row: an ItemId key, a name, the money column it belongs to, a three-level
 * category and a memo.
 */
using System.Data.SQLite;

namespace T_Money_Controller
{
    public class TableOfListOfArticles
    {
        public int ItemId { get; set; }     // 品目ＩＤ
        public string Item { get; set; }    // 品目
        public string ItemCategory { get; set; }    // 品目カテゴリ
        public string ItemLargeCategory { get; set; }    // 品目大分類
        public string ItemMiddleCategory { get; set; }    // 品目中分類
        public string ItemSmallCategory { get; set; }    // 品目小分類
        public string ItemMemo { get; set; }        // メモ

        /// <summary>
        /// Copies all seven values as given, with no checks, so null or empty strings are stored
        /// unchanged.
        /// </summary>
        public TableOfListOfArticles(int h_ItemId, string h_Item, string h_ItemCategory, string h_ItemLargeCategory, string h_ItemMiddleCategory, string h_ItemSmallCategory, string h_ItemMemo)    // コンストラクタ　
        {
            ItemId = h_ItemId;
            Item = h_Item;
            ItemCategory = h_ItemCategory;
            ItemLargeCategory = h_ItemLargeCategory;
            ItemMiddleCategory = h_ItemMiddleCategory;
            ItemSmallCategory = h_ItemSmallCategory;
            ItemMemo = h_ItemMemo;
        }

        /// <summary>
        /// Used by InputTableOfListOfArticles through object initializers, which then set every
        /// property.
        /// </summary>
        public TableOfListOfArticles()          // コンストラクタ
        {
        }
    }
}
