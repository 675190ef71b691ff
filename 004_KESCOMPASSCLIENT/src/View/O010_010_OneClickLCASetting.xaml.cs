/*
 * Code-behind for a ribbon window that shows a spread grid of parts rows next to a kamokubetsu
 * tree, and lets the user choose a linked .xlsx template file. The parameterless constructor must
 * run first: it reads the view model from DataContext, clears the tree and double-click flags, and
 * writes the button labels into vmLCA. setWindowText then copies those labels onto the ribbon
 * buttons, so it relies on setText having filled them. The second constructor also stores
 * motoTeiKbn and the panel, and hooks the grid so that every reset of its rows recomputes each
 * row's height from the line count of its meisho and kikaku cells.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Shell;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT;
using System.Security.Policy;
using System.Diagnostics.Eventing.Reader;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Properties;
using System.Collections;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;
using System.IO.Compression;
using System.Diagnostics.Eventing.Reader;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class O010_010_OneClickLCASetting : KXamRibbonWindow
    {
        const string TOP_NODE_STRING = "Top";
        private const string selectSupportFile = "入力支援ツール_v1.34を選択してください。";
        /// <summary>
        /// Stays null unless the constructor that takes motoTeiKbn supplies a value.
        /// </summary>
        private int? motoTeiKbn = null;
        public bool IsPanelClosing = false;

        private bool _isClosingByProgram = false;
        public O010_010_OneClickLCASetting()
        {
            InitializeComponent();
            // The "as" cast leaves viewModel null when DataContext is not a VmOneClickLCASetting,
            // rather than throwing.
            viewModel = this.DataContext as VmOneClickLCASetting;
            this.isTreeChanging = false;
            this.isDoubleClickFlg = false;
            setText();
        }

        private void setText()
        {
            this.vmLCA.BtnClearLca = "部材クリア";
            this.vmLCA.BtnCopyLca = "部材コピー";
            this.vmLCA.BtnPasteLca = "部材貼り付け";
            this.vmLCA.BtnShowDetail = "詳細表示";
            this.vmLCA.BtnMstGakushu = "学習マスタ引き当て";
            this.vmLCA.BtnOutPutExcel = "Excel出力";
            this.vmLCA.BtnSetTemplate = "連携ファイル設定";
            this.inputGakushuMst.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_IMPORT_MST_LCA_EXCEL;
            this.outputGakushuMst.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXPORT_MST_LCA_EXCEL;

        }


        #region 内訳明細更新関連
        private ObservableCollection<VmKamokubetsuMeisaiView> MeisaiView { get; set; }
        public ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> TreeData { get; set; }

        public VmTree<UdtKamokubetsuMeisaiTreeRet> CurrentNode { get; set; }

        private IEnumerable<UdtKamokubetsuShukeiListRet> ShukeiData { get; set; }

        /// <summary>
        /// Chaining to this() runs InitializeComponent before Spread is touched. Only windows built
        /// through this constructor resize rows automatically.
        /// </summary>
        public O010_010_OneClickLCASetting(int? motoTeiKbn, E010_MitsumoriPanel panel) : this()
        {
            this.motoTeiKbn = motoTeiKbn;
            this._panel = panel;
            this.Spread.RowCollectionChanged += Spread_RowCollectionChanged;
        }

        private E010_MitsumoriPanel _panel { get; set; }

        public VmOneClickLCASetting viewModel { get; set; }


        /// <summary>
        /// Acts only on a Reset of the row collection, and does nothing when the grid is empty.
        /// Every other change leaves row heights as they are. The line count returned through
        /// rowHeight is discarded.
        /// </summary>
        private void Spread_RowCollectionChanged(object sender, GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs e)
        {
            int rowHeight = 1;
            KSpreadGrid kSpread = (KSpreadGrid)sender;
            if (e.Action != CollectionChangedAction.Reset)
            {
                return;
            }
            if (kSpread.Rows.Count == 0)
            {
                return;
            }
            for (int i = 0; i < this.Spread.Rows.Count(); i++)
            {
                RowHeightAdjust(kSpread, i, out rowHeight);
            }
        }

        /// <summary>
        /// Sets a row's height from the largest line count in its target columns and returns that
        /// count through heightCnt. An index past the last row returns 1 and changes nothing.
        /// </summary>
        public void RowHeightAdjust(KSpreadGrid kSpread, int rowIdx, out int heightCnt)
        {
            heightCnt = 1;
            if (rowIdx >= kSpread.Rows.Count)
            {
                return;
            }

            // The target column indexes are rebuilt on each call by filtering the grid's columns
            // through isRowHeightTarget.
            IEnumerable<int> na = (from column in kSpread.Columns
                                   where isRowHeightTarget(column.Name)
                                   select column.Index).ToList();
            Row row = kSpread.Rows[rowIdx];
            int cnt = 1;

            int heightCnt2 = 0;
            object value;

            foreach (int index in na)
            {
                value = row.Cells[index].Value;
                // Null cells are skipped. An empty string still splits into one line, so it never
                // raises the count above 1.
                if (value != null)
                {
                    // Lines are split on Environment.NewLine only, so text broken by a bare line
                    // feed counts as a single line.
                    heightCnt2 = value.ToString().Split(new[] { CRLF }, StringSplitOptions.None).Length;
                    if (heightCnt2 > cnt)
                    {
                        cnt = heightCnt2;
                    }
                }
            }
            // A single line gives 22 and centred text. Three lines give 32 + 22 × 2 = 76 and top
            // alignment, so the first line stays visible.
            double minHeight = cnt == 1 ? 22 : 32;
            row.Height = minHeight + (22 * (cnt - 1));
            if (cnt != 1)
            {
                row.VerticalAlignment = CellVerticalAlignment.Top;
            }
            else
            {
                row.VerticalAlignment = CellVerticalAlignment.Center;
            }
            heightCnt = cnt;
        }

        private bool isRowHeightTarget(string colName)
        {
            // Uses Contains rather than equality, so any column whose name includes the meisho or
            // kikaku column name is also counted.
            return colName.Contains(this.meisho.Name) || colName.Contains(this.kikaku.Name);
        }

        #region 部材明細構造ツリー

        /// <summary>
        /// Alias for the kamokubetsuTree control.
        /// </summary>
        private SYMETEC_CLIENT_CUSTOM.KTreeView Tree
        {
            get
            {
                return this.kamokubetsuTree;
            }
        }

        /// <summary>
        /// ツリーフラグ状況
        /// </summary>
        private bool isTreeChanging { get; set; }

        /// <summary>
        /// 科目別集計一覧
        /// </summary>
        private ObservableCollection<VmKamokubetsuShukeiView> ShukeiView { get; set; }

        /// <summary>
        /// ダブルクリックフラグ状況
        /// </summary>
        private bool isDoubleClickFlg { get; set; }

        #endregion 部材明細構造ツリー
        /// <summary>
        /// ウィンドウのタイトル編集
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_O010_010;
            this.editTab.Header = Display.TXT_EDIT;
            // ボタン: 閉じる・保存は共通の文言、その他は setText がビューモデルに置いた文言
            this.close.Caption = Display.BTN_CLOSE;
            this.save.Caption = Display.BTN_SAVE;
            this.outputExcel.Caption = this.vmLCA.BtnOutPutExcel;
            this.setTemplateExcel.Caption = this.vmLCA.BtnSetTemplate;
            this.copy.Caption = this.vmLCA.BtnCopyLca;
            this.paste.Caption = this.vmLCA.BtnPasteLca;
            this.buzaiClear.Caption = this.vmLCA.BtnClearLca;
            this.matchGakushuMaster.Caption = this.vmLCA.BtnMstGakushu;
            this.buzaiDetail.Caption = this.vmLCA.BtnShowDetail;
            // 列見出し
            this.lcaCheck.Header = Display.TXT_LCA_TAISHO;
            this.lcaBui.Header = Display.TXT_LCA_BUI;
            this.lcaBuzai.Header = Display.TXT_LCA_BUZAI;
            this.lca単位.Header = Display.TXT_LCA_TANI;
            this.lcaAtsuChange.Header = Display.TXT_LCA_ATSU_HENKO;
            this.lcaTaniKansanKeisu.Header = Display.TXT_LCA_TANI_KANSAN_KEISU;
            this.bui.Header = Display.TXT_BUI;
            this.meisho.Header = Display.TXT_MEISHO;
            this.kikaku.Header = Display.TXT_KIKAKU;
            this.suryo.Header = Display.TXT_SURYO;
            this.tani.Header = Display.TXT_TANI;
        }

        /// <summary>
        /// ダイアログ表示
        /// </summary>
        public async Task<System.Nullable<bool>> ShowDialog()
        {
            // The method has no await, so it runs the base modal ShowDialog synchronously and
            // returns a task that has already completed with the dialog result.
            return base.ShowDialog();
        }
        #endregion

        /// <summary>
        /// The same format is used for both input and display in each numeric column set up by
        /// cellFormatSetting.
        /// </summary>
        private string NUM_FORMAT = "###,###,###,##0.####,,,-,";
        /// <summary>
        /// Line separator that RowHeightAdjust splits on to count lines.
        /// </summary>
        private string CRLF = System.Environment.NewLine;
        private void cellFormatSetting()
        {
            // 数値系列のセルをポップアップ数値型設定
            NumberCellType numberType = new NumberCellType();
            numberType.SpinButtonVisibility = CellButtonVisibility.Always;
            numberType.FieldSet = new NumberFieldSet(NUM_FORMAT);
            numberType.DisplayFieldSet = new NumberDisplayFieldSet(NUM_FORMAT);
            this.lcaAtsuChange.CellType = numberType;
            numberType = new NumberCellType();
            numberType.SpinButtonVisibility = CellButtonVisibility.Always;
            numberType.FieldSet = new NumberFieldSet(NUM_FORMAT);
            numberType.DisplayFieldSet = new NumberDisplayFieldSet(NUM_FORMAT);
            this.suryo.CellType = numberType;
        }


        /// <summary>
        /// 連携ファイル設定
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool setTemplate(bool message = false)
        {
            // The only filter offered is *.xlsx.
            var dialog = new System.Windows.Forms.OpenFileDialog()
            {
                Filter = "EXCEL files (*.xlsx)|*.xlsx"
            };
            string path = "";

            // The dialog result is not checked, so a cancelled dialog still passes its FileName to
            // SelectOutPutFile.
            dialog.ShowDialog();
            path = dialog.FileName;

            // When SelectOutPutFile rejects the path, the user is prompted to choose the support
            // tool file and false is returned, leaving the stored setting unchanged.
            if (!K_ESCOMPASS_CLIENT.Model.O010_LcaExcelOutput.SelectOutPutFile(path))
            {
                MessageBox.Show(selectSupportFile);
                return false;
            }

            // Save persists the path in user settings so that later sessions reuse it.
            Settings.Default.LCA_TEMPLATE_PATH = path;
            Settings.Default.Save();

            // Confirmation is shown only when the caller asks for it. The default is silent.
            if (message)
            {
                MessageBox.Show("連携ファイルの設定が完了しました。");
            }
            return true;
        }

        /// <summary>
        /// Tree選択イベント
        /// </summary>
        private async void KamokubetsuTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Both values are cast directly, so a selected item that is not a
            // VmTree<UdtKamokubetsuMeisaiTreeRet> throws InvalidCastException, while null passes
            // through. Because the handler is async void, exceptions from treeChangeActionAsync
            // surface on the dispatcher.
            await this.treeChangeActionAsync((VmTree<UdtKamokubetsuMeisaiTreeRet>)e.NewValue, (VmTree<UdtKamokubetsuMeisaiTreeRet>)e.OldValue);
        }

        /// <summary>
        /// ステータスバー（帳票風オプション出力ボタン左に表示パス）
        /// </summary>
        public void SetStatusPath(string val)
        {
            // Puts the given text into the statusPath label as is.
            this.statusPath.Content = val;
        }

        /// <summary>
        /// 科目別摘要パラメータの作成
        /// </summary>
        private UdtKamokubetsuTekiyoPrm newUdtKamokubetsuTekiyoPrm(UdtKamokubetsuMeisaiListRet udtKamoku)
        {
            // Copies the key fields and every BEFORE_* field of the detail row into a new
            // parameter object. A null udtKamoku throws NullReferenceException.
            return new UdtKamokubetsuTekiyoPrm()
            {
                BUKEN_NO = udtKamoku.BUKEN_NO,
                MOTO_TEI_KBN = udtKamoku.MOTO_TEI_KBN,
                SHUMOKU_CD = udtKamoku.SHUMOKU_CD,
                KAMOKU_CD = udtKamoku.KAMOKU_CD,
                NAIGAI_KBN = udtKamoku.NAIGAI_KBN,
                BEFORE_BUI_NM = udtKamoku.BEFORE_BUI_NM,
                BEFORE_MEISHO_CD = udtKamoku.BEFORE_MEISHO_CD,
                BEFORE_MEISAI_NM = udtKamoku.BEFORE_MEISAI_NM,
                BEFORE_TEKIYO_CD = udtKamoku.BEFORE_TEKIYO_CD,
                BEFORE_TEKIYO_NM = udtKamoku.BEFORE_TEKIYO_NM,
                BEFORE_TANI_CD = udtKamoku.BEFORE_TANI_CD,
                BEFORE_TANI_NM = udtKamoku.BEFORE_TANI_NM,
                BEFORE_MEISAI_TN = udtKamoku.BEFORE_MEISAI_TN
            };
        }


        /// <summary>
        /// Enables or disables the close group, output, edit and the grid together, so passing
        /// false locks all four at once.
        /// </summary>
        private void switchEnabled(bool flg)
        {
            this.grpClose.IsEnabled = flg;
            this.output.IsEnabled = flg;
            this.edit.IsEnabled = flg;
            this.Spread.IsEnabled = flg;
        }
    }
}
