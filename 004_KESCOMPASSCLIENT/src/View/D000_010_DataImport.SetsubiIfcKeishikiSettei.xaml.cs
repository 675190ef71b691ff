/*
 * Stores the import-format choices made on the data import screen in the application's user
 * settings, reads them back, and offers public entry points that hand off to the class's import
 * routines. The CV3 save and the facility IFC save read the same controls: the two company lists,
 * the priority check box and torikomiCheckList. They write to separate groups of settings keys,
 * and both use the CompassVer3 generic codes to choose each key. Loading the facility IFC settings
 * reverses this by selecting the list item whose TOROKU_KAISHA_NO equals the stored number and
 * ticking the matching radio button, so a number written by the save reselects the same company.
 * The other members place dialogs relative to this window, switch input fields when the
 * new-or-existing project radio changes, and copy the fetched ledger record field by field into a
 * new project record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.IO.Compression;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport
    {
        #region プロパティ

        private bool noDispFlg { get; set; } = false;

        /// <summary>
        /// Starts false, and execImportCompassTxtLanranorNoDisp sets it to true just before it runs
        /// the shared standard import.
        /// </summary>
        private bool bizFlg { get; set; } = false;

        /// <summary>
        /// When true, setWindowOwner centres dialogs on the screen instead of making this window
        /// their owner.
        /// </summary>
        public bool noDispHikaku { get; set; }

        #endregion
        /// <summary>
        /// CV3_取込み形式設定
        /// </summary>
        private void SaveCV3ProKeishikiSettei()
        {
            // The changed flag is assigned first, so it is persisted by the same Save call at the
            // end of this method as the values written below.
            Properties.Settings.Default.CV3_CHANGED = true;

            // 明細概算工事会社.
            if (detailedStudy.SelectedItem != null)
            {
                // The cast requires detailedStudy to hold UdtMeisaiGakushuKaishaRet items; any
                // other selected item type throws InvalidCastException here.
                UdtMeisaiGakushuKaishaRet gkShrt = (UdtMeisaiGakushuKaishaRet)detailedStudy.SelectedItem;
                if (gkShrt.TOROKU_KAISHA_NO != null)
                {
                    // A selected company that has a number stores that number with the action flag
                    // on; for example, TOROKU_KAISHA_NO 12 gives CV3_DETAILED_STUDY_NO = 12 and
                    // CV3_DETAILED_STUDY_ACTION = true.
                    Properties.Settings.Default.CV3_DETAILED_STUDY_NO = (int)gkShrt.TOROKU_KAISHA_NO;

                    Properties.Settings.Default.CV3_DETAILED_STUDY_ACTION = true;
                }
                else
                {
                    // A selected item with no number is saved exactly like no selection: number -1
                    // and action off.
                    Properties.Settings.Default.CV3_DETAILED_STUDY_NO = -1;

                    Properties.Settings.Default.CV3_DETAILED_STUDY_ACTION = false;
                }
            }
            else
            {
                Properties.Settings.Default.CV3_DETAILED_STUDY_NO = -1;

                Properties.Settings.Default.CV3_DETAILED_STUDY_ACTION = false;
            }

            // 見積・明細工事会社.
            if (mojininshiki.SelectedItem != null)
            {
                // Same cast requirement and the same rule as the detailed-study list: a number is
                // stored with the action flag on, and everything else stores -1 with the flag off.
                UdtMeisaiGakushuKaishaRet mjsShrt = (UdtMeisaiGakushuKaishaRet)mojininshiki.SelectedItem;
                if (mjsShrt.TOROKU_KAISHA_NO != null)
                {
                    Properties.Settings.Default.CV3_MOJININSHIKI_NO = (int)mjsShrt.TOROKU_KAISHA_NO;

                    Properties.Settings.Default.CV3_MOJININSHIKI_ACTION = true;
                }
                else
                {
                    Properties.Settings.Default.CV3_MOJININSHIKI_NO = -1;

                    Properties.Settings.Default.CV3_MOJININSHIKI_ACTION = false;
                }
            }
            else
            {
                Properties.Settings.Default.CV3_MOJININSHIKI_NO = -1;

                Properties.Settings.Default.CV3_MOJININSHIKI_ACTION = false;
            }

            // A null value from the check box is treated as unchecked.
            if (ourPriority.IsChecked == true)
            {
                Properties.Settings.Default.CV3_IS_TOSHA = true;
            }
            else
            {
                Properties.Settings.Default.CV3_IS_TOSHA = false;
            }

            // Only list entries whose code matches one of these cases are stored; entries with any
            // other code are ignored.
            foreach (var lst in torikomiCheckList)
            {
                // 取込項目
                switch (lst.HanyoMeishoKbn)
                {
                    // Each case maps one generic code to one boolean setting, and IsSelected is
                    // copied unchanged; if two entries share a code, the later entry's value wins.
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3NetCheck:
                        Properties.Settings.Default.CV3_NET = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3TSCheck:
                        Properties.Settings.Default.CV3_TS = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck1:
                        Properties.Settings.Default.CV3_YOBI1 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck2:
                        Properties.Settings.Default.CV3_YOBI2 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck3:
                        Properties.Settings.Default.CV3_YOBI3 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck4:
                        Properties.Settings.Default.CV3_YOBI4 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck5:
                        Properties.Settings.Default.CV3_YOBI5 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck6:
                        Properties.Settings.Default.CV3_YOBI6 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck7:
                        Properties.Settings.Default.CV3_YOBI7 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck8:
                        Properties.Settings.Default.CV3_YOBI8 = lst.IsSelected;
                        break;
                }
            }

            // Persists every CV3 value assigned above in one call; until then the values exist
            // only in the in-memory settings object.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 施設IFC_取込み形式設定(ロード)
        /// </summary>
        private void LoadSetsubiIfcKeishikiSettei()
        {
            // The "no action" radio is the default, and it is replaced by action2 only when a
            // stored company is found below, so a missing, negative or unmatched number leaves
            // notAction2 checked.
            notAction2.IsChecked = true;

            // An empty list skips the lookup, so no selection is attempted against an empty
            // source.
            if (detailedStudy.Items.Count > 0)
            {
                // A negative stored number, such as the -1 written by the save methods, means no
                // company was chosen, so nothing is selected.
                if (Properties.Settings.Default.SETSUBI_IFC_DETAILED_STUDY_NO >= 0)
                {
                    // This cast requires the item source to contain UdtMeisaiGakushuKaishaRet
                    // objects.
                    IEnumerable<UdtMeisaiGakushuKaishaRet> gkShrt = (IEnumerable<UdtMeisaiGakushuKaishaRet>)detailedStudy.ItemsSource;
                    foreach (var item in gkShrt)
                    {
                        // TOROKU_KAISHA_NO is nullable, and comparing null with the int setting
                        // gives false, so items without a number never match.
                        if (item.TOROKU_KAISHA_NO == Properties.Settings.Default.SETSUBI_IFC_DETAILED_STUDY_NO)
                        {
                            // Setting SelectedItem to an object taken from ItemsSource works
                            // because the item is the same instance that the list holds.
                            detailedStudy.SelectedItem = item;

                            action2.IsChecked = true;
                            // Only the first item with the stored number is selected; later
                            // duplicates are ignored.
                            break;
                        }
                    }
                }
            }

            // The second list follows the same pattern with notAction3, action3 and the stored
            // mojininshiki number.
            notAction3.IsChecked = true;
            if (mojininshiki.Items.Count > 0)
            {
                if (Properties.Settings.Default.SETSUBI_IFC_MOJININSHIKI_NO >= 0)
                {
                    IEnumerable<UdtMeisaiGakushuKaishaRet> mjsHan = (IEnumerable<UdtMeisaiGakushuKaishaRet>)mojininshiki.ItemsSource;
                    foreach (var item in mjsHan)
                    {
                        // For example, a stored value of 7 selects the first item whose
                        // TOROKU_KAISHA_NO is 7 and checks action3; a stored value of -1 never
                        // reaches this comparison.
                        if (item.TOROKU_KAISHA_NO == Properties.Settings.Default.SETSUBI_IFC_MOJININSHIKI_NO)
                        {
                            mojininshiki.SelectedItem = item;

                            action3.IsChecked = true;

                            break;
                        }
                    }
                }
            }

            // Reads the SETSUBI_IFC keys even though the cases use the CompassVer3 codes, so each
            // screen entry is paired with the facility value of the same code; entries with other
            // codes keep their current IsSelected value.
            foreach (var lst in torikomiCheckList)
            {
                // 取込項目
                switch (lst.HanyoMeishoKbn)
                {
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3NetCheck:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_NET;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3TSCheck:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_TS;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck1:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_YOBI1;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck2:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_YOBI2;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck3:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_YOBI3;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck4:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_YOBI4;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck5:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_YOBI5;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck6:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_YOBI6;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck7:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_YOBI7;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck8:
                        lst.IsSelected = Properties.Settings.Default.SETSUBI_IFC_YOBI8;
                        break;
                }
            }
        }

        /// <summary>
        /// 施設IFC_取込み形式設定(セーブ)
        /// </summary>
        private void SaveSetsubiIfcKeishikiSettei()
        {
            // No action flags are written for the facility settings, only the two company numbers
            // and the check states; on load, the radio buttons are derived from whether the stored
            // number finds a match.
            Properties.Settings.Default.SETSUBI_IFC_CHANGED = true;

            // 明細概算工事会社.
            if (detailedStudy.SelectedItem != null)
            {
                // Same cast requirement as in the CV3 save: the selected item must be a
                // UdtMeisaiGakushuKaishaRet.
                UdtMeisaiGakushuKaishaRet gkShrt = (UdtMeisaiGakushuKaishaRet)detailedStudy.SelectedItem;
                if (gkShrt.TOROKU_KAISHA_NO != null)
                {
                    // Example: TOROKU_KAISHA_NO 7 stores 7, which LoadSetsubiIfcKeishikiSettei
                    // later matches to reselect this item and check action2.
                    Properties.Settings.Default.SETSUBI_IFC_DETAILED_STUDY_NO = (int)gkShrt.TOROKU_KAISHA_NO;
                }
                else
                {
                    // -1 is the value the load's ">= 0" test treats as no company saved.
                    Properties.Settings.Default.SETSUBI_IFC_DETAILED_STUDY_NO = -1;
                }
            }
            else
            {
                Properties.Settings.Default.SETSUBI_IFC_DETAILED_STUDY_NO = -1;
            }

            // When the list has no items, the stored facility IFC number is left unchanged instead
            // of being reset to -1.
            if (mojininshiki.Items.Count > 0)
            {
                // 見積・明細工事会社.
                if (mojininshiki.SelectedItem != null)
                {
                    // Inside the non-empty branch, the same selection and number rules as the
                    // first list apply.
                    UdtMeisaiGakushuKaishaRet mjsShrt = (UdtMeisaiGakushuKaishaRet)mojininshiki.SelectedItem;
                    if (mjsShrt.TOROKU_KAISHA_NO != null)
                    {
                        Properties.Settings.Default.SETSUBI_IFC_MOJININSHIKI_NO = (int)mjsShrt.TOROKU_KAISHA_NO;
                    }
                    else
                    {
                        // A selected company with no number stores -1, which leaves notAction3
                        // checked on the next load.
                        Properties.Settings.Default.SETSUBI_IFC_MOJININSHIKI_NO = -1;
                    }
                }
                else
                {
                    Properties.Settings.Default.SETSUBI_IFC_MOJININSHIKI_NO = -1;
                }
            }

            // The same generic codes as the CV3 settings are used, but the values are written to
            // the facility IFC keys.
            foreach (var lst in torikomiCheckList)
            {
                // 取込項目
                switch (lst.HanyoMeishoKbn)
                {
                    // Each facility key receives the IsSelected value of the entry carrying the
                    // matching CompassVer3 code; entries with any other code are skipped.
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3NetCheck:
                        Properties.Settings.Default.SETSUBI_IFC_NET = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3TSCheck:
                        Properties.Settings.Default.SETSUBI_IFC_TS = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck1:
                        Properties.Settings.Default.SETSUBI_IFC_YOBI1 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck2:
                        Properties.Settings.Default.SETSUBI_IFC_YOBI2 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck3:
                        Properties.Settings.Default.SETSUBI_IFC_YOBI3 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck4:
                        Properties.Settings.Default.SETSUBI_IFC_YOBI4 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck5:
                        Properties.Settings.Default.SETSUBI_IFC_YOBI5 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck6:
                        Properties.Settings.Default.SETSUBI_IFC_YOBI6 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck7:
                        Properties.Settings.Default.SETSUBI_IFC_YOBI7 = lst.IsSelected;
                        break;
                    case (int)SKeyGenericCode.sGenericCd.CompassVer3YobiCheck8:
                        Properties.Settings.Default.SETSUBI_IFC_YOBI8 = lst.IsSelected;
                        break;
                }
            }
        }

        #region 再取込み
        /// <summary>
        /// Re-applies a previously chosen spreadsheet import to this screen. The wait cursor is set
        /// before the work starts and is always restored in the finally block, on success, on a
        /// false result and on an exception alike. Any exception is shown in an error dialog and
        /// reported to the caller as false instead of being rethrown.
        /// </summary>
        public async Task<bool> ExcelReuptake()
        {
            // Awaits execOKClik and returns its result unchanged, so the behaviour described above
            // comes entirely from that call.
            return await this.execOKClik();
        }

        /// <summary>
        /// Puts the screen into the state that matches the registration method recorded in the
        /// input. Only two methods are handled; for any other value nothing on the screen changes
        /// and the method still returns true.
        /// </summary>
        internal async Task<bool> execLoadedForExcelReuptake(VmExcelReuptakeInput reuptake)
        {
            // Passes the input unchanged to excelTorikomiKaisouSetteiExcelReuptakeImport and
            // returns its result.
            return await this.excelTorikomiKaisouSetteiExcelReuptakeImport(reuptake);
        }

        #endregion 再取込み

        #region コンパスデータの読み込み
        /// <summary>
        /// コンパスデータの読み込み
        /// </summary>
        public async Task<bool> execImportCompassTxtNoDisp()
        {
            // The same standard import also backs the Biz path, which reaches it only after
            // setting bizFlg.
            return await this.excelTorikomiStandardImport();
        }
        #endregion

        #region Bizハートデータの読み込み
        /// <summary>
        /// Bizハートデータの読み込み
        /// </summary>
        public async Task<bool> execImportCompassTxtLanranorNoDisp()
        {
            // The flag is raised before the shared import runs, so that import executes with it
            // set. It is not lowered again in this method.
            bizFlg = true;
            // Routing through execImportCompassTxtNoDisp instead of calling the import directly
            // keeps both public paths on excelTorikomiStandardImport.
            return await execImportCompassTxtNoDisp();
        }
        #endregion

        #region コンパスサマリ差分用データの読み込み
        /// <summary>
        /// コンパスサマリ比較画面.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> execImportCompassTxtNoDispHikaku()
        {
            // The result of the comparison import is returned as is; dialogs opened on this path
            // are placed by setWindowOwner according to noDispHikaku.
            return await this.excelTorikomiHikakuImport();
        }
        #endregion

        /// <summary>
        /// 規定の親ウィンドウを指定
        /// </summary>
        /// <param name="window"></param>
        private void setWindowOwner(System.Windows.Window window, int? dataType)
        {
            // The owner is set only when both conditions hold; a dataType of 204, or noDispHikaku
            // being true, leaves the window without an owner and centres it on the screen. A null
            // dataType is not equal to 204, so it takes the owner branch when noDispHikaku is
            // false.
            if (dataType != 204
                && noDispHikaku == false)
            {
                // CenterOwner positions the window relative to Owner, so it is only used in the
                // branch that assigns Owner.
                window.Owner = this;
                window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            }
            else
            {
                window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            }
        }

        ///<summary>
        ///単位マスタからデータの取得する
        ///</summary>
        ///
        private async Task<IEnumerable<UdtMstTani>> getTaniMaster(int? bukenNo)
        {
            // Returns the GetBukenTaniList result unchanged; a null project number is passed on as
            // it is.
            return await this.GetBukenTaniList(bukenNo);
        }

        /// <summary>
        /// サマリファイル取込みの物件適用チェック用物件コード取得
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        private async Task<bool> IsChkBukenCodeAsync_Brinetro(UdtBukenInf bukenInf)
        {
            // Returns the CheckBukenCode result unchanged, so true or false carries the meaning
            // defined by that method.
            return await this.CheckBukenCode(bukenInf);
        }
        
        #region 物件を新規で作成する場合のラジオ
        /// <summary>
        /// 登録物件を既存から参照する場合にチェックを付ける
        /// </summary>
        private void existBuken_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // 読取物件情報入力を不可、検索条件入力を可にする
            if (takeInPlaceSelect != null)
            {
                // The null checks let this handler run even while these named fields are not yet
                // assigned, which can happen if a radio button raises Checked during
                // InitializeComponent.
                takeInPlaceSelect.IsEnabled = true;
            }
            if (newBukenName != null)
            {
                // Choosing an existing project turns off the new-name field, so the two inputs are
                // never both enabled by this handler.
                newBukenName.IsEnabled = false;
            }

            // The project code field is switched only when the project code option is active;
            // otherwise its enabled state is left as it is.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT26_BUKEN_CD)
            {
                // 物件コードを使用する場合は物件コード入力欄を使用不可
                newBukenCodeText.IsEnabled = false;
            }
        }
        /// <summary>
        /// 登録物件を新規で作成する場合にチェックを付ける
        /// </summary>
        private void newBuken_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // 検索条件入力を不可、読取物件情報入力を可にする
            if (takeInPlaceSelect != null)
            {
                // This handler mirrors existBuken_Checked, giving each control the opposite
                // enabled state.
                takeInPlaceSelect.IsEnabled = false;
            }
            if (newBukenName != null)
            {
                newBukenName.IsEnabled = true;
            }
            // As in existBuken_Checked, the project code field changes only when the project code
            // option is active.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT26_BUKEN_CD)
            {
                // 物件コードを使用する場合は物件コード入力欄を使用可
                newBukenCodeText.IsEnabled = true;
            }
        }
        #endregion

        /// <summary>
        /// 台帳情報（注文取得）を物件情報に適用する
        /// </summary>
        private void projectToBuken()
        {
            //コンパスサマリの台帳物件情報をコピー
            bukenDALRIVOInf = new UdtBukenDALRIVOInf();

            // bukenDALRIVOInf is replaced by a new object on every call, so only the fields copied
            // here carry over, and every other property keeps the default of a new
            // UdtBukenDALRIVOInf. retProjectDALRIVOInf must already be filled; if it is null, this
            // first copy throws NullReferenceException.
            bukenDALRIVOInf.TATEMONO_YOTO_CHU_NM_1 = retProjectDALRIVOInf.TATEMONO_YOTO_CHU_NM_1;
            bukenDALRIVOInf.SHU_YOTO_HIRITSU = retProjectDALRIVOInf.SHU_YOTO_HIRITSU;
            bukenDALRIVOInf.YOTO_SHISU_1 = retProjectDALRIVOInf.YOTO_SHISU_1;
            bukenDALRIVOInf.HEKIN_MENSEKI_1 = retProjectDALRIVOInf.HEKIN_MENSEKI_1;

            // Usage slots 2 and 3 are copied like slot 1, except that SHU_YOTO_HIRITSU exists only
            // for slot 1.
            bukenDALRIVOInf.TATEMONO_YOTO_CHU_NM_2 = retProjectDALRIVOInf.TATEMONO_YOTO_CHU_NM_2;
            bukenDALRIVOInf.YOTO_SHISU_2 = retProjectDALRIVOInf.YOTO_SHISU_2;
            bukenDALRIVOInf.HEKIN_MENSEKI_2 = retProjectDALRIVOInf.HEKIN_MENSEKI_2;

            bukenDALRIVOInf.TATEMONO_YOTO_CHU_NM_3 = retProjectDALRIVOInf.TATEMONO_YOTO_CHU_NM_3;
            bukenDALRIVOInf.YOTO_SHISU_3 = retProjectDALRIVOInf.YOTO_SHISU_3;
            bukenDALRIVOInf.HEKIN_MENSEKI_3 = retProjectDALRIVOInf.HEKIN_MENSEKI_3;

            // Each assignment copies the property value as it stands, so a reference-typed
            // property ends up shared between the two objects.
            bukenDALRIVOInf.SEKO_KETAI = retProjectDALRIVOInf.SEKO_KETAI;

            bukenDALRIVOInf.SEKININSYA_NM = retProjectDALRIVOInf.SEKININSYA_NM;
            bukenDALRIVOInf.ISHO_TANTO_NM_1 = retProjectDALRIVOInf.ISHO_TANTO_NM_1;
            bukenDALRIVOInf.ISHO_TANTO_NM_2 = retProjectDALRIVOInf.ISHO_TANTO_NM_2;

            bukenDALRIVOInf.KOZO_TANTO_NM_1 = retProjectDALRIVOInf.KOZO_TANTO_NM_1;
            bukenDALRIVOInf.KOZO_TANTO_NM_2 = retProjectDALRIVOInf.KOZO_TANTO_NM_2;
            bukenDALRIVOInf.KOZO_TANTO_NM_3 = retProjectDALRIVOInf.KOZO_TANTO_NM_3;

            // The person IDs are copied next to the person names above, so each name stays paired
            // with its login ID for the same slot.
            bukenDALRIVOInf.SEKININSYA_ID = retProjectDALRIVOInf.SEKININSYA_ID;

            bukenDALRIVOInf.ISHO_TANTO_LOGIN_ID_1 = retProjectDALRIVOInf.ISHO_TANTO_LOGIN_ID_1;
            bukenDALRIVOInf.ISHO_TANTO_LOGIN_ID_2 = retProjectDALRIVOInf.ISHO_TANTO_LOGIN_ID_2;

            bukenDALRIVOInf.KOZO_TANTO_LOGIN_ID_1 = retProjectDALRIVOInf.KOZO_TANTO_LOGIN_ID_1;
            bukenDALRIVOInf.KOZO_TANTO_LOGIN_ID_2 = retProjectDALRIVOInf.KOZO_TANTO_LOGIN_ID_2;
            bukenDALRIVOInf.KOZO_TANTO_LOGIN_ID_3 = retProjectDALRIVOInf.KOZO_TANTO_LOGIN_ID_3;

            // 延べ坪（登録物件情報RETURNパラメータ）→物件情報.延床坪
            bukenDALRIVOInf.NOBEYUKA_TSUBO = retProjectDALRIVOInf.NOBEYUKA_TSUBO;

            // 施工床坪（登録物件情報RETURNパラメータ）→物件情報.施工坪＋部分地下鉄道台数
            bukenDALRIVOInf.SEKOYUKA_TSUBO = retProjectDALRIVOInf.SEKOYUKA_TSUBO;

            // 除外施工面積（登録物件情報RETURNパラメータ）→物件情報.除外施工_面積
            bukenDALRIVOInf.CHIJO_SKO_MENSEKI = retProjectDALRIVOInf.CHIJO_SKO_MENSEKI;

            // 外構工事規模
            bukenDALRIVOInf.HOU_SEKO_SA = retProjectDALRIVOInf.HOU_SEKO_SA;

            // 人工情報
            bukenDALRIVOInf.NINKU_SHOKUIN = retProjectDALRIVOInf.NINKU_SHOKUIN;
            // The labour fields are copied together, so the free-entry name and its value stay
            // consistent with each other.
            bukenDALRIVOInf.NINKU_HOJO = retProjectDALRIVOInf.NINKU_HOJO;
            bukenDALRIVOInf.NINKU_JIYUNYURYOKU_NM = retProjectDALRIVOInf.NINKU_JIYUNYURYOKU_NM;
            bukenDALRIVOInf.NINKU_JIYUNYURYOKU = retProjectDALRIVOInf.NINKU_JIYUNYURYOKU;

            // The foundation depth and the steel-frame floor counts and area are copied without
            // checks; null or zero values in the source pass through unchanged.
            bukenDALRIVOInf.KISO_FUKASA = retProjectDALRIVOInf.KISO_FUKASA;
            bukenDALRIVOInf.TEKOTSU_IRI_CHIKA_KAI_SU = retProjectDALRIVOInf.TEKOTSU_IRI_CHIKA_KAI_SU;
            bukenDALRIVOInf.TEKOTSU_IRI_CHIJO_KAI_SU = retProjectDALRIVOInf.TEKOTSU_IRI_CHIJO_KAI_SU;
            bukenDALRIVOInf.TEKOTSU_IRI_MENSEKI = retProjectDALRIVOInf.TEKOTSU_IRI_MENSEKI;

            // 空杭孔の名称、備考
            bukenDALRIVOInf.KUI_KUIKO_NM = retProjectDALRIVOInf.KUI_KUIKO_NM;
            bukenDALRIVOInf.KUI_BIKO = retProjectDALRIVOInf.KUI_BIKO;

            // 最大FL床仕様の取得
            bukenDALRIVOInf.FL1_YUKA_KEISHIKI = retProjectDALRIVOInf.FL1_YUKA_KEISHIKI;

            // サカウチ、面成、腰折、打継
            // 名称が無い物件がコンパス物件設計サマリで使用されているため、サカウチ項目を分ける。
            bukenDALRIVOInf.SAKAUCHI = retProjectDALRIVOInf.SAKAUCHI;
            // These are plain one-to-one copies, like all the others in this method; no value is
            // converted or recomputed.
            bukenDALRIVOInf.MEN_SEISHIN = retProjectDALRIVOInf.MEN_SEISHIN;
            bukenDALRIVOInf.YO_JU_KI = retProjectDALRIVOInf.YO_JU_KI;
            bukenDALRIVOInf.TATEGU_SHIAGE = retProjectDALRIVOInf.TATEGU_SHIAGE;

            // 仕上項目群
            // 内部床・内部壁・内部天井・外構
            bukenDALRIVOInf.NAIBU_YUKA_SHIAGE = retProjectDALRIVOInf.NAIBU_YUKA_SHIAGE;
            bukenDALRIVOInf.NAIBU_KABE_SHIAGE = retProjectDALRIVOInf.NAIBU_KABE_SHIAGE;
            bukenDALRIVOInf.NAIBU_TENJO_SHIAGE = retProjectDALRIVOInf.NAIBU_TENJO_SHIAGE;
            bukenDALRIVOInf.GAIKO_SHIAGE = retProjectDALRIVOInf.GAIKO_SHIAGE;
            bukenDALRIVOInf.TOKUSYU_SETSUBI = retProjectDALRIVOInf.TOKUSYU_SETSUBI;

            // 外壁・内壁
            bukenDALRIVOInf.GAIHEKI_MENSEKI = retProjectDALRIVOInf.GAIHEKI_MENSEKI;
            // The exterior-wall and interior-wall ratios are taken as stored in the source, not
            // derived from GAIHEKI_MENSEKI.
            bukenDALRIVOInf.GAIHEKI_SHIAGE_RT = retProjectDALRIVOInf.GAIHEKI_SHIAGE_RT;
            bukenDALRIVOInf.GAIHEKI_KAIKO_RT = retProjectDALRIVOInf.GAIHEKI_KAIKO_RT;
            bukenDALRIVOInf.NAIHEKI_SHIAGE_RT = retProjectDALRIVOInf.NAIHEKI_SHIAGE_RT;

            // The create and update audit fields are copied from the source as well, so the target
            // carries the source record's stamps and not new ones.
            bukenDALRIVOInf.CREATE_LOGIN_ID = retProjectDALRIVOInf.CREATE_LOGIN_ID;
            bukenDALRIVOInf.CREATE_DT = retProjectDALRIVOInf.CREATE_DT;
            bukenDALRIVOInf.CREATE_PG = retProjectDALRIVOInf.CREATE_PG;
            bukenDALRIVOInf.UPDATE_LOGIN_ID = retProjectDALRIVOInf.UPDATE_LOGIN_ID;
            bukenDALRIVOInf.UPDATE_DT = retProjectDALRIVOInf.UPDATE_DT;
            bukenDALRIVOInf.UPDATE_PG = retProjectDALRIVOInf.UPDATE_PG;
            // ISHO_TANTO_NM_3 and ISHO_TANTO_LOGIN_ID_3 are copied after the audit fields, but as
            // with every assignment here the order has no effect on the result.
            bukenDALRIVOInf.ISHO_TANTO_NM_3 = retProjectDALRIVOInf.ISHO_TANTO_NM_3;
            bukenDALRIVOInf.ISHO_TANTO_LOGIN_ID_3 = retProjectDALRIVOInf.ISHO_TANTO_LOGIN_ID_3;
        }
    }
}
