/*
 * Module activation goes through the MelraLia.DataSerManage singleton: registering the activation
 * service, checking the chip status, exporting and importing activation files, and reading back
 * which modules are active. Modules travel as a 32-byte bitmap in which module number n sits in
 * byte n/8 at bit n%8. Both read paths decode each ModuleActivateStatistic value this way, and the
 * EtherCAT slave module gets extra hardware checks.
 */
using Braneza.DralaRaLab.DTO.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Braneza.DralaRaLab.BLL.Core
{
    public class ModuleActivate
    {
        public ModuleActivate() { }

        public int BuildService()
        {
            int iret = -1;
            iret = MelraLia.DataSerManage.Inst().RegistModulesActivateService();
            return iret;
        }

        /// <summary>
        /// Returns true only when the status query returns 0 and the status byte is exactly 1.
        /// Otherwise it returns false and fills msg with a localized message, which is a different
        /// one for a failed query and for any other status value.
        /// </summary>
        public static bool IsEncryptChipExisting(ref string msg)
            {
            int iret = -1;
            byte iChipStatus = 0;
            iret = MelraLia.DataSerManage.Inst().MGetAuthStatus(ref iChipStatus);
            if (iret != 0)
            {
                msg = DTOTools.GTR("通讯失败, 请检查软件版本是否正确.");
                return false;
            }
            else if (iChipStatus != 1)
            {
                msg = DTOTools.GTR("无需进行模块激活操作.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only the dictionary keys are used; the values are ignored. Example: key 10 gives byte 1,
        /// bit 2, so byte 1 is ORed with 0x04. A key below 0 or above 255 falls outside the 32-byte
        /// array and throws IndexOutOfRangeException.
        /// </summary>
        public unsafe int Prepare_export_activate_file(string exportRoute, Dictionary<int, int> thoseActivating)
        {
            var strPtrA = Marshal.StringToHGlobalAnsi(exportRoute);
            sbyte* _str = (sbyte*)(void*)(strPtrA);
            // write dictory on a byte array
            byte[] bDictionary = new byte[32];

            foreach (var item in thoseActivating)
            {
                int ibyte = item.Key / 8;
                int ibit = item.Key % 8;
                byte bt = bDictionary[ibyte];
                int iNumber = 1;
                // When ibit is 0 the mask stays 1, which equals 1 << 0, so every key sets exactly
                // its own bit.
                if (ibit != 0)
                {
                    iNumber = 1;
                    iNumber <<= ibit;
                }

                bt = (byte)(bt | iNumber); ;
                bDictionary[ibyte] = bt;
            }

            // copy byte array to sbyte array
            IntPtr intPtr = Marshal.AllocHGlobal(32);
            // The bitmap is copied to unmanaged memory so the native call can take it as an sbyte
            // pointer.
            Marshal.Copy(bDictionary, 0, intPtr, 32);

            sbyte* sByteDictionary = (sbyte*)(void*)(intPtr);

            // write sbyte array to pro file
            int iret = MelraLia.DataSerManage.Inst().Prepare_export_activate_file(_str, sByteDictionary);

            return iret;
        }

        public unsafe int Prepare_import_activate_file(string importRoute)
        {
            var strPtrA = Marshal.StringToHGlobalAnsi(importRoute);
            sbyte* _str = (sbyte*)(void*)(strPtrA);
            int iret = MelraLia.DataSerManage.Inst().Prepare_import_activate_file(_str);
            return iret;
        }

        /// <summary>
        /// Reads the 32 authorization bytes and tests the bit of each enum value in the same
        /// byte/bit layout used by the export. Only ETHERCAT_SLAVE triggers further work. A nonzero
        /// result there is returned at once, so later enum values are not processed.
        /// </summary>
        public unsafe int After_import_activate_file()
        {
            byte[] sbAuthBits = new byte[32];
            int iret = -1;
            fixed (byte* pdArray = &sbAuthBits[0])
            {
                iret = MelraLia.DataSerManage.Inst().MGetAuthUserData(pdArray);
            }
            if (iret != 0) return iret;

            foreach (var item in Enum.GetValues(typeof(ModuleActivateStatistic)))
            {
                int ibyte = (int)item / 8;
                int ibit = (int)item % 8;

                int iAuthBit = Convert.ToInt32(sbAuthBits[ibyte]);

                int iNumber = 1;
                if (ibit != 0)
                {
                    iNumber = 1;
                    iNumber <<= ibit;
                }
                int iFlagOnStatic = iAuthBit & iNumber;

                // The printed flag is the masked value, not 0 or 1. For example, bit 3 set prints
                // 8.
                Console.WriteLine("In After_import_activate_file module {0} flag is {1}", (ModuleActivateStatistic)item, iFlagOnStatic);

                // seek eth_cat
                switch ((ModuleActivateStatistic)item)
                {
                    case ModuleActivateStatistic.ETHERCAT_SLAVE:
                        iret = GetAndSetEtherCATSlaveStatus();
                        if (iret != 0) return iret;
                        break;
                    default:
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns -2 when no slave is present. When the slave status reads 0, it writes a slave
        /// configuration with fixed values. It then requires the controller's InitDataRead to
        /// succeed, returning -1 if it does not.
        /// </summary>
        private int GetAndSetEtherCATSlaveStatus()
        {
            //从控信息
            byte sbStatus = 0;
            byte sbExistOrNot = 0;
            int iret = 0;
            iret = MelraLia.DataSerManage.Inst().MGetECATSlaveExistOrNot(ref sbExistOrNot);
            if (iret != 0) return iret;
            if (sbExistOrNot == 0) return -2;

            iret = MelraLia.DataSerManage.Inst().MGetEtherCATSlaveStatus(ref sbStatus);
            if (iret != 0) return iret;
            if (sbStatus == 0)
            {
                MelraLia.M_ETHCAT_PARA para = new MelraLia.M_ETHCAT_PARA();
                para.ActiveCmd = 0;
                para.SiteAlias = 1;
                para.MaxFramLossTimes = 8;
                iret = MelraLia.DataSerManage.Inst().MWriteEtherCATSlaveConfig(para);
            }

            if (iret != 0) return iret;
            var dataController = MelraLia.MController.GetInstance();
            if (!dataController.InitDataRead()) return -1;

            return iret;
        }

        /// <summary>
        /// Unlike the other native calls, success here means the call returned 32. Any other value
        /// is returned as is and leaves status untouched. Each module then maps to 1 if its bit is
        /// set and 0 if not. Example: byte 0 = 0x05 gives 1 for values 0 and 2 and 0 for value 1.
        /// </summary>
        public unsafe int Ask_activate_status(ref Dictionary<int, int> status)
        {
            byte[] sbAuthBits = new byte[32];
            int iret = -1;
            fixed (byte* pdArray = &sbAuthBits[0])
            {
                iret = MelraLia.DataSerManage.Inst().Prepare_get_userdata((sbyte*)pdArray);
            }

            if (iret != 32) return iret;

            if (status.Count() != 0) status.Clear();
            foreach (var item in Enum.GetValues(typeof(ModuleActivateStatistic)))
            {
                int ibyte = (int)item / 8;
                int ibit = (int)item % 8;

                int iAuthBit = Convert.ToInt32(sbAuthBits[ibyte]);

                int iNumber = 1;
                if (ibit != 0)
                {
                    iNumber = 1;
                    iNumber <<= ibit;
                }
                int iFlagOnStatic = iAuthBit & iNumber;

                Console.WriteLine("In Ask_activate_status module{0} flag is {1}", Enum.GetName(typeof(ModuleActivateStatistic), item), iFlagOnStatic);

                int iFlagOnSystem = 0;
                // seek eth_cat
                switch ((ModuleActivateStatistic)item)
                {
                    case ModuleActivateStatistic.ETHERCAT_SLAVE:
                        byte cExistOrNot = 0;
                        iret = MelraLia.DataSerManage.Inst().MGetECATSlaveExistOrNot(ref cExistOrNot);
                        if (iret != 0) return iret;
                        if (cExistOrNot == 0)
                        {
                            // -1 marks an absent EtherCAT slave, so callers can tell missing
                            // hardware from an inactive module.
                            status.Add((int)item, -1);
                        }
                        else
                        {
                            iFlagOnSystem = (iFlagOnStatic == 0) ? 0 : 1;
                            status.Add((int)item, iFlagOnSystem);
                        }
                        break;
                    default:
                        iFlagOnSystem = (iFlagOnStatic == 0) ? 0 : 1;
                        status.Add((int)item, iFlagOnSystem);
                        break;
                }
            }
            return 0;
        }

        /// <summary>
        /// Static, so it can be called without an instance. It passes the export path to the native
        /// call as an ANSI string.
        /// </summary>
        public static unsafe int Prepare_ModulesActivateReverse(string exportRoute)
        {
            var strPtrA = Marshal.StringToHGlobalAnsi(exportRoute);
            sbyte* _str = (sbyte*)(void*)(strPtrA);
            int iret = MelraLia.DataSerManage.Inst().ModulesActivateReverse(_str);

            return iret;
        }
    }
}
