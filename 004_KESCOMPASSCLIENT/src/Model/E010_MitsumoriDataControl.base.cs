/*
 * Builds the grid view-model rows for one breakdown (内訳) record. Each builder reads the record's
 * detail rows keyed by MOTO_TEI_KBN and counts the 摘要 lines they need. It then allocates an even
 * number of VmUchiwakeView rows as upper/lower pairs and fills the lower row of the first pair
 * with the record's data. The multi-record builder walks every detail and lays out each visible 摘要
 * column, creating a division 90 detail from the division 0 detail when none exists; the
 * two-record builder uses only the UnderMototeiKbn/UpperMototeiKbn pair. Both finish by splitting
 * product specs across the rows, and AddUchiwakeInputRow appends blank input rows chosen by the
 * view type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_KBL_LIB;
using BRATEFEN;
using K_COLLECTION_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 内訳グリッドデータコレクション
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 内訳高度データコレクション作成

        /// <summary>
        /// 見積情報変換処理
        /// <para></para>
        /// 見積情報を内訳行に変換し、リストで返す
        /// </summary>
        /// <returns></returns>
        private IEnumerable<VmUchiwakeView> createUchiwakeViewByMulti(UdtIOUchiwakeInf kihon)
        {
            IList<VmUchiwakeView> outList = new List<VmUchiwakeView>();
            var s = GetUchiwakeDetailList(kihon);
            // Keys the details by MOTO_TEI_KBN. ToDictionary throws if two details share a value,
            // and .Value throws on null, so each detail must carry a distinct non-null division.
            Dictionary<int, UdtIOUchiwakeDetail> udtDic = s.ToDictionary(A => A.MOTO_TEI_KBN.Value, A => A);
            // Only visible columns showing TEKIYO_NM of UdtIOUchiwakeTekiyo are kept, keyed by
            // COL_3_ID. That key is compared with MOTO_TEI_KBN below, so each visible column
            // stands for one division.
            Dictionary<int?, UdtIOColumnPatternDetail> colPatternDetail =
            ColPatternDetailList.Where(A => A.COL_1_ID == "UdtIOUchiwakeTekiyo" && A.COL_2_ID == "TEKIYO_NM" && A.COL_HIDDEN_FLG == false).ToList().ToDictionary(A => A.COL_3_ID, A => A);

            // Ends as the largest row need over all visible 摘要 columns, so the tallest column
            // decides how many row pairs are built.
            int calcLineCount = 0;
            foreach (var colTekiyo in colPatternDetail)
            {
                var tekiyoList = UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == kihon.UCHIWAKE_NO
                                                                                 && A.KARI_UCHIWAKE_NO == kihon.KARI_UCHIWAKE_NO
                                                                                 && A.MOTO_TEI_KBN == colTekiyo.Key);
                // Base need is the number of 摘要 lines stored for this record and division; the
                // item line is added on top below.
                int itemCount = tekiyoList.Count();

                // A division with 摘要 lines but no detail still needs its item line, so one row is
                // added as in the default case.
                if (!udtDic.ContainsKey(colTekiyo.Key.Value))
                {
                    // 明細行がなく、項目行のみ存在するケース
                    itemCount++;
                }
                else
                {
                    // TEKIYO_KAISHI_KBN sets where the 摘要 lines start. Values 0 and unknown
                    // reserve one extra row, 1 starts on the first row and adds none, and 2
                    // reserves two rows.
                    switch (udtDic[colTekiyo.Key.Value].TEKIYO_KAISHI_KBN)
                    {
                        case 0:
                            itemCount++;
                            break;
                        case 1:
                            // 改行モード
                            break;
                        case 2:
                            // 空白行の挿入モードの場合は１行で2行分とする
                            itemCount += 2;
                            break;
                        default:
                            itemCount++;
                            break;
                    }
                }
                if (itemCount > calcLineCount)
                    calcLineCount = itemCount;
            }

            // 行数が奇数だった場合は１行増やして2行分とする
            int itemInputRowCount = calcLineCount == 0 ? 2 : calcLineCount;
            // Example: a need of 3 gives 3 + 1 = 4 rows, 4 stays 4, and 0 becomes 2 + 0 = 2. The
            // list therefore always has an even count of at least two, so indexes 0 and 1 below
            // exist.
            calcLineCount = itemInputRowCount + calcLineCount % 2;

            //Addしていきuntilを満たすまでループ
            do
            {
                // Rows alternate edaban 0 and 1 by position, so each pair is an upper and a lower
                // row. Every row starts as a TOTAL row with the same management number.
                VmUchiwakeView v = new VmUchiwakeView(ViewModel.MototeiList, ClientConstant.ROW_STATE_N);
                v.KanriRowState = ClientConstant.ROW_STATE_D; // 内訳行DB追加状態
                v.KanriRowType = ClientConstant.ROW_TYPE_TOTAL; // 全体行
                v.KanriRowEdaban = outList.Count % 2; // 枝番（0:上 1:下）
                v.KanriNo = getKanriNo(kihon); // 管理番号
                outList.Add(v);
            } while (outList.Count() < calcLineCount);

            int row_index = 1;

            // Only the first pair becomes MULTI, or has its type cleared when KARAGYO_FLG is true;
            // every later row keeps TOTAL.
            if (kihon.KARAGYO_FLG != true)
            {
                outList[0].KanriRowType = ClientConstant.ROW_TYPE_MULTI;
                outList[1].KanriRowType = ClientConstant.ROW_TYPE_MULTI;
            }
            else
            {
                outList[0].KanriRowType = null;
                outList[1].KanriRowType = null;
            }

            //左fromテーブルは内訳基本データ
            outList[row_index].UchiwakeKihon = kihon;

            // 内訳備考テーブルを検索
            outList[row_index].UchiwakeDALRIVOBiko = getUchiwakeDALRIVOBikoList(getKanriNo(kihon));

            // Runs after UchiwakeKihon and the biko list are set on the lower row, so it sees the
            // record's data.
            SetInfToZokuseiKbn(outList[row_index]);




            string propName = null;
            VmSplitValue upperInput = null, underInput = null;

            // Trage仕上明細 records whether a division 90 detail was seen; defaultTrageDetail keeps
            // the division 0 detail as the template for creating one.
            bool Trage仕上明細 = false;
            UdtIOUchiwakeDetail defaultTrageDetail = null;

            // Each detail is stored in the lower row's UchiwakeDetail under its own division. The
            // upper row only receives the name's first part and any 摘要 lines that land there.
            foreach (var detail in s)
            {
                var mototeiKbn = detail.MOTO_TEI_KBN.Value;
                outList[row_index].UchiwakeDetail[mototeiKbn] = detail;

                if (mototeiKbn == 90)
                {
                    Trage仕上明細 = true;
                }
                if (mototeiKbn == 0)
                {
                    defaultTrageDetail = detail;
                }

                //  最初にみつかった名称の型を入手
                propName = CommonUtility.GetPropertyName<String>(() => detail.UCHIWAKE_NM);
                // The name is split across the pair through setSplitVal, using the UCHIWAKE_NM
                // property name: row 0 takes the upper part and row 1 the lower part.
                upperInput = outList[row_index - 1].UchiwakeName[mototeiKbn];
                underInput = outList[row_index].UchiwakeName[mototeiKbn];

                setSplitVal(upperInput, underInput, detail, propName);

                // カスタム入力
                var custom = outList[row_index].CustomInput[mototeiKbn];
                // The lower row's custom input for this division is initialised from kihon and
                // this detail before its change handler is attached.
                initVmCustom(custom, kihon, detail);
                // ハンドラの削除を入れないと追加されてしまうので削除
                custom.PropertyChanged -= this.VmCustomInputUchiwake_PropertyChanged;
                custom.PropertyChanged += this.VmCustomInputUchiwake_PropertyChanged;

                // 摘要 lines are placed only for divisions with a visible column.
                // adjustTekiyoKaishiKbn gives the first row index, and each further line goes one
                // row lower.
                if (colPatternDetail.ContainsKey(mototeiKbn))
                {
                    int tekiyoUnderLineRowIndex = adjustTekiyoKaishiKbn(detail.TEKIYO_KAISHI_KBN);
                    var udtTekiyoList = getUchiwakeTekiyoList(detail);
                    // ２行目パターン の場合は２行ビューを使いまわすが、リスト順を考慮する必要がある
                    foreach (var udtTekiyo in udtTekiyoList)
                    {
                        outList[tekiyoUnderLineRowIndex].UchiwakeTekiyo[mototeiKbn] = udtTekiyo;
                        tekiyoUnderLineRowIndex++;
                    }
                    // Re-initialises every 摘要 in every row with kihon, including those placed for
                    // earlier divisions, so this pass repeats once per visible division.
                    foreach (VmUchiwakeView vm in outList)
                    {
                        foreach (KeyValuePair<Int32, UdtIOUchiwakeTekiyo> item in vm.UchiwakeTekiyo)
                        {
                            initUdtTekiyo(kihon, item.Value);
                        }
                    }
                }

            }


            // When no 90 detail exists but a 0 detail does, a 90 detail is created with the keys
            // and create/update audit fields of the 0 detail. With neither present, nothing is
            // added.
            if (!Trage仕上明細 && defaultTrageDetail != null)
            {
                // 90:トラ箱明細が存在しない場合：自動レコード生成する
                //出力データキャスト
                var trageDetail = (UdtIOUchiwakeDetail)defaultTrageDetail;

                {
                    // 90:トラ箱明細
                    var mototeiKbn = 90;

                    var detail = new UdtIOUchiwakeDetail();
                    detail.UCHIWAKE_NO = trageDetail.UCHIWAKE_NO;
                    detail.KARI_UCHIWAKE_NO = trageDetail.KARI_UCHIWAKE_NO;
                    detail.MOTO_TEI_KBN = 90;
                    detail.BUKEN_NO = trageDetail.BUKEN_NO;
                    detail.CREATE_DT = trageDetail.CREATE_DT;
                    detail.CREATE_LOGIN_ID = trageDetail.CREATE_LOGIN_ID;
                    detail.UPDATE_DT = trageDetail.UPDATE_DT;
                    detail.UPDATE_LOGIN_ID = trageDetail.UPDATE_LOGIN_ID;

                    // Unlike the loop above, no name split is applied here, and the 摘要 lines are
                    // placed whether or not division 90 has a visible column.
                    outList[row_index].UchiwakeDetail[mototeiKbn] = detail;

                    // カスタム入力
                    var custom = outList[row_index].CustomInput[mototeiKbn];
                    initVmCustom(custom, kihon, detail);
                    // ハンドラの削除を入れないと追加されてしまうので削除
                    custom.PropertyChanged -= this.VmCustomInputUchiwake_PropertyChanged;
                    custom.PropertyChanged += this.VmCustomInputUchiwake_PropertyChanged;


                    var udtTekiyoList = getUchiwakeTekiyoList(detail);
                    int tekiyoUnderLineRowIndex = adjustTekiyoKaishiKbn(detail.TEKIYO_KAISHI_KBN);
                    // ２行目パターン の場合は２行ビューを使いまわすが、リスト順を考慮する必要がある
                    foreach (var udtTekiyo in udtTekiyoList)
                    {
                        outList[tekiyoUnderLineRowIndex].UchiwakeTekiyo[mototeiKbn] = udtTekiyo;
                        tekiyoUnderLineRowIndex++;
                    }
                    foreach (VmUchiwakeView vm in outList)
                    {
                        foreach (KeyValuePair<Int32, UdtIOUchiwakeTekiyo> item in vm.UchiwakeTekiyo)
                        {
                            initUdtTekiyo(kihon, item.Value);
                        }
                    }
                }
            }


            // 製品仕様分割処理
            setSplitvalForMultiLine(outList, kihon,
                outList[1].UchiwakeDetail, getUchiwakeDALRIVOBikoList(getKanriNo(kihon)));


            // Calculated columns and the tsubo unit price are set only on the lower row of the
            // first pair, after the specs have been split across the rows.
            foreach (var keisan in KeisanColList)
            {
                setCalcurateValue(keisan.Key, outList[1], keisan.Value);
            }

            tsuboTankaSetting(outList[1]);

            return outList;
        }

        /// <summary>
        /// 内訳見積情報変換処理
        /// <para></para>
        /// 内訳明細情報を一行目に変換し、リストで返す。
        /// </summary>
        /// <returns></returns>
        private IEnumerable<VmUchiwakeView> createUchiwakeViewByTwoRec(UdtIOUchiwakeInf kihon)
        {
            IList<VmUchiwakeView> outList = new List<VmUchiwakeView>();
            var s = GetUchiwakeDetailList(kihon);
            Dictionary<int, UdtIOUchiwakeDetail> udtDic = s.ToDictionary(A => A.MOTO_TEI_KBN.Value, A => A);
            // The row need comes from one division only, UnderMototeiKbn, rather than the tallest
            // of several columns.
            int calcLineCount = UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == kihon.UCHIWAKE_NO
                                                                        && A.KARI_UCHIWAKE_NO == kihon.KARI_UCHIWAKE_NO
                                                                        && A.MOTO_TEI_KBN == UnderMototeiKbn).Count();

            // Indexing udtDic throws if no detail exists for UnderMototeiKbn, so that detail is
            // required. The offsets per TEKIYO_KAISHI_KBN match the multi-record builder.
            switch (udtDic[UnderMototeiKbn.Value].TEKIYO_KAISHI_KBN)
            {
                case 0:
                    calcLineCount++;
                    break;
                case 1:
                    // 改行モード
                    break;
                case 2:
                    // 空白行の挿入モードの場合は１行で2行分とする
                    calcLineCount += 2;
                    break;
                default:
                    calcLineCount++;
                    break;
            }

            // 行数が奇数だった場合は１行増やして2行分とする
            int itemInputRowCount = calcLineCount == 0 ? 2 : calcLineCount;
            // Same even rounding: for example, 3 lines with mode 0 give 4 rows, and with mode 2
            // give 5, rounded up to 6.
            calcLineCount = itemInputRowCount + calcLineCount % 2;

            //Addしていきuntilを満たすまでループ
            do
            {
                VmUchiwakeView v = new VmUchiwakeView(ViewModel.MototeiList, ClientConstant.ROW_STATE_N);
                v.KanriRowState = ClientConstant.ROW_STATE_D; // 内訳行DB追加状態
                v.KanriRowType = ClientConstant.ROW_TYPE_TOTAL; // 全体行
                v.KanriRowEdaban = outList.Count % 2; // 枝番（0:上 1:下）
                v.KanriNo = getKanriNo(kihon); // 管理番号
                // Here every row, not only the lower row of the first pair, gets the biko list for
                // the same management number.
                v.UchiwakeDALRIVOBiko = getUchiwakeDALRIVOBikoList(v.KanriNo);
                outList.Add(v);
            } while (outList.Count() < calcLineCount);

            int row_index = 1;

            if (kihon.KARAGYO_FLG != true)
            {
                outList[0].KanriRowType = ClientConstant.ROW_TYPE_MULTI;
                outList[1].KanriRowType = ClientConstant.ROW_TYPE_MULTI;
            }
            else
            {
                outList[0].KanriRowType = null;
                outList[1].KanriRowType = null;
            }

            //左fromテーブルは内訳基本データ
            outList[row_index].UchiwakeKihon = kihon;

            // 内訳備考テーブルを検索
            outList[row_index].UchiwakeDALRIVOBiko = getUchiwakeDALRIVOBikoList(getKanriNo(kihon));

            SetInfToZokuseiKbn(outList[row_index]);

            //出力データキャスト
            var detail = (UdtIOUchiwakeDetail)udtDic[UnderMototeiKbn.Value];

            // The lower row's whole detail map is replaced by udtDic, so it holds every division's
            // detail, not just UnderMototeiKbn.
            outList[row_index].UchiwakeDetail = udtDic;

            var mototeiKbn = UnderMototeiKbn.Value;
            // カスタム入力
            var custom = outList[row_index].CustomInput[mototeiKbn];
            initVmCustom(custom, kihon, detail);
            // ハンドラの削除を入れないと追加されてしまうので削除
            custom.PropertyChanged -= this.VmCustomInputUchiwake_PropertyChanged;
            custom.PropertyChanged += this.VmCustomInputUchiwake_PropertyChanged;

            // When an upper division is set, its detail is read from that same map and placed in
            // the upper row under the UnderMototeiKbn key. Both rows of the pair are then edited
            // through one column, each with its own custom input.
            if (UpperMototeiKbn != null)
            {
                //出力データキャスト
                var upperDetail = (UdtIOUchiwakeDetail)outList[row_index].UchiwakeDetail[UpperMototeiKbn.Value];
                outList[row_index - 1].UchiwakeDetail[mototeiKbn] = upperDetail;

                // カスタム入力
                custom = outList[row_index - 1].CustomInput[mototeiKbn];
                initVmCustom(custom, kihon, upperDetail);
                // ハンドラの削除を入れないと追加されてしまうので削除
                custom.PropertyChanged -= this.VmCustomInputUchiwake_PropertyChanged;
                custom.PropertyChanged += this.VmCustomInputUchiwake_PropertyChanged;
            }

            var propName = CommonUtility.GetPropertyName<String>((Expression<Func<String>>)(() => detail.UCHIWAKE_NM));
            VmSplitValue upperInput = outList[row_index - 1].UchiwakeName[mototeiKbn];
            VmSplitValue underInput = outList[row_index].UchiwakeName[mototeiKbn];
            setSplitVal(upperInput, underInput, detail, propName);

            // W1_DETAIL is set to the under-division detail only under the 名古屋本社 option code.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.名古屋本社)
            {
                outList[row_index].W1_DETAIL = outList[row_index].UchiwakeDetail[UnderMototeiKbn.Value];
            }

            // 加工条件取得
            int underLineRowIndex = 0;
            // Start row for the 摘要 lines. With 3 lines, mode 0 gives 4 rows with lines at 1..3,
            // mode 2 gives 6 rows with lines at 2..4, and mode 1 gives 4 rows with lines at 0..2.
            switch (detail.TEKIYO_KAISHI_KBN)
            {
                case 0:
                    // 2行目
                    underLineRowIndex = 1;
                    break;
                case 1:
                    // 1行目
                    underLineRowIndex = 0;
                    break;
                case 2:
                    // 2行+1行目から開始(3行目)
                    underLineRowIndex = 2;
                    break;
                default:
                    // 2行目
                    underLineRowIndex = 1;
                    break;
            }

            var udtTekiyoList = getUchiwakeTekiyoList(detail);
            // 2行用VMに明細1つ分の情報から値データをビューに格納する
            foreach (var udtTekiyo in udtTekiyoList)
            {
                // Lines fill consecutive rows in list order from the start row, one 摘要 per row
                // under the same division key.
                outList[underLineRowIndex].UchiwakeTekiyo[mototeiKbn] = udtTekiyo;
                underLineRowIndex++;
            }
            // Every 摘要 entry of every row is initialised once here with kihon.
            foreach (VmUchiwakeView vm in outList)
            {
                foreach (KeyValuePair<Int32, UdtIOUchiwakeTekiyo> item in vm.UchiwakeTekiyo)
                {
                    initUdtTekiyo(kihon, item.Value);
                }
            }

            // 製品仕様分割処理
            setSplitvalForMultiLine(outList, kihon,
                outList[1].UchiwakeDetail, getUchiwakeDALRIVOBikoList(getKanriNo(kihon)));

            // Unlike the multi-record builder, this one sets no calculated columns and no tsubo
            // price.
            return outList;
        }
        #endregion

        #region スプレッドの更新イベント

        #region オリジナル行追加

        /// <summary>
        ///  内訳に入力行を追加
        /// </summary>
        public void AddUchiwakeInputRow()
        {

            // View types 0 and 1 add the single row from createUchiwakeInputtRowSingle; any other
            // type adds each row from createUchiwakeInputRowDouble in order.
            switch (ViewModel.ViewType)
            {
                case 0: // 見積 複数レコードタイプ
                case 1: // 見積 2レコードタイプ

                    // 内訳1行コレクションシステム追加
                    UchiwakeView.Add(createUchiwakeInputtRowSingle());

                    break;
                default:
                    foreach (var input in createUchiwakeInputRowDouble())
                    {
                        UchiwakeView.Add(input);
                    }
                    break;
            }
        }
        #endregion
        #endregion
    }
}
