// Out of the build: a C010_010_ProjectBuken member written for another framework (another product's permission
// query and colour dialog); nothing calls it. The program sets the colour of a project or building with
// btnProjectColor_Click (setOyaBukenColorAsync / setBukenColorAsync).
// Those built members are in C010_010_ProjectBuken.ProjectColor.xaml.cs and C010_010_ProjectBuken.RefreshTree.xaml.cs.
using System.Threading.Tasks;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken
    {
        /// <summary>
        /// Opens the colour dialog for whichever pane was clicked last, as recorded in activeMode.
        /// In FOLDER mode the tree must have a selection, and in PROJECT or BUKEN mode
        /// SelectedPjList must be set. Otherwise the PROJECT_NO or BUKEN_NO access throws.
        /// </summary>
        private async Task setColor()
        {
            UdtProjectInf oyaBukenInf = (projectTree.SelectedItem as VmTree<UdtProjectInf>)?.Tree;

            UdtIOProjectBukenInf_List bukenInf = bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

            if (activeMode == PJ_BK_MODE.FOLDER)
            {
                DbResult dbResul = KengenUtility.GetDbQuery(EditItem.FOLDER, oyaBukenInf.PROJECT_NO);
                KColorDialog colorDialog = new KColorDialog(this, dbResul);
                await setOyaBukenColorAsync(oyaBukenInf, colorDialog);
            }
            else if (activeMode == PJ_BK_MODE.PROJECT)
            {
                DbResult dbResul = KengenUtility.GetDbQuery(EditItem.PROJECT, SelectedPjList.PROJECT_NO);
                KColorDialog colorDialog = new KColorDialog(this, dbResul);
                await setOyaBukenColorAsync(getProjectInfFromIOProjectBukenInf(SelectedPjList), colorDialog);
            }
            else if (activeMode == PJ_BK_MODE.BUKEN)
            {
                // The permission query uses SelectedPjList.BUKEN_NO, while the colour is applied
                // to the row selected in the component grid.
                DbResult dbResul = KengenUtility.GetDbQuery(EditItem.BUKEN, SelectedPjList.BUKEN_NO);
                KColorDialog colorDialog = new KColorDialog(this, dbResul);
                // setBukenColorAsync is async void, so it is not awaited. setColor returns before
                // the component colour update finishes, and exceptions from it are not seen here.
                setBukenColorAsync(bukenInf, colorDialog);
            }
        }
    }
}
