/*
 * Builds new, blank estimate detail rows for the detail screen. It can build a linked upper/lower
 * pair for one record, or a batch of single rows that are inserted into the grid.
 * CreateMeisaiInputRowDouble creates both view rows under one provisional detail number, puts one
 * shared base record on the lower row and wires every custom input part to the same
 * PropertyChanged handler. AddMeisaiNewRowBySingle splits the requested count into chunks of at
 * most 100 and builds each chunk on a background task through makeMeisaiNewRowBySingleTsk. Back on
 * the calling thread it registers each record with the calculator, inserts the rows at the given
 * index and renumbers them. Both paths read the shared BukenInfo, the parent breakdown and detail
 * numbers, and MitsumoriInitData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.View;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積データコントロールクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細画面の行を上下２段で作成する
        /// </summary>
        /// <param name="kariNo">カリ明細番号</param>
        /// <returns>明細画面行情報</returns>
        public IEnumerable<VmMeisaiView> CreateMeisaiInputRowDouble(long? kariNo = null)
        {
            var ret = new List<VmMeisaiView>();
            VmMeisaiView vmUpper = null;
            VmMeisaiView vmLower = null;
            VmSplitValue splValUpper = null;
            VmSplitValue splValLower = null;
            UdtIOMeisaiInf meisaiInf = null;
            UdtIOMeisaiDALRIVOBiko dalrivoBiko = null;
            String propertyName = null;

            // A caller may pass a provisional number to reuse; otherwise a fresh one is taken, and
            // both rows carry the same number so the pair stands for one record.
            if (!kariNo.HasValue)
            {
                kariNo = GetKariMeisaiNo();
            }
            // 上段の明細行生成
            vmUpper = new VmMeisaiView(ViewModel.MototeiList, "N");
            vmUpper.KanriRowState = "N";
            vmUpper.KanriRowType = "M";
            vmUpper.KanriRowEdaban = 0;
            vmUpper.KanriNo = kariNo;
            // 明細画面のコントロールに親内訳番号を追加
            vmUpper.OyaUchiwakeNo = Panel.OyaUchiwakeNo;

            // 下段の明細行生成
            vmLower = new VmMeisaiView(ViewModel.MototeiList, "N");
            vmLower.KanriRowState = "N";
            vmLower.KanriRowType = "M";
            vmLower.KanriRowEdaban = 1;
            vmLower.KanriNo = kariNo;
            // 明細画面のコントロールに親内訳番号を追加
            vmLower.OyaUchiwakeNo = Panel.OyaUchiwakeNo;

            // 明細基本作成
            meisaiInf = this.newMeisaiInf(null, null, null);
            meisaiInf.KARI_MEISAI_NO = kariNo;
            meisaiInf.KARAGYO_FLG = true;
            vmLower.MeisaiKihon = meisaiInf;

            // 摘要補足コメントを作成する
            // 摘要補足コメントはロー様に１つの情報しか持たない
            dalrivoBiko = new UdtIOMeisaiDALRIVOBiko();
            dalrivoBiko.BUKEN_NO = this.BukenInfo.BUKEN_NO;
            dalrivoBiko.KARI_MEISAI_NO = kariNo;
            vmLower.MeisaiDALRIVOBiko = dalrivoBiko;

            // カスタム入力部の初期値に明細情報を設定
            vmLower.CustomInputInf.MeisaiInf = meisaiInf;
            if (((App)Application.Current).SystemType == (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS)
            {
                vmLower.CustomInputInf.SuryoAlignFlg = Settings.Default.ALIGN_SURYO;
            }
            else
            {
                vmLower.CustomInputInf.SuryoAlignFlg = Settings.Default.ALIGN_SURYO_ESC;
            }
            // Removing the handler before adding it keeps it from being attached twice if this
            // object was already subscribed, so each property change fires the handler once.
            vmLower.CustomInputInf.PropertyChanged -= this.VmCustomInputMeisai_PropertyChanged;
            vmLower.CustomInputInf.PropertyChanged += this.VmCustomInputMeisai_PropertyChanged;

            // 明細名称の初期化
            splValUpper = null;
            splValLower = null;

            // カスタム入力部の初期値に明細情報を設定
            foreach (KeyValuePair<int, UdtIOMeisaiDetail> dicDetail in vmLower.MeisaiDetail)
            {
                dicDetail.Value.BUKEN_NO = BukenInfo.BUKEN_NO;
                dicDetail.Value.KARI_MEISAI_NO = kariNo;
                dicDetail.Value.MOTO_TEI_KBN = dicDetail.Key;

                // 明細名称の初期化
                propertyName = CommonUtility.GetPropertyName<String>(() => dicDetail.Value.MEISAI_NM);
                splValUpper = vmUpper.MeisaiName[dicDetail.Key];
                splValLower = vmLower.MeisaiName[dicDetail.Key];

                setSplitVal(splValUpper, splValLower, dicDetail.Value, propertyName);

                // 明細備考の初期化
                propertyName = CommonUtility.GetPropertyName<String>(() => dicDetail.Value.MEISAI_BIKO);
                splValUpper = vmUpper.MeisaiBiko[dicDetail.Key];
                splValLower = vmLower.MeisaiBiko[dicDetail.Key];

                setSplitVal(splValUpper, splValLower, dicDetail.Value, propertyName);

                // カスタム明細の初期化
                var mototeiKbn = dicDetail.Key;
                vmLower.CustomInput[mototeiKbn].MeisaiInf = meisaiInf;
                vmLower.CustomInput[mototeiKbn].MeisaiDetail = dicDetail.Value;
                if (((App)Application.Current).SystemType == (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS)
                {
                    vmLower.CustomInput[mototeiKbn].SuryoAlignFlg = Settings.Default.ALIGN_SURYO;
                }
                else
                {
                    vmLower.CustomInput[mototeiKbn].SuryoAlignFlg = Settings.Default.ALIGN_SURYO_ESC;
                }
                vmLower.CustomInput[mototeiKbn].TankaAlignFlg = Settings.Default.ALIGN_TANKA;
                // カスタム入力部には入力値がDetailに入る依存がある
                // 複数箇所に出る可能性があるため明細入力部のプロパティ変更でイベントが Lowerするよう制御する
                vmLower.CustomInput[mototeiKbn].PropertyChanged -= this.VmCustomInputMeisai_PropertyChanged;
                vmLower.CustomInput[mototeiKbn].PropertyChanged += this.VmCustomInputMeisai_PropertyChanged;
            }

            // ②：下段側にのみ生じる項目の設定
            if (ViewModel.ViewType == 3)
            {
                // Only in view type 3 does the lower row expose the detail under UnderMototeiKbn
                // as W1_DETAIL, and UnderMototeiKbn must have a value here or .Value throws.
                vmLower.W1_DETAIL = vmLower.MeisaiDetail[this.UnderMototeiKbn.Value];

                // When UpperMototeiKbn is set, the lower row's detail for that key is placed in
                // the upper row under the UnderMototeiKbn key, so both rows hold the same object
                // and an edit on the upper row changes the lower row's data. Example: with Upper 1
                // and Under 2, vmUpper.MeisaiDetail[2] becomes the object stored in
                // vmLower.MeisaiDetail[1].
                if (this.UpperMototeiKbn != null)
                {
                    UdtIOMeisaiDetail detail;
                    detail = vmLower.MeisaiDetail.Where(A => A.Key == this.UpperMototeiKbn).Select(A => A.Value).First();
                    vmUpper.MeisaiDetail[this.UnderMototeiKbn.Value] = detail;

                    // The upper custom input for that key is wired the same way as the lower ones,
                    // so edits there reach the shared detail and the same handler.
                    VmCustomInputMeisai customUpper = vmUpper.CustomInput[this.UnderMototeiKbn.Value];
                    customUpper.MeisaiInf = meisaiInf;
                    customUpper.MeisaiDetail = detail;
                    if (((App)Application.Current).SystemType == (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.COMPASS)
                    {
                        customUpper.SuryoAlignFlg = Settings.Default.ALIGN_SURYO;
                    }
                    else
                    {
                        customUpper.SuryoAlignFlg = Settings.Default.ALIGN_SURYO_ESC;
                    }
                    customUpper.TankaAlignFlg = Settings.Default.ALIGN_TANKA;
                    customUpper.PropertyChanged -= this.VmCustomInputMeisai_PropertyChanged;
                    customUpper.PropertyChanged += this.VmCustomInputMeisai_PropertyChanged;
                }
            }
            // ③：内部値の初期化
            foreach (KeyValuePair<int, UdtIOMeisaiTekiyo> kvpT in vmUpper.MeisaiTekiyo)
            {
                // 摘要情報を追加する
                this.initUdtTekiyo(meisaiInf, kvpT.Value);
            }
            // The tekiyo entries of both rows are initialized against the same base record.
            foreach (KeyValuePair<int, UdtIOMeisaiTekiyo> kvpT in vmLower.MeisaiTekiyo)
            {
                // 摘要情報を追加する
                this.initUdtTekiyo(meisaiInf, kvpT.Value);
            }

            // Callers always get exactly two rows, upper first and lower second.
            ret.Add(vmUpper);
            ret.Add(vmLower);

            return ret;
        }

        /// <summary>
        /// 明細情報を作成する
        /// </summary>
        /// <returns>明細情報</returns>
        private UdtIOMeisaiInf newMeisaiInf(int? zokusei, int? shubetsu, int? keiKbn)
        {
            // 明細情報を作成
            UdtIOMeisaiInf meisaiInf = this.newMeisaiInf();

            // 更新フラグはINSERTへ
            meisaiInf.UPDATE_CD = "I";
            // 物件No
            meisaiInf.BUKEN_NO = this.BukenInfo.BUKEN_NO;
            // 内訳No
            meisaiInf.UCHIWAKE_NO = this.OyaUchiwakeNo;
            // 親明細No
            meisaiInf.OYA_MEISAI_NO = this.OyaMeisaiNo;
            // 親カリ明細No
            meisaiInf.OYA_KARI_MEISAI_NO = this.OyaKariMeisaiNo;

            // 明細属性区分
            meisaiInf.MEISAI_ZOKUSEI_KBN = zokusei;
            // 明細属性区分名称
            meisaiInf.MEISAI_ZOKUSEI_KBN_NM = this.GetHenyoName(65, zokusei);
            // 明細種別区分
            meisaiInf.MEISAI_SHUBETSU_KBN = shubetsu;
            // 明細種別区分名称
            meisaiInf.MEISAI_SHUBETSU_KBN_NM = this.GetHenyoName(60, shubetsu);
            // 計区分
            meisaiInf.KEI_KBN = keiKbn;
            // 計区分名称
            meisaiInf.KEI_KBN_NM = this.GetHenyoName(1070, keiKbn);

            // 内外区分
            var naigaiKbn = this.GetDefaultNaigaiKbn();
            // The default inside/outside division is read as one record, and both its key and its
            // name are copied from it.
            meisaiInf.NAIGAI_KBN = naigaiKbn.HANYO_MEISHO_KBN;
            // 内外区分名称
            meisaiInf.NAIGAI_KBN_NM = naigaiKbn.HANYO_NM;

            // 工法区分
            meisaiInf.SOZAI_KIKI_KBN = (int)E010_MitsumoriCommon.SOZAI_KIKI_KBN.ETC;
            // 工法区分名称
            meisaiInf.SOZAI_KIKI_KBN_NM = E010_MitsumoriCommon.GetHanyoNameRecord(
                this.MitsumoriInitData.HanyoNameList,
                1040,
                (int)E010_MitsumoriCommon.SOZAI_KIKI_KBN.ETC).HANYO_NM;

            // カイ種別区分
            meisaiInf.KAI_SHUBETSU_KBN = (int)E010_MitsumoriCommon.KAI_SHUBETSU_KBN.NORMAL;

            // The result is an insert record tied to the current breakdown and parent detail
            // numbers, with SOZAI_KIKI_KBN fixed to ETC and KAI_SHUBETSU_KBN set to NORMAL
            // whatever the arguments are.
            return meisaiInf;
        }

        /// <summary>
        /// 明細情報を作成する
        /// </summary>
        /// <returns>明細情報</returns>
        private UdtIOMeisaiInf newMeisaiInf()
        {
            // 明細情報を作成
            UdtIOMeisaiInf meisaiInf = new UdtIOMeisaiInf
            {
                // カイページ区分は常にFALSE
                KAIPAGE_FLG = false,
                // 再表示区分
                SAI_HIHYOJI_FLG = false,
                // 部位印字区分
                BUI_INJI_FLG = false,
                //組合せ部材
                KUMIAWASE_BUZAI_FLG = false,
                //帳票自動作成区分
                JIDO_SAKUSEI_FLG = false,
                //組合せ部材区分
                MST_KUMIAWASE_BUZAI_FLG = false,
                //カラ行
                KARAGYO_FLG = true,
            };

            // Every flag starts false except KARAGYO_FLG, so a new record counts as an empty row
            // until a caller sets that flag to false.
            return meisaiInf;
        }

        /// <summary>
        /// 見積明細画面の行を追加する（引数の各属性を持った行１行を作成する）
        /// </summary>
        /// <param name="index">挿入位置</param>
        /// <param name="count">作成行数</param>
        /// <param name="zokusei">明細属性区分</param>
        /// <param name="shubetsu">明細種別区分</param>
        /// <param name="keiKbn">計区分</param>
        /// <param name="karaGyouFlg">カラ行フラグ</param>
        public void AddMeisaiNewRowBySingle(int index, int count, int? zokusei, int? shubetsu, int? keiKbn, bool karaGyouFlg)
        {
            // カリ明細No
            long? kariNo = this.GetKariMeisaiNo();

            List<VmMeisaiView> vMeisaiViews = new List<VmMeisaiView>();
            ArrayList taskArry = new ArrayList();
            // restCount holds how many rows still need a task, and i counts the chunks so each
            // chunk gets its own block of provisional numbers.
            var restCount = count;

            int i = 0;
            while (true)
            {
                // firstNo is declared inside the loop, so each task's lambda captures its own
                // start number. restCount is read only by the last task, and it no longer changes
                // after the loop breaks.
                var firstNo = kariNo + (100 * i);

                // Example: count 250 gives tasks of 100 rows from kariNo, 100 rows from kariNo+100
                // and 50 rows from kariNo+200. Count exactly 100 gives one task, and count 0 gives
                // one task that builds no rows.
                if (restCount - 100 > 0)
                {
                    taskArry.Add(new Task<Dictionary<DObjMeisaiRec, VmMeisaiView>>(() => { return this.makeMeisaiNewRowBySingleTsk(100, firstNo, zokusei, shubetsu, keiKbn); }));

                    restCount = restCount - 100;
                }
                else
                {
                    taskArry.Add(new Task<Dictionary<DObjMeisaiRec, VmMeisaiView>>(() => { return this.makeMeisaiNewRowBySingleTsk(restCount, firstNo, zokusei, shubetsu, keiKbn); }));
                    break;
                }
                i++;
            }
            // The ArrayList holds untyped objects, so it is converted to a typed array that
            // Task.WaitAll accepts.
            var tasks = (Task<Dictionary<DObjMeisaiRec, VmMeisaiView>>[])taskArry.ToArray(typeof(Task<Dictionary<DObjMeisaiRec, VmMeisaiView>>));
            // The tasks are created unstarted and are all started here, and then the calling
            // thread blocks until every chunk is done.
            foreach (var t in tasks)
            {
                t.Start();
            }

            Task.WaitAll(tasks);

            // Results are merged on the calling thread, so registration with the calculator and
            // insertion into MeisaiView happen outside the tasks.
            foreach (var t in tasks)
            {
                foreach (var r in t.Result)
                {

                    // Under the LARGE option code, the detail with MOTO_TEI_KBN 1 gets the
                    // ZEIRITSU_KBN of the default entry of category 100 in the numeric lookup
                    // list.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.LARGE)
                    {
                        var kariD = r.Key.MeisaiDetail.Where(A => A.MOTO_TEI_KBN == 1).FirstOrDefault();
                        if (kariD != null)
                        {
                            var HZEI = this.MitsumoriInitData.HanyoSuchiList.Where(A => A.CATEGORY_NO == 100 && A.DEFAULT_FLG == true).FirstOrDefault();
                            kariD.ZEIRITSU_KBN = HZEI.HANYO_SUCHI_KBN;
                        }
                    }

                    // Each record is registered with the calculator, with false as the second
                    // argument, before its row is collected for display.
                    this.MitsumoriCalc.AddNewMeisaiData(r.Key, false);

                    vMeisaiViews.Add(r.Value);


                }
            }
            // RowSelectingFlg stays true while the rows are inserted and is reset afterwards. Rows
            // go in consecutively, so the first new row lands at index and the others follow in
            // the order they were collected.
            this.Panel.RowSelectingFlg = true;
            for (int j = 0; j < vMeisaiViews.Count; j++)
            {
                // 該当行位置に対し、１行挿入
                this.MeisaiView.Insert(index + j, vMeisaiViews.ElementAt(j));
            }

            this.Panel.RowSelectingFlg = false;

            // TateKeisanFlg is false only while RenewMeisaiNo(0) renumbers the rows, and it is set
            // back to true afterwards.
            this.Panel.MitsumoriCalc.TateKeisanFlg = false;
            this.RenewMeisaiNo(0);
            this.Panel.MitsumoriCalc.TateKeisanFlg = true;

            // 縦計算処理(明細単位)
            if (!karaGyouFlg)
            {

                // The vertical calculation over all details runs only when the caller did not mark
                // the new rows as empty.
                this.MitsumoriCalc.TateKeisanAllMeisai();
            }
        }

        /// <summary> 明細画面の行生成並列処理 </summary>
        /// <param name="count">明細行数</param>
        /// <param name="kariNo">カリ明細番号</param>
        /// <param name="zokusei">属性区分</param>
        /// <param name="shubetsu">種別区分</param>
        /// <returns></returns>
        private Dictionary<DObjMeisaiRec, VmMeisaiView> makeMeisaiNewRowBySingleTsk(int count, long? kariNo, int? zokusei, int? shubetsu, int? keiKbn)
        {
            // Runs on a worker task and builds count rows with consecutive provisional numbers
            // from kariNo; for example, kariNo 500 and count 3 give 500, 501 and 502. Each data
            // record is paired with its view row.
            var data = new Dictionary<DObjMeisaiRec, VmMeisaiView>();
            DObjMeisaiRec dObj = null;
            VmMeisaiView vMeisaiView = null;
            UdtIOMeisaiInf meisaiInf = null;
            Boolean isKara = false;

            for (int i = 0; i < count; i++)
            {
                // 明細画面RowのViewModel
                vMeisaiView = this.CreateMeisaiInputRowSingle(kariNo + i);
                // Rows built here get state "D", not the "N" used by the two-row builder.
                vMeisaiView.KanriRowState = "D";

                // 属性が明細の場合は、明細区分、それ以外は明細区分に値が入っているたｍ、空かどうかで弁丸する
                if (zokusei == 0)
                {
                    // A zokusei of 0 marks an empty row with no row type. Any other value, null
                    // included, gives type "M" and a non-empty row.
                    vMeisaiView.KanriRowType = null;
                    isKara = true;
                }
                else
                {
                    vMeisaiView.KanriRowType = "M";
                    isKara = false;
                }

                // The base record already on the row is changed in place, so dObj.MeisaiInf and
                // vMeisaiView.MeisaiKihon stay the same object.
                meisaiInf = vMeisaiView.MeisaiKihon;
                // 更新フラグはINSERTへ
                meisaiInf.UPDATE_CD = "I";
                // 内訳No
                meisaiInf.UCHIWAKE_NO = this.OyaUchiwakeNo;
                // 親明細No
                meisaiInf.OYA_MEISAI_NO = this.OyaMeisaiNo;
                // 親カリ明細No
                meisaiInf.OYA_KARI_MEISAI_NO = this.OyaKariMeisaiNo;

                // 明細属性区分
                meisaiInf.MEISAI_ZOKUSEI_KBN = zokusei;
                // 明細属性区分名称
                meisaiInf.MEISAI_ZOKUSEI_KBN_NM = this.GetHenyoName(65, zokusei);

                // 明細種別区分
                meisaiInf.MEISAI_SHUBETSU_KBN = shubetsu;
                // 明細種別区分名称
                meisaiInf.MEISAI_SHUBETSU_KBN_NM = this.GetHenyoName(60, shubetsu);

                // 計区分
                meisaiInf.KEI_KBN = keiKbn;
                // 計区分名称
                meisaiInf.KEI_KBN_NM = this.GetHenyoName(1070, keiKbn);
                // カラ行フラグ
                meisaiInf.KARAGYO_FLG = isKara;

                // 見積明細_計属性区分ラベルの設定
                int? keiZokuseiKbn = this.ZokuseiToZokuseiKei(E010_MitsumoriCommon.DATA_KBN.MEISAI, zokusei, keiKbn);
                // The combined attribute/total division comes from zokusei and keiKbn, and its
                // name is looked up in category 8360.
                vMeisaiView.MeisaiZokuseiKeiKbn = keiZokuseiKbn;
                vMeisaiView.MeisaiZokuseiKeiKbnNm = E010_MitsumoriCommon.GetHanyoNameRecord(this.MitsumoriInitData.HanyoNameList, 8360, vMeisaiView.MeisaiZokuseiKeiKbn).HANYO_NM;

                // The data record gets new empty tekiyo, KohiDetail and IshikiDetail lists, and it
                // shares the note record and detail objects with the view row.
                dObj = new DObjMeisaiRec();
                //明細情報
                dObj.MeisaiInf = meisaiInf;
                //明細付帯情報
                dObj.MeisaiDALRIVOBiko = vMeisaiView.MeisaiDALRIVOBiko;
                //摘要情報
                dObj.MeisaiTekiyo = new List<UdtIOMeisaiTekiyo>();
                //更新情報
                dObj.KohiDetail = new List<UdtIOKohiDetail>();
                //意匠情報
                dObj.IshikiDetail = new List<UdtIOIshikiDetail>();

                //明細詳細情報
                foreach (var kvpDetail in vMeisaiView.MeisaiDetail)
                {
                    // 更新フラグはINSERTへ
                    kvpDetail.Value.UPDATE_CD = "I";
                    // 基x単位単価区分
                    kvpDetail.Value.MOTO_TEI_KBN = kvpDetail.Key;
                }
                // The details are sorted by key before they are copied to a list, so the record's
                // list follows key order whatever order the dictionary enumerates in.
                dObj.MeisaiDetail = vMeisaiView.MeisaiDetail.OrderBy(A => A.Key).Select(A => A.Value).ToList();

                // カラ明細の設定
                this.SetKaraToMainDefault(dObj);

                // The new record object itself is the key, so each of the count entries goes in
                // under a distinct key.
                data.Add(dObj, vMeisaiView);
            }

            return data;

        }
    }

}
