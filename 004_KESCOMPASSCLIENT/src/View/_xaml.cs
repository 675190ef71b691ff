using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.TableDataType;
using K_ESCOMPASS_CLIENT_LIB.Service;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT_LIB.Util;
using K_ESCOMPASS_COMMON_LIB.Dao;
using K_ESCOMPASS_COMMON_LIB.Util;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Collections;
using K_ESCOMPASS_CLIENT.Resource;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D000_010_DataImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        /// <summary>
        /// 専門工事明細見積情報が選択されている場合、実行が 専門工事会社見積情報が選択されている場合は実行が選択されます。
        /// 専門工事明細見積情報と専門工事会社見積情報がない場合は非実行選択されます
        /// </summary>
        private void detailedStudy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty list always forces skip. When the list has items but nothing is selected,
            // neither radio button is touched, so the previous run/skip choice stays.
            if (detailedStudy.HasItems == true)
            {
                if (detailedStudy.SelectedItem != null)
                {
                    UdtMeisaiGakushuKaishaRet udtDetailedRet =
                        (UdtMeisaiGakushuKaishaRet)detailedStudy.SelectedItem;
                    // A company with a registration number is preselected to run, and a row
                    // without one to skip. The check is on the selected row only, not on the list
                    // as a whole.
                    if (udtDetailedRet.TOROKU_KAISHA_NO != null)
                    {
                        action2.IsChecked = true;
                    }
                    else
                    {
                        notAction2.IsChecked = true;
                    }
                }
            }
            else
            {
                notAction2.IsChecked = true;
            }
        }
        /// <summary>
        /// モジュールセットの見積情報が選択されている場合は実行選択されます
        /// モジュールセットの見積情報がない場合は非実行選択されます
        /// </summary>
        private void mojininshiki_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This follows the same rules as detailedStudy_SelectionChanged, but drives
            // action3/notAction3. An empty list forces skip, and a null selection in a non-empty
            // list leaves the radio buttons as they were.
            if (mojininshiki.HasItems == true)
            {
                if (mojininshiki.SelectedItem != null)
                {
                    UdtMeisaiGakushuKaishaRet udtMojinRet =
                         (UdtMeisaiGakushuKaishaRet)mojininshiki.SelectedItem;
                    // A null TOROKU_KAISHA_NO means the selected row has no registered company, so
                    // skip is preselected.
                    if (udtMojinRet.TOROKU_KAISHA_NO != null)
                    {
                        action3.IsChecked = true;
                    }
                    else
                    {
                        notAction3.IsChecked = true;
                    }
                }
            }
            else
            {
                notAction3.IsChecked = true;
            }
        }

        /// <summary>
        /// データ取込画面を初期化します。
        /// </summary>
        /// <returns>初期化が成功したか示すValue</returns>
        private async Task<bool> initDataAsync()
        {
            // In CINET mode only the title is set. Templates, versions and display state are never
            // loaded, and the method still returns true.
            if (IsCINET == true)
            {
                this.Title = ApplicationProperty.Title;
            }
            else
            {
                #region
                //外部部材、ハイブリッドであれば起動時にパス取得
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GaibuBuzai ||
                        ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.HYBRID)
                {
                    // The result is kept in a field because it is read later. It decides whether
                    // initialisation fails further down, and setDispState uses it to enable the
                    // run/skip and master-version controls.
                    gaibuBuzaiCdMstExist = this.getFile(((App)Application.Current).ExePath);
                    GaibuBuzaiCodeMstConnection.K_GaibuCdData_ACCDBConnector.BaseDir =
                        PathUtil.getFilePath(((App)Application.Current).ExePath);
                }

                //変換処理区分
                ArrayList dataTypeArray = new ArrayList();
                // In barcode mode no template type is added, so getHanyoName is called with an
                // empty array. If that yields no rows, the window closes through the failure path
                // below.
                if (!(bool)((App)Application.Current).MITSUMORI_BARCODE)
                {
                    dataTypeArray.Add(DataType.CP014);
                    dataTypeArray.Add(DataType.CP010);
                    dataTypeArray.Add(DataType.CP011);
                    dataTypeArray.Add(DataType.ES002);
                    dataTypeArray.Add(DataType.ES008);
                    // The public system type never offers CI005 or CI002.
                    if (((App)Application.Current).SystemType != GcConstant.SYSTEM_TYPE_PUB)
                    {
                        dataTypeArray.Add(DataType.CI005);
                        dataTypeArray.Add(DataType.CI002);
                    }
                    dataTypeArray.Add(DataType.KP021);
                    dataTypeArray.Add(DataType.CI006);

                    // Rule ① below has two conjuncts, and the second is already contained in the
                    // first. So HJ001 is added for exactly the company numbers in
                    // [KAISHA_NO_BORDER_A, KAISHA_NO_BORDER_B). Rules ① and ② can both add HJ001,
                    // so the list may hold it twice.
                    var kaishaNo = UserInfoManager.userInfo.KAISHA_NO;
                    #region システム種別による取込区分
                    //対象システム以外のシステムであれば
                    if (((App)Application.Current).SystemType != GcConstant.SYSTEM_TYPE_ENSYS)
                    {
                        dataTypeArray.Add(DataType.HJ001);
                        dataTypeArray.Add(DataType.HJ002);
                        dataTypeArray.Add(DataType.GCGC02);
                    }
                    //対象システムならば
                    if (((App)Application.Current).SystemType == GcConstant.SYSTEM_TYPE_ENSYS)
                    {
                        //専用テンプレートを使用できるのは①工作社外店、②コンバート、③特定会社
                        //①工作社外店は自会社番号で1000番台の外店のみ
                        if (((kaishaNo >= GcConstant.KAISHA_NO_BORDER_A && kaishaNo < GcConstant.KAISHA_NO_BORDER_B) || //1000番台
                                kaishaNo >= GcConstant.KAISHA_NO_BORDER_C) && //5000番台
                            (kaishaNo >= GcConstant.KAISHA_NO_BORDER_A &&   //200XXXXXXの外店
                                kaishaNo < GcConstant.KAISHA_NO_BORDER_B))
                        {
                            //コネクターになるので、追加
                            dataTypeArray.Add(DataType.HJ001);
                        }

                        //②コンバートは、コンバートかどうかだけを判定する
                        if (ensysLogic.Unit.ConvertHalperUnit.GetConvertType(TargetExePath) !=
                            ensysLogic.Unit.ConvertHalperUnit.ConvertType.None)
                        {
                            //コンバートになるので、追加
                            dataTypeArray.Add(DataType.HJ001);
                        }

                        //③特定会社
                        if (kaishaNo == GcConstant.KAISHA_NO_LANMEVIA)
                        {
                            //コネクターになるので、追加
                            dataTypeArray.Add(DataType.HJ002);
                        }
                    }
                    #endregion
                }

                // The ArrayList is copied into a typed array in insertion order. getHanyoName
                // takes DataType[], and the order of adds above is the order requested.
                DataType[] strArray = new DataType[dataTypeArray.Count];

                for (int ix = 0; ix < dataTypeArray.Count; ix++)
                {
                    strArray[ix] = (DataType)dataTypeArray[ix];
                }

                //HANYO_1：STD_EXCEL
                UdtHanyoNameRet[] udtHanyoNameRetArray =
                    ShisanHandler.getHanyoName(strArray);

                // A null or empty template list is treated as a conversion failure. The window is
                // closed before the warning is shown and logged, and false tells the caller that
                // initialisation did not finish.
                if (udtHanyoNameRetArray == null || udtHanyoNameRetArray.Length < 1)
                {
                    this.Close();
                    //コンバート失敗
                    //エラーメッセージの文言を使用するため、ここでエラーハンドリングを行う
                    ErrorHandler.AppUnexpectedErrorHandler(
                        null,
                        ClientConstant.StatusCd.WarnCd.MSG_WARN_CONVERT_FAIL);
                    LogHandler.Warn(
                        Warning.UNEXPECTED_ERROR,
                        "データ取込テンプレート取得失敗");
                    return false;
                }
                dataType.ItemsSource = udtHanyoNameRetArray;
                // Array.Find returns null when no template matches the system company, system user
                // and system type. setVirsionCombo and setDispState both cast
                // dataType.SelectedItem and read HANYO_MEISHO_KBN, so a matching template must be
                // present before they run.
                dataType.SelectedItem = Array.Find(
                        udtHanyoNameRetArray, e =>
                        e.KAISHA_NO == DaoConst.SYSTEM_KAISHA_NO &&
                        e.HANYO_2 == DaoConst.SYSTEM_USER_NO.ToString() &&
                        e.HANYO_5 == ((App)Application.Current).SystemType);

                //バージョンの初期化
                setVirsionCombo();

                // This is assigned only in the external-part branch. It is not read anywhere below
                // in this method.
                UdtHanyoNameRet[] outCompMstInfoRetArray;
                //外部部材CDマスターの取得
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GaibuBuzai ||
                    ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.HYBRID)
                {
                    //外店設定・価格条件分岐処理
                    var kaishaNo = UserInfoManager.userInfo.KAISHA_NO;

                    // The lookup condition is a single UdtHanyoName row. Only HANYO_MEISHO_KBN and
                    // HANYO_2 are filled in here.
                    UdtHanyoName[] udtHanyoNameArray = new UdtHanyoName[1];
                    udtHanyoNameArray[0] = new UdtHanyoName();
                    //条件：外店設定、価格条件と不一致又は登録無し（コードが100）
                    udtHanyoNameArray[0].HANYO_MEISHO_KBN = OutCompFilter.KAISHA_NO_GAITEN;
                    // Taken together, these conditions keep only ENSYS company numbers in
                    // [KAISHA_NO_BORDER_B, KAISHA_NO_BORDER_C). The [BORDER_A, BORDER_B) range is
                    // listed and then excluded. Only those companies search the external-part
                    // master with KAISHA_NO_KOUSAKU_TOSEN instead of KAISHA_NO_GAITEN.
                    if (((App)Application.Current).SystemType == GcConstant.SYSTEM_TYPE_ENSYS &&
                        ((kaishaNo >= GcConstant.KAISHA_NO_BORDER_A && kaishaNo < GcConstant.KAISHA_NO_BORDER_B) || //1000番台
                            (kaishaNo >= GcConstant.KAISHA_NO_BORDER_B && kaishaNo < GcConstant.KAISHA_NO_BORDER_C)) && //2000番台
                        !(kaishaNo >= GcConstant.KAISHA_NO_BORDER_A &&   //200XXXXXXの外店ではない
                            kaishaNo < GcConstant.KAISHA_NO_BORDER_B))
                    {
                        //設定が工作社外店のままで外部部材未登録のため、マスタ検索に失敗する事象があるため、HANYO_MEISHO_KBN回りの値を再設定する
                        udtHanyoNameArray[0].HANYO_MEISHO_KBN = OutCompFilter.KAISHA_NO_KOUSAKU_TOSEN;
                    }
                    // The master is always looked up as the system user, whatever user is logged
                    // in.
                    udtHanyoNameArray[0].HANYO_2 = DaoConst.SYSTEM_USER_NO.ToString();

                    outCompMstInfoRetArray = ShisanHandler.getHanyoNameInfo(
                        DataType.OC001, udtHanyoNameArray);

                    // The master lookup above has already run by the time a missing master file
                    // aborts initialisation. Close comes first and the warning after it, as in the
                    // template failure path.
                    if (!this.gaibuBuzaiCdMstExist)
                    {
                        this.Close();
                        //コンバート失敗
                        //エラーメッセージの文言を使用するため、ここでエラーハンドリングを行う
                        ErrorHandler.AppUnexpectedErrorHandler(
                            null,
                            ClientConstant.StatusCd.WarnCd.MSG_WARN_CONVERT_FAIL);
                        LogHandler.Warn(
                            Warning.UNEXPECTED_ERROR,
                            "データ取込テンプレート取得失敗");
                        return false;
                    }
                    // Only one block configuration is taken from blockRet, and isCreateComp and
                    // isCreateBack are each true for one BLOCK_CONFIG value. If the value matches
                    // neither constant, both stay false.
                    this.isCreateComp =
                        (blockRet.Item1.BLOCK_CONFIG == CommonConst.BLOCK_CONFIG_COMP);
                    this.isCreateBack =
                        (blockRet.Item1.BLOCK_CONFIG == CommonConst.BLOCK_CONFIG_MK);
                    // The check boxes are on only when the stored flag equals FLG_ON; any other
                    // value leaves them unchecked.
                    insurance.IsChecked = blockRet.Item1.TAKEIN_HOKENKEI == CommonConst.FLG_ON;
                    exclusive.IsChecked = blockRet.Item1.TAKEIN_SENMON == CommonConst.FLG_ON;
                    // Only the first entry of OutCompMstRevisionArray is shown. It is read without
                    // a length check, so the array must not be empty when it is non-null.
                    if (!string.IsNullOrEmpty(OutCompMstPath))
                    {
                        if (OutCompMstRevisionArray != null)
                        {
                            System.Text.StringBuilder latestRevision =
                                new System.Text.StringBuilder();
                            latestRevision.AppendFormat(
                                "{0}", OutCompMstRevisionArray[0]);
                            outCompMstVersion.Text = latestRevision.ToString();
                        }
                    }

                }

                // This must run after setVirsionCombo and after the external-part settings are
                // read. The barcode and non-barcode branches below then override part of the state
                // it sets.
                setDispState();

                //CreateMode値によって、取込区分ComboBoxのDataType値を設定する
                ((ComboBoxItem)dataCategory.ItemContainerGenerator.ContainerFromIndex(0))
                    .DataContext = (int)(JudgeBlockUtil.BlockProperty.CoverSetMode.Mitsumori
                    ? ClientConstant.ImportMode.MitsumoriImport
                    : ClientConstant.ImportMode.JuchuImport);
                ((ComboBoxItem)dataCategory.ItemContainerGenerator.ContainerFromIndex(1))
                    .DataContext = (int)(JudgeBlockUtil.BlockProperty.CoverSetMode.Mitsumori
                    ? ClientConstant.ImportMode.MitsumoriKanryo
                    : ClientConstant.ImportMode.JuchuKanryo);

                //バーコードモード
                if ((bool)((App)Application.Current).MITSUMORI_BARCODE)
                {
                    // Barcode mode overrides everything setDispState chose. The template and
                    // version lists are emptied, version is pinned to 0 and disabled, and most
                    // settings panels are collapsed.
                    dataCategory.SelectedValue = ClientConstant.ImportMode.SeikyuImport;
                    dataType.ItemsSource = null;
                    version.SelectedValue = decimal.Zero;
                    version.ItemsSource = null;
                    version.IsEnabled = false;
                    //外部部材コードマスタ
                    OutCompCodeMstItem.ItemsSource = null;
                    outCompMstVersion.Text = string.Empty;
                    ((System.Windows.FrameworkElement)this.OutCompCodeMstItem).IsEnabled = false;
                    ((System.Windows.FrameworkElement)this.outCompMstVersion).IsEnabled = false;

                    motoTeiBoxCP.Visibility = Visibility.Collapsed;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Collapsed;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Collapsed;
                    nameUpper.Visibility = Visibility.Collapsed;
                    meishoKikakuLower.Visibility = Visibility.Collapsed;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;

                    // Row 3 is the same row template 0 uses in setDispState. All other templates
                    // use row 5.
                    Grid.SetRow(subTotalViewBox, 3);

                    // ENSYS and LANMEVIA systems swap the priority options for the CINET header
                    // and unit conversion, as template 0 does for SystemType 1.
                    if (((App)Application.Current).SystemType == GcConstant.SYSTEM_TYPE_ENSYS
                        || ((App)Application.Current).SystemType == GcConstant.SYSTEM_TYPE_LANMEVIA)
                    {
                        motoTeiBoxES.Visibility = Visibility.Collapsed;
                        takeInPlaceHeader2.Visibility = Visibility.Collapsed;
                        ourPriority.Visibility = Visibility.Collapsed;
                        subConPriority.Visibility = Visibility.Collapsed;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Visible;
                        honTaniHenkan.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    // At start-up the master version box is always cleared and disabled. This
                    // overrides the enabled state setDispState may have just given it for
                    // templates 0, 4, 5 and 201.
                    outCompMstVersion.Text = string.Empty;
                    ((System.Windows.FrameworkElement)this.outCompMstVersion).IsEnabled = false;
                    ((System.Windows.FrameworkElement)this.OutCompCodeMstItem).IsEnabled = false;
                }


                //新見積番号（ネオ構造は品番）表示・非表示
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PartialM)
                {
                    // The PartialM and NeoStructureM labels are set here at start-up only.
                    // setDispState sets the same fields only for ShisanniMitsumori.
                    this.newBukenviewbox.Visibility = Visibility.Visible;
                    this.newBukenLabel.Content = Display.TXT_BUKEN_NEW;
                    newBukenLabel.SetResourceReference(TextBlock.TextProperty, "TXT_BUKEN_NEW");
                    this.bukenCodeViewbox.Visibility = Visibility.Visible;
                }
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.NeoStructureM)
                {
                    this.newBukenviewbox.Visibility = Visibility.Visible;
                    this.newBukenLabel.Content = Display.TXT_MITSUMORICODE_TXT;
                    this.bukenCodeViewbox.Visibility = Visibility.Visible;
                }
                #endregion
            }

            return true;
        }

        /// <summary>
        /// バージョンコンボボックスのアイテムを積み込む
        /// </summary>
        private void setVirsionCombo()
        {
            //バージョンコンボ初期化
            version.Items.Clear();
            // Template 0 offers two versions (1 and 2), templates 1 and 205 offer version 1 only,
            // and every other template gets one "no version" entry with value 0. VALUE is always
            // decimal, so version.SelectedValue compares against decimal values such as
            // decimal.Zero.
            switch (((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN)
            {
                case 0:
                    version.Items.Add(new
                    {
                        NAME = Display.TXT_VERSION1_CII,
                        VALUE = 1m,
                    });
                    version.Items.Add(new
                    {
                        NAME = Display.TXT_VERSION2_DAT,
                        VALUE = 2m,
                    });
                    break;
                case 1:
                case 205:
                    version.Items.Add(new
                    {
                        NAME = Display.TXT_VERSION1,
                        VALUE = 1m,
                    });
                    break;
                default:
                    version.Items.Add(new
                    {
                        NAME = Display.TXT_VERSION_NOTHING,
                        VALUE = 0m,
                    });
                    break;
            }
            // The first entry is always selected, so template 0 defaults to version 1 and unknown
            // templates default to 0.
            version.SelectedIndex = 0;
        }

        private void setDispState()
        {
            // HANYO_MEISHO_KBN picks the panel layout. Templates 6, 9, 10 and 202, and any
            // unlisted value, change nothing, so the layout of the previously shown template
            // stays.
            switch (((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN)
            {
                case 6:
                case 9:
                case 10:
                case 202:
                    break;
                case 0:
                    // Only template 0 enables the version combo, matching the two versions
                    // setVirsionCombo gives it.
                    this.version.IsEnabled = true;
                    // The master version, run and skip controls are usable only when the
                    // external-part master file was found at start-up.
                    this.outCompMstVersion.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = true;
                    this.nameUpper.IsEnabled = true;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    // compassFlg picks which header is shown and which of the two subtotal options
                    // is shown. For template 0 exactly one of notImpSubTotal and notImportSubTotal
                    // is visible.
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    notImportSubTotal.Visibility = compassFlg
                        ? Visibility.Collapsed : Visibility.Visible;
                    // The subtotal box moves to row 3 only for template 0; every other branch uses
                    // row 5.
                    Grid.SetRow(subTotalViewBox, 3);

                    // SystemType is compared with the literal 1 here and in each branch below.
                    // Template 0 shows the CINET header and unit conversion and hides the priority
                    // options; the other templates do the reverse.
                    if (((App)Application.Current).SystemType == 1)
                    {
                        motoTeiBoxES.Visibility = Visibility.Collapsed;
                        takeInPlaceHeader2.Visibility = Visibility.Collapsed;
                        ourPriority.Visibility = Visibility.Collapsed;
                        subConPriority.Visibility = Visibility.Collapsed;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Visible;
                        honTaniHenkan.Visibility = Visibility.Visible;
                    }
                    break;
                case 1:
                case 205:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = false;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = true;
                    this.nameUpper.IsEnabled = true;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 2:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = false;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = true;
                    this.nameUpper.IsEnabled = true;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 3:
                case 7:
                case 8:
                case 203:
                case 204:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = false;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    // Templates 3, 7, 8, 203, 204, 4, 5 and 201 show bui and nameUpper but disable
                    // them.
                    this.bui.IsEnabled = false;
                    this.nameUpper.IsEnabled = false;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 4:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = false;
                    this.nameUpper.IsEnabled = false;
                    // Template 4 is the only one that shows the unit-price selectors in place of
                    // the original-estimate boxes. It also shows the summary-line check box.
                    motoTeiBoxCP.Visibility = Visibility.Collapsed;
                    tankaSelectBoxCP.Visibility = Visibility.Visible;
                    motoTeiBoxES.Visibility = Visibility.Collapsed;
                    tankaSelectBoxES.Visibility = Visibility.Visible;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Visible;
                    // Lanlarix alone shows the detail quantity box and the lower name/spec field.
                    // It hides bui and nameUpper with Hidden, so their layout space is kept.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Lanlarix)
                    {
                        meisaiSuryoViewBox.Visibility = Visibility.Visible;
                        bui.Visibility = Visibility.Hidden;
                        nameUpper.Visibility = Visibility.Hidden;
                        meishoKikakuLower.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    }
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 5:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = false;
                    this.nameUpper.IsEnabled = false;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 201:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = false;
                    this.nameUpper.IsEnabled = false;
                    // Template 201 collapses every original-estimate and unit-price box. It shows
                    // the Nes header and the second comment choice only when compassFlg is set.
                    motoTeiBoxCP.Visibility = Visibility.Collapsed;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Collapsed;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    comment2Select.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        ourPriority.Visibility = Visibility.Visible;
                        subConPriority.Visibility = Visibility.Visible;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                case 11:
                    this.version.IsEnabled = false;
                    this.outCompMstVersion.IsEnabled = false;
                    this.action.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.notAction.IsEnabled = this.gaibuBuzaiCdMstExist;
                    this.bui.IsEnabled = true;
                    this.nameUpper.IsEnabled = true;
                    motoTeiBoxCP.Visibility = Visibility.Visible;
                    tankaSelectBoxCP.Visibility = Visibility.Collapsed;
                    motoTeiBoxES.Visibility = Visibility.Visible;
                    tankaSelectBoxES.Visibility = Visibility.Collapsed;
                    takeInPlaceHeaderKen.Visibility = compassFlg
                        ? Visibility.Visible : Visibility.Collapsed;
                    takeInPlaceHeaderNes.Visibility = Visibility.Collapsed;
                    comment2Select.Visibility = Visibility.Collapsed;
                    tekiyoLineCheck.Visibility = Visibility.Collapsed;
                    meisaiSuryoViewBox.Visibility = Visibility.Collapsed;
                    bui.Visibility = Visibility.Visible;
                    nameUpper.Visibility = Visibility.Visible;
                    meishoKikakuLower.Visibility = Visibility.Hidden;
                    notImpSubTotal.Visibility = Visibility.Collapsed;
                    notImportSubTotal.Visibility = Visibility.Collapsed;
                    Grid.SetRow(subTotalViewBox, 5);

                    if (((App)Application.Current).SystemType == 1)
                    {
                        takeInPlaceHeader2.Visibility = Visibility.Visible;
                        // Template 11 differs from template 1 only here: the header stays visible
                        // but both priority options are collapsed.
                        ourPriority.Visibility = Visibility.Collapsed;
                        subConPriority.Visibility = Visibility.Collapsed;
                        takeInPlaceHeaderCINET.Visibility = Visibility.Collapsed;
                        honTaniHenkan.Visibility = Visibility.Collapsed;
                    }
                    break;
                default:
                    break;
            }

            // This runs for every template, including those that change nothing above. So the new
            // estimate number fields appear whenever the option is ShisanniMitsumori.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ShisanniMitsumori)
            {
                this.newBukenviewbox.Visibility = Visibility.Visible;
                this.newBukenLabel.Content = Display.TXT_MITSUMORICODE_TXT;
                this.bukenCodeViewbox.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 外部部材CDマスターの選択Comboの内容を更新する
        /// </summary>
        /// <returns>TRUE：正常終了、FALSE：失敗</returns>
        private async Task<bool> setOutCompMstVersionComboAsync()
        {
            // The master version combo is no longer filled, because the master location is fixed.
            // This always returns true.
            return await Task.Run(() =>
            {
                //如何なる条件であっても固定としてbase\部材フォルダに強制で固定されるので、「外部部材CDマスタ」にitemを積む処理を辞める。
                return true;
            });
        }
    }
}
