/*
 * Looks up sub-item records from the property's initial data and links a value edited on one
 * uchiwake or meisai row to the other rows that share its number and provisional number. Each
 * public RendoAll first asks the matching isRendoAll whether the property is supported and the
 * linkage condition holds. It then picks the target rows by MOTO_TEI_KBN. Finally it copies the
 * tekiyo lines, the BUGAKARI pair or the named property by reflection. All changes are made in
 * place on the shared UchiwakeCalc and MeisaiCalc lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Windows.Controls;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 内訳計算書 見積計算書 計算ロジッククラス
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region privateメソッド

        /// <summary>
        /// 諸経費科目名をコード指定、名称指定で取得する
        /// </summary>
        /// <param name="cdShumoku">種目コード</param>
        /// <param name="cdKamoku">科目コード</param>
        /// <param name="nmSaimoku">細目名</param>
        /// <returns>UdtReadSaimokuListRetデータ</returns>
        private UdtReadSaimokuListRet getSaimokuObjByName(string cdShumoku, string cdKamoku, string nmSaimoku)
        {
            // Searches in three steps, from most to least specific: codes plus name, then kamoku
            // code plus name, then name alone. Each step sorts by SHUMOKU_CD, KAMOKU_CD and
            // DISP_NO and takes the first row, so among several matches the lowest codes and
            // display order win. Returns null when no step matches.
            UdtReadSaimokuListRet retItem = null;
            // When cdKamoku is null, both code-based steps are skipped and only the name search
            // runs, even if cdShumoku is given.
            if(cdKamoku != null)
            {
                if(cdShumoku != null)
                {
                    // DefaultIfEmpty(null).First() yields null instead of throwing when nothing
                    // matches, which the following null check relies on.
                    retItem =BukenInitData.SaimokuList.Where(A =>
                        {
                            return A.SHUMOKU_CD == cdShumoku && 
                                A.KAMOKU_CD == cdKamoku &&
                                A.SAIMOKU_NM == nmSaimoku;
                        }).
                        OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).
                        DefaultIfEmpty(null).First();

                    if (retItem != null)
                    {
                        return retItem;
                    }
                }
                // Reached when cdShumoku is null or the three-key match found nothing; the shumoku
                // code is ignored here, so a row from any shumoku may be returned.
                retItem =BukenInitData.SaimokuList.Where(A =>
                    {
                        return A.KAMOKU_CD == cdKamoku && 
                            A.SAIMOKU_NM == nmSaimoku;
                    }).
                    OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).
                    DefaultIfEmpty(null).First();

                if (retItem != null)
                {
                    return retItem;
                }
            }
            // Last resort, reached when cdKamoku is null or both earlier steps failed; a row with
            // the same name under a different kamoku can be returned.
            retItem =BukenInitData.SaimokuList.Where(A =>
                {
                    return A.SAIMOKU_NM == nmSaimoku;
                }).
                OrderBy(A => A.SHUMOKU_CD).ThenBy(A => A.KAMOKU_CD).ThenBy(A => A.DISP_NO).
                DefaultIfEmpty(null).First();

            return retItem;
        }

        /// <summary>
        /// 種目コード、科目コード、細目コードを指定し、対応する細目名を取得する
        /// </summary>
        /// <param name="cdShumoku">種目コード</param>
        /// <param name="cdKamoku">科目コード</param>
        /// <param name="cdSaimoku">細目コード</param>
        /// <returns>細目名</returns>
        private string getSaimokuName(string cdShumoku, string cdKamoku, string cdSaimoku)
        {
            // Exact match on all three codes with no ordering, so if duplicates exist the first in
            // list order is used.
            UdtReadSaimokuListRet retItem = 
                    BukenInitData.SaimokuList.Where(A =>
                    { return A.SHUMOKU_CD == cdShumoku && A.KAMOKU_CD == cdKamoku && A.SAIMOKU_CD == cdSaimoku; }).
                    DefaultIfEmpty(null).First();

            // No match gives null rather than an empty name.
            if ( retItem == null ) { return null; }

            return retItem.SAIMOKU_NM;
        }

        #endregion

        #region publicメソッド
        /// <summary>
        /// 内訳の摘要名連動対象を全連動する
        /// </summary>
        /// <param name="udtDetail">内訳のUdtIOUchiwakeDetail</param>
        /// <param name="propName">連動対象属性</param>
        /// <returns>処理結果</returns>
        public bool RendoAll(UdtIOUchiwakeDetail udtDetail, string propName)
        {
            // For an unsupported property or an unmet linkage condition, no row is changed and
            // false is returned.
            if ( !isRendoAll(udtDetail, propName) ) { return false; }
            // 内訳項目の変更（全連動）
            List<UdtIOUchiwakeDetail> uchiwakeDetailList = 
                UchiwakeCalc.UchiwakeDetailList.Where(A =>{
                        return ( 
                            A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && 
                            A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                            A.MOTO_TEI_KBN != udtDetail.MOTO_TEI_KBN &&
                            !(new int[] { 90, 91, 92, 93 }).Contains((int)A.MOTO_TEI_KBN)
                            ); }
                    ).ToList();
            switch (propName)
            {
                case "TEKIYO_NM":
                    // The edited row's own tekiyo lines are the source; ToList fixes the set
                    // before it is renumbered and copied.
                    IEnumerable<UdtIOUchiwakeTekiyo> srcTekiyoList =
                        UchiwakeCalc.UchiwakeTekiyoList.Where(A =>{
                            return ( 
                                    A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                                    A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                                    A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                                    ); }
                        ).OrderBy(A => A.DISP_NO).ToList();
                    // Renumbers DISP_NO in place to 1..n in the current order, e.g. 2, 5, 9 become
                    // 1, 2, 3. This also changes those rows inside UchiwakeTekiyoList.
                    for (int i = 0; i < srcTekiyoList.Count(); i++)
                    {
                        UdtIOUchiwakeTekiyo tekiyo = srcTekiyoList.ElementAt(i);
                        tekiyo.DISP_NO = i + 1;
                    }

                    foreach (UdtIOUchiwakeDetail item in uchiwakeDetailList)
                    {
                        // TEKIYO_KAISHI_KBN is copied along with the lines so each target gets
                        // both from the same source row.
                        item.TEKIYO_KAISHI_KBN = udtDetail.TEKIYO_KAISHI_KBN;
                        copyUchiwakeTekiyo(item, srcTekiyoList);
                    }
                    break;
                default:
                    // Reached for KIGO_NM and UCHIWAKE_NM, the other names isRendoAll accepts. The
                    // value is read once by reflection and the same value is assigned to every
                    // target.
                    var value = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail);
                    foreach (UdtIOUchiwakeDetail item in uchiwakeDetailList)
                    {
                        item.GetType().GetProperty(propName).SetValue(item, value);
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// 明細の摘要名連動対象を全連動する
        /// </summary>
        /// <param name="udtDetail">明細のUdtIOMeisaiDetail</param>
        /// <param name="propName">連動対象属性</param>
        /// <returns>処理結果</returns>
        public bool RendoAll(UdtIOMeisaiDetail udtDetail, string propName)
        {
            if ( !isRendoAll(udtDetail, propName) ) { return false; }

            // 明細項目の変更（全連動)
            List<UdtIOMeisaiDetail> meisaiDetailList = null;
            // For MOTO_TEI_KBN 90–93, the targets are rows of the same meisai with that same
            // MOTO_TEI_KBN. These include the edited row itself if it is in MeisaiDetailList.
            if ( udtDetail.MOTO_TEI_KBN == 90 ||
                udtDetail.MOTO_TEI_KBN == 91 ||
                udtDetail.MOTO_TEI_KBN == 92 ||
                udtDetail.MOTO_TEI_KBN == 93 )
            {
                meisaiDetailList = 
                    MeisaiCalc.MeisaiDetailList.Where(A =>{
                        return ( A.MEISAI_NO == udtDetail.MEISAI_NO && 
                                A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                                A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN); }
                    ).ToList();
            }
            else
            {
                // Otherwise follows the uchiwake rule: rows with a different MOTO_TEI_KBN outside
                // 90–93.
                meisaiDetailList = 
                    MeisaiCalc.MeisaiDetailList.Where(A =>{
                        return ( A.MEISAI_NO == udtDetail.MEISAI_NO && 
                            A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                            A.MOTO_TEI_KBN != udtDetail.MOTO_TEI_KBN &&
                            !( new int[]{ 90, 91, 92, 93 }
                                ).Contains((int)A.MOTO_TEI_KBN)
                            ); }
                    ).ToList();
            }

            IEnumerable<UdtIOMeisaiTekiyo> srcTekiyoList;
            switch ( propName )
            {
                case "TEKIYO_NM":
                    srcTekiyoList =
                        MeisaiCalc.MeisaiTekiyoList.Where(A =>{
                            return ( 
                                A.MEISAI_NO == udtDetail.MEISAI_NO &&
                                A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO &&
                                A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                                ); }
                        ).OrderBy(A => A.DISP_NO).ToList();
                    // Same in-place renumbering to 1..n as for uchiwake tekiyo lines; the source
                    // rows in MeisaiTekiyoList change too.
                    for ( int i = 0; i < srcTekiyoList.Count(); i++ )
                    {
                        UdtIOMeisaiTekiyo tekiyo = srcTekiyoList.ElementAt(i);
                        tekiyo.DISP_NO = i + 1;
                    }

                    foreach (UdtIOMeisaiDetail item in meisaiDetailList)
                    {
                        item.TEKIYO_KAISHI_KBN = udtDetail.TEKIYO_KAISHI_KBN;
                        copyMeisaiTekiyo(item, srcTekiyoList);
                    }
                    break;
                // BUGAKARI copies both the formula and its value, so each target gets the pair
                // from the same source row.
                case "BUGAKARI":
                    foreach (UdtIOMeisaiDetail item in meisaiDetailList)
                    {
                        item.BUGAKARI_KEISANSHIKI = udtDetail.BUGAKARI_KEISANSHIKI;
                        item.BUGAKARI = udtDetail.BUGAKARI;
                    }
                    break;
                default:
                    // Reached for KIGO_NM, KOSU_SHUBETSU_CD and MEISAI_NM, read once by reflection
                    // and assigned to every target.
                    var value = udtDetail.GetType().GetProperty(propName).GetValue(udtDetail);
                    foreach (UdtIOMeisaiDetail item in meisaiDetailList)
                    {
                        item.GetType().GetProperty(propName).SetValue(item, value);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// 摘要連動対象の元訂正区分がすべて入力しているか
        /// </summary>
        /// <param name="udtDetail">内訳の対象行のUdtIOUchiwakeDetail構造体</param>
        /// <param name="propName">連動対象属性</param>
        /// <returns>true: すべて入力。false: すべて入力していない</returns>
        private bool isRendoAll(UdtIOUchiwakeDetail udtDetail, string propName)
        {
            int cnt = 0;
            int nullCnt = 0;
            // Each supported property maps to a column name passed to getUchiwakeRendoNullList.
            // Any other name returns false before anything is counted, which also keeps RendoAll's
            // reflection branch limited to known properties.
            switch (propName)
            {
                case "KIGO_NM":
                    nullCnt = getUchiwakeRendoNullList(udtDetail, "UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN").Count();
                    break;
                case "UCHIWAKE_NM":
                    nullCnt = getUchiwakeRendoNullList(udtDetail, "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN").Count();
                    break;
                case "TEKIYO_NM":
                    nullCnt = getUchiwakeRendoNullList(udtDetail, "UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN").Count();
                    break;
                default:
                    return false;
            }
            // Returns true only when the count from getUchiwakeRendoNullList equals the number of
            // rows in the same uchiwake. For example, 3 rows with 3 returned gives true, and 3
            // rows with 2 returned gives false.
            cnt = getUchiwakeDetailList(udtDetail).Count();
            if (cnt == nullCnt)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 摘要連動対象の元訂正区分がすべて入力しているか
        /// </summary>
        /// <param name="udtDetail">明細の対象行のUdtIOMeisaiDetail構造体</param>
        /// <param name="propName">連動対象属性</param>
        /// <returns>true: すべて入力。false: すべて入力していない</returns>
        private bool isRendoAll(UdtIOMeisaiDetail udtDetail, string propName)
        {
            int cnt = 0;
            int nullCnt = 0;
            switch (propName)
            {
                // KIGO_NM, BUGAKARI and KOSU_SHUBETSU_CD share the KIGO column, so one condition
                // governs all three.
                case "KIGO_NM":
                case "BUGAKARI":
                case "KOSU_SHUBETSU_CD":
                    nullCnt = getMeisaiRendoNullList(udtDetail, "MEISAI_KIGO_RENDO_MOTO_TEI_KBN").Count();
                    break;
                case "MEISAI_NM":
                    nullCnt = getMeisaiRendoNullList(udtDetail, "MEISAI_NM_RENDO_MOTO_TEI_KBN").Count();
                    break;
                case "TEKIYO_NM":
                    nullCnt = getMeisaiRendoNullList(udtDetail, "MEISAI_TEKI_RENDO_MOTO_TEI_KBN").Count();
                    break;
                default:
                    return false;
            }
            // Uses the same count comparison as the uchiwake overload, against the rows from
            // getMeisaiDetailList.
            cnt = getMeisaiDetailList(udtDetail).Count();
            if (cnt == nullCnt)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 同一内訳の項目をすべて取得する
        /// </summary>
        /// <param name="udtDetail">対象となるUdtIOUchiwakeDetail構造体</param>
        /// <returns>同一内訳（自分自身を含む）のUdtIOUchiwakeDetailのリスト</returns>
        private IEnumerable<UdtIOUchiwakeDetail> getUchiwakeDetailList(UdtIOUchiwakeDetail udtDetail)
        {
            // Matches on both numbers only, ignoring MOTO_TEI_KBN, so the edited row is counted if
            // it is in UchiwakeDetailList. ToList returns a snapshot, so later changes to that
            // list do not alter the result.
            IEnumerable<UdtIOUchiwakeDetail> uchiwakeDetailList =
                    UchiwakeCalc.UchiwakeDetailList.Where(A =>{
                        return ( 
                            A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO && 
                            A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO ); 
                        }
                    ).ToList();
            return uchiwakeDetailList;
        }
        #endregion
    }
}
