/*
 * Rebuilds the estimate spread grid from breakdown (uchiwake) or detail (meisai) data, then
 * restores selection and parent information after a move through the hierarchy. The
 * rebuildSpreadData overloads all funnel into the async one: it loads parent breakdown detail in
 * the background if none is cached, resets the view model, and refills UchiwakeView or MeisaiView.
 * It then has DataControl output the rows with new-entry and spare rows, and finishes with a
 * commit, child info and selection modes. RefreshSpread wraps that rebuild with edit commits,
 * column reset, header update, focus and unit lock. The moveOyaInfoRow methods consume the pending
 * parent-row info once and then clear it, and the setOyaMeishoKikaku methods fill the parent name
 * and spec shown in the parent info panel.
 */
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Windows.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Threading;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Net.Http;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using K_ESCOMPASS_CLIENT.Resource;
using System.Xml.Schema;
using System.IO.Pipes;
using System.Xml.Schema;
using System.Xml.Linq;
using System.IO.Ports;
using System.Windows.Media.Media3D;
using System.Security.Cryptography;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書入力画面の帳票から産出された内訳、明細データを管理するパネル<br />
    /// マニュアル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 内訳階層で親内訳行を選択状態にして表示する
        /// </summary>
        private void moveOyaInfoRowUchiwake()
        {
            // With no pending parent-row info there is nothing to jump to, so the current range
            // selection is applied instead and the method stops.
            if (this.uchiwakeSelRowInfo == null)
            {
                this.spreadSelectRange(this.spread);
                return;
            }

            // Forces a layout pass on the grid before SelectedItem and ActiveRowIndex are used
            // below.
            this.spread.UpdateLayout();

            //親内訳のビューデータ取得
            VmUchiwakeView selView = null;
            // The confirmed parent number wins, and the provisional (KARI) number is used only
            // when the confirmed one has no value; if neither has a value, nothing is selected but
            // the info is still cleared at the end.
            if (this.uchiwakeSelRowInfo.OYA_UCHIWAKE_NO.HasValue)
            {
                // Rows whose UchiwakeKihon is null yield null here and can never equal a parent
                // number that has a value; the first matching row is taken.
                selView = this.UchiwakeView.Where(viewData => viewData.UchiwakeKihon?.UCHIWAKE_NO == this.uchiwakeSelRowInfo.OYA_UCHIWAKE_NO).FirstOrDefault();
            }
            else if (this.uchiwakeSelRowInfo.OYA_KARI_UCHIWAKE_NO.HasValue)
            {
                selView = this.UchiwakeView.Where(viewData => viewData.UchiwakeKihon?.KARI_UCHIWAKE_NO == this.uchiwakeSelRowInfo.OYA_KARI_UCHIWAKE_NO).FirstOrDefault();
            }

            if (selView != null)
            {
                this.spread.SelectedItem = selView;
                // ActiveRowIndex is -1 when the grid has no active row; otherwise the selected
                // parent row is scrolled to the top.
                if (this.spread.ActiveRowIndex > -1)
                {
                    this.spread.ShowRow(this.spread.ActiveRowIndex, VerticalPosition.Top);
                }
            }

            // Clearing the info makes the next call fall back to spreadSelectRange unless new info
            // is stored first.
            this.uchiwakeSelRowInfo = null;
        }

        /// <summary>
        /// 明細階層で親行を選択状態にして表示する
        /// </summary>
        private void moveOyaInfoRowMeisai()
        {
            if (this.meisaiSelRowInfo == null)
            {
                this.spreadSelectRange(this.spread);
                return;
            }

            this.spread.UpdateLayout();

            // With neither a confirmed nor a provisional parent detail number, the row hangs
            // directly under a breakdown, so the breakdown row whose UCHIWAKE_NO matches is
            // selected instead of a detail row.
            if (!this.meisaiSelRowInfo.OYA_MEISAI_NO.HasValue && !this.meisaiSelRowInfo.OYA_KARI_MEISAI_NO.HasValue)
            {
                //親内訳のビューデータ取得
                VmUchiwakeView selUchiwake = this.UchiwakeView.Where(viewData => viewData.UchiwakeKihon?.UCHIWAKE_NO == this.meisaiSelRowInfo.UCHIWAKE_NO).FirstOrDefault();
                if (selUchiwake != null)
                {
                    this.spread.SelectedItem = selUchiwake;
                }
            }
            else
            {
                //親明細のビューデータ取得
                VmMeisaiView selMeisai = null;
                // As in the breakdown case, the confirmed parent detail number is tried before the
                // provisional one.
                if (this.meisaiSelRowInfo.OYA_MEISAI_NO.HasValue)
                {
                    selMeisai = this.MeisaiView.Where(viewData => viewData.MeisaiKihon?.MEISAI_NO == this.meisaiSelRowInfo.OYA_MEISAI_NO).FirstOrDefault();
                }
                else if (this.meisaiSelRowInfo.OYA_KARI_MEISAI_NO.HasValue)
                {
                    selMeisai = this.MeisaiView.Where(viewData => viewData.MeisaiKihon?.KARI_MEISAI_NO == this.meisaiSelRowInfo.OYA_KARI_MEISAI_NO).FirstOrDefault();
                }

                if (selMeisai != null)
                {
                    this.spread.SelectedItem = selMeisai;
                }
            }

            if (this.spread.ActiveRowIndex > -1)
            {
                switch (this.ViewModel.ViewType)
                {
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE:
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO:
                        this.spread.ShowRow(this.spread.ActiveRowIndex, VerticalPosition.Top);
                        break;

                    // Multi and checker views scroll so the row above the active one is at the
                    // top: with active row 5, row 4 is shown first; with active row 0 nothing is
                    // scrolled.
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI:
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.CHECKER:
                        if (this.spread.ActiveRowIndex - 1 >= 0)
                        {
                            this.spread.ShowRow(this.spread.ActiveRowIndex - 1, VerticalPosition.Top);
                        }
                        break;
                }
            }

            this.meisaiSelRowInfo = null;
        }

        /// <summary>
        /// 明細階層選択時の親情報画面に表示する名称、規格と割合更新
        /// </summary>
        private void setOyaMeishoKikakuUchiwake()
        {
            //初期化
            if (this.oyaInfoPanel == null) return;

            // Labels are reset on every call, so the panel always shows the standard parent name
            // and spec captions.
            this.OyaMeishoLabel = Display.TXT_OYA_MEISHO;
            this.OyaKikakuMeishoLabel = Display.TXT_OYA_KIKAKU;

            // At breakdown level the spec line is always hidden, and the name is cleared before it
            // is looked up again.
            this.IsVisibleOyaKikaku = Visibility.Collapsed;
            this.OyaMeisho = null;

            // On the root level (TREE_LEVEL 0), or with no current node, the parent name stays
            // null.
            if (this.CurrentNode != null && this.CurrentNode.Tree.TREE_LEVEL != 0)
            {
                //親内訳データ取得
                var oyaUchiwake = this.MitsumoriCalc.OyaUchiwakeDetail.Where(oyaDetail => oyaDetail.UCHIWAKE_NO == this.OyaUchiwakeNo || oyaDetail.UCHIWAKE_NO == this.OyaKariUchiwakeNo).FirstOrDefault();
                // The parent is matched against either the confirmed or the provisional breakdown
                // number, and the first match is used.
                if (oyaUchiwake != null && oyaUchiwake.UCHIWAKE_NM != null)
                {
                    // Line breaks are stripped for a single-line label: "A\r\nB" becomes "A\nB"
                    // and then "AB"; a lone "\n" is removed as well.
                    string strOya = oyaUchiwake.UCHIWAKE_NM.Replace("\r\n", "\n");
                    strOya = strOya.Replace("\n", string.Empty);
                    //画面表示用データ
                    this.OyaMeisho = strOya;
                }
            }
        }
        /// <summary>
        /// 明細階層選択時の親情報画面に表示する名称、規格と割合更新
        /// </summary>
        private void setOyaMeishoKikakuMeisai()
        {
            //初期化
            if (this.oyaInfoPanel == null) return;

            this.OyaMeishoLabel = Display.TXT_OYA_MEISHO;
            this.OyaKikakuMeishoLabel = Display.TXT_OYA_KIKAKU;

            this.OyaMeisho = null;
            this.OyaKikakuMeisho = null;

            // When both parent detail numbers are null, the parent is a breakdown, so only its
            // name is shown and the spec line is hidden.
            if (this.OyaMeisaiNo == null && this.OyaKariMeisaiNo == null)
            {
                //親内訳データ取得
                var oyaUchiwake = this.MitsumoriCalc.OyaUchiwakeDetail.Where(oyaDetail => oyaDetail.UCHIWAKE_NO == this.OyaUchiwakeNo || oyaDetail.UCHIWAKE_NO == this.OyaKariUchiwakeNo).FirstOrDefault();
                if (oyaUchiwake != null && oyaUchiwake.UCHIWAKE_NM != null)
                {
                    string strOya = oyaUchiwake.UCHIWAKE_NM.Replace("\r\n", "\n");
                    strOya = strOya.Replace("\n", string.Empty);
                    //画面表示用データ
                    this.OyaMeisho = strOya;
                }
                this.IsVisibleOyaKikaku = Visibility.Collapsed;
            }
            else
            {
                //親明細データ取得
                var oyaMeisai = this.MitsumoriCalc.MeisaiCalc.MeisaiDetailList.Where(oyaDetail => oyaDetail.MEISAI_NO == this.OyaMeisaiNo || oyaDetail.MEISAI_NO == this.OyaKariMeisaiNo).FirstOrDefault();
                // Parent detail name lookup accepts either number, and its line breaks are
                // stripped the same way as breakdown names.
                if (oyaMeisai != null && oyaMeisai.MEISAI_NM != null)
                {
                    string strOya = oyaMeisai.MEISAI_NM.Replace("\r\n", "\n");
                    strOya = strOya.Replace("\n", string.Empty);
                    //画面表示用データ
                    this.OyaMeisho = strOya;
                }

                //親明細データ取得
                var oyaKikakuList = this.MitsumoriCalc.MeisaiCalc.MeisaiTekiyoList.Where(oyaKikaku => oyaKikaku.MEISAI_NO == this.OyaMeisaiNo && oyaKikaku.KARI_MEISAI_NO == this.OyaKariMeisaiNo && oyaKikaku.MOTO_TEI_KBN == 0).OrderBy(oyaKikaku => oyaKikaku.DISP_NO);
                // The spec rows must match both the confirmed and the provisional parent detail
                // number and have MOTO_TEI_KBN 0, and they are ordered by DISP_NO; Count() runs
                // the query once and ToArray() runs it again.
                if (oyaKikakuList != null && oyaKikakuList.Count() > 0)
                {
                    var arrOyaKikaku = oyaKikakuList.ToArray();

                    //画面表示用データ
                    this.OyaKikakuMeisho = arrOyaKikaku[0].TEKIYO_NM;
                    // At most the first two spec names are joined, with no separator: "A", "B",
                    // "C" gives "AB".
                    if (arrOyaKikaku.Length > 1)
                    {
                        this.OyaKikakuMeisho += arrOyaKikaku[1].TEKIYO_NM;
                    }
                }
                // At detail level the spec line is shown even when no spec rows were found, and it
                // then shows an empty value.
                this.IsVisibleOyaKikaku = Visibility.Visible;
            }
        }

        /// <summary>
        /// 表示モードに応じてスプレッド行リサイズ可能状態を設定する
        /// </summary>
        /// <param name="kSpread">スプレッド</param>
        private void setCanUserResizeRows(KSpreadGrid kSpread)
        {
            switch (this.ViewModel.ViewType)
            {
                case (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE:
                case (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO:
                    // Row resizing is allowed only in single and tekiyo views, and only while
                    // AutoAdjust is not true.
                    if (this.ViewModel.AutoAdjust == true)
                    {
                        kSpread.CanUserResizeRows = false;
                    }
                    else
                    {
                        kSpread.CanUserResizeRows = true;
                    }
                    break;

                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI:
                case (int)E010_MitsumoriCommon.VIEW_TYPE.CHECKER:
                // Any unlisted view type is treated like multi and checker, so resizing is off.
                default:
                    kSpread.CanUserResizeRows = false;
                    break;
            }
        }

        /// <summary>
        /// スプレッドを再描画する
        /// </summary>
        public void RefreshSpread()
        {
            // スプレッド、行に対して編集終了する
            this.spread.CommitCellEdit(true);
            // Cell and row edits are committed before columns and rows are rebuilt, so values
            // still being typed are kept.
            this.spread.CommitRowEdit(true);

            // スプレッド再描画
            this.resetSpreadColum();
            // This call is async void and returns to this method at its first real await, so the
            // steps below can run before the rows have been output.
            this.rebuildSpreadData();

            // スプレッドのフォーカスを作る
            this.setPanelHeaderValue();
            // Focus is taken only in NORMAL processing mode, and only when keyboard focus is not
            // already inside the grid.
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.NORMAL && !this.spread.IsKeyboardFocusWithin)
            {
                this.spread.Focus();
            }

            // 単位ロック開始
            this.TaniLock();
        }

        /// <summary>
        /// スプレッドのデザイン設定を行なう処理
        /// </summary>
        public void SetSpreadDesign()
        {
            // Borders are reset first so the header and page-break styling below start from a
            // clean grid.
            this.resetSpreadBorder();
            switch (this.ViewModel.ViewType)
            {
                case (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE:
                    // Single view uses blank row headers, filled by setRowHeaderBySingle; the
                    // other views number their rows.
                    this.spread.RowHeader.AutoText = HeaderAutoText.Blank;
                    // 1:1行目と2行目の切替
                    this.setRowHeaderBySingle();
                    break;
                case (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO:
                    this.spread.RowHeader.AutoText = HeaderAutoText.Numbers;
                    // 適用・条項表示の場合
                    this.setRowHeaderByTekiyo();
                    break;
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI:
                case (int)E010_MitsumoriCommon.VIEW_TYPE.CHECKER:
                    this.spread.RowHeader.AutoText = HeaderAutoText.Numbers;
                    this.setRowHeaderByMulti();
                    break;
                // An unknown view type leaves the row headers unchanged, but the page-break marks
                // and borders below are still applied.
                default:
                    break;
            }

            // 改頁位置の表示
            this.getDashedKaiPage();

            // 枠線の追加
            this.setBorderKaiPage();
        }

        /// <summary>
        /// コメント(特殊文字含む)の色が指定されたカラムに対し、行の色付け処理
        /// </summary>
        private void setCommentColorAll()
        {
            var colColor = E010_MitsumoriCommon.GetColorColumn();
            // Only columns whose header item name is in the colour column set receive comment
            // colours.
            var lstColorColumns = this.spread.Columns.Where(A => colColor.Contains(E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).ItemName)).ToList();
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // The dictionary is keyed by spread row number, and each main row's two
                    // comment colours are applied to that row's colour columns.
                    var dicUchiwake = this.DataControl.GetUchiwakeMainRowWithNo(false);
                    foreach (KeyValuePair<int, VmUchiwakeView> keyPair in dicUchiwake)
                    {
                        int? commentColor1 = keyPair.Value.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR;
                        int? commentColor2 = keyPair.Value.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2;
                        this.setRowCommentColor(keyPair.Key , lstColorColumns, commentColor1, commentColor2);
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var dicMeisai = this.DataControl.GetMeisaiMainRowWithNo(false);
                    foreach (KeyValuePair<int, VmMeisaiView> keyPair in dicMeisai)
                    {
                        int? commentColor1 = keyPair.Value.MeisaiKihon.MEISAI_COMMENT_COLOR;
                        int? commentColor2 = keyPair.Value.MeisaiKihon.MEISAI_COMMENT_COLOR_2;
                        this.setRowCommentColor(keyPair.Key, lstColorColumns, commentColor1, commentColor2);
                    }
                    break;
            }
        }

        /// <summary>
        /// スプレッドのデータを再描画する
        /// </summary>
        private void rebuildSpreadData()
        {
            // Default rebuild: new-entry rows are added and the automatic unit-row run is not
            // requested.
            this.rebuildSpreadData(true, false);
        }

        /// <summary>
        /// スプレッドのデータを再描画する
        /// </summary>
        /// <param name="withNewRow">新規入力行を産出</param>
        /// <param name="requestAutoKaragyo">改行自動入力(自動単位行実行フラグ)</param>
        private void rebuildSpreadData(bool withNewRow, bool requestAutoKaragyo)
        {
            UdtIOMeisaiInf udtMeisai = null;
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:    // 明細ツリーの場合、直下の親明細を探して描画へ
                    // Only in detail mode, the parent detail matching both the confirmed and the
                    // provisional number is looked up; DefaultIfEmpty(null).First() gives null
                    // when none matches, and in breakdown mode udtMeisai stays null.
                    udtMeisai = this.MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == this.OyaMeisaiNo && A.KARI_MEISAI_NO == this.OyaKariMeisaiNo).DefaultIfEmpty(null).First();
                    break;
            }

            //スプレッドを再構築
            this.rebuildSpreadData(udtMeisai, withNewRow, requestAutoKaragyo);
        }

        /// <summary>
        /// スプレッドのデータを再描画する
        /// </summary>
        /// <param name="udtMeisai">オブシジェクトか無視したい親明細</param>
        private void rebuildSpreadData(UdtIOMeisaiInf udtMeisai)
        {
            //スプレッドを再構築
            this.rebuildSpreadData(udtMeisai, true, false);
        }

        /// <summary>
        /// スプレッドを再描画する
        /// </summary>
        /// <param name="udtMeisai">オブシジェクトか無視したい親明細</param>
        /// <param name="withNewRow">新規入力行を産出</param>
        /// <param name="requestAutoKaragyo">改行自動入力(自動単位行実行フラグ)</param>
        private async void rebuildSpreadData(UdtIOMeisaiInf udtMeisai, bool withNewRow, bool requestAutoKaragyo)
        {
            //明細ビューの換算金額再計算
            MeisaiView.CalcView();

            //根っこ以外はどうしても内訳の単価と換算金額が必要
            if (this.MitsumoriCalc.OyaUchiwakeDetail == null)
            {
                // Parent breakdown detail is computed on a background task only when none is
                // cached; once stored, later rebuilds skip this await.
                var oyaDetail = await Task.Factory.StartNew(() => MitsumoriCalc.GetOyaUchiwakeDetail(this.CurrentNode, this.DataControl, this.ViewModel.Kbn));
                this.MitsumoriCalc.OyaUchiwakeDetail = oyaDetail;
            }

            //スプレッドが描写される前の情報を格納
            this.ViewModel.Initialize();

            //スプレッドのデータを再描画
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && udtMeisai != null)
            {
                // Main detail rows keyed by their spread row number, used to find the undo top
                // row.
                var rowsWithMeisai = DataControl.GetMeisaiMainRowWithNo();

                //明細未入力の親明細データを削除
                var DxDataMeisai = DataControl.DxData_Meisai;
                // When the undo top row number is set and still names a main row, that detail's
                // linked breakdown setting is removed and its parent is refreshed before the view
                // is refilled.
                if (DxDataMeisai.UndoStatusTopRowNo != null && rowsWithMeisai.ContainsKey((int)DxDataMeisai.UndoStatusTopRowNo))
                {
                    VmMeisaiView VmMeisai = rowsWithMeisai[(int)DxDataMeisai.UndoStatusTopRowNo];

                    //明細と紐付いた内訳設定情報を削除
                    var udtUchiwakeSettei = this.UchiwakeData.UchiwakeSetteiList.Where(A => A.MEISAI_NO == VmMeisai.MeisaiKihon.MEISAI_NO).FirstOrDefault();
                    if (udtUchiwakeSettei != null)
                    {
                        // Only the first setting linked to that detail number is removed.
                        this.UchiwakeData.UchiwakeSetteiList.Remove(udtUchiwakeSettei);
                    }

                    this.MeisaiData.RefreshParent(VmMeisai.MeisaiKihon);
                }

                //ビューデータの明細
                foreach (var meisai in this.MeisaiData.MeisaiList)
                {
                    //保存のため親情報内訳No更新
                    MitsumoriCalc.SetOyaUchiwakeNo(E010_MitsumoriCommon.DATA_KBN.MEISAI, meisai);

                    //ビューデータ追加
                    this.MeisaiView.AddData(
                        meisai,
                        this.OyaUchiwakeNo,
                        this.OyaKariUchiwakeNo,
                        this.OyaMeisaiNo
                    );
                }

                //明細不足列追加
                this.DataControl.InsertMissingRow(udtMeisai);
            }
            // A detail node's top level has no parent detail and no breakdown calculator: its rows come from Output alone.
            else if (this.UchiwakeData != null)
            {
                //ビューデータの内訳
                foreach (var uchiwake in this.UchiwakeData.UchiwakeList)
                {
                    // Only breakdown rows whose SYOKEI_KBN is null or 1 are added to the view; the
                    // others are skipped.
                    if (uchiwake.SYOKEI_KBN == null || uchiwake.SYOKEI_KBN == 1)
                    {
                        //保存のため親情報内訳No更新
                        this.MitsumoriCalc.SetOyaUchiwakeNo(E010_MitsumoriCommon.DATA_KBN.UCHIWAKE, uchiwake);

                        //ビューデータ追加
                        this.UchiwakeView.AddData(
                            uchiwake,
                            this.OyaUchiwakeNo,
                            this.OyaKariUchiwakeNo
                        );
                    }
                }
            }

            //新規産出データ行数
            var cntView = withNewRow ? this.ViewModel.ViewType == 2 ? 2 : 1 : 0;

            //予備行数計算
            int? yobiRow = null;
            // New-entry row count: withNewRow gives 2 when ViewType is 2 and 1 otherwise, and no
            // new rows are added when withNewRow is false; getYobiRow derives the spare row count
            // from this count.
            yobiRow = this.getYobiRow(cntView);

            //Wardialog単位選択後に自動単位行産出を行わない
            if (this.WardialogClosedTani)
            {
                // After a unit is chosen in the Wardialog, spare rows are suppressed for this one
                // rebuild, and the flag is reset so later rebuilds add them again.
                yobiRow = null;
                this.WardialogClosedTani = false;
            }

            //スプレッドに行を産出
            this.DataControl.Output(this.spreadViewModel, cntView, yobiRow);

            //新規行オートハイパー開始
            this.DataControl.NewRowAutoHyperStart(this.spreadViewModel);

            // 通常産出行の場合、行選択解除
            if (!this.MitsumoriCalc.AutoKaragyoFlg)
            {
                // The row selection is kept only when AutoKaragyoFlg is set; a normal output
                // clears it.
                this.spread.ClearSelectedRows();
            }

            // Yields for 50 ms, and everything below runs after the caller of this async void
            // method has already moved on.
            await Task.Delay(50);

            // スプレッドの数値メモをコミット
            this.spread.CommitCellEdit(true);

            // 1行目を前提に処理を実施する
            this.CurrentRow = 0;

            // 自動単位行実行時は実施しない
            if (!requestAutoKaragyo)
            {
                // 子画面用情報格納
                this.AddChildInfo();
            }

            // 文字位置調整
            this.rebuildDataAndResetSpread();

            // Ctrl｜Shiftキーとの関係でフォーカス範囲を開くタイミング調整
            this.IsClosedCurrentCell = true;

            // 選択モード切替
            this.DataControl.UchiwakeSelectionModeTekiyo();
            // Both selection modes are applied whatever DataKbn is.
            this.DataControl.MeisaiSelectionModeKikaku();
        }
    }
}
