/*
 * Handles the project property import grid: it copies the folder project's branch and estimate
 * period onto the grid rows, looks up generation-management master data for each affected row,
 * mirrors checkbox selection across related rows, and runs the import transaction behind a
 * progress window. controlSpreadSetting locates the single root project row and walks down the
 * parent/child project links through setChildRecord, calling setTargetRecord for each row.
 * setTargetRecord and changeShitenMitsumorikiCombo both query the master through
 * getGenerationManageListAsync and write the result into the row at a given index of
 * boundProjectBukenInf. Every method works on the shared boundProjectBukenInf collection and
 * relies on a grid row index being the same as that row's position in the collection. The
 * selection handlers build selectedLinesProjectBuken with getSelectedItem first and then apply it
 * with reflectSelection.
 */
using IG_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Data;
using SYMETEC_COMMON_LIB.DataObject;
using GrapeCity.Windows.SpreadGrid;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C062_010_ProjectBukenImport.xaml の相互作用ロジック
    /// </summary>
    public partial class C062_010_ProjectBukenImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 物件情報設定処理

        /// <summary>
        /// 世代管理情報取得メソッド
        /// </summary>
        /// <param name="projectBuken">対象物件</param>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getGenerationManageListAsync(UdtIOProjectBukenInf projectBuken)
        {
            // The result is passed through unchanged; if it is not of the expected type the `as`
            // cast yields null, and every caller in this document treats null as an empty list.
            var getList = await selectMasterSedaiInfAsync(projectBuken);
            //取得した情報を、世代管理情報のリストクラスで返却
            return getList as IEnumerable<UdtSedaiKanriRet>;
        }

        // プロジェクト物件モデルの「拠点」「見積モード区分」が変更された際に呼ばれる
        private void reflectImportTargetInf()
        {
            // Runs over every row, not only selected ones, so each row ends up with the folder
            // project's branch and period whenever the folder project has them.
            foreach (VmProjectBukenSpread item in boundProjectBukenInf)
            {
                if (!(targetFolderProject.SHITEN_CD is null))
                {
                    // 拠点が違う時はそのプロジェクトの物件取込画面の拠点を変える
                    if (item.ProjectBuken.SHITEN_CD != targetFolderProject.SHITEN_CD)
                    {
                        item.ProjectBuken.SHITEN_CD = targetFolderProject.SHITEN_CD;
                        // The generation number belongs to the branch it was chosen under, so it
                        // is cleared whenever the branch is replaced.
                        item.ProjectBuken.SEDAI_KANRI_NO = null;
                    }
                }
                if (targetFolderProject.MITSUMORIKI_KBN != null)
                {
                    // 見積期が違う時はそのプロジェクトの物件取込画面の見積期を変える
                    if (item.ProjectBuken.MITSUMORIKI_KBN != targetFolderProject.MITSUMORIKI_KBN)
                    {
                        // The null check just above guarantees a value for the int cast.
                        item.ProjectBuken.MITSUMORIKI_KBN = (int)targetFolderProject.MITSUMORIKI_KBN;
                        item.ProjectBuken.SEDAI_KANRI_NO = null;
                    }
                }
                // Under the Telrato option every row takes the folder project's code, name,
                // person in charge and branch, and its summary mode, summary flag and summary
                // number are reset, whether or not the branch or estimate period changed above.
                if ((((App)Application.Current).OptionCode == OPT_CODE.Telrato))
                {
                    item.ProjectBuken.MITSUMORICODE_TXT = targetFolderProject.PROJECTCODE_TXT;
                    item.ProjectBuken.BUKEN_NM_1 = targetFolderProject.PROJECT_NM;
                    item.ProjectBuken.BUKEN_TANTO_LOGIN_ID = targetFolderProject.BUKEN_TANTO_LOGIN_ID;
                    item.ProjectBuken.BUKEN_TANTO_NM = targetFolderProject.BUKEN_TANTO_NM;
                    item.ProjectBuken.BUKEN_TANTO_NM = targetFolderProject.BUKEN_TANTO_NM;
                    item.ProjectBuken.SHITEN_CD = targetFolderProject.SHITEN_CD;
                    item.ProjectBuken.SOKATSU_MODE_KBN = 0;
                    item.ProjectBuken.SOKATSU_ARARI_NYURYOKUZUMI_FLG = false;
                    item.ProjectBuken.SOKATSU_NOTXT = null;
                }
            }
        }
        /// <summary>
        /// Returns false only when a single root row is found but is not present in the grid;
        /// otherwise it returns true. Because setTargetRecord is async void, each call returns at
        /// its first await, so the master lookups may still be running when this method returns.
        /// </summary>
        private bool controlSpreadSetting()
        {
            // Built from the folder project and used as the source of branch and estimate period
            // for the root row, or for every row when there is no single root.
            UdtIOProjectBukenInf UdtProjectBukenInf = new UdtIOProjectBukenInf(targetFolderProject);
            UdtIOProjectBukenInf oya = getOyaRecord();
            if (!(oya is null))
            {
                // The root was taken from boundProjectBukenInf itself, so -1 is only possible if
                // its PROJECT_NO/BUKEN_NO pair no longer matches any row.
                int targetIndex = getTargetRecord(oya);
                if (targetIndex != -1)
                {
                    // 親物件とその配下の物件(枝番号違い)にそれぞれ冊子作成基本情報を入れていく
                    setTargetRecord(oya, UdtProjectBukenInf, targetIndex);
                }
                else
                {
                    return false;
                }
                // Carries the root's branch and period down to its buildings and, recursively, to
                // its child projects.
                setChildRecord(oya);
            }
            else
            {
                // 枝番号の違いだけで親物件がない場合はすべての列に冊子作成基本情報を入れていく
                int i = 0;
                // i is counted in enumeration order, so it is the row position that
                // setTargetRecord writes to.
                foreach (VmProjectBukenSpread pb in boundProjectBukenInf)
                {
                    // 変更物件に冊子作成基本情報を入れる
                    setTargetRecord(pb.ProjectBuken, UdtProjectBukenInf, i);
                    i++;
                }
            }
            return true;
        }
        /// <summary>
        /// 変更物件の親物件を探し取得する
        /// </summary>
        /// <returns></returns>
        private UdtIOProjectBukenInf getOyaRecord()
        {
            // 親物件の枝番をすべて探し、枝番をだけの親物件プロジェクトNoが見つかったらそれが親物件
            IEnumerable<VmProjectBukenSpread> parentList = boundProjectBukenInf
                        .Where(pb2 => pb2.ProjectBuken.BUKEN_NO == null)
                        .Where(pb1 => !boundProjectBukenInf
                            .Where(pb2 => pb2.ProjectBuken.BUKEN_NO == null)
                            .Select(pb2 => pb2.ProjectBuken.PROJECT_NO)
                            .Contains(pb1.ProjectBuken.OYA_PROJECT_NO));
            // Example: rows P1 (no OYA_PROJECT_NO) and P2 (OYA_PROJECT_NO = P1), both with no
            // BUKEN_NO; P2's parent is in the set and is dropped, so only P1 is left and it is
            // returned. With two such roots, or none, the result is null.
            if (parentList.Count() == 1)
            {
                return parentList.First().ProjectBuken;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 親物件配下の変更をすべき行を探し取得する
        /// </summary>
        /// <param name="targetProjectBuken"></param>
        /// <returns></returns>
        private int getTargetRecord(UdtIOProjectBukenInf targetProjectBuken)
        {
            int index = 0;
            // Linear search that returns the first row matching both keys; a project row has a
            // null BUKEN_NO and matches another row whose BUKEN_NO is also null.
            foreach (VmProjectBukenSpread pb in boundProjectBukenInf)
            {
                if (targetProjectBuken.PROJECT_NO == pb.ProjectBuken.PROJECT_NO && targetProjectBuken.BUKEN_NO == pb.ProjectBuken.BUKEN_NO)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }
        /// <summary>
        /// 実際に対象の物件に冊子作成基本情報を入力する
        /// </summary>
        /// <param name="targetProjectBuken">変更物件</param>
        /// <param name="oyaProjectBuken">名称等をコピーする元の物件</param>
        private async void setTargetRecord(UdtIOProjectBukenInf targetProjectBuken, UdtIOProjectBukenInf oyaProjectBuken, int targetIndex)
        {
            // The null check is on the row being changed, so a row that has no branch of its own
            // does not receive one here.
            if (!(targetProjectBuken.SHITEN_CD is null))
            {
                // 拠点が違う時はそのプロジェクトの物件取込画面の拠点を変える
                if (targetProjectBuken.SHITEN_CD != oyaProjectBuken.SHITEN_CD)
                {
                    targetProjectBuken.SHITEN_CD = oyaProjectBuken.SHITEN_CD;
                    targetProjectBuken.SEDAI_KANRI_NO = null;
                }
            }
            // A source without an estimate period leaves the row's period as it is.
            if (!(oyaProjectBuken.MITSUMORIKI_KBN is null))
            {
                // 見積期が違う時はそのプロジェクトの物件取込画面の見積期を変える
                if (targetProjectBuken.MITSUMORIKI_KBN != oyaProjectBuken.MITSUMORIKI_KBN)
                {
                    targetProjectBuken.MITSUMORIKI_KBN = oyaProjectBuken.MITSUMORIKI_KBN;
                    targetProjectBuken.SEDAI_KANRI_NO = null;
                }
            }
            // 世代管理情報取得
            switch (((App)Application.Current).OptionCode)
            {
                // Telrato keeps the generation's customer as the estimate-recipient code; the
                // default branch below keeps it as the billing code.
                case OPT_CODE.Telrato:
                    // 過去にDBから取得した世代管理情報を格納するリストを初期化
                    List<UdtSedaiKanriRet> teikakeList = new List<UdtSedaiKanriRet>();
                    // The lookup uses the row's branch, period and recipient codes after the
                    // updates above, so a changed branch or period can change which generations
                    // match.
                    IEnumerable<UdtSedaiKanriRet> getTeikakeList = await getGenerationManageListAsync(targetProjectBuken);
                    if (!(getTeikakeList is null))
                    {
                        // 取得したリストを世代管理情報のコレクションにコピー
                        teikakeList = getTeikakeList.ToList();
                    }
                    // Only the first returned generation is used, in the order the master query
                    // returns them.
                    if (teikakeList.Count > 0)
                    {
                        // 取得した世代管理情報が1件以上あれば見積もり作成済という事でそのバージョンの情報を画面に持たせて作成済物件とする
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.RENNUM = teikakeList.First().RENNUM;
                        // 建積モードの場合は見積先の情報を主せて作成済物件とする
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.MITSUMORI_SAKI_CD = teikakeList.First().TOKUISAKI_CD;
                    }
                    else
                    {
                        //上記の見積先もしくは請求先の情報がもしすでに物件に登録されていた場合は初期化する
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.MITSUMORI_SAKI_CD = null;
                        // When no generation exists, the codes that would mark the row as already
                        // estimated are cleared, along with the order number.
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.SEIKYUSAKI_CD = null;
                        // The order number is cleared in both option branches when no generation
                        // is found.
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.JUCHU_NO = null;
                    }
                    break;
                default:
                    // 過去にDBから取得した世代管理情報を格納するリストを初期化
                    List<UdtSedaiKanriRet> sedaiKanriList = new List<UdtSedaiKanriRet>();
                    // Same lookup as the Telrato case; only the fields written afterwards differ.
                    IEnumerable<UdtSedaiKanriRet> getSedaiKanri = await getGenerationManageListAsync(targetProjectBuken);
                    if (!(getSedaiKanri is null))
                    {
                        // 取得したリストを世代管理情報のコレクションにコピー
                        sedaiKanriList = getSedaiKanri.ToList();
                    }
                    // 取得した世代管理情報が1件以上あれば見積もり作成済という事でそのバージョンの情報を画面に持たせて作成済物件とする
                    if (sedaiKanriList.Count > 0)
                    {
                        // RENNUM and the billing code are taken from the same first entry.
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.RENNUM = sedaiKanriList.First().RENNUM;
                        // それ以外は請求先の情報を持たせて作成済物件とする
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.SEIKYUSAKI_CD = sedaiKanriList.First().TOKUISAKI_CD;
                    }
                    else
                    {
                        //上記の見積先もしくは請求先の情報がもしすでに物件に登録されていた場合は初期化する
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.SEIKYUSAKI_CD = null;
                        // Unlike the Telrato case, MITSUMORI_SAKI_CD is left untouched here.
                        boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.JUCHU_NO = null;
                    }
                    break;
            }
        }

        /// <summary>
        /// 親物件以外の兄弟物件について
        /// </summary>
        /// <param name="targetProjectBuken"></param>
        private void setChildRecord(UdtIOProjectBukenInf targetProjectBuken)
        {
            // Picks the child project rows (no BUKEN_NO, OYA_PROJECT_NO equal to this project) and
            // the building rows of this same project (BUKEN_NO set, same PROJECT_NO).
            IEnumerable<VmProjectBukenSpread> lines = boundProjectBukenInf.Where
                   (pb1 => (pb1.ProjectBuken.BUKEN_NO == null
                           && pb1.ProjectBuken.OYA_PROJECT_NO == targetProjectBuken.PROJECT_NO)
                   || (pb1.ProjectBuken.BUKEN_NO != null
                           && pb1.ProjectBuken.PROJECT_NO == targetProjectBuken.PROJECT_NO));
            foreach (VmProjectBukenSpread pb in lines)
            {
                // Here the null check is on the source project, so every picked row takes the
                // source's branch whenever the source has one.
                if (!(targetProjectBuken.SHITEN_CD is null))
                {
                    // 拠点が違う時はそのプロジェクトの物件取込画面の拠点を変える
                    if (pb.ProjectBuken.SHITEN_CD != targetProjectBuken.SHITEN_CD)
                    {
                        pb.ProjectBuken.SHITEN_CD = targetProjectBuken.SHITEN_CD;
                        pb.ProjectBuken.SEDAI_KANRI_NO = null;
                    }
                }
                if (!(targetProjectBuken.MITSUMORIKI_KBN is null))
                {
                    // 見積期が違う時はそのプロジェクトの物件取込画面の見積期を変える
                    if (pb.ProjectBuken.MITSUMORIKI_KBN != targetProjectBuken.MITSUMORIKI_KBN)
                    {
                        pb.ProjectBuken.MITSUMORIKI_KBN = targetProjectBuken.MITSUMORIKI_KBN;
                        pb.ProjectBuken.SEDAI_KANRI_NO = null;
                    }
                }
                // Finds the row's own position so that setTargetRecord writes the master data to
                // that grid row.
                int i = getTargetRecord(pb.ProjectBuken);
                if (i != -1)
                {
                    setTargetRecord(pb.ProjectBuken, targetProjectBuken, i);
                    // Only child project rows recurse; building rows have no children, and each
                    // call goes down one project level.
                    if (pb.ProjectBuken.BUKEN_NO is null)
                    {
                        setChildRecord(pb.ProjectBuken);
                    }
                }
            }
        }
        #endregion

        #region イベント処理
        private void projectBukenImport_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // Only edits in the branch or estimate period column trigger a master lookup.
            if (projectBukenImport.ActiveColumnIndex == shiten.Index || projectBukenImport.ActiveColumnIndex == mitsumoriki.Index)
            {
                int activeRowIndex = projectBukenImport.ActiveRowIndex;
                // Assumes the active grid row index is the same as the position in
                // boundProjectBukenInf.
                UdtIOProjectBukenInf targetProjectBuken = boundProjectBukenInf.ElementAt(projectBukenImport.ActiveRowIndex).ProjectBuken;
                if (projectBukenImport.ActiveColumnIndex == shiten.Index)
                {
                    changeShitenMitsumorikiCombo(COLUMN_KBN.SHITEN, targetProjectBuken, projectBukenImport.ActiveRowIndex);
                }
                else if (projectBukenImport.ActiveColumnIndex == mitsumoriki.Index)
                {
                    changeShitenMitsumorikiCombo(COLUMN_KBN.MITSUMORIKI, targetProjectBuken
                        , projectBukenImport.ActiveRowIndex);
                }
            }
        }

        /// <summary>
        /// 基本情報変更時に世代管理マスタを参照し更新する
        /// </summary>
        private async void changeShitenMitsumorikiCombo(COLUMN_KBN item, UdtIOProjectBukenInf targetProjectBuken, int targetIndex)
        {
            // 世代管理情報取得
            List<UdtSedaiKanriRet> sedaiKanriList = new List<UdtSedaiKanriRet>();
            // The row's codes already hold the edited cell value when this runs, so the lookup
            // uses the new branch or period.
            IEnumerable<UdtSedaiKanriRet> getSedaiKanri = await getGenerationManageListAsync(targetProjectBuken);
            if (!(getSedaiKanri is null))
            {
                // 取得したリストを世代管理情報のコレクションにコピー
                sedaiKanriList = getSedaiKanri.ToList();
            }
            // Example: one generation found under Telrato gives RENNUM and MITSUMORI_SAKI_CD from
            // it; none found under Telrato clears MITSUMORI_SAKI_CD and JUCHU_NO.
            if (sedaiKanriList.Count > 0)
            {
                // 取得した世代管理情報が1件以上あれば見積もり作成済という事でそのバージョンの情報を画面に持たせて作成済物件とする
                boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.RENNUM = getSedaiKanri.First().RENNUM;
                // 建積モードの場合は見積先の情報を主せて作成済物件とする
                if (((App)Application.Current).OptionCode == OPT_CODE.Telrato)
                {
                    // First() is read from the original enumerable rather than the copied list.
                    boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.MITSUMORI_SAKI_CD = getSedaiKanri.First().TOKUISAKI_CD;
                }
                // それ以外は請求先の情報を持たせて作成済物件とする
                else
                {
                    boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.SEIKYUSAKI_CD = getSedaiKanri.First().TOKUISAKI_CD;
                }
            }
            else
            {
                //上記の見積先もしくは請求先の情報がもしすでに物件に登録されていた場合は初期化する
                if (((App)Application.Current).OptionCode == OPT_CODE.Telrato)
                {
                    boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.MITSUMORI_SAKI_CD = null;
                }
                else
                {
                    boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.SEIKYUSAKI_CD = null;
                }
                // The order number is cleared for every option when no generation matches.
                boundProjectBukenInf.ElementAt(targetIndex).ProjectBuken.JUCHU_NO = null;
            }
        }
        /// <summary>
        /// 世代管理情報取得メソッド
        /// </summary>
        /// <param name="projectBuken">対象物件</param>
        private async Task<IEnumerable<UdtSedaiKanriRet>> selectMasterSedaiInfAsync(UdtIOProjectBukenInf projectBuken)
        {
            // The master is filtered by branch, billing code, estimate-recipient code, object code
            // and estimate period taken from the row.
            var getList = await DataOperationMasterSedaiInf.Instance.SelectMasterSedaiInfAsync("projectBukenImport", projectBuken.SHITEN_CD,
                                                                                               projectBuken.SEIKYUSAKI_CD, projectBuken.MITSUMORI_SAKI_CD, projectBuken.OBJECT_CD,
                                                                                               projectBuken.MITSUMORIKI_KBN);
            // An `as` cast that does not match yields null, which callers treat as no generations.
            return getList as IEnumerable<UdtSedaiKanriRet>;
        }
        /// <summary>
        /// 世代管理情報取得メソッド
        /// </summary>
        /// <param name="projectBuken">対象物件</param>
        private async Task<IEnumerable<UdtSedaiKanriRet>> selectMasterTeiKakeAsync(UdtIOProjectBukenInf projectBuken)
        {
            // Same filter as selectMasterSedaiInfAsync except that the estimate period is not
            // passed.
            var getList = await DataOperationMasterSedaiInf.Instance.SelectMasterTeiKakeAsync("projectBukenImport", projectBuken.SHITEN_CD,
                                                                                               projectBuken.SEIKYUSAKI_CD, projectBuken.MITSUMORI_SAKI_CD,
                                                                                               projectBuken.OBJECT_CD);
            return getList as IEnumerable<UdtSedaiKanriRet>;
        }
        /// <summary>
        /// 取り込んだ物件の選択を設定する 
        /// </summary>
        private void projectBukenImport_CheckBoxCellChecked(object sender, RoutedEventArgs e)
        {
            // 現在選択中の行情報を取得
            selectedLinesProjectBuken = new List<UdtIOProjectBukenInf>();
            // The list is rebuilt from empty on every click, so only the rows related to this
            // click are toggled.
            UdtIOProjectBukenInf targetProjectBuken = boundProjectBukenInf.ElementAt(this.projectBukenImport.ActiveRowIndex).ProjectBuken;
            // Rows whose OYA_BUKEN_FLG has no value get no propagation; only the clicked cell
            // changes.
            if (targetProjectBuken.OYA_BUKEN_FLG.HasValue)
            {
                getSelectedItem(targetProjectBuken);
                reflectSelection(true);
            }
        }
        /// <summary>
        /// 取り込んだ物件の選択を解除する 
        /// </summary>
        private void projectBukenImport_CheckBoxCellUnchecked(object sender, RoutedEventArgs e)
        {
            // 現在選択中の行情報（プロジェクト物件情報）を取得
            selectedLinesProjectBuken = new List<UdtIOProjectBukenInf>();
            UdtIOProjectBukenInf targetProjectBuken = boundProjectBukenInf.ElementAt(this.projectBukenImport.ActiveRowIndex).ProjectBuken;
            // 枝物件を探し出す
            if (targetProjectBuken.OYA_BUKEN_FLG.HasValue)
            { 
                // Same propagation as the checked handler, but it writes false to the related
                // rows.
                getSelectedItem(targetProjectBuken);
                reflectSelection(false);
            }
        }
        /// <summary>
        /// 取り込んだ物件の選択を親子関係に則り、築く
        /// </summary>
        /// <param name="targetProjectBuken"></param>
        private void getSelectedItem(UdtIOProjectBukenInf targetProjectBuken)
        {
            // 同一プロジェクト内で物件Noが異なる物件を取得し、リストへ追加します。
            var lines = boundProjectBukenInf.Where(
                item => item.ProjectBuken.BUKEN_NO != null
                        && item.ProjectBuken.BUKEN_NO != targetProjectBuken.BUKEN_NO
                        && item.ProjectBuken.PROJECT_NO == targetProjectBuken.PROJECT_NO)
                        .Select(item => item.ProjectBuken);
            // Union drops duplicates by the element's default equality and is deferred, so the
            // whole chain is evaluated when reflectSelection enumerates it. For a project row
            // (null BUKEN_NO) this adds every building of the project.
            selectedLinesProjectBuken = selectedLinesProjectBuken.Union(lines);
            // 対象物件が親物件の場合、さらに配下物件を抽出して、リストへ追加します
            var childlines = boundProjectBukenInf.Where(
                pb1 => pb1.ProjectBuken.BUKEN_NO == null
                        && pb1.ProjectBuken.OYA_PROJECT_NO == targetProjectBuken.PROJECT_NO)
                        .Select(pb1 => pb1.ProjectBuken);
            selectedLinesProjectBuken = selectedLinesProjectBuken.Union(childlines);
            // Recursion adds each child project's buildings and grandchildren; the clicked row
            // itself is added only if it is another project's child.
            foreach (UdtIOProjectBukenInf item in childlines)
            {
                getSelectedItem(item);
            }
        }
        /// <summary>
        /// 取り込んだ物件のチェックボックスを設定する 
        /// </summary>
        private void reflectSelection(bool checkFlag)
        {
            // For each related row, a linear search finds its grid position by PROJECT_NO and
            // BUKEN_NO, giving a number of steps equal to the selected count times the row count.
            foreach (UdtIOProjectBukenInf item in selectedLinesProjectBuken)
            {
                int i = 0;
                foreach (VmProjectBukenSpread ppb in boundProjectBukenInf)
                {
                    if (item.PROJECT_NO == ppb.ProjectBuken.PROJECT_NO
                     && item.BUKEN_NO == ppb.ProjectBuken.BUKEN_NO)
                    {
                        ((SpreadGridArea)projectBukenImport.Cells)[i, selection.Index].Value = checkFlag;
                        // Stops at the first match, so only one grid row is changed per selected
                        // entry.
                        break;
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// 「OK」ボタン押下処理 
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // The import of the selected rows: checks, confirmation, then the .exp file packed and
            // sent by execImportProjectBukenList (execOkClick stays, called by nothing).
            executeImportAsync();
        }
        /// <summary>
        /// 「OK」ボタン押下処理 
        /// </summary>
        private async Task<bool> execOkClick()
        {
            // The progress window disables this window before the background work starts.
            OpenInportProgressWindow();
            // The database calls run on a worker thread; a null result means some transaction
            // returned -1.
            int? cnt = await Task.Run(() =>
            {
                try
                {
                    UdtIOProjectBukenInf UdtProjectBukenInf = new UdtIOProjectBukenInf(targetFolderProject);

                    int? returnTran;
                    foreach (VmProjectBukenSpread item in boundProjectBukenInf)
                    {
                        // One call per grid row, each with the folder project's info plus the
                        // row's edit category, project number and property number; the loop stops
                        // at the first -1.
                        returnTran = DataOperationProjectBukenInf.Instance.ImportProjectBukenTran(UdtProjectBukenInf, item.ProjectBuken.EDIT_KBN ,item.ProjectBuken.PROJECT_NO, item.ProjectBuken.BUKEN_NO);
                        if (returnTran == -1)
                        {
                            return null;
                        }
                    }
                    // The folder project itself is imported last, and its return value is the
                    // count handed back.
                    int? cntTran = DataOperationProjectBukenInf.Instance.ImportProjectBukenTran(UdtProjectBukenInf, targetFolderProject.EDIT_KBN, targetFolderProject.PROJECT_NO);
                    if(cntTran == -1)
                    {
                        return null;
                    }

                    return cntTran;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            });

            // Runs before the result is checked, so the window is re-enabled on both failure and
            // success.
            CloseInportProgressWindow();

            // Example: a -1 from any call gives cnt == null, the error dialog, and false.
            if (cnt == null)
            {
                new KMessageDialog("一般物件情報の登録処理に失敗しました。", MessageBoxButton.OK, this).ShowDialog();
                return false;
            }

            // Setting DialogResult closes this window when it was opened as a dialog.
            DialogResult = true;

            return true;
        }

        //プレースダイアログを開く
        private void OpenInportProgressWindow()
        {
            //進捗ダイアログを開く
            progressWin_Inport = new Z090_010_ProgressWindow(this.Title);
            // Owned and centered on this window so that it stays in front of it.
            progressWin_Inport.Owner = this;
            progressWin_Inport.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            Mouse.OverrideCursor = Cursors.Wait;
            //データ抽出ダイアログ表示中は、メイン画面を操作出来ないようにする
            this.IsEnabled = false;
            // Show is modeless, so the caller goes on to start the background work at once.
            progressWin_Inport.Show();

        }

        //プレースダイアログを閉じる
        private void CloseInportProgressWindow()
        {
            //進捗ダイアログを閉じる
            progressWin_Inport.ClosedByCSCode = true;
            // ClosedByCSCode is set first so that it is already true when the progress window's
            // closing runs.
            progressWin_Inport.Close();
            progressWin_Inport.Owner = null;
            // The field is cleared so that the next OpenInportProgressWindow creates a new window.
            progressWin_Inport = null;

            //進捗ダイアログを閉じたら、メイン画面を操作できるようにする
            this.IsEnabled = true;
            Mouse.OverrideCursor = null;
        }
        #endregion
    }
}
