/*
 * Binds the window to its view model and keeps four radio buttons in step with a numeric comment
 * setting, writes the edited view model values into the application settings and saves them, and
 * rebuilds a saved list from its XML string form. It also searches a spread grid for the typed
 * text, starting after the active cell and wrapping round to the top. setData pushes the view
 * model's values out to the window, while updateBehaviorSettings reads the radios back and then
 * persists.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C110_011_DousaKankyo : KXamRibbonWindow
    {
        /// <summary>
        /// Wondowに対しコンテキストの設定を行います。
        /// </summary>
        private bool setData()
        {
            // Any exception in the binding or radio setup is swallowed and reported only as false.
            bool ret = true;
            try
            {
                this.DataContext = this.vmBS;
                // The four radios stand for the comment settings 1-4 in their order.
                KRadioButton[] radios = this.tankaSaiyoCommentRadios;
                for (int i = 0; i < radios.Length; i++)
                {
                    // The setting is compared with the radio's position plus one, so a value of 3
                    // checks the third radio and unchecks the other three; a value outside 1 to 4
                    // leaves every radio unchecked.
                    radios[i].IsChecked = (int)this.vmBS.TANKA_SAIYO_COMMENT_SETTEI_Value == i + 1;
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 単価採用コメントの設定のラジオ (コメント無し、業者名、業者名と掛率、業者名と掛率と経費率)
        /// </summary>
        private KRadioButton[] tankaSaiyoCommentRadios
        {
            // A new array is built on each access, and its order must match the enum numbering of
            // 1 to 4 that both setData and updateBehaviorSettings rely on.
            get { return new[] { TANKA_SAIYO_COMMENT_NONE, TANKA_SAIYO_COMMENT_GYOSHA_NAME, TANKA_SAIYO_COMMENT_GYOSHA_KAKERITSU, TANKA_SAIYO_COMMENT_GYOSHA_KEIHIKAKERITSU }; }
        }

        /// <summary>
        /// ユーザ設定情報を更新する
        /// </summary>
        /// <returns></returns>
        private bool updateBehaviorSettings()
        {
            bool ret = true;
            try
            {
                // FindIndex returns -1 when no radio is checked, and in that case the stored
                // setting is left unchanged.
                int checkedIndex = Array.FindIndex(this.tankaSaiyoCommentRadios, r => r.IsChecked == true);
                if (checkedIndex >= 0)
                {
                    // For example, a checked second radio (index 1) becomes setting value 2.
                    this.vmBS.TANKA_SAIYO_COMMENT_SETTEI_Value = (TANKA_SAIYO_COMMENT_SETTEI)(checkedIndex + 1);
                }
                // The enum is stored as an XML string through XmlSerializerUtility rather than as
                // a number.
                Settings.Default.ENV_TANKA_SAIYO_SETTEI = XmlSerializerUtility.InstanceToString(this.vmBS.TANKA_SAIYO_COMMENT_SETTEI_Value);
                Settings.Default.ENV_RESET_HASU_CHOSEI = this.vmBS.RESET_DEFAULT_HASU_CHOSEI;
                Settings.Default.ENV_NOT_EDIT_TWO_REC = this.vmBS.NOT_EDIT_TWO_REC;
                //下見積原価の標準作業
                Settings.Default.ENV_SHITAMITSUMORI_DEFAULT_SAGYO = this.vmBS.SHITAMITSUMORI_DEFAULT_SAGYO;

                //メッセージ表示防止機能
                Settings.Default.SHOW_MESSAGE_TANI_BIKO_RENDO = this.vmBS.SHOW_MESSAGE_TANI_BIKO_RENDO;


                Settings.Default.MODE2_YOBI_MIDASHI_1 = this.vmBS.MODE2_YOBI_MIDASHI_1;
                Settings.Default.MODE2_YOBI_MIDASHI_2 = this.vmBS.MODE2_YOBI_MIDASHI_2;
                Settings.Default.MODE2_YOBI_MIDASHI_3 = this.vmBS.MODE2_YOBI_MIDASHI_3;
                Settings.Default.MODE2_YOBI_MIDASHI_4 = this.vmBS.MODE2_YOBI_MIDASHI_4;
                Settings.Default.MODE2_YOBI_MIDASHI_5 = this.vmBS.MODE2_YOBI_MIDASHI_5;
                Settings.Default.MODE2_YOBI_MIDASHI_6 = this.vmBS.MODE2_YOBI_MIDASHI_6;
                Settings.Default.MODE2_YOBI_MIDASHI_7 = this.vmBS.MODE2_YOBI_MIDASHI_7;
                Settings.Default.MODE2_YOBI_MIDASHI_8 = this.vmBS.MODE2_YOBI_MIDASHI_8;
                Settings.Default.MODE2_YOBI_MIDASHI_9 = this.vmBS.MODE2_YOBI_MIDASHI_9;
                Settings.Default.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST = XmlSerializerUtility.InstanceToString(this.vmBS.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST);

                // If any assignment above throws, Save is skipped and the method returns false, so
                // nothing is persisted.
                Settings.Default.Save();
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 工事概要総括表の設定一覧（保存された設定、無ければ空の一覧）
        /// </summary>
        private ObservableCollection<VmKojiGaiyoSokatsuHyoSetei> getKojigaiyoSokatsuhyoSeteiList()
        {
            string serializedToString = Settings.Default.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST;
            // An unset or whitespace-only setting gives an empty list instead of being passed to
            // the deserializer.
            if (string.IsNullOrWhiteSpace(serializedToString))
            {
                return new ObservableCollection<VmKojiGaiyoSokatsuHyoSetei>();
            }
            // Any exception from deserializing a malformed string is not caught in this method.
            return XmlSerializerUtility.StringToInstance<ObservableCollection<VmKojiGaiyoSokatsuHyoSetei>>(serializedToString);
        }

        /// <summary>
        /// Only the Return key starts a search, and every other key is ignored.
        /// </summary>
        private void word_KeyDown(object sender, KeyEventArgs e) {
            //改行でなければ抜ける
            if (e.Key != Key.Return) {
                return;
            }
            searchWord();
        }
        private void search_Click(object sender, RoutedEventArgs e) {
            searchWord();
        }
        /// <summary>
        /// 任意入力項目の値検索
        /// </summary>
        private void searchWord() {

            KSpreadGrid gridTree = this.SPD_KYOCHO_HISU;

            // An empty grid has nothing to search.
            if (gridTree.RowCount == 0) {
                return;
            }

            int nowRow = gridTree.ActiveRowIndex;
            int nowCol = gridTree.ActiveColumnIndex;

            // The first pass runs from the cell just right of the active cell to the end of the
            // grid, row by row. For example, with active cell (2,3) in a five-column grid it
            // checks (2,4), then all of row 3 onward.
            for (int i = nowRow; i < gridTree.RowCount; i++) {
                //計算開始列位置
                int startCol = 0;
                if (i == nowRow) {
                    startCol = nowCol + 1;
                } else {
                    startCol = 0;
                }
                for (int j = startCol; j < gridTree.ColumnCount; j++) {
                    //検索
                    if (gridTree.Rows[i].Cells[j].Value != null) {
                        string item = gridTree.Rows[i].Cells[j].Value.ToString();
                        // The match is a case-sensitive substring test on the cell's ToString
                        // text, and cells whose value is null are skipped.
                        if (item.Contains(this.txtSerch.Text)) {
                            gridTree.ActiveCellPosition = new CellPosition(i, j);
                            gridTree.NavigationCommands.MoveToLastInCurrentRow.Execute(null);
                            // The match is set as the active cell again after the row navigation
                            // command runs, so the match ends up active.
                            gridTree.ActiveCellPosition = new CellPosition(i, j);
                            return;
                        }
                    }
                }
            }
            // The wrap-around pass checks rows from the top through the active row, stopping
            // before the active column on that row. Because of this, the active cell itself is
            // never tested; in the example above, (2,3) is skipped.
            for (int i = 0; i <= nowRow; i++) {
                //計算開始列位置
                int endCol = 0;
                if (i == nowRow) {
                    endCol = nowCol;
                } else {
                    endCol = gridTree.ColumnCount;
                }
                for (int j = 0; j < endCol; j++) {
                    //検索
                    if (gridTree.Rows[i].Cells[j].Value != null) {
                        string item = gridTree.Rows[i].Cells[j].Value.ToString();
                        if (item.Contains(this.txtSerch.Text)) {
                            gridTree.ActiveCellPosition = new CellPosition(i, j);
                            // Here the row navigation moves to the first cell in the row, where
                            // the first pass moved to the last.
                            gridTree.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                            gridTree.ActiveCellPosition = new CellPosition(i, j);
                            return;
                        }
                    }
                }
            }
        }
    }
}
