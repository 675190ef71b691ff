/*
 * Fills in default values on an imported estimate line and its detail rows, and builds the grid
 * views for a parent line and the kyaku lines under it. SetKaraToMainDefault works in three
 * stages. First it completes the line's header: rates, subject codes and names, and the measuring
 * unit. Then it gives every detail row its defaults through setMeisaiDefaultForKaraToMain. Last,
 * under one option setting, it copies unit and remark values from MOTO_TEI_KBN 2 rows onto the
 * MOTO_TEI_KBN 1 rows that share their KARI_MEISAI_NO. The two larger _ForBigData builders fall
 * back to CreateMeisaiView_First unless kyaku lines with matching expense details exist. Otherwise
 * they yield either per-line views or one merged parent view, depending on BunruiSplitFlg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.View;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// モデル部データ保持クラス（見積入力）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region プロパティ

        #endregion

        #region メソッド
        #region 起動時KARIデータのMAINのDefault値の設定
        /// <summary>
        /// 仮データのMainのデフォルト設定
        /// </summary>
        /// <param name="rec">人件費転送の為引き渡した、ﾃﾞｰﾀﾚｺｰﾄﾞ情報</param>
        public void SetKaraToMainDefault(DObjMeisaiRec rec)
        {
            #region 明細Infoの設定
            // The header object is edited in place, so every later step, including the per-detail
            // defaults, sees the codes and names completed here.
            UdtIOMeisaiInf UdtInf = rec.MeisaiInf;
            //明細Infoの設定
            //頭部データ作成
            //明細IDデフォルト
            SetDefaultMeisaiInf(UdtInf);
            // A missing rate becomes 1.00; a rate that was imported is kept as it is.
            if (UdtInf.MAKER_MOTO_TEIKA_RT == null) UdtInf.MAKER_MOTO_TEIKA_RT = 1.00M;
            if (UdtInf.MAKER_TEI_TEIKA_RT == null) UdtInf.MAKER_TEI_TEIKA_RT = 1.00M;
             //取り込んだ科目に科目コードか科目名の
            if (UdtInf.SAIMOKU_NM != null || UdtInf.SAIMOKU_CD != null)
            {
                // When both name and code were imported, neither is touched. When only one was
                // imported, the other is looked up from it.
                if (UdtInf.SAIMOKU_NM != null && UdtInf.SAIMOKU_CD == null )
                {
                    //科目名はあり科目コードない場合科目名から科目コードを取る
                    this.Panel.MitsumoriCalc.SetSaimokuCodeFromName(UdtInf);
                }
                else if (UdtInf.SAIMOKU_NM == null && UdtInf.SAIMOKU_CD != null)
                {
                    //科目コードがある科目名がない場合
                    //科目コードから科目名を取ってくる
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.FENROLIN_SCHOOL)
                    {
                        // The code is padded to four characters before the lookup, so that it has
                        // the form the lookup compares against. With this option code it is padded
                        // on the right with spaces ("12" becomes "12  "). Codes already four
                        // characters or longer are left unchanged.
                        UdtInf.SAIMOKU_CD = UdtInf.SAIMOKU_CD.PadRight(4, ' ');
                    }
                    else
                    {
                        // Under any other option code it is padded on the left with zeros ("12"
                        // becomes "0012").
                        UdtInf.SAIMOKU_CD = UdtInf.SAIMOKU_CD.PadLeft(4, '0');
                    }
                    
                    this.Panel.MitsumoriCalc.SetSaimokuNameFromCode(UdtInf);
                }
            }
            else
            {
                //科目がない場合 科目は親明細の科目をデフォルト設定する
                if (UdtInf.OYA_MEISAI_NO.HasValue)
                {
                    // With no subject imported, the line takes the subject of its parent. The
                    // parent is the first row in MeisaiList that is not marked for deletion and
                    // has the same MEISAI_NO as this line's OYA_MEISAI_NO and the same BUKEN_NO.
                    var uwAttr = this.MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE &&
                    A.MEISAI_NO == UdtInf.OYA_MEISAI_NO &&
                        A.BUKEN_NO == UdtInf.BUKEN_NO).FirstOrDefault();
                    // If no parent row is found, the code stays empty here and the next fallback
                    // applies.
                    if (uwAttr != null)
                        UdtInf.SAIMOKU_CD = uwAttr.SAIMOKU_CD;
                }
                //親の明細にも科目がない場合、親の内訳の一番目の内訳を持ってくる
                if (string.IsNullOrWhiteSpace(UdtInf.SAIMOKU_CD))
                {
                    // A blank or whitespace code falls back to the first entry of OyaUchiwakeList,
                    // but only when that list exists.
                    if(this.MeisaiData.OyaUchiwakeList!=null)
                    UdtInf.SAIMOKU_CD = this.MeisaiData.OyaUchiwakeList.First().SAIMOKU_CD;
                }
                // The name is looked up from whatever code resulted, which can still be null when
                // neither fallback supplied one.
                this.Panel.MitsumoriCalc.SetSaimokuNameFromCode(UdtInf);
            }
            // Same completion rules as the subject above, applied to the KAMOKU code and name
            // pair.
            if (UdtInf.KAMOKU_NM != null || UdtInf.KAMOKU_CD != null)
            {

                // A name without a code derives the code from the name.
                if (UdtInf.KAMOKU_NM != null && UdtInf.KAMOKU_CD == null)
                {
                    // Derives the missing KAMOKU code from the imported name.
                    this.Panel.MitsumoriCalc.SetKamokuCodeFromName(UdtInf);
                }
                else if (UdtInf.KAMOKU_NM == null && UdtInf.KAMOKU_CD != null)
                {
                    // A code without a name is padded exactly as at the subject step, then its
                    // name is looked up.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.FENROLIN_SCHOOL)
                    {
                        // Right-pads with spaces under the compared option code, e.g. "5" becomes
                        // "5   ".
                        UdtInf.KAMOKU_CD = UdtInf.KAMOKU_CD.PadRight(4, ' ');
                    }
                    else
                    {
                        // Left-pads with zeros, e.g. "5" becomes "0005".
                        UdtInf.KAMOKU_CD = UdtInf.KAMOKU_CD.PadLeft(4, '0');
                    }
                    // Looks up the name for the padded code.
                    this.Panel.MitsumoriCalc.SetKamokuNameFromCode(UdtInf);
                }
            }
            else
            {
                // Nothing was imported, so the parent line's KAMOKU code is used when the parent
                // row exists and is not deleted.
                if (UdtInf.OYA_MEISAI_NO.HasValue)
                {
                    // Uses the same parent match as the subject step: same MEISAI_NO as
                    // OYA_MEISAI_NO and same BUKEN_NO.
                    var uwAttr = this.MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != SYMETEC_COMMON_LIB.Constant.SystemConstant.UpdateProcessPattern.DELETE &&
                    A.MEISAI_NO == UdtInf.OYA_MEISAI_NO &&
                        A.BUKEN_NO == UdtInf.BUKEN_NO).FirstOrDefault();
                    // If no parent is found the code stays as it was.
                    if (uwAttr != null)
                        UdtInf.KAMOKU_CD = uwAttr.KAMOKU_CD;
                }
                // The null check on the list sits in the same condition, so a blank code stays
                // blank when OyaUchiwakeList is null.
                if (string.IsNullOrWhiteSpace(UdtInf.KAMOKU_CD) && this.MeisaiData.OyaUchiwakeList != null)
                {
                    UdtInf.KAMOKU_CD = this.MeisaiData.OyaUchiwakeList.First().KAMOKU_CD;
                }
                // The name lookup runs even when the code is still empty.
                this.Panel.MitsumoriCalc.SetKamokuNameFromCode(UdtInf);
            }

            // For the rate pair, only the name is ever derived, and only from a code. A name
            // imported without a code is left as is.
            if (UdtInf.TEI_KAKERITSU_NM != null || UdtInf.TEI_KAKERITSU_CD != null)
            {
                if (UdtInf.TEI_KAKERITSU_CD != null)
                {
                    this.Panel.MitsumoriCalc.SetTeikakeNameFromCode(UdtInf);
                }
            }
            //計測単位CDがない場合は計測単位名から検索して取得する
                if (UdtInf.KEISOKU_TANI_NM != null && UdtInf.KEISOKU_TANI_CD == null)
                {
                    // Only a unit name without a code triggers a lookup. Note that this lookup
                    // uses this.MitsumoriCalc rather than this.Panel.MitsumoriCalc.
                    UdtMstTani udtMstTani = this.MitsumoriCalc.GetTaniByName(UdtInf.KEISOKU_TANI_NM);
                    // When the name matches no unit, both fields stay as imported.
                    if (udtMstTani != null)
                    {
                        // On a match, both code and name are overwritten with the master values,
                        // so the stored name follows the master's spelling.
                        UdtInf.KEISOKU_TANI_CD = udtMstTani.TANI_CD;
                        UdtInf.KEISOKU_TANI_NM = udtMstTani.TANI_NM;
                    }
                }
            #endregion
            #region 明細詳細Infoの設定
            //明細Infoの設定
            if (!this.Panel.MitsumoriCalc.SuspendChangeValueEvent)
            {
                // While change events are active, the details are processed one at a time, in
                // order, on the calling thread.
                foreach (UdtIOMeisaiDetail udtDetail in rec.MeisaiDetail)
                {
                    // Each detail receives the already completed header, which is why the header
                    // section must run first.
                    this.setMeisaiDefaultForKaraToMain(UdtInf, udtDetail);
                }
            }
            else
            { 
                // While change events are suspended, the details are handled concurrently. Several
                // setMeisaiDefaultForKaraToMain calls then run at once and read the same UdtInf.
                Parallel.ForEach(rec.MeisaiDetail, (udtDetail) =>
                {
                    this.setMeisaiDefaultForKaraToMain(UdtInf, udtDetail);
                });
            }

            #endregion
            // 傭車単位名連動、アンフレ単位連動
            #region 単位名連動更新
            if (((App)Application.Current).SystemType == 0
                && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.YOUSYA1
                && this.Panel.Win.MitViewModel.IsTaniRendo)
            {
                // Runs after the detail defaults, so the copied values overwrite whatever defaults
                // were set on the MOTO_TEI_KBN 1 rows.
                var udtioDetails = rec.MeisaiDetail.Where(A => A.MOTO_TEI_KBN == 2);
                foreach (var item in udtioDetails)
                {
                    // Example: a MOTO_TEI_KBN 2 row with KARI_MEISAI_NO 5 pushes its unit to every
                    // MOTO_TEI_KBN 1 row with KARI_MEISAI_NO 5. If several source rows share that
                    // number, the last one enumerated wins.
                    var lstUDTDetail = rec.MeisaiDetail.Where(A => A.MOTO_TEI_KBN == 1 && A.KARI_MEISAI_NO == item.KARI_MEISAI_NO);
                    foreach (var udtDetail in lstUDTDetail)
                    {
                        // Name and code are copied together so that the pair stays consistent.
                        udtDetail.TANI_NM = item.TANI_NM; 
                        udtDetail.TANI_CD = item.TANI_CD;
                    }
                }
            }
            #endregion

            // 傭車備考連動、アンフレ備考連動
            #region 備考連動更新
            if (((App)Application.Current).SystemType == 0
                && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.YOUSYA1
                && this.Panel.Win.MitViewModel.IsBikoRendo)
            {
                // Same pairing as the unit link, gated by IsBikoRendo instead of IsTaniRendo.
                var udtioDetails = rec.MeisaiDetail.Where(A => A.MOTO_TEI_KBN == 2);
                foreach (var item in udtioDetails)
                {
                    var lstUDTDetail = rec.MeisaiDetail.Where(A => A.MOTO_TEI_KBN == 1 && A.KARI_MEISAI_NO == item.KARI_MEISAI_NO);
                    foreach (var udtDetail in lstUDTDetail)
                    {
                        // The remark of the MOTO_TEI_KBN 2 row replaces the remark on each
                        // matching MOTO_TEI_KBN 1 row.
                        udtDetail.MEISAI_BIKO = item.MEISAI_BIKO;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 仮から本へのデフォルト設定
        /// </summary>
        /// <param name="udtInf">明細Info</param>
        /// <param name="udtDetail">明細詳細Info</param>
        private void setMeisaiDefaultForKaraToMain(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // Defaults from SetDefaultMeisaiDetail come first. The checks below only fill rates
            // that are still null after it, so imported values and values it set are kept.
            SetDefaultMeisaiDetail(udtInf, udtDetail);
            #region デフォルト値の設定
            // Every rate in this block defaults to 1.00 when missing.
            if (udtDetail.MEISAI_SU_RT == null) udtDetail.MEISAI_SU_RT = 1.00M;
            
            if (udtDetail.HOKYU_RT == null) udtDetail.HOKYU_RT = 1.00M;
            if (udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU == null) udtDetail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU = 1.00M;
            if (udtDetail.TNKA_KAKE_RT == null) udtDetail.TNKA_KAKE_RT = 1.00M;
            if (udtDetail.TEIKA_RT == null) udtDetail.TEIKA_RT = 1.00M;
            if (udtDetail.KEIHI_RT == null) udtDetail.KEIHI_RT = 1.00M;
            if (udtDetail.KIBO_KAKE_RT == null) udtDetail.KIBO_KAKE_RT = 1.00M;
            if (udtDetail.SATEI_KAKE_RT == null) udtDetail.SATEI_KAKE_RT = 1.00M;
            #endregion
            #region 税率区分の設定
            // Under this option code only, the tax-rate category is overwritten, whatever value it
            // already held.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.JAPAN_TRANSPORT1)
            {
                // Takes the first HanyoSuchiList row of the compared category that is flagged
                // DEFAULT_FLG.
                var hannyoNameRet = MitsumoriInitData.HanyoSuchiList.Where(A => A.CATEGORY_NO == 100 && A.DEFAULT_FLG == true).FirstOrDefault();
                udtDetail.ZEIRITSU_KBN = hannyoNameRet.HANYO_SUCHI_KBN;
            }
            #endregion
        }
        /// <summary>
        /// 本〜選択された明細に連動することの時国内外区分のデフォルト値がないときの対応
        /// </summary>
        public SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet GetDefaultNaigaiKbn()
        {
            // Among HanyoNameList rows of the compared category, returns the one with the lowest
            // DISP_NO.
            SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet udtUdtHanyoNameRet = this.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 760).OrderBy(A => A.DISP_NO).First();
            return udtUdtHanyoNameRet;
        }
        /// <summary>
        /// 端数区分名称を取る
        /// </summary>
        /// <param name="code">端数区分コード</param>
        /// <returns>端数区分名称</returns>
        private string getHasuChoseiName(string code)
        {
            // When several rows share the code, the name with the lowest DISP_NO is returned.
            // DefaultIfEmpty(null) makes the result null when no row matches.
            string retVal = this.BukenInitData.HasuKbnList.Where(A => A.HASU_CHOSEI_CD == code)
                .OrderBy(A => A.DISP_NO).Select(A => A.HASU_CHOSEI_NM).DefaultIfEmpty(null).First();

            return retVal;
        }

        /// <summary>
        /// ColumHeaderの名称を取る
        /// </summary>
        /// <param name="tableName">画面管理マスタの表名ID</param>
        /// <param name="itemName">画面管理マスタの列名ID</param>
        /// <returns>列ヘッダー名称</returns>
        public string GetColumHeaderName(string tableName, string itemName)
        {
            // Returns the header name of the first row in list order whose COL_1_ID and COL_2_ID
            // match. Yields null when no row matches.
            string retVal = this.MitsumoriInitData.ColumnPatternHeader.Where(A => A.COL_1_ID == tableName && A.COL_2_ID == itemName)
                .Select(A => A.COL_HEADER_NM).DefaultIfEmpty(null).First();

            return retVal;
        }
        ///<summary>
        ///  デフォルト：直接仮付属品郡加算(部掛り)
        /// </summary>
        /// <param name="kohiDetail"></param>
        /// <param name="udtDetail"></param>
        private void setDefaultBugakari(IEnumerable<UdtIOKohiDetail> kohiDetail, UdtIOMeisaiDetail udtDetail)
        {
            UdtIOKohiDetail udtIOKohiDetail;
            // With an empty expense list, or no entry whose MOTO_TEI_KBN equals the detail's, the
            // detail is left unchanged.
            if (kohiDetail.Count() != 0)
            {
                // Only the first expense entry with the same MOTO_TEI_KBN is used; any later
                // matches are ignored.
                udtIOKohiDetail = kohiDetail.FirstOrDefault(x => x.MOTO_TEI_KBN== udtDetail.MOTO_TEI_KBN);
                if (udtIOKohiDetail != null)
                {
                    // Copies the BUGAKARI value together with the name, tekiyo and kosu-type
                    // fields from that entry.
                    udtDetail.BUGAKARI = udtIOKohiDetail.BUGAKARI;
                    udtDetail.KOHI_MEISHO_CD = udtIOKohiDetail.MEISHO_CD;
                    udtDetail.KOHI_TEKIYO_CD = udtIOKohiDetail.TEKIYO_CD;
                    udtDetail.KOSU_SHUBETSU_CD = udtIOKohiDetail.KOSU_SHUBETSU_CD;
                    udtDetail.KOSU_SHUBETSU_NM = udtIOKohiDetail.KOSU_SHUBETSU_NM;
                }
            }
        }
        #endregion

        #region 客扱い明細割掛け算と見積分割及同期

        /// <summary>
       /// 箱数が大項目ごとの箱数より大きいか？
       /// </summary>
       /// <param name="ws">見積WebシリアスＩｎｆｏ</param>
       /// <returns></returns>
        public bool ShouldUseIndex(WsMeisaiData ws)
        {
            // 箱数が大項目ごとの箱数より大きいか？
            int wsMeisaiBoxCount = GetCountFast(ws.MeisaiDetailList);
            // Counts both lists with GetCountFast before deciding.
            int wsMeisaiTekiyoBoxCount = GetCountFast(ws.MeisaiTekiyoList);
            // Returns true when either list reaches 1000. For example, 999 detail rows and 1000
            // tekiyo rows give true.
            return wsMeisaiBoxCount >= 1000 || (wsMeisaiTekiyoBoxCount >= 1000);
        }

        /// <summary>
       /// 親明細の明細画像とデータの分類を単体、単体＋適用と単体＋複数に分かれる
       /// </summary>
       /// <param name="oyaMeisai">親明細</param>
       /// <param name="minDispNo">選択された最小イメージ明細の表示番号</param>
       /// <param name="maxDispNo">選択された最大イメージ明細の表示番号</param>
       /// <param name="wsData">メインタックの時見積データを取得する</param>
       /// <returns></returns>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewSplitBySingle_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData)
        {
            // Wraps the single parent and its data into one-element collections, the shapes
            // CreateMeisaiView_First takes.
            UdtIOMeisaiInf[] oyaUdtMeisaiArray=new UdtIOMeisaiInf[]{oyaMeisai};
            List<WsMeisaiData> wsDataList=new List<WsMeisaiData>(){wsData};
            var retVal = this.CreateMeisaiView_First(oyaUdtMeisaiArray, wsDataList);
            return retVal;
        }

        /// <summary>
        /// 親明細の明細画像とデータの分類を単体、単体＋適用と単体＋複数に分かれる
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo">選択された最小イメージ明細の表示番号</param>
        /// <param name="maxDispNo">選択された最大イメージ明細の表示番号</param>
        /// <param name="wsData">メインタックの時見積データを取得する</param>
        /// <returns></returns>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewSplitByTekiyo_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData)
        {
            // 親明細に客扱い明細（あるとき）で且つ客扱い明細にフレ後振り替えあると客扱いの明細は代替デフォルト１になるとき見積のデータグリード明細と同じにない

            WsMeisaiData ws = wsData;
            // As an iterator, none of this body runs until the caller starts enumerating. Results
            // are produced one view at a time.
            UdtIOMeisaiInf oyaUdtMeisai = oyaMeisai;

            // MeisaiList and KohiDetailList are copied into arrays. The many Any, Count and Where
            // passes below then read fixed contents, taken when enumeration begins.
            IEnumerable<UdtIOMeisaiInf> udtInfEnum =this.MeisaiData.MeisaiList.ToArray();
            IEnumerable<UdtIOKohiDetail> wsKohiDetailEnum=ws.KohiDetailList.ToArray();
          
           // kyakuUdtInf is the set of lines chosen by display-number range under the parent. It
           // is enumerated several times below.
           IEnumerable<UdtIOMeisaiInf> kyakuUdtInf = this.getMeisaiInfListByDispNo_ForBigData(oyaUdtMeisai, minDispNo, maxDispNo,udtInfEnum);
                    
                    // Only for system type 0 with this option code.
                    if (((App)Application.Current).SystemType == 0
                        && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.YOUSYA1)
                    {
                        //傭車の場合は、親子画面でないので、同期の場合でも分類1だけでは対応できない
                        Boolean isSync = kyakuUdtInf.Any(A => A.DISP_NO == minDispNo) && (minDispNo == maxDispNo);
                        // isSync requires a single selected display number (minDispNo equals
                        // maxDispNo) that one of the lines carries. Example: min = max = 3 and a
                        // line with DISP_NO 3. Together with BunruiSplitFlg this gives the
                        // ordinary views instead.
                        if (isSync && this.ViewModel.MeisaiGridView.BunruiSplitFlg)
                        {
                            var retViewList = this.CreateMeisaiView_First(new UdtIOMeisaiInf[] { oyaMeisai }, new List<WsMeisaiData>() { ws });
                            foreach (var view in retViewList) yield return view;
                            yield break;
                        }
                    }
                    // With no lines in the range, the ordinary views are returned and enumeration
                    // ends.
                    if (kyakuUdtInf.Count() == 0)
                    {
                        var retViewList = this.CreateMeisaiView_First(new UdtIOMeisaiInf[] { oyaMeisai }, new List<WsMeisaiData>() { ws });
                        foreach (var view in retViewList) yield return view;
                        yield break;
                    } 
                   

                    // 一件でも客扱い内訳～Infoが存在する場合は以降の動作を起動する
                    if (kyakuUdtInf.Any(A => wsKohiDetailEnum.Any(B => B.MOTO_TEI_KBN != null && (int)B.MOTO_TEI_KBN == A.MOTO_TEI_KBN && B.KARI_MEISAI_NO == A.MEISAI_NO && B.BUKEN_NO == A.BUKEN_NO)) == false)
                    {
                        // 客扱い明細が取れない場合
                        var retViewList = this.CreateMeisaiView_First(new UdtIOMeisaiInf[] { oyaMeisai }, new List<WsMeisaiData>() { ws });
                        // Reached when no line has an expense detail whose MOTO_TEI_KBN,
                        // KARI_MEISAI_NO and BUKEN_NO equal the line's MOTO_TEI_KBN, MEISAI_NO and
                        // BUKEN_NO.
                        foreach (var view in retViewList) yield return view;
                        yield break;
                    }
                    // In split mode, every matching expense detail of every line becomes its own
                    // view. Lines go in DISP_NO order, and each expense detail yields one view, or
                    // two when tekiyo rows exist.
                    if (this.ViewModel.MeisaiGridView.BunruiSplitFlg)
                    {
                        //分割表示ありの場合、同期している場合は、通常の処理をする
                        //客扱い明細をDISP_NO順に処理していく
                        foreach (var kyakuMeisai in kyakuUdtInf.OrderBy(A => A.DISP_NO))
                        {
                            // A line can have more than one matching expense detail; each is
                            // handled separately.
                            var kyakuKohiDetail = wsKohiDetailEnum.Where(A => A.MOTO_TEI_KBN != null && (int)A.MOTO_TEI_KBN == kyakuMeisai.MOTO_TEI_KBN && A.KARI_MEISAI_NO == kyakuMeisai.MEISAI_NO && A.BUKEN_NO == kyakuMeisai.BUKEN_NO);
                            //客扱い内訳は一件でない場合がある場合をあり得る
                            foreach (var udtKyakukohiDetail in kyakuKohiDetail)
                            {
                                // Sorting by DISP_NO makes FirstOrDefault below pick the
                                // lowest-numbered matching subtotal.
                                var SyoKeiList = ws.KohiSyoukeiList.OrderBy(A => A.DISP_NO);
                                //着地後計算先(傭車)でＩＤ変更したい場合
                                int intSyoKei = BRATEFEN.Client_Lib.Util.DataConvert.StringToInt(udtKyakukohiDetail.DENPYO_SHUBETSU);
                                // The subtotal must share the detail's MOTO_TEI_KBN. Its
                                // SYOKEI_FUYO_ID must equal the text of the integer StringToInt
                                // returns for DENPYO_SHUBETSU. When nothing matches, wssyokeiInf
                                // is null and is passed on as such.
                                var wssyokeiInf = SyoKeiList.Where(x => x.MOTO_TEI_KBN == udtKyakukohiDetail.MOTO_TEI_KBN && x.SYOKEI_FUYO_ID == intSyoKei.ToString()).FirstOrDefault();

                                // The single-line view always comes first for each expense detail.
                                VmMeisaiView vmMeisaiView1 = this.CreateSingleMeisaiView(kyakuMeisai, udtKyakukohiDetail, wssyokeiInf, FuyoDir.kyako, wsData);
                                yield return vmMeisaiView1;

                                // 適用明細が存在なら以下の動作を起動
                                bool isExistTekiyo = ws.MeisaiTekiyoList.Any(A => A.MOTO_TEI_KBN == KARIINFO && A.KARI_MEISAI_NO == udtKyakukohiDetail.KARI_MEISAI_NO);
                                // The multi-line view follows only when a KARIINFO tekiyo row
                                // exists for the same KARI_MEISAI_NO.
                                if (isExistTekiyo)
                                {
                                    // 複数行に再展開する場合
                                    VmMeisaiView vmMeisaiView2 = this.CreateMultiMeisaiView(kyakuMeisai, udtKyakukohiDetail, wssyokeiInf, FuyoDir.kyako, wsData);
                                    yield return vmMeisaiView2;
                                }
                            }
                        } 
                    }                    
                    else
                    {
                        //親明細に客扱い明細を集計して、対応客扱い明細付属品郡を集計する    
                        var newOyaMeisai= oyaMeisai.GetMeisaiInfo(kyakuUdtInf, null, kohiDetail: wsKohiDetailEnum.ToList());  

                        // 部掛までできている明細を
                        //後は客扱い明細の文章一件一件は客扱きInfoをデフォルト処理して
                        //客扱き付属品郡の各部掛けを付属品郡に集計して
                        VmMeisaiView vmMeisaiView = this.CreateSingleMeisaiView(newOyaMeisai, null, null, FuyoDir.none, wsData,true);
                                // Outside split mode, exactly one view is produced. GetMeisaiInfo
                                // merges the lines and their expense details into the parent, and
                                // the result is shown with no detail or subtotal, FuyoDir.none and
                                // the extra true argument.
                                yield return vmMeisaiView;
                    }
        }
        #endregion
        #region 客扱い明細割掛け算と見積分割及同期

        /// <summary>
        /// 親明細の明細画像とデータの分類を単体、単体＋適用と単体＋複数に分かれる
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        /// <param name="minDispNo">選択された最小イメージ明細の表示番号</param>
        /// <param name="maxDispNo">選択された最大イメージ明細の表示番号</param>
        /// <param name="wsData">メインタックの時見積データを取得する</param>
        /// <returns></returns>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewSplitByMulti_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData)
        {
                    // 親明細に客扱い明細（あるとき）で且つ客扱い明細にフレ後振り替えあると客扱いの明細は代替デフォルト１になるとき見積のデータグリード明細と同じにない

                    WsMeisaiData ws =wsData;
                    // Same flow as CreateMeisaiViewSplitByTekiyo_ForBigData. It differs in how the
                    // subtotal is matched and in the final merged call. It is also lazy, running
                    // only when enumerated.
                    UdtIOMeisaiInf oyaUdtMeisai=oyaMeisai;

                    // Snapshots taken at the start of enumeration, so the repeated passes below
                    // read the same contents.
                    IEnumerable<UdtIOMeisaiInf> udtInfEnum =this.MeisaiData.MeisaiList.ToArray();
                     IEnumerable<UdtIOKohiDetail> wsKohiDetailEnum=ws.KohiDetailList.ToArray();
                   
                    //分割表示の場合、画像明細と表示データが一致していなくても対応データは全部表示する
                   
                    IEnumerable<UdtIOMeisaiInf> kyakuUdtInf = this.getMeisaiInfListByDispNo_ForBigData(oyaUdtMeisai, minDispNo, maxDispNo,udtInfEnum);

                    // Same single-selection shortcut as in the tekiyo variant, for system type 0
                    // with this option code.
                    if (((App)Application.Current).SystemType == 0
                        && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.YOUSYA1)
                    {
                        //傭車の場合は、親子画面でないので、同期の場合でも分類1だけでは対応できない
                        Boolean isSync = kyakuUdtInf.Any(A => A.DISP_NO == minDispNo) && (minDispNo == maxDispNo);
                        if (isSync && this.ViewModel.MeisaiGridView.BunruiSplitFlg)
                        {
                            var retViewList = this.CreateMeisaiView_First(new UdtIOMeisaiInf[] { oyaMeisai }, new List<WsMeisaiData>() { ws });
                            foreach (var view in retViewList) yield return view;
                            yield break;
                        }
                    }

                    // With no lines in the range, enumeration ends after the ordinary views.
                    if (kyakuUdtInf.Count() == 0)
                    {
                        var retViewList = this.CreateMeisaiView_First(new UdtIOMeisaiInf[] { oyaMeisai }, new List<WsMeisaiData>() { ws });
                        foreach (var view in retViewList) yield return view;
                        yield break;
                    }


                    // 一件でも客扱い内訳～Infoが存在する場合は以降の動作を起動する
                    if (kyakuUdtInf.Any(A => wsKohiDetailEnum.Any(B => B.MOTO_TEI_KBN != null && (int)B.MOTO_TEI_KBN == A.MOTO_TEI_KBN && B.KARI_MEISAI_NO == A.MEISAI_NO && B.BUKEN_NO == A.BUKEN_NO)) == false)
                    {
                        // 客扱い明細が取れない場合
                        var retViewList = this.CreateMeisaiView_First(new UdtIOMeisaiInf[] { oyaMeisai }, new List<WsMeisaiData>() { ws });
                        // Taken when no line has a matching expense detail on MOTO_TEI_KBN,
                        // KARI_MEISAI_NO and BUKEN_NO.
                        foreach (var view in retViewList) yield return view;
                        yield break;
                    }

                    // In split mode, lines are handled in DISP_NO order, with one or two views per
                    // matching expense detail.
                    if (this.ViewModel.MeisaiGridView.BunruiSplitFlg)
                    {
                        //分割表示ありの場合、同期している場合は、通常の処理をする
                        //客扱い明細をDISP_NO順に処理していく
                        foreach (var kyakuMeisai in kyakuUdtInf.OrderBy(A => A.DISP_NO))
                        {
                            var kyakuKohiDetail = wsKohiDetailEnum.Where(A => A.MOTO_TEI_KBN != null && (int)A.MOTO_TEI_KBN == kyakuMeisai.MOTO_TEI_KBN && A.KARI_MEISAI_NO == kyakuMeisai.MEISAI_NO && A.BUKEN_NO == kyakuMeisai.BUKEN_NO);
                            //客扱い内訳は一件でない場合がある場合をあり得る
                            foreach (var udtKyakukohiDetail in kyakuKohiDetail)
                            {
                                var SyoKeiList = ws.KohiSyoukeiList.OrderBy(A => A.DISP_NO);
                                // Unlike the tekiyo variant, the subtotal is matched by comparing
                                // its DISP_NO text with DENPYO_SHUBETSU directly. The lowest
                                // DISP_NO match is taken, or null if none.
                                var wssyokeiInf = SyoKeiList
                                    .Where(x => x.MOTO_TEI_KBN == udtKyakukohiDetail.MOTO_TEI_KBN && x.DISP_NO.ToString() == udtKyakukohiDetail.DENPYO_SHUBETSU).FirstOrDefault();
                                //親明細では複数／単体RADIOはデフォルト“１”とし他明細はデフォルト“０”
                                VmMeisaiView vmMeisaiView1 = this.CreateSingleMeisaiView(kyakuMeisai, udtKyakukohiDetail, wssyokeiInf, FuyoDir.kyako, wsData);
                                yield return vmMeisaiView1;
                                // 適用明細が存在なら以下の動作を起動
                                bool isExistTekiyo = ws.MeisaiTekiyoList.Any(A => A.MOTO_TEI_KBN == KARIINFO && A.KARI_MEISAI_NO == udtKyakukohiDetail.KARI_MEISAI_NO);
                                // Adds the multi-line view only when KARIINFO tekiyo rows exist
                                // for this KARI_MEISAI_NO.
                                if (isExistTekiyo)
                                {
                                    // 複数行に再展開する場合
                                    VmMeisaiView vmMeisaiView2 = this.CreateMultiMeisaiView(kyakuMeisai, udtKyakukohiDetail, wssyokeiInf, FuyoDir.kyako, wsData);
                                    yield return vmMeisaiView2;
                                }
                            }
                        } 
                    }
                    else
                    {
                        //親明細に客扱い明細を集計して、対応客扱い明細付属品郡を集計する    
                        var newOyaMeisai= oyaMeisai.GetMeisaiInfo(kyakuUdtInf, null, kohiDetail: wsKohiDetailEnum);    

                        // 部掛までできている明細を
                        //後は客扱い明細の文章一件一件は客扱きInfoをデフォルト処理して
                        //客扱き付属品郡の各部掛けを付属品郡に集計して
                        VmMeisaiView vmMeisaiView = this.CreateSingleMeisaiView(newOyaMeisai, null, null, FuyoDir.none, wsData);
                                // One merged parent view, built without the extra true argument
                                // used in the tekiyo variant, and with the expense array passed
                                // directly rather than as a list.
                                yield return vmMeisaiView;
                    }
       }
        #endregion
        #endregion
    }
}
