// Breakdown/detail comparison: MoveToUchiwakeMeisaiHikaku, and the detail import MeisaiAdd.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shell;
using System.Xaml;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Interop;
using static K_ESCOMPASS_CLIENT.View.E001_MainMenuPanel;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 内訳明細比較データに移動
        /// </summary>
        /// <param name="udtHikaku">目積比較データ</param>
        /// <param name="data_kbn">データ区分</param>
        /// <returns></returns>
        public async Task<bool> MoveToUchiwakeMeisaiHikaku(UdtBukenHikakuList udtHikaku, DATA_KBN data_kbn)
        {
            // HonDataView means the target lies in the estimate data already loaded, so only the
            // tree selection or the row has to move; the other branch first asks CanMoveMeisai
            // whether the detail can be reached at all.
            if (data_kbn == DATA_KBN.HonDataView)
            {
                // Nothing moves while the panel or the breakdown tree is disabled, for example
                // while MeisaiAdd has switched the tree off during its save and refresh.
                if (!this.IsEnabled || !this.uchiwakeTree.IsEnabled) return false;
                // If the HaspUtility check reports false, the move ends with false.
                if (!HaspUtility.HaspCheck(true, true)) return false;

                //親明細を展開
                this.DataControl.ExpandOyaUchiwakeBeshiOyaNodes(udtHikaku.SELECTED_UCHIWAKE_NO, null);

                //内訳ツリーの選択明細を取得
                var node = this.DataControl.GetBeshiOyaTreeNode(udtHikaku.SELECTED_UCHIWAKE_NO);

                //内訳ツリーの選択明細が異なる場合
                if (!node.IsSelected)
                {
                    // The current parent numbers are kept in the old fields, and the target number
                    // is put into selectedNo and nextUchiwakeMeisaiNo with isChangingNode raised.
                    // All of this happens before IsSelected is set, so it is already in place when
                    // the tree selection changes.
                    this.oldOyaMeisaiNo = this.OyaMeisaiNo;
                    this.oldOyaKariMeisaiNo = this.OyaKariMeisaiNo;
                    this.selectedNo = udtHikaku.SELECTED_UCHIWAKE_NO;
                    this.isChangingNode = true;
                    this.nextUchiwakeMeisaiNo = udtHikaku.SELECTED_UCHIWAKE_NO;

                    //対象明細を表示
                    node.IsSelected = true;
                    // True means the selection change was started; the row itself is not moved in
                    // this method.
                    return true;
                }
                //内訳ツリーの選択明細が同じ場合
                else
                {
                    // The node is already selected, so nothing is reloaded and the result is just
                    // whether moveToMeisaiNoRow found the row.
                    if (this.moveToMeisaiNoRow(udtHikaku.SELECTED_UCHIWAKE_NO))
                    {
                        return true;
                    }
                    return false;
                }
            }
            else
            {
                // The finally clears ignoreBackgroundSettingView on every exit, including the
                // early returns and exceptions. That holds even for the returns on the enable and
                // HaspUtility checks, which come after the flag is raised.
                try
                {
                    //内訳明細が移動可能かどうか判定
                    var meisaiReault = new UdtMeisaiSearchRet();
                    // The search key comes from the comparison source property, breakdown, parent
                    // and detail numbers of the comparison record.
                    meisaiReault.BUKEN_NO = udtHikaku.HIKAKUMOTO_BUKEN_NO;
                    meisaiReault.UCHIWAKE_NO = udtHikaku.SELECTED_UCHIWAKE_NO;
                    meisaiReault.OYA_MEISAI_NO = udtHikaku.SELECTED_UCHIWAKE_OYA_NO;
                    meisaiReault.MEISAI_NO = udtHikaku.SELECTED_MEISAI_NO;

                    //テーブルを読み込んだ時に肩書、ツリー表示の背景色が変わる不具合を回避するためのフラグをｳﾝ
                    this.ignoreBackgroundSettingView = true;

                    if (!this.IsEnabled || !this.uchiwakeTree.IsEnabled) return false;
                    if (!HaspUtility.HaspCheck(true, true)) return false;

                    // Only NOT_SELECT, DELETED and NG stop the move, each after its own dialog;
                    // any other result falls through to the move.
                    CAN_MOVE_UCHIWAKE_MEISAI isCanMoveMeisai = await CanMoveMeisai(meisaiReault);

                    switch (isCanMoveMeisai)
                    {
                        case CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT:
                            System.Windows.MessageBox.Show(this.Win, Message.IE010_051, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;

                        case CAN_MOVE_UCHIWAKE_MEISAI.DELETED:
                            System.Windows.MessageBox.Show(this.Win, Message.IE010_052, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;

                        case CAN_MOVE_UCHIWAKE_MEISAI.NG:
                            // NG is shown as a retrieval error with the error icon, unlike the two
                            // informational cases above.
                            System.Windows.MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;

                        default:
                            break;
                    }

                    // The current parent numbers are saved to the old fields before switching to
                    // the target's parent. OyaKariMeisaiNo is cleared, so only the real parent
                    // number is set.
                    this.oldOyaMeisaiNo = this.OyaMeisaiNo;
                    this.oldOyaKariMeisaiNo = this.OyaKariMeisaiNo;
                    this.OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                    this.OyaKariMeisaiNo = null;

                    // The tree is expanded down to the target breakdown and parent before the node
                    // is looked up.
                    this.DataControl.ExpandOyaUchiwakeBeshiOyaNodes(meisaiReault.UCHIWAKE_NO, meisaiReault.OYA_MEISAI_NO);

                    // By default the node is found by breakdown number alone. It is replaced by
                    // the lookup that also uses the parent number only for the base or bilingual
                    // option with ENV_UCHIWAKE_TREE_BESHI_OYA on and a non-null parent number.
                    var node = DataControl.GetBeshiOyaTreeNode(
                        meisaiReault.UCHIWAKE_NO
                        );
                    //基本版またはバイリンガル版で別枝親考慮ﾌﾗｸﾞがtrueの場合
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESTWIN基本版 ||
                        ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESTWINバイリンガル版)
                    {
                        if(Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            //親明細ありが親明細指定ありの場合
                            if (meisaiReault.OYA_MEISAI_NO != null)
                            {
                                node = DataControl.GetBeshiOyaTreeNode(
                                    meisaiReault.UCHIWAKE_NO,
                                    null,
                                    meisaiReault.OYA_MEISAI_NO
                                    );
                            }

                        }
                    }

                    //指定明細が表示されない場合
                    if (!node.IsSelected)
                    {
                        // In this branch selectedNo holds the detail number, whereas the
                        // HonDataView branch stores the breakdown number there.
                        this.selectedNo = meisaiReault.MEISAI_NO;
                        //親明細がある場合、表示親を切替える
                        if (meisaiReault.OYA_MEISAI_NO != null
                            )
                        {
                            this.OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                            this.OyaKariMeisaiNo = null;
                            // With a parent, the parent number is set again and lockOyaMeisaiNo is
                            // raised before the selection changes.
                            this.lockOyaMeisaiNo = true;

                            //基本版またはバイリンガル版で別枝親考慮ﾌﾗｸﾞがtrueの場合
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESTWIN基本版 ||
                                ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESTWINバイリンガル版)
                            {
                                if (Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                                {
                                    node.IsSelected = true;
                                }
                            }
                        }

                        // As in the HonDataView branch, these fields are set before IsSelected,
                        // and the method returns true without moving to the row.
                        this.isChangingNode = true;
                        this.nextUchiwakeMeisaiNo = meisaiReault.MEISAI_NO;
                        node.IsSelected = true;
                        return true;

                    }

                    // The node is already selected, so the view is refreshed in place: first the
                    // detail hierarchy kind, then either the child-detail view or the spread.
                    this.setMeisaiKaisoKbn();


                    //指定明細が内訳明細の場合
                    if (meisaiReault.OYA_MEISAI_NO != null)
                    {
                        // DefaultIfEmpty(null).First() gives null instead of throwing when the
                        // loaded detail list has no row with the parent number.
                        var iomeisaiRow = this.DataControl.MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == meisaiReault.OYA_MEISAI_NO).DefaultIfEmpty(null).First();

                        try
                        {
                            // The screen state is switched off here and back on in the finally, so
                            // a failing child view or renew still restores it.
                            this.Win.ChangeScreenStateOnHighLoadProc(false);

                            // If the parent row is loaded, the child-detail view opens for it;
                            // otherwise the parent number is set directly and the current node is
                            // renewed.
                            if (iomeisaiRow != null)
                            {
                                //子明細画面表示
                                var ret = await this.ShowMeisaiChildAsync(iomeisaiRow);
                            }
                            else
                            {
                                this.OyaMeisaiNo = meisaiReault.OYA_MEISAI_NO;
                                this.OyaKariMeisaiNo = null;

                                await this.RenewCurrentNodeAsync();
                            }
                        }
                        finally
                        {
                            this.Win.ChangeScreenStateOnHighLoadProc(true);
                            // WPF re-evaluates command CanExecute states now that the screen is
                            // usable again.
                            CommandManager.InvalidateRequerySuggested();
                        }
                    }
                    else
                    {
                        //明細のミッセージ表示を戻す
                        this.rebuildSpreadData();
                        // Without a parent, the spread data and the panel header are rebuilt for
                        // the current node.
                        this.setPanelHeaderValue();
                    }

                    // The last step is moving to the detail row; if moveToMeisaiNoRow reports
                    // false, so does this method.
                    if (!this.moveToMeisaiNoRow(udtHikaku.SELECTED_MEISAI_NO)) return false;

                    return true;
                }
                finally
                {
                    // Cleared here so later table loads apply background settings again.
                    this.ignoreBackgroundSettingView = false;
                }
            }
        }

        /// <summary>
        /// 明細取込
        /// </summary>
        /// <returns></returns>
        public async Task<bool> MeisaiAdd()
        {
            //目積取込中箇所が１か所でも見つかったらfalse
            if (this.UchiwakeData.UchiwakeList.Where(A =>
                            A.UPDATE_CD != "D" &&
                            A.UCHIWAKE_ZOKUSEI_KBN == (int)Constant.UCHIWAKE_ZOKUSEI_KBN.工事費data金額追加入力 &&
                            A.UCHIWAKE_SHUBETSU_KBN == (int)Constant.UCHIWAKE_SHUBETSU_KBN.要素 &&
                            A.KARAGYO_FLG == false).Count() > 0)
            {
                // The import is refused if even one breakdown row is not marked "D" for update,
                // has both of these attribute and kind values, and has KARAGYO_FLG false. For
                // example, one such row makes Count() 1, so this message shows and false is
                // returned.
                System.Windows.MessageBox.Show(this.Win, Message.IE010_035, Display.DLG_MESSAGE,
                        MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            //入力チェック
            if (!this.checkBeforeSaveCommon()) return false;

            // The import goes ahead only after the common pre-save check passes and the user
            // answers Yes.
            var ret = System.Windows.MessageBox.Show(this.Win, Message.QE010_026, Display.DLG_QUESTION,
                MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (ret == MessageBoxResult.No) return false;

            // The finally re-enables the tree and header, clears IsTreeChanging and restores the
            // screen state on every exit, including the early false returns after a failed save,
            // add-up or refresh.
            try
            {
                this.Win.ChangeScreenStateOnHighLoadProc(false);

                //ツリーを操作不可とする
                this.uchiwakeTree.IsEnabled = false;
                this.IsTreeChanging = true;
                //明細背景色、マーク設定読込を抑止するのをやめ中断する
                bgSettingViewCancel();

                //見出し入力不可とする
                this.changeHeaderEnable(false);

                //見積データを保存
                if (!await this.SaveMitsumoriDataAsync()) return false;

                //金額追加後集計
                var clsMeisaiAddUp = new WsMeisaiAddUp();
                // The add-up request carries the property number and the breakdown number of the
                // current tree node. It is sent only after the estimate has been saved.
                clsMeisaiAddUp.BukenNo = this.BukenInfo.BUKEN_NO;
                clsMeisaiAddUp.UchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
                // A failed add-up shows an update error and returns false without refreshing.
                if (!await this.meisaiAddUp(clsMeisaiAddUp))
                {
                    System.Windows.MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // The base edition refreshes through RefreshMitsumori_OP5(false, true), every
                // other option through RefreshMitsumori(false). A false refresh ends the import
                // with false.
                bool refresh = false;
                //基本版の場合
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESTWIN基本版)
                {
                    refresh = await this.RefreshMitsumori_OP5(false, true);
                }
                else
                {
                    refresh = await this.RefreshMitsumori(false);
                }
                if (!refresh)
                {
                    return false;
                }

                //前回選択行が設定されていたら、該当行を選択状態にする
                if (this.selectedNo != null)
                {
                    // selectedNo is cleared only when selectRow succeeds, so a row that cannot be
                    // reselected keeps its number.
                    if (this.selectRow(this.selectedNo))
                        this.selectedNo = null;
                }
            }
            finally
            {
                this.IsTreeChanging = false;

                //見出し入力可とする
                this.changeHeaderEnable(true);

                //ツリーを操作可とする
                this.uchiwakeTree.IsEnabled = true;

                this.Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();
            }

            // True is reached only after the save, the add-up and the refresh have all succeeded.
            return true;
        }
    }
}
