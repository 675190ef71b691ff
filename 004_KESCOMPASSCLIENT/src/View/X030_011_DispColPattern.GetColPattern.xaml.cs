/*
 * Loads a column-display pattern from a web service and spreads its detail and header rows across
 * this window's paired uchiwake and meisai grids; also adds and deletes patterns. getColPattern
 * first saves pending edits when updateFlg is set, then requests the pattern for this screen and
 * login. It marks the returned rows for update, hooks their change events and binds the grids.
 * Whatever the outcome, its finally block records the selected pattern and resets the grid
 * cursors. DelProc removes the selected pattern from a copy of the list and renumbers the rest. It
 * then sends the list with the removed pattern appended under a delete code, and reloads through
 * setColPatternAsync.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.Base;
using Microsoft.VisualBasic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X030_011_DispColPattern.xaml の相互作用ロジック
    /// </summary>
    public partial class X030_011_DispColPattern : KXamRibbonWindow
    {
        /// <summary>
        /// 表示切替パターンを取得します。
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<bool> getColPattern()
        {
            // The try holds no catch, so an exception from the save, the request or Enum.Parse
            // still passes through the finally block before it reaches the caller.
            try
            {
                // Unsaved edits are written before the reload replaces the bound collections. A
                // failed save only shows a message, and loading goes on, so those edits can be
                // lost.
                if (this.updateFlg)
                {
                    if (await DispMasterSave() != CommonConstant.RESULT.OK)
                    {
                        MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }

                // 表示切替パターン一覧取得Webサービス
                WsDispColPatternPrm wsPrm = new WsDispColPatternPrm()
                {
                    LoginId = ((App)System.Windows.Application.Current).loginInfo.userId
                    ,
                    GamenId = "E010_010"

                };

                // A pattern number set on the window takes priority; otherwise the value selected
                // in the pattern selector is used, and that value may be null.
                if (this.patternNo != null)
                {
                    //画面からの場合
                    wsPrm.ColPtnNo = this.patternNo;
                }
                else
                {
                    //ExcelExportからの場合
                    wsPrm.ColPtnNo = (long?)this.pattern.SelectedValue;
                }

                //スポットの場合
                if(((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.SPOT)
                {
                    //スポットの場合の名前空間は、グローバル設定
                    if(this.GamenMode == 0)
                    {
                        // For the SPOT option in GamenMode 0, the fixed setting name replaces the
                        // user's login ID assigned above, so the shared pattern is read instead of
                        // the user's own.
                        wsPrm.LoginId = "(DEFAULT_SETTING)";
                    }
                }

                EsHttpClient wsApi = EsHttpClient.Instance;

                //ｵﾌﾟｼｮﾝｺｰﾄﾞを設定します。
                wsPrm.Option_Cd = KengenUtility.GetOptionCode();
                // サービスのレスポンスメッセージ
                using (HttpResponseMessage response = await wsApi.SendRequestAsync(this, "X030_DispColPattern.svc/GetColPatternInf", wsPrm))
                {
                    // ステータスコードを取得
                    string status = ServiceUtility.GetStatus(response);

                    // Only SQL_ERROR counts as failure here; any other status that parses goes on
                    // to read the body. A status string that names no member of the enum makes
                    // Enum.Parse throw.
                    if ((ServiceStatusConstant.X030_GET_COL_PATTERN_INF)Enum.Parse(typeof(ServiceStatusConstant.X030_GET_COL_PATTERN_INF), status) == ServiceStatusConstant.X030_GET_COL_PATTERN_INF.SQL_ERROR)
                    {
                        MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        // Returning false still runs the finally block, which resets the grid
                        // cursors over whatever was bound before.
                        return false;
                    }
                    else
                    {
                        // レスポンスからオブジェクトを取得
                        WsDispColPatternInf wsRes = ServiceUtility.GetResponseObject<WsDispColPatternInf>(response);

                        //パターン複写からの実行時にデフォルトパターンが含まれてしまう場合があるため、
                        //無条件でパターンマスタのパターンが含まれるデータを取得後検索を行い
                        //デフォルトパターンをリストから削除
                        if(((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.COPY_OF_PATTERN)
                        {
                            // Unless the option is COPY_OF_PATTERN, the rows with COL_PTN_NO
                            // greater than zero and those equal to zero are collected so that they
                            // can be removed from a full copy.
                            List<UdtIOColumnPatternDetail> colPatternDetailList = new List<UdtIOColumnPatternDetail>();
                            List<UdtIOColumnPatternDetail> target = wsRes.ColPatternDetailList.ToList();

                            //取得したデータのうち、パターンマスタのパターンが選択された物をデータに追加
                            colPatternDetailList.AddRange(wsRes.ColPatternDetailList.Where(x => x.COL_PTN_NO > 0));
                            //取得したデータのうち、新規作成ファイルのパターンが選択された物をデータに追加
                            colPatternDetailList.AddRange(wsRes.ColPatternDetailList.Where(x => x.COL_PTN_NO == 0));
                            //取得したデータから追加した分のデータを削除
                            foreach (UdtIOColumnPatternDetail delData in colPatternDetailList)
                            {
                                // After the removals, target keeps only rows whose COL_PTN_NO is
                                // neither positive nor zero. For example, rows numbered 3, 0 and
                                // -1 leave only the -1 row.
                                target.Remove(delData); 
                            }
                            //データを0,1で構成されたものから取得したデータに置き換え
                            wsRes.ColPatternDetailList = target;

                            // The header list is filtered the same way as the detail list, so the
                            // two stay consistent.
                            List<UdtIOColumnPatternHeader> colPatternHeaderList = new List<UdtIOColumnPatternHeader>();
                            List<UdtIOColumnPatternHeader> columnNameTarget = wsRes.ColPatternHeaderList.ToList();

                            //取得したデータのうち、パターンマスタのパターンが選択された物をデータに追加
                            colPatternHeaderList.AddRange(wsRes.ColPatternHeaderList.Where(x => x.COL_PTN_NO > 0));
                            //取得したデータのうち、新規作成ファイルのパターンが選択された物をデータに追加
                            colPatternHeaderList.AddRange(wsRes.ColPatternHeaderList.Where(x => x.COL_PTN_NO == 0));
                            //取得したデータから追加した分のデータを削除
                            foreach (UdtIOColumnPatternHeader delData in colPatternHeaderList)
                            {
                                columnNameTarget.Remove(delData);
                            }
                            //データを0,1で構成されたものから取得したデータに置き換え
                            wsRes.ColPatternHeaderList = columnNameTarget;
                        }

                        //選択されてたパターン明細を取得
                        this.selectedDetail = new ObservableCollection<UdtIOColumnPatternDetail>(wsRes.ColPatternDetailList.Where(x=>(bool)x.IS_SELECTED));
                        // Only rows whose IS_SELECTED flag is true are kept. Each one is marked
                        // "U" and wired to propertyChanged, so later edits can be tracked and
                        // saved as updates.
                        foreach(var data in this.selectedDetail)
                        {
                            data.UPDATE_CD = "U";
                            data.PropertyChanged += propertyChanged;
                        }

                        // Each set call runs before the binding or refresh that uses the field it
                        // fills, so the grids never show the previous pattern's collections.
                        setUchiwakeSelectedDetail();

                        //内訳の一覧表示設定を一覧表示設定からに設定し、内訳一覧表示設定_SPREADを設定します。
                        refreshSettingSpread(uchiwakeSettingSpread, uchiwakeSelectedDetail);

                        setMeisaiSelectedDetail();
                        refreshSettingSpread(meisaiSettingSpread, meisaiSelectedDetail);

                        setUchiwakeDispColumnDetail();
                        uchiwakeDispColumn_Spread.ItemsSource = uchiwakeDispColumnDetail;

                        setMeisaiDispColumnDetail();
                        meisaiDispColumn_Spread.ItemsSource = meisaiDispColumnDetail;

                        // Both Culc info calls come before the two Culc detail calls.
                        setUchiwakeCulcColumnInf();
                        setMeisaiCulcColumnInf();

                        setUchiwakeCulcColumnDetail();
                        uchiwakeCulcColumn_Spread.ItemsSource = uchiwakeCulcColumnDetail;

                        setMeisaiCulcColumnDetail();
                        meisaiCulcColumn_Spread.ItemsSource = meisaiCulcColumnDetail;

                        // Headers also receive the "U" code and the change handler, so edits to
                        // display names are tracked like edits to the detail rows.
                        selectedColHeader = wsRes.ColPatternHeaderList;
                        foreach(var data in selectedColHeader)
                        {
                            data.UPDATE_CD = "U";
                            data.PropertyChanged += propertyChanged;
                        }
                        // Headers are split by COL_TYPE into two arrays for the two name grids. A
                        // header of any other type is bound to neither grid.
                        uchiwakeSelectedColHeader = selectedColHeader.Where(x => x.COL_TYPE == ClientConstant.COL_TYPE.UCHIWAKE).ToArray();
                        uchiwakeDispName_Spread.ItemsSource = uchiwakeSelectedColHeader;
                        meisaiSelectedColHeader = selectedColHeader.Where(x => x.COL_TYPE == ClientConstant.COL_TYPE.MEISAI).ToArray();
                        meisaiDispName_Spread.ItemsSource = meisaiSelectedColHeader;

                        return true;
                    }
                }

            }
            finally
            {
                // This runs on success, on SQL error and on exception alike, so selectedColPtn
                // always follows the selector. DelProc later relies on that field.
                selectedColPtn = (UdtIOColumnPattern)pattern.SelectedItem;

                // Each grid's current cell is moved to the first column of its current row, so
                // every grid starts at the left edge after a load.
                uchiwakeDispColumn_Spread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                meisaiDispColumn_Spread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                uchiwakeCulcColumn_Spread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                meisaiCulcColumn_Spread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                uchiwakeDispName_Spread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                meisaiDispName_Spread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                uchiwakeSettingSpread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
                meisaiSettingSpread.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
            }
        }

        /// <summary>
        /// パターンの追加を行います。
        /// </summary>
        private async void RegistProc()
        {
            // パターン登録画面表示
            var X030_020_RegistColPattern = new X030_020_RegistColPattern() { Owner = this };

            // OKだったら新規にパターン一覧を再取得する
            if (X030_020_RegistColPattern.ShowDialog() == true)
            {
                // A pattern is inserted only when the registration dialog returns true, using the
                // name entered in that dialog.
                await insertColPatternAsync(X030_020_RegistColPattern.PtrName);
            }
        }

        /// <summary>
        /// 選択中のパターンを削除し、表示切替パターン情報を更新します。
        /// </summary>
        private async void DelProc()
        {
            // RefleshFlg is set before any work is done, so it stays set even if the save or the
            // request fails.
            this.RefleshFlg = true;

            WsDispColPatternInf WsSetInf = new WsDispColPatternInf();

            // The working list is a copy, so removing an item does not change the collection that
            // the selector is bound to.
            var ss = (IEnumerable<UdtIOColumnPattern>)pattern.ItemsSource;
            IList<UdtIOColumnPattern> TmpSource = new List<UdtIOColumnPattern>(ss);
            // RemoveAt uses the selector's index. With no selection, SelectedIndex is -1 and
            // RemoveAt throws.
            TmpSource.RemoveAt(pattern.SelectedIndex);
            int i = 0;
            // The remaining patterns are renumbered from 0 with no gaps. For example, with four
            // patterns and index 1 deleted, the other three get DISP_NO 0, 1 and 2.
            foreach (UdtIOColumnPattern item in TmpSource)
            {
                item.DISP_NO = i;
                i++;
            }

            // The deleted pattern is appended after renumbering, so it keeps its old DISP_NO and
            // carries the "D" code that marks it for deletion.
            this.selectedColPtn.UPDATE_CD = "D";
            TmpSource.Add(this.selectedColPtn);

            WsSetInf.ColPatternList = TmpSource;
            // Empty detail and header lists are sent, so this request only reorders the pattern
            // list and deletes the one pattern.
            WsSetInf.ColPatternDetailList = new ObservableCollection<UdtIOColumnPatternDetail>();
            WsSetInf.ColPatternHeaderList = new List<UdtIOColumnPatternHeader>();

            // データを更新
            if (await this.DispMasterSave() != CommonConstant.RESULT.OK)
            {
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            EsHttpClient wsApi = EsHttpClient.Instance;

            // サービスのレスポンスメッセージ
            using (HttpResponseMessage response = await wsApi.SendRequestAsync(this, "X030_DispColPattern.svc/UpdateColPattern", WsSetInf))
            {
                // ステータスコードを取得
                string status = ServiceUtility.GetStatus(response);

                // Only SQL_ERROR is reported; any other parsed status is treated as success.
                if ((ServiceStatusConstant.X030_UPDATE_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_UPDATE_COL_PATTERN), status) == ServiceStatusConstant.X030_UPDATE_COL_PATTERN.SQL_ERROR)
                {
                    MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            // The pattern list is reloaded whatever the result of the save and the update, so the
            // screen shows what the server now holds.
            await setColPatternAsync();
        }
    }
}
