/*
 * Lists saved query runs in a dockable pane and reopens one as a new query tab. The list is
 * rebuilt on load from the *.log files in FormMain's history folder, newest first. Each item shows
 * the run time and the file's first line, and keeps the full path in its Tag. Activating an item
 * rereads that file and hands all its text to FormMain.PerformNewFile.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CalraBex.UIControls;
using CalraBex.SQLBrowser.Base;

namespace CalraBex.SQLBrowser
{
    /// <summary>
    /// クエリー実行履歴（FormMain.OutputQueryHistory が書く *.log の一覧）
    /// </summary>
    public partial class FormDataBaseQueryHistory : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public FormDataBaseQueryHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 履歴の一覧を読み直す（新しいものが先頭）
        /// </summary>
        public void RefreshDataBaseQueryHistory()
        {
            this.lvwHistory.BeginUpdate();
            this.lvwHistory.Items.Clear();
            try
            {
                // If the folder is missing, the list stays empty. An IOException stops the loop
                // but keeps the items already added, and EndUpdate in finally still runs.
                DirectoryInfo di = new DirectoryInfo(AppBase.FormMain.QueryHistoryFilePath);
                if (di.Exists)
                {
                    FileInfo[] fis = di.GetFiles("*.log");
                    // ファイル名は実行日時なので名前の降順が新しい順
                    Array.Sort(fis, (x, y) => string.CompareOrdinal(y.Name, x.Name));
                    foreach (FileInfo fi in fis)
                    {
                        DateTime executed;
                        // The name must be 20 digits: year, month, day, hour, minute, second, then
                        // six fraction digits. Any other name falls back to the file's last write
                        // time.
                        if (!DateTime.TryParseExact(Path.GetFileNameWithoutExtension(fi.Name), "yyyyMMddHHmmssffffff",
                            CultureInfo.InvariantCulture, DateTimeStyles.None, out executed))
                        {
                            executed = fi.LastWriteTime;
                        }
                        string firstLine = string.Empty;
                        using (StreamReader reader = new StreamReader(fi.FullName))
                        {
                            // ReadLine gives null for an empty file, so that item shows an empty
                            // query.
                            firstLine = reader.ReadLine() ?? string.Empty;
                        }
                        ListViewItem item = new ListViewItem(executed.ToString("yyyy/MM/dd HH:mm:ss"));
                        item.SubItems.Add(firstLine);
                        // The Tag keeps the full path, so activation reads the whole file, not
                        // just the first line shown.
                        item.Tag = fi.FullName;
                        this.lvwHistory.Items.Add(item);
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                this.lvwHistory.EndUpdate();
            }
        }

        private void FormDataBaseQueryHistory_Load(object sender, EventArgs e)
        {
            RefreshDataBaseQueryHistory();
        }

        /// <summary>
        /// 履歴を開くと、その SQL を持つ新しいクエリーのタブを作る
        /// </summary>
        private void lvwHistory_ItemActivate(object sender, EventArgs e)
        {
            if (this.lvwHistory.SelectedItems.Count == 0)
            {
                return;
            }
            string path = (string)this.lvwHistory.SelectedItems[0].Tag;
            // A file deleted since the list was built is not opened; the list is rebuilt to drop
            // it.
            if (!File.Exists(path))
            {
                RefreshDataBaseQueryHistory();
                return;
            }
            FileEventArgs fileEventArgs = new FileEventArgs();
            fileEventArgs.Parameter = File.ReadAllText(path);
            AppBase.FormMain.PerformNewFile(fileEventArgs);
        }
    }
}
