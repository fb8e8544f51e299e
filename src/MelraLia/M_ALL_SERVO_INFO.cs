/*
 * Holds a servo count, two 10-entry axis byte tables and a fixed pool of 14 per-servo records, all
 * allocated in the constructor.
 */
using System; //需要加此引用

namespace MelraLia
{
    public class M_ALL_SERVO_INFO
    {
        //伺服数量
        public byte nServoNum;
        //最大长度为10，初始值为122，A125，B123，C124
        public sbyte[] axisName;
        //最大长度为10，初始值为-1
        public sbyte[] axisNameIndex;
        //最大14个轴
        public M_ONE_SERVO_INFO[] arrayServoInfos;//引用构造函数

        public M_ALL_SERVO_INFO()
        {
            // Each of the 14 slots gets its own object, so callers can write into
            // arrayServoInfos[i] without a null check. axisName and axisNameIndex start zeroed.
            arrayServoInfos = new M_ONE_SERVO_INFO[14];
            for (int i = 0; i < 14; i++)
            {
                arrayServoInfos[i] = new M_ONE_SERVO_INFO();
            }

            axisName = new sbyte[10];
            axisNameIndex = new sbyte[10];
        }
    };
}
