/*
 * Maintains the building name master, with a code and a detail name per row, as the list mst shown
 * in masterSpread, under the tree-capable base window. Unlike the other hooks here, GetMasterData
 * loads the list from the service through the E045 get constant, and UpdateMasterData writes it
 * back through the E045 write constant. A second constructor passes a nullable number and true to
 * the base instead of 18 and false. Every change to the list goes through setMst, which copies and
 * rebinds, so undo/redo snapshots stay separate from the bound list. Import reads codes and names
 * from an export-shaped sheet and saves them.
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
    /// KC60_010_KenMeishoMasterMaintenance の相互作用ロジック
    /// </summary>
    public class KC60_010_KenMeishoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        # region public 変数

        /// <summary>
        /// マスターのデータ
        /// </summary>
        public IEnumerable<UdtMstKenMeisho> mst;

        # endregion

        # region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public KC60_010_KenMeishoMasterMaintenance(WindowMode _mode) : base(18, _mode, false)
        {
            // This constructor uses the base arguments 18 and false, like the other windows built
            // on this base.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ（見積原価作成からの引用用）
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <param name="_mode"></param>
        public KC60_010_KenMeishoMasterMaintenance(int? bukenNo, WindowMode _mode) : base(bukenNo, _mode, true)
        {
            // The caller's bukenNo, which may be null, replaces the fixed 18, and true replaces
            // false; what the base does with these values is decided in the base class.
            InitializeComponent();
        }

        # endregion

        # region public 関数

        #region TreeView 騰貴区分テーブル関連

        /// <summary>
        /// TreeView作成
        /// </summary>
        public override void maikingTree()
        {
            // Tree building only resets mst to an empty list; no nodes are added.
            mst = new List<UdtMstKenMeisho>();
        }

        /// <summary>
        /// masterSpreadFieldの設定
        /// </summary>
        public override void settingSpreadField()
        {
            // Starting from an empty list avoids null in Concat, ToList and export until data
            // arrives.
            mst = new List<UdtMstKenMeisho>();
        }
        #endregion

        # endregion
        # region 基底クラスのメンバー（マスターのデータ mst を編集する）

        /// <summary>
        /// Mstデータの取得
        /// </summary>
        public override async void GetMasterData()
        {
            // Because the method is async void, callers cannot await it; the grid fills only when
            // the response arrives, and mst stays as it was until then.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.E045_MST_ZAIRYO_GET_MST_ZAIRYO_LIST);
            // If the response holds no list, an empty list is bound so the grid is cleared rather
            // than left with null.
            this.setMst(BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstKenMeisho>>(response) ?? new List<UdtMstKenMeisho>());
        }

        /// <summary>
        /// マスターのデータをスプレッドに表示する
        /// </summary>
        private void setMst(IEnumerable<UdtMstKenMeisho> list)
        {
            // ToList fixes the rows once; binding a lazy Concat/Select would give new blank rows
            // on each enumeration.
            mst = list.ToList();
            this.masterSpread.ItemsSource = mst;
        }

        /// <summary>
        /// 新規行追加時のイベント
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the grid adds the row, so one undo removes it.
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
            // The complete list is posted, not only the rows that were edited.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.E045_MST_ZAIRYO_WRITE_MST_ZAIRYO, mst);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // A null or empty status returns false; a status that is not a member name of
            // E045_WRITE_MST_KEN_MEISHO makes Enum.Parse throw.
            return !string.IsNullOrEmpty(status) && (E045_WRITE_MST_KEN_MEISHO)Enum.Parse(typeof(E045_WRITE_MST_KEN_MEISHO), status) == E045_WRITE_MST_KEN_MEISHO.SUCCESS;
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を末尾に追加する
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Nothing is pasted when range is null. Ranges of 1 and 1 copied rows append 2 blank
            // rows at the end of the list.
            if (range != null)
            {
                this.setMst(mst.Concat(Enumerable.Range(0, range.Sum(r => r.RowCount)).Select(i => new UdtMstKenMeisho())));
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 行追加時の処理：選択行数分の空行を末尾に追加する
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // All appended rows share one snapshot. Selecting ranges of 2 and 3 rows adds 5 rows;
            // an empty selection adds none but still records the snapshot and the flag.
            this.MakingUndoList();
            this.setMst(mst.Concat(Enumerable.Range(0, this.masterSpread.SelectedRanges.Sum(r => r.RowCount)).Select(i => new UdtMstKenMeisho())));
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // A copied list is stored, so it is unaffected when setMst binds a new one.
            this.MyUndoPush(mst.ToList());
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // An empty undo stack does nothing. Otherwise the current list moves to redo before
            // the previous one is bound; updateMasterFlg is left alone.
            if (this.UndoList.Count > 0)
            {
                this.MyRedoPush(mst.ToList());
                this.setMst((IEnumerable<UdtMstKenMeisho>)this.MyUndoPop());
            }
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // The current list goes onto the undo stack first, so the redo can itself be
                // undone.
                this.MakingUndoList();
                this.setMst((IEnumerable<UdtMstKenMeisho>)this.MyRedoPop());
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理：Excel の2行目以降（1列目は行番号）をマスターのデータにして書き込む
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Without overwrite, File.Copy throws if excelForPrint already exists; the workbook
            // opened is this copy.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            List<UdtMstKenMeisho> list = new List<UdtMstKenMeisho>();
            // Row 0 is the header; the inclusive bound means a Y of 5 reads rows 1 to 5.
            for (int i = 1; i <= excelCreator.GetMaxArea().Y; i++)
            {
                UdtMstKenMeisho row = new UdtMstKenMeisho();
                // The code comes from column 1 and the detail name from column 2; the number in
                // column 0 is dropped.
                row.MEISHO_CD = excelCreator.Pos(1, i).Str;
                row.MEISAI_NM = excelCreator.Pos(2, i).Str;
                list.Add(row);
            }
            // The imported rows replace the loaded data completely and are saved straight away.
            this.setMst(list);
            return await this.UpdateMasterData();
        }

        /// <summary>
        /// マスタデータエクスポート処理
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KENCHIKU_MEISHO);
            excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            excelCreator.Pos(0, 0).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, 0).Str = Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, 0).Str = Resource.MstDisplay.TXT_MEISAI_NM;
            // Row r receives number r, MEISHO_CD and MEISAI_NM, so three entries fill rows 1 to 3
            // in the layout import expects.
            int r = 1;
            foreach (UdtMstKenMeisho row in mst)
            {
                excelCreator.Pos(0, r).Str = r.ToString();
                excelCreator.Pos(1, r).Str = row.MEISHO_CD;
                excelCreator.Pos(2, r).Str = row.MEISAI_NM;
                r++;
            }
            // Success is reported once the cells are written without an exception.
            return true;
        }

        /// <summary>
        /// ツリーのデータ取得（ツリーはマスターのデータだけで作る）
        /// </summary>
        public override Task<bool> getTreeData()
        {
            // No separate tree data is requested; the completed task reports true straight away.
            return Task.FromResult(true);
        }

        /// <summary>
        /// 選択に合わせた絞り込み（マスターのデータを表示する）
        /// </summary>
        public override void shiborikomiMstData()
        {
            // Rebinding the current list through setMst shows all rows; no filter is applied.
            this.setMst(mst);
        }

        # endregion
    }
}
