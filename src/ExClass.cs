/// <summary>
/// 表示用の汎用関数。
/// </summary>
public static class ExClass
{
    //　収支表示　ラベルと符号付きの値。値が負ならその色で表示する。
    public static string _収支表示(string st, int i, string col)
    {
        string text = st + i.ToString("+#;-#;+0");
        if (i < 0)
        {
            text = "<color=" + col + ">" + text + "</color>";
        }
        return text;
    }
}
