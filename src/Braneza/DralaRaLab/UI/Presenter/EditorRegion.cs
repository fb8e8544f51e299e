namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// A span of the code editor's text. Start and End are character positions and End is
    /// inclusive, so the length is End - Start + 1. A region made without positions is empty and
    /// not valid; so is one whose End lies before its Start.
    /// </summary>
    public class EditorRegion
    {
        public int Start { get; set; }

        public int End { get; set; }

        public string Text { get; set; }

        public EditorRegion() : this(-1, -1)
        {
        }

        public EditorRegion(int start, int end)
        {
            Start = start;
            End = end;
        }

        public bool Valid()
        {
            return Start >= 0 && End >= Start;
        }
    }
}
