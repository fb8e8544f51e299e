/*
 * Serializable holder for the warning texts; InitZero clears the list and refills it with
 * MaxUserWarningCount empty strings.
 */
using System;
using System.Collections.Generic;

namespace Braneza.DralaRaLab.BLL.ControllerManager
{
    public class UserDefineWaringsData
    {

        public List<String> Warings = new List<String>();

        public void InitZero()
        {
            // 清空 
            Warings.Clear();
            // 初始化
            for (int i = 0; i < UserDefineWarings.MaxUserWarningCount; i++)
                Warings.Add("");
        }
    }
}
