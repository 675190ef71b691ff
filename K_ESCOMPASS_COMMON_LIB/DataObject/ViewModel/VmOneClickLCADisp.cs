/*
 * One display row used by VmOneClickLCASetting: item text (Meisho, Kikaku, Tani, Bui, Suryo),
 * codes (KAMOKU_CD, DispKamokuCD), the LCA settings that CopySelectedItems and PasteItems move
 * between rows, and the markers the setting class reads: IS_DUMMY_ROW for the trailing input row,
 * UPDATE_CD for pending changes and LCA_DISP_NO for order. Rows are built empty through the
 * parameterless constructor, which the object initializers in VmOneClickLCASetting need, or from a
 * source object. DataContractSerializer runs neither constructor; it fills the properties through
 * their setters.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// OneClickLCA表示 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmOneClickLCADisp : KViewModelBase
    {
        /// <summary>
        /// All text and number-like values, including LCA_ATSU, LCA_TANI_KANSAN_KEISU and Suryo,
        /// are held as strings, so the class does no parsing or range checks and an empty or
        /// non-numeric value is stored as given.
        /// </summary>
        private string _bui;
        private string _disp_lca_tani;
        private string _dataState;
        private string _dispKamokuCD;
        private string _idx;
        /// <summary>
        /// Marks the blank input row that AddDummyDataToAllMeisai keeps at the end of
        /// AllMeisaiData; PasteItems turns an edit of it into an insert ("I"), and DeleteLcaDetail
        /// removes it outright instead of marking it "D".
        /// </summary>
        private bool _is_dummy_row;
        private string _kamoku_cd;
        private string _kikaku;
        private string _lca_atsu;
        private string _lca_atsu_henko;
        private string _lca_bui;
        private string _lca_buzai_cd;
        private string _lca_buzai_nm;
        /// <summary>
        /// Nullable; WriteDispNo overwrites it with the row's 1-based position in AllMeisaiData,
        /// and the source constructor takes it from a UdtOneClickLCASetting source.
        /// </summary>
        private int? _lca_disp_no;
        private bool _lca_taisho;
        private string _lca_tani;
        private string _lca_tani_henko;
        private string _lca_tani_kansan_keisu;
        private string _meisho;
        private string _suryo;
        private string _tani;
        /// <summary>
        /// Pending-change marker: null or empty for no change, "I" for a row added since the last
        /// save, "U" for a saved row edited by PasteItems, "D" for a saved row awaiting deletion,
        /// or UPDATE_CD_SHUKEI_KAISO for a group row added by AddKamokuKaisoRow, which
        /// ClearUpdateCode never clears.
        /// </summary>
        private string _update_cd;

        /// <summary>
        /// 部位
        /// </summary>
        [DataMember]
        public string Bui
        {
            get { return this._bui; }
            set { this._bui = value; this.OnPropertyChanged(nameof(Bui)); }
        }

        /// <summary>
        /// 表示LCA単位
        /// </summary>
        [DataMember]
        public string DISP_LCA_TANI
        {
            get { return this._disp_lca_tani; }
            set { this._disp_lca_tani = value; this.OnPropertyChanged(nameof(DISP_LCA_TANI)); }
        }

        /// <summary>
        /// DataState
        /// </summary>
        [DataMember]
        public string DataState
        {
            get { return this._dataState; }
            set { this._dataState = value; this.OnPropertyChanged(nameof(DataState)); }
        }

        /// <summary>
        /// 表示科目コード
        /// </summary>
        [DataMember]
        public string DispKamokuCD
        {
            // AddKamokuKaisoRow sets DispKamokuCD to the same value as KAMOKU_CD, but they are
            // separate fields and setting one never changes the other.
            get { return this._dispKamokuCD; }
            set { this._dispKamokuCD = value; this.OnPropertyChanged(nameof(DispKamokuCD)); }
        }

        /// <summary>
        /// IDX
        /// </summary>
        [DataMember]
        public string IDX
        {
            get { return this._idx; }
            set { this._idx = value; this.OnPropertyChanged(nameof(IDX)); }
        }

        /// <summary>
        /// ISDUMMY行
        /// </summary>
        [DataMember]
        public bool IS_DUMMY_ROW
        {
            get { return this._is_dummy_row; }
            set { this._is_dummy_row = value; this.OnPropertyChanged(nameof(IS_DUMMY_ROW)); }
        }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD
        {
            get { return this._kamoku_cd; }
            set { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); }
        }

        /// <summary>
        /// 規格
        /// </summary>
        [DataMember]
        public string Kikaku
        {
            get { return this._kikaku; }
            set { this._kikaku = value; this.OnPropertyChanged(nameof(Kikaku)); }
        }

        /// <summary>
        /// LCAATSU
        /// </summary>
        [DataMember]
        public string LCA_ATSU
        {
            // LCA_ATSU and LCA_ATSU_HENKO, like LCA_TANI and LCA_TANI_HENKO, are separate strings;
            // PasteItems copies both of each pair together with DISP_LCA_TANI, so a paste keeps
            // them as they were on the copied row.
            get { return this._lca_atsu; }
            set { this._lca_atsu = value; this.OnPropertyChanged(nameof(LCA_ATSU)); }
        }

        /// <summary>
        /// LCAATSU変更
        /// </summary>
        [DataMember]
        public string LCA_ATSU_HENKO
        {
            get { return this._lca_atsu_henko; }
            set { this._lca_atsu_henko = value; this.OnPropertyChanged(nameof(LCA_ATSU_HENKO)); }
        }

        /// <summary>
        /// LCA部位
        /// </summary>
        [DataMember]
        public string LCA_BUI
        {
            get { return this._lca_bui; }
            set { this._lca_bui = value; this.OnPropertyChanged(nameof(LCA_BUI)); }
        }

        /// <summary>
        /// LCA部材コード
        /// </summary>
        [DataMember]
        public string LCA_BUZAI_CD
        {
            get { return this._lca_buzai_cd; }
            set { this._lca_buzai_cd = value; this.OnPropertyChanged(nameof(LCA_BUZAI_CD)); }
        }

        /// <summary>
        /// LCA部材名称
        /// </summary>
        [DataMember]
        public string LCA_BUZAI_NM
        {
            get { return this._lca_buzai_nm; }
            set { this._lca_buzai_nm = value; this.OnPropertyChanged(nameof(LCA_BUZAI_NM)); }
        }

        /// <summary>
        /// LCA表示No
        /// </summary>
        [DataMember]
        public int? LCA_DISP_NO
        {
            get { return this._lca_disp_no; }
            set { this._lca_disp_no = value; this.OnPropertyChanged(nameof(LCA_DISP_NO)); }
        }

        /// <summary>
        /// LCATAISHO
        /// </summary>
        [DataMember]
        public bool LCA_TAISHO
        {
            // A plain bool, so rows built through the parameterless constructor start with
            // LCA_TAISHO false.
            get { return this._lca_taisho; }
            set { this._lca_taisho = value; this.OnPropertyChanged(nameof(LCA_TAISHO)); }
        }

        /// <summary>
        /// LCA単位
        /// </summary>
        [DataMember]
        public string LCA_TANI
        {
            get { return this._lca_tani; }
            set { this._lca_tani = value; this.OnPropertyChanged(nameof(LCA_TANI)); }
        }

        /// <summary>
        /// LCA単位変更
        /// </summary>
        [DataMember]
        public string LCA_TANI_HENKO
        {
            get { return this._lca_tani_henko; }
            set { this._lca_tani_henko = value; this.OnPropertyChanged(nameof(LCA_TANI_HENKO)); }
        }

        /// <summary>
        /// LCA単位KANSANKEISU
        /// </summary>
        [DataMember]
        public string LCA_TANI_KANSAN_KEISU
        {
            get { return this._lca_tani_kansan_keisu; }
            set { this._lca_tani_kansan_keisu = value; this.OnPropertyChanged(nameof(LCA_TANI_KANSAN_KEISU)); }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Meisho
        {
            get { return this._meisho; }
            set { this._meisho = value; this.OnPropertyChanged(nameof(Meisho)); }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public string Suryo
        {
            get { return this._suryo; }
            set { this._suryo = value; this.OnPropertyChanged(nameof(Suryo)); }
        }

        /// <summary>
        /// 単位
        /// </summary>
        [DataMember]
        public string Tani
        {
            get { return this._tani; }
            set { this._tani = value; this.OnPropertyChanged(nameof(Tani)); }
        }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD
        {
            get { return this._update_cd; }
            set { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmOneClickLCADisp()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public VmOneClickLCADisp(object source)
        {
            // A null source leaves every property at its default, the same as the parameterless
            // constructor.
            if (source != null)
            {
                // Copying runs first so that, for a UdtOneClickLCASetting source, the assignments
                // below override whatever CopyProperties put into Meisho, Kikaku, Tani, Bui, Suryo
                // and LCA_DISP_NO; any other source type keeps only the copied values.
                DataObjectProperty.CopyProperties(source, this);
                // 明細の項目を表示名の項目へ (UdtOneClickLCASetting(VmOneClickLCADisp) が戻す)
                if (source is UdtOneClickLCASetting udt)
                {
                    // These source names differ from this row's property names, so they are mapped
                    // one by one here.
                    this.Meisho = udt.MEISAI_NM;
                    this.Kikaku = udt.TEKIYO_NM;
                    this.Tani = udt.TANI_NM;
                    this.Bui = udt.BUI_NM;
                    // Becomes null when MEISAI_SU is null, otherwise the text that
                    // MEISAI_SU.ToString() returns.
                    this.Suryo = udt.MEISAI_SU?.ToString();
                    this.LCA_DISP_NO = udt.LCA_DISP_NO;
                }
            }
        }
    }
}
