/*
 * Builds values for the estimate Excel export. getKijunSuryo picks a base area and its unit flag
 * from the project's property data or from the export settings, converts the area one way or the
 * other by 3.30579, and returns the unit label with the rounded value. editUchiwakeMeisaiTitle
 * takes one breakdown's name, description (tekiyo) and symbol text, splits each into rows, and
 * appends them to the shared worksheet-row object mitsumorishoExcelWkRetsu unless hyoshiExecFlg is
 * set. It then passes that object through setExcelWkRetsu and tags it with the breakdown number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using DU = K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjExcelCreate;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Newtonsoft.Json;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// 基準面積を作成
        /// </summary>
        /// <returns></returns>
        private Tuple<string, decimal?> getKijunSuryo(int? kijunMensekiRendoKbn, bool flgKijunMensekiKanzan)
        {
            int? flgKanzan;
            decimal? kijunSuryo;
            // Kubun 1 and 2 take the unit flag from the property data; any other value, including
            // null, uses the export settings' own flag and quantity.
            switch (kijunMensekiRendoKbn)
            {
                case 1:
                    flgKanzan = projectBukenInf.KANZAN_KBN;
                    kijunSuryo = projectBukenInf.NOBEYUKA_MENSEKI;
                    break;
                case 2:
                    flgKanzan = projectBukenInf.KANZAN_KBN;
                    kijunSuryo = projectBukenInf.SEKO_MENSEKI;
                    break;
                default:
                    flgKanzan = dobjExcelCreate.KJN_SUTANI_KBN;
                    kijunSuryo = dobjExcelCreate.KIJUN_SU;
                    break;
            }
            var flgCalc = true; //TRUE:㎡換算

            //固定資産評価額の換算単位 0:坪, その他(null 1など): ㎡
            string strKijunTanni;
            decimal? resultKijunSuryo;
            // The unit label depends only on flgKanzan. flgKijunMensekiKanzan only decides whether
            // the quantity is multiplied or divided. A null flgKanzan fails the == 0 test and
            // takes the ㎡ branch.
            if (flgKijunMensekiKanzan == flgCalc)
            {
                if (flgKanzan == 0)
                {
                    strKijunTanni = "Ｔ";
                    // Example: a quantity of 100 becomes 330.579 before rounding. A null quantity
                    // stays null through the lifted arithmetic.
                    resultKijunSuryo = kijunSuryo * (decimal)3.30579;
                }
                else
                {
                    strKijunTanni = "㎡";
                    resultKijunSuryo = kijunSuryo;
                }
            }
            else
            {
                if (flgKanzan == 0)
                {
                    strKijunTanni = "Ｔ";
                    resultKijunSuryo = kijunSuryo;
                }
                else
                {
                    strKijunTanni = "㎡";
                    // Example: a quantity of 330.579 becomes 100.
                    resultKijunSuryo = kijunSuryo / (decimal)3.30579;
                }
            }

            // The value is rounded to 4 effective digits after the conversion, so both branches
            // are rounded the same way.
            resultKijunSuryo = CommonUtility.EffectiveDigit(resultKijunSuryo, 4);

            return Tuple.Create(strKijunTanni, resultKijunSuryo);
        }

        
        /// <summary>
        /// 明細内訳名称、摘要（列）生成および 明細内訳記号、摘要（行）追加（追加用）
        /// </summary>
        /// <param name="uchiwakeInf">内訳情報</param>
        /// <param name="uchiwakeDetail">内訳詳細</param>
        /// <returns>見積書Excel作成ワークレット情報Retsu</returns>
        private DObjMitsumorishoExcelWkRetsu editUchiwakeMeisaiTitle(UdtDatateikyoUchiwakeInfRet uchiwakeInf, UdtDatateikyoUchiwakeDetailRet uchiwakeDetail)
        {
            // rec starts as the shared field, and each AddRange below appends to its lists.
            var rec = mitsumorishoExcelWkRetsu;
            string uchiwakeNm = string.Empty;

            //内訳欄の再設定
            var mojiData = new DObjMitsumorishoTanitsuData();

                //データの内容を見積書へ表示
                if (uchiwakeDetail.UCHIWAKE_NM != null)
                {
                    // CRLF is normalized to LF so the split on "\n" below sees every line break.
                    uchiwakeNm = uchiwakeDetail.UCHIWAKE_NM.Replace("\r\n", "\n");

                    //見積書最終印刷文字数を超えてる場合
                    if (bukenSetei.MEISHO_MOJISU_KBN != null && (
                                                                bukenSetei.MEISHO_MOJISU_KBN != 64))
                    {
                        // Each line keeps only the first piece that SplitString returns for the
                        // configured width. A line that yields no piece becomes an empty string,
                        // so the number of lines is unchanged. A width value of 64 skips this
                        // trimming.
                        uchiwakeNm = string.Join("\n", (Regex.Split(uchiwakeNm, "\n").Select(x => CommonUtility.SplitString(x, bukenSetei.MEISHO_MOJISU_KBN.Value).FirstOrDefault() ?? string.Empty)).ToArray());
                    }
                }

                mojiData.mojiData = uchiwakeNm;
                mojiData.mojiEdit = uchiwakeNm;

            // The name is split into rows even when hyoshiExecFlg is set. Only the append is
            // skipped.
            var kaigyoInfo = reviseRow(mojiData, 0);
            if (!hyoshiExecFlg)
            {

                rec.nmE.AddRange(kaigyoInfo.mojiEdit);
                rec.nmD.AddRange(kaigyoInfo.mojiData);

            }

            // Comment colors are copied only under this option code. Otherwise rec keeps its
            // existing colors.
            if(((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COLOR_KBN)
            {
                rec.CommentColor = uchiwakeInf.UCHIWAKE_COMMENT_COLOR;
                rec.CommentColor2 = uchiwakeInf.UCHIWAKE_COMMENT_COLOR_2;
                
            }

            // 摘要欄の再設定
            var rowCnt = getMeisaiRowCnt();  // 明細の最大行数

            var tekiyoInfo = H000_FileExportCommon.GetUchiwakeNoTekiyo(datateikyoRet.UchiwakeTekiyoRetList, uchiwakeDetail);
            var editTekiyoInfo = getUchiwakeTekiyo(uchiwakeInf, tekiyoInfo);

            // The description rows depend on TEKIYO_KAISHI_KBN.
            kaigyoInfo = reviseTekiyoList(editTekiyoInfo, uchiwakeDetail.TEKIYO_KAISHI_KBN, 0);
            // Rows at index rowCnt and above are dropped, so the description never runs past the
            // detail's maximum row count.
            kaigyoInfo.mojiEdit = kaigyoInfo.mojiEdit.Where((x, y) => y < rowCnt).ToList();
            kaigyoInfo.mojiData = kaigyoInfo.mojiData.Where((x, y) => y < rowCnt).ToList();

            if (!hyoshiExecFlg)
            {


                rec.tekiyouE.AddRange(kaigyoInfo.mojiEdit);
                rec.tekiyouD.AddRange(kaigyoInfo.mojiData);

                
            }

            // 明細内訳タイトルの記号欄への記号設定処理
            createUchiwakeKigoInit(uchiwakeInf);

            #region 記号の設定

            mojiData = new DObjMitsumorishoTanitsuData()
            {
                mojiData = uchiwakeDetail.KIGO_NM,
                mojiEdit = uchiwakeDetail.KIGO_NM,
            };

            kaigyoInfo = reviseRow(mojiData, 0);

            if (!hyoshiExecFlg)
            {

                rec.kigoE.AddRange(kaigyoInfo.mojiEdit);
                rec.kigoD.AddRange(kaigyoInfo.mojiData);

            }
            #endregion

            // The extra blank row is added only when the setting is on and hyoshiExecFlg is not
            // set.
            if ( dobjExcelCreate.MEI_TITLE_JIGYOKUHAKU_FLG && !hyoshiExecFlg) setNextRowSpace(rec);

            // The row count passed in is the total of name rows gathered so far, counted after all
            // the appends above.
            rec = setExcelWkRetsu(rec, 0, rec.nmE.Count(), 4, true, true, false, uchiwakeInf.PRT_KINTOWARI_KBN);

            // createSeetName is taken from the shared field because setExcelWkRetsu returns the
            // object that rec now refers to.
            rec.createSeetName = mitsumorishoExcelWkRetsu.createSeetName;
            rec.uchiwakeNo = uchiwakeInf.UCHIWAKE_NO;
            // oyauchiwakeNo gets the same number as uchiwakeNo.
            rec.oyauchiwakeNo = uchiwakeInf.UCHIWAKE_NO;

            return rec;
        }
    }
}
