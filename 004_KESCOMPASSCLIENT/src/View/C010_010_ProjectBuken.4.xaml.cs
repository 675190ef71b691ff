using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.Win32;
using Newtonsoft.Json;
using BRATEFEN.Function;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Function;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ChannelParameter;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Web_Service;
using K_ESCOMPASS_CLIENT.Web_Service;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.Common;
using SYMETEC_COMMON_LIB.DataObject.ChannelParameter;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Web_Service;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon;
using G_COMMON_LIB.DataObject.UserDataType;
using G_COMMON_LIB.Function;
using GC_CLIENT_CUSTOM;
using System.IO;
using G_COMMON_LIB.Common;
using SYMETEC_COMMON_LIB.Function;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json.Linq;
using System.Windows.Shapes;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Forms;
using TextBox = System.Windows.Controls.TextBox;
using Control = System.Windows.Controls.Control;
using MessageBox = System.Windows.MessageBox;
using KX = G_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using ExcelCreator;
using RibbonControlsLibrary;
using IG_CLIENT_CUSTOM.Layout.Main.Child.TatehikiSyojikiSakuseiJoukyou;
using K_ESCOMPASS_CLIENT.Function.Main;
using K_ESCOMPASS_CLIENT.Page;
using K_ESCOMPASS_CLIENT.Layout.Main.Child.Hannyu;
using GrapeCity.Windows.SpreadGrid.Input;
using IG_CLIENT_CUSTOM.Page.Parent;
using DenkiJikken;
using GC_CLIENT_CUSTOM.Http;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow {

        /// <summary>
        /// カットしてペースト（共有→共有）
        /// </summary>
        private async Task<bool> cutAndPaste(IEnumerable<UdtIOProjectBukenInf_List> pjBkList, UdtProjectInf pjInf, UdtIOProjectBukenInf_List selInf) {
            StringBuilder info = new StringBuilder();
            info.Append("案件名：" + pjInf.PROJECT_NM);
            if (selInf.HEYA_KOSHITSU_NM.Length > 0) {
                info.Append(" \n" + Display.MSG_COFIRM_COL + "：" + selInf.HEYA_KOSHITSU_NM);
            }
            if (selInf.ROUTE_CD.Length > 0) {
                info.Append(" \n" + Display.TXT_ROUTE_CD + "：" + selInf.ROUTE_CD);
            }

            var messageForm = new C020_020_MessageShow(Display.BTN_PASTE, info.ToString(), Display.MSG_COFIRM_PASTE, C020_020_MessageShow.OKCancel);
            messageForm.Owner = this;
            if (messageForm.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return false;
            }

            string message = selInf.HEYA_KOSHITSU_NM + Display.MSG_PASTE_SUCCESS;
            //共有→共有
            using (WaitCursor wCursor = new WaitCursor()) {
                // GetParameter is still in use after both loops: it carries the last record's lock
                // keys into the move call and into the lock deletion at the end.
                WsGetParameter GetParameter = new WsGetParameter();
                foreach (UdtIOProjectBukenInf_List buken in pjBkList) {

                    //ビーエイチ案件情報入力取得用パラメータデータ
                    GetParameter = new WsGetParameter();
                    // Each record's lock is checked against the target project (pjInf) with the
                    // selected row's room number, so any row already being edited there blocks the
                    // whole paste before any data is moved.
                    GetParameter.pSyoriKbn = (int)WsGetParameter.SyoriKbn.buken;
                    GetParameter.pBukenNo = buken.BUKEN_NO;
                    GetParameter.pKanriNo = buken.KANRI_NO;
                    GetParameter.pNendo_Start = buken.NENDO;
                    GetParameter.pNendo_End = buken.NENDO;
                    GetParameter.pURIAGE_NO = null;
                    GetParameter.pPROJECT_NO = pjInf.PROJECT_NO;
                    GetParameter.pKOSHITSU = buken.KOSHITSU;
                    GetParameter.pHEYA_NO = selInf.HEYA_NO;

                    SpreadLockVm vm = new SpreadLockVm(GetParameter);
                    vm.getLockRecord(false);
                    int count = vm.lockRecordCount();
                    // One locked record stops the paste with nothing moved, because the lock loop
                    // runs to the end before the move loop starts.
                    if (count > 0) {
                        messageForm = new C020_020_MessageShow(this.Title, message + " " + Display.MSG_PASTE_ERROR);
                        messageForm.Owner = this;
                        messageForm.ShowDialog();
                        return false;
                    }
                }

                string editErrMsg = Display.MSG_FAILED_PASTE;
                foreach (UdtIOProjectBukenInf_List buken in pjBkList) {
                    //ビーエイチ案件情報入力取得用パラメータデータ
                    WsGetParameter GetParam = new WsGetParameter();
                    GetParam.pSyoriKbn = (int)WsGetParameter.SyoriKbn.buken;
                    GetParam.pBukenNo = buken.BUKEN_NO;
                    GetParam.pKanriNo = buken.KANRI_NO;
                    GetParam.pNendo_Start = buken.NENDO;
                    GetParam.pNendo_End = buken.NENDO;
                    GetParam.pURIAGE_NO = null;
                    // The move source uses the selected row's project and each record's own room
                    // number, while the lock check above used the target project and the selected
                    // room number.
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
                    HsNo.pUpdateFlg = Lib.updateFlgOff;

                    G_COMMON_LIB.DataObject.UserDataType.UdtCommon pCmn = new G_COMMON_LIB.DataObject.UserDataType.UdtCommon();
                    pCmn.pUserInf = SystemProperty.UserInf;
                    pCmn.pComInfo = SystemProperty.ComInf;

                    BRATEFEN.Function.Lib pFncClinetLib = new BRATEFEN.Function.Lib(pCmn);

                    //データ移動
                    if (DataCopyDelect.execMoveData(GetParameter, GetParam, HsNo, pFncClinetLib, pCmn) == 0) {
                        // A success overwrites the failure text, so after a later failure the
                        // final message still reports completion if any earlier record moved.
                        editErrMsg = Display.MSG_PASTE_COMPLETE;
                        continue;
                    } else {
                        messageForm = new C020_020_MessageShow(Display.MSG_COFIRM_COL + ":" + buken.HEYA_KOSHITSU_NM, Display.MSG_FAILED_PASTE);
                        messageForm.Owner = this;
                        messageForm.ShowDialog();
                        // The loop stops at the first failure and later records stay where they
                        // are; records moved before it are not rolled back here.
                        break;
                    }
                }
                messageForm = new C020_020_MessageShow(this.Title, message + " " + editErrMsg);
                messageForm.Owner = this;
                messageForm.ShowDialog();

                // The message is still the failure text only when the first attempted move failed
                // or the list was empty; only then is the lock record deleted.
                if (editErrMsg == Display.MSG_FAILED_PASTE) {
                    GetParameter.pPROJECT_NO = pjInf.PROJECT_NO;
                    GetParameter.pHEYA_NO = selInf.HEYA_NO;
                    SpreadLockVm vm = new SpreadLockVm(GetParameter);
                    vm.deleteLockRecord();
                    return true;
                }
            }
            // Both paths return true once the confirmation was accepted; false only means
            // cancelled or blocked by a lock.
            return true;
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        private async Task execDelete() {

            // The query is deferred, so it is run again by each loop below and reflects the
            // selection state at that moment.
            IEnumerable<UdtIOProjectBukenInf_List> infos = from info in bukenSpread.Rows.Select(t => t.Tag as UdtIOProjectBukenInf_List)
                                                           where info.IsSelected
                                                           select info;

            foreach (var selectedInfo in infos) {

                //ロック用パラメータ
                WsGetParameter GetParameter = new WsGetParameter();
                GetParameter.pSyoriKbn = (int)WsGetParameter.SyoriKbn.buken;
                GetParameter.pBukenNo = selectedInfo.BUKEN_NO;
                GetParameter.pKanriNo = selectedInfo.KANRI_NO;
                GetParameter.pNendo_Start = selectedInfo.NENDO;
                GetParameter.pNendo_End = selectedInfo.NENDO;
                GetParameter.pURIAGE_NO = null;
                GetParameter.pPROJECT_NO = selectedInfo.PROJECT_NO;
                GetParameter.pKOSHITSU = selectedInfo.KOSHITSU;
                GetParameter.pHEYA_NO = selectedInfo.HEYA_NO;

                SpreadLockVm vm = new SpreadLockVm(GetParameter);
                vm.getLockRecord(false);
                int count = vm.lockRecordCount();
                // Any locked record stops the delete before the confirmation dialog, so nothing is
                // deleted.
                if (count > 0) {
                    StringBuilder msg = new StringBuilder();
                    msg.Append(selectedInfo.HEYA_KOSHITSU_NM + " " + Display.MSG_NO_DELETE_RECORD);
                    C020_020_MessageShow errorMessage = new C020_020_MessageShow("削除", msg.ToString());
                    errorMessage.Owner = this;
                    errorMessage.ShowDialog();
                    return;
                }
            }

            //Dialog表示
            StringBuilder info = new StringBuilder();
            foreach (UdtIOProjectBukenInf_List selectedInfo in infos) {
                info.Append(selectedInfo.HEYA_KOSHITSU_NM + " \n");
            }

            var messageForm = new C020_020_MessageShow(Display.BTN_DELETE, info.ToString(), Display.MSG_COFIRM_DELETE, C020_020_MessageShow.OKCancel);
            messageForm.Owner = this;
            if (messageForm.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            List<UdtIOProjectBukenInf_List> data = new List<UdtIOProjectBukenInf_List>();

            foreach (var selectedInfo in infos) {
                // Checks and deletion work on a copy so that setting SYORI_KBN and the item info
                // does not change the row bound to the grid.
                var infoCopy = selectedInfo.CopyToNew();
                //パラメータ情報
                infoCopy.SYORI_KBN = (int)WsGetParameter.SyoriKbn.buken;

                //項目インフォをセットする
                SetUdtKoumokuInfToProjectBukenList(ref infoCopy);

                //案件が空であることの確認
                string hastu = (infoCopy.JUZYOHYO_HAKKO_DT.HasValue) ? ((DateTime)infoCopy.JUZYOHYO_HAKKO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string kibo = (infoCopy.JUZYOHYO_KIBO_DT.HasValue) ? ((DateTime)infoCopy.JUZYOHYO_KIBO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string hasso = (infoCopy.HACCHU_HASSO_DT.HasValue) ? ((DateTime)infoCopy.HACCHU_HASSO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string nouki = (infoCopy.HACCHU_NOUKI_KIBO_DT.HasValue) ? ((DateTime)infoCopy.HACCHU_NOUKI_KIBO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string sekkei = (infoCopy.SEKKEISHO_NOUKI_DT.HasValue) ? ((DateTime)infoCopy.SEKKEISHO_NOUKI_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string kado = (infoCopy.CP_KADO_SEKKEISYA_IRAI_DT.HasValue) ? ((DateTime)infoCopy.CP_KADO_SEKKEISYA_IRAI_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string huho = (infoCopy.CP_HOUKI_NOUKI_DT.HasValue) ? ((DateTime)infoCopy.CP_HOUKI_NOUKI_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string syuka = (infoCopy.TEKKASYO_SHUKA_DT.HasValue) ? ((DateTime)infoCopy.TEKKASYO_SHUKA_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string hakko = (infoCopy.TEKKASYO_HAKKO_DT.HasValue) ? ((DateTime)infoCopy.TEKKASYO_HAKKO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string syokan = (infoCopy.SYOCHI_KANRYO_DT.HasValue) ? ((DateTime)infoCopy.SYOCHI_KANRYO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string anshu = (infoCopy.TEKKASYO_ANSYU_DT.HasValue) ? ((DateTime)infoCopy.TEKKASYO_ANSYU_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string anshu_g = (infoCopy.TEKKASYO_ANSYU_DT_G.HasValue) ? ((DateTime)infoCopy.TEKKASYO_ANSYU_DT_G).ToString("yyyy/MM/dd(ddd)") : "";
                string mikomi_kin = (infoCopy.URIAGEYOTEIGAKU.HasValue) ? ((decimal)infoCopy.URIAGEYOTEIGAKU).ToString("N0") : "";
                string mitsumori_kin = (infoCopy.MITSUMORIKINGAKU.HasValue) ? ((decimal)infoCopy.MITSUMORIKINGAKU).ToString("N0") : "";
                string hushou = (infoCopy.NOUNYU_KIBO_DT.HasValue) ? ((DateTime)infoCopy.NOUNYU_KIBO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string code = (!string.IsNullOrEmpty(infoCopy.NOUNYU_KEITAI_CD)) ? infoCopy.NOUNYU_KEITAI_CD : "";

                // A record that holds any date, amount or delivery code cannot be deleted here;
                // the first such record cancels the whole batch, including records already
                // checked.
                if (!string.IsNullOrEmpty(hastu) ||
                    !string.IsNullOrEmpty(kibo) ||
                    !string.IsNullOrEmpty(hasso) ||
                    !string.IsNullOrEmpty(nouki) ||
                    !string.IsNullOrEmpty(sekkei) ||
                    !string.IsNullOrEmpty(kado) ||
                    !string.IsNullOrEmpty(huho) ||
                    !string.IsNullOrEmpty(syuka) ||
                    !string.IsNullOrEmpty(hakko) ||
                    !string.IsNullOrEmpty(syokan) ||
                    !string.IsNullOrEmpty(anshu) ||
                    !string.IsNullOrEmpty(anshu_g) ||
                    !string.IsNullOrEmpty(mikomi_kin) ||
                    !string.IsNullOrEmpty(mitsumori_kin) ||
                    !string.IsNullOrEmpty(hushou) ||
                    !string.IsNullOrEmpty(code)) {
                    using (var form = new C020_020_MessageShow(this.Title, selectedInfo.HEYA_KOSHITSU_NM + "\n" + Display.MSG_NO_DELETE_BUKEN + "(" + Display.BTN_IRREGULAR_DELETE + ")")) {
                        form.Owner = this;
                        form.ShowDialog();
                    }
                    return;
                }

                data.Add(infoCopy);
            }


            using (WaitCursor wCursor = new WaitCursor()) {
                string execInfo = "";
                // Each line is one record's EXEC_INFO; the same text goes to the recording and to
                // the log.
                foreach (var delInf in data) {
                    execInfo += delInf.EXEC_INFO + " \n";
                }

                //録画開始
                if (ZipTwain.IsTwainStart) {
                    LrecXCtl.BtnRecodingOn(ZipTwain.LrecProSelect, Convert.ToString(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "_" + System.Reflection.MethodBase.GetCurrentMethod().Name), execInfo);
                }

                //ログ出力（行の指定とExecInfoの指定に置き換え）
                Log.Info(execInfo);
                // The finally block stops the recording even when the service call throws.
                try {
                    //物件入力の場合は見積情報・履歴として保存
                    UdtReturnValue ret = await Service.ExecDeleteDataAsync(data);

                    if (ret.FncReturnCode == (int)UdtReturnValue.FncReturnCodeStatus.Normal) {
                        // Setting this flag before the refresh makes the list reload pick a top
                        // row again.
                        isFirstSelected = true;
                        registProjectBukenInfo(false);

                        if (infoMasking.IsActive == true) {
                            //案件／見積情報表示
                            if (tabbedMdiProjectInfo.Items.Count != 0) {
                                KamokuData_spanel new_kmk_spanel = (KamokuData_spanel)((ContentPane)tabbedMdiProjectInfo.Items[0]).Content;

                                List<UdtIOProjectBukenInf_List> kmk_spanel_datas = new List<UdtIOProjectBukenInf_List>();
                                kmk_spanel_datas = (List<UdtIOProjectBukenInf_List>)((ContentPane)tabbedMdiProjectInfo.Items[0]).Tag;

                                // After a successful delete, the detail pane is cleared when it
                                // shows a deleted row, matched by BUKEN_NO, room name and NENDO.
                                foreach (UdtIOProjectBukenInf_List gyo in bukenSpread.Rows.Select(t => t.Tag as UdtIOProjectBukenInf_List)) {
                                    if (gyo.IsSelected) {
                                        foreach (UdtIOProjectBukenInf_List data2 in kmk_spanel_datas) {
                                            if (data2.BUKEN_NO == gyo.BUKEN_NO &&
                                                data2.HEYA_KOSHITSU_NM == gyo.HEYA_KOSHITSU_NM &&
                                                data2.NENDO == gyo.NENDO) {
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("projectNm") as TextBox).Text = "";
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("villaNm") as TextBox).Text = "";
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("heyaNm") as TextBox).Text = "";
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("contentsTitleTx") as TextBox).Text = "";//コンテンツタイトル
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("contentsNoTx") as TextBox).Text = "";//コンテンツNo

                                            }
                                        }
                                    }
                                }
                            }
                        }

                        using (var form = new C020_020_MessageShow(this.Title, Display.MSG_COMPLETE_DELETE)) {
                            form.Owner = this;
                            form.ShowDialog();
                        }
                    } else {
                        // On failure ReturnValue is a JSON array; items 2 and 3 are shown as the
                        // message and its detail.
                        var error = JsonConvert.DeserializeObject<object[]>((string)ret.ReturnValue);
                        using (var form = new C020_020_MessageShow(this.Title, (string)error[2], (string)error[3], C020_030_ErrorDetail.detailErrMessage)) {
                            form.Owner = this;
                            form.ShowDialog();
                        }
                    }
                } finally {
                    //録画終了
                    if (ZipTwain.IsTwainStart) {
                        LrecXCtl.BtnRecodingOff();
                    }
                }
            }
        }

        /// <summary>
        /// ツリーの子ノードを再帰して検索
        /// </summary>
        /// <param name="treeInfo">ツリーのVM</param>
        /// <param name="projectNo">要素</param>
        /// <returns></returns>
        private VmTree<UdtProjectInf> getTreeChildrenInfo(VmTree<UdtProjectInf> treeInfo, int? projectNo) {
            // Depth-first search: first this node's direct children, then each subtree in order.
            // Returns null when no node matches; a null projectNo matches a node whose PROJECT_NO
            // is null.
            VmTree<UdtProjectInf> child = null;

            child = treeInfo.Children.Where<VmTree<UdtProjectInf>>(treeItem => treeItem.Tree.PROJECT_NO == projectNo).FirstOrDefault();
            if (child == null) {
                foreach (var item in treeInfo.Children) {
                    child = getTreeChildrenInfo(item, projectNo);
                    if (child != null) {
                        return child;
                    }
                }
            }
            return child;
        }

        /// <summary>
        /// アップロード処理
        /// </summary>
        private async Task execUpLoad() {
            try {
                //各プレート処理
                using (var form = new C020_040_PageShow(C020_040_PageShow.Type.Uploadサーバー, "")) {
                    form.Owner = this;
                    form.Show();

                    UdtReturnValue ret = new UdtReturnValue();
                    // Uploading stops with a general error when the selected project fails the
                    // base check.
                    if (new Lib().CheckDefaultProjectBase(treeView.SelectedItem as VmTree<UdtProjectInf>, false) != 0) {
                        throw new FunctionFailedException();
                    }
                    ret = await Service.DataUpLoadNOTDbAsync(treeView.SelectedItem as VmTree<UdtProjectInf>);

                    //通信エラー
                    if (ret.FncReturnCode == (int)UdtReturnValue.FncReturnCodeStatus.Error) {
                        form.Close();
                        using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadComm, ret.rMessage, C020_030_ErrorDetail.detailErrMessage)) {
                            form2.Owner = this;
                            form2.ShowDialog();
                        }
                        return;
                    }
                    form.Close();

                    //アップロード完了
                    if (ret.rMessage != Web_Service.MessageVM.MessageKeyValue.MSG0089.ToString()) {

                        //エラーを無視
                        if (ret.PutHistoryMst.Count > 0) {
                            var messageForm = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadStop, 1, C020_020_MessageShow.OKCancel);
                            messageForm.Owner = this;
                            if (messageForm.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                                form.Close();
                                return;
                            }
                            form.Show();

                            UdtReturnValue putRet = await Service.DataUpLoadDbAsync(ret.PutHistoryMst);

                            //通信エラー
                            if (putRet.FncReturnCode == (int)UdtReturnValue.FncReturnCodeStatus.Error) {
                                form.Close();
                                using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadComm, putRet.rMessage, C020_030_ErrorDetail.detailErrMessage)) {
                                    form2.Owner = this;
                                    form2.ShowDialog();
                                }
                                return;
                            }
                            form.Close();

                            //アップロード完了
                            if (putRet.rMessage != Web_Service.MessageVM.MessageKeyValue.MSG0085.ToString()) {
                                using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadError, 2)) {
                                    form2.Owner = this;
                                    form2.ShowDialog();
                                }
                            }
                            return;
                        }
                        using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadError, 2)) {
                            form2.Owner = this;
                            form2.ShowDialog();
                        }
                    }
                }
            } catch (Exception ex) {
                using (var form = new C020_020_MessageShow(Display.ErrTitle, Display.ErrID_0015 + Display.Kaigyo + ex.Message, C020_030_ErrorDetail.detailErrMessage)) {
                    form.Owner = this;
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// ファイル表示処理
        /// </summary>
        private async void execFileTable() {
            try {
                //保存先フォルダー取得
                string buken_dir = System.IO.Path.Combine(SystemProperty.ComInf.CS_CLIENT_ZIP_DIR,
                                                              Convert.ToString(WsGetParameter.SyoriKbn.buken),
                                                              ((int)SpreadContentsVm.Projectbuken.project).ToString(),
                                                              SystemProperty.UserInf.CS_USER_KEY);

                if (!System.IO.Directory.Exists(buken_dir)) {
                    using (var form = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.NoLocalFile, C020_020_MessageShow.YesNo)) {
                        form.Owner = this;

                        // The prompt has Yes/No buttons but only OK lets the download continue.
                        if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                            return;
                        }
                    }

                    using (var form = new C020_040_PageShow(C020_040_PageShow.Type.Downloadサーバー, Display.TXT_PROJECTBUKEN_LIST)) {
                        form.Owner = this;
                        form.Show();

                        UdtReturnValue ret = new UdtReturnValue();
                        ret = await Service.DataDownLoadNOTDbAsync(treeView.SelectedItem as VmTree<UdtProjectInf>, WsGetParameter.SyoriKbn.buken, true);
                        form.Close();

                        //通信エラー
                        if (ret.FncReturnCode == (int)UdtReturnValue.FncReturnCodeStatus.Error) {
                            // An empty server message is replaced with a default text so the
                            // dialog is never blank.
                            ret.rMessage = ret.rMessage == "" ? Display.DownloadTableComm : ret.rMessage;
                            using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, ret.rMessage, C020_030_ErrorDetail.detailErrMessage)) {
                                form2.Owner = this;
                                form2.ShowDialog();
                            }
                            return;
                        }

                        form.endMessage.Text = Display.SyncMateFile;
                        form.Show();

                        await Lib.DataDownLoadExecAsync(WsGetParameter.SyoriKbn.buken, ret);
                        form.Close();
                    }
                }
                // A null condition makes getProjectBuken load without search filters.
                await getProjectBuken(null);

                if (treeView.SelectedItem != null) {
                    await selectTopRow();
                    detailView.IsEnabled = true;
                }


            } catch (Exception ex) {
                using (var form = new C020_020_MessageShow(Display.ErrTitle, Display.ErrID_0015 + Display.Kaigyo + ex.Message, C020_030_ErrorDetail.detailErrMessage)) {
                    form.Owner = this;
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 案件一覧の対象検索
        /// </summary>
        /// <returns></returns>
        private async Task<bool> showSearchTempFile() {
            string project_json = System.IO.Path.Combine(SystemProperty.ComInf.CS_CLIENT_ZIP_DIR,
                                                                           Convert.ToString(WsGetParameter.SyoriKbn.buken),
                                                                           ((int)SpreadContentsVm.Projectbuken.project).ToString(),
                                                                           SystemProperty.UserInf.CS_USER_KEY,
                                                                           Temp.PROJECT_INF);

            // Searching needs the cached project file; without it a notice is shown and false is
            // returned.
            if (!System.IO.File.Exists(project_json)) {
                using (var temp_form = new Temp(Temp.ZERO)) {
                    temp_form.Owner = this;
                    temp_form.ShowDialog();
                }
                return false;
            }
            await execSearch();
            await selectTopRow();

            detailView.IsEnabled = true;

            return true;
        }

        /// <summary>
        /// 案件一覧表示（検索）
        /// </summary>
        private async Task execSearch() {
            //更新処理中は検索処理を実行しない（不正な入力案件情報を表示しない）
            if (SystemProperty.UpdateOperationFlg == true) {
                return;
            }
            try {
                //検索中は閲覧者以外処理しない
                if (Lib.CheckSearchMode()) {
                    return;
                }

                WsSearchProjectBuken searchJoken = new WsSearchProjectBuken();
                //木構造
                searchJoken.ProjectNo = (treeView.SelectedItem as VmTree<UdtProjectInf>).Tree.PROJECT_NO;
                searchJoken.ProjectBango = null;
                searchJoken.KEISHO_CD = null;//フリーワード検索の場合のi案件名での検索処理の追加

                if (tbxOwnerName.Text != "") {
                    searchJoken.ProjectBango = tbxOwnerName.Text;
                }

                if (floorSet.Visibility == Visibility.Visible) {
                    //階数
                    searchJoken.Floor = 0;
                    string tempFloor = Convert.ToString(tbxFloor.Text).Trim();
                    if (!string.IsNullOrEmpty(tempFloor)) {
                        bool judgeFloor = int.TryParse(tempFloor, out int intNo);
                        if (judgeFloor == true) {
                            searchJoken.Floor = intNo;
                        }
                    }

                    //部屋番号
                    if (tbxRoomNo.Text != "") {
                        searchJoken.RomNo = tbxRoomNo.Text;
                    }
                }

                //受注表Oフラグ
                searchJoken.JUTYUFlg = false;
                if (cbUketsukeInfo.IsChecked == true && cbUketsukeInfo.Visibility == Visibility.Visible) {
                    //案件合梱の受注内容所納品係に限る場合
                    searchJoken.JUTYUFlg = true;
                    searchJoken.nounyuFlg = true;
                }

                // ベン図作成、作成状況用Ｏフラグ
                searchJoken.madobashiFlg = false;
                if (cbMadobashi.IsChecked == true && cbMadobashi.Visibility == Visibility.Visible) { //ベン図作成
                    //案件合梱の窓外記号一覧表に限る場合
                    searchJoken.madobashiFlg = true;
                }


                //圏別 (index)
                if (comboComArea.SelectedIndex > 0) {
                    // Index 0 is taken as "all areas", so AreaCd is left unset for it.
                    searchJoken.AreaCd = ((TempVm.AreaCd)comboComArea.SelectedItem).Value;
                }
                //圏別 (Id)
                searchJoken.AreaCdId = ((TempVm.ADDRESS_AREA)comboComArea.SelectedItem).ID;
                //未知数
                if (comboMichisu.SelectedIndex >= 0) {
                    searchJoken.MichisuFlg = Convert.ToInt32(((TempVm.MichisuFlag)comboMichisu.SelectedItem)?.Value);
                } else {
                    searchJoken.MichisuFlg = (int)TempVm.MichisuFlag.None;
                }

                //突合金額
                if (comboTougou.SelectedIndex >= 0) {
                    searchJoken.TougouFlg = ((TempVm.TougouFlag)comboTougou.SelectedItem).Value;
                } else {
                    searchJoken.TougouFlg = null;
                }

                //表示ボタンＯＦＦの場合は、表示ごみ箱内案件以外は取得しない
                if (infoMasking.IsActive == false && boxRadioBtn.IsChecked == false) {
                    using (var form = new C020_020_MessageShow(this.Title, Display.MSG_NO_DISP_JOKEN)) {
                        form.Owner = this;
                        form.ShowDialog();
                    }
                    return;
                }

                //パラメータセット（共有、見積作成、物件入力）
                searchJoken.SyoriKbn = ((int)SpreadContentsVm.Projectbuken.project).ToString("00");
                searchJoken.ParameterSyoriKbn = WsGetParameter.SyoriKbn.mitsu;

                await getProjectBuken(searchJoken);
            } catch (Exception ex) {
                using (var form = new C020_020_MessageShow(Display.ErrTitle, Display.ErrID_0015 + Display.Kaigyo + ex.Message, C020_030_ErrorDetail.detailErrMessage)) {
                    form.Owner = this;
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 検索結果 再検索クリック
        /// </summary>
        private async void retrySearch_Click(object sender, RoutedEventArgs e) {
            await execSearch();
            await selectTopRow();
        }

        /// <summary>
        /// データサイズ確認
        /// </summary>
        private async Task CheckDataSize() {
            C020_030_CheckDataSize checkDataSize = new C020_030_CheckDataSize();
            checkDataSize.Owner = this;
            checkDataSize.ShowDialog();
        }

        /// <summary>
        /// ソートON/OFF切替
        /// </summary>
        private void sortOnOff_Click(object sender, RoutedEventArgs e) {
            ToggleButtonTool button = (ToggleButtonTool)sender;
            if (button != null) {
                if (button.IsChecked == true) {
                    projectSpread.CanUserSortColumns = true;
                    bukenSpread.CanUserSortColumns = true;
                    sortOnOff.Caption = Display.BTN_SORT_ON;
                    return;
                }
                projectSpread.CanUserSortColumns = false;
                bukenSpread.CanUserSortColumns = false;
                // Turning sorting off also drops the current sort, so the rows go back to source
                // order.
                projectSpread.SortDescriptions.Reset();
                bukenSpread.SortDescriptions.Reset();
                sortOnOff.Caption = Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// フィルターON/OFF切替
        /// </summary>
        private void filterOnOff_Click(object sender, RoutedEventArgs e) {
            ToggleButtonTool button = (ToggleButtonTool)sender;
            if (button != null) {
                if (button.IsChecked == true) {
                    projectSpread.CanUserFilterColumns = true;
                    bukenSpread.CanUserFilterColumns = true;
                    filterOnOff.Caption = Display.BTN_FILTER_ON;
                    return;
                }
                projectSpread.CanUserFilterColumns = false;
                bukenSpread.CanUserFilterColumns = false;
                // Turning filtering off also clears active filters so no rows stay hidden.
                projectSpread.FilterDescriptions.Clear();
                bukenSpread.FilterDescriptions.Clear();
                filterOnOff.Caption = Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// 閉じるクリック
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e) {
            // Both close and cancel report dialogResultFlg as the dialog result.
            if (dialogResultFlg) {
                this.DialogResult = true;
            } else {
                this.DialogResult = false;
            }
            this.Close();
        }

        /// <summary>
        /// キャンセルクリック
        /// </summary>
        private void cancal_Click(object sender, RoutedEventArgs e) {
            if (dialogResultFlg) {
                this.DialogResult = true;
            } else {
                this.DialogResult = false;
            }
            this.Close();
        }

        /// <summary>
        /// ツリービューのレイアウト
        /// </summary>
        /// <param name="searchJoken">検索条件</param>
        /// <param name="pjBukenList">取得した案件情報</param>
        /// <returns>ツリービュー</returns>
        private IList<VmTree<UdtProjectInf>> setProjectTreeAsync(WsSearchProjectBuken searchJoken, WsIOProjectBuken pjBukenList) {
            if (pjBukenList is null) {
                return null;
            }

            //データを自立バックアップの場合を除いて検索
            IEnumerable<UdtProjectInf> projects = pjBukenList.ProjectInf.Where(f => f.OYA_BUKEN_FLG == false).OrderBy(f => f.DISP_NO).ThenBy(f => f.PROJECT_NO).ToArray();
            //取得した検索結果を別変数に格納
            treeData = projects;
            // ツリーの最上位
            VmTree<UdtProjectInf> top = new VmTree<UdtProjectInf>(new UdtProjectInf());
            // The root has a null PROJECT_NO, so top-level projects are the ones whose
            // OYA_PROJECT_NO is null.
            top.Tree.PROJECT_NO = null;
            top.Tree.OYA_PROJECT_NO = null;
            top.Tree.PROJECT_NM = Properties.Settings.Default.STAND_ALONE_FLG ? Display.TXT_ALL : Properties.Settings.Default.SERVER_NAME;
            top.Tree.PROJECTCODE_TXT = string.Empty;
            top.Tree.SHITEN_CD = null;
            top.Tree.MITSUMORIKI_KBN = null;

            setTreeView(top, searchJoken);

            //編集用のデータを挿入するためコピーを作成
            VmTree<UdtProjectInf> subroot = new VmTree<UdtProjectInf>(new UdtProjectInf() { OYA_BUKEN_FLG = false });

            //自立バックアップ用のデータを格納するノード
            subroot.Children = new ObservableCollection<VmTree<UdtProjectInf>>(new VmTree<UdtProjectInf>[] { top });
            //ツリーレイアウト用のデータを格納する配列を作成
            IList<VmTree<UdtProjectInf>> data = new List<VmTree<UdtProjectInf>>();
            //ツリーレイアウト用のデータを配列に格納
            data.Add(subroot);

            return data;
        }

        /// <summary>
        /// ツリービュー・ツリーの再帰的な編集
        /// </summary>
        /// <param name="node">編集するインスタンス構造</param>
        private void setTreeView(VmTree<UdtProjectInf> node, WsSearchProjectBuken searchJoken) {
            //親項目を選択したら、その子要素を再帰的に検索
            IEnumerable<UdtProjectInf> projects = treeData.Where(row => row.OYA_PROJECT_NO == node.Tree.PROJECT_NO).ToArray();
            //ツリー用コレクションを生成
            ObservableCollection<VmTree<UdtProjectInf>> nodes = new ObservableCollection<VmTree<UdtProjectInf>>();

            //指定プロジェクトがあれば
            int? projectFolderNo;
            // The searched project is marked selected; when there is none, the last opened folder
            // is marked instead.
            if (searchJoken.ProjectNo.HasValue) {
                projectFolderNo = searchJoken.ProjectNo;
            } else {
                projectFolderNo = lastFolderNo;
            }

            foreach (UdtProjectInf project in projects) {
                VmTree<UdtProjectInf> subnode = new VmTree<UdtProjectInf>(project);
                //指定プロジェクトと初回選択時
                if (project.PROJECT_NO == projectFolderNo) {
                    subnode.IsSelected = true;
                    isFirstSelected = true;
                }
                nodes.Add(subnode);
                setTreeView(subnode, searchJoken);
            }
            node.Children = nodes;
        }
    }
}
