// Out of the build: another version of initDataAsync (GcConstant, DaoConst, ShisanHandler, the outside-company master files of another product).
// They repeat what the program's own pieces do: the program's initDataAsync reads the data formats and import sources with getHanyoNameList (.GetHanyoNameList).
// Its name has words added, so the initDataAsync that initAsync (.InitAsync) calls is not this one.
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
    public partial class D000_010_DataImport
    {
        /// <summary>
        /// データ取込画面を初期化します。
        /// </summary>
        /// <returns>初期化が成功したか示すValue</returns>
        private async Task<bool> initDataByOutCompMstAsync()
        {
            // In CINET mode only the window title is set, and true is returned with no lists
            // loaded and no controls changed.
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
                    gaibuBuzaiCdMstExist = this.getFile(((App)Application.Current).ExePath);
                    GaibuBuzaiCodeMstConnection.K_GaibuCdData_ACCDBConnector.BaseDir =
                        PathUtil.getFilePath(((App)Application.Current).ExePath);
                }

                //変換処理区分
                ArrayList dataTypeArray = new ArrayList();
                // In barcode mode nothing is added, so the list stays empty and a zero-length
                // array goes to getHanyoName.
                if (!(bool)((App)Application.Current).MITSUMORI_BARCODE)
                {
                    // The order of these Add calls sets the order of the DataType values in the
                    // array passed to getHanyoName.
                    dataTypeArray.Add(DataType.CP014);
                    dataTypeArray.Add(DataType.CP010);
                    dataTypeArray.Add(DataType.CP011);
                    dataTypeArray.Add(DataType.ES002);
                    dataTypeArray.Add(DataType.ES008);
                    // CI005 and CI002 are only offered when the system type is not PUB.
                    if (((App)Application.Current).SystemType != GcConstant.SYSTEM_TYPE_PUB)
                    {
                        dataTypeArray.Add(DataType.CI005);
                        dataTypeArray.Add(DataType.CI002);
                    }
                    dataTypeArray.Add(DataType.KP021);
                    dataTypeArray.Add(DataType.CI006);

                    // Under ENSYS the first company-number test needs the number to be within
                    // BORDER_A up to BORDER_B, so its other ranges add nothing. When that test and
                    // the convert check both pass, HJ001 is added twice.
                    var kaishaNo = UserInfoManager.userInfo.KAISHA_NO;
                    #region システム種別による取込区分
                    //対象システム以外のシステムであれば
                    if (((App)Application.Current).SystemType != GcConstant.SYSTEM_TYPE_ENSYS)
                    {
                        // Every system type other than ENSYS gets HJ001, HJ002 and GCGC02
                        // unconditionally. For a type that is neither PUB nor ENSYS, this gives 12
                        // entries in all.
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

                DataType[] strArray = new DataType[dataTypeArray.Count];

                for (int ix = 0; ix < dataTypeArray.Count; ix++)
                {
                    strArray[ix] = (DataType)dataTypeArray[ix];
                }

                //HANYO_1：STD_EXCEL
                UdtHanyoNameRet[] udtHanyoNameRetArray =
                    ShisanHandler.getHanyoName(strArray);

                // A null or empty template list stops initialisation. The window is closed first,
                // then the convert-fail warning is shown and logged, and false tells the caller
                // not to go on.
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
                // The templates returned become the data-format choices.
                dataType.ItemsSource = udtHanyoNameRetArray;
                // Preselects the template whose company number, HANYO_2 and HANYO_5 match the
                // system company number, the system user number and the current system type.
                // Array.Find yields null when none matches, which leaves no selection.
                dataType.SelectedItem = Array.Find(
                        udtHanyoNameRetArray, e =>
                        e.KAISHA_NO == DaoConst.SYSTEM_KAISHA_NO &&
                        e.HANYO_2 == DaoConst.SYSTEM_USER_NO.ToString() &&
                        e.HANYO_5 == ((App)Application.Current).SystemType);

                //バージョンの初期化
                setVirsionCombo();

                // Only assigned inside the outside-component option branch below.
                UdtHanyoNameRet[] outCompMstInfoRetArray;
                //外部部材CDマスターの取得
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.GaibuBuzai ||
                    ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.HYBRID)
                {
                    //外店設定・価格条件分岐処理
                    var kaishaNo = UserInfoManager.userInfo.KAISHA_NO;

                    // The query takes an array of conditions, and here it holds exactly one.
                    UdtHanyoName[] udtHanyoNameArray = new UdtHanyoName[1];
                    udtHanyoNameArray[0] = new UdtHanyoName();
                    //条件：外店設定、価格条件と不一致又は登録無し（コードが100）
                    udtHanyoNameArray[0].HANYO_MEISHO_KBN = OutCompFilter.KAISHA_NO_GAITEN;
                    // The exclusion clause removes the BORDER_A to BORDER_B range, so under ENSYS
                    // this only switches the filter for numbers within BORDER_B up to BORDER_C.
                    if (((App)Application.Current).SystemType == GcConstant.SYSTEM_TYPE_ENSYS &&
                        ((kaishaNo >= GcConstant.KAISHA_NO_BORDER_A && kaishaNo < GcConstant.KAISHA_NO_BORDER_B) || //1000番台
                            (kaishaNo >= GcConstant.KAISHA_NO_BORDER_B && kaishaNo < GcConstant.KAISHA_NO_BORDER_C)) && //2000番台
                        !(kaishaNo >= GcConstant.KAISHA_NO_BORDER_A &&   //200XXXXXXの外店ではない
                            kaishaNo < GcConstant.KAISHA_NO_BORDER_B))
                    {
                        //設定が工作社外店のままで外部部材未登録のため、マスタ検索に失敗する事象があるため、HANYO_MEISHO_KBN回りの値を再設定する
                        udtHanyoNameArray[0].HANYO_MEISHO_KBN = OutCompFilter.KAISHA_NO_KOUSAKU_TOSEN;
                    }
                    udtHanyoNameArray[0].HANYO_2 = DaoConst.SYSTEM_USER_NO.ToString();

                    // Fetches the OC001 rows that match the single condition built above.
                    outCompMstInfoRetArray = ShisanHandler.getHanyoNameInfo(
                        DataType.OC001, udtHanyoNameArray);

                    // The master-file check comes after the query, so a missing file still ends
                    // initialisation with the same close, warning and false result as an empty
                    // template list.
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
                    // Both flags compare the same BLOCK_CONFIG field, so at most one of them can
                    // be true when the two constants differ.
                    this.isCreateComp =
                        (blockRet.Item1.BLOCK_CONFIG == CommonConst.BLOCK_CONFIG_COMP);
                    this.isCreateBack =
                        (blockRet.Item1.BLOCK_CONFIG == CommonConst.BLOCK_CONFIG_MK);
                    // Each checkbox is checked only when its flag equals FLG_ON, and any other
                    // value leaves it unchecked.
                    insurance.IsChecked = blockRet.Item1.TAKEIN_HOKENKEI == CommonConst.FLG_ON;
                    exclusive.IsChecked = blockRet.Item1.TAKEIN_SENMON == CommonConst.FLG_ON;
                    // The version text is only filled when a master path is set and the revision
                    // array is not null.
                    if (!string.IsNullOrEmpty(OutCompMstPath))
                    {
                        if (OutCompMstRevisionArray != null)
                        {
                            // Only element 0 is shown, so the array needs at least one entry: an
                            // empty array throws IndexOutOfRangeException. The "{0}" format gives
                            // the element's string form, or an empty string for null.
                            System.Text.StringBuilder latestRevision =
                                new System.Text.StringBuilder();
                            latestRevision.AppendFormat(
                                "{0}", OutCompMstRevisionArray[0]);
                            outCompMstVersion.Text = latestRevision.ToString();
                        }
                    }

                }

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
                    // Barcode mode forces the invoice import category and clears and disables the
                    // format, version and outside-component master selectors.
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

                    // These fields do not apply to barcode import, so they are collapsed.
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

                    // Grid rows are zero-based, so this places the subtotal box in the fourth row.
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
                    // Outside barcode mode the outside-component master box is emptied, and it and
                    // the code-master item are disabled.
                    outCompMstVersion.Text = string.Empty;
                    ((System.Windows.FrameworkElement)this.outCompMstVersion).IsEnabled = false;
                    ((System.Windows.FrameworkElement)this.OutCompCodeMstItem).IsEnabled = false;
                }


                //新見積番号（ネオ構造は品番）表示・非表示
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.PartialM)
                {
                    this.newBukenviewbox.Visibility = Visibility.Visible;
                    this.newBukenLabel.Content = Display.TXT_BUKEN_NEW;
                    newBukenLabel.SetResourceReference(TextBlock.TextProperty, "TXT_BUKEN_NEW");
                    this.bukenCodeViewbox.Visibility = Visibility.Visible;
                }
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.NeoStructureM)
                {
                    // NeoStructureM shows the same box labelled with the estimate-code text
                    // instead. Both checks compare the same OptionCode, so at most one applies.
                    this.newBukenviewbox.Visibility = Visibility.Visible;
                    this.newBukenLabel.Content = Display.TXT_MITSUMORICODE_TXT;
                    this.bukenCodeViewbox.Visibility = Visibility.Visible;
                }
                #endregion
            }

            // Reached by every path that does not fail, including CINET mode.
            return true;
        }

    }
}
