/*
 * Static lookups that pull a description, a user-parameter entry or a calibration point set out of
 * tool, work-object and load calibration data by position, plus a setter for a work-object
 * description and a length check for description text. Every lookup scans the array for the entry
 * whose position equals id. A negative or too-large id therefore yields the default: an empty
 * string or a newly constructed object. Exceptions, such as a null array inside the data, are
 * logged, and the same default is returned instead of the exception reaching the caller.
 * CheckDescriptionValueValid is the only member that shows anything to the user, through a warning
 * dialog.
 */
using Braneza.DralaRaLab.BLL.Helper;
using Braneza.DralaRaLab.BLL.Log; 
using Braneza.DralaRaLab.DTO.Core;
using MelraLia;
using System;
using System.Windows.Forms;

namespace Braneza.DralaRaLab.UI.Presenter
{
    /// <summary>
    /// 用户工具工件描述（备注）展示层
    /// </summary>
    public class DescriptionPresenter
    {
        /// <summary>
        ///  从数据中获取工具描述参数
        /// </summary>
        /// <param name="id">下标</param>
        /// <param name="toolCalibData">工具数据</param> 
        public static string GetToolDescription(int id, M_ToolCalibData toolCalibData)
        {
            // Stays empty when the data is null, the id is out of range or an exception is caught.
            // An entry whose Description is null returns null.
            string strDescription = string.Empty;
            try
            {
                if(toolCalibData == null)
                {
                    return strDescription;
                }
                M_UserInstallParam[] userParams = toolCalibData.ToolUserParams;
                // Linear scan that behaves like a bounds-checked userParams[id]; a null
                // ToolUserParams array throws here and lands in the catch.
                for (int i = 0; i < userParams.Length; i++)
                {
                    if (id == i)
                    {
                        strDescription = userParams[i].Description;
                        break;
                    }
                }
            }
            catch (Exception _ex)
            {
                // Logs and carries on, so the caller still gets the empty default.
                Logger.LogException(_ex);
            }
            return strDescription;
        }
        /// <summary>
        /// 从数据中获取工具描述参数
        /// </summary>
        /// <param name="id"></param> 下标
        /// <param name="toolCalibData"></param>工具数据
        /// <returns></returns>
        public static M_UserInstallParam GetToolUserParamsFromData(int id, M_ToolCalibData toolCalibData)
        {
            // Default returned for null data, an out-of-range id or a caught exception. The caller
            // therefore gets an object in every case and cannot use null to detect a missing
            // entry.
            M_UserInstallParam userInstallParam = new M_UserInstallParam();
            try
            {
                if(toolCalibData == null)
                {
                    return userInstallParam;
                }
                M_UserInstallParam[] userParams = toolCalibData.ToolUserParams;
                for (int i = 0; i < userParams.Length; i++)
                {
                    if (id == i)
                    {
                        userInstallParam = userParams[i];
                        break;
                    }
                }
            }
            catch (Exception _ex)
            {
                Logger.LogException(_ex);
            }
            return userInstallParam;
        }

        /// <summary>
        ///  从数据中获取工件描述参数
        /// </summary>
        /// <param name="id">下标</param>
        /// <param name="wobjCalibData">工件数据</param> 
        public static string GetWobjDescription(int id, M_WobjCalibData wobjCalibData)
        {
            string strDescription = string.Empty;
            try
            {
                // Same lookup as GetToolDescription, applied to the work-object user parameters.
                if (wobjCalibData == null)
                    return strDescription;
                M_UserInstallParam[] userParams = wobjCalibData.WobjUserParams;
                for (int i = 0; i < userParams.Length; i++)
                {
                    if (id == i)
                    {
                        strDescription = userParams[i].Description;
                        break;
                    }
                }
            }
            catch (Exception _ex)
            {
                Logger.LogException(_ex);
            }
            return strDescription;
        }

        /// <summary>
        /// 从数据中获取工件标定点
        /// </summary>
        /// <param name="id"></param>
        /// <param name="wobjCalibData"></param>
        /// <returns></returns>
        public static M_CsCalibPoints GetWobjCalibPointsFromData(int id, M_WobjCalibData wobjCalibData)
        {
            // A new empty set is returned when no calibration points exist at position id.
            M_CsCalibPoints csCalibPoints = new M_CsCalibPoints();
            try
            {
                if (wobjCalibData == null)
                    return csCalibPoints;
                // Calibration points come from OMethodDatas, indexed by the same id as the user
                // parameters.
                M_CsCalibPoints[] calibPoints = wobjCalibData.OMethodDatas;
                for (int i = 0; i < calibPoints.Length; i++)
                {
                    if (id == i)
                    {
                        csCalibPoints = calibPoints[i];
                        break;
                    }
                }
            }
            catch (Exception _ex)
            {
                Logger.LogException(_ex);
            }
            return csCalibPoints;
        }

        /// <summary>
        /// 设置工件描述
        /// </summary>
        /// <param name="id"></param>
        /// <param name="wobjCalibData"></param>
        /// <param name="description"></param>
        public static bool SetWobjCalibPointsDescription(int id, M_WobjCalibData wobjCalibData, string description)
        {
            // Reports whether the stored description actually changed, so callers can skip saving
            // when it did not.
            bool bModified = false;
            try
            {
                if (wobjCalibData == null)
                    return bModified;
                M_UserInstallParam[] userParams = wobjCalibData.WobjUserParams;
                for (int i = 0; i < userParams.Length; i++)
                {
                    if (id == i)
                    {
                        // Writes only when the text differs. Example: changing an entry from "A"
                        // to "B" returns true; setting "B" again returns false.
                        if (wobjCalibData.WobjUserParams[i].Description != description)
                        {
                            // Modifies the passed-in calibration data in place; nothing is sent to
                            // the controller here.
                            wobjCalibData.WobjUserParams[i].Description = description;
                            bModified = true;
                        }
                        break;
                    }
                }
            }
            catch (Exception _ex)
            {
                // Logs the exception text as an error; bModified keeps whatever value it had
                // before the exception.
                Logger.LogError(_ex.ToString());
            }
            return bModified;
        }
        
        /// <summary>
        ///  从数据中获取负载描述参数
        /// </summary>
        /// <param name="id">下标</param>
        /// <param name="loadUserData">负载数据</param> 
        public static string GetLoadDescription(int id, M_LoadUserData loadUserData)
        {
            // Same lookup pattern, applied to the load user parameters.
            string strDescription = string.Empty;
            try
            {
                if(loadUserData == null)
                {
                    return strDescription;
                }
                M_UserInstallParam[] userParams = loadUserData.LoadUserParams;
                for (int i = 0; i < userParams.Length; i++)
                {
                    if (id == i)
                    {
                        strDescription = userParams[i].Description;
                        break;
                    }
                }
            }
            catch (Exception _ex)
            {
                Logger.LogException(_ex);
            }
            return strDescription;
        }
        /// <summary>
        /// 从数据中获取负载描述参数
        /// </summary>
        /// <param name="id"></param> 下标
        /// <param name="loadUserData"></param>负载数据
        /// <returns></returns>
        public static M_UserInstallParam GetLoadUserDataFromData(int id, M_LoadUserData loadUserData)
        {
            M_UserInstallParam userInstallParam = new M_UserInstallParam();
            try
            {
                if(loadUserData == null)
                {
                    return userInstallParam;
                }
                M_UserInstallParam[] userParams = loadUserData.LoadUserParams;
                for (int i = 0; i < userParams.Length; i++)
                {
                    if (id == i)
                    {
                        userInstallParam = userParams[i];
                        break;
                    }
                }
            }
            catch (Exception _ex)
            {
                Logger.LogException(_ex);
            }
            return userInstallParam;
        }

        /// <summary>
        /// 检验备注内容是否合法（长度）
        /// </summary>
        /// <param name="descriptionStr"></param>
        /// <returns></returns>
        public static bool CheckDescriptionValueValid(string descriptionStr)
        {
            // Null, empty or whitespace-only text is accepted without a length check.
            if (string.IsNullOrWhiteSpace(descriptionStr))
            {
                return true;
            }
            // The limit is 100 characters, halved to 50 when the text contains Chinese characters.
            // Example: 60 characters including one Chinese character fail, while 60 Latin
            // characters pass.
            int iLenLimit = 100;
            if (StringHelper.ContainChinese(descriptionStr))
            {
                iLenLimit /= 2;
            }
            if (descriptionStr.Length > iLenLimit)
            {
                // Shows a warning dialog with the applicable limit in place of {0} before
                // rejecting the text.
                CommFunClass.ShowDialogWarning(DTOTools.GTR("备注的字符长度不应大于{0}").Replace("{0}", iLenLimit.ToString()), MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
    }
}
