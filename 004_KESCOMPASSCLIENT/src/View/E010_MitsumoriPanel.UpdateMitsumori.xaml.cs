/*
 * Saves the estimate panel's pending edits and redisplays the result. The tree-selection handler
 * commits any open grid edit, then writes up to three kinds of change in turn: sub-estimate data,
 * group simulation data and the main estimate. After any successful write it reloads the breakdown
 * tree and moves the panel back to the same node by its UCHIWAKE_NO and MEISAI_NO. The two
 * UpdateMitsumori overloads run the single save: pre-check, build the write data, confirm, write,
 * refresh, then clear the MitsumoriCalc change flags. Temporary detail numbers held in
 * topKariMeisaiNo and OyaKariMeisaiNo are swapped for the numbers returned by the write.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Threading;

using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls.Events;
using Infragistics.Windows.Ribbon.Events;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        #region Update用
        /// <summary>
        /// 内訳ツリー選択変更時の更新処理
        /// </summary>
        /// <returns>処理を続行する場合true</returns>
        private async Task<bool> UchiwakeTreeSelectedChanged(ITreeNode oldValue)
        {
            // A cell still in edit mode is committed first, so that the write data built below
            // includes the value being typed.
            if (this.spread.ActiveCell != null && this.spread.ActiveCell.IsEditing)
            {
                this.spread.CommitCellEdit(true);
                this.spread.CommitRowEdit(true);
            }
            // Set only when the sub-estimate write succeeds; a true value later forces the tree to
            // reload.
            var check = false;    //チェック結果
            #region 他の行で集計情報が編集された場合に作成される
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI)
            {
                // A null parameter means there is no sub-estimate change, so nothing is written
                // and check stays false.
                var wsWrite = createShitaMitsumoriWritePrm();
                if (wsWrite != null)
                {
                    check = await WriteShitaMitsumoriData(wsWrite);
                    if (!check)
                    {
                        // On a failed write the selection goes back to oldValue and false stops
                        // the caller from moving to the new node.
                        uchiwakeTreeSelectedCancel(oldValue);
                        return false;
                    }
                }
            }
            var simCheck = false;    //シミュレーション登録結果
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.SIMULATION && this.SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP &&
                SimulationControl.IsUpdate)
            {
                simCheck = await SimulationControl.writeGroupSimulation(false);
                if (!simCheck)
                {
                    uchiwakeTreeSelectedCancel(oldValue);
                    return false;
                }
            }
            #endregion
            //ツリー回避
            Nullable<long> uchiwakeNo = null;
            Nullable<long> meisaiNo = null;
            // The node's numbers are kept so the same node can be found after the tree reloads. A
            // level 0 node leaves both null, and so does no current node; a null TREE_LEVEL counts
            // as not 0.
            if (this.CurrentNode != null && (this.CurrentNode.Tree.TREE_LEVEL != 0 || this.CurrentNode.Tree.TREE_LEVEL == null))
            {
                uchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
                meisaiNo = this.CurrentNode.Tree.MEISAI_NO;
            }

            bool updFlg = false;
            // Main estimate data is built and written only while MitsumoriCalc reports an update.
            if (MitsumoriCalc.UpdateFlg)
            {
                var wsWrite = createWriteData();

                if (wsWrite != null)
                {
                    if (hasWriteData(wsWrite))
                    {
                        var ret = await WriteMitsumoriDataAsync(wsWrite);

                        if (ret == null)
                        {
                            uchiwakeTreeSelectedCancel(oldValue);
                            return false;
                        }

                        updFlg = true;

                        // A new node may have no UCHIWAKE_NO yet. The first entry with a MEISAI_NO
                        // supplies it. Example: entries (UCHIWAKE_NO 5, MEISAI_NO null) and (7,
                        // 12) give 7. With no such entry, DefaultIfEmpty yields null and the
                        // tree's own value is used.
                        if ((CurrentNode.Tree.TREE_LEVEL != 0 || CurrentNode.Tree.TREE_LEVEL == null) && (uchiwakeNo == null))
                        {
                            uchiwakeNo = ret.Where(x => x.MEISAI_NO != null).Select(x => x.UCHIWAKE_NO).DefaultIfEmpty().First();
                            if (uchiwakeNo == null)
                            {
                                uchiwakeNo = CurrentNode.Tree.UCHIWAKE_NO;
                            }
                        }

                        // The temporary top detail number is resolved to the MEISAI_NO that the
                        // write assigned to the MEISAI_KBN_02 row carrying it. It is then cleared
                        // so it is not resolved a second time.
                        if (topKariMeisaiNo != null)
                        {
                            topMeisaiNo = ret.Where(x => x.MEISAI_KBN == AppConstant.Meisai_KBN.MEISAI_KBN_02 && x.KARI_MEISAI_NO == topKariMeisaiNo).Select(x => x.MEISAI_NO).First();
                            topKariMeisaiNo = null;
                        }
                        if (OyaKariMeisaiNo != null)
                        {
                            OyaMeisaiNo = ret.Where(x => x.MEISAI_KBN == AppConstant.Meisai_KBN.MEISAI_KBN_02 && x.KARI_MEISAI_NO == OyaKariMeisaiNo).Select(x => x.MEISAI_NO).First();
                            OyaKariMeisaiNo = null;
                        }
                        // Only for these option codes, and only with the BESHI_OYA setting on, an
                        // unnumbered node's MEISAI_NO is looked up through its KARI_MEISAI_NO in
                        // the write result. If there is no match, the tree's own value is used.
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.tellador || App.Current.OptionCode == AppConstant.OPT_CODE._2B)
                        {
                            if (Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                            {
                                if ((CurrentNode.Tree.TREE_LEVEL != 0 || CurrentNode.Tree.TREE_LEVEL == null) && meisaiNo == null)
                                {
                                    if (CurrentNode.Tree.KARI_MEISAI_NO != null)
                                    {
                                        meisaiNo = ret.Where(x => x.KARI_MEISAI_NO == CurrentNode.Tree.KARI_MEISAI_NO && x.MEISAI_KBN == AppConstant.Meisai_KBN.MEISAI_KBN_02).Select(x => x.MEISAI_NO).DefaultIfEmpty().First();
                                        if (meisaiNo == null)
                                        {
                                            meisaiNo = CurrentNode.Tree.MEISAI_NO;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The tree is reloaded only when at least one of the three writes took place.
            if (updFlg || check || simCheck)
            {
                if (!await this.getMitsumoriTree())
                {
                    MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    uchiwakeTreeSelectedCancel(oldValue);
                    return false;
                }
                setUchiwakeTree();
                //見積ツリー取得
                var result = DataControl.GetBeshiOyaTreeNode(uchiwakeNo, null, meisaiNo, null);
                if (result == null)
                {
                    MessageBox.Show(Win, Message.EE010_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    uchiwakeTreeSelectedCancel(oldValue);
                    return false;
                }
                this.CurrentNode = DataControl.GetBeshiOyaTreeNode(uchiwakeNo, null, meisaiNo, null);
                // The reloaded node is passed to the same routine that the failure paths call with
                // oldValue.
                uchiwakeTreeSelectedCancel(this.CurrentNode);

            }

            #region 見積金額ﾁｪｯｸ（赤黒）
            // For the teldalix option, the project is updated only when no main write happened and
            // all three OPCD6 result fields hold text.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix && !updFlg && !string.IsNullOrEmpty(valGenbaKanrihi_OPCD6.Text) &&
                !string.IsNullOrEmpty(valMitsumoriSoneki_OPCD6.Text) &&　!string.IsNullOrEmpty(valMitsumoriSonekiRt_OPCD6.Text))
            {
                //積算物件更新
                await updateProjectBukenAsync(this.BukenInfo);

            }
            #endregion
            return true;
        }
        #endregion

        #region Save
        /// <summary>
        /// 見積更新処理(単発)
        /// </summary>
        public async Task<E010_MitsumoriCommon.UPDATE_RESULT> UpdateMitsumori(bool msgFlg = true)
        {
            // Result codes: ERROR if the common pre-check fails, and NO_UPDATE if no write data is
            // built. The option check below runs only after the data has been built.
            if (!checkBeforeSaveCommon())
            {
                return E010_MitsumoriCommon.UPDATE_RESULT.ERROR;
            }

            var wsWrite = createWriteData();
            if (wsWrite == null)
            {
                return E010_MitsumoriCommon.UPDATE_RESULT.NO_UPDATE;
            }
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.belnolia)
            {
                //登録ﾎﾞﾀﾝ削除のため
                return E010_MitsumoriCommon.UPDATE_RESULT.NO_UPDATE;
            }

            return await UpdateMitsumori(msgFlg, wsWrite);
        }

        /// <summary>
        /// 見積更新処理
        /// </summary>
        /// <param name="msgFlg">確認メッセージ表示フラグ</param>
        /// <param name="wsWrite">登録データ</param>
        public async Task<E010_MitsumoriCommon.UPDATE_RESULT> UpdateMitsumori(bool msgFlg, WsWriteMitsumoriPrm wsWrite)
        {
            #region　登録
            // With nothing to write, NO_UPDATE is returned before any confirmation is shown.
            if (!hasWriteData(wsWrite))
            {
                return E010_MitsumoriCommon.UPDATE_RESULT.NO_UPDATE;
            }
            // Passing msgFlg false skips the OK/Cancel prompt; anything other than OK returns
            // CANCEL and writes nothing.
            if (msgFlg)
            {
                //登録確認
                var result = MessageBox.Show(Win, Message.QE010_002, Display.DLG_SAVE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK);
                if (result != MessageBoxResult.OK)
                {
                    return E010_MitsumoriCommon.UPDATE_RESULT.CANCEL;
                }
            }
            var wsResultEntries = await WriteMitsumoriDataAsync(wsWrite);

            // A null result means the write failed. The change flags stay set, so the edits remain
            // pending.
            if (wsResultEntries == null)
            {
                return E010_MitsumoriCommon.UPDATE_RESULT.ERROR;
            }
            // While the window is closing, the numbering and the redisplay are skipped, but the
            // flags below are still cleared.
            if (!Win.IsClosing)
            {
                //入力値の並び順で見積番号を表示する
                setWriteResultNo(wsResultEntries);

                await RefreshMitsumori();
            }
            // 書込み・再表示の後、変更状態を落とす（MitsumoriCopyMove.xaml.cs の行追加保存と同じ3つ）
            this.MitsumoriCalc.DataUpdateFlg = false;
            this.MitsumoriCalc.TekiyoUpdateFlg = false;
            this.MitsumoriCalc.KaiDeleteFlg = false;
            #endregion

            // UPDATE is returned only after a non-null write result.
            return E010_MitsumoriCommon.UPDATE_RESULT.UPDATE;
        }
        #endregion
    }
}
