/*
 * Builds the candidate-selection popup for a spread cell in the estimate input window, or returns
 * null when no popup should open. It switches on the referenced table of the column's definition
 * to choose the candidate list and two property names: one shown to the user and one used as the
 * bound value. Candidates come from the window's MitsumoriInitData, from the active panel's
 * BukenInitData, from a maker list fetched asynchronously on first use, or from per-cell helper
 * methods. Some columns are first gated by the state of the row under the cell. The window is
 * placed at the cell's screen position and sized to the cell width, then returned without being
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Ｅ０１０＿０１０＿見積入力ボックス
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// 汎用選択画面を表示する
        /// </summary>
        /// <returns>汎用選択画面</returns>
        private async Task<E010_020_SelectHanyo> ShowHanyoWindow(Cell cell, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf colInf)
        {
            E010_020_SelectHanyo wHanyo;
            // tmpHanyoNameList holds the candidates for the popup. pvKey names the displayed
            // property and bvKey names the value property. Every case that reaches the constructor
            // at the end assigns all three; the other cases return null before then.
            IEnumerable<object> tmpHanyoNameList = null;
            String pvKey = null, bvKey = null;
            // These typed locals are created only so that CommonUtility.GetPropertyName can read a
            // property name from a lambda over them. Their field values are never used.
            UdtHanyoNameRet udtHanyo;
            UdtHanyoSuchiRet udtHanyoSuchi;
            UdtMstTani udtTani;
            UdtMstKyouryokuGyousha udtKyouryokuGyousha;
            UdtMstBui udtBui;
            UdtMstMeishoBunrui udtMeisho;
            UdtMstChotatsuBunrui udtChotatsu;
            UdtMstTeiKakeritsuB udtTeiKakeritsu;
            UdtReadMakerListRet udtMaker;
            UdtMstHasuKbn udtHasuKbn;
            UdtYakanKbnB udtYakanKbnB;
            UdtKingakuTaishogaiB udtKingakuTaishogaiB;
            UdtReadShumokuListRet udtShumoku;
            UdtReadKamokuListRet udtKamoku;
            UdtReadSaimokuListRet udtSaimoku;
            UdtReadYotoListRet udtYoto;
            UdtReadSekoListRet udtSeko;

            // Each case either fills the list and keys and then breaks, or returns null. The color
            // dialog case and any unknown table both end here with null.
            switch (colInf.RifferTable)
            {
                case E010_MitsumoriCommon.table_name.MST_HANYO_MEISHO: //MST_HANYO名称

                    udtHanyo = new UdtHanyoNameRet();
                    pvKey = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN);

                    // Column-specific gates on the general-name table. A null return means the
                    // popup is suppressed for this cell, and the candidate list is never built.
                    switch (colInf.ColumnName)
                    {
                        case E010_MitsumoriCommon.ColumnName.UCHIWAKE_SHUBETSU_KBN:
                        case E010_MitsumoriCommon.ColumnName.UCHIWAKE_SHUBETSU_KBN_NM:
                        case E010_MitsumoriCommon.ColumnName.MEISAI_SHUBETSU_KBN:
                        case E010_MitsumoriCommon.ColumnName.MEISAI_SHUBETSU_KBN_NM:
                            // Both the breakdown and detail type columns, in code or name form,
                            // defer to isOkSelectShubetsuKbn for the cell under edit.
                            if (!this.isOkSelectShubetsuKbn(cell))
                            {
                                return null;
                            }
                            break;

                        case E010_MitsumoriCommon.ColumnName.KEI_KBN:
                        case E010_MitsumoriCommon.ColumnName.KEI_KBN_NM:
                            if (!this.isOkSelectKeiKbn(cell))
                            {
                                return null;
                            }
                            break;

                        case E010_MitsumoriCommon.ColumnName.UCHIWAKE_KIN_UCHI_KBN:
                            // The row Tag carries the breakdown view of that row. The popup is
                            // blocked when the breakdown attribute code is 3 or 4, or when
                            // SHOHIZEI_FLG is true.
                            var viewReadT = this.ActivePanel.Spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
                            if (viewReadT.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 3
                                || viewReadT.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 4
                                || (viewReadT.UchiwakeKihon.SHOHIZEI_FLG == true))
                            {
                                return null;
                            }
                            break;

                        case E010_MitsumoriCommon.ColumnName.MEISAI_KIN_UCHI_KBN:
                        case E010_MitsumoriCommon.ColumnName.MEISAI_KIN_UCHI_KBN_NM:
                            // Same check for detail rows, using MEISAI_ZOKUSEI_KBN 3 or 4. Unlike
                            // the breakdown case above, there is no flag test here.
                            var viewReadM = this.ActivePanel.Spread.Rows[cell.Position.Row].Tag as VmMeisaiView;
                            if (viewReadM.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 3
                                || viewReadM.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 4)
                            {
                                return null;
                            }
                            break;

                        case E010_MitsumoriCommon.ColumnName.TEKIYO_KAISHI_KBN:
                        case E010_MitsumoriCommon.ColumnName.MEISAI_TEKI_RENDO_MOTO_TEI_KBN:
                            // On view types 2 and 3, while the detail panel is still reading
                            // asynchronously, these columns open no popup, so no choice can be
                            // made against rows that are still loading.
                            if ((this.ActivePanel.ViewModel.ViewType == 2
                                || this.ActivePanel.ViewModel.ViewType == 3)
                                && this.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && this.ActivePanel.IsAsyncReadProcessing())
                            {
                                return null;
                            }
                            break;
                        default:
                            break;
                    }
                    // Category 1 uses the property-level list in BukenInitData. Every other
                    // category filters the estimate-wide list through HanyoNameUtility.
                    if (colInf.CategoryNo.Value == 1)
                    {
                        List<UdtHanyoNameRet> tmpKensakuHanyoNameList = new List<UdtHanyoNameRet>();
                        // An empty UdtHanyoNameRet is inserted first, so the popup offers a blank
                        // entry ahead of the loaded names.
                        tmpKensakuHanyoNameList.Add(new UdtHanyoNameRet());
                        tmpKensakuHanyoNameList.AddRange(this.ActivePanel.BukenInitData.HanyoNameList);
                        tmpHanyoNameList = tmpKensakuHanyoNameList;
                    }
                    else
                    {
                        IEnumerable<UdtHanyoNameRet> list = this.MitsumoriInitData.HanyoNameList;
                        int kbn = (int)colInf.CategoryNo;
                        // The third argument is the negation of IsRequired. It is true when the
                        // column is not required.
                        bool flg = (bool)!colInf.IsRequired;
                        tmpHanyoNameList = HanyoNameUtility.GetHanyoNameList(list, kbn, flg);
                        // The attribute columns get extra entries appended from category 8700 of
                        // the same estimate-wide list, filtered by HANYO_MEISHO_KBN.
                        if (colInf.ColumnName == E010_MitsumoriCommon.ColumnName.UCHIWAKE_ZOKUSEI_KBN
                            || colInf.ColumnName == E010_MitsumoriCommon.ColumnName.UCHIWAKE_ZOKUSEI_KBN_NM)
                        {
                            IEnumerable<UdtHanyoNameRet> listOne = this.MitsumoriInitData.HanyoNameList;
                            int kbnOne = 8700;
                            bool flgOne = (bool)!colInf.IsRequired;
                            var oneList = HanyoNameUtility.GetHanyoNameList(listOne, kbnOne, flgOne);
                            IEnumerable<object> optList = null;

                            // The application option code decides which extra entries are kept:
                            // only 102 under fenlevia, both 101 and 102 otherwise.
                            switch (((App)Application.Current).OptionCode)
                            {
                                case ClientConstant.OPT_CODE.fenlevia:
                                    optList = oneList.Where(x => x.HANYO_MEISHO_KBN == 102);
                                    break;

                                default:
                                    optList = oneList.Where(x => x.HANYO_MEISHO_KBN == 101
                                        || x.HANYO_MEISHO_KBN == 102);
                                    break;
                            }

                            // Entries are appended only when category 8700 produced something and
                            // the filter kept at least one entry. Otherwise the category list
                            // stands alone.
                            if (oneList.Count() > 0 && optList != null && optList.Count() > 0)
                            {
                                // Both sequences are copied into new lists, and the extra entries
                                // go after the base ones. For example, base [A, B] and extras
                                // [101, 102] give [A, B, 101, 102].
                                List<object> baseList = new List<object>(tmpHanyoNameList);
                                List<object> addList = new List<object>(optList);

                                foreach (var w in addList)
                                {
                                    baseList.Add(w);
                                    
                                }

                                tmpHanyoNameList = baseList;
                            }
                        }
                    }
                    break;

                case E010_MitsumoriCommon.table_name.MST_HANYO_SUCHI: //MST_HANYO数値

                    // Numeric general values follow the same pattern as names. The list is
                    // filtered by CategoryNo, and non-required columns pass true to the utility.
                    udtHanyoSuchi = new UdtHanyoSuchiRet();
                    pvKey = CommonUtility.GetPropertyName(() => udtHanyoSuchi.HANYO_SUCHI_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtHanyoSuchi.HANYO_SUCHI_KBN);

                    IEnumerable<UdtHanyoSuchiRet> listHanyoSuchi = this.MitsumoriInitData.HanyoSuchiList;
                    int kbnHanyoSuchi = (int)colInf.CategoryNo;
                    bool flgHanyoSuchi = (bool)!colInf.IsRequired;
                    tmpHanyoNameList = HanyoSuchiUtility.GetHanyoSuchiList(listHanyoSuchi, kbnHanyoSuchi, flgHanyoSuchi);
                    break;

                case E010_MitsumoriCommon.table_name.MST_TANI: //MST_単位

                    // The lists from here on are used as loaded, with no blank entry added and no
                    // filtering.
                    tmpHanyoNameList = this.ActivePanel.BukenInitData.TaniList;
                    udtTani = new UdtMstTani();
                    pvKey = CommonUtility.GetPropertyName(() => udtTani.TANI_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtTani.TANI_CD);
                    break;

                case E010_MitsumoriCommon.table_name.MST_KYOURYOKU_GYOUSHA: //MST_協力業者

                    tmpHanyoNameList = this.ActivePanel.BukenInitData.KyouryokuGyoushaList;
                    udtKyouryokuGyousha = new UdtMstKyouryokuGyousha();
                    pvKey = CommonUtility.GetPropertyName(() => udtKyouryokuGyousha.KYOURYOKU_GYOUSHA_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtKyouryokuGyousha.KYOURYOKU_GYOUSHA_NO);
                    break;

                case E010_MitsumoriCommon.table_name.MST_BUI: //MST_部位

                    tmpHanyoNameList = this.ActivePanel.BukenInitData.BuiList;
                    udtBui = new UdtMstBui();
                    pvKey = CommonUtility.GetPropertyName(() => udtBui.BUI_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtBui.BUI_CD);
                    break;

                case E010_MitsumoriCommon.table_name.MST_MEISHO_BUNRUI: //MST_名称分類

                    tmpHanyoNameList = this.MitsumoriInitData.MeishoBunruiList;
                    udtMeisho = new UdtMstMeishoBunrui();
                    pvKey = CommonUtility.GetPropertyName(() => udtMeisho.MEISHO_BUNRUI_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtMeisho.MEISHO_BUNRUI_CD);
                    break;

                case E010_MitsumoriCommon.table_name.MST_CHOTATSU_BUNRUI: //MST_調達分類

                    tmpHanyoNameList = this.MitsumoriInitData.ChotatsuBunruiList;
                    udtChotatsu = new UdtMstChotatsuBunrui();
                    pvKey = CommonUtility.GetPropertyName(() => udtChotatsu.CHOTATSU_BUNRUI_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtChotatsu.CHOTATSU_BUNRUI_CD);
                    break;

                case E010_MitsumoriCommon.table_name.MST_TEI_KAKERITSU: //MST_定掛率

                    tmpHanyoNameList = this.ActivePanel.BukenInitData.TeiKakeritsuList;
                    udtTeiKakeritsu = new UdtMstTeiKakeritsuB();
                    pvKey = CommonUtility.GetPropertyName(() => udtTeiKakeritsu.TEI_KAKERITSU_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtTeiKakeritsu.TEI_KAKERITSU_CD);
                    break;

                case E010_MitsumoriCommon.table_name.MST_MAKER: //メーカー一覧は別途呼び出す

                    #region メーカー一覧

                    // The maker list is fetched only while the panel's MakerList is null. Once it
                    // is present, later popups reuse it without another request.
                    if (this.ActivePanel.MakerList == null)
                    {
                        //行が存在するか
                        var row = cell.Position.Row;
                        // The fetch is keyed by the main detail row at the cell's row. If there is
                        // no such row, no popup is opened.
                        var meisaiView = this.ActivePanel.DataControl.GetMeisaiViewMainRow(row);
                        if (meisaiView == null)
                            return null;

                        // The property number, name code and description code of that row are the
                        // request parameters.
                        var bukenNo = this.ActivePanel.BukenInfo.BUKEN_NO;
                        var ksId = meisaiView.MeisaiKihon.MEISHO_CD;
                        var ksHinmei = meisaiView.MeisaiKihon.TEKIYO_CD;

                        // This await is the only suspension point in the method; every other
                        // branch completes synchronously. On failure, an error dialog owned by
                        // this window is shown and null is returned.
                        if (!await this.ActivePanel.GetGroupListAsync(bukenNo, ksId, ksHinmei))
                        {
                            MessageBox.Show(this, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return null;
                        }
                    }
                    // Whether the list was just fetched or already cached, it is read from the
                    // panel here.
                    tmpHanyoNameList = this.ActivePanel.MakerList;
                    udtMaker = new UdtReadMakerListRet();
                    pvKey = CommonUtility.GetPropertyName(() => udtMaker.MAKER_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtMaker.MAKER_CD);

                    #endregion メーカー一覧

                    break;

                case E010_MitsumoriCommon.table_name.MST_HASU_KBN: //MST_端数区分

                    // Both amount rounding columns offer only the three codes commented below.
                    // Every other rounding column gets the full list as stored.
                    if ((colInf.ColumnName == E010_MitsumoriCommon.ColumnName.UCHIWAKE_KIN_HASU_CHOSEI_CD)
                        || (colInf.ColumnName == E010_MitsumoriCommon.ColumnName.KIN_HASU_CHOSEI_CD))
                    {
                        IEnumerable<UdtMstHasuKbn> filterList = from x
                                                                in this.ActivePanel.BukenInitData.HasuKbnList
                                                                 where x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_KIRISUTE //切り捨て
                                                                    || x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_KIRIAGE //切り上げ
                                                                    || x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_SHISHAGONYU //四捨五入
                                                                select x;

                        // The filtered codes are ordered by DISP_NO. The query is deferred, so it
                        // runs when the popup enumerates it.
                        tmpHanyoNameList = from x
                                           in filterList
                                           orderby x.DISP_NO
                                           select x;

                    }
                    else
                    {
                        tmpHanyoNameList = this.ActivePanel.BukenInitData.HasuKbnList;
                    }

                    udtHasuKbn = new UdtMstHasuKbn();
                    pvKey = CommonUtility.GetPropertyName(() => udtHasuKbn.HASU_CHOSEI_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtHasuKbn.HASU_CHOSEI_CD);
                    break;

                case E010_MitsumoriCommon.table_name.MST_YAKAN_KBN: //MST_夜間作業区分

                    tmpHanyoNameList = this.ActivePanel.BukenInitData.YakanKbnList;
                    udtYakanKbnB = new UdtYakanKbnB();
                    pvKey = CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_CD);
                    break;

                case E010_MitsumoriCommon.table_name.MST_KINGAKU_TAISHOGAI: //MST_金額対象外

                    tmpHanyoNameList = this.ActivePanel.BukenInitData.KingakuTaishogaiList;
                    udtKingakuTaishogaiB = new UdtKingakuTaishogaiB();
                    pvKey = CommonUtility.GetPropertyName(() => udtKingakuTaishogaiB.KINGAKU_TAISHOGAI_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtKingakuTaishogaiB.KINGAKU_TAISHOGAI_CD);
                    break;

                case E010_MitsumoriCommon.table_name.MST_SHUMOKU: //MST_種目

                    #region 種目一覧

                    // As with category 1 names, an empty item is placed first, ahead of the
                    // property's item types.
                    var tmpShumokuList = new List<UdtReadShumokuListRet>();
                    tmpShumokuList.Add(new UdtReadShumokuListRet());
                    tmpShumokuList.AddRange(this.ActivePanel.BukenInitData.ShumokuList);
                    tmpHanyoNameList = tmpShumokuList;

                    udtShumoku = new UdtReadShumokuListRet();
                    pvKey = CommonUtility.GetPropertyName(() => udtShumoku.SHUMOKU_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtShumoku.SHUMOKU_CD);

                    #endregion 種目一覧

                    break;

                case E010_MitsumoriCommon.table_name.MST_KAMOKU: //MST_科目

                    #region 科目

                    // Subject candidates are chosen by selectKamokuRec from the cell. A null or
                    // empty result means nothing can be chosen, and no popup opens.
                    tmpHanyoNameList = this.selectKamokuRec(cell);
                    if (tmpHanyoNameList == null || tmpHanyoNameList.Count() == 0)
                    {
                        return null;
                    }
                    udtKamoku = new UdtReadKamokuListRet();
                    pvKey = CommonUtility.GetPropertyName(() => udtKamoku.KAMOKU_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtKamoku.KAMOKU_CD);

                    #endregion 科目

                    break;

                case E010_MitsumoriCommon.table_name.MST_SAIMOKU: //MST_細目

                    #region 細目

                    // Same rule for sub-items via selectSaimokuRec: with no candidates, the popup
                    // is skipped.
                    tmpHanyoNameList = this.selectSaimokuRec(cell);
                    if (tmpHanyoNameList == null || tmpHanyoNameList.Count() == 0)
                    {
                        return null;
                    }
                    udtSaimoku = new UdtReadSaimokuListRet();
                    pvKey = CommonUtility.GetPropertyName(() => udtSaimoku.SAIMOKU_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtSaimoku.SAIMOKU_CD);

                    #endregion 細目

                    break;

                case E010_MitsumoriCommon.table_name.MST_YOTO: //MST_用途
                    #region 用途

                    // Same rule for uses via selectYotoRec.
                    tmpHanyoNameList = this.selectYotoRec(cell);
                    if (tmpHanyoNameList == null || tmpHanyoNameList.Count() == 0)
                    {
                        return null;
                    }
                    udtYoto = new UdtReadYotoListRet();
                    pvKey = CommonUtility.GetPropertyName(() => udtYoto.YOTO_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtYoto.YOTO_CD);

                    #endregion 用途

                    break;

	            case E010_MitsumoriCommon.table_name.MST_SEKO: //MST_施工区分
                    #region 施工
                    // Same rule for construction types via selectSekoRec.
                    tmpHanyoNameList = this.selectSekoRec(cell);
                    if (tmpHanyoNameList == null || tmpHanyoNameList.Count() == 0)
                    {
                        return null;
                    }
                    udtSeko = new UdtReadSekoListRet();
                    pvKey = CommonUtility.GetPropertyName(() => udtSeko.SEKO_NM);
                    bvKey = CommonUtility.GetPropertyName(() => udtSeko.SEKO_CD);

                    #endregion 施工
                    break;

                case E010_MitsumoriCommon.table_name.COLOR_DIALOG: //カラーパレットフォーム
                    #region コメント背景色変更
                    // The color palette is handled entirely inside selectCommentBackColor. An undo
                    // snapshot is pushed only when that call returns true. This case always
                    // returns null, because there is no list popup.
                    bool undoFlg = this.selectCommentBackColor(cell);
                    if (undoFlg)
                    {
                        this.ActivePanel.PushUndo(true);
                    }
                    #endregion カラーパレットフォーム
                    return null;

                default:
                    // Tables without a case get no popup.
                    return null;
            }

            // The candidate list and the display and value property names go to the selection
            // window. The two trailing arguments are left null.
            wHanyo = new E010_020_SelectHanyo(tmpHanyoNameList, pvKey, bvKey, null, null);
            // Setting Owner ties the popup to this window for stacking and minimizing.
            wHanyo.Owner = this;

            // The popup is anchored at the cell's position in screen coordinates.
            wHanyo.TargetPoint = this.getCellScreenPosition(cell);

            // isSpreadMeisho selects which spread the cell belongs to, so the width is measured on
            // the grid the user is actually editing. The width is that of the cell's display
            // bounds in the body area.
            if (this.isSpreadMeisho == false)
            {
                wHanyo.TargetWidth = this.ActivePanel.Spread.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column, SpreadArea.Body).Width;
            }
            else
            {
                wHanyo.TargetWidth = this.ActivePanel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column, SpreadArea.Body).Width;
            }

            // The caller receives the window unshown. A null from any earlier branch means there
            // is nothing to display.
            return wHanyo;
        }
    }
}
