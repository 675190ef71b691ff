/*
 * Pastes copied detail rows into the active estimate panel, either by reordering them inside the
 * same breakdown or by moving them in from another breakdown or property. InsertMeisaiRowAsync
 * compares the copy buffer's keys with the active panel to choose between these paths. For a paste
 * from elsewhere it first runs warning checks and reserves the source breakdowns through the panel
 * found for the buffer's property. It then moves the rows and either releases the reservation or
 * refreshes the other panels showing that property. CanPasteRowAsync runs a chain of pre-checks,
 * asks for a repeat count in a dialog and pastes the buffer that many times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>

    /// E010_010_InputMitsumori.xaml の相互作用ロジック

    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>

        /// 明細挿入を実行します。

        /// </summary>

        /// <param name="insIdx"></param>
        /// <returns></returns>
        public async Task<bool> InsertMeisaiRowAsync(int insIdx, DObjCopyBuffer buffer)
        {
            bool result = false;

            //表示中の見積番号の情報をコピーする(表示中の手配見積番号と見積リストボックスの
            //アクティブになってる見積番号が違う可能性があるため)
            var allSaveData = (IEnumerable<DObjMeisaiRec>)buffer.SaveData;

            // Puts the copied rows in display order, keeping only their MeisaiInf part; for
            // example DISP_NO values 3, 1, 2 become 1, 2, 3.
            var updatedData = allSaveData.OrderBy(x => x.MeisaiInf.DISP_NO).Select(x => x.MeisaiInf).ToList();

            // These four keys from the buffer say where the rows were copied from; the paste
            // counts as same-sheet only when all four match the active panel.
            int? bukenNo = buffer.BukenNo;
            long? uchiwakeNo = buffer.UchiwakeNo;
            long? oyaMeisaiNo = buffer.OyaMeisaiNo;
            long? oyaKariMeisaiNo = buffer.OyaKariMeisaiNo;

            //同じタブシートで貼り付けを行った場合
            if (ActivePanel.BukenInfo.BUKEN_NO == bukenNo && ActivePanel.CurrentNode.Tree.UCHIWAKE_NO == uchiwakeNo && ActivePanel.OyaMeisaiNo == oyaMeisaiNo && ActivePanel.OyaKariMeisaiNo == oyaKariMeisaiNo)
            {
                //親明細の枠貼り付け(手配見積明細Iの表示順を変更して画面に表示する)
                ActivePanel.ChangeMeisaiDispNo(insIdx, updatedData);

                //見積計算
                ActivePanel.MitsumoriCalc.TateKeisanAllMeisai();

                #region 資材ツリーの親明細の場合、同じタブシートに貼り付け時、表示フォーマットの組替を行う
                // The format regrouping applies only to the two option codes checked here, and
                // then only when the ENV_UCHIWAKE_TREE_BESHI_OYA setting is on.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.RMC_SIZAI ||
                    ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.NS_BESSHI)
                {
                    //ルート区分＝親アイテム区分の場合、資材ツリーの親明細として他で使われてる行情報確認
                    if (Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                    {
                        ActivePanel.DataControl.ReNumberBeshiOyaTreeM(ActivePanel.CurrentNode);
                    }
                }
                #endregion
                // Comes after the reorder, the recalculation and the optional renumbering, so it
                // is the last step on the same-sheet path.
                ActivePanel.PushUndo(true);

                return true;
            }
            else　//他の内訳の場合
            {
                #region 他内訳コピー時の警告メッセージチェック
                // For the same property but another breakdown, any row whose UPDATE_CD equals
                // UpdateCode.ITEM blocks the paste with IE010_009. For another property, the paste
                // is refused with IE010_010 when IsUpdatedMeisaiRecords returns false for the
                // buffer.
                if (ActivePanel.BukenInfo.BUKEN_NO == bukenNo)
                {
                    //header/footer重複チェック追加
                    var cntError = updatedData.Where(A => A.UPDATE_CD == UpdateCode.ITEM.Value).Count();
                    if (cntError > 0)
                    {
                        MessageBox.Show(this, Message.IE010_009, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }
                }
                else if (!E010_MitsumoriCommon.IsUpdatedMeisaiRecords(allSaveData))
                {
                    MessageBox.Show(this, Message.IE010_010, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                #endregion

                // Starts as true; each branch below overwrites it with the result of its last
                // awaited call.
                result = true;

                try
                {
                    // The panel and its tree stay disabled during the awaited work; the finally
                    // block enables them again and clears IsMinusCopy, even after the early return
                    // on a failed reservation or after an exception.
                    ActivePanel.IsEnabled = false;
                    ActivePanel.Tree.IsEnabled = false;

                    //UP枠使用内訳取得
                    var uchiwakeNos = updatedData.Select(x => x.UCHIWAKE_NO).Distinct().ToList();
                    // Builds one key per distinct breakdown in the copied rows, each with the
                    // buffer's property number; rows in breakdowns 5, 5 and 7 give the keys
                    // (bukenNo, 5) and (bukenNo, 7).
                    List<UdtKeyBukenUchiwakePrm> udtSagHaiPrms = new List<UdtKeyBukenUchiwakePrm>();
                    UdtKeyBukenUchiwakePrm udtSagHaiPrm = null;
                    foreach (var no in uchiwakeNos)
                    {
                        udtSagHaiPrm = new UdtKeyBukenUchiwakePrm();
                        udtSagHaiPrm.BUKEN_NO = bukenNo;
                        udtSagHaiPrm.UCHIWAKE_NO = no;
                        udtSagHaiPrms.Add(udtSagHaiPrm);
                    }

                    //使用予定がないかチェック
                    E010_MitsumoriPanel panel = getMitsumoriPanel(bukenNo, false);
                    // A false result from the reservation stops the paste with IE010_011 before
                    // any row is moved.
                    if (!await panel.AddUchiwakeHaitaAsync(udtSagHaiPrms))
                    {
                        MessageBox.Show(this, Message.IE010_011, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }

                    #region 表示対象が同じ手配、見積番号の場合
                    //表示中の見積番号の情報をコピーする(表示中の手配見積番号と見積リストボックスの
                    //アクティブになってる見積番号が違う可能性があるため)

                    if (ActivePanel.BukenInfo.BUKEN_NO == bukenNo)
                    {
                        //親明細の枠貼り付け(手配見積明細Iの表示順を変更する)
                        result = await ActivePanel.ChangeSpreadOyaMeisaiAsync(insIdx, allSaveData);

                        #region 他パネルへの反映

                        var pls = PanelList.Where(A => A.BukenInfo.BUKEN_NO == bukenNo).ToList();

                        // When only one open panel shows this property, the reservation is
                        // released; otherwise every panel showing it is refreshed.
                        if (pls.Count() == 1)
                        {
                            //使用内訳の解放
                            await panel.DelUchiwakeHaitaAsync(udtSagHaiPrms);
                        }
                        else
                        {
                            var panels = PanelList.Where(p => p.BukenInfo.BUKEN_NO == bukenNo).Select(p => (object)p.Panel).ToArray();
                            E010_MitsumoriPanel mPanel = new E010_MitsumoriPanel();
                            foreach (object obj in panels)
                            {
                                mPanel = obj as E010_MitsumoriPanel;
                                mPanel.RefreshMitsumori(true);
                            }
                        }
                        #endregion
                    }
                    #endregion
                    #region 表示対象が異なる手配、見積番号の場合
                    else
                    {
                        //明細の枠貼り付け(手配見積明細Iの表示順を変更する)
                        await ActivePanel.MoveOtherBukenMeisaiRowAsync(insIdx, allSaveData);

                        //使用内訳の解放
                        result = await panel.DelUchiwakeHaitaAsync(udtSagHaiPrms);
                    }
                    #endregion

                }
                finally
                {
                    ActivePanel.IsMinusCopy = false;
                    ActivePanel.IsEnabled = true;
                    ActivePanel.Tree.IsEnabled = true;
                }
                // Holds the ChangeSpreadOyaMeisaiAsync result on the same-property path, or the
                // release result on the other-property path.
                return result;
            }
        }

        /// <summary>

        /// 行貼付可能かチェックします。

        /// </summary>

        /// <returns></returns>
        public async Task<bool> CanPasteRowAsync()
        {
            // CanPasteRow is the first gate; failing it shows IE010_007.
            if (!CanPasteRow())
            {
                MessageBox.Show(this, Message.IE010_007, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            //回路数のチェック
            if (await ActivePanel.CheckKaisoSuForRowPaste())
            {
                // A true result from CheckKaisoSuForRowPaste blocks the paste, and no message is
                // shown here.
                return false;
            }

            if (!canPasteSpreadRepeat())
            {
                // A failed canPasteSpreadRepeat also stops the paste without a message from this
                // method.
                return false;
            }
            #region 入力規制

            //指定回数枠貼り付け
            E010_050_InputPasteCount ins = new E010_050_InputPasteCount();
            ins.Owner = this;
            ins.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bool? result = ins.ShowDialog();
            // Only an explicit false from the dialog ends here, and it returns true; a true or
            // null result goes on to the paste, using ins.ReturnValue as the repeat count.
            if (result.HasValue && !result.Value)
            {
                return true;
            }

            #endregion
            //回数分明細行を貼り付けて表示する
            return await ActivePanel.PasteRepeatMeisaiRowAsync(MitViewModel.CopyBuffer, ins.ReturnValue);
        }
    }
}
