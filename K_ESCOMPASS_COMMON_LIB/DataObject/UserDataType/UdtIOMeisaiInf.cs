/*
 * Holds one detail row as a data-contract object: hundreds of properties that each keep a private
 * field and call OnPropertyChanged with the property's name only when the new value differs from
 * the stored one. Setting a property to the value it already has raises nothing. Apart from that
 * plain data, the class supplies a nested helper that picks the row number to use for an inserted
 * row, and a constructor that fills a new row from any object. A copy method builds such a row
 * from this one, and a setter assigns a property by name and hands back its previous value as a
 * string. The helper and the copy method both read the row's current field values at the moment
 * they are called.
 */
using System.Collections.Generic;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOMeisaiInf : KUserDataTypeBase
    {
        /// <summary>
        /// 明細階層No
        /// </summary>
        [DataMember]
        public int? MEISAI_KAISO_NO { get { return this._meisai_kaiso_no; } set { if (value != this._meisai_kaiso_no) { this._meisai_kaiso_no = value; this.OnPropertyChanged(nameof(MEISAI_KAISO_NO)); } } } private int? _meisai_kaiso_no;

        /// <summary>
        /// AITE掛率FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_KAKERITSU_FROM_UchSaKensaku { get { return this._aITE_KAKERITSU_FROM_UchSaKensaku; } set { if (value != this._aITE_KAKERITSU_FROM_UchSaKensaku) { this._aITE_KAKERITSU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(AITE_KAKERITSU_FROM_UchSaKensaku)); } } } private decimal? _aITE_KAKERITSU_FROM_UchSaKensaku;

        /// <summary>
        /// AITE掛率TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_KAKERITSU_TO_UchSaKensaku { get { return this._aITE_KAKERITSU_TO_UchSaKensaku; } set { if (value != this._aITE_KAKERITSU_TO_UchSaKensaku) { this._aITE_KAKERITSU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(AITE_KAKERITSU_TO_UchSaKensaku)); } } } private decimal? _aITE_KAKERITSU_TO_UchSaKensaku;

        /// <summary>
        /// AITE金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_KINGAKU_FROM_UchSaKensaku { get { return this._aITE_KINGAKU_FROM_UchSaKensaku; } set { if (value != this._aITE_KINGAKU_FROM_UchSaKensaku) { this._aITE_KINGAKU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(AITE_KINGAKU_FROM_UchSaKensaku)); } } } private decimal? _aITE_KINGAKU_FROM_UchSaKensaku;

        /// <summary>
        /// AITE金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_KINGAKU_TO_UchSaKensaku { get { return this._aITE_KINGAKU_TO_UchSaKensaku; } set { if (value != this._aITE_KINGAKU_TO_UchSaKensaku) { this._aITE_KINGAKU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(AITE_KINGAKU_TO_UchSaKensaku)); } } } private decimal? _aITE_KINGAKU_TO_UchSaKensaku;

        /// <summary>
        /// AITE単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string AITE_TANI_CD_UchSaKensaku { get { return this._aITE_TANI_CD_UchSaKensaku; } set { if (value != this._aITE_TANI_CD_UchSaKensaku) { this._aITE_TANI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(AITE_TANI_CD_UchSaKensaku)); } } } private string _aITE_TANI_CD_UchSaKensaku;

        /// <summary>
        /// AITE単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_TANKA_FROM_UchSaKensaku { get { return this._aITE_TANKA_FROM_UchSaKensaku; } set { if (value != this._aITE_TANKA_FROM_UchSaKensaku) { this._aITE_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(AITE_TANKA_FROM_UchSaKensaku)); } } } private decimal? _aITE_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// AITE単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AITE_TANKA_TO_UchSaKensaku { get { return this._aITE_TANKA_TO_UchSaKensaku; } set { if (value != this._aITE_TANKA_TO_UchSaKensaku) { this._aITE_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(AITE_TANKA_TO_UchSaKensaku)); } } } private decimal? _aITE_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// ARAKINFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARAKIN_FROM_UchSaKensaku { get { return this._aRAKIN_FROM_UchSaKensaku; } set { if (value != this._aRAKIN_FROM_UchSaKensaku) { this._aRAKIN_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(ARAKIN_FROM_UchSaKensaku)); } } } private string _aRAKIN_FROM_UchSaKensaku;

        /// <summary>
        /// ARAKINTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARAKIN_TO_UchSaKensaku { get { return this._aRAKIN_TO_UchSaKensaku; } set { if (value != this._aRAKIN_TO_UchSaKensaku) { this._aRAKIN_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(ARAKIN_TO_UchSaKensaku)); } } } private string _aRAKIN_TO_UchSaKensaku;

        /// <summary>
        /// ARARATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARA_RATITU_FROM_UchSaKensaku { get { return this._aRA_RATITU_FROM_UchSaKensaku; } set { if (value != this._aRA_RATITU_FROM_UchSaKensaku) { this._aRA_RATITU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(ARA_RATITU_FROM_UchSaKensaku)); } } } private string _aRA_RATITU_FROM_UchSaKensaku;

        /// <summary>
        /// ARARATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARA_RATITU_TO_UchSaKensaku { get { return this._aRA_RATITU_TO_UchSaKensaku; } set { if (value != this._aRA_RATITU_TO_UchSaKensaku) { this._aRA_RATITU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(ARA_RATITU_TO_UchSaKensaku)); } } } private string _aRA_RATITU_TO_UchSaKensaku;

        /// <summary>
        /// ARA単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string ARA_TANI_CD_UchSaKensaku { get { return this._aRA_TANI_CD_UchSaKensaku; } set { if (value != this._aRA_TANI_CD_UchSaKensaku) { this._aRA_TANI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(ARA_TANI_CD_UchSaKensaku)); } } } private string _aRA_TANI_CD_UchSaKensaku;

        /// <summary>
        /// ARA単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? ARA_TANKA_FROM_UchSaKensaku { get { return this._aRA_TANKA_FROM_UchSaKensaku; } set { if (value != this._aRA_TANKA_FROM_UchSaKensaku) { this._aRA_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(ARA_TANKA_FROM_UchSaKensaku)); } } } private decimal? _aRA_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// ARA単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? ARA_TANKA_TO_UchSaKensaku { get { return this._aRA_TANKA_TO_UchSaKensaku; } set { if (value != this._aRA_TANKA_TO_UchSaKensaku) { this._aRA_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(ARA_TANKA_TO_UchSaKensaku)); } } } private decimal? _aRA_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// AYUMIHYOJUN単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_HYOJUN_TANKA_FROM_UchSaKensaku { get { return this._aYUMI_HYOJUN_TANKA_FROM_UchSaKensaku; } set { if (value != this._aYUMI_HYOJUN_TANKA_FROM_UchSaKensaku) { this._aYUMI_HYOJUN_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_HYOJUN_TANKA_FROM_UchSaKensaku)); } } } private decimal? _aYUMI_HYOJUN_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// AYUMIHYOJUN単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_HYOJUN_TANKA_TO_UchSaKensaku { get { return this._aYUMI_HYOJUN_TANKA_TO_UchSaKensaku; } set { if (value != this._aYUMI_HYOJUN_TANKA_TO_UchSaKensaku) { this._aYUMI_HYOJUN_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_HYOJUN_TANKA_TO_UchSaKensaku)); } } } private decimal? _aYUMI_HYOJUN_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// AYUMI経費RATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_KEIHI_RATITU_FROM_UchSaKensaku { get { return this._aYUMI_KEIHI_RATITU_FROM_UchSaKensaku; } set { if (value != this._aYUMI_KEIHI_RATITU_FROM_UchSaKensaku) { this._aYUMI_KEIHI_RATITU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_KEIHI_RATITU_FROM_UchSaKensaku)); } } } private string _aYUMI_KEIHI_RATITU_FROM_UchSaKensaku;

        /// <summary>
        /// AYUMI経費RATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_KEIHI_RATITU_TO_UchSaKensaku { get { return this._aYUMI_KEIHI_RATITU_TO_UchSaKensaku; } set { if (value != this._aYUMI_KEIHI_RATITU_TO_UchSaKensaku) { this._aYUMI_KEIHI_RATITU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_KEIHI_RATITU_TO_UchSaKensaku)); } } } private string _aYUMI_KEIHI_RATITU_TO_UchSaKensaku;

        /// <summary>
        /// AYUMI経費単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_KEIHI_TANKA_FROM_UchSaKensaku { get { return this._aYUMI_KEIHI_TANKA_FROM_UchSaKensaku; } set { if (value != this._aYUMI_KEIHI_TANKA_FROM_UchSaKensaku) { this._aYUMI_KEIHI_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_KEIHI_TANKA_FROM_UchSaKensaku)); } } } private decimal? _aYUMI_KEIHI_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// AYUMI経費単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_KEIHI_TANKA_TO_UchSaKensaku { get { return this._aYUMI_KEIHI_TANKA_TO_UchSaKensaku; } set { if (value != this._aYUMI_KEIHI_TANKA_TO_UchSaKensaku) { this._aYUMI_KEIHI_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_KEIHI_TANKA_TO_UchSaKensaku)); } } } private decimal? _aYUMI_KEIHI_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// AYUMIRATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_RATITU_FROM_UchSaKensaku { get { return this._aYUMI_RATITU_FROM_UchSaKensaku; } set { if (value != this._aYUMI_RATITU_FROM_UchSaKensaku) { this._aYUMI_RATITU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_RATITU_FROM_UchSaKensaku)); } } } private string _aYUMI_RATITU_FROM_UchSaKensaku;

        /// <summary>
        /// AYUMIRATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_RATITU_TO_UchSaKensaku { get { return this._aYUMI_RATITU_TO_UchSaKensaku; } set { if (value != this._aYUMI_RATITU_TO_UchSaKensaku) { this._aYUMI_RATITU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_RATITU_TO_UchSaKensaku)); } } } private string _aYUMI_RATITU_TO_UchSaKensaku;

        /// <summary>
        /// AYUMI単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string AYUMI_TANI_CD_UchSaKensaku { get { return this._aYUMI_TANI_CD_UchSaKensaku; } set { if (value != this._aYUMI_TANI_CD_UchSaKensaku) { this._aYUMI_TANI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_TANI_CD_UchSaKensaku)); } } } private string _aYUMI_TANI_CD_UchSaKensaku;

        /// <summary>
        /// AYUMI単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_TANKA_FROM_UchSaKensaku { get { return this._aYUMI_TANKA_FROM_UchSaKensaku; } set { if (value != this._aYUMI_TANKA_FROM_UchSaKensaku) { this._aYUMI_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_TANKA_FROM_UchSaKensaku)); } } } private decimal? _aYUMI_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// AYUMI単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? AYUMI_TANKA_TO_UchSaKensaku { get { return this._aYUMI_TANKA_TO_UchSaKensaku; } set { if (value != this._aYUMI_TANKA_TO_UchSaKensaku) { this._aYUMI_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(AYUMI_TANKA_TO_UchSaKensaku)); } } } private decimal? _aYUMI_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// 備考TXT
        /// </summary>
        [DataMember]
        public string BIKO_TXT { get { return this._biko_txt; } set { if (value != this._biko_txt) { this._biko_txt = value; this.OnPropertyChanged(nameof(BIKO_TXT)); } } } private string _biko_txt;

        /// <summary>
        /// BUHIN名称
        /// </summary>
        [DataMember]
        public string BUHIN_NAME { get { return this._buhin_name; } set { if (value != this._buhin_name) { this._buhin_name = value; this.OnPropertyChanged(nameof(BUHIN_NAME)); } } } private string _buhin_name;

        /// <summary>
        /// 部位コード
        /// </summary>
        [DataMember]
        public string BUI_CD { get { return this._bui_cd; } set { if (value != this._bui_cd) { this._bui_cd = value; this.OnPropertyChanged(nameof(BUI_CD)); } } } private string _bui_cd;

        /// <summary>
        /// 部位INJIフラグ
        /// </summary>
        [DataMember]
        public bool? BUI_INJI_FLG { get { return this._bui_inji_flg; } set { if (value != this._bui_inji_flg) { this._bui_inji_flg = value; this.OnPropertyChanged(nameof(BUI_INJI_FLG)); } } } private bool? _bui_inji_flg;

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BUI_NM { get { return this._bui_nm; } set { if (value != this._bui_nm) { this._bui_nm = value; this.OnPropertyChanged(nameof(BUI_NM)); } } } private string _bui_nm;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// 分類コードFROM
        /// </summary>
        [DataMember]
        public string BUNRUI_CD_FROM { get { return this._bunrui_cd_from; } set { if (value != this._bunrui_cd_from) { this._bunrui_cd_from = value; this.OnPropertyChanged(nameof(BUNRUI_CD_FROM)); } } } private string _bunrui_cd_from;

        /// <summary>
        /// 分類コードTO
        /// </summary>
        [DataMember]
        public string BUNRUI_CD_TO { get { return this._bunrui_cd_to; } set { if (value != this._bunrui_cd_to) { this._bunrui_cd_to = value; this.OnPropertyChanged(nameof(BUNRUI_CD_TO)); } } } private string _bunrui_cd_to;

        /// <summary>
        /// 分類コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string BUNRUI_CD_UchSaKensaku { get { return this._bUNRUI_CD_UchSaKensaku; } set { if (value != this._bUNRUI_CD_UchSaKensaku) { this._bUNRUI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(BUNRUI_CD_UchSaKensaku)); } } } private string _bUNRUI_CD_UchSaKensaku;

        /// <summary>
        /// CHOTATSU分類コード
        /// </summary>
        [DataMember]
        public string CHOTATSU_BUNRUI_CD { get { return this._chotatsu_bunrui_cd; } set { if (value != this._chotatsu_bunrui_cd) { this._chotatsu_bunrui_cd = value; this.OnPropertyChanged(nameof(CHOTATSU_BUNRUI_CD)); } } } private string _chotatsu_bunrui_cd;

        /// <summary>
        /// CHOTATSU分類名称
        /// </summary>
        [DataMember]
        public string CHOTATSU_BUNRUI_NM { get { return this._chotatsu_bunrui_nm; } set { if (value != this._chotatsu_bunrui_nm) { this._chotatsu_bunrui_nm = value; this.OnPropertyChanged(nameof(CHOTATSU_BUNRUI_NM)); } } } private string _chotatsu_bunrui_nm;

        /// <summary>
        /// CHOTATSU掛率FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KAKERITSU_FROM_UchSaKensaku { get { return this._cHOTATSU_KAKERITSU_FROM_UchSaKensaku; } set { if (value != this._cHOTATSU_KAKERITSU_FROM_UchSaKensaku) { this._cHOTATSU_KAKERITSU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_KAKERITSU_FROM_UchSaKensaku)); } } } private decimal? _cHOTATSU_KAKERITSU_FROM_UchSaKensaku;

        /// <summary>
        /// CHOTATSU掛率TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KAKERITSU_TO_UchSaKensaku { get { return this._cHOTATSU_KAKERITSU_TO_UchSaKensaku; } set { if (value != this._cHOTATSU_KAKERITSU_TO_UchSaKensaku) { this._cHOTATSU_KAKERITSU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_KAKERITSU_TO_UchSaKensaku)); } } } private decimal? _cHOTATSU_KAKERITSU_TO_UchSaKensaku;

        /// <summary>
        /// CHOTATSU金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KINGAKU_FROM_UchSaKensaku { get { return this._cHOTATSU_KINGAKU_FROM_UchSaKensaku; } set { if (value != this._cHOTATSU_KINGAKU_FROM_UchSaKensaku) { this._cHOTATSU_KINGAKU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_KINGAKU_FROM_UchSaKensaku)); } } } private decimal? _cHOTATSU_KINGAKU_FROM_UchSaKensaku;

        /// <summary>
        /// CHOTATSU金額単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KINGAKU_TANI_CD_UchSaKensaku { get { return this._cHOTATSU_KINGAKU_TANI_CD_UchSaKensaku; } set { if (value != this._cHOTATSU_KINGAKU_TANI_CD_UchSaKensaku) { this._cHOTATSU_KINGAKU_TANI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_KINGAKU_TANI_CD_UchSaKensaku)); } } } private decimal? _cHOTATSU_KINGAKU_TANI_CD_UchSaKensaku;

        /// <summary>
        /// CHOTATSU金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_KINGAKU_TO_UchSaKensaku { get { return this._cHOTATSU_KINGAKU_TO_UchSaKensaku; } set { if (value != this._cHOTATSU_KINGAKU_TO_UchSaKensaku) { this._cHOTATSU_KINGAKU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_KINGAKU_TO_UchSaKensaku)); } } } private decimal? _cHOTATSU_KINGAKU_TO_UchSaKensaku;

        /// <summary>
        /// CHOTATSU数量FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_SURYO_FROM_UchSaKensaku { get { return this._cHOTATSU_SURYO_FROM_UchSaKensaku; } set { if (value != this._cHOTATSU_SURYO_FROM_UchSaKensaku) { this._cHOTATSU_SURYO_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_SURYO_FROM_UchSaKensaku)); } } } private decimal? _cHOTATSU_SURYO_FROM_UchSaKensaku;

        /// <summary>
        /// CHOTATSU数量TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_SURYO_TO_UchSaKensaku { get { return this._cHOTATSU_SURYO_TO_UchSaKensaku; } set { if (value != this._cHOTATSU_SURYO_TO_UchSaKensaku) { this._cHOTATSU_SURYO_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_SURYO_TO_UchSaKensaku)); } } } private decimal? _cHOTATSU_SURYO_TO_UchSaKensaku;

        /// <summary>
        /// CHOTATSU単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_TANKA_FROM_UchSaKensaku { get { return this._cHOTATSU_TANKA_FROM_UchSaKensaku; } set { if (value != this._cHOTATSU_TANKA_FROM_UchSaKensaku) { this._cHOTATSU_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_TANKA_FROM_UchSaKensaku)); } } } private decimal? _cHOTATSU_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// CHOTATSU単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? CHOTATSU_TANKA_TO_UchSaKensaku { get { return this._cHOTATSU_TANKA_TO_UchSaKensaku; } set { if (value != this._cHOTATSU_TANKA_TO_UchSaKensaku) { this._cHOTATSU_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOTATSU_TANKA_TO_UchSaKensaku)); } } } private decimal? _cHOTATSU_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// CHOTATSU年月日FROM
        /// </summary>
        [DataMember]
        public string CHOTATSU_YMD_FROM { get { return this._chotatsu_ymd_from; } set { if (value != this._chotatsu_ymd_from) { this._chotatsu_ymd_from = value; this.OnPropertyChanged(nameof(CHOTATSU_YMD_FROM)); } } } private string _chotatsu_ymd_from;

        /// <summary>
        /// CHOTATSU年月日TO
        /// </summary>
        [DataMember]
        public string CHOTATSU_YMD_TO { get { return this._chotatsu_ymd_to; } set { if (value != this._chotatsu_ymd_to) { this._chotatsu_ymd_to = value; this.OnPropertyChanged(nameof(CHOTATSU_YMD_TO)); } } } private string _chotatsu_ymd_to;

        /// <summary>
        /// CHOUTATSURATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string CHOUTATSU_RATITU_FROM_UchSaKensaku { get { return this._cHOUTATSU_RATITU_FROM_UchSaKensaku; } set { if (value != this._cHOUTATSU_RATITU_FROM_UchSaKensaku) { this._cHOUTATSU_RATITU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHOUTATSU_RATITU_FROM_UchSaKensaku)); } } } private string _cHOUTATSU_RATITU_FROM_UchSaKensaku;

        /// <summary>
        /// CHUMON区分UchSaKensaku
        /// </summary>
        [DataMember]
        public string CHUMON_KBN_UchSaKensaku { get { return this._cHUMON_KBN_UchSaKensaku; } set { if (value != this._cHUMON_KBN_UchSaKensaku) { this._cHUMON_KBN_UchSaKensaku = value; this.OnPropertyChanged(nameof(CHUMON_KBN_UchSaKensaku)); } } } private string _cHUMON_KBN_UchSaKensaku;

        /// <summary>
        /// COMPLETE区分UchSaKensaku
        /// </summary>
        [DataMember]
        public string COMPLETE_KBN_UchSaKensaku { get { return this._cOMPLETE_KBN_UchSaKensaku; } set { if (value != this._cOMPLETE_KBN_UchSaKensaku) { this._cOMPLETE_KBN_UchSaKensaku = value; this.OnPropertyChanged(nameof(COMPLETE_KBN_UchSaKensaku)); } } } private string _cOMPLETE_KBN_UchSaKensaku;

        /// <summary>
        /// CONTAINSGENNYO単価フラグ
        /// </summary>
        [DataMember]
        public bool CONTAINS_GENNYO_TANKA_FLG { get { return this._contains_gennyo_tanka_flg; } set { if (value != this._contains_gennyo_tanka_flg) { this._contains_gennyo_tanka_flg = value; this.OnPropertyChanged(nameof(CONTAINS_GENNYO_TANKA_FLG)); } } } private bool _contains_gennyo_tanka_flg;

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get { return this._create_dt; } set { if (value != this._create_dt) { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } } private string _create_dt;

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get { return this._create_login_id; } set { if (value != this._create_login_id) { this._create_login_id = value; this.OnPropertyChanged(nameof(CREATE_LOGIN_ID)); } } } private string _create_login_id;

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get { return this._create_pg; } set { if (value != this._create_pg) { this._create_pg = value; this.OnPropertyChanged(nameof(CREATE_PG)); } } } private string _create_pg;

        /// <summary>
        /// DENPYOID
        /// </summary>
        [DataMember]
        public string DENPYO_ID { get { return this._denpyo_id; } set { if (value != this._denpyo_id) { this._denpyo_id = value; this.OnPropertyChanged(nameof(DENPYO_ID)); } } } private string _denpyo_id;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// EDANo
        /// </summary>
        [DataMember]
        public int? EDA_NO { get { return this._eda_no; } set { if (value != this._eda_no) { this._eda_no = value; this.OnPropertyChanged(nameof(EDA_NO)); } } } private int? _eda_no;

        /// <summary>
        /// FOLDERフラグ
        /// </summary>
        [DataMember]
        public int FOLDER_FLG { get { return this._folder_flg; } set { if (value != this._folder_flg) { this._folder_flg = value; this.OnPropertyChanged(nameof(FOLDER_FLG)); } } } private int _folder_flg;

        /// <summary>
        /// GENBAコード
        /// </summary>
        [DataMember]
        public string GENBA_CD { get { return this._genba_cd; } set { if (value != this._genba_cd) { this._genba_cd = value; this.OnPropertyChanged(nameof(GENBA_CD)); } } } private string _genba_cd;

        /// <summary>
        /// 原価経費FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_KEIHI_FROM_UchSaKensaku { get { return this._gENKA_KEIHI_FROM_UchSaKensaku; } set { if (value != this._gENKA_KEIHI_FROM_UchSaKensaku) { this._gENKA_KEIHI_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(GENKA_KEIHI_FROM_UchSaKensaku)); } } } private string _gENKA_KEIHI_FROM_UchSaKensaku;

        /// <summary>
        /// 原価経費RATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_KEIHI_RATITU_FROM_UchSaKensaku { get { return this._gENKA_KEIHI_RATITU_FROM_UchSaKensaku; } set { if (value != this._gENKA_KEIHI_RATITU_FROM_UchSaKensaku) { this._gENKA_KEIHI_RATITU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(GENKA_KEIHI_RATITU_FROM_UchSaKensaku)); } } } private string _gENKA_KEIHI_RATITU_FROM_UchSaKensaku;

        /// <summary>
        /// 原価経費RATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_KEIHI_RATITU_TO_UchSaKensaku { get { return this._gENKA_KEIHI_RATITU_TO_UchSaKensaku; } set { if (value != this._gENKA_KEIHI_RATITU_TO_UchSaKensaku) { this._gENKA_KEIHI_RATITU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(GENKA_KEIHI_RATITU_TO_UchSaKensaku)); } } } private string _gENKA_KEIHI_RATITU_TO_UchSaKensaku;

        /// <summary>
        /// 原価経費TOUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_KEIHI_TO_UchSaKensaku { get { return this._gENKA_KEIHI_TO_UchSaKensaku; } set { if (value != this._gENKA_KEIHI_TO_UchSaKensaku) { this._gENKA_KEIHI_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(GENKA_KEIHI_TO_UchSaKensaku)); } } } private string _gENKA_KEIHI_TO_UchSaKensaku;

        /// <summary>
        /// 原価RATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_RATITU_FROM_UchSaKensaku { get { return this._gENKA_RATITU_FROM_UchSaKensaku; } set { if (value != this._gENKA_RATITU_FROM_UchSaKensaku) { this._gENKA_RATITU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(GENKA_RATITU_FROM_UchSaKensaku)); } } } private string _gENKA_RATITU_FROM_UchSaKensaku;

        /// <summary>
        /// 原価RATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string GENKA_RATITU_TO_UchSaKensaku { get { return this._gENKA_RATITU_TO_UchSaKensaku; } set { if (value != this._gENKA_RATITU_TO_UchSaKensaku) { this._gENKA_RATITU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(GENKA_RATITU_TO_UchSaKensaku)); } } } private string _gENKA_RATITU_TO_UchSaKensaku;

        /// <summary>
        /// GYOJUNUchSaKensaku
        /// </summary>
        [DataMember]
        public short GYOJUN_UchSaKensaku { get { return this._gYOJUN_UchSaKensaku; } set { if (value != this._gYOJUN_UchSaKensaku) { this._gYOJUN_UchSaKensaku = value; this.OnPropertyChanged(nameof(GYOJUN_UchSaKensaku)); } } } private short _gYOJUN_UchSaKensaku;

        /// <summary>
        /// 業者TN
        /// </summary>
        [DataMember]
        public string GYOSHA_TN { get { return this._gyosha_tn; } set { if (value != this._gyosha_tn) { this._gyosha_tn = value; this.OnPropertyChanged(nameof(GYOSHA_TN)); } } } private string _gyosha_tn;

        /// <summary>
        /// HACCHU年月日FROM
        /// </summary>
        [DataMember]
        public string HACCHU_YMD_FROM { get { return this._hacchu_ymd_from; } set { if (value != this._hacchu_ymd_from) { this._hacchu_ymd_from = value; this.OnPropertyChanged(nameof(HACCHU_YMD_FROM)); } } } private string _hacchu_ymd_from;

        /// <summary>
        /// HACCHU年月日TO
        /// </summary>
        [DataMember]
        public string HACCHU_YMD_TO { get { return this._hacchu_ymd_to; } set { if (value != this._hacchu_ymd_to) { this._hacchu_ymd_to = value; this.OnPropertyChanged(nameof(HACCHU_YMD_TO)); } } } private string _hacchu_ymd_to;

        /// <summary>
        /// HACCYUSHOコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string HACCYUSHO_CD_UchSaKensaku { get { return this._hACCYUSHO_CD_UchSaKensaku; } set { if (value != this._hACCYUSHO_CD_UchSaKensaku) { this._hACCYUSHO_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(HACCYUSHO_CD_UchSaKensaku)); } } } private string _hACCYUSHO_CD_UchSaKensaku;

        /// <summary>
        /// HACCYUSAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string HACCYU_SAKI_CD_UchSaKensaku { get { return this._hACCYU_SAKI_CD_UchSaKensaku; } set { if (value != this._hACCYU_SAKI_CD_UchSaKensaku) { this._hACCYU_SAKI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(HACCYU_SAKI_CD_UchSaKensaku)); } } } private string _hACCYU_SAKI_CD_UchSaKensaku;

        /// <summary>
        /// HAIKANJURYO
        /// </summary>
        [DataMember]
        public string HAIKAN_JURYO { get { return this._haikan_juryo; } set { if (value != this._haikan_juryo) { this._haikan_juryo = value; this.OnPropertyChanged(nameof(HAIKAN_JURYO)); } } } private string _haikan_juryo;

        /// <summary>
        /// HANNYUKOSU
        /// </summary>
        [DataMember]
        public decimal? HANNYU_KOSU { get { return this._hannyu_kosu; } set { if (value != this._hannyu_kosu) { this._hannyu_kosu = value; this.OnPropertyChanged(nameof(HANNYU_KOSU)); } } } private decimal? _hannyu_kosu;

        /// <summary>
        /// HANNYUTN
        /// </summary>
        [DataMember]
        public decimal? HANNYU_TN { get { return this._hannyu_tn; } set { if (value != this._hannyu_tn) { this._hannyu_tn = value; this.OnPropertyChanged(nameof(HANNYU_TN)); } } } private decimal? _hannyu_tn;

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_CD { get { return this._hasu_chosei_cd; } set { if (value != this._hasu_chosei_cd) { this._hasu_chosei_cd = value; this.OnPropertyChanged(nameof(HASU_CHOSEI_CD)); } } } private string _hasu_chosei_cd;

        /// <summary>
        /// 端数調整名称
        /// </summary>
        [DataMember]
        public string HASU_CHOSEI_NM { get { return this._hasu_chosei_nm; } set { if (value != this._hasu_chosei_nm) { this._hasu_chosei_nm = value; this.OnPropertyChanged(nameof(HASU_CHOSEI_NM)); } } } private string _hasu_chosei_nm;

        /// <summary>
        /// 品名KOSUKG
        /// </summary>
        [DataMember]
        public string HINMEI_KOSU_KG { get { return this._hinmei_kosu_kg; } set { if (value != this._hinmei_kosu_kg) { this._hinmei_kosu_kg = value; this.OnPropertyChanged(nameof(HINMEI_KOSU_KG)); } } } private string _hinmei_kosu_kg;

        /// <summary>
        /// 品名No
        /// </summary>
        [DataMember]
        public int? HINMEI_NO { get { return this._hinmei_no; } set { if (value != this._hinmei_no) { this._hinmei_no = value; this.OnPropertyChanged(nameof(HINMEI_NO)); } } } private int? _hinmei_no;

        /// <summary>
        /// IOBANGO
        /// </summary>
        [DataMember]
        public string IO_BANGO { get { return this._io_bango; } set { if (value != this._io_bango) { this._io_bango = value; this.OnPropertyChanged(nameof(IO_BANGO)); } } } private string _io_bango;

        /// <summary>
        /// ISDELETED
        /// </summary>
        [DataMember]
        public bool IS_DELETED { get { return this._is_deleted; } set { if (value != this._is_deleted) { this._is_deleted = value; this.OnPropertyChanged(nameof(IS_DELETED)); } } } private bool _is_deleted;

        /// <summary>
        /// IsExist一式
        /// </summary>
        [DataMember]
        public Func<UdtIOIshikiDetail, int, bool> IsExistIshiki { get { return this._isExistIshiki; } set { if (value != this._isExistIshiki) { this._isExistIshiki = value; this.OnPropertyChanged(nameof(IsExistIshiki)); } } } private Func<UdtIOIshikiDetail, int, bool> _isExistIshiki;

        /// <summary>
        /// IsExist工費
        /// </summary>
        [DataMember]
        public Func<UdtIOKohiDetail, int, bool> IsExistKohi { get { return this._isExistKohi; } set { if (value != this._isExistKohi) { this._isExistKohi = value; this.OnPropertyChanged(nameof(IsExistKohi)); } } } private Func<UdtIOKohiDetail, int, bool> _isExistKohi;

        /// <summary>
        /// JARI範囲
        /// </summary>
        [DataMember]
        public string JARI_HANI { get { return this._jari_hani; } set { if (value != this._jari_hani) { this._jari_hani = value; this.OnPropertyChanged(nameof(JARI_HANI)); } } } private string _jari_hani;

        /// <summary>
        /// JARI区分
        /// </summary>
        [DataMember]
        public string JARI_KBN { get { return this._jari_kbn; } set { if (value != this._jari_kbn) { this._jari_kbn = value; this.OnPropertyChanged(nameof(JARI_KBN)); } } } private string _jari_kbn;

        /// <summary>
        /// JIDO作成フラグ
        /// </summary>
        [DataMember]
        public bool? JIDO_SAKUSEI_FLG { get { return this._jido_sakusei_flg; } set { if (value != this._jido_sakusei_flg) { this._jido_sakusei_flg = value; this.OnPropertyChanged(nameof(JIDO_SAKUSEI_FLG)); } } } private bool? _jido_sakusei_flg;

        /// <summary>
        /// JISHAフラグUchSaKensaku
        /// </summary>
        [DataMember]
        public string JISHA_FLG_UchSaKensaku { get { return this._jISHA_FLG_UchSaKensaku; } set { if (value != this._jISHA_FLG_UchSaKensaku) { this._jISHA_FLG_UchSaKensaku = value; this.OnPropertyChanged(nameof(JISHA_FLG_UchSaKensaku)); } } } private string _jISHA_FLG_UchSaKensaku;

        /// <summary>
        /// JURYO
        /// </summary>
        [DataMember]
        public string JURYO { get { return this._juryo; } set { if (value != this._juryo) { this._juryo = value; this.OnPropertyChanged(nameof(JURYO)); } } } private string _juryo;

        /// <summary>
        /// KAIPAGEフラグ
        /// </summary>
        [DataMember]
        public bool? KAIPAGE_FLG { get { return this._kaipage_flg; } set { if (value != this._kaipage_flg) { this._kaipage_flg = value; this.OnPropertyChanged(nameof(KAIPAGE_FLG)); } } } private bool? _kaipage_flg;

        /// <summary>
        /// KAI種別区分
        /// </summary>
        [DataMember]
        public int? KAI_SHUBETSU_KBN { get { return this._kai_shubetsu_kbn; } set { if (value != this._kai_shubetsu_kbn) { this._kai_shubetsu_kbn = value; this.OnPropertyChanged(nameof(KAI_SHUBETSU_KBN)); } } } private int? _kai_shubetsu_kbn;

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
        /// KARAGYOフラグ
        /// </summary>
        [DataMember]
        public bool? KARAGYO_FLG { get { return this._karagyo_flg; } set { if (value != this._karagyo_flg) { this._karagyo_flg = value; this.OnPropertyChanged(nameof(KARAGYO_FLG)); } } } private bool? _karagyo_flg;

        /// <summary>
        /// 仮明細工事No
        /// </summary>
        [DataMember]
        public string KARI_MEISAI_KOJI_NO { get { return this._kari_meisai_koji_no; } set { if (value != this._kari_meisai_koji_no) { this._kari_meisai_koji_no = value; this.OnPropertyChanged(nameof(KARI_MEISAI_KOJI_NO)); } } } private string _kari_meisai_koji_no;

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get { return this._kari_meisai_no; } set { if (value != this._kari_meisai_no) { this._kari_meisai_no = value; this.OnPropertyChanged(nameof(KARI_MEISAI_NO)); } } } private long? _kari_meisai_no;

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

        /// <summary>
        /// KEIHIKOMITN
        /// </summary>
        [DataMember]
        public string KEIHIKOMI_TN { get { return this._keihikomi_tn; } set { if (value != this._keihikomi_tn) { this._keihikomi_tn = value; this.OnPropertyChanged(nameof(KEIHIKOMI_TN)); } } } private string _keihikomi_tn;

        /// <summary>
        /// 経費RT
        /// </summary>
        [DataMember]
        public string KEIHI_RT { get { return this._keihi_rt; } set { if (value != this._keihi_rt) { this._keihi_rt = value; this.OnPropertyChanged(nameof(KEIHI_RT)); } } } private string _keihi_rt;

        /// <summary>
        /// KEISAI1コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string KEISAI1_CD_UchSaKensaku { get { return this._kEISAI1_CD_UchSaKensaku; } set { if (value != this._kEISAI1_CD_UchSaKensaku) { this._kEISAI1_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(KEISAI1_CD_UchSaKensaku)); } } } private string _kEISAI1_CD_UchSaKensaku;

        /// <summary>
        /// KEISAI年月日FROM
        /// </summary>
        [DataMember]
        public string KEISAI_YMD_FROM { get { return this._keisai_ymd_from; } set { if (value != this._keisai_ymd_from) { this._keisai_ymd_from = value; this.OnPropertyChanged(nameof(KEISAI_YMD_FROM)); } } } private string _keisai_ymd_from;

        /// <summary>
        /// KEISAI年月日TO
        /// </summary>
        [DataMember]
        public string KEISAI_YMD_TO { get { return this._keisai_ymd_to; } set { if (value != this._keisai_ymd_to) { this._keisai_ymd_to = value; this.OnPropertyChanged(nameof(KEISAI_YMD_TO)); } } } private string _keisai_ymd_to;

        /// <summary>
        /// KEISAIYOTEI年月日FROM
        /// </summary>
        [DataMember]
        public string KEISAI_YOTEI_YMD_FROM { get { return this._keisai_yotei_ymd_from; } set { if (value != this._keisai_yotei_ymd_from) { this._keisai_yotei_ymd_from = value; this.OnPropertyChanged(nameof(KEISAI_YOTEI_YMD_FROM)); } } } private string _keisai_yotei_ymd_from;

        /// <summary>
        /// KEISAIYOTEI年月日TO
        /// </summary>
        [DataMember]
        public string KEISAI_YOTEI_YMD_TO { get { return this._keisai_yotei_ymd_to; } set { if (value != this._keisai_yotei_ymd_to) { this._keisai_yotei_ymd_to = value; this.OnPropertyChanged(nameof(KEISAI_YOTEI_YMD_TO)); } } } private string _keisai_yotei_ymd_to;

        /// <summary>
        /// KEISOKUSU
        /// </summary>
        [DataMember]
        public string KEISOKU_SU { get { return this._keisoku_su; } set { if (value != this._keisoku_su) { this._keisoku_su = value; this.OnPropertyChanged(nameof(KEISOKU_SU)); } } } private string _keisoku_su;

        /// <summary>
        /// KEISOKU単位コード
        /// </summary>
        [DataMember]
        public string KEISOKU_TANI_CD { get { return this._keisoku_tani_cd; } set { if (value != this._keisoku_tani_cd) { this._keisoku_tani_cd = value; this.OnPropertyChanged(nameof(KEISOKU_TANI_CD)); } } } private string _keisoku_tani_cd;

        /// <summary>
        /// KEISOKU単位名称
        /// </summary>
        [DataMember]
        public string KEISOKU_TANI_NM { get { return this._keisoku_tani_nm; } set { if (value != this._keisoku_tani_nm) { this._keisoku_tani_nm = value; this.OnPropertyChanged(nameof(KEISOKU_TANI_NM)); } } } private string _keisoku_tani_nm;

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get { return this._kei_kbn; } set { if (value != this._kei_kbn) { this._kei_kbn = value; this.OnPropertyChanged(nameof(KEI_KBN)); } } } private int? _kei_kbn;

        /// <summary>
        /// 計区分名称
        /// </summary>
        [DataMember]
        public string KEI_KBN_NM { get { return this._kei_kbn_nm; } set { if (value != this._kei_kbn_nm) { this._kei_kbn_nm = value; this.OnPropertyChanged(nameof(KEI_KBN_NM)); } } } private string _kei_kbn_nm;

        /// <summary>
        /// KIBOKAKERT
        /// </summary>
        [DataMember]
        public string KIBO_KAKE_RT { get { return this._kibo_kake_rt; } set { if (value != this._kibo_kake_rt) { this._kibo_kake_rt = value; this.OnPropertyChanged(nameof(KIBO_KAKE_RT)); } } } private string _kibo_kake_rt;

        /// <summary>
        /// KIBOTN
        /// </summary>
        [DataMember]
        public string KIBO_TN { get { return this._kibo_tn; } set { if (value != this._kibo_tn) { this._kibo_tn = value; this.OnPropertyChanged(nameof(KIBO_TN)); } } } private string _kibo_tn;

        /// <summary>
        /// KIJUNTANKAKEISANSHIKI
        /// </summary>
        [DataMember]
        public string KIJUNTANKA_KEISANSHIKI { get { return this._kijuntanka_keisanshiki; } set { if (value != this._kijuntanka_keisanshiki) { this._kijuntanka_keisanshiki = value; this.OnPropertyChanged(nameof(KIJUNTANKA_KEISANSHIKI)); } } } private string _kijuntanka_keisanshiki;

        /// <summary>
        /// KIJUNRECNo
        /// </summary>
        [DataMember]
        public int? KIJUN_REC_NO { get { return this._kijun_rec_no; } set { if (value != this._kijun_rec_no) { this._kijun_rec_no = value; this.OnPropertyChanged(nameof(KIJUN_REC_NO)); } } } private int? _kijun_rec_no;

        /// <summary>
        /// 金額KEISAN区分UchSaKensaku
        /// </summary>
        [DataMember]
        public int KINGAKU_KEISAN_KBN_UchSaKensaku { get { return this._kINGAKU_KEISAN_KBN_UchSaKensaku; } set { if (value != this._kINGAKU_KEISAN_KBN_UchSaKensaku) { this._kINGAKU_KEISAN_KBN_UchSaKensaku = value; this.OnPropertyChanged(nameof(KINGAKU_KEISAN_KBN_UchSaKensaku)); } } } private int _kINGAKU_KEISAN_KBN_UchSaKensaku;

        /// <summary>
        /// KIN端数調整コード
        /// </summary>
        [DataMember]
        public string KIN_HASU_CHOSEI_CD { get { return this._kin_hasu_chosei_cd; } set { if (value != this._kin_hasu_chosei_cd) { this._kin_hasu_chosei_cd = value; this.OnPropertyChanged(nameof(KIN_HASU_CHOSEI_CD)); } } } private string _kin_hasu_chosei_cd;

        /// <summary>
        /// KISOKASHOSU
        /// </summary>
        [DataMember]
        public decimal? KISO_KASHOSU { get { return this._kiso_kashosu; } set { if (value != this._kiso_kashosu) { this._kiso_kashosu = value; this.OnPropertyChanged(nameof(KISO_KASHOSU)); } } } private decimal? _kiso_kashosu;

        /// <summary>
        /// KISOSUNPO1
        /// </summary>
        [DataMember]
        public decimal? KISO_SUNPO_1 { get { return this._kiso_sunpo_1; } set { if (value != this._kiso_sunpo_1) { this._kiso_sunpo_1 = value; this.OnPropertyChanged(nameof(KISO_SUNPO_1)); } } } private decimal? _kiso_sunpo_1;

        /// <summary>
        /// KISOSUNPO2
        /// </summary>
        [DataMember]
        public decimal? KISO_SUNPO_2 { get { return this._kiso_sunpo_2; } set { if (value != this._kiso_sunpo_2) { this._kiso_sunpo_2 = value; this.OnPropertyChanged(nameof(KISO_SUNPO_2)); } } } private decimal? _kiso_sunpo_2;

        /// <summary>
        /// KISOSUNPO3
        /// </summary>
        [DataMember]
        public decimal? KISO_SUNPO_3 { get { return this._kiso_sunpo_3; } set { if (value != this._kiso_sunpo_3) { this._kiso_sunpo_3 = value; this.OnPropertyChanged(nameof(KISO_SUNPO_3)); } } } private decimal? _kiso_sunpo_3;

        /// <summary>
        /// KISOTN
        /// </summary>
        [DataMember]
        public decimal? KISO_TN { get { return this._kiso_tn; } set { if (value != this._kiso_tn) { this._kiso_tn = value; this.OnPropertyChanged(nameof(KISO_TN)); } } } private decimal? _kiso_tn;

        /// <summary>
        /// 工費摘要区分
        /// </summary>
        [DataMember]
        public string KOHI_TEKIYO_KBN { get { return this._kohi_tekiyo_kbn; } set { if (value != this._kohi_tekiyo_kbn) { this._kohi_tekiyo_kbn = value; this.OnPropertyChanged(nameof(KOHI_TEKIYO_KBN)); } } } private string _kohi_tekiyo_kbn;

        /// <summary>
        /// 工事ENDDT
        /// </summary>
        [DataMember]
        public DateTime? KOJI_END_DT { get { return this._koji_end_dt; } set { if (value != this._koji_end_dt) { this._koji_end_dt = value; this.OnPropertyChanged(nameof(KOJI_END_DT)); } } } private DateTime? _koji_end_dt;

        /// <summary>
        /// 工事KANRYODT
        /// </summary>
        [DataMember]
        public DateTime? KOJI_KANRYO_DT { get { return this._koji_kanryo_dt; } set { if (value != this._koji_kanryo_dt) { this._koji_kanryo_dt = value; this.OnPropertyChanged(nameof(KOJI_KANRYO_DT)); } } } private DateTime? _koji_kanryo_dt;

        /// <summary>
        /// KOKEI
        /// </summary>
        [DataMember]
        public string KOKEI { get { return this._kokei; } set { if (value != this._kokei) { this._kokei = value; this.OnPropertyChanged(nameof(KOKEI)); } } } private string _kokei;

        /// <summary>
        /// KUKAKUコード1TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_1_TXT_UchSaKensaku { get { return this._kUKAKU_CD_1_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_1_TXT_UchSaKensaku) { this._kUKAKU_CD_1_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_1_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_1_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード38TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_38_TXT_UchSaKensaku { get { return this._kUKAKU_CD_38_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_38_TXT_UchSaKensaku) { this._kUKAKU_CD_38_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_38_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_38_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード39TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_39_TXT_UchSaKensaku { get { return this._kUKAKU_CD_39_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_39_TXT_UchSaKensaku) { this._kUKAKU_CD_39_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_39_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_39_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード3TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_3_TXT_UchSaKensaku { get { return this._kUKAKU_CD_3_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_3_TXT_UchSaKensaku) { this._kUKAKU_CD_3_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_3_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_3_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード40TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_40_TXT_UchSaKensaku { get { return this._kUKAKU_CD_40_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_40_TXT_UchSaKensaku) { this._kUKAKU_CD_40_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_40_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_40_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード41TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_41_TXT_UchSaKensaku { get { return this._kUKAKU_CD_41_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_41_TXT_UchSaKensaku) { this._kUKAKU_CD_41_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_41_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_41_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード43TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_43_TXT_UchSaKensaku { get { return this._kUKAKU_CD_43_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_43_TXT_UchSaKensaku) { this._kUKAKU_CD_43_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_43_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_43_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード44TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_44_TXT_UchSaKensaku { get { return this._kUKAKU_CD_44_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_44_TXT_UchSaKensaku) { this._kUKAKU_CD_44_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_44_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_44_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード45TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_45_TXT_UchSaKensaku { get { return this._kUKAKU_CD_45_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_45_TXT_UchSaKensaku) { this._kUKAKU_CD_45_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_45_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_45_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード46TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_46_TXT_UchSaKensaku { get { return this._kUKAKU_CD_46_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_46_TXT_UchSaKensaku) { this._kUKAKU_CD_46_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_46_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_46_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード47TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_47_TXT_UchSaKensaku { get { return this._kUKAKU_CD_47_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_47_TXT_UchSaKensaku) { this._kUKAKU_CD_47_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_47_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_47_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード4TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_4_TXT_UchSaKensaku { get { return this._kUKAKU_CD_4_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_4_TXT_UchSaKensaku) { this._kUKAKU_CD_4_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_4_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_4_TXT_UchSaKensaku;

        /// <summary>
        /// KUKAKUコード5TXTUchSaKensaku
        /// </summary>
        [DataMember]
        public string KUKAKU_CD_5_TXT_UchSaKensaku { get { return this._kUKAKU_CD_5_TXT_UchSaKensaku; } set { if (value != this._kUKAKU_CD_5_TXT_UchSaKensaku) { this._kUKAKU_CD_5_TXT_UchSaKensaku = value; this.OnPropertyChanged(nameof(KUKAKU_CD_5_TXT_UchSaKensaku)); } } } private string _kUKAKU_CD_5_TXT_UchSaKensaku;

        /// <summary>
        /// KUMIAWASE部材フラグ
        /// </summary>
        [DataMember]
        public bool? KUMIAWASE_BUZAI_FLG { get { return this._kumiawase_buzai_flg; } set { if (value != this._kumiawase_buzai_flg) { this._kumiawase_buzai_flg = value; this.OnPropertyChanged(nameof(KUMIAWASE_BUZAI_FLG)); } } } private bool? _kumiawase_buzai_flg;

        /// <summary>
        /// KYOURYOKUGYOUSHA名称
        /// </summary>
        [DataMember]
        public string KYOURYOKU_GYOUSHA_NM { get { return this._kyouryoku_gyousha_nm; } set { if (value != this._kyouryoku_gyousha_nm) { this._kyouryoku_gyousha_nm = value; this.OnPropertyChanged(nameof(KYOURYOKU_GYOUSHA_NM)); } } } private string _kyouryoku_gyousha_nm;

        /// <summary>
        /// KYOURYOKUGYOUSHANo
        /// </summary>
        [DataMember]
        public int? KYOURYOKU_GYOUSHA_NO { get { return this._kyouryoku_gyousha_no; } set { if (value != this._kyouryoku_gyousha_no) { this._kyouryoku_gyousha_no = value; this.OnPropertyChanged(nameof(KYOURYOKU_GYOUSHA_NO)); } } } private int? _kyouryoku_gyousha_no;

        /// <summary>
        /// 仮明細Util
        /// </summary>
        [IgnoreDataMember]
        public KariMeisaiNoUtil KariMeisaiUtil { get { return new KariMeisaiNoUtil(this); } }

        /// <summary>
        /// 仮明細番号の読み分け
        /// </summary>
        public class KariMeisaiNoUtil
        {
            /// <summary>
            /// The row this helper reads. It is set once in the constructor and never replaced.
            /// KariMeisaiUtil builds a new helper on every access, so MeisaiNoWhenINSERT reads
            /// UPDATE_CD, KARI_MEISAI_NO and MEISAI_NO at the moment it is called, not when the
            /// helper was created. For example, with UPDATE_CD "I", KARI_MEISAI_NO 17 and MEISAI_NO
            /// null, it returns 17. With UPDATE_CD "U" it returns MEISAI_NO, which is null here.
            /// The string comparison is exact and case-sensitive: "i" or a null UPDATE_CD falls to
            /// MEISAI_NO.
            /// </summary>
            private readonly UdtIOMeisaiInf inf;

            /// <summary>明細を受け取る</summary>
            public KariMeisaiNoUtil(UdtIOMeisaiInf inf) { this.inf = inf; }

            /// <summary>追加行（UPDATE_CD "I"）は仮明細番号、それ以外は明細番号</summary>
            public long? MeisaiNoWhenINSERT { get { return inf.UPDATE_CD == "I" ? inf.KARI_MEISAI_NO : inf.MEISAI_NO; } }
        }

        /// <summary>
        /// レベルNo
        /// </summary>
        [DataMember]
        public int LEVEL_NO { get { return this._level_no; } set { if (value != this._level_no) { this._level_no = value; this.OnPropertyChanged(nameof(LEVEL_NO)); } } } private int _level_no;

        /// <summary>
        /// MAKERコード
        /// </summary>
        [DataMember]
        public string MAKER_CD { get { return this._maker_cd; } set { if (value != this._maker_cd) { this._maker_cd = value; this.OnPropertyChanged(nameof(MAKER_CD)); } } } private string _maker_cd;

        /// <summary>
        /// MAKERMOTOTEIKART
        /// </summary>
        [DataMember]
        public decimal? MAKER_MOTO_TEIKA_RT { get { return this._maker_moto_teika_rt; } set { if (value != this._maker_moto_teika_rt) { this._maker_moto_teika_rt = value; this.OnPropertyChanged(nameof(MAKER_MOTO_TEIKA_RT)); } } } private decimal? _maker_moto_teika_rt;

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get { return this._maker_nm; } set { if (value != this._maker_nm) { this._maker_nm = value; this.OnPropertyChanged(nameof(MAKER_NM)); } } } private string _maker_nm;

        /// <summary>
        /// MAKERTEITEIKART
        /// </summary>
        [DataMember]
        public decimal? MAKER_TEI_TEIKA_RT { get { return this._maker_tei_teika_rt; } set { if (value != this._maker_tei_teika_rt) { this._maker_tei_teika_rt = value; this.OnPropertyChanged(nameof(MAKER_TEI_TEIKA_RT)); } } } private decimal? _maker_tei_teika_rt;

        /// <summary>
        /// 明細BANGO
        /// </summary>
        [DataMember]
        public string MEISAI_BANGO { get { return this._meisai_bango; } set { if (value != this._meisai_bango) { this._meisai_bango = value; this.OnPropertyChanged(nameof(MEISAI_BANGO)); } } } private string _meisai_bango;

        /// <summary>
        /// 明細COMMENT
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT { get { return this._meisai_comment; } set { if (value != this._meisai_comment) { this._meisai_comment = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT)); } } } private string _meisai_comment;

        /// <summary>
        /// 明細COMMENT2
        /// </summary>
        [DataMember]
        public string MEISAI_COMMENT_2 { get { return this._meisai_comment_2; } set { if (value != this._meisai_comment_2) { this._meisai_comment_2 = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT_2)); } } } private string _meisai_comment_2;

        /// <summary>
        /// 明細COMMENTCOLOR
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR { get { return this._meisai_comment_color; } set { if (value != this._meisai_comment_color) { this._meisai_comment_color = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT_COLOR)); } } } private int? _meisai_comment_color;

        /// <summary>
        /// 明細COMMENTCOLOR2
        /// </summary>
        [DataMember]
        public int? MEISAI_COMMENT_COLOR_2 { get { return this._meisai_comment_color_2; } set { if (value != this._meisai_comment_color_2) { this._meisai_comment_color_2 = value; this.OnPropertyChanged(nameof(MEISAI_COMMENT_COLOR_2)); } } } private int? _meisai_comment_color_2;

        /// <summary>
        /// 明細FILE名称
        /// </summary>
        [DataMember]
        public string MEISAI_FILE_NAME { get { return this._meisai_file_name; } set { if (value != this._meisai_file_name) { this._meisai_file_name = value; this.OnPropertyChanged(nameof(MEISAI_FILE_NAME)); } } } private string _meisai_file_name;

        /// <summary>
        /// 明細ID
        /// </summary>
        [DataMember]
        public string MEISAI_ID { get { return this._meisai_id; } set { if (value != this._meisai_id) { this._meisai_id = value; this.OnPropertyChanged(nameof(MEISAI_ID)); } } } private string _meisai_id;

        /// <summary>
        /// 明細KEISAN区分
        /// </summary>
        [DataMember]
        public string MEISAI_KEISAN_KBN { get { return this._meisai_keisan_kbn; } set { if (value != this._meisai_keisan_kbn) { this._meisai_keisan_kbn = value; this.OnPropertyChanged(nameof(MEISAI_KEISAN_KBN)); } } } private string _meisai_keisan_kbn;

        /// <summary>
        /// 明細工事KAI区分
        /// </summary>
        [DataMember]
        public string MEISAI_KOJI_KAI_KBN { get { return this._meisai_koji_kai_kbn; } set { if (value != this._meisai_koji_kai_kbn) { this._meisai_koji_kai_kbn = value; this.OnPropertyChanged(nameof(MEISAI_KOJI_KAI_KBN)); } } } private string _meisai_koji_kai_kbn;

        /// <summary>
        /// 明細工事No
        /// </summary>
        [DataMember]
        public string MEISAI_KOJI_NO { get { return this._meisai_koji_no; } set { if (value != this._meisai_koji_no) { this._meisai_koji_no = value; this.OnPropertyChanged(nameof(MEISAI_KOJI_NO)); } } } private string _meisai_koji_no;

        /// <summary>
        /// 明細一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiInf> MEISAI_LIST { get { return this._meisai_list; } set { if (value != this._meisai_list) { this._meisai_list = value; this.OnPropertyChanged(nameof(MEISAI_LIST)); } } } private IEnumerable<UdtIOMeisaiInf> _meisai_list;

        /// <summary>
        /// 空行表示順
        /// </summary>
        [DataMember]
        public int? KARAGYO_DISP_NO { get { return this._karagyo_disp_no; } set { if (value != this._karagyo_disp_no) { this._karagyo_disp_no = value; this.OnPropertyChanged(nameof(KARAGYO_DISP_NO)); } } } private int? _karagyo_disp_no;

        /// <summary>
        /// 枝番区分
        /// </summary>
        [DataMember]
        public string KBN { get { return this._kbn; } set { if (value != this._kbn) { this._kbn = value; this.OnPropertyChanged(nameof(KBN)); } } } private string _kbn;

        /// <summary>
        /// 小計数量
        /// </summary>
        [DataMember]
        public decimal? SUB_TOTAL_QUA { get { return this._sub_total_qua; } set { if (value != this._sub_total_qua) { this._sub_total_qua = value; this.OnPropertyChanged(nameof(SUB_TOTAL_QUA)); } } } private decimal? _sub_total_qua;

        /// <summary>
        /// 内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> UCHIWAKE_LIST { get { return this._uchiwake_list; } set { if (value != this._uchiwake_list) { this._uchiwake_list = value; this.OnPropertyChanged(nameof(UCHIWAKE_LIST)); } } } private IEnumerable<UdtIOUchiwakeInf> _uchiwake_list;

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM { get { return this._meisai_nm; } set { if (value != this._meisai_nm) { this._meisai_nm = value; this.OnPropertyChanged(nameof(MEISAI_NM)); } } } private string _meisai_nm;

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get { return this._meisai_no; } set { if (value != this._meisai_no) { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); } } } private long? _meisai_no;

        /// <summary>
        /// 明細NoUchSaKensaku
        /// </summary>
        [DataMember]
        public string MEISAI_NO_UchSaKensaku { get { return this._mEISAI_NO_UchSaKensaku; } set { if (value != this._mEISAI_NO_UchSaKensaku) { this._mEISAI_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(MEISAI_NO_UchSaKensaku)); } } } private string _mEISAI_NO_UchSaKensaku;

        /// <summary>
        /// 明細PATTERN区分
        /// </summary>
        [DataMember]
        public string MEISAI_PATTERN_KBN { get { return this._meisai_pattern_kbn; } set { if (value != this._meisai_pattern_kbn) { this._meisai_pattern_kbn = value; this.OnPropertyChanged(nameof(MEISAI_PATTERN_KBN)); } } } private string _meisai_pattern_kbn;

        /// <summary>
        /// 明細SEQ
        /// </summary>
        [DataMember]
        public int? MEISAI_SEQ { get { return this._meisai_seq; } set { if (value != this._meisai_seq) { this._meisai_seq = value; this.OnPropertyChanged(nameof(MEISAI_SEQ)); } } } private int? _meisai_seq;

        /// <summary>
        /// 明細SHIWAKE1
        /// </summary>
        [DataMember]
        public string MEISAI_SHIWAKE_1 { get { return this._meisai_shiwake_1; } set { if (value != this._meisai_shiwake_1) { this._meisai_shiwake_1 = value; this.OnPropertyChanged(nameof(MEISAI_SHIWAKE_1)); } } } private string _meisai_shiwake_1;

        /// <summary>
        /// 明細SHIWAKE2
        /// </summary>
        [DataMember]
        public string MEISAI_SHIWAKE_2 { get { return this._meisai_shiwake_2; } set { if (value != this._meisai_shiwake_2) { this._meisai_shiwake_2 = value; this.OnPropertyChanged(nameof(MEISAI_SHIWAKE_2)); } } } private string _meisai_shiwake_2;

        /// <summary>
        /// 明細種別区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SHUBETSU_KBN { get { return this._meisai_shubetsu_kbn; } set { if (value != this._meisai_shubetsu_kbn) { this._meisai_shubetsu_kbn = value; this.OnPropertyChanged(nameof(MEISAI_SHUBETSU_KBN)); } } } private int? _meisai_shubetsu_kbn;

        /// <summary>
        /// 明細種別区分名称
        /// </summary>
        [DataMember]
        public string MEISAI_SHUBETSU_KBN_NM { get { return this._meisai_shubetsu_kbn_nm; } set { if (value != this._meisai_shubetsu_kbn_nm) { this._meisai_shubetsu_kbn_nm = value; this.OnPropertyChanged(nameof(MEISAI_SHUBETSU_KBN_NM)); } } } private string _meisai_shubetsu_kbn_nm;

        /// <summary>
        /// 明細SUMARUME区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_MARUME_KBN { get { return this._meisai_su_marume_kbn; } set { if (value != this._meisai_su_marume_kbn) { this._meisai_su_marume_kbn = value; this.OnPropertyChanged(nameof(MEISAI_SU_MARUME_KBN)); } } } private int? _meisai_su_marume_kbn;

        /// <summary>
        /// 明細SUMARUMESHOSUKETA区分
        /// </summary>
        [DataMember]
        public int? MEISAI_SU_MARUME_SHOSU_KETA_KBN { get { return this._meisai_su_marume_shosu_keta_kbn; } set { if (value != this._meisai_su_marume_shosu_keta_kbn) { this._meisai_su_marume_shosu_keta_kbn = value; this.OnPropertyChanged(nameof(MEISAI_SU_MARUME_SHOSU_KETA_KBN)); } } } private int? _meisai_su_marume_shosu_keta_kbn;

        /// <summary>
        /// 明細ZOKUSEI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_ZOKUSEI_KBN { get { return this._meisai_zokusei_kbn; } set { if (value != this._meisai_zokusei_kbn) { this._meisai_zokusei_kbn = value; this.OnPropertyChanged(nameof(MEISAI_ZOKUSEI_KBN)); } } } private int? _meisai_zokusei_kbn;

        /// <summary>
        /// 明細ZOKUSEI区分名称
        /// </summary>
        [DataMember]
        public string MEISAI_ZOKUSEI_KBN_NM { get { return this._meisai_zokusei_kbn_nm; } set { if (value != this._meisai_zokusei_kbn_nm) { this._meisai_zokusei_kbn_nm = value; this.OnPropertyChanged(nameof(MEISAI_ZOKUSEI_KBN_NM)); } } } private string _meisai_zokusei_kbn_nm;

        /// <summary>
        /// 名称分類コード
        /// </summary>
        [DataMember]
        public string MEISHO_BUNRUI_CD { get { return this._meisho_bunrui_cd; } set { if (value != this._meisho_bunrui_cd) { this._meisho_bunrui_cd = value; this.OnPropertyChanged(nameof(MEISHO_BUNRUI_CD)); } } } private string _meisho_bunrui_cd;

        /// <summary>
        /// 名称分類名称
        /// </summary>
        [DataMember]
        public string MEISHO_BUNRUI_NM { get { return this._meisho_bunrui_nm; } set { if (value != this._meisho_bunrui_nm) { this._meisho_bunrui_nm = value; this.OnPropertyChanged(nameof(MEISHO_BUNRUI_NM)); } } } private string _meisho_bunrui_nm;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// MEITEIKACOLOR
        /// </summary>
        [DataMember]
        public int? MEI_TEIKA_COLOR { get { return this._mei_teika_color; } set { if (value != this._mei_teika_color) { this._mei_teika_color = value; this.OnPropertyChanged(nameof(MEI_TEIKA_COLOR)); } } } private int? _mei_teika_color;

        /// <summary>
        /// 見積原価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string MITSUMORI_GENKA_FROM_UchSaKensaku { get { return this._mITSUMORI_GENKA_FROM_UchSaKensaku; } set { if (value != this._mITSUMORI_GENKA_FROM_UchSaKensaku) { this._mITSUMORI_GENKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_GENKA_FROM_UchSaKensaku)); } } } private string _mITSUMORI_GENKA_FROM_UchSaKensaku;

        /// <summary>
        /// 見積原価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public string MITSUMORI_GENKA_TO_UchSaKensaku { get { return this._mITSUMORI_GENKA_TO_UchSaKensaku; } set { if (value != this._mITSUMORI_GENKA_TO_UchSaKensaku) { this._mITSUMORI_GENKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_GENKA_TO_UchSaKensaku)); } } } private string _mITSUMORI_GENKA_TO_UchSaKensaku;

        /// <summary>
        /// 見積掛率FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KAKERITSU_FROM_UchSaKensaku { get { return this._mITSUMORI_KAKERITSU_FROM_UchSaKensaku; } set { if (value != this._mITSUMORI_KAKERITSU_FROM_UchSaKensaku) { this._mITSUMORI_KAKERITSU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_KAKERITSU_FROM_UchSaKensaku)); } } } private decimal? _mITSUMORI_KAKERITSU_FROM_UchSaKensaku;

        /// <summary>
        /// 見積掛率TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KAKERITSU_TO_UchSaKensaku { get { return this._mITSUMORI_KAKERITSU_TO_UchSaKensaku; } set { if (value != this._mITSUMORI_KAKERITSU_TO_UchSaKensaku) { this._mITSUMORI_KAKERITSU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_KAKERITSU_TO_UchSaKensaku)); } } } private decimal? _mITSUMORI_KAKERITSU_TO_UchSaKensaku;

        /// <summary>
        /// 見積金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KINGAKU_FROM_UchSaKensaku { get { return this._mITSUMORI_KINGAKU_FROM_UchSaKensaku; } set { if (value != this._mITSUMORI_KINGAKU_FROM_UchSaKensaku) { this._mITSUMORI_KINGAKU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_KINGAKU_FROM_UchSaKensaku)); } } } private decimal? _mITSUMORI_KINGAKU_FROM_UchSaKensaku;

        /// <summary>
        /// 見積金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_KINGAKU_TO_UchSaKensaku { get { return this._mITSUMORI_KINGAKU_TO_UchSaKensaku; } set { if (value != this._mITSUMORI_KINGAKU_TO_UchSaKensaku) { this._mITSUMORI_KINGAKU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_KINGAKU_TO_UchSaKensaku)); } } } private decimal? _mITSUMORI_KINGAKU_TO_UchSaKensaku;

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public string MITSUMORI_NO { get { return this._mitsumori_no; } set { if (value != this._mitsumori_no) { this._mitsumori_no = value; this.OnPropertyChanged(nameof(MITSUMORI_NO)); } } } private string _mitsumori_no;

        /// <summary>
        /// 見積数量FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_SURYO_FROM_UchSaKensaku { get { return this._mITSUMORI_SURYO_FROM_UchSaKensaku; } set { if (value != this._mITSUMORI_SURYO_FROM_UchSaKensaku) { this._mITSUMORI_SURYO_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_SURYO_FROM_UchSaKensaku)); } } } private decimal? _mITSUMORI_SURYO_FROM_UchSaKensaku;

        /// <summary>
        /// 見積数量TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_SURYO_TO_UchSaKensaku { get { return this._mITSUMORI_SURYO_TO_UchSaKensaku; } set { if (value != this._mITSUMORI_SURYO_TO_UchSaKensaku) { this._mITSUMORI_SURYO_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_SURYO_TO_UchSaKensaku)); } } } private decimal? _mITSUMORI_SURYO_TO_UchSaKensaku;

        /// <summary>
        /// 見積TAB
        /// </summary>
        [DataMember]
        public string MITSUMORI_TAB { get { return this._mitsumori_tab; } set { if (value != this._mitsumori_tab) { this._mitsumori_tab = value; this.OnPropertyChanged(nameof(MITSUMORI_TAB)); } } } private string _mitsumori_tab;

        /// <summary>
        /// 見積単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string MITSUMORI_TANI_CD_UchSaKensaku { get { return this._mITSUMORI_TANI_CD_UchSaKensaku; } set { if (value != this._mITSUMORI_TANI_CD_UchSaKensaku) { this._mITSUMORI_TANI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_TANI_CD_UchSaKensaku)); } } } private string _mITSUMORI_TANI_CD_UchSaKensaku;

        /// <summary>
        /// 見積単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_TANKA_FROM_UchSaKensaku { get { return this._mITSUMORI_TANKA_FROM_UchSaKensaku; } set { if (value != this._mITSUMORI_TANKA_FROM_UchSaKensaku) { this._mITSUMORI_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_TANKA_FROM_UchSaKensaku)); } } } private decimal? _mITSUMORI_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// 見積単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? MITSUMORI_TANKA_TO_UchSaKensaku { get { return this._mITSUMORI_TANKA_TO_UchSaKensaku; } set { if (value != this._mITSUMORI_TANKA_TO_UchSaKensaku) { this._mITSUMORI_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(MITSUMORI_TANKA_TO_UchSaKensaku)); } } } private decimal? _mITSUMORI_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// 見積年月日FROM
        /// </summary>
        [DataMember]
        public string MITSUMORI_YMD_FROM { get { return this._mitsumori_ymd_from; } set { if (value != this._mitsumori_ymd_from) { this._mitsumori_ymd_from = value; this.OnPropertyChanged(nameof(MITSUMORI_YMD_FROM)); } } } private string _mitsumori_ymd_from;

        /// <summary>
        /// 見積年月日TO
        /// </summary>
        [DataMember]
        public string MITSUMORI_YMD_TO { get { return this._mitsumori_ymd_to; } set { if (value != this._mitsumori_ymd_to) { this._mitsumori_ymd_to = value; this.OnPropertyChanged(nameof(MITSUMORI_YMD_TO)); } } } private string _mitsumori_ymd_to;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// MSTKUMIAWASE部材フラグ
        /// </summary>
        [DataMember]
        public bool MST_KUMIAWASE_BUZAI_FLG { get { return this._mst_kumiawase_buzai_flg; } set { if (value != this._mst_kumiawase_buzai_flg) { this._mst_kumiawase_buzai_flg = value; this.OnPropertyChanged(nameof(MST_KUMIAWASE_BUZAI_FLG)); } } } private bool _mst_kumiawase_buzai_flg;

        /// <summary>
        /// MST定掛率コード（マスタの定掛率コード）
        /// </summary>
        [DataMember]
        public string MST_TEI_KAKERITSU_CD { get { return this._mst_tei_kakeritsu_cd; } set { if (value != this._mst_tei_kakeritsu_cd) { this._mst_tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(MST_TEI_KAKERITSU_CD)); } } } private string _mst_tei_kakeritsu_cd;

        /// <summary>
        /// NAIGAI区分
        /// </summary>
        [DataMember]
        public int? NAIGAI_KBN { get { return this._naigai_kbn; } set { if (value != this._naigai_kbn) { this._naigai_kbn = value; this.OnPropertyChanged(nameof(NAIGAI_KBN)); } } } private int? _naigai_kbn;

        /// <summary>
        /// NAIGAI区分名称
        /// </summary>
        [DataMember]
        public string NAIGAI_KBN_NM { get { return this._naigai_kbn_nm; } set { if (value != this._naigai_kbn_nm) { this._naigai_kbn_nm = value; this.OnPropertyChanged(nameof(NAIGAI_KBN_NM)); } } } private string _naigai_kbn_nm;

        /// <summary>
        /// NOHIN年月日FROM
        /// </summary>
        [DataMember]
        public string NOHIN_YMD_FROM { get { return this._nohin_ymd_from; } set { if (value != this._nohin_ymd_from) { this._nohin_ymd_from = value; this.OnPropertyChanged(nameof(NOHIN_YMD_FROM)); } } } private string _nohin_ymd_from;

        /// <summary>
        /// NOHIN年月日TO
        /// </summary>
        [DataMember]
        public string NOHIN_YMD_TO { get { return this._nohin_ymd_to; } set { if (value != this._nohin_ymd_to) { this._nohin_ymd_to = value; this.OnPropertyChanged(nameof(NOHIN_YMD_TO)); } } } private string _nohin_ymd_to;

        /// <summary>
        /// NOUSYO区分
        /// </summary>
        [DataMember]
        public string NOUSYO_KBN { get { return this._nousyo_kbn; } set { if (value != this._nousyo_kbn) { this._nousyo_kbn = value; this.OnPropertyChanged(nameof(NOUSYO_KBN)); } } } private string _nousyo_kbn;

        /// <summary>
        /// NOUSYOPG区分
        /// </summary>
        [DataMember]
        public string NOUSYO_PG_KBN { get { return this._nousyo_pg_kbn; } set { if (value != this._nousyo_pg_kbn) { this._nousyo_pg_kbn = value; this.OnPropertyChanged(nameof(NOUSYO_PG_KBN)); } } } private string _nousyo_pg_kbn;

        /// <summary>
        /// NYUKASAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string NYUKASAKI_CD_UchSaKensaku { get { return this._nYUKASAKI_CD_UchSaKensaku; } set { if (value != this._nYUKASAKI_CD_UchSaKensaku) { this._nYUKASAKI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(NYUKASAKI_CD_UchSaKensaku)); } } } private string _nYUKASAKI_CD_UchSaKensaku;

        /// <summary>
        /// NYURYOKU日付
        /// </summary>
        [DataMember]
        public string NYURYOKU_DATE { get { return this._nyuryoku_date; } set { if (value != this._nyuryoku_date) { this._nyuryoku_date = value; this.OnPropertyChanged(nameof(NYURYOKU_DATE)); } } } private string _nyuryoku_date;

        /// <summary>
        /// OYAKO区分
        /// </summary>
        [DataMember]
        public bool OYAKO_KBN { get { return this._oyako_kbn; } set { if (value != this._oyako_kbn) { this._oyako_kbn = value; this.OnPropertyChanged(nameof(OYAKO_KBN)); } } } private bool _oyako_kbn;

        /// <summary>
        /// 親表示No
        /// </summary>
        [DataMember]
        public int? OYA_DISP_NO { get { return this._oya_disp_no; } set { if (value != this._oya_disp_no) { this._oya_disp_no = value; this.OnPropertyChanged(nameof(OYA_DISP_NO)); } } } private int? _oya_disp_no;

        /// <summary>
        /// 親仮明細No
        /// </summary>
        [DataMember]
        public long? OYA_KARI_MEISAI_NO { get { return this._oya_kari_meisai_no; } set { if (value != this._oya_kari_meisai_no) { this._oya_kari_meisai_no = value; this.OnPropertyChanged(nameof(OYA_KARI_MEISAI_NO)); } } } private long? _oya_kari_meisai_no;

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public long? OYA_MEISAI_NO { get { return this._oya_meisai_no; } set { if (value != this._oya_meisai_no) { this._oya_meisai_no = value; this.OnPropertyChanged(nameof(OYA_MEISAI_NO)); } } } private long? _oya_meisai_no;

        /// <summary>
        /// 親No
        /// </summary>
        [DataMember]
        public int? OYA_NO { get { return this._oya_no; } set { if (value != this._oya_no) { this._oya_no = value; this.OnPropertyChanged(nameof(OYA_NO)); } } } private int? _oya_no;

        /// <summary>
        /// PAGENoUchSaKensaku
        /// </summary>
        [DataMember]
        public string PAGE_NO_UchSaKensaku { get { return this._pAGE_NO_UchSaKensaku; } set { if (value != this._pAGE_NO_UchSaKensaku) { this._pAGE_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(PAGE_NO_UchSaKensaku)); } } } private string _pAGE_NO_UchSaKensaku;

        /// <summary>
        /// PARENTNo
        /// </summary>
        [DataMember]
        public int? PARENT_NO { get { return this._parent_no; } set { if (value != this._parent_no) { this._parent_no = value; this.OnPropertyChanged(nameof(PARENT_NO)); } } } private int? _parent_no;

        /// <summary>
        /// PICNo
        /// </summary>
        [DataMember]
        public int? PIC_NO { get { return this._pic_no; } set { if (value != this._pic_no) { this._pic_no = value; this.OnPropertyChanged(nameof(PIC_NO)); } } } private int? _pic_no;

        /// <summary>
        /// PREFECTUREコードFROM
        /// </summary>
        [DataMember]
        public string PREFECTURE_CD_FROM { get { return this._prefecture_cd_from; } set { if (value != this._prefecture_cd_from) { this._prefecture_cd_from = value; this.OnPropertyChanged(nameof(PREFECTURE_CD_FROM)); } } } private string _prefecture_cd_from;

        /// <summary>
        /// PREFECTUREコードTO
        /// </summary>
        [DataMember]
        public string PREFECTURE_CD_TO { get { return this._prefecture_cd_to; } set { if (value != this._prefecture_cd_to) { this._prefecture_cd_to = value; this.OnPropertyChanged(nameof(PREFECTURE_CD_TO)); } } } private string _prefecture_cd_to;

        /// <summary>
        /// PREFECTUREコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string PREFECTURE_CD_UchSaKensaku { get { return this._pREFECTURE_CD_UchSaKensaku; } set { if (value != this._pREFECTURE_CD_UchSaKensaku) { this._pREFECTURE_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(PREFECTURE_CD_UchSaKensaku)); } } } private string _pREFECTURE_CD_UchSaKensaku;

        /// <summary>
        /// PRINTYEARMONTHTXT
        /// </summary>
        [DataMember]
        public string PRINT_YEAR_MONTH_TXT { get { return this._print_year_month_txt; } set { if (value != this._print_year_month_txt) { this._print_year_month_txt = value; this.OnPropertyChanged(nameof(PRINT_YEAR_MONTH_TXT)); } } } private string _print_year_month_txt;

        /// <summary>
        /// PRINT年月日FROM
        /// </summary>
        [DataMember]
        public string PRINT_YMD_FROM { get { return this._print_ymd_from; } set { if (value != this._print_ymd_from) { this._print_ymd_from = value; this.OnPropertyChanged(nameof(PRINT_YMD_FROM)); } } } private string _print_ymd_from;

        /// <summary>
        /// PRINT年月日TO
        /// </summary>
        [DataMember]
        public string PRINT_YMD_TO { get { return this._print_ymd_to; } set { if (value != this._print_ymd_to) { this._print_ymd_to = value; this.OnPropertyChanged(nameof(PRINT_YMD_TO)); } } } private string _print_ymd_to;

        /// <summary>
        /// PRTKINTOWARI区分
        /// </summary>
        [DataMember]
        public string PRT_KINTOWARI_KBN { get { return this._prt_kintowari_kbn; } set { if (value != this._prt_kintowari_kbn) { this._prt_kintowari_kbn = value; this.OnPropertyChanged(nameof(PRT_KINTOWARI_KBN)); } } } private string _prt_kintowari_kbn;

        /// <summary>
        /// REFVERSIONNo
        /// </summary>
        [DataMember]
        public int? REF_VERSION_NO { get { return this._ref_version_no; } set { if (value != this._ref_version_no) { this._ref_version_no = value; this.OnPropertyChanged(nameof(REF_VERSION_NO)); } } } private int? _ref_version_no;

        /// <summary>
        /// REMARK摘要
        /// </summary>
        [DataMember]
        public string REMARK_TEKIYO { get { return this._remark_tekiyo; } set { if (value != this._remark_tekiyo) { this._remark_tekiyo = value; this.OnPropertyChanged(nameof(REMARK_TEKIYO)); } } } private string _remark_tekiyo;

        /// <summary>
        /// REPRECNo
        /// </summary>
        [DataMember]
        public int? REP_REC_NO { get { return this._rep_rec_no; } set { if (value != this._rep_rec_no) { this._rep_rec_no = value; this.OnPropertyChanged(nameof(REP_REC_NO)); } } } private int? _rep_rec_no;

        /// <summary>
        /// 労災事業区分 (null: 区分なし)
        /// </summary>
        [DataMember]
        public int? ROSAI_JIGYO_KBN { get { return this._rosai_jigyo_kbn; } set { if (value != this._rosai_jigyo_kbn) { this._rosai_jigyo_kbn = value; this.OnPropertyChanged(nameof(ROSAI_JIGYO_KBN)); } } } private int? _rosai_jigyo_kbn;

        /// <summary>
        /// ROSAIHOKENフラグ
        /// </summary>
        [DataMember]
        public bool? ROSAIHOKEN_FLG { get { return this._rosaihoken_flg; } set { if (value != this._rosaihoken_flg) { this._rosaihoken_flg = value; this.OnPropertyChanged(nameof(ROSAIHOKEN_FLG)); } } } private bool? _rosaihoken_flg;

        /// <summary>
        /// ROSAIHOKENRT
        /// </summary>
        [DataMember]
        public decimal? ROSAIHOKEN_RT { get { return this._rosaihoken_rt; } set { if (value != this._rosaihoken_rt) { this._rosaihoken_rt = value; this.OnPropertyChanged(nameof(ROSAIHOKEN_RT)); } } } private decimal? _rosaihoken_rt;

        /// <summary>
        /// ROUNDフラグ
        /// </summary>
        [DataMember]
        public bool ROUND_FLG { get { return this._round_flg; } set { if (value != this._round_flg) { this._round_flg = value; this.OnPropertyChanged(nameof(ROUND_FLG)); } } } private bool _round_flg;

        /// <summary>
        /// 行No
        /// </summary>
        [DataMember]
        public int? ROW_NO { get { return this._row_no; } set { if (value != this._row_no) { this._row_no = value; this.OnPropertyChanged(nameof(ROW_NO)); } } } private int? _row_no;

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
        /// SAIYOGYOSHA区分
        /// </summary>
        [DataMember]
        public int? SAIYOGYOSHA_KBN { get { return this._saiyogyosha_kbn; } set { if (value != this._saiyogyosha_kbn) { this._saiyogyosha_kbn = value; this.OnPropertyChanged(nameof(SAIYOGYOSHA_KBN)); } } } private int? _saiyogyosha_kbn;

        /// <summary>
        /// SAIHIHYOJIフラグ
        /// </summary>
        [DataMember]
        public bool? SAI_HIHYOJI_FLG { get { return this._sai_hihyoji_flg; } set { if (value != this._sai_hihyoji_flg) { this._sai_hihyoji_flg = value; this.OnPropertyChanged(nameof(SAI_HIHYOJI_FLG)); } } } private bool? _sai_hihyoji_flg;

        /// <summary>
        /// SATEIKAKERT
        /// </summary>
        [DataMember]
        public string SATEI_KAKE_RT { get { return this._satei_kake_rt; } set { if (value != this._satei_kake_rt) { this._satei_kake_rt = value; this.OnPropertyChanged(nameof(SATEI_KAKE_RT)); } } } private string _satei_kake_rt;

        /// <summary>
        /// SATEITN
        /// </summary>
        [DataMember]
        public string SATEI_TN { get { return this._satei_tn; } set { if (value != this._satei_tn) { this._satei_tn = value; this.OnPropertyChanged(nameof(SATEI_TN)); } } } private string _satei_tn;

        /// <summary>
        /// SEIKYUSAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string SEIKYUSAKI_CD_UchSaKensaku { get { return this._sEIKYUSAKI_CD_UchSaKensaku; } set { if (value != this._sEIKYUSAKI_CD_UchSaKensaku) { this._sEIKYUSAKI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(SEIKYUSAKI_CD_UchSaKensaku)); } } } private string _sEIKYUSAKI_CD_UchSaKensaku;

        /// <summary>
        /// SEKEISU
        /// </summary>
        [DataMember]
        public decimal? SEKEI_SU { get { return this._sekei_su; } set { if (value != this._sekei_su) { this._sekei_su = value; this.OnPropertyChanged(nameof(SEKEI_SU)); } } } private decimal? _sekei_su;

        /// <summary>
        /// SEKEISUKEISANSHIKI
        /// </summary>
        [DataMember]
        public string SEKEI_SU_KEISANSHIKI { get { return this._sekei_su_keisanshiki; } set { if (value != this._sekei_su_keisanshiki) { this._sekei_su_keisanshiki = value; this.OnPropertyChanged(nameof(SEKEI_SU_KEISANSHIKI)); } } } private string _sekei_su_keisanshiki;

        /// <summary>
        /// SEKEISUSHOSUKETA
        /// </summary>
        [DataMember]
        public int? SEKEI_SU_SHOSU_KETA { get { return this._sekei_su_shosu_keta; } set { if (value != this._sekei_su_shosu_keta) { this._sekei_su_shosu_keta = value; this.OnPropertyChanged(nameof(SEKEI_SU_SHOSU_KETA)); } } } private int? _sekei_su_shosu_keta;

        /// <summary>
        /// SEKOコード
        /// </summary>
        [DataMember]
        public string SEKO_CD { get { return this._seko_cd; } set { if (value != this._seko_cd) { this._seko_cd = value; this.OnPropertyChanged(nameof(SEKO_CD)); } } } private string _seko_cd;

        /// <summary>
        /// SEKO名称
        /// </summary>
        [DataMember]
        public string SEKO_NM { get { return this._seko_nm; } set { if (value != this._seko_nm) { this._seko_nm = value; this.OnPropertyChanged(nameof(SEKO_NM)); } } } private string _seko_nm;

        /// <summary>
        /// SEQNo
        /// </summary>
        [DataMember]
        public int? SEQ_NO { get { return this._seq_no; } set { if (value != this._seq_no) { this._seq_no = value; this.OnPropertyChanged(nameof(SEQ_NO)); } } } private int? _seq_no;

        /// <summary>
        /// SHIIRE年月日FROM
        /// </summary>
        [DataMember]
        public string SHIIRE_YMD_FROM { get { return this._shiire_ymd_from; } set { if (value != this._shiire_ymd_from) { this._shiire_ymd_from = value; this.OnPropertyChanged(nameof(SHIIRE_YMD_FROM)); } } } private string _shiire_ymd_from;

        /// <summary>
        /// SHIIRE年月日TO
        /// </summary>
        [DataMember]
        public string SHIIRE_YMD_TO { get { return this._shiire_ymd_to; } set { if (value != this._shiire_ymd_to) { this._shiire_ymd_to = value; this.OnPropertyChanged(nameof(SHIIRE_YMD_TO)); } } } private string _shiire_ymd_to;

        /// <summary>
        /// SHITAMI明細区分
        /// </summary>
        [DataMember]
        public int? SHITAMI_MEISAI_KBN { get { return this._shitami_meisai_kbn; } set { if (value != this._shitami_meisai_kbn) { this._shitami_meisai_kbn = value; this.OnPropertyChanged(nameof(SHITAMI_MEISAI_KBN)); } } } private int? _shitami_meisai_kbn;

        /// <summary>
        /// SHOHINコードFROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string SHOHIN_CD_FROM_NO_UchSaKensaku { get { return this._sHOHIN_CD_FROM_NO_UchSaKensaku; } set { if (value != this._sHOHIN_CD_FROM_NO_UchSaKensaku) { this._sHOHIN_CD_FROM_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(SHOHIN_CD_FROM_NO_UchSaKensaku)); } } } private string _sHOHIN_CD_FROM_NO_UchSaKensaku;

        /// <summary>
        /// SHOHINコードTONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string SHOHIN_CD_TO_NO_UchSaKensaku { get { return this._sHOHIN_CD_TO_NO_UchSaKensaku; } set { if (value != this._sHOHIN_CD_TO_NO_UchSaKensaku) { this._sHOHIN_CD_TO_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(SHOHIN_CD_TO_NO_UchSaKensaku)); } } } private string _sHOHIN_CD_TO_NO_UchSaKensaku;

        /// <summary>
        /// SHOHINコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string SHOHIN_CD_UchSaKensaku { get { return this._sHOHIN_CD_UchSaKensaku; } set { if (value != this._sHOHIN_CD_UchSaKensaku) { this._sHOHIN_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(SHOHIN_CD_UchSaKensaku)); } } } private string _sHOHIN_CD_UchSaKensaku;

        /// <summary>
        /// SHOKEI区分
        /// </summary>
        [DataMember]
        public int SHOKEI_KBN { get { return this._shokei_kbn; } set { if (value != this._shokei_kbn) { this._shokei_kbn = value; this.OnPropertyChanged(nameof(SHOKEI_KBN)); } } } private int _shokei_kbn;

        /// <summary>
        /// SHUCHO
        /// </summary>
        [DataMember]
        public decimal? SHUCHO { get { return this._shucho; } set { if (value != this._shucho) { this._shucho = value; this.OnPropertyChanged(nameof(SHUCHO)); } } } private decimal? _shucho;

        /// <summary>
        /// 集計1コードTXT
        /// </summary>
        [DataMember]
        public string SHUKEI_1_CODE_TXT { get { return this._shukei_1_code_txt; } set { if (value != this._shukei_1_code_txt) { this._shukei_1_code_txt = value; this.OnPropertyChanged(nameof(SHUKEI_1_CODE_TXT)); } } } private string _shukei_1_code_txt;

        /// <summary>
        /// 集計範囲
        /// </summary>
        [DataMember]
        public string SHUKEI_HANI { get { return this._shukei_hani; } set { if (value != this._shukei_hani) { this._shukei_hani = value; this.OnPropertyChanged(nameof(SHUKEI_HANI)); } } } private string _shukei_hani;

        /// <summary>
        /// 集計区分
        /// </summary>
        [DataMember]
        public string SHUKEI_KBN { get { return this._shukei_kbn; } set { if (value != this._shukei_kbn) { this._shukei_kbn = value; this.OnPropertyChanged(nameof(SHUKEI_KBN)); } } } private string _shukei_kbn;

        /// <summary>
        /// SIGYOUコード
        /// </summary>
        [DataMember]
        public string SIGYOU_CD { get { return this._sigyou_cd; } set { if (value != this._sigyou_cd) { this._sigyou_cd = value; this.OnPropertyChanged(nameof(SIGYOU_CD)); } } } private string _sigyou_cd;

        /// <summary>
        /// SOZAIKIKI区分
        /// </summary>
        [DataMember]
        public int? SOZAI_KIKI_KBN { get { return this._sozai_kiki_kbn; } set { if (value != this._sozai_kiki_kbn) { this._sozai_kiki_kbn = value; this.OnPropertyChanged(nameof(SOZAI_KIKI_KBN)); } } } private int? _sozai_kiki_kbn;

        /// <summary>
        /// SOZAIKIKI区分名称
        /// </summary>
        [DataMember]
        public string SOZAI_KIKI_KBN_NM { get { return this._sozai_kiki_kbn_nm; } set { if (value != this._sozai_kiki_kbn_nm) { this._sozai_kiki_kbn_nm = value; this.OnPropertyChanged(nameof(SOZAI_KIKI_KBN_NM)); } } } private string _sozai_kiki_kbn_nm;

        /// <summary>
        /// SUCHI1
        /// </summary>
        [DataMember]
        public decimal? SUCHI_1 { get { return this._suchi_1; } set { if (value != this._suchi_1) { this._suchi_1 = value; this.OnPropertyChanged(nameof(SUCHI_1)); } } } private decimal? _suchi_1;

        /// <summary>
        /// SUCHI2
        /// </summary>
        [DataMember]
        public decimal? SUCHI_2 { get { return this._suchi_2; } set { if (value != this._suchi_2) { this._suchi_2 = value; this.OnPropertyChanged(nameof(SUCHI_2)); } } } private decimal? _suchi_2;

        /// <summary>
        /// SUCHI3
        /// </summary>
        [DataMember]
        public decimal? SUCHI_3 { get { return this._suchi_3; } set { if (value != this._suchi_3) { this._suchi_3 = value; this.OnPropertyChanged(nameof(SUCHI_3)); } } } private decimal? _suchi_3;

        /// <summary>
        /// SUCHI4
        /// </summary>
        [DataMember]
        public decimal? SUCHI_4 { get { return this._suchi_4; } set { if (value != this._suchi_4) { this._suchi_4 = value; this.OnPropertyChanged(nameof(SUCHI_4)); } } } private decimal? _suchi_4;

        /// <summary>
        /// SUCHI5
        /// </summary>
        [DataMember]
        public decimal? SUCHI_5 { get { return this._suchi_5; } set { if (value != this._suchi_5) { this._suchi_5 = value; this.OnPropertyChanged(nameof(SUCHI_5)); } } } private decimal? _suchi_5;

        /// <summary>
        /// SUNPO1
        /// </summary>
        [DataMember]
        public string SUNPO_1 { get { return this._sunpo_1; } set { if (value != this._sunpo_1) { this._sunpo_1 = value; this.OnPropertyChanged(nameof(SUNPO_1)); } } } private string _sunpo_1;

        /// <summary>
        /// SUNPO2
        /// </summary>
        [DataMember]
        public string SUNPO_2 { get { return this._sunpo_2; } set { if (value != this._sunpo_2) { this._sunpo_2 = value; this.OnPropertyChanged(nameof(SUNPO_2)); } } } private string _sunpo_2;

        /// <summary>
        /// SUNPO3
        /// </summary>
        [DataMember]
        public string SUNPO_3 { get { return this._sunpo_3; } set { if (value != this._sunpo_3) { this._sunpo_3 = value; this.OnPropertyChanged(nameof(SUNPO_3)); } } } private string _sunpo_3;

        /// <summary>
        /// 数量FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? SURYO_FROM_UchSaKensaku { get { return this._sURYO_FROM_UchSaKensaku; } set { if (value != this._sURYO_FROM_UchSaKensaku) { this._sURYO_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(SURYO_FROM_UchSaKensaku)); } } } private decimal? _sURYO_FROM_UchSaKensaku;

        /// <summary>
        /// 数量TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? SURYO_TO_UchSaKensaku { get { return this._sURYO_TO_UchSaKensaku; } set { if (value != this._sURYO_TO_UchSaKensaku) { this._sURYO_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(SURYO_TO_UchSaKensaku)); } } } private decimal? _sURYO_TO_UchSaKensaku;

        /// <summary>
        /// SYODANステータスコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string SYODAN_STATUS_CD_UchSaKensaku { get { return this._sYODAN_STATUS_CD_UchSaKensaku; } set { if (value != this._sYODAN_STATUS_CD_UchSaKensaku) { this._sYODAN_STATUS_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(SYODAN_STATUS_CD_UchSaKensaku)); } } } private string _sYODAN_STATUS_CD_UchSaKensaku;

        /// <summary>
        /// TEHAISAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string TEHAISAKI_CD_UchSaKensaku { get { return this._tEHAISAKI_CD_UchSaKensaku; } set { if (value != this._tEHAISAKI_CD_UchSaKensaku) { this._tEHAISAKI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(TEHAISAKI_CD_UchSaKensaku)); } } } private string _tEHAISAKI_CD_UchSaKensaku;

        /// <summary>
        /// TEIKAKEISANSHIKI
        /// </summary>
        [DataMember]
        public string TEIKA_KEISANSHIKI { get { return this._teika_keisanshiki; } set { if (value != this._teika_keisanshiki) { this._teika_keisanshiki = value; this.OnPropertyChanged(nameof(TEIKA_KEISANSHIKI)); } } } private string _teika_keisanshiki;

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get { return this._teika_kg; } set { if (value != this._teika_kg) { this._teika_kg = value; this.OnPropertyChanged(nameof(TEIKA_KG)); } } } private decimal? _teika_kg;

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get { return this._tei_kakeritsu_cd; } set { if (value != this._tei_kakeritsu_cd) { this._tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_CD)); } } } private string _tei_kakeritsu_cd;

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_NM { get { return this._tei_kakeritsu_nm; } set { if (value != this._tei_kakeritsu_nm) { this._tei_kakeritsu_nm = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_NM)); } } } private string _tei_kakeritsu_nm;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// TORIHIKISAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string TORIHIKISAKI_CD_UchSaKensaku { get { return this._tORIHIKISAKI_CD_UchSaKensaku; } set { if (value != this._tORIHIKISAKI_CD_UchSaKensaku) { this._tORIHIKISAKI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(TORIHIKISAKI_CD_UchSaKensaku)); } } } private string _tORIHIKISAKI_CD_UchSaKensaku;

        /// <summary>
        /// TORIKOMIGAIBU部材コード
        /// </summary>
        [DataMember]
        public string TORIKOMI_GAIBU_BUZAI_CD { get { return this._torikomi_gaibu_buzai_cd; } set { if (value != this._torikomi_gaibu_buzai_cd) { this._torikomi_gaibu_buzai_cd = value; this.OnPropertyChanged(nameof(TORIKOMI_GAIBU_BUZAI_CD)); } } } private string _torikomi_gaibu_buzai_cd;

        /// <summary>
        /// TORIKOMIGAIBUSYSTEM区分
        /// </summary>
        [DataMember]
        public int? TORIKOMI_GAIBU_SYSTEM_KBN { get { return this._torikomi_gaibu_system_kbn; } set { if (value != this._torikomi_gaibu_system_kbn) { this._torikomi_gaibu_system_kbn = value; this.OnPropertyChanged(nameof(TORIKOMI_GAIBU_SYSTEM_KBN)); } } } private int? _torikomi_gaibu_system_kbn;

        /// <summary>
        /// TYOTATSUSAKIコードUchSaKensaku
        /// </summary>
        [DataMember]
        public string TYOTATSUSAKI_CD_UchSaKensaku { get { return this._tYOTATSUSAKI_CD_UchSaKensaku; } set { if (value != this._tYOTATSUSAKI_CD_UchSaKensaku) { this._tYOTATSUSAKI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(TYOTATSUSAKI_CD_UchSaKensaku)); } } } private string _tYOTATSUSAKI_CD_UchSaKensaku;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// UKEWATASHI年月日FROM
        /// </summary>
        [DataMember]
        public string UKEWATASHI_YMD_FROM { get { return this._ukewatashi_ymd_from; } set { if (value != this._ukewatashi_ymd_from) { this._ukewatashi_ymd_from = value; this.OnPropertyChanged(nameof(UKEWATASHI_YMD_FROM)); } } } private string _ukewatashi_ymd_from;

        /// <summary>
        /// UKEWATASHI年月日TO
        /// </summary>
        [DataMember]
        public string UKEWATASHI_YMD_TO { get { return this._ukewatashi_ymd_to; } set { if (value != this._ukewatashi_ymd_to) { this._ukewatashi_ymd_to = value; this.OnPropertyChanged(nameof(UKEWATASHI_YMD_TO)); } } } private string _ukewatashi_ymd_to;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private string _update_dt;

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get { return this._update_login_id; } set { if (value != this._update_login_id) { this._update_login_id = value; this.OnPropertyChanged(nameof(UPDATE_LOGIN_ID)); } } } private string _update_login_id;

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get { return this._update_pg; } set { if (value != this._update_pg) { this._update_pg = value; this.OnPropertyChanged(nameof(UPDATE_PG)); } } } private string _update_pg;

        /// <summary>
        /// URIAGE日付FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string URIAGE_DATE_FROM_UchSaKensaku { get { return this._uRIAGE_DATE_FROM_UchSaKensaku; } set { if (value != this._uRIAGE_DATE_FROM_UchSaKensaku) { this._uRIAGE_DATE_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(URIAGE_DATE_FROM_UchSaKensaku)); } } } private string _uRIAGE_DATE_FROM_UchSaKensaku;

        /// <summary>
        /// URIAGE金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? URIAGE_KINGAKU_FROM_UchSaKensaku { get { return this._uRIAGE_KINGAKU_FROM_UchSaKensaku; } set { if (value != this._uRIAGE_KINGAKU_FROM_UchSaKensaku) { this._uRIAGE_KINGAKU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(URIAGE_KINGAKU_FROM_UchSaKensaku)); } } } private decimal? _uRIAGE_KINGAKU_FROM_UchSaKensaku;

        /// <summary>
        /// URIAGE金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? URIAGE_KINGAKU_TO_UchSaKensaku { get { return this._uRIAGE_KINGAKU_TO_UchSaKensaku; } set { if (value != this._uRIAGE_KINGAKU_TO_UchSaKensaku) { this._uRIAGE_KINGAKU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(URIAGE_KINGAKU_TO_UchSaKensaku)); } } } private decimal? _uRIAGE_KINGAKU_TO_UchSaKensaku;

        /// <summary>
        /// URIAGE単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? URIAGE_TANKA_FROM_UchSaKensaku { get { return this._uRIAGE_TANKA_FROM_UchSaKensaku; } set { if (value != this._uRIAGE_TANKA_FROM_UchSaKensaku) { this._uRIAGE_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(URIAGE_TANKA_FROM_UchSaKensaku)); } } } private decimal? _uRIAGE_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// URIAGE単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? URIAGE_TANKA_TO_UchSaKensaku { get { return this._uRIAGE_TANKA_TO_UchSaKensaku; } set { if (value != this._uRIAGE_TANKA_TO_UchSaKensaku) { this._uRIAGE_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(URIAGE_TANKA_TO_UchSaKensaku)); } } } private decimal? _uRIAGE_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE1EDAFROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE1_EDA_FROM_NO_UchSaKensaku { get { return this._uSER_CODE1_EDA_FROM_NO_UchSaKensaku; } set { if (value != this._uSER_CODE1_EDA_FROM_NO_UchSaKensaku) { this._uSER_CODE1_EDA_FROM_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE1_EDA_FROM_NO_UchSaKensaku)); } } } private string _uSER_CODE1_EDA_FROM_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE1EDATONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE1_EDA_TO_NO_UchSaKensaku { get { return this._uSER_CODE1_EDA_TO_NO_UchSaKensaku; } set { if (value != this._uSER_CODE1_EDA_TO_NO_UchSaKensaku) { this._uSER_CODE1_EDA_TO_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE1_EDA_TO_NO_UchSaKensaku)); } } } private string _uSER_CODE1_EDA_TO_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE1FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE1_FROM_NO_UchSaKensaku { get { return this._uSER_CODE1_FROM_NO_UchSaKensaku; } set { if (value != this._uSER_CODE1_FROM_NO_UchSaKensaku) { this._uSER_CODE1_FROM_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE1_FROM_NO_UchSaKensaku)); } } } private string _uSER_CODE1_FROM_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE1TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE1_TO_NO_UchSaKensaku { get { return this._uSER_CODE1_TO_NO_UchSaKensaku; } set { if (value != this._uSER_CODE1_TO_NO_UchSaKensaku) { this._uSER_CODE1_TO_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE1_TO_NO_UchSaKensaku)); } } } private string _uSER_CODE1_TO_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE1TXT
        /// </summary>
        [DataMember]
        public string USER_CODE1_TXT { get { return this._user_code1_txt; } set { if (value != this._user_code1_txt) { this._user_code1_txt = value; this.OnPropertyChanged(nameof(USER_CODE1_TXT)); } } } private string _user_code1_txt;

        /// <summary>
        /// ユーザーCODE2FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE2_FROM_NO_UchSaKensaku { get { return this._uSER_CODE2_FROM_NO_UchSaKensaku; } set { if (value != this._uSER_CODE2_FROM_NO_UchSaKensaku) { this._uSER_CODE2_FROM_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE2_FROM_NO_UchSaKensaku)); } } } private string _uSER_CODE2_FROM_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE2TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE2_TO_NO_UchSaKensaku { get { return this._uSER_CODE2_TO_NO_UchSaKensaku; } set { if (value != this._uSER_CODE2_TO_NO_UchSaKensaku) { this._uSER_CODE2_TO_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE2_TO_NO_UchSaKensaku)); } } } private string _uSER_CODE2_TO_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE2TXT
        /// </summary>
        [DataMember]
        public string USER_CODE2_TXT { get { return this._user_code2_txt; } set { if (value != this._user_code2_txt) { this._user_code2_txt = value; this.OnPropertyChanged(nameof(USER_CODE2_TXT)); } } } private string _user_code2_txt;

        /// <summary>
        /// ユーザーCODE3FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE3_FROM_NO_UchSaKensaku { get { return this._uSER_CODE3_FROM_NO_UchSaKensaku; } set { if (value != this._uSER_CODE3_FROM_NO_UchSaKensaku) { this._uSER_CODE3_FROM_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE3_FROM_NO_UchSaKensaku)); } } } private string _uSER_CODE3_FROM_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE3TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE3_TO_NO_UchSaKensaku { get { return this._uSER_CODE3_TO_NO_UchSaKensaku; } set { if (value != this._uSER_CODE3_TO_NO_UchSaKensaku) { this._uSER_CODE3_TO_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE3_TO_NO_UchSaKensaku)); } } } private string _uSER_CODE3_TO_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE3TXT
        /// </summary>
        [DataMember]
        public string USER_CODE3_TXT { get { return this._user_code3_txt; } set { if (value != this._user_code3_txt) { this._user_code3_txt = value; this.OnPropertyChanged(nameof(USER_CODE3_TXT)); } } } private string _user_code3_txt;

        /// <summary>
        /// ユーザーCODE4FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE4_FROM_NO_UchSaKensaku { get { return this._uSER_CODE4_FROM_NO_UchSaKensaku; } set { if (value != this._uSER_CODE4_FROM_NO_UchSaKensaku) { this._uSER_CODE4_FROM_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE4_FROM_NO_UchSaKensaku)); } } } private string _uSER_CODE4_FROM_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE4TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE4_TO_NO_UchSaKensaku { get { return this._uSER_CODE4_TO_NO_UchSaKensaku; } set { if (value != this._uSER_CODE4_TO_NO_UchSaKensaku) { this._uSER_CODE4_TO_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE4_TO_NO_UchSaKensaku)); } } } private string _uSER_CODE4_TO_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE4TXT
        /// </summary>
        [DataMember]
        public string USER_CODE4_TXT { get { return this._user_code4_txt; } set { if (value != this._user_code4_txt) { this._user_code4_txt = value; this.OnPropertyChanged(nameof(USER_CODE4_TXT)); } } } private string _user_code4_txt;

        /// <summary>
        /// ユーザーCODE5FROMNoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE5_FROM_NO_UchSaKensaku { get { return this._uSER_CODE5_FROM_NO_UchSaKensaku; } set { if (value != this._uSER_CODE5_FROM_NO_UchSaKensaku) { this._uSER_CODE5_FROM_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE5_FROM_NO_UchSaKensaku)); } } } private string _uSER_CODE5_FROM_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE5TONoUchSaKensaku
        /// </summary>
        [DataMember]
        public string USER_CODE5_TO_NO_UchSaKensaku { get { return this._uSER_CODE5_TO_NO_UchSaKensaku; } set { if (value != this._uSER_CODE5_TO_NO_UchSaKensaku) { this._uSER_CODE5_TO_NO_UchSaKensaku = value; this.OnPropertyChanged(nameof(USER_CODE5_TO_NO_UchSaKensaku)); } } } private string _uSER_CODE5_TO_NO_UchSaKensaku;

        /// <summary>
        /// ユーザーCODE5TXT
        /// </summary>
        [DataMember]
        public string USER_CODE5_TXT { get { return this._user_code5_txt; } set { if (value != this._user_code5_txt) { this._user_code5_txt = value; this.OnPropertyChanged(nameof(USER_CODE5_TXT)); } } } private string _user_code5_txt;

        /// <summary>
        /// ユーザー表示No
        /// </summary>
        [DataMember]
        public int? USER_DISP_NO { get { return this._user_disp_no; } set { if (value != this._user_disp_no) { this._user_disp_no = value; this.OnPropertyChanged(nameof(USER_DISP_NO)); } } } private int? _user_disp_no;

        /// <summary>
        /// ユーザーLASTTS
        /// </summary>
        [DataMember]
        public DateTime USER_LAST_TS { get { return this._user_last_ts; } set { if (value != this._user_last_ts) { this._user_last_ts = value; this.OnPropertyChanged(nameof(USER_LAST_TS)); } } } private DateTime _user_last_ts;

        /// <summary>
        /// VERSIONNo
        /// </summary>
        [DataMember]
        public int? VERSION_NO { get { return this._version_no; } set { if (value != this._version_no) { this._version_no = value; this.OnPropertyChanged(nameof(VERSION_NO)); } } } private int? _version_no;

        /// <summary>
        /// YAKAN名称
        /// </summary>
        [DataMember]
        public string YAKAN_NM { get { return this._yakan_nm; } set { if (value != this._yakan_nm) { this._yakan_nm = value; this.OnPropertyChanged(nameof(YAKAN_NM)); } } } private string _yakan_nm;

        /// <summary>
        /// YAKANWARIMASHIRT
        /// </summary>
        [DataMember]
        public decimal? YAKAN_WARIMASHI_RT { get { return this._yakan_warimashi_rt; } set { if (value != this._yakan_warimashi_rt) { this._yakan_warimashi_rt = value; this.OnPropertyChanged(nameof(YAKAN_WARIMASHI_RT)); } } } private decimal? _yakan_warimashi_rt;

        /// <summary>
        /// YOBI0コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI0_CD_UchSaKensaku { get { return this._yOBI0_CD_UchSaKensaku; } set { if (value != this._yOBI0_CD_UchSaKensaku) { this._yOBI0_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI0_CD_UchSaKensaku)); } } } private string _yOBI0_CD_UchSaKensaku;

        /// <summary>
        /// YOBI1コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI1_CD_UchSaKensaku { get { return this._yOBI1_CD_UchSaKensaku; } set { if (value != this._yOBI1_CD_UchSaKensaku) { this._yOBI1_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI1_CD_UchSaKensaku)); } } } private string _yOBI1_CD_UchSaKensaku;

        /// <summary>
        /// YOBI2コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI2_CD_UchSaKensaku { get { return this._yOBI2_CD_UchSaKensaku; } set { if (value != this._yOBI2_CD_UchSaKensaku) { this._yOBI2_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI2_CD_UchSaKensaku)); } } } private string _yOBI2_CD_UchSaKensaku;

        /// <summary>
        /// YOBI3コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI3_CD_UchSaKensaku { get { return this._yOBI3_CD_UchSaKensaku; } set { if (value != this._yOBI3_CD_UchSaKensaku) { this._yOBI3_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI3_CD_UchSaKensaku)); } } } private string _yOBI3_CD_UchSaKensaku;

        /// <summary>
        /// YOBI4コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI4_CD_UchSaKensaku { get { return this._yOBI4_CD_UchSaKensaku; } set { if (value != this._yOBI4_CD_UchSaKensaku) { this._yOBI4_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI4_CD_UchSaKensaku)); } } } private string _yOBI4_CD_UchSaKensaku;

        /// <summary>
        /// YOBI5コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI5_CD_UchSaKensaku { get { return this._yOBI5_CD_UchSaKensaku; } set { if (value != this._yOBI5_CD_UchSaKensaku) { this._yOBI5_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI5_CD_UchSaKensaku)); } } } private string _yOBI5_CD_UchSaKensaku;

        /// <summary>
        /// YOBI6コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI6_CD_UchSaKensaku { get { return this._yOBI6_CD_UchSaKensaku; } set { if (value != this._yOBI6_CD_UchSaKensaku) { this._yOBI6_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI6_CD_UchSaKensaku)); } } } private string _yOBI6_CD_UchSaKensaku;

        /// <summary>
        /// YOBI7コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI7_CD_UchSaKensaku { get { return this._yOBI7_CD_UchSaKensaku; } set { if (value != this._yOBI7_CD_UchSaKensaku) { this._yOBI7_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI7_CD_UchSaKensaku)); } } } private string _yOBI7_CD_UchSaKensaku;

        /// <summary>
        /// YOBI8コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI8_CD_UchSaKensaku { get { return this._yOBI8_CD_UchSaKensaku; } set { if (value != this._yOBI8_CD_UchSaKensaku) { this._yOBI8_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI8_CD_UchSaKensaku)); } } } private string _yOBI8_CD_UchSaKensaku;

        /// <summary>
        /// YOBI9コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOBI9_CD_UchSaKensaku { get { return this._yOBI9_CD_UchSaKensaku; } set { if (value != this._yOBI9_CD_UchSaKensaku) { this._yOBI9_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOBI9_CD_UchSaKensaku)); } } } private string _yOBI9_CD_UchSaKensaku;

        /// <summary>
        /// 予算金額FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? YOSAN_KINGAKU_FROM_UchSaKensaku { get { return this._yOSAN_KINGAKU_FROM_UchSaKensaku; } set { if (value != this._yOSAN_KINGAKU_FROM_UchSaKensaku) { this._yOSAN_KINGAKU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOSAN_KINGAKU_FROM_UchSaKensaku)); } } } private decimal? _yOSAN_KINGAKU_FROM_UchSaKensaku;

        /// <summary>
        /// 予算金額TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? YOSAN_KINGAKU_TO_UchSaKensaku { get { return this._yOSAN_KINGAKU_TO_UchSaKensaku; } set { if (value != this._yOSAN_KINGAKU_TO_UchSaKensaku) { this._yOSAN_KINGAKU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOSAN_KINGAKU_TO_UchSaKensaku)); } } } private decimal? _yOSAN_KINGAKU_TO_UchSaKensaku;

        /// <summary>
        /// 予算RATITUFROMUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOSAN_RATITU_FROM_UchSaKensaku { get { return this._yOSAN_RATITU_FROM_UchSaKensaku; } set { if (value != this._yOSAN_RATITU_FROM_UchSaKensaku) { this._yOSAN_RATITU_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOSAN_RATITU_FROM_UchSaKensaku)); } } } private string _yOSAN_RATITU_FROM_UchSaKensaku;

        /// <summary>
        /// 予算RATITUTOUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOSAN_RATITU_TO_UchSaKensaku { get { return this._yOSAN_RATITU_TO_UchSaKensaku; } set { if (value != this._yOSAN_RATITU_TO_UchSaKensaku) { this._yOSAN_RATITU_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOSAN_RATITU_TO_UchSaKensaku)); } } } private string _yOSAN_RATITU_TO_UchSaKensaku;

        /// <summary>
        /// 予算単位コードUchSaKensaku
        /// </summary>
        [DataMember]
        public string YOSAN_TANI_CD_UchSaKensaku { get { return this._yOSAN_TANI_CD_UchSaKensaku; } set { if (value != this._yOSAN_TANI_CD_UchSaKensaku) { this._yOSAN_TANI_CD_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOSAN_TANI_CD_UchSaKensaku)); } } } private string _yOSAN_TANI_CD_UchSaKensaku;

        /// <summary>
        /// 予算単価FROMUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? YOSAN_TANKA_FROM_UchSaKensaku { get { return this._yOSAN_TANKA_FROM_UchSaKensaku; } set { if (value != this._yOSAN_TANKA_FROM_UchSaKensaku) { this._yOSAN_TANKA_FROM_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOSAN_TANKA_FROM_UchSaKensaku)); } } } private decimal? _yOSAN_TANKA_FROM_UchSaKensaku;

        /// <summary>
        /// 予算単価TOUchSaKensaku
        /// </summary>
        [DataMember]
        public decimal? YOSAN_TANKA_TO_UchSaKensaku { get { return this._yOSAN_TANKA_TO_UchSaKensaku; } set { if (value != this._yOSAN_TANKA_TO_UchSaKensaku) { this._yOSAN_TANKA_TO_UchSaKensaku = value; this.OnPropertyChanged(nameof(YOSAN_TANKA_TO_UchSaKensaku)); } } } private decimal? _yOSAN_TANKA_TO_UchSaKensaku;

        /// <summary>
        /// YOTOコード
        /// </summary>
        [DataMember]
        public string YOTO_CD { get { return this._yoto_cd; } set { if (value != this._yoto_cd) { this._yoto_cd = value; this.OnPropertyChanged(nameof(YOTO_CD)); } } } private string _yoto_cd;

        /// <summary>
        /// YOTO名称
        /// </summary>
        [DataMember]
        public string YOTO_NM { get { return this._yoto_nm; } set { if (value != this._yoto_nm) { this._yoto_nm = value; this.OnPropertyChanged(nameof(YOTO_NM)); } } } private string _yoto_nm;

        /// <summary>
        /// ZAN数量
        /// </summary>
        [DataMember]
        public decimal? ZAN_SURYO { get { return this._zan_suryo; } set { if (value != this._zan_suryo) { this._zan_suryo = value; this.OnPropertyChanged(nameof(ZAN_SURYO)); } } } private decimal? _zan_suryo;

        /// <summary>
        /// グループ区分
        /// </summary>
        [DataMember]
        public int GROUP_KBN { get { return this._group_kbn; } set { if (value != this._group_kbn) { this._group_kbn = value; this.OnPropertyChanged(nameof(GROUP_KBN)); } } } private int _group_kbn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOMeisaiInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiInf(object source)
        {
            // With a null source nothing is copied, and the row keeps its defaults. Strings and
            // nullable members stay null, bool members are false, int and short members are 0, and
            // USER_LAST_TS is DateTime.MinValue. This matches the parameterless constructor.
            if (source != null)
            {
                // The source is typed as object, so another UdtIOMeisaiInf or any other type can
                // be passed. Only the properties DataObjectProperty.CopyProperties carries over
                // are filled, and everything else keeps the defaults described above.
                // GetMeisaiInfo relies on this constructor to produce its copy.
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 親明細の情報を、客扱い明細を集める親明細として写して返します（この明細は変えない）。
        /// </summary>
        /// <param name="kyakuMeisaiList">客扱い明細</param>
        /// <param name="meisaiDetail">明細詳細</param>
        /// <param name="kohiDetail">工費詳細</param>
        public UdtIOMeisaiInf GetMeisaiInfo(IEnumerable<UdtIOMeisaiInf> kyakuMeisaiList, IEnumerable<UdtIOMeisaiDetail> meisaiDetail = null, IEnumerable<UdtIOKohiDetail> kohiDetail = null)
        {
            // The result is a new instance filled from this row through the copy constructor, so
            // this row's own fields are left as they were. Assigning a property on the returned
            // object sets that object's field, not this one's. The body builds the result from
            // this row alone; kyakuMeisaiList, meisaiDetail and kohiDetail do not enter into it.
            return new UdtIOMeisaiInf(this);
        }

        /// <summary>
        /// 名前で示すプロパティに入力値を設定します。
        /// </summary>
        /// <param name="propertyName">プロパティ名（列名）</param>
        /// <param name="value">入力値</param>
        /// <returns>設定前の値の文字列</returns>
        public string SetPropertyValue(string propertyName, string value)
        {
            // The property is chosen by the column name in propertyName and receives the input
            // string value. The object DataObjectProperty.SetValue returns is kept in before, and
            // it becomes the string this method hands back.
            object before = DataObjectProperty.SetValue(this, propertyName, value);
            // A null before maps to null rather than calling ToString on it, which would throw a
            // NullReferenceException. That covers an int? or string that held no value. Any other
            // value is turned into text by its own ToString. For example, a bool true gives
            // "True", and a decimal gives its digits formatted by the current culture.
            return before == null ? null : before.ToString();
        }
    }
}
