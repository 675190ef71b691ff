/*
 * Builds the grid rows for one estimate detail block of past-history data, drawing every detail
 * record and tekiyo entry from the supplied WsMeisaiData. It first sizes the block from the
 * largest tekiyo count among the tekiyo columns, then places each detail record and its
 * custom-input view model on row 1 and splits its name between rows 0 and 1. Each tekiyo entry
 * goes downward from a start row given by adjustTekiyoKaishiKbn, and rows are appended when the
 * entries run past the end. The result then gets multi-line value splitting and calculated
 * columns, both driven from row 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 明細の関係の作成
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region データ構築

        #region ビッグデータ用明細行作成処理
        /// <summary> 見積入力詳細明細行のビューモデルリストを生成（過去履歴データ用） </summary>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByMulti_ForBigData(UdtIOMeisaiInf kihon, Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo, WsMeisaiData wsData)
        {
            //// 返却データ
            IList<VmMeisaiView> dataList = null;
            //// 初期化処理
            // 本体ヘッダ明細判定
            bool headerKflg = false;
            // 本体ヘッダ明細情報
            UdtIOMeisaiDetail dtlHeader = null;

            //// 明細データ取得情報に摘要データを含めない
            // 明細食い違い防止のため非同期呼び出しは行わない。
            IList<UdtIOMeisaiDetail> meisaiDetailList = GetMeisaiDetailListFast(kihon, wsData);

            // 明細情報辞書リスト（摘要列とのリンク用）
            Dictionary<int, UdtIOMeisaiDetail> dicMeisai = new Dictionary<int, UdtIOMeisaiDetail>(meisaiDetailList.Count);

            // Indexes the details by MOTO_TEI_KBN so the sizing loop below can look up each
            // column's TEKIYO_KAISHI_KBN; a later detail with the same key replaces an earlier
            // one.
            for (int i = 0; i < meisaiDetailList.Count; i++)
            {
                UdtIOMeisaiDetail detail = meisaiDetailList[i];

                if (detail.MOTO_TEI_KBN != null)
                {
                    dicMeisai[(int)detail.MOTO_TEI_KBN] = detail;
                }
            }

            //// 列の中での摘要区分が一つしかないもののカウント数を保持
            Dictionary<int?, int> dicTekiyoCount = new Dictionary<int?, int>();
            // Counts tekiyo entries per MOTO_TEI_KBN, so the value for a key ends up equal to the
            // number of entries in its list.
            foreach (KeyValuePair<int, List<UdtIOMeisaiTekiyo>> dic in GetMeisaiTekiyoListDicMotoTeiFast(kihon.MEISAI_NO, kihon.KARI_MEISAI_NO, wsData))
            {
                int? motoTeiKbn = dic.Key;
                foreach (UdtIOMeisaiTekiyo detail in dic.Value)
                {
                    dicTekiyoCount[motoTeiKbn] = dicTekiyoCount.TryGetValue(motoTeiKbn, out int count) ? count + 1 : 1;
                }
            }

            //// 分割行数の設定
            int maxTekiyo = 0;  // シート上で最も摘要数が多い区分の摘要数
            // For each tekiyo column the needed rows are its entry count plus an offset from the
            // detail's TEKIYO_KAISHI_KBN: plus 2 when it is 2, none when it is 1, and plus 1 for
            // any other value or when no detail exists. For example, 3 entries with
            // TEKIYO_KAISHI_KBN 2 give 5.
            foreach (KeyValuePair<int?, UdtIOColumnPatternDetail> Col in dicColTekiyo)
            {
                int? key = Col.Key;
                int cnt = 0;
                if (dicTekiyoCount.ContainsKey(key))
                    cnt = dicTekiyoCount[key];

                int motoKbn;
                // A null column key is looked up as detail 0, while the count above is still read
                // under the null key.
                motoKbn = key ?? 0;

                if (!dicMeisai.TryGetValue(motoKbn, out UdtIOMeisaiDetail udtDetail))
                    cnt++;
                else if (udtDetail.TEKIYO_KAISHI_KBN == 2)
                    cnt = cnt + 2;
                else if (udtDetail.TEKIYO_KAISHI_KBN != 1)
                    cnt++;

                if (cnt > maxTekiyo)
                    maxTekiyo = cnt;
            }
            //// 最も摘要数が多い区分の摘要数（無い場合は2）を偶数に切り上げて分割行数とする
            int splitCnt = maxTekiyo == 0 ? 2 : maxTekiyo;
            // Forces an even row count, so 5 becomes 6 and a maximum of 0 gives 2. The count is
            // therefore at least 2, which the writes to rows 0 and 1 below rely on.
            if ((splitCnt & 1) == 1) splitCnt++;
            // //// 分割行数分のオブジェクトを起動
            dataList = new List<VmMeisaiView>(splitCnt);
            for (int i = 0; i < splitCnt; i++)  // 明細行数ー７に限定する必要なし
            {
                VmMeisaiView vm = new VmMeisaiView(this.ViewModel.MototeiList, "N");
                vm.KanriRowState = "D";
                vm.KanriRowType = "T";
                // Branch numbers alternate 0, 1, 0, 1 down the block.
                vm.KanriRowEdaban = i % 2;  // 見積は1行１明細

                // 管理Noを作成
                vm.KanriNo = getKanriNo(kihon);

                //明細行に親の内訳NOを付与
                vm.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

                dataList.Add(vm);
            }

            // Row 1 is the row that carries the block's data, and row 0 sits above it as the other
            // half of split values.
            int start = 1;  //  SpreadGridの「名前」行番号

            //// 仕様書の中で物件の情報などを入力する項目が存在する。
            if (!(kihon.KARAGYO_FLG ?? false))
            {
                // Rows 0 and 1 are typed "M" unless KARAGYO_FLG is true, in which case their type
                // is cleared to null; rows from 2 onward keep "T".
                dataList[0].KanriRowType = "M";
                dataList[1].KanriRowType = "M";
            }
            else
            {
                dataList[0].KanriRowType = null;
                dataList[1].KanriRowType = null;
            }
            // Row 1 alone receives the kihon, the biko list matched by its KanriNo, and the
            // custom-input setup for the block.
            dataList[start].MeisaiKihon = kihon;
            dataList[start].MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(getKanriNo(kihon), wsData.MeisaiDALRIVOBikoList);
            this.SetInfToZokuseiKbn(dataList[start]);

            this.initVmCustom(dataList[start].CustomInputInf, kihon);

            // Detaching before attaching keeps one handler subscription even if this view model
            // already had one.
            dataList[start].CustomInputInf.PropertyChanged -= this.VmCustomInputMeisai_PropertyChanged; ;
            dataList[start].CustomInputInf.PropertyChanged += this.VmCustomInputMeisai_PropertyChanged;

            // 明細部分リンク
            string propStr = null;
            VmSplitValue vmMoto = null;
            VmSplitValue vmSaki = null;

            // Records whose MOTO_TEI_KBN is null are skipped entirely, so they take no grid column
            // and add no tekiyo rows.
            for (int i = 0; i < meisaiDetailList.Count; i++)    // 版の明細がある行分（ループ）
            {
                UdtIOMeisaiDetail detail = meisaiDetailList[i];

                if (detail.MOTO_TEI_KBN != null)
                {
                    int motoTeiKbn = (int)detail.MOTO_TEI_KBN;
                    int? motoTeiKbnNul = motoTeiKbn;
                    // 行の実体を生成
                    dataList[start].MeisaiDetail[motoTeiKbn] = detail;

                    // Flags whether a 90 record exists, and keeps record 0, so that record 90 can
                    // be supplied from record 0 after the loop.
                    if (motoTeiKbn == 90)
                    {
                        headerKflg = true;
                    }
                    if (motoTeiKbn == 0)
                    {
                        dtlHeader = detail; //ヘッダー待避
                    }
                    propStr = CommonUtility.GetPropertyName<string>(() => detail.MEISAI_NM);
                    // The detail's MEISAI_NM is split between row 0 and row 1 in the same
                    // MOTO_TEI_KBN column.
                    vmMoto = dataList[start - 1].MeisaiName[motoTeiKbn];
                    vmSaki = dataList[start].MeisaiName[motoTeiKbn];
                    setSplitVal(vmMoto, vmSaki, detail, propStr);

                    VmCustomInputMeisai vmCustom = dataList[start].CustomInput[motoTeiKbn];
                    this.initVmCustom(vmCustom, kihon, detail);

                    vmCustom.PropertyChanged -= this.VmCustomInputMeisai_PropertyChanged;
                    vmCustom.PropertyChanged += this.VmCustomInputMeisai_PropertyChanged;

                    // 摘要データ量により行数が足りない場合は予め作成しておく。
                    if (dicColTekiyo.ContainsKey(motoTeiKbnNul))
                    {
                        // 摘要の開始行
                        int tekiyoStartLine = this.adjustTekiyoKaishiKbn(detail.TEKIYO_KAISHI_KBN);

                        IList<UdtIOMeisaiTekiyo> tekiyoList = GetMeisaiTekiyoListFast(detail, wsData);

                        if (tekiyoList != null)
                        {
                            // 摘要の件数と行分割数を比較し、分割行数の方が低かった場合
                            // 開始行も含めて不足している行数分だけ、分割行数を拡張する。
                            int tekiyoCount = tekiyoList.Count;
                            // Adds rows only when the start row plus the entry count passes the
                            // current end. For example, a start of 2 with 5 entries on 4 rows
                            // gives s = 3, adding rows 4 to 6 so that indices 2 to 6 exist.
                            for (int s = tekiyoStartLine + tekiyoCount - dataList.Count; s > 0; s--)
                            {
                                VmMeisaiView vm = new VmMeisaiView(this.ViewModel.MototeiList, "N");
                                vm.KanriRowState = "D";
                                vm.KanriRowType = "T";

                                // Continues the 0/1 alternation from the current row count, so
                                // appended rows match the pattern of the initial rows.
                                vm.KanriRowEdaban = dataList.Count % 2; // 見積は1行1明細

                                // 管理Noを作成
                                vm.KanriNo = getKanriNo(kihon);

                                //明細行に親の内訳NOを付与
                                vm.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

                                dataList.Add(vm);
                            }
                            for (int s = 0; s < tekiyoCount; s++)
                            {
                                // Each entry goes into the same MOTO_TEI_KBN column on consecutive
                                // rows from the start row.
                                dataList[tekiyoStartLine + s].MeisaiTekiyo[motoTeiKbn] = tekiyoList[s];
                            }
                        }
                    }
                }
            }

            // 明細の0は０か90のどちらかにデータがあるはずなので補完。
            if (!headerKflg && dtlHeader != null)
            {
                // Reached when record 0 exists but no record 90 does. Record 90 is then built from
                // record 0, which gives it BUKEN_NO and the create and update fields.
                int motoTeiKbn = 90;
                int? motoTeiKbnNul = motoTeiKbn;

                // Only the fields set below are copied, so TEKIYO_KAISHI_KBN and MEISAI_NM keep
                // the new object's defaults. Those defaults then decide the tekiyo start row and
                // the split name.
                UdtIOMeisaiDetail detail = new UdtIOMeisaiDetail();
                detail.MOTO_TEI_KBN = 90;
                detail.BUKEN_NO = dtlHeader.BUKEN_NO;
                detail.CREATE_DT = dtlHeader.CREATE_DT;
                detail.CREATE_LOGIN_ID = dtlHeader.CREATE_LOGIN_ID;
                detail.UPDATE_DT = dtlHeader.UPDATE_DT;
                detail.UPDATE_LOGIN_ID = dtlHeader.UPDATE_LOGIN_ID;

                // 行の実体を生成
                dataList[start].MeisaiDetail[motoTeiKbn] = detail;

                propStr = CommonUtility.GetPropertyName<string>(() => detail.MEISAI_NM);
                vmMoto = dataList[start - 1].MeisaiName[motoTeiKbn];
                vmSaki = dataList[start].MeisaiName[motoTeiKbn];
                setSplitVal(vmMoto, vmSaki, detail, propStr);

                VmCustomInputMeisai vmCustom = dataList[start].CustomInput[motoTeiKbn];
                this.initVmCustom(vmCustom, kihon, detail);

                vmCustom.PropertyChanged -= this.VmCustomInputMeisai_PropertyChanged;
                vmCustom.PropertyChanged += this.VmCustomInputMeisai_PropertyChanged;

                // 摘要データ量により行数が足りない場合は予め作成しておく。
                if (dicColTekiyo.ContainsKey(motoTeiKbnNul))
                {
                    // 摘要の開始行
                    int tekiyoStartLine = this.adjustTekiyoKaishiKbn(detail.TEKIYO_KAISHI_KBN);

                    IList<UdtIOMeisaiTekiyo> tekiyoList = GetMeisaiTekiyoListFast(detail, wsData);

                    if (tekiyoList != null)
                    {
                        // 摘要の件数と行分割数を比較し、分割行数の方が低かった場合
                        // 開始行も含めて不足している行数分だけ、分割行数を拡張する。
                        int tekiyoCount = tekiyoList.Count;
                        // Uses the same row-extension rule as the main loop, applied here to the
                        // synthesized record 90.
                        for (int s = tekiyoStartLine + tekiyoCount - dataList.Count; s > 0; s--)
                        {
                            VmMeisaiView vm = new VmMeisaiView(this.ViewModel.MototeiList, "N");
                            vm.KanriRowState = "D";
                            vm.KanriRowType = "T";

                            vm.KanriRowEdaban = dataList.Count % 2; // 見積は1行1明細

                            // 管理Noを作成
                            vm.KanriNo = getKanriNo(kihon);

                            //明細行に親の内訳NOを付与
                            vm.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

                            dataList.Add(vm);
                        }
                        for (int s = 0; s < tekiyoCount; s++)
                        {
                            dataList[tekiyoStartLine + s].MeisaiTekiyo[motoTeiKbn] = tekiyoList[s];
                        }
                    }
                }
            }

            // 摘要データの作成
            for (int i = 0; i < dataList.Count; i++)
            {
                // Runs after all placement, so tekiyo entries on appended rows are initialised as
                // well.
                VmMeisaiView vm = dataList[i];
                foreach (KeyValuePair<int, UdtIOMeisaiTekiyo> kv in vm.MeisaiTekiyo)
                {
                    initUdtTekiyo(kihon, kv.Value);
                }
            }

            // 複数行に区切った時の値の分割処理
            setSplitvalForMultiLine(dataList, kihon, dataList[1].MeisaiDetail, dataList[start].MeisaiDALRIVOBiko);

            // 計算列の設定
            foreach (KeyValuePair<string, UdtMstKeisanPattern> pair in this.KeisanColList)
            {
                // Each calculated column in KeisanColList is evaluated against row 1, which holds
                // every detail record.
                setCalcurateValue_ForBigData(pair.Key, dataList[1], pair.Value);
            }

            // The returned list has at least 2 rows and an even count before any extension;
            // appended rows can make the count odd.
            return dataList;
        }


        #endregion
        #endregion
    }
}
