/*
 * Two print handlers each open the same R4_PrintTable3001_Setting dialog: one for the
 * construction-period table (3001) and one for the land-cost summary table (3500). Each turns the
 * dialog's condition into a from/to date pair and passes it to the matching GetBukkenTable method.
 * Each GetBukkenTable method looks for the COMMON010 client mdb under the local data directory,
 * preferring the "app" folder over the "common" folder. It hands the path and dates to a new
 * SysBkDbDataSource and reports the outcome only as a bool. Dates are read only after the dialog
 * closes with status true, and searchCondition selects current month (1), a single month from the
 * from-date (2) or a from/to range (3).
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Presenters;
using Infragistics.Windows.Ribbon;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken
    {
        #region === ボタンイベント ===
        #region 工期一覧表表示
        /// <summary>
        /// 工期一覧表表示ボタン押下イベント
        /// </summary>
        public void BkPrintTable3001_Clicked()
        {
            // The default watermark text, looked up through tran, is applied to the dialog before
            // it is shown.
            var wnd = new K_ESCOMPASS_CLIENT.View.R4_PrintTable3001_Setting();
            KWatermarkExtension.SetDefaultText(wnd, this.tran.GetLabel(TcUiFncCommon.TC_FNC_036));

            // ShowDialog blocks until the dialog closes, so status and searchCondition are read
            // only afterwards; a status of false skips all output.
            wnd.ShowDialog();

            if (wnd.status)
            {
                // Values other than 1, 2 and 3 match no case, so nothing is queried and no message
                // is shown, unlike the 3500 handler.
                switch (wnd.searchCondition)
                {
                    case 1://当月
                        // Both ends of the range are the same current moment, so the data source
                        // receives one value as both from and to.
                        bool bResult3001 = this.GetBukkenTable3001(DateTime.Now, DateTime.Now, ResultClass.tenkaiYoteiKin3001, ResultClass.toshuNaiYoteKin3001);
                        // A true result returns at once; a false result breaks and reaches the
                        // same final return, so the user sees the same outcome either way.
                        if (bResult3001)
                        {
                            wnd = null;
                            return;
                        }
                        break;
                    case 2://S月
                        // With no from-date picked this case does nothing; the to-date field is
                        // ignored for this condition.
                        if (wnd.txtPRINT_FROM_DATE.SelectedDateTime.HasValue)
                        {
                            DateTime S_UKE_TANTO_ATENA_DATE = wnd.txtPRINT_FROM_DATE.SelectedDateTime.Value;
                            // The one chosen date is passed as both from and to, the same shape as
                            // case 1 but with a user-picked date.
                            bool bSTsukiResult = this.GetBukkenTable3001(S_UKE_TANTO_ATENA_DATE, S_UKE_TANTO_ATENA_DATE, ResultClass.tenkaiYoteiKin3001, ResultClass.toshuNaiYoteKin3001);
                            if (bSTsukiResult)
                            {
                                wnd = null;
                                return;
                            }
                        }
                        break;
                    case 3://期間指定
                        // Both dates must be set, otherwise the range query is skipped without a
                        // message; the dates are passed on as picked, with no check of their
                        // order.
                        if (wnd.txtPRINT_FROM_DATE.SelectedDateTime.HasValue && wnd.txtPRINT_TO_DATE.SelectedDateTime.HasValue)
                        {
                            DateTime FROM_UKE_TANTO_ATENA_DATE = wnd.txtPRINT_FROM_DATE.SelectedDateTime.Value;
                            DateTime TO_UKE_TANTO_ATENA_DATE = wnd.txtPRINT_TO_DATE.SelectedDateTime.Value;
                            bool bResultKikan = this.GetBukkenTable3001(FROM_UKE_TANTO_ATENA_DATE, TO_UKE_TANTO_ATENA_DATE, ResultClass.tenkaiYoteiKin3001, ResultClass.toshuNaiYoteKin3001);
                            if (bResultKikan)
                            {
                                wnd = null;
                                return;
                            }
                        }
                        break;
                }
            }
            return;
        }
        #endregion
        #endregion

        #region === ヘルパーメソッド ===
        #region === COMMON010_CLIENT.mdb側からの依頼（工期一覧表テーブルＮＯ　3001") ===

        /// <summary>
        /// 指定された期間内に該当受付物件、展開予定金額・渡し済額を取得する
        /// </summary>
        /// <param name="FROM_UKE_TANTO_ATENA_DATE">工事選定起案日FROM</param>
        /// <param name="TO_UKE_TANTO_ATENA_DATE">工事選定起案日TO</param>
        public bool GetBukkenTable3001(DateTime FROM_UKE_TANTO_ATENA_DATE, DateTime TO_UKE_TANTO_ATENA_DATE,
                                       double tenkaiYoteiKin3001,
                                       double toshuNaiYoteKin3001)
        {
            // Stays empty only until one of the two candidate files is found; the early return
            // below ensures it is set before the query runs.
            var mdbPath = "";//COMMON10_CLIENTのmdbファイルパス
            // localapp
            var localPath = System.IO.Path.Combine(KCommonData.GetSystemConfig().GetLocalDataDir(), @"app");
            // localdata
            var path = System.IO.Path.Combine(KCommonData.GetSystemConfig().GetLocalDataDir(), @"common");

            //localapp配下のコンポネントファイル存在チェック
            var localPathUrl = System.IO.Path.Combine(localPath, KSYMETEC_Const.DB_CLIENT_COMMON010_MDB);
            //localdata配下のコンポネントファイル存在チェック
            var pathUrl = System.IO.Path.Combine(path, KSYMETEC_Const.DB_CLIENT_COMMON010_MDB);

            //両方存在しない場合処理終了
            if (!System.IO.File.Exists(localPathUrl) && !System.IO.File.Exists(pathUrl))
            {
                // Neither copy of the mdb exists, so no query is attempted and the caller receives
                // false.
                return false;
            }
            //どちらのパスにファイルが存在するか確認
            if (System.IO.File.Exists(localPathUrl))
            {
                // When both copies exist the app folder wins; e.g. with the file present in both
                // app and common, the app copy is queried.
                mdbPath = localPathUrl;
            }
            else if (System.IO.File.Exists(pathUrl))
            {
                mdbPath = pathUrl;
            }

            //基幹物件取得用データオブジェクト
            SysBkDbDataSource loadsource = new SysBkDbDataSource();

            //基幹物件取得用メソッドの呼び出し
            string errMsg = string.Empty;
            // The data source fills errMsg by reference, but only the bool result is passed back
            // to the caller.
            bool bResult = loadsource.GetBukkenTable3001(mdbPath, FROM_UKE_TANTO_ATENA_DATE, TO_UKE_TANTO_ATENA_DATE, ref errMsg);
            if (!bResult)
            {
                return false;
            }

            return true;
        }

        #endregion


        #region 用地費等集計表出力
        /// <summary>
        /// 用地費等集計表出力
        /// </summary>
        public void BkPrint3500Tabl_Clicked()
        {
            // The same dialog class as the 3001 handler is used, so both reports share the same
            // condition codes and date fields.
            var wnd = new K_ESCOMPASS_CLIENT.View.R4_PrintTable3001_Setting();
            KWatermarkExtension.SetDefaultText(wnd, this.tran.GetLabel(TcUiFncCommon.TC_FNC_036));

            wnd.ShowDialog();

            if (wnd.status)
            {
                //月度出力
                if (wnd.searchCondition == 1)
                {
                    //当月
                    bool bResult3001 = this.GetBukkenTable3500(DateTime.Now, DateTime.Now);
                    // As in the 3001 handler, success and failure both end in a return with no
                    // message to the user.
                    if (bResult3001)
                    {
                        wnd = null;
                        return;
                    }
                }
                else if (wnd.searchCondition == 2)
                {
                    //S月
                    if (wnd.txtPRINT_FROM_DATE.SelectedDateTime.HasValue)
                    {
                        DateTime S_UKE_TANTO_ATENA_DATE = wnd.txtPRINT_FROM_DATE.SelectedDateTime.Value;
                        // The single chosen date is used as both ends of the range, as for
                        // condition 2 in the 3001 handler.
                        bool bSTsukiResult = this.GetBukkenTable3500(S_UKE_TANTO_ATENA_DATE, S_UKE_TANTO_ATENA_DATE);
                        if (bSTsukiResult)
                        {
                            wnd = null;
                            return;
                        }
                    }
                }
                else if (wnd.searchCondition == 3)
                {
                    //期間指定
                    if (wnd.txtPRINT_FROM_DATE.SelectedDateTime.HasValue && wnd.txtPRINT_TO_DATE.SelectedDateTime.HasValue)
                    {
                        DateTime FROM_UKE_TANTO_ATENA_DATE = wnd.txtPRINT_FROM_DATE.SelectedDateTime.Value;
                        DateTime TO_UKE_TANTO_ATENA_DATE = wnd.txtPRINT_TO_DATE.SelectedDateTime.Value;
                        // Both dates must have been picked; they are passed as chosen, with no
                        // check that from precedes to.
                        bool bResultKikan = this.GetBukkenTable3500(FROM_UKE_TANTO_ATENA_DATE, TO_UKE_TANTO_ATENA_DATE);
                        if (bResultKikan)
                        {
                            wnd = null;
                            return;
                        }
                    }
                }
                else
                {
                    // Unlike the 3001 handler, a condition outside 1 to 3 shows message ME0006
                    // with the text "条件" before returning.
                    MessageWin.Show(ME0006, "条件");
                    return;
                }
            }
            return;
        }
        #endregion
        #endregion

        #region ヘルパーメソッド
        #region === COMMON010_CLIENT-mdb側からの依頼（用地費等集計表テーブルＮＯ　3500") ===
        /// <summary>
        /// 指定された期間内に該当受付物件、契約済額を取得する
        /// </summary>
        /// <param name="FROM_UKE_TANTO_ATENA_DATE">受付起案日FROM</param>
        /// <param name="TO_UKE_TANTO_ATENA_DATE">受付起案日TO</param>
        public bool GetBukkenTable3500(DateTime FROM_UKE_TANTO_ATENA_DATE, DateTime TO_UKE_TANTO_ATENA_DATE)
        {
            // Filled by the same lookup as in GetBukkenTable3001: the app folder is checked first,
            // then common, and false is returned if neither file exists.
            var mdbPath = "";//COMMON10_CLIENTのmdbファイルパス
            // localapp
            var localPath = System.IO.Path.Combine(KCommonData.GetSystemConfig().GetLocalDataDir(), @"app");
            // localdata
            var path = System.IO.Path.Combine(KCommonData.GetSystemConfig().GetLocalDataDir(), @"common");

            //localapp配下のコンポネントファイル存在チェック
            var localPathUrl = System.IO.Path.Combine(localPath, KSYMETEC_Const.DB_CLIENT_COMMON010_MDB);
            //localdata配下のコンポネントファイル存在チェック
            var pathUrl = System.IO.Path.Combine(path, KSYMETEC_Const.DB_CLIENT_COMMON010_MDB);

            //両方存在しない場合処理終了
            if (!System.IO.File.Exists(localPathUrl) && !System.IO.File.Exists(pathUrl))
            {
                return false;
            }
            //どちらのパスにファイルが存在するか確認
            if (System.IO.File.Exists(localPathUrl))
            {
                // If both copies exist, the app copy is used, the same priority as in
                // GetBukkenTable3001.
                mdbPath = localPathUrl;
            }
            else if (System.IO.File.Exists(pathUrl))
            {
                mdbPath = pathUrl;
            }

            //基幹物件取得用データオブジェクト
            SysBkDbDataSource loadsource = new SysBkDbDataSource();

            //基幹物件取得用メソッドの呼び出し
            string errMsg = string.Empty;
            // Only the success flag leaves this method; any text the data source writes into
            // errMsg is dropped here.
            bool bResult = loadsource.GetBukkenTable3500(mdbPath, FROM_UKE_TANTO_ATENA_DATE, TO_UKE_TANTO_ATENA_DATE, ref errMsg);
            if (!bResult)
            {
                return false;
            }
            return true;
        }
        #endregion
        #endregion
    }
}
