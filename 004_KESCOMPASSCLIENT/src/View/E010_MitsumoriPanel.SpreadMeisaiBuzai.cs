/*
 * Copies one picked record, curBuzai, and its detail record, recList, into one row of the
 * spreadMeisho grid, then recomputes the row's prices and amounts. First it picks one of five
 * ViewModel button settings (BtnBuzaiUpdate1 to 5) from the insert and exclusion modes, the
 * overwrite mode and curBuzai.UWAGAKI_KBN. Each setting gives, per item, an enable flag and an
 * OnOff flag that chooses between overwriting a cell and filling it only when empty. Items are
 * handled in a fixed order, and later steps read cells written by earlier ones, so reordering the
 * blocks changes the results. After the items come the labour hours, the purchase price from the
 * rate, the estimate amount, and the consumption-side quantity, price and amount; the row then
 * gets "U" in retsuUpdateCd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {

		/// <summary>
		/// Returns true on every path, including both early exits, so callers cannot use the result
		/// to tell a skipped row from a filled one. rowIdx must be a valid row of spreadMeisho.
		/// mojiNinshiki takes the comment and its colour from recList and lets curBuzai pick the
		/// button. fromHideDoubleClick allows the early exit under exclusion mode. changedupdateKbn
		/// keeps the screen's selected button instead of the one curBuzai asks for.
		/// </summary>
		private bool spreadMeisaiBuzai(int rowIdx, K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadBuzaiListRet curBuzai, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMeisaiRec recList, bool fromHideDoubleClick, bool isFromBuzaiScreen, bool changedupdateKbn, bool mojiNinshiki)
        {
            // A row without a meisai number is left untouched and still reported as success.
            if (spreadMeisho.Cells[rowIdx, retsuMeisaiNo.Index].Value == null)
            {
                // Nothing has been written yet, so the row keeps exactly what it held.
                return true;
            }

            // Each pair below is loaded from one button setting. The first value enables the item,
            // and 0 means it is never copied. A non-zero OnOff value overwrites whatever the cell
            // holds; 0 keeps an existing value and fills only an empty cell. The price pair is
            // read differently; see the 単価 block further down.
            string meisaiComment;
            int visibleTeiKakeritsuCode, visibleTeiKakeritsuCodeOnOff;
            int visibleKohiShubetsu, visibleKohiShubetsuOnOff;
            int visibleBugakari, visibleBugakariOnOff;
            int visibleMeisho, visibleMeishoOnOff;
            int visibleKikaku, visibleKikakuOnOff;
            int visibleTeika, visibleTeikaOnOff;
            int visibleKijunTanka, visibleKijunTankaOnOff;
            int visibleTani, visibleTaniOnOff;
            int visibleMeishoTekiyoCode, visibleMeishoTekiyoCodeOnOff;
            int visibleTanka, visibleTankaOnOff;

            // Nothing below reassigns result, so the final return is true as well.
            bool result = true;

            // Start from the button the screen has selected. The steps below may replace it, and
            // the last one that runs decides.
            int updateKbn = ViewModel.IsBuzaiUpdateMode;

            // kingaku is scratch space reused by every amount calculation below; its value means
            // nothing from one block to the next.
            decimal? kingaku = 0;

            // hasuChosei is the rounding code used for unit prices, and kinHasuChosei further down
            // is the one used for amounts; both are taken from recList, not from the grid cells.
            string hasuChosei = recList.MeisaiInf.HASU_CHOSEI_CD;

            // In insert mode the fifth button's settings (the switch default) are used, unless the
            // overwrite-mode step below replaces the choice.
            if (ViewModel.IsBuzaiInsertMode == 1)
            {
                // Value 4 lands in the switch default, which reads BtnBuzaiUpdate5.
                updateKbn = 4;
            }

            // This exit reads the five update flags on Win.MitViewModel, not on ViewModel. The row
            // is left unchanged only when recognition is off, exclusion mode is on, none of those
            // five flags is set, and the call comes from the hidden double-click.
            if (!mojiNinshiki && ViewModel.IsHaijo && !Win.MitViewModel.IsBuzaiUpdate1 && !Win.MitViewModel.IsBuzaiUpdate2 && !Win.MitViewModel.IsBuzaiUpdate3
                && !Win.MitViewModel.IsBuzaiUpdate4 && !Win.MitViewModel.IsBuzaiUpdate5)
            {
                if (fromHideDoubleClick)
                {
                    // Return before any cell is touched, so no change flag or update code is set
                    // on the row.
                    return true;
                }
            }
            // Under exclusion mode with none of ViewModel's five update flags set, the fifth
            // button's settings are used.
            if (ViewModel.IsHaijo)
            {
                if (!ViewModel.IsBuzaiUpdate1 && !ViewModel.IsBuzaiUpdate2 && !ViewModel.IsBuzaiUpdate3
                    && !ViewModel.IsBuzaiUpdate4 && !ViewModel.IsBuzaiUpdate5)
                {
                    // This can still be replaced by the overwrite-mode step that follows.
                    updateKbn = 4;
                }
            }
            //上書き区分から更新ボタンを決定
            if (mojiNinshiki || ViewModel.SelectedUwagakiMode == 0 || ViewModel.SelectedUwagakiMode == 2)
                {
                // UWAGAKI_KBN 1 to 5 maps to switch cases 0 to 4; for example, 3 gives 2, the
                // third button. A null, 0 or out-of-range value gives 0, the first button, because
                // a lifted comparison with null is false. This replaces any choice made for insert
                // or exclusion mode.
                updateKbn = curBuzai.UWAGAKI_KBN >= 1 && curBuzai.UWAGAKI_KBN <= 5 ? curBuzai.UWAGAKI_KBN.Value - 1 : 0;
                // changedupdateKbn restores the screen's selected button, overriding what curBuzai
                // asked for.
                if (changedupdateKbn)
                {
                    // Reads IsBuzaiUpdateMode again, so the insert and exclusion choices made
                    // above don't survive this branch either.
                    updateKbn = ViewModel.IsBuzaiUpdateMode;
                }
            }

            // Cases 0 to 3 load the first to fourth button settings. Case 4, and any other value
            // including negatives, falls to the default and loads the fifth. Each branch assigns
            // all twenty-one locals, which definite assignment requires before they are read
            // below.
            switch (updateKbn)
            {
                case 0:
                    meisaiComment = ViewModel.BtnBuzaiUpdate1_Comment;
                    visibleTeiKakeritsuCode = ViewModel.BtnBuzaiUpdate1_TeiKakeritsuCode;
                    visibleTeiKakeritsuCodeOnOff = ViewModel.BtnBuzaiUpdate1_TeiKakeritsuCodeOnOff;
                    visibleKohiShubetsu = ViewModel.BtnBuzaiUpdate1_KohiShubetsu;
                    visibleKohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate1_KohiShubetsuOnOff;
                    visibleBugakari = ViewModel.BtnBuzaiUpdate1_Bugakari;
                    visibleBugakariOnOff = ViewModel.BtnBuzaiUpdate1_BugakariOnOff;
                    visibleMeisho = ViewModel.BtnBuzaiUpdate1_Meisho;
                    visibleMeishoOnOff = ViewModel.BtnBuzaiUpdate1_MeishoOnOff;
                    visibleKikaku = ViewModel.BtnBuzaiUpdate1_Kikaku;
                    visibleKikakuOnOff = ViewModel.BtnBuzaiUpdate1_KikakuOnOff;
                    visibleTeika = ViewModel.BtnBuzaiUpdate1_Teika;
                    visibleTeikaOnOff = ViewModel.BtnBuzaiUpdate1_TeikaOnOff;
                    visibleKijunTanka = ViewModel.BtnBuzaiUpdate1_KijunTanka;
                    visibleKijunTankaOnOff = ViewModel.BtnBuzaiUpdate1_KijunTankaOnOff;
                    visibleTani = ViewModel.BtnBuzaiUpdate1_Tani;
                    visibleTaniOnOff = ViewModel.BtnBuzaiUpdate1_TaniOnOff;
                    visibleMeishoTekiyoCode = ViewModel.BtnBuzaiUpdate1_MeishoTekiyoCode;
                    visibleMeishoTekiyoCodeOnOff = ViewModel.BtnBuzaiUpdate1_MeishoTekiyoCodeOnOff;
                    visibleTanka = ViewModel.BtnBuzaiUpdate1_Tanka;
                    visibleTankaOnOff = ViewModel.BtnBuzaiUpdate1_TankaOnOff;
                    break;
                case 1:
                    meisaiComment = ViewModel.BtnBuzaiUpdate2_Comment;
                    visibleTeiKakeritsuCode = ViewModel.BtnBuzaiUpdate2_TeiKakeritsuCode;
                    visibleTeiKakeritsuCodeOnOff = ViewModel.BtnBuzaiUpdate2_TeiKakeritsuCodeOnOff;
                    visibleKohiShubetsu = ViewModel.BtnBuzaiUpdate2_KohiShubetsu;
                    visibleKohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate2_KohiShubetsuOnOff;
                    visibleBugakari = ViewModel.BtnBuzaiUpdate2_Bugakari;
                    visibleBugakariOnOff = ViewModel.BtnBuzaiUpdate2_BugakariOnOff;
                    visibleMeisho = ViewModel.BtnBuzaiUpdate2_Meisho;
                    visibleMeishoOnOff = ViewModel.BtnBuzaiUpdate2_MeishoOnOff;
                    visibleKikaku = ViewModel.BtnBuzaiUpdate2_Kikaku;
                    visibleKikakuOnOff = ViewModel.BtnBuzaiUpdate2_KikakuOnOff;
                    visibleTeika = ViewModel.BtnBuzaiUpdate2_Teika;
                    visibleTeikaOnOff = ViewModel.BtnBuzaiUpdate2_TeikaOnOff;
                    visibleKijunTanka = ViewModel.BtnBuzaiUpdate2_KijunTanka;
                    visibleKijunTankaOnOff = ViewModel.BtnBuzaiUpdate2_KijunTankaOnOff;
                    visibleTani = ViewModel.BtnBuzaiUpdate2_Tani;
                    visibleTaniOnOff = ViewModel.BtnBuzaiUpdate2_TaniOnOff;
                    visibleMeishoTekiyoCode = ViewModel.BtnBuzaiUpdate2_MeishoTekiyoCode;
                    visibleMeishoTekiyoCodeOnOff = ViewModel.BtnBuzaiUpdate2_MeishoTekiyoCodeOnOff;
                    visibleTanka = ViewModel.BtnBuzaiUpdate2_Tanka;
                    visibleTankaOnOff = ViewModel.BtnBuzaiUpdate2_TankaOnOff;
                    break;
                case 2:
                    meisaiComment = ViewModel.BtnBuzaiUpdate3_Comment;
                    visibleTeiKakeritsuCode = ViewModel.BtnBuzaiUpdate3_TeiKakeritsuCode;
                    visibleTeiKakeritsuCodeOnOff = ViewModel.BtnBuzaiUpdate3_TeiKakeritsuCodeOnOff;
                    visibleKohiShubetsu = ViewModel.BtnBuzaiUpdate3_KohiShubetsu;
                    visibleKohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate3_KohiShubetsuOnOff;
                    visibleBugakari = ViewModel.BtnBuzaiUpdate3_Bugakari;
                    visibleBugakariOnOff = ViewModel.BtnBuzaiUpdate3_BugakariOnOff;
                    visibleMeisho = ViewModel.BtnBuzaiUpdate3_Meisho;
                    visibleMeishoOnOff = ViewModel.BtnBuzaiUpdate3_MeishoOnOff;
                    visibleKikaku = ViewModel.BtnBuzaiUpdate3_Kikaku;
                    visibleKikakuOnOff = ViewModel.BtnBuzaiUpdate3_KikakuOnOff;
                    visibleTeika = ViewModel.BtnBuzaiUpdate3_Teika;
                    visibleTeikaOnOff = ViewModel.BtnBuzaiUpdate3_TeikaOnOff;
                    visibleKijunTanka = ViewModel.BtnBuzaiUpdate3_KijunTanka;
                    visibleKijunTankaOnOff = ViewModel.BtnBuzaiUpdate3_KijunTankaOnOff;
                    visibleTani = ViewModel.BtnBuzaiUpdate3_Tani;
                    visibleTaniOnOff = ViewModel.BtnBuzaiUpdate3_TaniOnOff;
                    visibleMeishoTekiyoCode = ViewModel.BtnBuzaiUpdate3_MeishoTekiyoCode;
                    visibleMeishoTekiyoCodeOnOff = ViewModel.BtnBuzaiUpdate3_MeishoTekiyoCodeOnOff;
                    visibleTanka = ViewModel.BtnBuzaiUpdate3_Tanka;
                    visibleTankaOnOff = ViewModel.BtnBuzaiUpdate3_TankaOnOff;
                    break;
                case 3:
                    meisaiComment = ViewModel.BtnBuzaiUpdate4_Comment;
                    visibleTeiKakeritsuCode = ViewModel.BtnBuzaiUpdate4_TeiKakeritsuCode;
                    visibleTeiKakeritsuCodeOnOff = ViewModel.BtnBuzaiUpdate4_TeiKakeritsuCodeOnOff;
                    visibleKohiShubetsu = ViewModel.BtnBuzaiUpdate4_KohiShubetsu;
                    visibleKohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate4_KohiShubetsuOnOff;
                    visibleBugakari = ViewModel.BtnBuzaiUpdate4_Bugakari;
                    visibleBugakariOnOff = ViewModel.BtnBuzaiUpdate4_BugakariOnOff;
                    visibleMeisho = ViewModel.BtnBuzaiUpdate4_Meisho;
                    visibleMeishoOnOff = ViewModel.BtnBuzaiUpdate4_MeishoOnOff;
                    visibleKikaku = ViewModel.BtnBuzaiUpdate4_Kikaku;
                    visibleKikakuOnOff = ViewModel.BtnBuzaiUpdate4_KikakuOnOff;
                    visibleTeika = ViewModel.BtnBuzaiUpdate4_Teika;
                    visibleTeikaOnOff = ViewModel.BtnBuzaiUpdate4_TeikaOnOff;
                    visibleKijunTanka = ViewModel.BtnBuzaiUpdate4_KijunTanka;
                    visibleKijunTankaOnOff = ViewModel.BtnBuzaiUpdate4_KijunTankaOnOff;
                    visibleTani = ViewModel.BtnBuzaiUpdate4_Tani;
                    visibleTaniOnOff = ViewModel.BtnBuzaiUpdate4_TaniOnOff;
                    visibleMeishoTekiyoCode = ViewModel.BtnBuzaiUpdate4_MeishoTekiyoCode;
                    visibleMeishoTekiyoCodeOnOff = ViewModel.BtnBuzaiUpdate4_MeishoTekiyoCodeOnOff;
                    visibleTanka = ViewModel.BtnBuzaiUpdate4_Tanka;
                    visibleTankaOnOff = ViewModel.BtnBuzaiUpdate4_TankaOnOff;
                    break;
                default:
                    meisaiComment = ViewModel.BtnBuzaiUpdate5_Comment;
                    visibleTeiKakeritsuCode = ViewModel.BtnBuzaiUpdate5_TeiKakeritsuCode;
                    visibleTeiKakeritsuCodeOnOff = ViewModel.BtnBuzaiUpdate5_TeiKakeritsuCodeOnOff;
                    visibleKohiShubetsu = ViewModel.BtnBuzaiUpdate5_KohiShubetsu;
                    visibleKohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate5_KohiShubetsuOnOff;
                    visibleBugakari = ViewModel.BtnBuzaiUpdate5_Bugakari;
                    visibleBugakariOnOff = ViewModel.BtnBuzaiUpdate5_BugakariOnOff;
                    visibleMeisho = ViewModel.BtnBuzaiUpdate5_Meisho;
                    visibleMeishoOnOff = ViewModel.BtnBuzaiUpdate5_MeishoOnOff;
                    visibleKikaku = ViewModel.BtnBuzaiUpdate5_Kikaku;
                    visibleKikakuOnOff = ViewModel.BtnBuzaiUpdate5_KikakuOnOff;
                    visibleTeika = ViewModel.BtnBuzaiUpdate5_Teika;
                    visibleTeikaOnOff = ViewModel.BtnBuzaiUpdate5_TeikaOnOff;
                    visibleKijunTanka = ViewModel.BtnBuzaiUpdate5_KijunTanka;
                    visibleKijunTankaOnOff = ViewModel.BtnBuzaiUpdate5_KijunTankaOnOff;
                    visibleTani = ViewModel.BtnBuzaiUpdate5_Tani;
                    visibleTaniOnOff = ViewModel.BtnBuzaiUpdate5_TaniOnOff;
                    visibleMeishoTekiyoCode = ViewModel.BtnBuzaiUpdate5_MeishoTekiyoCode;
                    visibleMeishoTekiyoCodeOnOff = ViewModel.BtnBuzaiUpdate5_MeishoTekiyoCodeOnOff;
                    visibleTanka = ViewModel.BtnBuzaiUpdate5_Tanka;
                    visibleTankaOnOff = ViewModel.BtnBuzaiUpdate5_TankaOnOff;
                    break;
            }

            //※が付いているコメント行を書き換えたら色を設定する
            if (spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Value as string == Resource.Display.TXT_CODE_NOT_INPUT ||
                spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Value as string == Resource.Display.TXT_NON_AGGREGATE_ISHIKI ||
                spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Value as string == Resource.Display.TXT_OVERLAPPING_ISHIKI ||
                spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Value as string == Resource.Display.TXT_ADDED_ISHIKI)
            {
                //色は初期化
                spreadMeisho.Cells[rowIdx, retsuMeisaiCommentColor.Index].Value = null;
                // When the comment cell holds one of the four marker texts tested above, both the
                // stored colour number and the visible background are cleared before a new comment
                // is written.
                spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Background = null;
            }

            /* コメント行はコメントと色のみ認識します*/
            if (mojiNinshiki)
            {
                // In character recognition mode the comment and its colour come from recList. The
                // colour number is turned into a brush through CommonUtility.Int2Color for the
                // background and also stored as a number in retsuMeisaiCommentColor.
                spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Value = recList.MeisaiInf.MEISAI_COMMENT;
                spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Background = new System.Windows.Media.SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color((int)recList.MeisaiInf.MEISAI_COMMENT_COLOR));
                spreadMeisho.Cells[rowIdx, retsuMeisaiCommentColor.Index].Value = recList.MeisaiInf.MEISAI_COMMENT_COLOR;
            }
            else
            {
                // Otherwise the comment set on the chosen button replaces the cell, whatever that
                // value is, including null.
                spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Value = meisaiComment;
            }

            ///メーカー品 属性区分の更新
            spreadMeisho.Cells[rowIdx, retsuSozaiKikiKbn.Index].Value = recList.MeisaiInf.SOZAI_KIKI_KBN;
            //端数調整コードのコピー
            hasuChosei = recList.MeisaiInf.HASU_CHOSEI_CD;
            // Both rounding codes are written before any price is computed. The consumption-side
            // steps at the end read the unit-price code back from this cell, not from the local.
            spreadMeisho.Cells[rowIdx, retsuHasuChoseiCd.Index].Value = recList.MeisaiInf.HASU_CHOSEI_CD;
            //金額端数調整コードのコピー
            string kinHasuChosei = recList.MeisaiInf.KIN_HASU_CHOSEI_CD;
            spreadMeisho.Cells[rowIdx, retsuKinHasuChoseiCd.Index].Value = recList.MeisaiInf.KIN_HASU_CHOSEI_CD;

            //単価小数桁数
            int? sryShosuKeta = spreadMeisho.Cells[rowIdx, retsuMeisaiTNShosuKeta0.Name].Value as int?;
            //消費単価小数桁数
            int? tnShosuKeta = spreadMeisho.Cells[rowIdx, retsuTNMeisaiShosuKeta1.Name].Value as int?;

            // Captured before the formula block writes retsuTeiKakeritsuCd, so the rate block
            // further down still sees whether the cell was empty on entry rather than after this
            // method filled it.
            bool teiKakeritsuCdEmpty = spreadMeisho.Cells[rowIdx, retsuTeiKakeritsuCd.Index].Value == null;

            //定計算式コード⇒定計算式名称
            if ((!string.IsNullOrEmpty(curBuzai.TEI_KAKERITSU_CD)) && visibleTeiKakeritsuCode != 0)
            {
                // With OnOff set the code is always written; with OnOff 0 only an empty code cell
                // is filled.
                if (visibleTeiKakeritsuCodeOnOff != 0 || spreadMeisho.Cells[rowIdx, retsuTeiKakeritsuCd.Index].Value == null)
                {
                    // The stored code has its surrounding spaces trimmed, while the lookup object
                    // below carries the code untrimmed.
                    spreadMeisho.Cells[rowIdx, retsuTeiKakeritsuCd.Index].Value = (curBuzai.TEI_KAKERITSU_CD == null) ? null : curBuzai.TEI_KAKERITSU_CD.Trim();
                    // A one-element list is built only to hand to WinBuzaiSelect.setTeiKakeName:
                    // it carries the formula code and the current name from retsuMeisaiNm0.
                    List<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMeisaiRec> dm = new List<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMeisaiRec>()
                {
                    new K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMeisaiRec()
                    {
                        MeisaiInf = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf()
                        {
                            TEI_KAKERITSU_CD = (curBuzai.TEI_KAKERITSU_CD != null) ? curBuzai.TEI_KAKERITSU_CD : null
                        },
                        MeisaiDetail = new List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail>()
                        {
                            new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail()
                            {
                                // MOTO_TEI_KBN 0 matches the filter this method uses on recList's
                                // details further down.
                                MOTO_TEI_KBN = 0 ,
                                MEISAI_NM = spreadMeisho.Cells[rowIdx, retsuMeisaiNm0.Index].Value as string
                            }
                        }
                    }
                };
                    // The name is not returned; it is read back from the same list object after
                    // the call.
                    WinBuzaiSelect.setTeiKakeName(dm);
                    // Whatever the call left in TEI_KAKERITSU_NM, including null, is written to
                    // the name cell.
                    string str = dm.First().MeisaiInf.TEI_KAKERITSU_NM;

                    spreadMeisho.Cells[rowIdx, retsuTeiKakeritsuNm.Index].Value = str;
                }
            }

            //定価のボタンが有効か
            if (curBuzai.TEIKA_KG != null && curBuzai.TEIKA_KG != 0)
            {
                // When the list price is disabled on this button, the block below, which also
                // rewrites the purchase price and both amounts, is skipped.
                if (visibleTeika != 0)
                {
                    // Overwrite when OnOff is set; otherwise write only when the current list
                    // price doesn't convert to a number.
                    if ((visibleTeikaOnOff != 0)
                    || convToNum(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value) == null)
                    {
                    // Three columns make up the list price: the number, the display text and a
                    // formula. The formula is cleared so the cell holds a plain copied value.
                    spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value = curBuzai.TEIKA_KG;
                    // "#,0" adds group separators and drops the fraction in the text only; for
                    // example, 12345 is shown as "12,345" under a culture that groups with commas.
                    spreadMeisho.Cells[rowIdx, retsuTeikaKgDisp.Index].Value = curBuzai.TEIKA_KG != null ? curBuzai.TEIKA_KG.Value.ToString("#,0") : null;

                    //表示単価式をブランクに
                    spreadMeisho.Cells[rowIdx, retsuTeikaKgKeisanshiki.Index].Value = null;

                    ///単価
                    //定価が存在していたら
                    if (spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value != null)
                    {
                        //仕入単価に定価をコピー
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value as decimal?;
                        // The purchase price is held twice: retsuMeisaiTN0Su as a decimal and
                        // retsuMeisaiTN0 as text with sryShosuKeta digits. Later amount steps
                        // parse the text column, so both columns must be updated together.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value as decimal?, sryShosuKeta);
                        //仕入単価の計算式を初期化
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;
                    }
                    else if (spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value != null)
                    {
                        //仕入単価に基準単価をコピー
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value as decimal?;
                        // Fallback to the base price when the row has no list price; its formula
                        // is cleared for the same reason.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value as decimal?, sryShosuKeta);
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;
                    }
                    else
                    {
                        // With neither price present, the number, the text and the formula of the
                        // purchase price are all emptied.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = null;
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = null;
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;
                    }

                    //数量と定価から定価金額を計算（切り捨て）
                    if (spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value != null)
                    {
                        // The list-price amount is quantity times list price, floored rather than
                        // rounded by a code. For example, 3 × 1234.5 = 3703.5 becomes 3703, while
                        // −3703.5 would become −3704. Cell values go through ToString and
                        // decimal.Parse, so non-numeric text in either cell throws
                        // FormatException.
                        kingaku = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value.ToString()) * decimal.Parse(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value.ToString()));
                        // Math.Floor goes toward negative infinity, so a negative amount moves
                        // away from zero.
                        kingaku = Math.Floor(kingaku.Value);
                        // The floored value is stored as a decimal, with no display column.
                        spreadMeisho.Cells[rowIdx, retsuTeikaKingaku.Name].Value = kingaku;
                    }
                    else
                    {
                        // Clearing the amount when quantity or list price is missing keeps an old
                        // amount from outliving its inputs.
                        spreadMeisho.Cells[rowIdx, retsuTeikaKingaku.Name].Value = null;
                    }

                    //基準単価の定価に対する比率
                    if (spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value != null)
                    {
                        // Ratio of base price to list price as a percentage. For example, base 800
                        // over list 1000 gives 800 / 1000 × 100 = 80.
                        if ((spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value != null) && (spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value != null))
                        {
                            // A zero list price stores null instead of dividing, which would throw
                            // DivideByZeroException.
                            if (decimal.Parse(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value.ToString()) != 0)
                            {
                                spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value.ToString()) / decimal.Parse(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value.ToString())) * 100;
                            }
                            else
                            {
                                spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                            }
                        }
                        else
                        {
                            // Without a base price there is nothing to compare, so the ratio is
                            // emptied.
                            spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                        }
                    }
                    else if (spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Name].Value != null)
                    {
                        if (spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Name].Value != null && (spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value != null))
                        {
                            // Without a list price the ratio is taken against retsuMeisaiTN90
                            // instead; for example, base 450 over 500 gives 90. A zero divisor
                            // again stores null.
                            if (decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Name].Value.ToString()) != 0)
                            {
                                //発注単価に対する基準単価の比率
                                spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value.ToString()) / decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Name].Value.ToString())) * 100;
                            }
                            else
                            {
                                spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                            }
                        }
                        else
                        {
                            spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                        }
                    }
                    else
                    {
                        // With neither divisor present the ratio is emptied.
                        spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                    }

                    //オプション時は端数調整コードを再設定
                    if ((Application.Current as App).OptionCode == ClientConstant.OPT_CODE.SYMETEC01)
                    {
                        // Under option code SYMETEC01 both rounding codes are copied from recList
                        // again, into the locals and into the cells.
                        kinHasuChosei = recList.MeisaiInf.KIN_HASU_CHOSEI_CD;
                        spreadMeisho.Cells[rowIdx, retsuKinHasuChoseiCd.Index].Value = recList.MeisaiInf.KIN_HASU_CHOSEI_CD;
                        hasuChosei = recList.MeisaiInf.HASU_CHOSEI_CD;
                        spreadMeisho.Cells[rowIdx, retsuHasuChoseiCd.Index].Value = recList.MeisaiInf.HASU_CHOSEI_CD;
                    }

                    //数量と単価から見積金額を計算
                    if (spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value != null)
                    {
                        // The estimate amount is quantity times the purchase-price text, rounded
                        // by MitsumoriCalc.HasuKeisan.AdjustNumeric with the amount code.
                        // decimal.Parse uses the current culture and accepts group separators, so
                        // grouped text parses.
                        kingaku = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value.ToString()) * decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value.ToString()));
                        kingaku = MitsumoriCalc.HasuKeisan.AdjustNumeric(kingaku, kinHasuChosei);
                        spreadMeisho.Cells[rowIdx, retsuMeisaiKG0.Name].Value = kingaku;
                    }
                    else
                    {
                        // The amount is emptied rather than left stale when either input is
                        // missing.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiKG0.Name].Value = null;
                    }

                    // 単価表示が不正だったので、修正 
                    spreadMeisho.Cells[rowIdx, retsuHenkoKbn4.Index].Value = 1;
                    }
                }
            }
            ///表題詳細 名称コード・摘要コード
            if ((!string.IsNullOrEmpty(curBuzai.MEISHO_CD)) && (!string.IsNullOrEmpty(curBuzai.TEKIYO_CD)) && visibleMeishoTekiyoCode != 0)
            {

                // By operator precedence this reads "OnOff set, or both code cells empty". With
                // OnOff 0 and only one of the two cells filled, neither code is written. The
                // (string) casts throw InvalidCastException if a cell holds a non-string value.
                if (visibleMeishoTekiyoCodeOnOff != 0 || string.IsNullOrEmpty((string)spreadMeisho.Cells[rowIdx, retsuMeishoCd.Index].Value) && string.IsNullOrEmpty((string)spreadMeisho.Cells[rowIdx, retsuTekiyoCd.Index].Value))
                {
                    // The name code and the description code are written together, so the pair
                    // stays consistent.
                    spreadMeisho.Cells[rowIdx, retsuMeishoCd.Index].Value = curBuzai.MEISHO_CD;
                    spreadMeisho.Cells[rowIdx, retsuTekiyoCd.Index].Value = curBuzai.TEKIYO_CD;
                }
            }

            ///単価
            if (visibleTanka == 0)
            {
                // 定価から初期化
                //仕入単価
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Index].Value = spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value as decimal?;
                // A price flag of 0 does not skip the item: both purchase and consumption prices
                // are reset from the list price, and become null when the list price is missing or
                // not a boxed decimal. The purchase text uses sryShosuKeta digits.
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Index].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value as decimal?, sryShosuKeta);
                spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Index].Value = null;

                //消費単価
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN1Su.Index].Value = spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value as decimal?;
                // The consumption text uses tnShosuKeta digits, read from its own column on entry.
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Index].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value as decimal?, tnShosuKeta);
                spreadMeisho.Cells[rowIdx, retsuTNMeisaiKeisanShiki1.Index].Value = null;

            }
            else if (visibleTankaOnOff == 0)
            {
                // With the flag on and OnOff 0, the reset happens only when convToNum of the
                // current purchase text compares equal to 0. A null result compares unequal, so it
                // does not trigger the reset.
                if (convToNum(spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Index].Value) == 0)
                {
                    //仕入単価
                    spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Index].Value = spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value as decimal?;
                    // Same reset as the flag-0 branch, limited to rows whose purchase price is
                    // zero.
                    spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Index].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value as decimal?, sryShosuKeta);
                    spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Index].Value = null;

                    //消費単価
                    spreadMeisho.Cells[rowIdx, retsuMeisaiTN1Su.Index].Value = spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value as decimal?;
                    spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Index].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Index].Value as decimal?, tnShosuKeta);
                    spreadMeisho.Cells[rowIdx, retsuTNMeisaiKeisanShiki1.Index].Value = null;

                }
            }

            ///表題詳細 品名
            //物件の名称の項目が埋まっていたら
            if (!string.IsNullOrEmpty(curBuzai.MOTO_NM) && visibleMeisho != 0)
            {
                //品名のチェックボックスがオフだったら
                if (visibleMeishoOnOff == 0)
                {
                    //品名の項目に物件の名称をコピー
                    if (checkIfNullOrEmpty(spreadMeisho.Cells[rowIdx, retsuMeisaiNm0.Index].Value))
                    {
                        // With OnOff 0 the name goes only into an empty name cell. Both name cells
                        // get the same text, and change flag 1 is set.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiNm0.Index].Value = curBuzai.MOTO_NM;
                        spreadMeisho.Cells[rowIdx, retsuMeisaiNm1.Index].Value = curBuzai.MOTO_NM;
                        spreadMeisho.Cells[rowIdx, retsuHenkoKbn1.Index].Value = 1;
                    }
                }
                else
                {
                    //品名の項目に物件の名称をコピー
                    spreadMeisho.Cells[rowIdx, retsuMeisaiNm0.Index].Value = curBuzai.MOTO_NM;
                    // With OnOff set the name overwrites both cells whatever they hold, and change
                    // flag 1 is set.
                    spreadMeisho.Cells[rowIdx, retsuMeisaiNm1.Index].Value = curBuzai.MOTO_NM;
                    spreadMeisho.Cells[rowIdx, retsuHenkoKbn1.Index].Value = 1;
                }

            }

            ///単価 定率
            //物件の定計算式コードの項目が埋まっていたら
            if ((!string.IsNullOrEmpty(curBuzai.TEI_KAKERITSU_CD)) && visibleTeiKakeritsuCode != 0)
            {
                // Uses the emptiness captured on entry, since the formula block above may have
                // just filled retsuTeiKakeritsuCd.
                if ((visibleTeiKakeritsuCodeOnOff != 0) || teiKakeritsuCdEmpty)
                {
                    //定価率を明細から取得して百分率で設定
                    K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail teiDetail = recList.MeisaiDetail.Where(i => i.MOTO_TEI_KBN == 0).FirstOrDefault();

                    // Only the first recList detail with MOTO_TEI_KBN 0 is used. With no such
                    // detail, the rate cells keep their old values.
                    if (teiDetail != null)
                    {
                        // The detail's rate is multiplied by 100 for both sides; for example, 0.75
                        // becomes 75. The price step further down divides it by 100 again.
                        spreadMeisho.Cells[rowIdx, retsuTeikaRT0.Index].Value = teiDetail.TEIKA_RT * 100;
                        spreadMeisho.Cells[rowIdx, retsuTeikaRT1.Index].Value = teiDetail.TEIKA_RT * 100;
                    }
                }
            }


            ///単価 単位名
            //物件の単位名の項目が埋まっていたら
            if (!string.IsNullOrEmpty(curBuzai.TANI_NM) && visibleTani != 0)
            {
                //単位名のチェックボックスがオフだったら
                if (visibleTaniOnOff == 0)
                {

                    // With OnOff 0 the unit is filled only when the purchase-side unit name is
                    // empty; the consumption-side cell is not tested.
                    if (checkIfNullOrEmpty(spreadMeisho.Cells[rowIdx, retsuTaniNm0.Index].Value))
                    {
                        // Unit codes and names are written in pairs to both sides, and change flag
                        // 3 is set.
                        spreadMeisho.Cells[rowIdx, retsuTaniCd0.Index].Value = curBuzai.TANI_CD;
                        spreadMeisho.Cells[rowIdx, retsuTaniCd1.Index].Value = curBuzai.TANI_CD;

                        spreadMeisho.Cells[rowIdx, retsuTaniNm0.Index].Value = curBuzai.TANI_NM;
                        spreadMeisho.Cells[rowIdx, retsuTaniNm1.Index].Value = curBuzai.TANI_NM;
                        spreadMeisho.Cells[rowIdx, retsuHenkoKbn3.Index].Value = 1;
                    }
                }
                else
                {

                    // With OnOff set both sides are overwritten regardless of their contents.
                    spreadMeisho.Cells[rowIdx, retsuTaniCd0.Index].Value = curBuzai.TANI_CD;
                    spreadMeisho.Cells[rowIdx, retsuTaniCd1.Index].Value = curBuzai.TANI_CD;

                    spreadMeisho.Cells[rowIdx, retsuTaniNm0.Index].Value = curBuzai.TANI_NM;
                    spreadMeisho.Cells[rowIdx, retsuTaniNm1.Index].Value = curBuzai.TANI_NM;
                    spreadMeisho.Cells[rowIdx, retsuHenkoKbn3.Index].Value = 1;

                }
            }

            ///単価 基準単価
            //物件のTNの項目が空でなかったら
            if (convToNum(curBuzai.TN_1) != 0 && convToNum(curBuzai.TN_1) != null)
            {
                if (convToNum(curBuzai.TN_1) != null && visibleKijunTanka != 0)
                {
                    //基準単価のチェックボックスがオンか、基準単価の値が空だったら
                    if (visibleKijunTankaOnOff != 0 || convToNum(spreadMeisho.Cells[rowIdx, retsuKijunTN.Index].Value) == null)
                    {
                    // Reached when OnOff is set or the current base price doesn't convert to a
                    // number. Its formula is cleared because the cell now holds a copied value.
                    spreadMeisho.Cells[rowIdx, retsuKijunTN.Index].Value = curBuzai.TN_1;
                    spreadMeisho.Cells[rowIdx, retsuKijunTNKeisanshiki.Index].Value = null;

                    // The display text uses sryShosuKeta digits.
                    spreadMeisho.Cells[rowIdx, retsuKijunTNDisp.Index].Value = ToStringByDigit(curBuzai.TN_1, sryShosuKeta);

                    // 定価があれば定価から初期化
                    if (spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value != null)
                    {
                        //定価の値をコピー
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value as decimal?;
                        // A list price, when present, takes precedence over the base price just
                        // written as the source of both unit prices.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value as decimal?, sryShosuKeta);
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;

                        // 消費単価の値もコピー
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN1Su.Name].Value = spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value as decimal?;
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Name].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value as decimal?, sryShosuKeta);
                        spreadMeisho.Cells[rowIdx, retsuTNMeisaiKeisanShiki1.Name].Value = null;

                    }
                    else if (spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value != null)
                    {
                        //基準単価の値をコピー
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value as decimal?;
                        // Without a list price both sides take the base price just written. This
                        // copy is null unless the cell holds a boxed decimal.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value as decimal?, sryShosuKeta);
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;

                        // 消費単価の値もコピー
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN1Su.Name].Value = spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value as decimal?;
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Name].Value = ToStringByDigit(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value as decimal?, tnShosuKeta);
                        spreadMeisho.Cells[rowIdx, retsuTNMeisaiKeisanShiki1.Name].Value = null;
                    }
                    else
                    {
                        // With neither price present, both sides' number, text and formula columns
                        // are emptied.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = null;
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = null;
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;

                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN1Su.Name].Value = null;
                        spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Name].Value = null;
                        spreadMeisho.Cells[rowIdx, retsuTNMeisaiKeisanShiki1.Name].Value = null;
                    }

                    //数量と基準単価の値が存在していたら基準金額を計算（切り捨て）
                    if (spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value != null)
                    {
                        // The base amount is quantity times base price, floored like the
                        // list-price amount; for example, 2.5 × 333 = 832.5 becomes 832.
                        kingaku = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value.ToString()) * decimal.Parse(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value.ToString()));
                        kingaku = Math.Floor(kingaku.Value);
                        spreadMeisho.Cells[rowIdx, retsuKijunKG.Name].Value = kingaku;
                    }
                    else
                    {
                        spreadMeisho.Cells[rowIdx, retsuKijunKG.Name].Value = null;
                    }

                    ///定価が存在していたら基準単価を定価で割って100を掛ける

                    if (spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value != null)
                    {

                        // Same percentage as in the list-price block, for example 800 / 1000 × 100
                        // = 80, with null on a zero divisor.
                        if (spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value != null && (spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value != null))
                        {
                            //ゼロ除算を確認
                            if (decimal.Parse(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value.ToString()) != 0)
                            {
                                //比率を％で返却
                                spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value.ToString()) / decimal.Parse(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value.ToString())) * 100;
                            }
                            else
                            {
                                spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                            }
                        }
                        else
                        {
                            spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                        }
                    }
                    else if (spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Name].Value != null)
                    {
                        //定価が存在していなかったので基準単価を発注単価で割って100を掛ける
                        if (spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Name].Value != null && (spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value != null))
                        {
                            //ゼロ除算を確認
                            if (decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Name].Value.ToString()) != 0)
                            {
                                //比率を％で返却
                                spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value.ToString()) / decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Name].Value.ToString())) * 100;
                            }
                            else
                            {
                                // A zero order price stores null instead of dividing.
                                spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                            }
                        }
                        else
                        {
                            spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                        }
                    }
                    else
                    {
                        spreadMeisho.Cells[rowIdx, retsuKijunTeika.Name].Value = null;
                    }

                    ///数量と単価の値が存在していたら見積金額も計算する
                    if (spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value != null && !string.IsNullOrEmpty(spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value as string))
                    {
                        //数量と単価を掛ける
                        kingaku = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value.ToString()) * decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value.ToString()));

                        //金額で端数を調整して
                        kingaku = MitsumoriCalc.HasuKeisan.AdjustNumeric(kingaku, kinHasuChosei);

                        //金額の値に結果を代入
                        spreadMeisho.Cells[rowIdx, retsuMeisaiKG0.Name].Value = kingaku;
                    }
                    else
                    {
                        // The estimate amount is emptied when quantity or purchase text is missing
                        // or empty.
                        spreadMeisho.Cells[rowIdx, retsuMeisaiKG0.Name].Value = null;
                    }
                    // 単価表示が不正だったので、修正 
                    spreadMeisho.Cells[rowIdx, retsuHenkoKbn6.Index].Value = 1;
                    }
                }
            }

            ///表題詳細 摘要
            if (!string.IsNullOrEmpty(curBuzai.MOTO_TEKIYO_NM) && visibleKikaku != 0)
            {
                //摘要のチェックボックスがオフだったら
                if (visibleKikakuOnOff == 0)
                {

                    // With OnOff 0 the description is filled only when empty. Only the
                    // purchase-side cell retsuTekiyoNm0 is written, and change flag 2 is set.
                    if (checkIfNullOrEmpty(spreadMeisho.Cells[rowIdx, retsuTekiyoNm0.Index].Value))
                    {
                        //摘要を物件からコピー
                        spreadMeisho.Cells[rowIdx, retsuTekiyoNm0.Index].Value = curBuzai.MOTO_TEKIYO_NM;
                        spreadMeisho.Cells[rowIdx, retsuHenkoKbn2.Index].Value = 1;
                    }
                }
                else
                {
                    //摘要を物件からコピー
                    spreadMeisho.Cells[rowIdx, retsuTekiyoNm0.Index].Value = curBuzai.MOTO_TEKIYO_NM;
                    // With OnOff set the description overwrites retsuTekiyoNm0 and change flag 2
                    // is set.
                    spreadMeisho.Cells[rowIdx, retsuHenkoKbn2.Index].Value = 1;

                }
            }
            // Labour data is reached through the first detail with MOTO_TEI_KBN 0.
            // DefaultIfEmpty(null) turns a missing detail into null rather than an exception, and
            // then the labour cells are not written.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail ms1 = recList.MeisaiDetail.Where(i => i.MOTO_TEI_KBN == 0).DefaultIfEmpty(null).FirstOrDefault();
            if (ms1 != null)
            {
                IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOKohiDetail> edadaN = recList.KohiDetail;
                K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOKohiDetail edada2;

                // The labour record is the first KohiDetail whose MEISAI_NO matches that detail's;
                // with no match nothing below is written.
                edada2 = edadaN.Where(i => i.MEISAI_NO == ms1.MEISAI_NO).FirstOrDefault();
                if (edada2 != null)
                {
                    string kohi = edada2.MEISHO_CD;
                    string tekiyo = edada2.TEKIYO_CD;
                    string kigou = edada2.KOSU_SHUBETSU_NM;
                    string kigouCd = edada2.KOSU_SHUBETSU_CD;

                    decimal? bugakari = edada2.BUGAKARI;
                    // The labour unit price is copied whenever a labour record is found,
                    // regardless of the button flags.
                    spreadMeisho.Cells[rowIdx, retsuRomuTN0.Index].Value = edada2.MST_ROMU_TN;

                    //工数種別に名称があるなら
                    if ((!string.IsNullOrEmpty(kigou)) && visibleKohiShubetsu != 0)
                    {
                        // This tests the displayed Text of the type-name cell rather than its
                        // Value; OnOff set overwrites regardless.
                        if (visibleKohiShubetsuOnOff != 0 || string.IsNullOrEmpty(spreadMeisho.Cells[rowIdx, retsuKohiShubetsuNm0.Index].Text))
                        {
                            // Name code, description code, type name and type code are written
                            // together, so they stay consistent.
                            spreadMeisho.Cells[rowIdx, retsuKohiMeishoCd0.Index].Value = kohi;
                            spreadMeisho.Cells[rowIdx, retsuKohiTekiyoCd0.Index].Value = tekiyo;
                            spreadMeisho.Cells[rowIdx, retsuKohiShubetsuNm0.Index].Value = kigou;
                            spreadMeisho.Cells[rowIdx, retsuKohiShubetsuCd0.Index].Value = kigouCd;
                        }
                    }

                    // Needs a bugakari that convToNum turns into a number, and the item enabled on
                    // this button.
                    if (convToNum(bugakari) != null && visibleBugakari != 0)
                    {
                        if (visibleBugakariOnOff != 0 || convToNum(spreadMeisho.Cells[rowIdx, retsuBugakari0.Index].Value) == null)
                        {
                        // A bugakari without a value stores 0 with no display or formula. A valued
                        // one is stored, mirrored into the display column through convToNum, and
                        // sets change flag 5.
                        if (!bugakari.HasValue)
                        {
                            spreadMeisho.Cells[rowIdx, retsuBugakari0.Index].Value = 0;
                            spreadMeisho.Cells[rowIdx, retsuBugakari0Disp.Index].Value = null;
                            spreadMeisho.Cells[rowIdx, retsuBugakariKeisanshiki.Index].Value = null;
                        }
                        else
                        {
                            spreadMeisho.Cells[rowIdx, retsuBugakari0.Index].Value = bugakari;
                            spreadMeisho.Cells[rowIdx, retsuBugakari0Disp.Index].Value = convToNum(spreadMeisho.Cells[rowIdx, retsuBugakari0.Index].Value);
                            spreadMeisho.Cells[rowIdx, retsuBugakariKeisanshiki.Index].Value = null;

                            // 単価表示が不正だったので、修正 
                            spreadMeisho.Cells[rowIdx, retsuHenkoKbn5.Index].Value = 1;
                        }
                        }
                    }
                }
            }

            //数量と歩掛が存在していたら工数を計算
            if (spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuBugakari0.Name].Value != null)
            {
                // Labour hours are quantity times bugakari with no rounding; for example, 4 × 0.25
                // = 1.00. This runs for every row reaching here, so a row missing either value has
                // its hours emptied.
                spreadMeisho.Cells[rowIdx, retsuKouSuu.Name].Value = decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value.ToString()) * decimal.Parse(spreadMeisho.Cells[rowIdx, retsuBugakari0.Name].Value.ToString());
            }
            else
            {
                spreadMeisho.Cells[rowIdx, retsuKouSuu.Name].Value = null;
            }

            /// 単価を定価率から計算して、端数調整コードで調整した値で更新
            //定価と定価率が存在していたら
            if (spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuTeikaRT0.Name].Value != null)
            {
                //定価と定価率を乗算して

                kingaku = ((decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuTeikaKg.Name].Value.ToString()) * (decimal.Parse(spreadMeisho.Cells[rowIdx, retsuTeikaRT0.Name].Value.ToString()) / 100)));
                //仕入単価の値を置き換える

                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = MitsumoriCalc.HasuKeisan.AdjustNumeric(kingaku, hasuChosei);

                //仕入単価の表示の値を置き換え
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = ToStringByDigit(MitsumoriCalc.HasuKeisan.AdjustNumeric(kingaku, hasuChosei), sryShosuKeta);
                //仕入単価の計算式の値をブランクに
                spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;
            }
            else if (spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuTeikaRT0.Name].Value != null)
            {
                //基準単価と定価率を乗算して

                kingaku = ((decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuKijunTN.Name].Value.ToString()) * (decimal.Parse(spreadMeisho.Cells[rowIdx, retsuTeikaRT0.Name].Value.ToString()) / 100)));
                //仕入単価の値を置き換える
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = MitsumoriCalc.HasuKeisan.AdjustNumeric(kingaku, hasuChosei);
                //仕入単価の表示の値を置き換える
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = ToStringByDigit(MitsumoriCalc.HasuKeisan.AdjustNumeric(kingaku, hasuChosei), sryShosuKeta);
                //仕入単価の計算式の値をブランクに
                spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;
            }
            else
            {
                //仕入単価の表示と編集の計算式の値をブランクに
                spreadMeisho.Cells[rowIdx, retsuMeisaiTNKeisanShiki0.Name].Value = null;
                // This step runs whatever happened above. With a rate in retsuTeikaRT0, the
                // purchase price becomes list price (or else base price) × rate / 100, rounded
                // with hasuChosei; for example, 1000 × 75 / 100 = 750. Without a rate, the number,
                // text and formula of the purchase price are emptied, even if the list-price or
                // base-price block above had just filled them.
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value = null;
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0Su.Name].Value = null;
            }

            //数量と単価の値が空でなかったら見積金額の値を計算して、金額端数調整コードで丸める
            if (spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value != null && !string.IsNullOrEmpty(spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value as string))
            {

                // The estimate amount is recomputed from the final purchase price, replacing any
                // amount written by the blocks above. It needs a non-empty purchase text and is
                // rounded with kinHasuChosei, for example 3 × 750 = 2250.
                kingaku = (decimal)(decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value.ToString()) * decimal.Parse(spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value.ToString()));

                //金額で端数を調整して

                kingaku = MitsumoriCalc.HasuKeisan.AdjustNumeric(kingaku, kinHasuChosei);

                //金額の値に結果を代入
                spreadMeisho.Cells[rowIdx, retsuMeisaiKG0.Name].Value = kingaku;
            }
            else
            {
                // An empty purchase price or quantity leaves the estimate amount empty.
                spreadMeisho.Cells[rowIdx, retsuMeisaiKG0.Name].Value = null;
            }

            //デフォルト数量の設定があるなら数量を算出
            if (BukenSeteiDetail.First(x => x.MOTO_TEI_KBN == 1).DEFAULT_SU_MOTO_TEI_KBN == 0)
            {
                // BukenSeteiDetail needs an entry with MOTO_TEI_KBN 1; First throws
                // InvalidOperationException otherwise, here and in the next setting check. When
                // its DEFAULT_SU_MOTO_TEI_KBN is 0, the consumption quantity is the purchase
                // quantity × retsuMeisaiSuRT1 through Win.decMultiplication, then passed to
                // MitsumoriCalc.marumeSuryo with the row's consumption unit cell.
                var multi = Win.decMultiplication(spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Name].Value as decimal?, spreadMeisho.Cells[rowIdx, retsuMeisaiSuRT1.Name].Value as decimal?);
                multi = MitsumoriCalc.marumeSuryo(rowIdx, multi, spreadMeisho[rowIdx, retsuTaniNm1.Name]);
                spreadMeisho.Cells[rowIdx, retsuMeisaiSu1.Name].Value = multi;
                // The display uses "F" plus this row's digit count from
                // meisaiUndoRedo.spreadMeisaiDb, or 0 when that is null; for example, 12.3 with 2
                // digits shows "12.30". A null quantity empties the display.
                spreadMeisho.Cells[rowIdx, retsuMeisaiSu1Disp.Name].Value = multi == null ? null : multi.Value.ToString("F" + (meisaiUndoRedo.spreadMeisaiDb[rowIdx].MEISAI_SU_SHOSU_KETA_1 ?? 0));
                spreadMeisho.Cells[rowIdx, retsuKeisanShiki1.Name].Value = null;
            }

            //デフォルト単価の設定があれば単価を算出
            if (BukenSeteiDetail.First(x => x.MOTO_TEI_KBN == 1).DEFAULT_TN_MOTO_TEI_KBN == 0)
            {
                // The purchase price is read as text and parsed with decimal.TryParse. Null, empty
                // or non-numeric text leaves the consumption price as it was, not emptied.
                var tanka = spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Name].Value as string;

                decimal tankaDec;
                if (decimal.TryParse(tanka, out tankaDec))
                {
                    // The consumption price is the purchase price × retsuTankaKakeRT1 through
                    // Win.decMultiplication, with the unit-price rounding code from the cell. Its
                    // text uses tnShosuKeta digits.
                    var kakeTanka = Win.decMultiplication(tankaDec, spreadMeisho.Cells[rowIdx, retsuTankaKakeRT1.Name].Value as decimal?, spreadMeisho.Cells[rowIdx, retsuHasuChoseiCd.Name].Value as string);

                    spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Name].Value = ToStringByDigit(kakeTanka, tnShosuKeta);
                    spreadMeisho.Cells[rowIdx, retsuMeisaiTN1Su.Name].Value = kakeTanka;
                    spreadMeisho.Cells[rowIdx, retsuTNMeisaiKeisanShiki1.Name].Value = null;
                }
            }

            //消費側の金額の計算
            if (spreadMeisho.Cells[rowIdx, retsuMeisaiSu1.Name].Value != null && spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Name].Value != null)
            {
                // The (string) cast throws InvalidCastException if retsuMeisaiTN1 holds a
                // non-string value. Text that doesn't parse leaves retsuTNMeisaiKG1 unchanged
                // rather than emptying it.
                var tanka = (string)spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Name].Value;
                decimal tankaDec;
                if (decimal.TryParse(tanka, out tankaDec))
                {
                    // The consumption amount gets the unit-price rounding code from
                    // retsuHasuChoseiCd, not the amount code used for the purchase-side amount.
                    var tankaKg = Win.decMultiplication(spreadMeisho[rowIdx, retsuMeisaiSu1.Name].Value as decimal?, tankaDec, spreadMeisho.Cells[rowIdx, retsuHasuChoseiCd.Name].Value as string);
                    spreadMeisho.Cells[rowIdx, retsuTNMeisaiKG1.Name].Value = tankaKg;
                }
            }
            else
            {
                // The consumption amount is emptied when quantity or price is missing.
                spreadMeisho.Cells[rowIdx, retsuTNMeisaiKG1.Name].Value = null;
            }

            //明細種別区分を代入
            spreadMeisho.Cells[rowIdx, retsuMeisaiShubetsuKbn.Name].Value = recList.MeisaiInf.MEISAI_SHUBETSU_KBN;

            //取込マスタの名称と規格を代入
            var meisaiDetailZero = recList.MeisaiDetail.Where(A => A.MOTO_TEI_KBN == 0).DefaultIfEmpty(null).First();
            // The master name and spec come from the first MOTO_TEI_KBN 0 entries of MeisaiDetail
            // and MeisaiTekiyo. DefaultIfEmpty(null).First gives null when there are none, and the
            // cell is then emptied.
            spreadMeisho.Cells[rowIdx, retsuTorMstMeisho.Index].Value = (meisaiDetailZero == null) ? null : meisaiDetailZero.MEISAI_NM;

            var meisaiTekiyo = recList.MeisaiTekiyo.Where(A => A.MOTO_TEI_KBN == 0).DefaultIfEmpty(null).First();
            // Same pattern for the description list; a missing entry empties retsuTorMstKikaku.
            spreadMeisho.Cells[rowIdx, retsuTorMstKikaku.Index].Value = (meisaiTekiyo == null) ? null : meisaiTekiyo.TEKIYO_NM;

            // Each row that gets this far has "U" written to retsuUpdateCd, whether or not any
            // item above was copied.
            spreadMeisho.Cells[rowIdx, retsuUpdateCd.Index].Value = "U";

            return result;
        }
    }
}
