/*
 * Sets fields of native records to zero or to fixed defaults by writing at fixed byte offsets.
 * Each initializer returns the same pointer it was given, so calls can be chained. The two
 * callbacks forward incoming data to the DataSerManage instance.
 */
using MelraLia;

internal partial class Module1 {
    /// <summary>
    /// The loop clears bytes 1 to 16. The remaining writes clear byte 0, the short at offset 18,
    /// and bytes 20 and 21. Byte 17 is not written.
    /// </summary>
    internal static unsafe _MC_CONNECT_PARA_* InitMcConnectPara(_MC_CONNECT_PARA_* para) {
        var i = 0;

        while (i < 16) {
            *(sbyte*)((nint)para + 1 + i) = 0;
            i++;
        }

        *(sbyte*)para = 0;
        *(short*)((nint)para + 18) = 0;
        *(sbyte*)((nint)para + 20) = 0;
        *(sbyte*)((nint)para + 21) = 0;
        return para;
    }

    /// <summary>
    /// Clears byte 0 and sets the short at offset 2 to 10. Byte 1 is left as it was.
    /// </summary>
    internal static unsafe _BUS_PN_ACTIVE_CFG_* InitBusPnActiveCfg(_BUS_PN_ACTIVE_CFG_* cfg) {
        *(sbyte*)cfg = 0;
        *(short*)((nint)cfg + 2) = 10;
        return cfg;
    }

    /// <summary>
    /// Clears bytes 0 to 51 in four runs: 0 and 1, 2 to 17, 18 to 33, and 34 to 51. It then sets
    /// the short at offset 52 to 0 and the short at offset 54 to 10.
    /// </summary>
    internal static unsafe _BUS_PN_CONNECT_STS_* InitBusPnConnectSts(_BUS_PN_CONNECT_STS_* sts) {
        *(sbyte*)sts = 0;
        *(sbyte*)((nint)sts + 1) = 0;

        int i;
        int n;
        for (i = 0; i < 16; i++) {
            *(sbyte*)((nint)sts + 2 + i) = 0;
            *(sbyte*)((nint)sts + 18 + i) = 0;
        }

        for (n = 0; n < 18; n++) {
            *(sbyte*)((nint)sts + 34 + n) = 0;
        }

        *(short*)((nint)sts + 52) = 0;
        *(short*)((nint)sts + 54) = 10;
        return sts;
    }

    /// <summary>
    /// Clears byte 72 and the ints at offsets 76 and 80, then runs the loop. Bytes 73 to 75 are not
    /// written.
    /// </summary>
    internal static unsafe tagColDetectPara* InitColDetectPara(tagColDetectPara* para) {
        *(sbyte*)((nint)para + 72) = 0;
        *(int*)((nint)para + 76) = 0;
        *(int*)((nint)para + 80) = 0;
        var i = 0;

        // For each of eight slots, the loop clears a flag byte at offset i and a double at offset
        // 8 + i*8. For example, i = 7 writes the double at offset 64, which ends at byte 71.
        while (i < 8) {
            *(sbyte*)((nint)para + i) = 0;
            *(double*)((nint)para + 8 + i * 8) = 0.0;
            i++;
        }

        return para;
    }

    /// <summary>
    /// Writes 0.0 to thirteen consecutive doubles at offsets 0 to 96, which covers bytes 0 to 103.
    /// </summary>
    internal static unsafe tagRobotMechFullPara* InitRobotMechFullPara(tagRobotMechFullPara* para) {
        *(double*)para = 0.0;
        *(double*)((nint)para + 8) = 0.0;
        *(double*)((nint)para + 16) = 0.0;
        *(double*)((nint)para + 24) = 0.0;
        *(double*)((nint)para + 32) = 0.0;
        *(double*)((nint)para + 40) = 0.0;
        *(double*)((nint)para + 48) = 0.0;
        *(double*)((nint)para + 56) = 0.0;
        *(double*)((nint)para + 64) = 0.0;
        *(double*)((nint)para + 72) = 0.0;
        *(double*)((nint)para + 80) = 0.0;
        *(double*)((nint)para + 88) = 0.0;
        *(double*)((nint)para + 96) = 0.0;
        return para;
    }

    /// <summary>
    /// Sets the short at offset 2 to 1 and the shorts at offsets 0 and 4 to 0.
    /// </summary>
    internal static unsafe tagHomingSts* InitHomingSts(tagHomingSts* sts) {
        *(short*)sts = 0;
        *(short*)((nint)sts + 2) = 1;
        *(short*)((nint)sts + 4) = 0;
        return sts;
    }

    internal static unsafe tagHomingRes* InitHomingRes(tagHomingRes* res) {
        *(short*)res = 0;
        *(short*)((nint)res + 2) = 0;
        *(int*)((nint)res + 4) = 0;
        *(int*)((nint)res + 8) = 0;
        return res;
    }

    internal static void OnMsgServerRecv(MsSignalData signalData) {
        // When there is no instance, the signal is dropped without notice.
        if (MelraLia.DataSerManage.Inst() == null) {
            return;
        }

        MelraLia.DataSerManage.Inst().MOnMsgServerRecvCallBack(signalData);
    }

    internal static unsafe _Robot_Arm_Load_Para* InitRobotArmLoadPara(_Robot_Arm_Load_Para* para) {
        // Only the sub-record at offset 8 is passed on. The first 8 bytes are not written.
        gvn((_Arm_Load_Data*)((nint)para + 8));
        return para;
    }

    internal static unsafe tagEmcTestParam* InitEmcTestParam(tagEmcTestParam* param) {
        // Passes each of the nine sub-records to its own initializer at a fixed offset. These
        // offsets must match the native layout.
        guy((tagEmcMode*)param);
        guz((tagEmcPing*)((nint)param + 16));
        gva((tagEmcTeachBox*)((nint)param + 64));
        gvb((tagEmcCan*)((nint)param + 68));
        gvc((tagEmcUsb*)((nint)param + 80));
        gvd((tagEmcSd*)((nint)param + 84));
        gve((tagEmcDIDO*)((nint)param + 88));
        gvf((tagEmcRs485*)((nint)param + 112));
        gvg((tagEmcRs422*)((nint)param + 124));
        return param;
    }

    internal static unsafe int AuthActivateCallback(byte* userdata, byte* secret) {
        // The native arguments are passed in the reverse order: secret first, then userdata.
        var num = MelraLia.DataSerManage.Inst()
            .MAuthActivateFunction(secret, userdata);

        return num;
    }
}
