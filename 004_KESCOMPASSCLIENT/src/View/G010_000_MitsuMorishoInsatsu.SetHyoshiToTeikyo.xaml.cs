/*
 * Builds the data for the hyoshi section of a printout and handles several controls on the print
 * window. createHyoshiInsatsuData reads the hyoshiSelect combo index, asks the E100_Hyoshi service
 * for the project's hyoshi list, and picks the most recently edited entry of the matching
 * processing category. It then fetches that entry's data and passes it to setHyoshi_To_Teikyo,
 * which copies it into a WsDatateikyoRet. Detail and tekiyo rows are kept only for the
 * MOTO_TEI_KBN values that the print settings and the in-house grid allow. The remaining handlers
 * enable the page field, open the item-selection dialog, and keep at most one heiki check in the
 * in-house grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Net.Http.Headers;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using JalvoRia.ExcelCreator;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.Base;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// 線種により定義名の値を求める
        /// </summary>
        /// <param name="borderStyle_Param">線種</param>
        /// <returns>定義名の値</returns>
        private int? Chg_LineStyle(int? borderStyle_Param)
        {
            //戻り値格納エリア
            int? cnvValue = null;
            // A null input returns null before the cast, because explicitly casting a null int? to
            // the enum would throw InvalidOperationException.
            if (borderStyle_Param == null)
            {
                return null;
            }
            // Each listed style maps to a fixed code, from None at -1 through ContinuousThick at
            // 12. For example, DashDot gives 1 and Double gives 10.
            switch ((BorderStyle)borderStyle_Param)
            {
                //内訳なし
                case BorderStyle.None:
                    cnvValue = -1;
                    break;
                //通常 ▼
                case BorderStyle.Continuous:
                    cnvValue = 0;
                    break;
                //一点鎖線
                case BorderStyle.DashDot:
                    cnvValue = 1;
                    break;
                //一点鎖線（太） ▼
                case BorderStyle.DashDotThick:
                    cnvValue = 2;
                    break;
                //細点線 ▼
                case BorderStyle.Dotted:
                    cnvValue = 3;
                    break;
                //点線
                case BorderStyle.Dot:
                    cnvValue = 4;
                    break;
                //破線
                case BorderStyle.Dashed:
                    cnvValue = 5;
                    break;
                //破線（細かい）
                case BorderStyle.DashedFine:
                    cnvValue = 6;
                    break;
                //破線（長い）
                case BorderStyle.DashedLong:
                    cnvValue = 7;
                    break;
                //二点鎖線（細） ▼
                case BorderStyle.DashDotDotFine:
                    cnvValue = 8;
                    break;
                //二点鎖線（太） ▼
                case BorderStyle.DashDotDotThick:
                    cnvValue = 9;
                    break;
                //二重線
                case BorderStyle.Double:
                    cnvValue = 10;
                    break;
                //二重線（太）
                case BorderStyle.DoubleThick:
                    cnvValue = 11;
                    break;
                //太通常 ▼
                case BorderStyle.ContinuousThick:
                    cnvValue = 12;
                    break;
                // An integer that is not one of the listed members, such as an undefined value
                // cast into the enum, also yields null. A caller therefore cannot tell it apart
                // from a null input.
                default:
                    cnvValue = null;
                    break;
            }
            return cnvValue;
        }

        /// <summary>
        /// 表紙情報一覧取得処理
        /// </summary>
        /// <param name="bukenInfo_param">物件情報</param>
        /// <returns>表紙情報一覧</returns>
        private async Task<IEnumerable<UdtIOHyoshiList>> getHyoshiList(UdtBukenInf bukenInfo_param)
        {
            //指定物件の表紙情報を取得
            var response = await EsHttpClient.Instance.SendRequestAsync<int?>(this, "E100_Hyoshi.svc/Read_HyoshiList", bukenInfo_param.BUKEN_NO);
            // The status string is turned into the enum with Enum.Parse, so a status name the enum
            // does not define throws ArgumentException. The no-data status returns null rather
            // than an empty sequence.
            if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), ServiceUtility.GetStatus(response))
                == ServiceStatusConstant.E100_HYOSHI_INSATSU.NORMAL_END_NO_DATA)
            {
                return null;
            }
            // Any other status is deserialized as the hyoshi list.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtIOHyoshiList>>(response);
        }

        /// <summary>
        /// 「『内訳転記』印刷設定」コンボボックス 選択変更イベント
        /// 印刷ページ欄の活性・非活性変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyoshiSelect_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //「使用しない」選ばれてる時
            if (hyoshiSelect.SelectedIndex < 1)
            {
                //「印刷ページ」を非活性に変更
                hyoshiSelectPage.IsEnabled = false;
                // The test is < 1, so -1 (nothing selected) also disables the page field, just as
                // index 0 does.
                return;
            }
            //上記以外の時
            //「印刷ページ」を活性に変更
            hyoshiSelectPage.IsEnabled = true;
        }

        /// <summary>
        ///  表紙情報をシートへ書き込み処理
        /// </summary>
        /// <returns>見積情報、見積零明細情報、見積諸雑費情報（取得した物）</returns>
        private async Task<WsDatateikyoRet> createHyoshiInsatsuData()
        {

            // Every branch below either assigns this or throws, so it is always set before the
            // filter uses it. Any index other than 0 and 1 reaches the else branch, including -1
            // when nothing is selected.
            int hyoshiShoriKbn; //表紙処理区分

            //コンボボックスのインデックスにより処理区分を判定する

            //0:「使用しない」選択
            if (hyoshiSelect.SelectedIndex == 0)
            {
                //処理を終了する
                throw new Exception("表紙が「使用しない」が選択されています。");
            }
            //1:「下部に印刷」選択
            else if (hyoshiSelect.SelectedIndex == 1)
            {
                // Index 1 selects the HENSHU_KENSAKU category.
                hyoshiShoriKbn = HYOSHI_SHORI_KBN_HENSHU_KENSAKU;
            }
            //2:「別葉に印刷」選択
            else
            {
                // Index 2 selects the HENSHU_KENSAKU_CHOICE category.
                hyoshiShoriKbn = HYOSHI_SHORI_KBN_HENSHU_KENSAKU_CHOICE;
            }

            //表紙情報一覧変数用
            ioHyoshiList = await getHyoshiList(new UdtBukenInf { BUKEN_NO = this.ioProjectBukenInf.BUKEN_NO });
            // Keeps only entries of the chosen category and takes the one with the latest
            // EDIT_DATE. For example, dates of day 3, day 5 and day 4 pick the day-5 entry.
            // OrderByDescending is stable, so equal dates keep the service's order. The chosen
            // entry is then looked up again by HYOSHI_RET_NO, and the first list entry with that
            // number is the one sent to getHyoshiData.
            UdtIOHyoshiList hyoshiRetList = ioHyoshiList.Where(p => p.HYOSHI_SHORI_KBN == hyoshiShoriKbn).OrderByDescending(p => p.EDIT_DATE).FirstOrDefault();

            //表紙情報を基に処理を分ける
            if (hyoshiRetList == null)
            {
                //処理を終了する
                throw new Exception("表紙情報一覧取得に失敗しました。\n該当情報がありません。");
            }

            //取得した表紙情報を基にInfragisticsのデータを成形する
            return setHyoshi_To_Teikyo(await getHyoshiData(ioHyoshiList.Where(p => p.HYOSHI_RET_NO == hyoshiRetList.HYOSHI_RET_NO).FirstOrDefault()));

        }

        /// <summary>
        ///  表紙マスタ情報取得処理
        /// </summary>
        /// <param name="ioHyoshiList">IO表紙一覧情報</param>
        /// <returns>表紙情報</returns>
        private async Task<WsHyoshiData> getHyoshiData(UdtIOHyoshiList ioHyoshiList)
        {
            // The whole list entry is posted as the request body to read its data.
            var response = await EsHttpClient.Instance.SendRequestAsync<UdtIOHyoshiList>(this, "E100_Hyoshi.svc/ReadHyoshiData", ioHyoshiList);
            // Only the ERROR status returns null. Any other status, including a no-data status,
            // goes on to deserialization.
            if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), ServiceUtility.GetStatus(response))
                == ServiceStatusConstant.E100_HYOSHI_INSATSU.ERROR)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<WsHyoshiData>(response);
        }

        /// <summary>
        /// 表紙情報をInfragisticsレポートへ定義
        /// </summary>
        /// <returns>成形した値</returns>
        private WsDatateikyoRet setHyoshi_To_Teikyo(WsHyoshiData hyoshiData_param)
        {
            //戻り値の初期化
            WsDatateikyoRet retValue = new WsDatateikyoRet();
            // These three lists are filled in order, inf rows first, then details, then tekiyo,
            // and each is attached to the return value after its loop.
            List<UdtDatateikyoUchiwakeInfRet> udtDatateikyoUchiwakeInfRetList = new List<UdtDatateikyoUchiwakeInfRet>();
            List<UdtDatateikyoUchiwakeDetailRet> udtDatateikyoUchiwakeDetailRetList = new List<UdtDatateikyoUchiwakeDetailRet>();
            List<UdtDatateikyoUchiwakeTekiyoRet> udtDatateikyoUchiwakeTekiyoRetList = new List<UdtDatateikyoUchiwakeTekiyoRet>();

            //取得した印刷設定データを情報一覧
            WsMitsumoriPrintSeteiData wsMitsumoriPrintSeteiData = mitsumoriPrintSeteiData;
            //社内管理帳票出力を行う場合
            int motoTeiKbn = -1;
            // The MOTO_TEI_KBN values whose detail and tekiyo rows are copied. The motoTeiKbn
            // variable only keeps the last value added.
            List<int> motoTeiKbnList = new List<int>();
            // With the in-house report flag set, the list holds the MOTO_TEI_KBN values present
            // both in the print setting details for the current SHOSHIKI_NO and in grid rows whose
            // heiki is checked. For example, grid rows 1 and 3 checked, with setting details for
            // 1, 2 and 3, give [1, 3].
            if (mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == true)
            {
                //印刷出力候補取得
                var motoTeiKbnOptionList = from x1 in wsMitsumoriPrintSeteiData.printSeteiDatail
                                           join x2 in mitsumoriShanaiInf
                                           on x1.MOTO_TEI_KBN equals (int?)x2.mototeiKbn
                                           select new { x1, x2 }
                                           into a
                                           where a.x1.SHOSHIKI_NO == mstPrintSetei.SHOSHIKI_NO && a.x2.heiki == true
                                           orderby a.x1.MOTO_TEI_KBN
                                           select a.x1;
                // The query is deferred and runs here. The orderby makes the values ascending.
                // Repeated values from multiple matching rows are harmless because the list is
                // only tested with Any.
                foreach (var item in motoTeiKbnOptionList)
                {
                    motoTeiKbn = (int)item.MOTO_TEI_KBN;
                    motoTeiKbnList.Add(motoTeiKbn);
                }
            }
            else
            {
                // Without the in-house flag, the single MOTO_TEI_KBN from the settings is used.
                // The int cast requires it to be non-null.
                motoTeiKbn = (int)mstPrintSetei.MOTO_TEI_KBN;
                motoTeiKbnList.Add(motoTeiKbn);
            }
            //内訳INF
            foreach (var item in hyoshiData_param.HyoshiList)
            {
                // One inf row is created per HyoshiList item with no MOTO_TEI_KBN filter, unlike
                // the detail and tekiyo loops below.
                UdtDatateikyoUchiwakeInfRet dataTeikyoUchiwakeInfRet = new UdtDatateikyoUchiwakeInfRet();
                //内訳No
                dataTeikyoUchiwakeInfRet.UCHIWAKE_NO = item.UCHIWAKE_NO;
                //物件No
                dataTeikyoUchiwakeInfRet.BUKEN_NO = item.BUKEN_NO;
                //親内訳No
                dataTeikyoUchiwakeInfRet.OYA_UCHIWAKE_NO = item.OYA_UCHIWAKE_NO;
                //種目
                dataTeikyoUchiwakeInfRet.SHUMOKU_CD = item.SHUMOKU_CD;
                //科目
                dataTeikyoUchiwakeInfRet.KAMOKU_CD = item.KAMOKU_CD;
                //細目
                dataTeikyoUchiwakeInfRet.SAIMOKU_CD = item.SAIMOKU_CD;
                //材工区分
                switch (item.ZOKUSEI_CD)
                {
                    // ZOKUSEI_CD "M" maps to 0 and "K" maps to 3. Any other code, including null,
                    // leaves the value null.
                    case "M":
                        dataTeikyoUchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN = 0;
                        break;
                    case "K":
                        dataTeikyoUchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN = 3;
                        break;
                    default:
                        dataTeikyoUchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN = null;
                        break;
                }
                //内訳種別区分
                dataTeikyoUchiwakeInfRet.UCHIWAKE_SHUBETSU_KBN = item.UCHIWAKE_SHUBETSU_KBN;
                //計区分
                dataTeikyoUchiwakeInfRet.KEI_KBN = item.KEI_KBN;
                //表示No
                dataTeikyoUchiwakeInfRet.DISP_NO = item.DISP_NO;
                //数量端数処理方法区分
                dataTeikyoUchiwakeInfRet.PRT_KINTOWARI_KBN = item.PRT_KINTOWARI_KBN;
                //自動起案内訳No削除印刷有無フラグ
                dataTeikyoUchiwakeInfRet.PRINT_AUTOKIGO_SKIP_FLG = item.PRINT_AUTOKIGO_SKIP_FLG;
                //数量端数桁数
                dataTeikyoUchiwakeInfRet.SURYO_KETA_KBN = item.SURYO_KETA_KBN;

                udtDatateikyoUchiwakeInfRetList.Add(dataTeikyoUchiwakeInfRet);
            }
            // Inf rows are attached before the detail loop runs.
            retValue.UchiwakeInfRetList = udtDatateikyoUchiwakeInfRetList;

            //見積単位INFと明細
            {
                //見積単位INFは単位名毎に重複チェック
                Dictionary<string, bool?> tani_Dictionary = new Dictionary<string, bool?>();

                // Rows whose MOTO_TEI_KBN is not in motoTeiKbnList are skipped. An empty list
                // therefore drops every detail and tekiyo row.
                foreach (var item in hyoshiData_param.UdtIOHyoshiDetailList)
                {
                    //対象の元請区分の明細のみ設定
                    //明細
                    if (motoTeiKbnList.Any(x => x == item.MOTO_TEI_KBN))
                    {
                        // Fields are copied one-to-one. Quantity and unit price are cast to
                        // decimal?.
                        UdtDatateikyoUchiwakeDetailRet dataTeikyoUchiwakeDetailRet = new UdtDatateikyoUchiwakeDetailRet();
                        //内訳No
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_NO = item.UCHIWAKE_NO;
                        //元订区分
                        dataTeikyoUchiwakeDetailRet.MOTO_TEI_KBN = item.MOTO_TEI_KBN;
                        //物件No
                        dataTeikyoUchiwakeDetailRet.BUKEN_NO = item.BUKEN_NO;
                        //記号名称（記号や見出しの際に使用される）
                        dataTeikyoUchiwakeDetailRet.KIGO_NM = item.KIGO_NM;
                        //内訳名称
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_NM = item.UCHIWAKE_NM;
                        //内訳数量
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_SU = (decimal?)item.UCHIWAKE_SU;
                        //数量/内外区分(0;外 1;内)
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_SU_UCHI_KBN = item.UCHIWAKE_SU_UCHI_KBN;
                        //数量/歩掛
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_SU_RT = item.UCHIWAKE_SU_RT;
                        //数量/計算式
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_SU_KEISANSHIKI = item.UCHIWAKE_SU_KEISANSHIKI;
                        //数量/四捨五入区分(1;四捨五入 2;小数点切捨て 3;小数点切上げ)
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_SU_SHOSU_KETA = item.UCHIWAKE_SU_SHOSU_KETA;
                        // 単位コード
                        dataTeikyoUchiwakeDetailRet.TANI_CD = item.TANI_CD;
                        //単位名称
                        dataTeikyoUchiwakeDetailRet.TANI_NM = item.TANI_NM;
                        //単価
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_TN = (decimal?)item.UCHIWAKE_TN;
                        //単価/歩掛
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_TN_RT = item.UCHIWAKE_TN_RT;
                        //単価/計算式
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_TN_KEISANSHIKI = item.UCHIWAKE_TN_KEISANSHIKI;
                        //単価/四捨五入区分(1;四捨五入 2;小数点切捨て 3;小数点切上げ)
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_TN_SHOSU_KETA = item.UCHIWAKE_TN_SHOSU_KETA;
                        //金額
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_KG = item.UCHIWAKE_KG;
                        //内訳備考
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_BIKO = item.UCHIWAKE_BIKO;
                        //削除フラグ
                        dataTeikyoUchiwakeDetailRet.HAIJO_FLG = item.HAIJO_FLG;
                        //金額内訳区分
                        dataTeikyoUchiwakeDetailRet.UCHIWAKE_KIN_UCHI_KBN = item.UCHIWAKE_KIN_UCHI_KBN;

                        //見積明細情報へ設定する単位名称が、見積単位情報に同名称が既に登録されている場合は、
                        //単価印字フラグの値が異なっていても、先に登録された単価印字フラグの値を優先
                        string dictionaryKey = dataTeikyoUchiwakeDetailRet.TANI_NM ?? string.Empty;
                        // The first row seen for a unit name looks up TANKA_INJI_FLG in
                        // UdtMstTaniList, taking the match with the lowest KEN_DISP_NO, or null if
                        // none matches. That result is cached, and later rows with the same name
                        // reuse it. For example, two "m" rows both get the flag found for the
                        // first. A null TANI_NM is keyed as string.Empty, and its lookup finds no
                        // match, so the flag is null.
                        if (tani_Dictionary.ContainsKey(dictionaryKey))
                        {
                            //DictionaryKeyが存在する場合は単価印字フラグはDictionary内に設定された過入力値
                            dataTeikyoUchiwakeDetailRet.TANKA_INJI_FLG = tani_Dictionary[dictionaryKey];
                        }
                        else
                        {
                            //見積単位にデータが存在する事
                            dataTeikyoUchiwakeDetailRet.TANKA_INJI_FLG = hyoshiData_param.UdtMstTaniList.Where(x => x.TANI_NM.Equals(dataTeikyoUchiwakeDetailRet.TANI_NM))
                                .OrderBy(x => x.KEN_DISP_NO)
                                .Select(x => x.TANKA_INJI_FLG).FirstOrDefault();
                            //単価印字フラグの値をDictionaryに設定
                            tani_Dictionary.Add(dictionaryKey, dataTeikyoUchiwakeDetailRet.TANKA_INJI_FLG);
                        }

                        // Only rows that passed the MOTO_TEI_KBN filter reach the list.
                        udtDatateikyoUchiwakeDetailRetList.Add(dataTeikyoUchiwakeDetailRet);
                    }
                }
                //明細一覧を設定する
                retValue.UchiwakeDetailRetList = udtDatateikyoUchiwakeDetailRetList;

                //摘要
                foreach (var item in hyoshiData_param.UdtIOHyoshiTekiyoList)
                {
                    //対象の元請区分の摘要のみ設定
                    if (motoTeiKbnList.Any(x => x == item.MOTO_TEI_KBN))
                    {
                        // Tekiyo rows follow the same MOTO_TEI_KBN filter as the details.
                        UdtDatateikyoUchiwakeTekiyoRet dataTeikyoUchiwakeTekiyoRet = new UdtDatateikyoUchiwakeTekiyoRet();
                        //内訳No
                        dataTeikyoUchiwakeTekiyoRet.UCHIWAKE_NO = item.UCHIWAKE_NO;
                        //元订区分
                        dataTeikyoUchiwakeTekiyoRet.MOTO_TEI_KBN = item.MOTO_TEI_KBN;
                        //表示No
                        dataTeikyoUchiwakeTekiyoRet.DISP_NO = item.DISP_NO;
                        //物件No
                        dataTeikyoUchiwakeTekiyoRet.BUKEN_NO = item.BUKEN_NO;
                        //摘要名称
                        dataTeikyoUchiwakeTekiyoRet.TEKIYO_NM = item.TEKIYO_NM;
                        udtDatateikyoUchiwakeTekiyoRetList.Add(dataTeikyoUchiwakeTekiyoRet);
                    }

                }
                // Tekiyo rows are attached last, after inf and detail rows.
                retValue.UchiwakeTekiyoRetList = udtDatateikyoUchiwakeTekiyoRetList;
                // The result carries the three lists. It does not call the service or write to a
                // sheet.
                return retValue;
            }
        }

        /// <summary>
        /// 印刷項目選択ボタン クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectPrintItem_Click(object sender, RoutedEventArgs e)
        {
            //印刷項目選択画面
            G010_020_ShanaiKanriItemSelect g010_20 = new G010_020_ShanaiKanriItemSelect(mitsumoriShanaiInf);
            // Setting Owner before ShowDialog ties the modal dialog to this window.
            g010_20.Owner = this;
            // Only TEMPLATE_KBN 9 passes this window's print settings to the dialog and listens
            // for their changes. Removing the handler before adding it keeps this path from
            // subscribing it twice when the button is clicked again.
            if (mstPrintSetei.TEMPLATE_KBN == 9)
            {
                g010_20.PrintSetei = this.mstPrintSetei;
                ((KViewModelBase)g010_20.PrintSetei).PropertyChanged -= this.dataContext_PropertyChanged;
                ((KViewModelBase)g010_20.PrintSetei).PropertyChanged += this.dataContext_PropertyChanged;
            }
            // ShowDialog blocks until the dialog closes.
            g010_20.ShowDialog();
        }

        /// <summary>
        /// When a heiki checkbox cell is checked, this clears heiki on every other grid row, but
        /// only under the TK option with the one-line-one-price format. In every case it then
        /// refreshes the in-house vertical remarks.
        /// </summary>
        private void shanaiKanriChohyoS_CheckBoxCellChecked(object sender, RoutedEventArgs e)
        {
            // 1行1単価見積の時のみここの処理が動作するので
            // 平記チェックの排他制御は1単価見積のみにかかる

            // オプションチェック
            var optCode = App.Current.OptionCode;
            // フリーコード「TK」のオプションがある場合、かつ選択した書式が1行1単価見積の場合のみ実施
            if (optCode == ClientConstant.OPT_CODE.TK && this.choiceShoshikiNo == SHOSHIKI_NO_SHANAI_1_TANKA)
            {
                // セルのチェックボックスはいずれか1つだけチェックできるように対応(平記チェックボックス制御)
                var sender_par = sender as GrapeCity.Windows.SpreadGrid.Editors.CheckBoxEditElement;
                // The `as` cast yields null for any other sender type. That case, or a missing
                // owner or cell, skips the exclusivity step.
                if (sender_par != null && sender_par.Owner != null && sender_par.Owner.Cell != null)
                {
                    var cellPosition = sender_par.Owner.Cell.Position;
                    if (!cellPosition.IsEmpty)
                    {
                        // The grid row index is used directly as an index into mitsumoriShanaiInf,
                        // so the grid rows must be in the same order as the collection.
                        var currentRow = this.mitsumoriShanaiInf[sender_par.Owner.Cell.Position.Row];

                        // Every row except the one just checked is set to false. For example,
                        // checking row 2 of four clears rows 0, 1 and 3. The row itself is left as
                        // the grid set it.
                        foreach (var item in this.mitsumoriShanaiInf)
                        {
                            if (item == currentRow) continue;
                            item.heiki = false;
                        }
                    }
                }
            }

            // This runs whether or not the exclusivity step ran.
            this.changeShanaiKanriTateBiko();
        }

        /// <summary>
        /// 社内管理帳票情報グリッドのレイアウトを再表示する社内管理帳票印字内容を再表示
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">システムイベントデータ</param>
        private void shanaiKanriChohyoS_CheckBoxCellUnChecked(object sender, RoutedEventArgs e)
        {
            // Unchecking needs no exclusivity step, so only the remarks are refreshed.
            this.changeShanaiKanriTateBiko();
        }
    }
}
