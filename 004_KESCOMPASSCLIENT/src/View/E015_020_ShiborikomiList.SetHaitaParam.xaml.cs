/*
 * Part of the estimate list screen: one method turns the pending edits held in updateList into
 * BUKEN_NO and UCHIWAKE_NO key pairs used as exclusive-lock parameters, and the other decides
 * whether the unit-price cell the user selected may be edited. Both branch on uchiMeiKbn, so the
 * same screen handles either breakdown (UCHIWAKE) rows or detail (MEISAI) rows. They read state
 * shared across the partial class, namely updateList, vmUchiSearchRet, vmMeiSearchRet, spread and
 * mitsumoriCalc, and expect it to be populated before they run.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
#endregion
#region このクラスの説明
/****************************************************************
 * 
 * 引数：vmUchiSearchRet・・・ViewModelに格納した見積内訳取得
 *       vmMeiSearchRet・・・ViewModelに格納した見積明細取得
 *       mitsumoriCalc・・・見積計算クラス
 * 戻値：なし
 * 
 * ****************************************************************/
#endregion
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積内訳入力選択処理
    /// </summary>
    public partial class E015_020_ShiborikomiList
    {
        /// <summary>
        /// 排他情報取得処理
        /// </summary>
        /// <returns>パラメータ情報</returns>
        private IList<UdtKeyBukenUchiwakePrm> setHaitaParam()
        {
            // Keys are appended section by section and are not deduplicated across sections, so a
            // UCHIWAKE_NO present in both header and detail edits appears twice. An uchiMeiKbn
            // matching neither case returns this list empty.
            IList<UdtKeyBukenUchiwakePrm> retList = new List<UdtKeyBukenUchiwakePrm>();

            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    // 内訳情報
                    if (updateList.UchiwakeInf != null)
                    {
                        // Header rows take the property number from updateList.BukenNo rather than
                        // from the row itself.
                        foreach (var item in updateList.UchiwakeInf)
                        {
                            var uchiKeyInfo = new UdtKeyBukenUchiwakePrm();
                            uchiKeyInfo.BUKEN_NO = updateList.BukenNo;
                            uchiKeyInfo.UCHIWAKE_NO = item.UCHIWAKE_NO;
                            retList.Add(uchiKeyInfo);
                        }
                    }

                    // 内訳明細情報
                    if (updateList.UchiwakeDetail != null)
                    {
                        // Only one key is made per distinct UCHIWAKE_NO: detail rows numbered 1,
                        // 1, 2 yield two keys, each copied from the first row with that number.
                        foreach (var uNo in updateList.UchiwakeDetail.Select(item => item.UCHIWAKE_NO).Distinct())
                        {
                            UdtIOUchiwakeDetail uchiMeiInfo = updateList.UchiwakeDetail.Where(d => d.UCHIWAKE_NO == uNo).First();
                            var uchiKeyInfo = new UdtKeyBukenUchiwakePrm();
                            uchiKeyInfo.BUKEN_NO = uchiMeiInfo.BUKEN_NO;
                            uchiKeyInfo.UCHIWAKE_NO = uchiMeiInfo.UCHIWAKE_NO;
                            retList.Add(uchiKeyInfo);
                        }
                    }

                    // 内訳摘要情報
                    if (updateList.UchiwakeTekiyo != null)
                    {
                        // Same grouping as the detail rows: one key per distinct UCHIWAKE_NO among
                        // the edited tekiyo rows.
                        foreach (var uNo in updateList.UchiwakeTekiyo.Select(item => item.UCHIWAKE_NO).Distinct())
                        {
                            UdtIOUchiwakeTekiyo uchiTekiyoInfo = updateList.UchiwakeTekiyo.Where(t => t.UCHIWAKE_NO == uNo).First();
                            var uchiKeyInfo = new UdtKeyBukenUchiwakePrm();
                            uchiKeyInfo.BUKEN_NO = uchiTekiyoInfo.BUKEN_NO;
                            uchiKeyInfo.UCHIWAKE_NO = uchiTekiyoInfo.UCHIWAKE_NO;
                            retList.Add(uchiKeyInfo);
                        }
                    }

                    break;
                case UCHIMEI_KBN.MEISAI:
                    // 明細情報
                    if (updateList.MeisaiInf != null)
                    {
                        // As with breakdown headers, the property number comes from
                        // updateList.BukenNo and the breakdown number from the row.
                        foreach (var item in updateList.MeisaiInf)
                        {
                            var uchiKeyInfo = new UdtKeyBukenUchiwakePrm();
                            uchiKeyInfo.BUKEN_NO = updateList.BukenNo;
                            uchiKeyInfo.UCHIWAKE_NO = item.UCHIWAKE_NO;
                            retList.Add(uchiKeyInfo);
                        }
                    }

                    // 明細明細情報
                    if (updateList.MeisaiDetail != null)
                    {
                        // Detail edits are grouped by MEISAI_NO, and the owning BUKEN_NO and
                        // UCHIWAKE_NO are looked up in the loaded rows of vmMeiSearchRet; First
                        // throws InvalidOperationException if no loaded row has that MEISAI_NO.
                        foreach (var mNo in updateList.MeisaiDetail.Select(item => item.MEISAI_NO).Distinct())
                        {
                            UdtKeyBukenUchiwakePrm uchiKeyInfo = vmMeiSearchRet.Where(vmInfo => vmInfo.MeisaiInf.MEISAI_NO == mNo).Select(vmInfo => new UdtKeyBukenUchiwakePrm { BUKEN_NO = vmInfo.MeisaiInf.BUKEN_NO, UCHIWAKE_NO = vmInfo.MeisaiInf.UCHIWAKE_NO }).First();
                            retList.Add(uchiKeyInfo);
                        }
                    }

                    // 明細摘要情報
                    if (updateList.MeisaiTekiyo != null)
                    { 
                        // Same lookup as for the detail rows, applied to the edited tekiyo rows.
                        foreach (var mNo in updateList.MeisaiTekiyo.Select(item => item.MEISAI_NO).Distinct())
                        {
                            UdtKeyBukenUchiwakePrm uchiKeyInfo = vmMeiSearchRet.Where(vmInfo => vmInfo.MeisaiInf.MEISAI_NO == mNo).Select(vmInfo => new UdtKeyBukenUchiwakePrm { BUKEN_NO = vmInfo.MeisaiInf.BUKEN_NO, UCHIWAKE_NO = vmInfo.MeisaiInf.UCHIWAKE_NO }).First();
                            retList.Add(uchiKeyInfo);
                        }
                    }

                    break;
                default:
                    break;
            }

            return retList;
        }

        #region チェック系
        /// <summary>
        /// 単価入力可否チェック
        /// </summary>
        /// <param name="cell">選択セル</param>
        /// <returns>結果</returns>
        public bool ChkCanInputTanka(Cell cell)
        {
            // Stays empty unless a rule below forbids input; a non-empty message at the end is the
            // only thing that makes the method refuse the edit.
            string mes = string.Empty;
            string[] columnAry = GetColumnHeaderInfo(cell.Position.ColumnName);
            //定型項目の時はreturn;
            if (columnAry != null && columnAry.Count() < 2) return true;
            string col = columnAry[0];
            // For header info {"MEISAI_TN","2"}, col is "MEISAI_TN" and the detail entry at index
            // 2 is checked. int.Parse throws FormatException if the second part is not numeric.
            int ind = int.Parse(columnAry[1]);
            switch (uchiMeiKbn)
            {
                case UCHIMEI_KBN.UCHIWAKE:
                    //見積内訳取得
                    VmUchiwakeSearchRet vmInfo = vmUchiSearchRet.ElementAt(cell.Position.Row);
                    vmInfo = (VmUchiwakeSearchRet)spread.SelectedItem;
                    UdtIOUchiwakeInf uchiInf = vmInfo.UchiwakeInf;
                    UdtIOUchiwakeDetail uchiDetail = vmInfo.UchiwakeDetail.ElementAt(ind);
                    // The column name is compared with the name GetPropertyName yields for
                    // UCHIWAKE_TN, so only the column matching that property is subject to the
                    // check.
                    string uchiTn = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => uchiDetail.UCHIWAKE_TN);
                    // Detail entries whose UCHIWAKE_KIN_UCHI_KBN is 6 skip the check and stay
                    // editable.
                    if (uchiDetail != null && col == uchiTn && uchiDetail.UCHIWAKE_KIN_UCHI_KBN != 6)
                    {
                        //詳細のチェック
                        if (mitsumoriCalc.HasKaiUchiwake(uchiInf))
                        {
                            // When mitsumoriCalc reports lower-level data for the breakdown, the
                            // message depends on the breakdown type: 0 names the detail level, 3
                            // names the breakdown level, and any other type leaves mes empty so
                            // input is allowed.
                            switch (uchiInf.UCHIWAKE_SHUBETSU_KBN)
                            {
                                case 0:
                                    mes = string.Format(Message.IE010_053, Display.TXT_MEISAI); //明細で入力付加
                                    break;
                                case 3:
                                    mes = string.Format(Message.IE010_053, Display.TXT_UCHIWAKE); //内訳で入力付加
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    break;
                case UCHIMEI_KBN.MEISAI:
                    //見積明細取得
                    VmMeisaiSearchRet vmInfoMei = vmMeiSearchRet.ElementAt(cell.Position.Row);
                    vmInfoMei = (VmMeisaiSearchRet)spread.SelectedItem;
                    UdtIOMeisaiInf meisaiInf = vmInfoMei.MeisaiInf;
                    UdtIOMeisaiDetail meiDetail = vmInfoMei.MeisaiDetail.ElementAt(ind);
                    // As in the breakdown case, only the column matching the MEISAI_TN property
                    // name is checked.
                    string meiTn = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => meiDetail.MEISAI_TN);
                    if (meiDetail != null && col == meiTn)
                    {
                        // A KIN_UCHI_KBN of 6 leaves the switch with mes still empty and 9 returns
                        // true at once, so both allow input; only other values reach the
                        // HasKaiMeisai check.
                        if (meiDetail.MEISAI_KIN_UCHI_KBN == 6)
                            break;

                        if (meiDetail.MEISAI_KIN_UCHI_KBN == 9)
                            return true;

                        //詳細のチェック
                        if (mitsumoriCalc.HasKaiMeisai(meisaiInf))
                        {
                            mes = string.Format(Message.IE010_053, Display.TXT_MEISAI); //明細で入力付加
                        }
                    }
                    break;
                default :
                    break;
            }

            // Refusal path: the information dialog is shown, the cell is locked so the grid blocks
            // typing in it, and false tells the caller that input is not allowed.
            if (!string.IsNullOrEmpty(mes))
            {
                MessageBox.Show(mes, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                cell.Locked = true;
                return false;
            }

            return true;
        }
        #endregion
    }
}
