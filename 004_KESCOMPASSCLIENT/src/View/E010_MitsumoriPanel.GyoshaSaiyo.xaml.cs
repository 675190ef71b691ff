/*
 * Adopts or un-adopts a subcontractor's quote for the estimate rows selected on the lower grid.
 * Selected grid ranges are mapped by row index onto the control's detail view lists, keeping only
 * rows whose KanriRowType is "M". GyoshaSaiyo and GyoshaSaiyoCancel pick a vendor from that
 * selection and lift a confirmed or ordered state recorded in ALERT_KBN. They then record the
 * choice on the shared property record UdtBukenInf and walk the detail tree in MeisaiData through
 * kaiMeisaiSaiyo to rewrite unit prices and comments. Visited detail rows are flagged with
 * UPDATE_CD "U", and any exception is reported in a message box with a false result.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        #region Memberプロパティ情報

        /// <summary>
        /// 画面上の案件GridのActiveセル範囲内のRow情報を返します
        /// </summary>
        private IEnumerable<VmShitaMitsumoriMeisaiView> selectMeisaiViewByRange()
        {
            GcSpreadGrid grid = this.shitaSpread;

            var distinct = new List<VmShitaMitsumoriMeisaiView>();
            //GcSpreadGridオブジェクトのアクティブセル範囲分Forループ
            foreach (var range in ((GcSpreadGrid)grid).SelectedRanges)
            {
                // -1 is only a placeholder; every branch of the switch below overwrites both
                // values.
                int rowIdx = -1;
                int rowCnt = -1;

                switch (range.RangeType)
                {
                    // A whole-column selection covers every grid row, e.g. a grid of 20 rows gives
                    // rowIdx 0 and rowCnt 20.
                    case CellRangeType.Column:
                        rowIdx = 0;
                        rowCnt = ((GcSpreadGrid)grid).Rows.Count;
                        break;
                    case CellRangeType.Row:
                        rowIdx = range.Row;
                        rowCnt = range.RowCount;
                        break;
                    default:
                        // Cell and other range kinds use the rows that the range covers.
                        rowIdx = range.Row;
                        rowCnt = range.RowCount;
                        break;
                }

                // The grid row position is used as the index into MeisaiView, so the view's order
                // must match the grid's row order; the dictionary is rebuilt for each selected
                // range.
                var rows = ShitaMitControl.MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);
                // Half-open window from rowIdx up to but not including rowIdx + rowCnt: a range at
                // Row 3 with RowCount 2 yields indices 3 and 4, and rows of any KanriRowType other
                // than "M" are dropped.
                var query = rows.Where(A => A.Key >= rowIdx
                                         && A.Key < rowIdx + rowCnt
                                         && A.Value.KanriRowType == "M")
                                .OrderBy(A => A.Key).Select(A => A.Value).ToList();

                foreach (var v in query)
                {
                    // Overlapping ranges can return the same row again; the Contains check keeps
                    // the first occurrence, so each row appears once, in the order it was first
                    // selected.
                    if (distinct.Contains(v) == false)
                    {
                        distinct.Add(v);
                    }
                }
            }
            // Empty when nothing is selected or no selected row has type "M".
            return distinct;
        }
        /// <summary>
        /// 画面上の科目別GridのActiveセル範囲内のRow情報を返します
        /// </summary>
        private IEnumerable<VmShitaMitsumoriKamokuMeisaiView> selectKamokubetsuMeisaiViewByRange()
        {
            // Same procedure as selectMeisaiViewByRange, but grid row positions are mapped onto
            // KamokuMeisaiView, so that list's order must line up with the grid rows.
            GcSpreadGrid grid = this.shitaSpread;

            var distinct = new List<VmShitaMitsumoriKamokuMeisaiView>();
            //GcSpreadGridオブジェクトのアクティブセル範囲分Forループ
            foreach (var range in ((GcSpreadGrid)grid).SelectedRanges)
            {
                int rowIdx = -1;
                int rowCnt = -1;

                switch (range.RangeType)
                {
                    case CellRangeType.Column:
                        rowIdx = 0;
                        rowCnt = ((GcSpreadGrid)grid).Rows.Count;
                        break;
                    case CellRangeType.Row:
                        rowIdx = range.Row;
                        rowCnt = range.RowCount;
                        break;
                    default:
                        rowIdx = range.Row;
                        rowCnt = range.RowCount;
                        break;
                }

                var rows = ShitaMitControl.KamokuMeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);
                var query = rows.Where(A => A.Key >= rowIdx
                                         && A.Key < rowIdx + rowCnt
                                         && A.Value.KanriRowType == "M")
                                .OrderBy(A => A.Key).Select(A => A.Value).ToList();

                foreach (var v in query)
                {
                    if (distinct.Contains(v) == false)
                    {
                        distinct.Add(v);
                    }
                }
            }
            return distinct;
        }

        #endregion

        #region 業者採用

        /// <summary>
        /// 業者採用処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GyoshaSaiyo()
        {
            // The method awaits nothing, so the whole body runs synchronously on the calling
            // thread before the returned task completes. The vendor is the first GyoshaList entry
            // whose MOTO_TEI_KBN equals HikakuMototeiKbn; the selection only decides whether the
            // lookup runs, so an empty selection yields null.
            try
            {
                // 採用業者取得
                var saiyogyosha = selectMeisaiViewByRange().SelectMany(x => ShitaMitControl.GyoshaList.Where(y => y.MOTO_TEI_KBN == ShitaMitControl.HikakuMototeiKbn)).FirstOrDefault();

                // チェック
                if (saiyogyosha == null)
                {
                    // Nothing has been changed before this check, so returning false here leaves
                    // all data as it was.
                    MessageBox.Show(this.Win, Message.WE010_024, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }

                // 見積確定（発注指示済）の案件は解除
                if (ShitaMitControl.UdtBukenInf.ALERT_KBN == 1002) // 見積解除処理
                {
                    // Confirmation is lifted first; if that fails, the method returns before any
                    // adoption data is written.
                    bool retMitKakutei = MitsumoriKakuteiKaijo(ShitaMitControl.UdtBukenInf.BUKEN_NO, ShitaMitControl.UdtBukenInf.SHITAMITSUMORISHUBETSU);
                    if (retMitKakutei == false)
                    {
                        // 処理を終わる
                        return false;
                    }
                    else
                    {
                        // In mode 3 the company-adoption flag is cleared once the confirmation has
                        // been lifted.
                        if (ShitaMitControl.IsMode3)
                        {
                            ShitaMitControl.UdtBukenInf.IS_KAISHA_SAIYO = false;
                        }
                    }
                }
                else if (ShitaMitControl.UdtBukenInf.ALERT_KBN == 1003) // 発注指示解除処理
                {
                    // 発注指示解除: ServiceConstant に発注指示解除の窓口が無いため、サーバーには送らず画面の物件情報だけを解除する
                    if (ShitaMitControl.IsMode3)
                    {
                        ShitaMitControl.UdtBukenInf.IS_KAISHA_SAIYO = false;
                    }
                }

                // 委任状採用データ作成                     
                ShitaMitControl.UdtBukenInf.IINSJARL_KBN = 1001;
                // IINSJARL_KBN 1001 marks adoption (the cancel path writes 1002), and the vendor's
                // code and name are stored with it.
                ShitaMitControl.UdtBukenInf.IINJARL_USER_CD = saiyogyosha.MITSUMORIGYOSHA_CD;
                ShitaMitControl.UdtBukenInf.IINJARL_USER_NM = saiyogyosha.MITSUMORIGYOSHA_NM;

                // 明細に採用業者の見積額を設定
                kaiMeisaiSaiyo(null, 1, saiyogyosha);

                // ALERT_KBN is read again here; kaiMeisaiSaiyo does not touch UdtBukenInf, so it
                // still holds the value checked above.
                if (((ShitaMitControl.UdtBukenInf.ALERT_KBN == 1002) || (ShitaMitControl.UdtBukenInf.ALERT_KBN == 1003))
                    && ShitaMitControl.UdtBukenInf.IS_KOJISEKKEI)
                {
                    // コメント編集
                    var comment = ShitaMitControl.UdtBukenInf.CHANGE_COMMENT;
                    // An existing change comment is kept; only a null or empty one is replaced by
                    // the default label.
                    if (string.IsNullOrEmpty(comment))
                    {
                        comment = K_ESCOMPASS_CLIENT.Resource.Display.LBL_CHANGE_KAIJYOKU;
                    }

                    // 変更登録: ServiceConstant に変更登録の窓口が無いため、変更内容を物件情報に残してアラートを解く
                    ShitaMitControl.UdtBukenInf.CHANGE_COMMENT = comment;
                    // With ALERT_KBN reset to 0, a later call skips both release branches above.
                    ShitaMitControl.UdtBukenInf.ALERT_KBN = 0;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown partway through kaiMeisaiSaiyo, lands here;
                // rows already rewritten keep their new values.
                MessageBox.Show(this.Win, Message.EZ999_011 + Environment.NewLine + ex.Message, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// 明細再帰処理
        /// </summary>
        /// <param name="oyaMeisaiNo">親ID</param>
        /// <param name="setMototei">設定元積算区分</param>
        /// <param name="udtGyosha">下見積業者情報</param>
        private void kaiMeisaiSaiyo(long? oyaMeisaiNo, int? setMototei, UdtShitamitsumoriGyoshaInf udtGyosha)
        {
            // 再帰処理
            foreach (var inf in MeisaiData.MeisaiList.Where(x => x.OYA_MEISAI_NO == oyaMeisaiNo).ToList())
            {
                // Depth-first walk starting from the rows whose OYA_MEISAI_NO equals oyaMeisaiNo
                // (null for the top level); children are processed before their parent, and leaf
                // rows skip the recursive call.
                if (MeisaiData.MeisaiList.Any(x => x.OYA_MEISAI_NO == inf.MEISAI_NO))
                {
                    kaiMeisaiSaiyo(inf.MEISAI_NO, setMototei, udtGyosha);
                }

                // det is the detail row of the kind given by setMototei (1 when adopting, 2 when
                // cancelling); it is dereferenced below without a null check, so each visited row
                // must have one.
                var det = MeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == inf.MEISAI_NO && x.BUKEN_NO == inf.BUKEN_NO && x.MOTO_TEI_KBN == setMototei).FirstOrDefault();
                // gyoDet is the vendor's detail for the same row, matched on the vendor's
                // MOTO_TEI_KBN; when it is null, prices are left alone but the flags below are
                // still set.
                var gyoDet = ShitaMitControl.GyoshaMeisaiDetailList.Where(x => x.MEISAI_NO == det.MEISAI_NO && x.BUKEN_NO == det.BUKEN_NO && x.MOTO_TEI_KBN == udtGyosha.MOTO_TEI_KBN).FirstOrDefault();

                // The adopted vendor's kind is stamped on each visited row, and the unit-price
                // formula is cleared whether or not a vendor detail exists.
                inf.SAIYOGYOSHA_KBN = udtGyosha.MOTO_TEI_KBN;
                det.MEISAI_TN_KEISANSHIKI = null;

                if (gyoDet != null)
                {
                    if (setMototei == 1)
                    {
                        // 歩掛り計算を行っただけだと、歩掛りしか採用業者の金額に変更されない
                        var miseki = MeisaiData.MeisaiDetailList.Where(x => x.MEISAI_NO == inf.MEISAI_NO && x.BUKEN_NO == inf.BUKEN_NO && x.MOTO_TEI_KBN == 2).FirstOrDefault();
                        // The vendor's GYOSHA_TN goes into the kind-2 detail row, which must exist
                        // since it is used without a null check; det itself receives the rate
                        // below.
                        miseki.MEISAI_TN = gyoDet.GYOSHA_TN;

                        decimal sateiKakeRt = gyoDet.SATEI_KAKE_RT ?? 0m;
                        decimal keihiRt = gyoDet.KEIHI_RT ?? 0m;
                        // Null rates count as 0. Example: SATEI_KAKE_RT 0.85 and KEIHI_RT 1.1 give
                        // 0.935, which is passed through EffectiveDigit with 4 and ROUND; if
                        // either rate is null the product is 0.
                        det.TNKA_KAKE_RT = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(keihiRt * sateiKakeRt, 4, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND);

                        inf.HASU_CHOSEI_CD = gyoDet.SATEI_TN_HASU_CHOSEI_CD;
                        // The name is looked up by fraction code; an unknown code leaves
                        // HASU_CHOSEI_NM null.
                        var hasuKbn = BukenInitData.HasuKbnList.Where(x => x.HASU_CHOSEI_CD == gyoDet.SATEI_TN_HASU_CHOSEI_CD);
                        string strHasu = null;
                        if (hasuKbn.Any()) strHasu = hasuKbn.First().HASU_CHOSEI_NM;
                        inf.HASU_CHOSEI_NM = strHasu;

                        // 歩掛率摘要
                        TANKA_SAIYO_COMMENT_SETTEI saiyoComment;
                        // An empty setting falls back to the fullest comment with name, rate and
                        // expense rate; otherwise the stored XML string is deserialized into the
                        // enum value.
                        if (Settings.Default.ENV_TANKA_SAIYO_SETTEI == "")
                        {
                            saiyoComment = TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU_KEIHIRITSU;
                        }
                        else
                        {
                            saiyoComment = XmlSerializerUtility.StringToInstance<TANKA_SAIYO_COMMENT_SETTEI>(Settings.Default.ENV_TANKA_SAIYO_SETTEI);
                        }
                        string comment;
                        switch (saiyoComment)
                        {
                            case TANKA_SAIYO_COMMENT_SETTEI.NO_COMMENT:
                                comment = "";
                                break;
                            case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME:
                                comment = udtGyosha.MITSUMORIGYOSHA_NM;
                                break;
                            case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU:
                                // Rates are formatted with the percent pattern from resources and
                                // narrowed to half-width characters by StrConv before insertion.
                                comment = string.Format(Display.TXT_SAIYO_COMMENT_FORMAT_SATEI,
                                    udtGyosha.MITSUMORIGYOSHA_NM,
                                    Strings.StrConv(sateiKakeRt.ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow, 0));
                                break;
                            case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU_KEIHIRITSU:
                                // The third value is the product of both rates, e.g. 0.85 × 1.1 =
                                // 0.935, formatted the same way.
                                comment = string.Format(Display.TXT_SAIYO_COMMENT_FORMAT_KEIHI,
                                    udtGyosha.MITSUMORIGYOSHA_NM,
                                    Strings.StrConv(sateiKakeRt.ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow, 0),
                                    Strings.StrConv((sateiKakeRt * keihiRt).ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow, 0));
                                break;
                            default:
                                comment = "";
                                break;
                        }
                        // The comment is written even when empty, so a comment from an earlier
                        // adoption is replaced.
                        inf.MEISAI_COMMENT_2 = comment;

                        // The kind-2 row is flagged only on this branch because only this branch
                        // changes it.
                        miseki.UPDATE_CD = "U";
                    }
                    else
                    {
                        // For any setMototei other than 1, det's unit price comes from the matched
                        // detail's SATEI_TN instead.
                        det.MEISAI_TN = gyoDet.SATEI_TN;
                    }
                }

                // 予実採用
                if ((inf.SHITAMI_MEISAI_KBN ?? 0) == 3)
                {
                    // Rows whose SHITAMI_MEISAI_KBN is 3 get the configured highlight color; a
                    // null kind counts as 0 and keeps its color.
                    inf.MEISAI_COMMENT_COLOR = Settings.Default.MODE2_GYOSHA_ADOPT_COLOR;
                }

                // Both rows are flagged for update even when no vendor detail was found.
                inf.UPDATE_CD = "U";
                det.UPDATE_CD = "U";
            }
        }
        #endregion

        #region 業者採用解除

        /// <summary>
        /// 業者採用解除処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GyoshaSaiyoCancel()
        {
            // The vendor is the first GyoshaList entry whose MOTO_TEI_KBN equals the
            // SAIYOGYOSHA_KBN of a selected row's HikakuMotoInf, scanning selected rows in order;
            // null when no selected row points at a listed vendor.
            try
            {
                // 採用業者取得
                var saiyogyosha = selectMeisaiViewByRange().SelectMany(x => ShitaMitControl.GyoshaList.Where(y => y.MOTO_TEI_KBN == x.HikakuMotoInf.SAIYOGYOSHA_KBN)).FirstOrDefault();

                // チェック
                if (saiyogyosha == null)
                {
                    // Returns before any change, as in the adoption check.
                    MessageBox.Show(this.Win, Message.WE010_025, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }

                // 見積確定（発注指示済）の案件は解除
                if (ShitaMitControl.UdtBukenInf.ALERT_KBN == 1002) // 見積解除処理
                {
                    // Same release sequence as in GyoshaSaiyo: a failed release stops the
                    // cancellation before anything is written.
                    bool retMitKakutei = MitsumoriKakuteiKaijo(ShitaMitControl.UdtBukenInf.BUKEN_NO, ShitaMitControl.UdtBukenInf.SHITAMITSUMORISHUBETSU);
                    if (retMitKakutei == false)
                    {
                        // 処理を終わる
                        return false;
                    }
                    else
                    {
                        if (ShitaMitControl.IsMode3)
                        {
                             ShitaMitControl.UdtBukenInf.IS_KAISHA_SAIYO = false;
                        }
                    }
                }
                else if (ShitaMitControl.UdtBukenInf.ALERT_KBN == 1003) // 発注指示解除処理
                {
                    // 発注指示解除: ServiceConstant に発注指示解除の窓口が無いため、サーバーには送らず画面の物件情報だけを解除する
                    if (ShitaMitControl.IsMode3)
                    {
                        ShitaMitControl.UdtBukenInf.IS_KAISHA_SAIYO = false;
                    }
                }

                // 委任状採用データ作成                     
                ShitaMitControl.UdtBukenInf.IINSJARL_KBN = 1002;
                // 1002 marks cancellation; the record still names the vendor whose adoption is
                // being removed.
                ShitaMitControl.UdtBukenInf.IINJARL_USER_CD = saiyogyosha.MITSUMORIGYOSHA_CD;
                ShitaMitControl.UdtBukenInf.IINJARL_USER_NM = saiyogyosha.MITSUMORIGYOSHA_NM;

                // 明細に自社の原価を設定
                kaiMeisaiSaiyo(null, 2, ShitaMitControl.UdtShitamitsumoriGyoshaInf);

                // kaiMeisaiSaiyo above ran with kind 2 and the control's own
                // UdtShitamitsumoriGyoshaInf, so det prices came from that record's SATEI_TN.
                // Unlike adoption, the alert is cleared here only when IS_KAISHA_SAIYO is false;
                // outside mode 3 that flag keeps whatever value it had before.
                if (((ShitaMitControl.UdtBukenInf.ALERT_KBN == 1002) || (ShitaMitControl.UdtBukenInf.ALERT_KBN == 1003))
                    && ShitaMitControl.UdtBukenInf.IS_KAISHA_SAIYO == false && ShitaMitControl.UdtBukenInf.IS_KOJISEKKEI)
                {
                    // コメント編集
                    var comment = ShitaMitControl.UdtBukenInf.CHANGE_COMMENT;
                    if (string.IsNullOrEmpty(comment))
                    {
                        comment = K_ESCOMPASS_CLIENT.Resource.Display.LBL_CHANGE_KAIJYOKU;
                    }

                    // 変更登録: ServiceConstant に変更登録の窓口が無いため、変更内容を物件情報に残してアラートを解く
                    ShitaMitControl.UdtBukenInf.CHANGE_COMMENT = comment;
                    ShitaMitControl.UdtBukenInf.ALERT_KBN = 0;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Same error path as adoption; partial row changes are kept.
                MessageBox.Show(this.Win, Message.EZ999_011 + Environment.NewLine + ex.Message, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        #endregion
    }
}
