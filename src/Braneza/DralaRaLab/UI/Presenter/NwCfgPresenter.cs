/*
 * Registers itself as the IFieldBusViewPresenterService when constructed, so code that looks up
 * that service reaches this presenter. PrintText forwards a log level and message to the
 * network-configuration view, and RemoveService unregisters it. The two dictionaries map each log
 * level to a display colour and a text prefix; StartUp and TearDown do nothing.
 */
using Braneza.DralaRaLab.BLL.Framework;
using Braneza.DralaRaLab.DTO.Core;
using System.Collections.Generic;
using System.Drawing;

namespace Braneza.DralaRaLab.UI.Presenter
{
    public class NwCfgPresenter : Presenter<INwCfgView>, IFieldBusViewPresenterService
    {
        public Dictionary<InoLogLevel, Color> ColorDict = new Dictionary<InoLogLevel, Color>
        {
            { InoLogLevel.Message, Color.DarkBlue },
            { InoLogLevel.Print, Color.DarkBlue },
            { InoLogLevel.Error, Color.Red },
            { InoLogLevel.Warning, Color.DarkOrange },
            { InoLogLevel.Normal, Color.Black },
        };

        /// <summary>
        /// Normal shares the Message prefix, and the prefixes are padded to one width so the text
        /// after them lines up.
        /// </summary>
        public Dictionary<InoLogLevel, string> HeaderDict = new Dictionary<InoLogLevel, string>
        {
            { InoLogLevel.Message, "[Message]: " },
            { InoLogLevel.Print, "[Print  ]: " },
            { InoLogLevel.Error, "[Error  ]: " },
            { InoLogLevel.Warning,  "[Warning]: " },
            { InoLogLevel.Normal, "[Message]: " },
        };

        /// <summary>
        /// 构造函数，注册为IFieldBusViewPresenterService服务
        /// </summary>
        /// <param name="view"></param>
        public NwCfgPresenter(INwCfgView view) : base(view)
        {
            ServiceLocator.Instance().AddService<IFieldBusViewPresenterService>(this);
        }

        /// <summary>
        /// IFieldBusViewPresenterService
        /// </summary>
        /// <param name="level"></param>
        /// <param name="msg"></param>
        public void PrintText(InoLogLevel level, string msg)
        {
            base.View.SetMessage(level, msg);
        }

        public void StartUp() { }
        public void TearDown() { }

        public void RemoveService()
        {
            ServiceLocator.Instance().RemoveService<IFieldBusViewPresenterService>();
        }
    }
}
