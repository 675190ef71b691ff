/*
 * Holds the column layout state of the list. Each typeSpreadInfo ties a column ID to its
 * typeDispColumnInfo (header, visibility and sort) and adds field attributes, a yosunList object
 * and a read-only flag. ActiveSheetInfo gathers these entries for the sheet on screen.
 * _activeSheetInfo is created once for the window, but its list and _spreadDispColPtn start as
 * null.
 */
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 表示列パターンから作る列の情報
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 表示列の見出し・表示・並べ替え
        /// </summary>
        private class typeDispColumnInfo
        {
            public string FieldName { get; set; }
            public string HeaderText { get; set; }
            public bool Visible { get; set; }
            public string SortType { get; set; }
            public int SortCount { get; set; }
        }

        /// <summary>
        /// スプレッドの列の情報
        /// </summary>
        private struct typeSpreadInfo
        {
            /// <summary>
            /// typeSpreadInfo is a struct, so an entry read from spreadInfoList is a copy and
            /// setting its properties leaves the list item unchanged; colInfo is a class, so its
            /// object is shared between copies.
            /// </summary>
            public string columnID { get; set; }
            public typeDispColumnInfo colInfo { get; set; }
            public object fieldAttr { get; set; }
            public object yosunList { get; set; }
            public bool isReadOnly { get; set; }
        }

        /// <summary>
        /// 表示中のシートの列の情報
        /// </summary>
        private class ActiveSheetInfo
        {
            public IList<typeSpreadInfo> spreadInfoList { get; set; }
        }

        /// <summary>表示列パターン</summary>
        private string _spreadDispColPtn;

        /// <summary>表示中のシートの列の情報</summary>
        private readonly ActiveSheetInfo _activeSheetInfo = new ActiveSheetInfo();
    }
}
