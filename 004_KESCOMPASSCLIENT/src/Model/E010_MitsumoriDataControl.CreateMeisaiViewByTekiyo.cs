/*
 * Builds screen row view models (VmMeisaiView) for one estimate line `kihon` from its detail,
 * tekiyo and remark lists. CreateMeisaiViewBySingle makes one row: each detail's tekiyo texts are
 * joined into one multi-line cell per MOTO_TEI_KBN, with a row height. The
 * CreateMeisaiViewByTekiyo overloads give one row per tekiyo entry. Those overloads and the
 * CreateMeisaiViewByMulti ones pick the visible tekiyo columns of the current pattern, wrap
 * MeisaiData's lists in a WsMeisaiData, and let ShouldUseIndex choose the plain or ForBigData
 * variant. When a key-0 detail exists but no key-90 one, a key-90 detail is synthesized, and
 * KeisanColList calculations run last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region 見積書作成完了画面のインスタンス

        /// <summary>
        /// 見積取得データ
        /// </summary>
        public WsMitsumoriInitializeInf MitsumoriInitData { get; set; }
        /// <summary>
        /// 列パターンNo
        /// </summary>
        public long? PatternNo
        {
            // Not stored: every read returns Panel.PatternNo, so the column filters below always
            // use the panel's current pattern.
            get
            {
                return Panel.PatternNo;
            }
        }
        /// <summary>
        /// 元所分け番号
        /// </summary>
        public long? OyaUchiwakeNo { get; set; }

        /// <summary>
        /// 元所分け仮番号 (OyaUchiwakeNo の仮番号)
        /// </summary>
        public long? OyaKariUchiwakeNo { get; set; }

        /// <summary>
        /// 親明細No (パネルの OyaMeisaiNo から設定する)
        /// </summary>
        public long? OyaMeisaiNo { get; set; }

        /// <summary>
        /// 親仮明細No (パネルの OyaKariMeisaiNo から設定する)
        /// </summary>
        public long? OyaKariMeisaiNo { get; set; }

        /// <summary>
        /// 内訳のパターンNo (パネルの UchiwakePatternNo から設定する)
        /// </summary>
        public long? UchiwakePatternNo { get; set; }

        /// <summary>
        /// 明細のパターンNo (パネルの MeisaiPatternNo から設定する)
        /// </summary>
        public long? MeisaiPatternNo { get; set; }

        /// <summary>
        /// 最上位の消費税行の内訳Noのリスト (パネルがツリー取得時に設定する)
        /// </summary>
        public List<long?> TopShohizeiList { get; set; }

        /// <summary>
        /// スプレッドの並び替え可否 (パネルがスプレッドから写す)
        /// </summary>
        public bool SortFlg { get; set; }

        /// <summary>
        /// スプレッドのフィルタ可否 (パネルがスプレッドから写す)
        /// </summary>
        public bool FilterFlg { get; set; }

        /// <summary>
        /// 計算したカラムのリスト
        /// </summary>
        public Dictionary<string, UdtMstKeisanPattern> KeisanColList { get; set; }
        #endregion

        /// <summary>
        /// 建物情報から新規作成した見積明細を画面表示データを元に作る
        /// </summary>
        /// <param name="kihon">画面表示データ</param>
        public VmMeisaiView CreateMeisaiViewBySingle(UdtIOMeisaiInf kihon, WsMeisaiData wsData)
        {
            VmMeisaiView meisaiView = new VmMeisaiView();
            meisaiView.KanriRowState = "D";
            // KanriNo is computed first because the remark lookup on the next lines is keyed by
            // it.
            meisaiView.KanriNo = getKanriNo(kihon);
            meisaiView.KanriRowEdaban = 0;
            meisaiView.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

            meisaiView.MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(meisaiView.KanriNo, wsData.MeisaiDALRIVOBikoList);

            // rowHeight is a running maximum over all details, never reset, so each RowHeightCount
            // entry is the largest tekiyo count seen so far, not that detail's own; details with
            // 2, 1 and 3 tekiyo record 2, 2 and 3.
            int rowHeight = 1;
            // A null flag counts as a normal line; only true (a blank line) leaves KanriRowType
            // unset here.
            if (kihon.KARAGYO_FLG != true)
            {
                //空行以外の行は「見積」
                meisaiView.KanriRowType = "M";
            }

            // Created before the loop, which adds one entry per MOTO_TEI_KBN.
            meisaiView.RowHeightCount = new Dictionary<int?, int>();

            meisaiView.MeisaiKihon = kihon;

            SetInfToZokuseiKbn(meisaiView);

            meisaiView.CustomInputInf = new VmCustomInputMeisai();
            initVmCustom(meisaiView.CustomInputInf, kihon);
            // Removing the handler before adding it keeps it subscribed exactly once, even if this
            // object already had it attached.
            meisaiView.CustomInputInf.PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
            meisaiView.CustomInputInf.PropertyChanged += new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);


            //地面・外部設備明細データと摘要データの連結
            bool IsExistUnitedKsProductPrice = false;
            // Keeps the last detail with key 0; it is the source for a synthesized key-90 detail
            // after the loop.
            UdtIOMeisaiDetail estatePriceDetail = null;

            var detailList = GetMeisaiDetailList(kihon,wsData.MeisaiDetailList);
            foreach (var detail in detailList)
            {
                // A detail whose MOTO_TEI_KBN is null throws here, because .Value is read on a
                // null Nullable.
                int motoTeiKbn = detail.MOTO_TEI_KBN.Value;

                if (motoTeiKbn == 90)
                    IsExistUnitedKsProductPrice = true;

                if (motoTeiKbn == 0)
                    estatePriceDetail = detail;

                // The key is used with Add in MeisaiDetail, Tekiyo, CustomInput and
                // RowHeightCount, so each MOTO_TEI_KBN is expected at most once per line.
                meisaiView.MeisaiDetail.Add(motoTeiKbn, detail);

                var meisaiTekiyoList = getMeisaiTekiyoList(detail, wsData.MeisaiTekiyoList);

                StringBuilder strTekiyo = new StringBuilder();
                foreach (UdtIOMeisaiTekiyo tekiyo in meisaiTekiyoList)
                {
                    // AppendLine ends every entry with Environment.NewLine; entries "A" and "B"
                    // give "A" NL "B" NL, and the trailing NL is cut below.
                    strTekiyo.AppendLine(tekiyo.TEKIYO_NM);
                }

                VmSplitValue vm = new VmSplitValue(motoTeiKbn, strTekiyo.ToString());
                meisaiView.Tekiyo.Add(motoTeiKbn, vm);

                //摘要を一件でも持っていたら最後の「改行」を削除する。
                if (meisaiTekiyoList.Count() > 0)
                {
                    // With no tekiyo the string is empty and Remove would get a negative index,
                    // which is why the count check guards it.
                    vm.SplitValue = vm.SplitValue.Remove(vm.SplitValue.Length - Environment.NewLine.Length);
                }

                // Stores the line's numbers, the column name and the key with the text, so the
                // cell can be matched back to its record and column.
                vm.No = kihon.MEISAI_NO;
                vm.KariNo = kihon.KARI_MEISAI_NO;
                vm.ItemName = "TEKIYO_NM";
                vm.MotoTeiKbn = motoTeiKbn;

                vm.PropertyChanged -= new PropertyChangedEventHandler(VmSplit_PropertyChanged);
                vm.PropertyChanged += new PropertyChangedEventHandler(VmSplit_PropertyChanged);

                // Each key gets its own custom-input model, initialized with the detail as well as
                // kihon, unlike CustomInputInf, which gets only kihon.
                meisaiView.CustomInput.Add(motoTeiKbn, new VmCustomInputMeisai());
                initVmCustom(meisaiView.CustomInput[motoTeiKbn], kihon, detail);
                meisaiView.CustomInput[motoTeiKbn].PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                meisaiView.CustomInput[motoTeiKbn].PropertyChanged += new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);

                //摘要を持っていた場合、行調整が必要かどうか判断する。
                if (meisaiTekiyoList.Count() > rowHeight)
                    rowHeight = meisaiTekiyoList.Count();

                meisaiView.RowHeightCount.Add(motoTeiKbn, rowHeight);

            }

            //連結見積区分の見積明細Detailが存在しない場合は作成
            if (!IsExistUnitedKsProductPrice
                        && estatePriceDetail != null)
            {
                // Runs only when a key-0 detail was found and no key-90 one: builds a new key-90
                // detail that copies only BUKEN_NO and the create/update fields from the key-0
                // detail. It then repeats the loop's per-key steps for it.
                var motoTeiKbn = 90;
                var productDetail = new UdtIOMeisaiDetail()
                {
                    MOTO_TEI_KBN = 90
                };

                productDetail.BUKEN_NO = estatePriceDetail.BUKEN_NO;
                productDetail.CREATE_DT = estatePriceDetail.CREATE_DT;
                productDetail.CREATE_LOGIN_ID = estatePriceDetail.CREATE_LOGIN_ID;
                productDetail.UPDATE_DT = estatePriceDetail.UPDATE_DT;
                productDetail.UPDATE_LOGIN_ID = estatePriceDetail.UPDATE_LOGIN_ID;

                meisaiView.MeisaiDetail.Add(motoTeiKbn, productDetail);

                // The tekiyo lookup sees only the few fields set on this new detail.
                var meisaiTekiyoList = getMeisaiTekiyoList(productDetail, wsData.MeisaiTekiyoList);

                StringBuilder strTekiyo = new StringBuilder();
                foreach (UdtIOMeisaiTekiyo tekiyo in meisaiTekiyoList)
                {
                    strTekiyo.AppendLine(tekiyo.TEKIYO_NM);
                }

                VmSplitValue vm = new VmSplitValue(motoTeiKbn, strTekiyo.ToString());
                meisaiView.Tekiyo.Add(motoTeiKbn, vm);

                //摘要を一件でも持っていたら最後の「改行」を削除する。
                if (meisaiTekiyoList.Count() > 0)
                {
                    vm.SplitValue = vm.SplitValue.Remove(vm.SplitValue.Length - Environment.NewLine.Length);
                }

                vm.No = kihon.MEISAI_NO;
                vm.KariNo = kihon.KARI_MEISAI_NO;
                vm.ItemName = "TEKIYO_NM";
                vm.MotoTeiKbn = motoTeiKbn;

                vm.PropertyChanged -= new PropertyChangedEventHandler(VmSplit_PropertyChanged);
                vm.PropertyChanged += new PropertyChangedEventHandler(VmSplit_PropertyChanged);

                meisaiView.CustomInput.Add(motoTeiKbn, new VmCustomInputMeisai());
                initVmCustom(meisaiView.CustomInput[motoTeiKbn], kihon, productDetail);
                meisaiView.CustomInput[motoTeiKbn].PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                meisaiView.CustomInput[motoTeiKbn].PropertyChanged += new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);

                //摘要を持っていた場合、行調整が必要かどうか判断する。
                if (meisaiTekiyoList.Count() > rowHeight)
                    rowHeight = meisaiTekiyoList.Count();

                meisaiView.RowHeightCount.Add(motoTeiKbn, rowHeight);
            }

            // Runs last, once every detail, including a synthesized key-90 one, is attached; a
            // null KeisanColList throws here.
            foreach (KeyValuePair<string, UdtMstKeisanPattern> kvp in KeisanColList)
            {
                setCalcurateValue(kvp.Key, meisaiView, kvp.Value);
            }
            
            return meisaiView;
        }

        /// <summary>
        /// 見積明細データから画面表示用明細データを作る
        /// </summary>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByTekiyo(UdtIOMeisaiInf kihon)
        {
            // Visible tekiyo columns of the current pattern, keyed by COL_3_ID, which later code
            // matches against MOTO_TEI_KBN. ToDictionary throws on a duplicate or null COL_3_ID.
            Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo
                    = (from A in MitsumoriInitData.ColumnPatternDetail
                       where A.COLUMN_PATTERN_NO == PatternNo
                       && A.COL_1_ID == "UdtIOMeisaiTekiyo" && A.COL_2_ID == "TEKIYO_NM" && A.COL_HIDDEN_FLG == false
                       select A).ToDictionary(A => A.COL_3_ID, A => A);

            return CreateMeisaiViewByTekiyo(kihon, dicColTekiyo);
        }

        /// <summary>
        /// 見積明細データから画面表示用明細データを作る
        /// </summary>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByTekiyo(UdtIOMeisaiInf kihon, Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo)
        {

            // Gathers MeisaiData's four lists into one object, so the three-argument overloads can
            // work on any supplied data set.
            var wsData = new WsMeisaiData()
            {
                MeisaiList = MeisaiData.MeisaiList,
                MeisaiDetailList = MeisaiData.MeisaiDetailList,
                MeisaiTekiyoList = MeisaiData.MeisaiTekiyoList,
                MeisaiDALRIVOBikoList = MeisaiData.MeisaiDALRIVOBiko,
            };

            // ShouldUseIndex alone decides which variant builds the rows; both get the same
            // arguments.
            if (ShouldUseIndex(wsData) == false)
            {
                return CreateMeisaiViewByTekiyo(kihon, dicColTekiyo, wsData);
            }
            else
            {
                return CreateMeisaiViewByTekiyo_ForBigData(kihon, dicColTekiyo, wsData);
            }
        }

        /// <summary>
        /// 見積明細データから画面表示用明細データを作る
        /// </summary>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByTekiyo(UdtIOMeisaiInf kihon, Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo, WsMeisaiData wsData)
        {
            IList<VmMeisaiView> result = new List<VmMeisaiView>();

            //追加で明細にDetailを加えるときに空行にDetailが紐づいており、摘要も多数持っていると
            //空行の行数に合わせて画面表示用の行数を増やしてデータを格納していたので反映されない。
            var detailList = GetMeisaiDetailList(kihon, wsData.MeisaiDetailList);
            // tekiyoCount becomes the largest number of tekiyo this line has under any visible
            // column. For example, 3 under key 0 and 1 under key 90 give 3 rows.
            int tekiyoCount = 0;
            //摘要に限っては行数を調整する必要がある。
            foreach (var colTekiyo in dicColTekiyo)
            {
                // Rows are matched on both MEISAI_NO and KARI_MEISAI_NO; with nullable equality,
                // two nulls count as equal.
                int count = wsData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == kihon.MEISAI_NO
                                                                && A.KARI_MEISAI_NO == kihon.KARI_MEISAI_NO
                                                                && A.MOTO_TEI_KBN == colTekiyo.Key).Count();

                if (count > tekiyoCount)
                    tekiyoCount = count;
            }

            //empty行の作成

            do
            {
                // The do-while always makes at least one row, even when tekiyoCount is 0. Each row
                // starts as type "T" and keeps only the line's identity.
                VmMeisaiView meisaiView = new VmMeisaiView(ViewModel.MototeiList, "N");
                meisaiView.KanriRowState = "D";
                meisaiView.KanriRowType = "T";
                meisaiView.KanriNo = getKanriNo(kihon);
                meisaiView.KanriRowEdaban = 0;
                meisaiView.OyaUchiwakeNo = kihon.UCHIWAKE_NO;

                result.Add(meisaiView);
            }
            while (result.Count() < tekiyoCount);

            // Row 0 carries the line's data, details and custom inputs; later rows only hold
            // tekiyo entries.
            int firstRownum = 0;
            if (kihon.KARAGYO_FLG != true)
            {
                //空行以外の行は「見積」
                result[firstRownum].KanriRowType = "M";
            }
            else
            {
                // A blank line clears the "T" type set on creation.
                result[firstRownum].KanriRowType = null;
            }

            int rowHeight = 1;
            // rowHeight is never raised in this method, so every entry is 1; extra tekiyo are
            // shown as extra rows instead.
            result[firstRownum].RowHeightCount = new Dictionary<int?, int>();

            result[firstRownum].MeisaiKihon = kihon;
            result[firstRownum].MeisaiDALRIVOBiko = getMeisaiDALRIVOBikoList(getKanriNo(kihon), wsData.MeisaiDALRIVOBikoList);


            SetInfToZokuseiKbn(result[firstRownum]);

            // CustomInputInf is used as already present on the new row; unlike the single-row
            // method, it is not created here.
            initVmCustom(result[firstRownum].CustomInputInf, kihon);
            result[firstRownum].CustomInputInf.PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
            result[firstRownum].CustomInputInf.PropertyChanged += new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);


            //地面・外部設備明細データと摘要データの連結
            bool IsExistUnitedKsProductPrice = false;
            UdtIOMeisaiDetail estatePriceDetail = null;

            foreach (var detail in detailList)
            {
                int motoTeiKbn = detail.MOTO_TEI_KBN.Value;
                // Indexer assignment, not Add, so a repeated key overwrites the earlier detail
                // instead of throwing.
                result[firstRownum].MeisaiDetail[motoTeiKbn] = detail;

                if (motoTeiKbn == 90)
                    IsExistUnitedKsProductPrice = true;

                if (motoTeiKbn == 0)
                    estatePriceDetail = detail;

                // Reads an existing entry rather than adding one, so row 0 must already hold a
                // custom input for every key this line's details use.
                VmCustomInputMeisai customInput = result[firstRownum].CustomInput[motoTeiKbn];

                initVmCustom(customInput, kihon, detail);
                customInput.PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                customInput.PropertyChanged += new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                // Only visible tekiyo columns get tekiyo rows and a row-height entry; hidden keys
                // still get their detail and custom input.
                if (dicColTekiyo.ContainsKey(motoTeiKbn))
                {
                    var udtTekiyoList = getMeisaiTekiyoList(detail, wsData.MeisaiTekiyoList);
                    for (int i = 0; i < udtTekiyoList.Count(); i++)
                    {
                        // Tekiyo i of this key goes to row i; three entries fill rows 0, 1 and 2,
                        // and the key stays unset on any further rows.
                        result[i].MeisaiTekiyo[motoTeiKbn] = udtTekiyoList.ElementAt(i);
                    }

                    result[firstRownum].RowHeightCount.Add(motoTeiKbn, rowHeight);
                }
            }

            //連結見積区分の見積明細Detailが存在しない場合は作成
            if (!IsExistUnitedKsProductPrice
                && estatePriceDetail != null)
            {
                // Same key-90 synthesis as in the single-row method. Here the tekiyo and
                // row-height entries are set without checking dicColTekiyo.
                var motoTeiKbn = 90;
                var productDetail = new UdtIOMeisaiDetail()
                {
                    MOTO_TEI_KBN = 90
                };

                productDetail.BUKEN_NO = estatePriceDetail.BUKEN_NO;
                productDetail.CREATE_DT = estatePriceDetail.CREATE_DT;
                productDetail.CREATE_LOGIN_ID = estatePriceDetail.CREATE_LOGIN_ID;
                productDetail.UPDATE_DT = estatePriceDetail.UPDATE_DT;
                productDetail.UPDATE_LOGIN_ID = estatePriceDetail.UPDATE_LOGIN_ID;

                result[firstRownum].MeisaiDetail[motoTeiKbn] = productDetail;

                VmCustomInputMeisai customInput = result[firstRownum].CustomInput[motoTeiKbn];

                initVmCustom(customInput, kihon, productDetail);
                customInput.PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);
                customInput.PropertyChanged += new PropertyChangedEventHandler(VmCustomInputMeisai_PropertyChanged);

                var udtTekiyoList = getMeisaiTekiyoList(productDetail, wsData.MeisaiTekiyoList);
                for (int i = 0; i < udtTekiyoList.Count(); i++)
                {
                    result[i].MeisaiTekiyo[motoTeiKbn] = udtTekiyoList.ElementAt(i);
                }

                result[firstRownum].RowHeightCount.Add(motoTeiKbn, rowHeight);
            }

            foreach (var meisaiView in result)
            {
                foreach (var mtekiyo in meisaiView.MeisaiTekiyo)
                {
                    // Runs after every tekiyo has been placed, so entries on all rows, not just
                    // row 0, are initialized with the line's data.
                    initUdtTekiyo(kihon, mtekiyo.Value);
                }
            }

            foreach (KeyValuePair<string, UdtMstKeisanPattern> kvp in KeisanColList)
            {
                // Calculated columns are applied to row 0 only, the row holding the details.
                setCalcurateValue(kvp.Key, result[0], kvp.Value);
            }
            return result;
        }


        /// <summary>
        /// 見積明細データから画面表示用明細データを作る
        /// </summary>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByMulti(UdtIOMeisaiInf kihon)
        {
            // Same visible-column selection as for CreateMeisaiViewByTekiyo; the extra ToList does
            // not change the result.
            Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo
                    = (from A in MitsumoriInitData.ColumnPatternDetail
                       where A.COLUMN_PATTERN_NO == PatternNo
                       && A.COL_1_ID == "UdtIOMeisaiTekiyo" && A.COL_2_ID == "TEKIYO_NM" && A.COL_HIDDEN_FLG == false
                       select A).ToList().ToDictionary(A => A.COL_3_ID, A => A);

            return CreateMeisaiViewByMulti(kihon, dicColTekiyo);
        }

        /// <summary>
        /// 見積明細データから画面表示用明細データを作る
        /// </summary>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewByMulti(UdtIOMeisaiInf kihon, Dictionary<int?, UdtIOColumnPatternDetail> dicColTekiyo)
        {
            // Built the same way as in CreateMeisaiViewByTekiyo, so both paths read the same
            // MeisaiData lists.
            var wsData = new WsMeisaiData()
            {
                MeisaiList = MeisaiData.MeisaiList,
                MeisaiDetailList = MeisaiData.MeisaiDetailList,
                MeisaiTekiyoList = MeisaiData.MeisaiTekiyoList,
                MeisaiDALRIVOBikoList = MeisaiData.MeisaiDALRIVOBiko,
            };

            // Same ShouldUseIndex dispatch, here between the plain and ForBigData multi-row
            // variants.
            if (ShouldUseIndex(wsData) == false)
            {
                return CreateMeisaiViewByMulti(kihon, dicColTekiyo, wsData);
            }
            else
            {
                return CreateMeisaiViewByMulti_ForBigData(kihon, dicColTekiyo, wsData);
            }
        }
    }
}
