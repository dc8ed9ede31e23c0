using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Common
{
    /// <summary>
    /// Because None is declared last, an unset value reads as ShowFormConnectionPropertyAdd and not
    /// as None.
    /// </summary>
    public enum DialogResultDetail
    {
        /// <summary>
        /// プロパティ追加ボタンをクリックして開いた場合の常設されるリターンコード
        /// </summary>
        ShowFormConnectionPropertyAdd,

        /// <summary>
        /// プロパティ編集ぼタンをクリックして開いた場合の常設されるリターンコード
        /// </summary>
        ShowFormConnectionPropertyEdit,

        /// <summary>
        /// 接続ボタンをクリックして開いた場合の常設されるリターンコード
        /// </summary>
        ShowFormConnectionDataSource,

        /// <summary>
        /// フォームがそのまま閉じられた場合の常設されるリターンコード
        /// </summary>
        None,
    }
}
