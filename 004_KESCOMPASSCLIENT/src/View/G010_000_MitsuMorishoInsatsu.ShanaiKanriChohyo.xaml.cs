/*
 * Handles the in-house management form on the estimate print window and prepares values for the
 * Excel export. Rows of mitsumoriShanaiInf can be moved with the up and down buttons or by
 * dragging in the grid; each path renumbers DispNo to match the new positions, and the button
 * paths also refresh the remark radio labels for the vertical form. Property and collection change
 * handlers set hasChanged only while isLoaded is true. The service loaders set isLoaded to false
 * before their requests and back to true afterwards, so values loaded from services do not mark
 * the window as changed. The group-code helpers pick an export column from the chosen print
 * template and the saved MODE5 settings, then write it into DObjExcelCreate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using static K_ESCOMPASS_CLIENT.Model.H040_ExcelFileExport;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using Newtonsoft.Json;
using Microsoft.VisualBasic.FileIO;
using System.IO.Compression;
using System.Data.SqlClient;
using SYMETEC_KBL_LIB;
using System.Net.Http;
using System.Net.Http.Headers;
using SYMETEC_CLIENT_CUSTOM;
using K_BH_CLIENT;
using K_BH_COMMON_LIB;
using K_ESCOMPASS_CLIENT_USER;
using System.Windows.Interactivity;
using System.Windows.Forms;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        #region 『自社管理帳表』縦 備考表示切替
        /// <summary>
        /// Counts the rows with heiki set. The remark group is enabled and its labels are rewritten
        /// only when exactly two such rows exist.
        /// </summary>
        private void changeShanaiKanriTateBiko()
        {
            // 経費の列が存在するかチェック
            if (mitsumoriShanaiInf.Where(x => x.heiki).Count() == 2)
            {
                // 経費の列が表示されている場合のみ備考切替できるようにする
                shanaiKanriChohyoTateBikoG.IsEnabled = true;

                // 「自動設定」の場合
                // 経費より上の列の最初と、経費より下の列を抽出し、ラジオボタンの表示を直す
                string jodan = string.Empty;
                string gedan = string.Empty;

                // Both rows are sorted by DispNo, and the count is two, so First and Last are
                // different rows. For example, if the flagged rows have DispNo 1 and 4, jodan
                // takes the mototeiName of row 1 and gedan takes that of row 4.
                jodan = mitsumoriShanaiInf.Where(x => x.heiki).OrderBy(x => x.DispNo).First().mototeiName;
                gedan = mitsumoriShanaiInf.Where(x => x.heiki).OrderBy(x => x.DispNo).Last().mototeiName;

                // Each label is the base text followed by the row name in full-width parentheses.
                // The combined label shows both names separated by a slash.
                this.shanaiKanriTateBikoPrtJodan.Content = Display.TXT_JODAN + "（" + jodan + "）";
                this.shanaiKanriTateBikoPrtGedan.Content = Display.TXT_GEDAN + "（" + gedan + "）";
                this.shanaiKanriTateBikoPrtJogedan.Content = Display.TXT_JOGEDAN + "（" + jodan + "/" + gedan + "）";
            }
            else
            {
                // 経費の列が表示されていない場合は備考切替できないように制御
                shanaiKanriChohyoTateBikoG.IsEnabled = false;

                // ラジオボタンの表示を直す
                this.shanaiKanriTateBikoPrtJodan.Content = Display.TXT_JODAN;
                // Any count other than two (zero, one, three or more) disables the group and
                // restores the labels without names.
                this.shanaiKanriTateBikoPrtGedan.Content = Display.TXT_GEDAN;
                this.shanaiKanriTateBikoPrtJogedan.Content = Display.TXT_JOGEDAN;
            }

        }


        #endregion

        /// <summary>
        /// 社内管理帳票画面のSpredの行を入れ替えた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shanaiKanriChohyoS_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            //行が移動したかどうかの確認
            if (e.Action == CollectionChangedAction.Move && e.Count == 1)
            {
                // 行を入れ替える
                mitsumoriShanaiInf.Move(e.OldStartingIndex, e.NewStartingIndex);

                // 行NOを再度設定する
                foreach (var item in mitsumoriShanaiInf.Select((x, index) => new { x, index }))
                {
                    // DispNo becomes the zero-based position after the move. Only single-row moves
                    // are handled here; any other grid collection action leaves the data
                    // unchanged.
                    item.x.DispNo = item.index;
                }
            }
        }


        #region 第一回訂正ボタン
        /// <summary>
        /// Each button appends its project or building name to DAIICHI_KAISOU_BUKEN_NAME with no
        /// separator. Clicking again appends the name a second time; only the clear button resets
        /// the value.
        /// </summary>
        private void BTN_DAIICHI_KAISOU_PJ_Click(object sender, RoutedEventArgs e)
        {
            mstPrintSetei.DAIICHI_KAISOU_BUKEN_NAME += ioProjectBukenInf.PROJECT_NM;
        }
        private void BTN_DAIICHI_KAISOU_KOUJIMAIESHI1_Click(object sender, RoutedEventArgs e)
        {
            mstPrintSetei.DAIICHI_KAISOU_BUKEN_NAME += ioProjectBukenInf.BUKEN_NM_1;
        }
        private void BTN_DAIICHI_KAISOU_KOUJIMAIESHI2_Click(object sender, RoutedEventArgs e)
        {
            mstPrintSetei.DAIICHI_KAISOU_BUKEN_NAME += ioProjectBukenInf.BUKEN_NM_2;
        }
        private void BTN_DAIICHI_KAISOU_CLEAR_Click(object sender, RoutedEventArgs e)
        {
            // Sets the name to empty so that the append buttons start again from nothing.
            mstPrintSetei.DAIICHI_KAISOU_BUKEN_NAME = string.Empty;
        }

        #endregion

        #region SPREADグリッド内選択行を上へ

        /// <summary>
        /// SPREADグリッド内選択行を上へ
        /// </summary>
        private void toUpper_Click(object sender, RoutedEventArgs e)
        {
            // 選択行を取得する
            var item = shanaiKanriChohyoS.SelectedItem as VmMitsumoriShanaiInf;

            // 選択行が存在した場合
            if (item != null)
            {
                // 選択行のインデックスを取得
                int index = mitsumoriShanaiInf.IndexOf(item);
                // The top row cannot move up. This return also skips the hasChanged update at the
                // end, so a click that does nothing does not mark the window as changed.
                if (index == 0)
                {
                    return;
                }

                //一時的にデータ保持
                var copyList = CommonUtility.DeepCopy(mitsumoriShanaiInf);

                // 行を上げ
                int newRowIndex = index - 1;
                // The move is made on the copy. The bound collection keeps its order until
                // resetShanaiKanriChohyoSpread replaces it with the copy and rebinds the grid.
                copyList.Move(index, newRowIndex);

                // 画面・変数を調整する
                resetShanaiKanriChohyoSpread(copyList, newRowIndex);

                // 社内管理帳表（縦）の備考切替用に備考のタイトルを切り替える
                changeShanaiKanriTateBiko();
            }

            // This line is also reached when no row is selected, so a click with nothing selected
            // still marks the window as changed once it is loaded.
            if (this.isLoaded == true) { this.hasChanged = true; }
        }

        /// <summary>
        /// SPREADグリッド内選択行を下へ
        /// </summary>
        private void toLower_Click(object sender, RoutedEventArgs e)
        {
            // 選択行を取得する
            var item = shanaiKanriChohyoS.SelectedItem as VmMitsumoriShanaiInf;

            //行が選択されたかどうかの確認
            if (item != null)
            {
                // 選択行のインデックスを取得
                int index = mitsumoriShanaiInf.IndexOf(item);

                // 最終行チェック
                if (index == mitsumoriShanaiInf.Count - 1)
                {
                    // A click on the last row returns before anything changes, which mirrors the
                    // top-row check in toUpper_Click.
                    return;
                }

                //一時的にデータ保持
                var copyList = CommonUtility.DeepCopy(mitsumoriShanaiInf);

                // 行を下げ
                int newRowIndex = index + 1;
                // For example, with row 2 selected the copy moves it to index 3, and the selection
                // is then placed on row 3.
                copyList.Move(index, newRowIndex);

                // 画面・変数を調整する
                resetShanaiKanriChohyoSpread(copyList, newRowIndex);

                // 社内管理帳表（縦）の備考切替用に備考のタイトルを切り替える
                changeShanaiKanriTateBiko();
            }

            // The change flag is set only after loading, which matches how the other change
            // handlers treat the window.
            if (this.isLoaded == true) { this.hasChanged = true; }
        }

        /// <summary>
        /// 行入れ替え後の画面・変数の調整
        /// </summary>
        /// <param name="copyList"></param>
        /// <param name="newRowIndex"></param>
        private void resetShanaiKanriChohyoSpread(ObservableCollection<VmMitsumoriShanaiInf> copyList, int newRowIndex)
        {
            // 行NOを再度設定する
            foreach (var item_tmp in copyList.Select((x, index) => new { x, index }))
            {
                // The copy is renumbered before it replaces the field, so the grid never shows
                // stale DispNo values.
                item_tmp.x.DispNo = item_tmp.index;
            }

            //データ反映
            mitsumoriShanaiInf = copyList;

            // 選択した行数を取得しておく
            CellRange range = null;
            // The first selected range is read before ItemsSource is reassigned, so its column can
            // be reused for the new selection.
            if (shanaiKanriChohyoS.SelectedRanges != null) range = shanaiKanriChohyoS.SelectedRanges.FirstOrDefault();

            //画面再表示
            shanaiKanriChohyoS.ItemsSource = mitsumoriShanaiInf;

            //選択行をリセットする
            if (range != null)
            {
                // Builds a one-cell selection on the moved row in the previously selected column.
                // For example, cell (3, 5) becomes (2, 5) after a move up. Replace drops any other
                // selected ranges.
                CellRange range2 = new CellRange(newRowIndex, range.Column, 1, 1);
                shanaiKanriChohyoS.Select(range2, SelectionType.Replace);
            }
            // Scrolls only as far as needed to bring the active row into view.
            shanaiKanriChohyoS.ShowRow(shanaiKanriChohyoS.ActiveRowIndex, VerticalPosition.Nearest);
        }
        #endregion


        /// <summary>
        /// プロパティ変更通知設定処理
        /// </summary>
        public void setPropertyChanged()
        {
            // 案件情報クラス変更通知設定
            setPropertyChanged(this.ioProjectBukenInf);
            // 内訳ツリー情報クラス変更通知設定
            this.setPropertyChanged(this.uchiwakeTree);
            // 汎用名称情報取得クラス変更通知設定
            this.setPropertyChanged(this.udtHanyoNameRet);
            // 物件設定クラス変更通知設定
            this.setPropertyChanged(this.ioBukenSetei);
            // 物件設定詳細クラス変更通知設定
            this.setPropertyChanged(this.ioBukenSeteiDetail);
            // Excel印刷設定クラス変更通知設定
            this.setPropertyChanged(this.mstPrintSetei);

            // Removing the handler before adding it keeps repeated calls from attaching it twice.
            // Removing a handler that is not attached has no effect. This handler is attached to
            // the collection instance held at the time of the call.
            mitsumoriShanaiInf.CollectionChanged -= new NotifyCollectionChangedEventHandler(mitsumoriShanaiInf_CollectionChanged);
            mitsumoriShanaiInf.CollectionChanged += new NotifyCollectionChangedEventHandler(mitsumoriShanaiInf_CollectionChanged);

            // 見積社内情報クラス変更通知設定
            this.setPropertyChanged(this.mitsumoriShanaiInf);
            // 見積用横帳票出力クラス変更通知設定
            this.setPropertyChanged(this.mitsumoriYokoInf);
            // 鏡情報クラス変更通知設定
            this.setPropertyChanged(this.mstKagami);

            // Copies the page-numbering checkbox state into the user settings and saves it
            // immediately, each time notification wiring is set up.
            Settings.Default.MITSUMORI_PRINT_TOSHI_FLG = (bool)yokoPageTsuban.IsChecked;

            Settings.Default.Save();
        }

        /// <summary>
        /// Any add, remove or move in the collection marks the window as changed, but only after
        /// loading has finished.
        /// </summary>
        void mitsumoriShanaiInf_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.isLoaded == true) { this.hasChanged = true; }
        }

        /// <summary>
        /// プロパティ変更通知設定
        /// </summary>
        /// <param name="collection"></param>
        private void setPropertyChanged<T>(IEnumerable<T> collection)
        {
            //利用できるdataContextを取得する
            foreach (var item in collection)
            {
                // Items that are not KViewModelBase instances are skipped and get no handler.
                var dataContext = item as KViewModelBase;
                if (dataContext != null)
                {
                    //delegateに空回避で-=を実行する（Listにkeyがないと素通しされること確認済み）
                    this.setPropertyChanged(dataContext);
                }
            }
        }

        /// <summary>
        /// プロパティ変更通知設定
        /// </summary>
        /// <param name="prm"></param>
        private void setPropertyChanged(KViewModelBase prm)
        {
            //delegateに空回避で-=を実行する（Listにkeyがないと素通しされること確認済み）
            prm.PropertyChanged -= new PropertyChangedEventHandler(dataContext_PropertyChanged);
            // Every view model shares the single handler dataContext_PropertyChanged, so the -=
            // then += pattern keeps one subscription per object.
            prm.PropertyChanged += new PropertyChangedEventHandler(dataContext_PropertyChanged);
        }

        /// <summary>
        /// A change to any property on any wired view model marks the window as changed while
        /// isLoaded is true.
        /// </summary>
        private void dataContext_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.isLoaded == true) { this.hasChanged = true; }
        }

        /// <summary>
        /// 端数区分情報を読込します。
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> getHasuKbnDetail()
        {
            //利用する情報を取得する為にプロパティ変更通知機能を止めておく
            this.isLoaded = false;

            //KBNMEIRET
            var kbnMeiList = new List<UdtHanyoNamePrm>();
            // Both rounding categories are requested with an empty KBN_CD.
            kbnMeiList.Add(new UdtHanyoNamePrm { CATEGORY_NO = KCodeName.HASUUKIRISUTE, KBN_CD = string.Empty });
            kbnMeiList.Add(new UdtHanyoNamePrm { CATEGORY_NO = KCodeName.HASUUKIRIAGEROUND, KBN_CD = string.Empty });


            // Returns null when the name service fails; that is read as no rounding names.
            var userDatatype = await this.GetHanyoNameListAsync(kbnMeiList);

            //DB検索を行う（区分明細表示順、区分名前の順で表示する。
            var ret = (userDatatype ?? Enumerable.Empty<UdtHanyoNameRet>()).OrderBy(x => Array.IndexOf(KName.confHantekiyokeisanHasuName, x.HANYO_NM));

            this.isLoaded = true;

            // Names are ordered by their position in KName.confHantekiyokeisanHasuName. A name
            // missing from that array gets index -1 and sorts first. Each name maps to a detail in
            // which HANYO_MEISHO_KBN becomes MARUME_KBN and DISP_NO is kept.
            return ret.Select(x => new UdtMstHasuKbnDetail { MARUME_KBN = x.HANYO_MEISHO_KBN, DISP_NO = x.DISP_NO }).ToList();
        }

        /// <summary>
        /// 物件設定のデータを読み込みます
        /// </summary>
        private async Task<WsBukenSeteiData> getBukenSeteiDataAsync()
        {
            //利用する情報を取得する為にプロパティ変更通知機能を止めておく
            this.isLoaded = false;

            //DB検索を行います
            // The constructor runs this on a pool thread, where the window's IsActive cannot be
            // read, so no window is handed to the request.
            var response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetBukenSeteiData", this.ioProjectBukenInf.BUKEN_NO);
            // The status text is parsed into the enum; Enum.Parse throws if the text is not a
            // member name. Only an OK status deserializes the response; every other status yields
            // null.
            var ret = (ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.E010_GET_BUKEN_SETEI_DATA.OK
                ? ServiceUtility.GetResponseObject<WsBukenSeteiData>(response) : null;

            this.isLoaded = true;

            // Callers receive null when the service does not report OK.
            return ret;
        }

        /// <summary>
        /// コメントを設定ルールで足して返す
        /// </summary>
        /// <param name="comments"></param>
        /// <returns></returns>
        private string commentConnectOdd(string[] comments)
        {
            //偶数番目は意味のないデータなので飛ばす
            int count = 0;
            // Keeps only the entries at odd indexes (1, 3, 5 and so on). A line break is still
            // added after every entry except the last, including skipped ones. For example,
            // ["a","b","c","d"] becomes "\r\nb\r\n\r\nd", and an empty array gives an empty
            // string.
            var result = string.Empty;
            foreach (var comment in comments)
            {
                if ((count % 2) == 1)
                {
                    result += comment;
                }
                count++;
                if (count < comments.Count()) result += "\r\n";
            }

            return result;
        }

        /// <summary>
        /// グループコード開始列を取得する
        /// </summary>
        /// <param name="dobjExcelCreate"></param>
        private void getInitGroupCodeStart(ref DObjExcelCreate dobjExcelCreate)
        {
            var strGrpcodeCol = string.Empty;
            var strGrpcdGrpCD = string.Empty;
            var strEraseGCd = string.Empty;

            // getGrpcodeCol runs first to fill both the column and the erase code. The settings
            // below may then blank the column while the erase code is kept.
            strGrpcodeCol = getGrpcodeCol(dobjExcelCreate, out strEraseGCd);
            // When MODE5_PRINT_GRP_CODE is off, the group-code column is cleared and
            // GRPCD_RETSU_NM stays empty.
            if (Settings.Default.MODE5_PRINT_GRP_CODE)
            {
                strGrpcdGrpCD = Settings.Default.MODE5_PRINT_GRPCD_NM;
            }
            else
            {
                strGrpcodeCol = "";
            }

            if (Settings.Default.MODE5_PRINT_GRP_INFO)
            {
                // RETSU_GRPINFO is either "1" or empty, depending on MODE5_PRINT_GRP_INFO.
                dobjExcelCreate.RETSU_GRPINFO = "1";
            }
            else
            {
                dobjExcelCreate.RETSU_GRPINFO = "";
            }

            dobjExcelCreate.RETSU_GRPCD = strGrpcodeCol;
            dobjExcelCreate.COPY_FROM_GRPCD = strEraseGCd;
            dobjExcelCreate.GRPCD_RETSU_NM = strGrpcdGrpCD;
        }

        /// <summary>
        /// グループコード列を取得する
        /// </summary>
        /// <param name="dobjExcelCreate"></param>
        /// <param name="strEraseGCd"></param>
        /// <returns></returns>
        private string getGrpcodeCol(DObjExcelCreate dobjExcelCreate, out string strEraseGCd)
        {
            var strGrpcodeCol = "";
            var grpcdCopy = Settings.Default.MODE5_PRINT_GRPCD_COPY;
            strEraseGCd = "";
            int spLength;
            // EXCEL_TEIKYO_NO is read with .Value, so a null number throws. Templates not listed
            // below return an empty column and an empty erase code.
            switch (dobjExcelCreate.EXCEL_TEIKYO_NO.Value)
            {
                case (int)PRINT_TEMPLATE.A4_YOKO_17_1:
                case (int)PRINT_TEMPLATE.A4_YOKO_18_1:
                case (int)PRINT_TEMPLATE.A4_YOKO_19_1:
                case (int)PRINT_TEMPLATE.A4_YOKO_17_2:
                case (int)PRINT_TEMPLATE.A4_YOKO_18_2:
                case (int)PRINT_TEMPLATE.A4_YOKO_19_2:
                case (int)PRINT_TEMPLATE.A4_TATE_24:
                case (int)PRINT_TEMPLATE.A4_TATE_25:
                case (int)PRINT_TEMPLATE.A4_TATE_26:
                    // The A4 landscape and portrait templates in this group all use column "8"
                    // together with the saved copy code.
                    strGrpcodeCol = "8";
                    strEraseGCd = grpcdCopy;
                    break;
                case (int)PRINT_TEMPLATE.SYANAI_YOKO:
                case (int)PRINT_TEMPLATE.SYANAI_YOKO_18:
                case (int)PRINT_TEMPLATE.SYANAI_YOKO_19:

                    strEraseGCd = grpcdCopy;
                    // For the landscape in-house templates, the column depends on how many
                    // printSeteiDetail entries exist: 1 gives "8", 2 gives "13", 3 gives "18" and
                    // 4 gives "24".
                    spLength = dobjExcelCreate.printSeteiDetail.Count();
                    switch (spLength)
                    {
                        case 1:
                            strGrpcodeCol = "8";
                            break;
                        case 2:
                            strGrpcodeCol = "13";
                            break;
                        case 3:
                            strGrpcodeCol = "18";
                            break;
                        case 4:
                            strGrpcodeCol = "24";
                            break;
                        default:
                            // Any other count, including zero, clears the erase code and returns
                            // an empty column.
                            strEraseGCd = "";
                            return "";
                    }
                    break;
                case (int)PRINT_TEMPLATE.SYANAI_TATE:
                case (int)PRINT_TEMPLATE.SYANAI_TATE_18:
                case (int)PRINT_TEMPLATE.SYANAI_TATE_19:
                    // The portrait in-house templates use column "9" together with the saved copy
                    // code.
                    strGrpcodeCol = "9";
                    strEraseGCd = grpcdCopy;
                    break;
            }

            return strGrpcodeCol;
        }

        public async Task<bool> FromAnotherWindowCall(PRINT_TEMPLATE printTemp)
        {
            // printTemp is set before Initialize runs, so initialization sees the template chosen
            // by the calling window. The method returns true whenever Initialize completes;
            // exceptions from Initialize reach the caller.
            this.printTemp = printTemp;
            await this.Initialize();
            return true;
        }

        /// <summary>
        /// 画面破棄処理
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // プロパティ通知連鎖を終わらせておく
            if (this.ComPrtOn != null)
            {
                // Clears every binding on ComPrtOn and ComPrtOff when the window closes. Each
                // control is checked for null first.
                BindingOperations.ClearAllBindings(this.ComPrtOn);
            }
            if (this.ComPrtOff != null)
            {
                BindingOperations.ClearAllBindings(this.ComPrtOff);
            }
        }

        /// <summary>
        /// （共通）振り分けチェックボックスがチェックされた際に呼ばれるメッソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bunkatsu_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Index 0 is skipped. The entry is matched where EXCEL_TEIKYO_NO equals the selected
            // index, so the list position must equal the template number.
            if (this.syosikiSentaku.SelectedIndex > 0)
            {
                // If no entry matches, FirstOrDefault returns null and the assignment throws. The
                // value always comes from bunkatsu_ON, whichever checkbox raised the event.
                this.mitsumoriPrintSeteiData.excelTeikyo.Where(x => x.EXCEL_TEIKYO_NO == this.syosikiSentaku.SelectedIndex).FirstOrDefault().SHEET_BUNKATSU_FLG = this.bunkatsu_ON.IsChecked;
            }
        }

    }
}
