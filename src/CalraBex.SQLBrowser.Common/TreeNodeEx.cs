using System.Windows.Forms;

namespace CalraBex.SQLBrowser.Common {
	/// <summary>
	/// ツリーノードオブジェクトを拡張したツリーノードクラス
	/// </summary>
	public class TreeNodeEx : TreeNode {
		/// <summary>
		/// 接続リスト・データベース識別値
		/// </summary>
		public const string DataBaseExplorerIdDataBase = "DB";
		/// <summary>
		/// 接続リスト・ユーザリスト識別値
		/// </summary>
		public const string DataBaseExplorerIdUsers = "UR";
		/// <summary>
		/// 接続リスト・テーブルリスト識別値
		/// </summary>
		public const string DataBaseExplorerIdTables = "TR";
		/// <summary>
		/// 接続リスト・テーブル識別値
		/// </summary>
		public const string DataBaseExplorerIdTable = "TT";
		/// <summary>
		/// 接続リスト・ビューリスト識別値
		/// </summary>
		public const string DataBaseExplorerIdViews = "VR";
		/// <summary>
		/// 接続リスト・ビュー識別値
		/// </summary>
		public const string DataBaseExplorerIdView = "VV";
		/// <summary>
		/// 接続リスト・カラム識別値
		/// </summary>
		public const string DataBaseExplorerIdColumn = "CC";
		/// <summary>
		/// 接続リスト・ストアドプロシージャリスト識別値
		/// </summary>
		public const string DataBaseExplorerIdProcedures = "SR";
		/// <summary>
		/// 接続リスト・ストアドプロシージャ識別値
		/// </summary>
		public const string DataBaseExplorerIdProcedure = "SP";
		/// <summary>
		/// 接続リスト・パッケージリスト識別値
		/// </summary>
		public const string DataBaseExplorerIdPackages = "PR";
		/// <summary>
		/// 接続リスト・パッケージ識別値
		/// </summary>
		public const string DataBaseExplorerIdPackage = "PP";
		/// <summary>
		/// 接続リスト・パッケージボディリスト識別値
		/// </summary>
		public const string DataBaseExplorerIdPackageBodies = "BR";
		/// <summary>
		/// 接続リスト・パッケージボディ識別値
		/// </summary>
		public const string DataBaseExplorerIdPackageBody = "BP";
		/// <summary>
		/// TreeNodeEx
		/// </summary>
		public TreeNodeEx() {
		}
		/// <summary>
		/// TreeNodeEx
		/// </summary>
		/// <param name="text">ノードのテキスト</param>
		public TreeNodeEx(string text) :
			base(text) {
		}
		/// <summary>
		/// TreeNodeEx
		/// </summary>
		/// <param name="text">ノードのテキスト</param>
		/// <param name="imageIndex">ノードの画像</param>
		/// <param name="selectedImageIndex">ノード選択時の画像</param>
		public TreeNodeEx(string text, int imageIndex, int selectedImageIndex) :
			base(text, imageIndex, selectedImageIndex) {
		}
		/// <summary>
		/// 接続情報キー項目
		/// </summary>
		public string DataBaseExplorerId {
			// The first two characters of Tag are the kind code, one of the constants above, e.g.
			// "TT". Anything after them is the extended value.
			get {
				// A node with no Tag has no kind and reads as empty.
				if ( Tag == null ) {
					return string.Empty;
				} else {
					string wkTag = Tag.ToString();
					// The Tag text must be at least two characters long, or Substring throws.
					return wkTag.Substring(0, 2);
				}
			}
			set {
				// The old Tag is read before it is overwritten so that its extended part can be
				// carried over.
				string wkTag = string.Empty;
				if ( Tag != null ) {
					wkTag = Tag.ToString();
				}
				Tag = value;
				// Only text after the first two characters is kept. With Tag "TTEMP" and value
				// "VV", Tag becomes "VVEMP". This assumes the new kind code is also two
				// characters.
				if ( wkTag.Length > 2 ) {
					Tag = Tag + wkTag.Substring(2);
				}
			}
		}
		/// <summary>
		/// 接続情報拡張キー項目
		/// </summary>
		public string DataBaseExplorerExtendValue {
			// Returns the part of Tag after the two-character kind code, e.g. "EMP" for "TTEMP".
			// Returns empty when there is no Tag or nothing follows the code.
			get {
				if ( Tag == null ) {
					return string.Empty;
				}
				string wkTag = Tag.ToString();
				if ( wkTag.Length <= 2 ) {
					return string.Empty;
				}
				return wkTag.Substring(2);
			}
			set {
				// The extended value can only be attached once a kind code is set. On a node with
				// no Tag the assignment is silently ignored.
				if ( Tag == null ) {
					return;
				}
				string wkTag = Tag.ToString();
				// This keeps the two-character code and replaces everything after it. It throws if
				// the Tag text is shorter than two characters.
				Tag = wkTag.Substring(0, 2) + value;
			}
		}
	}
}
