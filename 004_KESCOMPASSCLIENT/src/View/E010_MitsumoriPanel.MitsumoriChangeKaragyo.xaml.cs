/*
 * Handles a change reported from the blank-row entry area of the estimate input grid, for either
 * breakdown (内訳) or detail (明細) data. Mitsumori_ChangeKaragyo commits the grid edit, has
 * DataControl move the blank row into the main table through karaRowToMain, or joins a description
 * (摘要) onto a row that already holds one, and then calls rendoAll so dependent values are
 * recalculated. The karaRowToMain overloads redraw the spread, restore the selection and, under
 * some option codes, set difference formulas or add a fresh blank row. RowSelectingFlg, the active
 * cell and the selected range are saved before this work and restored after it. The public
 * RendoAllTekiyo overloads rerun the description recalculation over a range or list of views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Common;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力画面
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        #region Public

        #region 変数
        #endregion

        /// <summary>
        /// 空歩入力：空歩入力エリアの行変更
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void Mitsumori_ChangeKaragyo(object sender, E010_ChangeKaragyoEventArgs e)
        {
            // While a multi-row paste or clear is running in a multi-row view, this returns at
            // once, before any edit is committed or the active cell is touched. The other view
            // types always go on.
            switch (ViewModel.ViewType) {
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_UTIWAKE:
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_MEISAI:
                    //複数行貼り付け中、複数行クリア中なら内訳テーブルの行変更は行わない。
                    if (MitsumoriCalc.IsPasteOrClear) return;
                    break;
            }

            var grid = this.spread;

            // Commits the pending cell and row edit first, so the bound objects hold the value the
            // user just typed before any row is moved or recalculated.
            grid.CommitCellEdit(true);
            grid.CommitRowEdit(true);

            // The active cell is saved here, before any row is moved, and is set back in the
            // finally block. SetSpreadDesign and the row insertion in karaRowToMain can move it.
            var row = grid.ActiveCellPosition.Row;
            var col = grid.ActiveCellPosition.Column;

            // These keep the row's main and provisional numbers for lockCellByRow in the finally
            // block. They stay null when UdtKihon is neither a breakdown nor a detail record, and
            // lockCellByRow then gets two nulls.
            long? selectedKariNo = null;
            long? selectedMainNo = null;

            try {
                // Stays true for the whole update. The finally block clears it even when an
                // exception is thrown.
                RowSelectingFlg = true;
                if (e.UdtKihon.GetType() == typeof(UdtIOUchiwakeInf)) {
                    //内訳入力の場合
                    var udtKonponKihon = (UdtIOUchiwakeInf)e.UdtKihon;
                    selectedMainNo = udtKonponKihon.UCHIWAKE_NO;
                    selectedKariNo = udtKonponKihon.KARI_UCHIWAKE_NO;

                    // The non-description path is also taken for a description edit while column
                    // filtering or sorting is allowed. In that case the description is not joined
                    // onto another row, but rendoAll still gets the description object.
                    if (e.SourceObject.GetType() != typeof(UdtIOUchiwakeTekiyo) || (grid.CanUserFilterColumns || grid.CanUserSortColumns)) {
                        //明細属性が摘要でない場合、またはフィルター機能使用中はの場合、
                        //摘要を除いて左クロやフォーカスを抜けて科目主科目を取得する

                        if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE_UTIWAKE && e.SourceObject.GetType() == typeof(VmSplitValue)) {
                            //一行モードで分割された場合。
                            var SplitValueData = (VmSplitValue)e.SourceObject;
                            // In the single-row view, a split value goes into the blank row's
                            // matching column. For example, a VmSplitValue with MotoTeiKbn 2
                            // passes column 2 and its SplitValue to DataControl.
                            karaRowToMain(udtKonponKihon, SplitValueData.MotoTeiKbn, SplitValueData.SplitValue);
                            RowColorRefresh(e.No, e.KARI_NO);
                            var uwkTekiyo = new UdtIOUchiwakeTekiyo();
                            uwkTekiyo.UCHIWAKE_NO = SplitValueData.No;
                            uwkTekiyo.KARI_UCHIWAKE_NO = SplitValueData.KariNo;
                            uwkTekiyo.MOTO_TEI_KBN = SplitValueData.MotoTeiKbn;

                            e.SourceObject = uwkTekiyo;
                        } else {
                            karaRowToMain(udtKonponKihon);
                        }

                        // Runs for every non-description edit. rendoAll itself does nothing unless
                        // the property is a name or symbol, or the source is a description.
                        rendoAll(e);
                        //空行連動ツリー登録(内訳)
                        if (udtKonponKihon.UCHIWAKE_ZOKUSEI_KBN == (int)E010_MitsumoriCommon.ZOKUSEI_KBN.TEKIYO) {
                            // Under the Tordalio_K option, only rows the user entered are added to
                            // the breakdown tree. Rows created by the automatic blank-row step are
                            // left out.
                            switch (((App)System.Windows.Application.Current).OptionCode)
                            {
                                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.Tordalio_K:
                                    // Under the Tordalio_K option, rows added by automatic
                                    // blank-row creation are kept out of the tree. Under other
                                    // options every description-type row is registered.
                                    if (!e.IsAutoKaragyo)
                                    {
                                        DataControl.AddUchiwakeTree(udtKonponKihon,Resource.Display.TXT_NO_NAME);
                                    }
                                    break;

                                default:
                                    DataControl.AddUchiwakeTree(udtKonponKihon, Resource.Display.TXT_NO_NAME);
                                    break;
                            }
                        }
                    } else {
                        //摘要の場合
                        UdtIOUchiwakeTekiyo udtTekiyo = (UdtIOUchiwakeTekiyo)e.SourceObject;

                        // The description is marked with update code "I" before it is joined onto
                        // another row or added as a new entry.
                        udtTekiyo.UPDATE_CD = "I";

                        //摘要で左クロ・フォーカスを抜けた場合に
                        //属性を摘要に固定し
                        //科目主科目なら単価などを再計算する
                        //摘要で同じ行にあるのなら摘要を連結する
                        VmUchiwakeView concatUchiwake = this.getConcatUchiwakeTekiyo(udtTekiyo);
                        // A null result means no row was found to join this description onto, so
                        // it is stored as a new entry.
                        if (concatUchiwake == null) {
                            // Sets the start flag on the owning main row before the data moves.
                            // The method returns at once outside the multi-row views.
                            this.setTekiyoKaishiKbnByMulti(udtTekiyo);
                            //連結する行がなければ追加データを内訳データに加えて
                            //ビューモデルを作成する
                            if (!karaRowToMain(udtKonponKihon, udtTekiyo.MOTO_TEI_KBN, udtTekiyo.TEKIYO_NM)) {
                                addUchiwakeTekiyoList(udtTekiyo);
                            }
                            rendoAll(e);

                            //空行連動ツリー登録(内訳)
                            if (udtKonponKihon.UCHIWAKE_ZOKUSEI_KBN == (int)E010_MitsumoriCommon.ZOKUSEI_KBN.TEKIYO) {
                                DataControl.AddUchiwakeTree(udtKonponKihon, Resource.Display.TXT_NO_NAME);
                            }
                        } else {
                            //連結する行を見つけたので連結する
                            var udtToIn = concatUchiwake.UchiwakeKihon;
                            // MOTO_TEI_KBN must have a value here; .Value throws on null. It picks
                            // the detail column of the target row.
                            var udtFrIn = concatUchiwake.UchiwakeDetail[udtTekiyo.MOTO_TEI_KBN.Value];

                            concatUchiwakeTekiyo(udtToIn, udtFrIn, udtTekiyo);
                            // After the join, the breakdown numbers are renewed from the main
                            // row's branch number. GetMainRowEdaban must not return null here.
                            DataControl.RenewUchiwakeNo(DataControl.GetMainRowEdaban().Value);
                        }
                    }
                } else if (e.UdtKihon.GetType() == typeof(UdtIOMeisaiInf)) {
                    //明細入力の場合
                    var udtKonponKihon = (UdtIOMeisaiInf)e.UdtKihon;
                    // The detail path mirrors the breakdown path but has no filter or sort check,
                    // and it adds nothing to the tree.
                    selectedMainNo = udtKonponKihon.MEISAI_NO;
                    selectedKariNo = udtKonponKihon.KARI_MEISAI_NO;

                    if (e.SourceObject.GetType() != typeof(UdtIOMeisaiTekiyo)) {
                        //摘要以外の属性の場合
                        if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE_MEISAI && e.SourceObject.GetType() == typeof(VmSplitValue)) {
                            //一行モードで数量が分割された場合。
                            var SplitValueData = (VmSplitValue)e.SourceObject;
                            // Same split handling as the breakdown path. Here it is a quantity
                            // split in the single-row detail view, and no RowColorRefresh follows.
                            karaRowToMain(udtKonponKihon, SplitValueData.MotoTeiKbn, SplitValueData.SplitValue);
                            var mtkTekiyo = new UdtIOMeisaiTekiyo();
                            mtkTekiyo.MEISAI_NO = SplitValueData.No;
                            mtkTekiyo.KARI_MEISAI_NO = SplitValueData.KariNo;
                            mtkTekiyo.MOTO_TEI_KBN = SplitValueData.MotoTeiKbn;

                            e.SourceObject = mtkTekiyo;
                        } else {

                            //単位、明細備考以外で左クロやフォーカスを抜けて科目主科目を取得する。
                            //特定オプションで項目が単位、備考の場合は主科目で行連結しない
                            if ((e.PropertyName != "TANI_NM" && e.PropertyName != "MEISAI_BIKO")
                                || ((App)System.Windows.Application.Current).OptionCode != ClientConstant.OPT_CODE.Velretia_HB) {
                                karaRowToMain(udtKonponKihon);
                            }

                            //「明細金内訳区分」変更時は単価セルを再設定
                            if (e.PropertyName == "MEISAI_KIN_UCHI_KBN") {
                                // For this property the source is taken to be a UdtIOMeisaiDetail;
                                // the cast throws for any other type.
                                var udtDetail = (UdtIOMeisaiDetail)e.SourceObject;
                                this.setMeisaiTankaCell(udtDetail);
                            }
                        }
                        // Runs for both non-description branches, including the split case, whose
                        // SourceObject is now a detail description.
                        rendoAll(e);
                    } else {
                        //摘要の場合
                        UdtIOMeisaiTekiyo udtTekiyo = (UdtIOMeisaiTekiyo)e.SourceObject;

                        udtTekiyo.UPDATE_CD = "I";

                        //摘要で左クロ・フォーカスを抜けた場合に
                        //属性を摘要に固定し
                        //科目主科目なら単価などを再計算する
                        //摘要で同じ行にあるのなら摘要を連結する
                        VmMeisaiView concatDetailTekiyo = getConcatMeisaiTekiyo(udtTekiyo);
                        if (concatDetailTekiyo == null) {
                            this.setTekiyoKaishiKbnByMulti(udtTekiyo);
                            //連結する行がなければ追加データを内訳データに加えて
                            //ビューモデルを作成する
                            if (!karaRowToMain(udtKonponKihon, udtTekiyo.MOTO_TEI_KBN, udtTekiyo.TEKIYO_NM)) {
                                addMeisaiTekiyoList(udtTekiyo);
                            }
                            rendoAll(e);
                        } else {
                            //連結する行を見つけたので連結する
                            var udtToIn = concatDetailTekiyo.MeisaiKihon;
                            var udtFrIn = concatDetailTekiyo.MeisaiDetail[udtTekiyo.MOTO_TEI_KBN.Value];

                            concatMeisaiTekiyo(udtToIn, udtFrIn, udtTekiyo);
                            // Same renumbering as the breakdown join, using the detail numbers and
                            // the main row's branch number.
                            DataControl.RenewMeisaiNo(DataControl.GetMainRowEdaban().Value);
                        }
                    }
                }
            } finally {
                // Runs even if a step above threw. It re-locks cells for the handled row,
                // refreshes the shown values, clears the flag and then puts the caret back at the
                // saved coordinates.
                lockCellByRow(selectedMainNo, selectedKariNo);
                grid.RefreshCellValue();
                RowSelectingFlg = false;
                grid.ActiveCellPosition = new CellPosition(row, col);
            }
        }

        /// <summary>
        /// 複数行で手動連結による摘要の主科目増減処理 
        /// </summary>
        /// <param name="udtTekiyo"></param>
        /// <remarks>複数行でのみ使用する 明示的に複数行かどうか判断すること</remarks>
        private void setTekiyoKaishiKbnByMulti(UdtIOUchiwakeTekiyo udtTekiyo) {
            // Sets TEKIYO_KAISHI_KBN on the main row's detail for a description that was joined by
            // hand in a multi-row view.
            var grid = this.spread;

            //複数行の場合のみ
            switch (ViewModel.ViewType) {
                // Only the two multi-row view types go on; every other view type returns without a
                // change.
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_UTIWAKE:
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_MEISAI:
                    break;
                default:
                    return;
            }

            // Throws if MOTO_TEI_KBN is null. The value is used as the column index into the
            // per-column description and detail lists.
            var moto = udtTekiyo.MOTO_TEI_KBN.Value;

            // Finds the first grid row whose tag is a breakdown view holding this very description
            // in column moto. DefaultIfEmpty(null) makes the result null rather than an exception
            // when no row matches.
            var clsView = grid.Rows.Where(A => A.Tag is VmUchiwakeView && ((VmUchiwakeView)A.Tag).UchiwakeTekiyo[moto].Equals(udtTekiyo))
                .Select(A => A.Tag as VmUchiwakeView).DefaultIfEmpty(null).First();

            if (clsView != null) {
                // The true flag is passed to GetMainViewByKanriNo to get the main view that owns
                // this row's management number. The flag is set on that view's detail, not on the
                // matching row's.
                VmUchiwakeView vmView = DataControl.GetMainViewByKanriNo(grid, clsView.KanriNo, true) as VmUchiwakeView;

                var udtDetail = vmView.UchiwakeDetail[moto];

                // Branch number 0 is the management row itself, so the description starts there
                // and the flag is 1. For any other branch number, for example 2, the flag is 0.
                if (clsView.KanriRowEdaban == 0) {
                    udtDetail.TEKIYO_KAISHI_KBN = 1;
                } else {
                    udtDetail.TEKIYO_KAISHI_KBN = 0;
                }
            }
        }

        /// <summary>
        /// 複数行で手動連結による摘要の主科目増減処理 
        /// </summary>
        /// <param name="udtTekiyo"></param>
        /// <remarks>複数行でのみ使用する 明示的に複数行かどうか判断すること</remarks>
        private void setTekiyoKaishiKbnByMulti(UdtIOMeisaiTekiyo udtTekiyo) {
            // Same logic as the breakdown overload above, for detail views and MeisaiTekiyo.
            var grid = this.spread;

            //複数行の場合のみ
            switch (ViewModel.ViewType) {
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_UTIWAKE:
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_MEISAI:
                    break;
                default:
                    return;
            }
            
            var moto = udtTekiyo.MOTO_TEI_KBN.Value;

            // Returns null when no grid row holds this description in column moto.
            var clsView = grid.Rows.Where(A => A.Tag is VmMeisaiView && ((VmMeisaiView)A.Tag).MeisaiTekiyo[moto].Equals(udtTekiyo))
                .Select(A => A.Tag as VmMeisaiView).DefaultIfEmpty(null).First();

            if (clsView != null) {
                VmMeisaiView vmView = this.DataControl.GetMainViewByKanriNo(grid, clsView.KanriNo, true) as VmMeisaiView;

                var udtDetail = vmView.MeisaiDetail[moto];

                // As in the breakdown overload, branch number 0 sets the flag to 1 and any other
                // branch sets it to 0.
                if (clsView.KanriRowEdaban == 0) {
                    udtDetail.TEKIYO_KAISHI_KBN = 1;
                } else {
                    udtDetail.TEKIYO_KAISHI_KBN = 0;
                }
            }
        }

        /// <summary>
        /// 内訳カラテーブルに登録された行を主テーブルに登録（内訳）
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="srcMototei"></param>
        /// <param name="strTekiyo"></param>
        private bool karaRowToMain(UdtIOUchiwakeInf udtKihon, int? srcMototei = null, string strTekiyo = null) {

            // Holds the first selected range so it can be selected again after SetSpreadDesign
            // redraws the grid. It stays null when nothing is selected.
            CellRange range = null;

            //現在選択中のセルの座標を保持しておく
            if (((GcSpreadGrid)this.spread).SelectedRanges.Count > 0)
            {
                range = ((GcSpreadGrid)this.spread).SelectedRanges[0];
            }

            // Everything in this block runs only when DataControl reports that the blank row was
            // moved. On false, nothing is redrawn and the caller may add the description itself.
            if (DataControl.UchiwakeKaraToMainWithTekiyo(udtKihon, srcMototei, strTekiyo)) {
                SetSpreadDesign();
                // 名称参照項目の名称を取得
                DataControl.SetMeishoByZokusei(udtKihon);

                // The design, names, font weight and row color are reapplied in this order after
                // the row has moved into the main table.
                setKeisanShikiFontWeight(udtKihon);

                RowColorRefresh(udtKihon.UCHIWAKE_NO, udtKihon.KARI_UCHIWAKE_NO);

                //管理番号の行に差額計算式を設定
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.Velretia_HB)
                {

                    // The difference formula is set only for Velretia_HB in the multi-row detail
                    // view. It is keyed by the confirmed number, or by the provisional number
                    // while the confirmed one is null.
                    if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_MEISAI)
                    {

                        long? number = null;

                        number = udtKihon.UCHIWAKE_NO != null ?
                            udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO;

                        setSagakuFormuraByKanriNo( this.spread , number );
                    }

                }

                //フォーカス位置保持
                if (range != null)
                {
                    ((GcSpreadGrid)this.spread).Select(range,SelectionType.MoveToArea);
                }

                // 項目を追加した時に、空行を1行追加する
                switch (((App)System.Windows.Application.Current).OptionCode)
                {
                    // Under Tordalio_K another blank row is added after each move.
                    // IsUchiwakeAutoKaragyoAdding is true only while resetNewRow runs, and the
                    // finally block resets it and the cursor even if resetNewRow throws.
                    case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.Tordalio_K:

                        // 追加処理が非常に重いため マウスカーソルを砂時計に
                        this.Cursor = System.Windows.Input.Cursors.Wait;
                        IsUchiwakeAutoKaragyoAdding = true;

                        try
                        {

                            resetNewRow(true);
                        }
                        finally
                        {
                            IsUchiwakeAutoKaragyoAdding = false;
                            this.Cursor = null;             // カーソルをもとに戻す
                        }
                        break;
                }

                // True means the row went to the main table; the callers then skip adding the
                // description separately.
                return true;
            }

            return false;

        }

        /// <summary>
        /// 内訳カラテーブルに登録された行を主テーブルに登録（明細）
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="srcMototei"></param>
        /// <param name="srtTekiyo"></param>
        private bool karaRowToMain(UdtIOMeisaiInf udtKihon, int? srcMototei = null, string srtTekiyo = null) {

            // Detail version of the method above, with the same save, redraw and restore order,
            // driven by MeisaiKaraToMainWithTekiyo.
            CellRange range = null;

            //現在選択中のセルの座標を保持しておく
            if (((GcSpreadGrid)this.spread).SelectedRanges.Count > 0)
            {
                range = ((GcSpreadGrid)this.spread).SelectedRanges[0];
            }

            if (DataControl.MeisaiKaraToMainWithTekiyo(udtKihon, srcMototei, srtTekiyo)) {
                SetSpreadDesign();
                // 名称参照項目の名称を取得
                DataControl.SetMeishoByZokusei(udtKihon);

                setKeisanShikiFontWeight(udtKihon);

                RowColorRefresh(udtKihon.MEISAI_NO, udtKihon.KARI_MEISAI_NO);


                //管理番号の行に差額計算式を設定
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.Velretia_HB)
                {

                    if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_MEISAI)
                    {

                        long? number = null;

                        // Uses MEISAI_NO when it is set, otherwise the provisional KARI_MEISAI_NO,
                        // as the management number for the difference formula.
                        number = udtKihon.MEISAI_NO != null ?
                            udtKihon.MEISAI_NO : udtKihon.KARI_MEISAI_NO;

                        setSagakuFormuraByKanriNo( this.spread , number );
                    }
                }

                //フォーカス位置保持

                if (range != null)
                {
                    ((GcSpreadGrid)this.spread).Select(range, SelectionType.MoveToArea);
                }

                // Under Tordalio_K a new blank row is added with a wait cursor. Unlike the
                // breakdown version, this sets no auto-add flag and has no finally block.
                switch (((App)System.Windows.Application.Current).OptionCode)
                {
                    case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.Tordalio_K:

                        // 追加処理が非常に重いため マウスカーソルを砂時計に
                        this.Cursor = System.Windows.Input.Cursors.Wait;

                        resetNewRow(true);
                        this.Cursor = null;         // カーソルをもとに戻す
                        break;
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// 摘要/主科目変更による再計算指示
        /// </summary>
        /// <param name="e"></param>
        private void rendoAll(E010_ChangeKaragyoEventArgs e) 
        {
            // The detail branch only reacts to changes of the name or symbol property; edits to
            // other columns start no chained recalculation.
            if (e.SourceObject is UdtIOUchiwakeDetail) {
                switch (e.PropertyName) {
                    case "UCHIWAKE_NM":
                    case "KIGO_NM":
                        var uwkDetail = (UdtIOUchiwakeDetail)e.SourceObject;
                        MitsumoriCalc.RendoAll(uwkDetail, e.PropertyName);
                        break;
                }
            }
            else if (e.SourceObject is UdtIOUchiwakeTekiyo) {
                UdtIOUchiwakeTekiyo uchiwakeTekiyo = (UdtIOUchiwakeTekiyo)e.SourceObject;
                // Finds the breakdown detail with the same confirmed number, provisional number
                // and column as the description. First throws if none exists, so that detail must
                // already be in UchiwakeDetailList.
                UdtIOUchiwakeDetail uwkDetail = UchiwakeData.UchiwakeDetailList.Where(A =>
                    A.UCHIWAKE_NO == uchiwakeTekiyo.UCHIWAKE_NO
                    && A.KARI_UCHIWAKE_NO == uchiwakeTekiyo.KARI_UCHIWAKE_NO
                    && A.MOTO_TEI_KBN == uchiwakeTekiyo.MOTO_TEI_KBN).First();

                // The refresh method depends on the view type. The multi-row breakdown and detail
                // views share one method, and any view type not listed here gets no refresh.
                switch (ViewModel.ViewType) {
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE_UTIWAKE:
                        DataControl.RenewViewTekiyoBySingle(uwkDetail);
                        break;

                    case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_UTIWAKE_TEKIYO:
                        DataControl.RendoUchiwakeTekiyoByTekiyoFrmData(uwkDetail);
                        break;

                    case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_UTIWAKE:
                        DataControl.RendoUchiwakeTekiyoByMultiFrmData(uwkDetail);
                        break;

                    case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_MEISAI:
                        DataControl.RendoUchiwakeTekiyoByMultiFrmData(uwkDetail);
                        break;
                }
            }

            else if (e.SourceObject is UdtIOMeisaiDetail) {
                switch (e.PropertyName) {
                    case "MEISAI_NM":
                    case "KIGO_NM":
                        var uwkDetail = (UdtIOMeisaiDetail)e.SourceObject;
                        MitsumoriCalc.RendoAll(uwkDetail, e.PropertyName);
                        break;
                }
            }

            else if (e.SourceObject is UdtIOMeisaiTekiyo) {
                var meisaiTekiyo = (UdtIOMeisaiTekiyo)e.SourceObject;
                // Same three-key lookup for the detail list. First throws when no detail matches.
                var udtDetail = MeisaiData.MeisaiDetailList.Where(A =>
                    A.MEISAI_NO == meisaiTekiyo.MEISAI_NO
                    && A.KARI_MEISAI_NO == meisaiTekiyo.KARI_MEISAI_NO
                    && A.MOTO_TEI_KBN == meisaiTekiyo.MOTO_TEI_KBN).First();

                switch (ViewModel.ViewType) {
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE_MEISAI:
                        DataControl.RenewViewTekiyoBySingle(udtDetail);
                        break;

                    case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_MEISAI_TEKIYO:
                        DataControl.RendoMeisaiTekiyoByTekiyoFrmData(udtDetail);
                        break;

                    // The multi-row breakdown view also uses the multi-row detail refresh for a
                    // detail description.
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_UTIWAKE:
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI_MEISAI:
                        DataControl.RendoMeisaiTekiyoByMultiFrmData(udtDetail);
                        break;
                }
            }
        }

        /// <summary>
        /// 連鎖先摘要再計算指示(特定の科目主科目同士の場合)
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="rowCnt"></param>
        /// <param name="mototeiKbn"></param>
        /// <returns></returns>
        public bool RendoAllTekiyo(int rowIdx, int rowCnt, int mototeiKbn) {
            // The result is true when at least one recalculation reports a change. The loop still
            // visits every view in the range instead of stopping at the first true.
            var needRefresh = false;

            // A DataKbn other than UCHIWAKE or MEISAI does nothing and returns false.
            switch (this.DataKbn) {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // Gets the views for rowCnt rows starting at rowIdx and reruns the description
                    // recalculation for column mototeiKbn in each of them.
                    var viewLsit = DataControl.GetUchiwakeViewByRange(rowIdx, rowCnt);
                    foreach (var clsView in viewLsit) {
                        if (this.MitsumoriCalc.RendoAll(clsView.UchiwakeDetail[mototeiKbn], "TEKIYO_NM")) {
                            needRefresh = true;
                        }
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var clsViewList = DataControl.GetMeisaiViewByRange(rowIdx, rowCnt);
                    foreach (var clsView in clsViewList) {
                        if (this.MitsumoriCalc.RendoAll(clsView.MeisaiDetail[mototeiKbn], "TEKIYO_NM")) {
                            needRefresh = true;
                        }
                    }
                    break;
            }
            return needRefresh;
        }


        /// <summary>
        /// 連鎖先摘要再計算指示(特定の科目主科目同士の場合)
        /// </summary>
        /// <param name="vmViewList"></param>
        /// <param name="mototeiKbn"></param>
        /// <returns></returns>
        public bool RendoAllTekiyo(IEnumerable<VmUchiwakeView> vmViewList, int mototeiKbn) {
            // Same as the range overload, but over a list of breakdown views the caller supplies.
            // An empty list returns false.
            var needRefresh = false;

            foreach (var clsView in vmViewList) {
                if (this.MitsumoriCalc.RendoAll(clsView.UchiwakeDetail[mototeiKbn], "TEKIYO_NM")) {
                    needRefresh = true;
                }
            }
           
            return needRefresh;
        }
        #endregion
    }
}
