/*
 * Reloads the detail rows for the current node's BUKEN_NO and UCHIWAKE_NO and rebuilds the detail
 * grid around them. The grid is unbound first, then the rows are fetched, normalized and rebound.
 * After that the undo/redo history and filters are reset, the headers are rewritten, and a fresh
 * undo snapshot is recorded. The rows are then formatted through either the sort path or a per-row
 * loop, and the grid is locked and scrolled to the top. The row list and the undo history are both
 * held in meisaiUndoRedo, so every later step works on the newly loaded list.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 明細情報を再取得、明細SPREAD再表示
        /// </summary>
        public async Task ReloadSpreadMeisaiAsync()
        {
            // 明細情報を再取得
            var wsMeisaiSelect = new WsMeisaiSelect();
            // Counter for rows without a BUKEN_NO: it starts at -1 and drops by one per such row,
            // so within one reload the first row gets -1, the second -2, and so on, giving each
            // row a distinct negative value.
            var cn = -1;
            wsMeisaiSelect.BukenNo = this.CurrentNode.Tree.BUKEN_NO;
            wsMeisaiSelect.UchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;

            #region Spreadクリア
            //Spreadクリア
            this.spreadMeisho.ItemsSource = null;
            //色情報保持リストのアップデート
            this.userColorChangedPos = new List<Tuple<int, int>>();

            // テーブルコピー用の変数
            var dmr = this.meisaiUndoRedo;

            // The grid was unbound before this await, so it shows nothing while loading; dmr
            // refers to the same object as meisaiUndoRedo, so this assignment replaces the list
            // used by every step below.
            var table = await this.readMeisaiAll(wsMeisaiSelect);
            dmr.spreadMeisaiDb = table;

            this.meisaiUndoRedo.IsOperatedOverMaxBuffer = false;
            //非表示に該当する列を非表示にする
            foreach (var d in this.meisaiUndoRedo.spreadMeisaiDb)
            {
                // A row is skipped only when its flag is explicitly false; null and true both end
                // up true with the reason cleared. For example, null becomes true, true stays true
                // with the reason emptied, and false is left untouched.
                if (d.FILTER_HIDDEN_FLG != null && (d.FILTER_HIDDEN_FLG != true)) continue;
                d.FILTER_HIDDEN_FLG = true;

                // 非表示理由をクリア
                d.FILTER_REASON_COLUMN = string.Empty;
            }

            // 物件紐付け行の場合、物件NOをマイナスにする
            var targetData = this.meisaiUndoRedo.spreadMeisaiDb.Where(c => !c.BUKEN_NO.HasValue);
            // The Where query is lazy and is evaluated as this loop runs; assigning BUKEN_NO
            // changes the elements, not the list, so the enumeration is not disturbed.
            foreach (var d in targetData)
            {
                d.BUKEN_NO = cn;
                cn--;
            }

            // Rebinding happens only after the hidden flags and negative numbers are set, so the
            // grid first sees the normalized values.
            this.spreadMeisho.ItemsSource = this.meisaiUndoRedo.spreadMeisaiDb;
            // Stores the sort state as it was at load time.
            this.initialSortStat = isMeisaiSortOn;

            #endregion Spreadクリア

            #region Spread再描画


            // With no rows there is no cell (0,0), so an empty list leaves the active cell
            // untouched.
            if (this.meisaiUndoRedo.spreadMeisaiDb.Count > 0)
            {
                this.spreadMeisho.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(0, 0);
            }
            // Clears the filters and empties every history list with the index at zero, so undo
            // cannot go back to rows from before this reload.
            this.spreadMeisho.FilterDescriptions.Clear();
            this.meisaiUndoRedo.curIdx = 0;
            this.meisaiUndoRedo.meisaiSpreadDeleteUndoRedo = new List<List<UdtReadMeisaiAll>>();
            this.meisaiUndoRedo.meisaiSpreadUndoRedo = new List<ObservableCollection<UdtReadMeisaiAll>>();
            this.meisaiUndoRedo.meisaiNoList = new List<long>();
            this.meisaiUndoRedo.CellPositionList = new List<DObjMeisaiUndoRedo.CellPosition>();
            this.meisaiUndoRedo.TotalKgList = new List<DObjMeisaiUndoRedo.TotalKg>();

            // Class keys passed to GetHanyoNameList; the third argument false is passed as is.
            var classKeyList = new[] { 1, 2 };

            // 部材情報取得
            var retMeishoClassNames = HanyoNameUtility.GetHanyoNameList(MitsumoriInitData.HanyoNameList, classKeyList, false);

            // Takes the HANYO_NM of the first entry with kind 90; if there is none this is null,
            // and the header concatenations below then start with an empty string.
            var strHanyoNm = (from retMeishoClassName in retMeishoClassNames
                              where retMeishoClassName.HANYO_MEISHO_KBN == 90
                              select retMeishoClassName.HANYO_NM).FirstOrDefault();

            // The header rename applies only under the CON option code, and only when a
            // BukenSeteiDetail entry with MOTO_TEI_KBN 0 exists.
            if (((App)Application.Current).OptionCode == OPT_CODE.CON)
            {
                var BukenToriSetei = BukenSeteiDetail.FirstOrDefault(x => x.MOTO_TEI_KBN == 0);
                if (BukenToriSetei != null)
                {
                    var array = new[]
                                    {
                                        //金額対象外/明細
                                        this.retsuKingakuTaishougaiMeisho,
                                        //数量
                                        this.retsuMeisaiSu0Disp, this.retsuMeisaiSu0,
                                        //単位
                                        this.retsuTaniNm0,
                                        //単価
                                        this.retsuMeisaiTN0, this.retsuMeisaiTN0Su,
                                        //金額
                                        this.retsuMeisaiKG0, this.retsuMeisaiBiko,
                                    };
                    var before = "NET";
                    var after = BukenToriSetei.HYOJIYO_RETSU_MEISHO;

                    foreach (var col in array)
                    {
                        // Replaces every "NET" in the first header row of each listed column; for
                        // example, "NET単価" with the setting "X" becomes "X単価", and a null setting
                        // removes "NET".
                        this.spreadMeisho.ColumnHeader[0, col.Index].Text = this.spreadMeisho.ColumnHeader[0, col.Index].Text.Replace(before, after);
                    }
                }
            }

            //見出し上書き
            //名称
            this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm90.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_MEISHO;
            //摘要
            this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm90.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_TEKIYO;
            //数量
            this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu90.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_SURYO;                       
            //単位
            this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm90.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_TANI;
            //単価
            this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN90.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_TANKA;
            //金額
            this.spreadMeisho.ColumnHeader[0, this.retsuTNKG90.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_MONEY;
            //備考
            this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko1.Index].Text = strHanyoNm + Environment.NewLine + Display.RIBC_BIKO_NM;
            //備考２
            this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko2.Index].Text = strHanyoNm + Environment.NewLine + Display.RIBC_BIKO_NM_2;
            //備考３
            this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko3.Index].Text = strHanyoNm + Environment.NewLine + Display.RIBC_BIKO_NM_3;
            //施主掛率
            this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiTeiKakeritsuCd.Index].Text = strHanyoNm + Environment.NewLine + CaptionChangeUtility.CaptionChange(8650, 1, Display.TXT_SUBMIT_RATIO_CODE);
            //工費種別
            this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiKohiShubetsuCd.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_KOHI_SHUBETSU;
            //歩掛
            this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiBugakari.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_BUGAKARI;
            //取引価格
            this.spreadMeisho.ColumnHeader[0, this.retsuToriTeika.Index].Text = strHanyoNm + Environment.NewLine + Display.TXT_PRICE;

            //元に戻す、やり直し情報の追加
            await this.addUndoRedoMeisaiSpread();

            //元に戻す、やり直し対象から削除
            this.meisaiUndoRedo.UpdateFlg = 0;
            // Runs after the undo snapshot and the UpdateFlg reset; in the sort branch,
            // sortMeisaiSpread(false) takes over the row display in place of the loop below.
            if (this.isMeisaiSortOn)
            {
                this.sortMeisaiSpread(false);
            }
            else
            {
                // The row index matches the position in spreadMeisaiDb because the list is bound
                // in order.
                var i = 0;
                #region 明細Gridに再反映
                //データを参照して明細Gridに再反映
                foreach (var data in this.meisaiUndoRedo.spreadMeisaiDb)
                {
                    // Height, exclusion coloring, sticky-note color, cell settings and cell type
                    // are reapplied for each row, since rebinding resets them.
                    this.RowHeightAdjustMeisai(i);
                    this.initialMitsumoriKakusuMeisaiColorRow(i, data.HAIJO_FLG_0, data.MEISAI_ZOKUSEI_KBN);
                    this.SetCommentFusenColor(data, i);
                    this.SetCellSpreadMeisho(i);
                    this.changeCellType(i, data);
                    i++;
                }
            #endregion 明細Gridに再反映
            }

            // Runs on both branches, after the rows are formatted.
            this.SetEnableSpreadMeishoTankaCell();

            //外部連携の使用可否FLGがオン（使用する）場合
            if (this.Win.MitViewModel.IsGaibuEdit == true)
            {
                //Lockをかけ直し
                this.spreadGaibuEditLock(false);
            }

            // The grid stays editable only when EditMode, not IsReadOnly and IsHaitaOn all hold;
            // otherwise every column is locked, overriding any unlocking done above.
            if (!(this.EditMode && !this.IsReadOnly && this.IsHaitaOn))
            {
                #region 編集不可時は印刷設定列ですら編集不可とする
                foreach (var column in this.spreadMeisho.Columns)
                {
                    column.Locked = true;
                }
                #endregion 編集不可時は印刷設定列ですら編集不可とする
            }

            // Scrolls to the top-left cell and reactivates it after the row formatting, skipped
            // when the grid has no rows.
            if (this.spreadMeisho.RowCount > 0)
            {
                this.spreadMeisho.ShowCell(0, 0, GrapeCity.Windows.SpreadGrid.VerticalPosition.Nearest, GrapeCity.Windows.SpreadGrid.HorizontalPosition.Left);
                this.spreadMeisho.ActiveCellPosition = new GrapeCity.Windows.SpreadGrid.CellPosition(0, 0);
            }

            // Together with the FilterDescriptions clear above, this leaves no filter icon or
            // filtered-column record from before the reload.
            this.removeAllFilterImage();

            // フィルターで絞り込んだ列情報のクリア
            this.filterColumns = new List<string>();
            #endregion Spread再描画
        }
    }
}
