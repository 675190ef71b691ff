/*
 * Helpers for the estimate input window that turn a panel info entry into its E010_MitsumoriPanel
 * and test grid cells against the active panel's last paste position. The panel lookups are static
 * casts of the entry's Panel. The paste checks are instance methods that read ActivePanel, so an
 * active panel must be set before they are called.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_010_エスコンパス見積入力画面のクラス
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow {
        #region プロパティ
        #endregion プロパティ
        #region 見積パネルの判定
        /// <summary>
        /// 見積パネル情報から見積パネルを取得する
        /// </summary>
        /// <param name="panelInfo">見積パネル情報</param>
        /// <returns>見積パネル</returns>
        private static E010_MitsumoriPanel GetPanel(DObjMitsumoriPanel panelInfo) {
            // The cast throws InvalidCastException when Panel holds another type.
            return (E010_MitsumoriPanel)panelInfo.Panel;
        }

        /// <summary>
        /// 最後に貼り付けた列かどうかを判断する
        /// </summary>
        /// <param name="column">列</param>
        /// <returns>最後に貼り付けた列ならtrue</returns>
        private bool IsLastPastedColumn(Column column) {
            // Compares index values only, e.g. column 3 matches only when LastPastedColumnIndex is
            // 3.
            return column.Index == ActivePanel.LastPastedColumnIndex;
        }

        /// <summary>
        /// 最後に貼り付けた行かどうかを判断する
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>最後に貼り付けた行ならtrue</returns>
        private bool IsLastPastedRow(Row row) {
            // The same index comparison as for columns, made against the active panel's last
            // pasted row.
            return row.Index == ActivePanel.LastPastedRowIndex;
        }

        /// <summary>
        /// 編集可能で、更新されている見積パネルかどうかを判断する
        /// </summary>
        /// <param name="panelInfo">見積パネル情報</param>
        /// <returns>編集可能で更新があればtrue</returns>
        private static bool IsEditedPanel(DObjMitsumoriPanel panelInfo) {
            // The && short-circuits, so a read-only panel never has IsUpdateData called and is
            // never counted as edited.
            return panelInfo.IsReadOnly == false && ((E010_MitsumoriPanel)panelInfo.Panel).IsUpdateData();
        }

        /// <summary>
        /// 見積パネル情報から見積パネルを選択する
        /// </summary>
        /// <param name="panelInfo">見積パネル情報</param>
        /// <returns>見積パネル</returns>
        private static E010_MitsumoriPanel SelectPanel(DObjMitsumoriPanel panelInfo) {
            // The same cast as in GetPanel, with the same exception on a mistyped Panel.
            return (E010_MitsumoriPanel)panelInfo.Panel;
        }
        #endregion 見積パネルの判定
    }
}
