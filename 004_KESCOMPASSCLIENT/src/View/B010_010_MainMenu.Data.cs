/*
 * Returns the main menu's project info and buken info fields paired in one Tuple, read at call
 * time.
 */
using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class B010_010_MainMenu
    {
        /// <summary>
        /// メインメニューが持つ案件・物件情報
        /// </summary>
        public Tuple<UdtProjectInf, UdtBukenInf> GetData()
        {
            return Tuple.Create(projectInfo, bukkenInfo);
        }
    }
}
