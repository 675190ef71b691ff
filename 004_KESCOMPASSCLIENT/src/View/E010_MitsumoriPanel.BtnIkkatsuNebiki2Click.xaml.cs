/*
 * Handles the bulk discount allocation button by spreading the discount total across the priced
 * detail rows. It reads the header totals through headObj and gets the allocation base from
 * MitsumoriCalc. It then scans MeisaiView for rows with a negative unit price, which act as
 * discount rows, and rows with a positive unit price. After the user confirms, each eligible
 * positive price is reduced by its proportional share of the discount. Each negative price is set
 * to zero and its row is excluded. A rounding gap is pushed onto one row, and the result is
 * recorded with PushUndo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using Infragistics.Windows;
using Infragistics.Windows.DockManager;
using FontFamily = System.Windows.Media.FontFamily;
using System.Collections;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Newtonsoft.Json;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// [OPC-12]一括値引割振ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_IkkatsuNebiki2_Click(object sender, RoutedEventArgs e)
        {
            // All header totals read below come from headerBindObject2 through headObj.
            this.headObj = this.headerBindObject2;

            // With no MOTO_TEI_KBN, the two totals are cleared and nothing is allocated.
            if (!this.headObj.MOTO_TEI_KBN.HasValue)
            {
                this.headObj.KAISO_KEI = null;
                this.headObj.SO_GOKEI = null;
                return;
            }

            decimal nebikiKin;

            int? motoTeiKbn = this.headObj.MOTO_TEI_KBN;
            // If MitsumoriCalc or its parent breakdown detail is missing, the click does nothing.
            if (this.MitsumoriCalc != null && this.MitsumoriCalc.OyaUchiwakeDetail != null)
            {
                // 値引き金額の算出
                nebikiKin = 0;
                // Only the MEISAI data kind yields a nonzero base amount. Other kinds leave
                // nebikiKin at 0, which ends at the "no target" message below.
                if (this.DataKbn == DATA_KBN.MEISAI)
                {
                    if (this.MitsumoriCalc.MeisaiCalc == null) return;
                    nebikiKin = this.MitsumoriCalc.GetNebikiWarihuriKingaku_OPC12(this.OyaMeisaiNo, this.OyaKariMeisaiNo, motoTeiKbn);
                }

                // 明細ビューの確認
                if (this.MeisaiView == null || this.MeisaiView is IEnumerable<VmUchiwakeView>)
                {
                    // Only non-breakdown detail views are processed. The breakdown view returns
                    // silently.
                    return;
                }

                // 値引明細と単価設定済み明細の有無を確認
                bool noNebikiEnabledRow = true;
                // noNebikiEnabledRow turns false once any row has a negative price.
                // noTeijiYakraiEnabledRow turns true once any row has a positive price.
                bool noTeijiYakraiEnabledRow = false;
                for (int index = 0; this.MeisaiView.Count > index; index++)
                {
                    var kobetsuUchiwakeMeisai = this.MeisaiView[index].MeisaiDetail;
                    // Takes the first key-0 detail that is not deleted, not excluded and not opted
                    // out of bulk allocation.
                    decimal? teijiYakrai =
                    (from row in kobetsuUchiwakeMeisai
                     where (row.Key == 0
                     && (row.Value.UPDATE_CD != "D")
                     && row.Value.HAIJO_FLG == false
                     && row.Value.IKATSUNEBIKIWARIHURI_FLG != false)
                     orderby row.Key ascending
                     select row.Value.MEISAI_TN).FirstOrDefault();

                    // A null price fails both comparisons, so that row counts as neither a
                    // discount row nor a priced row.
                    if (teijiYakrai < 0)
                    {
                        noNebikiEnabledRow = false;
                    }
                    else if (teijiYakrai > 0)
                    {
                        noTeijiYakraiEnabledRow = true;
                    }
                }
                // A zero base would divide by zero in the unit price formula, so this check also
                // guards it.
                if (nebikiKin == 0 || !noTeijiYakraiEnabledRow)
                {
                    MessageBox.Show(this.Win, "対象行が選択されていないまたは、対象行の単価が設定されていません", "確認", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // 確認メッセージ
                MessageBoxResult result = MessageBox.Show("一括値引割振を行います。\r\nよろしいですか？", "確認",
                                MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                // The dialog defaults to Cancel, so only an explicit OK continues.
                if (result == MessageBoxResult.Cancel)
                {
                    return;
                }

                // Allocation runs only when at least one discount row exists. Otherwise,
                // confirming changes nothing.
                if (!noNebikiEnabledRow)
                {
                    // 値引明細がある場合、対象明細の単価に値引額を割り振る
                    int? rowNo = null;
                    // Snapshot of cost-before-discount plus the discount total, used after the
                    // loop to detect a rounding gap.
                    decimal canNebikiKing = Convert.ToDecimal(this.headObj.GENKA_NEBIKIMAE_OPC12) + Convert.ToDecimal(this.headObj.NEBIKI_KEI_OPC12);
                    string nebikiKei = this.headObj.NEBIKI_KEI_OPC12;
                    for (int index = 0; this.MeisaiView.Count > index; index++)
                    {
                        // Only rows whose attribute kind is 0 are adjusted or excluded.
                        if (this.MeisaiView[index].MeisaiKihon.MEISAI_ZOKUSEI_KBN == 0)
                        {
                            var kobetsuUchiwakeMeisai = this.MeisaiView[index].MeisaiDetail;
                            var meisai =
                            (from row in kobetsuUchiwakeMeisai
                             where (row.Key == 0
                             && (row.Value.UPDATE_CD != "D")
                             && row.Value.HAIJO_FLG == false)
                             orderby row.Key ascending
                             select row.Value).FirstOrDefault();

                            if (meisai != null)
                            {
                                // Rows flagged for workers' accident insurance, or opted out of
                                // allocation, keep their price.
                                if (meisai.MEISAI_TN != null
                                && meisai.MEISAI_TN != 0
                                && meisai.MEISAI_TN > 0
                                && meisai.IKATSUNEBIKIWARIHURI_FLG != false
                                && this.MeisaiView[index].MeisaiKihon.ROSAIHOKEN_FLG != true)
                                {
                                    // 明細単価計算
                                    var nebiki = ((meisai.MEISAI_TN / nebikiKin) * CommonUtility.EffectiveDigit(Convert.ToDecimal(nebikiKei), 0, CommonUtility.EFFECTIVE_TYPE.ROUND))
                                                   + meisai.MEISAI_TN;
                                    // Example: price 10000, base 40000, discount total -2000 gives
                                    // 10000/40000 × -2000 + 10000 = 9500, rounded to a whole
                                    // number.
                                    meisai.MEISAI_TN = CommonUtility.EffectiveDigit(nebiki, 0, CommonUtility.EFFECTIVE_TYPE.ROUND);
                                    meisai.MEISAI_KIN_UCHI_KBN = 0;
                                    // The first adjusted row with quantity 1 becomes the target
                                    // for the rounding adjustment.
                                    if (meisai.MEISAI_SU == 1 && rowNo == null)
                                    {
                                        rowNo = index;
                                    }
                                    continue;
                                }

                                // 明細単価がマイナスの場合、0を設定し、明細を除外する
                                if (meisai.MEISAI_TN < 0)
                                {
                                    // A discount row is zeroed, and every key-0 detail under it,
                                    // deleted ones included, is marked excluded, so its amount no
                                    // longer counts.
                                    meisai.MEISAI_TN = 0;
                                    var nebikimeisai =
                                    (from row in kobetsuUchiwakeMeisai
                                     where (row.Key == 0)
                                     orderby row.Key ascending
                                     select row.Value
                                    ).ToList();

                                    foreach (var row in nebikimeisai)
                                    {
                                        row.HAIJO_FLG = true;
                                    }
                                }
                            }
                        }
                    }

                    // 端数調整
                    if (Convert.ToDecimal(this.headObj.GENKA_NEBIKIMAE_OPC12) + Convert.ToDecimal(this.headObj.NEBIKI_KEI_OPC12) != canNebikiKing)
                    {
                        // With no quantity-1 row found, no adjustment is made, and the leftover is
                        // only reported.
                        if (rowNo != null)
                        {
                            // 一般明細に端数調整を行う
                            var kobetsuUchiwakeMeisai = this.MeisaiView[(int)rowNo].MeisaiDetail;
                            var meisai =
                            (from row in kobetsuUchiwakeMeisai
                             where (row.Key == 0
                             && (row.Value.UPDATE_CD != "D")
                             && row.Value.HAIJO_FLG == false)
                             orderby row.Key ascending
                             select row.Value).FirstOrDefault();

                            if (meisai != null)
                            {
                                // Adds the gap to the unit price. Example: snapshot 50000 and
                                // current total 49998 add 2.
                                meisai.MEISAI_TN = meisai.MEISAI_TN + (canNebikiKing - (Convert.ToDecimal(this.headObj.GENKA_NEBIKIMAE_OPC12) + Convert.ToDecimal(this.headObj.NEBIKI_KEI_OPC12)));
                            }
                        }

                        // 再集計
                        decimal diff = Convert.ToDecimal(this.headObj.GENKA_NEBIKIMAE_OPC12) + Convert.ToDecimal(this.headObj.NEBIKI_KEI_OPC12);
                        // The totals are read again, and any remaining gap is shown to the user
                        // for manual adjustment.
                        if (diff != canNebikiKing)
                        {
                            string senPoo = (canNebikiKing - diff).ToString();
                            MessageBox.Show(senPoo + " 円の端数を調整できませんでした。\n手作業にて端数調整を行ってください。", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    }
                    //画面表示更新
                    this.PushUndo(true);
                }
            }
        }
    }
}
