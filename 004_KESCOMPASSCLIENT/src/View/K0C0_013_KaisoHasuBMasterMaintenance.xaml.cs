/*
 * For the bukenNO passed to the constructor, fetches a master table from a web service and lets
 * the user edit it in a spread grid. Each row is keyed by MEISHO_CD and TEKIYO_CD and carries
 * YUSENJUN_NO and HASU_CHOSEI_CD. The fetched rows stay in mstKaisoHasuBList as a snapshot, and a
 * copy in mstKaisoHasuBEdit is bound to the grid. A PropertyChanged handler on every edit row
 * stamps UPDATE_CD ("I" or "U") and sets the dirty flag. On save, snapshot rows whose key no
 * longer appears in the grid are stamped "D", merged with the stamped edit rows and posted in one
 * write call. Undo and redo swap whole edit collections through the base class stacks, so each
 * swap rebinds the grid and reattaches the row handlers. Excel export writes the snapshot; Excel
 * import validates a sheet and then sends every existing row as "D" together with every imported
 * row as "I".
 */
using JalvoRia.ExcelCreator;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_013_海送端数_B の相互作用ロジック
    /// </summary>
    public class K0C0_013_KaisoHasuBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        #region フィールド
        /// <summary>
        /// １次元配列で各MstListを持ったEnumerable
        /// </summary>
        public IEnumerable<UdtMstKaisoHasuB> mstKaisoHasuBList { get; set; }
        /// <summary>
        /// 編集データ用でのMstDataが入っているEnumerable
        /// </summary>
        public ObservableCollection<UdtMstKaisoHasuB> mstKaisoHasuBEdit { get; set; }
        /// <summary>
        /// 取り込むためのMstList
        /// </summary>
        private List<UdtMstKaisoHasuB> importMstKaisoHasuBList { get; set; }
        /// <summary>
        /// 物件番号
        /// </summary>
        private int? bukenNO { get; set; }


        #endregion

        #region コンストラクタ
        /// <summary>
        /// 海送端数_B：コンストラクタ
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="_mode">起動モード</param>
        public K0C0_013_KaisoHasuBMasterMaintenance(int? bukenNo, WindowMode _mode) : base(bukenNo, _mode, true)
        {
            // The window is built before the title and the save dialog name are set. The import
            // list is created once here and only cleared later, so ImportMasterDataMain can call
            // Clear and Add on it without a null check. bukenNO is also kept locally because the
            // fetch sends it as its only condition and every new or imported row is stamped with
            // it.
            InitializeComponent();
            //タイトルを変更
            this.Title = string.Format(Resource.MstDisplay.WIN_K0C0_013, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //保存ファイル名を変更
            savediag.FileName = Resource.MstFiles.FILE_MST_KAISO_HASU;

            //取り込むためのList作成
            this.importMstKaisoHasuBList = new List<UdtMstKaisoHasuB>();
            //フィールドの変数に物件番号を格納する
            this.bukenNO = bukenNo;
        }
        #endregion

        #region CommonMethod

        /// <summary>
        /// マスタデータを取得
        /// </summary>
        public override async void GetMasterData()
        {
            ((UIElement)this.masterSpread).Focus();
            // Awaiting here means the grid is rebuilt only after the service replies; if the fetch
            // failed the window is already closing and the result is null, so the method stops
            // before the copy below.
            this.mstKaisoHasuBList = await this.getMstKaisoHasuB();
            // A null list means getMstKaisoHasuB has already shown the error and closed the
            // window. After this check the grid gets its own collection built by
            // CommonUtility.DeepCopy, and deleteMstDataShiborikomi later compares that collection
            // with mstKaisoHasuBList to find removed rows.
            if (this.mstKaisoHasuBList == null)
                return;
            //リスト作成
            this.mstKaisoHasuBEdit = CommonUtility.DeepCopy<ObservableCollection<UdtMstKaisoHasuB>>(new ObservableCollection<UdtMstKaisoHasuB>(this.mstKaisoHasuBList));
            //このMethodは非同期なのでフレームワークが編集中に終わってしまう恐れがあり途中でfalseになるのを防ぐことが出来る。
            //イベント発生してから編集開始するように
            foreach (UdtMstKaisoHasuB mstData in mstKaisoHasuBEdit)
                mstData.PropertyChanged += this.mstKaisoHasuB_PropertyChanged;

            //選択時の行番号を使用するので先に格納
            GrapeCity.Windows.SpreadGrid.CellPosition activePos = this.masterSpread.ActiveCellPosition;
            //DataGridに反映
            this.masterSpread.ItemsSource = this.mstKaisoHasuBEdit;

            //もとから設定されていた行番号が同じでもRowCountが物理的な意味で小さくなっていて
            //おおきな範囲が選択できなくて例外出るのでそれを防ぐための処理
            //単一行しかSelectできなくなるので離れた行をselect飛ばすと例外発生するのを防ぐ（アクティブセルの場所が確定してない状態で飛ばない限りはおそらく例外発生しない）
            if (this.masterSpread.RowCount > activePos.Row)
            {
                // The remembered cursor is kept only if its row still exists. Example: with the
                // cursor on row 7 and a reload that leaves RowCount at 5, the test 5 > 7 fails and
                // the cursor goes to cell (0, 0); with RowCount 10 the old position is restored.
                this.masterSpread.ActiveCellPosition = activePos;
            }
            else
            {
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);

            }
        }

        /// <summary>
        /// 海送端数_BのMstListを取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKaisoHasuB>> getMstKaisoHasuB()
        {
            //連結制御サービスのクラスをインスタンス化
            EsHttpClient instance = EsHttpClient.Instance;
            //条件：物件番号
            HttpResponseMessage response = await instance.SendRequestAsync(this, "K0C0_MstKaisoHasuB.svc/GetMstKaisoHasuBList", this.bukenNO.Value);
            //サービス結果よりステータスを取得
            string status = ServiceUtility.GetStatus(response);

            //エラー
            if ((K0C0_MST_KAISO_HASU_B)Enum.Parse(typeof(K0C0_MST_KAISO_HASU_B), status) == K0C0_MST_KAISO_HASU_B.ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKaisoHasuB>>(response) == null)
            {
                // This branch covers both an ERROR status and a body that does not give a row
                // list. The status string must be a member name of K0C0_MST_KAISO_HASU_B,
                // otherwise Enum.Parse throws before the check. Closing here and returning null is
                // what makes GetMasterData stop.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }

            //リストを返します
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKaisoHasuB>>(response);

        }

        /// <summary>
        /// スプレッドの初期設定
        /// </summary>
        public override void settingSpreadField()
        {
            // udt is only a target for the property-name lambdas below, so each column binding
            // follows the UdtMstKaisoHasuB property names and stays correct if a property is
            // renamed. It is never bound as data.
            UdtMstKaisoHasuB udt = new UdtMstKaisoHasuB();

            #region スプレッドの設定
            // All three modes bind the same six columns in the same order: MEISHO_CD, TEKIYO_CD,
            // YUSENJUN_NO, HASU_CHOSEI_CD, then the hidden UPDATE_CD and BUKEN_NO. READ and
            // REFERENCE lock the four visible columns, while WRITE leaves them editable with input
            // limits that match the import checks.
            switch (myMode)
            {

                //参照モード
                case WindowMode.READ:
                {
                    //列の数
                    masterSpread.ColumnCount = 6;

                    #region 名称コード
                    Binding bindingMEISHO_CD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD))
                    };
                    masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bindingMEISHO_CD };
                    // The required-item mark on these four headers matches checkKeyKomoku, which
                    // refuses to save while any of the four fields is empty.
                    masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;

                    masterSpread.Columns[0].Width = 120;

                    masterSpread.Columns[0].CellType = new TextCellType();
                    // Locked keeps cells read-only in this mode, so the grid cannot raise edits
                    // that would stamp update codes.
                    masterSpread.Columns[0].Locked = true;
                    #endregion

                    #region 摘要コード
                    Binding bindingTEKIYO_CD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD))
                    };
                    masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bindingTEKIYO_CD };
                    masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;
                    masterSpread.Columns[1].CellType = new TextCellType();
                    masterSpread.Columns[1].Locked = true;
                    #endregion

                    #region 優先順
                    Binding bindingYUSENJUN_NO = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YUSENJUN_NO))
                    };
                    masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bindingYUSENJUN_NO };
                    masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_YUSENJUN_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    // In READ mode the priority column uses a numeric cell with spin buttons shown
                    // all the time, even though the column is locked.
                    NumberCellType cellTypeYUSENJUN_NO = new NumberCellType
                    {
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(),
                        SpinButtonVisibility = CellButtonVisibility.ShowAlways
                    };
                    masterSpread.Columns[2].CellType = cellTypeYUSENJUN_NO;
                    masterSpread.Columns[2].Locked = true;
                    #endregion

                    #region 端数調整コード
                    Binding bindingHASU_CHOSEI_CD = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASU_CHOSEI_CD))
                    };
                    masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bindingHASU_CHOSEI_CD };
                    masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;

                    masterSpread.Columns[3].CellType = new TextCellType();
                    masterSpread.Columns[3].Locked = true;
                    #endregion

                    #region 更新区分
                    //バインドする
                    Binding bindingUPDATE_CD = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
                    };
                    //列にバインドセット
                    masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bindingUPDATE_CD };
                    masterSpread.Columns[4].Width = 100;
                    // UPDATE_CD is bound but hidden because it is set by code (row creation, the
                    // PropertyChanged handler and the delete search), never typed by the user.
                    masterSpread.Columns[4].IsVisible = false;
                    #endregion

                    #region 物件番号
                    //バインドする
                    Binding bindingBUKEN_NO = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO))
                    };

                    //列にバインドセット
                    masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bindingBUKEN_NO };
                    masterSpread.Columns[5].Width = 100;
                    // BUKEN_NO is hidden as well; it comes from the bukenNO field when a row is
                    // created or imported.
                    masterSpread.Columns[5].IsVisible = false;
                    #endregion
                    break;
                }

                //編集モード
                case WindowMode.WRITE:
                {
                    //列の数
                    masterSpread.ColumnCount = 6;

                    #region 名称コード
                    Binding bindingMEISHO_CD_Write = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD))
                    };
                    masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bindingMEISHO_CD_Write };
                    masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;

                    TextCellType cellTypeMEISHO_CD = new TextCellType();
                    // MaxLength counts bytes, not characters. ImportMasterDataMain applies the
                    // same 11-byte limit using Shift_JIS byte counts, so the grid and the import
                    // accept the same values. Example: 11 half-width characters fit, but 6
                    // full-width characters (12 bytes) do not.
                    cellTypeMEISHO_CD.MaxLength = 11;
                    cellTypeMEISHO_CD.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    cellTypeMEISHO_CD.IsInputMethodEnabled = true;
                    cellTypeMEISHO_CD.Format = "9Aa";
                    // The IME starts switched off for this code column. The same format and IME
                    // settings are repeated for TEKIYO_CD and HASU_CHOSEI_CD.
                    cellTypeMEISHO_CD.ImeState = InputMethodState.Off;

                    masterSpread.Columns[0].CellType = cellTypeMEISHO_CD;

                    #endregion

                    #region 摘要コード
                    Binding bindingTEKIYO_CD_Write = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD))
                    };
                    masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bindingTEKIYO_CD_Write };
                    masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;

                    TextCellType cellTypeTEKIYO_CD = new TextCellType();
                    // The 36-byte limit matches the TEKIYO_CD byte check in ImportMasterDataMain.
                    cellTypeTEKIYO_CD.MaxLength = 36;
                    cellTypeTEKIYO_CD.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    cellTypeTEKIYO_CD.IsInputMethodEnabled = true;
                    cellTypeTEKIYO_CD.Format = "9Aa";
                    cellTypeTEKIYO_CD.ImeState = InputMethodState.Off;
                    masterSpread.Columns[1].CellType = cellTypeTEKIYO_CD;
                    #endregion

                    #region 優先順
                    Binding bindingYUSENJUN_NO_Write = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YUSENJUN_NO))
                    };
                    masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bindingYUSENJUN_NO_Write };
                    masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_YUSENJUN_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    TextCellType cellTypeYUSENJUN_NO = new TextCellType();
                    // In WRITE mode the priority column is a text cell with Format "9", not the
                    // numeric cell used by the other modes. No length limit is set, and a null
                    // YUSENJUN_NO is caught by checkKeyKomoku when saving.
                    cellTypeYUSENJUN_NO.Format = "9";
                    masterSpread.Columns[2].CellType = cellTypeYUSENJUN_NO;
                    #endregion

                    #region 端数調整コード
                    Binding bindingHASU_CHOSEI_CD_Write = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASU_CHOSEI_CD))
                    };
                    masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bindingHASU_CHOSEI_CD_Write };
                    masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;
                    TextCellType cellTypeHASU_CHOSEI_CD = new TextCellType();
                    // The 3-byte limit matches the HASU_CHOSEI_CD byte check in
                    // ImportMasterDataMain.
                    cellTypeHASU_CHOSEI_CD.MaxLength = 3;
                    cellTypeHASU_CHOSEI_CD.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    cellTypeHASU_CHOSEI_CD.IsInputMethodEnabled = true;
                    cellTypeHASU_CHOSEI_CD.Format = "9Aa";
                    cellTypeHASU_CHOSEI_CD.ImeState = InputMethodState.Off;
                    masterSpread.Columns[3].CellType = cellTypeHASU_CHOSEI_CD;
                    #endregion

                    #region 更新区分
                    //バインドする
                    Binding bindingUPDATE_CD_Write = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
                    };
                    //列にバインドセット
                    masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bindingUPDATE_CD_Write };
                    masterSpread.Columns[4].Width = 100;
                    // The hidden UPDATE_CD and BUKEN_NO columns are set up exactly as in READ
                    // mode.
                    masterSpread.Columns[4].IsVisible = false;
                    #endregion

                    #region 物件番号
                    //バインドする
                    Binding bindingBUKEN_NO_Write = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO))
                    };

                    //列にバインドセット
                    masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bindingBUKEN_NO_Write };
                    masterSpread.Columns[5].Width = 100;
                    masterSpread.Columns[5].IsVisible = false;
                    #endregion
                    break;
                }

                //参照モード
                case WindowMode.REFERENCE:
                {
                    //列の数
                    masterSpread.ColumnCount = 6;

                    #region 名称コード
                    // REFERENCE repeats the READ layout. The only difference is the priority
                    // column, whose numeric cell gets no explicit FieldSet.
                    Binding bindingMEISHO_CD_Ref = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.MEISHO_CD))
                    };
                    masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bindingMEISHO_CD_Ref };
                    masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_MEISHO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[0].Width = 120;


                    masterSpread.Columns[0].CellType = new TextCellType();
                    masterSpread.Columns[0].Locked = true;
                    #endregion

                    #region 摘要コード
                    Binding bindingTEKIYO_CD_Ref = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.TEKIYO_CD))
                    };
                    masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bindingTEKIYO_CD_Ref };
                    masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_TEKIYO_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[1].Width = 120;
                    masterSpread.Columns[1].CellType = new TextCellType();
                    masterSpread.Columns[1].Locked = true;
                    #endregion

                    #region 優先順
                    Binding bindingYUSENJUN_NO_Ref = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.YUSENJUN_NO))
                    };
                    masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bindingYUSENJUN_NO_Ref };
                    masterSpread.Columns[2].Header = Resource.MstDisplay.TXT_YUSENJUN_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[2].Width = 120;
                    NumberCellType cellTypeYUSENJUN_NO_Ref = new NumberCellType
                    {
                        SpinButtonVisibility = CellButtonVisibility.ShowAlways
                    };
                    // Spin buttons stay visible here too, but Locked on the next line stops any
                    // change.
                    masterSpread.Columns[2].CellType = cellTypeYUSENJUN_NO_Ref;
                    masterSpread.Columns[2].Locked = true;
                    #endregion

                    #region 端数調整コード
                    Binding bindingHASU_CHOSEI_CD_Ref = new Binding
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.HASU_CHOSEI_CD))
                    };
                    masterSpread.Columns[3].DataField = new BindingDataField() { Binding = bindingHASU_CHOSEI_CD_Ref };
                    masterSpread.Columns[3].Header = Resource.MstDisplay.TXT_HASU_CHOSEI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                    masterSpread.Columns[3].Width = 120;
                    masterSpread.Columns[3].CellType = new TextCellType();
                    masterSpread.Columns[3].Locked = true;
                    #endregion

                    #region 更新区分
                    //バインドする
                    Binding bindingUPDATE_CD_Ref = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
                    };
                    //列にバインドセット
                    masterSpread.Columns[4].DataField = new BindingDataField() { Binding = bindingUPDATE_CD_Ref };
                    masterSpread.Columns[4].Width = 100;
                    masterSpread.Columns[4].IsVisible = false;
                    #endregion

                    #region 物件番号
                    //バインドする
                    Binding bindingBUKEN_NO_Ref = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.BUKEN_NO))
                    };

                    //列にバインドセット
                    masterSpread.Columns[5].DataField = new BindingDataField() { Binding = bindingBUKEN_NO_Ref };
                    masterSpread.Columns[5].Width = 100;
                    masterSpread.Columns[5].IsVisible = false;

                    #endregion
                    // There is no default branch, so any other WindowMode leaves the column layout
                    // as it was.
                    break;
                }
            }
            #endregion
        }

        #region 行挿入
        /// <summary>
        /// 選択行に行挿入
        /// </summary>
        public override void AddRowMasterSpread()
        {
            //繰り返し最初のセルの場所を格納
            CellRange firstRange = masterSpread.SelectedRanges[0];

            //範囲選択時に複数選択されている範囲の数分繰り返し
            foreach (CellRange cr in masterSpread.SelectedRanges)
            {
                //アクティブ行が新規入力行の場合
                if (masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    //選択されている行数分繰り返し
                    for (int i = 0; i < cr.RowCount; i++)
                    {
                        //空の行いれる
                        UdtMstKaisoHasuB mstDataEdit = new UdtMstKaisoHasuB();
                        #region 画面初期値設定
                        // Every insert path uses these same defaults: an "I" stamp, the window's
                        // bukenNO, empty codes and a null priority. A blank row therefore blocks
                        // saving through checkKeyKomoku until all four fields are filled.
                        mstDataEdit.UPDATE_CD = "I";
                        mstDataEdit.BUKEN_NO = this.bukenNO.Value;
                        mstDataEdit.MEISHO_CD = string.Empty;
                        mstDataEdit.TEKIYO_CD = string.Empty;
                        mstDataEdit.YUSENJUN_NO = null;
                        mstDataEdit.HASU_CHOSEI_CD = string.Empty;
                        #endregion

                        // The handler is attached only after the defaults are set, so those
                        // assignments neither change UPDATE_CD nor clear the redo list.
                        mstDataEdit.PropertyChanged += this.mstKaisoHasuB_PropertyChanged;
                        // When the cursor is on the new-input line, blank rows are added at the
                        // end, one per selected row. Example: a 3-row range appends three rows.
                        mstKaisoHasuBEdit.Add(mstDataEdit);
                    }
                    // Returning here means only the first selected range is handled when the
                    // cursor is on the new-input line.
                    return;
                }

                //複数一番目を選択している場合は、下の行を選択
                if (cr == firstRange)
                    this.masterSpread.Select(new CellRange(cr.Row, -1, 1, 1), SelectionType.New);
                else
                    this.masterSpread.Select(new CellRange(cr.Row + 1, -1, 1, 1), SelectionType.New);

                //現在選択しているデータのIndex
                int i1 = this.mstKaisoHasuBEdit.IndexOf((UdtMstKaisoHasuB)this.masterSpread.SelectedItem);

                //選択されている行数分繰り返し
                for (int i = 0; i < cr.RowCount; i++)
                {
                    //空の行いれる
                    UdtMstKaisoHasuB mstDataEdit = new UdtMstKaisoHasuB();
                    #region 画面初期値設定
                    mstDataEdit.UPDATE_CD = "I";
                    mstDataEdit.BUKEN_NO = this.bukenNO.Value;//条件の物件番号の格納
                    mstDataEdit.MEISHO_CD = string.Empty;
                    mstDataEdit.TEKIYO_CD = string.Empty;
                    mstDataEdit.YUSENJUN_NO = null;
                    mstDataEdit.HASU_CHOSEI_CD = string.Empty;
                    #endregion

                    mstDataEdit.PropertyChanged += this.mstKaisoHasuB_PropertyChanged;
                    // Before this loop the single selected row is set to cr.Row for the first
                    // range and to cr.Row + 1 for later ranges, and its index gives i1. Each blank
                    // row is inserted at the same i1, so the new rows stack above the selected
                    // row. Example: i1 = 4 and cr.RowCount = 2 put blank rows at 4 and 5 and push
                    // the old row to 6.
                    mstKaisoHasuBEdit.Insert(i1, mstDataEdit);
                }
            }
        }

        #endregion

        /// <summary>
        /// マスタデータの並び替え表示
        /// </summary>
        public override void SearchMasterData()
        {
            //ソート、フィルタなどを復元する
            searchSpread(this.masterSpread);
        }

        /// <summary>
        /// マスタデータの更新
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            //空データチェック
            if (this.checkKeyKomoku() > 0)
            {
                // Any row with an empty MEISHO_CD, TEKIYO_CD or HASU_CHOSEI_CD, or a null
                // YUSENJUN_NO, stops the save. This check must run before primaryCheck, because
                // primaryCheck calls Trim on both key codes and needs them non-null.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //主キー重複チェック
            UdtMstKaisoHasuB duplicate = this.primaryCheck(mstKaisoHasuBEdit);

            //主キー重複の場合
            if (duplicate != null)
            {
                // duplicate holds the trimmed key pair. The lookup below also trims the grid
                // values, so a row typed with trailing spaces is still found and selected.
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_MEISHO_TEKIYO_CD), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                //エラー箇所を画面に表示
                masterSpread.SelectedItem = mstKaisoHasuBEdit.Where(ii => duplicate.MEISHO_CD == ii.MEISHO_CD.Trim() && duplicate.TEKIYO_CD == ii.TEKIYO_CD.Trim()).FirstOrDefault();
                // After SelectedItem moves to the duplicate row, a one-row range starting at the
                // active row is selected so the clash is visible.
                masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.New);
                return false;
            }

            //更新用リストを作成
            IEnumerable<UdtMstKaisoHasuB> updateMasterData = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            //コミットした結果、変更がない場合、もしくは新規で入力後削除ボタンを押された場合
            if (updateMasterData.Count() == 0)
            {
                // An empty list means no row is stamped and no snapshot row was removed. Example:
                // a row added and then deleted again before saving. The base flags are refreshed
                // and the service is not called.
                refreshMasterFlg();
                return false;
            }

            //更新処理
            bool result = await this.writeMstData(updateMasterData);

            //result == falseは更新エラーでしかない
            if (!result)
            {
                // A failed write is reported here with a dialog. ImportMasterDataMain returns
                // false on the same failure without showing one.
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // true is returned only after the service reported a status other than ERROR.
            return true;
        }

        /// <summary>
        /// 主キー重複チェック
        /// </summary>
        /// <returns></returns>
        private UdtMstKaisoHasuB primaryCheck(IEnumerable<UdtMstKaisoHasuB> list)
        {
            //主キー重複取得（名称コード、摘要コード）
            var primaryOverLap = from aa in list
                                  group aa by new { MEISHO_CD = aa.MEISHO_CD.Trim(), TEKIYO_CD = aa.TEKIYO_CD.Trim() } into item
                                  select new { item.Key, Num = item.Count() };

            //主キーが重複していた場合
            foreach (var pm in primaryOverLap)
            {
                // GroupBy keeps the order in which each key first appears, so the first duplicated
                // key in list order is reported. Example: rows (A,1), (B,2), ("A ",1) form the
                // group (A,1) with Num 2, and A/1 is returned.
                if (pm.Num > 1)
                {
                    // The returned object holds only the two key codes and is not a row of the
                    // list, so callers must look up the matching row themselves, as
                    // UpdateMasterData does.
                    return new UdtMstKaisoHasuB
                    {
                        MEISHO_CD = pm.Key.MEISHO_CD.Trim(),
                        TEKIYO_CD = pm.Key.TEKIYO_CD.Trim()
                    };
                }
            }

            //主キー重複は無い
            return null;
        }

        /// <summary>
        /// マスタ列の空データチェック
        /// </summary>
        private int checkKeyKomoku()
        {
            // Returns how many rows are incomplete; the caller only tests whether the count is
            // above zero. Codes made only of spaces pass this check because IsNullOrEmpty does not
            // trim.
            return mstKaisoHasuBEdit.Where(mstData => string.IsNullOrEmpty(mstData.MEISHO_CD) || string.IsNullOrEmpty(mstData.TEKIYO_CD) || (mstData.YUSENJUN_NO == null) || string.IsNullOrEmpty(mstData.HASU_CHOSEI_CD)).Count();
        }

        /// <summary>
        /// 削除用のリストを作成
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstKaisoHasuB> deleteMstDataShiborikomi()
        {
            // Selects snapshot rows whose exact, untrimmed key pair no longer appears on any edit
            // row that is not stamped "I". Example: the snapshot holds (A,1) and (B,2); the user
            // deletes the B row and changes the A row's TEKIYO_CD to 3, which the handler stamps
            // "I". Neither key is matched, so both snapshot rows become "D" and the changed row is
            // sent as an insert. Results are sorted by MEISHO_CD, then TEKIYO_CD.
            IEnumerable<UdtMstKaisoHasuB> x = mstKaisoHasuBList.Where(delData => !(from mstData in mstKaisoHasuBList
                                                                                   from mstDataEdit in mstKaisoHasuBEdit
                                                                                   where mstData.MEISHO_CD == mstDataEdit.MEISHO_CD && mstData.TEKIYO_CD == mstDataEdit.TEKIYO_CD && mstDataEdit.UPDATE_CD != "I"
                                                                                   select mstData).Contains(delData)).OrderBy(delData => delData.MEISHO_CD).ThenBy(delData => delData.TEKIYO_CD);

            //見つけたリストに削除記号を入れる
            foreach (UdtMstKaisoHasuB x1 in x)
            {
                //削除
                x1.UPDATE_CD = "D";
            }
            // The deferred query itself is returned, not a materialized list, so each later Count
            // or Union runs the comparison again.
            return x;
        }

        /// <summary>
        /// 更新用のリストを作成
        /// </summary>
        /// <param name="enumerable"></param>
        /// <returns></returns>
        private IEnumerable<UdtMstKaisoHasuB> updateMstDataShiborikomi(IEnumerable<UdtMstKaisoHasuB> enumerable)
        {
            // Only edit rows whose UPDATE_CD is not null or empty are sent, sorted by the two key
            // codes, so rows nobody stamped are left out.
            var updateMstList = from mstData in this.mstKaisoHasuBEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD)).OrderBy(mstData => mstData.MEISHO_CD).ThenBy(mstData => mstData.TEKIYO_CD)
                                select mstData;

            //削除されたデータが存在する場合
            if (enumerable.Count() > 0)
            {
                // Union puts the "D" rows after the stamped edit rows and drops repeats according
                // to the element type's default equality.
                updateMstList = updateMstList.Union(enumerable);
            }

            //削除データを入れた画面データをリストに格納
            return updateMstList;
        }

        /// <summary>
        /// 書き込みの処理
        /// </summary>
        /// <param name="updateDataList"></param>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKaisoHasuB> updateDataList)
        {
            //連結制御サービスのクラスをインスタンス化
            EsHttpClient instance = EsHttpClient.Instance;
            // The whole list goes to the service in one request, and success is judged only from
            // the returned status.
            HttpResponseMessage response = await instance.SendRequestAsync(this, "K0C0_MstKaisoHasuB.svc/WriteMstKaisoHasuB", updateDataList);
            //サービス結果よりステータスを取得
            string status = ServiceUtility.GetStatus(response);

            //エラーの場合
            if ((K0C0_MST_KAISO_HASU_B)Enum.Parse(typeof(K0C0_MST_KAISO_HASU_B), status) == K0C0_MST_KAISO_HASU_B.ERROR)
            {
                // Only the ERROR status counts as a failure; any other status name is treated as
                // success.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Undo処理
        /// </summary>
        public override void UndoMasterData()
        {
            // With an empty undo stack this does nothing. Otherwise the current collection is
            // pushed to the redo stack before the undo stack is popped, so RedoMasterData can
            // bring it back.
            if (this.UndoList.Count > 0)
            {
                //PushList中身のコピー
                MyRedoPush(mstKaisoHasuBEdit);

                //Undo用リストをPopしEditに格納
                mstKaisoHasuBEdit = (ObservableCollection<UdtMstKaisoHasuB>)MyUndoPop();

                // The popped collection replaces the bound one, so handlers are attached again.
                // Without them, later edits on these rows would neither stamp UPDATE_CD nor set
                // the dirty flag.
                foreach (UdtMstKaisoHasuB mstData in mstKaisoHasuBEdit)
                    mstData.PropertyChanged += mstKaisoHasuB_PropertyChanged;

                // The cursor is restored the same way as in GetMasterData, because the swapped-in
                // collection may have fewer rows.
                CellPosition activePos = this.masterSpread.ActiveCellPosition;
                //DataGridに反映
                masterSpread.ItemsSource = this.mstKaisoHasuBEdit;

                if (this.masterSpread.RowCount > activePos.Row)
                {
                    this.masterSpread.ActiveCellPosition = activePos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }


                // When the last undo step is used, both undo controls are disabled.
                // updateMasterFlg is cleared only when undoFlg is false.
                if (UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;


                    //Undoしたけどundo中にクローズボタンが押された時（リストを何も格納していない時）を考慮
                    if (!undoFlg)
                    {
                        //更新フラグをfalseにしてあげる
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redo処理
        /// </summary>
        public override void RedoMasterData()
        {
            // Mirrors UndoMasterData: the current collection goes onto the undo stack through
            // MakingUndoList before the redo stack is popped.
            if (this.RedoList.Count > 0)
            {
                //PushList中身のコピー
                this.MakingUndoList();

                //RedoListをPopしEditに格納
                this.mstKaisoHasuBEdit = (ObservableCollection<UdtMstKaisoHasuB>)MyRedoPop();

                // Handlers are reattached to the redone rows for the same reason as in
                // UndoMasterData.
                foreach (UdtMstKaisoHasuB mstData in mstKaisoHasuBEdit)
                    mstData.PropertyChanged += this.mstKaisoHasuB_PropertyChanged;

                CellPosition activePos = this.masterSpread.ActiveCellPosition;
                //DataGridに反映
                this.masterSpread.ItemsSource = this.mstKaisoHasuBEdit;

                if (this.masterSpread.RowCount > activePos.Row)
                {
                    this.masterSpread.ActiveCellPosition = activePos;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }


                // When the redo stack runs empty, both redo controls are disabled.
                if (RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                // Any redo leaves the window marked as edited, unlike undo, which can clear the
                // flag.
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 取込み後のデータ操作はこちら(WSが完了した時点で動き出すので注意)
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            //importMstKaisoHasuBListを初期化
            this.importMstKaisoHasuBList.Clear();

            //Excel出力用一時フォルダが存在していない、あったらBookを削除
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KAISO_HASU);

            //開くダイアログで指定したモジュールを一時フォルダを作成しそのPath下に開く
            using (Stream stream = this.opendiag.OpenFile())
            {
                //FilePathに存在しているExcelファイルを一時フォルダのPathで作ったやつに上書きする
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                //一時フォルダのPathで作ったやつを開く
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);

                //インポート開始値
                this.excelCreator.SheetNo = 0;

                //エンコードのタイプを取得
                Encoding enc = Encoding.GetEncoding("Shift_JIS");

                //Excelファイルで入力された文字列が文字数オーバーしてないかの確認用
                string importMessage = null;

                //優先順の変換結果
                int yusenjun;

                //明細出力開始行(１始まり、見出しの分)
                for (int i = 1; i <= this.excelCreator.GetMaxArea().Y; i++)
                {
                    // Sheet row 0 is the header, so rows run from 1 through GetMaxArea().Y
                    // inclusive. Columns 1 to 4 are read, the same columns ExportMasterDataMain
                    // writes, so an exported file can be imported again; its number column and
                    // audit columns are ignored. Each row becomes a new "I" row for bukenNO.
                    UdtMstKaisoHasuB mstData = new UdtMstKaisoHasuB();

                    #region 画面初期値設定
                    mstData.UPDATE_CD = "I";
                    mstData.BUKEN_NO = this.bukenNO.Value;//条件の物件番号の格納
                    mstData.MEISHO_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    // Shift_JIS byte counts match the 11-byte limit of the grid column; full-width
                    // characters count as 2 bytes. Any failed check shows EK000_003 with the row
                    // index and field name, clears the import list and returns false, so nothing
                    // partial is written.
                    if (enc.GetByteCount(mstData.MEISHO_CD) > 11 || string.IsNullOrEmpty(mstData.MEISHO_CD))
                    {
                        importMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(importMessage);
                        this.importMstKaisoHasuBList.Clear();
                        return false;
                    }
                    mstData.TEKIYO_CD = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    if (enc.GetByteCount(mstData.TEKIYO_CD) > 36 || string.IsNullOrEmpty(mstData.TEKIYO_CD))
                    {
                        importMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TEKIYO_CD);
                        MessageBox.Show(importMessage);
                        this.importMstKaisoHasuBList.Clear();
                        return false;
                    }
                    // The priority is read from the cell's text and must parse as an int. Empty
                    // text or a value such as "1.5" is rejected with the same message.
                    if (int.TryParse(this.excelCreator.Pos(3, i).Str, out yusenjun))
                    {
                        mstData.YUSENJUN_NO = yusenjun;
                        if (mstData.YUSENJUN_NO == null)
                        {
                            importMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_YUSENJUN_NO);
                            MessageBox.Show(importMessage);
                            this.importMstKaisoHasuBList.Clear();
                            return false;
                        }
                    }
                    else
                    {
                        importMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_YUSENJUN_NO);
                        MessageBox.Show(importMessage);
                        this.importMstKaisoHasuBList.Clear();
                        return false;
                    }
                    mstData.HASU_CHOSEI_CD = Convert.ToString(this.excelCreator.Pos(4, i).Value);
                    // The 3-byte HASU_CHOSEI_CD limit matches the WRITE-mode grid column.
                    if (enc.GetByteCount(mstData.HASU_CHOSEI_CD) > 3 || string.IsNullOrEmpty(mstData.HASU_CHOSEI_CD))
                    {
                        importMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_HASU_CHOSEI_CD);
                        MessageBox.Show(importMessage);
                        this.importMstKaisoHasuBList.Clear();
                        return false;
                    }
                    #endregion

                    // A row is added only after all four checks have passed.
                    this.importMstKaisoHasuBList.Add(mstData);
                }
            }


            //主キー重複チェック
            UdtMstKaisoHasuB duplicate = this.primaryCheck(this.importMstKaisoHasuBList);

            //主キー重複の場合
            if (duplicate != null)
            {
                // The message lists both trimmed key codes of the first duplicated pair found by
                // primaryCheck, and the whole import is dropped.
                string message = Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_MEISHO_CD + Resource.Display.TXT_SPACE + duplicate.MEISHO_CD + Resource.MstDisplay.TXT_TEKIYO_CD + Resource.Display.TXT_SPACE + duplicate.TEKIYO_CD;
                MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                this.importMstKaisoHasuBList.Clear();
                return false;
            }

            //更新用のリスト作成（Importで取得したリストが）
            foreach (UdtMstKaisoHasuB mndataList in mstKaisoHasuBList)
            {
                // This sets the "D" stamp directly on the fetched snapshot rows in
                // mstKaisoHasuBList, not on the grid's copies, so every existing row of this
                // bukenNO is sent as a delete.
                mndataList.UPDATE_CD = "D";
            }
            // Deletes and imports go out in one write. Example: 3 existing rows and 2 imported
            // rows give 5 entries (3 "D" and 2 "I"), so after a successful write the imported rows
            // replace the whole master for this bukenNO.
            IEnumerable<UdtMstKaisoHasuB> updateMasterData = this.mstKaisoHasuBList.Union(this.importMstKaisoHasuBList);

            //更新処理
            bool result = await this.writeMstData(updateMasterData);

            //result == falseは更新エラーでしかない
            if (!result)
            {
                // No dialog is shown here; the caller only gets false.
                return false;
            }
            return true;

        }
        /// <summary>
        /// Export用処理
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {

            //Excel出力用一時フォルダが存在していない、あったらBookを削除
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KAISO_HASU);
            //テンプレート展開のBook作成
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);

            //出力行
            int i = 0;

            //作っておいた明細のシート名指定
            excelCreator.SheetName = Resource.MstFiles.SHEET_MST_KAISO_HASU;

            #region タイトル行
            // Row 0 holds 11 header cells: a number column, the four data fields, then the create
            // and update audit fields.
            excelCreator.Pos(0, i).Str = Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, i).Str = Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, i).Str = Resource.MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(3, i).Str = Resource.MstDisplay.TXT_YUSENJUN_NO;
            excelCreator.Pos(4, i).Str = Resource.MstDisplay.TXT_HASU_CHOSEI_CD;
            excelCreator.Pos(5, i).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(6, i).Str = Resource.MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(7, i).Str = Resource.MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(8, i).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(9, i).Str = Resource.MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(10, i).Str = Resource.MstDisplay.TXT_UPDATE_PG;
            i++;
            #endregion

            // The export writes the last fetched snapshot, so grid edits that have not been saved
            // are not in the file.
            foreach (UdtMstKaisoHasuB md in mstKaisoHasuBList)
            {
                // The number column holds the sheet row index, so the first data row gets 1.
                excelCreator.Pos(0, i).Value = i;
                excelCreator.Pos(1, i).Str = md.MEISHO_CD;
                excelCreator.Pos(2, i).Str = md.TEKIYO_CD;
                // A null YUSENJUN_NO becomes an empty string through Nullable ToString, and the
                // dates are written as text in the current culture's format.
                excelCreator.Pos(3, i).Value = md.YUSENJUN_NO.ToString();
                excelCreator.Pos(4, i).Str = md.HASU_CHOSEI_CD;
                excelCreator.Pos(5, i).Str = md.CREATE_LOGIN_ID;
                excelCreator.Pos(6, i).Value = md.CREATE_DT.ToString();
                excelCreator.Pos(7, i).Str = md.CREATE_PG;
                excelCreator.Pos(8, i).Str = md.UPDATE_LOGIN_ID;
                excelCreator.Pos(9, i).Value = md.UPDATE_DT.ToString();
                excelCreator.Pos(10, i).Str = md.UPDATE_PG;
                i += 1;
            }

            return true;
        }
        #endregion

        #region 固有
        /// <summary>
        /// 行挿入時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //複数選択している時に全部に初期値入るようにするためにPush処理をこちらへ
            this.MakingUndoList();

            //取得した最下の行を新規行用に
            UdtMstKaisoHasuB mstDataEdit = (UdtMstKaisoHasuB)e.NewItem;

            #region 画面初期値設定
            // The undo snapshot was pushed before these defaults, so undo returns to the state
            // without this row. The defaults are the same as on the other insert paths.
            mstDataEdit.UPDATE_CD = "I";
            mstDataEdit.BUKEN_NO = this.bukenNO.Value;
            mstDataEdit.MEISHO_CD = string.Empty;
            mstDataEdit.TEKIYO_CD = string.Empty;
            mstDataEdit.YUSENJUN_NO = null;
            mstDataEdit.HASU_CHOSEI_CD = string.Empty;
            #endregion

            // The handler is attached after the defaults, so setting them does not run it. The
            // dirty flag is set directly instead.
            mstDataEdit.PropertyChanged += this.mstKaisoHasuB_PropertyChanged;

            //現在編集を行った旨を伝える
            updateMasterFlg = true;
        }
        /// <summary>
        /// PropertyChange時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstKaisoHasuB_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Changes to UPDATE_CD and BUKEN_NO are ignored, which also filters out the handler's
            // own UPDATE_CD assignments. A key-code change always stamps "I", even on a fetched
            // row, so deleteMstDataShiborikomi then treats the old key as removed and sends it as
            // "D". Any other field change stamps "U" unless the row is already "I". Example:
            // changing a fetched row's priority gives "U"; changing its MEISHO_CD afterwards gives
            // "I".
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKaisoHasuB)sender).UPDATE_CD) &&
                e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKaisoHasuB)sender).BUKEN_NO))
            {
                //コードがEnterで確定されたときの動作
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKaisoHasuB)sender).MEISHO_CD)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKaisoHasuB)sender).TEKIYO_CD))
                {
                    ((UdtMstKaisoHasuB)sender).UPDATE_CD = "I";
                }
                //PropertyChanged処理が走った時点で、新規（Ｉ）以外なら（編集マーク：Ｕ）に設定する
                else if (((UdtMstKaisoHasuB)sender).UPDATE_CD != "I")
                {
                    ((UdtMstKaisoHasuB)sender).UPDATE_CD = "U";
                }

                //PropertyChanged処理が走った時点ではRedo出来るようなデータは存在しない
                this.RedoList.Clear();

                //現在編集を行った旨を伝える
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Undo用のListを作る前に行う処理
        /// </summary>
        protected override void MakingUndoList()
        {
            // InitializingNewItem and RedoMasterData call this before they change the bound
            // collection, so the stack gets the state from before that change.
            this.MyUndoPush(mstKaisoHasuBEdit);
        }

        /// <summary>
        /// 行挿入貼り付けを行います。
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // With no stored range there is nothing to insert, and neither the cursor nor the
            // dirty flag is touched.
            if (range != null)
            {
                //挿入される前のアクティブなセルのポジション
                CellPosition cp = this.masterSpread.ActiveCellPosition;

                //アクティブ行が新規入力行の場合
                if (masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    //新規を下に行追加
                    foreach (CellRange cr in range)
                    {
                        // When the cursor is on the new-input line, blank rows are appended for
                        // every range, with i counting from 1 to cr.RowCount inclusive.
                        for (int i = 1; i <= cr.RowCount; i++)
                        {
                            //空の行いれる
                            UdtMstKaisoHasuB mstDataEdit = new UdtMstKaisoHasuB();

                            #region 画面初期値設定
                            mstDataEdit.UPDATE_CD = "I";
                            mstDataEdit.BUKEN_NO = this.bukenNO.Value;
                            mstDataEdit.MEISHO_CD = string.Empty;
                            mstDataEdit.TEKIYO_CD = string.Empty;
                            mstDataEdit.YUSENJUN_NO = null;
                            mstDataEdit.HASU_CHOSEI_CD = string.Empty;
                            #endregion

                            mstDataEdit.PropertyChanged += this.mstKaisoHasuB_PropertyChanged;
                            mstKaisoHasuBEdit.Add(mstDataEdit);
                        }
                    }
                }

                //新規以外
                if (this.masterSpread.SelectedItem != null)
                {
                    // When a row is selected, each range adds cr.RowCount blank rows at the
                    // selected row's index. i1 is looked up again on each pass; while SelectedItem
                    // stays on the same row, its index moves down by one per insert. Example:
                    // selected at 3 with 2 rows gives blank rows at 3 and 4, and the selected row
                    // moves to 5.
                    foreach (CellRange cr in range)
                    {
                        if (0 < cr.RowCount)
                        {
                            for (int i = 1; i <= cr.RowCount; i++)
                            {
                                //現在選択しているデータのIndex
                                int i1 = this.mstKaisoHasuBEdit.IndexOf((UdtMstKaisoHasuB)this.masterSpread.SelectedItem);

                                //空の行いれる
                                UdtMstKaisoHasuB mstDataEdit = new UdtMstKaisoHasuB();

                                #region 画面初期値設定
                                mstDataEdit.UPDATE_CD = "I";
                                mstDataEdit.BUKEN_NO = this.bukenNO.Value;//条件の物件番号の格納
                                mstDataEdit.MEISHO_CD = string.Empty;
                                mstDataEdit.TEKIYO_CD = string.Empty;
                                mstDataEdit.YUSENJUN_NO = null;
                                mstDataEdit.HASU_CHOSEI_CD = string.Empty;
                                #endregion

                                mstDataEdit.PropertyChanged += this.mstKaisoHasuB_PropertyChanged;

                                mstKaisoHasuBEdit.Insert(i1, mstDataEdit);
                            }
                        }
                    }
                }
                // The active cell goes back to the position saved before the inserts.
                this.masterSpread.ActiveCellPosition = cp;

                //現在編集を行った旨を伝える
                this.updateMasterFlg = true;
            }
        }
        #endregion
    }
}
