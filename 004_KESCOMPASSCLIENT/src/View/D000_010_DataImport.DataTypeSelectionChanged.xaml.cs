/*
 * Sets the data-import window's captions, loads its data when it opens, and reacts when the user
 * picks an import format. On a format change it first refreshes the version list and the display
 * state. In the SEKKEI system only, it then writes fixed option defaults into the check controls
 * and combos. Finally it either applies the saved settings for that format, when its changed flag
 * in Settings.Default is set, or ticks default file categories in torikomiCheckList. Saved
 * settings are loaded last, so they override the defaults. The remaining methods are thin async
 * wrappers over shared lookups, plus a row-ID request that stores its result in gyoIdList.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using BRATEFEN;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Controls;
using System.Linq;
using SYMETEC_KBL_LIB;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region ウィンドウに表示する文字の設定

        /// <summary>
        /// ウィンドウに表示する文字の設定
        /// </summary>
        public override void setWindowText()
        {
            // Captions are read from Display each time this runs. The mojininshiki header further
            // down is the only literal text.
            this.Title = Display.WIN_D000_010;
            takeInOrgHeader.Header = Display.TXT_TAKE_IN_ORG;                      // 元データ取込
            dataTypeLabel.Content = Display.TXT_DATA_FORMAT;                             // データ形式
            versionLabel.Content = Display.TXT_VERSION;                                  // バージョン
            takeInPlaceHeader.Header = Display.TXT_TAKE_IN_PLACE;                      // 取込先
            // string.Format puts the CaptionChangeUtility.PJ_BUKEN_txt_Buken caption into each
            // template, so these three building labels change together with that one caption.
            takeInNameLabel.Content = string.Format(Display.TXT_TAKE_IN_PLACE_HOUSING_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Buken);  // 取込先物件名
            existBuken.Content = string.Format(Display.TXT_KISON_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);                      // 既存建物
            newBuken.Content = string.Format(Display.TXT_SHINKI_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);                       // 新規建物
            takeInPlaceSelect.Content = Display.BTN_SELECT_TAKE_IN_PLACE;                              // Select
            codeChangeHeader.Header = Display.TXT_CODE_CONV;              // コード変換
            unitCodeChgHeader.Header = Display.TXT_UNIT_CODE_CONV;        // 単位コード変換
            action.Content = Display.TXT_ACTION;                                         // 実施する
            notAction.Content = Display.TXT_NOT_ACTION;                                  // 実施しない
            outCompMstVersionHeader.Header = Display.TXT_OUT_COMP_CHG_MST_VERSION;        // 他社マスタver.変換
            detailedStudyHeader.Header = Display.TXT_DETAIL_STUDY;   // 細目検討
            action2.Content = Display.TXT_ACTION;                                        // 実施する
            notAction2.Content = Display.TXT_NOT_ACTION;                                 // 実施しない
            // Unlike its neighbours, this header is fixed text and does not come from Display.
            mojininshikiHeader.Header = "文字認識マスタ利用";                               //文字認識マスタ利用
            action3.Content = Display.TXT_ACTION;                                        // 実施する
            notAction3.Content = Display.TXT_NOT_ACTION;                                 // 実施しない
            takeInOrgCondHeader.Header = Display.TXT_TAKE_IN_CONDITIONS;          // 取込条件
            ourPriority.Content = Display.TXT_OUR_PRIORITY;                        // 当社単価優先
            subConPriority.Content = Display.TXT_SUB_CON_PRIORITY;                   // 下請単価優先
            honTaniHenkan.Content = Display.TXT_HONKANSAN_JISHI;                       // 本官算　自社単位で金額計算
            // notImportSubTotal and notImpSubTotal share the same caption text.
            notImportSubTotal.Content = Display.TXT_NOT_IMPORT_SUBTOTAL;                 // 取込（他社小計を含む、ＧｒｏｕｐＩＤ単位の合計行）
            notImpSubTotal.Content = Display.TXT_NOT_IMPORT_SUBTOTAL;                 // 取込（自社小計を含む、ＧｒｏｕｐＩＤ単位の合計行）

            // All four destination tabs share the one TXT_TAKE_IN_PLACE text.
            takeInPlaceHeader2.Header = Display.TXT_TAKE_IN_PLACE;
            takeInPlaceHeaderCINET.Header = Display.TXT_TAKE_IN_PLACE;
            takeInPlaceHeaderKen.Header = Display.TXT_TAKE_IN_PLACE;
            takeInPlaceHeaderNes.Header = Display.TXT_TAKE_IN_PLACE;

            // The CP and ES columns get identical texts in pairs, from tanka 1 through 4.
            tanka1CP.Content = Display.CMP_TANKA_1;
            tanka1ES.Content = Display.CMP_TANKA_1;
            tanka2CP.Content = Display.CMP_TANKA_2;
            tanka2ES.Content = Display.CMP_TANKA_2;
            tanka3CP.Content = Display.CMP_TANKA_3;
            tanka3ES.Content = Display.CMP_TANKA_3;
            tanka4CP.Content = Display.CMP_TANKA_4;
            tanka4ES.Content = Display.CMP_TANKA_4;

            // Only under the ESTIMATE_PRO option do these five controls receive text. Under any
            // other option they keep whatever content the markup gave them.
            if ((ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESTIMATE_PRO)
            {
                jodan.Content = Display.TXT_JODAN;                                           // 上段
                gedan.Content = Display.TXT_GEDAN;                                           // 下段
                comment2Select.Header = Display.TXT_COMMENT_2_IMPORT_SELECT;                 // 　コメント２取込先対応
                sonota1.Content = Display.TXT_SELTAVIK_TEKIYO_JODAN;                          // Ｎｅｓｔｅｅｍ摘要上段
                sonota2.Content = Display.TXT_SELTAVIK_TEKIYO_GEDAN;                          // Ｎｅｓｔｅｅｍ摘要下段
            }

            // The building-element name-raising group and its two buttons are captioned under
            // every option.
            nameUpperTarget.Header = Display.TXT_NAME_UPPER_TARGET;                      // 建具名上げ対象
            bui.Content = Display.BTN_BUI;                                               // 部位
            nameUpper.Content = Display.BTN_NAME_UPPER;                                 // 名称上げ

            // The ok button shows the file-selection caption, not a plain confirm text.
            ok.Content = Display.BTN_FILE_SELECT;                                        // Excelﾌｧｲﾙ選択
            cancel.Content = Display.BTN_CANCEL;                                        // キャンセル

            // These last controls cover grouping and the one-digit detail quantity choices (zero
            // only, round only, normal), plus placing the name below the specification.
            tekiyoLineCheck.Content = Display.TXT_KIKAKU_GYOU_GROUPING;                          // 企画行グルーピング
            meisaiSuryo1keta.Header = Display.TXT_MEISAI_SURYO_1KETA;                    // 明細数量1桁
            zero.Content = Display.TXT_ZERO_ONLY;                                        // 0のみ
            round.Content = Display.TXT_ROUND_ONLY;                                      // 四捨五入のみ
            nomal.Content = Display.TXT_NOMAL;                                           // 通常
            meishoKikakuLower.Content = Display.TXT_NAME_KIKAKU_LOWER;                   // 名称を規格下に入れる
        }

        #endregion

        #region イベント

        /// <summary>
        /// ウィンドウロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void D000_010_Loaded(object sender, RoutedEventArgs e)
        {
            // When excecLoaded reports false, the window closes immediately after loading.
            if (!await this.excecLoaded()) { this.Close(); }
        }

        /// <summary>
        /// 取込先 Selectボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void takeInPlaceSelect_Click(object sender, RoutedEventArgs e)
        {
            this.execProjectInfInquiryClik();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> excecLoaded()
        {
            // Loading succeeds exactly when initAsync returns true.
            return await this.initAsync();
        }
        /// <summary>
        /// 行IDを取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getGyoIdNo()
        {
            // Sends torikomiParameter.BUKEN_NO, so torikomiParameter must be set before this runs.
            var response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO, this.torikomiParameter.BUKEN_NO);
            string status = ServiceUtility.GetStatus(response);
            // The status string is parsed by name into the enum. Any member other than SUCCESS
            // returns false. A string that names no member makes Enum.Parse throw instead.
            if ((ServiceStatusConstant.D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO), status) != ServiceStatusConstant.D000_DATA_IMPORT_GET_UCHIWAKE_MEISAI_GYO_ID_NO.SUCCESS)
            {
                return false;
            }
            // gyoIdList is replaced as a whole, and only after a SUCCESS status.
            this.gyoIdList = ServiceUtility.GetResponseObject<List<UdtUchiwakeMeisaiGyoIdNo>>(response);
            return true;
        }
        /// <summary>
        /// 物件の配他フラグを取得し、配他データ出力に設定します。
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        public async Task<bool> SetHaitaAsync(int? bukenNo)
        {
            // Returns whatever getHaitaInfo reports for the given building number.
            return await this.getHaitaInfo(bukenNo);
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return false.
            this.DialogResult = false;
        }

        /// <summary>
        /// プロジェクト情報を取得します。
        /// </summary>
        /// <param name="projectNo"></param>
        /// <returns></returns>
        private async Task<UdtProjectInf> getProjectInfAsync(int? projectNo)
        {
            // Forwards to the shared GetProjectInf and returns its result unchanged.
            return await this.GetProjectInf(projectNo);
        }
        /// <summary>
        /// プロジェクト設備個別情報を取得します。
        /// </summary>
        /// <param name="projectNo"></param>
        /// <returns></returns>
        private async Task<UdtProjectDALRIVOInf> getProjectDALRIVOInfAsync(int? projectNo)
        {
            // Forwards to the shared GetProjectDALRIVOInf and returns its result unchanged.
            return await this.GetProjectDALRIVOInf(projectNo);
        }
        /// <summary>
        /// 対象物件の部位一覧を取得します。
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getSedaiKanriListAsync(UdtBukenInf bukenInf)
        {
            // Forwards the building info to GetShitenMitsumorikiSedaiKanri and returns its
            // sequence unchanged.
            return await this.GetShitenMitsumorikiSedaiKanri(bukenInf);
        }
        /// <summary>
        /// combobox 取込区分の選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // バージョンを更新
            setVirsionCombo();
            // 表示状態を更新
            setDispState();
            //取込ファイル選択リストを更新
            if (((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN == (Int32)ClientConstant.DataImportHanyobanKbnCompass.CINET_DATA)
            {
                // For CI-NET, only categories 0 and 1 are preselected in the CI-NET file list.
                // Saved CI-NET settings applied later can override this.
                foreach (var item in this.torikomiCheckListCINET)
                {
                    // Any category other than 0 or 1 reaches default and is cleared, so exactly
                    // those two stay ticked.
                    switch (item.HanyoMeishoKbn)
                    {
                        case 0:
                        case 1:
                            item.IsSelected = true;
                            break;
                        default:
                            item.IsSelected = false;
                            break;
                    }
                }
            }
            // These fixed option defaults apply only in the SEKKEI system. Other systems keep
            // their current options until saved settings are loaded.
            if (((App)Application.Current).SystemType == (Int32)ClientConstant.SystemType.SEKKEI)
            {
                // Formats are tested in three groups. The final else catches every format not
                // named in the first two, for example BCS, RIBC and the IFC format.
                if (((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN == (Int32)ClientConstant.DataImportHanyobanKbnCompass.CINET_DATA
                    || ((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN == (Int32)ClientConstant.DataImportHanyobanKbnCompass.MITSUMORIKUNPRO_DATA)
                {
                    //CI-NETのデータ取込、積算Proの連携データ取込選択されたら
                    this.outCompMstVersion.SelectedIndex = 1; // 外クラス ver変換 無効
                    // This group differs from the Excel/CV3 group below in only two settings:
                    // outCompMstVersion is at index 1 and action is ticked.
                    this.action2.IsChecked = true;        // 明細表示のみのリストから自社単価で計算を実施
                    this.action3.IsChecked = true;        // 明細表示のみのリストから単価名称で単価の割立のみ計算を実施
                    this.action.IsChecked = true;         // 明細表示のみのリストから（未引設定に設定したリスト）ショート名から
                    this.ourPriority.IsChecked = true;    // 明細表示のみのリストから見積条件の当社単価優先にチェックが入る
                    this.detailedStudy.SelectedIndex = 0;     // 明細細目検討 実施しない
                    this.mojininshiki.SelectedIndex = 0;     // 文字認識マスタ利用 実施しない
                }
                else if (((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN == (Int32)ClientConstant.DataImportHanyobanKbnCompass.EXCEL_DATA
                    || ((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN == (Int32)ClientConstant.DataImportHanyobanKbnCompass.CV3_DATA)
                {
                    //Excel200603のデータ、CV3のデータ
                    this.outCompMstVersion.SelectedIndex = 0; // 外クラス ver変換 有効
                    // These are the same values as the CI-NET group except outCompMstVersion at
                    // index 0 and action unticked.
                    this.action2.IsChecked = true;        // 明細表示のみのリストから自社単価で計算を実施
                    this.action3.IsChecked = true;        // 明細表示のみのリストから単価名称で単価の割立のみ計算を実施
                    this.action.IsChecked = false;         // 明細表示のみのリストから（未引設定に設定したリスト）ショート名から
                    this.ourPriority.IsChecked = true;    // 明細表示のみのリストから見積条件の当社単価優先にチェックが入る
                    this.detailedStudy.SelectedIndex = 0;     // 明細細目検討 実施しない
                    this.mojininshiki.SelectedIndex = 0;     // 文字認識マスタ利用 実施しない
                }
                else
                {
                    // Every other format turns version conversion on. Short-name conversion is on
                    // only for the standard format.
                    this.outCompMstVersion.SelectedIndex = 0; // 外クラス ver変換 有効
                    // For example, BCS_DATA lands in this branch and ends with outCompMstVersion
                    // at 0 and action unticked.
                    if (((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN == (Int32)ClientConstant.DataImportHanyobanKbnCompass.COMPASS_HYOJUN_EXCEL)
                    {
                        this.action.IsChecked = true;     //コンパス標準様式の場合　ショート名から　実施する
                    }
                    else
                    {
                        this.action.IsChecked = false;     //それ以外　ショート名から　実施しない
                    }
                    // Whichever way action goes, action2, action3 and ourPriority end ticked and
                    // both combos end at index 0, as in the other two groups.
                    this.action2.IsChecked = true;        // 明細表示のみのリストから自社単価で計算を実施
                    this.action3.IsChecked = true;        // 明細表示のみのリストから単価名称で単価の割立のみ計算を実施
                    this.ourPriority.IsChecked = true;    // 明細表示のみのリストから見積条件の当社単価優先にチェックが入る
                    this.detailedStudy.SelectedIndex = 0;     // 明細細目検討 実施しない
                    this.mojininshiki.SelectedIndex = 0;     // 文字認識マスタ利用 実施しない
                }
            }

            // Each format has its own "changed" flag. When it is set, the user's saved settings
            // for that format replace the defaults above. Both BCS variants share one flag and one
            // loader.
            bool settingCommon = false;
            // A format without a case leaves settingCommon false and falls through to the default
            // file selection.
            switch ((Int32?)((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN)
            {
                // The selected code is cast to Int32?, so a null code matches no case and leaves
                // settingCommon false.
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.CINET_DATA:
                    settingCommon = Settings.Default.CI_NET_CHANGED;
                    break;
                // Both BCS codes read the one BCS_CHANGED flag.
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.BCS_DATA:
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.BCS_KEISHIKI_OUT_OLD_DATA:
                    settingCommon = Settings.Default.BCS_CHANGED;
                    break;
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.RIBC_DATA:
                    settingCommon = Settings.Default.RIBC_CHANGED;
                    break;
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.CV3_DATA:
                    settingCommon = Settings.Default.CV3_CHANGED;
                    break;
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.EXCEL_DATA:
                    settingCommon = Settings.Default.EXCEL_CHANGED;
                    break;
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.COMPASS_HYOJUN_EXCEL:
                    settingCommon = Settings.Default.COMPASS_HYOJUN_CHANGED;
                    break;
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.MITSUMORIKUNPRO_DATA:
                    settingCommon = Settings.Default.MITSUMORIKUNPRO_CHANGED;
                    break;
                // The flags pair with codes even where the names differ. For example,
                // EXCEL_SETSUBI_PRO_DATA reads EXCEL_SETSUBI_CHANGED.
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.EXCEL_SETSUBI_PRO_DATA:
                    settingCommon = Settings.Default.EXCEL_SETSUBI_CHANGED;
                    break;
                // RENGO_KAISO_EXCEL_DATA reads EXCEL_TORIKOMI_KAISO_CHANGED.
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.RENGO_KAISO_EXCEL_DATA:
                    settingCommon = Settings.Default.EXCEL_TORIKOMI_KAISO_CHANGED;
                    break;
                case (Int32)ClientConstant.DataImportHanyobanKbnCompass.SETSUBI_IFC_DATA:
                    settingCommon = Settings.Default.SETSUBI_IFC_CHANGED;
                    break;
            }
            // Add any new format to both switches, or its saved settings are never restored.
            if (settingCommon)
            {
                // This switch maps the same codes to their loaders. The loaders run after the
                // defaults above, so anything they set replaces those defaults.
                switch ((Int32?)((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN)
                {
                    // Cインテック
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.CINET_DATA:
                        // Runs after the CI-NET list was preselected to categories 0 and 1, so
                        // whatever the loader sets on that list takes the place of the
                        // preselection.
                        this.LoadCINEtSettei();
                        break;
                    // BCS
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.BCS_DATA:
                    // Both BCS codes use the one loader, matching the shared flag above.
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.BCS_KEISHIKI_OUT_OLD_DATA:
                        //BCSのデータ 取込
                        this.LoadBCSKeishikiSettei();
                        break;
                    //RIBC
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.RIBC_DATA:
                        //RIBCのデータ 取込
                        this.LoadRIBCKeishikiSettei();
                        break;
                    //Excel200603様式
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.EXCEL_DATA:
                        //Excel200603のデータ 取込
                        this.LoadExcelKeishikiSettei();
                        break;
                    //コンパス標準様式コンパス標準連結
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.COMPASS_HYOJUN_EXCEL:
                        //Excel1218のデータ 取込
                        this.LoadCOMPASSHyojunSettei();
                        break;
                    //J-LAWの様式
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.CV3_DATA:
                        //見積のデータ 取込
                        this.LoadCV3ProKeishikiSettei();
                        break;
                    //積算Proの連携データ 取込
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.MITSUMORIKUNPRO_DATA:
                        // The two Pro formats have separate flags and separate loaders.
                        this.LoadMitsumoriProKeishikiSettei();
                        break;
                    //設備積算Proの連携データ 取込
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.EXCEL_SETSUBI_PRO_DATA:
                        this.LoadExcelSetsubiProKeishikiSettei();
                        break;
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.RENGO_KAISO_EXCEL_DATA:
                        this.LoadExcelTorikomiKaisoSettei();
                        break;
                    // SETSUBI_IFC_DATA is the last format with saved settings. Any code without a
                    // case here does nothing even if its flag were set.
                    case (Int32)ClientConstant.DataImportHanyobanKbnCompass.SETSUBI_IFC_DATA:
                        this.LoadSetsubiIfcKeishikiSettei();
                        break;
                }
            }
            else
            {
                // These are the default file categories to preselect when no saved settings exist.
                var otherKbnArray = new int?[]
                {
                    0,
                    1
                };
                // 商用見積の場合
                if ((ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESTIMATE_PRO)
                {
                    // Under ESTIMATE_PRO, only items of category 2 are ticked, and otherKbnArray
                    // is not used on this path.
                    var bItem = from item in this.torikomiCheckList where item.HanyoMeishoKbn == 2 select item;
                    // The query is evaluated as the loop runs. Setting IsSelected does not touch
                    // HanyoMeishoKbn, so the filter result stays the same during the loop.
                    foreach (VmCheckList item in bItem)
                    {
                        item.IsSelected = true;
                    }
                    // This complement query clears every other item, so after both loops exactly
                    // the category-2 items are ticked.
                    var eItem = from item in this.torikomiCheckList where item.HanyoMeishoKbn != 2 select item;
                    foreach (VmCheckList item in eItem)
                    {
                        item.IsSelected = false;
                    }
                }
                else
                {
                    // Outside ESTIMATE_PRO, items of category 0, 1 and 2 end as ticked, ticked and
                    // cleared.
                    var cItem = from item in this.torikomiCheckList where (otherKbnArray).Contains(item.HanyoMeishoKbn) select item;
                    foreach (VmCheckList item in cItem)
                    {
                        item.IsSelected = true;
                    }
                    // This branch works on torikomiCheckList only. For CI-NET without saved
                    // settings, torikomiCheckListCINET keeps the 0/1 selection made above.
                    var dItem = from item in this.torikomiCheckList where !(otherKbnArray).Contains(item.HanyoMeishoKbn) select item;
                    foreach (VmCheckList item in dItem)
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        #endregion
    }
}
