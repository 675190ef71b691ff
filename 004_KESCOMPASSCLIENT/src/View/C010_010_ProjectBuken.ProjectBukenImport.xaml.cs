/*
 * Runs three actions of the window that lists folders, projects and buken: an export or
 * data-reduce run, a Solvirix CSV export, and a folder-position request. ProjectBukenImport uses
 * activeMode to pick its source: the current tree node, the project grid or the buken grid. It
 * rejects empty or multiple selections and runs C061_ProjectExport while the window is disabled.
 * After a reduce run it reloads the matching tree or grid. SolvirixCsvOutNew writes the CSV for
 * the selected buken row. ProjectDeleteHyouji sends the current tree node to a service and then
 * reloads the tree.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region 物件取込プロセス
        /// <summary>
        /// 物件取込プロセス
        /// </summary>
        private async Task ProjectBukenImport(EXEC_TYPE type)
        {
            // With option code 獅子 in PROJECT mode the method does nothing at all, not even the
            // check below.
            if (App.Current.OptionCode == OPT_CODE.獅子 && this.activeMode == PJ_BK_MODE.PROJECT)
                return;

            // chkMovePjBkInf(true, true) has to succeed first, and a false result stops the whole
            // process.
            bool result = await this.chkMovePjBkInf(true, true);
            if (!result)
                return;

            // ret starts as a non-null empty object, so the null check below only fires when
            // SelectedPjList or the buken grid's SelectedItem is null.
            var ret = new UdtIOProjectBukenInf_List();
            var selectCnt = 0;
            switch (this.activeMode)
            {
                case PJ_BK_MODE.FOLDER:
                    ret = new UdtIOProjectBukenInf_List(this.currentTree.Tree);
                    selectCnt = 1;
                    break;
                case PJ_BK_MODE.PROJECT:
                    ret = this.SelectedPjList;
                    // This counts the displayed selected rows, while FOLDER mode always counts
                    // one, so only the grid modes can fail the multi-selection check.
                    selectCnt = this.getDispSelectedItems(this.projectSpread).Count;
                    break;
                case PJ_BK_MODE.BUKEN:
                    // Casting a null SelectedItem gives null, which leads to the error message
                    // below.
                    ret = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;
                    selectCnt = this.getDispSelectedItems(this.bukenSpread).Count;
                    break;
            }
            if (ret == null)
            {
                MessageBox.Show(string.Format(Message.EC010_005, PJ_BUKEN_txt_Project), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // For example, two selected project rows give selectCnt 2, so the error shows and
            // nothing is exported.
            if (1 < selectCnt)
            {
                MessageBox.Show(string.Format(Message.EC010_003, PJ_BUKEN_txt_Project, PJ_BUKEN_txt_Buken), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // A reduce run needs an explicit Yes, and No or closing the dialog cancels it.
            if (type == EXEC_TYPE.TYPE_REDUCE_DATA)
            {
                MessageBoxResult mRet = MessageBox.Show(Message.IC010_017, Display.BTN_REDUCE_CAPACITY, MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (mRet != MessageBoxResult.Yes)
                    return;
            }
            // With option code 木内 in PROJECT mode, a dialog lets the user pick buken from the
            // buken grid instead of passing ret directly.
            if (this.activeMode == PJ_BK_MODE.PROJECT && App.Current.OptionCode == OPT_CODE.木内)
            {
                // If ItemsSource is not that sequence type, an empty sequence is used, so the
                // dialog gets no rows.
                var code = this.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List> ?? Enumerable.Empty<UdtIOProjectBukenInf_List>();
                var wndBP = new C062_010_ProjectBukenImport(activeMode, currentTree.Tree, SelectedPjList, C062_010_ProjectBukenImport.IMP_EXP_SEL_MODE.IMPORT, code.Select<UdtIOProjectBukenInf_List, UdtIOProjectBukenInf>(item => item));
                wndBP.Owner = this;
                var wndBPret = wndBP.ShowDialog();
                // ShowDialog returns a nullable bool, so only an explicit true continues. The
                // export result is not checked on this path, so the reduce refresh still runs.
                if (wndBPret == true)
                {
                    var pjInfo = new C061_ProjectExport(wndBP.retSelectedBuken.Select(item => item.GetDownCast()));
                    try
                    {
                        // The window is disabled during the await so the user cannot start a
                        // second operation, and the finally block restores it even if the export
                        // throws.
                        Mouse.OverrideCursor = Cursors.Wait;
                        this.IsEnabled = false;
                        await pjInfo.exportProjectBukenAsync(type);
                    }
                    finally
                    {
                        this.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                    }
                }
            }
            else
            {
                var info = new UdtIOProjectBukenInf_List[] { ret };
                var pjInfo = new C061_ProjectExport(info);
                try
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    this.IsEnabled = false;
                    // A false export result skips the refresh that follows, and the finally block
                    // still re-enables the window.
                    if (!await pjInfo.exportProjectBukenAsync(type))
                        return;
                }
                finally
                {
                    this.IsEnabled = true;
                    Mouse.OverrideCursor = null;
                }
            }
            // The selection is gathered again after the export so the view can be reloaded near
            // where the user was.
            if (type == EXEC_TYPE.TYPE_REDUCE_DATA)
            {
                KSpreadGrid selectSpread = null;
                var selectPos = 0;
                List<UdtIOProjectBukenInf_List> selectList = new List<UdtIOProjectBukenInf_List>();
                switch (this.activeMode)
                {
                    case PJ_BK_MODE.FOLDER:
                        // In FOLDER mode selectList only holds the current node, and its count is
                        // not used for the tree.
                        ret = new UdtIOProjectBukenInf_List(this.currentTree.Tree);
                        selectList.Add(ret);
                        break;
                    case PJ_BK_MODE.PROJECT:
                        selectSpread = this.projectSpread;
                        break;
                    case PJ_BK_MODE.BUKEN:
                        selectSpread = this.bukenSpread;
                        break;
                }
                if (selectSpread != null)
                {
                    foreach (var item in this.getDispSelectedItems(selectSpread))
                        selectList.Add(item);
                    // The active row is recorded before any refresh replaces the grid rows.
                    selectPos = selectSpread.ActiveRowIndex;
                }
                switch (this.activeMode)
                {
                    case PJ_BK_MODE.FOLDER:
                        var GetTree = this.projectTree.DataContext as IList<VmTree<UdtProjectInf>>;
                        // The current node's parent is looked up through OYA_PROJECT_NO from the
                        // first root. If no parent is found, refreshTree receives null.
                        var mTree = this.getTreeChildrenInfo(GetTree.FirstOrDefault(), this.currentTree.Tree.OYA_PROJECT_NO);
                        await this.refreshTree(mTree?.Tree);
                        this.projectTree.Focus();
                        break;
                    case PJ_BK_MODE.PROJECT:
                        // This keeps selectPos at or below Rows.Count - selectList.Count - 1. For
                        // example, 10 rows, 1 selected and selectPos 9 give 10 >= 9, so selectPos
                        // becomes 8.
                        if (selectPos + 1 >= this.projectSpread.Rows.Count - selectList.Count)
                            selectPos = this.projectSpread.Rows.Count - selectList.Count - 1;
                        await this.refreshOyaBukenSpread(null, false, selectPos);
                        // With no project rows left, the buken grid is not reloaded and focus is
                        // not moved.
                        if (0 >= this.projectSpread.Rows.Count)
                            return;
                        await this.refreshBukenSpread(null);
                        this.projectSpread.Focus();
                        break;
                    case PJ_BK_MODE.BUKEN:
                        await this.refreshBukenSpread(null);
                        // Focus moves to the buken grid only when it still has rows.
                        if (0 < this.bukenSpread.Rows.Count)
                            this.bukenSpread.Focus();
                        break;
                }
            }
        }
        #endregion

        #region SolvirixCSV出力
        /// <summary>
        /// SolvirixCSV出力プロセス
        /// </summary>
        private async Task SolvirixCsvOutNew()
        {
            SaveFileDialog bpSfd = new SaveFileDialog();
            bpSfd.Title = Display.DLG_SOLVIRIX_CSV_OUT;
            bpSfd.DefaultExt = ".csv";
            bpSfd.Filter = "CSV files (*.csv)|*.csv";
            UdtIOProjectBukenInf_List retList = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;
            // Without a selected buken row the method ends silently and no dialog opens.
            if (retList != null)
            {
                // The default file name comes from BUKEN_NM_1 after passing through UpdateFileName
                // and then UpdateFileNameZenkaku.
                bpSfd.FileName = SYMETEC_COMMON_LIB.Utility.FileUtility.UpdateFileNameZenkaku(SYMETEC_COMMON_LIB.Utility.FileUtility.UpdateFileName(retList.BUKEN_NM_1));
                if (bpSfd.ShowDialog() == true)
                {
                    MessageBoxResult _mr;
                    // A second confirmation follows the choice of path, and only OK starts the
                    // export.
                    _mr = System.Windows.MessageBox.Show(Resource.Message.IH001_012, Resource.Display.DLG_SOLVIRIX_CSV_OUT, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (_mr == MessageBoxResult.OK)
                    {
                        //実行マーク代入
                        Mouse.OverrideCursor = Cursors.Wait;
                        this.IsEnabled = false;
                        try
                        {
                        // The export receives the chosen path, the row's BUKEN_NO and this window.
                        Model.H130_SolvirixCsvOut ain = new Model.H130_SolvirixCsvOut();
						// The cursor and window are reset in the finally block, even when the
						// export throws.
						await ain.SolvirixCsvCreate( bpSfd.FileName, retList.BUKEN_NO, this);
                        }
                        finally
                        {
						//実行マーク削除
						Mouse.OverrideCursor = null;
                        this.IsEnabled = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region 物件削除(処理分岐先)
        /// <summary>
        /// 物件削除(処理分岐先)
        /// </summary>
        private async Task ProjectDeleteHyouji()
        {
            // The request is built from the current tree node with BUKEN_NO forced to 0.
            var ret = new UdtIOProjectBukenInf_List(this.currentTree.Tree);
            ret.BUKEN_NO = 0;

            // 物件削除
            EsHttpClient client = EsHttpClient.Instance;
            // The response is not used, and the tree is reloaded at the current node afterwards.
            await client.SendRequestAsync<UdtIOProjectBukenInf_List>(null, "C010_ProjectBuken.svc/MoveFolderPosition", ret);

            await this.refreshTree(this.currentTree.Tree);
        }
        #endregion
    }
}
