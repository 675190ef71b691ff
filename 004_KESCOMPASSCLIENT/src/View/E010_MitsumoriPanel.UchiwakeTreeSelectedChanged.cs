/*
 * Handles a change of selection in the breakdown tree of an estimate panel. It disables the panel,
 * checks the new node's level and whether the move is allowed, and can show a level dialog and
 * save its result. It then takes the exclusive lock for the new node and reloads the spread for
 * it. Each refusal puts the selection back and returns false: back on the old node, or on the
 * first tree node when there was no old one. The finally block re-enables the panel, tree and
 * header and sets focus on every exit from the try block, unless notUsing is set.
 */
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Media;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Common;
using Infragistics.Windows.DockManager;
using System.Net.Http;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml　の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region titleヘッダーのツリー選択変更処理

        /// <summary>
        /// titleヘッダーのツリー選択変更処理。
        /// 
        /// <para>
        /// 移動可能な場合処理を継続して、
        /// そうではない場合には、選択を元に戻す。
        /// </para>
        /// 
        /// <para>
        /// スプレッドの対象を新たに設定し、スプレッドを呼び出す
        /// </para>
        /// 
        /// <para>
        /// 内訳 → 内訳スプレッド
        /// 
        /// 明細 → 明細スプレッド
        /// </para>
        /// </summary>
        /// <param name="newNode"></param>
        /// <param name="oldValue"></param>
        /// <param name="isAsyncView"></param>
        /// <param name="requestAutoKaragyo"></param>
        /// <param name="treeMove"></param>
        public async Task<bool> uchiwakeTreeSelectedChanged(VmTree<UdtReadBeshiOyaTreeRet> newNode, object oldValue, bool isAsyncView, bool requestAutoKaragyo, bool treeMove)
        {
            // The panel, the tree and the header are all disabled, and IsTreeChanging is set,
            // before the first await. This keeps a second selection change from starting while
            // this one waits on server calls. The finally block restores all four, so any new
            // early return inside the try block still leaves the panel usable.
            this.FixHeaderControl();
            this.IsEnabled = false;
            this.uchiwakeTree.IsEnabled = false;
            this.IsTreeChanging = true;
            this.changeHeaderEnable(false);

            // Every return inside this try block runs the finally block below. Only a path that
            // reaches the end of the try block also runs the header font update after it.
            try
            {
                // 現在の行選択目印を記憶する
                this.saveSelectRange();

                // 現在選択している行のノードを取り出す
                this.CurrentNode = (VmTree<UdtReadBeshiOyaTreeRet>)this.uchiwakeTree.SelectedItem;

                // A null selection returns true without loading anything. The finally block still
                // re-enables the controls and moves focus, but the header font update after the
                // try block is skipped because the return happens inside it.
                if (this.CurrentNode == null)
                {
                    // フォーカスアウトした時がHitする
                    return true;
                }

                // 回路内訳が現在選択している内訳の階層
                int? lTreeLevel = this.CurrentNode.Tree.TREE_LEVEL;

                // 仕備見積の場合、必要ならば、表データとして保持している先DBのデータから
                // 階層情報を取る
                if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.garretia ||
                    ((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.norrovik)
                {
                    // Only under the garretia and norrovik option codes, and only when this
                    // setting is on, is the level taken from another node. For a detail node
                    // (MEISAI_NO or KARI_MEISAI_NO set), it comes from the node that
                    // GetBeshiOyaTreeNode returns for the node's UCHIWAKE_NO and KARI_UCHIWAKE_NO,
                    // not from the selected node itself.
                    if (Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                    {
                        if (this.CurrentNode.Tree.MEISAI_NO != null ||
                            this.CurrentNode.Tree.KARI_MEISAI_NO != null)
                        {

                            VmTree<UdtReadBeshiOyaTreeRet> lBeshiOyaTree;
                            lBeshiOyaTree = this.DataControl.GetBeshiOyaTreeNode(this.CurrentNode.Tree.UCHIWAKE_NO, this.CurrentNode.Tree.KARI_UCHIWAKE_NO);
                            lTreeLevel = lBeshiOyaTree.Tree.TREE_LEVEL;
                        }
                    }
                }


                // Worked example with MAX_KAISO_UCHIWAKE = 5: a node at level 5 or deeper is
                // refused, and level 4 passes. If lTreeLevel is null, the lifted comparison is
                // false, so a node without a level is never refused here.
                int lErrorLevel = Settings.Default.MAX_KAISO_UCHIWAKE;
                if (lTreeLevel >= lErrorLevel)
                {
                    string lMsg;

                    lMsg = String.Format(Message.EE010_008, Settings.Default.MAX_KAISO_UCHIWAKE);
                    MessageBox.Show(this.Win, lMsg, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                    // 戻る
                    if (oldValue == null)
                    {
                        // With no previous node there is no earlier state to return to, so the
                        // first tree node is selected and the estimate is reloaded. With a
                        // previous node, that node is re-selected without a reload.
                        // SkipRangeSelect is set so that the range selection is not applied for
                        // this reverted change.
                        this.CurrentNode = this.treeData.First();
                        this.uchiwakeTreeSelectedCancel(this.CurrentNode);
                        await this.RefreshMitsumori();
                        return false;
                    }
                    else
                    {
                        this.uchiwakeTreeSelectedCancel((SYMETEC_COMMON_LIB.DataObject.ViewModel.ITreeNode)oldValue);
                        this.CurrentNode = oldValue as VmTree<UdtReadBeshiOyaTreeRet>;
                        this.SkipRangeSelect = true;
                        return false;
                    }
                }

                // lOldInf stays null when there was no previous node. It is passed to
                // CanMoveUchiwakeTree, and later it decides whether the lock on the old breakdown
                // is considered at all.
                UdtReadBeshiOyaTreeRet lOldInf = null;
                if (oldValue != null)
                {
                    lOldInf = ((VmTree<UdtReadBeshiOyaTreeRet>)oldValue).Tree;
                }

                // 内訳の移動可否を確認する
                CAN_MOVE_UCHIWAKE_MEISAI lCanMove    =
                    await this.CanMoveUchiwakeTree(this.CurrentNode.Tree, lOldInf);

                string lMoveMsg = null;

                // NOT_SELECT and KANKEIGIRI only set a warning text, which is handled below. NG
                // shows an error and reverts at once. Any other result leaves lMoveMsg null, and
                // the move continues.
                switch (lCanMove)
                {
                    case CAN_MOVE_UCHIWAKE_MEISAI.NOT_SELECT:
                        lMoveMsg = Message.WE010_003;
                        break;
                    case CAN_MOVE_UCHIWAKE_MEISAI.KANKEIGIRI:
                        lMoveMsg = Message.WE010_002;
                        break;
                    case CAN_MOVE_UCHIWAKE_MEISAI.NG:
                        MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                        // 戻る
                        if (oldValue == null)
                        {
                            this.CurrentNode = this.treeData.First();
                            this.uchiwakeTreeSelectedCancel(this.CurrentNode);
                            await this.RefreshMitsumori();
                            return false;
                        }
                        else
                        {
                            this.uchiwakeTreeSelectedCancel((SYMETEC_COMMON_LIB.DataObject.ViewModel.ITreeNode)oldValue);
                            this.CurrentNode = oldValue as VmTree<UdtReadBeshiOyaTreeRet>;
                            this.SkipRangeSelect = true;
                            return false;
                        }
                }

                // A warning also blocks the move. It reverts in the same way as a refusal,
                // differing only in the message box icon and title.
                if (lMoveMsg != null)
                {
                    MessageBox.Show(this.Win, lMoveMsg, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);

                    // 戻る
                    if (oldValue == null)
                    {
                        this.CurrentNode = this.treeData.First();
                        this.uchiwakeTreeSelectedCancel(this.CurrentNode);
                        await this.RefreshMitsumori();
                        return false;
                    }
                    else
                    {
                        this.uchiwakeTreeSelectedCancel((SYMETEC_COMMON_LIB.DataObject.ViewModel.ITreeNode)oldValue);
                        this.CurrentNode = oldValue as VmTree<UdtReadBeshiOyaTreeRet>;
                        this.SkipRangeSelect = true;
                        return false;
                    }
                }

                // The parent unit price is renewed only when no asynchronous read is running. It
                // uses the OyaMeisaiNo and OyaKariMeisaiNo the panel holds at this point, before
                // the reload for the new node.
                if (!this.IsAsyncReadProcessing())
                {
                    this.MitsumoriCalc.RenewOyaTanka(this.OyaMeisaiNo, this.OyaKariMeisaiNo);
                }

                this.bgSettingViewCancel();

                // lSelectForm stays null unless the level dialog is shown. Later steps treat null
                // as "no dialog": the kind change, the teldalix level updates and the write-back
                // are then all skipped.
                E010_260_MenuMoveKaiso lSelectForm = null;
                WsUchiwakeData lData = null;

                // ReadOnlyの場合は、確認を行わずに移動する
                if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU || IsReadOnly)
                {

                    // 何もしない

                }
                else
                {
                    // DBから現在選択中の内訳に最も近い親の回路区分を取得
                    lData = new WsUchiwakeData();
                    // selUchiwake is filled and sent only on the teldalix path for a node that has
                    // an UCHIWAKE_NO. In every other case lData stays the empty object created
                    // above.
                    WsUchiwakeSelect selUchiwake = new WsUchiwakeSelect();

                    // Only OK_SELECT leads to the level dialog. Any other result that passed the
                    // switch goes straight on to the save check and the lock.
                    if (lCanMove == CAN_MOVE_UCHIWAKE_MEISAI.OK_SELECT)
                    {
                        // NewNodeUchiwakeInf starts as an empty object. Under teldalix it is
                        // replaced by the entry that matches the new node, and the level dialog
                        // and the copy steps below read their codes from it.
                        this.NewNodeUchiwakeInf = new UdtIOUchiwakeInf();

                        if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix)
                        {
                            // A node without UCHIWAKE_NO is looked up by MEISAI_NO in the
                            // in-memory breakdown list. A node with UCHIWAKE_NO is fetched from
                            // the server. The expense and labour flags sent with it follow
                            // AutoCalc, and the group flag is set only in GROUP simulation mode.
                            if (newNode.Tree.UCHIWAKE_NO == null)
                            {
                                this.NewNodeUchiwakeInf = this.MitsumoriCalc.UchiwakeCalc.UchiwakeList.Where(item => item.MEISAI_NO == newNode.Tree.MEISAI_NO).FirstOrDefault();
                            }
                            else
                            {
                                selUchiwake.BukenNo = this.BukenInfo.BUKEN_NO;
                                selUchiwake.UchiwakeNo = newNode.Tree.UCHIWAKE_NO;
                                selUchiwake.IsGetUchiwakeKeihi = this.MitsumoriCalc.AutoCalc;
                                selUchiwake.IsGetUchiwakeRomu = this.MitsumoriCalc.AutoCalc;
                                selUchiwake.IsGetGroupSimulation = this.SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP;
                                lData = await this.getUchiwakeDataAsync(selUchiwake);
                                if (lData == null)
                                {
                                    MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                    // Like the other refusals, the old node is put back.
                                    if (oldValue == null)
                                    {
                                        this.CurrentNode = this.treeData.First();
                                        this.uchiwakeTreeSelectedCancel(this.CurrentNode);
                                        await this.RefreshMitsumori();
                                        return false;
                                    }
                                    this.uchiwakeTreeSelectedCancel((SYMETEC_COMMON_LIB.DataObject.ViewModel.ITreeNode)oldValue);
                                    this.CurrentNode = oldValue as VmTree<UdtReadBeshiOyaTreeRet>;
                                    this.SkipRangeSelect = true;
                                    return false;
                                }

                                // After the fetch, the entry for the new node is taken from
                                // OyaUchiwakeList by UCHIWAKE_NO. That entry, and lData itself,
                                // are used again for the write-back after the save check.
                                this.setUchiwakeDALRIVOBiko(lData);
                                this.NewNodeUchiwakeInf = lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO).FirstOrDefault();
                            }
                        }

                        // Under norrovik the level dialog is shown only in edit mode. In every other
                        // option it is shown for every OK_SELECT move.
                        if (((App)(Application.Current)).OptionCode != ClientConstant.OPT_CODE.norrovik || this.EditMode)
                        {
                            // The dialog receives this panel as its argument. ShowDialog returns a
                            // nullable bool, so only an explicit false counts as cancel; a null
                            // result lets the move continue.
                            lSelectForm = new E010_260_MenuMoveKaiso(this);
                            lSelectForm.Owner = this.Win;
                            lSelectForm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            if (lSelectForm.ShowDialog() == false)
                            {
                                // 戻る
                                if (oldValue == null)
                                {
                                    this.CurrentNode = this.treeData.First();
                                    this.uchiwakeTreeSelectedCancel(this.CurrentNode);
                                    await this.RefreshMitsumori();
                                    return false;
                                }
                                else
                                {
                                    // A cancel with an old node does more than the other refusal
                                    // paths. It also calls resetSelectedStatus and sets
                                    // isAnotherFactor before re-selecting the old node.
                                    this.resetSelectedStatus();
                                    this.uchiwakeTreeSelectedCancel((SYMETEC_COMMON_LIB.DataObject.ViewModel.ITreeNode)oldValue);
                                    this.CurrentNode = oldValue as VmTree<UdtReadBeshiOyaTreeRet>;
                                    this.isAnotherFactor = true;
                                    this.SkipRangeSelect = true;
                                    return false;
                                }
                            }
                        }
                    }

                    // Before the save check, the in-memory breakdown entry for a detail node
                    // (matched by MEISAI_NO) gets the type, subject and sub-item codes and names
                    // chosen in the dialog. This happens only under teldalix, only when the dialog
                    // reported a level update, and only for a node without UCHIWAKE_NO. Each field
                    // repeats the same lookup and writes to the first match.
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix
                        && lSelectForm != null && lSelectForm.kaisoUpdateFlg)
                    {
                        if(newNode.Tree.UCHIWAKE_NO == null)
                        {
                            this.MitsumoriCalc.UchiwakeCalc.UchiwakeList.Where(item => item.MEISAI_NO == newNode.Tree.MEISAI_NO)
                                                                     .FirstOrDefault()
                                                                     .SHUMOKU_CD = this.NewNodeUchiwakeInf.SHUMOKU_CD;

                            this.MitsumoriCalc.UchiwakeCalc.UchiwakeList.Where(item => item.MEISAI_NO == newNode.Tree.MEISAI_NO)
                                                                     .FirstOrDefault()
                                                                     .SHUMOKU_NM = this.NewNodeUchiwakeInf.SHUMOKU_NM;

                            this.MitsumoriCalc.UchiwakeCalc.UchiwakeList.Where(item => item.MEISAI_NO == newNode.Tree.MEISAI_NO)
                                                                     .FirstOrDefault()
                                                                     .KAMOKU_CD = this.NewNodeUchiwakeInf.KAMOKU_CD;

                            this.MitsumoriCalc.UchiwakeCalc.UchiwakeList.Where(item => item.MEISAI_NO == newNode.Tree.MEISAI_NO)
                                                                     .FirstOrDefault()
                                                                     .KAMOKU_NM = this.NewNodeUchiwakeInf.KAMOKU_NM;

                            this.MitsumoriCalc.UchiwakeCalc.UchiwakeList.Where(item => item.MEISAI_NO == newNode.Tree.MEISAI_NO)
                                                                     .FirstOrDefault()
                                                                     .SAIMOKU_CD = this.NewNodeUchiwakeInf.SAIMOKU_CD;

                            this.MitsumoriCalc.UchiwakeCalc.UchiwakeList.Where(item => item.MEISAI_NO == newNode.Tree.MEISAI_NO)
                                                                     .FirstOrDefault()
                                                                     .SAIMOKU_NM = this.NewNodeUchiwakeInf.SAIMOKU_NM;

                            // Only for this sub-item code: the entry's KEISAN_KEIHI_KBN is set to
                            // 102. Each detail row with the same KARI_UCHIWAKE_NO as the new entry
                            // then gets its name and rate from the general name table.
                            if (this.NewNodeUchiwakeInf.SAIMOKU_CD == K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6)
                            {
                                this.MitsumoriCalc.UchiwakeCalc.UchiwakeList.Where(item => item.MEISAI_NO == newNode.Tree.MEISAI_NO)
                                                                        .FirstOrDefault()
                                                                        .KEISAN_KEIHI_KBN = 102;

                                foreach (UdtIOUchiwakeDetail item in this.MitsumoriCalc.UchiwakeCalc.UchiwakeDetailList)
                                {
                                    if (item.KARI_UCHIWAKE_NO == this.NewNodeUchiwakeInf.KARI_UCHIWAKE_NO)
                                    {
                                        UdtHanyoNameRet lRow = this.MitsumoriInitData.HanyoNameList.Where(x => x.KANRI_CD == HANYO_KANRI_CD.KBN_LANRANORKEIHIRATE
                                                                                                            && x.KANRI_SUB_CD == this.NewNodeUchiwakeInf.SAIMOKU_CD).FirstOrDefault();
                                        if (lRow != null)
                                        {
                                            item.UCHIWAKE_NM = this.NewNodeUchiwakeInf.SAIMOKU_NM;
                                            // HANYO_NM holds a percentage. For example, "8" gives
                                            // a KEISAN_KEIHI_RT of 0.08. A non-numeric value makes
                                            // decimal.Parse throw, and the exception leaves
                                            // through the finally block.
                                            item.KEISAN_KEIHI_RT = decimal.Parse(lRow.HANYO_NM) / 100;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // 編集有無の確認（編集済みならウインドウを保存するか聞く）
                    bool skip = await this.SaveForRenewAsync(oldValue);
                    // If the save check returns false, the estimate is recovered on the old node's
                    // UCHIWAKE_NO and the move stops. With no old node, the recovery is called
                    // with null.
                    if (skip == false)
                    {
                        // 保存しない場合 
                        // 選択データを戻す 
                        long? lUchiwakeNo = null;
                        VmTree<UdtReadBeshiOyaTreeRet> oldNode = oldValue as VmTree<UdtReadBeshiOyaTreeRet>;

                        if (oldNode != null)
                        {
                            lUchiwakeNo = oldNode.Tree.UCHIWAKE_NO;
                        }

                        await this.RefreshMitsumoriForRecover(lUchiwakeNo);
                        return false;
                    }

                    // After the save check, under teldalix with a level update for a node that has
                    // UCHIWAKE_NO, the server copy in lData is changed and written back. The tree
                    // is then reloaded so that the new node reflects the new level. lData here is
                    // the data fetched earlier, because that fetch was the only way to reach this
                    // branch.
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix
                        && lSelectForm != null && lSelectForm.kaisoUpdateFlg)
                    {
                        if (newNode.Tree.UCHIWAKE_NO != null)
                        {
                            lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO)
                                                                     .FirstOrDefault()
                                                                     .SHUMOKU_CD = this.NewNodeUchiwakeInf.SHUMOKU_CD;

                            lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO)
                                                                     .FirstOrDefault()
                                                                     .SHUMOKU_NM = this.NewNodeUchiwakeInf.SHUMOKU_NM;

                            lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO)
                                                                     .FirstOrDefault()
                                                                     .KAMOKU_CD = this.NewNodeUchiwakeInf.KAMOKU_CD;

                            lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO)
                                                                     .FirstOrDefault()
                                                                     .KAMOKU_NM = this.NewNodeUchiwakeInf.KAMOKU_NM;

                            lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO)
                                                                     .FirstOrDefault()
                                                                     .SAIMOKU_CD = this.NewNodeUchiwakeInf.SAIMOKU_CD;

                            lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO)
                                                                     .FirstOrDefault()
                                                                     .SAIMOKU_NM = this.NewNodeUchiwakeInf.SAIMOKU_NM;

                            // UPDATE_CD is set on the changed entry and on the changed detail
                            // rows. The write parameters built below pass other lists filtered on
                            // a non-empty UPDATE_CD.
                            lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO)
                                                                     .FirstOrDefault()
                                                                     .UPDATE_CD = "U";

                            if (this.NewNodeUchiwakeInf.SAIMOKU_CD == K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6)
                            {
                                lData.OyaUchiwakeList.Where(item => item.UCHIWAKE_NO == newNode.Tree.UCHIWAKE_NO)
                                                                        .FirstOrDefault()
                                                                        .KEISAN_KEIHI_KBN = 102;

                                // Only the details of the saved section, matched by UCHIWAKE_NO,
                                // are updated here.
                                foreach (UdtIOUchiwakeDetail item in lData.OyaUchiwakeDetailList)
                                {
                                    if (item.UCHIWAKE_NO != newNode.Tree.UCHIWAKE_NO)
                                    {
                                        continue;
                                    }
                                    UdtHanyoNameRet lRow = this.MitsumoriInitData.HanyoNameList.Where(x => x.KANRI_CD == HANYO_KANRI_CD.KBN_LANRANORKEIHIRATE
                                                                                           && x.KANRI_SUB_CD == this.NewNodeUchiwakeInf.SAIMOKU_CD).FirstOrDefault();
                                    if (lRow != null)
                                    {
                                        item.UCHIWAKE_NM = this.NewNodeUchiwakeInf.SAIMOKU_NM;
                                        item.KEISAN_KEIHI_RT = decimal.Parse(lRow.HANYO_NM) / 100;
                                        item.UPDATE_CD = "U";
                                    }
                                }
                            }

                            // The write sends the property number and sends BukenSetei only when
                            // its UPDATE_CD is set. Of the property detail rows, only those with
                            // an UPDATE_CD are sent. Both breakdown lists are sent whole from
                            // lData.
                            var lDbData = new WsWriteMitsumoriPrm();

                            lDbData.BukenNo = this.BukenInfo.BUKEN_NO;

                            if (!String.IsNullOrEmpty(this.BukenSetei.UPDATE_CD))
                            {
                                lDbData.BukenSetei = this.BukenSetei;
                            }

                            lDbData.BukenSeteiDetail = this.BukenInitData.BukenSeteiDetail.Where(item => !String.IsNullOrEmpty(item.UPDATE_CD)).ToList();

                            lDbData.UchiwakeInf = lData.OyaUchiwakeList;
                            lDbData.UchiwakeDetail = lData.OyaUchiwakeDetailList;

                            var rtMitsDataCol = await this.WriteMitsumoriDataAsync(lDbData);
                            // A null write result returns false without calling
                            // uchiwakeTreeSelectedCancel, so the tree selection is left as it is.
                            if (rtMitsDataCol == null)
                            {
                                return false;
                            }

                            // The tree is fetched and rebuilt after the write. This is needed so
                            // that the node lookup below finds the node as it now stands on the
                            // server.
                            bool lRefresh = await this.getMitsumoriTree();
                            if (!lRefresh)
                            {
                                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                this.uchiwakeTreeSelectedCancel((SYMETEC_COMMON_LIB.DataObject.ViewModel.ITreeNode)oldValue);
                                return false;
                            }

                            this.setUchiwakeTree();

                            // The new node is found again by its UCHIWAKE_NO and MEISAI_NO, with a
                            // null KARI_UCHIWAKE_NO. The old node objects no longer belong to the
                            // rebuilt tree.
                            var lBeshiOyaTree =
                                this.DataControl.GetBeshiOyaTreeNode(newNode.Tree.UCHIWAKE_NO, null, newNode.Tree.MEISAI_NO);

                            if (lBeshiOyaTree == null)
                            {
                                MessageBox.Show(this.Win, Message.EE010_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                this.uchiwakeTreeSelectedCancel((SYMETEC_COMMON_LIB.DataObject.ViewModel.ITreeNode)oldValue);
                                return false;
                            }

                            // CurrentNode is switched to the node from the rebuilt tree, and that
                            // node is selected in the tree view, so the reload below works on it.
                            this.CurrentNode =
                                this.DataControl.GetBeshiOyaTreeNode(newNode.Tree.UCHIWAKE_NO, null, newNode.Tree.MEISAI_NO);

                            // 移動する内訳が変更された場合で、移動可能な場合のツリービューのアイテムの再選択
                            this.uchiwakeTreeSelectedCancel(this.CurrentNode);
                        }
                    }

                    // 排他の設定
                    long? lOldUchiwakeNo = null;
                    // The old breakdown number is passed on for release only when
                    // oldUchiwakeNoHaitaCheck returns true; otherwise null is passed. When it is
                    // passed and several panels are open on the same property, the checks below
                    // may clear treeMove.
                    if (lOldInf != null)
                    {
                        lOldUchiwakeNo = lOldInf.UCHIWAKE_NO;
                        bool lOldHaita = await this.oldUchiwakeNoHaitaCheck(lOldUchiwakeNo);
                        if (!lOldHaita)
                        {
                            lOldUchiwakeNo = null;
                        }
                        else
                        {
                            long? lPanelUchiwakeNo = long.MaxValue;
                            object[] lPanels = this.Win.PanelList.Where(x => x.BukenNo == this.BukenInfo.BUKEN_NO)
                                                                 .Select(x => (object)x.Panel)
                                                                 .ToArray();
                            // The two loops run only when more than one panel in PanelList has
                            // this panel's BUKEN_NO.
                            if (lPanels.Count() > 1)
                            {
                                E010_MitsumoriPanel lPanel = new E010_MitsumoriPanel();
                                foreach (object lObj in lPanels)
                                {
                                    lPanel = lObj as E010_MitsumoriPanel;
                                    // Any such panel that still shows the old breakdown and cannot
                                    // edit clears treeMove. The loop does not stop, so the last
                                    // match has no extra effect.
                                    if (lPanel.CurrentNode.Tree.UCHIWAKE_NO == lOldInf.UCHIWAKE_NO && !lPanel.CanEdit)
                                    {
                                        treeMove = false;
                                    }
                                }

                                foreach (object lObj in lPanels)
                                {
                                    lPanel = lObj as E010_MitsumoriPanel;
                                    lPanelUchiwakeNo = lPanel.CurrentNode.Tree.UCHIWAKE_NO;
                                    // treeMove is also cleared if three things are all true: this
                                    // panel can edit, a panel that cannot edit shows the same
                                    // breakdown as the new node, and the old node had no
                                    // UCHIWAKE_NO. For example, moving from a detail row to
                                    // breakdown 10 while a read-only panel shows breakdown 10
                                    // clears it.
                                    if (this.CurrentNode.Tree.UCHIWAKE_NO == lPanelUchiwakeNo && !lPanel.CanEdit && this.CanEdit)
                                    {
                                        if (lOldInf.UCHIWAKE_NO == null)
                                        {
                                            treeMove = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // SetHaitaAsync takes the new breakdown number, the old one (or null) and
                    // treeMove. Its result decides whether the kind change below is tried and,
                    // under norrovik, which tab colour is used.
                    bool lHaita = await this.SetHaitaAsync(this.CurrentNode.Tree.UCHIWAKE_NO, lOldUchiwakeNo, treeMove);
                    if (lHaita)
                    {
                        // The kind is written only when the dialog was shown and its ReturnValue
                        // differs from the node's UCHIWAKE_SHUBETSU_KBN. lChanged is a nullable
                        // bool, so a null result takes the success branch. A false result shows an
                        // error but does not stop the move.
                        if (lSelectForm != null && this.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN != lSelectForm.ReturnValue)
                        {
                            long? lUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
                            int? lShubetsuKbn = lSelectForm.ReturnValue;
                            bool? lChanged = await this.changeKaisoKbnAsync(lUchiwakeNo, lShubetsuKbn);
                            if (lChanged == false)
                            {
                                MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            else
                            {
                                this.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN = lSelectForm.ReturnValue;
                            }
                        }

                        // Under norrovik the tab colours show whether the lock was taken: white when
                        // held, grey when refused.
                        if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.norrovik)
                        {
                            // The tab pane's resources are cleared before the three brushes are
                            // added, so the pane holds only these keys with the current colour.
                            string lColor = "#FFFFFF";
                            BrushConverter lConverter = new BrushConverter();
                            Brush lBrush = (Brush)lConverter.ConvertFromString(lColor);
                            this.Win.comViewTypeGroup.Visibility = Visibility.Visible;
                            this.Win.tabPane.Resources.Clear();
                            this.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, lBrush);
                            this.Win.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, lBrush);
                            this.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, lBrush);
                        }
                    }
                    else
                    {
                        if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.norrovik)
                        {
                            // When the lock is not held and IsHaitaOn is not set, EditMode is
                            // switched off before the grey tab colour is applied.
                            if (!this.IsHaitaOn)
                            {
                                this.IsHaitaOn = false;
                                this.EditMode = false;
                            }

                            string lColor = "#D1D1D1";
                            BrushConverter lConverter = new BrushConverter();
                            Brush lBrush = (Brush)lConverter.ConvertFromString(lColor);
                            this.Win.comViewTypeGroup.Visibility = Visibility.Visible;
                            this.Win.tabPane.Resources.Clear();
                            this.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, lBrush);
                            this.Win.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, lBrush);
                            this.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, lBrush);
                        }
                    }
                }

                // The page status text is cleared, and canSetStatusKaiPage is turned off before
                // the reload.
                this.canSetStatusKaiPage = false;
                this.Win.statusKaiPage.Content = string.Empty;

                // Edit mode is turned on again for the reload unless the panel is read-only. Under
                // norrovik this also requires the lower-estimate mode.
                if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.norrovik)
                {
                    if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI && !this.IsReadOnly)
                    {
                        this.EditMode = true;
                    }
                }
                else if (!this.IsReadOnly)
                {
                    this.EditMode = true;
                }

                // The reload runs with false as its first argument, together with the isAsyncView
                // and requestAutoKaragyo values from the caller. If it fails, the estimate is
                // recovered on the old node in the same way as a refused save.
                bool lRenew = await this.refreshForRenewMainAsync(false, isAsyncView, requestAutoKaragyo);
                if (!lRenew)
                {
                    // 選択データを戻す 
                    long? lUchiwakeNo = null;
                    VmTree<UdtReadBeshiOyaTreeRet> oldNode = oldValue as VmTree<UdtReadBeshiOyaTreeRet>;

                    if (oldNode != null)
                    {
                        lUchiwakeNo = oldNode.Tree.UCHIWAKE_NO;
                    }

                    await this.RefreshMitsumoriForRecover(lUchiwakeNo);
                    return false;
                }

                this.SetContentPaneHeader();
                // The undo/redo history is reset after the reload, so it starts from the newly
                // loaded node.
                this.mitUndoRedo.Reset();

                // Row selection is restored in this order. selectedNo comes first and is cleared
                // only when selectRow succeeds, so a failed attempt keeps it. Next comes the range
                // remembered by saveSelectRange at the start. spreadSelectRange on spread is the
                // last choice.
                if (this.selectedNo != null)
                {
                    if (this.selectRow(this.selectedNo))
                    {
                        this.selectedNo = null;
                    }
                }
                else if (!this.setSelectRange())
                {
                    this.spreadSelectRange(this.spread);
                }

                // A remembered breakdown row takes priority over a remembered detail row. At most
                // one of the two moves is made.
                if (this.uchiwakeSelRowInfo != null)
                {
                    this.moveOyaInfoRowUchiwake();
                }
                else if (this.meisaiSelRowInfo != null)
                {
                    this.moveOyaInfoRowMeisai();
                }

                this.LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;
            }
            finally
            {
                // RegetMeisaiFlg is cleared on every exit from the try block, including refusals
                // and exceptions.
                this.RegetMeisaiFlg = false;

                // When notUsing is set, the panel, the tree and the header stay disabled, and
                // IsTreeChanging stays true.
                if (!this.notUsing)
                {
                    this.IsEnabled = true;
                    this.uchiwakeTree.IsEnabled = true;
                    this.IsTreeChanging = false;
                    this.Win.ResetAllPanelAsyncViewAfter();

                    // The pattern combo box is set up only while hyojiRetsuPanel is null.
                    if (hyojiRetsuPanel == null)
                    {
                        this.SetPatternComboBox();
                    }
                    // The header is re-enabled for breakdown data in every case, and for detail
                    // data only when no asynchronous read is running. Any other DataKbn leaves the
                    // header disabled.
                    switch (this.DataKbn)
                    {
                        // 内訳データの場合
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            this.changeHeaderEnable(true);
                            break;
                        // 明細データの場合
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            if(!this.IsAsyncReadProcessing())
                            {
                                this.changeHeaderEnable(true);
                            }
                            break;                        
                    }
                }

                // Focus goes to the main spread in NORMAL mode and to the lower-estimate spread in
                // SHITA_MITSUMORI mode. Other modes give neither spread the focus.
                switch (this.ShoriMode)
                {
                    case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                        this.spread.Focus();
                        break;
                    case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                        this.shitaSpread.Focus();
                        break;
                }

                // リトライ時は、フォーカス領域に戻す
                if (this.SaveAfterFocusWin != null)
                {
                    // A remembered focus target is used once and then cleared, and it takes
                    // priority over the header control.
                    this.SaveAfterFocusWin.Focus();
                    this.SaveAfterFocusWin = null;
                }
                else if (this.headerControl != null)
                {
                    this.SetHeaderControlFocusIn();
                }
            }

            // The header font update runs only when the try block finishes without returning. Each
            // early return, including the one for a null selection, skips it.
            this.Win.setTaniBikoHeaderFontWeight();
            return true;
        }

        #endregion
    }
}
