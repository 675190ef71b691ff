/*
 * Routes a ribbon menu command of the project and building window to the method that carries it
 * out. menu_Click takes an EXEC_TYPE value and, in each case, calls one method of this window,
 * awaiting it when it returns a Task. Several cases reuse button click handlers by passing null
 * for both the sender and the event arguments, so those handlers must not read either. A command
 * with no case here does nothing.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// メニュー項目の処理分岐
        /// </summary>
        /// <param name="execType">処理種別</param>
        private async Task menu_Click(EXEC_TYPE execType)
        {
            // There is no default branch: an EXEC_TYPE value without a case leaves the switch
            // silently and the returned Task completes without any work or message.
            switch (execType)
            {
                // New project and new building go through the program's own editors
                // (C030_010_BukenUpdate(N) in insert mode), as the ribbon's cpDataTenkai does.
                case EXEC_TYPE.TYPE_OYABUKENSAVE:
                    // Null sender and arguments are passed because this reuses the tree button's
                    // click handler outside a real click; any use of the sender in that handler
                    // would fail here.
                    await treeEditBtn2_Click(null, null);
                    break;
                case EXEC_TYPE.TYPE_BUKENSAVE:
                    // Unlike most cases this call is not awaited, so menu_Click continues as soon
                    // as the call returns.
                    cpDataTenkai_Click(null, null);
                    break;
                case EXEC_TYPE.TYPE_OPEN:
                    // The current value of the insertRirekiFlg field is passed, so the result
                    // depends on how that field was set before the menu was used.
                    await registProjectBukenInfo(insertRirekiFlg);
                    break;
                // C020 for a folder, C030_010_BukenUpdate(N) for a project or a building.
                case EXEC_TYPE.TYPE_EDIT:
                    await KoumokuModificationClickAsync();
                    break;
                case EXEC_TYPE.TYPE_SOKATSUKG:
                    await execSokatsuSelect();
                    break;
                case EXEC_TYPE.TYPE_CUT:
                    // Cut and copy run synchronously with no await; they only prepare the later
                    // paste, which does the awaited work.
                    execCut();
                    break;
                case EXEC_TYPE.TYPE_COPY:
                    execCopy();
                    break;
                case EXEC_TYPE.TYPE_PASTE:
                    // The full paste: a cut moves through splitDisplay, a copy opens J030_010_PjBkCopy,
                    // then the lists are refreshed.
                    await arrangeClick();
                    break;
                case EXEC_TYPE.TYPE_DELETE:
                    await execDelete();
                    break;
                case EXEC_TYPE.TYPE_UPLOAD:
                    await uploadAsync();
                    break;
                case EXEC_TYPE.TYPE_FILELIST:
                    showFileList();
                    break;
                case EXEC_TYPE.TYPE_SEARCH:
                    await execSearch();
                    break;
                case EXEC_TYPE.TYPE_GOMIBAKOOPEN:
                    // The handler is awaited, so menu_Click completes only after that click
                    // handler's own Task completes.
                    await shimekomi_Click(null, null);
                    break;
                case EXEC_TYPE.TYPE_GOMIBAKOCLEAR:
                    await carBtn_Click(null, null);
                    break;
                case EXEC_TYPE.TYPE_IMPORT:
                    await ProjectBukenCodeImport();
                    break;
                case EXEC_TYPE.TYPE_EXPORT:
                    // Export and data reduction share ProjectBukenImport, with the command value
                    // passed on so the method can tell the two apart.
                    await ProjectBukenImport(EXEC_TYPE.TYPE_EXPORT);
                    break;
                case EXEC_TYPE.TYPE_SOLVIRIXCSV:
                    await SolvirixCsvOutNew();
                    break;
                case EXEC_TYPE.TYPE_FOLDER_MOVE_DOWN:
                    await moveFolderPosition();
                    break;
                case EXEC_TYPE.TYPE_FOLDER_MOVE_UP:
                    await ProjectDeleteHyouji();
                    break;
                case EXEC_TYPE.TYPE_COLOR:
                    await btnProjectColor_Click(null, null);
                    break;
                case EXEC_TYPE.TYPE_EDITOR:
                    await ShowEditor();
                    break;
                case EXEC_TYPE.TYPE_CHECKDATASIZE:
                    await CheckDataSize();
                    break;
                case EXEC_TYPE.TYPE_SEARCH_TEMP_FILE:
                    await showFileSearch();
                    break;
                // A new folder under the selected node, entered in C020.
                case EXEC_TYPE.TYPE_FOLDERSAVE:
                    await treeEditBtn_Click(null, null);
                    break;
                case EXEC_TYPE.TYPE_TOGO_MITSUMORISAVE:
                    await InsertTogoMitsumori();
                    break;
                case EXEC_TYPE.TYPE_GENKA_MITSUMORI_HIKAKU:
                    await MitsumoriHikaku();
                    break;
                case EXEC_TYPE.TYPE_HYOKA_TOKO:
                    await HyokaToko();
                    break;
                case EXEC_TYPE.TYPE_HYOKA_KENSAKU:
                    await HyokaKensaku();
                    break;
                case EXEC_TYPE.TYPE_UE_IDO:
                    await UeIdo();
                    break;
                case EXEC_TYPE.TYPE_SHITA_IDO:
                    await ShitaIdo();
                    break;
                case EXEC_TYPE.TYPE_REDUCE_DATA:
                    // Same method as the export case; only the EXEC_TYPE argument differs.
                    await ProjectBukenImport(EXEC_TYPE.TYPE_REDUCE_DATA);
                    break;
                case EXEC_TYPE.TYPE_TEISHUTSU_PASTE:
                    // Every case ends in break, so one command never runs the next case's handler.
                    await TeishutsuPaste();
                    break;
            }
        }
    }
}
