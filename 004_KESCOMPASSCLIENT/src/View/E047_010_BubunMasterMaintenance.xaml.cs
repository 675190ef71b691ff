/*
 * Partial master editor on the shared list-maintenance base, with a single name column. Listing
 * and writing send no key, so the same rows appear whether the window is opened from the menu or
 * from an estimate panel. In the panel case the property number only reaches the base constructor.
 * Selected rows are handed to the panel when there is one.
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
    /// 【E047_010】部分マスタメンテナンス画面
    /// </summary>
    public class E047_010_BubunMasterMaintenance : E0C0_010_ListMasterMaintenance<UdtMstBubun>
    {
        protected override string[,] columns => new string[,] { { "BUBUN_NM", MstDisplay.TXT_BUBUN_NM } };

        public E047_010_BubunMasterMaintenance(WindowMode _mode)
            : base(_mode, null, MstDisplay.WIN_E047_010, MstFiles.FILE_MST_BUBUN)
        {
        }

        public E047_010_BubunMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel)
            : base(_mode, _mPanel.BukenInfo.BUKEN_NO, MstDisplay.WIN_E047_010, MstFiles.FILE_MST_BUBUN)
        {
            this.mitPanel = _mPanel;
        }

        protected override Task<IEnumerable<UdtMstBubun>> getMstList()
        {
            // The null argument means the request carries no filter value.
            return requestList(ServiceConstant.E047_MST_BUBUN_GET_BUBUN_LIST, null);
        }

        protected override Task<bool> writeMstList(IEnumerable<UdtMstBubun> updateDataList)
        {
            return requestWrite(ServiceConstant.E047_MST_BUBUN_WRITE_BUBUN_LIST, updateDataList, ServiceStatusConstant.E047_WRITE_MST_BUBUN.SUCCESS);
        }

        protected override void setSelectInfo(List<UdtMstBubun> selectList)
        {
            // The menu constructor leaves mitPanel unset, so the selection is then dropped.
            mitPanel?.SetValueBubun(selectList);
        }
    }
}
