/*
 * Reports an unexpected error in one call. It creates FormSystemErrorDialog, fills in the caption
 * and text, shows it modally, and disposes it after it closes.
 */
namespace CalraBex.SQLBrowser.Dialog
{
    /// <summary>
    /// 予期しないエラーを知らせるダイアログを表示する
    /// </summary>
    public static class SystemErrorBox
    {
        /// <summary>
        /// 予期しないエラーのダイアログを表示する
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="text">エラーの詳細</param>
        public static void Show(string caption, string text)
        {
            using (FormSystemErrorDialog dialog = new FormSystemErrorDialog())
            {
                dialog.Caption = caption;
                dialog.ErrorText = text;
                dialog.ShowDialog();
            }
        }
    }
}
