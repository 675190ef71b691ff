/*
 * Helpers used when the project/property list's edit state is opened. They define the edit targets
 * and states and answer the external-reference permission query locally from the login user's
 * property-management right rather than from a service. They also parse numbers, check the right
 * with an error dialog, and bring an already-open owned dialog to the front. PjBkListDb keeps the
 * selected project and list row in static properties, so every instance of this window shares one
 * selection. SetSelectedCode should run before SelectedRow is read, and UpdateCodeSelect changes
 * only the project.
 */
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 編集状況 (モード編集) を開く
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 編集の対象
        /// </summary>
        public enum EditItem
        {
            ALL,
            FOLDER,
            PROJECT,
            BUKEN,
        }

        /// <summary>
        /// 編集の種類と状態
        /// </summary>
        public class EditFunc
        {
            /// <summary>編集の対象</summary>
            public EditItem EditType { get; set; }

            /// <summary>編集の状態</summary>
            public EDIT_FLG EditMode { get; set; }
        }

        /// <summary>
        /// 権限の問合せの条件
        /// </summary>
        private class DbResult
        {
            /// <summary>
            /// Built only through getDbQuery; No is nullable, so a condition can carry a target
            /// without a number.
            /// </summary>
            public EditItem EditItem { get; set; }
            public int? No { get; set; }
        }

        /// <summary>
        /// 問合せの種類
        /// </summary>
        private static class CommunicationID
        {
            /// <summary>案件物件の価格の外部参照権限</summary>
            public const string PJBK_KAKAKU_GAIBU_SANSHO = "PJBK_KAKAKU_GAIBU_SANSHO";
        }

        /// <summary>
        /// 問合せ
        /// </summary>
        private class Parameter
        {
            public DbResult DB_PARAM { get; set; }
            public string ID { get; set; }
            public string STORAGEPROCEDURE { get; set; }
            public object DATA { get; set; }
        }

        /// <summary>
        /// 問合せの実行
        /// </summary>
        private static class QueryUtilClient
        {
            /// <summary>
            /// 外部参照権限を問い合わせる。この問合せ (ストアドプロシージャ) を受けるサービスはないため、
            /// ログインユーザーの物件管理権限 (KengenUtility.HasBukenManage) で答える: 権限がないとき KENGEN_FLG は true。
            /// </summary>
            public static Task<DataTable> TableWriteQueryAsync(Parameter parameter)
            {
                // The answer is a one-row, one-column table returned as an already-completed task,
                // so an awaiting caller continues without yielding; a user who holds the right
                // gets KENGEN_FLG false.
                DataTable table = new DataTable();
                table.Columns.Add("KENGEN_FLG", typeof(bool));
                table.Rows.Add(!KengenUtility.HasBukenManage());
                return Task.FromResult(table);
            }
        }

        /// <summary>
        /// 入力値の変換
        /// </summary>
        private static class InputChecker
        {
            /// <summary>整数にできないときは null</summary>
            public static int? ParseInt(string value)
            {
                // int.TryParse rejects null, empty, non-integer and out-of-range text, so "12"
                // gives 12 while "1.5", "" or a value beyond int.MaxValue all give null.
                return int.TryParse(value, out int result) ? result : (int?)null;
            }
        }

        /// <summary>
        /// 画面の権限
        /// </summary>
        private static class Permission
        {
            /// <summary>
            /// 物件を管理する権限があるとき true。ないときは知らせて false。
            /// </summary>
            public static bool CheckClient(int kengenCode, Window owner)
            {
                // The result depends only on KengenUtility.HasBukenManage.
                if (KengenUtility.HasBukenManage())
                {
                    return true;
                }
                // The modal error box is owned by the calling window, so it stays in front of it;
                // false is returned only after the user closes the box.
                MessageBox.Show(owner, Message.ResourceManager.GetString("EC010_NO_KENGEN"), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// 開いているダイアログ
        /// </summary>
        private static class HenkoDialogUtil
        {
            /// <summary>
            /// 画面が持つダイアログが開いているとき、それを前に出して true
            /// </summary>
            public static bool IsFocusChange(Window owner)
            {
                // OwnedWindows lists only windows whose Owner is this window; hidden owned windows
                // are skipped and the first visible one in collection order wins.
                Window opened = owner.OwnedWindows.Cast<Window>().FirstOrDefault(w => w.IsVisible);
                if (opened == null)
                {
                    return false;
                }
                // Activate brings the dialog to the front, and true tells the caller a dialog is
                // already open.
                opened.Activate();
                return true;
            }
        }

        /// <summary>
        /// 編集状況で選んだ案件のコード
        /// </summary>
        private static class PjBkListDb
        {
            /// <summary>選んだ案件</summary>
            public static UdtProjectInf SelectedProject { get; private set; }

            /// <summary>選んだ一覧の行</summary>
            public static UdtIOProjectBukenInf_List SelectedRow { get; private set; }

            /// <summary>
            /// The values are static, so they outlive the window and are overwritten by the next
            /// call from any instance; the returned task is already complete.
            /// </summary>
            public static Task SetSelectedCode(UdtProjectInf project, UdtIOProjectBukenInf_List row)
            {
                SelectedProject = project;
                SelectedRow = row;
                return Task.CompletedTask;
            }

            /// <summary>
            /// A null project leaves the previous selection in place, and SelectedRow is never
            /// touched here.
            /// </summary>
            public static Task UpdateCodeSelect(UdtProjectInf project)
            {
                if (project != null)
                {
                    SelectedProject = project;
                }
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// 画面の選択状態
        /// </summary>
        public class ProjectBukenViewModel
        {
            /// <summary>ツリーで選んだ節 (フォルダのとき)</summary>
            public VmTree<UdtProjectInf> SelectedItem { get; set; }
        }

        /// <summary>画面の選択状態</summary>
        public ProjectBukenViewModel ViewModel { get; } = new ProjectBukenViewModel();

        /// <summary>
        /// 一覧の行の案件情報
        /// </summary>
        private UdtProjectInf getProjectInfFromIOProjectBukenInf(UdtIOProjectBukenInf_List row)
        {
            // The new UdtProjectInf is built from GetCopy() of the row viewed as
            // UdtIOProjectBukenInf, not from the row object itself.
            return new UdtProjectInf(((UdtIOProjectBukenInf)row).GetCopy());
        }

        /// <summary>
        /// 編集権限の問合せの条件
        /// </summary>
        private static DbResult getDbQuery(EditItem item, int? no)
        {
            return new DbResult { EditItem = item, No = no };
        }
    }
}
