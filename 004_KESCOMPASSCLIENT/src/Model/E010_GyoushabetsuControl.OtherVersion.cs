// Members of E010_GyoushabetsuControl from another version of this screen, kept unchanged for reference.
// They are written against another framework (the ModelGyoushabetsu*/ModelMeisai* loaders, MitViewModel, MeisaiData.dsp*,
// ConnectAPI and E010_MitsumoriController of another product; ShowKKHkanryoMessage/UkeOIForm/DaUserData/DaMitsumori;
// ECommonHanyoMeisyouKbn/EMeisaishoIdx of another class declaration) and repeat jobs that the program's own members do;
// nothing in the build calls them, so this file stays out of the build, as .SpreadEvents and .AnbunJikkouGyouhiMehomeshoSetei do. The program member doing each job:
//   loading the detail tree, the summary and the details:
//     getGyoushabetsuMeisaiTreeAsync          -> RequestMeisaiTreeInfAsync (.MeisaiRequests, E010_Mitsumori.svc/GetGyoushabetsuMeisaiTree)
//     getShukeiDataAsync                      -> RequestGyoushabetsuShukeiAsync (.MeisaiRequests, GetGyoushabetsuShukeiList)
//     getGyoushabetsuMeisaiListAsync          -> RequestGyoushabetsuMeisaiAsync (.MeisaiRequests), which
//                                                GetGyoushabetsuMeisaiList (.GetGyoushabetsuMeisaiList) calls
//     getMeisaiDataInfAsync, getMeisaiDataDetailAsync, getMeisaiDataTekiyoAsync, getMeisaiDataOtherAsync
//                                             -> the members of the same names in .MeisaiRequests (GetMeisaiDataInf/Detail/Tekiyo/Other)
//     getGyoushabetsuDataAsync (called by .SpreadEvents) -> GetGyoushabetsuMeisaiList (.GetGyoushabetsuMeisaiList)
//     showShukeiDataAsync                     -> RequestGyoushabetsuShukeiAsync (.MeisaiRequests) with MakeShukeiView (.SetShukeiColumn)
//     showGyoushabetsuData                    -> GetGyoushabetsuMeisaiList (.GetGyoushabetsuMeisaiList) with MakeMeisaiView (.SetMeisaiColumn)
//   the allocation (warikake) screens and the switch between views:
//     kamokuWarikakeFunc                      -> E010_KamokubetsuControl.kamokuWarikakeFunc, which the
//                                                E010_010_KamokubetsuUpdate command calls
//     kamokuShitaMeisaiDetail                 -> E010_KamokubetsuControl.kamokuShitaMeisaiDetail
//     ChangeToGyoushabetsuAsync, ChangeToGyoushabetsuBeforeAsync, ChangeToGyoushabetsuAfterAsync, ChangeToNormalAsync
//                                             -> the members of the same names in .ModeSwitching,
//                                                which E010_MitsumoriPanel (E010_MitsumoriPanel.SwitchModes.xaml.cs) calls
//   the range-selection input:
//     inputSelectCell (called by .SpreadEvents) -> isDoubleClickValueAsync (.IsDoubleClickValueAsync)
//     createSelectHanyoWinAsync               -> createSelectHanyoWinAsync (.CreateSelectHanyoWinAsync)
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN;
using BRATEFEN.Common;
using BRATEFEN.Functions;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Properties;
using GrapeCity.Windows.SpreadGrid.Designer;
using GrapeCity.Windows.SpreadGrid.Layout;
using K_ESCOMPASS_CLIENT.API;
using K_ESCOMPASS_CLIENT.Utility;
using System.Net.Http;
using System.Windows.Media.Animation;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT_USER.Utility;
using GrapeCity.Windows.SpreadGrid.Calculation;
using GrapeCity.Windows.SpreadGrid.Excel;
using GrapeCity.Windows.SpreadGrid.Input;
using GrapeCity.Windows.SpreadGrid.Primitives;
using GrapeCity.Windows.SpreadGrid.Processing;
using GrapeCity.Windows.SpreadGrid.Renderers;
using GrapeCity.Windows.SpreadGrid.Smart;
using K_COLLECTION_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.DataAccess;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DAcess;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_SELECTION_POPUP;
using SYMETEC_ASYNC.ui_utility;
using System.Data;
using System.Windows.Input;
using static SYMETEC_COMMON_LIB.DataAccess.DaUserData;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.messageBox;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Enum;
using System.Reflection;
using SYMETEC_COMMON_LIB.DataObject.Enum;
using SYMETEC_COMMON_LIB.CustomControl;
using SYMETEC_COMMON_LIB;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_CLIENT_LIB.Enum;
using K_ESCOMPASS_CLIENT_LIB.DataObject.Dao;
using K_ESCOMPASS_COMMON_LIB.DataObject.Dao;
using K_ESCOMPASS_COMMON_LIB.Enum.CommonEnumModel;
using static SYMETEC_COMMON_LIB.Utility.CommonUtility;
using K_ESCOMPASS_CLIENT_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB.Model;
using K_ESCOMPASS_CLIENT.Utility.Api;
using gc = GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utilisty;
using IG_CLIENT_CUSTOM.CommonUtility;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_GyoushabetsuControl
    {
        // ---- loading the detail tree, the summary and the details ----
        /// <summary>
        /// 行者別情報データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtGyoushabetsuMeisaiTreeRet>> getGyoushabetsuMeisaiTreeAsync() {


            // Builds the tree request from the session's SyokuchiCode setting and from the
            // ESTIMATE_NO and REVISION_NO that MitViewModel currently holds, so MitViewModel must
            // already point at the estimate being shown; no other field of the request is set.
            WsMitsumoriInitializePrm prm = new WsMitsumoriInitializePrm();
            prm.SYOKUCHI_CD = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SessionSyokuchiCode;
            prm.ESTIMATE_NO = this.MitViewModel.ESTIMATE_NO;
            prm.REVISION_NO = this.MitViewModel.REVISION_NO;

            // A fresh loader is made on each call and its result is returned unchanged, with no
            // null check at this level.
            var modelGyoushabetsuMeisaiTree = new ModelGyoushabetsuMeisaiTree();
            return await modelGyoushabetsuMeisaiTree.LoadDataAsync(prm);
        }

        /// <summary>
        /// 集計データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<Boolean> getShukeiDataAsync() {
            // The summary request is keyed only by the selected tree node, so CurrentNode and its
            // UserData must be set; showShukeiDataAsync calls this only after it has filtered out
            // nodes whose GYOUSYA_NO is -1.
            WsGyoushabetsuShukeiListPrm prm = new WsGyoushabetsuShukeiListPrm();

            prm.ESTIMATE_NO = CurrentNode.UserData.ESTIMATE_NO;
            prm.REVISION_NO = CurrentNode.UserData.REVISION_NO;
            prm.GYOUSYA_NO = CurrentNode.UserData.GYOUSYA_NO;

            // Both RUIKEI_* flags are sent as true on every call; nothing in this method turns
            // either one off.
            prm.RUIKEI_ZEIKOMI_KG_FLG = true;
            prm.RUIKEI_ZEINUKI_KG_FLG = true;

            var modelGyoushabetsuShukeiList = new ModelGyoushabetsuShukeiList();
            // The loaded result goes straight into ShukeiData, replacing what the previous node
            // left there even when the new result is null.
            this.ShukeiData = await modelGyoushabetsuShukeiList.LoadDataAsync(prm);

            // On a null result the method stops before ShukeiView is rebuilt and before setSogokei
            // runs, and showShukeiDataAsync then returns false without calling
            // showViewShukeiAsync.
            if (this.ShukeiData == null) return false;

            // A new collection object replaces ShukeiView instead of clearing the old one, so
            // anything still holding the old reference keeps the old rows; setSogokei runs only
            // after this replacement.
            this.ShukeiView = new ObservableCollection<VmGyoushabetsuShukeiView>();

            // 総合計取得
            await setSogokei();

            return true;
        }

        /// <summary>
        /// 明細データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<WsMeisaiData> getGyoushabetsuMeisaiListAsync(WsGyoushabetsuMeisaiListPrm prm) {
            // The returned WsMeisaiData carries the ErrorCode that showGyoushabetsuData branches
            // on, and that method dereferences the result in every branch, so the loader must
            // return an object.
            var modelGyoushabetsuMeisaiList = new ModelGyoushabetsuMeisaiList();

            var data = await modelGyoushabetsuMeisaiList.LoadDataAsync(prm);


            return data;
        }

        /// <summary>
        /// 明細データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<WsMeisaiData> getMeisaiDataInfAsync(WsMeisaiSelect info) {
            // Each of these four fetchers makes a new model object per call and forwards the same
            // WsMeisaiSelect unchanged; they differ only in which model and method answer, and
            // share no state between calls.
            ModelMeisaiInf modelMeisaiInf = new ModelMeisaiInf();
            return await modelMeisaiInf.GetMeisaiDataInfAsync(info);
        }

        /// <summary>
        /// 明細データ取得(詳細)
        /// </summary>
        /// <returns></returns>
        private async Task<WsMeisaiData> getMeisaiDataDetailAsync(WsMeisaiSelect info) {
            ModelMeisaiDetail modelMeisaiDetail = new ModelMeisaiDetail();
            return await modelMeisaiDetail.GetMeisaiDeitalDataAsync(info);
        }

        /// <summary>
        /// 明細データ取得(摘要)
        /// </summary>
        /// <returns></returns>
        private async Task<WsMeisaiData> getMeisaiDataTekiyoAsync(WsMeisaiSelect info) {
            ModelMeisaiTekiyo modelMeisaiTekiyo = new ModelMeisaiTekiyo();
            return await modelMeisaiTekiyo.GetMeisaiTekiyoDataAsync(info);
        }

        /// <summary>
        /// 明細データ取得(その他)
        /// </summary>
        /// <returns></returns>
        private async Task<WsMeisaiData> getMeisaiDataOtherAsync(WsMeisaiSelect info) {
            ModelMeisaiOther modelMeisaiOther = new ModelMeisaiOther();
            return await modelMeisaiOther.GetMeisaiOtherDataAsync(info);
        }

        /// <summary>
        /// 選択された障害物情報を取得する
        /// </summary>
        /// <param name="kyouryokuGyoushaNo">行者番号</param>
        private async Task<bool> getGyoushabetsuDataAsync(int? kyouryokuGyoushaNo) {
            //障害物を表示する
            var shogaibutsuControl = new E010_ShogaibutsuControl();

            // Each call builds a fresh obstacle control that takes over this control's
            // userColorChangedPos; nothing it loads outlives the call except what is copied into
            // Win below.
            shogaibutsuControl.userColorChangedPos = this.userColorChangedPos;
            //障害物を登録する為に必要
            WsMitsumoriInitializeInf setData = new WsMitsumoriInitializeInf();
            // The request combines only _SyokuchiItem from the shared MitsumoriInitData with the
            // estimate and revision of the selected node, and _GyoushaWk is cleared explicitly.
            setData._SyokuchiItem = MitsumoriInitData._SyokuchiItem;
            setData._EstimateNo = CurrentNode.UserData.ESTIMATE_NO;
            setData._EstimateRev = CurrentNode.UserData.REVISION_NO;
            setData._GyoushaWk = null;
            // A node whose GYOUSYA_NO is -1 takes the contractor number from its parent and keeps
            // its own MOTO_TEI_KBN: a child with MOTO_TEI_KBN 94 under a parent with GYOUSYA_NO 12
            // sends _GyoushaNo 12 and _MotoTeiKbn 94. Such a node must therefore have a parent.
            if (CurrentNode.UserData.GYOUSYA_NO == -1) {
                setData._GyoushaNo = CurrentNode.Parent.UserData.GYOUSYA_NO;
                setData._MotoTeiKbn = CurrentNode.UserData.MOTO_TEI_KBN;
            } else if (CurrentNode.UserData.MOTO_TEI_KBN != null) {
                // Otherwise the node's own contractor number is used, and _MotoTeiKbn is sent only
                // when the node has one; in the last branch it keeps the default of the new
                // object.
                setData._MotoTeiKbn = CurrentNode.UserData.MOTO_TEI_KBN;
                setData._GyoushaNo = CurrentNode.UserData.GYOUSYA_NO;
            } else {
                setData._GyoushaNo = CurrentNode.UserData.GYOUSYA_NO;
            }
            // The cooperating contractor number comes from the caller unchanged and may be null.
            setData._KyouryokuGyoushaNo = kyouryokuGyoushaNo;

            //事前に取得したGyoushaNo, KyoryokuGyoushaNoで取得する
            shogaibutsuControl.MitsumoriInitData = setData;

            //ShogaibutsuControl.MitsumoriInitDataを初期化
            if (shogaibutsuControl.MitsumoriInitData != null) {
                // When the obstacle request fails, _170Window is reset through ReInitializeData
                // and Win.ShogaibutsuList keeps its previous list; _170Window must be an
                // E010_170_GyoushabetsuShogaibutsuList, or the cast throws.
                if (!await shogaibutsuControl.SelectSendGetDataAsync()) {
                    ((E010_170_GyoushabetsuShogaibutsuList)Win._170Window).ReInitializeData();
                    return false;
                }
                //障害物一覧データを取得する
                Win.ShogaibutsuList = shogaibutsuControl.MitsumoriInitData.ShogaibutsuLists;
                //障害物一覧画面表示
                ((E010_170_GyoushabetsuShogaibutsuList)Win._170Window).ShowInfo();
            }
            // True is returned once the list is copied into Win and ShowInfo has refreshed the
            // obstacle window.
            return true;
        }

        // ---- showing the summary and the details ----
        /// <summary>
        /// 集計データを表示する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showShukeiDataAsync() {
            // 現在表示中の集計データを退避
            Win.CurrentShukeiInfo = await CreateShukeiCurrentInfAsync();

            // エラー表示をクリア
            Spread.RemoveCustomCellStyle();

            // 集計可能なものだけ集計データを表示
            if (this.ShukeiView != null)
                this.ShukeiView.Clear();

            // Saving CurrentShukeiInfo, removing the custom cell styles, clearing ShukeiView and
            // this header reset run for every node, in that order, so the summary on screen is
            // saved before anything is cleared.
            clearHeaderValue();

            // A node with GYOUSYA_NO -1 gets no summary request: the method reports success with
            // the summary and header left cleared.
            if (CurrentNode.UserData.GYOUSYA_NO == -1)
                return true;

            // 行者別集計データ取得
            var resultFlg = await getShukeiDataAsync();
            // A failed load leaves the view cleared and skips showViewShukeiAsync.
            if (!resultFlg)
                return false;

            // 集計データ表示
            var showViewFlg = await showViewShukeiAsync();
            if (!showViewFlg)
                return false;

            return true;
        }

        /// <summary>
        /// 行者別情報を表示する
        /// </summary>
        /// <param name="udtTree">行者ツリー情報</param>
        public async Task<bool> showGyoushabetsuData(UdtGyoushabetsuMeisaiTreeRet udtTree) {
            // ヘッダ部分の情報を表示
            CategoryViewCollection items = new CategoryViewCollection();
            // The header collection only references the panel's category controls and its four
            // contractor total values; ConsCategory is taken from the panel's ConsInfCategory.
            items.MitsumoriCategory = this.Panel.MitsumorCategory;
            items.EndUserCategory = this.Panel.EndUserCategory;
            items.BukkenCategory = this.Panel.BukkenCategory;
            items.ConstructionCategory = this.Panel.ConstructionCategory;
            items.NohinsakiInfCategory = this.Panel.NohinsakiInfCategory;
            items.NebikiCategory = this.Panel.NebikiCategory;
            items.ValGyoushaSogokei_1 = this.Panel.ValGyoushaSogokei_1;
            items.ValGyoushaKaisoKei_1 = this.Panel.ValGyoushaKaisoKei_1;
            items.ValGyoushaSogokei_2 = this.Panel.ValGyoushaSogokei_2;
            items.ValGyoushaKaisoKei_2 = this.Panel.ValGyoushaKaisoKei_2;

            items.ConsCategory = this.Panel.ConsInfCategory;

            Boolean result;

            // The header is drawn first; if it fails, no detail request is sent.
            result = await MeisaiData.dspHEADER_CATEGORY(
                this.MitViewModel,
                null,
                null,
                items
            );

            // On a header failure the content hosted in _605Pane (the Tag of its
            // KWindowsFormsHost) is placed in a new window owned by Win, without a taskbar entry,
            // not resizable, titled with the pane header and sized to its content; the window is
            // stored in Win._605Window but not shown here, and false is returned.
            if (!result) {
                var dock = this.Win._605Pane;
                System.Windows.Window win = new System.Windows.Window();
                win.SizeToContent = SizeToContent.WidthAndHeight;
                win.Owner = this.Win;
                win.ShowInTaskbar = false;
                win.ResizeMode = ResizeMode.NoResize;
                win.Title = dock.Header.ToString();
                win.Content = ((KWindowsFormsHost)dock.Content).Tag;
                Win._605Window = win;
                return result;

            }
            // スプレッドデータ取得
            WsGyoushabetsuMeisaiListPrm prm = new WsGyoushabetsuMeisaiListPrm();
            // Estimate, revision and MOTO_TEI_KBN come from udtTree, but a -1 contractor number is
            // replaced from CurrentNode.Parent rather than from udtTree, so for such an entry
            // CurrentNode must have a parent.
            prm.ESTIMATE_NO = udtTree.ESTIMATE_NO;
            prm.REVISION_NO = udtTree.REVISION_NO;
            if (udtTree.GYOUSYA_NO == -1) {
                prm.GYOUSYA_NO = CurrentNode.Parent.UserData.GYOUSYA_NO;
            } else {
                prm.GYOUSYA_NO = udtTree.GYOUSYA_NO;
            }
            prm.MOTO_TEI_KBN = udtTree.MOTO_TEI_KBN;
            // wsDataAll is dereferenced in every branch below without a null check.
            var wsDataAll = await getGyoushabetsuMeisaiListAsync(prm);
            //初回表示の場合
            if (Win.CurrentMeisaiInfo == null || wsDataAll.ErrorCode == 2) {
                // The enclosing test sends the first display (no CurrentMeisaiInfo yet) and every
                // ErrorCode 2 into this block, and every path through it returns false, so details
                // are drawn only when CurrentMeisaiInfo is set and ErrorCode is not 2. On the
                // first display or when _ModeKbn is 1, only ErrorCode -1 or -2 produces a log line
                // and an alert.
                if (Win.CurrentMeisaiInfo == null || Win.CurrentMeisaiInfo._ModeKbn == 1) {
                    //エラーメッセージの表示のみ
                    if (wsDataAll.ErrorCode == -1) {
                        E010_MitsumoriController.WriteLog("スプレッドの装飾記録失敗");
                        E010_MitsumoriController.AlertMessage(this.Win, "装飾記録情報取得失敗");
                    } else if (wsDataAll.ErrorCode == -2) {
                        E010_MitsumoriController.WriteLog("明細情報記録失敗");
                        E010_MitsumoriController.AlertMessage(this.Win, "明細情報取得失敗");
                    }
                    return false;
                } else {
                    // Reached only when CurrentMeisaiInfo exists, its _ModeKbn is not 1 and
                    // ErrorCode is 2.
                    E010_MitsumoriController.WriteLog("見積画面に遷移(個別表示)スプレッドの装飾記録失敗");
                    // A message goes to URL_MITSUMORI_EW with Win's connection and reception
                    // parameters; a non-null reply closes Win, a null reply leaves it open, and
                    // false is returned either way.
                    string rslt = ConnectAPI.SendToAPI<VmCommonMessage>(UdtCommonDefine.URL_MITSUMORI_EW, Win._ewConnectPara, Win._ewReceptionPara, false);
                    if (null != rslt) {
                        this.Win.Close();
                    }
                    return false;
                }
            }
            //行者情報に赤色が存在するか判断
            if (wsDataAll.ErrorCode == -2) {
                // ErrorCode -2 only warns here, and the details are still drawn afterwards; name2
                // starts empty, so when no test below matches, the alert shows name1 alone.
                String name1 = "【赤色】";
                String name2 = "";

                //赤フラグから色の判別
                if ((CurrentNode.UserData.SIR_KAKUNIN_FLG == "0" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "2" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "4" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "6") && CurrentNode.UserData.KIJUN_BI != MitViewModel.KIJUN_BI) {
                    //基準日が異なる
                    name2 = "[基準日が最新でない]";
                }
                // The three tests are independent and each may overwrite name2, so the last match
                // wins: with SIR_KAKUNIN_FLG "6", a KIJUN_BI differing from MitViewModel's and
                // both IS_THAN_* flags true, all three match and the third text is shown; "2"
                // appears only in the first two lists.
                if ((CurrentNode.UserData.SIR_KAKUNIN_FLG == "1" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "2" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "5" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "6") && CurrentNode.UserData.IS_THAN_GYOUSHU == true) {
                    //他行者実週が存在する
                    name2 = "[他行者実週が存在]";
                }
                if ((CurrentNode.UserData.SIR_KAKUNIN_FLG == "3" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "4" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "5" || CurrentNode.UserData.SIR_KAKUNIN_FLG == "6") && CurrentNode.UserData.IS_THAN_TOKUZYOUREN == true) {
                    //他行者特上連が存在する
                    name2 = "[他行者特上連が存在]";
                }

                E010_MitsumoriController.WriteLog("行者別情報取得失敗【" + name2 + "】");
                E010_MitsumoriController.AlertMessage(this.Win, name1 + name2);
            }
            // ErrorCode -1 likewise logs and alerts without stopping the display.
            if (wsDataAll.ErrorCode == -1) {
                E010_MitsumoriController.WriteLog("明細情報取得失敗");
                E010_MitsumoriController.AlertMessage(this.Win, "明細情報取得失敗");
            }

            // dspMEISAI receives the whole response first; if it fails, the method ends before
            // MeisaiView is touched.
            result = await MeisaiData.dspMEISAI(this.MitViewModel, wsDataAll);
            if (!result)
                return false;

            //取得したデータを退避
            if (Win.ShogaibutsuCnd == 0) {
                // This block runs only while Win.ShogaibutsuCnd is 0 and then increments it, so
                // Dec() and the saving of old_Hantei (null becomes 0) and old_Index (null becomes
                // empty) happen the first time this point is reached; nothing in this method
                // resets the counter.
                wsDataAll.Dec();
                this.Win.old判定 = wsDataAll.old_Hantei == null ? 0 : wsDataAll.old_Hantei.Value;
                this.Win.oldインデックス = wsDataAll.old_Index == null ? string.Empty : wsDataAll.old_Index;
                Win.ShogaibutsuCnd++;
            }

            // MeisaiView is emptied in place and refilled by dspMEISAI_LIST; when it is null, null
            // is passed on.
            if (this.MeisaiView != null)
                this.MeisaiView.Clear();

            result = await MeisaiData.dspMEISAI_LIST(
                this.MitViewModel,
                this.MeisaiView,
                wsDataAll.gyoushabetsuMeisaiList
            );
            if (!result)
                return false;

            // Column and row properties are applied after the list is filled, since both calls
            // take MeisaiView.
            await SYMETEC_CLIENT_CUSTOM.SpreadHelper.SetColumnProperty(this.Spread, MeisaiView);
            await SYMETEC_CLIENT_CUSTOM.SpreadHelper.SetRowProperty(this.Spread, MeisaiView);

            // Clearing first keeps exactly three header rows, in the order ROW1, ROW2, ROW3,
            // however often the method runs.
            Spread.HeaderRowHeights.Clear();
            Spread.HeaderRowHeights.Add(UdtSpreadDefine.SPREAD_ROW1_HEADER_HEIGHT);
            Spread.HeaderRowHeights.Add(UdtSpreadDefine.SPREAD_ROW2_HEADER_HEIGHT);

            Spread.HeaderRowHeights.Add(UdtSpreadDefine.SPREAD_ROW3_HEADER_HEIGHT);

            // The loop starts at 1, so row 0 keeps its own height and state; with 5 rows, rows 1
            // to 4 get the standard height and the Normal state.
            for (int i = 1; i < this.Spread.Rows.Count; i++) {
                this.Spread.Rows[i].Height = UdtSpreadDefine.SPREAD_ROW2_ALL_DEPT_STANDARD_HEIGHT;
                this.Spread.Rows[i].State = RowDisplayState.Normal;
            }

            // updateRow runs only for a non-empty list; gyoushabetsuMeisaiList must not be null,
            // since Count is read.
            if (wsDataAll.gyoushabetsuMeisaiList.Count > 0) {
                //表を更新する
                updateRow();
            }

            // 表示のスケジュール
            string msg = this.CurrentNode.UserData.YOTEI_HYOUJI_TEXT;
            // When the node has no schedule text, NohinYoteiMsg keeps the text it already had,
            // such as that of the node shown before.
            if (msg != null) {
                this.Panel.NohinsakiInfCategory.NohinYoteiMsg.Text
                    = this.CurrentNode.UserData.YOTEI_HYOUJI_TEXT;
            }

            //行者NG_OKを退避
            this.MeisaiData.GyoushaNg = this.CurrentNode.UserData.NG_OK;

            // 表示する項目の状態の取得
            await getColumnCheckAsync();

            // 横取りデータ取得 表示
            result = await MeisaiData.dspMEISAI_OTHER(
                this.MitViewModel,
                this.CurrentNode,
                wsDataAll);
            // dspMEISAI_OTHER receives the node as well as the response; a failure here skips the
            // column setup, the sorting and the summary display.
            if (!result)
                return false;

            //行者CD等入力用ダイアログ以外を表示
            for (int i = (int)UdtMitsumoriList.gyoushabetsu.CHECK_FLG; i < (int)UdtMitsumoriList.gyoushabetsu.TYPE_SOFT; i++) {
                // Both loops stop before their upper bound, so CHECK_FLG up to the column before
                // TYPE_SOFT, and ORDER_KG up to the column before PROJECT_ID, become visible; the
                // ranges follow the declaration order of UdtMitsumoriList.gyoushabetsu.
                Spread.Columns[i].Visible = true;
            }

            //出力ページ設定用ダイアログ表示追加
            for (int i = (int)UdtMitsumoriList.gyoushabetsu.ORDER_KG; i < (int)UdtMitsumoriList.gyoushabetsu.PROJECT_ID; i++) {
                Spread.Columns[i].Visible = true;
            }
            //非表示にしていた業者展開比率列を表示する
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.YesOrNo == K_ESCOMPASS_CLIENT.Properties.Settings.Default.Hyouji_Hituyou) {
                // Both optional columns depend on the same settings comparison, so they appear
                // together or not at all; this method only ever makes them visible and never hides
                // them.
                this.Spread.Columns[(int)UdtMitsumoriList.gyoushabetsu.GYOUSHA_TENKAI_HI].Visible = true;
            }
            //新搬量金額必要の場合表示
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.YesOrNo == K_ESCOMPASS_CLIENT.Properties.Settings.Default.Hyouji_Hituyou) {
                this.Spread.Columns[(int)UdtMitsumoriList.gyoushabetsu.KYOSEI_KINGAKU_VALUE].Visible = true;
            }

            SpreadHelper.SetColumnsReadOnly(this.Spread, new int[] { (int)UdtMitsumoriList.gyoushabetsu.FUKA_KEISU });

            // スプレッドの並び替え処理を行う
            updateSpreadSort();

            // 集計データ表示
            var showViewFlg = await this.showViewShukeiAsync();
            // The summary is redrawn after sorting; a failure here returns false before the undo
            // history is reset.
            if (!showViewFlg)
                return false;

            // Undo Redo 最初の状態でセット
            gyoushabetsuUndoRedo.Initialize();

            // The undo history is initialized last, so its starting point is the fully loaded and
            // sorted grid; any earlier return leaves the previous history in place.
            return true;
        }

        // ---- allocation (warikake) ----
        #region //割掛機能
        public async System.Threading.Tasks.Task<bool> kamokuWarikakeFunc()
        {
            // The progress popup object is created before the try so that the general catch can
            // close it.
            ShowKKHkanryoMessage EndInfo = new ShowKKHkanryoMessage();
            UkeOIForm ukeOIForm = null;
            List<DataSet> pOutDataSets = null;
            try
            {
                OutputDataParameter pOutParameter = new OutputDataParameter();
                List<DataSet> pOutDataSets2 = null;
                // The progress popup is shown before any data is read.
                EndInfo.showWindowPopup(Panel.mainWindow, "\n" + K_ESCOMPASS_COMMON_LIB.Common.Ccommon.ini.progressMsgKK);

                //割掛け設定データ準備
                var dataRecordSet = DataRecordSetStatic.getmConfigWarikakeSettingInfoData();
                // The allocation settings are taken from the first returned DataSet, read as a
                // DataParam, and from its first external table.
                pOutDataSets2 = await DaUserData.getDataNoneTran(pOutParameter, dataRecordSet);
                var result2 = (DataParam)pOutDataSets2[0];
                var resultDataSetTmp = result2.ExternalDataTables[0];
                DataTable resultDataSet = null;
                // With no stored settings row, the first table of the initial settings data is
                // used instead, so Rows[0] below reads either the stored row or the initial one;
                // the initial table must itself hold a row.
                if (resultDataSetTmp.Rows.Count == 0)
                {
                    resultDataSet = DataRecordSetStatic.getmConfigWarikakeSettingInitInfoData().Tables[0];
                }
                else
                {
                    resultDataSet = resultDataSetTmp;
                }
                // The chosen settings row is kept on the panel as WarikakeSetDataRow;
                // kamokuShitaMeisaiDetail reads the same settings but hands them to its dialog
                // instead.
                this.Panel.WarikakeSetDataRow = resultDataSet.Rows[0];

                //【５２－地方－１０を導入するに伴い追加】
                //主任技術
                int DISP_SHUNIN_GIJUTSU_KOUSHU_FS = (resultDataSet.Rows[0]["DISP_SHUNIN_GIJUTSU_KOUSHU_FS"] == System.DBNull.Value ? 0 : (int)resultDataSet.Rows[0]["DISP_SHUNIN_GIJUTSU_KOUSHU_FS"]);

                //現場代理人
                int DISP_GENBA_DAIRININ_KOUSHU_FS = (resultDataSet.Rows[0]["DISP_GENBA_DAIRININ_KOUSHU_FS"] == System.DBNull.Value ? 0 : (int)resultDataSet.Rows[0]["DISP_GENBA_DAIRININ_KOUSHU_FS"]);

                //マスター項目初回ロード
                var dataRecordSetIChi = DataRecordSetStatic.getmIchiran644Info();
                // The two DISP_* values above turn DBNull into 0 and otherwise unbox the cell as
                // int, so those columns must hold int values; the list master is then loaded the
                // same way as the settings.
                pOutDataSets = await DaUserData.getDataNoneTran(pOutParameter, dataRecordSetIChi);
                var result = (DataParam)pOutDataSets[0];
                DataTable resultDataSetIchi = result.ExternalDataTables[0];

                E010_MitsumoriCommon commonFunc = new E010_MitsumoriCommon();
                // Only this path passes the two DISP_* values to initialize;
                // kamokuShitaMeisaiDetail calls initialize without them.
                ukeOIForm = await commonFunc.initialize(Panel.mainWindow, Panel.parentWindow, Tree, Panel.SelKamokuKbn_1, Panel.SelKamokuKbn_2, true, null, false, DISP_SHUNIN_GIJUTSU_KOUSHU_FS, DISP_GENBA_DAIRININ_KOUSHU_FS);
                Panel.Initialize(ukeOIForm);

                // On SUCCESS_NO_DATA the main window is disabled first, so it takes no input while
                // the stop message, the ShojiMode action on the last result and 処理中止確認 run in
                // turn; it is then closed and false is returned.
                if (ukeOIForm.LastExecResult.ServiceExecStatus == SERVICE_EXEC_RESULT.SUCCESS_NO_DATA)
                {
                    this.Panel.mainWindow.IsEnabled = false;
                    await InputMessageTeian.InfoWindowPopup(Panel.mainWindow, "\n" + Ccommon.ini.progressMsgStop);
                    await ukeOIForm.LastExecResult.ShojiMode.executeAsync(ukeOIForm.LastExecResult);
                    await 処理中止確認(Panel.mainWindow);
                    this.Panel.mainWindow.Close();
                    return false;
                }
                // Any other status returns true after Panel.Initialize has received the form.
                return true;
            }
            catch (ExecutApplicationException ex)
            {
                // Catching ExecutApplicationException first keeps it out of the general catch, so
                // it leaves unwrapped and without the popup being closed here.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception closes the progress popup, puts its message and stack trace
                // on the clipboard and is rethrown wrapped in ExecutApplicationException.
                if (EndInfo != null)
                {
                    EndInfo.closeInfoWindow();
                }
                System.Windows.Clipboard.SetText(ex.Message + ex.StackTrace);
                throw new ExecutApplicationException(ex);
            }
        }
        #endregion

        // ---- allocation on the detail-under-category screen ----
        #region　割掛機能（科目下明細詳細画面）
        public async System.Threading.Tasks.Task<bool> kamokuShitaMeisaiDetail()
        {
            ShowKKHkanryoMessage EndInfo = new ShowKKHkanryoMessage();
            UkeOIForm ukeOIForm = null;
            E010_020_ShinkiTourokuWarikake showWindow = null;
            List<DataSet> pOutDataSets = null;
            SERVICE_EXEC_RESULT status = default(SERVICE_EXEC_RESULT);
            try
            {
                //active画面の画面編集中の数量チェック
                E010_MitsumoriCommon comm = new E010_MitsumoriCommon();
                // The active panel's in-progress edit is validated before anything else; on
                // failure the method returns false without showing the popup or reading any data.
                var check = comm.MitsumoriMei_BlurValidatingCheckNew(Panel.ActivePanel.spreadIndexCache, Panel.ActivePanel.DataControl, Spread, Panel.ActivePanel.ViewModel.KamokuFs);
                if (check == false)
                {
                    return false;
                }

                OutputDataParameter pOutParameter = new OutputDataParameter();
                List<DataSet> pOutDataSets2 = null;
                EndInfo.showWindowPopup(Panel.mainWindow, "\n" + K_ESCOMPASS_COMMON_LIB.Common.Ccommon.ini.progressMsgKK);

                //割掛け設定データ準備
                var dataRecordSet = DataRecordSetStatic.getmConfigWarikakeSettingInfoData();
                pOutDataSets2 = await DaUserData.getDataNoneTran(pOutParameter, dataRecordSet);
                var result2 = (DataParam)pOutDataSets2[0];
                var resultDataSetTmp = result2.ExternalDataTables[0];

                DataTable resultDataSet = null;
                // Uses the same fallback to the initial settings table as kamokuWarikakeFunc, but
                // here the settings table goes to the dialog instead of onto the panel.
                if (resultDataSetTmp.Rows.Count == 0)
                {
                    resultDataSet = DataRecordSetStatic.getmConfigWarikakeSettingInitInfoData().Tables[0];
                }
                else
                {
                    resultDataSet = resultDataSetTmp;
                }

                //マスター項目取得
                var dataRecordSetIChi = DataRecordSetStatic.getmIchiran644Info();
                pOutDataSets = await DaUserData.getDataNoneTran(pOutParameter, dataRecordSetIChi);
                var result = (DataParam)pOutDataSets[0];
                DataTable resultDataSetIchi = result.ExternalDataTables[0];

                E010_MitsumoriCommon commonFunc = new E010_MitsumoriCommon();
                ukeOIForm = await commonFunc.initialize(Panel.mainWindow, Panel.parentWindow, Tree, Panel.SelKamokuKbn_1, Panel.SelKamokuKbn_2, true, null, false);

                //セルの位置を記憶
                var spreadIndex = Panel.GetPanelContext().DataControl.GetSpreadIndex(Spread, Spread.SelectedRanges[0]);
                // The selection is captured before Panel.Initialize runs: spreadIndex needs at
                // least one selected range in Spread, and rowNo, kamokuKg and dainiKamoku come
                // from the tree's selected item, which must not be null.
                int rowNo = Tree.ViewModel.SelectedItem.KAMOKU_KG_ROW;
                decimal kamokuKg = Tree.ViewModel.SelectedItem.KAMOKU_KG;
                int dainiKamoku = Tree.ViewModel.SelectedItem.DAINI_KAMOKU_FS;

                Panel.Initialize(ukeOIForm);

                
                // With no form the dialog is skipped and the method still returns true.
                if (ukeOIForm != null)
                {
                    //新規
                    showWindow = new E010_020_ShinkiTourokuWarikake(Tree, resultDataSet, resultDataSetIchi, rowNo, kamokuKg, dainiKamoku);

                    // The dialog runs inside a WindowWait scope, and a cancel reported by its
                    // controller returns false at once.
                    using (Helper.WindowWait wait = new Helper.WindowWait(showWindow))
                    {
                        showWindow.ShowDialog();
                        //コントローラを使ってキャンセルによる終了判定
                        if (showWindow.Controller.IsCanceled) return false;
                    }
                    // The progress popup is closed only once the dialog has returned without a
                    // cancel.
                    EndInfo.closeInfoWindow();
                    // Without OIData the parent window's active panel is blocked with the stop
                    // message, the ShojiMode action runs, 処理中止確認 is awaited, and the block is
                    // lifted through IsBlock before false is returned.
                    if (showWindow.OIData == null)
                    {
                        await Helper.WpfUtil.waitBlockUIAsync(Panel.parentWindow, Panel.parentWindow.ActivePanel.ViewModel, K_ESCOMPASS_COMMON_LIB.Common.Ccommon.ini.progressMsgStop);
                        status = await ukeOIForm.LastExecResult.ShojiMode.executeAsync(ukeOIForm.LastExecResult);
                        await this.処理中止確認(this.Panel.mainWindow);
                        Panel.parentWindow.ActivePanel.ViewModel.IsBlock = false;
                        return false;
                    }
                    else
                    {
                        // The contractor combo and grid are read through their DataContext after
                        // MessageBoxResult; the grid's DataContext must be a
                        // List<VmEsAutoWarikakeKamoku>, or the cast throws.
                        await MessageBoxResult(Panel.parentWindow.ActivePanel, false, showWindow.ComboBoxGyoushu, null, showWindow.Controller, null, null);
                        //リスト受注番号を取得
                        var sheetUkeNo = showWindow.ComboBoxGyoushu.DataContext;
                        var kamokuList = (List<VmEsAutoWarikakeKamoku>)showWindow.DataGridGyoushu.DataContext;
                        // addbaseIdx is worked out from the tree nodes and the cell position
                        // captured before the dialog opened.
                        List<int> addbaseIdx = E010_MitsumoriCommon.GetAddbaseIdx(Tree.Nodes, spreadIndex);
                        //割掛があるか判定
                        bool hasCount = E010_MitsumoriCommon.HasAddedItemCount(kamokuList, sheetUkeNo);
                        //割掛情報があるとき
                        if (hasCount == true)
                        {
                            //転送
                            var kbn = E010_MitsumoriCommon.Kbn6.Shita;
                            //状況を上位科目詳細で表示しているもの変更する
                            var rst = await ukeOIForm.LastExecResult.StatusHozonExecute(dataRecordSetIChi, kbn);

                            // Only when HasAddedItemCount finds an allocation are the status saved
                            // with kind Shita, the details saved at the captured column,
                            // IsUpdateFlg raised and spShimotsukeMeisai recomputed; otherwise true
                            // is returned with nothing saved.
                            await commonFunc.MitsumoriMeisai_Save(Panel.parentWindow, showWindow.OIData, spreadIndex.ColumnIndex, addbaseIdx, 0, true, 1, Tree);
                            IsUpdateFlg = true;
                            SetProperty spSetProperty = new SetProperty(() => MitsumoriMei_Create_spShimotsukeMeisai(), Tree.ViewModel.SelectedItem.NODE_INFO, true);
                            // The value produced by SetProperty is cast to short? before it is
                            // stored on the active panel's view model.
                            Panel.ActivePanel.ViewModel.MitsumoriMeisai_Create_spShimotsukeMeisai = (short?)spSetProperty.Invoke();

                            //元に戻す・やり直し状態更新
                            if (Panel.ActivePanel != null && Panel.ActivePanel.gyoushabetsuUndoRedo != null)
                            {
                                // An undo step is pushed only when the active panel exists and has
                                // gyoushabetsuUndoRedo.
                                Panel.ActivePanel.PushUndo(true);
                            }

                        }
                    }
                }
                return true;
            }
            catch (ExecutApplicationException ex)
            {
                 throw ex;
            }
            catch (Exception ex)
            {
                // Same handling as in kamokuWarikakeFunc: close the popup, copy the message and
                // stack trace to the clipboard, rethrow wrapped.
                if (EndInfo != null)
                {
                    EndInfo.closeInfoWindow();
                }
                System.Windows.Clipboard.SetText(ex.Message + ex.StackTrace);
                throw new ExecutApplicationException(ex);
            }
        }
        #endregion

        // ---- switching between the contractor view and the normal view ----
        public async System.Threading.Tasks.Task<bool> ChangeToGyoushabetsuAsync()
        {
            // 内訳明細起動不可能な科目なら終了
            if (!Panel.CheckGyoushabetsuMeisai())
            {
                return false;
            }

            //選択科目が上限を超えている場合、行者別内訳を作成しない
            List<KamokuMaxData> kamokuList = this.Tree.ViewModel.KamokuMaxDataList;
            // The first subject with MaxCheck set stops the switch: only that subject is reported,
            // with its date passed through convertWareki as gy年MM月dd日, its codes and names, the
            // limit and the excess value; later subjects are not checked.
            foreach (KamokuMaxData item in kamokuList)
            {
                //上限を超えている場合
                if (item.MaxCheck)
                {
                    string[] msg = {
                            Helper.Util.convertWareki(item.HIZUKE, "gy年MM月dd日")
                            , item.KOUSHU
                            , item.KOUSHU_NM
                            , item.SHUMOKU
                            , item.SHUMOKU_NM
                            , item.MAX_VALUE.ToString()
                            , item.CHOUKA_VALUE.ToString()
                        };
                    InputMessageTeian.MessageBoxW(Panel.parentWindow.ActivePanel, WarningMessage.MITSU_KOUSHU_GYOSHABETSU, false, msg);
                    return false;
                }
            }

            //未採番の場合
            if (esCommon.data.iMitsNo == null)
            {
                // Without an estimate number, the estimate is created through
                // AutoCreateAsync(false) instead of setting the flag, and a failure returns false.
                if (!await Panel.AutoCreateAsync(false))
                {
                    return false;
                }
            }
            else
            {
                //登録操作
                var setKey = Panel.GetSetSerchKey();
                // With an existing number, a flag already set on the server ends the switch with a
                // warning and false.
                if (DaKariMitsumori.IsCheckmGyoushabetsu(setKey))
                {
                    // 他ユーザーがすでに行者別内訳にしていたらメッセージを出しておしまい
                    InputMessageTeian.MessageBoxW(Panel.parentWindow.ActivePanel, WarningMessage.SYS_GYOUSHABETSU_CHANGE_MSG, false, null);
                    return false;
                }

                // 行者別内訳をセットしてデータベースへ登録
                setKey.GYOUSHABETSU_MEISAI_FS = 1;
                // Only GYOUSHABETSU_MEISAI_FS, set to 1 on the search key, is named as the column
                // to update; the key is copied into a new VwEsTMitsumoriData before the update
                // call.
                var updTargetCol = new string[] { "GYOUSHABETSU_MEISAI_FS" };
                var vwEsTMitsumoriData = new VwEsTMitsumoriData(null);
                vwEsTMitsumoriData.ApplyModelData(setKey);
                //登録実行・編集中モードをを解除
                await DaMitsumori.GyoushabetsuFlgUpdateExecutAsync(Panel.setGyoushabetsuMeisaiTreeRet, vwEsTMitsumoriData, updTargetCol, Helper.WindowUtil.GetDatafromInputWindow(Panel.parentWindow), MitsumoriChouseiNaiyou.SYOKAI_MITUMORITY.MITUMORITY);
            }

            // True is returned after either path; the result of the update call is not checked.
            return true;
        }

        public async System.Threading.Tasks.Task<bool> ChangeToGyoushabetsuBeforeAsync()
        {
            //行者別内訳の変更前の内訳の起動
            if (!await Panel.ChangeToGyoushabetsuBefore())
            {
                return false;
            }
            return true;
        }

        public async System.Threading.Tasks.Task<bool> ChangeToGyoushabetsuAfterAsync()
        {
            // 内訳明細起動不可能な科目なら終了
            if (!Panel.CheckGyoushabetsuMeisai())
            {
                return false;
            }

            ////工事科目のノードを取得
            //this.Tree.NodesにKOUJI_FS=1のノードがあるか
            UdtGyoushabetsuMeisaiTreeRet SelectKoujiItem = null;
            // Only the first node from GetKoujiFlgNodes is checked; with none, the consistency
            // check is skipped.
            var koujiItem = this.Tree.ViewModel.GetKoujiFlgNodes(this.Tree.Nodes);
            if (koujiItem.Count > 0)
            {
                SelectKoujiItem = koujiItem.First();
            }
            if (SelectKoujiItem != null)
            {
                //単価合計を取得
                var calDataSets = await DaMitsumori.GetTankaGoukeiSumAsync(SelectKoujiItem);

                //明細システムコード一覧を取得
                var mitsumoriMeisaiSystemCodeDataSets = await MitsumoriChouseiNaiyou.GetMitsumoriMeisaiSystemCodeAsync(SelectKoujiItem);

                //工事科目明細システムコードと単価合計の整合性チェック
                var checkRsCalDataSet = Ccommon.getResultSuccess((DataParam)calDataSets[0]);
                // Each result is the first DataSet of its call read as a DataParam;
                // getResultSuccess returning null for either one stops the switch with
                // SYS_MITSUMORI_CHANGE_ERR.
                var checkRsMitsumoriMeisaiSystemCodeDataSets = Ccommon.getResultSuccess((DataParam)mitsumoriMeisaiSystemCodeDataSets[0]);
                ////エラー終了
                if (checkRsCalDataSet == null || checkRsMitsumoriMeisaiSystemCodeDataSets == null)
                {
                    InputMessageTeian.MessageBoxW(Panel.parentWindow.ActivePanel, WarningMessage.SYS_MITSUMORI_CHANGE_ERR, false);
                    return false;
                }
                else
                    if ((decimal)checkRsCalDataSet.Tables[0].Rows.Count > 0)
                {
                    // When the GetTankaGoukeiSumAsync result holds any row, the switch stops with
                    // false and no message.
                    return false;
                }
            }

            // 行選択を解除
            this.Spread.UnselectAll();
            //行者別内訳の変更後の内訳の起動
            if (!await Panel.ChangeToGyoushabetsuAfter(false))
            {
                // The selection is cleared before the panel switches views, and
                // ChangeToGyoushabetsuAfter receives false.
                return false;
            }
            return true;
        }


        /// <summary>
        /// requestAutoKaragyo is passed unchanged to Panel.ChangeToNormal, whose result is
        /// returned; the subject check and the clearing of the selection come first.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> ChangeToNormalAsync(bool requestAutoKaragyo)
        {
            // 内訳明細起動不可能な科目なら終了
            if (!Panel.CheckGyoushabetsuMeisai())
            {
                return false;
            }

            // 行選択を解除
            this.Spread.UnselectAll();
            //行者別内訳の変更を解除する
            return await Panel.ChangeToNormal(requestAutoKaragyo);
        }

        // ---- range-selection input window ----
        #region 集計方法タイプを[5:範囲指定]に変更時、部署指定ウィンドウを表示
        /// <summary>
        /// 範囲指定入力ウィンドウを表示する。
        /// </summary>
        /// <param name="cell">セル範囲</param>
        /// <param name="colInf">操作対象となるセルの列情報</param>
        /// <returns>true... 準備資料区分が[6:その他]であり、範囲指定入力ウィンドウにて【決定】ボタンが押下された場合。
        ///               それ以外はfalse</returns>
        private async Task<bool> inputSelectCell(Cell cell, DObjMitsumoriColumnInf colInf)
        {
            // 範囲指定入力ウィンドウを作成する。
            E010_020_SelectHanyo winSelect = await createSelectHanyoWinAsync(cell, colInf);
            if (winSelect == null)
            {
                return false;
            }

            //内訳・明細データ行情報取得(準備区分はEnumで規定の範囲)
            VmUchiwakeView vmUchiwake = Panel.Spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
            // Both casts use as, so a row Tag of the other type gives null for that variable;
            // which model is read for the previous value depends on colInf.LowerType.
            VmMeisaiView vmMeisai = Panel.Spread.Rows[cell.Position.Row].Tag as VmMeisaiView;

            //前に選択されていた値を変数に保持
            var before = colInf.LowerType == (int)ECommonHanyoMeisyouKbn.BuSyoShitei ? vmUchiwake.UchiwakeKihon.SHUKEI_KBN : vmMeisai.MeisaiKihon.SHUKEI_KBN;

            //範囲指定入力ウィンドウを表示する。
            this.Panel.SelectState = true;
            // SelectState is set before the dialog and is not reset here, and the dialog receives
            // the previous SHUKEI_KBN; a false or null result counts as a cancel and leaves the
            // row models unchanged.
            bool? ret = winSelect.ShowDialog(before);
            if (ret != true)
            {
                //キャンセルボタン処理
                return false;
            }

            //モデルに返却値を格納する。
            if (colInf.LowerType == (int)ECommonHanyoMeisyouKbn.BuSyoShitei)
            {
                // For BuSyoShitei the radio choice maps to the numeric value of EShukeiKbn.Bunrui
                // or Bushou, written as a string, and that value and the chosen range go into both
                // the breakdown and the detail model of the row.
                string shukeiKbn = null;
                string shukeiHani = null;
                if (winSelect.rdoBuShiteiKbn == ECommonBushoShitei.Bunrui)
                    shukeiKbn = ((int)EShukeiKbn.Bunrui).ToString();
                else
                    shukeiKbn = ((int)EShukeiKbn.Bushou).ToString();

                shukeiHani = winSelect.select.value;
                vmUchiwake.UchiwakeKihon.SHUKEI_KBN = shukeiKbn;
                vmUchiwake.UchiwakeKihon.SHUKEI_HANI = shukeiHani;
                vmMeisai.MeisaiKihon.SHUKEI_KBN = shukeiKbn;
                vmMeisai.MeisaiKihon.SHUKEI_HANI = shukeiHani;
            }
            else if (colInf.LowerType == (int)ECommonHanyoMeisyouKbn.JariSpecifiedrange)
            {
                // For JariSpecifiedrange only JARI_HANI changes; any other LowerType changes
                // nothing and still returns true.
                vmMeisai.MeisaiKihon.JARI_HANI = winSelect.select.value;
            }

            return true;
        }

        /// <summary>
        /// 範囲選択ウィンドウ生成
        /// </summary>
        /// <param name="cell">セル範囲</param>
        /// <param name="colInf">操作対象となるセルの列情報</param>
        /// <returns>範囲指定入力ウィンドウのインスタンス</returns>
        private async Task<E010_020_SelectHanyo> createSelectHanyoWinAsync(Cell cell, DObjMitsumoriColumnInf colInf)
        {
            //内訳・明細データ行情報取得(準備区分はEnumで規定の範囲)
            VmUchiwakeView vmUchiwake = Panel.Spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
            VmMeisaiView vmMeisai = Panel.Spread.Rows[cell.Position.Row].Tag as VmMeisaiView;
            // Each value comes from the breakdown model when colInf.LowerType is BuSyoShitei and
            // from the detail model otherwise; JARI_KBN, JARI_HANI and MITSUMORI_NO always come
            // from the detail model, so vmMeisai is dereferenced in every case.
            string _shukeiKbn = colInf.LowerType == (int)ECommonHanyoMeisyouKbn.BuSyoShitei ? vmUchiwake.UchiwakeKihon.SHUKEI_KBN : vmMeisai.MeisaiKihon.SHUKEI_KBN;
            string _jariKbn = vmMeisai.MeisaiKihon.JARI_KBN;
            string _shubetsuKbn = colInf.LowerType == (int)ECommonHanyoMeisyouKbn.BuSyoShitei ? vmUchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN : vmMeisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN;
            string _keisanKbn = colInf.LowerType == (int)ECommonHanyoMeisyouKbn.BuSyoShitei ? vmUchiwake.UchiwakeKihon.UCHIWAKE_KEISAN_KBN : vmMeisai.MeisaiKihon.MEISAI_KEISAN_KBN;
            string _shukeiHani = colInf.LowerType == (int)ECommonHanyoMeisyouKbn.BuSyoShitei ? vmUchiwake.UchiwakeKihon.SHUKEI_HANI : vmMeisai.MeisaiKihon.SHUKEI_HANI;
            string _jariHani = vmMeisai.MeisaiKihon.JARI_HANI;
            string _mitsumoriNo = vmMeisai.MeisaiKihon.MITSUMORI_NO;
            string _shukeiName = colInf.LowerType == (int)ECommonHanyoMeisyouKbn.BuSyoShitei ? vmUchiwake.UchiwakeKihon.UCHIWAKE_NM : vmMeisai.MeisaiKihon.MEISAI_NM;

            // 範囲指定入力ウィンドウを作成する。
            E010_020_SelectHanyo winSelect = new E010_020_SelectHanyo(Panel.ViewModel);
            winSelect.materialSHUKEI_KBN = _shukeiKbn;
            winSelect.materialJARI_KBN = _jariKbn;
            winSelect.materialSHUBETSU_KBN = _shubetsuKbn;
            winSelect.materialKEISAN_KBN = _keisanKbn;
            winSelect.materialSHUKEI_HANI = _shukeiHani;
            winSelect.materialJARI_HANI = _jariHani;
            winSelect.MITSUMORI_NO = _mitsumoriNo;
            winSelect.shukeiName = _shukeiName;

            //親ウィンドウ設定
            winSelect.Owner = Win;

            //パネルクラス設定
            winSelect.Panel = Panel;

            //使用明細書区分が購入(1)であれば、決められた集計方法種類をリストアップ
            var yoyakuShubetsu = Panel.ViewModel.CurrentMeisaishoID == EMeisaishoIdx.Meseisho.GetHashCode() ? 
                EMeisaishoIdx.Meseisho.ExDBStrValue() : EMeisaishoIdx.Mesaishosaibu.ExDBStrValue();
            // yoyakuShubetsu is the DB string of Meseisho when CurrentMeisaishoID equals
            // Meseisho.GetHashCode(), and that of Mesaishosaibu otherwise; InitializeAsync takes
            // the values in the order JARI, SHUBETSU, KEISAN, SHUKEI, yoyakuShubetsu and is
            // awaited, so the caller gets a window that is already initialized.
            await winSelect.InitializeAsync(_jariKbn, _shubetsuKbn, _keisanKbn, _shukeiKbn, yoyakuShubetsu);
            return winSelect;
        }
        #endregion
    }
}
