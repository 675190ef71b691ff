/*
 * Handles the work that follows an edit or a move in the spread grid of this panel.
 * ChangedSpreadAfter applies an edited row's values to its UchiwakeInf or MeisaiInf, builds one
 * write request when the breakdown attributes or BukenSetei changed, and sends it. On success it
 * stores the written BukenSetei and renews the current node before the grid design is reapplied.
 * MoveClickNewValRow re-links every grid row of the current DataKbn and, when the flag is false,
 * first awaits a per-row judgement list. MoveClick locks the panel and tree while a conversion
 * runs and unlocks them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.Command;
using System.Data;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// パネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// スプレッド変更後の処理
        /// </summary>
        /// <returns>成功可否</returns>
        public async Task<bool> ChangedSpreadAfter(VmRowAttribute vmRow, VmRowAttribute newVal)
        {
            // Kept for SetUchiwakeZokuseiChange below; it stays null for detail rows, where
            // uchiwakeFlg also stays false.
            UdtIOUchiwakeInf updUchiwakeInf = null;
            bool uchiwakeFlg = false;
            if(vmRow.UchiwakeInf != null)
            {
                updUchiwakeInf = vmRow.UchiwakeInf;
                // Only this result can request a breakdown write; the MeisaiInf branch applies
                // values but never sets uchiwakeFlg.
                uchiwakeFlg = setUchiwakeAttribute(vmRow, newVal);
            }
            else if(vmRow.MeisaiInf != null)
            {
                var meisai = vmRow.MeisaiInf;
                setMeisaiAttribute(vmRow, newVal);
            }

            //帯同区分変更時の関連項目出力
            WsWriteMitsumoriPrm writePrm = null;
            if (uchiwakeFlg)
            {
                // createWriteData must build the request before SetUchiwakeZokuseiChange adds the
                // related items to it.
                writePrm = createWriteData();
                DataControl.SetUchiwakeZokuseiChange(writePrm, updUchiwakeInf);
            }

            // "U" marks BukenSetei as changed; without a breakdown write, a minimal request
            // holding only BukenNo is made so the settings can still be sent.
            if (newVal.BukenSetei.UPDATE_CD == "U")
            {
                if(writePrm == null)
                {
                    writePrm = new WsWriteMitsumoriPrm();
                    writePrm.BukenNo = BukenInfo.BUKEN_NO;
                }
                writePrm.BukenSetei = newVal.BukenSetei;
            }
            if (writePrm != null)
            {
                // A null result counts as a failed write.
                IEnumerable<UdtWriteMitsumoriRet> ret = await WriteMitsumoriDataAsync(writePrm);
                if (ret != null)
                {
                    // The stored copy has UPDATE_CD cleared, so the cached BukenSetei no longer
                    // reads as changed.
                    var writedBukenSetei = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(newVal.BukenSetei);
                    writedBukenSetei.UPDATE_CD = null;
                    var writedBukenSeteiList = new List<UdtIOBukenSetei>();
                    writedBukenSeteiList.Add(writedBukenSetei);
                    // The whole BukenSetei list is replaced by this single entry.
                    BukenInitData.BukenSetei = writedBukenSeteiList;
                    await RenewCurrentNodeAsync();
                }
                else
                {
                    // Returning here skips SetSpreadDesign, so the design is reapplied only when
                    // nothing was written or the write succeeded.
                    return false;
                }
            }
            SetSpreadDesign();
            return true;
        }

        /// <summary>
        /// newVal is passed unchanged to every SetRelation call; only when it is false is a
        /// judgement list fetched and used.
        /// </summary>
        private async Task<bool> MoveClickNewValRow(bool newVal)
        {
            IEnumerable<UdtUchiwakemeisaiKaiJugde> kaiInfoList = new List<UdtUchiwakemeisaiKaiJugde>();

            bool chgUchi = true;
            IEnumerable<VmUchiwakeView> upUchiList = null;
            IEnumerable<VmMeisaiView> updMeisaiView = null;

            switch (DataKbn)
            {
                // 明細
                case DATA_KBN.MEISAI:

                    // Takes every row in the spread, not just the selection.
                    updMeisaiView = DataControl.GetMMainViewByAllRange(spread, true);
                    if (newVal == false)
                    {
                        // Rows are sorted by DISP_NO only for the judgement request; the re-link
                        // loop below walks them in their original order.
                        var MmainSorted = updMeisaiView.OrderBy(A => A.MeisaiKihon.DISP_NO);
                        var updMeisai = MmainSorted.Select(A => A.MeisaiKihon).ToArray();
                        //回判定チェック
                        var meisaiKaiJugde = await getMeisaiKaiInfo(updMeisai);
                        // A null judgement aborts before any row is re-linked.
                        if (meisaiKaiJugde == null)
                        {
                            return false;
                        }
                        kaiInfoList = meisaiKaiJugde;
                    }
                    //再リンク動作
                    foreach (var meisai in updMeisaiView)
                    {
                        bool kaiHantei = false;
                        if (newVal == false)
                        {
                            //回判定チェック
                            var count = kaiInfoList.Where(A => A.MEISAI_NO == (meisai.MeisaiKihon.MEISAI_NO.HasValue ? meisai.MeisaiKihon.MEISAI_NO : meisai.MeisaiKihon.KARI_MEISAI_NO ) && A.KAIHANTEI_FLG == true).Count();
                            if (count > 0)
                            {
                                kaiHantei = true;
                            }
                        }
                        foreach (var detail in meisai.MeisaiDetail.Values)
                        {
                            // Each detail of the row gets the same kaiHantei value.
                            if (DataControl.SetRelation(meisai.MeisaiKihon, detail, newVal, kaiHantei, meisai))
                            {
                                chgUchi = true;
                            }
                        }
                    }
                    break;

                //内訳
                case DATA_KBN.UCHIWAKE:
                    upUchiList = DataControl.GetUMainViewByAllRange(spread, true);
                    if (newVal == false)
                    {

                        // As with details, the DISP_NO sort only orders the judgement request.
                        var MmainSorted = upUchiList.OrderBy(A => A.UchiwakeKihon.DISP_NO);
                        var updUchi = MmainSorted.Select(A => A.UchiwakeKihon).ToArray();

                        //回判定チェック
                        var uchiwakeKaiJugde = await GetUchiwakeKaiInfo(updUchi);
                        if (uchiwakeKaiJugde == null)
                        {
                            return false;
                        }
                        kaiInfoList = uchiwakeKaiJugde;
                    }
                    //再リンク動作
                    foreach (var vmUchiwake in upUchiList)
                    {
                        bool kaiHantei = false;
                        if (newVal == false)
                        {
                            //回判定チェック
                            var count = kaiInfoList.Where(A => A.UCHIWAKE_NO == vmUchiwake.UchiwakeKihon.UCHIWAKE_NO && A.KAIHANTEI_FLG == true).Count();
                            if (count > 0)
                            {
                                kaiHantei = true;
                            }
                        }
                        foreach (var detail in vmUchiwake.UchiwakeDetail.Values)
                        {
                            // Each detail of the breakdown row gets the same kaiHantei value.
                            if (DataControl.SetRelation(vmUchiwake.UchiwakeKihon, detail, newVal, kaiHantei, vmUchiwake))
                            {
                                chgUchi = true;
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
            // Returns false only when a judgement fetch returned null.
            return chgUchi;

        }

        /// <summary>
        /// スプレッドを移動した時の動作
        /// </summary>
        public async void MoveClick()
        {
            //リフレッシュ
            spread.RefreshCellValue();

            try
            {
                // The screen enters its high-load state before the conversion and leaves it in the
                // finally block.
                Win.ChangeScreenStateOnHighLoadProc(false);
                IsEnabled = false;
                // The tree is disabled separately so its keys cannot act while the conversion
                // runs.
                uchiwakeTree.IsEnabled = false; //キーが効くのを防止

                // notUsing stays true for the whole conversion and is reset in the finally block.
                notUsing = true;
                switch (DataKbn)
                {
                    // 明細
                    case DATA_KBN.MEISAI:
                        await minusConvMeisai();
                        break;
                    //内訳
                    case DATA_KBN.UCHIWAKE:
                        await minusConvUchiwake();
                        break;

                    default:
                        break;
                }

                // Refreshed again so the converted values show in the cells.
                spread.RefreshCellValue();
            }
            finally
            {
                // The finally block runs even if a conversion throws, so the panel and tree are
                // always re-enabled and notUsing cleared.
                IsEnabled = true;
                uchiwakeTree.IsEnabled = true; //キーが効くのを防止
                notUsing = false;
                Win.ChangeScreenStateOnHighLoadProc(true);
                // Also clears the active panel's IsTreeChanging flag.
                Win.ActivePanel.IsTreeChanging = false;
                spread.Focus();
                // Makes WPF re-check command CanExecute now that the panel is enabled again.
                CommandManager.InvalidateRequerySuggested();
            }
        }

    }
}
