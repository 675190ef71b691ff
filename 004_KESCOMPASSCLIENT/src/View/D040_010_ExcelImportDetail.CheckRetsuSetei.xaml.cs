/*
 * Validates and sets up the column mapping of the Excel import detail window, where each mapping
 * is a text box holding an Excel column letter. Which boxes are checked depends on the import mode
 * and, for NORMAL and KENCHIKU_SEKISAN, on the application's option code. checkRetsuSetei runs
 * three rounds of checks in order: mandatory boxes, then the format and range of each box, then
 * duplicates. It stops at the first failure, shows a message and moves focus to the offending box.
 * Column letters can be dragged from the preview sheet's header, delete_Click removes a stored
 * import setting on the server before dropping it from the local list, and initializeDisplayItems
 * chooses the edited setting object and grid binding for the current mode.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow, Model.ID000_FileImporter
    {
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool checkRetsuSetei()
        {
            // First pass: each mode has a small set of mandatory boxes. checkHisuKomoku receives
            // the box and a formatted EH040_010 message, and a false result ends validation at
            // once, so the later checks never run while a mandatory column is missing.
            switch (this.mode)
            {
                // 通常
                case MODE.NORMAL:
                // 建積専用データ取込
                case MODE.KENCHIKU_SEKISAN:
                    // NORMAL and KENCHIKU_SEKISAN check inputSign, inputName and inputNum here,
                    // even when the option branch further down swaps the list for the KS boxes.
                    if (!checkHisuKomoku(this.inputSign, string.Format(Resource.Message.EH040_010, Resource.Display.TXT_SIGN)))
                    {
                        return false;
                    }
                    if (!checkHisuKomoku(this.inputName, string.Format(Resource.Message.EH040_010, Resource.Display.TXT_NAME)))
                    {
                        return false;
                    }
                    if (!checkHisuKomoku(this.inputNum, string.Format(Resource.Message.EH040_010, Resource.Display.TXT_NUM)))
                    {
                        return false;
                    }
                    break;
                // 設備取込
                case MODE.SETSUBI:
                    // SETSUBI only requires its name column.
                    if (!checkHisuKomoku(this.inputMeishoSetsubi, string.Format(Resource.Message.EH040_010, Resource.Display.TXT_MEISHO)))
                    {
                        return false;
                    }
                    break;
                // Excel過去実績
                case MODE.EXCEL_KAKO:
                    // EXCEL_KAKO requires inputKaiso1, labelled in the message with TXT_KAISO plus
                    // "CD".
                    if (!checkHisuKomoku(this.inputKaiso1, string.Format(Resource.Message.EH040_010, (Resource.Display.TXT_KAISO + "CD"))))
                    {
                        return false;
                    }
                    break;
                // 再利用
                case MODE.KAISO:
                // 再利用（コンパスV３階層型変換）
                case MODE.REUPTAKE:
                    // KAISO and REUPTAKE need the same single mandatory box as EXCEL_KAKO.
                    if (!checkHisuKomoku(this.inputKaiso1, string.Format(Resource.Message.EH040_010, (Resource.Display.TXT_KAISO + "CD"))))
                    {
                        return false;
                    }
                    break;
            }

            // モードにあった項目の入力チェック
            Tuple<TextBox, string>[] inputColumns;
            // Second pass builds the (box, label) pairs to check. The label is used only to fill
            // in the error messages, never to find the box.
            switch (this.mode)
            {
                // 通常
                case MODE.NORMAL:
                    inputColumns = new Tuple<TextBox, string>[]
                    {
                        new Tuple<TextBox, string> (this.inputSign, Resource.Display.TXT_SIGN),
                        new Tuple<TextBox, string> (this.inputName, Resource.Display.TXT_NAME),
                        new Tuple<TextBox, string> (this.inputSummary1, Resource.Display.TXT_SUMMARY1),
                        new Tuple<TextBox, string> (this.inputSummary2, Resource.Display.TXT_SUMMARY2),
                        new Tuple<TextBox, string> (this.inputSummary3, Resource.Display.TXT_SUMMARY3),
                        new Tuple<TextBox, string> (this.inputNum, Resource.Display.TXT_SURYO),
                        new Tuple<TextBox, string> (this.inputUnit, Resource.Display.TXT_TANI),
                        new Tuple<TextBox, string> (this.inputUnitPrice, Resource.Display.TXT_TANKA),
                        new Tuple<TextBox, string> (this.inputMoney, Resource.Display.TXT_KINGAKU),
                        new Tuple<TextBox, string> (this.inputRemarks, Resource.Display.TXT_BIKO),
                        new Tuple<TextBox, string> (this.inputMaker, Resource.Display.TXT_MAKER),
                        new Tuple<TextBox, string> (this.inputPrice, Resource.Display.TXT_PRICE),
                        new Tuple<TextBox, string> (this.inputGyoZokusei, Resource.Display.TXT_GYO_ZOKUSEI)
                    };
                    break;

                // コンパスV3階層型取込
                case MODE.COMPASSV3:
                    // COMPASSV3 checks the fifteen inputKaiso boxes plus the V3 detail boxes. It
                    // has no case in the first pass, so an entirely empty mapping passes
                    // validation.
                    inputColumns = new Tuple<TextBox, string>[]
                    {
                        new Tuple<TextBox, string> (this.inputKaiso1, Resource.Display.TXT_KAISO_1),
                        new Tuple<TextBox, string> (this.inputKaiso2, Resource.Display.TXT_KAISO_2),
                        new Tuple<TextBox, string> (this.inputKaiso3, Resource.Display.TXT_KAISO_3),
                        new Tuple<TextBox, string> (this.inputKaiso4, Resource.Display.TXT_KAISO_4),
                        new Tuple<TextBox, string> (this.inputKaiso5, Resource.Display.TXT_KAISO_5),
                        new Tuple<TextBox, string> (this.inputKaiso6, Resource.Display.TXT_KAISO_6),
                        new Tuple<TextBox, string> (this.inputKaiso7, Resource.Display.TXT_KAISO_7),
                        new Tuple<TextBox, string> (this.inputKaiso8, Resource.Display.TXT_KAISO_8),
                        new Tuple<TextBox, string> (this.inputKaiso9, Resource.Display.TXT_KAISO_9),
                        new Tuple<TextBox, string> (this.inputKaiso10, Resource.Display.TXT_KAISO_10),
                        new Tuple<TextBox, string> (this.inputKaiso11, Resource.Display.TXT_KAISO_12),
                        new Tuple<TextBox, string> (this.inputKaiso12, Resource.Display.TXT_KAISO_12),
                        new Tuple<TextBox, string> (this.inputKaiso13, Resource.Display.TXT_KAISO_13),
                        new Tuple<TextBox, string> (this.inputKaiso14, Resource.Display.TXT_KAISO_14),
                        new Tuple<TextBox, string> (this.inputKaiso15, Resource.Display.TXT_KAISO_15),
                        new Tuple<TextBox, string> (this.inputKigoV3, Resource.Display.TXT_SIGN),
                        new Tuple<TextBox, string> (this.inputBuiV3, Resource.Display.TXT_BUI),
                        new Tuple<TextBox, string> (this.inputMeishoUeV3, Resource.Display.TXT_NAME_UE),
                        new Tuple<TextBox, string> (this.inputMeishoShitaV3, Resource.Display.TXT_NAME_SHITA),
                        new Tuple<TextBox, string> (this.inputKikakuUeV3, Resource.Display.TXT_KIKAKU_UE),
                        new Tuple<TextBox, string> (this.inputKikakuShitaV3, Resource.Display.TXT_KIKAKU_SHITA),
                        new Tuple<TextBox, string> (this.inputSuryoV3, Resource.Display.TXT_SURYO),
                        new Tuple<TextBox, string> (this.inputTaniV3, Resource.Display.TXT_TANI),
                        new Tuple<TextBox, string> (this.inputTankaV3, Resource.Display.TXT_TANKA),
                        new Tuple<TextBox, string> (this.inputKingakuV3, Resource.Display.TXT_KINGAKU),
                        new Tuple<TextBox, string> (this.inputBikoUeV3, Resource.Display.TXT_BIKO_UE),
                        new Tuple<TextBox, string> (this.inputBikoShitaV3, Resource.Display.TXT_BIKO_SHITA),
                        new Tuple<TextBox, string> (this.inputPriceV3, Resource.Display.TXT_PRICE)
                    };
                    break;
                // 再利用
                case MODE.KAISO:
                    // KAISO and EXCEL_KAKO check the same boxes except for the label of
                    // inputKaiso1. The inputTeiKakeritsuV3 label comes from
                    // CaptionChangeUtility.CaptionChange rather than a fixed resource.
                    inputColumns = new Tuple<TextBox, string>[]
                    {
                        new Tuple<TextBox, string> (this.inputKaiso1, Resource.Display.TXT_KAISO + "CD"),
                        new Tuple<TextBox, string> (this.inputMeishoShitaV3, Resource.Display.TXT_NAME_SHITA),
                        new Tuple<TextBox, string> (this.inputKikakuShitaV3, Resource.Display.TXT_KIKAKU_SHITA),
                        new Tuple<TextBox, string> (this.inputSuryoV3, Resource.Display.TXT_SURYO),
                        new Tuple<TextBox, string> (this.inputTaniV3, Resource.Display.TXT_TANI),
                        new Tuple<TextBox, string> (this.inputTankaV3, Resource.Display.TXT_TANKA),
                        new Tuple<TextBox, string> (this.inputKingakuV3, Resource.Display.TXT_KINGAKU),
                        new Tuple<TextBox, string> (this.inputBikoShitaV3, Resource.Display.TXT_BIKO_SHITA),
                        new Tuple<TextBox, string> (this.inputPriceV3, Resource.Display.TXT_PRICE),
                        new Tuple<TextBox, string> (this.inputBugakariV3, Resource.Display.TXT_BUGAKARI),
                        new Tuple<TextBox, string> (this.inputTeiKakeritsuV3, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(8650, 0, Resource.Display.TXT_SUBMIT_RATIO)),
                        new Tuple<TextBox, string> (this.inputBiko2V3, Resource.Display.RIBC_BIKO_NM),
                        new Tuple<TextBox, string> (this.inputBiko3V3, Resource.Display.RIBC_BIKO_NM_2),
                        new Tuple<TextBox, string> (this.inputKohiShubetsuV3, Resource.Display.TXT_KOHI_SHUBETSU)
                    };
                    break;
                // 設備取込
                case MODE.SETSUBI:
                    // SETSUBI checks its own Setsubi-suffixed boxes, separate from the NORMAL
                    // ones, so the same letter may appear in both sets without a duplicate error.
                    inputColumns = new Tuple<TextBox, string>[]
                    {
                        new Tuple<TextBox, string> (this.inputKamokuSetsubi, Resource.Display.TXT_KAMOKU),
                        new Tuple<TextBox, string> (this.inputMeishoSetsubi, Resource.Display.TXT_MEISHO),
                        new Tuple<TextBox, string> (this.inputKikakuSetsubi, Resource.Display.TXT_KIKAKU),
                        new Tuple<TextBox, string> (this.inputNumSetsubi, Resource.Display.TXT_NUM),
                        new Tuple<TextBox, string> (this.inputUnitSetsubi, Resource.Display.TXT_TANI),
                        new Tuple<TextBox, string> (this.inputUnitPriceSetsubi, Resource.Display.TXT_TANKA),
                        new Tuple<TextBox, string> (this.inputMoneySetsubi, Resource.Display.TXT_KINGAKU),
                        new Tuple<TextBox, string> (this.inputRemarksSetsubi, Resource.Display.TXT_BIKO)
                    };
                    break;
                // Excel過去実績
                case MODE.EXCEL_KAKO:
                    inputColumns = new Tuple<TextBox, string>[]
                    {
                        new Tuple<TextBox, string> (this.inputKaiso1, Resource.Display.TXT_KAISO_1),
                        new Tuple<TextBox, string> (this.inputMeishoShitaV3, Resource.Display.TXT_NAME_SHITA),
                        new Tuple<TextBox, string> (this.inputKikakuShitaV3, Resource.Display.TXT_KIKAKU_SHITA),
                        new Tuple<TextBox, string> (this.inputSuryoV3, Resource.Display.TXT_SURYO),
                        new Tuple<TextBox, string> (this.inputTaniV3, Resource.Display.TXT_TANI),
                        new Tuple<TextBox, string> (this.inputTankaV3, Resource.Display.TXT_TANKA),
                        new Tuple<TextBox, string> (this.inputKingakuV3, Resource.Display.TXT_KINGAKU),
                        new Tuple<TextBox, string> (this.inputBikoShitaV3, Resource.Display.TXT_BIKO_SHITA),
                        new Tuple<TextBox, string> (this.inputPriceV3, Resource.Display.TXT_PRICE),
                        new Tuple<TextBox, string> (this.inputBugakariV3, Resource.Display.TXT_BUGAKARI),
                        new Tuple<TextBox, string> (this.inputTeiKakeritsuV3, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.CaptionChange(8650, 0, Resource.Display.TXT_SUBMIT_RATIO)),
                        new Tuple<TextBox, string> (this.inputBiko2V3, Resource.Display.RIBC_BIKO_NM),
                        new Tuple<TextBox, string> (this.inputBiko3V3, Resource.Display.RIBC_BIKO_NM_2),
                        new Tuple<TextBox, string> (this.inputKohiShubetsuV3, Resource.Display.TXT_KOHI_SHUBETSU)
                    };
                    break;
                // Modes without a case here, such as REUPTAKE, get an empty list, and so does
                // KENCHIKU_SEKISAN when the option below is not set. For them only the first-pass
                // mandatory checks apply.
                default:
                    inputColumns = new Tuple<TextBox, string>[] { };
                    break;
            }
            // 建積専用オプションの場合は建積専用の列をチェック対象とする
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.k_Kenchiku_Sekisan)
            {
                // 建積専用データ取込モード
                if (this.mode == MODE.NORMAL || this.mode == MODE.KENCHIKU_SEKISAN)
                {
                    // With that option code, NORMAL and KENCHIKU_SEKISAN validate the KS boxes
                    // instead. The array is replaced, not extended, so the boxes built above are
                    // not checked.
                    inputColumns = new Tuple<TextBox, string>[]{
                        new Tuple<TextBox, string> (this.inputSignKS, Resource.Display.TXT_SIGN),
                        new Tuple<TextBox, string> (this.inputBuiKS, Resource.Display.TXT_BUI),
                        new Tuple<TextBox, string> (this.inputNameKS, Resource.Display.TXT_NAME),
                        new Tuple<TextBox, string> (this.inputSummary1KS, Resource.Display.TXT_SUMMARY1),
                        new Tuple<TextBox, string> (this.inputSummary2KS, Resource.Display.TXT_SUMMARY2),
                        new Tuple<TextBox, string> (this.inputSummary3KS, Resource.Display.TXT_SUMMARY3),
                        new Tuple<TextBox, string> (this.inputNumKS, Resource.Display.TXT_SURYO),
                        new Tuple<TextBox, string> (this.inputUnitKS, Resource.Display.TXT_TANI),
                        new Tuple<TextBox, string> (this.inputUnitPriceKS, Resource.Display.TXT_TANKA),
                        new Tuple<TextBox, string> (this.inputMoneyKS, Resource.Display.TXT_KINGAKU),
                        new Tuple<TextBox, string> (this.inputRemarksKS, Resource.Display.TXT_BIKO),
                        new Tuple<TextBox, string> (this.inputMakerKS, Resource.Display.TXT_MAKER),
                        new Tuple<TextBox, string> (this.inputPriceKS, Resource.Display.TXT_PRICE),
                        new Tuple<TextBox, string> (this.inputGyoZokuseiKS, Resource.Display.TXT_GYO_ZOKUSEI),
                        new Tuple<TextBox, string> (this.inputSekisanRemarksKS, Resource.Display.TXT_GYO_SEKISAN_BIKO)
                    };
                }
            }
            // 入力チェック
            foreach (Tuple<TextBox, string> inputColumn in inputColumns)
            {
                // An empty box means the column is not mapped. It is skipped here and is also left
                // out of the duplicate check below.
                if (!string.IsNullOrEmpty(inputColumn.Item1.Text))
                {
                    // アルファベットのみ
                    if (!System.Text.RegularExpressions.Regex.IsMatch(inputColumn.Item1.Text, REGULAR_EXPRESSION_ALPHABET))
                    {
                        // The first box that fails the format test stops the loop. The WD040_004
                        // message names the box by its label, and focus moves there.
                        MessageBox.Show(string.Format(Resource.Message.WD040_004, inputColumn.Item2), Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        inputColumn.Item1.Focus();
                        return false;
                    }

                    // The upper-cased text is written back into the box, so the range and
                    // duplicate checks and anything that reads the box later see upper case. For
                    // example, "ab" and "AB" in two boxes count as duplicates. Boxes before a
                    // failing box have already been rewritten when validation stops.
                    inputColumn.Item1.Text = inputColumn.Item1.Text.ToUpper();

                    // 範囲内
                    if (inputColumn.Item1.Text.Length == inputColumn.Item1.MaxLength && inputColumn.Item1.Text.CompareTo(MAX_EXCEL_COLUMN_NAME) > 0)
                    {
                        // Reached only when the entry is as long as the box allows and sorts after
                        // MAX_EXCEL_COLUMN_NAME. Text order matches column order only at equal
                        // length: as text "B" sorts after "AA", yet column B comes first. That is
                        // why the length test guards the comparison, and shorter entries are never
                        // compared.
                        MessageBox.Show(string.Format(Resource.Message.WD040_007, inputColumn.Item2), Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        inputColumn.Item1.Focus();
                        return false;
                    }
                }
            }

            // 重複チェック
            var duplicatedItems = from x in (from item in inputColumns
                                             where !string.IsNullOrEmpty(item.Item1.Text)
                                             select item).ToLookup(x => x.Item1.Text)
                                  where x.Count() > 1
                                  select x;

            // duplicatedItems groups the non-empty, already upper-cased texts, and any group with
            // two or more boxes is a clash. Groups follow the order in which their text first
            // appears in the list. Only the first clashing group is reported, because the loop
            // returns on its first pass.
            foreach (var duplicatedItem in duplicatedItems)
            {
                // Last() picks the later box in list order. For example, with inputSign and
                // inputName both "B" in NORMAL mode, the message shows the TXT_NAME label and "B",
                // and inputName gets focus.
                var lastItem = duplicatedItem.Last();
                MessageBox.Show(string.Format(Resource.Message.WD040_008, lastItem.Item2, lastItem.Item1.Text), Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                lastItem.Item1.Focus();
                return false;
            }

            // Every check passed. The checked boxes now hold upper-cased text.
            return true;
        }

        #region ドラッグ＆ドロップ
        /// <summary>
        /// 列ボタン選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputExcel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The hit test at the click position separates clicks on a resize edge from clicks on
            // a cell area.
            GrapeCity.Windows.SpreadGrid.HitTestInfo hit = this.inputExcel.HitTest(e.GetPosition(this.inputExcel));
            // 拡大・縮小.
            if (hit is GrapeCity.Windows.SpreadGrid.ResizeEdgeHitTestInfo)
            {
                // Returning without starting a drag leaves column resizing to the grid.
                return;
            }
            else if (hit is GrapeCity.Windows.SpreadGrid.CellHitTestInfo)
            {
                GrapeCity.Windows.SpreadGrid.CellHitTestInfo cell = (GrapeCity.Windows.SpreadGrid.CellHitTestInfo)hit;
                 // Only the column header or the top-left corner starts a drag; body cells fall to
                 // default and do nothing. The payload is the header of the grid's ActiveColumn
                 // converted to a string and offered as Copy. DoDragDrop does not return until the
                 // drag ends.
                 switch (cell.Area)
                {
                    // 列ヘッダー.
                    case GrapeCity.Windows.SpreadGrid.SpreadArea.ColumnHeader:
                    // コーナー.
                    case GrapeCity.Windows.SpreadGrid.SpreadArea.ColumnRowIntersection:
                        // ドラッグデータ
                        string dragData = System.Convert.ToString(this.inputExcel.ActiveColumn.Header);
                        // ドラッグ開始
                        DragDrop.DoDragDrop(this.inputExcel, dragData, DragDropEffects.Copy);
                        break;

                    default:
                        break;
                }
            }
        }
        #endregion

        #region 明細テーブル シートボタンイベント
        /// <summary>
        /// シート削除ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void delete_Click(object sender, RoutedEventArgs e)
        {
            // At least one setting must remain. This guard also makes excelTorikomiSeteiList[0]
            // valid after the removal below.
            if (this.excelTorikomiSeteiList.Count <= 1)
            {
                MessageBox.Show(Resource.Message.WD040_003, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Cancelling the confirmation, which names the sheet by MEISAI_T_NM, leaves both the
            // server and the list untouched.
            if (MessageBox.Show(string.Format(Resource.Message.PD040_010, selectedExcelTorikomiSetei.MEISAI_T_NM), Resource.Display.DLG_CONFIRM, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
                return;
            }

            // The server delete runs first, keyed by the selected setting's EXCEL_TORIKOMI_NO. The
            // local list changes only after the reply arrives.
            var response = await Common.Utility.EsHttpClient.Instance.SendRequestAsync(this, K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI,
                new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyNoPrm { SERCHKEY_NO = this.selectedExcelTorikomiSetei.EXCEL_TORIKOMI_NO });
            // The status is compared as the string of DELETE_EXCEL_TORIKOMI_SETEI_ERROR. Only that
            // value aborts, and any other status lets the local removal go ahead.
            if (BRATEFEN.Utility.ServiceUtility.GetStatus(response) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.D040_EXCEL_TORIKOMI_DELETE_EXCEL_TORIKOMI_SETEI.DELETE_EXCEL_TORIKOMI_SETEI_ERROR.ToString())
            {
                return;
            }

            // シートを削除する
            this.excelTorikomiSeteiList.Remove(this.selectedExcelTorikomiSetei);
            // The first remaining setting becomes the selection. The list held two or more entries
            // before the removal, so index 0 exists.
            this.selectedExcelTorikomiSetei = this.excelTorikomiSeteiList[0];

            // 比較用情報も更新しておく
            this.excelTorikomiSeteiForCompare = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTorikomi>(this.selectedExcelTorikomiSetei);

            // The compare copy above is taken after the selection changes, so it reflects the new
            // entry. changeIndex is reset to 0 along with it.
            this.changeIndex = 0;
        }
        #endregion

        #region 自分自身の初期表示項目設定
        /// <summary>
        /// 自分自身の初期表示
        /// </summary>
        private void initializeDisplayItems()
        {
            // Each branch sets selectedExcelTorikomiSetei, the childGrid binding and the file
            // label. The branches differ in where the edited object comes from and what the grid
            // binds to.
            switch (this.mode)
            {
                // 通常
                case MODE.NORMAL:
                // コンパスV3階層型取込
                case MODE.COMPASSV3:
                // 再利用
                case MODE.KAISO:
                // 再利用（コンパスV3階層型変換）
                case MODE.REUPTAKE:
                // 建積専用データ取込
                case MODE.KENCHIKU_SEKISAN:
                    // The selection is a deep copy of the first list entry, so edits made through
                    // the grid binding change the copy and not the list element. The compare copy
                    // is a second, separate deep copy of that selection.
                    this.selectedExcelTorikomiSetei = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTorikomi>(this.excelTorikomiSeteiList[0]);
                    this.excelTorikomiSeteiForCompare = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTorikomi>(this.selectedExcelTorikomiSetei);
                    this.childGrid.DataContext = this.selectedExcelTorikomiSetei;
                    // These modes show DIRECTORY_PATH as stored; only EXCEL_KAKO reduces it to the
                    // file name.
                    this.takeInFileName.Content = torikomiSetei.DIRECTORY_PATH;
                    break;
                // 設備取込
                case MODE.SETSUBI:
                    // SETSUBI binds the grid to setsubiTorikomiSetei itself. The selection is a
                    // fresh object carrying only MEISAI_KEISHIKI_FLG false and that setting's
                    // MeisaiKaishiGyo, and no compare copy is made in this branch.
                    this.childGrid.DataContext = this.setsubiTorikomiSetei;
                    this.selectedExcelTorikomiSetei = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTorikomi
                    {
                        MEISAI_KEISHIKI_FLG = false,
                        MEISAI_KAISHI_GYO = this.setsubiTorikomiSetei.MeisaiKaishiGyo
                    };
                    this.takeInFileName.Content = torikomiSetei.DIRECTORY_PATH;
                    break;
                // Excel過去実績
                case MODE.EXCEL_KAKO:
                    // EXCEL_KAKO builds the same kind of fresh object from excelKakoTorikomiSetei
                    // but, unlike SETSUBI, binds the grid to that new object.
                    this.selectedExcelTorikomiSetei = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtExcelTorikomi
                    {
                        MEISAI_KEISHIKI_FLG = false,
                        MEISAI_KAISHI_GYO = this.excelKakoTorikomiSetei.MeisaiKaishiGyo
                    };
                    this.childGrid.DataContext = this.selectedExcelTorikomiSetei; // 列の指定を使うために紐づける
                    this.takeInFileName.Content = System.IO.Path.GetFileName(torikomiSetei.DIRECTORY_PATH); // ファイル名表示はExcelファイルのファイル名を表示する
                    break;
            }
            // The name label is set after the switch for every mode. A mode not listed above gets
            // only this label and leaves the other fields unchanged.
            this.takeInName.Content = torikomiSetei.BUKEN_NM;
        }
        #endregion
    }
}
