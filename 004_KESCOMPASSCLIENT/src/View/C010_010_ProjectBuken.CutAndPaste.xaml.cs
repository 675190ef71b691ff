// Out of the build: a C010_010_ProjectBuken member written for another framework (another product's lock records and
// data move), the same job and form as splitDisplay, to which its callers point. The program moves projects and buildings with splitDisplay (J030_PjBkCopy MoveBuken/MoveProject).
// The built paste is execPasteWithDeleteTrue/splitDisplay in C010_010_ProjectBuken.ExecPasteWithDeleteTrue.xaml.cs.
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Common;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken
    {
        /// <summary>
        /// カットしてペースト（共有→共有）
        /// </summary>
        private async Task<bool> cutAndPaste(IEnumerable<UdtIOProjectBukenInf_List> pjBkList, UdtProjectInf pjInf, UdtIOProjectBukenInf_List selInf) {
            // The confirmation text starts with the project name, then adds the room or unit name
            // and the route code on their own lines only when they are non-empty. This lets a row
            // without those values show just the project line.
            StringBuilder info = new StringBuilder();
            info.Append("案件名：" + pjInf.PROJECT_NM);
            if (selInf.HEYA_KOSHITSU_NM.Length > 0) {
                info.Append(" \n" + Display.MSG_COFIRM_COL + "：" + selInf.HEYA_KOSHITSU_NM);
            }
            if (selInf.ROUTE_CD.Length > 0) {
                info.Append(" \n" + Display.TXT_ROUTE_CD + "：" + selInf.ROUTE_CD);
            }

            // Nothing is checked, locked or moved until the user confirms. Any result other than
            // OK returns false at once.
            var messageForm = new C020_020_MessageShow(Display.BTN_PASTE, info.ToString(), Display.MSG_COFIRM_PASTE, C020_020_MessageShow.OKCancel);
            messageForm.Owner = this;
            if (messageForm.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return false;
            }

            // This prefix is shared by the lock-conflict message in the first pass and the summary
            // message after the moves.
            string message = selInf.HEYA_KOSHITSU_NM + Display.MSG_PASTE_SUCCESS;
            //共有→共有
            using (WaitCursor wCursor = new WaitCursor()) {
                // This variable is declared outside the loop on purpose. After the loop it still
                // holds the parameters of the last building checked, and both the move call and
                // the failure branch below reuse it.
                WsGetParameter GetParameter = new WsGetParameter();
                // First pass: every building is checked for a lock before any is moved. A single
                // locked building ends the whole paste with nothing moved.
                foreach (UdtIOProjectBukenInf_List buken in pjBkList) {

                    //ビーエイチ案件情報入力取得用パラメータデータ
                    GetParameter = new WsGetParameter();
                    GetParameter.pSyoriKbn = (int)WsGetParameter.SyoriKbn.buken;
                    GetParameter.pBukenNo = buken.BUKEN_NO;
                    GetParameter.pKanriNo = buken.KANRI_NO;
                    GetParameter.pNendo_Start = buken.NENDO;
                    GetParameter.pNendo_End = buken.NENDO;
                    GetParameter.pURIAGE_NO = null;
                    // The project number comes from pjInf and the room number from the selected
                    // row selInf, not from each building.
                    GetParameter.pPROJECT_NO = pjInf.PROJECT_NO;
                    GetParameter.pKOSHITSU = buken.KOSHITSU;
                    GetParameter.pHEYA_NO = selInf.HEYA_NO;

                    // getLockRecord(false) fills the view model, and lockRecordCount reports how
                    // many lock records it found. Any count above zero means another session holds
                    // the building.
                    SpreadLockVm vm = new SpreadLockVm(GetParameter);
                    vm.getLockRecord(false);
                    int count = vm.lockRecordCount();
                    if (count > 0) {
                        messageForm = new C020_020_MessageShow(this.Title, message + " " + Display.MSG_PASTE_ERROR);
                        messageForm.Owner = this;
                        messageForm.ShowDialog();
                        return false;
                    }
                }

                // The result text starts as the failure message. It changes to the completion
                // message only after a successful move, so an empty pjBkList ends with the failure
                // message and takes the lock-release branch.
                string editErrMsg = Display.MSG_FAILED_PASTE;
                // Second pass: the buildings are moved one by one in list order.
                foreach (UdtIOProjectBukenInf_List buken in pjBkList) {
                    //ビーエイチ案件情報入力取得用パラメータデータ
                    WsGetParameter GetParam = new WsGetParameter();
                    GetParam.pSyoriKbn = (int)WsGetParameter.SyoriKbn.buken;
                    GetParam.pBukenNo = buken.BUKEN_NO;
                    GetParam.pKanriNo = buken.KANRI_NO;
                    GetParam.pNendo_Start = buken.NENDO;
                    GetParam.pNendo_End = buken.NENDO;
                    GetParam.pURIAGE_NO = null;
                    // The destination project is the pasted-on row's PROJECT_NO, and the room
                    // number is the building's own.
                    GetParam.pPROJECT_NO = selInf.PROJECT_NO;
                    GetParam.pKOSHITSU = buken.KOSHITSU;
                    GetParam.pHEYA_NO = buken.HEYA_NO;

                    //案件情報入力管理用データ
                    UdtH_STATUS HsNo = new UdtH_STATUS();
                    HsNo.pNendo = buken.NENDO;
                    HsNo.pUriageNo = buken.URIAGE_NO;
                    HsNo.pBukenNo = buken.BUKEN_NO;
                    HsNo.pKanriNo = buken.KANRI_NO;
                    HsNo.pKoshitsu = buken.KOSHITSU;
                    // The management record is built with the update flag off.
                    HsNo.pUpdateFlg = Lib.updateFlgOff;

                    // A fresh common-info object and function library are made for each building,
                    // carrying the current user and company info.
                    G_COMMON_LIB.DataObject.UserDataType.UdtCommon pCmn = new G_COMMON_LIB.DataObject.UserDataType.UdtCommon();
                    pCmn.pUserInf = SystemProperty.UserInf;
                    pCmn.pComInfo = SystemProperty.ComInf;

                    BRATEFEN.Function.Lib pFncClinetLib = new BRATEFEN.Function.Lib(pCmn);

                    //データ移動
                    if (DataCopyDelect.execMoveData(GetParameter, GetParam, HsNo, pFncClinetLib, pCmn) == 0) {
                        editErrMsg = Display.MSG_PASTE_COMPLETE;
                        continue;
                    } else {
                        // A failed move shows that building's name and stops the loop. Buildings
                        // moved before it stay moved, and later ones are not attempted.
                        messageForm = new C020_020_MessageShow(Display.MSG_COFIRM_COL + ":" + buken.HEYA_KOSHITSU_NM, Display.MSG_FAILED_PASTE);
                        messageForm.Owner = this;
                        messageForm.ShowDialog();
                        break;
                    }
                }
                // The summary uses the last value of editErrMsg. If any building moved before a
                // failure, it reads as complete.
                messageForm = new C020_020_MessageShow(this.Title, message + " " + editErrMsg);
                messageForm.Owner = this;
                messageForm.ShowDialog();

                // This branch runs only when no move succeeded, including an empty list. It
                // deletes the lock record for the source project and the selected room, and it
                // still returns true.
                if (editErrMsg == Display.MSG_FAILED_PASTE) {
                    GetParameter.pPROJECT_NO = pjInf.PROJECT_NO;
                    GetParameter.pHEYA_NO = selInf.HEYA_NO;
                    SpreadLockVm vm = new SpreadLockVm(GetParameter);
                    vm.deleteLockRecord();
                    return true;
                }
            }
            // After confirmation, only a lock conflict returns false. Every other path returns
            // true.
            return true;
        }
    }
}
