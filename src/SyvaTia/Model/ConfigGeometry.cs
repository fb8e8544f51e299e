/*
 * Mutable integer rectangle and point. Each has an empty constructor that leaves every field at 0,
 * and an ObjectClone that returns a new instance with the same values. Since all fields are ints,
 * changing the copy never touches the source.
 */
namespace SyvaTia.Model
{
    public class ConfigRect
    {
        public int X;
        public int Y;
        public int Width;
        public int Heiht;

        public ConfigRect()
        {
        }

        public ConfigRect(int nX, int nY, int nW, int nH)
        {
            this.X = nX;
            this.Y = nY;
            this.Width = nW;
            this.Heiht = nH;
        }

        public ConfigRect ObjectClone()
        {
            return new ConfigRect(this.X, this.Y, this.Width, this.Heiht);
        }
    }

    public class ConfigPoint
    {
        public int X;
        public int Y;

        public ConfigPoint()
        {
        }

        public ConfigPoint(int nX, int nY)
        {
            this.X = nX;
            this.Y = nY;
        }

        public ConfigPoint ObjectClone()
        {
            return new ConfigPoint(this.X, this.Y);
        }
    }
}
