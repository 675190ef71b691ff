
/*
 * Moves the rows selected in the estimate spread under a newly added temporary breakdown row, then
 * saves the new hierarchy and display order on the server. After a successful save it rebinds the
 * tree node to the saved breakdown number and refreshes the estimate. Before a draft save, another
 * method checks whether another open panel can edit the same breakdown. A further method fetches
 * site management costs by property number from the web service.
 */
using Microsoft.Win32;
using GrapeCity.Windows.SpreadGrid;
using Newtonsoft.Json;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT_LIB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using K_BH_COMMON_LIB;


namespace K_ESCOMPASS_CLIENT.View {
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {

        #region [SpreadGrid系イベント処理メインメソッド]



        /// <summary>
        /// 内訳明細を下書き保存する際の確認処理を行う
        /// </summary>
        /// <param name="oldUchwakeNo">内訳番号</param>
        /// <returns>確認結果</returns>
        public async Task<bool> CheckCanSaveDetailDrammingAsync(long? oldUchwakeNo) {

            // Only panels whose view is valid take part in the check.
            var panels = Win.PanelList.Where(A => A.IsValidView)
                .Select(X => X.Panel).ToArray();

            // With one or no valid panel there is nothing to conflict with, so the check passes
            // without looping.
            if (panels.Count() > 1) {
                E010_MitsumoriPanel panel = new E010_MitsumoriPanel();
                foreach (var item in panels) {
                    panel = item as E010_MitsumoriPanel;
                    // Saving is refused when another valid panel shows the same breakdown number
                    // and can edit it. The panel running the check is also in the list, so it
                    // is skipped.
                    if (panel == this) continue;
                    // A conflict needs both the same breakdown number and CanEdit being true; a
                    // panel showing it read-only does not block the save.
                    if (panel.CurrentNode.Tree.UCHIWAKE_NO == oldUchwakeNo &&
                        panel.CanEdit == true) {

                        //他でも編集可能状態になっている
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion

        #region [回り工程処理]

        /// <summary>
        /// Returns false if nothing is selected or if the server call, the node lookup or the
        /// refresh fails; returns true only after every step finishes.
        /// </summary>
        public async Task<bool> kaisoIdoAsync() {
            //開いているスプレッドの取得と初期化
            KSpreadGrid spread = this.spread;
            bool fixBind = false;
            bool fixGrid = false;

            //内訳データの取得
            var addDatas = DataControl.GetUMainViewByAllRange(spread, fixGrid);
            // With no selected rows, no row is added and nothing is sent.
            if (addDatas.Count() == 0) {
                return false;
            }

            // The new row goes at the last row index, or one row further up in view types 2 and 3.
            int rowno = spread.Rows.Count - 1;      // 追加行
            if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3) { // 統合時
                rowno--;
            }

            #region 回り工程仮内訳処理

            //工程情報と工程_予定仮内訳の更新

            this.AddUchiwakeNewRow(rowno, 1, 0, 3, null, false); // "回り工程1"行の追加
            // Rows.Count is read after the add, so if the add inserts one row this equals rowno.
            // For example, with 10 rows rowno is 9; after the add there are 11 rows and genteiNo
            // is 9. In view types 2 and 3 both are 8.
            int genteiNo = spread.Rows.Count - 2;       // 応接仮内訳行Index行
            if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3) { // 統合時
                genteiNo = spread.Rows.Count - 3;
            }

            var genteiParent = ((SpreadBand)spread.Rows[genteiNo]).Tag as VmUchiwakeView;
            genteiParent.UchiwakeKihon.KARAGYO_FLG = false;
            DataControl.AddUchiwakeTree(genteiParent.UchiwakeKihon, Display.TXT_NO_NAME);

            #endregion

            #region [回り工程情報の設定]

            // 最後に選択していた仮内訳の下に階層構造を設定する
            var dic = DataControl.GetUMainViewAll(spread, fixGrid, fixBind);
            // Sorting by DISP_NO keeps the renumbering below in on-screen order.
            var uctViews = dic.OrderBy(A => A.Value.UchiwakeKihon.DISP_NO)
                .Select(A => A.Value).ToArray();

            //現在のデータビュー構造で設定を行う
            List<UdtIOUchiwakeInf> uchiwakeInfList = new List<UdtIOUchiwakeInf>();
            UdtIOUchiwakeInf uchiwakeInf = null;

            //回り工程画面表示順
            List<UdtUchiwakeDispNo> uchiwakeDispNolist = new List<UdtUchiwakeDispNo>();
            UdtUchiwakeDispNo uchiwakeDispNo = null;
            // iDispNo numbers the rows that stay and jDispNo numbers the moved rows; both start at
            // 1. With DISP_NO 1 to 5 and rows 2 and 4 selected, the moved rows get 1 and 2, and
            // the others get 1, 2 and 3.
            int iDispNo = 1;
            int jDispNo = 1;

            foreach (var kari in uctViews) {
                uchiwakeInf = kari.UchiwakeKihon;

                // A selected row is parented by the new row's temporary number because the new row
                // has no saved number yet.
                if (addDatas.Contains(kari)) {

                    //内訳に所加保プラン見積で新規で追加する行を、更新する
                    uchiwakeInf.OYA_UCHIWAKE_NO = null;

                    uchiwakeInf.OYA_KARI_UCHIWAKE_NO =
                        genteiParent.UchiwakeKihon.KARI_UCHIWAKE_NO;
                    uchiwakeInf.DISP_NO = jDispNo;
                    uchiwakeInfList.Add(uchiwakeInf);
                    jDispNo++;

                    continue;
                } else {
                    // Rows that stay are sent only as key and display-order records.
                    uchiwakeDispNo = new UdtUchiwakeDispNo();

                    uchiwakeDispNo.BUKEN_NO = uchiwakeInf.BUKEN_NO;
                    uchiwakeDispNo.UCHIWAKE_NO = uchiwakeInf.UCHIWAKE_NO;
                    uchiwakeDispNo.KARI_UCHIWAKE_NO = uchiwakeInf.KARI_UCHIWAKE_NO;
                    uchiwakeDispNo.DISP_NO = iDispNo;
                    uchiwakeDispNolist.Add(uchiwakeDispNo);
                    iDispNo++;
                }
            }


            // The new parent row is sent together with the moved rows.
            uchiwakeInfList.Add(genteiParent.UchiwakeKihon);

            //保存処理

            var wsPrm = new WsKaisoIdoPrm();
            wsPrm.IdosakiBukenNo = BukenInfo.BUKEN_NO;
            wsPrm.IdosakiKariUchiwakeNo = genteiParent.UchiwakeKihon.KARI_UCHIWAKE_NO;

            wsPrm.UchiwakeInfList = uchiwakeInfList;
            wsPrm.UchiwakeDetailList =
                genteiParent.UchiwakeDetail.Values.ToArray();
            wsPrm.UchiwakeDispNoList = uchiwakeDispNolist;

            // On a null result an error dialog is shown, and the tree and spread are not updated.
            var result = await KaisoIdoDownAsync(wsPrm);
            if (result == null) {
                MessageBox.Show(Win, Message.EZ999_006, Display.DLG_GET_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                //例外が発生した為、該当物件で回り工程は表示しません。
                return false;
            }

            //保存の結果を反映
            var makeDat = DataControl.GetBeshiOyaTreeNode(null,
                                                 wsPrm.IdosakiKariUchiwakeNo, null, null);

            //ツリー見直し
            if (makeDat == null)
                return false;

            // The result entry whose OPTION12 is "MITSUMORI" gives the saved number; First throws
            // InvalidOperationException if no entry matches.
            var wkResult = result.Where(A => A.OPTION12 == "MITSUMORI")
                                    .Select(A => A.HON_NO).First();
            makeDat.Tree.UCHIWAKE_NO = wkResult;
            // The node now refers to the saved number, so its temporary number is cleared.
            makeDat.Tree.KARI_UCHIWAKE_NO = null;

            foreach (var item in wsPrm.UchiwakeInfList) { item.UPDATE_CD = null; }
            foreach (var item in wsPrm.UchiwakeDetailList) { item.UPDATE_CD = null; }

            //ツリー再構成
            try {
                // Detaching the handler keeps the selection set here from triggering it; finally
                // reattaches it even if selecting throws.
                uchiwakeTree.SelectedItemChanged -= (uchiwakeTree_SelectedItemChanged);
                this.CurrentNode = makeDat;
                makeDat.IsSelected = true;
            } finally {
                uchiwakeTree.SelectedItemChanged += (uchiwakeTree_SelectedItemChanged);
            }

            #endregion

            //回り工程メニューの開発を行う。
            if (!await RefreshMitsumori())
                return false;

            // 見積もりの初期値は選択値＋内訳になる為。ここ必要です。
            spreadSelectRange(this.spread);

            return true;
        }

        #endregion

        #region [現場管理費処理]

        /// <summary>
        /// 現場管理費を取得する
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>取得結果</returns>
        public async Task<IEnumerable<UdtKagamiKingakuRet>> getGenbaKanrihiAFS(int? bukenNo) {
            var client = EsHttpClient.Instance;
            // The property number, which may be null, is sent through the shared client instance.
            var response = await client.SendRequestAsync<int?>(null, "E010_Mitsumori.svc/GetGenbakanrihiAFS", bukenNo);

            return ServiceUtility.GetResponseObject<IEnumerable<UdtKagamiKingakuRet>>(response);
        }

        #endregion

    }
}
