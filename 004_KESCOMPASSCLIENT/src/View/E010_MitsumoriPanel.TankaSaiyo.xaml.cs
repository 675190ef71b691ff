// Sub-estimate unit-price adoption (BtnTankaSaiyo).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Data.Common;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 下見積単価採用 (1-3-35 下見積業者決定)
        /// </summary>
        public async Task<bool> BtnTankaSaiyo()
        {
            // スプレット
            GcSpreadGrid grid = this.shitaSpread;

            // 下見積比較表の場合
            if (this.uchiwakeTree.Visibility == System.Windows.Visibility.Visible)
            {
                // This maps each selected sub-estimate row to the one vendor whose column was
                // selected. The key check stops a row from being added twice and catches a row
                // that is chosen under two different vendors.
                Dictionary<VmShitaMitsumoriMeisaiView, UdtShitamitsumoriGyoshaInf> dicGyosha = new Dictionary<VmShitaMitsumoriMeisaiView, UdtShitamitsumoriGyoshaInf>();

                // 選択セルの座標
                int rowIdx = -1;
                // The -1 values are placeholders. Each selected range either overwrites all four
                // values or returns before they are used.
                int rowCnt = -1;
                int colIdx = -1;
                int colCnt = -1;

                // リボンが押された瞬間の選択セル情報を取得
                foreach (CellRange ranage in grid.SelectedRanges)
                {
                    // Header selections are refused with IE010_036 before anything is changed.
                    switch (ranage.RangeType)
                    {
                        // 行ヘッダ、列ヘッダ、全選択の場合
                        case CellRangeType.RowHeader:
                        case CellRangeType.ColumnHeader:
                            MessageBox.Show(this.Win, Message.IE010_036, Display.DLG_MESSAGE,
                                             MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        // 行選択の場合
                        case CellRangeType.SelectRowRange:
                            // A row-range selection takes every grid row, from 0 to Rows.Count,
                            // and keeps its own column bounds.
                            rowIdx  = 0;
                            rowCnt  = grid.Rows.Count;
                            colIdx  = ranage.Column;
                            colCnt  = ranage.ColumnCount;
                            break;
                        default:
                            // A cell range keeps its own bounds. For example, Row 5 with RowCount
                            // 2 selects positions 5 and 6 of ShitaMitControl.MeisaiView, because
                            // grid rows and list positions line up.
                            rowIdx  = ranage.Row;
                            rowCnt  = ranage.RowCount;
                            colIdx  = ranage.Column;
                            colCnt  = ranage.ColumnCount;
                            break;
                    }

                    // 選択行取得
                    var val = this.ShitaMitControl.MeisaiView.Select((vm, i) => new { vm, i }).ToDictionary(x => x.i, x => x.vm).
                                                               Where(item => (rowIdx <= item.Key) && (item.Key < rowIdx + rowCnt)).
                                                               OrderBy(item => item.Key).Select(item => item.Value).ToList(); 

                    // 追加対象が存在する場合
                    if (val.Count() != 0)
                    {
                        // 選択セルにある通常見積明細IDを取得する
                        var meisaiIdList = grid.Columns.Where(item => (colIdx <= item.Index) && (item.Index < colIdx + colCnt)).
                                                        Select(item => item.Tag as int?).Distinct().ToList();

                        // プロパティが取得できない場合
                        if (meisaiIdList.Count() == 0)
                        {
                            // A column whose Tag is not an int adds a null id, and Distinct keeps
                            // one null. So the list is empty only when the range covers no columns
                            // at all.
                            MessageBox.Show(this.Win, Message.IE010_036, Display.DLG_MESSAGE,
                                            MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        // 複数の通常見積明細が選択されている場合
                        if (meisaiIdList.Count() > 1)
                        {
                            // Columns of more than one vendor in a range are refused, because each
                            // row is given exactly one vendor.
                            MessageBox.Show(this.Win, Message.IE010_045, Display.DLG_MESSAGE,
                                            MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        // 選択された業者の明細行をリストに入れる
                        int? meisaiId = meisaiIdList.First();
                        var udtGyosha = ShitaMitControl.GetShitamitsumoriGyosha(meisaiId);
                        if (udtGyosha == null)
                        {
                            // An id with no vendor behind it stops the adoption with IE010_040
                            // before any row is changed.
                            MessageBox.Show(this.Win, Message.IE010_040, Display.DLG_MESSAGE,
                                            MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                        foreach (var item in val)
                        {
                            // A row that an earlier range already mapped to another vendor aborts
                            // with IE010_045. The same vendor again is ignored.
                            if (!dicGyosha.ContainsKey(item))
                            {
                                dicGyosha.Add(item, udtGyosha);
                            }
                            else if (dicGyosha[item] != udtGyosha)
                            {
                                MessageBox.Show(this.Win, Message.IE010_045, Display.DLG_MESSAGE,
                                                MessageBoxButton.OK, MessageBoxImage.Information);
                                return false;
                            }
                        }
                    }
                }

                // 更新確認
                UdtHanyoNameRet kbnName = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 
                                              1, this.ShitaMitControl.HikakuMototeiKbn);
                // The question names the comparison kind from HanyoNameList and the header of the
                // PAT_HIKI_TN_KEI column. First requires that column to be in ColumnPatternDetail.
                string nm = this.ColumnPatternDetail.Where(item => item.COL_ID == (int)VmShitaMitsumoriMeisaiView.COL_ID.PAT_HIKI_TN_KEI).First().COL_HEADER_NM;
                string msg = string.Format(Message.QE010_011, kbnName.HANYO_NM, nm);

                MessageBoxResult result = MessageBox.Show(this.Win, msg, Display.DLG_QUESTION,
                                                          MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK);
                // Any answer except OK cancels, and no data has changed yet.
                if (result != MessageBoxResult.OK)
                {
                    return false;
                }

                // 選択した行の更新
                List<UdtIOMeisaiInf> uqyUpdList = dicGyosha.Select(predicate => ConvertUpdShitaMitDetailView(predicate.Key, predicate.Value)).ToList();

                //選択された採用行の中にG添付がある時
                IEnumerable<UdtMeisaiInf> listBesshi = await this.GetAllBesshi(uqyUpdList);

                // If any detail that GetAllBesshi returns for the converted rows already has a
                // SAIYOGYOSHA_KBN, the whole adoption is refused with IE010_068. No row has been
                // touched at that point.
                foreach(UdtMeisaiInf item in listBesshi)
                {
                    if(item.SAIYOGYOSHA_KBN != null)
                    {
                        MessageBox.Show(this.Win, Message.IE010_068, Display.DLG_QUESTION, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
                        return false;
                    }
                }

                // Rows skipped because HasKaiMeisai finds lower details set this flag. After the
                // loop, one IE010_078 notice covers all of them.
                bool isAlreadyColored = false;
                // 選択されたデータを更新
                foreach (var item in dicGyosha)
                {
                    // 更新対象
                    VmShitaMitsumoriMeisaiView vmView = item.Key;
                    UdtShitamitsumoriGyoshaInf udtGyosha = item.Value;
                    // Only rows without lower details, checked by MEISAI_NO and KARI_MEISAI_NO,
                    // get the vendor. The vendor's MOTO_TEI_KBN becomes SAIYOGYOSHA_KBN, its name
                    // is shown, and any unit-price formula is cleared.
                    if (!this.MitsumoriCalc.HasKaiMeisai(vmView.HikakuMotoInf.MEISAI_NO, vmView.HikakuMotoInf.KARI_MEISAI_NO))
                    {
                        vmView.HikakuMotoInf.SAIYOGYOSHA_KBN = udtGyosha.MOTO_TEI_KBN;
                        vmView.SaiyoGyoshaName = udtGyosha.MITSUMORIGYOSHA_NM;
                        vmView.HikakuMotoDetail.MEISAI_TN_KEISANSHIKI = null;
                        // The option code decides which price and extra fields are written for the
                        // adopted vendor.
                        switch (((App)Application.Current).OptionCode)
                        {
                            case ClientConstant.OPT_CODE.会社別追加情報あり:
                                // This is the index of the first MeisaiView row whose comment
                                // colour already equals MODE2_GYOSHA_ADOPT_COLOR. When no row
                                // matches, FirstOrDefault gives 0, so the first row receives the
                                // comment and colour below.
                                int orgValcheckCommentColor = (from vm in this.MeisaiView.Select((vm, i) => new { vm, i })
                                                               where vm.vm.MeisaiKihon.MEISAI_COMMENT_COLOR ==
                                                               Properties.Settings.Default.MODE2_GYOSHA_ADOPT_COLOR
                                                               select vm.i).FirstOrDefault();

                                // For comparison kind 1, the vendor's GYOSHA_TN is written to the
                                // kind-2 detail of the row. The row is looked up by MEISAI_NO, or
                                // by KARI_MEISAI_NO when MEISAI_NO is null.
                                if (this.ShitaMitControl.HikakuMototeiKbn == 1 && this.ShitaMitControl.HikakuMototeiKbn != null)
                                {
                                    long sateiMeisaiNo = vmView.HikakuMotoDetail.MEISAI_NO == null ? (long)vmView.HikakuMotoDetail.KARI_MEISAI_NO : (long)vmView.HikakuMotoDetail.MEISAI_NO;
                                    UdtIOMeisaiDetail sateiDetailData = this.DataControl.GetMeisaiDetail(sateiMeisaiNo, 2);
                                    sateiDetailData.MEISAI_TN = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].GYOSHA_TN;
                                    // A missing SATEI_KAKE_RT or KEIHI_RT counts as 0, which makes
                                    // the derived rate 0 as well.
                                    decimal kakeRt = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_KAKE_RT != null ? 
                                                    (decimal)vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_KAKE_RT : 0;
                                    decimal keihi = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].KEIHI_RT != null ? 
                                                    (decimal)vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].KEIHI_RT : 0;
                                    
                                    // The unit-price rate is KEIHI_RT times SATEI_KAKE_RT, passed
                                    // to EffectiveDigit with 4. For example, 1.1 and 0.85 give
                                    // 0.935 before that call.
                                    vmView.HikakuMotoDetail.TNKA_KAKE_RT = CommonUtility.EffectiveDigit(keihi * kakeRt, 4);

                                    // The vendor's rounding code is copied to the row, and its
                                    // name is looked up in HasuKbnList. An unknown code leaves
                                    // HASU_CHOSEI_NM null.
                                    string sateiTnHasuChoseiCd = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_TN_HASU_CHOSEI_CD;
                                    vmView.HikakuMotoInf.HASU_CHOSEI_CD = sateiTnHasuChoseiCd;
                                    var hasuData = BukenInitData.HasuKbnList.Where(item_hasu => item_hasu.HASU_CHOSEI_CD == sateiTnHasuChoseiCd.ToString());
                                    string hasuChoseiNm = null;
                                    if (hasuData.Any()){ hasuChoseiNm = hasuData.First().HASU_CHOSEI_NM; }
                                    vmView.HikakuMotoInf.HASU_CHOSEI_NM = hasuChoseiNm;

                                    // 採用業者コメント
                                    var tankaSaiyoSetteiEnum = Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI == "" ? TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU_KEIHIRITSU : XmlSerializerUtility
                                        .StringToInstance<TANKA_SAIYO_COMMENT_SETTEI>(K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI);

                                    // An empty ENV_TANKA_SAIYO_SETTEI defaults to the
                                    // name-with-both-rates form. Otherwise the setting is
                                    // deserialised and chooses no comment, the vendor name, the
                                    // name with kakeRt, or the name with kakeRt and kakeRt times
                                    // keihi. Each number is formatted with
                                    // TXT_SAIYO_COMMENT_FORMAT_PERCENT and made narrow by StrConv.
                                    string tankaSaiyoMessage = "";
                                    switch (tankaSaiyoSetteiEnum)
                                    {
                                        case TANKA_SAIYO_COMMENT_SETTEI.NO_COMMENT:
                                            break;
                                        case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME:
                                            tankaSaiyoMessage = vmView.SaiyoGyoshaName;
                                            break;
                                        case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU:
                                            tankaSaiyoMessage = string.Format(Display.TXT_SAIYO_COMMENT_FORMAT_SATEI, vmView.SaiyoGyoshaName, Strings.StrConv(kakeRt.ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow));
                                            break;
                                        case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU_KEIHIRITSU:
                                            tankaSaiyoMessage = string.Format(Display.TXT_SAIYO_COMMENT_FORMAT_KEIHI, vmView.SaiyoGyoshaName, Strings.StrConv(kakeRt.ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow), Strings.StrConv((kakeRt * keihi).ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow));
                                            break;
                                        default:
                                            tankaSaiyoMessage = "";
                                            break;
                                    }

                                    // The comment goes to the row found by the colour search, not
                                    // to vmView.
                                    this.MeisaiView[orgValcheckCommentColor].MeisaiKihon.MEISAI_COMMENT_2 = tankaSaiyoMessage;
                                }
                                else
                                {
                                    // For any other comparison kind, only the detail's MEISAI_TN
                                    // is set, taken from the vendor's SATEI_TN.
                                    vmView.HikakuMotoDetail.MEISAI_TN = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_TN;
                                }

                                //明細区分が市民見積の場合
                                if ((this.MeisaiView[orgValcheckCommentColor].MeisaiKihon.SHITAMI_MEISAI_KBN ?? 0)
                                    == 3)
                                {
                                    // A SHITAMI_MEISAI_KBN of 3 on the colour-search row, with
                                    // null read as 0, gives that row the adopt colour.
                                    this.MeisaiView[orgValcheckCommentColor].MeisaiKihon.MEISAI_COMMENT_COLOR = Properties.Settings.Default.MODE2_GYOSHA_ADOPT_COLOR;
                                }
                                // When GetAllBesshi returned any details, the vendor is also
                                // passed to kaiMeisaiSaiyo with the row's MEISAI_NO and
                                // MOTO_TEI_KBN.
                                if (listBesshi.Any())
                                {
                                    this.kaiMeisaiSaiyo(vmView.HikakuMotoDetail.MEISAI_NO, vmView.HikakuMotoDetail.MOTO_TEI_KBN, udtGyosha);
                                }
                                break;

                            // This option resets MEISAI_KIN_UCHI_KBN to 0 and takes SATEI_TN as
                            // the price. It also copies the vendor name, KEIHIKOMI_TN, both rates
                            // and GYOSHA_TN into HikakuMotoDALRIVOBiko.
                            case ClientConstant.OPT_CODE.会社別FJT用:
                                vmView.HikakuMotoDetail.MEISAI_KIN_UCHI_KBN = 0;
                                vmView.HikakuMotoDetail.MEISAI_TN = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_TN;
                                vmView.HikakuMotoDALRIVOBiko.GYOSHA_NM          = vmView.SaiyoGyoshaName;
                                vmView.HikakuMotoDALRIVOBiko.KEIHIKOMI_TN_DALRIVO   = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].KEIHIKOMI_TN;
                                vmView.HikakuMotoDALRIVOBiko.SATEI_RITSU        = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_KAKE_RT;
                                vmView.HikakuMotoDALRIVOBiko.KIHI_RITSU         = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].KEIHI_RT;
                                vmView.HikakuMotoDALRIVOBiko.GYOSHA_TN_DALRIVO      = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].GYOSHA_TN;
                                break;
                            // Every other option only resets MEISAI_KIN_UCHI_KBN to 0 and takes
                            // the vendor's SATEI_TN as the price.
                            default:
                                vmView.HikakuMotoDetail.MEISAI_KIN_UCHI_KBN = 0;
                                vmView.HikakuMotoDetail.MEISAI_TN = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_TN;
                                break;
                        }
                        // 行設定
                        ShitaMitControl.SetShitamitsumoriMainRowSetting(vmView);
                    }
                    else
                    {
                        isAlreadyColored = true;
                    }
                }

                // すでに色付き明細が選択されていた場合
                if (isAlreadyColored)
                {
                    // The notice comes after all eligible rows are updated, so skipped rows do not
                    // stop the others.
                    MessageBox.Show(this.Win, Message.IE010_078, Display.BTN_TANKA_SAIYO, MessageBoxButton.OK, MessageBoxImage.Information);
                }

                // 撤回時のデータ保持用
                this.Win.ActivePanel.PushUndo(true);
            }
            // 科目別下見積比較表の場合
            else if (this.kamokubetsuTree.Visibility == System.Windows.Visibility.Visible)
            {
                // The subject-based comparison repeats the same selection checks over
                // KamokuMeisaiView and maps each row to one vendor in the same way.
                Dictionary<VmShitaMitsumoriKamokuMeisaiView, UdtShitamitsumoriGyoshaInf> dicGyosha = new Dictionary<VmShitaMitsumoriKamokuMeisaiView, UdtShitamitsumoriGyoshaInf>();

                // 選択セルの座標
                int rowIdx = -1;
                int rowCnt = -1;
                int colIdx = -1;
                int colCnt = -1;

                // リボンが押された瞬間の選択セル情報を取得
                foreach (CellRange ranage in grid.SelectedRanges)
                {
                    switch (ranage.RangeType)
                    {
                        // 行ヘッダ、列ヘッダ、全選択の場合
                        case CellRangeType.RowHeader:
                        case CellRangeType.ColumnHeader:
                            MessageBox.Show(this.Win, Message.IE010_036, Display.DLG_MESSAGE,
                                             MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        // 行選択の場合
                        case CellRangeType.SelectRowRange:
                            // As in the first branch, a row-range selection takes every grid row
                            // from 0 and keeps its own columns.
                            rowIdx = 0;
                            rowCnt = grid.Rows.Count;
                            colIdx = ranage.Column;
                            colCnt = ranage.ColumnCount;
                            break;
                        default:
                            rowIdx = ranage.Row;
                            rowCnt = ranage.RowCount;
                            colIdx = ranage.Column;
                            colCnt = ranage.ColumnCount;
                            break;
                    }

                    // 選択行取得
                    var val = this.ShitaMitControl.KamokuMeisaiView.Select((vm, i) => new { vm, i }).ToDictionary(x => x.i, x => x.vm).
                                                               Where(item => (rowIdx <= item.Key) && (item.Key < rowIdx + rowCnt)).
                                                               OrderBy(item => item.Key).Select(item => item.Value).ToList();

                    // 追加対象が存在する場合
                    if (val.Count() != 0)
                    {
                        // 選択セルにある通常見積明細IDを取得する
                        var meisaiIdList = grid.Columns.Where(item => (colIdx <= item.Index) && (item.Index < colIdx + colCnt)).
                                                        Select(item => item.Tag as int?).Distinct().ToList();

                        // プロパティが取得できない場合
                        if (meisaiIdList.Count() == 0)
                        {
                            // The same empty-column and several-vendor checks guard this branch,
                            // with the same messages.
                            MessageBox.Show(this.Win, Message.IE010_036, Display.DLG_MESSAGE,
                                            MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        // 複数の通常見積明細が選択されている場合
                        if (meisaiIdList.Count() > 1)
                        {
                            MessageBox.Show(this.Win, Message.IE010_045, Display.DLG_MESSAGE,
                                            MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }

                        // 選択された業者の明細行をリストに入れる
                        int? meisaiId = meisaiIdList.First();
                        var udtGyosha = ShitaMitControl.GetShitamitsumoriGyosha(meisaiId);
                        if (udtGyosha == null)
                        {
                            // An id with no vendor behind it aborts here too, before any row is
                            // touched.
                            MessageBox.Show(this.Win, Message.IE010_040, Display.DLG_MESSAGE,
                                            MessageBoxButton.OK, MessageBoxImage.Information);
                            return false;
                        }
                        foreach (var item in val)
                        {
                            if (!dicGyosha.ContainsKey(item))
                            {
                                dicGyosha.Add(item, udtGyosha);
                            }
                            else if (dicGyosha[item] != udtGyosha)
                            {
                                MessageBox.Show(this.Win, Message.IE010_045, Display.DLG_MESSAGE,
                                                MessageBoxButton.OK, MessageBoxImage.Information);
                                return false;
                            }
                        }
                    }
                }

                // 更新確認
                UdtHanyoNameRet kbnName = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList,
                                              1, this.ShitaMitControl.HikakuMototeiKbn);
                // The header name comes from the PAT_HIKI_TN_KEI column id of
                // VmShitaMitsumoriKamokuMeisaiView.
                string nm = this.ColumnPatternDetail.Where(item => item.COL_ID == (int)VmShitaMitsumoriKamokuMeisaiView.COL_ID.PAT_HIKI_TN_KEI).First().COL_HEADER_NM;

                string msg = string.Format(Message.QE010_011, kbnName.HANYO_NM, nm);

                MessageBoxResult result = MessageBox.Show(this.Win, msg, Display.DLG_QUESTION,
                                                          MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.OK);
                if (result != MessageBoxResult.OK)
                {
                    return false;
                }

                // 選択した行の更新
                List<UdtKamokubetsuShitaMitsumoriMeisai> uqyUpdList =
                    dicGyosha.Select(predicate => ConvertUpdKamokubetsuShitaMitDetailView( predicate.Key, predicate.Value)).ToList();

                #region 更新処理
                // 選択されたデータを更新
                foreach (var item in dicGyosha)
                {
                    // 更新対象
                    VmShitaMitsumoriKamokuMeisaiView vmView = item.Key;
                    // In this branch every mapped row is updated. There is no separate-sheet check
                    // and no HasKaiMeisai skip.
                    UdtShitamitsumoriGyoshaInf udtGyosha = item.Value;
                    // The adoption is stored in the UdtIOMeisaiInf entry keyed by HikakuMototeiKbn
                    // and marked with UPDATE_CD "U". The int cast requires HikakuMototeiKbn to
                    // have a value.
                    vmView.UdtIOMeisaiInf[(int)this.ShitaMitControl.HikakuMototeiKbn].SAIYOGYOSHA_KBN = udtGyosha.MOTO_TEI_KBN;
                    vmView.UdtIOMeisaiInf[(int)this.ShitaMitControl.HikakuMototeiKbn].UPDATE_CD       = "U";
                    vmView.SaiyoGyoshaName = udtGyosha.MITSUMORIGYOSHA_NM;
                    vmView.HikakuMotoDetail.MEISAI_KIN_UCHI_KBN = 0;

                    switch (((App)Application.Current).OptionCode)
                    {
                        case ClientConstant.OPT_CODE.会社別追加情報あり:
                            // The result is int? here, but FirstOrDefault over ints still gives 0
                            // when no row has the adopt colour.
                            int? orgValcheckCommentColor = (from vm in this.MeisaiView.Select((vm, i) => new { vm, i })
                                                            where vm.vm.MeisaiKihon.MEISAI_COMMENT_COLOR ==
                                                            Properties.Settings.Default.MODE2_GYOSHA_ADOPT_COLOR
                                                            select vm.i).FirstOrDefault();

                            if (this.ShitaMitControl.HikakuMototeiKbn == 1 && this.ShitaMitControl.HikakuMototeiKbn != null)
                            {
                                // MEISAI_NO is cast directly, with no KARI_MEISAI_NO fallback as
                                // in the first branch.
                                long sateiMeisaiNo = (long)vmView.HikakuMotoDetail.MEISAI_NO;
                                UdtIOMeisaiDetail sateiDetailData = this.DataControl.GetMeisaiDetail(sateiMeisaiNo, 2);
                                sateiDetailData.MEISAI_TN = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].GYOSHA_TN;
                                // As above, a missing SATEI_KAKE_RT or KEIHI_RT counts as 0 in the
                                // comment figures.
                                decimal kakeRt = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_KAKE_RT != null ?
                                                (decimal)vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_KAKE_RT : 0;
                                decimal keihi = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].KEIHI_RT != null ?
                                                (decimal)vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].KEIHI_RT : 0;

                                CommonUtility.EffectiveDigit(keihi * kakeRt, 4);

                                string sateiTnHasuChoseiCd = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_TN_HASU_CHOSEI_CD;
                                var hasuData = BukenInitData.HasuKbnList.Where(item_hasu => item_hasu.HASU_CHOSEI_CD == sateiTnHasuChoseiCd.ToString());
                                string hasuChoseiNm = null;
                                if (hasuData.Any()) { hasuChoseiNm = hasuData.First().HASU_CHOSEI_NM; }

                                // 採用業者コメント
                                var tankaSaiyoSetteiEnum = Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI == "" ? TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU_KEIHIRITSU : XmlSerializerUtility
                                    .StringToInstance<TANKA_SAIYO_COMMENT_SETTEI>(K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI);

                                string tankaSaiyoMessage = "";
                                switch (tankaSaiyoSetteiEnum)
                                {
                                    case TANKA_SAIYO_COMMENT_SETTEI.NO_COMMENT:
                                        break;
                                    case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME:
                                        tankaSaiyoMessage = vmView.SaiyoGyoshaName;
                                        break;
                                    case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU:
                                        tankaSaiyoMessage = string.Format(Display.TXT_SAIYO_COMMENT_FORMAT_SATEI, vmView.SaiyoGyoshaName, Strings.StrConv(kakeRt.ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow));
                                        break;
                                    case TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU_KEIHIRITSU:
                                        tankaSaiyoMessage = string.Format(Display.TXT_SAIYO_COMMENT_FORMAT_KEIHI, vmView.SaiyoGyoshaName, Strings.StrConv(kakeRt.ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow), Strings.StrConv((kakeRt * keihi).ToString(Display.TXT_SAIYO_COMMENT_FORMAT_PERCENT), VbStrConv.Narrow));
                                        break;
                                    default:
                                        tankaSaiyoMessage = "";
                                        break;
                                }

                                // The comment goes to the row found by the colour search, not to
                                // the subject-based row being updated.
                                this.MeisaiView[(int)orgValcheckCommentColor].MeisaiKihon.MEISAI_COMMENT_2 = tankaSaiyoMessage;
                            }
                            else
                            {
                                // Other comparison kinds set AFTER_MEISAI_TN on the comparison
                                // entry, not the detail's MEISAI_TN.
                                vmView.UdtIOMeisaiInf[(int)this.ShitaMitControl.HikakuMototeiKbn].AFTER_MEISAI_TN = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_TN;
                            }

                            //明細区分が市民見積の場合
                            if ((this.MeisaiView[(int)orgValcheckCommentColor].MeisaiKihon.SHITAMI_MEISAI_KBN ?? 0)
                                == 3)
                            {
                                // As in the first branch, a SHITAMI_MEISAI_KBN of 3, with null
                                // read as 0, gives the colour-search row the adopt colour.
                                this.MeisaiView[(int)orgValcheckCommentColor].MeisaiKihon.MEISAI_COMMENT_COLOR = Properties.Settings.Default.MODE2_GYOSHA_ADOPT_COLOR;
                            }
                            break;

                        default:
                            // Every other option resets MEISAI_KIN_UCHI_KBN and writes the
                            // vendor's SATEI_TN to AFTER_MEISAI_TN.
                            vmView.HikakuMotoDetail.MEISAI_KIN_UCHI_KBN = 0;
                            vmView.UdtIOMeisaiInf[(int)this.ShitaMitControl.HikakuMototeiKbn].AFTER_MEISAI_TN = vmView.GyoshaDetail[(int)udtGyosha.MOTO_TEI_KBN].SATEI_TN;
                            break;
                    }
                    // IsUpdateFlg is set for each updated row before its main row setting is
                    // applied again.
                    this.ShitaMitControl.IsUpdateFlg = true;
                    // 行設定
                    this.ShitaMitControl.SetKamokubetsuShitamitsumoriMainRowSetting(vmView);
                }
                // 撤回時のデータ保持用
                this.Win.ActivePanel.PushUndo(true);
                #endregion
            }

            // True is also returned when neither comparison tree is visible, in which case nothing
            // has been done.
            return true;
        }
    }
}
