namespace SyvaTia.IBusiness
{
    /// <summary>
    /// Alignment codes for the nAlign argument of CreateTextOjbect / CreateTextObj; 0 is the
    /// default alignment the other device actions pass.
    /// </summary>
    public static class DrawStringAlignMode
    {
        public const int DefaultAlign = 0;
    }
}
