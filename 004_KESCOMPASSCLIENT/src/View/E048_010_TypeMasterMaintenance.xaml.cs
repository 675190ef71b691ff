/*
 * Type master editor on the shared list-maintenance base, showing one name column. Both
 * constructors load and write the same unkeyed list; the estimate-panel constructor differs only
 * by passing the property number to the base and keeping the panel for selection. Edited rows are
 * written unchanged, and the written status is compared with the E048 success code.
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
    /// 【E048_010】タイプマスタメンテナンス画面
    /// </summary>
    public class E048_010_TypeMasterMaintenance : E0C0_010_ListMasterMaintenance<UdtMstType>
    {
        protected override string[,] columns => new string[,] { { "TYPE_NM", MstDisplay.TXT_TYPE_NM } };

        public E048_010_TypeMasterMaintenance(WindowMode _mode)
            : base(_mode, null, MstDisplay.WIN_E048_010, MstFiles.FILE_MST_TYPE)
        {
        }

        public E048_010_TypeMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel)
            : base(_mode, _mPanel.BukenInfo.BUKEN_NO, MstDisplay.WIN_E048_010, MstFiles.FILE_MST_TYPE)
        {
            this.mitPanel = _mPanel;
        }

        protected override Task<IEnumerable<UdtMstType>> getMstList()
        {
            // No key is sent, so the list does not depend on the property.
            return requestList(ServiceConstant.E048_MST_TYPE_GET_TYPE_LIST, null);
        }

        protected override Task<bool> writeMstList(IEnumerable<UdtMstType> updateDataList)
        {
            return requestWrite(ServiceConstant.E048_MST_TYPE_WRITE_TYPE_LIST, updateDataList, ServiceStatusConstant.E048_WRITE_MST_TYPE.SUCCESS);
        }

        protected override void setSelectInfo(List<UdtMstType> selectList)
        {
            // With no panel (menu constructor) the selection is simply not forwarded.
            mitPanel?.SetValueType(selectList);
        }
    }
}
