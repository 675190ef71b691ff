/*
 * Builds the display rows for one estimate record, either with every detail column (multi-line
 * mode) or with only the UnderMototeiKbn column (two-record mode), and refreshes the column
 * pattern list for the current screen mode. Both builders size an even number of rows from the
 * note counts and their start division. Row 1 gets the record, its details and custom inputs. Row
 * 0 supplies the parent side of each split value. Notes are then placed from a per-column start
 * row, each note is initialised, and setSplitvalForMultiLine computes the row-to-row differences
 * from row 1's detail dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010見積入力に関するデータ操作クラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region 見積表示

        #region 多行見積
        /// <summary>
        /// 多行見積のビューモデル取得
        /// </summary>
        /// <param name="kihon">用途別見積テーブル</param>
        /// <returns>2レコード（「0:改め」「1:清算（差額」）</returns>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByMulti(UdtIOMeisaiInf kihon, Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo, WsMeisaiData wsData)
        {
            // Indexes 0 and 1 become the two estimate rows below; any further rows keep type T and
            // carry only notes.
            IList<VmMeisaiView> meisaiList = new List<VmMeisaiView>();
            // Set once a detail with key 90 is seen; together with uraMeisai it decides whether a
            // blank column 90 is added after the loop.
            bool hasOmote = false;
            UdtIOMeisaiDetail uraMeisai = null;

            //各項目の値を取得(複数打合せ取得している場合は、抽出対象の打合せを絞り込む)
            var multiList = GetMeisaiDetailList(kihon, wsData.MeisaiDetailList);
            // ToDictionary throws if two details share a MOTO_TEI_KBN or one has a null key, so
            // GetMeisaiDetailList must return at most one detail per key.
            var dicMeisaiDetail = multiList.ToDictionary(A => A.MOTO_TEI_KBN.Value, A => A);
            // Only notes matching both MEISAI_NO and KARI_MEISAI_NO of this record count toward
            // the row total.
            var tekiyoList = wsData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == kihon.MEISAI_NO &&
                                                                A.KARI_MEISAI_NO == kihon.KARI_MEISAI_NO).ToArray();

            // 摘要を行要素に記載した時の行数最大の項目を行数にする
            int maxLine = 0;
            // Each configured note column adds its note count plus an offset from its detail's
            // TEKIYO_KAISHI_KBN, and the largest total wins; a null key here would throw at
            // Key.Value.
            foreach (KeyValuePair<int?, UdtIOColumnPatternDetail> colTekiyo in dicColTekiyo)
            {
                int tekiyoLine = tekiyoList.Where(A => A.MOTO_TEI_KBN == colTekiyo.Key).Count();
                if (dicMeisaiDetail.ContainsKey(colTekiyo.Key.Value))
                {
                    var div = dicMeisaiDetail[colTekiyo.Key.Value];

                    // Division 1 adds nothing, 2 adds two rows, and any other value, null
                    // included, adds one; for example three notes with division 2 give 5.
                    switch (div.TEKIYO_KAISHI_KBN)
                    {
                        case 1:
                            break;
                        case 2:
                            tekiyoLine += 2;
                            break;
                        default:
                            tekiyoLine++;
                            break;
                    }
                }
                else
                {
                    // null（存在しない項目）はその他にあたるので、列としては1行増やす
                    tekiyoLine++;
                }
                // After this loop the row count is maxLine rounded up to even, or 2 when maxLine
                // is 0: 0 gives 2, 1 gives 2, 3 gives 4 and 4 gives 4, so rows always come in 0/1
                // pairs.
                if (tekiyoLine > maxLine)
                {
                    // 摘要行数が最大なら最大行を更新する
                    maxLine = tekiyoLine;
                }
            }

            // 見積の行数
            // 行数は３つ目から、「0:改め」「1:清算（税抜）」とわけて生成するため、最低2行
            int skipCount = (maxLine == 0 ? 2 : maxLine) + maxLine % 2;
            // 行をskipCount行作る。
            do
            {
                // 見積（入力1行分）のViewModelを生成
                VmMeisaiView meisaiView = new VmMeisaiView(ViewModel.MototeiList, "N");
                // Every row starts as a note row; the do-while adds at least one row before the
                // count is checked, and rows 0 and 1 are retyped after the loop.
                meisaiView.KanriRowState = "D";
                meisaiView.KanriRowType = "T"; // 摘要
                // Alternates 0 and 1 by position, so each row's branch number equals its index
                // parity.
                meisaiView.KanriRowEdaban = meisaiList.Count % 2;
                meisaiView.KanriNo = getKanriNo(kihon); //摘要の管理Noは、打合せ和Noは考慮しなくて良い。
                meisaiView.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

                meisaiList.Add(meisaiView);
            } while (meisaiList.Count() < skipCount);

            // Row 1 holds the record itself, and row AdjIndex - 1 is the row its values are split
            // against.
            var AdjIndex = 1;

            // When KARAGYO_FLG is true the two estimate rows get no row type instead of M.
            if (kihon.KARAGYO_FLG == true)
            {
                meisaiList[0].KanriRowType = null;
                meisaiList[1].KanriRowType = null;
            }
            else
            {
                meisaiList[0].KanriRowType = "M"; // 見積
                meisaiList[1].KanriRowType = "M"; // 見積
            }

            // Only row 1 receives the record and its note list, and that same list is later passed
            // to setSplitvalForMultiLine.
            meisaiList[AdjIndex].MeisaiKihon = kihon;
            meisaiList[AdjIndex].MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(getKanriNo(kihon), wsData.MeisaiDALRIVOBikoList);

            SetInfToZokuseiKbn(meisaiList[AdjIndex]);

            initVmCustom(meisaiList[AdjIndex].CustomInputInf, kihon);
            // Removing before adding leaves exactly one subscription, because delegates built from
            // the same method and target compare equal, so the handler cannot fire twice if one
            // was already attached.
            meisaiList[AdjIndex].CustomInputInf.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
            meisaiList[AdjIndex].CustomInputInf.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);

            string propName = null;
            VmSplitValue valOya = null;
            VmSplitValue valEdit = null;

            //１行目をビューモデルに作成
            foreach (var detail in multiList)
            {
                // Value throws if a detail has no MOTO_TEI_KBN, the same condition the dictionary
                // above already needs.
                var motoTeiKbn = detail.MOTO_TEI_KBN.Value;

                meisaiList[AdjIndex].MeisaiDetail[motoTeiKbn] = detail;
                // Keys 90 and 0 are remembered so the step after the loop can tell whether 90 is
                // missing and copy shared fields from 0.
                if (motoTeiKbn == 90)
                {
                    hasOmote = true;
                }
                if (motoTeiKbn == 0)
                {
                    uraMeisai = detail;
                }

                // 項目ごとのデータを親見積と比べる差分を作るための値を確定
                propName = CommonUtility.GetPropertyName<string>(() => detail.MEISAI_NM);
                // The MEISAI_NM value is split between row 0 as the parent side and row 1 as the
                // edited side of the same column, with setSplitVal keyed by the property name.
                valOya = meisaiList[AdjIndex - 1].MeisaiName[motoTeiKbn];
                valEdit = meisaiList[AdjIndex].MeisaiName[motoTeiKbn];

                setSplitVal(valOya, valEdit, detail, propName);

                ///////////////////////////////////////////////////////////////////
                var vmCust = meisaiList[AdjIndex].CustomInput[motoTeiKbn];
                initVmCustom(vmCust, kihon, detail);
                vmCust.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                vmCust.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                //////////////////////////////////////////////////////////////////

                ///////////摘要///////////
                if (dicColTekiyo.ContainsKey(motoTeiKbn))
                {
                    // Notes fill consecutive rows from the start row that adjustTekiyoKaishiKbn
                    // returns for the division; rowIndex must stay below the row count sized
                    // above, or the list indexer throws.
                    var rowIndex = adjustTekiyoKaishiKbn(detail.TEKIYO_KAISHI_KBN);
                    foreach (UdtIOMeisaiTekiyo tekiyo in getMeisaiTekiyoList(detail, wsData.MeisaiTekiyoList))
                    {
                        meisaiList[rowIndex].MeisaiTekiyo[motoTeiKbn] = tekiyo;
                        rowIndex++;
                    }
                }
                //////////////////////////
            }

            //値のセットがなければ空で行を追加する
            if (!hasOmote && uraMeisai != null)
            {
                // A blank detail for key 90 is made only when key 0 exists and 90 does not. It
                // copies BUKEN_NO and the create and update stamps from key 0, then goes through
                // the same steps as a loaded detail, so column 90 has a detail whenever key 0
                // does.
                var blankMoTei = 90;
                UdtIOMeisaiDetail detail = new UdtIOMeisaiDetail();
                detail.MOTO_TEI_KBN = 90;
                detail.BUKEN_NO = uraMeisai.BUKEN_NO;
                detail.CREATE_DT = uraMeisai.CREATE_DT;
                detail.CREATE_LOGIN_ID = uraMeisai.CREATE_LOGIN_ID;
                detail.UPDATE_DT = uraMeisai.UPDATE_DT;
                detail.UPDATE_LOGIN_ID = uraMeisai.UPDATE_LOGIN_ID;

                meisaiList[AdjIndex].MeisaiDetail[blankMoTei] = detail;

                // 項目ごとのデータを親見積と比べる差分を作るための値を確定
                propName = CommonUtility.GetPropertyName<string>(() => detail.MEISAI_NM);
                valOya = meisaiList[AdjIndex - 1].MeisaiName[blankMoTei];
                valEdit = meisaiList[AdjIndex].MeisaiName[blankMoTei];

                setSplitVal(valOya, valEdit, detail, propName);

                ///////////////////////////////////////////////////////////////////
                var vmCust = meisaiList[AdjIndex].CustomInput[blankMoTei];
                initVmCustom(vmCust, kihon, detail);
                vmCust.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                vmCust.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                //////////////////////////////////////////////////////////////////

                ///////////摘要///////////
                if (dicColTekiyo.ContainsKey(blankMoTei))
                {
                    // The new detail's TEKIYO_KAISHI_KBN is never assigned here, so the start row
                    // is what adjustTekiyoKaishiKbn returns for the property's default value.
                    var rowIndex = adjustTekiyoKaishiKbn(detail.TEKIYO_KAISHI_KBN);
                    foreach (UdtIOMeisaiTekiyo tekiyo in getMeisaiTekiyoList(detail, wsData.MeisaiTekiyoList))
                    {
                        meisaiList[rowIndex].MeisaiTekiyo[blankMoTei] = tekiyo;
                        rowIndex++;
                    }
                }
                //////////////////////////
            }

            // 見積項目ごとの摘要の計算
            foreach (VmMeisaiView vm in meisaiList)
            {
                // Runs after all notes are placed, including those of the blank column, so every
                // note in every row is initialised with the record.
                foreach (KeyValuePair<int, UdtIOMeisaiTekiyo> tekiyo in vm.MeisaiTekiyo)
                {
                    initUdtTekiyo(kihon, tekiyo.Value);
                }
            }

            //見積項目ごとの差分比較用のコレクションに前行との差分を計算
            setSplitvalForMultiLine(meisaiList, kihon, meisaiList[1].MeisaiDetail, meisaiList[AdjIndex].MeisaiDALRIVOBiko);

            //数式の差のつく項目は、数式のルールで値をセットする。
            foreach (var pattern in KeisanColList)
            {
                // Calculated columns are applied only to row 1, after the split values exist, with
                // one call per KeisanColList entry.
                setCalcurateValue(pattern.Key, meisaiList[1], pattern.Value);
            }

            return meisaiList;
        }
        #endregion

        #region 2レコード見積
        /// <summary>
        /// 2レコード見積のビューモデル取得
        /// </summary>
        /// <param name="kihon">用途別見積テーブル</param>
        /// <returns>2レコード（「0:改め」「1:清算（差額」）</returns>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByTwoRec(UdtIOMeisaiInf kihon)
        {
            // The cached MeisaiData lists are wrapped in a WsMeisaiData so both builders take the
            // same input, and ShouldUseIndex chooses between the overload below and
            // CreateMeisaiViewByTwoRec_ForBigData.
            WsMeisaiData wsData = new WsMeisaiData();
            wsData.MeisaiList = MeisaiData.MeisaiList;
            wsData.MeisaiDetailList = MeisaiData.MeisaiDetailList;
            wsData.MeisaiTekiyoList = MeisaiData.MeisaiTekiyoList;
            wsData.MeisaiDALRIVOBikoList = MeisaiData.MeisaiDALRIVOBiko;
            if (!this.ShouldUseIndex(wsData))
            {
                return CreateMeisaiViewByTwoRec(kihon, wsData);
            }

            return CreateMeisaiViewByTwoRec_ForBigData(kihon, wsData);

        }
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByTwoRec(UdtIOMeisaiInf kihon, WsMeisaiData wsData)
        {
            IList<VmMeisaiView> meisaiList = new List<VmMeisaiView>();

            //各項目の値を取得(複数打合せ取得している場合は、抽出対象の打合せを絞り込む)
            var multiList = GetMeisaiDetailList(kihon, wsData.MeisaiDetailList);

            // Only the UnderMototeiKbn column is shown; the lookup below throws
            // KeyNotFoundException if the record has no detail for it, and Value throws if
            // UnderMototeiKbn is null.
            var dicMeisaiDetail = multiList.ToDictionary(A => A.MOTO_TEI_KBN.Value, A => A);

            //摘要行数を取得 
            int tekiyoLine = wsData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == kihon.MEISAI_NO &&
                                                                A.KARI_MEISAI_NO == kihon.KARI_MEISAI_NO &&
                                                                A.MOTO_TEI_KBN == UnderMototeiKbn).Count();
            var div = dicMeisaiDetail[UnderMototeiKbn.Value];

            // Same offset rule as the multi-line builder: two notes with division 3 give 3, which
            // the rounding below turns into 4 rows.
            switch (div.TEKIYO_KAISHI_KBN)
            {
                case 1:
                    break;
                case 2:
                    tekiyoLine += 2;
                    break;
                default:
                    tekiyoLine++;
                    break;
            }

            // 見積の行数
            // 行数は３つ目から、「0:改め」「1:清算（税抜）」とわけて生成するため、最低2行
            int skipCount = (tekiyoLine == 0 ? 2 : tekiyoLine) + tekiyoLine % 2;
            // 行をskipCount行作る。
            do
            {
                // 見積（入力1行分）のViewModelを生成
                VmMeisaiView meisaiView = new VmMeisaiView(ViewModel.MototeiList, "N");
                meisaiView.KanriRowState = "D";
                meisaiView.KanriRowType = "T"; // 摘要
                meisaiView.KanriRowEdaban = meisaiList.Count % 2;
                meisaiView.KanriNo = getKanriNo(kihon); //摘要の管理Noは、打合せ和Noは考慮しなくて良い。
                meisaiView.OyaUchiwakeNo = kihon.UCHIWAKE_NO;
                // In this mode every row, not only row 1, gets the record's note list, and row 1
                // is assigned it again below.
                meisaiView.MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(meisaiView.KanriNo, wsData.MeisaiDALRIVOBikoList);

                meisaiList.Add(meisaiView);
            } while (meisaiList.Count() < skipCount);

            var AdjIndex = 1;

            if (kihon.KARAGYO_FLG == true)
            {
                meisaiList[0].KanriRowType = null;
                meisaiList[1].KanriRowType = null;
            }
            else
            {
                meisaiList[0].KanriRowType = "M"; // 見積
                meisaiList[1].KanriRowType = "M"; // 見積
            }

            meisaiList[AdjIndex].MeisaiKihon = kihon;
            meisaiList[AdjIndex].MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(getKanriNo(kihon), wsData.MeisaiDALRIVOBikoList);

            SetInfToZokuseiKbn(meisaiList[AdjIndex]);

            var newDetail = dicMeisaiDetail[UnderMototeiKbn.Value];
            int motoTeiKbn = UnderMototeiKbn.Value;

            // Row 1 takes the dictionary object itself, so its MeisaiDetail holds every column of
            // the record and is the same instance as dicMeisaiDetail.
            meisaiList[AdjIndex].MeisaiDetail = dicMeisaiDetail;

            var vmCust = meisaiList[AdjIndex].CustomInput[motoTeiKbn];
            initVmCustom(vmCust, kihon, newDetail);
            vmCust.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
            vmCust.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);

            if (UpperMototeiKbn != null)
            {
                // The upper column's detail goes into row 0 under the lower key, so both rows show
                // their values in one column; the lookup throws if the record has no detail for
                // UpperMototeiKbn.
                var oldDetail = meisaiList[AdjIndex].MeisaiDetail[UpperMototeiKbn.Value];
                meisaiList[AdjIndex - 1].MeisaiDetail[motoTeiKbn] = oldDetail;

                vmCust = meisaiList[AdjIndex - 1].CustomInput[motoTeiKbn];
                initVmCustom(vmCust, kihon, oldDetail);
                vmCust.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                vmCust.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
            }


            // 項目ごとのデータを親見積と比べる差分を作るための値を確定
            var propName = CommonUtility.GetPropertyName<string>(() => newDetail.MEISAI_NM);
            var valOya = meisaiList[AdjIndex - 1].MeisaiName[motoTeiKbn];
            var valEdit = meisaiList[AdjIndex].MeisaiName[motoTeiKbn];

            // Without an upper column, row 0 has no detail for this key when the name split is
            // made.
            setSplitVal(valOya, valEdit, newDetail, propName);

            // GOTO貼付印刷用
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GOTO)
            {
                // Only under the GOTO option code does row 1 also carry the lower detail in
                // W1_DETAIL.
                meisaiList[AdjIndex].W1_DETAIL = dicMeisaiDetail[UnderMototeiKbn.Value];
            }
            //////////////////////////////////////////////////////////////////

            ///////////摘要///////////
            var tekiyoRow = adjustTekiyoKaishiKbn(newDetail.TEKIYO_KAISHI_KBN);
            // Only notes of the lower column are placed, on consecutive rows from the start row
            // for its division.
            foreach (UdtIOMeisaiTekiyo tekiyo in getMeisaiTekiyoList(newDetail, wsData.MeisaiTekiyoList))
            {
                meisaiList[tekiyoRow].MeisaiTekiyo[motoTeiKbn] = tekiyo;
                tekiyoRow++;
            }

            // 見積項目ごとの摘要の計算
            foreach (VmMeisaiView vm in meisaiList)
            {
                foreach (KeyValuePair<int, UdtIOMeisaiTekiyo> tekiyo in vm.MeisaiTekiyo)
                {
                    initUdtTekiyo(kihon, tekiyo.Value);
                }
            }
            //見積項目ごとの差分比較用のコレクションに前行との差分を計算
            setSplitvalForMultiLine(meisaiList, kihon, meisaiList[1].MeisaiDetail, getMeisaiDALRIVOBikoList(getKanriNo(kihon), wsData.MeisaiDALRIVOBikoList));

            // No KeisanColList calculation runs in this mode, unlike the multi-line builder.
            return meisaiList;
        }
        #endregion
        #endregion

        /// <summary>
        /// カラムパターンのリストを抽出した一覧表示用データにする
        /// </summary>
        public void RefreshColumnPattern()
        {
            // When PatternNo or MitsumoriInitData is null nothing is done, and
            // ColPatternDetailList keeps its previous contents.
            if (PatternNo != null && MitsumoriInitData != null)
            {
                int gMode = 0;
                // UCHIWAKE maps to screen mode 0 and MEISAI to 1; any other DataKbn keeps 0.
                switch (DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        gMode = 0;
                        break;

                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        gMode = 1;
                        break;
                }
                // Replaces the list with a new one holding the details of the current pattern for
                // that screen mode, ordered by DISP_NO.
                ColPatternDetailList = MitsumoriInitData.ColumnPatternDetail
                    .Where(A => A.GAMEN_MODE_KBN == gMode &&
                                       A.COLUMN_PATTERN_NO == PatternNo)
                    .OrderBy(A => A.DISP_NO)
                    .ToList();
            }
        }
    }
}
