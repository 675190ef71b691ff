/*
 * Builds the pop-up selection list for a SpreadGrid cell, picking its entries by the column's
 * reference table. Each case of the switch fills three things: the candidate records, the property
 * name shown to the user, and the property name used as the value. Some cases return null instead,
 * meaning no list should open: an empty candidate list, a row whose attributes forbid editing, a
 * read still in progress, an unknown table, or a failed maker fetch. The COLOR_DIALOG case runs
 * its own colour selection and also returns null. The method is async only because the maker list
 * may have to be fetched first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;

using GrapeCity.Windows.SpreadGrid;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 行者情報入力画面のコントロールクラスです。
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {

        /// <summary>
        /// SpreadGridで選択リストの表示を行います。
        /// </summary>
        /// <param name="cell">対象となるセル</param>
        /// <param name="colInf">対象となる列の情報</param>
        /// <returns>選択リストの子画面ウィンドウ</returns>
        private async Task<E010_020_SelectHanyo> createSelectHanyoWinAsync(Cell cell, K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf colInf)
        {
            // 選択リストの値を格納するリスト
            IEnumerable<object> rec = null;
            // Both names are handed to E010_020_SelectHanyo and must match property names on the
            // records in rec. Each is taken from a property-access lambda, so renaming a property
            // updates them too.
            string dispName = null;
            string valueName = null;

            // ユーザーデータ型
            UdtHanyoNameRet udtHanyo = null;
            // These instances are only referenced inside the GetPropertyName lambdas to name a
            // property. Their values are never read, so a default instance is enough.
            UdtHanyoSuchiRet udtHanyoSuchi = null;
            UdtMstKyouryokuGyousha udtKyouryokuGyousha = null;
            UdtMstTani udtTani = null;
            UdtMstBui udtBui = null;
            UdtReadMakerListRet udtMaker = null;
            UdtMstMeishoBunrui udtMeisho = null;
            UdtMstChotatsuBunrui udtChotatsu = null;
            UdtMstTeiKakeritsuB udtTeiKakeritsu = null;
            UdtYakanKbnB udtYakanKbnB = null;
            UdtKingakuTaishogaiB udtKingakuTaishogaiB = null;
            UdtReadShumokuListRet udtShumoku = null;
            UdtReadKamokuListRet udtKamoku = null;
            UdtReadSaimokuListRet udtSaimoku = null;
            UdtReadYotoListRet udtYoto = null;
            UdtReadSekoListRet udtSeko = null;
            UdtMstHasuKbn udtHasuKbn = null;

            // 各ユーザーデータ型のプロパティ名とセルのタグ名などの紐付け
            switch (colInf.RifferTable)
            {
                // For the two rounding-adjust columns, only the three codes listed below are
                // offered, ordered by DISP_NO. Every other column using this table gets the whole
                // HasuKbnList in its stored order.
                case "MST_HASU_KBN":
                    if (colInf.ColumnName == "UCHIWAKE_KIN_HASU_CHOSEI_CD" ||
                        colInf.ColumnName == "KIN_HASU_CHOSEI_CD")
                    {
                        var filteredHasuUdtMstHasuKbnList = this.Panel.BukenInitData.HasuKbnList
                            .Where(x => x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_KIRISUTE ||
                                         x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_KIRIAGE ||
                                         x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_SHISHAGONYU);

                        // The Where and OrderBy are deferred, so the filter runs when the child
                        // window enumerates rec, not here.
                        rec = filteredHasuUdtMstHasuKbnList.OrderBy(x => x.DISP_NO);
                    }
                    else
                    {
                        rec = this.Panel.BukenInitData.HasuKbnList; // 端数調整区分リストを取得
                    }

                    // The display and value names are set after rec in every branch, so both
                    // rounding variants share one name mapping.
                    udtHasuKbn = new UdtMstHasuKbn();
                    dispName = CommonUtility.GetPropertyName(() => udtHasuKbn.HASU_CHOSEI_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtHasuKbn.HASU_CHOSEI_CD);
                    break;

                case "MST_YAKAN_KBN":
                    rec = this.Panel.BukenInitData.YakanKbnList; // 夜間区分リストを取得
                    udtYakanKbnB = new UdtYakanKbnB();
                    dispName = CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_CD);
                    break;

                case "MST_KINGAKU_TAISHOGAI":
                    rec = this.Panel.BukenInitData.KingakuTaishogaiList; // 金額対象外リストを取得
                    udtKingakuTaishogaiB = new UdtKingakuTaishogaiB();
                    dispName = CommonUtility.GetPropertyName(() => udtKingakuTaishogaiB.KINGAKU_TAISHOGAI_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtKingakuTaishogaiB.KINGAKU_TAISHOGAI_CD);
                    break;

                // A blank record is put at the front so the user can pick "no item". Its name and
                // code are whatever a default UdtReadShumokuListRet holds.
                case "MST_SHUMOKU":
                    var shumokuDataList = new List<UdtReadShumokuListRet>();
                    shumokuDataList.Add(new UdtReadShumokuListRet()); // 種目選択用に空行を入れておく
                    shumokuDataList.AddRange(this.Panel.BukenInitData.ShumokuList); // 種目リストを取得
                    rec = shumokuDataList;
                    udtShumoku = new UdtReadShumokuListRet();
                    dispName = CommonUtility.GetPropertyName(() => udtShumoku.SHUMOKU_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtShumoku.SHUMOKU_CD);
                    break;

                case "MST_KAMOKU":
                    // The subject list depends on the clicked cell. When no candidates come back,
                    // null is returned so no empty list is shown. Count() walks the whole sequence
                    // to decide this.
                    rec = this.selectKamokuRec(cell); // 科目リストを取得
                    if (rec == null || rec.Count() == 0)
                    {
                        return null;
                    }
                    udtKamoku = new UdtReadKamokuListRet();
                    dispName = CommonUtility.GetPropertyName(() => udtKamoku.KAMOKU_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtKamoku.KAMOKU_CD);
                    break;

                case "MST_SAIMOKU":
                    // Same rule as the subject case: candidates depend on the cell, and an empty
                    // or null result suppresses the list.
                    rec = this.selectSaimokuRec(cell); // 細目リストを取得
                    if (rec == null || rec.Count() == 0)
                    {
                        return null;
                    }
                    udtSaimoku = new UdtReadSaimokuListRet();
                    dispName = CommonUtility.GetPropertyName(() => udtSaimoku.SAIMOKU_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtSaimoku.SAIMOKU_CD);
                    break;

                case "MST_YOTO":
                    // Same empty-or-null rule as above, using the usage list for this cell.
                    rec = this.selectYotoRec(cell); // 用途リストを取得
                    if (rec == null || rec.Count() == 0)
                    {
                        return null;
                    }
                    udtYoto = new UdtReadYotoListRet();
                    dispName = CommonUtility.GetPropertyName(() => udtYoto.YOTO_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtYoto.YOTO_CD);
                    break;

                case "MST_SEKO":
                    // Same empty-or-null rule as above, using the construction list for this cell.
                    rec = this.selectSekoRec(cell); // 施工リストを取得
                    if (rec == null || rec.Count() == 0)
                    {
                        return null;
                    }
                    udtSeko = new UdtReadSekoListRet();
                    dispName = CommonUtility.GetPropertyName(() => udtSeko.SEKO_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtSeko.SEKO_CD);
                    break;

                // No selection list is built for this table. The colour choice is handled entirely
                // by selectCommentBackColor, and the method then returns null regardless of the
                // outcome.
                case "COLOR_DIALOG":
                    //カラーコード取得
                    var colSelect = this.selectCommentBackColor(cell);
                    // An undo entry is pushed only when the selection reports true. A cancelled or
                    // unchanged choice leaves the undo stack alone.
                    if (colSelect == true)
                    {
                        //アンドゥ情報を取得する。
                        this.Panel.PushUndo(true);
                    }

                    return null;

                // For general-name columns the name mapping is fixed first. The column-specific
                // checks below can then return null before any list is built.
                case "MST_HANYO_MEISHO":
                    udtHanyo = new UdtHanyoNameRet();
                    dispName = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN);

                    switch (colInf.ColumnName)
                    {
                        case "UCHIWAKE_SHUBETSU_KBN":
                        case "UCHIWAKE_SHUBETSU_KBN_NM":
                        case "MEISAI_SHUBETSU_KBN":
                        case "MEISAI_SHUBETSU_KBN_NM":
                            // Whether the type-division list may open depends on the clicked cell,
                            // as decided by isOkSelectShubetsuKbn.
                            if (!this.isOkSelectShubetsuKbn(cell)) { return null; }
                            break;
                        case "KEI_KBN":
                        case "KEI_KBN_NM":
                            // Whether the total-division list may open depends on the clicked
                            // cell, as decided by isOkSelectKeiKbn.
                            if (!this.isOkSelectKeiKbn(cell)) { return null; }
                            break;
                        case "UCHIWAKE_KIN_UCHI_KBN":
                            // The row's Tag carries the breakdown view model. An attribute
                            // division of 3 or 4 blocks editing, and otherwise a SHOHIZEI_FLG of
                            // true blocks it as well.
                            VmUchiwakeView vmUchiView =
                                this.Panel.Spread.Rows[cell.Position.Row].Tag as VmUchiwakeView;
                            if (vmUchiView.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 3 ||
                                vmUchiView.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 4)
                            {
                                // 更新できない場合は入力コントロールを表示させない
                                return null;
                            }
                            else
                            {
                                if (vmUchiView.UchiwakeKihon.SHOHIZEI_FLG == true)
                                {
                                    // 更新できない場合は入力コントロールを表示させない
                                    return null;
                                }
                            }

                            break;
                        // For detail rows, only an attribute division of 3 or 4 blocks the list.
                        // There is no consumption-tax flag check here, unlike the breakdown case.
                        case "MEISAI_KIN_UCHI_KBN":
                        case "MEISAI_KIN_UCHI_KBN_NM":
                            // 更新できない場合は入力コントロールを表示させない
                            VmMeisaiView vmMsView =
                                this.Panel.Spread.Rows[cell.Position.Row].Tag as VmMeisaiView;
                            if (vmMsView.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 3 ||
                                vmMsView.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 4)
                            {
                                return null;
                            }

                            break;
                        // The list is withheld only when all of these hold: ViewType is 2 or 3,
                        // DataKbn is MEISAI, and IsAsyncReadProcessing reports true. Any other
                        // combination lets it open.
                        case "TEKIYO_KAISHI_KBN":
                        case "MEISAI_TEKI_RENDO_MOTO_TEI_KBN":
                            //見積作成画面で見積を新規作成中で、見積内訳の読込中だった場合はコントロールを表示してはいけない。
                            if ((this.Panel.ViewModel.ViewType == 2 ||
                                this.Panel.ViewModel.ViewType == 3) &&
                                this.Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                            {
                                if (this.Panel.IsAsyncReadProcessing())
                                {
                                    return null;
                                }
                            }

                            break;
                    }

                    // Category 1 takes the whole HanyoNameList from BukenInitData, not from
                    // MitsumoriInitData, with no category filtering. A blank record is placed
                    // first.
                    if (colInf.CategoryNo == 1)
                    {
                        // 行表示仕様を追加する為に行化（全角スペース）を追加
                        List<UdtHanyoNameRet> masterTmp = new List<UdtHanyoNameRet>();
                        masterTmp.Add(new UdtHanyoNameRet());
                        masterTmp.AddRange(this.Panel.BukenInitData.HanyoNameList);
                        rec = masterTmp;

                    }
                    else
                    {
                        // Other categories are filtered by CategoryNo from MitsumoriInitData. The
                        // third argument is the negation of IsRequired. Both CategoryNo and
                        // IsRequired must have values here, since .Value is read directly.
                        rec = HanyoNameUtility.GetHanyoNameList(this.MitsumoriInitData.HanyoNameList, colInf.CategoryNo.Value, (!colInf.IsRequired.Value));
                        // ボーダ場合、ボーダしか出ないので、集合住宅を追加
                        if (colInf.ColumnName == "UCHIWAKE_ZOKUSEI_KBN" ||
                            colInf.ColumnName == "UCHIWAKE_ZOKUSEI_KBN_NM")
                        {
                            // For the attribute-division column, entries from category 8700 are
                            // appended to the list built above. This is the same call but with
                            // 8700 in place of the column's own category.
                            var hanyoDataUdt = HanyoNameUtility.GetHanyoNameList(this.MitsumoriInitData.HanyoNameList, 8700, !colInf.IsRequired.Value);
                            IEnumerable<UdtHanyoNameRet> beforeRec2 = null;
                            // Under option code J only the entry with code 102 is added. Otherwise
                            // both 101 and 102 are added, if present in category 8700.
                            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.J)  // 集合住宅される場合、集合住宅だけ追加される
                            {
                                beforeRec2 = hanyoDataUdt.Where(x => x.HANYO_MEISHO_KBN == 102);
                            }
                            else   // 集合住宅される場合は、ボーダと集合住宅が追加される
                            {
                                beforeRec2 = hanyoDataUdt.Where(x => x.HANYO_MEISHO_KBN == 101 || x.HANYO_MEISHO_KBN == 102);
                            }

                            // Nothing is appended when category 8700 is empty or none of the
                            // wanted codes exist. In that case rec stays exactly as returned
                            // above.
                            if ((hanyoDataUdt.Count() > 0 &&
                                 beforeRec2 != null &&
                                 beforeRec2.Count() > 0))
                            {
                                // rec is copied into a new list before appending, so the sequence
                                // returned by GetHanyoNameList is not modified. For example, 3
                                // original entries plus codes 101 and 102 give 5 entries, with the
                                // additions last.
                                List<Object> templist = new List<Object>(rec);
                                List<object> tempsrc = new List<object>(beforeRec2);
                                foreach (var addelement in tempsrc)
                                {
                                    templist.Add(addelement);
                                }

                                rec = (IEnumerable<object>)templist;
                            }
                        }
                    }
                    break;

                case "MST_HANYO_SUCHI":
                    udtHanyoSuchi = new UdtHanyoSuchiRet();
                    dispName = CommonUtility.GetPropertyName(() => udtHanyoSuchi.HANYO_SUCHI_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtHanyoSuchi.HANYO_SUCHI_KBN);

                    // This follows the same pattern as the category branch of the general-name
                    // case, using the numeric-value list. Again CategoryNo and IsRequired must
                    // have values.
                    var masterData = HanyoSuchiUtility.GetHanyoSuchiList(this.MitsumoriInitData.HanyoSuchiList,
                                                                         colInf.CategoryNo.Value, (!colInf.IsRequired.Value));
                    rec = masterData;
                    break;

                case "MST_TANI":
                    // Units, partners, parts, term rates and the other simple tables below bind a
                    // prepared list directly, with no filtering or blank row.
                    rec = this.Panel.BukenInitData.TaniList; // 単位リストを取得
                    udtTani = new UdtMstTani();
                    dispName = CommonUtility.GetPropertyName(() => udtTani.TANI_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtTani.TANI_CD);
                    break;

                case "MST_KYOURYOKU_GYOUSHA":
                    rec = this.Panel.BukenInitData.KyouryokuGyoushaList; // 協力業者リストを取得
                    udtKyouryokuGyousha = new UdtMstKyouryokuGyousha();
                    dispName = CommonUtility.GetPropertyName(() => udtKyouryokuGyousha.KYOURYOKU_GYOUSHA_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtKyouryokuGyousha.KYOURYOKU_GYOUSHA_NO);
                    break;

                case "MST_BUI":
                    rec = this.Panel.BukenInitData.BuiList; // 部位リストを取得
                    udtBui = new UdtMstBui();
                    dispName = CommonUtility.GetPropertyName(() => udtBui.BUI_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtBui.BUI_CD);
                    break;

                case "MST_MEISHO_BUNRUI":
                    // This list and the procurement-classification list come from
                    // MitsumoriInitData, not from BukenInitData.
                    rec = this.MitsumoriInitData.MeishoBunruiList; // 名称分類リストを取得
                    udtMeisho = new UdtMstMeishoBunrui();
                    dispName = CommonUtility.GetPropertyName(() => udtMeisho.MEISHO_BUNRUI_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtMeisho.MEISHO_BUNRUI_CD);
                    break;

                case "MST_CHOTATSU_BUNRUI":
                    rec = this.MitsumoriInitData.ChotatsuBunruiList; // 調達分類リストを取得
                    udtChotatsu = new UdtMstChotatsuBunrui();
                    dispName = CommonUtility.GetPropertyName(() => udtChotatsu.CHOTATSU_BUNRUI_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtChotatsu.CHOTATSU_BUNRUI_CD);
                    break;

                case "MST_TEI_KAKERITSU":
                    rec = this.Panel.BukenInitData.TeiKakeritsuList; // 定掛率リストを取得
                    udtTeiKakeritsu = new UdtMstTeiKakeritsuB();
                    dispName = CommonUtility.GetPropertyName(() => udtTeiKakeritsu.TEI_KAKERITSU_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtTeiKakeritsu.TEI_KAKERITSU_CD);
                    break;

                case "MST_MAKER":
                    // The maker list is fetched only while Panel.MakerList is null. Once it is
                    // set, later calls reuse it without going back to GetGroupListAsync.
                    if (this.Panel.MakerList == null)
                    {
                        // メーカ名称を動的に取得して、リストに表示する仕様変更対応
                        int row = cell.Position.Row;
                        // The lookup keys are the name and applied codes of the main detail row
                        // for the clicked row. With no main row there is nothing to query, so no
                        // list is shown.
                        var mainRow = this.Panel.DataControl.GetMeisaiViewMainRow(row, false);
                        if (mainRow == null)
                        {
                            return null;
                        }

                        int? bukenNo = this.Panel.BukenInfo.BUKEN_NO;
                        string meishoCd = (string)mainRow.MeisaiKihon.MEISHO_CD;
                        string tekiyoCd = (string)mainRow.MeisaiKihon.TEKIYO_CD;
                        var ret = await this.Panel.GetGroupListAsync(bukenNo, meishoCd, tekiyoCd);
                        // A false result from the fetch suppresses the list entirely.
                        if (!ret)
                        {
                            return null;
                        }
                    }

                    // This reads Panel.MakerList after the fetch, so the window shows whatever
                    // that call left in the panel.
                    rec = this.Panel.MakerList;
                    udtMaker = new UdtReadMakerListRet();
                    dispName = CommonUtility.GetPropertyName(() => udtMaker.MAKER_NM);
                    valueName = CommonUtility.GetPropertyName(() => udtMaker.MAKER_CD);
                    break;

                // Reference tables not listed above have no selection list, and null tells the
                // caller not to open one.
                default:
                    return null;
            }

            // ページクラスインスタンス
            var childWindow = new E010_020_SelectHanyo(rec, dispName, valueName, null, null)
            {
                Owner = this.Win, // 子画面ウィンドウの親ウィンドウを設定

                TargetPoint = this.getCellScreenPosition(cell)
            };

            // The width must come from the grid the cell belongs to. isSpreadMeisho chooses
            // between the main Spread and spreadMeisho, and the cell's row and column are looked
            // up in that grid.
            if (!this.isSpreadMeisho)
            {
                // Only the width of the cell's displayed bounds is used. The window's position was
                // already set from getCellScreenPosition.
                childWindow.TargetWidth =
                    this.Panel.Spread.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column,
                                                           GrapeCity.Windows.SpreadGrid.SpreadArea.Cells).Width;
            }
            else
            {
                // This is the same width measurement, taken from the name grid.
                childWindow.TargetWidth =
                    this.Panel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column,
                                                                  GrapeCity.Windows.SpreadGrid.SpreadArea.Cells).Width;
            }

            // The window is created with its owner, position and width set, but it has not been
            // shown yet. A null return on any path above means the caller should not open a list.
            return childWindow;
        }

    }
}
