namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    /// <summary>
    /// One alarm record of the alarm log: its number in the list, error code, description, time,
    /// cause and remedy (the grid's columns, in this order).
    /// </summary>
    public class WarnLogData
    {
        public int Index { get; set; }
        public string ID { get; set; }
        public string Description { get; set; }
        public string Time { get; set; }
        public string Reason { get; set; }
        public string Resolvent { get; set; }
    }
}
