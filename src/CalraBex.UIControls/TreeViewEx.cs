using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

namespace CalraBex.UIControls {
    [ToolboxBitmap( typeof(TreeViewEx), "TreeViewEx.TreeViewEx.bmp" )]
    [ToolboxItem( true )]
    public class TreeViewEx : TreeView {
        private System.ComponentModel.IContainer components = null;
        public TreeViewEx() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Override methods
        /// <summary>
        /// Click count of the last mouse press. It is reset after cancelling one toggle and when the
        /// button is released, so a later keyboard expand or collapse goes through.
        /// </summary>
        int _clicks = 0;
        protected override void OnMouseDown( MouseEventArgs e ) {
            _clicks = e.Clicks;
            // (Mono は右ボタンを離したとき NodeMouseClick より先にコンテキスト メニューを開くので、押したときに下のノードを選ぶ)
            if( e.Button == MouseButtons.Right && System.Type.GetType( "Mono.Runtime" ) != null ) {
                TreeNode node = this.GetNodeAt( e.X, e.Y );
                if( node != null ) {
                    this.SelectedNode = node;
                }
            }
            base.OnMouseDown( e );
        }

        protected override void OnMouseUp( MouseEventArgs e ) {
            _clicks = 0;
            base.OnMouseUp( e );
        }

        protected override void OnBeforeExpand( TreeViewCancelEventArgs e ) {
            if( _clicks >= 2 ) {
                _clicks = 0;
                e.Cancel = true;
                return;
            }
            base.OnBeforeExpand( e );
        }

        protected override void OnBeforeCollapse( TreeViewCancelEventArgs e ) {
            if( _clicks >= 2 ) {
                _clicks = 0;
                e.Cancel = true;
                return;
            }
            base.OnBeforeCollapse( e );
        }
        #endregion

        protected override void Dispose( bool disposing ) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
