/*
 * One 3D point; the constructor always overwrites the zero initializers of X, Y and Z.
 */
namespace Braneza.DralaRaLab.BLL.Core
{
    public class Track3DPointValue
    {
        public double X { get; set; } = 0;

        public double Y { get; set; } = 0;

        public double Z { get; set; } = 0;

        public Track3DPointValue(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

    }
}
