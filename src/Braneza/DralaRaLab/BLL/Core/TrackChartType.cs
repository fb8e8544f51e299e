namespace Braneza.DralaRaLab.BLL.Core
{
    /// <summary>
    /// Selects a two-dimensional or three-dimensional track chart, or the FFT (spectrum) chart.
    /// </summary>
    public enum TrackChartType
    {
        TWO_D = 0,
        THREE_D = 1,
        FFT = 2
    }
}
