/*
 * Holds the header state of an estimate for data binding: rounding codes, display totals, discount
 * and target amounts, and option-specific figures, each raising PropertyChanged only when its
 * value differs. The discount and target amounts are mirrored into whichever of BukenSeteiDetail,
 * UchiwakeDetail or MeisaiDetail is current, and assigning one of those clears the other two, so
 * at most one is held at a time. The four decimal option-12 amounts are mirrored both ways with
 * matching fields of BukenInf. The panel passed to the constructor supplies the switch and
 * calculator used when the discount and target amounts change, so it must be present before those
 * amounts are set.
 */
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010 見積入力の見積ヘッダ(施設情報&金額)
    /// </summary>
    public class E010_MitsumoriHeader : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter passes the property name explicitly; the CallerMemberName default only
        /// fills it for a call without an argument from inside a member. Nothing is raised when no
        /// handler is attached.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// パネル
        /// </summary>
        E010_MitsumoriPanel panel { get; set; }

        /// <summary>
        /// 粗利率（表示用の文字列、基準が 0 の時は null）
        /// </summary>
        string _arariRitsu;
        /// <summary>
        /// This and the other string totals and rates are plain bindable slots: they store whatever
        /// text is assigned, with no formatting or rounding, and notify only when the text differs
        /// by ordinal comparison.
        /// </summary>
        public string ARARI_RITSU
        {
            get { return this._arariRitsu; }
            set
            {
                if (value != _arariRitsu)
                {
                    _arariRitsu = value;
                    OnPropertyChanged("ARARI_RITSU");
                }
            }
        }

        /// <summary>
        /// 端数調整方法
        /// </summary>
        string _hasuChoseiCd;
        /// <summary>
        /// HasuChoseiCd is the code handed to AdjustNumeric when NEBIKI_KG or MOKUHYO_KG change, so
        /// it has to be set before those amounts; changing it later does not re-adjust amounts
        /// already stored.
        /// </summary>
        public string HasuChoseiCd
        {
            get { return this._hasuChoseiCd; }
            set
            {
                if (value != _hasuChoseiCd)
                {
                    _hasuChoseiCd = value;
                    OnPropertyChanged("HasuChoseiCd");
                }
            }
        }

        /// <summary>
        /// 金額端数調整方法
        /// </summary>
        string _kinHasuChoseiCd;
        /// <summary>
        /// Only stored, notified and cleared; nothing in this class reads it.
        /// </summary>
        public string KinHasuChoseiCd
        {
            get { return this._kinHasuChoseiCd; }
            set
            {
                if (value != _kinHasuChoseiCd)
                {
                    _kinHasuChoseiCd = value;
                    OnPropertyChanged("KinHasuChoseiCd");
                }
            }
        }

        /// <summary>
        /// 建設情報
        /// </summary>
        UdtIOBukenSeteiDetail _BukenSeteiDetail;
        public UdtIOBukenSeteiDetail BukenSeteiDetail
        {
            get { return this._BukenSeteiDetail; }
            set
            {
                if (value != _BukenSeteiDetail)
                {
                    this._BukenSeteiDetail = value;
                    // The other two details are cleared through their backing fields, without
                    // their setters, so at most one detail is current and no change notice is
                    // raised for the two that were dropped.
                    this._UchiwakeDetail = null;
                    this._MeisaiDetail = null;
                    if (_BukenSeteiDetail != null)
                    {
                        // The amounts go through the NEBIKI_KG and MOKUHYO_KG setters, so they are
                        // adjusted, and because this detail is now the current one an adjusted
                        // value is written back into it. Example: if the detail holds 1234.5 and
                        // AdjustNumeric returns 1234, header and detail both end with 1234 and a
                        // non-empty UPDATE_CD becomes "U". If the detail's amount equals the
                        // header's old one, the setter skips and no adjustment happens.
                        this.NEBIKI_KG = _BukenSeteiDetail.NEBIKI_KG;
                        this.MOKUHYO_KG = _BukenSeteiDetail.MOKUHYO_KG;
                    }
                    else
                    {
                        // With no detail the amounts are reset to null so values from the previous
                        // detail are not left showing; no detail receives them.
                        this.NEBIKI_KG = null;
                        this.MOKUHYO_KG = null;
                    }
                    OnPropertyChanged("BukenSeteiDetail");
                }
            }
        }

        /// <summary>
        /// 内訳情報
        /// </summary>
        UdtIOUchiwakeDetail _UchiwakeDetail;
        public UdtIOUchiwakeDetail UchiwakeDetail
        {
            get { return this._UchiwakeDetail; }
            set
            {
                if (value != _UchiwakeDetail)
                {
                    // Same pattern as BukenSeteiDetail: the other two details are dropped first,
                    // so the amount setters below can only write into this one.
                    this._BukenSeteiDetail = null;
                    this._UchiwakeDetail = value;
                    this._MeisaiDetail = null;
                    if (_UchiwakeDetail != null)
                    {
                        this.NEBIKI_KG = _UchiwakeDetail.NEBIKI_KG;
                        this.MOKUHYO_KG = _UchiwakeDetail.MOKUHYO_KG;
                    }
                    else
                    {
                        this.NEBIKI_KG = null;
                        this.MOKUHYO_KG = null;
                    }
                    OnPropertyChanged("UchiwakeDetail");
                }
            }
        }

        /// <summary>
        /// 明細情報
        /// </summary>
        UdtIOMeisaiDetail _MeisaiDetail;
        public UdtIOMeisaiDetail MeisaiDetail
        {
            get { return this._MeisaiDetail; }
            set
            {
                if (value != _MeisaiDetail)
                {
                    // Same pattern again; after this only MeisaiDetail can receive the amounts
                    // pushed by NEBIKI_KG and MOKUHYO_KG.
                    this._BukenSeteiDetail = null;
                    this._UchiwakeDetail = null;
                    this._MeisaiDetail = value;
                    if (_MeisaiDetail != null)
                    {
                        this.NEBIKI_KG = _MeisaiDetail.NEBIKI_KG;
                        this.MOKUHYO_KG = _MeisaiDetail.MOKUHYO_KG;
                    }
                    else
                    {
                        this.NEBIKI_KG = null;
                        this.MOKUHYO_KG = null;
                    }
                    OnPropertyChanged("MeisaiDetail");
                }
            }
        }

        /// <summary>
        /// 丁張区分(旧計算書から1hで丁張り計作成した時に見積に登録する)
        /// </summary>
        int? _MOTO_TEI_KBN;
        /// <summary>
        /// Only stored and notified; this class neither reads it nor resets it in Clear.
        /// </summary>
        public int? MOTO_TEI_KBN
        {
            get { return this._MOTO_TEI_KBN; }
            set
            {
                if (value != _MOTO_TEI_KBN)
                {
                    _MOTO_TEI_KBN = value;
                    OnPropertyChanged("MOTO_TEI_KBN");
                }
            }
        }

        /// <summary>
        /// 総合計
        /// </summary>
        string _SO_GOKEI;
        public string SO_GOKEI
        {
            get { return this._SO_GOKEI; }
            set
            {
                if (value != _SO_GOKEI)
                {
                    _SO_GOKEI = value;
                    OnPropertyChanged("SO_GOKEI");
                }
            }
        }

        /// <summary>
        /// 回送計
        /// </summary>
        string _KAISO_KEI;
        public string KAISO_KEI
        {
            get { return this._KAISO_KEI; }
            set
            {
                if (value != _KAISO_KEI)
                {
                    _KAISO_KEI = value;
                    OnPropertyChanged("KAISO_KEI");
                }
            }
        }

        /// <summary>
        /// 回招回計
        /// </summary>
        string _KAISO_KAI_KEI;
        public string KAISO_KAI_KEI
        {
            get { return this._KAISO_KAI_KEI; }
            set
            {
                if (value != _KAISO_KAI_KEI)
                {
                    _KAISO_KAI_KEI = value;
                    OnPropertyChanged("KAISO_KAI_KEI");
                }
            }
        }

        /// <summary>
        /// 差額
        /// </summary>
        string _SAGAKU;
        public string SAGAKU
        {
            get { return this._SAGAKU; }
            set
            {
                if (value != _SAGAKU)
                {
                    _SAGAKU = value;
                    OnPropertyChanged("SAGAKU");
                }
            }
        }

        /// <summary>
        /// 値引金額
        /// </summary>
        decimal? _NEBIKI_KG;
        public decimal? NEBIKI_KG
        {
            get { return this._NEBIKI_KG; }
            set
            {
                if (value != _NEBIKI_KG)
                {
                    // Requires panel to be set, which only the constructor taking a panel does.
                    // When CanInputTankaDegit is false the value goes through AdjustNumeric with
                    // the current HasuChoseiCd; otherwise it is stored exactly as given.
                    if (!panel.CanInputTankaDegit)
                    {
                        _NEBIKI_KG = panel.MitsumoriCalc.HasuKeisan.AdjustNumeric(value, this.HasuChoseiCd);
                    }
                    else
                    {
                        _NEBIKI_KG = value;
                    }

                    // The stored, possibly adjusted, value is pushed into the first non-null
                    // detail, checked in the order BukenSeteiDetail, UchiwakeDetail, MeisaiDetail;
                    // as the detail setters keep only one non-null, at most one receives it. With
                    // none set the value stays only in the header.
                    if (this.BukenSeteiDetail != null)
                    {
                        if (this.BukenSeteiDetail.NEBIKI_KG != this.NEBIKI_KG)
                        {
                            this.BukenSeteiDetail.NEBIKI_KG = this.NEBIKI_KG;
                            // The detail is written only when its amount actually differs, and
                            // UPDATE_CD is then overwritten with "U" only when it already holds
                            // some text; a null or empty code is left as it is.
                            if (!string.IsNullOrEmpty(this.BukenSeteiDetail.UPDATE_CD))
                            {
                                this.BukenSeteiDetail.UPDATE_CD = "U";
                            }
                        }
                    }
                    else if (this.UchiwakeDetail != null)
                    {
                        if (this.UchiwakeDetail.NEBIKI_KG != this.NEBIKI_KG)
                        {
                            this.UchiwakeDetail.NEBIKI_KG = this.NEBIKI_KG;
                            if (!string.IsNullOrEmpty(this.UchiwakeDetail.UPDATE_CD))
                            {
                                this.UchiwakeDetail.UPDATE_CD = "U";
                            }
                        }
                    }
                    else if (this.MeisaiDetail != null)
                    {
                        if(this.MeisaiDetail.NEBIKI_KG != this.NEBIKI_KG)
                        {
                            this.MeisaiDetail.NEBIKI_KG = this.NEBIKI_KG;
                            if (!string.IsNullOrEmpty(this.MeisaiDetail.UPDATE_CD))
                            {
                                this.MeisaiDetail.UPDATE_CD = "U";
                            }
                        }
                    }

                    // The notice is raised after the detail has been updated, so handlers see
                    // header and detail holding the same amount.
                    OnPropertyChanged("NEBIKI_KG");
                }
            }
        }

        /// <summary>
        /// 値引単価の読み取り専用フラグ(UI部品で表示制御できない為、フィールドで管理しメモ書きでバインドする、値変更通知はIsReadOnly～)
        /// </summary>
        bool? _NEBIKI_KG_READONLY;
        /// <summary>
        /// Both read-only flags start as true in each constructor; nothing in this class changes
        /// them afterwards.
        /// </summary>
        public bool? NEBIKI_KG_READONLY
        {
            get { return this._NEBIKI_KG_READONLY; }
            set
            {
                if (value != _NEBIKI_KG_READONLY)
                {
                    _NEBIKI_KG_READONLY = value;
                    OnPropertyChanged("NEBIKI_KG_READONLY");
                }
            }
        }

        /// <summary>
        /// 目標掛金額
        /// </summary>
        decimal? _MOKUHYO_KG;
        public decimal? MOKUHYO_KG
        {
            get { return this._MOKUHYO_KG; }
            set
            {
                // Mirrors NEBIKI_KG step for step: the same panel requirement and adjustment with
                // HasuChoseiCd, the same push into the one current detail, and the same "U"
                // marking of a non-empty UPDATE_CD.
                if (value != _MOKUHYO_KG)
                {
                    if (!panel.CanInputTankaDegit)
                    {
                        _MOKUHYO_KG = panel.MitsumoriCalc.HasuKeisan.AdjustNumeric(value, this.HasuChoseiCd);
                    }
                    else
                    {
                        _MOKUHYO_KG = value;
                    }

                    if (this.BukenSeteiDetail != null)
                    {
                        if (this.BukenSeteiDetail.MOKUHYO_KG != this.MOKUHYO_KG)
                        {
                            this.BukenSeteiDetail.MOKUHYO_KG = this.MOKUHYO_KG;
                            if (!string.IsNullOrEmpty(this.BukenSeteiDetail.UPDATE_CD))
                            {
                                this.BukenSeteiDetail.UPDATE_CD = "U";
                            }
                        }
                    }
                    else if (this.UchiwakeDetail != null)
                    {
                        if (this.UchiwakeDetail.MOKUHYO_KG != this.MOKUHYO_KG)
                        {
                            this.UchiwakeDetail.MOKUHYO_KG = this.MOKUHYO_KG;
                            if (!string.IsNullOrEmpty(this.UchiwakeDetail.UPDATE_CD))
                            {
                                this.UchiwakeDetail.UPDATE_CD = "U";
                            }
                        }
                    }
                    else if (this.MeisaiDetail != null)
                    {
                        if (this.MeisaiDetail.MOKUHYO_KG != this.MOKUHYO_KG)
                        {
                            this.MeisaiDetail.MOKUHYO_KG = this.MOKUHYO_KG;
                            if (!string.IsNullOrEmpty(this.MeisaiDetail.UPDATE_CD))
                            {
                                this.MeisaiDetail.UPDATE_CD = "U";
                            }
                        }
                    }

                    OnPropertyChanged("MOKUHYO_KG");
                }
            }
        }

        /// <summary>
        /// 目標掛金額単価の読み取り専用フラグ(UI部品で表示制御できない為、フィールドで管理しメモ書きでバインドする、値変更通知はIsReadOnly～)
        /// </summary>
        bool? _MOKUHYO_KG_READONLY;
        public bool? MOKUHYO_KG_READONLY
        {
            get { return this._MOKUHYO_KG_READONLY; }
            set
            {
                if (value != _MOKUHYO_KG_READONLY)
                {
                    _MOKUHYO_KG_READONLY = value;
                    OnPropertyChanged("MOKUHYO_KG_READONLY");
                }
            }
        }

        /// <summary>
        /// 原場管理費(オプション:6％適用)
        /// </summary>
        string _GENBAKANRIHI_OPCD6;
        /// <summary>
        /// The option-6 figures are display strings only, with no link to BukenInf or to any
        /// detail.
        /// </summary>
        public string GENBAKANRIHI_OPCD6
        {
            get { return this._GENBAKANRIHI_OPCD6; }
            set
            {
                if (value != _GENBAKANRIHI_OPCD6)
                {
                    _GENBAKANRIHI_OPCD6 = value;
                    OnPropertyChanged("GENBAKANRIHI_OPCD6");
                }
            }
        }

        /// <summary>
        /// 原場管理費の累積(オプション:6％適用)
        /// </summary>
        string _GENBAKANRISUM_OPCD6;
        public string GENBAKANRISUM_OPCD6
        {
            get { return this._GENBAKANRISUM_OPCD6; }
            set
            {
                if (value != _GENBAKANRISUM_OPCD6)
                {
                    _GENBAKANRISUM_OPCD6 = value;
                    OnPropertyChanged("GENBAKANRISUM_OPCD6");
                }
            }
        }

        /// <summary>
        /// 粗利益(オプション:6％適用)
        /// </summary>
        string _SONEKIGAKU_OPCD6;
        public string SONEKIGAKU_OPCD6
        {
            get { return this._SONEKIGAKU_OPCD6; }
            set
            {
                if (value != _SONEKIGAKU_OPCD6)
                {
                    _SONEKIGAKU_OPCD6 = value;
                    OnPropertyChanged("SONEKIGAKU_OPCD6");
                }
            }
        }

        /// <summary>
        /// 粗利率(オプション:6％適用)
        /// </summary>
        string _SONEKIRITSU_OPCD6;
        public string SONEKIRITSU_OPCD6
        {
            get { return this._SONEKIRITSU_OPCD6; }
            set
            {
                if (value != _SONEKIRITSU_OPCD6)
                {
                    _SONEKIRITSU_OPCD6 = value;
                    OnPropertyChanged("SONEKIRITSU_OPCD6");
                }
            }
        }

        /// <summary>
        /// 原価ー値引前(オプション:12％適用)
        /// </summary>
        string _GENKA_NEBIKIMAE_OPC12;
        public string GENKA_NEBIKIMAE_OPC12
        {
            get { return this._GENKA_NEBIKIMAE_OPC12; }
            set
            {
                if (value != _GENKA_NEBIKIMAE_OPC12)
                {
                    _GENKA_NEBIKIMAE_OPC12 = value;
                    OnPropertyChanged("GENKA_NEBIKIMAE_OPC12");
                }
            }
        }

        /// <summary>
        /// 税抜金額_計(オプション:12％適用)
        /// </summary>
        string _ZEIGAKU_KEI_OPC12;
        public string ZEIGAKU_KEI_OPC12
        {
            get { return this._ZEIGAKU_KEI_OPC12; }
            set
            {
                if (value != _ZEIGAKU_KEI_OPC12)
                {
                    _ZEIGAKU_KEI_OPC12 = value;
                    OnPropertyChanged("ZEIGAKU_KEI_OPC12");
                }
            }
        }

        /// <summary>
        /// 値引金額_計(オプション:12％適用)
        /// </summary>
        string _NEBIKI_KEI_OPC12;
        public string NEBIKI_KEI_OPC12
        {
            get { return this._NEBIKI_KEI_OPC12; }
            set
            {
                if (value != _NEBIKI_KEI_OPC12)
                {
                    _NEBIKI_KEI_OPC12 = value;
                    OnPropertyChanged("NEBIKI_KEI_OPC12");
                }
            }
        }

        /// <summary>
        /// 諸経費(オプション:12％適用)
        /// </summary>
        decimal? _SHOKEIHI_OPC12;
        public decimal? SHOKEIHI_OPC12
        {
            get { return this._SHOKEIHI_OPC12; }
            set
            {
                if (value != _SHOKEIHI_OPC12)
                {
                    _SHOKEIHI_OPC12 = value;
                    // Written back to BukenInf.SOKATSU_MOKUHYOARARI_KG only when BukenInf is
                    // present and its value differs; the check ends the round trip when BukenInf's
                    // own setter feeds this property. Option-12 amounts are not adjusted.
                    if (this.BukenInf != null && this.BukenInf.SOKATSU_MOKUHYOARARI_KG != this.SHOKEIHI_OPC12)
                    {
                        this.BukenInf.SOKATSU_MOKUHYOARARI_KG = this._SHOKEIHI_OPC12;
                    }
                    OnPropertyChanged("SHOKEIHI_OPC12");
                }
            }
        }

        /// <summary>
        /// 原場管理費(オプション:12％適用)
        /// </summary>
        decimal? _GENBAKANRIHI_OPC12;
        public decimal? GENBAKANRIHI_OPC12
        {
            get { return this._GENBAKANRIHI_OPC12; }
            set
            {
                if (value != _GENBAKANRIHI_OPC12)
                {
                    _GENBAKANRIHI_OPC12 = value;
                    // Same write-back rule, paired with BukenInf.SOKATSU_TEKIN_TANKA_1.
                    if (this.BukenInf != null && this.BukenInf.SOKATSU_TEKIN_TANKA_1 != this.GENBAKANRIHI_OPC12)
                    {
                        this.BukenInf.SOKATSU_TEKIN_TANKA_1 = this._GENBAKANRIHI_OPC12;
                    }
                    OnPropertyChanged("GENBAKANRIHI_OPC12");
                }
            }
        }

        /// <summary>
        /// コンクリート床掘(オプション:12％適用)
        /// </summary>
        decimal? _SONOTA_OPC12;
        public decimal? SONOTA_OPC12
        {
            get { return this._SONOTA_OPC12; }
            set
            {
                if (value != _SONOTA_OPC12)
                {
                    _SONOTA_OPC12 = value;
                    // Same write-back rule, paired with BukenInf.SOKATSU_CONCRETE_TANKA_1.
                    if (this.BukenInf != null && this.BukenInf.SOKATSU_CONCRETE_TANKA_1 != this.SONOTA_OPC12)
                    {
                        this.BukenInf.SOKATSU_CONCRETE_TANKA_1 = this._SONOTA_OPC12;
                    }
                    OnPropertyChanged("SONOTA_OPC12");
                }
            }
        }

        /// <summary>
        /// 値引(オプション:12％適用)
        /// </summary>
        decimal? _NEBIKI_OPC12;
        public decimal? NEBIKI_OPC12
        {
            get { return this._NEBIKI_OPC12; }
            set
            {
                if (value != _NEBIKI_OPC12)
                {
                    _NEBIKI_OPC12 = value;
                    // Same write-back rule, paired with BukenInf.SOKATSU_KATAWAKU_TANKA_1.
                    if (this.BukenInf != null && this.BukenInf.SOKATSU_KATAWAKU_TANKA_1 != this.NEBIKI_OPC12)
                    {
                        this.BukenInf.SOKATSU_KATAWAKU_TANKA_1 = this._NEBIKI_OPC12;
                    }
                    OnPropertyChanged("NEBIKI_OPC12");
                }
            }
        }

        /// <summary>
        /// 粗利率(オプション:12％適用)
        /// </summary>
        string _ARARIRITSU_OPC12;
        public string ARARIRITSU_OPC12
        {
            get { return this._ARARIRITSU_OPC12; }
            set
            {
                if (value != _ARARIRITSU_OPC12)
                {
                    _ARARIRITSU_OPC12 = value;
                    OnPropertyChanged("ARARIRITSU_OPC12");
                }
            }
        }

        /// <summary>
        /// 物件情報
        /// </summary>
        UdtBukenInf _BukenInf;
        public UdtBukenInf BukenInf
        {
            get { return this._BukenInf; }
            set
            {
                if (value != _BukenInf)
                {
                    this._BukenInf = value;
                    // The four amounts are assigned only after _BukenInf holds the new object, so
                    // each setter's write-back check compares BukenInf against the value it was
                    // just given and writes nothing back.
                    if (_BukenInf != null)
                    {
                        this.SHOKEIHI_OPC12 = _BukenInf.SOKATSU_MOKUHYOARARI_KG;
                        this.GENBAKANRIHI_OPC12 = _BukenInf.SOKATSU_TEKIN_TANKA_1;
                        this.SONOTA_OPC12 = _BukenInf.SOKATSU_CONCRETE_TANKA_1;
                        this.NEBIKI_OPC12 = _BukenInf.SOKATSU_KATAWAKU_TANKA_1;
                    }
                    else
                    {
                        // With a null BukenInf the amounts are reset to null and, having no object
                        // to write to, stay only in this header.
                        this.SHOKEIHI_OPC12 = null;
                        this.GENBAKANRIHI_OPC12 = null;
                        this.SONOTA_OPC12 = null;
                        this.NEBIKI_OPC12 = null;
                    }
                    OnPropertyChanged("BukenInf");
                }
            }
        }

        /// <summary>
        /// The NEBIKI_KG and MOKUHYO_KG setters read panel, so on an instance made here those
        /// amounts must not change, either directly or through a detail setter whose amounts differ
        /// from the current ones.
        /// </summary>
        public E010_MitsumoriHeader()
        {
            this.NEBIKI_KG_READONLY = true;
            this.MOKUHYO_KG_READONLY = true;
        }

        /// <summary>
        /// The panel is kept for the amount setters, which read its CanInputTankaDegit switch and
        /// its MitsumoriCalc.HasuKeisan calculator.
        /// </summary>
        public E010_MitsumoriHeader(E010_MitsumoriPanel pnl)
        {
            panel = pnl;
            this.NEBIKI_KG_READONLY = true;
            this.MOKUHYO_KG_READONLY = true;
        }

        /// <summary>
        /// Resets the codes, totals, current detail and the two amounts; ARARI_RITSU, MOTO_TEI_KBN,
        /// the read-only flags, the option figures and BukenInf keep their values.
        /// </summary>
        public void Clear()
        {
            this.HasuChoseiCd = null;
            this.KinHasuChoseiCd = null;
            // These two details are cleared through their fields, so no change notice is raised
            // for them.
            this._BukenSeteiDetail = null;
            this._UchiwakeDetail = null;
            // The MeisaiDetail setter resets the amounts only when a MeisaiDetail was current; if
            // it was already null the setter does nothing, which is why the amounts are also
            // cleared below.
            this.MeisaiDetail = null;
            this.KAISO_KEI = null;
            this.KAISO_KAI_KEI = null;
            this.SAGAKU = null;
            this.SO_GOKEI = null;
            // All details are null by now, so the null amounts are written into no detail.
            // HasuChoseiCd is already null, so when adjustment applies AdjustNumeric receives a
            // null code.
            this.NEBIKI_KG = null;
            this.MOKUHYO_KG = null;
        }
    }
}
