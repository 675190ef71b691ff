/*
 * Per-property partner-company master editor built on the shared list-maintenance base. It loads
 * rows by the estimate panel's property number. On save it compares the edited rows with the
 * loaded mstList to mark inserts, updates and deletes, and then sends only marked rows together
 * with the property number. Selected rows are pushed back to the estimate panel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 【E043_010】協力業者マスタメンテナンス画面(見積作成から、物件の協力業者)
    /// </summary>
    public class E043_010_KyouryokuGyoushaMasterMaintenance : E0C0_010_ListMasterMaintenance<UdtMstKyouryokuGyousha>
    {
        /// <summary>
        /// Each pair is a row property path and its column header. The display-order header gets
        /// the required-item marker appended.
        /// </summary>
        protected override string[,] columns => new string[,] { { "KYOURYOKU_GYOUSHA_NO", MstDisplay.TXT_KYOURYOKU_GYOUSHA_NO }, { "KYOURYOKU_GYOUSHA_NM", MstDisplay.TXT_KYOURYOKU_GYOUSHA_NM }, { "DISP_NO", MstDisplay.TXT_DISP_NO + MstDisplay.TXT_REQUIRED_ITEM } };

        /// <summary>
        /// The base call reads _mPanel.BukenInfo.BUKEN_NO, so the panel and its BukenInfo must not
        /// be null.
        /// </summary>
        public E043_010_KyouryokuGyoushaMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel, E010_010_InputMitsumori _win)
            : base(_mode, _mPanel.BukenInfo.BUKEN_NO, MstDisplay.WIN_K0A0_018_BUKEN, MstFiles.FILE_MST_KYOURYOKU_GYOUSHA)
        {
            this.mitPanel = _mPanel;
        }

        protected override Task<IEnumerable<UdtMstKyouryokuGyousha>> getMstList()
        {
            return requestList(ServiceConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA_GET_KYOURYOKU_GYOUSHA_LIST, mitPanel.BukenInfo.BUKEN_NO);
        }

        protected override Task<bool> writeMstList(IEnumerable<UdtMstKyouryokuGyousha> updateDataList)
        {
            // 協力業者マスタ(K0A0_018)と同じく、読込時に無い番号の行は I、変わった行は U、無くなった番号の行は D を付け、付いた行だけを送る
            foreach (UdtMstKyouryokuGyousha row in updateDataList)
            {
                UdtMstKyouryokuGyousha before = mstList.FirstOrDefault(b => b.KYOURYOKU_GYOUSHA_NO == row.KYOURYOKU_GYOUSHA_NO);
                // Rows are matched on KYOURYOKU_GYOUSHA_NO, and only the name and DISP_NO count as
                // changes. Example: loaded {1,A,1},{2,B,2} and edited {1,A,1},{2,C,2},{3,D,3} mark
                // row 1 null, row 2 U and row 3 I.
                row.UPDATE_CD = before == null ? "I" : before.KYOURYOKU_GYOUSHA_NM != row.KYOURYOKU_GYOUSHA_NM || before.DISP_NO != row.DISP_NO ? "U" : null;
            }
            // A loaded row whose number no edited row carries is deleted. In the example, removing
            // row 1 from the grid would mark it D. The code is set on the mstList objects
            // themselves.
            List<UdtMstKyouryokuGyousha> deleteList = mstList.Where(b => !updateDataList.Any(row => row.KYOURYOKU_GYOUSHA_NO == b.KYOURYOKU_GYOUSHA_NO)).ToList();
            deleteList.ForEach(b => b.UPDATE_CD = "D");
            // Unmarked rows are dropped and the deletions are appended. When nothing changed, the
            // list sent is empty.
            updateDataList = updateDataList.Where(row => !string.IsNullOrEmpty(row.UPDATE_CD)).Union(deleteList).ToList();
            WsKyouryokuGyousha bukenWS = new WsKyouryokuGyousha() { BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO, MST_DATA_LIST = updateDataList };
            return requestWrite(ServiceConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA_WRITE_KYOURYOKU_GYOUSHA_LIST, bukenWS, ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA.MstStatusSuccess);
        }

        protected override void setSelectInfo(List<UdtMstKyouryokuGyousha> selectList)
        {
            mitPanel.SetValueKyouryokuGyousha(selectList);
        }
    }
}
