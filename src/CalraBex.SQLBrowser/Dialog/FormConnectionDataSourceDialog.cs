/*
 * Lets the user pick one provider factory entry from a list and hands the chosen row back. The
 * caller assigns DataSource with the current row, shows the dialog, and reads DataSource again
 * after OK. On load the rows from AppBase.GetDbProviderFactoryClasses fill the list box in table
 * order, so a list index is also a row index into _dtFactoryClasses, which both the getter and the
 * description pane rely on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using CalraBex.SQLBrowser.Base;
using CalraBex.SQLBrowser.Common;

namespace CalraBex.SQLBrowser.Dialog
{
    public partial class FormConnectionDataSourceDialog
        : UIControls.FormBase
    {
        public FormConnectionDataSourceDialog()
        {
            InitializeComponent();
            // Closing the window any way other than OK reports Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.ActiveControl = this.btnOK;
        }

        private void FormConnectionProvider_Load(object sender, EventArgs e)
        {
            this.FormConnectionProvider_SizeChanged(this, EventArgs.Empty);

            _dtFactoryClasses = AppBase.GetDbProviderFactoryClasses();

            this.lstDataSource.DisplayMember = _dtFactoryClasses.NameColumn.ColumnName;
            this.lstDataSource.ValueMember = _dtFactoryClasses.InvariantColumn.ColumnName;
            foreach (DataSetFactoryClass.FactoryClassRow row in _dtFactoryClasses)
            {
                this.lstDataSource.Items.Add(row);
            }
            // DataSource must be assigned before load, because _datasource is read here whenever
            // the table has rows. With no matching Invariant, index ends equal to the row count,
            // e.g. 3 for three rows.
            int index = 0;
            foreach (DataSetFactoryClass.FactoryClassRow row in _dtFactoryClasses)
            {
                if (row.Invariant == this._datasource.Invariant)
                {
                    break;
                }
                index++;
            }
            // 一致するデータ ソースがなければ先頭を選ぶ（一覧が空なら何も選ばない）
            if (index >= this.lstDataSource.Items.Count)
            {
                index = this.lstDataSource.Items.Count > 0 ? 0 : -1;
            }
            this.lstDataSource.SelectedIndex = index;
        }

        public DataSetFactoryClass.FactoryClassRow DataSource
        {
            get
            {
                if (this.lstDataSource.Items.Count <= 0)
                {
                    return null;
                }
                // Indexes the table, not the list, relying on both holding the same rows in the
                // same order.
                return _dtFactoryClasses[this.lstDataSource.SelectedIndex];
            }
            set
            {
                _datasource = value;
            }
        }

        private void FormConnectionProvider_SizeChanged(object sender, EventArgs e)
        {
            // Keeps a 10-pixel margin on every side: a 559×223 client area gives a 539×203
            // container.
            this.sptBase.Location = new Point(10, 10);
            this.sptBase.Size
                = new Size(
                    this.ClientRectangle.Width - 20,
                    this.ClientRectangle.Height - 20);
        }

        private void lstDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataSetFactoryClass.FactoryClassRow row = _dtFactoryClasses[this.lstDataSource.SelectedIndex];
            this.lblDescription.Text
                = Messages.I000002Format(row.Name, row.Invariant, row.Type);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it with OK.
            this.DialogResult = DialogResult.OK;
        }

        private void lstDataSource_DoubleClick(object sender, EventArgs e)
        {
            // A double-click only counts as OK when a row is actually selected.
            if (this.lstDataSource.SelectedIndex >= 0)
            {
                this.btnOK_Click(this, EventArgs.Empty);
            }
        }
    }
}
