namespace CalraBex.SQLBrowser.Common
{
    /// <summary>
    /// バインド変数の書式、
    /// ODBC：　? , OLE DB：　 @molumnname , .NET FrameWork Data Provider for ORACLE：　:columnname
    /// ただし、ODBCの場合は、コレクションの順序にマッチする引数がクエリの順序のとおりでないと、
    /// 正しく代入されない場合が在るのでプレースホルダは使えない。
    /// </summary>
    public enum ParameterMaker
    {
        /// <summary>
        /// 自動判別する場合の値
        /// </summary>
        Auto = -1,

        /// <summary>
        /// @マークと列名
        /// </summary>
        AtMarkAndColumnName = 0,

        /// <summary>
        /// コロンと列名
        /// </summary>
        ColonAndColumnName = 1,

        /// <summary>
        /// プレースホルダ（ＯＤＢＣのみ）
        /// </summary>
        PlaceHolder = 2,
    }
}
