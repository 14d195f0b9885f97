namespace DorreRex
{
    /// <summary>
    /// スプールの見出し罫線の変換方法
    /// </summary>
    public enum ESPLKEISENMODE
    {
        DEFAULT = 0,    // 標準
        DOT,            // ﾄﾞｯﾄ罫線
        FUTOSEN,        // 太線
        HOSOSEN,        // 細線
        NONE,           // 見出し罫線なし
        TEIGI           // 定義 (SplKeisenDef)
    }
}
