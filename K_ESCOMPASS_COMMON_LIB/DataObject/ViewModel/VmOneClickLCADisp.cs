using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// OneClickLCA表示 (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmOneClickLCADisp : KViewModelBase
    {
        private string _bui;
        private string _disp_lca_tani;
        private string _idx;
        private string _kikaku;
        private string _lca_atsu;
        private string _lca_buzai_cd;
        private string _lca_buzai_nm;
        private int? _lca_disp_no;
        private string _lca_tani;
        private object _lca_tani_henko;
        private string _lcaAtsuChange;
        private string _lcaBui;
        private string _lcaBuzai;
        private string _lca単位;
        private string _meisho;
        private string _suryo;
        private string _tani;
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
        /// IDX
        /// </summary>
        [DataMember]
        public string IDX
        {
            get { return this._idx; }
            set { this._idx = value; this.OnPropertyChanged(nameof(IDX)); }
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
            get { return this._lca_atsu; }
            set { this._lca_atsu = value; this.OnPropertyChanged(nameof(LCA_ATSU)); }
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
        public object LCA_TANI_HENKO
        {
            get { return this._lca_tani_henko; }
            set { this._lca_tani_henko = value; this.OnPropertyChanged(nameof(LCA_TANI_HENKO)); }
        }

        /// <summary>
        /// LcaAtsuChange
        /// </summary>
        [DataMember]
        public string LcaAtsuChange
        {
            get { return this._lcaAtsuChange; }
            set { this._lcaAtsuChange = value; this.OnPropertyChanged(nameof(LcaAtsuChange)); }
        }

        /// <summary>
        /// Lca部位
        /// </summary>
        [DataMember]
        public string LcaBui
        {
            get { return this._lcaBui; }
            set { this._lcaBui = value; this.OnPropertyChanged(nameof(LcaBui)); }
        }

        /// <summary>
        /// Lca部材
        /// </summary>
        [DataMember]
        public string LcaBuzai
        {
            get { return this._lcaBuzai; }
            set { this._lcaBuzai = value; this.OnPropertyChanged(nameof(LcaBuzai)); }
        }

        /// <summary>
        /// Lca
        /// </summary>
        [DataMember]
        public string Lca単位
        {
            get { return this._lca単位; }
            set { this._lca単位 = value; this.OnPropertyChanged(nameof(Lca単位)); }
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
    }
}
