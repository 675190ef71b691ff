/*
 * Loads and merges inserted child detail rows, rebinds the estimate grid to either the breakdown
 * view or the detail view, and prepares page-break data for estimate printing. SetSpareMeisai
 * fetches child rows for the current parent detail and renumbers them. It then appends deep copies
 * to the original kihon, detail and tekiyo arrays shared with MitsumoriCalc and rebuilds the
 * hierarchy totals. setMeisaiAndUchiwakeDataAsync decides from the option code and tree position
 * whether new rows may be added, then replaces the grid's ItemsSource and reapplies design and
 * selection handling. initializeKaiPagePrint creates the print dialog kept in WinPrint, and
 * setKaiPageFromExcel then drives that dialog to build an Excel file and read page breaks from it,
 * so the two must run in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows.Threading;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid.Design;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 明細差込データの取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> SetSpareMeisai()
        {
            // Requests the child detail rows under OyaMeisaiNo within the current breakdown node,
            // with TaishoMotoTeiKbn sent as 0.
            WsMeisaiSelect inputData = new WsMeisaiSelect()
            {
                BukenNo = BukenInfo.BUKEN_NO,           // 物件番号
                UchiwakeNo = CurrentNode.Tree.UCHIWAKE_NO,   // 内訳番号
                // 親明細番号
                MeisaiNo = OyaMeisaiNo,
                TaishoMotoTeiKbn = 0,
                IsKaiMeisai = true,
            };

            // 明細情報一括取得
            WsMeisaiData spareData = await getMeisaiKaiDataAsync(inputData);
            // A null result counts as a fetch failure: an error dialog is shown and false is
            // returned before any shared array or MitsumoriCalc state is changed.
            if (spareData == null)
            {
                MessageBox.Show(
                    this.Win, Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 差込明細
            removeSpareMeisaiData(spareData);

            MitsumoriCalc.AddNewMeisaiData(spareData);

            // 表示順を再採番(親明細No毎)
            var oyaNoList = spareData.MeisaiList.Select(A => A.OYA_MEISAI_NO).DefaultIfEmpty().Distinct().ToList();
            // DefaultIfEmpty adds a single null key when MeisaiList is empty; the Where below then
            // matches nothing, so the loop does no work.
            foreach (long? oyaNo in oyaNoList)
            {
                IOrderedEnumerable<UdtIOMeisaiInf> oyaMeisaiGroup = spareData.MeisaiList.Where(A => A.OYA_MEISAI_NO == oyaNo).OrderBy(A => A.DISP_NO);

                List<UdtIOMeisaiInf> achieveMeisaiList = oyaMeisaiGroup.ToList();
                for (int i = 0; i < achieveMeisaiList.Count(); i++)
                {
                    // Within each parent group, rows are renumbered from 1 in their existing
                    // DISP_NO order, e.g. DISP_NO values 5, 2, 9 become 2→1, 5→2, 9→3. The list
                    // elements themselves are changed, so the deep copies made below carry the new
                    // numbers.
                    achieveMeisaiList.ElementAt(i).DISP_NO = i + 1;
                }
            }

            // 元になる情報にマージする
            originalMeisaiKihon = originalMeisaiKihon.Concat(spareData.MeisaiList.DeepCopy()).ToArray();
            originalMeisaiDetail = originalMeisaiDetail.Concat(spareData.MeisaiDetailList.DeepCopy()).ToArray();
            originalMeisaiTekiyo = originalMeisaiTekiyo.Concat(spareData.MeisaiTekiyoList.DeepCopy()).ToArray();
            // Concat and ToArray produce new arrays, so the MitsumoriCalc properties are
            // reassigned to point at the merged kihon and detail arrays.
            MitsumoriCalc.OriginalMeisaiKihon = originalMeisaiKihon;
            MitsumoriCalc.OriginalMeisaiDetail = originalMeisaiDetail;

            // 階層経を作成
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // Contractor-specific mode rebuilds the GYO pattern totals at both levels; every
                // other mode uses the GRP patterns.
                setKaisoKei(PATTERN.GYO_1);
                setKaisoKei(PATTERN.GYO_2);
            }
            else
            {
                setKaisoKei(PATTERN.GRP_1);
                setKaisoKei(PATTERN.GRP_2);
            }
            // ログインユーザータイプ=公共の場合
            if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.KOUKYO_VER)
            {
                // 原価;値引前
                setGenkaNebikimae();
                //値引小計
                setNebikiShokei();
            }

            return true;
        }

        /// <summary>
        /// TreeDataに紐づく明細情報を呼び出す
        /// </summary>
        async private void setMeisaiAndUchiwakeDataAsync(UdtIOMeisaiInf udtMeisai = null, bool withNewRow = true, bool requestAutoKaragyo = true)
        {
            // 新規行を作成指定しない
            CanNotNewRow = false;
            // CanNotNewRow was just reset to false, so only the cases below can block new rows. A
            // DataKbn other than UCHIWAKE or MEISAI leaves the binding unchanged but still runs
            // the resize, design and selection steps after the switch.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // 内訳行の場合は自動伸縮を行わない
                    switch (((App)Application.Current).OptionCode)
                    {
                        case ClientConstant.OPT_CODE.REPORT: // オプション9：レポート対応の場合
                            // ツリーレベルが1・０は改行を許可しない
                            if (CurrentNode.Tree.TREE_LEVEL <= 1)
                            {
                                // Under the report option, nodes at tree level 0 or 1 never get
                                // new rows.
                                CanNotNewRow = true;
                            }
                            else if (Win != null)
                            {
                                // 行挿入情報取得
                                UdtReadBeshiOyaTreeRet oya
                                = treeDataList.Where(x => x.UCHIWAKE_NO == CurrentNode.Tree.OYA_UCHIWAKE_NO).FirstOrDefault();

                                // If the parent node is not in treeDataList, neither the level 2
                                // nor the level 3 check runs and new rows stay allowed.
                                if (oya != null)
                                {
                                    // The grandparent is needed only for the level 3 check; when
                                    // it is not found that check is skipped.
                                    UdtReadBeshiOyaTreeRet oyaoya
                                    = treeDataList.Where(x => x.UCHIWAKE_NO == oya.OYA_UCHIWAKE_NO).FirstOrDefault();

                                    // 単価、工事分類の場合は改行を許可しない
                                    if (CurrentNode.Tree.TREE_LEVEL == 2 &&
                                        Win.MstYosan.KoteiKaisoList.Where(x =>
                                            !string.IsNullOrWhiteSpace(x.KOTEI_KAISO_NM) &&
                                            x.YOSAN_KAISO_1 == oya.DISP_NO &&
                                            x.YOSAN_KAISO_2 == CurrentNode.Tree.DISP_NO &&
                                            x.YOSAN_KAISO_3 != 0).Any())
                                    {
                                        // A level 2 node is blocked when a named KoteiKaisoList
                                        // entry matches the parent's DISP_NO at level 1 and this
                                        // node's DISP_NO at level 2, and that entry has a non-zero
                                        // level 3.
                                        CanNotNewRow = true;
                                    }

                                    // 材料グループの場合は改行を許可しない
                                    else if (oyaoya != null &&
                                             CurrentNode.Tree.TREE_LEVEL == 3 &&
                                             Win.MstYosan.KoteiKaisoList.Where(x =>
                                                 !string.IsNullOrWhiteSpace(x.KOTEI_KAISO_NM) &&
                                                 x.YOSAN_KAISO_1 == oyaoya.DISP_NO &&
                                                 x.YOSAN_KAISO_2 == oya.DISP_NO &&
                                                 x.YOSAN_KAISO_3 == CurrentNode.Tree.DISP_NO &&
                                                 x.YOSAN_KAISO_4 != 0).Any())
                                    {
                                        // Level 3 uses the same rule one level deeper:
                                        // grandparent, parent and node DISP_NO at levels 1 to 3,
                                        // with a non-zero level 4.
                                        CanNotNewRow = true;
                                    }
                                }
                            }


                            break;

                        case ClientConstant.OPT_CODE.BEGINS: // オプション18：ビギンズ対応の場合
                            // 業者別工事明細の場合は改行しない
                            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                            {
                                CanNotNewRow = true;
                            }
                            break;
                    }
                    // The old binding and both views are cleared and a collection is forced before
                    // the new breakdown view is built, so the previous view can be reclaimed
                    // before its replacement is allocated.
                    spread.ItemsSource = null;
                    MeisaiView = null;
                    UchiwakeView = null;
                    GC.Collect();
                    UchiwakeView = DataControl.GetUchiwakeView(ViewModel.ViewType.Value);
                    spread.ItemsSource = UchiwakeView;

                    switch (this.ShoriMode)
                    {
                        case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                            // In sub-estimate mode the lower grid is also rebound to a newly built
                            // breakdown view.
                            ShitaMitControl.UchiwakeView = ShitaMitControl.MakeUchiwakeView();
                            shitaSpread.ItemsSource = ShitaMitControl.UchiwakeView;
                            break;
                    }

                    // オプションコードがオプション５の場合
                    switch (((App)Application.Current).OptionCode)
                    {
                        case ClientConstant.OPT_CODE.TAIKEI:
                            // Blank rows are appended only when the caller asks for them.
                            if (requestAutoKaragyo)
                            {
                                // 必要な行数
                                int needRowCount = 0;
                                // 現場区分が単価数量は01,02以外は人数も必要
                                int checkRowCount = 0;
                                if (UchiwakeView != null)
                                {
                                    // View types 0 and 1 count one grid row per entry; other view
                                    // types use two rows per entry, so the count is halved.
                                    switch (ViewModel.ViewType)
                                    {
                                        case 0:
                                        case 1:
                                            checkRowCount = UchiwakeView.Count();
                                            break;
                                        default:
                                            checkRowCount = UchiwakeView.Count() / 2;
                                            break;
                                    }
                                }
                                // This is the number of rows up to the next multiple of
                                // OP5_AntoKaragyo_Count. For example, with a block size of 10 and
                                // 23 entries it gives 10 - 3 = 7, and an exact multiple gives a
                                // full 10 rather than 0.
                                needRowCount = OP5_AntoKaragyo_Count - checkRowCount % OP5_AntoKaragyo_Count;

                                try
                                {
                                    // The flag marks these additions as automatic while
                                    // addRowByMoveCell runs, and the finally block clears it even
                                    // if adding rows throws.
                                    IsUchiwakeAutoKaragyoAdding = true;
                                    // One full block plus 3 rows is added on top of the rounding
                                    // amount; in the example above that is 10 + 3 + 7 = 20 rows.
                                    addRowByMoveCell(true, true, OP5_AntoKaragyo_Count + 3 + needRowCount);
                                }
                                finally
                                {
                                    IsUchiwakeAutoKaragyoAdding = false;
                                }
                            }

                            break;
                    }

                    // 親明名称・規格の入力可能・不可（グレー色）を切り替え
                    setOyaMeishoKikakuUchiwake();
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    {
                        spread.ItemsSource = null;
                        UchiwakeView = null;
                        MeisaiView = null;
                        GC.Collect();

                        // The detail view is built for the current view type from udtMeisai and
                        // withNewRow, and RefreshCellValue then updates the newly bound cells.
                        MeisaiView = GetMeisaiView(ViewModel.ViewType.Value, udtMeisai, withNewRow);
                        spread.ItemsSource = MeisaiView;
                        spread.RefreshCellValue();

                        switch (this.ShoriMode)
                        {
                            case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                                // Sub-estimate mode rebuilds the lower grid's detail view, draws
                                // the borders between contractors and recalculates the Satei
                                // totals. The sub-estimate option also recalculates the Gyosha,
                                // Keihikomi and Kibo totals.
                                ShitaMitControl.MeisaiView = ShitaMitControl.MakeMeisaiView();
                                shitaSpread.ItemsSource = ShitaMitControl.MeisaiView;

                                setBorderBetweenGyosha();

                                ShitaMitControl.SetSateiKingakuTotalAll();
                                switch (((App)Application.Current).OptionCode)
                                {
                                    case ClientConstant.OPT_CODE.SHITA_MITSUMORI:
                                        ShitaMitControl.SetGyoshaKingakuTotalAll();
                                        ShitaMitControl.SetKeihikomiKingakuTotalAll();
                                        ShitaMitControl.SetKiboKingakuTotalAll();
                                        break;
                                }

                                break;
                        }

                        // 親明名称・規格の入力可能・不可（グレー色）を切り替え
                        setOyaMeishoKikakuMeisai();

                        //行での移動で新規行追加
                        if (withNewRow && requestAutoKaragyo)
                            resetNewRow(true);
                        // resetNewRow runs only when withNewRow and requestAutoKaragyo are both
                        // true; if either is false, the detail view is left without that reset.
                        break;
                    }
            }

            // These steps run after every branch, on whichever view is now bound to spread.
            setCanUserResizeRows(spread);

            SetSpreadDesign();

            // 行選択イベントを追加
            spreadSelectRange(spread);

            // The layout pass is skipped while IsTreeChanging is set.
            if (!IsTreeChanging)
                spread.UpdateLayout();
        }

        /// <summary>
        /// 改頁計算用の見積書印刷ダイアログを初期化する
        /// </summary>
        /// <returns>初期化結果</returns>
        private async Task<bool> initializeKaiPagePrint()
        {
            //【物件見積書印刷ダイアログの初期化】
            if (!ViewModel.IsCheckKaiPageLine)
            {
                // With the page-break line option off, no print dialog is created and success is
                // reported.
                return true;
            }
            bool isSuccess = true;
            UdtIOProjectBukenInf udtProject = new UdtIOProjectBukenInf()
            {
                BUKEN_NO = BukenInfo.BUKEN_NO,
            };
            // The dialog is built with a null breakdown number and a new UdtIOBukenSetei. The
            // detail settings come from BukenInitData when it exists and are null otherwise.
            long? uchiwakeNo = null;
            UdtIOBukenSetei udtBukenSetei = new UdtIOBukenSetei();
            IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetailList = null;
            if (BukenInitData != null)
            {
                bukenSeteiDetailList = BukenInitData.BukenSeteiDetail;
            }
            // The dialog is kept in WinPrint because setKaiPageFromExcel reads and drives it
            // later.
            WinPrint = new G010_000_MitsuMorishoInsatsu(udtProject, uchiwakeNo, udtBukenSetei, bukenSeteiDetailList, this);

            if (!await WinPrint.InitializeSettingsKaipage())
            {
                isSuccess = false;
            }
            return isSuccess;
        }

        /// <summary>
        /// Excelを作成して改頁情報を取得する
        /// </summary>
        /// <returns>作成結果</returns>
        private async Task<bool> setKaiPageFromExcel()
        {
            // Uses the same option gate as initializeKaiPagePrint, which must have run first so
            // that WinPrint exists.
            if (!ViewModel.IsCheckKaiPageLine)
            {
                return true;
            }
            // hyoshiSelect is set to -1 and kobetsuHaniAll is checked, so the Excel file is
            // generated with these selections.
            WinPrint.hyoshiSelect.SelectedValue = -1;
            WinPrint.kobetsuHaniAll.IsChecked = true;
            // 【Excelの作成】
            // Excelを生成し、結果を取得して保持（シート作成させない
            if (await WinPrint.CreateExcelFile(true))
            {
                // 改頁が打たれている行を保持
                kaiPageInfList = WinPrint.KaiPageInfList;
                // 端数頁を保持
                rangaiKeiPage = WinPrint.RangaiPage;

                // 明細改頁計算
                setDashedKaiPage();
            }
            else
            {
                // On failure, kaiPageInfList, rangaiKeiPage and the dashed page lines keep their
                // previous values.
                return false;
            }
            return true;
        }
    }
}
