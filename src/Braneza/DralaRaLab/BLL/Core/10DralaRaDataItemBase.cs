/*
 * Delegate that builds a data item from two codes and an extra object.
 */
using System;

namespace Braneza.DralaRaLab.BLL.Core
{
    public delegate DralaRaDataItemBase PtrFuncItemCreator(string strPathCode, String strLocalCode, Object objExParameeter);
}
