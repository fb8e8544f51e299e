/*
 * Holds the bitmap file names for the up and down button states, the device state images and the
 * offline image, as shared read-only strings.
 */
namespace SyvaTia.Business
{
    public class BmpStr
    {
        public static readonly string button_up = "button_up.bmp";
        public static readonly string button_down = "button_down.bmp";

        public static readonly string device_normal = "device_normal.bmp";

        public static readonly string device_run = "device_run.bmp";

        public static readonly string device_hitch = "device_hitch.bmp";

        public static readonly string device_stop = "device_stop.bmp";
        public static readonly string offline = "offline.bmp";
    }
}
