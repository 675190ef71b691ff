/*
 * Room master editor on the shared list-maintenance base with a single name column. Reads and
 * writes carry no key, so the menu and estimate-panel constructors work on the same rows. The
 * panel constructor passes the property number to the base and keeps the panel so that selected
 * rows can be returned to it. Writes send the edited rows as they are.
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
    /// 【E049_010】部屋マスタメンテナンス画面
    /// </summary>
    public class E049_010_HeyaMasterMaintenance : E0C0_010_ListMasterMaintenance<UdtMstHeya>
    {
        protected override string[,] columns => new string[,] { { "HEYA_NM", MstDisplay.TXT_HEYA_NM } };

        public E049_010_HeyaMasterMaintenance(WindowMode _mode)
            : base(_mode, null, MstDisplay.WIN_E049_010, MstFiles.FILE_MST_HEYA)
        {
        }

        public E049_010_HeyaMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel)
            : base(_mode, _mPanel.BukenInfo.BUKEN_NO, MstDisplay.WIN_E049_010, MstFiles.FILE_MST_HEYA)
        {
            this.mitPanel = _mPanel;
        }

        protected override Task<IEnumerable<UdtMstHeya>> getMstList()
        {
            // A null argument, so the list is the same for every property.
            return requestList(ServiceConstant.E049_MST_HEYA_GET_HEYA_LIST, null);
        }

        protected override Task<bool> writeMstList(IEnumerable<UdtMstHeya> updateDataList)
        {
            return requestWrite(ServiceConstant.E049_MST_HEYA_WRITE_HEYA_LIST, updateDataList, ServiceStatusConstant.E049_WRITE_MST_HEYA.SUCCESS);
        }

        protected override void setSelectInfo(List<UdtMstHeya> selectList)
        {
            // A null mitPanel (opened from the menu) makes selection a no-op.
            mitPanel?.SetValueHeya(selectList);
        }
    }
}
