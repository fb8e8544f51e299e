namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Selects a two-dimensional or three-dimensional track chart.
    /// </summary>
    public enum TrackChartType
    {
        TWO_D = 0,
        THREE_D = 1
    }
}
