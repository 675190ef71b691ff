/*
 * Maintains the building summary master, with a code and a name per row, as the list mst shown in
 * masterSpread, under a base window that also has a tree hook. The tree hooks add nothing of their
 * own: building the tree, setting up fields and getting data each reset mst to an empty list,
 * getTreeData completes at once with true, and filtering just rebinds the current list. setMst
 * copies the sequence before binding it, keeping undo/redo snapshots apart from the live list.
 * Saving posts the whole list to the E046 write service, and import reads codes and names from a
 * sheet in export layout, then saves.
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
    /// KC50_010_KenTekiyoMasterMaintenance の相互作用ロジック
    /// </summary>
    public class KC50_010_KenTekiyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        # region public 変数

        /// <summary>
        /// マスターのデータ
        /// </summary>
        public IEnumerable<UdtMstKenTekiyo> mst;

        # endregion

        # region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public KC50_010_KenTekiyoMasterMaintenance(WindowMode _mode) : base(18, _mode, false)
        {
        }

        # endregion

        # region public 関数

        #region TreeView 騰貴区分テーブル関連

        /// <summary>
        /// TreeView作成
        /// </summary>
        public override void maikingTree()
        {
            // Tree building only resets mst to an empty list; no tree nodes are created here.
            mst = new List<UdtMstKenTekiyo>();
        }

        /// <summary>
        /// masterSpreadFieldの設定
        /// </summary>
        public override void settingSpreadField()
        {
            // An empty list keeps Concat, ToList and the export loop free of null before any data
            // exists.
            mst = new List<UdtMstKenTekiyo>();
        }
        #endregion

        /// <summary>
        /// Mstデータの数を取得
        /// </summary>
        public override void GetMasterData()
        {
            // No request is made, so the summary master starts empty.
            mst = new List<UdtMstKenTekiyo>();

        }

        # endregion
        # region 基底クラスのメンバー（マスターのデータ mst を編集する）

        /// <summary>
        /// マスターのデータをスプレッドに表示する
        /// </summary>
        private void setMst(IEnumerable<UdtMstKenTekiyo> list)
        {
            // ToList fixes the rows once; binding a lazy Concat/Select would create new blank rows
            // each time the grid enumerates it.
            mst = list.ToList();
            this.masterSpread.ItemsSource = mst;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Snapshotting before the grid inserts the row lets one undo remove it.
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
            // Every row in mst is sent on each save.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.E046_MST_TEKIYO_WRITE_MST_TEKIYO, mst);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // A null or empty status returns false; a status that names no
            // E046_WRITE_MST_KEN_TEKIYO member throws from Enum.Parse.
            return !string.IsNullOrEmpty(status) && (E046_WRITE_MST_KEN_TEKIYO)Enum.Parse(typeof(E046_WRITE_MST_KEN_TEKIYO), status) == E046_WRITE_MST_KEN_TEKIYO.SUCCESS;
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を末尾に追加する
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // A null range leaves the list alone. Copied ranges of 2 and 2 rows append 4 blank
            // rows at the end.
            if (range != null)
            {
                this.setMst(mst.Concat(Enumerable.Range(0, range.Sum(r => r.RowCount)).Select(i => new UdtMstKenTekiyo())));
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 行追加時の処理：選択行数分の空行を末尾に追加する
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // A single snapshot precedes the append. Ranges of 3 and 1 selected rows add 4 blank
            // rows; an empty selection adds none but still records the snapshot and the flag.
            this.MakingUndoList();
            this.setMst(mst.Concat(Enumerable.Range(0, this.masterSpread.SelectedRanges.Sum(r => r.RowCount)).Select(i => new UdtMstKenTekiyo())));
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // The copy keeps the snapshot separate from later lists bound by setMst.
            this.MyUndoPush(mst.ToList());
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // An empty undo stack does nothing. Otherwise the current list goes to redo and the
            // previous one is bound, leaving updateMasterFlg unchanged.
            if (this.UndoList.Count > 0)
            {
                this.MyRedoPush(mst.ToList());
                this.setMst((IEnumerable<UdtMstKenTekiyo>)this.MyUndoPop());
            }
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // The current list is saved for undo before the redo state is applied.
                this.MakingUndoList();
                this.setMst((IEnumerable<UdtMstKenTekiyo>)this.MyRedoPop());
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）をマスターのデータにして書き込む
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // File.Copy without overwrite throws when excelForPrint already exists; later reads
            // use this copy.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            List<UdtMstKenTekiyo> list = new List<UdtMstKenTekiyo>();
            // The header in row 0 is skipped; a Y of 3 yields three rows read from rows 1 to 3.
            for (int i = 1; i <= excelCreator.GetMaxArea().Y; i++)
            {
                UdtMstKenTekiyo row = new UdtMstKenTekiyo();
                // Columns 1 and 2 carry the code and the name; the number in column 0 is ignored.
                row.TEKIYO_CD = excelCreator.Pos(1, i).Str;
                row.TEKIYO_NM = excelCreator.Pos(2, i).Str;
                list.Add(row);
            }
            // The imported rows replace all current data and are saved immediately.
            this.setMst(list);
            return await this.UpdateMasterData();
        }

        /// <summary>
        /// マスタデータエクスポート処理
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KENCHIKU_TEKIYO);
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_TEKIYO_NM;
            // Each row r gets its number r, its code and its name, so a list of two rows fills
            // rows 1 and 2 in the same columns that import reads.
            int r = 1;
            foreach (UdtMstKenTekiyo row in mst)
            {
                excelCreator.Pos(0, r).Str = r.ToString();
                excelCreator.Pos(1, r).Str = row.TEKIYO_CD;
                excelCreator.Pos(2, r).Str = row.TEKIYO_NM;
                r++;
            }
            return true;
        }

        /// <summary>
        /// ツリーのデータ取得（ツリーはマスターのデータだけで作る）
        /// </summary>
        public override Task<bool> getTreeData()
        {
            // The tree needs no server data, so the task is already complete and reports true.
            return Task.FromResult(true);
        }

        /// <summary>
        /// 選択に合わせた絞り込み（マスターのデータを表示する）
        /// </summary>
        public override void shiborikomiMstData()
        {
            // Rebinding through setMst shows every row; no condition narrows the list.
            this.setMst(mst);
        }

        # endregion
    }
}
