/*
 * Holds one text span as start, end, length and text, with Previous and Next references to
 * neighbouring Range objects.
 */
namespace VelteVel.Views
{
    /// <summary>
    /// <b>関数名：</b>範囲。<br />
    /// <b>機能：</b>範囲を記録するクラス。<br />
    /// <b>備考：</b>なし。<br />
    /// </summary>
    public class Range
    {
        public int Start;
        public int End;
        public int Length;
        public string Text;

        public Range Previous = null;
        public Range Next = null;
    }
}
