// Out of the build: setMasterSedaiComboAsync, setTeikakeMasterComboAsync, checkBukenCode and checkProjectCode,
// written against another framework (CommApi with KnjzConstants, API0002/API0003 request/response types, Api011,
// ProjectBukenSettingHelper, ComponentHelper). They repeat the program's own members: UpdateRowSedaiAsync and
// UpdateRowTeiKakeAsync (C062_010_ProjectBukenImport.cs, Z010 services) set a row's generation lists, IsChkBukenCodeAsync_Brinetro and
// IsChkProjectCodeAsync_Brinetro (C062_010_ProjectBukenImport.BrinetroCodeCheck.xaml.cs, C030_BukenUpdate.svc) check the codes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using static SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
using GrapeCity.Windows.SpreadGrid;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View {
    public partial class C062_010_ProjectBukenImport
        : KXamRibbonWindow {

        private async Task<bool> setMasterSedaiComboAsync(UdtIOProjectBukenInf targetProjectBuken, int targetIndex) {

            var pjBukenSetting = targetProjectBuken.IOProjectBukenSetting;
            var spreadItems = this.projectBukenImport.Items;

            // 旧工番選択時IDを格納
            var oldMasterID = pjBukenSetting.MST_SEDAI_KANRRI_OLD_KOBAN_MASTER_ID;

            // 世代管理リストコンボ(当該物件物件外) データソースを作成

            using (var api = new CommApi(KnjzConstants.Common.SelectedScreenID, showLoadingWindow: false)) {
                var sedaiKanriListReq = new API0002RequestBodyParam() {
                    ProjectName = targetProjectBuken.PROJECT_NM,
                    BukenName = targetProjectBuken.BUKEN_NM,
                    ShitenCodes = GetShitenCodeForApi(projectBukenImport.Items).ToArray()
                };
                // Branch codes are taken from every row in the grid, not only the target row, so
                // the returned generation list covers all branches the grid shows.
                var sedaiKanriListRes = await api.CallAPI<API0002ResponseBodyParam>(sedaiKanriListReq);

                // On an application error no row is touched: the error reason is shown, canceled
                // is set on the api object, and the method returns false before the combo source
                // is built.
                if (sedaiKanriListRes.StatusCode == CommAPIResult.STATUS_APPLICATION_ERROR) {
                    MessageBoxResult result = KMessageBox.Show(Resources.KMessage.CheckErrResult(sedaiKanriListRes.ErrReason),
                        CommConstants.CAPTION_ERR, MessageBoxButton.OK, MessageBoxImage.Error);
                    api.canceled = true;
                    return false;
                }

                // One combo source is built for this call. The updated row uses it as its
                // DataSource, and the removal of the old master entry further down acts on this
                // same list.
                var _comboDataSource = ProjectBukenSettingHelper.CreateComboDataSource(sedaiKanriListRes.Data);
                // Rows are paired with their position before rows without BUKEN_NO are filtered
                // out, so targetIndex counts every VmProjectBukenSpread row. For example, if row 0
                // has no BUKEN_NO and targetIndex is 1, row 1 still matches.
                foreach (var item in spreadItems.OfType<VmProjectBukenSpread>()
                                                .Select((x, index) => new cx<VmProjectBukenSpread, int>(x, index))
                                                .Where(item => ((UdtIOProjectBukenInf)item.x.ProjectBuken).BUKEN_NO.HasValue)) 
                {
                    // カレントRow以外は更新しない
                    if (item.index != targetIndex) {
                        continue;
                    }
                    // 更新無い場合はスキップ
                    if (item.x.ProjectBuken.BUKEN_NO == pjBukenSetting.DATA_FOLDER_BUKEN_NO &&
                        item.x.ProjectBuken.SEDAI_KANRI_NO == pjBukenSetting.MST_SEDAI_KANRI_NO) {
                        // When the row already holds both the data-folder building number and the
                        // chosen generation number, nothing is rewritten or recorded for the
                        // update.
                        continue;
                    }
                    
                    item.x.ProjectBuken.BUKEN_NO = pjBukenSetting.DATA_FOLDER_BUKEN_NO;
                    // The helper is called twice with the same setting: once on the new combo
                    // source and once on the row's BaseDispSedaiKanriList.
                    ComponentHelper.CreateTemporarySedaiKanriListItem(
                        _comboDataSource, pjBukenSetting);
                    ComponentHelper.CreateTemporarySedaiKanriListItem(item.x.BaseDispSedaiKanriList, pjBukenSetting);
                    item.x.ProjectBuken.SEDAI_KANRI_NO = pjBukenSetting.MST_SEDAI_KANRI_NO;
                    // BUKEN_NO and SEDAI_KANRI_NO are both listed in the row's
                    // dbChange.UpupDateSet as updated columns.
                    item.x.ProjectBuken.dbChange.UpupDateSet.AddRange(new[] {
                        nameof(item.x.ProjectBuken.BUKEN_NO),
                        nameof(item.x.ProjectBuken.SEDAI_KANRI_NO),
                    });
                    // Here the row's setting is marked selected. setTeikakeMasterComboAsync
                    // instead sets IsSelected to false.
                    item.x.ProjectBuken.IOProjectBukenSetting.IsSelected = true;
                    item.x.ProjectBuken.IOProjectBukenSetting.DataSource = _comboDataSource;
                    // ReadOnlyじゃないならオリジナルから削除
                    if (!pjBukenSetting.IsReadOnlySedaiKanri) {
                        // The predicate is false for every entry when OLD_MASTER_ID has no value,
                        // so oldOption stays null. For example, with OLD_MASTER_ID = 12, the first
                        // original entry with SEDAI_KANRI_NO 12 is removed unless that entry is
                        // itself read-only.
                        var oldOption = item.x.OriginalDispSedaiKanriList.FirstOrDefault(x =>
                            pjBukenSetting.OLD_MASTER_ID.HasValue && x.SEDAI_KANRI_NO == pjBukenSetting.OLD_MASTER_ID);
                        if (oldOption != null && !oldOption.IOProjectBukenSetting.IsReadOnlySedaiKanri) {
                            item.x.OriginalDispSedaiKanriList.Remove(oldOption);
                        }
                    }
                }

                // 選択時OLD_IDのOptionは削除する
                if (oldMasterID.HasValue) {
                    // Readonlyの場合は削除しない
                    var removeSedai = _comboDataSource.FirstOrDefault(x => x.SEDAI_KANRI_NO == oldMasterID.Value);
                    // The old-koban master ID was read before the call. Its first matching entry
                    // is dropped from the new combo source, but a read-only entry is kept.
                    if (removeSedai != null && !removeSedai.IOProjectBukenSetting.IsReadOnlySedaiKanri) {
                        _comboDataSource.Remove(removeSedai);
                    }
                }

                // Whenever the grid has rows, focus goes to the last row in the masterSedai
                // column, whichever row was updated.
                if (this.projectBukenImport.Items.Count > 0) {
                    this.projectBukenImport.Focus();
                    this.projectBukenImport.SetActiveCell(this.projectBukenImport.Items.Count - 1, this.masterSedai.Index,
                            false);
                }

                return true;
            }
        }

        /// <summary>
        /// Follows setMasterSedaiComboAsync but uses the API0003 list and the MST_TEIKAKE fields.
        /// The skip test and the generation copy depend on TEIKAKE_FLG, every updated row is made
        /// read-only and marked skipped, and grid focus is not moved.
        /// </summary>
        private async Task<bool> setTeikakeMasterComboAsync(UdtIOProjectBukenInf targetProjectBuken, int targetIndex) {
            var pjBukenSetting = targetProjectBuken.IOProjectBukenSetting;
            var spreadItems = this.projectBukenImport.Items;

            // 旧工番選択時IDを格納
            var oldMasterID = pjBukenSetting.MST_TEIKAKE_KANRRI_OLD_KOBAN_MASTER_ID;

            // 世代管理リストコンボ(当該物件物件外) データソースを作成

            using (var api = new CommApi(KnjzConstants.Common.SelectedScreenID, showLoadingWindow: false)) {
                // The request is built exactly as for the generation list: project name, building
                // name and the branch codes of all rows.
                var sedaiKanriListReq = new API0003RequestBodyParam() {
                    ProjectName = targetProjectBuken.PROJECT_NM,
                    BukenName = targetProjectBuken.BUKEN_NM,
                    ShitenCodes = GetShitenCodeForApi(projectBukenImport.Items).ToArray()
                };
                var sedaiKanriListRes = await api.CallAPI<API0003ResponseBodyParam>(sedaiKanriListReq);

                if (sedaiKanriListRes.StatusCode == CommAPIResult.STATUS_APPLICATION_ERROR) {
                    MessageBoxResult result = KMessageBox.Show(Resources.KMessage.CheckErrResult(sedaiKanriListRes.ErrReason),
                        CommConstants.CAPTION_ERR, MessageBoxButton.OK, MessageBoxImage.Error);
                    api.canceled = true;
                    return false;
                }

                var _comboDataSource = ProjectBukenSettingHelper.CreateComboDataSource(sedaiKanriListRes.Data);

                // The same index pairing as in setMasterSedaiComboAsync applies: positions count
                // rows that have no BUKEN_NO too.
                foreach (var item in spreadItems.OfType<VmProjectBukenSpread>()
                                                .Select((x, index) => new cx<VmProjectBukenSpread, int>(x, index))
                                                .Where(item => ((UdtIOProjectBukenInf)item.x.ProjectBuken).BUKEN_NO.HasValue)) {

                    // カレントRow以外は更新しない
                    if (item.index != targetIndex) {
                        continue;
                    }
                    // 更新無い場合はスキップ
                    if (item.x.ProjectBuken.BUKEN_NO == pjBukenSetting.DATA_FOLDER_BUKEN_NO) {
                        // The skip rule depends on the building number. If it already matches, the
                        // row is skipped only when TEIKAKE_FLG is not 1 and the generation already
                        // equals MST_TEIKAKE_KANRI_NO. If it differs, the row is skipped only when
                        // TEIKAKE_FLG is 1 and the generation matches. For example, a matching
                        // BUKEN_NO with TEIKAKE_FLG = 1 is never skipped.
                        if (item.x.ProjectBuken.TEIKAKE_FLG != 1 &&
                            item.x.ProjectBuken.SEDAI_KANRI_NO == pjBukenSetting.MST_TEIKAKE_KANRI_NO) {
                            continue;
                        }
                    }
                    else {
                        if (item.x.ProjectBuken.TEIKAKE_FLG == 1 &&
                               item.x.ProjectBuken.SEDAI_KANRI_NO == pjBukenSetting.MST_TEIKAKE_KANRI_NO) {
                            continue;
                        }
                    }

                    item.x.ProjectBuken.BUKEN_NO = pjBukenSetting.DATA_FOLDER_BUKEN_NO;
                    ComponentHelper.CreateTemporarySedaiKanriListItem(
                        _comboDataSource, pjBukenSetting);
                    ComponentHelper.CreateTemporarySedaiKanriListItem(item.x.BaseDispSedaiKanriList, pjBukenSetting);
                    // 物件外表示フラグがON以外のみ、更新
                    if (item.x.ProjectBuken.TEIKAKE_FLG != 1) {
                        // A row with TEIKAKE_FLG = 1 keeps its own SEDAI_KANRI_NO, although
                        // SEDAI_KANRI_NO is still added to UpupDateSet just below.
                        item.x.ProjectBuken.SEDAI_KANRI_NO = pjBukenSetting.MST_TEIKAKE_KANRI_NO;
                    }
                    item.x.ProjectBuken.dbChange.UpupDateSet.AddRange(new[] {
                        nameof(item.x.ProjectBuken.BUKEN_NO),
                        nameof(item.x.ProjectBuken.SEDAI_KANRI_NO)
                    });
                    // The DataSource is replaced with the new combo source, but the setting is not
                    // marked selected here.
                    item.x.ProjectBuken.IOProjectBukenSetting.DataSource = _comboDataSource;
                    // ReadOnlyじゃないならオリジナルから削除
                    if (!pjBukenSetting.IsReadOnlySedaiKanri) {
                        var oldOption = item.x.OriginalDispSedaiKanriList.FirstOrDefault(x =>
                            pjBukenSetting.OLD_MASTER_ID.HasValue && x.SEDAI_KANRI_NO == pjBukenSetting.OLD_MASTER_ID);
                        if (oldOption != null && !oldOption.IOProjectBukenSetting.IsReadOnlySedaiKanri) {
                            item.x.OriginalDispSedaiKanriList.Remove(oldOption);
                        }
                    }
                    // スキップレコードのフラグを見て入れる
                    if (pjBukenSetting != null) {
                        // Each updated row becomes a read-only group with ROW_SKIP_FLG = 1, and
                        // its setting is deselected.
                        item.x.IsReadOnlyGroup = true;
                        item.x.ProjectBuken.ROW_SKIP_FLG = 1;
                        item.x.IOProjectBuken.IOProjectBukenSetting.IsSelected = false;

                        if (pjBukenSetting.TEIKAKE_AUTO_FLG == 1) {
                            item.x.ProjectBuken.TEIKAKE_AUTO_FLG = pjBukenSetting.TEIKAKE_AUTO_FLG;
                        }
                        if (pjBukenSetting.TEIKAKE_GET_FLG == 1) {
                            item.x.ProjectBuken.TEIKAKE_GET_FLG = pjBukenSetting.TEIKAKE_GET_FLG;
                        }
                    }
                    item.x.ProjectBuken.TEIKAKE_AUTO_FLG = pjBukenSetting.TEIKAKE_AUTO_FLG;
                    item.x.ProjectBuken.TEIKAKE_GET_FLG = pjBukenSetting.TEIKAKE_GET_FLG;
                }

                // 選択時OLD_IDのOptionは削除する
                if (oldMasterID.HasValue) {
                    // Readonlyの場合は削除しない
                    var removeSedai = _comboDataSource.FirstOrDefault(x => x.SEDAI_KANRI_NO == oldMasterID.Value);
                    if (removeSedai != null && !removeSedai.IOProjectBukenSetting.IsReadOnlySedaiKanri) {
                        _comboDataSource.Remove(removeSedai);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// This check runs in two steps. First the building code is compared with the existing
        /// rows. If the helper returns false, the method returns false at once and Api011 is never
        /// called. Otherwise Api011 counts matches using a bukenCode request built from the same
        /// list.
        /// </summary>
        private async Task<bool> checkBukenCode(UdtIOProjectBukenInf bukenItem) {
            
            var chkList = GetExistingProjectBukenInfList(projectBukenImport.Items);
            if (ProjectBukenSettingHelper.IsChkBukenCodeDuplicate(bukenItem, chkList) == false) return false;

            // 値が変更された物件物件（工番）のカウントを取得する。
            var newBukenBukenReq = CreateApi011ParamFromList2("bukenCode", chkList);
            int? count = await Api011(bukenItem, newBukenBukenReq);
            // The result is true when the count is null or zero. For example, 0 gives true, 2
            // gives false, and null gives true.
            return !(count.HasValue && count.Value > 0);
        }

        /// <summary>
        /// Works like checkBukenCode, but checks the project code with a projectCode request. A
        /// local duplicate stops the check before Api011, and any positive count gives false.
        /// </summary>
        private async Task<bool> checkProjectCode(UdtIOProjectBukenInf projectItem) {
            var chkList = GetExistingProjectBukenInfList(projectBukenImport.Items);
            if (ProjectBukenSettingHelper.IsChkProjectCodeDuplicate(projectItem, chkList) == false) return false;

            // 値が変更された物件物件（工番）のカウントを取得する。
            var newBukenBukenReq = CreateApi011ParamFromList2("projectCode", chkList);
            int? count = await Api011(projectItem, newBukenBukenReq);
            return !(count.HasValue && count.Value > 0);
        }
    }
}
