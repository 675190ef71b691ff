/*
 * A window that shows a property comparison sheet in a spread grid; it must be built with non-null
 * BUKEN_NO and SYUKEICHI_KBN. When the window loads, it fetches subject, property,
 * generation-name, totals and remark data through the G090_Bunseki model. It fills a workbook on
 * disk through loadDataToExcel, then opens that file in excelkakou and applies the lock and size
 * settings collected in cellAttr. bindInfo is filled during the load and later passed to
 * writeToDb, so a save on close only writes meaningful data after the load has finished. The Excel
 * creator is closed and disposed only when the window really closes.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Model;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB;
using BRATEFEN;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Interactivity;
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G090_080_BunsekiParameter.xaml の相互作用ロジック
    /// </summary>
    public partial class G090_080_BunsekiParameter : KXamRibbonWindow
    {
        private UdtBunsekiHikakuKG parameter { get; set; }//物件比較画面からの引数 
        private IEnumerable<UdtBunsekiHikakuBiko> bunsekiHikakuBiko { get; set; }//物件比較表備考
        /// <summary>
        /// Holds the value returned by loadDataToExcel during the Loaded handler; it stays 0 until
        /// then.
        /// </summary>
        public int insertedRowCounts { get; set; }
        private ToolTip tooltip = new ToolTip();

        /// <summary>
        /// フォーカスセルの更新確認のために使用するプロパティ
        /// </summary>
        private CellHitTestInfo prevCellInfo { get; set; }
        /// <summary>
        /// 内訳行番号変更時の計算式を追加再作成の為に使用するプロパティ
        /// </summary>
        private CellRange curCr { get; set; }

        /// <summary>
        /// 集計表・積算書ボタン操作可否
        /// </summary>
        private bool lockButtonMode { get; set; }

        /// <summary>
        /// 編集有無
        /// </summary>
        private bool isEdited { get; set; }

        /// <summary>
        /// キャンセル時
        /// </summary>
        private bool isCancel { get; set; }

        // Excelを非表示行を含む全ての行の高さ保持
        private Dictionary<int, double> rowHeights = new Dictionary<int, double>();

        // Attrを格納保持するメンバー変数
        private Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr> cellAttr = new Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr>();

        // 単価備考bind用のメンバ変数
        private Dictionary<G090_CellExtensions.Pair, UdtBunsekiHikakuBiko> bindInfo = new Dictionary<G090_CellExtensions.Pair, UdtBunsekiHikakuBiko>();

        // 設計積算等の入力値
        private readonly string shukeichi_name;

        /// <summary>
        /// 「行の挿入・削除した行」のリスト
        /// </summary>
        public HashSet<G090_Bunseki.CrllIndexDelIns> cellChangedList { get; set; }

        /// <summary>
        /// Excel読込・保存用インスタンス
        /// </summary>
        private XlsxCreator excelCreator { get; set; }

        /// <summary>
        ///  EXCEL画面復元・開く対応
        /// </summary>
        private bool excelsheetvisibleflg { get; set; }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="param">国技物件を検索するためのパラメータ</param>
        public G090_080_BunsekiParameter(UdtBunsekiHikakuKG param, string shukeichi_name)
        {
            // Both values feed the data queries made on load, so a missing one stops construction
            // before any control is created.
            if (param.BUKEN_NO == null || param.SYUKEICHI_KBN == null)
            {
                throw new ArgumentNullException("MOTO_TEI_KBN or SYUKEICHI_KBN");
            }

            // This must run before setWindowText, which writes to buttons created by the XAML.
            InitializeComponent();
            lockButtonMode = false;
            isEdited = false;
            isCancel = false;
            excelsheetvisibleflg = false;
            setWindowText();

            //物件比較画面からの引数を取得しておく
            this.parameter = param;

            this.cellChangedList = new HashSet<G090_Bunseki.CrllIndexDelIns>();

            // This ends the constructor with lockButtonMode true, so G090_080_Closing does not
            // block closing with its first branch.
            lockButtonMode = true;

            this.isCancel = false;

            /// xlsx形式データの読込と保存可能にする
            this.excelCreator = new XlsxCreator();
            this.excelCreator.Keyword = "YOUR_EXCELCREATOR_KEYWORD";

            // The prefix stays empty when MOTO_TEI_KBN is null or is not 0, 1 or 90, so the name
            // is then used as given.
            string shukeichi_kbn = "";
            if(param.MOTO_TEI_KBN != null)
            {
                switch(param.MOTO_TEI_KBN)
                {
                    case 0:
                        shukeichi_kbn = "[NET]";
                        break;
                    case 1:
                        shukeichi_kbn = "[提出]";
                        break;
                    case 90:
                        shukeichi_kbn = "[外部]";
                        break;
                    default:
                        break;
                }
            }

            // For example, MOTO_TEI_KBN 1 with the name "X" gives "[提出]X", which is passed to
            // loadDataToExcel as the totals name.
            this.shukeichi_name = shukeichi_kbn + shukeichi_name;
        }

        /// <summary>
        /// 画面に表示する文字
        /// </summary>
        public override void setWindowText()
        {
            this.Title = "物件比較表";
            ok.Content = Display.BTN_OK;
            output.Content = Display.BTN_EXCEL_OUTPUT;
            cancel.Content = Display.BTN_CLOSE;
            opEvent.Content = Display.BTN_SUM_UP;
            opEvent_Expand.Content = Display.BTN_EXPAND;
            // Both the sum-up and expand buttons start hidden; nothing in this class makes them
            // visible again.
            opEvent_Expand.Visibility = Visibility.Collapsed;
            opEvent.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Excel出力ボタンをクリックすると実行するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void output_Click(object sender, RoutedEventArgs e)
        {
            // excelSheetSave writes the grid's current contents, and the information message
            // appears only when it returns true.
            if (Model.G090_Bunseki.excelSheetSave(excelkakou))
            {
                MessageBox.Show(Message.IE010_069, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// 閉じるボタンがクリックされたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // The flag is set before Close so that the Closing handler runs with it already set.
            this.isCancel = true;
            this.Close();
        }

        /// <summary>
        /// 展開・縮小ボタンクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void opEvent_Expand_Click(object sender, RoutedEventArgs e)
        {
            // The label is switched first, and the new label then decides the row heights, so each
            // click reverses the previous one.
            if (((string)opEvent_Expand.Content == Display.BTN_REDUCE))
            {
                opEvent_Expand.Content = Display.BTN_EXPAND;
            }
            else
            {
                opEvent_Expand.Content = Display.BTN_REDUCE;
            }

            // The first click after setWindowText turns the label from BTN_EXPAND to BTN_REDUCE,
            // so rows 0 to 11 are first set to height 0; the next click restores them.
            if (((string)opEvent_Expand.Content == Display.BTN_EXPAND))
            {
                for (int i = 0; i <= 11; i++)
                {
                    // A row with no saved height in rowHeights keeps its current height instead of
                    // being reset.
                    if (this.rowHeights.ContainsKey(i))
                    {
                        this.excelkakou.Rows[i].Height = this.rowHeights[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i <= 11; i++)
                {
                    this.excelkakou.Rows[i].Height = 0;
                }
            }
        }

        /// <summary>
        /// 集計処理ボタンを押下した場合の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void opEvent_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// OKボタンがクリックされたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 画面をロードしたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void G090_080_Loaded(object sender, RoutedEventArgs e)
        {
            // The progress window is owned by this window so it stays on top while the awaited
            // loads run.
            Z090_010_ProgressWindow progress = new Z090_010_ProgressWindow(this.Title);
            progress.Owner = this;
            progress.Show();

            // ファイルパスを取得し、ない場合は作る
            string saveFolder = Model.G090_Bunseki.createFile(this.Title);

            // Excelに書き込むデータを取得する
            var dbSubject = await Model.G090_Bunseki.getBunsekiSubject(this.parameter);
            // Each lookup takes the subject list from getBunsekiSubject, so that call has to
            // finish first.
            var dbBukenInf = await Model.G090_Bunseki.getBukenInfDict(dbSubject);
            var dbFunctionKbnInf = await Model.G090_Bunseki.getSedaiKanriNMDict(dbSubject);
            var dbBukenSyukei = await Model.G090_Bunseki.getBukenSyukeiDict(this.parameter, dbSubject);
            this.bunsekiHikakuBiko = await Model.G090_Bunseki.getBunsekHikaBikoList(this.parameter);

            // 値引率を取得する
            decimal tenka_nebiki_mawari = 0.3M;
            var result = await Model.G090_Bunseki.getHanyoNameList(new UdtHanyoNamePrm[] { new UdtHanyoNamePrm(8911) });
            if (result != null)
            {
                // The entry whose HANYO_MEISHO_KBN equals SYUKEICHI_KBN minus 3 is used; for
                // example, SYUKEICHI_KBN 5 selects entry 2, and a HANYO_NM of "25" becomes a rate
                // of 0.25.
                var kbn = result.Where(x => x.HANYO_MEISHO_KBN == this.parameter.SYUKEICHI_KBN - 3)
                       .Select(x => x.HANYO_NM).FirstOrDefault();
                decimal discountRatio = 0M;
                if (decimal.TryParse(kbn, out discountRatio))
                {
                    tenka_nebiki_mawari = discountRatio / 100;
                }
            }

            // Excelに対して計算式や数値を書き込む
            this.insertedRowCounts = Model.G090_Bunseki.loadDataToExcel(excelCreator, saveFolder, this.parameter, dbSubject,
                dbBukenInf, dbFunctionKbnInf, dbBukenSyukei, this.bunsekiHikakuBiko, this.cellAttr, this.bindInfo, tenka_nebiki_mawari, this.shukeichi_name);

            // データがExcelに書き込まれたため、
            // 作ったExcelを開いて必要箇所をセルロックする
            // 行幅や列幅も設定しておく
            this.openExcelFile(saveFolder, this.cellAttr);

            // Setting this only after loading means a close attempt during the load skips the save
            // prompt.
            this.isEdited = true;                

            // The progress window is marked as closed by code before Close is called, and its
            // owner is cleared afterwards.
            progress.ClosedByCSCode = true;
            progress.Close();
            progress.Owner = null;
        }

        /// <summary>
        /// 画面が閉じられるときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void G090_080_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 一切閉じるボタン等が押せていない状態で閉じようとした場合、閉じたら困る＝キャンセルする
            if (!this.lockButtonMode)
            {
                e.Cancel = true;
                return;
            }
            else
            {
                if (this.isEdited)
                {
                    if (this.isCancel)
                    {
                        // The cancel flag is reset here, so the save prompt below is shown whether
                        // the window was closed with the close button or another way.
                        this.isCancel = false;
                    }

                    // Cancel is the default answer; Yes saves and then closes, No closes without
                    // saving, and Cancel keeps the window open.
                    MessageBoxResult res = System.Windows.MessageBox.Show(this, MstMessage.QK000_001, Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                    // キャンセル
                    if (res == MessageBoxResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (res == MessageBoxResult.Yes)
                    {
                        // The grid's current contents are written together with bindInfo, which
                        // was filled when the window loaded.
                        G090_Bunseki.writeToDb( this.Title, this.excelkakou,this.bindInfo);

                        MessageBox.Show("データを保存しました。", Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }

            // This point is reached only when closing goes ahead, so the workbook is closed and
            // the creator disposed just once, on the real close.
            if (this.excelCreator != null)
            {
                this.excelCreator.CloseBook(true);
                this.excelCreator.Dispose();
            }
        }

        /// <summary>
        /// 画面が表示されたときのイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void G090_080_ContentRendered(object sender, EventArgs e)
        {
            // The flag is false from the constructor; when it is set, the message is shown once
            // per render and the flag is then cleared.
            if (excelsheetvisibleflg)
            {
                MessageBox.Show(Message.IX060_006, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                excelsheetvisibleflg = false;
            }
        }

        /// <summary>
        /// 集計項目ﾒﾆｭｰ隠す時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void toolCol_Collapsed(object sender, RoutedEventArgs e)
        {
            //非表示時、セル列横幅を190pixelに指定
            coldef1.Width = new GridLength(190, GridUnitType.Pixel);
            // When the menu is collapsed, the sum-up button moves into column 0, next to the fixed
            // 190-pixel column.
            opEvent.SetValue(Grid.ColumnProperty, 0);
            opEvent.Margin = new Thickness(15, 10, 0, 10);
        }

        /// <summary>
        /// 集計項目ﾒﾆｭｰ現す時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void toolCol_Expanded(object sender, RoutedEventArgs e)
        {
            //表示時、セル列横幅を0*に指定
            coldef1.Width = new GridLength(0, GridUnitType.Star);
            // When the menu is expanded, the first column shrinks to 0* and the sum-up button
            // moves to column 2 with a negative left margin.
            opEvent.SetValue(Grid.ColumnProperty, 2);
            opEvent.Margin = new Thickness(-15, 10, 0, 10);
        }

        /// <summary>
        /// スプレッドを右クリックをする場合の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void excelkakou_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A new menu is built on each right-click and replaces the grid's previous one, so the
            // scroll-lock item is never added twice.
            ContextMenu contextMenu = new ContextMenu();
            MenuItem fixScrollMenuItem = new MenuItem();

            // スプレッドの右クリックメニューを追加
            fixScrollMenuItem.Name = Display.BTN_SCROLL_FIX;
            fixScrollMenuItem.Header = Display.BTN_SCROLL_FIX;
            fixScrollMenuItem.Click += スクロール固定_Click;
            contextMenu.Items.Add(fixScrollMenuItem);
            excelkakou.ContextMenu = contextMenu;
            excelkakou.ContextMenu.IsEnabled = true;
        }

        /// <summary>
        /// スクロール固定をクリックする際の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void スクロール固定_Click(object sender, RoutedEventArgs e)
        {
            // 選択範囲を固定する
            ReadOnlyCollection<CellRange> selectRanges = this.excelkakou.SelectedRanges;
            // Only the first selected range is used; the break stops the loop after it, and an
            // empty selection changes nothing.
            foreach (CellRange cr in selectRanges)
            {
                // 左列＆上行を固定する
                this.excelkakou.FrozenRowCount = cr.Row;
                this.excelkakou.FrozenColumnCount = cr.Column;
                break;
            }
        }

        /// <summary>
        /// Excelファイルを開くこと、行列に関しては設定あるセルは自動調整する処理
        /// </summary>
        /// <param name="fileFullName">ファイルパス</param>
        /// <param name="cellAttr">セルのAttr用</param>
        /// <returns>戻り値</returns>
        private bool openExcelFile(string fileFullName, Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr> cellAttr)
        {
            // ExcelOpenSettings
            var openSettings = new ExcelOpenSettings();
            this.excelkakou.OpenExcel(fileFullName, openSettings);

            // ワークシート保護
            this.excelkakou.Protected = true;

            // ロック設定
            foreach (KeyValuePair<G090_CellExtensions.Pair, G090_CellExtensions.Attr> entry in cellAttr)
            {
                G090_CellExtensions.Pair key = entry.Key;
                G090_CellExtensions.Attr attr = entry.Value;
                // Only cells that have an entry in cellAttr are changed; every other cell keeps
                // the lock state it has in the file.
                this.excelkakou[key.Row, key.Col].Locked = attr.Lock;

                // 列幅
                if (attr.ColumnAutoFit)
                {
                    // Auto-fit is only ever switched on here, never off, so a false entry leaves a
                    // column as it was.
                    this.excelkakou.Columns[key.Col].CanUserAutoFit = attr.ColumnAutoFit;
                }

                // 行幅
                if (key.Row == 8 && attr.RowAutoFit)
                {
                    this.excelkakou.Rows[key.Row].CanUserAutoFit = attr.RowAutoFit;
                }

                // 列幅設定
                if (key.Col >= 3 && key.Col <= 12)
                {
                    if (attr.Width != null)
                    {
                        this.excelkakou.Columns[key.Col].Width = (double)attr.Width;
                    }
                }
            }

            // Every path returns true; the Loaded handler does not use the result.
            return true;
        }

        private void excelkakou_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
        }

        private void excelkakou_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
        }
    }
}
