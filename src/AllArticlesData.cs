/*
 * Holds the article (品目) rows in one observable collection that starts empty;
 * InputTableOfListOfArticles clears it and fills it with a fixed list.
 */
using System.Collections.ObjectModel;     // ObservableCollectionを使う
using System.Data.SQLite;

namespace T_Money_Controller
{
    public class AllArticlesData        // 品目クラスの集合体のコレクションクラス
    {
        public ObservableCollection<TableOfListOfArticles> Data { get; set; }    // データテーブルのオブジェクトのコレクション

        public AllArticlesData()    //  コンストラクタ
        {
            Data = new ObservableCollection<TableOfListOfArticles>();
        }
    }
}
