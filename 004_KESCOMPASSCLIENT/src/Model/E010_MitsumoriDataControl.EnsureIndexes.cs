/*
 * Builds cached nested-dictionary indexes over a WsMeisaiData's detail and tekiyo lists, then uses
 * them to lay out VmMeisaiView rows for one UdtIOMeisaiInf record. Detail rows are grouped by
 * MEISAI_NO then KARI_MEISAI_NO, and tekiyo rows additionally by MOTO_TEI_KBN. The indexes live in
 * shared instance fields that are rebuilt under _indexLock only when the source object or either
 * list count changes. Every Fast lookup calls EnsureIndexes first and then reads those fields.
 * CreateMeisaiViewByTwoRec_ForBigData combines the lookups into an even-sized block of rows, with
 * row 1 carrying the base record and tekiyo placed from a computed start row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Expression = System.Linq.Expressions.Expression;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 必要な時だけインデックスを作成・更新（Dictionary方式）
        /// </summary>
        private void EnsureIndexes(WsMeisaiData ws)
        {
            // A null source or null list clears every index field and both counts, so later
            // lookups find no index and return empty results instead of data from an earlier
            // source.
            if (ws == null || ws.MeisaiDetailList == null || ws.MeisaiTekiyoList == null)
            {
                _detailIndexByNo = null;
                _tekiyoIndex3 = null;
                _indexedSource = null;
                _indexedDetailCount = 0;
                _indexedTekiyoCount = 0;
                return;
            }

            int detailCount = GetCountFast(ws.MeisaiDetailList);
            int tekiyoCount = GetCountFast(ws.MeisaiTekiyoList);

            // A rebuild happens when the source is a different object, either index is missing, or
            // either list count differs. With the same ws object and unchanged counts, edits to
            // the items' key values are not seen until one of these conditions changes.
            bool needRebuild =
                !ReferenceEquals(_indexedSource, ws) ||
                _detailIndexByNo == null ||
                _tekiyoIndex3 == null ||
                detailCount != _indexedDetailCount ||
                tekiyoCount != _indexedTekiyoCount;

            // This fast path takes no lock, so repeated lookups against an unchanged source cost
            // only two counts and a few comparisons.
            if (!needRebuild) return;

            // ここから再構築（他スレッドからのアクセスに備えてロック）
            lock (_indexLock)
            {
                // ダブルチェック（ロック取得後に変わっていないか再確認）
                if (ReferenceEquals(_indexedSource, ws) &&
                    _detailIndexByNo != null && _tekiyoIndex3 != null &&
                    detailCount == _indexedDetailCount && tekiyoCount == _indexedTekiyoCount)
                {
                    // Another thread may have finished the same rebuild while this one waited for
                    // the lock, so the check is repeated under the lock to avoid building twice.
                    return;
                }

                // --- Detail インデックス ---
                _detailIndexByNo = new Dictionary<long, Dictionary<long, List<UdtIOMeisaiDetail>>>();

                foreach (var item in ws.MeisaiDetailList)
                {
                    if (item == null) continue;
                    // Rows marked with UPDATE_CD "D" are left out of the detail index only. The
                    // tekiyo loop below has no such filter.
                    if (item.UPDATE_CD == "D") continue;

                    // Null keys are mapped to sentinel values so that all rows with a null number
                    // share one bucket. The lookup methods map nulls with the same constants, so a
                    // null MEISAI_NO on the query matches rows whose MEISAI_NO is null.
                    long no = item.MEISAI_NO.HasValue ? item.MEISAI_NO.Value : NoNullKey;                 // null → long.MinValue + 1
                    long kari = item.KARI_MEISAI_NO.HasValue ? item.KARI_MEISAI_NO.Value : KariNullKey;     // null → long.MinValue

                    Dictionary<long, List<UdtIOMeisaiDetail>> byKari;
                    if (!_detailIndexByNo.TryGetValue(no, out byKari))
                    {
                        byKari = new Dictionary<long, List<UdtIOMeisaiDetail>>();
                        _detailIndexByNo.Add(no, byKari);
                    }

                    List<UdtIOMeisaiDetail> list;
                    if (!byKari.TryGetValue(kari, out list))
                    {
                        list = new List<UdtIOMeisaiDetail>();
                        byKari.Add(kari, list);
                    }
                    list.Add(item);
                }

                // もとも定区分順に並び替え
                foreach (var byKari in _detailIndexByNo.Values)
                {
                    foreach (var list in byKari.Values)
                    {
                        // Nullable.Compare puts null before any value, so MOTO_TEI_KBN values
                        // null, 3, 1 end up ordered as null, 1, 3.
                        list.Sort((x, y) => Nullable.Compare(x.MOTO_TEI_KBN, y.MOTO_TEI_KBN));
                    }
                }

                // --- Tekiyo インデックス ---
                _tekiyoIndex3 = new Dictionary<long, Dictionary<long, Dictionary<int, List<UdtIOMeisaiTekiyo>>>>();

                foreach (var item in ws.MeisaiTekiyoList)
                {
                    if (item == null) continue;

                    // These are the same null-to-sentinel mappings as in the detail loop, plus
                    // MotoTeiNullKey for a missing MOTO_TEI_KBN, forming a three-level key.
                    long no   = item.MEISAI_NO.HasValue       ? item.MEISAI_NO.Value       : NoNullKey;        // null → long.MinValue + 1
                    long kari = item.KARI_MEISAI_NO.HasValue  ? item.KARI_MEISAI_NO.Value  : KariNullKey;     // null → long.MinValue
                    int  kbn  = item.MOTO_TEI_KBN.HasValue    ? item.MOTO_TEI_KBN.Value    : MotoTeiNullKey;   // null → int.MinValue

                    Dictionary<long, Dictionary<int, List<UdtIOMeisaiTekiyo>>> byKari;
                    if (!_tekiyoIndex3.TryGetValue(no, out byKari))
                    {
                        byKari = new Dictionary<long, Dictionary<int, List<UdtIOMeisaiTekiyo>>>();
                        _tekiyoIndex3.Add(no, byKari);
                    }

                    Dictionary<int, List<UdtIOMeisaiTekiyo>> byKbn;
                    if (!byKari.TryGetValue(kari, out byKbn))
                    {
                        byKbn = new Dictionary<int, List<UdtIOMeisaiTekiyo>>();
                        byKari.Add(kari, byKbn);
                    }

                    List<UdtIOMeisaiTekiyo> list;
                    if (!byKbn.TryGetValue(kbn, out list))
                    {
                        list = new List<UdtIOMeisaiTekiyo>();
                        byKbn.Add(kbn, list);
                    }
                    list.Add(item);
                }

                // 表示順に並び替え
                foreach (var byKari in _tekiyoIndex3.Values)
                {
                    foreach (var byKbn in byKari.Values)
                    {
                        foreach (var list in byKbn.Values)
                        {
                            // Each innermost list is ordered by DISP_NO, with null first, so
                            // callers get tekiyo rows in display order without sorting them again.
                            list.Sort((a, b) => Nullable.Compare(a.DISP_NO, b.DISP_NO));
                        }
                    }
                }

                // 状態更新
                _indexedSource = ws;
                // The counts recorded here are what the next EnsureIndexes call compares against
                // to decide whether to rebuild.
                _indexedDetailCount = detailCount;
                _indexedTekiyoCount = tekiyoCount;
            }
        }

        // 件数取得の安全策（IList/配列は速い経路、それ以外は Count() フォールバック）
        private static int GetCountFast<T>(IEnumerable<T> seq)
        {
            // List<T> and other ICollection<T> implementations answer in constant time. Any other
            // sequence falls through to Enumerable.Count, which enumerates it fully.
            var ic = seq as ICollection<T>;
            if (ic != null) return ic.Count;

            var arr = seq as T[];
            if (arr != null) return arr.Length;

            return seq.Count();
        }


        /// <summary>
        /// 指定した明細NOから、指定した見積原因区分の明細を抽出します。
        /// </summary>
        /// <param name="kihon"></param>
        /// <param name="ws"></param>
        /// <returns></returns>
        private IList<UdtIOMeisaiDetail> GetMeisaiDetailListFast(UdtIOMeisaiInf kihon, WsMeisaiData ws)
        {
            // The returned list is the index's own List instance, so a caller that modifies it
            // changes the cached index until the next rebuild.
            EnsureIndexes(ws);

            long no   = kihon.MEISAI_NO.HasValue      ? kihon.MEISAI_NO.Value      : NoNullKey;
            long kari = kihon.KARI_MEISAI_NO.HasValue ? kihon.KARI_MEISAI_NO.Value : KariNullKey;

            Dictionary<long, List<UdtIOMeisaiDetail>> byKari;
            if (_detailIndexByNo != null && _detailIndexByNo.TryGetValue(no, out byKari))
            {
                List<UdtIOMeisaiDetail> list;
                if (byKari.TryGetValue(kari, out list))
                {
                    return list;
                }
            }
            // A missing key yields a new empty array, which is read-only through IList because it
            // cannot be added to.
            return new UdtIOMeisaiDetail[0];
        }

        /// <summary>
        /// 指定した明細NO、見積原因区分から、関連する明細摘要の一覧を抽出する
        /// </summary>
        private IList<UdtIOMeisaiTekiyo> GetMeisaiTekiyoListFast(UdtIOMeisaiDetail detail, WsMeisaiData ws)
        {
            EnsureIndexes(ws);

            long no   = detail.MEISAI_NO.HasValue      ? detail.MEISAI_NO.Value      : NoNullKey;
            long kari = detail.KARI_MEISAI_NO.HasValue ? detail.KARI_MEISAI_NO.Value : KariNullKey;
            int  kbn  = detail.MOTO_TEI_KBN.HasValue   ? detail.MOTO_TEI_KBN.Value   : MotoTeiNullKey;

            // The two-level helper calls EnsureIndexes again. Because nothing changed since the
            // call above, that second check takes the unlocked fast path.
            var byKbn = GetMeisaiTekiyoListDicMotoTeiFast(no, kari, ws);
            List<UdtIOMeisaiTekiyo> list;
            if (byKbn.TryGetValue(kbn, out list))
            {
                return list;
            }
            return new UdtIOMeisaiTekiyo[0];
        }

        /// <summary>
        /// もとも定区分ごとの摘要Dictionaryを返す
        /// </summary>
        private Dictionary<int, List<UdtIOMeisaiTekiyo>> GetMeisaiTekiyoListDicMotoTeiFast(long? meisaiNo, long? kariMeisaiNo, WsMeisaiData ws)
        {
            EnsureIndexes(ws);

            long no   = meisaiNo.HasValue             ? meisaiNo.Value             : NoNullKey;
            long kari = kariMeisaiNo.HasValue         ? kariMeisaiNo.Value         : KariNullKey;

            Dictionary<long, Dictionary<int, List<UdtIOMeisaiTekiyo>>> byKari;
            if (_tekiyoIndex3 != null && _tekiyoIndex3.TryGetValue(no, out byKari))
            {
                Dictionary<int, List<UdtIOMeisaiTekiyo>> byKbn;
                if (byKari.TryGetValue(kari, out byKbn))
                {
                    return byKbn;
                }
            }
            // Each miss returns a fresh empty dictionary that is not stored in the index, so
            // adding to it has no effect on later lookups.
            return new Dictionary<int, List<UdtIOMeisaiTekiyo>>();
        }

        /// <summary>
        /// プロパティ名を受け取り、プロパティに代入する高速アクセサを生成する
        /// </summary>
        private static Action<T, V> CreateSetter<T, V>(string propName)
        {
            var objParam = Expression.Parameter(typeof(T), "obj");
            var valParam = Expression.Parameter(typeof(V), "val");
            // Expression.Property throws if T has no property named propName, so a bad name fails
            // when the accessor is created rather than when it is used.
            var prop = Expression.Property(objParam, propName);
            var assign = Expression.Assign(prop, valParam);
            var lambda = Expression.Lambda<Action<T, V>>(assign, objParam, valParam);
            // Compiling is costly, so the resulting delegate is meant to be created once and
            // cached, as EnsureAccessorCaches does.
            return lambda.Compile();
        }

        /// <summary>
        /// プロパティ名を受け取り、値を取り出す高速アクセサを生成する
        /// ゲッター
        /// </summary>
        private static Func<T, V> CreateGetter<T, V>(string propName)
        {
            var objParam = Expression.Parameter(typeof(T), "obj");
            var prop = Expression.Property(objParam, propName);
            // The Convert node lets the property type differ from V. For example, a decimal
            // property can be read as decimal?.
            var convert = Expression.Convert(prop, typeof(V));
            var lambda = Expression.Lambda<Func<T, V>>(convert, objParam);
            return lambda.Compile();
        }

        /// <summary>
        /// ラムダ式からの関数の作成
        /// </summary>
        private void EnsureAccessorCaches()
        {
            if (_vmViewSetters == null)
            {
                _vmViewSetters = new Dictionary<string, Action<VmMeisaiView, decimal?>>();
                // i.ToString("00") zero-pads the number, giving keys KEISAN_01 through KEISAN_10,
                // and each key holds a compiled setter for the property of that name.
                for (int i = 1; i <= 10; i++)
                {
                    string prop = "KEISAN_" + i.ToString("00");
                    _vmViewSetters[prop] = CreateSetter<VmMeisaiView, decimal?>(prop);
                }
            }

            // Both getter dictionaries are rebuilt together whenever either is null, so they
            // always come from the same pass over DicNameMeisai.
            if (_detailGetters == null || _kihonGetters == null)
            {
                _detailGetters = new Dictionary<int, Func<UdtIOMeisaiDetail, decimal?>>();
                _kihonGetters = new Dictionary<int, Func<UdtIOMeisaiInf, decimal?>>();

                foreach (var kvp in DicNameMeisai)
                {
                    int kbn = kvp.Key;
                    string prop = kvp.Value;

                    // Keys 0, 1–10, 18 and 125 read their property from the detail record. Every
                    // other key reads from the base UdtIOMeisaiInf record.
                    if ((kbn == 0) || (kbn >= 1 && kbn <= 10) || (kbn == 18) || (kbn == 125))
                        _detailGetters[kbn] = CreateGetter<UdtIOMeisaiDetail, decimal?>(prop);
                    else
                        _kihonGetters[kbn] = CreateGetter<UdtIOMeisaiInf, decimal?>(prop);
                }
            }
        }

        public IEnumerable<VmMeisaiView> CreateMeisaiViewByTwoRec_ForBigData(UdtIOMeisaiInf kihon, WsMeisaiData wsData)
        {
            IList<VmMeisaiView> _meisaiList = null;

            // 上の明細を作成
            var detailList = GetMeisaiDetailListFast(kihon, wsData);

            // Details are re-keyed by MOTO_TEI_KBN, and rows with a null value are skipped. The
            // source list is sorted ascending, so if two rows share a value, the later one
            // overwrites the earlier.
            Dictionary<int, UdtIOMeisaiDetail> meisaiDetailDic = new Dictionary<int, UdtIOMeisaiDetail>(detailList.Count);
            for (int i = 0; i < detailList.Count; i++)
            {
                var detailItem = detailList[i];
                if (detailItem.MOTO_TEI_KBN != null)
                    meisaiDetailDic[detailItem.MOTO_TEI_KBN.Value] = detailItem;
            }

            // Without UnderMototeiKbn, only two placeholder rows are returned. KanriRowEdaban
            // alternates 0 and 1 to mark the upper and lower half of the pair.
            if (UnderMototeiKbn == null)
            {
                // 明細のメインを作成.2行分
                var tempList = new List<VmMeisaiView>(2);
                for (var i = 0; i < 2; i++)
                {
                    var meisai = new VmMeisaiView(ViewModel.MototeiList, "N")
                    {
                        KanriRowState = "D",
                        KanriRowType = "T",
                        KanriRowEdaban = i % 2,
                        KanriNo = getKanriNo(kihon),
                        OyaUchiwakeNo = kihon.UCHIWAKE_NO
                    };
                    tempList.Add(meisai);
                }
                return tempList;
            }
            else
            {
                // 伝票NOの数分だけ明細をもったViewを作成
                int underKbn = UnderMototeiKbn.Value;
                int count = 0;

                UdtIOMeisaiDetail detail;
                if (meisaiDetailDic.TryGetValue(underKbn, out detail) && detail != null)
                {
                    // 正常に取れた
                    var tekiyoList = GetMeisaiTekiyoListFast(detail, wsData);
                    count = (tekiyoList == null) ? 0 : tekiyoList.Count;

                    // The tekiyo count is adjusted by TEKIYO_KAISHI_KBN. For example, 3 tekiyo
                    // with kubun 2 give 5, kubun 1 leaves 3, and 0 or any other value gives 4.
                    switch (detail.TEKIYO_KAISHI_KBN)
                    {
                        case 0: count += 1; break;
                        case 1: break;
                        case 2: count += 2; break;
                        default: count += 1; break;
                    }
                }
                else
                {
                    // フォールバック（フィルタ相当）
                    int c = 0;
                    // When no detail exists for the lower kubun, matching tekiyo are counted
                    // straight from the raw list. The lifted == on nullable values treats two
                    // nulls as equal.
                    foreach (var m in wsData.MeisaiTekiyoList)
                    {
                        if (m.MEISAI_NO == kihon.MEISAI_NO &&
                            m.KARI_MEISAI_NO == kihon.KARI_MEISAI_NO &&
                            m.MOTO_TEI_KBN == this.UnderMototeiKbn)
                        {
                            c++;
                        }
                    }
                    // One extra row is added on top of the tekiyo count, matching the default case
                    // of the switch above.
                    count = c + 1;
                }

                // The row count is kept even and at least 2. For example, count 5 becomes 6 and
                // count 0 becomes 2, so the two-row header below always exists.
                int _c = (count == 0) ? 2 : count;
                if (_c % 2 != 0)
                    _c++;

                _meisaiList = new List<VmMeisaiView>(_c);

                for (var i = 0; i < _c; i++)
                {
                    var meisai = new VmMeisaiView(ViewModel.MototeiList, "N")
                    {
                        KanriRowState = "D",
                        KanriRowType = "T",
                        KanriRowEdaban = i % 2,
                        KanriNo = getKanriNo(kihon),
                        OyaUchiwakeNo = kihon.UCHIWAKE_NO
                    };
                    _meisaiList.Add(meisai);
                }

                // 空行フラグにより先頭2行の行種別を設定
                if (kihon.KARAGYO_FLG != true)
                {
                    // A record whose KARAGYO_FLG is not true marks its first two rows as "M". An
                    // empty-line record clears their row type instead.
                    _meisaiList[0].KanriRowType = "M";
                    _meisaiList[1].KanriRowType = "M";
                }
                else
                {
                    _meisaiList[0].KanriRowType = null;
                    _meisaiList[1].KanriRowType = null;
                }

                // 1行目に基本情報をセット
                _meisaiList[1].MeisaiKihon = kihon;
                // Row 1 carries the base record, its DALRIVO remarks, the attribute settings and
                // the whole per-kubun detail dictionary.
                _meisaiList[1].MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(getKanriNo(kihon), wsData.MeisaiDALRIVOBikoList);
                SetInfToZokuseiKbn(_meisaiList[1]);
                _meisaiList[1].MeisaiDetail = meisaiDetailDic;

                // 摘要入力欄の値のセット
                if (meisaiDetailDic.ContainsKey(underKbn))
                {
                    var detailitem = meisaiDetailDic[underKbn];
                    // The handler is removed before being added so that building the view again
                    // for the same CustomInput object does not attach it twice.
                    var custom = _meisaiList[1].CustomInput[underKbn];
                    initVmCustom(custom, kihon, detailitem);
                    custom.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
                    custom.PropertyChanged += VmCustomInputMeisai_PropertyChanged;

                    string propName = CommonUtility.GetPropertyName(() => detailitem.MEISAI_NM);
                    var splitvalUpper = _meisaiList[0].MeisaiName[underKbn];
                    var splitvalUnder = _meisaiList[1].MeisaiName[underKbn];
                    // The detail's MEISAI_NM is split between row 0 and row 1 of the lower-kubun
                    // name column.
                    setSplitVal(splitvalUpper, splitvalUnder, detailitem, propName);

                    // 摘要
                    int rowToStartKeisan = adjustTekiyoKaishiKbn(detailitem.TEKIYO_KAISHI_KBN);

                    var meisaiTekiyoList = GetMeisaiTekiyoListFast(detailitem, wsData);
                    if (meisaiTekiyoList != null)
                    {
                        int tekiyoCount = meisaiTekiyoList.Count;
                        // If the tekiyo run would go past the current rows, rows are appended. For
                        // example, start row 2, 5 tekiyo and 6 rows give 2 + 5 − 6 = 1 extra row.
                        int tekiyoRowCount = rowToStartKeisan + tekiyoCount - _meisaiList.Count;
                        while (tekiyoRowCount > 0)
                        {
                            var tempMesai = new VmMeisaiView(ViewModel.MototeiList, "N")
                            {
                                KanriRowState = "D",
                                KanriRowType = "T",
                                KanriRowEdaban = _meisaiList.Count % 2,
                                KanriNo = getKanriNo(kihon),
                                OyaUchiwakeNo = kihon.UCHIWAKE_NO
                            };
                            _meisaiList.Add(tempMesai);
                            tekiyoRowCount--;
                        }

                        for (int i = 0; i < tekiyoCount; i++)
                        {
                            // Tekiyo i goes into row rowToStartKeisan + i under the lower kubun
                            // key, so tekiyo occupy consecutive rows in DISP_NO order.
                            _meisaiList[rowToStartKeisan + i].MeisaiTekiyo[underKbn] = meisaiTekiyoList[i];
                        }
                    }
                }

                // 上の階層用データを0行目にセット
                if (UpperMototeiKbn != null)
                {
                    int upperKbn = this.UpperMototeiKbn.Value;

                    UdtIOMeisaiDetail detailUpper = null;
                    // The upper-level detail is looked up in row 1's dictionary, which is
                    // meisaiDetailDic assigned above.
                    if (_meisaiList[1].MeisaiDetail != null &&
                        _meisaiList[1].MeisaiDetail.TryGetValue(upperKbn, out detailUpper) &&
                        detailUpper != null)
                    {
                        // The upper detail is stored in row 0 under the lower kubun key, so it
                        // shows in the same column as the lower detail, one row above it.
                        _meisaiList[0].MeisaiDetail[underKbn] = detailUpper;

                        var custom = _meisaiList[0].CustomInput[underKbn];
                        initVmCustom(custom, kihon, detailUpper);
                        custom.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
                        custom.PropertyChanged += VmCustomInputMeisai_PropertyChanged;
                    }
                }

                // 1行目のW1_DETAILにMeisaiDetailをセットする
                var optCode = ((App)Application.Current).OptionCode;
                UdtIOMeisaiDetail tempDetail = null;
                // W1_DETAIL is filled only when the application's option code is the CSV option
                // and a detail exists for the lower kubun.
                if (optCode == ClientConstant.OPT_CODE.CSV && meisaiDetailDic.TryGetValue(underKbn, out tempDetail) && tempDetail != null)
                {
                    _meisaiList[1].W1_DETAIL = tempDetail;
                }

                // initUDtMaster
                for (int rowIndex = 0; rowIndex < _meisaiList.Count; rowIndex++)
                {
                    var singleRow = _meisaiList[rowIndex];
                    // Every tekiyo placed in any row, including rows appended for overflow, is
                    // initialised against the same base record.
                    foreach (var tItem in singleRow.MeisaiTekiyo)
                    {
                        var udt = tItem.Value;
                        initUdtTekiyo(kihon, udt);
                    }
                }

                // Split values are applied across all rows at the end, after the appended rows
                // exist, using row 1's detail dictionary and the remarks list fetched again for
                // the same KanriNo.
                setSplitvalForMultiLine(_meisaiList, kihon, _meisaiList[1].MeisaiDetail, getMeisaiDALRIVOBikoList(getKanriNo(kihon), wsData.MeisaiDALRIVOBikoList));

                return _meisaiList;
            }
        }
    }
}
