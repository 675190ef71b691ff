/*
 * Edits the part master held in mst and shown in masterSpread, implementing the hooks the base
 * maintenance window calls for adding, pasting, undoing, redoing, importing, exporting and saving.
 * setMst copies each new sequence into a fresh list before binding it, so states kept for undo and
 * redo stay separate from the list the grid edits. Row additions and redo raise updateMasterFlg.
 * Saving sends the full list to the E047 write service and succeeds only on a SUCCESS status.
 * Import takes names from the second column of a sheet in export layout and saves them at once.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// KC40_010_BubunMasterMaintenance の相互作用ロジック
    /// </summary>
    public class KC40_010_BubunMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        # region public 変数

        /// <summary>
        /// マスターのデータ
        /// </summary>
        public IEnumerable<UdtMstBubun> mst;

        # endregion

        # region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public KC40_010_BubunMasterMaintenance(WindowMode _mode) : base(3, _mode, false)
        {
            InitializeComponent();
        }

        # endregion

        # region public 関数

        /// <summary>
        /// masterSpreadFieldの設定
        /// </summary>
        public override void settingSpreadField()
        {
            // Setting an empty list keeps later LINQ calls and the export loop from meeting null;
            // the grid binding is not changed here.
            mst = new List<UdtMstBubun>();
        }

        /// <summary>
        /// Mstデータの数を取得
        /// </summary>
        public override void GetMasterData()
        {
            // The part master is not fetched here and starts empty.
            mst = new List<UdtMstBubun>();

        }

        # endregion
        # region 基底クラスのメンバー（マスターのデータ mst を編集する）

        /// <summary>
        /// マスターのデータをスプレッドに表示する
        /// </summary>
        private void setMst(IEnumerable<UdtMstBubun> list)
        {
            // Without ToList the grid would be bound to the lazy query, which builds new blank
            // rows each time it is enumerated.
            mst = list.ToList();
            this.masterSpread.ItemsSource = mst;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Taking the snapshot before the grid's new row exists lets one undo take it out
            // again.
            this.MakingUndoList();
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 画面検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスタデータの更新処理（マスターのデータを書き込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // The request carries every row in mst, not only the edited ones.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.E047_MST_BUBUN_WRITE_BUBUN_LIST, mst);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // An empty or null status returns false; a status that is not an E047_WRITE_MST_BUBUN
            // member name makes Enum.Parse throw.
            return !string.IsNullOrEmpty(status) && (E047_WRITE_MST_BUBUN)Enum.Parse(typeof(E047_WRITE_MST_BUBUN), status) == E047_WRITE_MST_BUBUN.SUCCESS;
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を末尾に追加する
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // A null range leaves the list unchanged. Otherwise the copied row counts are summed
            // and that many blank rows are appended, for example 4 for ranges of 1 and 3 rows.
            if (range != null)
            {
                this.setMst(mst.Concat(Enumerable.Range(0, range.Sum(r => r.RowCount)).Select(i => new UdtMstBubun())));
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 行追加時の処理：選択行数分の空行を末尾に追加する
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // One snapshot covers the whole append. Two selected ranges of 2 rows each add 4 blank
            // rows; with nothing selected no rows are added, though the snapshot and the flag are
            // still recorded.
            this.MakingUndoList();
            this.setMst(mst.Concat(Enumerable.Range(0, this.masterSpread.SelectedRanges.Sum(r => r.RowCount)).Select(i => new UdtMstBubun())));
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // Storing a copy ensures the snapshot survives later replacement of mst.
            this.MyUndoPush(mst.ToList());
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // Nothing happens when the undo stack is empty. Otherwise the current list is moved to
            // the redo stack and the previous list is bound; updateMasterFlg stays as it was.
            if (this.UndoList.Count > 0)
            {
                this.MyRedoPush(mst.ToList());
                this.setMst((IEnumerable<UdtMstBubun>)this.MyUndoPop());
            }
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // The current state goes onto the undo stack before redo, so the step can be
                // reversed again.
                this.MakingUndoList();
                this.setMst((IEnumerable<UdtMstBubun>)this.MyRedoPop());
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）をマスターのデータにして書き込む
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // File.Copy without overwrite fails if excelForPrint already exists; the workbook
            // opened is the copy.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            List<UdtMstBubun> list = new List<UdtMstBubun>();
            // Row 0 is the header and is skipped; if GetMaxArea().Y is 2, rows 1 and 2 are read.
            for (int i = 1; i <= excelCreator.GetMaxArea().Y; i++)
            {
                UdtMstBubun row = new UdtMstBubun();
                // Column 0 holds the row number that export writes and is not read.
                row.BUBUN_NM = excelCreator.Pos(1, i).Str;
                list.Add(row);
            }
            // The imported list replaces the data wholesale, and the save result becomes the
            // import result.
            this.setMst(list);
            return await this.UpdateMasterData();
        }

        /// <summary>
        /// マスタデータエクスポート処理
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // The base helper makingDirectory is given the template path and the part master file
            // resource before the book is created.
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_BUBUN);
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_BUBUN_NM;
            // Numbering starts at 1 under the header, so the nth part lands in row n with number
            // n, matching the rows import reads.
            int r = 1;
            foreach (UdtMstBubun row in mst)
            {
                excelCreator.Pos(0, r).Str = r.ToString();
                excelCreator.Pos(1, r).Str = row.BUBUN_NM;
                r++;
            }
            // True is returned whenever writing the cells completes.
            return true;
        }

        # endregion
    }
}
