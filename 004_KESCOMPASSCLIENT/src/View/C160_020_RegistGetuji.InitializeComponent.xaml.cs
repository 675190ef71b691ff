/*
 * Builds the monthly registration window entirely in code, with no XAML. One vertical StackPanel
 * gets, in AddTo call order, the header labels and three small header spreads, the note labels, a
 * title box and the 52-column grid G_spread_H, three editable 57-column grids with their own
 * add/delete row menus, and the buttons. Handlers are attached as each control is created,
 * including Loaded and ContentRendered. The panel becomes the window content only at the end.
 */
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// 月次登録画面
    /// </summary>
    public partial class C160_020_RegistGetuji : KXamRibbonWindow {
        #region "画面コントロール"

        /// <summary>
        /// The order of the AddTo calls, not the order of these fields, sets the top-to-bottom
        /// stacking in the root StackPanel.
        /// </summary>
        internal KLabel geppoKanriLbl;
        internal KLabel shitenLbl;
        internal KLabel getudoLbl;
        /// <summary>
        /// InitializeComponent fixes these three grids at 5×18, 6×4 and 6×5 cells, and only
        /// K_spread_2 has an edit-ended handler.
        /// </summary>
        internal KSpreadGrid K_spread_1;
        internal KSpreadGrid pic_spread;
        internal KSpreadGrid K_spread_2;
        /// <summary>
        /// The seven note labels and taniChushakuLbl are created without content in
        /// InitializeComponent.
        /// </summary>
        internal KLabel tyuiGakiLbl_1;
        internal KLabel tyuiGakiLbl_2;
        internal KLabel tyuiGakiLbl_3;
        internal KLabel tyuiGakiLbl_4;
        internal KLabel tyuiGakiLbl_5;
        internal KLabel tyuiGakiLbl_6;
        internal KLabel tyuiGakiLbl_7;
        internal KLabel taniChushakuLbl;

        //グリッド_H
        internal KTextBox G_spread_1_title;
        /// <summary>
        /// Columns G0_1 to G0_52 are appended in numeric order, so G0_n sits at column index n-1.
        /// For example, G0_52 is index 51. Adding or reordering fields shifts every later index.
        /// </summary>
        internal KSpreadGrid G_spread_H;
        internal Column G0_1, G0_2, G0_3, G0_4, G0_5, G0_6, G0_7, G0_8, G0_9, G0_10;
        internal Column G0_11, G0_12, G0_13, G0_14, G0_15, G0_16, G0_17, G0_18, G0_19, G0_20;
        internal Column G0_21, G0_22, G0_23, G0_24, G0_25, G0_26, G0_27, G0_28, G0_29, G0_30;
        internal Column G0_31, G0_32, G0_33, G0_34, G0_35, G0_36, G0_37, G0_38, G0_39, G0_40;
        internal Column G0_41, G0_42, G0_43, G0_44, G0_45, G0_46, G0_47, G0_48, G0_49, G0_50;
        internal Column G0_51, G0_52;

        //グリッド_法人1
        internal KSpreadGrid G_spread_1;
        /// <summary>
        /// Each editable grid owns its own menu instance. Sharing one menu would route the add and
        /// delete clicks to a single grid's handlers.
        /// </summary>
        internal System.Windows.Controls.ContextMenu contextMenu_GSpread1;
        /// <summary>
        /// Add is the menu's first item and Delete the second; neither gets a Header in
        /// InitializeComponent.
        /// </summary>
        internal MenuItem cMenuAddRow1;
        internal MenuItem cMenuDelRow1;
        /// <summary>
        /// The three editable grids each get 57 columns, five more than G_spread_H. G1_n, G2_n and
        /// G3_n share the same index n-1 in their own grids, so per-column logic stays parallel
        /// only while all three lists match.
        /// </summary>
        internal Column G1_1, G1_2, G1_3, G1_4, G1_5, G1_6, G1_7, G1_8, G1_9, G1_10;
        internal Column G1_11, G1_12, G1_13, G1_14, G1_15, G1_16, G1_17, G1_18, G1_19, G1_20;
        internal Column G1_21, G1_22, G1_23, G1_24, G1_25, G1_26, G1_27, G1_28, G1_29, G1_30;
        internal Column G1_31, G1_32, G1_33, G1_34, G1_35, G1_36, G1_37, G1_38, G1_39, G1_40;
        internal Column G1_41, G1_42, G1_43, G1_44, G1_45, G1_46, G1_47, G1_48, G1_49, G1_50;
        internal Column G1_51, G1_52, G1_53, G1_54, G1_55, G1_56, G1_57;

        //グリッド_法人2
        internal KTextBox G_spread_2_title;
        /// <summary>
        /// G_spread_1_title is placed above G_spread_H, but G_spread_2 and G_spread_3 each sit
        /// directly under their own title box.
        /// </summary>
        internal KSpreadGrid G_spread_2;
        /// <summary>
        /// The handlers are wired the same way as for G_spread_1, but they are separate methods
        /// with the suffix 2.
        /// </summary>
        internal System.Windows.Controls.ContextMenu contextMenu_GSpread2;
        internal MenuItem cMenuAddRow2;
        internal MenuItem cMenuDelRow2;
        internal Column G2_1, G2_2, G2_3, G2_4, G2_5, G2_6, G2_7, G2_8, G2_9, G2_10;
        internal Column G2_11, G2_12, G2_13, G2_14, G2_15, G2_16, G2_17, G2_18, G2_19, G2_20;
        internal Column G2_21, G2_22, G2_23, G2_24, G2_25, G2_26, G2_27, G2_28, G2_29, G2_30;
        internal Column G2_31, G2_32, G2_33, G2_34, G2_35, G2_36, G2_37, G2_38, G2_39, G2_40;
        internal Column G2_41, G2_42, G2_43, G2_44, G2_45, G2_46, G2_47, G2_48, G2_49, G2_50;
        internal Column G2_51, G2_52, G2_53, G2_54, G2_55, G2_56, G2_57;

        //グリッド_法人3
        internal KTextBox G_spread_3_title;
        /// <summary>
        /// G_spread_3 follows the same pattern: it has its own edit-ended, key, paste, LostFocus
        /// and menu handlers with the suffix 3.
        /// </summary>
        internal KSpreadGrid G_spread_3;
        internal System.Windows.Controls.ContextMenu contextMenu_GSpread3;
        internal MenuItem cMenuAddRow3;
        internal MenuItem cMenuDelRow3;
        internal Column G3_1, G3_2, G3_3, G3_4, G3_5, G3_6, G3_7, G3_8, G3_9, G3_10;
        internal Column G3_11, G3_12, G3_13, G3_14, G3_15, G3_16, G3_17, G3_18, G3_19, G3_20;
        internal Column G3_21, G3_22, G3_23, G3_24, G3_25, G3_26, G3_27, G3_28, G3_29, G3_30;
        internal Column G3_31, G3_32, G3_33, G3_34, G3_35, G3_36, G3_37, G3_38, G3_39, G3_40;
        internal Column G3_41, G3_42, G3_43, G3_44, G3_45, G3_46, G3_47, G3_48, G3_49, G3_50;
        internal Column G3_51, G3_52, G3_53, G3_54, G3_55, G3_56, G3_57;

        //ボタン
        internal KButton updateBtn;
        /// <summary>
        /// Only updateBtn and printBtn get Content from Display resources when they are created.
        /// </summary>
        internal KButton printBtn;
        /// <summary>
        /// excelOutputBtn and closeBtn are created with no Content in InitializeComponent.
        /// </summary>
        internal KButton excelOutputBtn;
        internal KButton closeBtn;

        #endregion

        #region "画面レイアウト"

        /// <summary>
        /// 画面コントロールを生成し、イベントを設定
        /// </summary>
        private void InitializeComponent()
        {
            StackPanel root = new StackPanel();

            //起動時処理
            this.Loaded += C160_020_Loaded;
            this.ContentRendered += C160_020_RegistGetuji_ContentRendered;

            //ヘッダー
            geppoKanriLbl = AddTo(root, new KLabel());
            shitenLbl = AddTo(root, new KLabel());
            getudoLbl = AddTo(root, new KLabel());
            K_spread_1 = AddTo(root, new KSpreadGrid());
            pic_spread = AddTo(root, new KSpreadGrid());
            K_spread_2 = AddTo(root, new KSpreadGrid());
            K_spread_1.RowCount = 5; K_spread_1.ColumnCount = 18;
            pic_spread.RowCount = 6; pic_spread.ColumnCount = 4;
            K_spread_2.RowCount = 6; K_spread_2.ColumnCount = 5;
            K_spread_2.CellEditEnded += K_spread_2_CellEditEnded;

            //注意書き
            tyuiGakiLbl_1 = AddTo(root, new KLabel());
            tyuiGakiLbl_2 = AddTo(root, new KLabel());
            tyuiGakiLbl_3 = AddTo(root, new KLabel());
            tyuiGakiLbl_4 = AddTo(root, new KLabel());
            tyuiGakiLbl_5 = AddTo(root, new KLabel());
            tyuiGakiLbl_6 = AddTo(root, new KLabel());
            tyuiGakiLbl_7 = AddTo(root, new KLabel());
            taniChushakuLbl = AddTo(root, new KLabel());

            //グリッド_H
            G_spread_1_title = AddTo(root, new KTextBox());
            G_spread_1_title.LostFocus += G_spread_1_title_LostFocus;
            G_spread_H = AddTo(root, new KSpreadGrid());
            G0_1 = AddColumn(G_spread_H);
            G0_2 = AddColumn(G_spread_H);
            G0_3 = AddColumn(G_spread_H);
            G0_4 = AddColumn(G_spread_H);
            G0_5 = AddColumn(G_spread_H);
            G0_6 = AddColumn(G_spread_H);
            G0_7 = AddColumn(G_spread_H);
            G0_8 = AddColumn(G_spread_H);
            G0_9 = AddColumn(G_spread_H);
            G0_10 = AddColumn(G_spread_H);
            G0_11 = AddColumn(G_spread_H);
            G0_12 = AddColumn(G_spread_H);
            G0_13 = AddColumn(G_spread_H);
            G0_14 = AddColumn(G_spread_H);
            G0_15 = AddColumn(G_spread_H);
            G0_16 = AddColumn(G_spread_H);
            G0_17 = AddColumn(G_spread_H);
            G0_18 = AddColumn(G_spread_H);
            G0_19 = AddColumn(G_spread_H);
            G0_20 = AddColumn(G_spread_H);
            G0_21 = AddColumn(G_spread_H);
            G0_22 = AddColumn(G_spread_H);
            G0_23 = AddColumn(G_spread_H);
            G0_24 = AddColumn(G_spread_H);
            G0_25 = AddColumn(G_spread_H);
            G0_26 = AddColumn(G_spread_H);
            G0_27 = AddColumn(G_spread_H);
            G0_28 = AddColumn(G_spread_H);
            G0_29 = AddColumn(G_spread_H);
            G0_30 = AddColumn(G_spread_H);
            G0_31 = AddColumn(G_spread_H);
            G0_32 = AddColumn(G_spread_H);
            G0_33 = AddColumn(G_spread_H);
            G0_34 = AddColumn(G_spread_H);
            G0_35 = AddColumn(G_spread_H);
            G0_36 = AddColumn(G_spread_H);
            G0_37 = AddColumn(G_spread_H);
            G0_38 = AddColumn(G_spread_H);
            G0_39 = AddColumn(G_spread_H);
            G0_40 = AddColumn(G_spread_H);
            G0_41 = AddColumn(G_spread_H);
            G0_42 = AddColumn(G_spread_H);
            G0_43 = AddColumn(G_spread_H);
            G0_44 = AddColumn(G_spread_H);
            G0_45 = AddColumn(G_spread_H);
            G0_46 = AddColumn(G_spread_H);
            G0_47 = AddColumn(G_spread_H);
            G0_48 = AddColumn(G_spread_H);
            G0_49 = AddColumn(G_spread_H);
            G0_50 = AddColumn(G_spread_H);
            G0_51 = AddColumn(G_spread_H);
            G0_52 = AddColumn(G_spread_H);

            //グリッド_法人1
            G_spread_1 = AddTo(root, new KSpreadGrid());
            G_spread_1.CellEditEnded += G_spread_1_CellEditEnded;
            G_spread_1.PreviewKeyDown += G_spread_1_PreviewKeyDown;
            G_spread_1.ClipboardPasted += G_spread_1_ClipboardPasted;
            contextMenu_GSpread1 = new System.Windows.Controls.ContextMenu();
            cMenuAddRow1 = new MenuItem();
            cMenuAddRow1.Click += cMenuAddRow1_Click;
            contextMenu_GSpread1.Items.Add(cMenuAddRow1);
            cMenuDelRow1 = new MenuItem();
            cMenuDelRow1.Click += cMenuDelRow1_Click;
            contextMenu_GSpread1.Items.Add(cMenuDelRow1);
            G_spread_1.ContextMenu = contextMenu_GSpread1;
            G1_1 = AddColumn(G_spread_1);
            G1_2 = AddColumn(G_spread_1);
            G1_3 = AddColumn(G_spread_1);
            G1_4 = AddColumn(G_spread_1);
            G1_5 = AddColumn(G_spread_1);
            G1_6 = AddColumn(G_spread_1);
            G1_7 = AddColumn(G_spread_1);
            G1_8 = AddColumn(G_spread_1);
            G1_9 = AddColumn(G_spread_1);
            G1_10 = AddColumn(G_spread_1);
            G1_11 = AddColumn(G_spread_1);
            G1_12 = AddColumn(G_spread_1);
            G1_13 = AddColumn(G_spread_1);
            G1_14 = AddColumn(G_spread_1);
            G1_15 = AddColumn(G_spread_1);
            G1_16 = AddColumn(G_spread_1);
            G1_17 = AddColumn(G_spread_1);
            G1_18 = AddColumn(G_spread_1);
            G1_19 = AddColumn(G_spread_1);
            G1_20 = AddColumn(G_spread_1);
            G1_21 = AddColumn(G_spread_1);
            G1_22 = AddColumn(G_spread_1);
            G1_23 = AddColumn(G_spread_1);
            G1_24 = AddColumn(G_spread_1);
            G1_25 = AddColumn(G_spread_1);
            G1_26 = AddColumn(G_spread_1);
            G1_27 = AddColumn(G_spread_1);
            G1_28 = AddColumn(G_spread_1);
            G1_29 = AddColumn(G_spread_1);
            G1_30 = AddColumn(G_spread_1);
            G1_31 = AddColumn(G_spread_1);
            G1_32 = AddColumn(G_spread_1);
            G1_33 = AddColumn(G_spread_1);
            G1_34 = AddColumn(G_spread_1);
            G1_35 = AddColumn(G_spread_1);
            G1_36 = AddColumn(G_spread_1);
            G1_37 = AddColumn(G_spread_1);
            G1_38 = AddColumn(G_spread_1);
            G1_39 = AddColumn(G_spread_1);
            G1_40 = AddColumn(G_spread_1);
            G1_41 = AddColumn(G_spread_1);
            G1_42 = AddColumn(G_spread_1);
            G1_43 = AddColumn(G_spread_1);
            G1_44 = AddColumn(G_spread_1);
            G1_45 = AddColumn(G_spread_1);
            G1_46 = AddColumn(G_spread_1);
            G1_47 = AddColumn(G_spread_1);
            G1_48 = AddColumn(G_spread_1);
            G1_49 = AddColumn(G_spread_1);
            G1_50 = AddColumn(G_spread_1);
            G1_51 = AddColumn(G_spread_1);
            G1_52 = AddColumn(G_spread_1);
            G1_53 = AddColumn(G_spread_1);
            G1_54 = AddColumn(G_spread_1);
            G1_55 = AddColumn(G_spread_1);
            G1_56 = AddColumn(G_spread_1);
            G1_57 = AddColumn(G_spread_1);

            //グリッド_法人2
            G_spread_2_title = AddTo(root, new KTextBox());
            G_spread_2_title.LostFocus += G_spread_2_title_LostFocus;
            G_spread_2 = AddTo(root, new KSpreadGrid());
            G_spread_2.CellEditEnded += G_spread_2_CellEditEnded;
            G_spread_2.PreviewKeyDown += G_spread_2_PreviewKeyDown;
            G_spread_2.ClipboardPasted += G_spread_2_ClipboardPasted;
            contextMenu_GSpread2 = new System.Windows.Controls.ContextMenu();
            cMenuAddRow2 = new MenuItem();
            cMenuAddRow2.Click += cMenuAddRow2_Click;
            contextMenu_GSpread2.Items.Add(cMenuAddRow2);
            cMenuDelRow2 = new MenuItem();
            cMenuDelRow2.Click += cMenuDelRow2_Click;
            contextMenu_GSpread2.Items.Add(cMenuDelRow2);
            G_spread_2.ContextMenu = contextMenu_GSpread2;
            G2_1 = AddColumn(G_spread_2);
            G2_2 = AddColumn(G_spread_2);
            G2_3 = AddColumn(G_spread_2);
            G2_4 = AddColumn(G_spread_2);
            G2_5 = AddColumn(G_spread_2);
            G2_6 = AddColumn(G_spread_2);
            G2_7 = AddColumn(G_spread_2);
            G2_8 = AddColumn(G_spread_2);
            G2_9 = AddColumn(G_spread_2);
            G2_10 = AddColumn(G_spread_2);
            G2_11 = AddColumn(G_spread_2);
            G2_12 = AddColumn(G_spread_2);
            G2_13 = AddColumn(G_spread_2);
            G2_14 = AddColumn(G_spread_2);
            G2_15 = AddColumn(G_spread_2);
            G2_16 = AddColumn(G_spread_2);
            G2_17 = AddColumn(G_spread_2);
            G2_18 = AddColumn(G_spread_2);
            G2_19 = AddColumn(G_spread_2);
            G2_20 = AddColumn(G_spread_2);
            G2_21 = AddColumn(G_spread_2);
            G2_22 = AddColumn(G_spread_2);
            G2_23 = AddColumn(G_spread_2);
            G2_24 = AddColumn(G_spread_2);
            G2_25 = AddColumn(G_spread_2);
            G2_26 = AddColumn(G_spread_2);
            G2_27 = AddColumn(G_spread_2);
            G2_28 = AddColumn(G_spread_2);
            G2_29 = AddColumn(G_spread_2);
            G2_30 = AddColumn(G_spread_2);
            G2_31 = AddColumn(G_spread_2);
            G2_32 = AddColumn(G_spread_2);
            G2_33 = AddColumn(G_spread_2);
            G2_34 = AddColumn(G_spread_2);
            G2_35 = AddColumn(G_spread_2);
            G2_36 = AddColumn(G_spread_2);
            G2_37 = AddColumn(G_spread_2);
            G2_38 = AddColumn(G_spread_2);
            G2_39 = AddColumn(G_spread_2);
            G2_40 = AddColumn(G_spread_2);
            G2_41 = AddColumn(G_spread_2);
            G2_42 = AddColumn(G_spread_2);
            G2_43 = AddColumn(G_spread_2);
            G2_44 = AddColumn(G_spread_2);
            G2_45 = AddColumn(G_spread_2);
            G2_46 = AddColumn(G_spread_2);
            G2_47 = AddColumn(G_spread_2);
            G2_48 = AddColumn(G_spread_2);
            G2_49 = AddColumn(G_spread_2);
            G2_50 = AddColumn(G_spread_2);
            G2_51 = AddColumn(G_spread_2);
            G2_52 = AddColumn(G_spread_2);
            G2_53 = AddColumn(G_spread_2);
            G2_54 = AddColumn(G_spread_2);
            G2_55 = AddColumn(G_spread_2);
            G2_56 = AddColumn(G_spread_2);
            G2_57 = AddColumn(G_spread_2);

            //グリッド_法人3
            G_spread_3_title = AddTo(root, new KTextBox());
            G_spread_3_title.LostFocus += G_spread_3_title_LostFocus;
            G_spread_3 = AddTo(root, new KSpreadGrid());
            G_spread_3.CellEditEnded += G_spread_3_CellEditEnded;
            G_spread_3.PreviewKeyDown += G_spread_3_PreviewKeyDown;
            G_spread_3.ClipboardPasted += G_spread_3_ClipboardPasted;
            contextMenu_GSpread3 = new System.Windows.Controls.ContextMenu();
            cMenuAddRow3 = new MenuItem();
            cMenuAddRow3.Click += cMenuAddRow3_Click;
            contextMenu_GSpread3.Items.Add(cMenuAddRow3);
            cMenuDelRow3 = new MenuItem();
            cMenuDelRow3.Click += cMenuDelRow3_Click;
            contextMenu_GSpread3.Items.Add(cMenuDelRow3);
            G_spread_3.ContextMenu = contextMenu_GSpread3;
            G3_1 = AddColumn(G_spread_3);
            G3_2 = AddColumn(G_spread_3);
            G3_3 = AddColumn(G_spread_3);
            G3_4 = AddColumn(G_spread_3);
            G3_5 = AddColumn(G_spread_3);
            G3_6 = AddColumn(G_spread_3);
            G3_7 = AddColumn(G_spread_3);
            G3_8 = AddColumn(G_spread_3);
            G3_9 = AddColumn(G_spread_3);
            G3_10 = AddColumn(G_spread_3);
            G3_11 = AddColumn(G_spread_3);
            G3_12 = AddColumn(G_spread_3);
            G3_13 = AddColumn(G_spread_3);
            G3_14 = AddColumn(G_spread_3);
            G3_15 = AddColumn(G_spread_3);
            G3_16 = AddColumn(G_spread_3);
            G3_17 = AddColumn(G_spread_3);
            G3_18 = AddColumn(G_spread_3);
            G3_19 = AddColumn(G_spread_3);
            G3_20 = AddColumn(G_spread_3);
            G3_21 = AddColumn(G_spread_3);
            G3_22 = AddColumn(G_spread_3);
            G3_23 = AddColumn(G_spread_3);
            G3_24 = AddColumn(G_spread_3);
            G3_25 = AddColumn(G_spread_3);
            G3_26 = AddColumn(G_spread_3);
            G3_27 = AddColumn(G_spread_3);
            G3_28 = AddColumn(G_spread_3);
            G3_29 = AddColumn(G_spread_3);
            G3_30 = AddColumn(G_spread_3);
            G3_31 = AddColumn(G_spread_3);
            G3_32 = AddColumn(G_spread_3);
            G3_33 = AddColumn(G_spread_3);
            G3_34 = AddColumn(G_spread_3);
            G3_35 = AddColumn(G_spread_3);
            G3_36 = AddColumn(G_spread_3);
            G3_37 = AddColumn(G_spread_3);
            G3_38 = AddColumn(G_spread_3);
            G3_39 = AddColumn(G_spread_3);
            G3_40 = AddColumn(G_spread_3);
            G3_41 = AddColumn(G_spread_3);
            G3_42 = AddColumn(G_spread_3);
            G3_43 = AddColumn(G_spread_3);
            G3_44 = AddColumn(G_spread_3);
            G3_45 = AddColumn(G_spread_3);
            G3_46 = AddColumn(G_spread_3);
            G3_47 = AddColumn(G_spread_3);
            G3_48 = AddColumn(G_spread_3);
            G3_49 = AddColumn(G_spread_3);
            G3_50 = AddColumn(G_spread_3);
            G3_51 = AddColumn(G_spread_3);
            G3_52 = AddColumn(G_spread_3);
            G3_53 = AddColumn(G_spread_3);
            G3_54 = AddColumn(G_spread_3);
            G3_55 = AddColumn(G_spread_3);
            G3_56 = AddColumn(G_spread_3);
            G3_57 = AddColumn(G_spread_3);

            //ボタン
            updateBtn = AddTo(root, new KButton { Content = Resource.Display.BTN_UPDATE });
            updateBtn.Click += update_btn_Click;
            printBtn = AddTo(root, new KButton { Content = Resource.Display.BTN_PRINT });
            printBtn.Click += print_btn_Click;
            excelOutputBtn = AddTo(root, new KButton());
            excelOutputBtn.Click += excelOutput_Click;
            closeBtn = AddTo(root, new KButton());
            closeBtn.Click += close_Click;

            this.Content = root;
        }

        /// <summary>
        /// パネルへコントロールを追加
        /// </summary>
        private static T AddTo<T>(Panel panel, T element) where T : UIElement
        {
            // Children.Add appends, so the call order decides the on-screen position. A UIElement
            // that already has a parent cannot be added again.
            panel.Children.Add(element);
            // Returning the same element lets the caller create, place and keep a reference in one
            // expression.
            return element;
        }

        /// <summary>
        /// スプレッドへ列を追加
        /// </summary>
        private static Column AddColumn(GcSpreadGrid grid)
        {
            // A new Column per call keeps the fields separate. Reusing one instance across grids
            // or positions would break the n-1 index mapping.
            Column column = new Column();
            // Columns.Add appends, so the new column's index equals the grid's column count before
            // the call.
            grid.Columns.Add(column);
            // The live column is returned, so changes made later through a G field take effect in
            // the grid itself.
            return column;
        }

        #endregion
    }
}
