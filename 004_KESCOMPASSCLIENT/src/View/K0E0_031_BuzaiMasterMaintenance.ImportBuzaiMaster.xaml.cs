/*
 * Reads a four-sheet material master workbook chosen by the user, replaces the held master records
 * with its contents, and loads the hierarchy tree and list data from the E012_BuzaiSelect service.
 * On import, the chosen file is copied and opened, and the four sheets are parsed in turn. All
 * held records are then flagged "D" and sent with the new rows through four edit calls in a fixed
 * order. Any parse or edit that fails ends the import with false.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using CommonLibrary = K_COLLECTION_COMMON_LIB;
using JalvoRia.ExcelCreator;

using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;


using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using Newtonsoft.Json;
using System.Windows.Forms;
using K_ESCOMPASS_CLIENT.Common.Converter;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance {
        /// <summary>
        /// 部材マスタをExcelから取込
        /// </summary>
        /// <returns></returns>
        private async Task<bool> importBuzaiMaster() {
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_BUZAI);

            IEnumerable<UdtMstBuzaiMeisho> meishoList;
            IEnumerable<UdtMstBuzaiDetail> detailList;
            IEnumerable<UdtMstBuzaiTekiyo> tekiyoList;
            IEnumerable<UdtMstBuzaiTanka> tankaList;

            using (Stream stream = this.opendiag.OpenFile()) {
                // File.Copy without an overwrite flag throws if excelForPrint already exists, so
                // the makingDirectory call above must leave that path free.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                this.excelCreator.StreamMode = StreamMode.Memory;
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // The count is checked before any sheet is parsed. A workbook with three sheets
                // shows EK0E0_001 with 4 in its text and returns false.
                if (this.excelCreator.SheetCount < 4) {
                    System.Windows.MessageBox.Show(string.Format(Resource.MstMessage.EK0E0_001, 4), Resource.Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }

                //各シートを取込
                meishoList = this.importBuzaiMeishoSheet();
                // A null result means that sheet could not be read. Returning here stops the later
                // sheets from being parsed and leaves every held record unflagged.
                if (meishoList == null) {
                    return false;
                }
                detailList = this.importBuzaiDetailSheet();
                if (detailList == null) {
                    return false;
                }
                tekiyoList = this.importBuzaiTekiyoSheet();
                if (tekiyoList == null) {
                    return false;
                }
                tankaList = this.importBuzaiTankaSheet();
                if (tankaList == null) {
                    return false;
                }
            }

            //既存データは削除扱いとし、取込データを追加
            foreach (UdtMstBuzaiMeisho meisho in this.allBuzaiMeishoList) {
                // The held objects themselves are changed, so they keep the "D" flag even if a
                // later edit call fails.
                meisho.UPDATE_CD = "D";
            }
            // Held records come first and imported ones follow. For example, 3 held and 2 imported
            // give 5 items, and the first 3 carry "D". ToArray fixes the result, so the Concat is
            // not evaluated again.
            meishoList = this.allBuzaiMeishoList.Concat(meishoList).ToArray();

            foreach (UdtMstBuzaiDetail detail in this.allBuzaiDetailList) {
                detail.UPDATE_CD = "D";
            }
            detailList = this.allBuzaiDetailList.Concat(detailList).ToArray();

            foreach (UdtMstBuzaiTekiyo tekiyo in this.allBuzaiTekiyoList) {
                tekiyo.UPDATE_CD = "D";
            }
            tekiyoList = this.allBuzaiTekiyoList.Concat(tekiyoList).ToArray();

            foreach (UdtMstBuzaiTanka tanka in this.allBuzaiTankaList) {
                tanka.UPDATE_CD = "D";
            }
            tankaList = this.allBuzaiTankaList.Concat(tankaList).ToArray();

            //更新
            if (!await this.editBuzaiMeisho(meishoList)) {
                return false;
            }
            if (!await this.editBuzaiDetail(detailList)) {
                return false;
            }
            if (!await this.editBuzaiTekiyo(tekiyoList)) {
                return false;
            }
            if (!await this.editBuzaiTanka(tankaList)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 部材階層情報を設定
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getBuzaiKaisoTreeInfo() {
            EsHttpClient holder = EsHttpClient.Instance;
            // The request is sent with no owner window.
            HttpResponseMessage response = await holder.SendRequestAsync((System.Windows.Window)null, "E012_BuzaiSelect.svc/GetBuzaiTree");

            string resStatus = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status string is not a member name. Only ERROR gives false,
            // and any other value goes on to read the data.
            if (((ServiceStatusConstant.E012_GET_BUZAI_TREE)Enum.Parse(typeof(ServiceStatusConstant.E012_GET_BUZAI_TREE), resStatus)) == ServiceStatusConstant.E012_GET_BUZAI_TREE.ERROR) {
                //エラーが発生した場合は処理を終了する
                return false;
            }

            //取得データを取得
            this.buzaiTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtReadBuzaiTreeRet>>(response);

            //TreeViewに表示する階層情報を取得
            VmTree<UdtReadBuzaiTreeRet> selectedItem = new VmTree<UdtReadBuzaiTreeRet>(new UdtReadBuzaiTreeRet());
            //初期選択は「すべて」
            selectedItem.IsSelected = true;
            // The root node uses null parent and null hierarchy numbers, with the "all" label as
            // its text.
            selectedItem.Tree.BUZAI_OYA_KAISO_NO = null;
            selectedItem.Tree.BUZAI_KAISO_NO = null;
            selectedItem.Tree.BUZAI_KAISO_NM = Resource.Display.TXT_ALL;
            selectedItem.IsSelected = true;
            // setTreeViewItem runs before the unset node is added, so the unset node comes after
            // any children that call adds.
            this.setTreeViewItem(selectedItem);

            //階層情報を取得
            this.allBuzaiTree = new VmTree<UdtReadBuzaiTreeRet>(new UdtReadBuzaiTreeRet());

            var emptyItem = new VmTree<UdtReadBuzaiTreeRet>(new UdtReadBuzaiTreeRet());
            emptyItem.IsSelected = false;
            // The node gets a fresh Tree here, which replaces the one built by the constructor.
            emptyItem.Tree = new UdtReadBuzaiTreeRet();
            emptyItem.Tree.BUZAI_OYA_KAISO_NO = null;
            // The value -1 marks records with no hierarchy and keeps this node apart from the
            // root, whose number is null.
            emptyItem.Tree.BUZAI_KAISO_NO = -1;
            emptyItem.Tree.BUZAI_KAISO_NM = "(部材階層未設定)";
            emptyItem.Children = new ObservableCollection<VmTree<UdtReadBuzaiTreeRet>>();
            selectedItem.Children.Add(emptyItem);

            // allBuzaiTree is an unlabelled container, and its only child is the "all" node.
            this.allBuzaiTree.Children = new ObservableCollection<VmTree<UdtReadBuzaiTreeRet>>() { selectedItem };
            // Collapsing from the container sets every node under it to not expanded.
            this.allBuzaiTree.ChangeTreeExpanded(this.allBuzaiTree, false);

            return true;
        }

        /// <summary>
        /// 部材一覧情報を設定
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setBuzaiIchiranInfo(List<UdtReadBuzaiTreeRet> ksno) {
            EsHttpClient holder = EsHttpClient.Instance;
            // The given hierarchy entries are sent as the request body, and the service returns
            // the matching list.
            HttpResponseMessage response = await holder.SendRequestAsync<IEnumerable<UdtReadBuzaiTreeRet>>(null, "E012_BuzaiSelect.svc/GetBuzaiListMeishoTekiyoCd", ksno);

            string resStatus = ServiceUtility.GetStatus(response);

            if (((ServiceStatusConstant.E012_GET_BUZAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E012_GET_BUZAI_LIST), resStatus)) == ServiceStatusConstant.E012_GET_BUZAI_LIST.ERROR) {
                //エラーが発生した場合は処理を終了する
                return false;
            }

            //取得データを取得
            this.buzaiIchiranInf = ServiceUtility.GetResponseObject<IEnumerable<UdtReadBuzaiListRet>>(response);
            // A status other than ERROR returns true, and buzaiIchiranInf is replaced with the
            // response data.
            return true;
        }
    }
}
