/*
 * Implements the command handlers of a column display template window: importing templates from a
 * zip archive, saving while staying open, saving and closing, and resetting then closing. Import
 * unzips the chosen file into a temporary folder and reads four XML lists with readFile. It
 * appends the currently listed calculation patterns marked "D", numbers the imported patterns from
 * a service query, stamps the current login id and sends everything in one ImportColPattern
 * request. It then reloads through setColPatternAsync and ptnSelectionChanged. Both save handlers
 * run checkColumnCount before DispMasterSave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Ink;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X030_011_DispColPattern.xaml の相互作用ロジック
    /// </summary>
    public partial class X030_011_DispColPattern : KXamRibbonWindow
    {
        /// <summary>
        /// 列表示テンプレート取込イベント処理
        /// 引数   object sender
        ///        ExecuteRoutedEventArgs e
        /// 戻り値 なし
        /// </summary>
        private async void btnCalcPtnImport_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //ファイル選択ダイアログ
            Microsoft.Win32.OpenFileDialog opeDlg = new Microsoft.Win32.OpenFileDialog();
            opeDlg.Title = Resource.Display.DLG_IMPORT;
            opeDlg.Filter = FILTER_STRING;

            //開くダイアログでキャンセルされた場合は処理終了
            if (opeDlg.ShowDialog() != true)
            {
                return;
            }

            // Declared outside the try so the finally block can tell whether a temporary folder
            // was created and must be deleted.
            DirectoryInfo tempDirInfo = null;

            try
            {
                //インポート対象画面を使用不可にする
                this.IsEnabled = false;
                // The window stays disabled and the wait cursor stays shown across both awaited
                // service calls below; the finally block undoes both, including on every early
                // return.
                Mouse.OverrideCursor = Cursors.Wait;

                //一時フォルダを取得する
                tempDirInfo = FileUtility.CreateTempDirectory();

                // A null folder ends the import with the same message used for a missing archive
                // entry, and the finally then has nothing to delete.
                if (tempDirInfo == null)
                {
                    //取込対象のファイルが見つかりませんでした。
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //取込対象のファイルを解凍する
                if (!FileUtility.UnzipFile(new FileInfo(opeDlg.FileName), tempDirInfo))
                {
                    //取込対象のファイルが見つかりませんでした。
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // These lists are filled from the archive entries expColPtn.xml, expColHeader.xml,
                // expColPtnDetail.xml and expKeisanPtn.xml in that order; if any entry is missing,
                // the import stops before any service is contacted.
                IEnumerable<UdtIOColumnPattern> colPtnList;
                IEnumerable<UdtIOColumnPatternHeader> colPtnHeaderList;
                IEnumerable<UdtIOColumnPatternDetail> colPtnDetailList;
                IList<UdtMstKeisanPattern> colKeisanPtnList;

                //「列表示テンプレート」の取込
                if (new FileInfo(Path.Combine(tempDirInfo.FullName, "expColPtn.xml")).Exists)
                {
                    colPtnList = this.readFile<UdtIOColumnPattern>(new FileInfo(Path.Combine(tempDirInfo.FullName, "expColPtn.xml")));
                }
                else
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //「列型パターン」の取込
                if (new FileInfo(Path.Combine(tempDirInfo.FullName, "expColHeader.xml")).Exists)
                {
                    colPtnHeaderList = this.readFile<UdtIOColumnPatternHeader>(new FileInfo(Path.Combine(tempDirInfo.FullName, "expColHeader.xml")));
                }
                else
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //「列型パターン明細」の取込
                if (new FileInfo(Path.Combine(tempDirInfo.FullName, "expColPtnDetail.xml")).Exists)
                {
                    colPtnDetailList = this.readFile<UdtIOColumnPatternDetail>(new FileInfo(Path.Combine(tempDirInfo.FullName, "expColPtnDetail.xml")));
                }
                else
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //「計算式パターン」の取込
                if (new FileInfo(Path.Combine(tempDirInfo.FullName, "expKeisanPtn.xml")).Exists)
                {
                    // Wrapped in a List because the rows currently listed on the screen are
                    // appended to it below, which the IEnumerable from readFile does not allow.
                    colKeisanPtnList = new List<UdtMstKeisanPattern>(this.readFile<UdtMstKeisanPattern>(new FileInfo(Path.Combine(tempDirInfo.FullName, "expKeisanPtn.xml"))));
                }
                else
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //「列型パターン選択」に表示されている情報はUPDATE_CDをD（削除）にする
                IEnumerable<UdtMstKeisanPattern> workColKeisanPtn = CommonUtility.DeepCopy<IEnumerable<UdtMstKeisanPattern>>(this.calcPtnList);
                foreach (var item in workColKeisanPtn)
                {
                    item.UPDATE_CD = "D";
                    colKeisanPtnList.Add(item);
                }

                string JsonData;
                JsonData = "U";

                // Besides the four XML entries, the archive must also hold an entry whose name is
                // the string in JsonData; without it the import stops with EX030_001 instead of
                // EC062_001.
                if (!new FileInfo(Path.Combine(tempDirInfo.FullName, JsonData)).Exists)
                {
                    //取込対象のファイルが見つかりませんでした。
                    MessageBox.Show(Message.EX030_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //列型テンプレート取込Service
                EsHttpClient client = EsHttpClient.Instance;

                WsDispColPatternPrm param = new WsDispColPatternPrm();
                param.LoginId = ((App)Application.Current).loginInfo.userId;
                // The existing patterns are requested for screen id "E010_010" in mode 0; only the
                // count of the returned list is used below.
                param.GamenId = "E010_010";
                param.GamenModeKbn = 0;

                //列表示テンプレートの選択Service
                var resGetColPtn = await client.SendRequestAsync(this, "X030_DispColPattern.svc/GetColPattern", param);
                string statusResGetColPtn = ServiceUtility.GetStatus(resGetColPtn);
                // The status string is parsed into the enum, and only NG stops the import; any
                // other value continues.
                if ((ServiceStatusConstant.X030_GET_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_GET_COL_PATTERN), statusResGetColPtn) == ServiceStatusConstant.X030_GET_COL_PATTERN.NG)
                {
                    //正常に終了しませんでした。
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                IEnumerable<UdtIOColumnPattern> udtColPtn = ServiceUtility.GetResponseObject<IEnumerable<UdtIOColumnPattern>>(resGetColPtn);

                foreach (UdtIOColumnPattern colPtn in colPtnList)
                {
                    // Every imported pattern gets the same DISP_NO, the number of patterns the
                    // service returned. For example, with 4 existing patterns each imported
                    // pattern gets 4.
                    colPtn.DISP_NO = udtColPtn.Count();
                }
                WsDispColPatternInf paramImport = new WsDispColPatternInf();

                foreach (var col in colPtnList)
                {
                    // The login id carried in the archive is replaced by the current user's id on
                    // every pattern, header and detail row before sending.
                    col.LOGIN_ID = ((App)Application.Current).loginInfo.userId;
                }

                foreach (var head in colPtnHeaderList)
                {
                    head.LOGIN_ID = ((App)Application.Current).loginInfo.userId;
                    // When SystemType is 0, header names that still equal the resource default
                    // text for the SUCHI_2, SUCHI_1 or SHUKEI_1_CODE_TXT columns are replaced by
                    // fixed labels. Other names are kept as imported. A null name is compared as
                    // empty text after trimming.
                    if (((App)Application.Current).SystemType == 0 && head.COL_2_ID == "SUCHI_2")
                    {
                        if ((head.COL_HEADER_NM ?? string.Empty).Trim() == Resource.MstDisplay.TXT_HANYO_SUCHI_2)
                        {
                            head.COL_HEADER_NM = "労務フラグ";
                        }
                    }

                    if (((App)Application.Current).SystemType == 0 && head.COL_2_ID == "SUCHI_1")
                    {
                        if ((head.COL_HEADER_NM ?? string.Empty).Trim() == Resource.MstDisplay.TXT_HANYO_SUCHI_1)
                        {
                            head.COL_HEADER_NM = "法定福利率";
                        }
                    }

                    if (((App)Application.Current).SystemType == 0 && head.COL_2_ID == "SHUKEI_1_CODE_TXT")
                    {
                        if ((head.COL_HEADER_NM ?? string.Empty).Trim() == Resource.MstDisplay.TXT_SHUKEI_1_CODE_TXT)
                        {
                            head.COL_HEADER_NM = "ｸﾞﾙｰﾌﾟCD";
                        }
                    }
                }

                foreach (var detail in colPtnDetailList)
                {
                    detail.LOGIN_ID = ((App)Application.Current).loginInfo.userId;
                }

                // All four lists travel in one ImportColPattern request, so the "D" rows for the
                // current calculation patterns and the imported rows are sent together.
                paramImport.ColPatternList = colPtnList;
                paramImport.ColPatternHeaderList = colPtnHeaderList;
                paramImport.ColPatternDetailList = colPtnDetailList;
                paramImport.KeisanPatternList = colKeisanPtnList;
                //列表示テンプレートの取込Service
                var resImpColPtn = await client.SendRequestAsync(this, "X030_DispColPattern.svc/ImportColPattern", paramImport);
                string statusImpColPtn = ServiceUtility.GetStatus(resImpColPtn);
                if ((ServiceStatusConstant.X030_IMPORT_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_IMPORT_COL_PATTERN), statusImpColPtn) == ServiceStatusConstant.X030_IMPORT_COL_PATTERN.NG)
                {
                    //正常に終了しませんでした。
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                MessageBox.Show(Message.IC062_001, Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Information);

                //インポートを正常に終了した場合は選択している列パターンを再取得
                this.RefleshFlg = true;
                // RefleshFlg is set before the reload, and a false result from setColPatternAsync
                // closes the window.
                if (!await this.setColPatternAsync())
                {
                    this.Close();
                }
                await this.ptnSelectionChanged();
            }
            finally
            {
                // The folder is deleted recursively, and any failure is ignored so that it cannot
                // hide an exception from the try block or keep the window disabled.
                if (tempDirInfo != null)
                {
                    //一時フォルダがある場合は削除しておく
                    try
                    {
                        tempDirInfo.Delete(true);
                    }
                    catch
                    {
                        //失敗した場合は何もしない
                    }
                }

                // The window and cursor are restored on every exit path, with or without a
                // temporary folder.
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 列表示テンプレート更新イベント処理
        /// </summary>
        private async void dgrgenSelectionAddEntry_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //列の対応付け数量確認
            if(!this.checkColumnCount())
            {
                // 明細行が存在しません
                MessageBox.Show(Message.WX030_003, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                // When the column mapping check fails, nothing is saved and the selection is not
                // reloaded. Otherwise ptnSelectionChanged runs after DispMasterSave whether the
                // save succeeded or not.
                return;
            }

            //更新ボタン押下時の処理と同じ
            if (await this.DispMasterSave() != CommonConstant.RESULT.OK)
            {
                //更新が失敗しました。
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // 列表示テンプレート選択イベント処理
            await this.ptnSelectionChanged();
        }

        /// <summary>
        /// 更新して画面を閉じる
        /// </summary>
        private async void menuCommandUpdate_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            //列の対応付け数量確認
            if (!this.checkColumnCount())
            {
                // 明細行が存在しません
                MessageBox.Show(Message.WX030_003, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //更新ボタン押下処理と同じ
            if (await this.DispMasterSave() == CommonConstant.RESULT.OK)
            {
                // The window closes only after a successful save; on failure it stays open after
                // the error message.
                this.Close();
            }
            else
            {
                //更新が失敗しました。
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 列の設定を元に戻して画面を閉じる
        /// </summary>
        private async void result()
        {
            // The window closes whether resetData succeeds or not; a failure only adds the error
            // message before closing.
            if (await this.resetData() != CommonConstant.RESULT.OK)
            {
                //更新が失敗しました。
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            this.Close();
        }
    }
}
