//********************************
//description:K-ESCOMPASS 見積入力 ユーザーデザインパネル
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using static System.Math;
using System.Windows.Threading;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Input.StylusPlugIns;

using System.Net.Http;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriInput_Panel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Marker appended to a column header's text to show the column is filtered;
        /// removeAllFilterImage finds it with Contains and strips it with Replace, so the exact
        /// string, including its leading space, must stay the same everywhere it is added.
        /// </summary>
        const string filterOnImage = " ▼";
        /// <summary>
        /// Backing field for fromContextHideMitsumori; it is set only through the property so that
        /// bindings are notified.
        /// </summary>
        bool _fromContextHideMitsumori;

        // 見積Panel右クリック非表表示
        public bool fromContextHideMitsumori
        {
            get
            {
                return _fromContextHideMitsumori;
            }

            set
            {
                // Notifies only on a real change, so setting the same value again raises no
                // PropertyChanged and triggers no binding updates.
                if (value != _fromContextHideMitsumori)
                {
                    _fromContextHideMitsumori = value;
                    OnPropertyChanged("fromContextHideMitsumori");
                }
            }
        }






        //明細シートパフォーマンスチューニング
        /// <summary>
        /// 表示最大行数
        /// </summary>
        public int? VisibleRowCountPrev { get; set; }

        /// <summary>
        /// 表示最大列数
        /// </summary>
        public int? VisibleColumnCountPrev { get; set; }

        public bool PasteFromSpread { get; set; }


        //残金がゼロにならない問題
        public bool changedTeikaKakeritsuCd { get; set; }

        public bool CanMoveMeisaiForCodeCheck { get; set; }
        public UdtMeisaiSearchRet MoveMeisaiCodeCheck { get; set; }
        public int LastPastedRowIndex { get; set; }
        public int LastPastedColumnIndex { get; set; }

        /// <summary>
        /// Handles a mouse-down on a column header of the 明細 grid: it normalises the selection to
        /// whole columns, then calls ItemsPresenter_Loaded if the visual under the pointer is an
        /// Image. Clicks outside the column header area, or hits that are not CellHitTestInfo, do
        /// nothing.
        /// </summary>
        private void spreadMeisho_MouseDown(object sender, MouseButtonEventArgs e)
        {
            //フィルターをクリアする機能追加
            GC_CLIENT_CUSTOM.KSpreadGrid spread = sender as GC_CLIENT_CUSTOM.KSpreadGrid;
            HitTestInfo hit = spread.HitTest(e.GetPosition(spread));
            if (hit is CellHitTestInfo)
            {
                CellHitTestInfo cellHit = (CellHitTestInfo)hit;
                if (cellHit.Area == SpreadArea.ColumnHeader)
                {
                    CellRange range = null;
                    // If exactly one column is selected and a different header is clicked, the
                    // selection moves to the clicked column. Example: column 3 is selected with
                    // ColumnCount 1, and the user clicks header 5, so the range becomes column 5
                    // with count 1.
                    if (cellHit.ColumnIndex != spread.SelectedRanges[0].Column && spread.SelectedRanges[0].ColumnCount == 1)
                    {
                        range = new CellRange(-1, cellHit.ColumnIndex, -1, spread.SelectedRanges[0].ColumnCount);
                    }
                    else if (spread.SelectedRanges[0].Column == -1 && spread.SelectedRanges[0].ColumnCount == -1)
                    {
                        range = new CellRange(-1, cellHit.ColumnIndex, -1, 1);
                    }
                    else
                    {
                        range = new CellRange(-1, spread.SelectedRanges[0].Column, -1, spread.SelectedRanges[0].ColumnCount);
                    }
                    spread.Select(range);
                    var column = range.Column;
                    var row = range.Row;

                    // The click position is stored in the pointfilter field before the visual hit
                    // test against spreadMeisho. ItemsPresenter_Loaded is then called with this
                    // mouse event's sender and arguments.
                    pointfilter = e.GetPosition(sender as UIElement);
                    var hitTestResult = VisualTreeHelper.HitTest(spreadMeisho, pointfilter);
                    if (hitTestResult != null && hitTestResult.VisualHit is Image)
                    {
                        ItemsPresenter_Loaded(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Paints cell backgrounds in row rowIdx from nine nullable colour codes on item: two
        /// comments, 定価, 名称 0/1, 摘要 0/1 and 数量 0/1, each mapped to its column. Each code goes
        /// through getCommentBrush with a null second argument. A null code leaves that cell's
        /// current background as it is, so no colour is cleared here.
        /// </summary>
        public void SetCommentFusenColor(UdtReadMeisaiAll item, int rowIdx)
        {
            Brush commentbrush = null;
            int? fusentxt = item.MEISAI_COMMENT_COLOR;
            if (fusentxt != null)
            {
                commentbrush = getCommentBrush(item.MEISAI_COMMENT_COLOR, null);
                spreadMeisho[rowIdx, retsuMeisaiComment.Index].Background = commentbrush;
            }

            //明細コメントの追加対応
            Brush commentbrush2 = null;
            int? fusentxt2 = item.MEISAI_COMMENT_COLOR_2;
            if (fusentxt2 != null)
            {
                commentbrush2 = getCommentBrush(item.MEISAI_COMMENT_COLOR_2, null);
                spreadMeisho[rowIdx, retsuMeisaiComment2.Index].Background = commentbrush2;
            }

            Brush teikabrush = null;
            int? teikatxt = item.MEI_TEIKA_COLOR;
            if (teikatxt != null)
            {
                teikabrush = getCommentBrush(item.MEI_TEIKA_COLOR, null);
                spreadMeisho[rowIdx, retsuTeikaKgDisp.Index].Background = teikabrush;
            }

            Brush meisho0brush = null;
            int? meisho0txt = item.MEI_MEISHO_COLOR_0;
            if (meisho0txt != null)
            {
                meisho0brush = getCommentBrush(item.MEI_MEISHO_COLOR_0, null);
                spreadMeisho[rowIdx, retsuMeisaiNm0.Index].Background = meisho0brush;
            }

            Brush meisho1brush = null;
            int? meisho1txt = item.MEI_MEISHO_COLOR_1;
            if (meisho1txt != null)
            {
                meisho1brush = getCommentBrush(item.MEI_MEISHO_COLOR_1, null);
                spreadMeisho[rowIdx, retsuMeisaiNm1.Index].Background = meisho1brush;
            }

            Brush tekiyo0brush = null;
            int? tekiyo0txt = item.MEI_TEKIYO_COLOR_0;
            if (tekiyo0txt != null)
            {
                tekiyo0brush = getCommentBrush(item.MEI_TEKIYO_COLOR_0, null);
                spreadMeisho[rowIdx, retsuTekiyoNm0.Index].Background = tekiyo0brush;
            }

            Brush tekiyo1brush = null;
            int? tekiyo1txt = item.MEI_TEKIYO_COLOR_1;
            if (tekiyo1txt != null)
            {
                tekiyo1brush = getCommentBrush(item.MEI_TEKIYO_COLOR_1, null);
                spreadMeisho[rowIdx, retsuTeikyoNm1.Index].Background = tekiyo1brush;
            }

            Brush suryo0brush = null;
            int? suryo0txt = item.MEI_SURYO_COLOR_0;
            if (suryo0txt != null)
            {
                suryo0brush = getCommentBrush(item.MEI_SURYO_COLOR_0, null);
                spreadMeisho[rowIdx, retsuMeisaiSu0Disp.Index].Background = suryo0brush;
            }

            Brush suryo1brush = null;
            int? suryo1txt = item.MEI_SURYO_COLOR_1;
            if (suryo1txt != null)
            {
                suryo1brush = getCommentBrush(item.MEI_SURYO_COLOR_1, null);
                spreadMeisho[rowIdx, retsuMeisaiSu1Disp.Index].Background = suryo1brush;
            }

        }

        /// <summary>
        /// Formats with thousands separators and at most four decimals, dropping trailing zeros,
        /// then pads the fraction with zeros up to shosuketa. Examples: 1234.5 with shosuketa 2
        /// gives "1,234.50", and 1200 with 3 gives "1,200." and then "1,200.000". PadRight never
        /// truncates, so 1.2345 with 2 stays "1.2345".
        /// </summary>
        public string ToStringByDigit(decimal? decVal, int? shosuketa)
        {
            if (decVal == null) return null;
            var strRet = decVal.Value.ToString("#,##0.####");
            // A null or zero digit count returns the trimmed format unchanged, so a value like
            // 1.25 keeps its decimals.
            if (shosuketa == null || shosuketa == 0) return strRet;
            if (!strRet.Contains('.')) strRet += ".";
            string[] ary = strRet.Split(new String[] { "." }, StringSplitOptions.None);
            return ary[0] + "." + ary[1].PadRight(shosuketa.Value, '0');
        }
        /// <summary>
        /// Works like ToStringByDigit, but pads with trailing spaces so that the decimal point plus
        /// fraction always take five characters, which right-aligns values in a column. Examples:
        /// 12 with no digits gives "12" plus five spaces, 1.5 gives "1.5" plus three spaces, and
        /// 1200 with shosuketa 2 gives "1,200.00" plus two spaces. The space count 4 minus the
        /// fraction length must not go negative, so shosuketa above 4 makes new string throw.
        /// </summary>
        public string ToStringByDigitAlign(decimal? decVal, int? shosuketa)
        {
            if (decVal == null) return null;
            var strRet = decVal.Value.ToString("#,##0.####");
            string retStr = null;
            int outputDigit = shosuketa != null ? shosuketa.Value : 0;
            if (outputDigit == 0)
            {
                var ary = strRet.Split(new String[] { "." }, StringSplitOptions.None);
                if (ary.Length == 1)
                    retStr = strRet + new string(' ', 5);
                else
                    retStr = strRet + new string(' ', 4 - ary[1].Length);
            }
            else
            {
                if (!strRet.Contains('.')) strRet += ".";
                string[] ary = strRet.Split(new String[] { "." }, StringSplitOptions.None);
                string shosuStr = ary[1].PadRight(outputDigit, '0');
                retStr = ary[0] + "." + shosuStr + new string(' ', 4 - shosuStr.Length);
            }
            return retStr;
        }
        /// <summary>
        /// Reads the 数量 内訳区分 cell for the given row, choosing the column by mototeiKbn: Haba_H uses
        /// the base column and Check_C1 uses the "1" column. Any other kbn returns -1, while an
        /// empty or non-int cell returns null through the as-cast.
        /// </summary>
        public int? GetMeisaiSuUchiKbn(int rowIdx, int mototeiKbn)
        {
            switch (mototeiKbn)
            {
                case (int)E_SuryoKinkKeisanKbn.Haba_H:
                    return spreadMeisho.Cells[rowIdx, retsuMeisaiSuUchiKbn.Name].Value as int?;
                case (int)E_SuryoKinkKeisanKbn.Check_C1:
                    return spreadMeisho.Cells[rowIdx, retsuMeisaiSuUchiKbn1.Name].Value as int?;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Same selection rule as GetMeisaiSuUchiKbn, applied to the 金額 内訳区分 columns: -1 for an
        /// unsupported kbn and null for an empty cell.
        /// </summary>
        public int? GetMeisaiKinUchiKbn(int rowIdx, int mototeiKbn)
        {
            switch (mototeiKbn)
            {
                case (int)E_SuryoKinkKeisanKbn.Haba_H:
                    return spreadMeisho.Cells[rowIdx, retsuMeisaiKinUchiKbn0.Name].Value as int?;
                case (int)E_SuryoKinkKeisanKbn.Check_C1:
                    return spreadMeisho.Cells[rowIdx, retsuMeisaiKinUchiKbn1.Name].Value as int?;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// True only when the selected 金額 内訳区分 cell equals UchiNetRendo. An unsupported kbn leaves
        /// kin_val null, so unlike GetMeisaiKinUchiKbn it yields false instead of -1.
        /// </summary>
        public bool IsKinUchiNetRendo(int rowIdx, int mototeiKbn)
        {
            int? kin_val = null;
            switch (mototeiKbn)
            {
                case (int)E_SuryoKinkKeisanKbn.Haba_H:
                    kin_val = spreadMeisho.Cells[rowIdx, retsuMeisaiKinUchiKbn0.Name].Value as int?;
                    break;
                case (int)E_SuryoKinkKeisanKbn.Check_C1:
                    kin_val = spreadMeisho.Cells[rowIdx, retsuMeisaiKinUchiKbn1.Name].Value as int?;
                    break;
                default:
                    break;
            }

            if (kin_val == null) return false;
            if (kin_val == (int)E_KingakuUchiwakeKbn.UchiNetRendo)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Quantity counterpart of IsKinUchiNetRendo; it compares against
        /// E_SuryoUchiwakeKbn.UchiNetRendo and returns false for an unknown kbn or an empty cell.
        /// </summary>
        public bool IsSuUchiNetRendo(int rowIdx, int mototeiKbn)
        {
            int? su_val = null;
            switch (mototeiKbn)
            {
                case (int)E_SuryoKinkKeisanKbn.Haba_H:
                    su_val = spreadMeisho.Cells[rowIdx, retsuMeisaiSuUchiKbn.Name].Value as int?;
                    break;
                case (int)E_SuryoKinkKeisanKbn.Check_C1:
                    su_val = spreadMeisho.Cells[rowIdx, retsuMeisaiSuUchiKbn1.Name].Value as int?;
                    break;
                default:
                    break;
            }

            if (su_val == null) return false;
            if (su_val == (int)E_SuryoUchiwakeKbn.UchiNetRendo)
            {
                return true;
            }
            return false;
        }

        public DObjSelectBuzaiData GetBuzaiData(string meishoCode, string tekiyoCode)
        {
            // If either code is missing, the method returns null without calling WinBuzaiSelect.
            if (meishoCode == null || tekiyoCode == null) return null;
            return WinBuzaiSelect.SetMitsumoriPanel3(meishoCode, tekiyoCode);
        }
        /// <summary>
        /// Takes the grid's default collection view, so any sort or filter already on that view
        /// applies. It keeps rows whose FILTER_HIDDEN_FLG is true or null and drops only rows
        /// flagged false. The result is a materialised list, so later edits to the view do not
        /// change it. Every item must be a UdtReadMeisaiAll, or Cast throws.
        /// </summary>
        private IEnumerable<UdtReadMeisaiAll> getCurrentDisplay()
        {
            IEnumerable<UdtReadMeisaiAll> ret = null;
            ICollectionView cv = CollectionViewSource.GetDefaultView(spreadMeisho.ItemsSource);
            var curItems = cv.Cast<UdtReadMeisaiAll>().ToList();
            var filterdItems = curItems.Where(item => item.FILTER_HIDDEN_FLG == true || item.FILTER_HIDDEN_FLG == null).ToList();
            ret = filterdItems;
            return ret;
        }

        private void removeAllFilterImage()
        {
            string curText = string.Empty;
            FontWeight w = FontWeights.Normal;
            foreach (var col in spreadMeisho.Columns)
            {
                // Hidden columns are skipped, so a marker on a hidden column's header survives
                // until that column is visible and this runs again.
                if (!col.IsVisible) continue;
                curText = spreadMeisho.ColumnHeader[0, col.Index].Text;
                if (curText.Contains(filterOnImage))
                {
                    spreadMeisho.ColumnHeader[0, col.Index].Text = curText.Replace(filterOnImage, "");
                    // Removing the marker also resets the header to normal weight, because a
                    // filtered header is shown in a different weight alongside the marker.
                    spreadMeisho.ColumnHeader[0, col.Index].FontWeight = w;
                }
            }
        }

        /// <summary>
        /// When saveFlag is true, pushes one undo/redo snapshot. It holds deep copies of the live
        /// 明細 data and the deleted-row list, so later edits cannot change the saved state. The
        /// active cell position is recorded only when the grid and its ActiveCell exist, and a
        /// default TotalKg is added only when the grid exists. A false flag records nothing.
        /// </summary>
        public void initUndoRedoBuffer(bool saveFlag)
        {
            if (saveFlag)
            {
                //  見積表示用のセル状態情報のクローンをUndoRedo用バッファに退避 
                meisaiUndoRedo.meisaiSpreadUndoRedo.Add(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(meisaiUndoRedo.spreadMeisaiDb));
                meisaiUndoRedo.meisaiSpreadDeleteUndoRedo.Add(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(meisaiUndoRedo.deleteMeisaiAllList));
                meisaiUndoRedo.meisaiNoList.Add(0); // 明細番号（行削除・行追加）EDIT MODE
                if (spreadMeisho != null)
                {
                    if (spreadMeisho.ActiveCell != null)
                    {
                        var curPos = spreadMeisho.ActiveCell.Position;
                        meisaiUndoRedo.CellPositionList.Add(new DObjMeisaiUndoRedo.CellPosition { ColumnIndex = curPos.Column, RowIndex = curPos.Row }); 
                    }
                    // 合計金額をUNDO/REDOで擦る対応
                    meisaiUndoRedo.TotalKgList.Add(default(DObjMeisaiUndoRedo.TotalKg));
                }
            }
        }



        /// <summary>
        /// If the registration window opened from WinSelectTrokukaisha is present, only that child
        /// is closed and the parent stays open. Otherwise the parent is closed and its field
        /// cleared, so a later call is a no-op.
        /// </summary>
        internal void CloseWinRegistGakusuMaster()
        {
            if (WinSelectTrokukaisha != null)
            {
                if (WinSelectTrokukaisha.WinRegistGakushuMaster != null)
                {
                    WinSelectTrokukaisha.WinRegistGakushuMaster.Close();
                }
                else
                {
                    WinSelectTrokukaisha.Close();
                    WinSelectTrokukaisha = null;
                }

            }
        }

        //ロック処理追加
        private void TaniLock()
        {
            // Runs only under the PRO option code. Every column whose Name contains "TANI_NM" is
            // locked, then settingRow is applied to each row of the spread grid, not spreadMeisho,
            // with the lock set that getLockColForKei computed beforehand.
            if (((ClientConstant.OPT_CODE)App.Current.OptionCode) != ClientConstant.OPT_CODE.PRO) return;
            var lockItem = getLockColForKei(spread);
            foreach (var it in spread.Columns)
            {
                if (it.Name.Contains("TANI_NM")) it.Locked = true;
            }
            foreach (var item in spread.Rows)
            {
                settingRow(item.Index, lockItem);
            }

        }
        public void RedoClear()
        {
            mitUndoRedo.RedoClear();
        }
        /// <summary>
        /// The method is async void, so callers cannot await it. chuosenKakeritsuSet is assigned on
        /// spreadMeisho's dispatcher only after the 汎用数値 request completes, and getChuosenTanka
        /// depends on that value being loaded first.
        /// </summary>
        public async void getHanyoSuchi()
        {
            await spreadMeisho.Dispatcher.InvokeAsync(async () =>
            {
                //中洗掛け率取得（汎用数値 200）
                var suchiRetList = await HanyoSuchiUtility.GetHanyoSuchiListAsync(Window.GetWindow(this), new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoSuchiPrm> { new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoSuchiPrm(200) });
                chuosenKakeritsuSet = HanyoSuchiUtility.GetHanyoSuchi(suchiRetList, 200, 1);
            }).Task;
        }
        /// <summary>
        /// 中洗単価の上限・下限の値を計算して返す。
        /// </summary>
        /// <param name="sepenKatamuki"></param>
        /// <param name="kingaku"></param>
        /// <returns></returns>
        UdtShikichi getChuosenTanka(UdtSepenKatamuki sepenKatamuki, double kingaku)
        {
            var shikichiVal = new UdtShikichi();
            shikichiVal.MEISHO_CD = sepenKatamuki.MEISHO_CD;
            shikichiVal.TEKIYO_CD = sepenKatamuki.TEKIYO_CD;
            // If either the intercept or the slope is missing, both bounds are 0 and the rate set
            // is not read.
            if (sepenKatamuki.KATAMUKI is null || sepenKatamuki.SEPEN is null)
            {
                shikichiVal.SHIKICHI_UE = 0;
                shikichiVal.SHIKICHI_SHITA = 0;
                return shikichiVal;
            }

            // The centre value is (SEPEN + KATAMUKI × kingaku) × HANYO_SHUCHI_1_VAL, and the
            // bounds lie ± HANYO_SHUCHI_2_VAL as a fraction around it. Example: SEPEN 100,
            // KATAMUKI 0.5, kingaku 1000, val1 1.0 and val2 0.1 give 600, so the upper bound is
            // 660 and the lower is 540.
            var Variation = ((double)sepenKatamuki.SEPEN + (double)sepenKatamuki.KATAMUKI * kingaku) *
                    (double)chuosenKakeritsuSet.HANYO_SHUCHI_1_VAL;

            shikichiVal.SHIKICHI_UE = Variation * (1 + (double)chuosenKakeritsuSet.HANYO_SHUCHI_2_VAL);
            shikichiVal.SHIKICHI_SHITA = Variation * (1 - (double)chuosenKakeritsuSet.HANYO_SHUCHI_2_VAL);

            return shikichiVal;
        }

        public void RowLetterColorRefresh(long? no, long? kariNo)
        {
            // The 管理No is preferred and the temporary number is the fallback. If both are null,
            // rows whose KanriNo is null match, because lifted long? equality treats null == null
            // as true.
            long? kanriNo = no != null ? no : kariNo;
            // Collects, in ascending order, the ViewList positions whose KanriNo matches. Each
            // position is then passed to setColorSunlife as a row index.
            var rows = ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Value.KanriNo == kanriNo).OrderBy(A => A.Key).Select(A => A.Key).ToList();
            foreach (var rowIdx in rows)
            {
                this.setColorSunlife(rowIdx);
            }
        }

        //見積社設定
        async Task<IEnumerable<UdtMeisaiTankaKingaku>> getMeisaiTankaKingakuAsync(WsReadMeisaiTankaKingakuPrm meishoTekiyo)
        {
            // The result starts null and is replaced by whatever GetResponseObject returns for the
            // service reply.
            var tenkaKg = (IEnumerable<UdtMeisaiTankaKingaku>)null;

            //明細連携項目取得
            var response = await EsHttpClient.Instance.SendRequestAsync(null,
                "E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiTankaKingaku",
                meishoTekiyo);
            // The request posts meishoTekiyo to the GetMeisaiTankaKingaku operation of the E015
            // service through the shared EsHttpClient. The reply is then deserialised into the
            // 単価/金額 rows returned here.
            tenkaKg = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiTankaKingaku>>(response);

            return tenkaKg;
        }

    }
}
