/*
 * Sets the background colour of comment cells in a grid of per-subject detail rows, records the
 * chosen colour on each row's view model, and asks a service for edit locks. A click flows through
 * selectCommentBackColor, which shows a colour dialog and maps the clicked column to comment slot
 * 1 or 2, into SetKamokubetsuCommentColor, which stores the colour in the row's AFTER_ field and
 * paints the cell. setRowColor later repaints rows from those stored AFTER_ values, using the
 * column lists built by selMeisaiCommentColList and selMeisaiComment2ColList. The two lock methods
 * post keys to the same KamokuHaitaLock endpoint and return false when the panel is read-only or
 * the service answers LOCK_NG.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using GC_CLIENT_CUSTOM;
    using GrapeCity.Windows.SpreadGrid;
    using GrapeCity.Windows.SpreadGrid.Data;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.View;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows.Media;
    using SYMETEC_CLIENT_CUSTOM;
    using SYMETEC_COMMON_LIB.Utility;

    /// <summary>
    /// 見積メインクラス
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目別明細のコメント背景色を設定する
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        /// <param name="kbn">コメント区分</param>
        /// <param name="decColor">変更後の色(ARGB)</param>
        /// <returns>設定前と設定後の色が異なる場合true</returns>
        public bool SetKamokubetsuCommentColor(int rowIdx, E010_MitsumoriCommon.COMMENT_KBN kbn, int? decColor)
        {
            Brush commentBrush = null;
            Brush commentBrush2 = null;
            var row = Spread.ActiveCell.Position.Row;
            var spread = Spread;
            // Column lookup is by name suffix, the comment key joined by "__" to the KAMOKU_MENTE
            // type name; only the first matching column is painted below.
            var meisaiColumnArray = spread.Columns.Where(A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT + "__" + UchiwakeType.KAMOKU_MENTE.ToString())).ToArray();
            var meisaiColumn = meisaiColumnArray.FirstOrDefault();
            var meisaiColumn2Array = spread.Columns.Where(A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2 + "__" + UchiwakeType.KAMOKU_MENTE.ToString())).ToArray();
            var meisaiColumn2 = meisaiColumn2Array.FirstOrDefault();
            commentBrush = this.getCommentBrush(decColor, commentBrush2);

            //科目別明細摘要Vmの取得
            VmKamokubetsuMeisaiView vm;

            // Stays null when the current node has children or kbn matches neither case, so the
            // final comparison then sees null against decColor.
            int? beforeColor = null;

            //項目明細摘要の場合のみ処理を行う
            if (CurrentNode.Children == null)
            {
                // Only element 0 of the row's KamokubetsuMeisai list is read and written in both
                // cases.
                vm = this.getViewByRowIdx(rowIdx);
                switch (kbn)
                {
                    case E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1:
                        // The change test is against the BEFORE_ colour, not the last AFTER_
                        // colour, so picking the same new colour twice still returns true each
                        // time as long as it differs from BEFORE_.
                        beforeColor = vm.KamokubetsuMeisai[0].BEFORE_MEISAI_COMMENT_COLOR;
                        vm.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR = decColor;
                        // The cell is painted at once; the AFTER_ value set just above is what
                        // setRowColor uses when it repaints rows later.
                        spread.Rows[rowIdx].Cells[meisaiColumn.Index].Background = commentBrush;

                        break;

                    case E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2:
                        beforeColor = vm.KamokubetsuMeisai[0].BEFORE_MEISAI_COMMENT_COLOR_2;
                        vm.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR_2 = decColor;
                        spread.Rows[rowIdx].Cells[meisaiColumn2.Index].Background = commentBrush;
                        break;
                }
            }

            // Nullable comparison: null against null gives false, and null against a value gives
            // true; for example, with beforeColor null and a chosen colour, the result is true.
            return beforeColor != decColor;
        }

        /// <summary>
        /// 色選択ダイアログからコメント背景色を取得する
        /// </summary>
        /// <param name="cellInf">セル情報</param>
        /// <returns>変更されたか否か</returns>
        private bool selectCommentBackColor(CellHitTestInfo cellInf)
        {
            bool flag = false;

            // 色選択
            var colorDialog = new KColorDialog();

            // A cancelled dialog returns false before the grid or any view model is touched.
            if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }
            var spread = Spread;
            var cell = spread.Rows[cellInf.RowIndex].Cells[cellInf.ColumnIndex];
            var header = E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
            // The comment column and its colour column both map to the same slot, so clicking
            // either one recolours that slot; any other column returns false after the dialog has
            // already been shown.
            switch ((header).ItemName)
            {
                case "MEISAI_COMMENT":
                case "MEISAI_COMMENT_COLOR":
                    flag = this.SetKamokubetsuCommentColor(cellInf.RowIndex, E010_MitsumoriCommon.COMMENT_KBN.COMMENT_1, colorDialog.ColorARGB);
                    break;
                case "MEISAI_COMMENT_2":
                case "MEISAI_COMMENT_COLOR_2":
                    flag = this.SetKamokubetsuCommentColor(cellInf.RowIndex, E010_MitsumoriCommon.COMMENT_KBN.COMMENT_2, colorDialog.ColorARGB);
                    break;
                default:
                    return false;
            }
            return flag;
        }

        /// <summary>
        /// 科目別明細で操作中の管理番号に対応する行一覧を取得する
        /// </summary>
        /// <param name="kSpread">科目別明細スプレッド</param>
        /// <param name="seqNo">管理No</param>
        /// <returns>同一管理番号を持つ行一覧</returns>
        private IEnumerable<Row> getRowListByKanriNo(KSpreadGrid kSpread, long? seqNo)
        {
            // Picks rows whose Tag is a detail view model with a matching Key, sorted by grid
            // index and materialised to an array, so later edits to the grid do not change the
            // result.
            var rowList = kSpread.Rows.Where(A => A.Tag is VmKamokubetsuMeisaiView && ((VmKamokubetsuMeisaiView)A.Tag).Key == seqNo).OrderBy(A => A.Index).ToArray();
            return rowList;
        }
        
        /// <summary>
        /// 科目別明細のコメント欄行カラー設定
        /// </summary>
        /// <param name="rowList">行番号と科目別明細vmのKeyValues</param>
        private void setRowColor(IEnumerable<KeyValuePair<int, VmKamokubetsuMeisaiView>> rowList)
        {
            var spread = Spread;
            Row row = null;
            // These lists hold both the comment columns and their colour columns, so every
            // matching cell in a row receives the same brush.
            var kamokuMeisaiColumn = selMeisaiCommentColList(spread);
            var kamokuMeisaiComment2Column = selMeisaiComment2ColList(spread);
            VmKamokubetsuMeisaiView vm = null;
            foreach (var r in rowList)
            {
                // The pair's key is the grid row index and its value is the view model whose
                // stored colours are applied to that row.
                row = spread.Rows[r.Key];
                vm = r.Value;

                foreach (var kamoku in kamokuMeisaiColumn)
                {
                    // A null AFTER_ colour leaves the cell's current background as it is; this
                    // method never clears a colour, it only sets one.
                    if (vm.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR != null)
                    {
                        // A new brush is built for each cell from the stored ARGB integer via
                        // Int2Color.
                        row.Cells[kamoku.Index].Background = new SolidColorBrush(vm.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR.Value.Int2Color());
                    }
                }
                foreach (var kamoku in kamokuMeisaiComment2Column)
                {
                    if (vm.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR_2 != null)
                    {
                        row.Cells[kamoku.Index].Background = new SolidColorBrush(vm.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR_2.Value.Int2Color());
                    }
                }
            }
        }

        /// <summary>
        /// 項目明細コメント列赤取得
        /// </summary>
        /// <param name="kSpread">科目別明細スプレッド</param>
        private IEnumerable<Column> selMeisaiCommentColList(KSpreadGrid kSpread)
        {
            // Matches either name suffix, so both the comment-1 text column and its colour column
            // are returned.
            return kSpread.Columns.Where
                (A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT + "__" + UchiwakeType.KAMOKU_MENTE.ToString()) ||
                      A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR + "__" + UchiwakeType.KAMOKU_MENTE.ToString())
                ).ToArray();
        }

        /// <summary>
        /// カラム取得処理
        /// 項目明細コメント列青取得
        /// </summary>
        /// <param name="kSpread">項目明細スプレッド</param>
        /// <returns>項目明細コメント列青</returns>
        private IEnumerable<Column> selMeisaiComment2ColList(KSpreadGrid kSpread)
        {
            // Same suffix match as the slot-1 list, using the slot-2 comment key and the slot-2
            // colour key.
            return kSpread.Columns.Where
                (A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2 + "__" + UchiwakeType.KAMOKU_MENTE.ToString()) ||
                      A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR_2 + "__" + UchiwakeType.KAMOKU_MENTE.ToString())
                ).ToArray();
        }

        /// <summary>
        /// 科目単位編集ロック制御
        /// </summary>
        /// <param name="prm">科目別明細RET</param>
        /// <param name="isMsg">メッセージ表示のフラグ</param>
        /// <returns>ロックを取得できた場合true</returns>
        public async Task<bool> KamokuHaitaLockAsync(UdtKamokubetsuMeisaiListRet prm, bool isMsg)
        {
            //編集可能かどうか
            if (this.Panel.IsReadOnly)
            {
                // A read-only panel reports no lock and never contacts the service.
                return false;
            }

            //編集の場合
            var obj = new List<UdtKamokubetsuMeisaiListRet>();
            // The single key is wrapped in a list because the endpoint takes a sequence; the
            // multi-key method posts to the same endpoint.
            obj.Add(prm);

            var client = EsHttpClient.Instance;
            var msg = await client.SendRequestAsync<IEnumerable<UdtKamokubetsuMeisaiListRet>>(null, "E010_Mitsumori.svc/KamokuHaitaLock", obj);
            // The status comes back as a string and is turned into the lock enum below.
            var status = ServiceUtility.GetStatus(msg);

            // Enum.Parse throws ArgumentException when the string names no member; of the members
            // that do parse, only LOCK_NG counts as failure and any other member means the lock
            // was obtained.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK.LOCK_NG)
            {

                //エラーメッセージを表示する場合
                if (isMsg)
                {
                    //ロック情報の取得
                    var list = ServiceUtility.GetResponseObject<IEnumerable<UdtHaitaUserListRet>>(msg);

                    // The users holding the lock are copied into the type the dialog takes,
                    // carrying over only LOGIN_ID and USER_NM.
                    var haitaList = list.Select(A => new UdtUchiwakeHaitaRet() { LOGIN_ID = A.LOGIN_ID, USER_NM = A.USER_NM }).ToList();

                    //ロック情報の表示
                    var dlg = new Z010_010_HaitaInfo(haitaList);
                    dlg.Owner = (System.Windows.Window)this.Panel.Win;
                    dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    // The dialog is modal and centred on the panel's window, so false is returned
                    // only after the user closes it.
                    dlg.ShowDialog();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 項目単位編集ロック制御
        /// </summary>
        /// <param name="prm">科目別集計リストRet</param>
        /// <param name="isMsg">メッセージ表示のフラグ</param>
        /// <returns>ロックを取得できた場合true</returns>
        public async Task<bool> kamokuHaitaMultiLockAsync(IList<UdtKamokubetsuShukeiListRet> prm, bool isMsg)
        {
            //編集可能かどうか
            if (this.Panel.IsReadOnly)
            {
                return false;
            }

            //編集の場合
            var obj = new List<UdtKamokubetsuMeisaiListRet>();
            // Each summary row is reduced to BUKEN_NO, KAMOKU_CD and SHUMOKU_CD, leaving its other
            // fields at their defaults; an empty prm still posts an empty list.
            obj.AddRange(prm.Select(x => new UdtKamokubetsuMeisaiListRet() { BUKEN_NO = x.BUKEN_NO, KAMOKU_CD = x.KAMOKU_CD, SHUMOKU_CD = x.SHUMOKU_CD }).ToArray());

            var client = EsHttpClient.Instance;
            var msg = await client.SendRequestAsync<IEnumerable<UdtKamokubetsuMeisaiListRet>>(null, "E010_Mitsumori.svc/KamokuHaitaLock", obj);
            var status = ServiceUtility.GetStatus(msg);

            // The same parse and LOCK_NG test as the single-key method, so one conflicting key
            // makes the whole request fail.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_KAMOKU_HAITA_LOCK.LOCK_NG)
            {

                //エラーメッセージを表示する場合
                if (isMsg)
                {
                    //ロック情報の取得
                    var list = ServiceUtility.GetResponseObject<IEnumerable<UdtHaitaUserListRet>>(msg);

                    var haitaList = list.Select(A => new UdtUchiwakeHaitaRet() { LOGIN_ID = A.LOGIN_ID, USER_NM = A.USER_NM }).ToList();

                    //ロック情報の表示
                    var dlg = new Z010_010_HaitaInfo(haitaList);
                    dlg.Owner = (System.Windows.Window)this.Panel.Win;
                    dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    dlg.ShowDialog();
                }
                // With isMsg false a denied lock returns silently and shows no dialog.
                return false;
            }
            return true;
        }
    }
}
