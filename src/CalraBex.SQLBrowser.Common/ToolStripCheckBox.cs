/*
 * Hosts a WinForms CheckBox as a tool strip item and exposes its checked state through this item's
 * Checked property.
 */
using System.Windows.Forms;
using System.Drawing;

namespace CalraBex.SQLBrowser.Common {
	/// <summary>
	/// チェックボックスコントロール付きのToolStripControlHost
	/// </summary>
	public class ToolStripCheckBox : ToolStripControlHost {
		/// <summary>
		/// ToolStripCheckBox
		/// </summary>
		public ToolStripCheckBox() :
			base(new CheckBox()) {
			CheckBox wk = (CheckBox)Control;
			wk.UseVisualStyleBackColor = true;		// コントロールの背景を透明に
			wk.BackColor = Color.Transparent;
		}
		/// <summary>
		/// チェック情報
		/// </summary>
		public bool Checked {
			get {
				// Control is the CheckBox passed to the base constructor, so this cast holds.
				return ((CheckBox)Control).Checked;
			}
			set {
				((CheckBox)Control).Checked = value;
			}
		}
	}
}
