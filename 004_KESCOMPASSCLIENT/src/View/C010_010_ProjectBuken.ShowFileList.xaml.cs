/*
 * Implements four actions of the project and buken window: uploading files for the selected item,
 * opening its file list, opening a file search, and running a buken search. Upload and file list
 * share the same selection logic after chkMovePjBkInf(true, true) passes. The record comes from
 * the current tree node in FOLDER mode, from SelectedPjList in PROJECT mode, or from the buken
 * grid's selected item in BUKEN mode. A null record or more than one selected row shows a message
 * and stops. The search action replaces bukenSearch and searchRetList and moves the tree
 * selection.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
  /// <summary>
  /// C010_010_ProjectBuken.xaml の相互作用ロジック
  /// </summary>
  public partial class C010_010_ProjectBuken : KXamRibbonWindow
  {
    private async Task uploadAsync()
    {
      // A false result from the check abandons the upload without any message from this method.
      if (!await chkMovePjBkInf(true, true))
      {
        return;
      }
      UdtIOProjectBukenInf_List selectedInfo = new UdtIOProjectBukenInf_List();
      int selectedCount = 0;
      switch (activeMode)
      {
        case PJ_BK_MODE.FOLDER:
          selectedInfo = new UdtIOProjectBukenInf_List(currentTree.Tree);
          // In FOLDER mode the current tree node is the only candidate, so the count is fixed at
          // 1.
          selectedCount = 1;
          break;
        case PJ_BK_MODE.PROJECT:
          selectedInfo = SelectedPjList;
          selectedCount = getDispSelectedItems(projectSpread).Count;
          break;
        case PJ_BK_MODE.BUKEN:
          // The cast yields null when no grid row is selected, and the null check below then
          // reports it.
          selectedInfo = (UdtIOProjectBukenInf_List)bukenSpread.SelectedItem;
          selectedCount = getDispSelectedItems(bukenSpread).Count;
          break;
      }
      if (selectedInfo == null)
      {
        MessageBox.Show(string.Format(Message.EC010_009, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Hand);
        return;
      }
      // Example: two highlighted rows in projectSpread give a count of 2, so EC010_010 is shown
      // instead of uploading.
      if (selectedCount > 1)
      {
        MessageBox.Show(string.Format(Message.EC010_010, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }
      bool isProject = false;
      int? pk = null;
      // A record with no BUKEN_NO is a project row. For example, PROJECT_NO 12 with BUKEN_NO null
      // uploads with isProject true and pk 12. Any BUKEN_NO value makes pk that number.
      if (!selectedInfo.BUKEN_NO.HasValue)
      {
        isProject = true;
        pk = selectedInfo.PROJECT_NO;
      }
      else
      {
        pk = selectedInfo.BUKEN_NO;
      }
      await uploadFilesAsync(isProject, pk);
    }

    /// <summary>
    /// Returns void, so callers cannot await the dialog flow.
    /// </summary>
    private async void showFileList()
    {
      if (!await chkMovePjBkInf(true, true))
      {
        return;
      }
      UdtIOProjectBukenInf_List selectedInfo = new UdtIOProjectBukenInf_List();
      int selectedCount = 0;
      string shitenCd = getItemShitenCd();
      bool readOnly = false;
      // Delete permission is fetched in every mode from shitenCd. Read-only is set only in FOLDER
      // mode, through canRegist, so PROJECT and BUKEN modes open the list with readOnly false.
      bool canDeleteFile = await canDelete(shitenCd);
      switch (activeMode)
      {
        case PJ_BK_MODE.FOLDER:
          selectedInfo = new UdtIOProjectBukenInf_List(currentTree.Tree);
          readOnly = !await canRegist(shitenCd);
          selectedCount = 1;
          break;
        case PJ_BK_MODE.PROJECT:
          selectedInfo = SelectedPjList;
          selectedCount = getDispSelectedItems(projectSpread).Count;
          break;
        case PJ_BK_MODE.BUKEN:
          selectedInfo = (UdtIOProjectBukenInf_List)bukenSpread.SelectedItem;
          selectedCount = getDispSelectedItems(bukenSpread).Count;
          break;
      }
      if (selectedInfo == null)
      {
        MessageBox.Show(string.Format(Message.EC010_009, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Hand);
        return;
      }
      if (selectedCount > 1)
      {
        MessageBox.Show(string.Format(Message.EC010_010, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_UPLOAD, MessageBoxButton.OK, MessageBoxImage.Hand);
        return;
      }
      bool isActive = false;
      int? pk = null;
      if (!selectedInfo.BUKEN_NO.HasValue)
      {
        isActive = true;
        pk = selectedInfo.PROJECT_NO;
      }
      else
      {
        pk = selectedInfo.BUKEN_NO;
      }
      // In EXCEL_KAKO edit mode the list acts as a picker. A confirmed choice is copied to
      // SelectFileInfo, and this window closes with DialogResult true.
      if (editMode == EDIT_FLG.EXCEL_KAKO)
      {
        C100_010_FileList view = new C100_010_FileList(isActive, pk, C100_010_FileList.FILE_LIST_MODE.EXCEL_KAKO);
        view.Owner = this;
        view.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        if (view.ShowDialog() == true)
        {
          SelectFileInfo = view.SelectFileInfo;
          DialogResult = true;
          Close();
        }
      }
      else
      {
        // In the other edit modes the list opens modally with the readOnly and canDeleteFile
        // flags, and its result is not used.
        C100_010_FileList notActiveFileList = new C100_010_FileList(isActive, pk, C100_010_FileList.FILE_LIST_MODE.NOMAL, readOnly, canDeleteFile);
        notActiveFileList.Owner = this;
        notActiveFileList.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        notActiveFileList.ShowDialog();
      }
    }

    /// <summary>
    /// Returns false only when chkMovePjBkInf refuses. Otherwise it returns true after the dialog
    /// closes, whatever the dialog's result.
    /// </summary>
    private async Task<bool> showFileSearch()
    {
      if (!await chkMovePjBkInf(true, true))
      {
        return false;
      }
      // Search mode receives the whole treeData instead of a single project or buken key.
      C100_010_FileList fileList = new C100_010_FileList(C100_010_FileList.FILE_LIST_MODE.SEARCH, treeData);
      fileList.Owner = this;
      fileList.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      fileList.ShowDialog();
      return true;
    }

    private async Task execSearch()
    {
      C090_010_ProjectBukenKensaku searchWindow = new C090_010_ProjectBukenKensaku(bukenSearch, Display.WIN_C090_010_1);
      searchWindow.Owner = this;
      // A cancelled or closed search dialog leaves the tree, the conditions and the results
      // unchanged.
      if (searchWindow.ShowDialog() != true)
      {
        return;
      }
      // The handler is detached while the first child of the first root node is selected, so the
      // programmatic selection does not run projectTree_SelectedItemChanged. It is reattached
      // before currentTree is read from the tree.
      projectTree.SelectedItemChanged -= projectTree_SelectedItemChanged;
      IList<VmTree<UdtProjectInf>> treeList = (IList<VmTree<UdtProjectInf>>)projectTree.DataContext;
      treeList.First().Children.First().IsSelected = true;
      projectTree.SelectedItemChanged += projectTree_SelectedItemChanged;
      currentTree = (VmTree<UdtProjectInf>)projectTree.SelectedItem;
      bukenSearch = searchWindow.SearchBukenInfo;
      // Under the ELTABEX option the start (CHAKO) and completion (KANSEI) date ranges are cleared
      // from the returned conditions before they are stored and sent, so they never narrow this
      // search.
      if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ELTABEX)
      {
        bukenSearch.CHAKO_NEN_FROM = null;
        bukenSearch.CHAKO_TSUKI_FROM = null;
        bukenSearch.CHAKO_NICHI_FROM = null;
        bukenSearch.CHAKO_NEN_TO = null;
        bukenSearch.CHAKO_TSUKI_TO = null;
        bukenSearch.CHAKO_NICHI_TO = null;
        bukenSearch.KANSEI_NEN_FROM = null;
        bukenSearch.KANSEI_TSUKI_FROM = null;
        bukenSearch.KANSEI_NICHI_FROM = null;
        bukenSearch.KANSEI_NEN_TO = null;
        bukenSearch.KANSEI_TSUKI_TO = null;
        bukenSearch.KANSEI_NICHI_TO = null;
      }
      WsSearchProjectBuken searchJoken = setSearchJoken(EsCommonConstant.YOKYU_KBN.KENSAKU, currentTree.Tree.PROJECT_NO, true, EsCommonConstant.BUKENLOAD_MODE.NOT_ELTABEX);
      WsIOProjectBuken result = await searchProjectBukenAsync(searchJoken, "execSearch");
      // Only rows whose SEARCH_KEKA_FLG is true are kept as search hits.
      searchRetList = result.ProjectBukenInfo_List.Where(s => s.SEARCH_KEKA_FLG == true).ToArray();
      if (await selectTopRow())
      {
        // retrySearch is enabled only when selectTopRow reports success. Otherwise its state is
        // left as it was.
        retrySearch.IsEnabled = true;
      }
      // The tree path to the project selected in projectSpread is expanded so that node is
      // visible.
      int? pjNo = getSelectedPjNo(projectSpread);
      VmTree<UdtProjectInf> pjTree = getTreeChildrenInfo(TopNode, pjNo);
      expandParents(pjTree);
    }
  }
}
