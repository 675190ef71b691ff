/*
 * Chooses which child window to open for the active cell of the active panel's Spread and opens
 * it, or calls DispKomado when no child matches. CanExecute requires an active panel that is
 * enabled, editable and not changing its tree, and whose Spread has an active cell. Execute first
 * initialises undo, then looks up the table and item names for the active column. It picks a
 * CHILD_KBN from the panel's DataKbn, the App's SystemType and those names. When spreadMeisho is
 * visible, the column is ignored and BUZAI_SELECT is used.
 */
namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_Master : System.Windows.Input.ICommand
    {
        public K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori Win { get; set; }

        /// <param name="win"></param>
        public E010_010_Master(K_ESCOMPASS_CLIENT.View.E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// Forwarding to RequerySuggested lets WPF re-query CanExecute without any code here
        /// raising the event.
        /// </summary>
        public event System.EventHandler CanExecuteChanged
        {
            add { System.Windows.Input.CommandManager.RequerySuggested += value; }
            remove { System.Windows.Input.CommandManager.RequerySuggested -= value; }
        }

        /// <param name="parameter"></param>
        public bool CanExecute(object parameter)
        {
            if (this.Win.ActivePanel == null)
            {
                return false;
            }
            if (!this.Win.ActivePanel.IsEnabled || !this.Win.ActivePanel.CanEdit || this.Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }
            // Execute reads Spread.ActiveCell.Position, so this check keeps it from running
            // without an active cell.
            if(this.Win.ActivePanel.Spread.ActiveCell == null)
            {
                return false;
            }

            return true;
        }

        public async void Execute(object parameter)
        {
            // InitUndo runs before any branch is chosen, so it also happens when the DispKomado
            // fallback is used.
            this.Win.ActivePanel.InitUndo();

            // Null means no child has been chosen yet; if no branch below sets it, DispKomado is
            // used instead.
            Model.E010_MitsumoriCommon.CHILD_KBN? childKbn = null;
            var activeCell = this.Win.ActivePanel.Spread.ActiveCell.Position;
            string columnName = activeCell.ColumnName;
            // The TableName and ItemName returned here are the values that every nested switch
            // below matches against.
            var colInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);

            // 名称列でなければコード列を許可
            if (!this.Win.ActivePanel.spreadMeisho.IsVisible)
            {
                // データ区分、Appシステム種別で判定
                switch (this.Win.ActivePanel.DataKbn)
                {
                    case Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE: // 受　内訳
                        // Code and name columns map to the same child, so for example both
                        // SHUMOKU_CD and SHUMOKU_NM give KAMOKU_SAIMOKU.
                        switch (colInfo.TableName)
                        {
                            case "UdtIOUchiwakeInf":
                                switch (colInfo.ItemName)
                                {
                                    case "SHUMOKU_CD":
                                    case "SHUMOKU_NM":
                                    case "KAMOKU_CD":
                                    case "KAMOKU_NM":
                                    case "SAIMOKU_CD":
                                    case "SAIMOKU_NM":
                                        childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.KAMOKU_SAIMOKU;
                                        break;
                                    // USER_CODE1_TXT to USER_CODE5_TXT map one-to-one to
                                    // MST_USER_CD_1 to MST_USER_CD_5.
                                    case "USER_CODE1_TXT":
                                        childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_1;
                                        break;
                                    case "USER_CODE2_TXT":
                                        childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_2;
                                        break;
                                    case "USER_CODE3_TXT":
                                        childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_3;
                                        break;
                                    case "USER_CODE4_TXT":
                                        childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_4;
                                        break;
                                    case "USER_CODE5_TXT":
                                        childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_5;
                                        break;
                                    case "KYOURYOKU_GYOUSHA_NO":
                                    case "KYOURYOKU_GYOUSHA_NM":
                                        childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_KYOURYOKU_GYOUSHA;
                                        break;
                                }

                                // Any item name not listed above leaves childKbn null and leads to
                                // DispKomado.
                                break;
                            // In the detail table, UCHIWAKE_NM is the only column with a child; it
                            // opens the same KAMOKU_SAIMOKU child as the code columns above.
                            case "UdtIOUchiwakeDetail":
                                switch (colInfo.ItemName)
                                {
                                    case "UCHIWAKE_NM":
                                        childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.KAMOKU_SAIMOKU;
                                        break;
                                }
                                break;
                        }
                        break;
                    default:
                        // Only SystemType 0 maps individual columns. Any other value gives
                        // BUZAI_SELECT for every column, so BUI_CD under SystemType 1 opens
                        // BUZAI_SELECT.
                        switch (((App)System.Windows.Application.Current).SystemType)
                        {
                            case 0: // コアシステム

                                switch (colInfo.TableName)
                                {
                                    // This follows the UCHIWAKE mapping for the user code and
                                    // KYOURYOKU_GYOUSHA columns. It adds BUI and SHUKEI_1_CODE_TXT
                                    // and has no SHUMOKU, KAMOKU or SAIMOKU columns.
                                    case "UdtIOMeisaiInf":
                                        switch (colInfo.ItemName)
                                        {
                                            case "BUI_CD":
                                            case "BUI_NM":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_BUI;
                                                break;
                                            case "SHUKEI_1_CODE_TXT":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.SHUKEI_GROUP_REF;
                                                break;
                                            case "USER_CODE1_TXT":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_1;
                                                break;
                                            case "USER_CODE2_TXT":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_2;
                                                break;
                                            case "USER_CODE3_TXT":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_3;
                                                break;
                                            case "USER_CODE4_TXT":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_4;
                                                break;
                                            case "USER_CODE5_TXT":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_USER_CD_5;
                                                break;
                                            case "KYOURYOKU_GYOUSHA_NO":
                                            case "KYOURYOKU_GYOUSHA_NM":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_KYOURYOKU_GYOUSHA;
                                                break;
                                        }
                                        break;
                                    // MEISAI_NM and MEISAI_TN in the same table open different
                                    // children, MST_ZAIRYO and MST_TANKA.
                                    case "UdtIOMeisaiDetail":
                                        switch (colInfo.ItemName)
                                        {
                                            case "MEISAI_NM":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_ZAIRYO;
                                                break;
                                            case "MEISAI_TN":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_TANKA;
                                                break;
                                        }
                                        break;
                                    // Only TEKIYO_NM has a child here; other columns in
                                    // UdtIOMeisaiTekiyo, and any table not listed, leave childKbn
                                    // null.
                                    case "UdtIOMeisaiTekiyo":
                                        switch (colInfo.ItemName)
                                        {
                                            case "TEKIYO_NM":
                                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.MST_TEKIYO;
                                                break;
                                        }
                                        break;
                                }

                                break;
                            // This assignment does not depend on TableName or ItemName, so any
                            // active column gives the same child.
                            default:
                                // 明細項目
                                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.BUZAI_SELECT;
                                break;
                        }
                        break;
                }
            }
            else
            {
                // 名称列
                childKbn = Model.E010_MitsumoriCommon.CHILD_KBN.BUZAI_SELECT;
            }
            
            // Trace: on an UCHIWAKE panel with the active column in UdtIOUchiwakeInf and the item
            // KAMOKU_NM, childKbn becomes KAMOKU_SAIMOKU and ShowChild opens it. On an unlisted
            // column, DispKomado runs instead.
            if (childKbn != null)
            {
                // The cast unwraps the nullable and cannot throw, because the null check above
                // guarantees a value.
                await this.Win.ShowChild((Model.E010_MitsumoriCommon.CHILD_KBN)childKbn, true);
            }
            else
            {
                this.Win.DispKomado();
            }
        }
    }
}
