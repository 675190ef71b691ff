/*
 * Part of the display column pattern window: it resets or saves the selected column pattern
 * through web services, builds a checkbox grid with one column per pattern detail, and fetches the
 * property-setting detail master used for header captions. DispMasterReset and DispMasterSave both
 * set RefleshFlg and clear the update flag before calling their service, and both return NG only
 * when the service reports Error. DispMasterSave renumbers the selected details before sending
 * them. SetOperatingSpread reads BukenSeteiDetailDic on mitPanel for captions and colours, and
 * fills spreadWidthInfo from application settings, which DispMasterSave later hands to the panel's
 * view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using System.Net.Http;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Model;
using Newtonsoft.Json;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 表示列パターン画面
    /// </summary>
    public partial class X030_011_DispColPattern : KXamRibbonWindow
    {

        /// <summary>
        /// 内訳明細区分
        /// </summary>
        public enum UCHI_MEI_KBN
        {
            UCHIWAKE = 0,
            MEISAI = 1,
        }

        /// <summary>
        /// マスター解除
        /// </summary>
        private async Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> DispMasterReset()
        {
            // リフレッシュフラグ
            RefleshFlg = true;

            // 処理結果
            SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT methodResult = SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.OK;

            // Unlike the save, the reset does not set the flag back when the service fails.
            this.SetUpdateFlg(false);

            // 表示列パターン解除
            EsHttpClient httpcLient = EsHttpClient.Instance;
            // 表示列パターン解除サービスの呼び出し
            HttpResponseMessage response = await httpcLient.SendRequestAsync(this, "X030_DispColPattern.svc/ResetColPattern");
            // サービスのステータスの取得
            string status = ServiceUtility.GetStatus(response);
            // サービスの実行結果が解除エラーの場合
            if ((ServiceStatusConstant.X030_UPDATE_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_UPDATE_COL_PATTERN), status) == ServiceStatusConstant.X030_UPDATE_COL_PATTERN.Error)
            {
                // Only the Error status turns the result into NG. Enum.Parse throws if the status
                // text names no member of the enum.
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                methodResult = SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.NG;
            }

            return methodResult;
        }

        /// <summary>
        /// 保存処理
        /// </summary>
        private async Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> DispMasterSave()
        {
            // リフレッシュフラグ
            RefleshFlg = true;

            // 処理結果
            SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT methodResult = SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.OK;

            // Passes the widths gathered by SetOperatingSpread, plus any later changes, to the
            // panel before the save request.
            this.mitPanel.ViewModel.SpreadWidthInfo = this.spreadWidthInfo;

            // 表示列パターン更新
            WsDispColPatternInf wsInf = new WsDispColPatternInf();
            // A pattern whose UPDATE_CD is "I" or "D" is sent alone. Otherwise every pattern bound
            // to the combo box is sent.
            if (this.selectedColPtn.UPDATE_CD == "I" || this.selectedColPtn.UPDATE_CD == "D")
            {
                wsInf.ColPatternList = new List<UdtIOColumnPattern>() { this.selectedColPtn };
            }
            else
            {
                // The "as" cast yields null when the items source is not a sequence of
                // UdtIOColumnPattern.
                wsInf.ColPatternList = ((KComboBox)this.pattern).ItemsSource as IEnumerable<UdtIOColumnPattern>;
            }

            // Rows with a lower COL_HIDDEN_FLG come first, then rows by DISP_NO. The query is
            // deferred, so each enumeration sorts again. Because renumbering keeps that order, a
            // second pass gives the same sequence.
            wsInf.ColPatternDetailList = this.selectedDetail.OrderBy(item => item.COL_HIDDEN_FLG).ThenBy(item => item.DISP_NO);

            int colIndex = 0;
            // Example: (flag 0, DISP_NO 5), (flag 1, DISP_NO 0), (flag 0, DISP_NO 2) sort to
            // DISP_NO 2, 5, then the flag 1 row, and are renumbered 0, 1, 2.
            foreach (UdtIOColumnPatternDetail colPtnDetail in wsInf.ColPatternDetailList)
            {
                // DISP_NO becomes the zero-based position in the sorted sequence, which closes any
                // gaps left by earlier numbering.
                colPtnDetail.DISP_NO = colIndex;
                if (colPtnDetail.CURSOR_JUN_NO != null)
                {
                    // A cursor order that is already set is replaced by the same position, so
                    // cursor order follows display order. Null entries stay null.
                    colPtnDetail.CURSOR_JUN_NO = colIndex;
                }
                ++colIndex;
            }
            // Header rows are sent as the window holds them, without renumbering.
            wsInf.ColPatternHeaderList = this.selectedColHeader;

            // Cleared before the call, as in the reset; a failed save sets the flag again.
            this.SetUpdateFlg(false);

            EsHttpClient httpcLient = EsHttpClient.Instance;
            // 表示列パターン更新サービスの呼び出し
            HttpResponseMessage response = await httpcLient.SendRequestAsync<WsDispColPatternInf>(this, "X030_DispColPattern.svc/UpdateColPattern", wsInf);
            // サービスのステータスの取得
            string status = ServiceUtility.GetStatus(response);
            // サービスの実行結果が更新エラーの場合
            if ((ServiceStatusConstant.X030_UPDATE_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_UPDATE_COL_PATTERN), status) == ServiceStatusConstant.X030_UPDATE_COL_PATTERN.Error)
            {
                this.SetUpdateFlg(true);
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                methodResult = SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.NG;
            }

            return methodResult;
        }

        /// <summary>
        /// 操作対象表示列のスプレッド要素作成メソッド
        /// </summary>
        /// <param name="kSpread">KSpreadGrid</param>
        /// <param name="selectedDetail">選択中のパターンの列項目</param>
        public async Task<bool> SetOperatingSpread(KSpreadGrid kSpread, ObservableCollection<UdtIOColumnPatternDetail> selectedDetail)
        {
            // Columns are cleared first, so an empty detail list leaves an empty grid rather than
            // the previous pattern's columns.
            kSpread.Columns.Clear();

            if (selectedDetail.Count == 0)
            {
                return false;
            }
            // Two header rows let the caption show on two lines. Each column header is later
            // spanned over both rows to match the corner.
            kSpread.ColumnHeader.RowCount = 2;
            kSpread.CornerHeader[0, 0].RowSpan = 2;
            // One column per detail, so column index i always refers to selectedDetail element i
            // in the loop below.
            kSpread.Columns.Add(selectedDetail.Count);

            //行チェックボックス設定
            CheckBoxCellType chkType = new CheckBoxCellType();
            // A single CheckBoxCellType instance is shared by every column, and the values are
            // centred.
            foreach (var col in kSpread.Columns)
            {
                col.CellType = chkType;
                col.HorizontalAlignment = CellHorizontalAlignment.Center;
            }

            // カラム名取得用、物件設定明細エンティティクラス配列
            if (((App)(App.Current)).OptionCode == ClientConstant.OPT_CODE.Kuriage)
            {
                if (this.GamenMode == (int)ClientConstant.CLIENT_GAMEN_MODE.MITSUMORI)
                {
                    // The detail master is loaded only for this option in quotation mode. A null
                    // result keeps the dictionary the panel already holds, and duplicate
                    // MOTO_TEI_KBN values make ToDictionary throw.
                    this.mstBukenSeteiDetail = await this.GetMstBukenSeteiDetail();
                    if (this.mstBukenSeteiDetail != null)
                    {
                        this.BukenSeteiDetailDic = this.mstBukenSeteiDetail.ToDictionary(n => n.MOTO_TEI_KBN, n => n);
                        this.mitPanel.BukenSeteiDetailDic = this.BukenSeteiDetailDic;
                    }
                }
            }

            for (int i = 0; i < selectedDetail.Count; i++)
            {
                var colPtnDetail = selectedDetail.ElementAt(i);

                // Details are matched to the master by COL_3_ID. A match gives a caption of the
                // master display name, a newline, then the header name.
                if (this.mitPanel.BukenSeteiDetailDic.ContainsKey(colPtnDetail.COL_3_ID))
                {
                    kSpread.ColumnHeader.Rows[0].Cells[i].Value = this.mitPanel.BukenSeteiDetailDic[colPtnDetail.COL_3_ID].HYOJIYO_RETSU_MEISHO + '\n' + colPtnDetail.COL_HEADER_NM;
                    if (this.mitPanel.BukenSeteiDetailDic[colPtnDetail.COL_3_ID].GAMEN_BACK_COLOR != null)
                    {
                        // The stored colour is an integer, converted through
                        // CommonUtility.Int2Color. A null colour keeps the default header
                        // background.
                        kSpread.ColumnHeader[0, i].Background = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color((int)this.mitPanel.BukenSeteiDetailDic[colPtnDetail.COL_3_ID].GAMEN_BACK_COLOR));
                    }
                }
                else
                {
                    // Without a master entry, the leading newline keeps the header name on the
                    // second line, aligned with matched columns.
                    kSpread.ColumnHeader.Rows[0].Cells[i].Value = '\n' + colPtnDetail.COL_HEADER_NM;
                }

                // スプレッドの項目幅を取得（スプレッドの表示くずれ防止）

                // The saved widths are read only while the window holds none yet, so a rebuild after
                // a column is dragged keeps the dragged width.
                if (((App)(App.Current)).OptionCode == ClientConstant.OPT_CODE.Kuriage && this.GamenMode == (int)ClientConstant.CLIENT_GAMEN_MODE.MITSUMORI && this.spreadWidthInfo.Count == 0)
                {
                    // Both saved settings must be present; if either is null, the default column
                    // and width settings are used instead.
                    if (Properties.Settings.Default.COMPASS_SPREAD_COLUMN != null && Properties.Settings.Default.COMPASS_SPREAD_WIDTH != null)
                    {
                        this.spreadWidthInfo = this.MakeSpreadWidthInfo(Properties.Settings.Default.COMPASS_SPREAD_COLUMN, Properties.Settings.Default.COMPASS_SPREAD_WIDTH, false);
                    }
                    else
                    {
                        // Default値の設定
                        this.spreadWidthInfo = this.MakeSpreadWidthInfo(Properties.Settings.Default.DEF_SPREAD_COLUMN, Properties.Settings.Default.DEF_SPREAD_WIDTH, true);
                    }
                }

                // Widths are keyed by E010_MitsumoriCommon.GetWidthKey(COL_2_ID). The cast to
                // double? makes a missing key give null rather than 0, so the column keeps its
                // default width.
                var width = spreadWidthInfo.Where(item => item.Key == E010_MitsumoriCommon.GetWidthKey(colPtnDetail.COL_2_ID)).Select(item => (double?)item.Value).FirstOrDefault();
                if (width != null)
                {
                    kSpread.Columns[i].Width = (double)width;
                }

                // カーソル指定列の場合
                if (colPtnDetail.CURSOR_JUN_NO != null)
                {
                    // A column with a cursor order gets a ticked checkbox in the first data row.
                    kSpread[0, i].Value = true;
                }

                // Spans the caption cell over both header rows, matching the corner header set
                // above.
                kSpread.ColumnHeader[0, i].RowSpan = 2;
            }

            // タブ説明行
            kSpread.RowHeader.Rows[0].Cells[0].Value = Display.TXT_TAB;
            // True means columns were built. False was returned earlier only for an empty detail
            // list.
            return true;
        }

        /// <summary>
        /// 物件設定明細の取得
        /// </summary>
        private async Task<IEnumerable<UdtIOBukenSeteiDetail>> GetMstBukenSeteiDetail()
        {
            EsHttpClient httpcLient = EsHttpClient.Instance;
            // カラム配列用のクラスの取得用サービスからデータの取得
            HttpResponseMessage response = await httpcLient.SendRequestAsync(this, "C120_BukenSetei.svc/GetMstBukenSeteiDetail");
            // サービスの実行結果がエラーの場合
            if ((ServiceStatusConstant.C120_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C120_GET_BUKEN_SETEI), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.C120_GET_BUKEN_SETEI.Error)
            {
                // On null the caller keeps the dictionary the panel already holds.
                return null;
            }
            else
            {
                // The body is deserialized as the list of master rows, which the caller turns into
                // a dictionary keyed by MOTO_TEI_KBN.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtIOBukenSeteiDetail>>(response);
            }
        }
    }
}
