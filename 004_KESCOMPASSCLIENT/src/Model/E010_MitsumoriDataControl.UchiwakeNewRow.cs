/*
 * Builds new, unsaved estimate breakdown rows for the display list and registers them with the
 * calculation model. The single-row and two-row builders each take a fresh provisional number from
 * GetKariUchiwakeNo and create VmUchiwakeView rows. They give those rows a UdtIOUchiwakeInf
 * header, a DALRIVO remark object and per-key details and input cells, and hook the cell and
 * split-value change handlers. newUchiwakeInf supplies the header with its default flags, codes
 * and code names. AddUchiwakeNewRowBySingle calls the single-row builder once per requested row
 * and fills in the attribute, kind and total codes. It hands each record to MitsumoriCalc, inserts
 * the row into UchiwakeView, and then renumbers and recalculates all rows. UchiwakeView must hold
 * a list before rows are added, since rows are inserted into it directly.
 */
using System.Windows;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;


using System.Net.Http;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region --------------------------- 変数 ---------------------------

        /// <summary>
        /// Supplies BUKEN_NO to every new header, remark and detail record built here; it is
        /// dereferenced without a null check, so it must be set before any row is created.
        /// </summary>
        public UdtBukenInf BukenInfo { get; set; }
        /// <summary>
        /// Receives each new record in AddUchiwakeNewRowBySingle and runs the recalculation once a
        /// batch has been inserted.
        /// </summary>
        public E010_MitsumoriCalculate MitsumoriCalc { get; set; }
        private ObservableCollection<VmUchiwakeView> uchiwakeView;
        /// <summary>
        /// The setter stores the list even when it is null, but only a non-null list gets its
        /// handlers wired.
        /// </summary>
        public ObservableCollection<VmUchiwakeView> UchiwakeView
        {
            get
            {
                return uchiwakeView;
            }
            set
            {
                uchiwakeView = value;
                if (value == null)
                {
                    return;
                }
                // 入力行に空行のイベントを付ける（後から足される入力行には一覧の変更で付ける）
                value.CollectionChanged -= UchiwakeView_CollectionChanged;
                // Removing the handler just before adding it keeps it from being attached twice
                // when the same collection is assigned again.
                value.CollectionChanged += UchiwakeView_CollectionChanged;
                // Rows already in the list when it is assigned get their events here, because
                // CollectionChanged only reports rows that are added later.
                foreach (var vmView in value)
                {
                    addNewRowUchiwakeEvent(vmView);
                }
            }
        }

        //入力方式により上段・下段の見本票表示を直接参照先に指定した場合の、
        //画面上段・下段に配置する元定区分
        public int? UpperMototeiKbn { get; set; }
        /// <summary>
        /// Both values are read only by the two-row builder when ViewType is 3. UnderMototeiKbn
        /// must then hold a value, since .Value is taken on it unconditionally, while a null
        /// UpperMototeiKbn only skips moving the upper detail into the main row.
        /// </summary>
        public int? UnderMototeiKbn { get; set; }
        #endregion --------------------------- 変数 ---------------------------

        #region--------------------- createUchiwakeInputRow ---------------------

        /// <summary>
        /// Builds one new, unsaved display row. It has a fresh provisional breakdown number and a
        /// detail, DALRIVO remark and input cell per key of the row's detail dictionary. Every cell
        /// shares the one UdtIOUchiwakeInf, so a change to header fields through any cell shows in
        /// all of them.
        /// </summary>
        private VmUchiwakeView createUchiwakeInputtRowSingle()
        {
            //新規の仮内訳番号を取得
            long? kariNo = GetKariUchiwakeNo();
            //宣言と同時に新規内訳データを作成
            VmUchiwakeView viewData = new VmUchiwakeView(ViewModel.MototeiList, "N");
            // "N" marks the row as new; AddUchiwakeNewRowBySingle later overwrites it with "D".
            viewData.KanriRowState = "N";
            viewData.KanriRowType = "M";       //内訳区分と合わないなのは正常です
            viewData.KanriRowEdaban = 0;
            // The same provisional number goes to the header, the remark object and every detail
            // below, tying them to this view row.
            viewData.KanriNo = kariNo;

            //内訳INF新規格納_仮
            UdtIOUchiwakeInf udtUchiwakeInf = newUchiwakeInf(null, null, null);
            udtUchiwakeInf.KARI_UCHIWAKE_NO = kariNo;
            viewData.UchiwakeKihon = udtUchiwakeInf;

            // index is never incremented, so every key in RowHeightCount maps to 1.
            int index = 1;
            viewData.RowHeightCount = new Dictionary<int?, int>();

            //明細FJTインタフェース新規格納
            UdtIOUchiwakeDALRIVOBiko udtUchiwakeDALRIVOBiko = new UdtIOUchiwakeDALRIVOBiko();
            udtUchiwakeDALRIVOBiko.BUKEN_NO = BukenInfo.BUKEN_NO;
            udtUchiwakeDALRIVOBiko.KARI_UCHIWAKE_NO = kariNo;
            viewData.UchiwakeDALRIVOBiko = udtUchiwakeDALRIVOBiko;

            //見積明細表示設定_明細
            foreach (KeyValuePair<int, UdtIOUchiwakeDetail> dicDetail in viewData.UchiwakeDetail)
            {
                dicDetail.Value.BUKEN_NO = BukenInfo.BUKEN_NO;
                dicDetail.Value.KARI_UCHIWAKE_NO = kariNo;

                int key = dicDetail.Key;

                //カスタム入力エリアを設定する
                viewData.CustomInput[key].UchiwakeInf = udtUchiwakeInf;
                viewData.CustomInput[key].UchiwakeDetail = dicDetail.Value;
                // Quantity alignment depends on the running system type: COMPASS uses ALIGN_SURYO
                // and any other type uses ALIGN_SURYO_ESC. Unit price alignment uses ALIGN_TANKA
                // in both cases.
                if (((App)Application.Current).SystemType == (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS)
                {
                    viewData.CustomInput[key].SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO;
                }
                else
                {
                    viewData.CustomInput[key].SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO_ESC;
                }

                viewData.CustomInput[key].TankaAlignFlg = Properties.Settings.Default.ALIGN_TANKA;

                //viewDataのイベント解除
                viewData.CustomInput[key].PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputUchiwake_PropertyChanged);

                // Delegates built from the same instance method compare equal, so the removal just
                // above drops any earlier subscription and exactly one handler remains.
                viewData.CustomInput[key].PropertyChanged += new PropertyChangedEventHandler(VmCustomInputUchiwake_PropertyChanged);

                // Add throws on a repeated key; the keys come from a dictionary, so each one is
                // distinct.
                viewData.RowHeightCount.Add(dicDetail.Key, index);

                //親内訳のユーザーコード2を引き継ぐ
                if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.G2)
                {
                    UdtIOUchiwakeInf setUchiwakeInf = null;

                    // Under option G2 the new header takes USER_CODE2_TXT from its parent. The
                    // saved parent number is tried first, then the provisional one. If neither is
                    // set, or getUchiwakeKihon returns null, the text is left as it is. Because
                    // all cells share one header, the same assignment repeats for each key.
                    if (udtUchiwakeInf.OYA_UCHIWAKE_NO != null)
                    {
                        setUchiwakeInf = getUchiwakeKihon(udtUchiwakeInf.OYA_UCHIWAKE_NO.Value);
                    }
                    else if (udtUchiwakeInf.OYA_KARI_UCHIWAKE_NO != null)
                    {
                        setUchiwakeInf = getUchiwakeKihon(udtUchiwakeInf.OYA_KARI_UCHIWAKE_NO.Value);
                    }

                    if (setUchiwakeInf != null)
                    {
                        viewData.CustomInput[key].UchiwakeInf.USER_CODE2_TXT = setUchiwakeInf.USER_CODE2_TXT;
                    }
                }
            }

            //見積明細表示設定_S系内訳に対応する表示のみ
            switch (ViewModel.ViewType)
            {
                // Only NORMAL and UDT_1 get their remark values set up here; any other view type
                // leaves Tekiyo and UchiwakeTekiyo untouched.
                case E010_MitsumoriCommon.INPUT_STYLE.NORMAL:
                    foreach (KeyValuePair<int, VmSplitValue> dicTekiyo in viewData.Tekiyo)
                    {
                        // Each split value carries both numbers of the shared header, the field
                        // name TEKIYO_NM, and its own dictionary key as MotoTeiKbn.
                        dicTekiyo.Value.No = udtUchiwakeInf.UCHIWAKE_NO;
                        dicTekiyo.Value.KariNo = udtUchiwakeInf.KARI_UCHIWAKE_NO;
                        dicTekiyo.Value.ItemName = "TEKIYO_NM";
                        dicTekiyo.Value.MotoTeiKbn = dicTekiyo.Key;

                        //イベント登録
                        dicTekiyo.Value.PropertyChanged -= new PropertyChangedEventHandler(VmSplit_PropertyChanged);
                        // The same remove-then-add pattern leaves exactly one
                        // VmSplit_PropertyChanged subscription per value.
                        dicTekiyo.Value.PropertyChanged += new PropertyChangedEventHandler(VmSplit_PropertyChanged);
                    }
                    break;

                case E010_MitsumoriCommon.INPUT_STYLE.UDT_1:

                    foreach (KeyValuePair<int, UdtIOUchiwakeTekiyo> dicTekiyo in viewData.UchiwakeTekiyo)
                    {
                        // Every remark record of the row is initialised against the one shared
                        // header.
                        initUdtTekiyo(udtUchiwakeInf, dicTekiyo.Value);
                    }
                    break;
            }

            return viewData;
        }

        /// <summary>
        /// 表示する2行分の内訳データを作成します
        /// </summary>
        /// <returns></returns>
        private IEnumerable<VmUchiwakeView> createUchiwakeInputRowDouble()
        {
            // The result always holds exactly two rows, the main row first and the sub row second.
            List<VmUchiwakeView> retData = new List<VmUchiwakeView>();
            
            //新規の仮内訳番号を取得
            long? kariNo = GetKariUchiwakeNo();

            //宣言と同時に新規内訳データを作成
            VmUchiwakeView viewDataMain = new VmUchiwakeView(ViewModel.MototeiList, "N");
            viewDataMain.KanriRowState = "N";
            viewDataMain.KanriRowType = "M";       //内訳区分と合わないなのは正常です
            viewDataMain.KanriRowEdaban = 0;
            // Both rows share the provisional number and differ only by branch number: 0 for the
            // main row and 1 for the sub row.
            viewDataMain.KanriNo = kariNo;

            VmUchiwakeView viewDataSub = new VmUchiwakeView(ViewModel.MototeiList, "N");
            viewDataSub.KanriRowState = "N";
            viewDataSub.KanriRowType = "M";       //内訳区分と合わないなのは正常です
            viewDataSub.KanriRowEdaban = 1;
            viewDataSub.KanriNo = kariNo;

            //見積物件INF
            UdtIOUchiwakeInf udtUchiwakeInf = newUchiwakeInf(null, null, null);
            udtUchiwakeInf.KARI_UCHIWAKE_NO = kariNo;
            udtUchiwakeInf.KARAGYO_FLG = true;

            //明細FJTインタフェース新規格納
            UdtIOUchiwakeDALRIVOBiko udtUchiwakeDALRIVOBiko = new UdtIOUchiwakeDALRIVOBiko();
            udtUchiwakeDALRIVOBiko.BUKEN_NO = BukenInfo.BUKEN_NO;
            udtUchiwakeDALRIVOBiko.KARI_UCHIWAKE_NO = kariNo;
            // Only the sub row receives the remark object and the header; the main row is given
            // neither here.
            viewDataSub.UchiwakeDALRIVOBiko = udtUchiwakeDALRIVOBiko;


            viewDataSub.UchiwakeKihon = udtUchiwakeInf;
            //見積内訳明細入力情報
            string propertyName = null;
            VmSplitValue mainVal = null, subVal = null;
            // The loop walks the sub row's details and reads the main row's name and remark values
            // under the same key, so both rows need an entry for every key.
            foreach (var dicDetail in viewDataSub.UchiwakeDetail)
            {
                dicDetail.Value.BUKEN_NO = BukenInfo.BUKEN_NO;
                dicDetail.Value.KARI_UCHIWAKE_NO = kariNo;

                //主明細、副明細の相互の内訳名情報をセットする
                propertyName = CommonUtility.GetPropertyName(() => dicDetail.Value.UCHIWAKE_NM);
                mainVal = viewDataMain.UchiwakeName[dicDetail.Key];
                subVal = viewDataSub.UchiwakeName[dicDetail.Key];
                // setSplitVal receives the main and sub name values for this key together with the
                // sub row's detail and the field name, so both display rows are tied to the one
                // detail record.
                setSplitVal(mainVal, subVal, dicDetail.Value, propertyName);

                //主明細、副明細の相互の内訳備考情報をセットする
                propertyName = CommonUtility.GetPropertyName(() => dicDetail.Value.UCHIWAKE_BIKO);
                mainVal = viewDataMain.UchiwakeBiko[dicDetail.Key];
                subVal = viewDataSub.UchiwakeBiko[dicDetail.Key];
                setSplitVal(mainVal, subVal, dicDetail.Value, propertyName);

                //副明細データ格納
                int key = dicDetail.Key;
                // As in the single-row builder, every cell of the sub row shares the one header
                // and gets its own detail.
                viewDataSub.CustomInput[key].UchiwakeInf = udtUchiwakeInf;
                viewDataSub.CustomInput[key].UchiwakeDetail = dicDetail.Value;

                if (((App)Application.Current).SystemType == (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS)
                {
                    viewDataSub.CustomInput[key].SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO;
                }
                else
                {
                    viewDataSub.CustomInput[key].SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO_ESC;
                }

                viewDataSub.CustomInput[key].TankaAlignFlg = Properties.Settings.Default.ALIGN_TANKA;

                //viewDataのイベント解除
                viewDataSub.CustomInput[key].PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputUchiwake_PropertyChanged);

                viewDataSub.CustomInput[key].PropertyChanged += new PropertyChangedEventHandler(VmCustomInputUchiwake_PropertyChanged);

                //親内訳のユーザーコード2を引き継ぐ
                if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.G2)
                {
                    // This is the same parent USER_CODE2_TXT inheritance as in the single-row
                    // builder, applied to the sub row's cells.
                    UdtIOUchiwakeInf setUchiwakeInf = null;

                    if (udtUchiwakeInf.OYA_UCHIWAKE_NO != null)
                    {
                        setUchiwakeInf = getUchiwakeKihon(udtUchiwakeInf.OYA_UCHIWAKE_NO.Value);
                    }
                    else if (udtUchiwakeInf.OYA_KARI_UCHIWAKE_NO != null)
                    {
                        setUchiwakeInf = getUchiwakeKihon(udtUchiwakeInf.OYA_KARI_UCHIWAKE_NO.Value);
                    }

                    if (setUchiwakeInf != null)
                    {
                        viewDataSub.CustomInput[key].UchiwakeInf.USER_CODE2_TXT = setUchiwakeInf.USER_CODE2_TXT;
                    }
                }
            }

            //見積明細表示設定_S系内訳に対応する表示のみ
            if (ViewModel.ViewType == 3)
            {
                //表示内訳の設定
                viewDataSub.W1_DETAIL = viewDataSub.UchiwakeDetail[UnderMototeiKbn.Value];

                // This point is reached only when ViewType is 3, after W1_DETAIL was set from
                // UnderMototeiKbn.Value, which throws InvalidOperationException when that property
                // is null. With an upper value, the main row's slot for the lower key is replaced
                // by the sub row's detail for the upper key. For example, Upper 1 and Under 2 put
                // the sub row's detail 1 into the main row at key 2.
                if (UpperMototeiKbn != null)
                {
                    // First throws when the sub row has no detail under UpperMototeiKbn.
                    viewDataMain.UchiwakeDetail[UnderMototeiKbn.Value] = viewDataSub.UchiwakeDetail.Where(A => A.Key == UpperMototeiKbn).Select(A => A.Value).First();

                    viewDataMain.CustomInput[UnderMototeiKbn.Value].UchiwakeInf = udtUchiwakeInf;
                    viewDataMain.CustomInput[UnderMototeiKbn.Value].UchiwakeDetail = viewDataSub.UchiwakeDetail.Where(A => A.Key == UpperMototeiKbn).Select(A => A.Value).First();

                    // The main row's cell for the lower key gets the same header, detail,
                    // alignment settings and handler as the sub row's cells.
                    if (((App)Application.Current).SystemType == (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS)
                    {
                        viewDataMain.CustomInput[UnderMototeiKbn.Value].SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO;
                    }
                    else
                    {
                        viewDataMain.CustomInput[UnderMototeiKbn.Value].SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO_ESC;
                    }

                    viewDataMain.CustomInput[UnderMototeiKbn.Value].TankaAlignFlg = Properties.Settings.Default.ALIGN_TANKA;

                    //viewDataのイベント解除
                    viewDataMain.CustomInput[UnderMototeiKbn.Value].PropertyChanged -= new PropertyChangedEventHandler(VmCustomInputUchiwake_PropertyChanged);

                    viewDataMain.CustomInput[UnderMototeiKbn.Value].PropertyChanged += new PropertyChangedEventHandler(VmCustomInputUchiwake_PropertyChanged);
                }
            }

            //摘要情報の設定
            foreach (var dicTekiyo in viewDataMain.UchiwakeTekiyo)
            {
                // Both rows' remark records are initialised against the one header, which only the
                // sub row holds as UchiwakeKihon.
                initUdtTekiyo(udtUchiwakeInf, dicTekiyo.Value);
            }
            foreach (var dicTekiyo in viewDataSub.UchiwakeTekiyo)
            {
                initUdtTekiyo(udtUchiwakeInf, dicTekiyo.Value);
            }

            if (ViewModel.ViewType == E010_MitsumoriCommon.INPUT_STYLE.UDT_2)
            {
                // For UDT_2, only the sub row goes through tsuboTankaSetting.
                tsuboTankaSetting(viewDataSub);
            }

            retData.Add(viewDataMain);
            retData.Add(viewDataSub);

            return retData;
        }

        #endregion--------------------- createUchiwakeInputRow ---------------------

        #region ------------------------ newUchiwakeInf ------------------------

        /// <summary>
        /// 新規内訳INFを作成
        /// </summary>
        /// <param name="zokusei">属性</param>
        /// <param name="shubetsu">種別</param>
        /// <returns></returns>
        private UdtIOUchiwakeInf newUchiwakeInf(int? zokusei, int? shubetsu, int? keiKbn)
        {
            // Starts from the default header, whose flags are all false except KARAGYO_FLG.
            UdtIOUchiwakeInf wUdtUchiwakeInf = newUchiwakeInf();

            // "I" is the update code this file gives every new record, both header and details.
            wUdtUchiwakeInf.UPDATE_CD = "I";
            wUdtUchiwakeInf.BUKEN_NO = BukenInfo.BUKEN_NO;

            //OyaUchiwakeNoの値を反映させます
            wUdtUchiwakeInf.OYA_UCHIWAKE_NO = OyaUchiwakeNo;

            // Each code is stored together with its display name from GetHenyoName, and a null
            // code is passed through as it is.
            wUdtUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN = zokusei;
            wUdtUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN_NM = GetHenyoName(55, zokusei);
            wUdtUchiwakeInf.UCHIWAKE_SHUBETSU_KBN = shubetsu;
            wUdtUchiwakeInf.UCHIWAKE_SHUBETSU_KBN_NM = GetHenyoName(50, shubetsu);

            wUdtUchiwakeInf.KEI_KBN = keiKbn;
            wUdtUchiwakeInf.KEI_KBN_NM = GetHenyoName(1070, keiKbn);

            return wUdtUchiwakeInf;
        }

        /// <summary>
        /// This overload sets only the boolean flags; the numbers, codes and UPDATE_CD stay unset.
        /// </summary>
        private UdtIOUchiwakeInf newUchiwakeInf()
        {
            UdtIOUchiwakeInf wUdtUchiwakeInf = new UdtIOUchiwakeInf();

            wUdtUchiwakeInf.GAICHU_FLG = false;
            wUdtUchiwakeInf.SLEEVE_UMU_FLG = false;
            wUdtUchiwakeInf.HOKYU_RT_UMU_FLG = false;
            wUdtUchiwakeInf.PRINT_AUTOKIGO_SKIP_FLG = false;
            wUdtUchiwakeInf.SAI_HIHYOJI_FLG = false;
            wUdtUchiwakeInf.KAIPAGE_FLG = false;
            wUdtUchiwakeInf.KIJUN_SU_DISP_FLG = false;

            wUdtUchiwakeInf.SHOHIZEI_FLG = false;

            // New headers start with KARAGYO_FLG true; AddUchiwakeNewRowBySingle overwrites it
            // according to the attribute.
            wUdtUchiwakeInf.KARAGYO_FLG = true;

            return wUdtUchiwakeInf;
        }

        #endregion --------------------- newUchiwakeInf ---------------------

        #region ------------------------ AddUchiwakeNewRow ------------------------

        /// <summary>
        /// 表示内訳データを作成する(新規登録時に呼び出します)
        /// (単体へ追加・追加エリア拡大はここ)
        /// </summary>
        public void AddUchiwakeNewRowBySingle(int index, int count, int? zokusei, int? shubetsu, int? keiKbn, bool AddKaragyoAsKaragyoFlgON)
        {
            //見積内訳Dobject
            DObjUchiwakeRec wDObjUchiwakeRec = null;
            //表示レコードデータの作成
            VmUchiwakeView viewData = null;

            //見積物件INF
            UdtIOUchiwakeInf wUdtUchiwakeInf = null;

            bool wbln_karagyo_flg;

            // Rows are inserted consecutively from index: index 5 with count 3 puts them at
            // positions 5, 6 and 7. With a count of 0 or less no row is added, but renumbering and
            // recalculation below still run.
            for (int i = 0; i < count; i++)
            {
                //デフォルト表示
                viewData = createUchiwakeInputtRowSingle();

                //明細行の局所区分をセットする
                viewData.KanriRowState = "D";
                //KanriRowType(摘要等の”──”表示区分)を設定
                if (zokusei == 0)
                {
                    //──表示なし
                    viewData.KanriRowType = null;

                    // Attribute 0 gives a row with no ── display and KARAGYO_FLG true. Any other
                    // value, null included, takes the else branch, which shows ── and sets the
                    // flag false.
                    wbln_karagyo_flg = true;
                }
                else
                {
                    //──表示あり
                    viewData.KanriRowType = "M";

                    wbln_karagyo_flg = false;
                }


                //作成した内訳データを編集し、親データにしたいUDTINFにデータを入れ直す
                wUdtUchiwakeInf = viewData.UchiwakeKihon;

                //属性・種別・明細区分を設定
                wUdtUchiwakeInf.UPDATE_CD = "I";
                //OyaUchiwakeNoの値を反映させます
                wUdtUchiwakeInf.OYA_UCHIWAKE_NO = OyaUchiwakeNo;

                // These assignments repeat what newUchiwakeInf does, now with the caller's codes.
                // They act on the header created by createUchiwakeInputtRowSingle, which the row
                // and all its cells share.
                wUdtUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN = zokusei;
                wUdtUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN_NM = GetHenyoName(55, zokusei);
                wUdtUchiwakeInf.UCHIWAKE_SHUBETSU_KBN = shubetsu;
                wUdtUchiwakeInf.UCHIWAKE_SHUBETSU_KBN_NM = GetHenyoName(50, shubetsu);

                wUdtUchiwakeInf.KEI_KBN = keiKbn;
                wUdtUchiwakeInf.KEI_KBN_NM = GetHenyoName(1070, keiKbn);

                wUdtUchiwakeInf.KARAGYO_FLG = wbln_karagyo_flg;

                // The combined attribute-total code is derived from the attribute and total codes,
                // and its name is looked up in MitsumoriInitData.HanyoNameList.
                int? wi_Kei_kbn_Cd = ZokuseiToZokuseiKei(E010_MitsumoriCommon.DATA_KBN.UCHIWAKE, zokusei, keiKbn);
                viewData.UchiwakeZokuseiKeiKbn = wi_Kei_kbn_Cd;
                viewData.UchiwakeZokuseiKeiKbnNm = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 8350, viewData.UchiwakeZokuseiKeiKbn).HANYO_NM;

                //内訳DobjectにUdtを内訳明細の数だけ格納
                //明細Udtは見掛け上複数あるが実際には通常1つ
                wDObjUchiwakeRec = new DObjUchiwakeRec();
                wDObjUchiwakeRec.UchiwakeInf = wUdtUchiwakeInf;
                wDObjUchiwakeRec.UchiwakeDALRIVOBiko = viewData.UchiwakeDALRIVOBiko;

                //明細
                foreach (KeyValuePair<int, UdtIOUchiwakeDetail> dicDetail in viewData.UchiwakeDetail)
                {
                    dicDetail.Value.UPDATE_CD = "I";
                    // Each detail records its dictionary key as MOTO_TEI_KBN.
                    dicDetail.Value.MOTO_TEI_KBN = dicDetail.Key;

                    // Under option G1, attribute 3 triggers SetMeishoByZokusei. The call sits
                    // inside the detail loop, so it runs once per detail key with the same
                    // arguments.
                    if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.G1)
                    {
                        if (zokusei == 3)
                        {
                            SetMeishoByZokusei(wUdtUchiwakeInf, viewData);
                        }
                    }
                }
                // Details are handed over sorted by key, whatever order the dictionary itself
                // yields.
                wDObjUchiwakeRec.UchiwakeDetail = viewData.UchiwakeDetail.OrderBy(A => A.Key).Select(A => A.Value).ToList();

                //摘要
                wDObjUchiwakeRec.UchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();

                //KeihiInf★
                wDObjUchiwakeRec.UchiwakeKeihiInf = new List<UdtIOUchiwakeKeihiInf>();

                //RomuInf★
                wDObjUchiwakeRec.UchiwakeRomuInf = new List<UdtIOUchiwakeRomuInf>();

                // The record is registered with MitsumoriCalc before the row is inserted into the
                // display list, and AddKaragyoAsKaragyoFlgON is passed through unchanged. The
                // insert that follows throws if index + i is greater than the list's current
                // count.
                MitsumoriCalc.AddNewUchiwakeData(wDObjUchiwakeRec, false, AddKaragyoAsKaragyoFlgON);
                //表示エリアに作成データを格納
                UchiwakeView.Insert(index + i, viewData);

                //空行から主明細データに情報をコピー
                SetKaraToMainDefault(wDObjUchiwakeRec);

                // tsuboTankaSetting runs for every row here regardless of view type, unlike the
                // two-row builder, which limits it to UDT_2.
                tsuboTankaSetting(viewData);
            }

            // Renumbering and the full vertical recalculation run once, after every row of the
            // batch is in place.
            RenewUchiwakeNo(0);
            MitsumoriCalc.TateKeisanAllUchiwake();
        }

        #endregion ------------------------ AddUchiwakeNewRow ------------------------
    }

}
