/*
 * Edits one master table of UdtMstGaiyoBunsekiJoho rows in a spread grid, in one of two modes:
 * BUKEN, where rows belong to bukenNo, or SYSTEM, where rows belong to the generation picked in
 * sedaiList. procGetMasterData fetches the server rows into the mstGaiyoBunsekiJoho snapshot,
 * deep-copies them into the observable edit collection bound to masterSpread, and hooks
 * PropertyChanged so that edits mark each row "I" or "U". Saving goes through UpdateMasterData,
 * which rejects missing or duplicate KOMOKU_NO values; updateMstData then diffs the edit
 * collection against the snapshot and sends inserts, updates and "D" deletes in one request. Excel
 * import reads sheet rows back through checkCellValue and saves them, restoring a deep copy of the
 * edit rows on any failure, and export writes the same eleven columns out. The constructor must
 * call setSetColumnFlg(true) before settingSpreadField, or that method builds no columns.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using JalvoRia.ExcelCreator;
using ServiceStatusConstant = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// K0C0_016_BukenGaiyoBunsekiJohoMasterMaintenanceTorravio.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_016_BukenGaiyoBunsekiJohoMasterMaintenanceTorravio : K0C0_000_BaseC_MasterMaintenance {
        /// <summary>
        /// Colour string parsed once in the constructor into referenceColor, the background that
        /// getBinding gives locked columns.
        /// </summary>
        private const string LOCK_COL_COLOR = "#FFC0C0C0";

        /// <summary>
        /// Brush painted on each column that getBinding locks. When the window is not in WRITE
        /// mode, that is every column, so the whole grid shows as read-only.
        /// </summary>
        private SolidColorBrush referenceColor;

        /// <summary>
        /// Backing field, written only through the mstGaiyoBunsekiJohoEdit setter, so that the
        /// CollectionChanged handler stays attached to the current collection alone.
        /// </summary>
        private ObservableCollection<UdtMstGaiyoBunsekiJoho> _mstGaiyoBunsekiJohoEdit;

        /// <summary>
        /// Rows exactly as the server last returned them. updateMstData compares the edit
        /// collection against this list to find deleted rows and to turn re-entered numbers into
        /// updates. Each getBunsekiGaiyoMasterData call replaces it.
        /// </summary>
        private List<UdtMstGaiyoBunsekiJoho> mstGaiyoBunsekiJoho {
            get;
            set;
        }
        /// <summary>
        /// The collection bound to masterSpread and edited by the user. Undo, redo and reload
        /// replace the whole instance, so any code holding the old reference sees stale rows after
        /// one of those calls.
        /// </summary>
        private ObservableCollection<UdtMstGaiyoBunsekiJoho> mstGaiyoBunsekiJohoEdit {
            get {
                return _mstGaiyoBunsekiJohoEdit;
            }
            set {
                // Detaching first stops a collection that undo or redo has swapped out from still
                // sending Add events to the handler. The new value must not be null, because the
                // subscription below dereferences it.
                if (_mstGaiyoBunsekiJohoEdit != null) {
                    _mstGaiyoBunsekiJohoEdit.CollectionChanged -= _mstGaiyoBunsekiJohoEdit_CollectionChanged;
                }
                _mstGaiyoBunsekiJohoEdit = value;
                _mstGaiyoBunsekiJohoEdit.CollectionChanged += _mstGaiyoBunsekiJohoEdit_CollectionChanged;
            }
        }
        private int? teiKakeritsuSedaiNo {
            get;
            set;
        }
        /// <summary>
        /// Object number passed to the constructor. Every fetch sends it, and in BUKEN mode it is
        /// stamped on new rows and imported rows as BUKEN_NO.
        /// </summary>
        private int? bukenNo {
            get;
            set;
        }

        /// <summary>
        /// Generation list returned by GetSedaiList. procGetMasterData loads the combo only while
        /// this is null, so after the first successful load the same list is reused on later
        /// reloads.
        /// </summary>
        public IEnumerable<UdtSedaiRet> teiKakeritsuSedakList {
            get;
            set;
        }
        /// <summary>
        /// Gate for settingSpreadField. It is true only between the constructor's
        /// setSetColumnFlg(true) and the end of settingSpreadField, which clears it, so any later
        /// call returns without rebuilding the columns.
        /// </summary>
        private bool fromOwnConstructor;
        /// <summary>
        /// Set to Shift_JIS at the start of each import. checkCellValue measures byte lengths with
        /// it, so the BYTE1024 and BYTE4 checks need an import to have run first.
        /// </summary>
        private Encoding enc;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mstKey">マスタキー</param>
        /// <param name="bukenNo">物件番号</param>
        /// <param name="_mode">画面モード</param>
        /// <param name="bukenMstFlg">物件マスタ判定フラグ</param>
        public K0C0_016_BukenGaiyoBunsekiJohoMasterMaintenanceTorravio(int? _mstKey, int? bukenNo, WindowMode _mode, bool bukenMstFlg)
            : base(_mstKey, _mode, bukenMstFlg) {
            // Stored before the base class can use it, because new rows and fetches read bukenNo.
            this.bukenNo = bukenNo;
            // Every column enum, header table, import branch and new-row default below branches on
            // this mode.
            this.mode = bukenMstFlg ? GAMEN_MODE.BUKEN : GAMEN_MODE.SYSTEM;
            // ColorConverter.ConvertFrom returns object, so the result is cast to Color before it
            // is wrapped in a brush.
            this.referenceColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom(LOCK_COL_COLOR));
            // Default name offered by the save dialog that is used for export.
            savediag.FileName = Resource.MstFiles.FILE_MST_BUKEN_GAIYO_BUNSEKI_TORRAVIO;
            // The combo columns keep these instances; setHanyoNmList refills them in place.
            kamokuKbnList = new ObservableCollection<UdtHanyoNameRet>();
            suryoJidoList = new ObservableCollection<UdtHanyoNameRet>();
            parameterTankaCalKbnList = new ObservableCollection<UdtHanyoNameRet>();
            gentaniKeisanshikiList = new ObservableCollection<UdtHanyoNameRet>();
            parameterTankaKeisanshikiList = new ObservableCollection<UdtHanyoNameRet>();
            // The base constructor's settingSpreadField call returned at the flag; the columns
            // are built here, once the mode and lists are set.
            setSetColumnFlg(true);
            // Runs last, once mode and the five combo lists exist, because the combo columns
            // capture these list instances as their ItemsSource.
            settingSpreadField();
        }

        /// <summary>
        /// Bit flags that checkCellValue tests with HasFlag in a fixed order. For example,
        /// KOMOKU_NO passes NOT_NULL | NUMERIC_INT, which is 0x01 | 0x08 = 0x09, so a blank cell
        /// fails on the first test and a non-blank cell is then parsed as an int.
        /// </summary>
        [Flags]
        private enum ValueType {
            NOT_NULL = 0x01,
            BYTE1024 = 0x02,
            BYTE10 = 0x04,
            NUMERIC_INT = 0x08,
            NUMERIC_DECIMAL = 0x10,
            BIT = 0x20,
            BYTE4 = 0x40
        }

        //区分
        private ObservableCollection<UdtHanyoNameRet> kamokuKbnList;

        //数量自動計算
        private ObservableCollection<UdtHanyoNameRet> suryoJidoList;

        //単価計算可否
        private ObservableCollection<UdtHanyoNameRet> parameterTankaCalKbnList;

        //原単位計算式
        private ObservableCollection<UdtHanyoNameRet> gentaniKeisanshikiList;

        //単価計算式
        private ObservableCollection<UdtHanyoNameRet> parameterTankaKeisanshikiList;

        /// <summary>
        /// Chosen once in the constructor from bukenMstFlg and not changed afterwards.
        /// </summary>
        private GAMEN_MODE mode;

        // headder string
        private Dictionary<GAMEN_MODE,Dictionary<int, string>> headersString = new Dictionary<GAMEN_MODE, Dictionary<int, string>>() {
            {
                GAMEN_MODE.BUKEN,
                new Dictionary<int, string>() {
                    {
                        (int)COLUMN_INF_BUKEN.KOMOKU_NO,Resource.Display.TXT_KOMOKU_NO
                    },
                    {
                        (int)COLUMN_INF_BUKEN.KOMOKU_NM,Resource.Display.TXT_KOMOKU_NM
                    },
                    {
                        (int)COLUMN_INF_BUKEN.TANI,Resource.Display.TXT_TANI
                    },
                    {
                        (int)COLUMN_INF_BUKEN.SURYO_JIDO,Resource.Display.TXT_SURYO_JIDO
                    },
                    {
                        (int)COLUMN_INF_BUKEN.PARAMETER_TANKA_CAL_KBN,Resource.Display.TXT_PARAMETER_TANKA_CAL_KBN
                    },
                    {
                        (int)COLUMN_INF_BUKEN.GENTANI_KEISANSHIKI,Resource.Display.TXT_GENTANI
                    },
                    {
                        (int)COLUMN_INF_BUKEN.PARAMETER_TANKA_KEISANSHIKI,Resource.Display.TXT_PARAMETER_TANKA_KEISANSHIKI
                    },
                    {
                        (int)COLUMN_INF_BUKEN.YOSO_CD_FROM,Resource.Display.TXT_YOSO_CD_FROM
                    },
                    {
                        (int)COLUMN_INF_BUKEN.YOSO_CD_TO,Resource.Display.TXT_YOSO_CD_TO
                    },
                    {
                        (int)COLUMN_INF_BUKEN.KAMOKU_KBN,Resource.Display.TXT_KAMOKU_KBN
                    },
                    {
                        (int)COLUMN_INF_BUKEN.SAIMOKU_CD,Resource.Display.TXT_SAIMOKU_CD
                    }
                }
            },
            {
                GAMEN_MODE.SYSTEM,
                new Dictionary<int, string>() {
                    {
                        (int)COLUMN_INF_SYSTEM.KOMOKU_NO,Resource.Display.TXT_KOMOKU_NO
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.KOMOKU_NM,Resource.Display.TXT_KOMOKU_NM
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.TANI,Resource.Display.TXT_TANI
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.SURYO_JIDO,Resource.Display.TXT_SURYO_JIDO
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.PARAMETER_TANKA_CAL_KBN,Resource.Display.TXT_PARAMETER_TANKA_CAL_KBN
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.GENTANI_KEISANSHIKI,Resource.Display.TXT_GENTANI
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.PARAMETER_TANKA_KEISANSHIKI,Resource.Display.TXT_PARAMETER_TANKA_KEISANSHIKI
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.YOSO_CD_FROM,Resource.Display.TXT_YOSO_CD_FROM
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.YOSO_CD_TO,Resource.Display.TXT_YOSO_CD_TO
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.KAMOKU_KBN,Resource.Display.TXT_KAMOKU_KBN
                    },
                    {
                        (int)COLUMN_INF_SYSTEM.SAIMOKU_CD,Resource.Display.TXT_SAIMOKU_CD
                    }
                }
            },
        };

        /// <summary>
        /// Each member's numeric value is its spread column index. Adding 1 gives its sheet column,
        /// because column 0 of the sheet holds the row number. headersString is keyed by the same
        /// values.
        /// </summary>
        private enum COLUMN_INF_BUKEN {
            KOMOKU_NO,
            KOMOKU_NM,
            TANI,
            SURYO_JIDO,
            PARAMETER_TANKA_CAL_KBN,
            GENTANI_KEISANSHIKI,
            PARAMETER_TANKA_KEISANSHIKI,
            YOSO_CD_FROM,
            YOSO_CD_TO,
            KAMOKU_KBN,
            SAIMOKU_CD
        }

        /// <summary>
        /// Same members in the same order as COLUMN_INF_BUKEN, so both modes give the same grid and
        /// sheet layout. Only the enum type used in each branch differs.
        /// </summary>
        private enum COLUMN_INF_SYSTEM {
            KOMOKU_NO,
            KOMOKU_NM,
            TANI,
            SURYO_JIDO,
            PARAMETER_TANKA_CAL_KBN,
            GENTANI_KEISANSHIKI,
            PARAMETER_TANKA_KEISANSHIKI,
            YOSO_CD_FROM,
            YOSO_CD_TO,
            KAMOKU_KBN,
            SAIMOKU_CD
        }

        /// <summary>
        /// BUKEN rows are keyed by bukenNo and SYSTEM rows by the selected generation number.
        /// </summary>
        private enum GAMEN_MODE {
            BUKEN,
            SYSTEM
        }

        /// <summary>
        /// Selects which editor getBinding builds for a column, such as a text cell limited by
        /// bytes, a number cell, or a combo.
        /// </summary>
        private enum CELL_TYPE {
            TEXT,
            NUMERIC,
            PERCENT,
            COMBO,
            CHECK,
            CODE
        }

        private enum CHECK_ERROR_TYPE {
            NOT_INPUT_KOMOKU_NO
        }

        /// <summary>
        /// spreadの初期化
        /// </summary>
        public override void settingSpreadField() {


            // Returns at once unless the constructor has opened the gate, so the base class's call
            // does nothing here.
            if(!fromOwnConstructor ) {
                return;
            }
            // These instances are read only through the GetPropertyName lambdas, which turn each
            // member access into a binding path string. Their values are never used.
            UdtMstGaiyoBunsekiJoho dummy = new UdtMstGaiyoBunsekiJoho();
            UdtHanyoNameRet hanyo = new UdtHanyoNameRet();
            // clear 
            masterSpread.Columns.Clear();
            // Both branches build the same eleven columns with the same widths and cell types.
            // Only the enum cast differs. ColumnCount is set first from the enum's length because
            // getBinding indexes masterSpread.Columns directly. All columns pass isLocked false,
            // so locking depends only on the window mode.
            if(mode == GAMEN_MODE.BUKEN) {
                // make column
                masterSpread.ColumnCount = Enum.GetValues(typeof(COLUMN_INF_BUKEN)).Length;
                // コード
                getBinding(COLUMN_INF_BUKEN.KOMOKU_NO, CommonUtility.GetPropertyName(() => dummy.KOMOKU_NO), CELL_TYPE.NUMERIC, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOMOKU_NO, 44, false);
                // 項目名
                getBinding(COLUMN_INF_BUKEN.KOMOKU_NM, CommonUtility.GetPropertyName(() => dummy.KOMOKU_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOMOKU_NM, 155, false);
                // 単位
                getBinding(COLUMN_INF_BUKEN.TANI, CommonUtility.GetPropertyName(() => dummy.KG_SU_TANI_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANI, 78, false);
                // 集数自動
                getBinding(COLUMN_INF_BUKEN.SURYO_JIDO, CommonUtility.GetPropertyName(() => dummy.JIDO_SHUDO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SURYO_JIDO, 90, false, suryoJidoList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                // 単価計算
                getBinding(COLUMN_INF_BUKEN.PARAMETER_TANKA_CAL_KBN, CommonUtility.GetPropertyName(() => dummy.PARAMETER_TANKA_CAL_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAMETER_TANKA_CAL_KBN, 130, false, parameterTankaCalKbnList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                //原単位計算式
                getBinding(COLUMN_INF_BUKEN.GENTANI_KEISANSHIKI, CommonUtility.GetPropertyName(() => dummy.GENTANI_KEISANSHIKI), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_GENTANI, 170, false, gentaniKeisanshikiList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                // 単価計算式
                getBinding(COLUMN_INF_BUKEN.PARAMETER_TANKA_KEISANSHIKI, CommonUtility.GetPropertyName(() => dummy.PARAMETER_TANKA_KEISANSHIKI), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAMETER_TANKA_KEISANSHIKI, 130, false, parameterTankaKeisanshikiList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                // 要素コードFrom
                getBinding(COLUMN_INF_BUKEN.YOSO_CD_FROM, CommonUtility.GetPropertyName(() => dummy.SHUKEI1_FROM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOSO_CD_FROM, 80, false);
                // 要素コードTo
                getBinding(COLUMN_INF_BUKEN.YOSO_CD_TO, CommonUtility.GetPropertyName(() => dummy.SHUKEI1_TO), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOSO_CD_TO, 80, false);
                // 区分
                getBinding(COLUMN_INF_BUKEN.KAMOKU_KBN, CommonUtility.GetPropertyName(() => dummy.KAMOKU_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU_KBN, 100, false, kamokuKbnList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                // 細目コード
                getBinding(COLUMN_INF_BUKEN.SAIMOKU_CD, CommonUtility.GetPropertyName(() => dummy.SAIMOKU_CD), CELL_TYPE.CODE, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_CD, 67, false);
            } else {
                // initialize spread
                masterSpread.ColumnCount = Enum.GetValues(typeof(COLUMN_INF_SYSTEM)).Length;
                // コード
                getBinding(COLUMN_INF_SYSTEM.KOMOKU_NO, CommonUtility.GetPropertyName(() => dummy.KOMOKU_NO), CELL_TYPE.NUMERIC, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOMOKU_NO, 44, false);
                // 項目名
                getBinding(COLUMN_INF_SYSTEM.KOMOKU_NM, CommonUtility.GetPropertyName(() => dummy.KOMOKU_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOMOKU_NM, 155, false);
                // 単位
                getBinding(COLUMN_INF_SYSTEM.TANI, CommonUtility.GetPropertyName(() => dummy.KG_SU_TANI_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANI, 78, false);
                // 集数自動
                getBinding(COLUMN_INF_SYSTEM.SURYO_JIDO, CommonUtility.GetPropertyName(() => dummy.JIDO_SHUDO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SURYO_JIDO, 90, false, suryoJidoList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                // 単価計算
                getBinding(COLUMN_INF_SYSTEM.PARAMETER_TANKA_CAL_KBN, CommonUtility.GetPropertyName(() => dummy.PARAMETER_TANKA_CAL_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAMETER_TANKA_CAL_KBN, 130, false, parameterTankaCalKbnList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                //原単位計算式
                getBinding(COLUMN_INF_SYSTEM.GENTANI_KEISANSHIKI, CommonUtility.GetPropertyName(() => dummy.GENTANI_KEISANSHIKI), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_GENTANI, 170, false, gentaniKeisanshikiList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                // 単価計算式
                getBinding(COLUMN_INF_SYSTEM.PARAMETER_TANKA_KEISANSHIKI, CommonUtility.GetPropertyName(() => dummy.PARAMETER_TANKA_KEISANSHIKI), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAMETER_TANKA_KEISANSHIKI, 130, false, parameterTankaKeisanshikiList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                // 要素コードFrom
                getBinding(COLUMN_INF_SYSTEM.YOSO_CD_FROM, CommonUtility.GetPropertyName(() => dummy.SHUKEI1_FROM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOSO_CD_FROM, 80, false);
                // 要素コードTo
                getBinding(COLUMN_INF_SYSTEM.YOSO_CD_TO, CommonUtility.GetPropertyName(() => dummy.SHUKEI1_TO), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOSO_CD_TO, 80, false);
                // 区分
                getBinding(COLUMN_INF_SYSTEM.KAMOKU_KBN, CommonUtility.GetPropertyName(() => dummy.KAMOKU_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU_KBN, 100, false, kamokuKbnList, CommonUtility.GetPropertyName(() => hanyo.HANYO_NM), CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN));
                // 細目コード
                getBinding(COLUMN_INF_SYSTEM.SAIMOKU_CD, CommonUtility.GetPropertyName(() => dummy.SAIMOKU_CD), CELL_TYPE.CODE, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_CD, 67, false);
            }
            // Closing the gate makes any later settingSpreadField call, including one from the
            // base class, leave the built columns untouched.
            setSetColumnFlg(false);
        }

        /// <summary>
        /// The grid raises this while it creates a row from its new-row line. The state is saved
        /// for undo, the screen is marked changed, and the new item gets its owner key and insert
        /// code.
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender,GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e) {
            // Taken before the row exists, so one undo returns the grid to the state without it.
            MakingUndoList();
            updateMasterFlg = true;
            if (e.NewItem is UdtMstGaiyoBunsekiJoho) {
                initializeNewObject((UdtMstGaiyoBunsekiJoho)e.NewItem, "I");
            }
        }

        /// <summary>
        /// async void returns at the first await. Code placed after a GetMasterData call, such as
        /// refreshMasterFlg, therefore runs while the fetch is still pending.
        /// </summary>
        public override async void GetMasterData() {
            await procGetMasterData();
        }

        /// <summary>
        /// データベース更新処理
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> UpdateMasterData() {
            // Passing null means the checks start numbering rows at 1 and show only their own
            // messages.
            return await UpdateMasterData(null);
        }

        /// <summary>
        /// データベース更新処理
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public async Task<bool> UpdateMasterData(List<string> list = null) {
            bool result = true;
            // An import passes in its cell-level errors, so those errors and the key checks below
            // appear together in one message box and block the save together.
            List<string> messageList = list ?? new List<string>();

            // Format string that receives the row number of each row that has no KOMOKU_NO.
            string addrowMessage = Resource.MstMessage.EK0C0_001;

            // localのＩｄ経由で確認
            List<KeyValuePair<int, int>> nullKvList = new List<KeyValuePair<int, int>>();
            // Pairs of KOMOKU_NO and row number, used only by the duplicate check. Rows without a
            // number are left out, so they cannot also be reported as duplicates.
            List<KeyValuePair<int?, int?>> kvList = new List<KeyValuePair<int?, int?>>();

            // Row number used in messages. It starts at 1 to match the grid's first row.
            int intLocalID = 1;

            // エラーメッセージがあるから
            if(list != null) {
                // When called from an import, the first data row is counted as 2, because the
                // sheet has a header row above the data.
                intLocalID++;
            }
            // Null entries, which an import produces for rows that failed, are skipped but still
            // counted, so later numbers keep matching positions.
            foreach(UdtMstGaiyoBunsekiJoho dataC in mstGaiyoBunsekiJohoEdit) {
                if(dataC != null) {
                    //登録時の検索にnull未許可
                    if(dataC.KOMOKU_NO == null) {
                        // A missing KOMOKU_NO blocks the save, because the key check and the
                        // server write both depend on this number.
                        nullKvList.Add(new KeyValuePair<int, int>(intLocalID, (int)0));
                        messageList.Add(string.Format(addrowMessage, intLocalID));
                    }
                    // tuple用のリスト
                    var item = new KeyValuePair<int?, int?>(dataC.KOMOKU_NO, intLocalID);
                    // Only rows with a number take part in the duplicate grouping below.
                    if(dataC.KOMOKU_NO != null)
                        kvList.Add(item);
                }
                // Advances for every entry, null or not, so the number always follows the row's
                // position in the collection.
                intLocalID++;
            }
            // 項目NOが重複している行のメッセージ
            var format1 = Resource.MstMessage.EK0C0_003;
            // Groups the pairs by KOMOKU_NO, keeps the groups with at least two members
            // (Skip(1).Any()), and writes one message per member row. For example, if rows 1 and 3
            // both hold number 5, two messages are added: one for row 1 and one for row 3, each
            // naming 5.
            messageList.AddRange(
            from x in kvList
            group x by x.Key into g
            where g.Skip(1).Any()
            from y in g
            select  string.Format(format1, y.Value, y.Key)
            );
            // Any message at all, whether passed in or found here, stops the save before a request
            // is sent.
            if(messageList.Any()) {
                showMessage(messageList);
                return false;
            }

            // Reached only when every row has a unique, non-null KOMOKU_NO.
            result = await updateMstData();
            return result;
        }

        /// <summary>
        /// All messages are joined with newlines into a single information box, so a long import
        /// error list shows as one tall dialog.
        /// </summary>
        private void showMessage(IEnumerable<string> enumerable) {
            MessageBox.Show(string.Join(Environment.NewLine, enumerable), "", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// DB更新
        /// </summary>
        private async Task<bool> updateMstData() {
            // サービスへ送るデータの形に合わせる
            var updateMstGaiyp = mstGaiyoBunsekiJohoEdit.Where(x => x != null).Where(x => !string.IsNullOrWhiteSpace(x.UPDATE_CD)).ToArray();
            // The array built above holds the same row objects, not copies, so the I-to-U
            // conversions made in the loop below still reach the request. Rows with a blank
            // UPDATE_CD are left out as unchanged.
            List<UdtMstGaiyoBunsekiJoho> deleteList = new List<UdtMstGaiyoBunsekiJoho>();
            // For each original row, the loop below sets hit when any edited row still carries its
            // KOMOKU_NO, and hitInsert when an "I" row reuses that number.
            foreach(var data in mstGaiyoBunsekiJoho) {
                bool hit = false;
                bool hitInsert = false;
                // Scans every edited row unless both flags have been set. A row that is found but
                // never reinserted makes the scan run to the end.
                foreach(var edit in mstGaiyoBunsekiJohoEdit) {
                    if(!hit && edit.KOMOKU_NO == data.KOMOKU_NO) {
                        hit = true;
                    }
                    // An "I" row whose number already exists on the server is sent as an update of
                    // that record rather than an insert. For example, renumbering a row to 7 when
                    // 7 was originally present turns it into "U" for record 7.
                    if(edit.UPDATE_CD == "I") {
                        if(edit.KOMOKU_NO == data.KOMOKU_NO) {
                            if(edit.UPDATE_CD == "I") {
                                edit.UPDATE_CD = "U"; // 上書きする

                                // 更新フラグが挿入の時、元のデータの作成情報を持たせる
                                edit.CREATE_DT = data.CREATE_DT;
                                edit.CREATE_LOGIN_ID = data.CREATE_LOGIN_ID;
                                edit.CREATE_PG = data.CREATE_PG;
                            }
                            hitInsert = true;
                        }
                    }
                    // 二つともヒットしたら
                    if(hit && hitInsert) {
                        break;
                    }
                }
                // The number no longer appears in any edited row, so the server record is deleted.
                // For example, if the originals are 1, 2 and 3 and the edits hold 1 and 3, then 2
                // is sent with "D".
                if(!hit) {
                    // 編集後に存在しないデータは削除として送る
                    UdtMstGaiyoBunsekiJoho updateData = CommonUtility.DeepCopy<UdtMstGaiyoBunsekiJoho>(data);
                    updateData.UPDATE_CD = "D";    // 消去する

                    deleteList.Add(updateData);
                }
            }

            // Changed rows and delete rows travel in one list. bit_TorravioFlg is 1 here, matching
            // the value sent with the fetch.
            var wsParam = new WsMstMainteGaiyoBunseki() {
                GaiyoBunsekiJohoList = updateMstGaiyp.Union(deleteList).ToArray(),
                bit_TorravioFlg = 1
            };

            var sHclient = EsHttpClient.Instance;

            // Path of the write operation, relative to the service base address that EsHttpClient
            // holds.
            HttpResponseMessage response = await sHclient.SendRequestAsync(this, @"K0C0_MstBukenGaiyoBunseki.svc/WriteMstBukenGaiyoBunseki",
            wsParam, "updateMstData");

            string stringStatus = ServiceUtility.GetStatus(response);

            // Enum.Parse throws ArgumentException when the status text is not a member name. That
            // exception leaves this method, and during an import it is caught there and the import
            // is rolled back.
            if((ServiceStatusConstant.K0C0_WRITE_GAIYO_BUNSEKI)Enum.Parse(typeof(ServiceStatusConstant.K0C0_WRITE_GAIYO_BUNSEKI), stringStatus) == ServiceStatusConstant.K0C0_WRITE_GAIYO_BUNSEKI.NG) {
                // The error box is shown here, before false is returned, so callers that show
                // their own message add a second dialog.
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // Success does not reload the grid. Callers fetch again themselves so that the
            // server's keys and timestamps appear.
            return true;
        }

        /// <summary>
        /// Replaces the edit rows with the rows of a chosen workbook and saves them. Any failure
        /// restores the rows that were on screen before.
        /// </summary>
        public override async Task<bool> ImportMasterDataMain() {
            // Stays true only if every sheet row converts, the save succeeds, and no exception
            // occurs.
            bool importOk = true;

            List<string> messageList = null;

            // Rollback copy. It is taken as a deep copy so that the import's own changes to the
            // live collection cannot reach it.
            ObservableCollection<UdtMstGaiyoBunsekiJoho> oc = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<UdtMstGaiyoBunsekiJoho>>(mstGaiyoBunsekiJohoEdit);
            messageList = new List<string>();
            try {
                // One entry per sheet row: the converted row, or null when a cell failed.
                List<UdtMstGaiyoBunsekiJoho> edit = new List<UdtMstGaiyoBunsekiJoho>();
                // template folder チェック
                makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_BUKEN_GAIYO_BUNSEKI_TORRAVIO);

                // Open
                using(Stream r = opendiag.OpenFile()) {
                    // The chosen file is copied to excelForPrint and the book is opened from that
                    // copy. File.Copy without overwrite throws if that path already exists, which
                    // lands in the catch below.
                    File.Copy(opendiag.FileName, excelForPrint.FullName); // onlyread属性で開くとファイルが編集不可

                    excelCreator.OpenBook(excelForPrint.FullName, string.Empty);

                    // Only the first sheet is read.
                    excelCreator.SheetNo = 0;

                    // maxArea.Y is the last used row index. Row 0 holds the headers written by
                    // outPut, so the loop starts at 1.
                    var maxArea = excelCreator.GetMaxArea();
                    //これはExcelCreatorのset文字コードなのでｄｌｌ依存と考えて直書
                    enc = Encoding.GetEncoding("Shift_JIS");
                    // For example, a header row and three data rows give Y = 3, so rows 1, 2 and 3
                    // are read.
                    for(int i = 1; i <= maxArea.Y; i++) {
                        var ret = importCellValue(i, messageList);
                        // A failed row still adds a null placeholder below, so each entry's
                        // position keeps matching its sheet row when UpdateMasterData numbers
                        // them.
                        if(ret == null) {
                            importOk = false;
                        }
                        edit.Add(ret);
                    }
                }
                // Refills the bound collection in place, so the grid sees the imported rows
                // without being rebound. The imported rows have no PropertyChanged subscription,
                // but a successful import reloads them anyway.
                clearAddObservableColllection(this.mstGaiyoBunsekiJohoEdit, edit, true);

                // Any cell error already in messageList makes this return false without sending
                // anything, so a sheet with one bad cell saves nothing.
                bool udtResult = await UpdateMasterData(messageList);

                // On failure the pre-import rows are put back, so the screen never keeps a
                // half-imported state.
                if(!importOk || !udtResult) {
                    // 失敗時はローカルデータが汚染しているのを復元
                    clearAddObservableColllection(this.mstGaiyoBunsekiJohoEdit, oc, true);
                    importOk = false;
                } else {
                    // 成功したら新しく情報をとる
                    GetMasterData();
                    // Runs before the GetMasterData fetch has finished, because GetMasterData
                    // cannot be awaited.
                    refreshMasterFlg();
                }
            } catch {
                // Any exception, from file copy, workbook access or the request, rolls back to the
                // snapshot in the same way as a failed save.
                clearAddObservableColllection(this.mstGaiyoBunsekiJohoEdit, oc, true);
                importOk = false;
            }

            // The caller learns only success or failure. Details have already been shown in
            // message boxes.
            return importOk;
        }

        /// <summary>
        /// Converts one sheet row into a new row marked "I". It adds one message per failing cell
        /// to list and returns null if any cell failed, so a partly valid row is never used.
        /// </summary>
        private UdtMstGaiyoBunsekiJoho importCellValue(int rowIdx, List<string> list) {
            // Owner keys depend on the mode: bukenNo in BUKEN mode, or the selected generation in
            // SYSTEM mode. The other key stays null.
            UdtMstGaiyoBunsekiJoho ret = new UdtMstGaiyoBunsekiJoho() {
                UPDATE_CD = "I",
                BUKEN_NO = (mode == GAMEN_MODE.BUKEN) ? bukenNo : default(int?),
                TEI_KAKERITSU_SEDAI_NO = (mode == GAMEN_MODE.SYSTEM) ? sedaiList.SelectedValue as int? : default(int?)
            };
            // Set to false by any failing cell, but the loop goes on, so every bad cell in the row
            // is reported, not just the first.
            bool result = true;
            switch(mode) {
                case GAMEN_MODE.BUKEN:
                    // Walks the columns in enum order, which is the same order outPut writes them
                    // in.
                    foreach(COLUMN_INF_BUKEN rowBehaviorData in Enum.GetValues(typeof(COLUMN_INF_BUKEN))) {
                        bool? readOk = true;
                        int outIntVal;
                        decimal outDec;
                        bool outBit;

                        // Column 0 of the sheet holds the row number, so for example KOMOKU_NM (1)
                        // is read from sheet column 2.
                        int columnIdx = (int)rowBehaviorData + 1;
                        String cellValue = excelCreator.Pos(columnIdx, rowIdx).Str;

                        switch(rowBehaviorData) {
                            case COLUMN_INF_BUKEN.KOMOKU_NO:
                                // Only KOMOKU_NO combines NOT_NULL with the int check, so a blank
                                // number fails the row instead of defaulting.
                                readOk = checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.KOMOKU_NO = outIntVal;
                                }

                                break;
                            case COLUMN_INF_BUKEN.KOMOKU_NM:
                                // Text is accepted when its Shift_JIS length is at most 1024
                                // bytes, matching the grid's TEXT cell limit.
                                readOk = checkCellValue(ValueType.BYTE1024, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.KOMOKU_NM = cellValue;
                                }
                                break;
                            case COLUMN_INF_BUKEN.TANI:
                                readOk = checkCellValue(ValueType.BYTE1024, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.KG_SU_TANI_NM = cellValue;
                                }
                                break;
                            case COLUMN_INF_BUKEN.SURYO_JIDO:
                                // A blank code cell returns null and becomes 0, the same default
                                // that initializeNewObject uses. A non-numeric value returns false
                                // and fails the row.
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.JIDO_SHUDO_KBN = outIntVal;
                                } else if(readOk == null) {
                                    ret.JIDO_SHUDO_KBN = 0;
                                }
                                break;
                            case COLUMN_INF_BUKEN.PARAMETER_TANKA_CAL_KBN:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.PARAMETER_TANKA_CAL_KBN = outIntVal;
                                } else if(readOk == null) {
                                    ret.PARAMETER_TANKA_CAL_KBN = 0;
                                }
                                break;
                            case COLUMN_INF_BUKEN.GENTANI_KEISANSHIKI:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.GENTANI_KEISANSHIKI = outIntVal;
                                } else if(readOk == null) {
                                    ret.GENTANI_KEISANSHIKI = 0;
                                }
                                break;
                            case COLUMN_INF_BUKEN.PARAMETER_TANKA_KEISANSHIKI:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.PARAMETER_TANKA_KEISANSHIKI = outIntVal;
                                } else if(readOk == null) {
                                    ret.PARAMETER_TANKA_KEISANSHIKI = 0;
                                }
                                break;
                            case COLUMN_INF_BUKEN.YOSO_CD_FROM:
                                readOk = checkCellValue(ValueType.BYTE1024, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.SHUKEI1_FROM = cellValue;
                                }
                                break;
                            case COLUMN_INF_BUKEN.YOSO_CD_TO:
                                readOk = checkCellValue(ValueType.BYTE1024, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.SHUKEI1_TO = cellValue;
                                }
                                break;
                            case COLUMN_INF_BUKEN.KAMOKU_KBN:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.KAMOKU_KBN = outIntVal;
                                } else if(readOk == null) {
                                    ret.KAMOKU_KBN = 0;
                                }
                                break;
                            case COLUMN_INF_BUKEN.SAIMOKU_CD:
                                // At most 4 Shift_JIS bytes, the same limit the CODE cell type
                                // enforces on screen.
                                readOk = checkCellValue(ValueType.BYTE4, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.SAIMOKU_CD = cellValue;
                                }
                                break;
                        }
                        // 文字データ
                        if(readOk == false) {
                            result = false;
                            // The message names the sheet row index and the column header, taken
                            // from headersString through columnIdx - 1.
                            string message = getMessage(columnIdx, rowIdx);
                            if(list != null) {
                                list.Add(message);
                            }
                        }
                    }// 要素ごと
                    break;
                case GAMEN_MODE.SYSTEM:
                    // Same conversion as the BUKEN branch, typed with COLUMN_INF_SYSTEM.
                    foreach(COLUMN_INF_SYSTEM rowBehaviorData in Enum.GetValues(typeof(COLUMN_INF_SYSTEM))) {
                        bool? readOk = true;
                        int outIntVal;
                        decimal outDec;
                        bool outBit;

                        int columnIdx = (int)rowBehaviorData + 1;
                        String cellValue = excelCreator.Pos(columnIdx, rowIdx).Str;

                        switch(rowBehaviorData) {
                            case COLUMN_INF_SYSTEM.KOMOKU_NO:
                                readOk = checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.KOMOKU_NO = outIntVal;
                                }

                                break;
                            case COLUMN_INF_SYSTEM.KOMOKU_NM:
                                readOk = checkCellValue(ValueType.BYTE1024, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.KOMOKU_NM = cellValue;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.TANI:
                                readOk = checkCellValue(ValueType.BYTE1024, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.KG_SU_TANI_NM = cellValue;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.SURYO_JIDO:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.JIDO_SHUDO_KBN = outIntVal;
                                } else if(readOk == null) {
                                    ret.JIDO_SHUDO_KBN = 0;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.PARAMETER_TANKA_CAL_KBN:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.PARAMETER_TANKA_CAL_KBN = outIntVal;
                                } else if(readOk == null) {
                                    ret.PARAMETER_TANKA_CAL_KBN = 0;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.GENTANI_KEISANSHIKI:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.GENTANI_KEISANSHIKI = outIntVal;
                                } else if(readOk == null) {
                                    ret.GENTANI_KEISANSHIKI = 0;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.PARAMETER_TANKA_KEISANSHIKI:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.PARAMETER_TANKA_KEISANSHIKI = outIntVal;
                                } else if(readOk == null) {
                                    ret.PARAMETER_TANKA_KEISANSHIKI = 0;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.YOSO_CD_FROM:
                                readOk = checkCellValue(ValueType.BYTE1024, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.SHUKEI1_FROM = cellValue;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.YOSO_CD_TO:
                                readOk = checkCellValue(ValueType.BYTE1024, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.SHUKEI1_TO = cellValue;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.KAMOKU_KBN:
                                readOk = checkCellValue(ValueType.NUMERIC_INT, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.KAMOKU_KBN = outIntVal;
                                } else if(readOk == null) {
                                    ret.KAMOKU_KBN = 0;
                                }
                                break;
                            case COLUMN_INF_SYSTEM.SAIMOKU_CD:
                                readOk = checkCellValue(ValueType.BYTE4, cellValue, out outIntVal, out outDec, out outBit);
                                if(readOk == true && readOk.HasValue) {
                                    ret.SAIMOKU_CD = cellValue;
                                }
                                break;
                        }
                        // 文字データ
                        if(readOk == false) {
                            result = false;
                            string message = getMessage(columnIdx, rowIdx);
                            if(list != null) {
                                list.Add(message);
                            }
                        }
                    }// 要素ごと
                    break;
            }
            // One failed cell discards the whole row. The caller then marks the import as failed.
            if(!result) {
                return null;
            }
            return ret;
        }

        /// <summary>
        /// Writes every edit row to a new workbook in the column order that the import reads back.
        /// </summary>
        public override bool ExportMasterDataMain() {

            // The sheet is named after this file name with its last five characters removed. For
            // example, "abc.xlsx" gives "abc", so the name must end in ".xlsx".
            string excelName = Resource.MstFiles.FILE_MST_BUKEN_GAIYO_BUNSEKI;

            // template folder チェック
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_BUKEN_GAIYO_BUNSEKI_TORRAVIO);

            // Creates a one-sheet workbook in the 2007 format at excelForPrint's path.
            excelCreator.CreateBook(excelForPrint.FullName, 1, xlsxVersion.ver2007);

            excelCreator.SheetName = excelName.Remove(excelName.Length - ".xlsx".Length, ".xlsx".Length);

            outPut();

            // Returns true whenever outPut finishes. Errors surface as exceptions rather than as
            // false.
            return true;
        }

        /// <summary>
        /// Delegates the search to the base class's searchSpread, on this window's grid.
        /// </summary>
        public override void SearchMasterData() {
            searchSpread(masterSpread);
        }

        /// <summary>
        /// Pushes the current collection onto the undo stack. It is called before each change, so
        /// popping it restores the state before that change.
        /// </summary>
        protected override void MakingUndoList() {
            MyUndoPush(this.mstGaiyoBunsekiJohoEdit);
        }

        /// <summary>
        /// Loads the generation combo and selects its first entry. If loading fails, it shows an
        /// error and closes the window.
        /// </summary>
        protected async Task<bool> settingSedaiCombo() {
            bool boResult = await getSedaiCombo();
            if(!boResult) {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return false;
            }
            // The SelectionChanged handler was re-attached in getSedaiCombo, so when this changes
            // the selection it also starts a reload through sedaiList_SelectionChanged.
            this.sedaiList.SelectedIndex = 0;

            return true;
        }

        /// <summary>
        /// サービスから世代一覧を取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getSedaiCombo() {
            var client = EsHttpClient.Instance;

            // Requests the generation list, passing a fixed int argument to the service.
            HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_Sedai.svc/GetSedaiList",
                (int?)26, "getSedaiCombo");

            string stringStatus = ServiceUtility.GetStatus(response);

            // 返ってきたＤａｔａがＮｕｌｌだったら
            if((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), stringStatus) == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.NG || ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response) == null) {

                // On an NG status or an empty body, the combo is emptied and false makes the
                // caller close the window.
                this.sedaiList.ItemsSource = null;
                return false;
            }
            // Detached while ItemsSource is swapped, so replacing the items does not run the save
            // prompt and reload.
            this.sedaiList.SelectionChanged -= sedaiList_SelectionChanged;
            // Stored so that later calls to procGetMasterData skip this request.
            this.teiKakeritsuSedakList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
            this.sedaiList.ItemsSource = this.teiKakeritsuSedakList;
            this.sedaiList.SelectionChanged += sedaiList_SelectionChanged;

            return true;
        }

        /// <summary>
        /// When unsaved edits exist, asks the user whether to save them before switching
        /// generation. Yes saves first, and a failed save reverts the selection. Cancel reverts the
        /// selection. No discards the edits. In each case that is not reverted, the rows of the new
        /// generation are then fetched.
        /// </summary>
        protected override async void sedaiList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            if(updateMasterFlg) {
                MessageBoxResult result = MessageBox.Show(Resource.MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch(result) {
                    case MessageBoxResult.Yes:
                        var boolResultUpdate = await UpdateMasterData();
                        if(!boolResultUpdate) {
                            MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            this.sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                            return;
                        }
                        break;
                    case MessageBoxResult.Cancel:
                        this.sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                        return;
                    default:
                        break;
                }
            }
            // 再取得
            GetMasterData();
            // Resets the base class's change flags at once, while the fetch started above is still
            // running.
            refreshMasterFlg();
        }

        /// <summary>
        /// Fetches the master rows into the snapshot. It sends an empty row list and both owner
        /// keys, whatever the mode, with the same flag value as the write.
        /// </summary>
        private async Task<bool> getBunsekiGaiyoMasterData() {
            // サービスから取得
            var client = EsHttpClient.Instance;
            var wsParam = new WsMstMainteGaiyoBunseki() {
                BukenNo = this.bukenNo,
                GaiyoBunsekiJohoList = Enumerable.Empty<UdtMstGaiyoBunsekiJoho>(),
                TeiKakeritsuSedaiNo = this.sedaiList.SelectedValue as int?,
                bit_TorravioFlg = 1
            };

            HttpResponseMessage response = await client.SendRequestAsync(this, "K0C0_MstBukenGaiyoBunseki.svc/GetMstBukenGaiyoBunseki",
            wsParam, "getBunsekiGaiyoMasterData");

            string stringStatus = ServiceUtility.GetStatus(response);
            var mstGaiyoBunsekiJoho = ServiceUtility.GetResponseObject<WsMstMainteGaiyoBunseki>(response);
            // An NG status or a missing body closes the window, so the screen is never shown with
            // an empty snapshot.
            if((ServiceStatusConstant.K0C0_GET_GAIYO_BUNSEKI)Enum.Parse(typeof(ServiceStatusConstant.K0C0_GET_GAIYO_BUNSEKI), stringStatus) == ServiceStatusConstant.K0C0_GET_GAIYO_BUNSEKI.NG || mstGaiyoBunsekiJoho == null) {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return false;
            }
            // The local variable has the same name as the property, so this. is needed to update
            // the snapshot.
            this.mstGaiyoBunsekiJoho = mstGaiyoBunsekiJoho.GaiyoBunsekiJohoList.ToList<UdtMstGaiyoBunsekiJoho>();
            return true;
        }

        /// <summary>
        /// Keeps each row's UPDATE_CD in step with edits. Changing KOMOKU_NO makes the row an
        /// insert. For example, renumbering 5 to 7 sends 7 as new, or as "U" if 7 existed, while
        /// the original 5 finds no match and is sent as "D".
        /// </summary>
        private void mstGaiyoBunsekiJoho_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            UdtMstGaiyoBunsekiJoho data = sender as UdtMstGaiyoBunsekiJoho;
            if(data != null) {

                // 更新情報を書く
                if(e.PropertyName != CommonUtility.GetPropertyName(() => data.UPDATE_CD)) {
                    if(e.PropertyName == CommonUtility.GetPropertyName(() => data.KOMOKU_NO)) {
                        data.UPDATE_CD = "I";
                    }
                    // Any other property change marks the row "U", unless it is already "I", which
                    // must stay an insert.
                    if(data.UPDATE_CD != "I") {
                        data.UPDATE_CD = "U";
                    }
                    // A fresh edit makes the redo history invalid, so it is cleared and the redo
                    // buttons are disabled.
                    RedoList.Clear();
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                    updateMasterFlg = true;
                }
            }
        }

        /// <summary>
        /// Reload sequence: generation combo (first time only), master rows, combo name lists, a
        /// deep copy for editing, row subscriptions, and grid rebinding with the cursor kept. A
        /// failure at any fetch stops the sequence, and the failing fetch has already closed the
        /// window.
        /// </summary>
        private async Task<bool> procGetMasterData() {

            // 初期フォーカス調整＋Undo/Redoリストクリア

            masterSpread.Focus();
            // Undo and redo entries refer to the previous data, so both stacks are emptied on
            // reload.
            UndoList.Clear();
            RedoList.Clear();
            // 世代コンボの表示項目と値項目
            UdtSedaiKanriRet dummy = new UdtSedaiKanriRet();
            // The combo displays the generation name and yields the generation number, which other
            // methods read as int? through SelectedValue.
            this.sedaiList.DisplayMemberPath = CommonUtility.GetPropertyName(() => dummy.SEDAI_NM);
            this.sedaiList.SelectedValuePath = CommonUtility.GetPropertyName(() => dummy.SEDAI_NO);
            if(this.teiKakeritsuSedakList == null) {
                if(!await settingSedaiCombo()) {
                    return false;
                }
            }
            // Fetched after the combo so that SelectedValue already holds the generation to load.
            if(!await getBunsekiGaiyoMasterData()) {
                return false;
            }
            // Awaited before binding, so the combo columns can show names as soon as the rows
            // appear.
            await setHanyoNmList();

            // A deep copy, so edits never change the snapshot that updateMstData diffs against.
            // The setter also attaches CollectionChanged.
            this.mstGaiyoBunsekiJohoEdit = new ObservableCollection<UdtMstGaiyoBunsekiJoho>(CommonUtility.DeepCopy<List<UdtMstGaiyoBunsekiJoho>>(mstGaiyoBunsekiJoho));
            // Rows from the server need the same PropertyChanged handler that initializeNewObject
            // gives new rows.
            foreach(var data in mstGaiyoBunsekiJohoEdit) {
                data.PropertyChanged += this.mstGaiyoBunsekiJoho_PropertyChanged;
            }


            // 再描画
            // 前情報をscroll位置は保持
            // 行位置だけ保持
            var position = masterSpread.ActiveCellPosition;
            //   全データ取得したら 
            masterSpread.ItemsSource = mstGaiyoBunsekiJohoEdit;

            // 位置が範囲内だったら位置を戻る
            if(masterSpread.RowCount > position.Row) {
                // 位置を戻す
                masterSpread.ActiveCellPosition = position;

            } else {
                // 無い場合は先頭行を
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);

            }
            // Reached after rebinding. The active cell is restored only if its row still exists.
            // For example, a cursor on row 10 of a reload that returns 8 rows moves to (0,0).
            return true;
        }

        /// <summary>
        /// Sends one request for all five code groups, then refills each combo list from the rows
        /// of its own group. It returns true whether or not any names came back.
        /// </summary>
        private async Task<bool> setHanyoNmList() {
            var hanyoNameRetList = await getHanyoNameListAsync(new UdtHanyoNamePrm[] {
                new UdtHanyoNamePrm(8830),
                new UdtHanyoNamePrm(8840),
                new UdtHanyoNamePrm(8850),
                new UdtHanyoNamePrm(8860),
                new UdtHanyoNamePrm(8870)
            });
            // Each list is filled from the group whose code was requested above, in the same
            // order: 8830 for kamokuKbnList, 8840 for suryoJidoList, 8850, 8860 and 8870 for the
            // last three.
            clearAddObservableColllection(this.kamokuKbnList, BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, 8830, false), true);
            clearAddObservableColllection(this.suryoJidoList, BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, 8840, false), true);
            clearAddObservableColllection(this.parameterTankaCalKbnList, BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, 8850, false), true);
            clearAddObservableColllection(this.gentaniKeisanshikiList, BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, 8860, false), true);
            clearAddObservableColllection(this.parameterTankaKeisanshikiList, BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, 8870, false), true);
            return true;
        }

        /// <summary>
        /// Items are added one at a time, so a bound grid or CollectionChanged handler receives one
        /// Add event per item. With shouldClear false, the items are appended to what is already
        /// there.
        /// </summary>
        private void clearAddObservableColllection<T>(ObservableCollection<T> observableCollection, IEnumerable<T> enumerable, bool shouldClear) {
            if(shouldClear) {
                observableCollection.Clear();
            }
            foreach(var item in enumerable) {
                observableCollection.Add(item);
            }
        }

        /// <summary>
        /// コレクションが変わったら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _mstGaiyoBunsekiJohoEdit_CollectionChanged(object sender,System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // Only Add events are handled. Removals, moves and resets pass through unchanged.
            switch(e.Action) {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach(var itemData in e.NewItems) {
                        var uv = itemData as UdtMstGaiyoBunsekiJoho;
                        // 空の行が追加されたときは初期化する
                        if(isBlankObject(uv)) {
                            initializeNewObject((UdtMstGaiyoBunsekiJoho)uv, "I");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// A row counts as blank only if every public property, read by reflection, compares equal
        /// under != to the same property of a newly constructed instance. A null row is reported as
        /// not blank, so it is never initialized.
        /// </summary>
        private bool isBlankObject(UdtMstGaiyoBunsekiJoho udtMstGaiyoBunsekiJoho) {
            if(udtMstGaiyoBunsekiJoho == null) {
                return false;
            }
            var initinalValue = new UdtMstGaiyoBunsekiJoho();
            var initinalValueFieldList = initinalValue.GetType().GetProperties();

            foreach(var initinalValueField in initinalValueFieldList) {
                if(initinalValueField.GetValue(initinalValue) != initinalValueField.GetValue(udtMstGaiyoBunsekiJoho)){
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 列のバインド、セル型、ロックの設定
        /// </summary>
        private void getBinding(object columnIndex, string propertyName, CELL_TYPE cellType, String headerNm, double width, Boolean isLocked, IEnumerable<UdtHanyoNameRet> list = null, string contentPath = "", string selectedValuePath = "") {
            // master
            int columnIdx = (int)columnIndex;

            // Indexes the existing column collection, so ColumnCount must already cover columnIdx.
            Column _Column = masterSpread.Columns[columnIdx];
            // The binding path is the property name, so the column reads and writes that property
            // on each row object.
            BindingDataField dataField = new BindingDataField() {
                Binding = new Binding() {
                    Path = new PropertyPath(propertyName)
                }
            };
            _Column.DataField = dataField;
            _Column.Header = headerNm;
            _Column.Width = width;
            // Each cell type below sets its own limits. The text and code limits match the byte
            // checks that import applies to the same columns.
            switch(cellType) {
                case CELL_TYPE.TEXT:
                    // Limited to 1024 bytes rather than characters, so wide characters use up the
                    // limit faster.
                    _Column.CellType = new TextCellType() {
                        MaxLength = 1024,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte
                    };
                    break;
                case CELL_TYPE.NUMERIC:
                    // The range is plus or minus 999,999,999,999, with no spin buttons.
                    _Column.CellType = new NumberCellType() {
                        MaxValue = 999999999999,
                        MinValue = -999999999999,
                        FieldSet = new NumberFieldSet("###########0,,,-,"),
                        DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,"),
                        SpinButtonVisibility = CellButtonVisibility.Never,
                    };
                    // Only the KOMOKU_NO binding gets IntToDecConverter with true as its
                    // parameter. Other numeric columns bind without a converter.
                    if(propertyName == CommonUtility.GetPropertyName<int?>(() => new UdtMstGaiyoBunsekiJoho().KOMOKU_NO)) {
                        ((_Column.DataField as BindingDataField).Binding).Converter = new Common.Converter.IntToDecConverter();
                        ((_Column.DataField as BindingDataField).Binding).ConverterParameter = true;
                    }
                    break;
                case CELL_TYPE.PERCENT:
                    _Column.CellType = new NumberCellType() {
                        MaxValue = 9999.99m,
                        MinValue = -9999.99m,
                        FieldSet = new NumberFieldSet("###,###,###,##0.00,,%,-,%"),
                        SpinButtonVisibility = CellButtonVisibility.Never
                    };
                    break;
                case CELL_TYPE.COMBO:
                    // Shows each item's HANYO_NM and writes its HANYO_MEISHO_KBN into the bound
                    // property. TwoWay mode is set so that picking an item updates the row.
                    _Column.CellType = new ComboBoxCellType {
                        ContentPath = contentPath,
                        SelectedValuePath = selectedValuePath,
                        ValueType = ComboBoxValueType.Property,
                        ItemsSource = list,
                    };
                    (_Column.DataField as BindingDataField).Binding.Mode = BindingMode.TwoWay;
                    break;
                case CELL_TYPE.CHECK:
                    // Two-state check box, centred in its cell.
                    _Column.CellType = new CheckBoxCellType() {
                        IsThreeState = false,
                    };
                    _Column.HorizontalAlignment = CellHorizontalAlignment.Center;
                    break;
                case CELL_TYPE.CODE:
                    // Codes are limited to 4 bytes, matching the import's BYTE4 check.
                    _Column.CellType = new TextCellType() {
                        MaxLength = 4,
                        MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte
                    };
                    break;

            }
            // In any window mode other than WRITE every column is locked and greyed, which makes
            // the grid read-only.
            if(isLocked || this.myMode != WindowMode.WRITE) {
                _Column.Locked = true;
                _Column.Background = referenceColor;
            }
        }

        /// <summary>
        /// Inserts blank "I" rows, one for each selected row. With nothing selected it does
        /// nothing.
        /// </summary>
        public override void AddRowMasterSpread() {
            if(!masterSpread.SelectedRanges.Any()) {
                return;
            }
            // lastRange holds the first selected range (index 0), and the loop below compares
            // ranges against it.
            var lastRange = masterSpread.SelectedRanges[0];

            foreach(var range in masterSpread.SelectedRanges) {

                // When the cursor is on the new-row line, blank items are appended for each
                // range instead of the insert below.
                if(masterSpread.ActiveRowIndex == masterSpread.NewRowIndex) {

                    // On the new-row line, blank rows are added at the end, one for each row the
                    // range covers.
                    for(int ii = 0; ii < range.RowCount; ii++) {

                        // innitialize
                        var newItem = getInitializeNewObject("I");
                        this.mstGaiyoBunsekiJohoEdit.Add(newItem);
                    }
                    continue;
                }

                // Selects the range's first row for the range held in lastRange, and the row below
                // it for every other range. The selected item then gives the insert position.
                if(range == lastRange) {
                    masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.Replace);
                } else {
                    masterSpread.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.Replace);
                }

                // Rows are inserted before the selected item. For example, a range of two rows
                // starting at row 3 puts two blank rows at index 3 and moves the old row 3 down to
                // index 5.
                int index = mstGaiyoBunsekiJohoEdit.IndexOf(masterSpread.SelectedItem as UdtMstGaiyoBunsekiJoho);
                for(int ii = 0; ii < range.RowCount; ii++) {
                    var newItem = getInitializeNewObject("I");
                    this.mstGaiyoBunsekiJohoEdit.Insert(index, newItem);
                }
            }
        }

        /// <summary>
        /// Inserts as many blank rows as the pasted ranges cover in total. For example, ranges of 2
        /// and 3 rows give 5 blank rows, placed before the selected item or appended at the new-row
        /// line.
        /// </summary>
        public override void PasteInsertMasterData() {
            if(range != null) {
                var activePosition = masterSpread.ActiveCellPosition;
                int rowCount = 0;
                foreach(var cr in range) {
                    rowCount += cr.RowCount;
                }
                //チェンジ処理
                if(masterSpread.ActiveRowIndex == masterSpread.NewRowIndex) {

                    for(int ii = 0; ii < rowCount; ii++) {
                        var newItem = getInitializeNewObject("I");
                        this.mstGaiyoBunsekiJohoEdit.Add(newItem);

                    }
                } else {
                    int index = mstGaiyoBunsekiJohoEdit.IndexOf(masterSpread.SelectedItem as UdtMstGaiyoBunsekiJoho);
                    for(int ii = 0; ii < rowCount; ii++) {
                        var newItem = getInitializeNewObject("I");
                        this.mstGaiyoBunsekiJohoEdit.Insert(index, newItem);
                    }
                }
                // Restores the cursor that was active before the inserts, and marks the screen as
                // changed.
                masterSpread.ActiveCellPosition = activePosition;
                updateMasterFlg = true;
            }
        }

        public override void UndoMasterData() {

            if(UndoList.Count > 0) {
                // The current state is pushed onto the redo stack before it is replaced, so redo
                // can bring it back.
                this.MyRedoPush(this.mstGaiyoBunsekiJohoEdit);

                // オブジェクトが丸ごと入れ替わるのでデータ変更時のイベントを再度追加
                mstGaiyoBunsekiJohoEdit = MyUndoPop() as ObservableCollection<UdtMstGaiyoBunsekiJoho>;

                foreach(UdtMstGaiyoBunsekiJoho Data in mstGaiyoBunsekiJohoEdit) {
                    Data.PropertyChanged += this.mstGaiyoBunsekiJoho_PropertyChanged;
                }

                // Rebinding resets the grid's cursor, so the cursor is read first and restored if
                // its row still exists, otherwise moved to (0,0).
                var activePosition = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstGaiyoBunsekiJohoEdit;

                if(masterSpread.RowCount > activePosition.Row) {
                    masterSpread.ActiveCellPosition = activePosition;
                } else {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // When the undo stack is empty, the undo buttons are disabled, and the screen
                // counts as unchanged unless undoFlg is set.
                if(UndoList.Count == 0) {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    if(!undoFlg) {
                        updateMasterFlg = false;
                    }
                }
            }

        }

        /// <summary>
        /// Mirrors UndoMasterData: it saves the current state for undo, swaps in the popped
        /// collection and subscribes its rows again.
        /// </summary>
        public override void RedoMasterData() {
            if(RedoList.Count > 0) {
                MakingUndoList();

                mstGaiyoBunsekiJohoEdit = (ObservableCollection<UdtMstGaiyoBunsekiJoho>)MyRedoPop();

                foreach(UdtMstGaiyoBunsekiJoho Data in mstGaiyoBunsekiJohoEdit) {
                    Data.PropertyChanged += this.mstGaiyoBunsekiJoho_PropertyChanged;
                }

                var activePosition = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstGaiyoBunsekiJohoEdit;

                if(masterSpread.RowCount > activePosition.Row) {
                    masterSpread.ActiveCellPosition = activePosition;
                } else {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                if(RedoList.Count == 0) {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // A redone state always differs from what was saved, so the screen is marked
                // changed.
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Returns a blank row with the owner key and defaults set and PropertyChanged wired,
        /// marked with updateCd.
        /// </summary>
        private UdtMstGaiyoBunsekiJoho getInitializeNewObject(string updateCd = null) {
            var newItem = new UdtMstGaiyoBunsekiJoho();
            initializeNewObject(newItem, updateCd);
            return newItem;
        }
        /// <summary>
        /// Resets every field that a new row carries. Combo codes become 0, the same value that
        /// import uses for blank code cells, and database-owned columns are emptied.
        /// </summary>
        private void initializeNewObject(UdtMstGaiyoBunsekiJoho newItem, string updateCd = null) {
            if(mode == GAMEN_MODE.BUKEN) {
                newItem.BUKEN_NO = this.bukenNo;
            } else {
                // In SYSTEM mode the row belongs to the generation currently selected in the
                // combo.
                newItem.TEI_KAKERITSU_SEDAI_NO = this.sedaiList.SelectedValue as int?;
            }
            newItem.KOMOKU_NO = null;
            newItem.KOMOKU_NM = string.Empty;
            newItem.KG_SU = null;
            newItem.KG_SU_TANI_NM = string.Empty;
            newItem.SAIYO_SUTI = null;
            newItem.SAIYO_TANI_NM = String.Empty;
            newItem.SANSHUTSU_SUTI = null;
            newItem.SANSHUTSU_TANI_NM = String.Empty;
            newItem.JIDO_SHUDO_KBN = 0;
            newItem.JIDO_SHUDO_KBN_NM = String.Empty;
            newItem.SHUKEI1_KBN = null;
            newItem.SHUKEI1_FROM = String.Empty;
            newItem.SHUKEI1_TO = String.Empty;
            newItem.KAMOKU_KBN = 0;
            newItem.HEADER_FLG = false;
            //手入力
            newItem.KOMOKU_GROUP_NO = null;
            newItem.KG_KBN = 0;
            //データベース由来の項目だからカラ
            newItem.CREATE_LOGIN_ID = string.Empty;
            newItem.CREATE_DT = null;
            newItem.CREATE_PG = String.Empty;
            newItem.UPDATE_LOGIN_ID = String.Empty;
            //これは追加後に検索をしているのでｎｕｌｌ
            newItem.UPDATE_DT = null;
            newItem.UPDATE_PG = String.Empty;
            //新規行を追加は各個所
            newItem.UPDATE_CD = string.IsNullOrEmpty(updateCd) ? String.Empty : updateCd;
            //社内　原価
            newItem.TENYURYOKU_KINGAKU = null;
            newItem.PARAMETER_TANKA_CAL_KBN = 0;
            //原単位計算式
            newItem.GENTANI_KEISANSHIKI = 0;
            //原単位
            newItem.GENTANI_SUTI = null;
            //新規単価計算式
            newItem.PARAMETER_TANKA_KEISANSHIKI = 0;
            //社内単価
            newItem.PARAMETER_TANKA = null;
            newItem.SAIMOKU_CD = string.Empty;
            // Subscribed only after all the assignments above, so setting the defaults does not
            // mark a fresh row "U" through mstGaiyoBunsekiJoho_PropertyChanged.
            newItem.PropertyChanged += this.mstGaiyoBunsekiJoho_PropertyChanged;
        }

        // 列からExcelに出力する値を取得
        private object getPropertyFromColumn(object columnType, UdtMstGaiyoBunsekiJoho instance) {
            // Returns the sheet text for one column of one row. Null values become empty strings,
            // and combo codes are written as numbers that the import's int check can read back.
            switch(mode) {
                case GAMEN_MODE.BUKEN:
                    switch((COLUMN_INF_BUKEN)columnType) {
                        case COLUMN_INF_BUKEN.KOMOKU_NO:
                            return toString(instance.KOMOKU_NO);
                        case COLUMN_INF_BUKEN.KOMOKU_NM:
                            return toString(instance.KOMOKU_NM);
                        case COLUMN_INF_BUKEN.TANI:
                            return toString(instance.KG_SU_TANI_NM);
                        case COLUMN_INF_BUKEN.SURYO_JIDO:
                            return toString(instance.JIDO_SHUDO_KBN);
                        case COLUMN_INF_BUKEN.PARAMETER_TANKA_CAL_KBN:
                            return toString(instance.PARAMETER_TANKA_CAL_KBN);
                        case COLUMN_INF_BUKEN.GENTANI_KEISANSHIKI:
                            return toString(instance.GENTANI_KEISANSHIKI);
                        case COLUMN_INF_BUKEN.PARAMETER_TANKA_KEISANSHIKI:
                            return toString(instance.PARAMETER_TANKA_KEISANSHIKI);
                        case COLUMN_INF_BUKEN.YOSO_CD_FROM:
                            return toString(instance.SHUKEI1_FROM);
                        case COLUMN_INF_BUKEN.YOSO_CD_TO:
                            return toString(instance.SHUKEI1_TO);
                        case COLUMN_INF_BUKEN.KAMOKU_KBN:
                            return toString(instance.KAMOKU_KBN);
                        case COLUMN_INF_BUKEN.SAIMOKU_CD:
                            return toString(instance.SAIMOKU_CD);
                    }
                    break;
                case GAMEN_MODE.SYSTEM:
                    switch((COLUMN_INF_SYSTEM)columnType) {
                        case COLUMN_INF_SYSTEM.KOMOKU_NO:
                            return toString(instance.KOMOKU_NO);
                        case COLUMN_INF_SYSTEM.KOMOKU_NM:
                            return toString(instance.KOMOKU_NM);
                        case COLUMN_INF_SYSTEM.TANI:
                            return toString(instance.KG_SU_TANI_NM);
                        case COLUMN_INF_SYSTEM.SURYO_JIDO:
                            return toString(instance.JIDO_SHUDO_KBN);
                        case COLUMN_INF_SYSTEM.PARAMETER_TANKA_CAL_KBN:
                            return toString(instance.PARAMETER_TANKA_CAL_KBN);
                        case COLUMN_INF_SYSTEM.GENTANI_KEISANSHIKI:
                            return toString(instance.GENTANI_KEISANSHIKI);
                        case COLUMN_INF_SYSTEM.PARAMETER_TANKA_KEISANSHIKI:
                            return toString(instance.PARAMETER_TANKA_KEISANSHIKI);
                        case COLUMN_INF_SYSTEM.YOSO_CD_FROM:
                            return toString(instance.SHUKEI1_FROM);
                        case COLUMN_INF_SYSTEM.YOSO_CD_TO:
                            return toString(instance.SHUKEI1_TO);
                        case COLUMN_INF_SYSTEM.KAMOKU_KBN:
                            return toString(instance.KAMOKU_KBN);
                        case COLUMN_INF_SYSTEM.SAIMOKU_CD:
                            return toString(instance.SAIMOKU_CD);
                    }
                    break;
            } return String.Empty;
        }

        /// <summary>
        /// Sheet layout: row 0 holds "No" in column 0 and the headers in columns 1 to 11, and each
        /// data row n holds n in column 0. For example, two rows fill sheet rows 0 to 2. Import
        /// skips row 0 and column 0.
        /// </summary>
        private void outPut() {
            int row = 0;
            excelCreator.Pos(0, row).Str = Resource.MstDisplay.TXT_NO;
            switch(mode) {
                case GAMEN_MODE.BUKEN:
                    foreach(COLUMN_INF_BUKEN columnName in Enum.GetValues(typeof(COLUMN_INF_BUKEN))) {
                        // 見出し（Noの列の次から）
                        excelCreator.Pos((int)columnName + 1, row).Str = headersString[mode][(int)columnName];
                    }
                    // データ
                    foreach(UdtMstGaiyoBunsekiJoho instance in mstGaiyoBunsekiJohoEdit) {
                        row++;
                        excelCreator.Pos(0, row).Str = row.ToString();
                        foreach(COLUMN_INF_BUKEN columnName in Enum.GetValues(typeof(COLUMN_INF_BUKEN))) {
                            // getPropertyFromColumn returns strings only, so the as cast yields
                            // the text itself.
                            excelCreator.Pos((int)columnName + 1, row).Str = getPropertyFromColumn(columnName, instance) as String;
                        }
                    }
                    break;
                case GAMEN_MODE.SYSTEM:
                    foreach(COLUMN_INF_SYSTEM columnName in Enum.GetValues(typeof(COLUMN_INF_SYSTEM))) {
                        // 見出し（Noの列の次から）
                        excelCreator.Pos((int)columnName + 1, row).Str = headersString[mode][(int)columnName];
                    }
                    // データ
                    foreach(UdtMstGaiyoBunsekiJoho instance in mstGaiyoBunsekiJohoEdit) {
                        row++;
                        excelCreator.Pos(0, row).Str = row.ToString();
                        foreach(COLUMN_INF_SYSTEM columnName in Enum.GetValues(typeof(COLUMN_INF_SYSTEM))) {
                            excelCreator.Pos((int)columnName + 1, row).Str = getPropertyFromColumn(columnName, instance) as String;
                        }
                    }
                    break;
            }
        }

        ///<summary>
        /// 初期化されたかどうかフラグ
        /// </summary>
        private void setSetColumnFlg(bool flg) {
            // Opens or closes the gate checked at the top of settingSpreadField.
            fromOwnConstructor = flg;
        }

        /// <summary>
        /// Turns null into an empty string, so no sheet cell receives null.
        /// </summary>
        private string toString(object obj) {
            if(obj != null) return obj.ToString();
            return String.Empty;
        }

        /// <summary>
        /// columnIdx - 1 turns the sheet column back into the enum index used by headersString. The
        /// row is reported as the 0-based sheet index, so the first data row appears as 1.
        /// </summary>
        private String getMessage(int columnIdx, int rowIdx) {
            String message = string.Format(Resource.MstMessage.EK000_009, rowIdx, headersString[mode][columnIdx - 1]);
            return message;
        }


        /// <summary>
        /// セルの値の検査と変換
        /// </summary>
        /// <param name="type">用途</param>
        /// <param name="cellValue">検査するセルの値</param>
        /// <param name="outIntVal">整数値に</param>
        /// <param name="outDec">少数値に</param>
        /// <param name="outBit">ビットに</param>
        /// <returns>数値型で値が空の時はnull</returns>
        private bool? checkCellValue(ValueType type, String cellValue, out int outIntVal, out decimal outDec, out bool outBit) {
            // All three outputs are zeroed first, so callers get defined values even when a check
            // fails early.
            outDec = 0;
            outIntVal = 0;
            outBit = false;

            //　Mustだけどない　（空白、Mustじゃなくて塗り潰してあるセル）
            if(type.HasFlag(ValueType.NOT_NULL) && string.IsNullOrWhiteSpace(cellValue)) {
                // A blank or whitespace-only cell fails only when the column is required.
                return false;
            }

            // 文字型で1024バイトオーバー  
            if(type.HasFlag(ValueType.BYTE1024) && enc.GetByteCount(cellValue) > 1024) {
                // Counted in Shift_JIS, where full-width characters take two bytes. For example,
                // 600 Japanese characters count as 1200 bytes and fail.
                return false;
            }

            // 数値型で文字列の時
            if(type.HasFlag(ValueType.NUMERIC_INT)) {
                // Parsed with int.TryParse, so "1,000", decimals and values beyond int's range
                // fail unless the cell is blank.
                if(int.TryParse(cellValue, out outIntVal)) {
                    return true;
                }
                // String empty
                else if(string.IsNullOrWhiteSpace(cellValue)) {
                    // null tells callers the numeric cell was blank, and they substitute 0 for it.
                    return null;
                }
                return false;
            }
            //Decの方を優先して使用する
            if(type.HasFlag(ValueType.NUMERIC_DECIMAL)) {
                // Same rule for decimals: a parsed value is true, a blank cell is null, and
                // anything else is false.
                if(decimal.TryParse(cellValue, out outDec)) {
                    return true;
                }
                // 存在しない時はヌル
                else if(string.IsNullOrWhiteSpace(cellValue)) {
                    return null;
                }
                // エラー
                return false;
            }
            // 文字は数
            if(type.HasFlag(ValueType.BIT)) {
                // 何も配置していない場合はそのまま
                if(string.IsNullOrWhiteSpace(cellValue)) {
                    // A blank bit cell means false and falls through to the final checks.
                    outBit = false;
                }
                // 整数で０まだは一を持たせる
                else if(int.TryParse(cellValue, out outIntVal)) {
                    // Only 0 and 1 are accepted as numbers. For example, 2 fails.
                    if(outIntVal == 0) {
                        outBit = false;
                    } else if(outIntVal == 1) {
                        outBit = true;
                    } else {
                        return false;
                    }
                }
                // 論理値でパースする
                else {
                    // Text such as "True" or "false" is parsed with bool.TryParse. Any other text
                    // fails.
                    if(bool.TryParse(cellValue, out outBit)) {
                        return true;
                    }
                    return false;
                }
            }

            // Reached only by types without a numeric flag. SAIMOKU_CD passes here when its value
            // is at most 4 bytes.
            if(type.HasFlag(ValueType.BYTE4) && enc.GetByteCount(cellValue) > 4) {
                return false;
            }
            // Every check that applied has passed, so the cell is accepted as it is.
            return true;
        }

    }
}
