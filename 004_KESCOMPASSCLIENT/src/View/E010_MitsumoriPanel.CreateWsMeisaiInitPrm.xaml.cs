/*
 * Part of the estimate detail panel with two jobs: greying out cells of a detail grid row
 * according to its exclusion flags, and building the web-service parameter used to create new
 * detail lines from selected material data. The grey-out method reads boolean flag columns of one
 * row and paints fixed column groups with the panel's grey brush. The parameter builder checks
 * whether the detail grid is visible to choose its sources. It takes the starting provisional
 * detail number and the parent breakdown number either from the grid's active row or from
 * DataControl and OyaUchiwakeNo. It then emits one numbered entry for each repeat, selected
 * material and construction entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    #region 見積明細パネル
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// param 行インデックス
        /// </summary>
        private void setRowHaijoMeisaiSpreadColor(int rowIdx)
        {

            CellCollection sprCells = spreadMeisho.Cells;

            #region 明細ブレイク①排除
            // `is true` only matches a boxed bool true, so null, false or any non-bool value
            // leaves the group untouched; the blocks are independent, and none of them resets a
            // cell back to a normal colour.
            if (spreadMeisho.Rows[rowIdx].Cells[retsuHaijoFlg0.Index].Value is true)
            {
                sprCells[rowIdx, retsuKingakuTaishougaiMeisho.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiNm0.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTekiyoNm0.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiSu0.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiSu0Disp.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTaniNm0.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiTN0.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiKG0.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiBiko.Index].Background = this.grayColor;
            }
            #endregion

            #region 明細ブレイク①内訳注明排除
            // Second flag group; it is checked on its own, so a row can have this group greyed
            // while the first group keeps its colour.
            if (spreadMeisho.Rows[rowIdx].Cells[retsuHaijoFlg1.Index].Value is true)
            {
                sprCells[rowIdx, retsuKinTaishoNm1.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiNm1.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTeikyoNm1.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiSu1Disp.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTaniNm1.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiTN1.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTNMeisaiKG1.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiBiko1.Index].Background = this.grayColor;
            }
            #endregion

            #region 明細ブレイク①取注明排除
            // Third group, driven by retsuHijoFlg90; this flag is not part of the combined check
            // further down.
            if (spreadMeisho.Rows[rowIdx].Cells[retsuHijoFlg90.Index].Value is true)
            {
                sprCells[rowIdx, retsuTorikomiTeiKakeritsuCd.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTorikomiKohiShubetsuCd.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTorikomiBugakari.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiNm90.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTeikyoNm90.Index].Background = this.grayColor; ;
                sprCells[rowIdx, retsuMeisaiSu90.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTaniNm90.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuMeisaiTN90.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuTNKG90.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuToriTeika.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuToriBiko1.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuToriBiko2.Index].Background = this.grayColor;
                sprCells[rowIdx, retsuToriBiko3.Index].Background = this.grayColor;
            }
            #endregion

            #region 明細ブレイク①、明細ブレイク①内訳注明①、明細ブレイク①内訳注明①以外
            // The shared columns are greyed only when all ten flags are true; because Flg0 and
            // Flg1 are included, any row reaching this block has also had the first two groups
            // greyed.
            if (sprCells[rowIdx, retsuHaijoFlg0.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1Yobi1.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1Yobi2.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1Yobi3.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1Yobi4.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1Yobi51.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1Yobi6.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1Yobi7.Index].Value is true &&
                sprCells[rowIdx, retsuHaijoFlg1Yobi8.Index].Value is true)
            {
                {
                    // Columns common to every break are painted only in this all-flags-excluded
                    // case.
                    sprCells[rowIdx, retsuUchiwakeNmPath.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuYakanKubun.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuTeiKakeritsuCd.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuKohiShubetsuCd0.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuBugakari0Disp.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuKijunTNDisp.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuTeikaKgDisp.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuSekoMeisho.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuYotoMeisho.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuKijunKG.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuTeikaKingaku.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuKouSuu.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuTorMstMeisho.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuTorMstKikaku.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuKijunTeika.Index].Background = this.grayColor;
                    sprCells[rowIdx, retsuTeikaRT0.Index].Background = this.grayColor;

                    // コメントの背景処理は色付きのではない場合のみ排除色にする
                    if (spreadMeisho.Rows[rowIdx].Cells[retsuMeisaiCommentColor.Index].Value == null)
                    {
                        sprCells[rowIdx, retsuMeisaiComment.Index].Background = this.grayColor;
                    }
                    // コメントの背景処理は色付きのではない場合のみ排除色にする
                    if (spreadMeisho.Rows[rowIdx].Cells[retsuMeisaiCommentColor2.Index].Value == null)
                    {
                        // The second comment column is tested against its own colour column, so
                        // one comment can turn grey while the other keeps its highlight.
                        sprCells[rowIdx, retsuMeisaiComment2.Index].Background = this.grayColor;
                    }
                }
            }
            #endregion
        }
        #region メソッド(非同期)
        #region 明細単位の初期値を非同期でセット
        /// <summary>
        /// 明細単位の初期値を非同期でセットします。
        /// </summary>
        /// <param name="selectBuzai">部材情報</param>
        /// <param name="selectRowCnt">対象の部材件数</param>
        /// <param name="isInsert">明細の挿入を行う場合true</param>
        private async Task<IEnumerable<DObjMeisaiRec>> makeMeisaiInitialDataAsync(DObjSelectBuzaiData selectBuzai, int selectRowCnt, bool isInsert = false)
        {
            // Parameter building happens before the await, so the grid's active row and visibility
            // are read at call time, not after the server responds.
            // 明細生成呼び出し
            // The isInsert argument plays no part here; the result is whatever detail records the
            // server returned for the created lines.
            return await this.getMeisaiInitDataAsync(selectBuzai, selectRowCnt, isInsert);
        }
        #endregion
        #endregion
        #region メソッド
        #region 明細作成時のパラメータ生成
        /// <summary>
        /// 明細作成時のパラメータ生成を行います。
        /// </summary>
        /// <param name="selectBuzai">部材情報</param>
        /// <param name="selectRowCnt">対象の部材件数</param>
        /// <returns>明細作成時のパラメータ</returns>
        private WsMeisaiInitPrm createWsMeisaiInitPrm(DObjSelectBuzaiData selectBuzai, int selectRowCnt)
        {
            // A fresh instance is assigned on every iteration before it is added, so list entries
            // never share an object.
            UdtMeisaiInfInitialPrm prm = null;
            List<UdtMeisaiInfInitialPrm> prmList = new List<UdtMeisaiInfInitialPrm>();

            // Both values stay nullable; if the numbering source returns null, the lifted `+= 1`
            // keeps it null, and every entry gets a null provisional number.
            long? startKariMeisaiNo = null;
            long? oyaNo = null;

            // 編集可能状態
            if (this.spreadMeisho.IsVisible == true)
            {
                startKariMeisaiNo = DataControl.GetKariMeisaiNoMeisaiAll();
                // Requires an active row, and the cell must hold a boxed long or null; unboxing
                // any other numeric type here throws InvalidCastException.
                oyaNo = (long?)this.spreadMeisho.ActiveRow.Cells[this.retsuUchiwakeNo.Index].Value;
            }
            else
            {
                // With the grid hidden, numbering comes from the plain provisional-number call and
                // the parent is the panel's own OyaUchiwakeNo.
                startKariMeisaiNo = DataControl.GetKariMeisaiNo();
                oyaNo = this.OyaUchiwakeNo;
            }
            // Read once, so every generated entry gets the same inside/outside division.
            int? naigaiKbn = DataControl.GetDefaultNaigaiKbn().HANYO_MEISHO_KBN;
            UdtReadYotoListRet yotoInf = selectBuzai.YotoInf;   // 用途情報取得

            // The whole material set is repeated selectRowCnt times; zero or a negative count
            // yields an empty list. Example: count 2, three materials and two construction entries
            // give 2×3×2 = 12 entries, numbered start to start+11.
            for (int i = 1; i <= selectRowCnt; i++)
            {
                foreach (var item in selectBuzai.SelectBuzaiInf)
                {
                    // An entry is made per construction code only when the list is non-null and
                    // non-empty; otherwise each material gets a single entry without SEKO_CD.
                    if (selectBuzai.SekoInf != null && selectBuzai.SekoInf.Count() > 0)
                    {
                        foreach (var sekou in selectBuzai.SekoInf)
                        {
                            prm = new UdtMeisaiInfInitialPrm();
                            // 工事情報から取得
                            prm.BUKEN_NO = selectBuzai.BukenInf.BUKEN_NO;
                            // Still unset at this point; only the provisional number identifies
                            // the new line.
                            prm.MEISAI_NO = null;
                            prm.KARI_MEISAI_NO = startKariMeisaiNo;
                            prm.UCHIWAKE_NO = oyaNo;
                            prm.MEISHO_CD = item.MEISHO_CD;
                            prm.TEKIYO_CD = item.TEKIYO_CD;
                            prm.SEKO_CD = sekou.SEKO_CD;
                            prm.NAIGAI_KBN = naigaiKbn;

                            // Without usage information YOTO_CD keeps the type's default value.
                            if (yotoInf != null)
                            {
                                prm.YOTO_CD = yotoInf.YOTO_CD;
                            }

                            prmList.Add(prm);

                            // The number is advanced after every added entry, so numbering runs on
                            // across materials and repeats and never restarts per loop.
                            startKariMeisaiNo += 1;
                        }
                    }
                    else
                    {
                        // Same fields as the construction branch apart from SEKO_CD.
                        prm = new UdtMeisaiInfInitialPrm();
                        // 工事情報から取得
                        prm.BUKEN_NO = selectBuzai.BukenInf.BUKEN_NO;
                        prm.MEISAI_NO = null;                             // 明細番号(新規のためnull)
                        prm.KARI_MEISAI_NO = startKariMeisaiNo;           //try.TR_BUKEN.KARI_MEISAI_NOと引数のItemCntを足してセット
                        prm.UCHIWAKE_NO = oyaNo;
                        prm.MEISHO_CD = item.MEISHO_CD;                   // 部材情報からセットした名称CDをセットする
                        prm.TEKIYO_CD = item.TEKIYO_CD;                   //覚書のTEKIYO_CD
                        prm.NAIGAI_KBN = naigaiKbn;

                        if (yotoInf != null)
                        {
                            prm.YOTO_CD = yotoInf.YOTO_CD;
                        }

                        prmList.Add(prm);

                        startKariMeisaiNo += 1;           //try.TR_BUKEN.KARI_MEISAI_NOと引数のItemCntを足してセット
                    }
                    
                }
            }

            // Everything that was gathered goes into a single request object.
            WsMeisaiInitPrm WsPrm = new WsMeisaiInitPrm();
            WsPrm.MeisaiInfInitList = prmList;
            // 外部見積として作成する→固定で1
            WsPrm.gaibu = 1;
            // 部材情報明細のアクティブ行を基に、子内訳情報を登録
            if (this.spreadMeisho.IsVisible == true)
            {
                // 子内訳情報を作成
                WsPrm.OyaUchiwakeInf = new UdtIOUchiwakeInf();
                // Each code is copied as a string only when the cell has a value; a null cell
                // leaves that field unset.
                if (this.spreadMeisho.ActiveRow.Cells[this.retsuShumokuCd.Index].Value != null)
                {
                    WsPrm.OyaUchiwakeInf.SHUMOKU_CD = this.spreadMeisho.ActiveRow.Cells[this.retsuShumokuCd.Index].Value.ToString();
                }
                if (this.spreadMeisho.ActiveRow.Cells[this.retsuKamokuCd.Index].Value != null)
                {
                    WsPrm.OyaUchiwakeInf.KAMOKU_CD = this.spreadMeisho.ActiveRow.Cells[this.retsuKamokuCd.Index].Value.ToString();
                }
            }
            // 内訳パネル経由で明細を作成する場合
            else
            {
                // First() throws InvalidOperationException if the parent breakdown list is empty,
                // so this path needs at least one entry loaded.
                WsPrm.OyaUchiwakeInf = DataControl.MeisaiData.OyaUchiwakeList.First();
            }
            // Nothing is sent from here; the caller passes this object on to the server.
            return WsPrm;
        }
        #endregion
        #endregion
    }
    #endregion
}
