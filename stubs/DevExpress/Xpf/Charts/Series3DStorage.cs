// Stand-in for DevExpress.Xpf.Charts.Series3DStorage (DevExpress WPF): the series a 3D chart shows.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Charts
{
    public class Series3DStorage
    {
        public Collection<Series3D> Series { get; } = new Collection<Series3D>();
    }
}
