using System.Reflection;

// アセンブリのバージョン情報（バージョン情報ダイアログが表示する）
[assembly: AssemblyFileVersion("1.0.0.0")]
