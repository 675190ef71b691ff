/*
 * Builds a breakdown tree from the imported equipment rows in setsubiFileWork, turns those rows
 * into detail and note records for each import destination, and drives the Excel or CSV preview
 * grid and this window's buttons. setParentChildrenReferenceSetsubi links each row to its parent
 * by comparing level-number paths through judgeOyako. It also numbers siblings and fills missing
 * amounts from the children's totals. When a parent reference does not fit, it writes errors to
 * importErrorList and importResult. setDataUchiwakeSetsubi reads the OyaUchiwakeNo and DispNo
 * values set there to rebuild torikomiUchiwakeDetail and torikomiUchiwakeTekiyo. The preview
 * methods share workForPreview, so a redraw reuses the last read data without reading the file
 * again.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon;
using Form = System.Windows.Forms;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// 設備情報データ作成など
        /// </summary>
        /// <returns></returns>
        private bool setParentChildrenReferenceSetsubi()
        {
            //内訳で設備の内訳情報の行
            var uchiwakeAreaItem = setsubiFileWork.Where(item => item.UchiwakeMeisai == 0).ToArray();
            //（親を指していない内訳で設備の内訳情報の行、親を指していない内訳で明細行）
            var parentIsNotExistsList = uchiwakeAreaItem.Where(item => item.KaisoNoList != null).ToArray();
            //親を指していない内訳で明細行
            var parentIsNotExistsMeisai = parentIsNotExistsList.Where(item => item.KaisoNoList.Count() == 1);
            // dNum counts display order within one set of siblings and is reset to zero before
            // each new set, so every group starts at 1.
            int dNum = 0;
            foreach (var uchiwakeMeisai in parentIsNotExistsMeisai)
            {
                // A row with a single-level path is top level: each one gets parent number 1 and
                // is numbered 1, 2, 3 in file order.
                uchiwakeMeisai.OyaUchiwakeNo = 1;
                dNum++;
                uchiwakeMeisai.DispNo = dNum;
            }

            //内訳で、親を指していない明細行
            var uchiwakeIsNotExistParent = setsubiFileWork.Where(item => item.UchiwakeMeisai == 1 && item.TekiyoGyoFlg == false).ToArray();
            // For each row with a level path, breakdown rows one level below it are looked for
            // first; detail rows below it are looked for only when there are none.
            foreach (var oyaUchiwake in parentIsNotExistsList)    //親を指していない内訳だけ、回す
            {
                // Matches rows one level deeper whose level path starts with this row's path,
                // level by level. For example, path "1,2" matches "1,2,3", but not "11,2,3".
                var parentNotExistsMeisai = parentIsNotExistsList.Where(x => x.KaisoNoList != null && judgeOyako(x.KaisoNoList, oyaUchiwake.KaisoNoList));

                if (parentNotExistsMeisai.Any())    //親を指していない内訳 * 親を指している明細がある
                {
                    dNum = 0;
                    foreach (var matsuouchiwake in parentNotExistsMeisai)
                    {
                        // Children take this row's UchiwakeNo as their parent and restart DispNo
                        // at 1. The continue skips the detail-row handling, so this row's amounts
                        // are filled only by the level loop at the end.
                        matsuouchiwake.OyaUchiwakeNo = oyaUchiwake.UchiwakeNo;
                        dNum++;
                        matsuouchiwake.DispNo = dNum;
                    }

                    continue;
                }

                // The same level-path test runs over non-note detail rows. It is reached only
                // when no breakdown row sits directly under this one.
                var uchiwakeIsNotExistChildren = uchiwakeIsNotExistParent.Where(x => x.KaisoNoList != null && judgeOyako(x.KaisoNoList, oyaUchiwake.KaisoNoList));

                if (uchiwakeIsNotExistChildren.Any())   //親を指していない明細行、子に他の明細行がある
                {
                    //明細行ではないのを強制的に明細行にする
                    oyaUchiwake.ShubetsuKbn = 0;
                    oyaUchiwake.KinUchiKbn = 7;

                    //もともと親を指定してくれてない内訳であれば、子どもの合計を代入する
                    decimal? kingakuTotal = uchiwakeIsNotExistChildren.Sum(x => x.Kingaku);    //金額の合計
                    // The children's Kingaku are added with nullable Sum, which skips nulls and
                    // gives 0 when all are null; for example, children of 100, null and 250 give
                    // 350. The total replaces Tanka or Kingaku only when that value is null or
                    // zero, so an amount typed in the file is kept.
                    if (oyaUchiwake.Tanka == null || oyaUchiwake.Tanka == 0.0m)
                    {
                        oyaUchiwake.Tanka = kingakuTotal;
                    }

                    if (oyaUchiwake.Kingaku == null || oyaUchiwake.Kingaku == 0.0m)
                    {
                        oyaUchiwake.Kingaku = kingakuTotal;
                    }

                    dNum = 0;
                    // Only DispNo is set on these detail children; their OyaUchiwakeNo stays as
                    // read from the file.
                    foreach (var uchiwakeChild in uchiwakeIsNotExistChildren)
                    {
                        dNum++;
                        uchiwakeChild.DispNo = dNum;
                    }
                }
                else //親を指していない明細行、子に他の明細行がない
                {
                    oyaUchiwake.KinUchiKbn = 0; //一式内訳

                    // When the file gives no amount, it is derived as Suryo times Tanka (for
                    // example 3 and 1500 give 4500) and passed through EffectiveDigit with 0 and
                    // the mode from SHOSU_SHORI_KBN. If either factor is null, Kingaku stays null,
                    // and a zero Kingaku is left as it is.
                    decimal? kingaku = oyaUchiwake.Kingaku;
                    if (kingaku == null)
                    {
                        decimal? suryo = oyaUchiwake.Suryo;
                        decimal? tanka = oyaUchiwake.Tanka;
                        decimal? result = suryo != null && tanka != null ? suryo * tanka : default(decimal?);
                        if (result != null)
                        {
                            oyaUchiwake.Kingaku = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(result, 0, (SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE)setsubiTorikomiSetei.SHOSU_SHORI_KBN);
                        }
                    }

                }
            }

            //トップ階層ぽいなと思った内訳
            var topUchiwake = uchiwakeAreaItem.First();
            //（トップ階層ぽいと思った内訳で、親を指している明細行）
            var uchiwakeIsExistParentMatsuou = uchiwakeIsNotExistParent.Where(x => x.OyaUchiwakeNo == topUchiwake.UchiwakeNo);
            // The first breakdown row in file order is treated as the top. If any detail row names
            // its UchiwakeNo as parent, that row becomes a total row and those details are
            // renumbered from 1. First() throws InvalidOperationException when there are no
            // breakdown rows.
            if (uchiwakeIsExistParentMatsuou.Any())
            {
                topUchiwake.ShubetsuKbn = 0;    //明細行ではないのを強制的に明細行にする
                topUchiwake.KinUchiKbn = 7;     //トップになる一式内訳は内訳で表示しない

                dNum = 0;
                foreach (var matsuou in uchiwakeIsExistParentMatsuou)
                {
                    dNum++;
                    matsuou.DispNo = dNum;
                }
            }

            //親を指している内訳番号
            var uchiwakeOyaNoList = uchiwakeAreaItem.Where(item => item.OyaUchiwakeNo != null).Select(item => item.OyaUchiwakeNo).ToArray();
            //明細行の内訳番号
            var meisaiUchiwakeNoList = uchiwakeIsNotExistParent.Select(item => item.UchiwakeNo).ToArray();

            //上記指している内訳番号が、自分自身の内訳番号を指しているものは除いて〜
            var uchiwakeIsExistOyaGyo = uchiwakeAreaItem.Where(x => uchiwakeOyaNoList.Contains(x.UchiwakeNo) && !uchiwakeOyaNoList.Contains(x.OyaUchiwakeNo)).ToArray();
            // A breakdown row is flagged when some row names its UchiwakeNo as a parent but its
            // own OyaUchiwakeNo is not among the named parent numbers; a null counts as not named.
            // For example, with parent numbers {1, 5}, row 5 passes only if its own parent is 1 or
            // 5. Each flagged row adds one ED040_008 error at its file row, and false is returned
            // before any amount is rolled up.
            if (uchiwakeIsExistOyaGyo.Any())
            {
                importResult = IMPORT_RESULT.ERR_DATA_FORMAT;
                foreach (var oyaUchiwake in uchiwakeIsExistOyaGyo)
                {
                    var errorMessage = new VmImportErrorList
                    {
                        RowNumber = oyaUchiwake.GyoNo,
                        ErrorMessage = Message.ED040_008
                    };
                    importErrorList.Add(errorMessage);
                }
                return false;
            }


            //内訳の階層の最大数を得る
            int maxLevel = parentIsNotExistsList.Any() ? parentIsNotExistsList.Max(x => x.KaisoNoList.Count()) : 0;
            // Levels are walked from deepest up to 1, so a parent filled at level i already holds
            // its total when its own parent is summed at level i−1. For example, level-3 rows of
            // 100 and 200 give their empty level-2 parent 300, which then counts toward the
            // level-1 parent.
            for (int i = maxLevel; i > 0; i--)  //子供にいるのが、最大番の階層の内訳番号を取得する
            {
                var uchiwakeGroupList = parentIsNotExistsList.Where(x => x.OyaUchiwakeNo != null && x.KaisoNoList.Count() == i).ToLookup(x => x.OyaUchiwakeNo);

                foreach (var uchiwakeGroup in uchiwakeGroupList)
                {
                    // The parent is looked up by UchiwakeNo among all breakdown rows, and for the
                    // level-one group the key is the 1 set in the first pass. First() throws
                    // InvalidOperationException when no row has that number.
                    var uchiwakeGyoNo = uchiwakeAreaItem.Where(item => item.UchiwakeNo == uchiwakeGroup.Key).First();
                    decimal? kingakuTotal = uchiwakeGroup.Sum(x => x.Kingaku);

                    if (uchiwakeGyoNo.Tanka == null || uchiwakeGyoNo.Tanka == 0.0m)
                    {
                        uchiwakeGyoNo.Tanka = kingakuTotal;
                    }

                    if (uchiwakeGyoNo.Kingaku == null || uchiwakeGyoNo.Kingaku == 0.0m)
                    {
                        uchiwakeGyoNo.Kingaku = kingakuTotal;
                    }
                }
            }

            return true;
        }

       /// <summary>
       /// 親・子が指している番号がちゃんといるかを確認する
       /// </summary>
       /// <param name="target">ターゲットになる指している番号</param>
       /// <param name="oya">親か子か</param>
       /// <returns>ターゲットが指している番号で、親または子にいるの母数と一致しているか</returns>
        private bool judgeOyako(IEnumerable<int> target, IEnumerable<int> oya)
        {
            // Returns true only when target is exactly one element longer than oya and starts with
            // all of oya's elements in order. For example, oya [1,2] matches [1,2,4] but not
            // [1,3,4], [1,2] or [1,2,4,1], so a path never matches itself.
            int innerCount = oya.Count();

            if (target.Count() != innerCount + 1)
            {
                return false;
            }

            for (int i = 0; i < innerCount; i++)
            {
                if (target.ElementAt(i) != oya.ElementAt(i))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 設備
        /// </summary>
        private void setDataUchiwakeSetsubi()
        {
            // torikomisakiName holds the UchiwakeNo of the latest non-note row seen at the first
            // destination, and the note records that follow point to it. dispNo is the next note
            // display number under that row.
            long? torikomisakiName = null;
            int dispNo = 1;
            // Both output lists are replaced, so each call rebuilds them from setsubiFileWork
            // rather than adding to earlier results.
            torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();

            var uchiwakeAreaItem = setsubiFileWork.Where(item => item.UchiwakeMeisai == 0).ToArray();

            foreach (var item in uchiwakeAreaItem)
            {
                // Each breakdown row is written once per destination and tagged with that
                // destination's HanyoMeishoKbn as MOTO_TEI_KBN; for example, two destinations and
                // ten non-note rows give twenty detail records.
                foreach (var column in torikomisakiList)
                {
                    int moto_tei_kbn = column.HanyoMeishoKbn.Value;

                    // Note rows (TekiyoGyoFlg) create no detail record and reset neither dispNo
                    // nor torikomisakiName, so their text is attached to the nearest preceding
                    // non-note row and continues its numbering.
                    if (!item.TekiyoGyoFlg)
                    {

                        var udtDataTorikomiUchiwakeDetail = new UdtDataTorikomiUchiwakeDetail();
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_NO = item.UchiwakeNo;
                        udtDataTorikomiUchiwakeDetail.OYA_UCHIWAKE_NO = item.OyaUchiwakeNo;
                        udtDataTorikomiUchiwakeDetail.DISP_NO = item.DispNo;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_ZOKUSEI_KBN = item.ZokuseiKbn;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_SHUBETSU_KBN = item.ShubetsuKbn;
                        // Name and remark go through GetMeishoOrBiko with limits 32 and 20. Both
                        // rates start at 1.0, and the decimal digit counts are taken from the
                        // quantity and price just set.
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(null, item.Meisho, 32);
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_SU = item.Suryo;
                        udtDataTorikomiUchiwakeDetail.TANI_NM = item.Tani;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_TN = item.Tanka;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_KG = item.Kingaku;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_BIKO = FileImportUtility.GetMeishoOrBiko(null, item.Biko, 20);
                        udtDataTorikomiUchiwakeDetail.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        udtDataTorikomiUchiwakeDetail.MOTO_TEI_KBN = moto_tei_kbn;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_SU_RT = 1.0m;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_TN_RT = 1.0m;
                        udtDataTorikomiUchiwakeDetail.KANKEIGIRI_FLG = false;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtDataTorikomiUchiwakeDetail.UCHIWAKE_SU, false);
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(udtDataTorikomiUchiwakeDetail.UCHIWAKE_TN, true);
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_SU_UCHI_KBN = 0;
                        udtDataTorikomiUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN = item.KinUchiKbn;

                        // TEKIYO_KAISHI_KBN is 1 when the spec text has a line break or
                        // CheckStrLenB returns -1 for it against 32; otherwise it is 0.
                        if (!string.IsNullOrEmpty(item.Kikaku)
                            && (item.Kikaku.Contains("\n") || SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(item.Kikaku, 32) == -1))
                        {
                            udtDataTorikomiUchiwakeDetail.TEKIYO_KAISHI_KBN = 1;
                        }
                        else
                        {
                            udtDataTorikomiUchiwakeDetail.TEKIYO_KAISHI_KBN = 0;
                        }

                        udtDataTorikomiUchiwakeDetail.USER_CODE1_TXT = item.Kamoku;
                        udtDataTorikomiUchiwakeDetail.SHOHIZEI_FLG = false;

                        //先頭の取込先の場合、表示順を初期化し内訳番号を保持する
                        torikomiUchiwakeDetail.Add(udtDataTorikomiUchiwakeDetail);
                        if (moto_tei_kbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            dispNo = 1;
                            torikomisakiName = item.UchiwakeNo;
                        }
                    }

                    //摘要データ生成
                    int gyoCount = 0;
                    if (!string.IsNullOrEmpty(item.Kikaku) || item.TekiyoGyoFlg)
                    {
                        var kikaku_count = 0;// 摘要説明が複数行にわたって取り込まれた際のカウント変数　複数行になっていれば、多くなっていくので、次明細のDispNoを決めるために区別しておかない場合数が狂ってしまう
                        // CRLF is first turned into LF so both line-break styles split the same
                        // way. Each line is then cut by SplitString with 32, and every piece
                        // becomes one note record.
                        var arrayCnt = item.Kikaku.Replace("\r\n", "\n").Split('\n');
                        foreach (var array in arrayCnt)
                        {
                            var arrayValue = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(array, 32);
                            foreach (var x in arrayValue.Select((x, index) => new { kikaku = x, index = index }))
                            {
                                var udtDataTorikomiUchiwakeTekiyo = new UdtDataTorikomiUchiwakeTekiyo();
                                udtDataTorikomiUchiwakeTekiyo.UCHIWAKE_NO = torikomisakiName;
                                udtDataTorikomiUchiwakeTekiyo.MOTO_TEI_KBN = moto_tei_kbn;
                                // Worked example: dispNo 1 and text "A\nB", where A splits into
                                // two pieces; A's pieces get 1 and 2, and B gets 1+0+2+0 = 3.
                                udtDataTorikomiUchiwakeTekiyo.DISP_NO = dispNo + gyoCount + kikaku_count + x.index;
                                udtDataTorikomiUchiwakeTekiyo.BUKEN_NO = torikomiSetei.BUKEN_NO;
                                udtDataTorikomiUchiwakeTekiyo.TEKIYO_NM = x.kikaku;
                                torikomiUchiwakeTekiyo.Add(udtDataTorikomiUchiwakeTekiyo);
                            }
                            kikaku_count += arrayValue.Count;
                        }
                        gyoCount += kikaku_count;
                    }
                    // dispNo advances only after the last destination, so every destination
                    // numbers this row's notes from the same start. With dispNo 1 and three
                    // pieces, the next note row starts at 4.
                    if (moto_tei_kbn == torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        dispNo += gyoCount;
                    }
                }
            }
        }

        #region ボタンイベント
        /// <summary>
        /// EXCEL表示ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelDisplay_Click(object sender, RoutedEventArgs e)
        {
            // The preview cache is replaced before any check, so after a failed check or read,
            // allRowDisp_Click no longer redraws an earlier file.
            workForPreview = new List<IList<string>>();

            //行数設定チェック
            if (!checkGyoSetei())
            {
                return;
            }

            //excelファイル読込み
            if (!isFileCSV)
            {
                // isFileCSV picks the reader; a false result stops here before displayExcelData,
                // leaving the grid as it was.
                if (!getExcelData(false))
                {
                    return;
                }
            }
            else //csv対応
            {
                if (!getCSVDataPreview())
                {
                    return;
                }
            }
            //excelファイルデータ表示
            displayExcelData(workForPreview);
        }

        /// <summary>
        /// Excelデータ表示
        /// </summary>
        /// <param name="readDataWork">Excelデータ</param>
        private void displayExcelData(IList<IList<string>> readDataWork)
        {
            // Data with only a header row, or no rows, shows the default empty grid instead.
            if (readDataWork.Count <= 1)
            {
                initializeExcelDataToDisplay();
                return;
            }

            // The widest row sets the column count; columns past the header row get letters.
            IList<string> columns = readDataWork.First();
            inputExcel.ColumnCount = readDataWork.Max(row => row.Count);
            for (int i = 0; i < inputExcel.ColumnCount; i++)
            {
                // Headers come from row 0, and columns beyond it get a letter from Int2Alphabet(i
                // + 1), where i is zero-based.
                inputExcel.Columns[i].Header = i < columns.Count ? columns[i] : ExcelUtility.Int2Alphabet(i + 1);
            }

            if (allRowDisp.IsChecked == true)
            {
                //0行目はヘッダのため、RowCountから差し引きます
                inputExcel.RowCount = readDataWork.Count - 1;
            }
            else
            {
                // Unless all rows are requested, at most KAISO_LEVEL_10 data rows are shown. The
                // header is excluded, so a list whose count equals that constant shows one row
                // fewer.
                if (readDataWork.Count <= KAISO_LEVEL_10)
                {
                    inputExcel.RowCount = readDataWork.Count - 1;
                }
                else
                {
                    inputExcel.RowCount = KAISO_LEVEL_10;
                }
            }

            // Cells beyond the length of a short row are not written by this loop.
            for (int i = 0; i < inputExcel.RowCount; i++)
            {
                // The column count and the values both come from row i+1.
                for (int j = 0; j < readDataWork[i + 1].Count; j++)
                {
                    //0行目はヘッダのため、+1
                    inputExcel.Cells[i, j].Text = readDataWork[i + 1][j];
                }
            }
        }

        /// <summary>
        /// Excelデータ表示を初期化します。
        /// </summary>
        private void initializeExcelDataToDisplay()
        {
            // With nothing to preview, the grid shows twelve lettered columns and a single row.
            inputExcel.ColumnCount = 12;
            for (int i = 0; i < 12; i++)
            {
                inputExcel.Columns[i].Header = ExcelUtility.Int2Alphabet(i + 1);
            }
            inputExcel.RowCount = 1;
        }

        /// <summary>
        /// 全行表示チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allRowDisp_Click(object sender, RoutedEventArgs e)
        {
            // Redraws from the cached workForPreview, so toggling the check box does not read the
            // file again.
            displayExcelData(workForPreview);
        }

        /// <summary>
        /// 「内訳階層レベル」ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void subTotalLevel_Click(object sender, RoutedEventArgs e)
        {
            // The dialog gets the current setting. After it closes, its excelTorikomi is taken
            // back however the dialog was closed.
            D040_020_SubTotalLevel subTotalLevel = new D040_020_SubTotalLevel(selectedExcelTorikomiSetei);
            subTotalLevel.Owner = this;
            subTotalLevel.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            subTotalLevel.ShowDialog();

            selectedExcelTorikomiSetei = subTotalLevel.excelTorikomi;

            //RadioButtonはデータバインドで0:true 1:falseを実現するため、
            //一旦Oneway、DataContext再セット、Default(TwoWay)でデータバインドを実現する
            setBoolReverseRadioButtonBinding(BindingMode.OneWay);
            childGrid.DataContext = selectedExcelTorikomiSetei;
            setBoolReverseRadioButtonBinding(BindingMode.Default);
        }

        /// <summary>
        /// 取込設定合わせ画面に遷移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            //excel過去自動読込から呼ばれた場合はX060_011に戻る
            if (mode == MODE.EXCEL_KAKO)
            {
                // The window is hidden before the owner handles the cancel. The owner is called
                // through dynamic, so ParamDelivary is resolved at run time, and an owner without
                // it throws RuntimeBinderException.
                this.Hide();
                ((dynamic)this.Owner).ParamDelivary(null, Form.DialogResult.Cancel); // X060_011_ExcelKakoShori or its New
                this.Close();
                return;
            }
            // In every other mode the window simply closes.
            this.Close();
        }
        #endregion

    }

}
