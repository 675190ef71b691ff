using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Presenters;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_CLIENT_CUSTOM;
using System.Data;
using Microsoft.Win32;
using GC_CLIENT_CUSTOM;
using System.Linq;
using System.Runtime.CompilerServices;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_CUSTOM;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件一覧
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// 諸経費情報を取得
        /// </summary>
        /// <remarks>2019/05/24 追加 定義変更による修正対応</remarks>
        /// <param name="ProjectNo"></param>
        /// <returns></returns>
        private async Task<UdtTotalShokeihi> getTotalShokeihiAsync(int? ProjectNo)
        {
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<UdtTotalShokeihi>(CommonConst.SERVICE_NAME, CommonConst.METHOD_NAME_GetTotalShokeihi,
                new WsGetKingakuShukeiIkkatsu
                {
                    PROJECT_NO = ProjectNo
                });

        }
        /// <summary>
        /// 外部システムからのデータ取込処理
        /// </summary>
        private async void callDataImport(int gaibuSystemKbn)
        {
            try
            {
                await this.RunProgressAsync(async () =>
                {
                    string imp_log = await ProjectDataIOController.Instance.ImportProjectDataAsync(gaibuSystemKbn);

                    //TOBE取込時は案件検索で表示したBE案年度のみ有効
                    if (ENV_UTIL.Env.GAIBU_SYSTEM_NO_TO_BE == gaibuSystemKbn)
                    {
                        // TOBE import covers only the BE project that is on screen now, while BCS
                        // import covers the VE/BE year set in the project search, so the closing
                        // note differs by system.
                        imp_log += $"{Environment.NewLine}※TOBEの取込処理は、現在表示されているBE案プロジェクトが対象です。";
                    }
                    else
                    {
                        imp_log += $"{Environment.NewLine}※BCSの取込処理は、案件検索のプロジェクトを選択するプロジェクト名で指定されているVE/BE年度が対象です。";
                    }
                    imp_log += $"{Environment.NewLine}※対象年度以外を取込む場合は取込み対象年度を事前に変更してください。";

                    UdtMessageResult retInf =
                        await KstMessageBox.AskAsync(imp_log);

                    // Cancelling the prompt skips the screen reload only; the import has already
                    // run by this point.
                    if (!retInf.IsOK)
                    {
                        return;
                    }

                    //画面再読み込み
                    this.btn_Refresh(null, null);

                }, CommonConstant.DISPLAYDATA_ACQUIRED_MESSAGE).ConfigureAwait(true);

            }
            catch (CommonException ex)
            {
                // Service and network errors show only their message, while any other exception
                // goes to the common handler.
                KstMessageBox.Error(ex.Message);
            }
            catch (WebException ex)
            {
                KstMessageBox.Error(ex.Message);
            }
            catch (Exception ex)
            {
                ExceptionProc(ex);
            }
        }

        /// <summary>
        /// 外部システムへのデータ出力処理
        /// </summary>
        private async void callDataExport(int gaibuSystemKbn)
        {
            try
            {
                await this.RunProgressAsync(async () =>
                {
                    string message = "";
                    string title = "";

                    //システム区分の設定
                    switch (gaibuSystemKbn)
                    {
                        //BCS出力
                        case ENV_UTIL.Env.GAIBU_SYSTEM_NO_BCS:
                            message = "案件情報をBCSに出力します。よろしいですか？";
                            title = "BCS出力";
                            break;

                        //TOBE出力
                        case ENV_UTIL.Env.GAIBU_SYSTEM_NO_TO_BE:
                            message = "案件情報をTOBEに出力します。よろしいですか？";
                            title = "TOBE出力";
                            break;
                        default:
                            // An unknown system code returns without a prompt, so only BCS and
                            // TOBE can be exported.
                            return;
                    }

                    UdtMessageResult retInf =
                        await KstMessageBox.AskAsync(message);

                    if (!retInf.IsOK)
                    {
                        return;
                    }

                    WsDatateikyoRet exportDataRet =
                        await getExportData();
                    // Export goes ahead only when the server reports success; otherwise its
                    // message is shown and nothing is exported.
                    if(exportDataRet.Ret.RET == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.SUCCESS)
                    {

                        // This progress run sits inside the outer RunProgressAsync, so the export
                        // runs with the progress display shown twice.
                        await this.RunProgressAsync(async () =>
                        {
                            string imp_log =
                                await ProjectDataIOController.Instance.ExportProjectDataAsync(gaibuSystemKbn, exportDataRet);

                            await KstMessageBox.AskAsync(imp_log);

                            // A null project number is passed, so the history record is written
                            // without a specific project after the export.
                            await this.setBukenRireki(null);

                            //画面再読み込み
                            this.btn_Refresh(null, null);

                        }, CommonConstant.DISPLAYDATA_ACQUIRED_MESSAGE).ConfigureAwait(true);

                    }
                    else
                    {
                        KstMessageBox.Error(exportDataRet.Ret.MESSAGE);
                    }


                }, CommonConstant.DISPLAYDATA_ACQUIRED_MESSAGE).ConfigureAwait(true);

            }
            catch (CommonException ex)
            {
                KstMessageBox.Error(ex.Message);
            }
            catch (WebException ex)
            {
                KstMessageBox.Error(ex.Message);
            }
            catch (Exception ex)
            {
                ExceptionProc(ex);
            }
        }

        //**********************************************
        /// <summary>
        /// 開いている総括表用帳票のウィンドウを探す
        /// </summary>
        /// <returns></returns>
        private object getOpendSokatsuHyo()
        {
            // Returns the first owned window of any summary-sheet type, or null if none of them is
            // open, so a caller can reuse or focus that window instead of opening a second one.
            foreach (Window w in this.OwnedWindows)
            {
                if (w is N010_010_SelectSokatsu)
                {
                    return w;
                }
                if (w is N010_020_SetArarieki)
                {
                    return w;
                }
                if (w is N010_030_SetTandokuHeiretsu)
                {
                    return w;
                }
                if (w is N010_040_SetIchiran)
                {
                    return w;
                }
                if (w is N010_050_SetTobetsu)
                {
                    return w;
                }
                if (w is N010_060_SetTobetsuUchiwake)
                {
                    return w;
                }
            }
            return null;
        }
        /// <summary>
        /// 概要分析Excel出力(案件一覧)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void printGaiyoBukken_Click(object sender, RoutedEventArgs e)
        {
            UdtIOProjectBukenInf_List udtIOProjectBukenInf_List = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;
            await this.RunProgressAsync(async () =>
            {
                // With no row selected, nothing is printed and no message appears.
                if (udtIOProjectBukenInf_List != null)
                {

                    //対象の案件が無い場合 終了
                    if (udtIOProjectBukenInf_List.BUKEN_NO == null)
                    {
                        // A row with no project number is treated as an error, and
                        // RunProgressAsync is expected to report it to the user.
                        throw new ApplicationException("対象の案件が存在しません。");
                    }
                    // A calc_kbn of -1 asks the server for every earlier overview analysis rather
                    // than one calculation.
                    var dataFormat = await getGaiyoBunsekiInf(udtIOProjectBukenInf_List.BUKEN_NO.Value, -1);    //前回以前の概要分析全てを出力する
                    //概要分析出力
                    N150_010_GaiyoBunseki_Create xlsxCreate = new N150_010_GaiyoBunseki_Create(udtIOProjectBukenInf_List, dataFormat);
                    xlsxCreate.Execute();


                }
            }, CommonConstant.DISPLAYDATA_ACQUIRED_MESSAGE).ConfigureAwait(true);


        }
        /// <summary>
        /// 概要分析比較Excel出力(案件一覧)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printGaiyoBukkenCompare_Click(object sender, RoutedEventArgs e)
        {

            // The comparison window is modal and owned by this screen, so it closes along with it
            // and blocks input to it while open.
            C150_010_GaiyoBunsekiHikaku window = new C150_010_GaiyoBunsekiHikaku(this.TopNode, false, null);
            window.Owner = this;
            window.ShowDialog();
        }

        /// <summary>
        /// Spreadの列のフィルタリスト生成が完了時の処理(対象列がnullを取る場合､「空白」へ変更する)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ItemsPresenter_Loaded(object sender, RoutedEventArgs e)
        {
            AutoFilterPanel panel = (AutoFilterPanel)sender;
            // Null項目に対して文字列を設定する
            foreach (AutoFilterItem item in panel.Items)
            {
                // An item with null text would make the Length call in the Max below and in the
                // later sort throw.
                if (item.DisplayText == null)
                    item.DisplayText = "";
            }
            // 文字長で最長の長さを取得
            int maxlen = panel.Items.Max(x => x.DisplayText.Length);

            // The filter list is replaced by a copy sorted by value for numeric text;
            // retFilterList repeats the null-to-empty step itself, so it does not rely on the loop
            // above.
            panel.Items = await retFilterList(panel.Items);
        }
        /// <summary>
        /// フィルター行の数値考慮のため（ソート処理時に文字列で比較してるため右寄せ!!!）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private async Task<IEnumerable<AutoFilterItem>> retFilterList(IEnumerable<AutoFilterItem> list)
        {
            // Null項目に対して文字列を設定する
            foreach (AutoFilterItem item in list.Where(i => i.DisplayText == null))
            {
                item.DisplayText = "";
            }
            // 文字長で最長の長さを取得
            int maxlen = list.Max(x => x.DisplayText.Length);
            return
                list.OrderBy(x => x.DisplayText.PadLeft(maxlen, '0')); // 左方向を'0'パディング。ソートはマイナスは無視する。PadLeft(右寄せ)
        }

        /// <summary>
        /// VE案件一覧連動出力処理
        /// </summary>
        public void veAnkenExecute()
        {
            //環境変数(海装機の場合はコードを仕様書上の値を出力)
            bool env_path = Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS;

            try
            {
                //海装値で出力の為にオンにしておく
                Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = true;
                Properties.Settings.Default.Save();

                // The selected row is read after the flag is turned on, so the finally block
                // restores and saves the earlier value on every path, including no selection and
                // exceptions.
                UdtIOProjectBukenInf_List udtIOProjectBukenInf_List = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;

                //選択の場合は処理
                if (udtIOProjectBukenInf_List != null)
                {
                    //対象の案件が存在すれば処理
                    if (udtIOProjectBukenInf_List.BUKEN_NO.HasValue)
                    {
                        //Excel出力ウィンドウの表示
                        C140_VE_Search window = new C140_VE_Search(udtIOProjectBukenInf_List);
                        window.Owner = this;
                        window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        window.WindowState = WindowState.Maximized;
                        // ShowDialog blocks until the window is closed, so the setting stays
                        // switched on for the whole time the window is in use and is put back only
                        // after it closes.
                        window.ShowDialog();

                    }
                }
            }
            finally
            {
                //環境変数を元に戻しておく
                Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = env_path;
                // Restores the value captured before the try, so a setting that was already true
                // stays true and one that was false goes back to false.
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// 案件情報を更新
        /// </summary>
        /// <param name="bukenInf">更新する案件情報</param>
        /// <returns></returns>
        private async Task<UdtBukenInf> updateProjectBukenAsync(UdtBukenInf bukenInf)
        {
            return await CommonControllerConst.Instance.BaseEndPointUrl.CallUrl<UdtBukenInf>
                (CommonConstant.BCS_SERVICE_NAME, CommonConstant.BCS_UPDATE_PROJECT_BUKEN, bukenInf);

        }
        /// <summary>
        /// 物件設定を取得
        /// </summary>
        /// <returns></returns>
        private async Task<UdtIOBukenSetei> getBukenSeteiAsync()
        {
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl.CallUrl<UdtIOBukenSetei>(CommonConstant.SERVICE_NAME, CommonConstant.BCS_GET_BUKEN_SETTEI);
        }

        /// <summary>
        /// 物件設定の更新
        /// </summary>
        /// <param name="ioBukenSetei"></param>
        /// <returns></returns>
        private async Task<bool> updateBukenSeteiListAsync(UdtIOBukenSetei ioBukenSetei)
        {
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl.CallUrl<bool>(CommonConstant.SERVICE_NAME, CommonConstant.BCS_UPD_BUKEN_SETTEI, ioBukenSetei);
        }
        /// <summary>
        /// 指定した整理番号の世帯リストを取得
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getSedaiKanriListAsync(UdtBukenInf bukenInf)
        {
            WsGetSedaiKanri prm = new WsGetSedaiKanri(bukenInf);

            return
                await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl.CallUrl<List<UdtSedaiKanriRet>>(new LibClientServiceTypeEnum[] { LibClientServiceTypeEnum.EscompassCommon, LibClientServiceTypeEnum.EscompassClient }, CommonConstant.BCS_GET_SEDAI_KANILST, prm);
        }

        /// <summary>
        /// 定型区分用のマスタデータ取得(世代リスト)
        /// </summary>
        private async Task<IEnumerable<UdtSedaiRet>> setTeikakeMasterComboAsync()
        {
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl.CallUrl<List<UdtSedaiRet>>(new LibClientServiceTypeEnum[] { LibClientServiceTypeEnum.EscompassCommon, LibClientServiceTypeEnum.EscompassClient }, CommonConstant.BCS_GET_SEDAI_LIST, new WsGetSedaiList
            {
                MST_KBN = (int)CommonConstant.MasterKbnKey.TEIKKE
            });
        }

        /// <summary>
        /// 歴登戸チェックのあるマスタデータを取得する
        /// </summary>
        /// <param name="ioPbInf"></param>
        /// <returns></returns>
        private async Task<WsKagamiYokosho> getMstDataAsync(UdtIOProjectBukenInf_List ioPbInf)
        {
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<WsKagamiYokosho>(new LibClientServiceTypeEnum[] { LibClientServiceTypeEnum.EscompassClient, LibClientServiceTypeEnum.EscompassCommon }, CommonConstant.GET_MST_DATA, ioPbInf);
        }

        /// <summary>
        /// 画面座標と鏡表データを宛名・貼付に登録する
        /// </summary>
        /// <param name="kagamiYokosho">鏡表</param>
        /// <returns></returns>
        private async Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> updateKagamiData(WsKagamiYokosho kagamiYokosho)
        {
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl.CallUrl<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT>(new LibClientServiceTypeEnum[] { LibClientServiceTypeEnum.EscompassClient, LibClientServiceTypeEnum.EscompassCommon }, CommonConstant.BCS_UPDATE_KAGAMI, kagamiYokosho);
        }

        /// <summary>
        /// 世帯リストを取得する処理
        /// </summary>
        private async Task<IEnumerable<UdtSedaiRet>> getSedaiList(int mstKbn)
        {
            IEnumerable<UdtSedaiRet> ret = await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<List<UdtSedaiRet>>(new LibClientServiceTypeEnum[] {
                    LibClientServiceTypeEnum.EscompassCommon,
                    LibClientServiceTypeEnum.EscompassClient
                }, CommonConst.BCS_GET_SEDAI_LIST,
                new WsGetSedaiList
                {
                    MST_KBN = mstKbn
                });
            return ret;
        }

        /// <summary>
        /// Excel出力用電算番号リストを取得する
        /// N022読み込みデータ更新で使用する
        /// </summary>
        /// <returns></returns>
        private async Task<WsDatateikyoRet> getExportData()
        {
            return await CommonControllerConst.Instance.BaseEndPointUrl
                .CallUrl<WsDatateikyoRet>(
                    new LibClientServiceTypeEnum[] {
                        LibClientServiceTypeEnum.EscompassCommon,
                        LibClientServiceTypeEnum.EscompassClient
                    },
                    CommonConstant.BCS_GET_EXPORT_DATSTEIKYO);
        }
        /// <summary>
        /// 種目マスタを取得して返す
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getMstShumokuAsync(int? sedaiNo)
        {
            return await CommonControllerConst.Instance.BaseEndPointUrl
                  .CallUrl<List<UdtMstShumoku>>(
                      CommonConst.SERVICE_NAME,
                      CommonConst.GET_MST_SHUMOKU,
                      sedaiNo);
        }
        /// <summary>
        /// 科目マスタを取得して返す
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamoku>> getMstKamokuAsync(int? sedaiNo)
        {
            return await CommonControllerConst.Instance.BaseEndPointUrl
                .CallUrl<List<UdtMstKamoku>>(CommonConst.SERVICE_NAME, CommonConst.GET_MST_KAMOKU, sedaiNo);
        }

        /// <summary>
        /// 細目マスタを取得して返す
        /// 世代で絞り込み(世代なしの場合は、すべて取得する)
        /// 結果の並びは、科目CDの昇順
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getMstSaimokuAsync(int? sedaiNo)
        { 
        return await CommonControllerConst.Instance.BaseEndPointUrl
            .CallUrl<List<UdtMstSaimoku>>(CommonConst.SERVICE_NAME,
            CommonConst.GET_MST_SAIMOKU, sedaiNo
            );
        }


        /// <summary>
        /// 指定した案件データをデータベースから削除する
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        private async Task<bool> deleteBukenInf(WsIOProjectBuken bukenInf)
        {
            return await ClientAction.Instance.BaseEndPointUrl
                .CallUrl<bool>(new LibClientServiceTypeEnum[] {
                    LibClientServiceTypeEnum.EscompassCommon,
                    LibClientServiceTypeEnum.EscompassClient
                },
                CommonConstant.GET_DELETE_BUKEN, bukenInf);
        }
        /// <summary>
        /// 履歴のクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void RecentBukenItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            UdtBukenInf bukenInf = new UdtBukenInf();
            SYMETEC_COMMON_LIB.Controller.MenuItem mItem = (SYMETEC_COMMON_LIB.Controller.MenuItem)sender;

            //案件情報1件取得
            await this.RunProgressAsync(async () =>
            {
                // The menu item header holds the project number as text; Convert.ToInt32 throws if
                // the header is not a number.
                bukenInf = await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                                .CallUrl<UdtBukenInf>(CommonConst.SERVICE_NAME, CommonConst.GET_BUKENINF, Convert.ToInt32(mItem.Header));
            }).ConfigureAwait(true);

            //取得した案件情報が0じゃなく、
            //権限チェック処理で処理可能であれば画面遷移する
            if (bukenInf != null)
            {
                //権限チェック
                if (K_ESCOMPASS_CLIENT.Common.Controller.CommonController.Instance
                            .HasCommitPermision(
                                bukenInf.PROJECT_NO.Value, bukenInf.VERSION_NO.Value, Convert.ToInt32(mItem.Header), false))
                {
                    //C010_020に遷移する処理
                    _KeyChanging(Parent, null);
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            //登録されていた案件の他の項目を取得する
            setBukenRireki(Convert.ToInt32(mItem.Header));

            //画面の切り替え
            this.btn_Refresh(null, null);
        }


    }
}
