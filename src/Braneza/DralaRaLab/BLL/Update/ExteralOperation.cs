/*
 * Reads the application's appSettings once into an ExtOpData object and exposes it through the
 * static Data property. The first read of Data goes through Inst, which creates the single
 * instance under a lock and runs Refresh. Refresh fills the general flag and the servo, controller
 * and package-making settings from named keys. Later reads return that same object, so
 * configuration edits made after the first read are not seen here.
 */
using System;
using System.Configuration;

namespace Braneza.DralaRaLab.BLL.Update
{
    public class ExteralOperation
    {
        private static ExteralOperation _inst;             // 类实例
        private static readonly object _instObj = new object();   // 类实例的专用锁
        private string _fullFileName = null;
        private ExtOpData _data = null;

        /// <summary>
        /// 外部操作数据
        /// </summary>
        public static ExtOpData Data
        {
            get
            {
                return ExteralOperation.Inst()._data;
            }
        }
        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns>实例</returns>
        private static ExteralOperation Inst()
        {
            lock (_instObj)
            {
                if (_inst == null)
                {
                    _inst = new ExteralOperation();
                    // Refresh runs while the lock is still held, so a second thread reading Data
                    // waits until loading ends and never sees a half-filled object.
                    _inst.Refresh();
                }
                return _inst;
            }
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        private void Refresh()
        {
            try
            {
                // A new object is assigned before any key is parsed. If a conversion later throws,
                // the fields set so far keep their values and the rest keep the defaults ExtOpData
                // gives them.
                _data = new ExtOpData();

                // Convert.ToBoolean and Convert.ToInt32 turn a missing key (null) into false or 0.
                // Text that does not parse throws FormatException, and parsing ends at that key.
                _data.Active = Convert.ToBoolean(ConfigurationManager.AppSettings["ExtOp"]);

                #region robot software's version 
                string tmp = ConfigurationManager.AppSettings["ContrllerVersion"];
                if (tmp == "1.0")
                {
                    _data.ControllerVersion = RobotControllerVersionType.Version1;
                }
                else if (tmp == "2.0")
                {
                    _data.ControllerVersion = RobotControllerVersionType.Version2;
                }
                else
                {
                    // Any value other than "1.0" or "2.0", including a missing key, falls back to
                    // Version2.
                    _data.ControllerVersion = RobotControllerVersionType.Version2;
                }
                #endregion
                _data.PackageFilePath = ConfigurationManager.AppSettings["PackageFilePath"];

                #region ExtOpServo
                _data.ExtOpServo.Active = Convert.ToBoolean(ConfigurationManager.AppSettings["ExtOpServo"]);
                _data.ExtOpServo.ServoCount = Convert.ToInt32(ConfigurationManager.AppSettings["ServoCount"]);
                _data.ExtOpServo.LocalIp = ConfigurationManager.AppSettings["LocalIp"];
                #endregion

                #region ExtOpController
                _data.ExtOpController.Active = Convert.ToBoolean(ConfigurationManager.AppSettings["ExtOpController"]);
                _data.ExtOpController.ControllerIp = ConfigurationManager.AppSettings["ControllerIp"];
                _data.ExtOpController.IsUpate = Convert.ToBoolean(ConfigurationManager.AppSettings["IsUpate"]);
                _data.ExtOpController.RobotType = ConfigurationManager.AppSettings["RobotType"];
                _data.ExtOpController.Cabinet = ConfigurationManager.AppSettings["Cabinet"];
                _data.ExtOpController.IsUpdateBsp = Convert.ToBoolean(ConfigurationManager.AppSettings["IsUpdateBsp"]); 
                #endregion

                _data.RebootBySoft = Convert.ToBoolean(ConfigurationManager.AppSettings["RebootBySoft"]);

                #region ExtOpMakePackage
                _data.ExtOpMakePackage.Active = Convert.ToBoolean(ConfigurationManager.AppSettings["ExtOpMakePackage"]);
                _data.ExtOpMakePackage.ExportPackagePath = ConfigurationManager.AppSettings["ExportPackagePath"]; 
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are only logged. A caller of Data still receives the partly filled
                // object and sees no exception.
                LogFile.Err(ex.Message);
                LogFile.Err(ex.StackTrace);
            }
        }

        public ExteralOperation() { }
    }
}
