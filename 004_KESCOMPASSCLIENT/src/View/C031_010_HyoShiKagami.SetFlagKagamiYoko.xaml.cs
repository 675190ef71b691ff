/*
 * Part of the C031_010_HyoShiKagami window. It maps the print setting mstPrintSetei and the
 * application option code onto the report-type fields kagamiChohyoType and yokoChohyoType.
 * getMstPrintSeteiAsync later reads yokoChohyoType to choose which templates go into the Excel
 * workbook. The rest handles the window's controls: the tax radio buttons keep
 * mstKagami.SHOHIZEI_TENYURYOKU_FLG and the enabled state of the tax controls in step, the remarks
 * box is checked for line count and byte length, and the author search dialog stores
 * sakuseishaDObj, which the workbook call also uses. Lock acquire, lock release and
 * project-setting lookups are thin wrappers over inherited methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Resource;
using DataTable = System.Data.DataTable;
using System.Collections.ObjectModel;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {

        #region メソッド

        /// <summary>
        /// Runs two passes over TEMPLATE_KBN, first for the cover sheet and then for the 要項書. The
        /// order matters because the second pass can overwrite kagamiChohyoType with YOKOSHO, and
        /// that override wins. It does so even when KAGAMI_OUTPUT_FLG is false, as long as
        /// YOKOSHO_OUTPUT_FLG is true. A template value that matches no case leaves a field
        /// unchanged, so the result depends on whatever that field held before. Returns false only
        /// when either field is still null at the end.
        /// </summary>
        private bool setFlagKagamiYoko()
        {
            
            // 鏡出力
            if (mstPrintSetei.KAGAMI_OUTPUT_FLG == false)
            {
                // 登録なしの場合は鏡なし
                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
            }
            else
            {
                // The int setting is cast to a nullable enum so the switch can compare it directly
                // against TEMPLATE_KBN members.
                switch ((TEMPLATE_KBN?)mstPrintSetei.TEMPLATE_KBN)
                {
                    // 附属部出力対象
                    case (TEMPLATE_KBN.A4_YOKO_17_1):
                    case (TEMPLATE_KBN.A4_YOKO_18_1):
                    case (TEMPLATE_KBN.A4_YOKO_19_1):
                    case (TEMPLATE_KBN.A4_YOKO_17_2):
                    case (TEMPLATE_KBN.A4_YOKO_18_2):
                    case (TEMPLATE_KBN.A4_YOKO_19_2):
                        // KAGAMI_TYPE_KBN is compared against plain ints. Any value other than 1
                        // or 2 produces NOT_OUTPUT.
                        switch (mstPrintSetei.KAGAMI_TYPE_KBN)
                        {
                            case 1:
                                // 鏡種類が 1:横 の場合
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.YOKO;
                                break;
                            case 2:
                                // 鏡種類が 2:内訳書 の場合
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.UCHIWAKE_YOKO;
                                break;
                            default:
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
                                break;
                        }

                        break;

                    // 附属部出力対象(縦)
                    case (TEMPLATE_KBN.A4_TATE_24):
                    case (TEMPLATE_KBN.A4_TATE_25):
                    case (TEMPLATE_KBN.A4_TATE_26):
                        switch (mstPrintSetei.KAGAMI_TYPE_KBN)
                        {
                            case 1:
                                // 鏡種類が 1:縦 の場合
                                // 鏡出力文言追加対応
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_P_SOLTETIA)
                                {
                                    // Under the OPT_P_SOLTETIA option code, the portrait templates
                                    // 24 and 25 get a landscape cover (YOKO) and only template 26
                                    // keeps TATE. For example, TEMPLATE_KBN A4_TATE_25 with
                                    // KAGAMI_TYPE_KBN 1 gives YOKO.
                                    if (mstPrintSetei.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_TATE_24 ||
                                        mstPrintSetei.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_TATE_25)
                                    {
                                        kagamiChohyoType = KAGAMI_CHOHYO_TYPE.YOKO;
                                    }
                                    else
                                    {
                                        kagamiChohyoType = KAGAMI_CHOHYO_TYPE.TATE;
                                    }
                                }
                                else
                                {
                                    kagamiChohyoType = KAGAMI_CHOHYO_TYPE.TATE;

                                }
                                break;
                            case 2:
                                // 鏡種類が 2:内訳書 の場合
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.UCHIWAKE_TATE;
                                break;
                            default:
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
                                break;
                        }
                        break;

                    // システム内様式(横)
                    case (TEMPLATE_KBN.SYANAI_YOKO):
                        // グループ用カスタマイズ
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_P_GARVILOR)
                        {
                            // Only the OPT_P_GARVILOR option code can produce a cover for the
                            // in-house landscape template, and only as a breakdown (type 2). Every
                            // other combination gives NOT_OUTPUT.
                            if (mstPrintSetei.KAGAMI_TYPE_KBN == 2) // 鏡種類が 2:内訳書 の場合
                            {
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.UCHIWAKE_YOKO;
                            }
                            else
                            {
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
                            }
                        }
                        else
                        {
                            kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
                        }
                        break;

                    // システム内様式(縦)
                    case (TEMPLATE_KBN.SYANAI_TATE):
                        // グループ用カスタマイズ
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_P_GARVILOR)
                        {
                            // The in-house portrait template also maps type 2 to UCHIWAKE_YOKO
                            // rather than a portrait breakdown, the same as the landscape branch
                            // above.
                            if (mstPrintSetei.KAGAMI_TYPE_KBN == 2) // 鏡種類が 2:内訳書 の場合
                            {
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.UCHIWAKE_YOKO;
                            }
                            else
                            {
                                kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
                            }
                        }
                        else
                        {
                            kagamiChohyoType = KAGAMI_CHOHYO_TYPE.NOT_OUTPUT;
                        }
                        break;
                }
            }
            // 要項書出力
            if (mstPrintSetei.YOKOSHO_OUTPUT_FLG == false)
            {
                // 登録なしの場合は要項書なし
                yokoChohyoType = YOKO_CHOHYO_TYPE.NOT_OUTPUT;
            }
            else
            {
                switch ((TEMPLATE_KBN?)mstPrintSetei.TEMPLATE_KBN)
                {
                    // 附属部出力対象
                    case (TEMPLATE_KBN.A4_YOKO_17_1):
                    case (TEMPLATE_KBN.A4_YOKO_18_1):
                    case (TEMPLATE_KBN.A4_YOKO_19_1):
                    case (TEMPLATE_KBN.A4_YOKO_17_2):
                    case (TEMPLATE_KBN.A4_YOKO_18_2):
                    case (TEMPLATE_KBN.A4_YOKO_19_2):
                        // Every A4 landscape template gets a landscape 要項書, regardless of option
                        // code.
                        yokoChohyoType = YOKO_CHOHYO_TYPE.YOKO;
                        break;

                    // 附属部出力対象(縦)
                    case (TEMPLATE_KBN.A4_TATE_24):
                    case (TEMPLATE_KBN.A4_TATE_25):
                    case (TEMPLATE_KBN.A4_TATE_26):
                        yokoChohyoType = YOKO_CHOHYO_TYPE.TATE;
                        // Jシングル様式（縦）選択　要項書の鏡は出力しない
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_P_GARVILOR)
                        {
                            // Replaces whatever the first pass chose for the cover with YOKOSHO.
                            kagamiChohyoType = KAGAMI_CHOHYO_TYPE.YOKOSHO;
                        }

                        //鏡出力文言追加対応
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_P_SOLTETIA)
                        {
                            // Mirrors the cover logic above: under OPT_P_SOLTETIA, templates 24
                            // and 25 switch to a landscape 要項書, overriding the TATE set a few
                            // lines earlier.
                            if (mstPrintSetei.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_TATE_24 ||
                                mstPrintSetei.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_TATE_25)
                            {
                                yokoChohyoType = YOKO_CHOHYO_TYPE.YOKO;
                            }
                            else
                            {
                                yokoChohyoType = YOKO_CHOHYO_TYPE.TATE;
                            }
                        }

                        break;

                    // グループ用カスタマイズ
                    // システム内様式(横)
                    case (TEMPLATE_KBN.SYANAI_YOKO):
                        // For in-house templates, a 要項書 is produced only under OPT_P_GARVILOR. In
                        // that case it is always landscape and also forces the cover to YOKOSHO.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_P_GARVILOR)
                        {
                            yokoChohyoType = YOKO_CHOHYO_TYPE.YOKO;
                            kagamiChohyoType = KAGAMI_CHOHYO_TYPE.YOKOSHO;
                        }
                        else
                        {
                            yokoChohyoType = YOKO_CHOHYO_TYPE.NOT_OUTPUT;
                        }
                        break;

                    // グループ用カスタマイズ
                    // システム内様式(縦)
                    case (TEMPLATE_KBN.SYANAI_TATE):
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_P_GARVILOR)
                        {
                            yokoChohyoType = YOKO_CHOHYO_TYPE.YOKO;
                            kagamiChohyoType = KAGAMI_CHOHYO_TYPE.YOKOSHO;
                        }
                        else
                        {
                            yokoChohyoType = YOKO_CHOHYO_TYPE.NOT_OUTPUT;
                        }
                        break;
                }
            }
            // Fails when either pass left its type unset, for example when TEMPLATE_KBN is null or
            // a value not listed and the field was never assigned before.
            if ( kagamiChohyoType == null || yokoChohyoType == null ) { return false; }
            return true;
        }

        // 式に「!」を含む場合、CE1 以外の参照先を置き換える
        private string replaceTemplateExpression(string expression, string before, string after)
        {
            // Returns null when the expression has no "!", so callers must handle null as well as
            // the replaced text.
            if (!expression.Contains("!"))
            {
                return null;
            }
            string replaced = expression;
            // Expressions ending in CELL_NM_CE1 are returned unchanged. For any other expression,
            // string.Replace swaps every occurrence of before. For example, "S!B2" with before "S"
            // and after "T" gives "T!B2".
            if (!expression.EndsWith(CELL_NM_CE1))
            {
                replaced = replaced.Replace(before, after);
            }
            return replaced;
        }

        #region サブルーチン／ファンクション

        /// <summary>
        /// Checks the three numeric boxes in a fixed order and stops at the first one whose
        /// CheckValue fails, so later boxes are not checked in that call.
        /// </summary>
        private bool checkNumTextBoxesValue()
        {
            foreach (var numTextBox in new[]
            {
                this.writeMitsumori,
                this.writeKoji,
                this.writeShohizei
            })
            {
                if (!numTextBox.CheckValue())
                {
                    return false;
                }
            }
            return true;
        }
        #endregion サブルーチン／ファンクション

        #endregion メソッド

        /// <summary>
        /// Passes the project number straight to Haita_count and returns its result unchanged.
        /// </summary>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        {
            // 物件排他チェック
            return await this.Haita_count(bukenNo);
        }


        // 部件結合指定値 を削除する
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            // 物件排他解除
            return await this.Haita_Del(bukenNo);
        }

        /// <summary>
        /// A null project number returns null without calling GetBukenSetei.
        /// </summary>
        private async Task<VmBukenSetei> getBukenSeteiAsync(int? bukenNo)
        {
            if (bukenNo == null) { return null; }

            // 物件設定を取得する
            return await this.GetBukenSetei(bukenNo);
        }

        #region イベント

        #region ラジオボタン

        /// <summary>
        /// Ignored while the window is loading. Without a project, it only records the flag.
        /// Otherwise it first runs the tax calculation for every option code, and only the
        /// OPT_P_DUEL code also adjusts the controls and the flag.
        /// </summary>
        private void shohizeiari_Checked(object sender, RoutedEventArgs e)
        {
            if (IsLoadingFlg == true) return;
            if (this.ioProjectBukenInf == null)
            {
                mstKagami.SHOHIZEI_TENYURYOKU_FLG = true;
                return;
            }

            this.zeiKeisan_Clickrun();

            switch (((App)Application.Current).OptionCode)
            {
                //消費税 入力チェック対応
                case ClientConstant.OPT_CODE.OPT_P_DUEL:
                    // If the opposite radio button is still checked, this event is not the final
                    // state, so the controls are left alone.
                    if (this.shohizeinashi.IsChecked == true) return;
                    this.zeiKeisan.IsEnabled = true;
                    this.zeiClear.IsEnabled = false;
                    mstKagami.SHOHIZEI_TENYURYOKU_FLG = true;
                    //鏡入力有りの場合のみ、消費税入力
                    if (mstKagami.KG_TENYURYOKU_FLG == true)
                    {
                        // The tax box is enabled only when the cover has manual input
                        // (KG_TENYURYOKU_FLG). Otherwise it keeps its current state.
                        this.writeShohizei.IsEnabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Mirror of shohizeiari_Checked: it clears the tax first and then, under OPT_P_DUEL only,
        /// disables manual tax entry and allows only the clear button.
        /// </summary>
        private void shohizeinashi_Checked(object sender, RoutedEventArgs e)
        {
            if (IsLoadingFlg == true) return;
            if (this.ioProjectBukenInf == null)
            {
                mstKagami.SHOHIZEI_TENYURYOKU_FLG = false;
                return;
            }

            this.zeiClear_Clickrun();

            //消費税 入力チェック対応
            switch (((App)Application.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.OPT_P_DUEL:
                    // Acts only when this button really ended up checked.
                    if (this.shohizeinashi.IsChecked != true) return;
                    this.writeShohizei.IsEnabled = false;
                    this.zeiKeisan.IsEnabled = false;
                    this.zeiClear.IsEnabled = true;
                    mstKagami.SHOHIZEI_TENYURYOKU_FLG = false;
                    break;
            }
        }

        #endregion ラジオボタン

        private void writeEdaban_OPCD6_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Input is rejected unless the composed text contains an ASCII digit 0-9, so for
            // single-character typing only digits get through. A new Regex is built on every
            // keystroke.
            e.Handled = !new System.Text.RegularExpressions.Regex("[0-9]").IsMatch(e.Text);// 半角数字のみ入力可
        }

        private void biko_LostFocus(object sender, RoutedEventArgs e)
        {
            // 1行当たり38byteかつ9行まで
            if (!string.IsNullOrEmpty(this.biko.Text))
            {
                // Exceeding the line limit only shows a warning. The byte check below still runs.
                if (this.biko.LineCount > 9)
                {
                    // 9行超えた場合はアラートを出す
                    MessageBox.Show("入力行数が9行を超えています。", Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                // Splitting on the character array breaks at '\r' and '\n' separately, so
                // "ab\r\ncd" yields "ab", "", "cd". The empty pieces are removed next.
                string[] lines = this.biko.Text.Split("\r\n".ToArray());
                //備考欄空きだった時削除する
                var filteredLines = new List<string>();
                filteredLines.AddRange(lines);
                // Walks backwards so that removing an index does not shift the ones still to
                // visit. Until its own removal, lines[i] is the same entry as filteredLines[i].
                for (int i = filteredLines.Count() - 1; i >= 0; i--)
                {
                    if (string.IsNullOrEmpty(lines[i]))
                    {
                        filteredLines.RemoveAt(i);
                    }
                }

                int count = 1;
                // Byte length is measured in Shift_JIS, where ASCII characters take one byte and
                // most full-width characters take two.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                string errorAlert = string.Empty;
                foreach (string line in filteredLines)
                {
                    if (enc.GetByteCount(line) > BIKO_MAX_ROW_BYTE_OPCD_6)
                    {
                        // 38byteを超えた場合はアラートを出す。
                        errorAlert += count + ",";
                    }
                    count++;
                }

                if (!string.IsNullOrEmpty(errorAlert))
                {
                    // The collected list ends with a comma, such as "1,3,", and Substring drops
                    // it, giving "1,3行目の文字が…".
                    MessageBox.Show(errorAlert.Substring(0, errorAlert.Length - 1) + "行目の文字が" + BIKO_MAX_ROW_BYTE_OPCD_6 + "byteを超えています。", Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }

        private void biko_jigyoMakeText()
        {   //物件がある時
            if (this.ioProjectBukenInf != null)
            {
                // With a project loaded, it fills the template with an amount computed from
                // KOJI_KG and the names stored under categories 8740 and 8750. Each category needs
                // an entry in hanyoNameMstList, because the FirstOrDefault result is dereferenced
                // directly.
                this.biko_jigyo.Text = string.Format(Z006_LanranorCustomCommon.LANRANOR_BIKOADDTXT_OPCD6, bizCommom.BizCalcBikoKG(mstKagami.KOJI_KG, hanyoNameMstList.Where(x => x.CATEGORY_NO == 8740).FirstOrDefault().HANYO_NM, hanyoNameMstList.Where(x => x.CATEGORY_NO == 8750).FirstOrDefault().HANYO_NM));
                return;
            }
            //物件がない時
            this.biko_jigyo.Text = String.Format(Z006_LanranorCustomCommon.LANRANOR_BIKOADDTXT_OPCD6, "X,XXX,XXX");
        }

        /// <summary>
        /// async void so it can be wired as a click handler. The returned print setting is
        /// discarded.
        /// </summary>
        private async void mitShoninIraiBtn_POCD6_Click(object sender, RoutedEventArgs e)
        {
            await getMstPrintSeteiAsync();
        }



        /// <summary>
        /// Picks templates according to yokoChohyoType, which setFlagKagamiYoko sets: three
        /// portrait or six landscape. Any other value leaves the list empty. A template missing
        /// from the master adds a null entry. The workbook is built from the project, the cover
        /// data and the author chosen in srcSakuseishaBtn_Click. The method always returns null.
        /// </summary>
        private async Task<UdtMstPrintSetei> getMstPrintSeteiAsync()
        {
            ObservableCollection<UdtMstPrintSetei> udtMstPrintSeteiList = new ObservableCollection<UdtMstPrintSetei>();
            switch (this.yokoChohyoType)
            {
                case YOKO_CHOHYO_TYPE.TATE:
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_TATE_24).FirstOrDefault());
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_TATE_25).FirstOrDefault());
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_TATE_26).FirstOrDefault());
                    break;
                case YOKO_CHOHYO_TYPE.YOKO:
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_YOKO_17_1).FirstOrDefault());
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_YOKO_18_1).FirstOrDefault());
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_YOKO_19_1).FirstOrDefault());
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_YOKO_17_2).FirstOrDefault());
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_YOKO_18_2).FirstOrDefault());
                    udtMstPrintSeteiList.Add(Z006_LanranorCustomCommon.MstPrintSetei.Where(x => x.TEMPLATE_KBN == (int)TEMPLATE_KBN.A4_YOKO_19_2).FirstOrDefault());
                    break;
            }
            await bizCommom.Excel作成稟議書確認願(this.ioProjectBukenInf, this.mstKagami, udtMstPrintSeteiList, this.sakuseishaDObj);
            return null;
        }

        private void srcSakuseishaBtn_Click(object sender, RoutedEventArgs e)
        {

            // The author list must already be loaded. When it is null or empty, the message names
            // the expected list file and the dialog is not opened.
            if (Z006_LanranorCustomCommon.JugyoinList == null || Z006_LanranorCustomCommon.JugyoinList.Count < 1)
            {
                MessageBox.Show(string.Format(Z006_LanranorCustomCommon.LANRANOR_LIST_MISS_MSG, Z006_LanranorCustomCommon.AFS_LIST_FILE_NAME_J), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            C031_030_SearchMitsumoriSakuseisha dialog = new C031_030_SearchMitsumoriSakuseisha
            {
                Owner = this
            };
            // Both a true dialog result and a Yes selection are required before anything is
            // copied.
            if (dialog.ShowDialog() == true)
            {
                if( dialog.SelectResult != MessageBoxResult.Yes)
                {
                    return;
                }

                // A null selection keeps the previous author and field values.
                if (dialog.SakuseishaDObj != null)
                {
                    this.writeTeishutsuSaki1.Text = dialog.SakuseishaDObj.J_WF_ID;
                    this.kojiGaiyo3_OPCD6.Text = dialog.SakuseishaDObj.J_SHIMEI;
                    // Stored for getMstPrintSeteiAsync, which passes it to the workbook builder.
                    this.sakuseishaDObj = dialog.SakuseishaDObj;
                }

            }
        }

        #endregion イベント
    }
}
