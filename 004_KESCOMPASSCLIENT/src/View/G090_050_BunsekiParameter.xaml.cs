/*
 * A WPF window that builds the analysis parameter sheet as an Excel workbook, shows it in the
 * excelkakou SpreadGrid, and lets the user edit, export and save it. On load, and again when the
 * aggregate button is pressed, it runs one pipeline: G090_Bunseki prepares the file, reads the
 * project and parameter data, and writes it through the shared XlsxCreator. openExcelFile then
 * loads that file into the grid, applies per-cell attributes from cellAttr, and records the
 * heights of rows 0–11 so the expand/reduce toggle can hide and restore them. Cells marked
 * Calculable accept arithmetic expressions, which are checked while editing and replaced by their
 * numeric result afterwards. Closing asks whether to save, then closes and disposes the workbook.
 */
#region Using
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using static K_ESCOMPASS_CLIENT.Model.G090_CellExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Data;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G090_050_BunsekiParameter.xaml の相互作用ロジック
    /// </summary>
    public partial class G090_050_BunsekiParameter : KXamRibbonWindow
    {
        #region プロパティ

        /// <summary>
        /// 挿入行数
        /// </summary>
        public int insertedRowCounts { get; set; }

        #endregion

        #region メンバ定数

        private ToolTip tooltip = new ToolTip();
        /// <summary>
        /// Heights of grid rows 0–11 recorded by openExcelFile; opEvent_Expand_Click reads them to
        /// restore those rows after hiding them.
        /// </summary>
        private Dictionary<int, double> rowHeights = new Dictionary<int, double>();
        #endregion

        #region プロパティ
        //SpreadGridのプロパティ
        private CellHitTestInfo prevCellInfo { get; set; }
        private GrapeCity.Windows.SpreadGrid.CellRange curCr { get; set; }

        /// <summary>
        /// クロース可能フラグ
        /// true:可能(閉じるボタンから遷移)、false:不可(×ボタンを押下)
        /// </summary>
        private bool lockButtonMode { get; set; }

        /// <summary>
        /// Set true once the sheet has been loaded or re-aggregated; the Closing handler shows the
        /// save prompt only while this is true.
        /// </summary>
        private bool isEdited { get; set; }

        private bool isCancel { get; set; }

        /// <summary>
        /// When true, ContentRendered shows the IX060_006 message once and clears the flag.
        /// </summary>
        private bool excelsheetvisibleflg { get; set; }

        /// <summary>
        /// When true, the Closing handler returns at once, skipping both the save prompt and the
        /// workbook close/dispose at its end.
        /// </summary>
        public bool DoEnforceClose { set; get; }
        #endregion

        /// <summary>
        /// 分析パラメータマスタ
        /// </summary>
        private UdtBunsekiParam parameter;
        /// <summary>
        /// Loaded from the parameter sheet on window load, merged with aggregated rows in
        /// opEvent_Click, and passed to writeToDb when the user saves on close.
        /// </summary>
        public IEnumerable<UdtBunsekiParam> bunsekiParam { get; set; }

        /// <summary>
        /// Per-cell attributes keyed by cell position, passed to loadDataToExcel. openExcelFile
        /// reads them to set Locked and auto-fit, and the edit handlers use them to find Calculable
        /// cells.
        /// </summary>
        public Dictionary<Pair, Attr> cellAttr = new Dictionary<Pair, Attr>();
        public HashSet<G090_Bunseki.CrllIndexDelIns> cellChangedList { get; set; }

        /// <summary>
        /// One creator is shared by the load and aggregate passes and is closed and disposed in the
        /// Closing handler.
        /// </summary>
        protected XlsxCreator excelCreator { get; set; }

        #region 画面起動処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param"></param>
        public G090_050_BunsekiParameter(UdtBunsekiParam param)
        {
            //物件番号または元提区分がnullであればエラー
            if (param.BUKEN_NO == null || param.MOTO_TEI_KBN == null)
            {
                // Thrown before InitializeComponent, so no window content is built for a parameter
                // without a project number or MOTO_TEI_KBN.
                throw new ArgumentNullException("BUKEN_NO or MOTO_TEI_KBN");
            }

            InitializeComponent();
            lockButtonMode = false;

            //編集済みフラグ(初期値false)
            isEdited = false;
            //cancelフラグ
            isCancel = false;

            //Excelシートは抑止フラグ(エラーが発生してExcelシートを表示しない場合、trueに)
            excelsheetvisibleflg = false;

            //全ての表示文言を設定
            setWindowText();
            parameter = param;

            cellChangedList = new HashSet<G090_Bunseki.CrllIndexDelIns>();
            // From here on closing is allowed; the Closing handler cancels any close while this
            // flag is false.
            lockButtonMode = true;
            //cancelフラグ(アプリ自体を閉じた時用のフラグ:QK000_005)
            isCancel = false;
            DoEnforceClose = false;
            this.excelCreator = new XlsxCreator();
            this.excelCreator.Keyword = "YOUR_EXCELCREATOR_KEYWORD";
        }

        /// <summary>
        /// 画面起動時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void G090_050_Loaded(object sender, RoutedEventArgs e)
        {
            //ProgressWinodw表示
            var progWindow = new Z090_010_ProgressWindow(this.Title);
            // Owning the progress window keeps it above this window while the asynchronous reads
            // and the Excel write run.
            progWindow.Owner = this;
            progWindow.Show();

            //EXCelファイルは開けることあるいは新規作成できるかどうかチェックする
            string afterFileName = G090_Bunseki.createFile(Title);

            // The project info feeds both readSedaiKanriNM and loadDataToExcel, so it must be read
            // first.
            var bukenInfo = await G090_Bunseki.getBukenInf(parameter);

            //パラメータシート情報を取得
            this.bunsekiParam = await G090_Bunseki.readBunsekiParam(parameter);
            //for param表集約消費税と消費税率
            UdtTotalShokeihiAndRT totalRT = await G090_Bunseki.readTotalShokeihiAndRT(parameter);
            //for param表詳細情報
            var sedaiKanriNM = await G090_Bunseki.readSedaiKanriNM(bukenInfo);

            var tmpData = await G090_Bunseki.readtBunsekiGaiyoMaster();
            var tmpDict = G090_Bunseki.getSyosaiBunKbnNmDict();
            //分析概要マスタから１行ずつデータを取得し、エクセルCreatorで開かせたExcelファイルに書き込む
            insertedRowCounts = await G090_Bunseki.loadDataToExcel(this.excelCreator, afterFileName, bunsekiParam, bukenInfo, totalRT, sedaiKanriNM, tmpData
            , cellAttr, tmpDict, parameter.MOTO_TEI_KBN);
            // Runs only after loadDataToExcel has finished writing afterFileName and cellAttr,
            // because it loads that file and applies those attributes to the grid.
            this.openExcelFile(afterFileName, cellAttr);

            //ProgressWinodw終わり
            progWindow.ClosedByCSCode = true;
            // ClosedByCSCode is set before Close so the progress window is marked as closed from
            // code rather than by the user.
            progWindow.Close();
            progWindow.Owner = null;
            progWindow = null;

            // Marks the sheet as loaded so that a later close goes through the save prompt.
            isEdited = true;
        }

        public override void setWindowText()
        {
            //画面タイトルを設定
            Title = Resource.Display.BTN_BUNSEKI_PARAMETER;

            //ボタン名
            ok.Content = Resource.Display.BTN_OK;
            output.Content = Resource.Display.BTN_EXCEL_OUTPUT;
            cancel.Content = Resource.Display.BTN_CLOSE;
            opEvent.Content = Resource.Display.BTN_SUM_UP;
            opEvent_Expand.Content = Resource.Display.BTN_EXPAND;
        }
        #endregion

        #region クローズ
        /// <summary>
        /// Decides whether the window may close. A forced close skips everything. While
        /// lockButtonMode is false the close is cancelled. Otherwise, once loaded, the user chooses
        /// Yes (save, then close), No (close without saving) or Cancel (stay open). Any close that
        /// continues closes and disposes the workbook.
        /// </summary>
        private void G090_050_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (DoEnforceClose)
            {
                return;
            }

            //遷移フラグがfalseであればクローズボタンを押下しているためクローズを中断
            if (!lockButtonMode)
            {
                e.Cancel = true;
                return;
            }

            //編集されていない場合は処理を行わない
            if (isEdited)
            {
                //Cancelフラグ(アプリを閉じた時にtrueになる)
                if (isCancel)
                {
                    isCancel = false;
                }
                //メッセージボックス表示(QK00_001:画面遷移確認)
                var result = MessageBox.Show(this, Resource.MstMessage.QK000_001, Resource.Display.DLG_CLOSE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
                // Cancel is also the default result, so dismissing the dialog keeps the window
                // open.
                if (result == MessageBoxResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                else if (result == MessageBoxResult.Yes)
                {
                    // Saves from the grid's current contents, using the bunsekiParam rows and the
                    // inserted-row count returned by the last loadDataToExcel.
                    G090_Bunseki.writeToDb(Title, excelkakou, bunsekiParam, insertedRowCounts);
                    MessageBox.Show("データを保存しました。",
                    Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);

                }
            }

            //EXCelの開けることは解除
            if (this.excelCreator != null)
            {
                // Closing the book before Dispose releases the workbook held since load.
                this.excelCreator.CloseBook(true);
                this.excelCreator.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// 画面描画完了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G090_050_ContentRendered(object sender, EventArgs e)
        {
            // Shows the message on the first render only, because the flag is cleared right after.
            if (excelsheetvisibleflg)
            {
                MessageBox.Show(Resource.Message.IX060_006, Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                excelsheetvisibleflg = false;
                return;
            }
        }

        /// <summary>
        /// Excel出力ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void output_Click(object sender, RoutedEventArgs e)
        {
            //集約非表示した状態でEXcelファイルを出力する場合
            bool isExpanded = false;

            //集約状態を表示にし、エクセルファイルを出力する
            if (opEvent_Expand.Content == Resource.Display.BTN_EXPAND)
            {
                // Content equal to BTN_EXPAND means rows 0–11 are currently shown, because
                // opEvent_Expand_Click switches the label to BTN_REDUCE when it hides them.
                isExpanded = true;
            }

            if (!isExpanded)
            {
                // Hidden rows are shown before saving so the exported sheet includes rows 0–11.
                opEvent_Expand_Click(null, null);
            }

            // Both the success and failure branches toggle the rows back to hidden when they were
            // hidden before the export, so the on-screen state is unchanged either way.
            if (G090_Bunseki.excelSheetSave(excelkakou))
            {
                if (!isExpanded)
                {
                    opEvent_Expand_Click(null, null);
                }

                MessageBox.Show(Resource.Message.IE010_069, Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                if (!isExpanded)
                {
                    opEvent_Expand_Click(null, null);
                }
            }
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            //Cancelフラグ=true
            this.isCancel = true;

            //画面を閉じる
            Close();
        }

        /// <summary>
        /// 展開／縮小ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void opEvent_Expand_Click(object sender, RoutedEventArgs e)
        {
            //表示
            if (opEvent_Expand.Content == Resource.Display.BTN_REDUCE)
            {
                opEvent_Expand.Content = Resource.Display.BTN_EXPAND;
                // Restores only rows whose heights openExcelFile recorded. A row missing from
                // rowHeights keeps its current height, which is 0 if it was hidden.
                for (int i = 0; i <= 11; ++i)
                {
                    if (rowHeights.ContainsKey(i))
                    {
                        excelkakou.Rows[i].Height = rowHeights[i];
                    }
                }
            }
            //非表示
            else
            {
                opEvent_Expand.Content = Resource.Display.BTN_REDUCE;
                // Hiding sets rows 0–11 to height 0 and leaves rowHeights alone, so the next click
                // can restore the original heights.
                for (int i = 0; i <= 11; ++i)
                {
                    excelkakou.Rows[i].Height = 0;
                }
            }
        }

        /// <summary>
        /// 集約を行いボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void opEvent_Click(object sender, RoutedEventArgs e)
        {
            //ProgressWinodw表示
            var progWindow = new Z090_010_ProgressWindow(this.Title);
            // Mirrors G090_050_Loaded, but merges the aggregated parameter rows into bunsekiParam
            // before the sheet is rewritten and reloaded.
            progWindow.Owner = this;
            progWindow.Show();

            //EXCelファイルは開けることあるいは新規作成できるかどうかチェックする
            string afterFileName = G090_Bunseki.createFile(this.Title);

            //基本情報から枠数、材質Aray、積雪深さ
            var bukenInfo = await G090_Bunseki.getBukenInf(parameter);

            //パラメータシート情報を取得
            IEnumerable<UdtBunsekiParam> bunsekiParamTmp = await G090_Bunseki.readForParamHyoSU(parameter);

            //パラメータ表のExcelファイルから集約した情報を重複削除して取得する
            await G090_Bunseki.margeParam(this.bunsekiParam, bunsekiParamTmp);
            //for param表集約消費税と消費税率
            UdtTotalShokeihiAndRT totalRT = await G090_Bunseki.readTotalShokeihiAndRT(parameter);
            //for param表詳細情報
            var sedaiKanriNM = await G090_Bunseki.readSedaiKanriNM(bukenInfo);
            //分析概要マスタから１行ずつデータを取得し、エクセルCreatorで開かせたExcelファイルに書き込む
            var bunsekiParamMst = await G090_Bunseki.readtBunsekiGaiyoMaster();
            // After the merge, loadDataToExcel rewrites the whole file from this.bunsekiParam and
            // replaces insertedRowCounts, which writeToDb later uses.
            var tmpDict = G090_Bunseki.getSyosaiBunKbnNmDict();
            insertedRowCounts = await G090_Bunseki.loadDataToExcel(this.excelCreator, afterFileName, this.bunsekiParam, bukenInfo, totalRT, sedaiKanriNM, bunsekiParamMst
            , cellAttr, tmpDict, parameter.MOTO_TEI_KBN);
            this.openExcelFile(afterFileName, cellAttr);

            //ProgressWinodw終わり
            progWindow.ClosedByCSCode = true;
            progWindow.Close();
            progWindow.Owner = null;
            progWindow = null;

            isEdited = true;
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// ツールカラム収縮時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolCol_Collapsed(object sender, RoutedEventArgs e)
        {
            //メイン表示カラムの大きさを190ピクセルに設定
            this.coldef1.Width = new GridLength(190, GridUnitType.Pixel);

            //集約ボタン位置を変更
            opEvent.SetValue(Grid.ColumnProperty, 0);
            // In the collapsed layout the aggregate button moves to column 0 with a positive left
            // margin.
            opEvent.Margin = new Thickness(15, 10, 0, 10);
        }

        /// <summary>
        /// ツールカラム展開時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolCol_Expanded(object sender, RoutedEventArgs e)
        {
            //メイン表示カラムの大きさを0に設定
            this.coldef1.Width = new GridLength(0, GridUnitType.Star);

            //集約ボタン位置を変更
            opEvent.SetValue(Grid.ColumnProperty, 2);
            // In the expanded layout the button moves to column 2, and the negative left margin
            // pulls it 15 pixels left.
            opEvent.Margin = new Thickness(-15, 10, 0, 10);
        }

        /// <summary>
        /// EXCELデータシートを右クリックする際、スクロール固定のメニューを表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelkakou_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A new one-item context menu is built and assigned on every right-button release,
            // replacing the previous one.
            System.Windows.Controls.ContextMenu conMenu = new System.Windows.Controls.ContextMenu();
            System.Windows.Controls.MenuItem menuItem1 = new System.Windows.Controls.MenuItem(); 
            menuItem1.Name = Resource.Display.BTN_SCROLL_FIX;
            menuItem1.Header = Resource.Display.BTN_SCROLL_FIX;
            menuItem1.Click += new RoutedEventHandler(スクロール固定_Click);
            conMenu.Items.Add(menuItem1);
            this.excelkakou.ContextMenu = conMenu;
            this.excelkakou.ContextMenu.IsEnabled = true;
        }

        /// <summary>
        /// スクロール固定メニューを選択すると、起動する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void スクロール固定_Click(object sender, RoutedEventArgs e)
        {
            // Only the first selected range is used, because the loop breaks after one pass. Its
            // top-left row and column become the frozen counts. For example, a selection starting
            // at row 3, column 2 freezes rows 0–2 and columns 0–1.
            var ranges = excelkakou.SelectedRanges;
            foreach (var range in ranges)
            {
                var row = range.Row;
                var col = range.Column;
                excelkakou.FrozenRowCount = row;
                excelkakou.FrozenColumnCount = col;
                break;
            }
        }

        /// <summary>
        /// EXCELファイルからデータを読み込み、Spreadgrid画面に表示するという
        /// </summary>
        /// <param name="fileFullName"></param>
        /// <returns></returns>
        private bool openExcelFile(string fileFullName, Dictionary<Pair, Attr> cellAttr)
        {
            // Loads the workbook file into the grid and protects it, so the per-cell Locked values
            // set below take effect. Auto-fit is only switched on, never off. Finally it records
            // the heights of rows 0–11 for the expand/reduce toggle. It returns true on every path
            // that reaches the end.
            var exceloptions = new ExcelOpenSettings();
            this.excelkakou.OpenExcel(fileFullName, exceloptions);
            this.excelkakou.Protected = true;

            //セルごとに属性を設定する
            foreach (var kvp in cellAttr)
            {
                var key = kvp.Key;
                var val = kvp.Value;

                this.excelkakou[key.Row, key.Col].Locked = val.Lock;
                if (val.ColumnAutoFit)
                {
                    // Auto-fit is only switched on here. A false ColumnAutoFit leaves the column's
                    // setting as it is.
                    this.excelkakou.Columns[key.Col].CanUserAutoFit = val.ColumnAutoFit;
                }
            }

            for (int row = 0; row <= 11; ++row)
            {
                // Re-recorded on every load, so after aggregation the restore uses the new sheet's
                // heights.
                rowHeights[row] = this.excelkakou.Rows[row].Height;
            }
            return true;
        }

        /// <summary>
        /// 四則計算
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public Tuple<bool, double> Evaluate(string expression)
        {
            // Converts the infix text to a space-separated postfix string and evaluates it. Item1
            // reports success and Item2 holds the value. For example, "2+3*4" becomes "2 3 4 * +"
            // and evaluates to (true, 14).
            string rpn = ConvertToRpn(expression);
            return EvaluateRpn(rpn);
        }

        private string ConvertToRpn(string expression)
        {
            var output = new Queue<string>();
            var operators = new Stack<string>();
            // Tokens are unsigned numbers with an optional decimal part, the four operators, and
            // parentheses. Characters the pattern does not match, such as spaces, are dropped
            // before parsing.
            var tokens = Regex.Matches(expression, @"(\d+(\.\d+)?|\+|-|\*|/|\(|\))").Cast<Match>().Select(m => m.Value).ToArray();

            foreach (var token in tokens)
            {
                if (double.TryParse(token, out _))
                {
                    output.Enqueue(token);
                }
                else if (token == "(")
                {
                    operators.Push(token);
                }
                else if (token == ")")
                {
                    // Moves operators to the output until the matching "(" is found. If the stack
                    // runs out first, the ")" has no partner, and the empty string returned makes
                    // EvaluateRpn report failure.
                    while (operators.Count > 0 && operators.Peek() != "(")
                        output.Enqueue(operators.Pop());
                    if (operators.Count == 0)
                        return string.Empty;
                    operators.Pop();
                }
                else
                {
                    // "(" has no precedence (Item1 false), so popping stops at it. Using <= pops
                    // equal-precedence operators first, which makes them left-associative: "8-2-1"
                    // becomes "8 2 - 1 -" and gives 5.
                    while (operators.Count > 0 && OperatorPrecedence(token).Item1 && OperatorPrecedence(operators.Peek()).Item1 && OperatorPrecedence(token).Item2 <= OperatorPrecedence(operators.Peek()).Item2)
                        output.Enqueue(operators.Pop());
                    operators.Push(token);
                }
            }

            // An unmatched "(" is also moved to the output here, and EvaluateRpn later fails on
            // it.
            while (operators.Count > 0)
                output.Enqueue(operators.Pop());

            return string.Join(" ", output);
        }

        private Tuple<bool, double> EvaluateRpn(string rpn)
        {
            try
            {
                var tokens = rpn.Split(' ');
                // An empty expression or an unmatched ")" yields "", which Split turns into one
                // empty token and which is reported as failure.
                if (tokens.Count() <= 0 || (tokens.Count() == 1) && string.IsNullOrEmpty(tokens[0]))
                {
                    return new Tuple<bool, double>(false, 0.0);
                }

                var resultStack = new Stack<Tuple<bool, double>>();

                foreach (var token in tokens)
                {
                    if (double.TryParse(token, out double value))
                    {
                        resultStack.Push(new Tuple<bool, double>(true, value));
                    }
                    else
                    {
                        // The right operand is popped first, because it was pushed last. If fewer
                        // than two values are on the stack, as with "-3" (postfix "3 -") or a
                        // leftover "(", Pop throws and the catch returns failure.
                        var right = resultStack.Pop();
                        var left = resultStack.Pop();
                        if (right.Item1 == false || left.Item1 == false)
                        {
                            return new Tuple<bool, double>(false, 0.0);
                        }

                        // A failed operation, such as division by zero, fails the whole expression
                        // rather than pushing a value.
                        var resultValue = ApplyOperator(token, left.Item2, right.Item2);
                        if (resultValue.Item1 == false)
                        {
                            return new Tuple<bool, double>(false, 0.0);
                        }
                        resultStack.Push(resultValue);
                    }
                }

                // Operands left over without an operator, as in "1 2", make the expression
                // invalid, so only a single remaining value is returned.
                if (resultStack.Count != 1)
                {
                    return new Tuple<bool, double>(false, 0.0);
                }
                return resultStack.Pop();
            }
            catch
            {
                // Any exception during evaluation, including a stack underflow, is reported as
                // (false, 0.0).
                return new Tuple<bool, double>(false, 0.0);
            }
        }
        /// <summary>
        /// Item1 is true only for the four arithmetic operators. Item2 ranks * and / (2) above +
        /// and - (1).
        /// </summary>
        private Tuple<bool, int> OperatorPrecedence(string operatorToken)
        {
            switch (operatorToken)
            {
                case "+":
                case "-":
                    return new Tuple<bool, int>(true, 1);
                case "*":
                case "/":
                    return new Tuple<bool, int>(true, 2);
                default:
                    return new Tuple<bool, int>(false, 0);
            }
        }

        private Tuple<bool, double> ApplyOperator(string operatorToken, double leftOperand, double rightOperand)
        {
            switch (operatorToken)
            {
                case "+":
                    return new Tuple<bool, double>(true, leftOperand + rightOperand);
                case "-":
                    return new Tuple<bool, double>(true, leftOperand - rightOperand);
                case "*":
                    return new Tuple<bool, double>(true, leftOperand * rightOperand);
                case "/":
                    // Division by exactly zero falls through to the failure result instead of
                    // producing infinity.
                    if (rightOperand != 0)
                        return new Tuple<bool, double>(true, leftOperand / rightOperand);
                    break;
            }
            return new Tuple<bool, double>(false, 0.0);
        }
        private void excelkakou_CellEditEnding(object sender, SpreadCellEditEndingEventArgs e)
        {
            var pos = e.CellPosition;
            // The key is built from column then row, the same order CellEditEnded uses, so both
            // handlers find the same cellAttr entry.
            var pair = new Pair(pos.Column, e.CellPosition.Row);

            Attr val;
            // Cells without an attribute entry, or not marked Calculable, are edited without any
            // expression check.
            if (!this.cellAttr.TryGetValue(pair, out val) || !val.Calculable)
            {
                return;
            }

            if (this.excelkakou.EditElement == null)
            {
                return;
            }

            // Only text-box editors are checked. Any other editor passes through unvalidated.
            if (!(this.excelkakou.EditElement is System.Windows.Controls.TextBox))
            {
                return;
            }

            if (string.IsNullOrEmpty(this.excelkakou.EditElement.ToString()))
            {
                return;
            }
            string cell = this.excelkakou.EditElement.ToString();
            if (cell == "GrapeCity.Windows.SpreadGrid.Editors.GeneralEditElement")
            {
                return;
            }
            // An expression that fails to evaluate sets e.Cancel, so the edit is not accepted
            // while the input is invalid.
            var resSet = Evaluate(cell);
            if (!resSet.Item1)
            {
                e.Cancel = true;
            }
        }

        private void excelkakou_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            var pos = e.CellPosition;
            // Runs after a Calculable cell's edit has been committed, and replaces the entered
            // expression with its computed value.
            var pair = new Pair(pos.Column, e.CellPosition.Row);

            Attr val;
            if (!this.cellAttr.TryGetValue(pair, out val) || !val.Calculable)
            {
                return;
            }

            // 入力値がない場合は処理しない
            if(this.excelkakou[e.CellPosition.Row, e.CellPosition.Column].Value == null)
            {
                return;
            }

            // The committed value is turned into text so that Evaluate can parse the expression
            // the user typed.
            var cell = this.excelkakou[e.CellPosition.Row, e.CellPosition.Column].Value.ToString();
            if (cell == null)
            {
                return;
            }

            // If evaluation fails, the committed text stays in the cell unchanged.
            var resSet = this.Evaluate(cell);
            if (!resSet.Item1)
            {
                return;
            }
            // The cell now holds the double result. For example, entering "10/4" leaves 2.5 in the
            // cell.
            this.excelkakou[e.CellPosition.Row, e.CellPosition.Column].Value = resSet.Item2;
        }
    }
}
