/*
 * Lists the PDO transmission types offered for selection, each with a type number, a sync or async
 * group and a label passed through UITools.GTR. ToString returns the label, so a WinForms list
 * control without a display member shows desc. Init builds a new six-entry list on every call.
 */
using SyvaTia.Business;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DralaRa.CANopen
{
    /// <summary>
    /// PDO传输类型
    /// </summary>
    public class PDOTransTypeModel
    {
        public PDOTransType pdoTransType;

        /// <summary>
        /// For the entry labelled 1-240, only the value 1 is stored; the range exists in the label
        /// alone.
        /// </summary>
        public int type;

        public string desc;
        public override string ToString()
        {
            return desc;
        }
        public static List<PDOTransTypeModel> Init()
        {
            return new List<PDOTransTypeModel>()
            {
                new PDOTransTypeModel(){pdoTransType=PDOTransType.SYNC ,type=0,desc = UITools.GTR("循环-同步(Type 0)")},
                new PDOTransTypeModel(){pdoTransType=PDOTransType.SYNC ,type=1,desc = UITools.GTR("循环-同步(Type 1-240)") },
                new PDOTransTypeModel(){pdoTransType=PDOTransType.ASYNC ,type=252,desc = UITools.GTR("异步-只有RTR(Type 252)") },
                new PDOTransTypeModel(){pdoTransType=PDOTransType.ASYNC ,type=253,desc = UITools.GTR("异步-只有RTR(Type 253)") },
                new PDOTransTypeModel(){pdoTransType=PDOTransType.ASYNC ,type=254,desc = UITools.GTR("生产厂商指定(Type 254)") },
                new PDOTransTypeModel(){pdoTransType=PDOTransType.ASYNC ,type=255,desc = UITools.GTR("设备配置文件指定(Type 255)")},
            };
        }
    }
}
