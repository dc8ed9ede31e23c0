/*
 * Base for MDI child forms that work against one database connection, identified by an index into
 * the main form. Each connection-related property passes ConnectionIndex to AppBase.FormMain on
 * every read and returns null, or a placeholder value, in design mode, so the designer can host
 * the form without a running main form. ConnectionIndex has to be set, through the constructor or
 * the property, before those properties are read. When the MDI parent shuts down, closing is
 * routed to the main form's ConfirmClosing unless the close was already cancelled.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using CalraBex.UIControls;

using CalraBex.SQLBrowser.Common;

namespace CalraBex.SQLBrowser.Base
{
    public class FormMdiChildBase : FormBase
    {
        /// <summary>
        /// Index passed to every AppBase.FormMain lookup; it stays 0 when the parameterless
        /// constructor is used and nothing assigns it later.
        /// </summary>
        private int _connectionIndex;

        private System.ComponentModel.IContainer components = null;

        [Browsable(false)]
        public int ConnectionIndex
        {
            get { return _connectionIndex; }
            set { _connectionIndex = value; }
        }

        [Browsable(false)]
        public DbConnection Connection
        {
            get 
            {
                if (this.DesignMode)
                {
                    return null;
                }

                // Nothing is cached here, so each read returns whatever connection the main form
                // currently holds for ConnectionIndex.
                return AppBase.FormMain.GetConnection(ConnectionIndex); 
            }
        }

        [Browsable(false)]
        public DbTransaction Transaction
        {
            get 
            {
                if (this.DesignMode)
                {
                    return null;
                }

                // Transaction state is owned by the main form per connection index, so every child
                // sharing the index sees the same transaction.
                return AppBase.FormMain.GetTransaction(ConnectionIndex); 
            }
        }

        [Browsable(false)]
        public string ConnectionName
        {
            get 
            {
                if (this.DesignMode)
                {
                    return null;
                }

                return AppBase.FormMain.GetConnectionName(ConnectionIndex); 
            }
        }

        [Browsable(false)]
        public DbProviderFactory ProviderFactory
        {
            get
            {
                if (this.DesignMode)
                {
                    return null;
                }

                return AppBase.FormMain.GetProviderFactory(ConnectionIndex);
            }
        }

        [Browsable(false)]
        public ParameterMaker ParameterMaker
        {
            get
            {
                if (this.DesignMode)
                {
                    // In the designer a ParameterMaker value is cast from -1 as a placeholder
                    // rather than taken from the main form.
                    return (ParameterMaker)(-1);
                }

                return AppBase.FormMain.GetParameterMaker(ConnectionIndex);
            }
        }

        [Browsable(false)]
        public virtual Form DbProcessingForm
        {
            // Returns this form only when it is registered in the main form's processing list, and
            // null otherwise. The setter adds the given form at most once; null removes this form.
            get 
            {
                if (this.DesignMode)
                {
                    return null;
                }

                Form form = null;

                // Compares by reference, so the getter is non-null only when this exact instance
                // is in the shared list, whatever other forms it holds.
                foreach (Form f in AppBase.FormMain.DbProcessingFormList)
                {
                    if (f == this)
                    {
                        form = f;
                        break;
                    }
                }

                return form; 
            }
            set
            {
                // Assigning null removes this instance from the shared list; a non-null value is
                // added only if absent, so the list never holds the same form twice.
                if (value == null)
                {
                    AppBase.FormMain.DbProcessingFormList.Remove(this);
                }
                else if (!AppBase.FormMain.DbProcessingFormList.Contains(value))
                {
                    AppBase.FormMain.DbProcessingFormList.Add(value);
                }
            }
        }

        [Browsable(false)]
        public ToolStripProgressBar StatusProgressBar
        {
            get 
            {
                if (this.DesignMode)
                {
                    return null;
                }

                // Status bar controls belong to the main form and are shared by every child, so
                // writes from one child overwrite another's.
                return AppBase.FormMain.StatusProgressBar; 
            }
        }

        [Browsable(false)]
        public ToolStripLabel StatusLabel
        {
            get 
            {
                if (this.DesignMode)
                {
                    return null;
                }

                return AppBase.FormMain.StatusLabel; 
            }
        }



        public FormMdiChildBase()
        {
            InitializeComponent();
        }

        public FormMdiChildBase(int connectionIndex)
        {
            // ConnectionIndex is stored before InitializeComponent runs.
            this.ConnectionIndex = connectionIndex;
            InitializeComponent();
        }

  
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // If the base handler or another subscriber has already cancelled the close, the main
            // form is not asked again.
            if (e.Cancel)
            {
                return;
            }

            // Only a shutdown of the MDI parent asks the main form to confirm; closing this child
            // on its own skips ConfirmClosing, which receives e and may set Cancel.
            if (e.CloseReason == CloseReason.MdiFormClosing)
            {
                AppBase.FormMain.ConfirmClosing(e);
            }
        }

        /// <summary>
        /// ドラッグ＆ドロップをシミュレートする
        /// </summary>
        /// <param name="e"></param>
        public void PerformDragDrop(DragEventArgs e)
        {
            OnDragDrop(e);
        }

        /// <summary>
        /// Forwards a drag-enter event to this form's own handler, letting other code simulate a
        /// drag arriving here.
        /// </summary>
        public void PerformDragEnter(DragEventArgs e)
        {
            OnDragEnter(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container's components are released here; the base class disposes
            // everything else.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMdiChildBase));
            this.SuspendLayout();
            // 
            // FormMdiChildBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMdiChildBase";
            this.Text = "FormChildBase";
            this.ResumeLayout(false);
        }

    }

   
}
