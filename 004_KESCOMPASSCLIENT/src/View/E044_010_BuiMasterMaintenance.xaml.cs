/*
 * Part master editor with three entry points: the menu, an estimate panel (which passes its
 * property number to the base), or the unit-price master with a generation number. The list
 * request always sends sedaiNo, which is null except for the third constructor. Writes send the
 * edited rows unchanged. Selection goes to the estimate panel if one was given, otherwise to an
 * owning unit-price master window.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 【E044_010】部位マスタメンテナンス画面
    /// </summary>
    public class E044_010_BuiMasterMaintenance : E0C0_010_ListMasterMaintenance<UdtMstBui>
    {
        /// <summary>世代番号(単価マスタから開いた時)</summary>
        private int? sedaiNo { get; set; }

        protected override string[,] columns => new string[,] { { "BUI_CD", MstDisplay.TXT_BUI_CD }, { "BUI_NM", MstDisplay.TXT_BUI_NM } };

        public E044_010_BuiMasterMaintenance(WindowMode _mode)
            : base(_mode, null, MstDisplay.WIN_E044_010, MstFiles.FILE_MST_BUI)
        {
        }

        public E044_010_BuiMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel)
            : base(_mode, _mPanel.BukenInfo.BUKEN_NO, MstDisplay.WIN_E044_010, MstFiles.FILE_MST_BUI)
        {
            this.mitPanel = _mPanel;
        }

        /// <param name="_sedaiNo">世代番号(単価マスタより)</param>
        public E044_010_BuiMasterMaintenance(WindowMode _mode, int? _sedaiNo)
            : base(_mode, null, MstDisplay.WIN_E044_010, MstFiles.FILE_MST_BUI)
        {
            this.sedaiNo = _sedaiNo;
        }

        protected override Task<IEnumerable<UdtMstBui>> getMstList()
        {
            // sedaiNo stays null for the menu and estimate-panel constructors.
            return requestList(ServiceConstant.E044_MST_BUI_GET_BUI_LIST, sedaiNo);
        }

        protected override Task<bool> writeMstList(IEnumerable<UdtMstBui> updateDataList)
        {
            return requestWrite(ServiceConstant.E044_MST_BUI_WRITE_BUI_LIST, updateDataList, ServiceStatusConstant.E044_WRITE_MST_BUI.SUCCESS);
        }

        protected override void setSelectInfo(List<UdtMstBui> selectList)
        {
            if (mitPanel != null)
            {
                mitPanel.SetValueBui(selectList);
            }
            else if (this.Owner is E050_010_TankaMasterMaintenance tankaMst && selectList.Count > 0)
            {
                tankaMst.SetValue(selectList[0]);
            }
        }
    }
}
