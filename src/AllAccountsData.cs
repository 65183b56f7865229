/*
 * Wraps one observable collection of household-account rows, so that Sort, Calc and the seeding
 * class can pass the whole ledger around as a single object.
 */
using System.Collections.ObjectModel;     // ObservableCollectionを使う
using System.Data.SQLite;

namespace T_Money_Controller
{
    public class AllAccountsData        // 家計簿クラスの集合体のコレクションクラス
    {
        public ObservableCollection<TableOfHouseholdAccounts> Data { get; set; }    // データテーブルのオブジェクトのコレクション

        public AllAccountsData()    //  コンストラクタ
        {
            Data = new ObservableCollection<TableOfHouseholdAccounts>(); 
        }
    }
}
