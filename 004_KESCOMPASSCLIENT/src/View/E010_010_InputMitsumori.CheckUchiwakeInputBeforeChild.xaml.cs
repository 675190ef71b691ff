/*
 * Checks the active grid row before the user moves down a level, and keeps the status bar in step
 * with the grid selection. checkUchiwakeInputBeforeChild looks up the view model of the active row
 * and builds a message listing the row's name and each level's unit and quantity. It asks for
 * confirmation only when one of these is blank, and the option code decides which levels are
 * listed. The method returns true when the grid is hidden, nothing is blank or the user presses
 * OK. Spread_SelectionChanged drops events from other grids and events raised during reentry or
 * row selection; spreadSelChange then updates the sum, the page and, for one system type, the
 * ribbon.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// 明細チェックメソッド
        /// </summary>
        public bool checkUchiwakeInputBeforeChild()
        {
            // Stays null when the grid is hidden or when no view model is found for the row.
            VmUchiwakeView activeRowView = null;
            bool checkOK = true;
            int rowIndex = 0;

            //未入力チェック前の左スペース追加処理
            string MistakeCheckSpace = "\u3000\u3000\u3000\u3000\u3000\u3000";

            //明細を表示中か判定
            if (ActivePanel.Spread.IsVisible)
            {
                // Only the row holding the cursor in the active panel's grid is checked.
                rowIndex = ActivePanel.Spread.ActiveRowIndex;
                activeRowView = ActivePanel.DataControl.GetUMainViewByRowIdx(ActivePanel.Spread, rowIndex, false);
            }
            else
            {
                // With the detail grid hidden there is nothing to check, so moving down is always
                // allowed.
                return true;
            }


            // No view model for the active row makes the method return false without a dialog,
            // blocking the move down.
            if (activeRowView == null)
            {
                checkOK = false;
            }

            if (checkOK)
            {
                // Collects the whole dialog text: the question line first, then a name line, then
                // one unit and quantity line per level.
                StringBuilder sb = new StringBuilder();
                bool isShow = false;

                string tanniStr = string.Empty;

                //一階層目を表示しているかを判定
                tanniStr = activeRowView.UchiwakeDetail.ElementAt(0).Value.UCHIWAKE_NM;
                // The name comes from the first entry of UchiwakeDetail in enumeration order, so
                // the detail must hold at least one entry. Line breaks become spaces, e.g. a name
                // written over two lines as A and B shows as A B on one message line.
                if (!string.IsNullOrEmpty(activeRowView.UchiwakeDetail.ElementAt(0).Value.UCHIWAKE_NM))
                {
                    tanniStr = activeRowView.UchiwakeDetail.ElementAt(0).Value.UCHIWAKE_NM.Replace(Environment.NewLine, " ");
                }



                // Each option builds a different message; only a blank field sets isShow, and the
                // dialog appears only when isShow is true.
                switch (((App)Application.Current).OptionCode)
                {
                    // This option labels its two levels with general names and always checks
                    // exactly the details keyed 2 and 1.
                    case ClientConstant.OPT_CODE.KCBH:

                        string CHU_SOKU_TANNI = string.Empty;
                        string CHU_SOKU_SURYO = string.Empty;

                        //注と足
                        CHU_SOKU_TANNI = mototeiList.Where(x => x.HANYO_MEISHO_KBN == (int)ClientConstant.HANYO_MEISHO.KAI_FREE).Select(x => x.HANYO_NM).ToArray().FirstOrDefault();
                        // Both labels come from mototeiList entries of the KAI_FREE and KAI_FIX
                        // name kinds; a missing entry gives null, which concatenates as an empty
                        // string.
                        CHU_SOKU_SURYO = mototeiList.Where(x => x.HANYO_MEISHO_KBN == (int)ClientConstant.HANYO_MEISHO.KAI_FIX).Select(x => x.HANYO_NM).ToArray().FirstOrDefault();

                        sb.AppendLine(CHU_SOKU_TANNI + CHU_SOKU_SURYO + "で未入力項目があります。下階層へ移動しますか？");
                        // The name line is always started, but the dialog appears only when a
                        // check below finds a blank, since the all-filled case returns early.
                        sb.Append(Display.TXT_MEISHO + "：");


                        // This option always reads detail keys 2 and 1 for the two levels, so the
                        // row's detail must hold both keys or the indexer lookup fails.
                        decimal? chuUchiwakeSuu = activeRowView.UchiwakeDetail[2].UCHIWAKE_SU;
                        decimal? sokuUchiwakeSuu = activeRowView.UchiwakeDetail[1].UCHIWAKE_SU;
                        string chuUchiwakeTanni = activeRowView.UchiwakeDetail[2].TANI_NM;
                        string sokuUchiwakeTanni = activeRowView.UchiwakeDetail[1].TANI_NM;

                        // Fast path for this option: name, both units and both quantities set
                        // means no dialog and true, before any message text is built.
                        if (!string.IsNullOrEmpty(tanniStr) &&
                            !string.IsNullOrEmpty(chuUchiwakeTanni) &&
                            !string.IsNullOrEmpty(sokuUchiwakeTanni) &&
                            chuUchiwakeSuu != 0 && chuUchiwakeSuu != null &&
                            sokuUchiwakeSuu != 0 && sokuUchiwakeSuu != null)
                        {
                            return checkOK;
                        }

                        // From here at least one field is blank, so the dialog will be shown.
                        isShow = true;
                        if (string.IsNullOrEmpty(tanniStr))
                        {
                            sb.AppendLine(Display.TXT_NO_INPUT);
                        }
                        else
                        {
                            sb.AppendLine(tanniStr);
                        }


                        // Each level gets one line: its unit, a tab, then its quantity, with
                        // AppendLine ending the line after the quantity.
                        sb.Append(CHU_SOKU_TANNI + Display.TXT_TANI + "：");
                        //単位の未入力チェック
                        if (string.IsNullOrEmpty(chuUchiwakeTanni))
                        {
                            sb.Append(Display.TXT_NO_INPUT);
                        }
                        else
                        {
                            // The unit is padded with MistakeCheckSpace and then passed to
                            // LimitByteLength with 8.
                            sb.Append(LimitByteLength(chuUchiwakeTanni + MistakeCheckSpace, 8));
                        }
                        sb.Append("\t");

                        //数量の未入力チェック
                        sb.Append(CHU_SOKU_TANNI + Display.TXT_SURYO + "：");
                        // Zero counts as not entered, same as null.
                        if (chuUchiwakeSuu == null || chuUchiwakeSuu == 0)
                        {
                            sb.AppendLine(Display.TXT_NO_INPUT);
                        }
                        else
                        {
                            //少数点以下が存在するか？
                            if (Math.Abs(chuUchiwakeSuu.Value) - Math.Abs(Math.Truncate(chuUchiwakeSuu.Value)) > 0)
                            {
                                // The fraction test subtracts the truncated magnitude: 12.5 leaves
                                // 0.5 and prints with up to four decimals as 12.5, while 1234
                                // leaves 0 and prints through N0 as 1,234, with grouping taken
                                // from the current culture.
                                sb.AppendLine(activeRowView.UchiwakeDetail[2].UCHIWAKE_SU.Value.ToString("#,###.####"));
                            }
                            else
                            {
                                sb.AppendLine(activeRowView.UchiwakeDetail[2].UCHIWAKE_SU.Value.ToString("N0"));
                            }
                        }

                        sb.Append(CHU_SOKU_SURYO + Display.TXT_TANI + "：");
                        //単位の未入力チェック
                        if (string.IsNullOrEmpty(sokuUchiwakeTanni))
                        {
                            sb.Append(Display.TXT_NO_INPUT);
                        }
                        else
                        {
                            sb.Append(LimitByteLength(sokuUchiwakeTanni + MistakeCheckSpace, 8));
                        }
                        sb.Append("\t");

                        //数量の未入力チェック
                        sb.Append(CHU_SOKU_SURYO + Display.TXT_SURYO + "：");
                        if (sokuUchiwakeSuu == null || sokuUchiwakeSuu == 0)
                        {
                            sb.AppendLine(Display.TXT_NO_INPUT);
                        }
                        else
                        {
                            //少数点以下が存在するか？
                            if (Math.Abs(sokuUchiwakeSuu.Value) - Math.Abs(Math.Truncate(sokuUchiwakeSuu.Value)) > 0)
                            {
                                // Same formatting rule for the key-1 level, e.g. 3.25 prints as
                                // 3.25 and 3000 as 3,000.
                                sb.AppendLine(activeRowView.UchiwakeDetail[1].UCHIWAKE_SU.Value.ToString("#,###.####"));
                            }
                            else
                            {
                                sb.AppendLine(activeRowView.UchiwakeDetail[1].UCHIWAKE_SU.Value.ToString("N0"));
                            }
                        }

                        break;

                    case ClientConstant.OPT_CODE.ESCOMPASS:

                        // In the GYOUSHABETSU mode nothing is checked and isShow stays false, so
                        // the method returns true.
                        if (ActivePanel.ShoriMode != E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                        {
                            // Unlike the KCBH case, this text is built even when nothing turns out
                            // blank; it is simply not shown because isShow stays false.
                            sb.AppendLine("未入力項目があります。下階層へ移動しますか？");

                            //明細項目が変わるため、画面上に閲覧中のヘッダ情報を取得し、明細通番毎に、単位、数量は未入力チェックを行う

                            // 該当列に紐づく本邸順のリストを取得し、明細通番リストを作る（デフォルトの明細列に関しては取得しない）
                            sb.Append(Display.TXT_MEISHO + "：");
                            // Holds detail keys (MototeiKbn values), not column positions.
                            System.Collections.Generic.HashSet<int> meisaiPosList = new System.Collections.Generic.HashSet<int>();
                            string tani = string.Empty;
                            string suryo = string.Empty;
                            string headerMeisho = string.Empty;


                            // Collects the detail keys of every unit or quantity column on screen;
                            // the HashSet keeps a key once even when both its unit and quantity
                            // columns exist.
                            foreach (Column column in ActivePanel.Spread.Columns)
                            {
                                DObjMitsumoriColumnHeader headerInfo = null;
                                // Each column name is mapped to header info that carries the item
                                // name and, for per-level columns, the level key.
                                headerInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);

                                // GetColumnHeaderInfo must return non-null for every column name,
                                // including fixed columns, or this dereference throws.
                                if (headerInfo.ItemName == "TANI_NM" ||
                                    headerInfo.ItemName == "UCHIWAKE_SU")
                                {
                                    // Columns without a level key add nothing to the set.
                                    if (headerInfo.MototeiKbn.HasValue)
                                    {
                                        meisaiPosList.Add(headerInfo.MototeiKbn.Value);
                                    }
                                }
                            }

                            // Unlike KCBH, a blank name alone is enough to show the dialog here.
                            if (string.IsNullOrEmpty(tanniStr))
                            {
                                isShow = true;
                                sb.AppendLine(Display.TXT_NO_INPUT);
                            }
                            else
                            {
                                sb.AppendLine(tanniStr);
                            }


                            // Sorted so the dialog lists levels in ascending key order regardless
                            // of column order.
                            foreach (int meisaiPos in meisaiPosList.OrderBy(x => x).ToList())
                            {
                                // 既定の列項目は対象外
                                if (meisaiPos == (int)ClientConstant.HANYO_MEISHO.YOTEI_SURYO
                               || meisaiPos == (int)ClientConstant.HANYO_MEISHO.YOTEI_KINGAKU
                               || meisaiPos == (int)ClientConstant.HANYO_MEISHO.ZANYO_SURYO
                               || meisaiPos == (int)ClientConstant.HANYO_MEISHO.ZANYO_KINGAKU)
                                {
                                    // The planned and remaining quantity and amount keys are
                                    // skipped even when their columns are on screen.
                                    continue;
                                }
                                // The label is taken from the panel's header, so each message line
                                // names the level the way the grid shows it. Every listed key must
                                // exist in UchiwakeDetail, or the indexer lookups below throw.
                                headerMeisho = ActivePanel.GetHeaderMeisho(meisaiPos);

                                //単位の未入力チェック
                                if (string.IsNullOrEmpty(activeRowView.UchiwakeDetail[meisaiPos].TANI_NM))
                                {
                                    isShow = true;
                                    tani = Display.TXT_NO_INPUT;
                                }
                                else
                                {
                                    tani = LimitByteLength(activeRowView.UchiwakeDetail[meisaiPos].TANI_NM + MistakeCheckSpace, 8);
                                }


                                //数量の未入力チェック
                                if (activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU == null ||
                                    activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU == 0)
                                {
                                    // Zero counts as not entered, as in the KCBH case.
                                    isShow = true;
                                    suryo = Display.TXT_NO_INPUT;
                                }
                                else
                                {
                                    //少数点以下が存在するか？
                                    if (Math.Abs((decimal)activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU) - Math.Abs(Math.Truncate((decimal)activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU)) > 0)
                                    {
                                        // Same fraction test and formats as above, e.g. 2.75
                                        // prints as 2.75 and 40 as 40.
                                        suryo = ((decimal)activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU).ToString("#,###.####");
                                    }
                                    else
                                    {
                                        suryo = ((decimal)activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU).ToString("N0");
                                    }
                                }


                                // tani and suryo are reassigned on every pass, so each level's
                                // line shows only its own values.
                                sb.Append(headerMeisho + Display.TXT_TANI + "：");
                                sb.Append(tani);
                                sb.Append("\t");
                                sb.Append(headerMeisho + Display.TXT_SURYO + "：");
                                sb.AppendLine(suryo);

                            }
                        }

                        break;

                    // Any option code other than KCBH and ESCOMPASS lands here.
                    default:

                        // This branch repeats the ESCOMPASS check with no processing-mode
                        // exception.
                        sb.AppendLine("未入力項目があります。下階層へ移動しますか？");

                        //明細項目が変わるため、画面上に閲覧中のヘッダ情報を取得し、明細通番毎に、単位、数量は未入力チェックを行う

                        // 該当列に紐づく本邸順のリストを取得し、明細通番リストを作る（デフォルトの明細列に関しては取得しない）
                        sb.Append(Display.TXT_MEISHO + "：");
                        // Different local names are needed because all case sections of a switch
                        // share one scope with the ESCOMPASS branch's variables.
                        System.Collections.Generic.HashSet<int> meisaiPosLists = new System.Collections.Generic.HashSet<int>();
                        string tanis = string.Empty;
                        string suryos = string.Empty;
                        string headerMeishos = string.Empty;


                        foreach (Column column in ActivePanel.Spread.Columns)
                        {
                            DObjMitsumoriColumnHeader headerInfo = null;
                            headerInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);

                            if (headerInfo.ItemName == "TANI_NM" ||
                                headerInfo.ItemName == "UCHIWAKE_SU")
                            {
                                if (headerInfo.MototeiKbn.HasValue)
                                {
                                    meisaiPosLists.Add(headerInfo.MototeiKbn.Value);
                                }
                            }
                        }

                        // As in ESCOMPASS, a blank name alone shows the dialog.
                        if (string.IsNullOrEmpty(tanniStr))
                        {
                            isShow = true;
                            sb.AppendLine(Display.TXT_NO_INPUT);
                        }
                        else
                        {
                            sb.AppendLine(tanniStr);
                        }


                        // Same ascending key order and skipped default keys as in the ESCOMPASS
                        // branch.
                        foreach (int meisaiPos in meisaiPosLists.OrderBy(x => x).ToList())
                        {
                            // 既定の列項目は対象外
                            if (meisaiPos == (int)ClientConstant.HANYO_MEISHO.YOTEI_SURYO
                           || meisaiPos == (int)ClientConstant.HANYO_MEISHO.YOTEI_KINGAKU
                           || meisaiPos == (int)ClientConstant.HANYO_MEISHO.ZANYO_SURYO
                           || meisaiPos == (int)ClientConstant.HANYO_MEISHO.ZANYO_KINGAKU)
                            {
                                continue;
                            }
                            headerMeishos = ActivePanel.GetHeaderMeisho(meisaiPos);

                            //単位の未入力チェック
                            if (string.IsNullOrEmpty(activeRowView.UchiwakeDetail[meisaiPos].TANI_NM))
                            {
                                isShow = true;
                                tanis = Display.TXT_NO_INPUT;
                            }
                            else
                            {
                                tanis = LimitByteLength(activeRowView.UchiwakeDetail[meisaiPos].TANI_NM + MistakeCheckSpace, 8);
                            }


                            //数量の未入力チェック
                            if (activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU == null ||
                                activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU == 0)
                            {
                                isShow = true;
                                suryos = Display.TXT_NO_INPUT;
                            }
                            else
                            {
                                if (Math.Abs((decimal)activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU) - Math.Abs(Math.Truncate((decimal)activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU)) > 0)
                                {
                                    suryos = ((decimal)activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU).ToString("#,###.####");
                                }
                                else
                                {
                                    suryos = ((decimal)activeRowView.UchiwakeDetail[meisaiPos].UCHIWAKE_SU).ToString("N0");
                                }
                            }


                            sb.Append(headerMeishos + Display.TXT_TANI + "：");
                            sb.Append(tanis);
                            sb.Append("\t");
                            sb.Append(headerMeishos + Display.TXT_SURYO + "：");
                            sb.AppendLine(suryos);

                        }
                        break;
                }

                // With isShow false, checkOK keeps its true value, so the row passes without a
                // prompt.
                if (isShow)
                {
                    //ダイアログ表示
                    if (MessageBox.Show(sb.ToString(), Display.DLG_INPUT_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Yes) == MessageBoxResult.OK)
                    {
                        // OK allows the move down; Cancel, or closing the box, which an OKCancel
                        // box reports as Cancel, blocks it.
                        checkOK = true;
                    }
                    else
                    {
                        checkOK = false;
                    }
                }
            }

            // True when nothing was blank or the user pressed OK.
            return checkOK;
        }

        private void Spread_SelectionChanged(object sender, EventArgs e)
        {
            // Only the grid of the active panel updates the status bar; events from other panels'
            // grids are ignored.
            if (!ActivePanel.Spread.Equals(sender))
            {
                return;
            }

            // This flag suppresses reentry while a selection change is in progress.
            if (isSpredSelectionChanging)
            {
                return;
            }

            //行選択間は何処でスプレッド選択変更になっても反応しない
            if (ActivePanel.RowSelectingFlg)
            {
                return;
            }

            // The check above has already matched sender to the active panel's grid, so the cast
            // is applied to that grid.
            spreadSelChange((GC_CLIENT_CUSTOM.KSpreadGrid)sender);
        }

        private void spreadSelChange(GC_CLIENT_CUSTOM.KSpreadGrid spread)
        {
            // The selection sum is not shown in SHITA_MITSUMORI mode, so the status bar keeps its
            // previous value there.
            if (ActivePanel.ShoriMode != E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI)
            {
                // The value is taken from the grid's current selection through sumRangeValue.
                decimal? value = sumRangeValue(spread);

                // No value from sumRangeValue clears the status display instead of showing zero.
                if (!value.HasValue)
                {
                    SetStatusSumValue(string.Empty);
                }
                else
                {
                    // Format keeps up to four decimals with grouping, e.g. 1234.5 shows as
                    // 1,234.5; a sum of exactly zero shows as an empty string under this format.
                    SetStatusSumValue(value.Value.ToString("#,###.####"));
                }
            }

            // The page indicator is updated in every mode, including SHITA_MITSUMORI.
            ActivePanel.SetStatusKaiPage(spread);


            // Only the ETSURAN system type refreshes the ribbon for the new row.
            switch (SystemType)
            {
                case (int)SYSTEM_KBN.SHISETSU:

                    // Only SHISETSU refreshes the ribbon here; any other SystemType leaves it
                    // unchanged.
                    renewRibbonRow();
                    break;
            }
        }

        /// <summary>
        /// Takes object so the status label content can be set directly.
        /// </summary>
        public void SetStatusSumValue(object obj)
        {
            // Any object, such as a string, becomes the label content as given, so passing an
            // empty string clears the displayed sum.
            statusSumValue.Content = obj;
        }
    }
}
