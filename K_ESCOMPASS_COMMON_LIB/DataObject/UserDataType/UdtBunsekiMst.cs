using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// BunsekiMst
    /// </summary>
    [DataContract]
    public partial class UdtBunsekiMst : KUserDataTypeBase
    {
        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get { return this._kamoku_nm; } set { if (value != this._kamoku_nm) { this._kamoku_nm = value; this.OnPropertyChanged(nameof(KAMOKU_NM)); } } } private string _kamoku_nm;

        /// <summary>
        /// KOMOKUコード
        /// </summary>
        [DataMember]
        public string KOMOKU_CD { get { return this._komoku_cd; } set { if (value != this._komoku_cd) { this._komoku_cd = value; this.OnPropertyChanged(nameof(KOMOKU_CD)); } } } private string _komoku_cd;

        /// <summary>
        /// PARAM01AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_01_AUTO_FLG { get { return this._param_01_auto_flg; } set { if (value != this._param_01_auto_flg) { this._param_01_auto_flg = value; this.OnPropertyChanged(nameof(PARAM_01_AUTO_FLG)); } } } private bool _param_01_auto_flg;

        /// <summary>
        /// PARAM01BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_01_BUNDAI_KBN { get { return this._param_01_bundai_kbn; } set { if (value != this._param_01_bundai_kbn) { this._param_01_bundai_kbn = value; this.OnPropertyChanged(nameof(PARAM_01_BUNDAI_KBN)); } } } private object _param_01_bundai_kbn;

        /// <summary>
        /// PARAM01BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_01_BUNSYO_KBN { get { return this._param_01_bunsyo_kbn; } set { if (value != this._param_01_bunsyo_kbn) { this._param_01_bunsyo_kbn = value; this.OnPropertyChanged(nameof(PARAM_01_BUNSYO_KBN)); } } } private object _param_01_bunsyo_kbn;

        /// <summary>
        /// PARAM01計区分
        /// </summary>
        [DataMember]
        public object PARAM_01_KEI_KBN { get { return this._param_01_kei_kbn; } set { if (value != this._param_01_kei_kbn) { this._param_01_kei_kbn = value; this.OnPropertyChanged(nameof(PARAM_01_KEI_KBN)); } } } private object _param_01_kei_kbn;

        /// <summary>
        /// PARAM01名称
        /// </summary>
        [DataMember]
        public string PARAM_01_NM { get { return this._param_01_nm; } set { if (value != this._param_01_nm) { this._param_01_nm = value; this.OnPropertyChanged(nameof(PARAM_01_NM)); } } } private string _param_01_nm;

        /// <summary>
        /// PARAM01RTF
        /// </summary>
        [DataMember]
        public string PARAM_01_RT_F { get { return this._param_01_rt_f; } set { if (value != this._param_01_rt_f) { this._param_01_rt_f = value; this.OnPropertyChanged(nameof(PARAM_01_RT_F)); } } } private string _param_01_rt_f;

        /// <summary>
        /// PARAM01RTT
        /// </summary>
        [DataMember]
        public string PARAM_01_RT_T { get { return this._param_01_rt_t; } set { if (value != this._param_01_rt_t) { this._param_01_rt_t = value; this.OnPropertyChanged(nameof(PARAM_01_RT_T)); } } } private string _param_01_rt_t;

        /// <summary>
        /// PARAM01TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI01_NM { get { return this._param_01_tani01_nm; } set { if (value != this._param_01_tani01_nm) { this._param_01_tani01_nm = value; this.OnPropertyChanged(nameof(PARAM_01_TANI01_NM)); } } } private string _param_01_tani01_nm;

        /// <summary>
        /// PARAM01TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI02_NM { get { return this._param_01_tani02_nm; } set { if (value != this._param_01_tani02_nm) { this._param_01_tani02_nm = value; this.OnPropertyChanged(nameof(PARAM_01_TANI02_NM)); } } } private string _param_01_tani02_nm;

        /// <summary>
        /// PARAM01TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI03_NM { get { return this._param_01_tani03_nm; } set { if (value != this._param_01_tani03_nm) { this._param_01_tani03_nm = value; this.OnPropertyChanged(nameof(PARAM_01_TANI03_NM)); } } } private string _param_01_tani03_nm;

        /// <summary>
        /// PARAM01TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI04_NM { get { return this._param_01_tani04_nm; } set { if (value != this._param_01_tani04_nm) { this._param_01_tani04_nm = value; this.OnPropertyChanged(nameof(PARAM_01_TANI04_NM)); } } } private string _param_01_tani04_nm;

        /// <summary>
        /// PARAM01TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_01_TANI05_NM { get { return this._param_01_tani05_nm; } set { if (value != this._param_01_tani05_nm) { this._param_01_tani05_nm = value; this.OnPropertyChanged(nameof(PARAM_01_TANI05_NM)); } } } private string _param_01_tani05_nm;

        /// <summary>
        /// PARAM02AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_02_AUTO_FLG { get { return this._param_02_auto_flg; } set { if (value != this._param_02_auto_flg) { this._param_02_auto_flg = value; this.OnPropertyChanged(nameof(PARAM_02_AUTO_FLG)); } } } private bool _param_02_auto_flg;

        /// <summary>
        /// PARAM02BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_02_BUNDAI_KBN { get { return this._param_02_bundai_kbn; } set { if (value != this._param_02_bundai_kbn) { this._param_02_bundai_kbn = value; this.OnPropertyChanged(nameof(PARAM_02_BUNDAI_KBN)); } } } private object _param_02_bundai_kbn;

        /// <summary>
        /// PARAM02BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_02_BUNSYO_KBN { get { return this._param_02_bunsyo_kbn; } set { if (value != this._param_02_bunsyo_kbn) { this._param_02_bunsyo_kbn = value; this.OnPropertyChanged(nameof(PARAM_02_BUNSYO_KBN)); } } } private object _param_02_bunsyo_kbn;

        /// <summary>
        /// PARAM02計区分
        /// </summary>
        [DataMember]
        public object PARAM_02_KEI_KBN { get { return this._param_02_kei_kbn; } set { if (value != this._param_02_kei_kbn) { this._param_02_kei_kbn = value; this.OnPropertyChanged(nameof(PARAM_02_KEI_KBN)); } } } private object _param_02_kei_kbn;

        /// <summary>
        /// PARAM02名称
        /// </summary>
        [DataMember]
        public string PARAM_02_NM { get { return this._param_02_nm; } set { if (value != this._param_02_nm) { this._param_02_nm = value; this.OnPropertyChanged(nameof(PARAM_02_NM)); } } } private string _param_02_nm;

        /// <summary>
        /// PARAM02RTF
        /// </summary>
        [DataMember]
        public string PARAM_02_RT_F { get { return this._param_02_rt_f; } set { if (value != this._param_02_rt_f) { this._param_02_rt_f = value; this.OnPropertyChanged(nameof(PARAM_02_RT_F)); } } } private string _param_02_rt_f;

        /// <summary>
        /// PARAM02RTT
        /// </summary>
        [DataMember]
        public string PARAM_02_RT_T { get { return this._param_02_rt_t; } set { if (value != this._param_02_rt_t) { this._param_02_rt_t = value; this.OnPropertyChanged(nameof(PARAM_02_RT_T)); } } } private string _param_02_rt_t;

        /// <summary>
        /// PARAM02TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI01_NM { get { return this._param_02_tani01_nm; } set { if (value != this._param_02_tani01_nm) { this._param_02_tani01_nm = value; this.OnPropertyChanged(nameof(PARAM_02_TANI01_NM)); } } } private string _param_02_tani01_nm;

        /// <summary>
        /// PARAM02TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI02_NM { get { return this._param_02_tani02_nm; } set { if (value != this._param_02_tani02_nm) { this._param_02_tani02_nm = value; this.OnPropertyChanged(nameof(PARAM_02_TANI02_NM)); } } } private string _param_02_tani02_nm;

        /// <summary>
        /// PARAM02TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI03_NM { get { return this._param_02_tani03_nm; } set { if (value != this._param_02_tani03_nm) { this._param_02_tani03_nm = value; this.OnPropertyChanged(nameof(PARAM_02_TANI03_NM)); } } } private string _param_02_tani03_nm;

        /// <summary>
        /// PARAM02TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI04_NM { get { return this._param_02_tani04_nm; } set { if (value != this._param_02_tani04_nm) { this._param_02_tani04_nm = value; this.OnPropertyChanged(nameof(PARAM_02_TANI04_NM)); } } } private string _param_02_tani04_nm;

        /// <summary>
        /// PARAM02TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_02_TANI05_NM { get { return this._param_02_tani05_nm; } set { if (value != this._param_02_tani05_nm) { this._param_02_tani05_nm = value; this.OnPropertyChanged(nameof(PARAM_02_TANI05_NM)); } } } private string _param_02_tani05_nm;

        /// <summary>
        /// PARAM03AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_03_AUTO_FLG { get { return this._param_03_auto_flg; } set { if (value != this._param_03_auto_flg) { this._param_03_auto_flg = value; this.OnPropertyChanged(nameof(PARAM_03_AUTO_FLG)); } } } private bool _param_03_auto_flg;

        /// <summary>
        /// PARAM03BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_03_BUNDAI_KBN { get { return this._param_03_bundai_kbn; } set { if (value != this._param_03_bundai_kbn) { this._param_03_bundai_kbn = value; this.OnPropertyChanged(nameof(PARAM_03_BUNDAI_KBN)); } } } private object _param_03_bundai_kbn;

        /// <summary>
        /// PARAM03BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_03_BUNSYO_KBN { get { return this._param_03_bunsyo_kbn; } set { if (value != this._param_03_bunsyo_kbn) { this._param_03_bunsyo_kbn = value; this.OnPropertyChanged(nameof(PARAM_03_BUNSYO_KBN)); } } } private object _param_03_bunsyo_kbn;

        /// <summary>
        /// PARAM03計区分
        /// </summary>
        [DataMember]
        public object PARAM_03_KEI_KBN { get { return this._param_03_kei_kbn; } set { if (value != this._param_03_kei_kbn) { this._param_03_kei_kbn = value; this.OnPropertyChanged(nameof(PARAM_03_KEI_KBN)); } } } private object _param_03_kei_kbn;

        /// <summary>
        /// PARAM03名称
        /// </summary>
        [DataMember]
        public string PARAM_03_NM { get { return this._param_03_nm; } set { if (value != this._param_03_nm) { this._param_03_nm = value; this.OnPropertyChanged(nameof(PARAM_03_NM)); } } } private string _param_03_nm;

        /// <summary>
        /// PARAM03RTF
        /// </summary>
        [DataMember]
        public string PARAM_03_RT_F { get { return this._param_03_rt_f; } set { if (value != this._param_03_rt_f) { this._param_03_rt_f = value; this.OnPropertyChanged(nameof(PARAM_03_RT_F)); } } } private string _param_03_rt_f;

        /// <summary>
        /// PARAM03RTT
        /// </summary>
        [DataMember]
        public string PARAM_03_RT_T { get { return this._param_03_rt_t; } set { if (value != this._param_03_rt_t) { this._param_03_rt_t = value; this.OnPropertyChanged(nameof(PARAM_03_RT_T)); } } } private string _param_03_rt_t;

        /// <summary>
        /// PARAM03TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI01_NM { get { return this._param_03_tani01_nm; } set { if (value != this._param_03_tani01_nm) { this._param_03_tani01_nm = value; this.OnPropertyChanged(nameof(PARAM_03_TANI01_NM)); } } } private string _param_03_tani01_nm;

        /// <summary>
        /// PARAM03TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI02_NM { get { return this._param_03_tani02_nm; } set { if (value != this._param_03_tani02_nm) { this._param_03_tani02_nm = value; this.OnPropertyChanged(nameof(PARAM_03_TANI02_NM)); } } } private string _param_03_tani02_nm;

        /// <summary>
        /// PARAM03TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI03_NM { get { return this._param_03_tani03_nm; } set { if (value != this._param_03_tani03_nm) { this._param_03_tani03_nm = value; this.OnPropertyChanged(nameof(PARAM_03_TANI03_NM)); } } } private string _param_03_tani03_nm;

        /// <summary>
        /// PARAM03TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI04_NM { get { return this._param_03_tani04_nm; } set { if (value != this._param_03_tani04_nm) { this._param_03_tani04_nm = value; this.OnPropertyChanged(nameof(PARAM_03_TANI04_NM)); } } } private string _param_03_tani04_nm;

        /// <summary>
        /// PARAM03TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_03_TANI05_NM { get { return this._param_03_tani05_nm; } set { if (value != this._param_03_tani05_nm) { this._param_03_tani05_nm = value; this.OnPropertyChanged(nameof(PARAM_03_TANI05_NM)); } } } private string _param_03_tani05_nm;

        /// <summary>
        /// PARAM04AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_04_AUTO_FLG { get { return this._param_04_auto_flg; } set { if (value != this._param_04_auto_flg) { this._param_04_auto_flg = value; this.OnPropertyChanged(nameof(PARAM_04_AUTO_FLG)); } } } private bool _param_04_auto_flg;

        /// <summary>
        /// PARAM04BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_04_BUNDAI_KBN { get { return this._param_04_bundai_kbn; } set { if (value != this._param_04_bundai_kbn) { this._param_04_bundai_kbn = value; this.OnPropertyChanged(nameof(PARAM_04_BUNDAI_KBN)); } } } private object _param_04_bundai_kbn;

        /// <summary>
        /// PARAM04BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_04_BUNSYO_KBN { get { return this._param_04_bunsyo_kbn; } set { if (value != this._param_04_bunsyo_kbn) { this._param_04_bunsyo_kbn = value; this.OnPropertyChanged(nameof(PARAM_04_BUNSYO_KBN)); } } } private object _param_04_bunsyo_kbn;

        /// <summary>
        /// PARAM04計区分
        /// </summary>
        [DataMember]
        public object PARAM_04_KEI_KBN { get { return this._param_04_kei_kbn; } set { if (value != this._param_04_kei_kbn) { this._param_04_kei_kbn = value; this.OnPropertyChanged(nameof(PARAM_04_KEI_KBN)); } } } private object _param_04_kei_kbn;

        /// <summary>
        /// PARAM04名称
        /// </summary>
        [DataMember]
        public string PARAM_04_NM { get { return this._param_04_nm; } set { if (value != this._param_04_nm) { this._param_04_nm = value; this.OnPropertyChanged(nameof(PARAM_04_NM)); } } } private string _param_04_nm;

        /// <summary>
        /// PARAM04RTF
        /// </summary>
        [DataMember]
        public string PARAM_04_RT_F { get { return this._param_04_rt_f; } set { if (value != this._param_04_rt_f) { this._param_04_rt_f = value; this.OnPropertyChanged(nameof(PARAM_04_RT_F)); } } } private string _param_04_rt_f;

        /// <summary>
        /// PARAM04RTT
        /// </summary>
        [DataMember]
        public string PARAM_04_RT_T { get { return this._param_04_rt_t; } set { if (value != this._param_04_rt_t) { this._param_04_rt_t = value; this.OnPropertyChanged(nameof(PARAM_04_RT_T)); } } } private string _param_04_rt_t;

        /// <summary>
        /// PARAM04TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI01_NM { get { return this._param_04_tani01_nm; } set { if (value != this._param_04_tani01_nm) { this._param_04_tani01_nm = value; this.OnPropertyChanged(nameof(PARAM_04_TANI01_NM)); } } } private string _param_04_tani01_nm;

        /// <summary>
        /// PARAM04TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI02_NM { get { return this._param_04_tani02_nm; } set { if (value != this._param_04_tani02_nm) { this._param_04_tani02_nm = value; this.OnPropertyChanged(nameof(PARAM_04_TANI02_NM)); } } } private string _param_04_tani02_nm;

        /// <summary>
        /// PARAM04TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI03_NM { get { return this._param_04_tani03_nm; } set { if (value != this._param_04_tani03_nm) { this._param_04_tani03_nm = value; this.OnPropertyChanged(nameof(PARAM_04_TANI03_NM)); } } } private string _param_04_tani03_nm;

        /// <summary>
        /// PARAM04TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI04_NM { get { return this._param_04_tani04_nm; } set { if (value != this._param_04_tani04_nm) { this._param_04_tani04_nm = value; this.OnPropertyChanged(nameof(PARAM_04_TANI04_NM)); } } } private string _param_04_tani04_nm;

        /// <summary>
        /// PARAM04TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_04_TANI05_NM { get { return this._param_04_tani05_nm; } set { if (value != this._param_04_tani05_nm) { this._param_04_tani05_nm = value; this.OnPropertyChanged(nameof(PARAM_04_TANI05_NM)); } } } private string _param_04_tani05_nm;

        /// <summary>
        /// PARAM05AUTOフラグ
        /// </summary>
        [DataMember]
        public bool PARAM_05_AUTO_FLG { get { return this._param_05_auto_flg; } set { if (value != this._param_05_auto_flg) { this._param_05_auto_flg = value; this.OnPropertyChanged(nameof(PARAM_05_AUTO_FLG)); } } } private bool _param_05_auto_flg;

        /// <summary>
        /// PARAM05BUNDAI区分
        /// </summary>
        [DataMember]
        public object PARAM_05_BUNDAI_KBN { get { return this._param_05_bundai_kbn; } set { if (value != this._param_05_bundai_kbn) { this._param_05_bundai_kbn = value; this.OnPropertyChanged(nameof(PARAM_05_BUNDAI_KBN)); } } } private object _param_05_bundai_kbn;

        /// <summary>
        /// PARAM05BUNSYO区分
        /// </summary>
        [DataMember]
        public object PARAM_05_BUNSYO_KBN { get { return this._param_05_bunsyo_kbn; } set { if (value != this._param_05_bunsyo_kbn) { this._param_05_bunsyo_kbn = value; this.OnPropertyChanged(nameof(PARAM_05_BUNSYO_KBN)); } } } private object _param_05_bunsyo_kbn;

        /// <summary>
        /// PARAM05計区分
        /// </summary>
        [DataMember]
        public object PARAM_05_KEI_KBN { get { return this._param_05_kei_kbn; } set { if (value != this._param_05_kei_kbn) { this._param_05_kei_kbn = value; this.OnPropertyChanged(nameof(PARAM_05_KEI_KBN)); } } } private object _param_05_kei_kbn;

        /// <summary>
        /// PARAM05名称
        /// </summary>
        [DataMember]
        public string PARAM_05_NM { get { return this._param_05_nm; } set { if (value != this._param_05_nm) { this._param_05_nm = value; this.OnPropertyChanged(nameof(PARAM_05_NM)); } } } private string _param_05_nm;

        /// <summary>
        /// PARAM05RTF
        /// </summary>
        [DataMember]
        public string PARAM_05_RT_F { get { return this._param_05_rt_f; } set { if (value != this._param_05_rt_f) { this._param_05_rt_f = value; this.OnPropertyChanged(nameof(PARAM_05_RT_F)); } } } private string _param_05_rt_f;

        /// <summary>
        /// PARAM05RTT
        /// </summary>
        [DataMember]
        public string PARAM_05_RT_T { get { return this._param_05_rt_t; } set { if (value != this._param_05_rt_t) { this._param_05_rt_t = value; this.OnPropertyChanged(nameof(PARAM_05_RT_T)); } } } private string _param_05_rt_t;

        /// <summary>
        /// PARAM05TANI01名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI01_NM { get { return this._param_05_tani01_nm; } set { if (value != this._param_05_tani01_nm) { this._param_05_tani01_nm = value; this.OnPropertyChanged(nameof(PARAM_05_TANI01_NM)); } } } private string _param_05_tani01_nm;

        /// <summary>
        /// PARAM05TANI02名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI02_NM { get { return this._param_05_tani02_nm; } set { if (value != this._param_05_tani02_nm) { this._param_05_tani02_nm = value; this.OnPropertyChanged(nameof(PARAM_05_TANI02_NM)); } } } private string _param_05_tani02_nm;

        /// <summary>
        /// PARAM05TANI03名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI03_NM { get { return this._param_05_tani03_nm; } set { if (value != this._param_05_tani03_nm) { this._param_05_tani03_nm = value; this.OnPropertyChanged(nameof(PARAM_05_TANI03_NM)); } } } private string _param_05_tani03_nm;

        /// <summary>
        /// PARAM05TANI04名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI04_NM { get { return this._param_05_tani04_nm; } set { if (value != this._param_05_tani04_nm) { this._param_05_tani04_nm = value; this.OnPropertyChanged(nameof(PARAM_05_TANI04_NM)); } } } private string _param_05_tani04_nm;

        /// <summary>
        /// PARAM05TANI05名称
        /// </summary>
        [DataMember]
        public string PARAM_05_TANI05_NM { get { return this._param_05_tani05_nm; } set { if (value != this._param_05_tani05_nm) { this._param_05_tani05_nm = value; this.OnPropertyChanged(nameof(PARAM_05_TANI05_NM)); } } } private string _param_05_tani05_nm;

        /// <summary>
        /// 細目01AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SAIMOKU_01_AUTO_FLG { get { return this._saimoku_01_auto_flg; } set { if (value != this._saimoku_01_auto_flg) { this._saimoku_01_auto_flg = value; this.OnPropertyChanged(nameof(SAIMOKU_01_AUTO_FLG)); } } } private bool _saimoku_01_auto_flg;

        /// <summary>
        /// 細目01計区分
        /// </summary>
        [DataMember]
        public object SAIMOKU_01_KEI_KBN { get { return this._saimoku_01_kei_kbn; } set { if (value != this._saimoku_01_kei_kbn) { this._saimoku_01_kei_kbn = value; this.OnPropertyChanged(nameof(SAIMOKU_01_KEI_KBN)); } } } private object _saimoku_01_kei_kbn;

        /// <summary>
        /// 細目01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_NM { get { return this._saimoku_01_nm; } set { if (value != this._saimoku_01_nm) { this._saimoku_01_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_01_NM)); } } } private string _saimoku_01_nm;

        /// <summary>
        /// 細目01RTF
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_RT_F { get { return this._saimoku_01_rt_f; } set { if (value != this._saimoku_01_rt_f) { this._saimoku_01_rt_f = value; this.OnPropertyChanged(nameof(SAIMOKU_01_RT_F)); } } } private string _saimoku_01_rt_f;

        /// <summary>
        /// 細目01RTT
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_RT_T { get { return this._saimoku_01_rt_t; } set { if (value != this._saimoku_01_rt_t) { this._saimoku_01_rt_t = value; this.OnPropertyChanged(nameof(SAIMOKU_01_RT_T)); } } } private string _saimoku_01_rt_t;

        /// <summary>
        /// 細目01TANI01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI01_NM { get { return this._saimoku_01_tani01_nm; } set { if (value != this._saimoku_01_tani01_nm) { this._saimoku_01_tani01_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_01_TANI01_NM)); } } } private string _saimoku_01_tani01_nm;

        /// <summary>
        /// 細目01TANI02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI02_NM { get { return this._saimoku_01_tani02_nm; } set { if (value != this._saimoku_01_tani02_nm) { this._saimoku_01_tani02_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_01_TANI02_NM)); } } } private string _saimoku_01_tani02_nm;

        /// <summary>
        /// 細目01TANI03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI03_NM { get { return this._saimoku_01_tani03_nm; } set { if (value != this._saimoku_01_tani03_nm) { this._saimoku_01_tani03_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_01_TANI03_NM)); } } } private string _saimoku_01_tani03_nm;

        /// <summary>
        /// 細目01TANI04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI04_NM { get { return this._saimoku_01_tani04_nm; } set { if (value != this._saimoku_01_tani04_nm) { this._saimoku_01_tani04_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_01_TANI04_NM)); } } } private string _saimoku_01_tani04_nm;

        /// <summary>
        /// 細目01TANI05名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_01_TANI05_NM { get { return this._saimoku_01_tani05_nm; } set { if (value != this._saimoku_01_tani05_nm) { this._saimoku_01_tani05_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_01_TANI05_NM)); } } } private string _saimoku_01_tani05_nm;

        /// <summary>
        /// 細目02AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SAIMOKU_02_AUTO_FLG { get { return this._saimoku_02_auto_flg; } set { if (value != this._saimoku_02_auto_flg) { this._saimoku_02_auto_flg = value; this.OnPropertyChanged(nameof(SAIMOKU_02_AUTO_FLG)); } } } private bool _saimoku_02_auto_flg;

        /// <summary>
        /// 細目02計区分
        /// </summary>
        [DataMember]
        public object SAIMOKU_02_KEI_KBN { get { return this._saimoku_02_kei_kbn; } set { if (value != this._saimoku_02_kei_kbn) { this._saimoku_02_kei_kbn = value; this.OnPropertyChanged(nameof(SAIMOKU_02_KEI_KBN)); } } } private object _saimoku_02_kei_kbn;

        /// <summary>
        /// 細目02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_NM { get { return this._saimoku_02_nm; } set { if (value != this._saimoku_02_nm) { this._saimoku_02_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_02_NM)); } } } private string _saimoku_02_nm;

        /// <summary>
        /// 細目02RTF
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_RT_F { get { return this._saimoku_02_rt_f; } set { if (value != this._saimoku_02_rt_f) { this._saimoku_02_rt_f = value; this.OnPropertyChanged(nameof(SAIMOKU_02_RT_F)); } } } private string _saimoku_02_rt_f;

        /// <summary>
        /// 細目02RTT
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_RT_T { get { return this._saimoku_02_rt_t; } set { if (value != this._saimoku_02_rt_t) { this._saimoku_02_rt_t = value; this.OnPropertyChanged(nameof(SAIMOKU_02_RT_T)); } } } private string _saimoku_02_rt_t;

        /// <summary>
        /// 細目02TANI01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI01_NM { get { return this._saimoku_02_tani01_nm; } set { if (value != this._saimoku_02_tani01_nm) { this._saimoku_02_tani01_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_02_TANI01_NM)); } } } private string _saimoku_02_tani01_nm;

        /// <summary>
        /// 細目02TANI02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI02_NM { get { return this._saimoku_02_tani02_nm; } set { if (value != this._saimoku_02_tani02_nm) { this._saimoku_02_tani02_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_02_TANI02_NM)); } } } private string _saimoku_02_tani02_nm;

        /// <summary>
        /// 細目02TANI03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI03_NM { get { return this._saimoku_02_tani03_nm; } set { if (value != this._saimoku_02_tani03_nm) { this._saimoku_02_tani03_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_02_TANI03_NM)); } } } private string _saimoku_02_tani03_nm;

        /// <summary>
        /// 細目02TANI04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI04_NM { get { return this._saimoku_02_tani04_nm; } set { if (value != this._saimoku_02_tani04_nm) { this._saimoku_02_tani04_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_02_TANI04_NM)); } } } private string _saimoku_02_tani04_nm;

        /// <summary>
        /// 細目02TANI05名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_02_TANI05_NM { get { return this._saimoku_02_tani05_nm; } set { if (value != this._saimoku_02_tani05_nm) { this._saimoku_02_tani05_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_02_TANI05_NM)); } } } private string _saimoku_02_tani05_nm;

        /// <summary>
        /// 細目03AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SAIMOKU_03_AUTO_FLG { get { return this._saimoku_03_auto_flg; } set { if (value != this._saimoku_03_auto_flg) { this._saimoku_03_auto_flg = value; this.OnPropertyChanged(nameof(SAIMOKU_03_AUTO_FLG)); } } } private bool _saimoku_03_auto_flg;

        /// <summary>
        /// 細目03計区分
        /// </summary>
        [DataMember]
        public object SAIMOKU_03_KEI_KBN { get { return this._saimoku_03_kei_kbn; } set { if (value != this._saimoku_03_kei_kbn) { this._saimoku_03_kei_kbn = value; this.OnPropertyChanged(nameof(SAIMOKU_03_KEI_KBN)); } } } private object _saimoku_03_kei_kbn;

        /// <summary>
        /// 細目03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_NM { get { return this._saimoku_03_nm; } set { if (value != this._saimoku_03_nm) { this._saimoku_03_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_03_NM)); } } } private string _saimoku_03_nm;

        /// <summary>
        /// 細目03RTF
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_RT_F { get { return this._saimoku_03_rt_f; } set { if (value != this._saimoku_03_rt_f) { this._saimoku_03_rt_f = value; this.OnPropertyChanged(nameof(SAIMOKU_03_RT_F)); } } } private string _saimoku_03_rt_f;

        /// <summary>
        /// 細目03RTT
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_RT_T { get { return this._saimoku_03_rt_t; } set { if (value != this._saimoku_03_rt_t) { this._saimoku_03_rt_t = value; this.OnPropertyChanged(nameof(SAIMOKU_03_RT_T)); } } } private string _saimoku_03_rt_t;

        /// <summary>
        /// 細目03TANI01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI01_NM { get { return this._saimoku_03_tani01_nm; } set { if (value != this._saimoku_03_tani01_nm) { this._saimoku_03_tani01_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_03_TANI01_NM)); } } } private string _saimoku_03_tani01_nm;

        /// <summary>
        /// 細目03TANI02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI02_NM { get { return this._saimoku_03_tani02_nm; } set { if (value != this._saimoku_03_tani02_nm) { this._saimoku_03_tani02_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_03_TANI02_NM)); } } } private string _saimoku_03_tani02_nm;

        /// <summary>
        /// 細目03TANI03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI03_NM { get { return this._saimoku_03_tani03_nm; } set { if (value != this._saimoku_03_tani03_nm) { this._saimoku_03_tani03_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_03_TANI03_NM)); } } } private string _saimoku_03_tani03_nm;

        /// <summary>
        /// 細目03TANI04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI04_NM { get { return this._saimoku_03_tani04_nm; } set { if (value != this._saimoku_03_tani04_nm) { this._saimoku_03_tani04_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_03_TANI04_NM)); } } } private string _saimoku_03_tani04_nm;

        /// <summary>
        /// 細目03TANI05名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_03_TANI05_NM { get { return this._saimoku_03_tani05_nm; } set { if (value != this._saimoku_03_tani05_nm) { this._saimoku_03_tani05_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_03_TANI05_NM)); } } } private string _saimoku_03_tani05_nm;

        /// <summary>
        /// 細目04AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SAIMOKU_04_AUTO_FLG { get { return this._saimoku_04_auto_flg; } set { if (value != this._saimoku_04_auto_flg) { this._saimoku_04_auto_flg = value; this.OnPropertyChanged(nameof(SAIMOKU_04_AUTO_FLG)); } } } private bool _saimoku_04_auto_flg;

        /// <summary>
        /// 細目04計区分
        /// </summary>
        [DataMember]
        public object SAIMOKU_04_KEI_KBN { get { return this._saimoku_04_kei_kbn; } set { if (value != this._saimoku_04_kei_kbn) { this._saimoku_04_kei_kbn = value; this.OnPropertyChanged(nameof(SAIMOKU_04_KEI_KBN)); } } } private object _saimoku_04_kei_kbn;

        /// <summary>
        /// 細目04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_NM { get { return this._saimoku_04_nm; } set { if (value != this._saimoku_04_nm) { this._saimoku_04_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_04_NM)); } } } private string _saimoku_04_nm;

        /// <summary>
        /// 細目04RTF
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_RT_F { get { return this._saimoku_04_rt_f; } set { if (value != this._saimoku_04_rt_f) { this._saimoku_04_rt_f = value; this.OnPropertyChanged(nameof(SAIMOKU_04_RT_F)); } } } private string _saimoku_04_rt_f;

        /// <summary>
        /// 細目04RTT
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_RT_T { get { return this._saimoku_04_rt_t; } set { if (value != this._saimoku_04_rt_t) { this._saimoku_04_rt_t = value; this.OnPropertyChanged(nameof(SAIMOKU_04_RT_T)); } } } private string _saimoku_04_rt_t;

        /// <summary>
        /// 細目04TANI01名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI01_NM { get { return this._saimoku_04_tani01_nm; } set { if (value != this._saimoku_04_tani01_nm) { this._saimoku_04_tani01_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_04_TANI01_NM)); } } } private string _saimoku_04_tani01_nm;

        /// <summary>
        /// 細目04TANI02名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI02_NM { get { return this._saimoku_04_tani02_nm; } set { if (value != this._saimoku_04_tani02_nm) { this._saimoku_04_tani02_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_04_TANI02_NM)); } } } private string _saimoku_04_tani02_nm;

        /// <summary>
        /// 細目04TANI03名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI03_NM { get { return this._saimoku_04_tani03_nm; } set { if (value != this._saimoku_04_tani03_nm) { this._saimoku_04_tani03_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_04_TANI03_NM)); } } } private string _saimoku_04_tani03_nm;

        /// <summary>
        /// 細目04TANI04名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI04_NM { get { return this._saimoku_04_tani04_nm; } set { if (value != this._saimoku_04_tani04_nm) { this._saimoku_04_tani04_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_04_TANI04_NM)); } } } private string _saimoku_04_tani04_nm;

        /// <summary>
        /// 細目04TANI05名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_04_TANI05_NM { get { return this._saimoku_04_tani05_nm; } set { if (value != this._saimoku_04_tani05_nm) { this._saimoku_04_tani05_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_04_TANI05_NM)); } } } private string _saimoku_04_tani05_nm;

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get { return this._saimoku_cd; } set { if (value != this._saimoku_cd) { this._saimoku_cd = value; this.OnPropertyChanged(nameof(SAIMOKU_CD)); } } } private string _saimoku_cd;

        /// <summary>
        /// 細目名称
        /// </summary>
        [DataMember]
        public string SAIMOKU_NM { get { return this._saimoku_nm; } set { if (value != this._saimoku_nm) { this._saimoku_nm = value; this.OnPropertyChanged(nameof(SAIMOKU_NM)); } } } private string _saimoku_nm;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// SYOSAI01AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SYOSAI_01_AUTO_FLG { get { return this._syosai_01_auto_flg; } set { if (value != this._syosai_01_auto_flg) { this._syosai_01_auto_flg = value; this.OnPropertyChanged(nameof(SYOSAI_01_AUTO_FLG)); } } } private bool _syosai_01_auto_flg;

        /// <summary>
        /// SYOSAI01BUNDAI区分
        /// </summary>
        [DataMember]
        public object SYOSAI_01_BUNDAI_KBN { get { return this._syosai_01_bundai_kbn; } set { if (value != this._syosai_01_bundai_kbn) { this._syosai_01_bundai_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_01_BUNDAI_KBN)); } } } private object _syosai_01_bundai_kbn;

        /// <summary>
        /// SYOSAI01BUNSYO区分
        /// </summary>
        [DataMember]
        public object SYOSAI_01_BUNSYO_KBN { get { return this._syosai_01_bunsyo_kbn; } set { if (value != this._syosai_01_bunsyo_kbn) { this._syosai_01_bunsyo_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_01_BUNSYO_KBN)); } } } private object _syosai_01_bunsyo_kbn;

        /// <summary>
        /// SYOSAI01計区分
        /// </summary>
        [DataMember]
        public object SYOSAI_01_KEI_KBN { get { return this._syosai_01_kei_kbn; } set { if (value != this._syosai_01_kei_kbn) { this._syosai_01_kei_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_01_KEI_KBN)); } } } private object _syosai_01_kei_kbn;

        /// <summary>
        /// SYOSAI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_NM { get { return this._syosai_01_nm; } set { if (value != this._syosai_01_nm) { this._syosai_01_nm = value; this.OnPropertyChanged(nameof(SYOSAI_01_NM)); } } } private string _syosai_01_nm;

        /// <summary>
        /// SYOSAI01RTF
        /// </summary>
        [DataMember]
        public string SYOSAI_01_RT_F { get { return this._syosai_01_rt_f; } set { if (value != this._syosai_01_rt_f) { this._syosai_01_rt_f = value; this.OnPropertyChanged(nameof(SYOSAI_01_RT_F)); } } } private string _syosai_01_rt_f;

        /// <summary>
        /// SYOSAI01RTT
        /// </summary>
        [DataMember]
        public string SYOSAI_01_RT_T { get { return this._syosai_01_rt_t; } set { if (value != this._syosai_01_rt_t) { this._syosai_01_rt_t = value; this.OnPropertyChanged(nameof(SYOSAI_01_RT_T)); } } } private string _syosai_01_rt_t;

        /// <summary>
        /// SYOSAI01TANI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI01_NM { get { return this._syosai_01_tani01_nm; } set { if (value != this._syosai_01_tani01_nm) { this._syosai_01_tani01_nm = value; this.OnPropertyChanged(nameof(SYOSAI_01_TANI01_NM)); } } } private string _syosai_01_tani01_nm;

        /// <summary>
        /// SYOSAI01TANI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI02_NM { get { return this._syosai_01_tani02_nm; } set { if (value != this._syosai_01_tani02_nm) { this._syosai_01_tani02_nm = value; this.OnPropertyChanged(nameof(SYOSAI_01_TANI02_NM)); } } } private string _syosai_01_tani02_nm;

        /// <summary>
        /// SYOSAI01TANI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI03_NM { get { return this._syosai_01_tani03_nm; } set { if (value != this._syosai_01_tani03_nm) { this._syosai_01_tani03_nm = value; this.OnPropertyChanged(nameof(SYOSAI_01_TANI03_NM)); } } } private string _syosai_01_tani03_nm;

        /// <summary>
        /// SYOSAI01TANI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI04_NM { get { return this._syosai_01_tani04_nm; } set { if (value != this._syosai_01_tani04_nm) { this._syosai_01_tani04_nm = value; this.OnPropertyChanged(nameof(SYOSAI_01_TANI04_NM)); } } } private string _syosai_01_tani04_nm;

        /// <summary>
        /// SYOSAI01TANI05名称
        /// </summary>
        [DataMember]
        public string SYOSAI_01_TANI05_NM { get { return this._syosai_01_tani05_nm; } set { if (value != this._syosai_01_tani05_nm) { this._syosai_01_tani05_nm = value; this.OnPropertyChanged(nameof(SYOSAI_01_TANI05_NM)); } } } private string _syosai_01_tani05_nm;

        /// <summary>
        /// SYOSAI02AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SYOSAI_02_AUTO_FLG { get { return this._syosai_02_auto_flg; } set { if (value != this._syosai_02_auto_flg) { this._syosai_02_auto_flg = value; this.OnPropertyChanged(nameof(SYOSAI_02_AUTO_FLG)); } } } private bool _syosai_02_auto_flg;

        /// <summary>
        /// SYOSAI02BUNDAI区分
        /// </summary>
        [DataMember]
        public object SYOSAI_02_BUNDAI_KBN { get { return this._syosai_02_bundai_kbn; } set { if (value != this._syosai_02_bundai_kbn) { this._syosai_02_bundai_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_02_BUNDAI_KBN)); } } } private object _syosai_02_bundai_kbn;

        /// <summary>
        /// SYOSAI02BUNSYO区分
        /// </summary>
        [DataMember]
        public object SYOSAI_02_BUNSYO_KBN { get { return this._syosai_02_bunsyo_kbn; } set { if (value != this._syosai_02_bunsyo_kbn) { this._syosai_02_bunsyo_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_02_BUNSYO_KBN)); } } } private object _syosai_02_bunsyo_kbn;

        /// <summary>
        /// SYOSAI02計区分
        /// </summary>
        [DataMember]
        public object SYOSAI_02_KEI_KBN { get { return this._syosai_02_kei_kbn; } set { if (value != this._syosai_02_kei_kbn) { this._syosai_02_kei_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_02_KEI_KBN)); } } } private object _syosai_02_kei_kbn;

        /// <summary>
        /// SYOSAI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_NM { get { return this._syosai_02_nm; } set { if (value != this._syosai_02_nm) { this._syosai_02_nm = value; this.OnPropertyChanged(nameof(SYOSAI_02_NM)); } } } private string _syosai_02_nm;

        /// <summary>
        /// SYOSAI02RTF
        /// </summary>
        [DataMember]
        public string SYOSAI_02_RT_F { get { return this._syosai_02_rt_f; } set { if (value != this._syosai_02_rt_f) { this._syosai_02_rt_f = value; this.OnPropertyChanged(nameof(SYOSAI_02_RT_F)); } } } private string _syosai_02_rt_f;

        /// <summary>
        /// SYOSAI02RTT
        /// </summary>
        [DataMember]
        public string SYOSAI_02_RT_T { get { return this._syosai_02_rt_t; } set { if (value != this._syosai_02_rt_t) { this._syosai_02_rt_t = value; this.OnPropertyChanged(nameof(SYOSAI_02_RT_T)); } } } private string _syosai_02_rt_t;

        /// <summary>
        /// SYOSAI02TANI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI01_NM { get { return this._syosai_02_tani01_nm; } set { if (value != this._syosai_02_tani01_nm) { this._syosai_02_tani01_nm = value; this.OnPropertyChanged(nameof(SYOSAI_02_TANI01_NM)); } } } private string _syosai_02_tani01_nm;

        /// <summary>
        /// SYOSAI02TANI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI02_NM { get { return this._syosai_02_tani02_nm; } set { if (value != this._syosai_02_tani02_nm) { this._syosai_02_tani02_nm = value; this.OnPropertyChanged(nameof(SYOSAI_02_TANI02_NM)); } } } private string _syosai_02_tani02_nm;

        /// <summary>
        /// SYOSAI02TANI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI03_NM { get { return this._syosai_02_tani03_nm; } set { if (value != this._syosai_02_tani03_nm) { this._syosai_02_tani03_nm = value; this.OnPropertyChanged(nameof(SYOSAI_02_TANI03_NM)); } } } private string _syosai_02_tani03_nm;

        /// <summary>
        /// SYOSAI02TANI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI04_NM { get { return this._syosai_02_tani04_nm; } set { if (value != this._syosai_02_tani04_nm) { this._syosai_02_tani04_nm = value; this.OnPropertyChanged(nameof(SYOSAI_02_TANI04_NM)); } } } private string _syosai_02_tani04_nm;

        /// <summary>
        /// SYOSAI02TANI05名称
        /// </summary>
        [DataMember]
        public string SYOSAI_02_TANI05_NM { get { return this._syosai_02_tani05_nm; } set { if (value != this._syosai_02_tani05_nm) { this._syosai_02_tani05_nm = value; this.OnPropertyChanged(nameof(SYOSAI_02_TANI05_NM)); } } } private string _syosai_02_tani05_nm;

        /// <summary>
        /// SYOSAI03AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SYOSAI_03_AUTO_FLG { get { return this._syosai_03_auto_flg; } set { if (value != this._syosai_03_auto_flg) { this._syosai_03_auto_flg = value; this.OnPropertyChanged(nameof(SYOSAI_03_AUTO_FLG)); } } } private bool _syosai_03_auto_flg;

        /// <summary>
        /// SYOSAI03BUNDAI区分
        /// </summary>
        [DataMember]
        public object SYOSAI_03_BUNDAI_KBN { get { return this._syosai_03_bundai_kbn; } set { if (value != this._syosai_03_bundai_kbn) { this._syosai_03_bundai_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_03_BUNDAI_KBN)); } } } private object _syosai_03_bundai_kbn;

        /// <summary>
        /// SYOSAI03BUNSYO区分
        /// </summary>
        [DataMember]
        public object SYOSAI_03_BUNSYO_KBN { get { return this._syosai_03_bunsyo_kbn; } set { if (value != this._syosai_03_bunsyo_kbn) { this._syosai_03_bunsyo_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_03_BUNSYO_KBN)); } } } private object _syosai_03_bunsyo_kbn;

        /// <summary>
        /// SYOSAI03計区分
        /// </summary>
        [DataMember]
        public object SYOSAI_03_KEI_KBN { get { return this._syosai_03_kei_kbn; } set { if (value != this._syosai_03_kei_kbn) { this._syosai_03_kei_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_03_KEI_KBN)); } } } private object _syosai_03_kei_kbn;

        /// <summary>
        /// SYOSAI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_NM { get { return this._syosai_03_nm; } set { if (value != this._syosai_03_nm) { this._syosai_03_nm = value; this.OnPropertyChanged(nameof(SYOSAI_03_NM)); } } } private string _syosai_03_nm;

        /// <summary>
        /// SYOSAI03RTF
        /// </summary>
        [DataMember]
        public string SYOSAI_03_RT_F { get { return this._syosai_03_rt_f; } set { if (value != this._syosai_03_rt_f) { this._syosai_03_rt_f = value; this.OnPropertyChanged(nameof(SYOSAI_03_RT_F)); } } } private string _syosai_03_rt_f;

        /// <summary>
        /// SYOSAI03RTT
        /// </summary>
        [DataMember]
        public string SYOSAI_03_RT_T { get { return this._syosai_03_rt_t; } set { if (value != this._syosai_03_rt_t) { this._syosai_03_rt_t = value; this.OnPropertyChanged(nameof(SYOSAI_03_RT_T)); } } } private string _syosai_03_rt_t;

        /// <summary>
        /// SYOSAI03TANI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI01_NM { get { return this._syosai_03_tani01_nm; } set { if (value != this._syosai_03_tani01_nm) { this._syosai_03_tani01_nm = value; this.OnPropertyChanged(nameof(SYOSAI_03_TANI01_NM)); } } } private string _syosai_03_tani01_nm;

        /// <summary>
        /// SYOSAI03TANI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI02_NM { get { return this._syosai_03_tani02_nm; } set { if (value != this._syosai_03_tani02_nm) { this._syosai_03_tani02_nm = value; this.OnPropertyChanged(nameof(SYOSAI_03_TANI02_NM)); } } } private string _syosai_03_tani02_nm;

        /// <summary>
        /// SYOSAI03TANI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI03_NM { get { return this._syosai_03_tani03_nm; } set { if (value != this._syosai_03_tani03_nm) { this._syosai_03_tani03_nm = value; this.OnPropertyChanged(nameof(SYOSAI_03_TANI03_NM)); } } } private string _syosai_03_tani03_nm;

        /// <summary>
        /// SYOSAI03TANI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI04_NM { get { return this._syosai_03_tani04_nm; } set { if (value != this._syosai_03_tani04_nm) { this._syosai_03_tani04_nm = value; this.OnPropertyChanged(nameof(SYOSAI_03_TANI04_NM)); } } } private string _syosai_03_tani04_nm;

        /// <summary>
        /// SYOSAI03TANI05名称
        /// </summary>
        [DataMember]
        public string SYOSAI_03_TANI05_NM { get { return this._syosai_03_tani05_nm; } set { if (value != this._syosai_03_tani05_nm) { this._syosai_03_tani05_nm = value; this.OnPropertyChanged(nameof(SYOSAI_03_TANI05_NM)); } } } private string _syosai_03_tani05_nm;

        /// <summary>
        /// SYOSAI04AUTOフラグ
        /// </summary>
        [DataMember]
        public bool SYOSAI_04_AUTO_FLG { get { return this._syosai_04_auto_flg; } set { if (value != this._syosai_04_auto_flg) { this._syosai_04_auto_flg = value; this.OnPropertyChanged(nameof(SYOSAI_04_AUTO_FLG)); } } } private bool _syosai_04_auto_flg;

        /// <summary>
        /// SYOSAI04BUNDAI区分
        /// </summary>
        [DataMember]
        public object SYOSAI_04_BUNDAI_KBN { get { return this._syosai_04_bundai_kbn; } set { if (value != this._syosai_04_bundai_kbn) { this._syosai_04_bundai_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_04_BUNDAI_KBN)); } } } private object _syosai_04_bundai_kbn;

        /// <summary>
        /// SYOSAI04BUNSYO区分
        /// </summary>
        [DataMember]
        public object SYOSAI_04_BUNSYO_KBN { get { return this._syosai_04_bunsyo_kbn; } set { if (value != this._syosai_04_bunsyo_kbn) { this._syosai_04_bunsyo_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_04_BUNSYO_KBN)); } } } private object _syosai_04_bunsyo_kbn;

        /// <summary>
        /// SYOSAI04計区分
        /// </summary>
        [DataMember]
        public object SYOSAI_04_KEI_KBN { get { return this._syosai_04_kei_kbn; } set { if (value != this._syosai_04_kei_kbn) { this._syosai_04_kei_kbn = value; this.OnPropertyChanged(nameof(SYOSAI_04_KEI_KBN)); } } } private object _syosai_04_kei_kbn;

        /// <summary>
        /// SYOSAI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_NM { get { return this._syosai_04_nm; } set { if (value != this._syosai_04_nm) { this._syosai_04_nm = value; this.OnPropertyChanged(nameof(SYOSAI_04_NM)); } } } private string _syosai_04_nm;

        /// <summary>
        /// SYOSAI04RTF
        /// </summary>
        [DataMember]
        public string SYOSAI_04_RT_F { get { return this._syosai_04_rt_f; } set { if (value != this._syosai_04_rt_f) { this._syosai_04_rt_f = value; this.OnPropertyChanged(nameof(SYOSAI_04_RT_F)); } } } private string _syosai_04_rt_f;

        /// <summary>
        /// SYOSAI04RTT
        /// </summary>
        [DataMember]
        public string SYOSAI_04_RT_T { get { return this._syosai_04_rt_t; } set { if (value != this._syosai_04_rt_t) { this._syosai_04_rt_t = value; this.OnPropertyChanged(nameof(SYOSAI_04_RT_T)); } } } private string _syosai_04_rt_t;

        /// <summary>
        /// SYOSAI04TANI01名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI01_NM { get { return this._syosai_04_tani01_nm; } set { if (value != this._syosai_04_tani01_nm) { this._syosai_04_tani01_nm = value; this.OnPropertyChanged(nameof(SYOSAI_04_TANI01_NM)); } } } private string _syosai_04_tani01_nm;

        /// <summary>
        /// SYOSAI04TANI02名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI02_NM { get { return this._syosai_04_tani02_nm; } set { if (value != this._syosai_04_tani02_nm) { this._syosai_04_tani02_nm = value; this.OnPropertyChanged(nameof(SYOSAI_04_TANI02_NM)); } } } private string _syosai_04_tani02_nm;

        /// <summary>
        /// SYOSAI04TANI03名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI03_NM { get { return this._syosai_04_tani03_nm; } set { if (value != this._syosai_04_tani03_nm) { this._syosai_04_tani03_nm = value; this.OnPropertyChanged(nameof(SYOSAI_04_TANI03_NM)); } } } private string _syosai_04_tani03_nm;

        /// <summary>
        /// SYOSAI04TANI04名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI04_NM { get { return this._syosai_04_tani04_nm; } set { if (value != this._syosai_04_tani04_nm) { this._syosai_04_tani04_nm = value; this.OnPropertyChanged(nameof(SYOSAI_04_TANI04_NM)); } } } private string _syosai_04_tani04_nm;

        /// <summary>
        /// SYOSAI04TANI05名称
        /// </summary>
        [DataMember]
        public string SYOSAI_04_TANI05_NM { get { return this._syosai_04_tani05_nm; } set { if (value != this._syosai_04_tani05_nm) { this._syosai_04_tani05_nm = value; this.OnPropertyChanged(nameof(SYOSAI_04_TANI05_NM)); } } } private string _syosai_04_tani05_nm;
    }
}
