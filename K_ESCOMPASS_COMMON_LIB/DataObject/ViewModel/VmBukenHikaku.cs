/*
 * Holds one display row as a flat set of bindable properties: string columns, object-typed value
 * columns, nullable bool flags paired with some of those columns, an int result flag, twelve int
 * koumokuColor slots, eight nullable koumokuFlg slots and one nested UdtReadMeisaiHikaku. Every
 * property has the same shape: a private backing field, a getter that returns it, and a setter
 * that stores the value and then calls OnPropertyChanged with the property's name. Nothing here
 * computes or checks values. The class only keeps state and announces changes, and every property
 * is a DataMember, so the whole row goes through DataContract serialization.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 物件Hikaku (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmBukenHikaku : KViewModelBase
    {
        /// <summary>
        /// String columns start as null, and no setter trims, validates or substitutes empty text.
        /// </summary>
        private string _bikou;
        /// <summary>
        /// The *_HIKAKU_Flg fields are bool?, so they have three states: null until assigned, then
        /// true or false. Code that reads them must decide how to treat null.
        /// </summary>
        private bool? _bIKOU_HIKAKU_Flg;
        /// <summary>
        /// BUI_NM, KINGAKU, SURYO, TANI_NM and TANKA are typed object, so any value is stored
        /// without conversion. Readers must test or cast the runtime type. Under
        /// DataContractSerializer, a value whose type is neither primitive nor otherwise known must
        /// be registered as a known type to round-trip.
        /// </summary>
        private object _bui_nm;
        private string _comment1;
        private string _comment2;
        /// <summary>
        /// DISP_NO is int?, so an unset row holds null rather than 0, and any sorting or comparison
        /// on it must handle null.
        /// </summary>
        private int? _disp_no;
        private object _kingaku;
        private bool? _kINGAKU_HIKAKU_Flg;
        private string _meisai_uchiewake_nm;
        private string _shita;
        private object _suryo;
        private object _tani_nm;
        private bool? _tANI_NM_HIKAKU_Flg;
        private object _tanka;
        private bool? _tANKA_HIKAKU_Flg;
        private string _tekiyo_nm;
        private string _uchiwake_nm;
        private string _zokusei;
        /// <summary>
        /// Holds a reference to the nested UdtReadMeisaiHikaku. Changes made inside that object
        /// later raise no notification on this row; only assigning a new object through the
        /// property does.
        /// </summary>
        private UdtReadMeisaiHikaku _hikakuBukenList;
        /// <summary>
        /// A plain int, so it reads 0 until set. What each value means is decided by the code that
        /// assigns it, not here.
        /// </summary>
        private int _hikakuKekkaFlg;
        /// <summary>
        /// The twelve koumokuColor fields are non-nullable ints that default to 0, so 0 cannot be
        /// told apart from never set. DataContractSerializer orders members without an Order
        /// alphabetically, so the serialized order follows the names, not the order of these
        /// declarations.
        /// </summary>
        private int _koumokuColor1;
        private int _koumokuColor10;
        private int _koumokuColor11;
        private int _koumokuColor12;
        private int _koumokuColor2;
        private int _koumokuColor3;
        private int _koumokuColor4;
        private int _koumokuColor5;
        private int _koumokuColor6;
        private int _koumokuColor7;
        private int _koumokuColor8;
        private int _koumokuColor9;
        /// <summary>
        /// The eight koumokuFlg fields are bool? and default to null. Nothing in this class links
        /// flag n to color slot n, and there are eight flags against twelve color slots.
        /// </summary>
        private bool? _koumokuFlg1;
        private bool? _koumokuFlg2;
        private bool? _koumokuFlg3;
        private bool? _koumokuFlg4;
        private bool? _koumokuFlg5;
        private bool? _koumokuFlg6;
        private bool? _koumokuFlg7;
        private bool? _koumokuFlg8;

        /// <summary>
        /// BIKOU
        /// </summary>
        [DataMember]
        public string BIKOU
        {
            get { return this._bikou; }
            // Each setter assigns first and notifies second, so a listener that reads BIKOU inside
            // the change handler already sees the new value.
            set { this._bikou = value; this.OnPropertyChanged(nameof(BIKOU)); }
        }

        /// <summary>
        /// BIKOUHIKAKUFlg
        /// </summary>
        [DataMember]
        public bool? BIKOU_HIKAKU_Flg
        {
            get { return this._bIKOU_HIKAKU_Flg; }
            set { this._bIKOU_HIKAKU_Flg = value; this.OnPropertyChanged(nameof(BIKOU_HIKAKU_Flg)); }
        }

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public object BUI_NM
        {
            get { return this._bui_nm; }
            set { this._bui_nm = value; this.OnPropertyChanged(nameof(BUI_NM)); }
        }

        /// <summary>
        /// COMMENT1
        /// </summary>
        [DataMember]
        public string COMMENT1
        {
            get { return this._comment1; }
            set { this._comment1 = value; this.OnPropertyChanged(nameof(COMMENT1)); }
        }

        /// <summary>
        /// COMMENT2
        /// </summary>
        [DataMember]
        public string COMMENT2
        {
            get { return this._comment2; }
            set { this._comment2 = value; this.OnPropertyChanged(nameof(COMMENT2)); }
        }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO
        {
            get { return this._disp_no; }
            // nameof keeps the notified name equal to the property name at compile time, so a
            // rename updates the event argument as well as the serialized element name.
            set { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); }
        }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public object KINGAKU
        {
            get { return this._kingaku; }
            // The value is stored as given, so a value type assigned here is boxed. Unboxing must
            // name the same type: if an int was stored, (decimal)KINGAKU throws
            // InvalidCastException, while (decimal)(int)KINGAKU works.
            set { this._kingaku = value; this.OnPropertyChanged(nameof(KINGAKU)); }
        }

        /// <summary>
        /// 金額HIKAKUFlg
        /// </summary>
        [DataMember]
        public bool? KINGAKU_HIKAKU_Flg
        {
            get { return this._kINGAKU_HIKAKU_Flg; }
            // Setting KINGAKU_HIKAKU_Flg does not touch KINGAKU or any color slot. Each flag is
            // independent state, and the caller must keep it consistent with its column.
            set { this._kINGAKU_HIKAKU_Flg = value; this.OnPropertyChanged(nameof(KINGAKU_HIKAKU_Flg)); }
        }

        /// <summary>
        /// 明細UCHIEWAKE名称
        /// </summary>
        [DataMember]
        public string MEISAI_UCHIEWAKE_NM
        {
            get { return this._meisai_uchiewake_nm; }
            set { this._meisai_uchiewake_nm = value; this.OnPropertyChanged(nameof(MEISAI_UCHIEWAKE_NM)); }
        }

        /// <summary>
        /// 下
        /// </summary>
        [DataMember]
        public string SHITA
        {
            get { return this._shita; }
            set { this._shita = value; this.OnPropertyChanged(nameof(SHITA)); }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public object SURYO
        {
            get { return this._suryo; }
            // Like KINGAKU, SURYO may hold any runtime type. For example, to multiply an int in
            // SURYO by a decimal in TANKA, each must first be unboxed to its own type.
            set { this._suryo = value; this.OnPropertyChanged(nameof(SURYO)); }
        }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public object TANI_NM
        {
            get { return this._tani_nm; }
            set { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); }
        }

        /// <summary>
        /// 単位名称HIKAKUFlg
        /// </summary>
        [DataMember]
        public bool? TANI_NM_HIKAKU_Flg
        {
            get { return this._tANI_NM_HIKAKU_Flg; }
            set { this._tANI_NM_HIKAKU_Flg = value; this.OnPropertyChanged(nameof(TANI_NM_HIKAKU_Flg)); }
        }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public object TANKA
        {
            get { return this._tanka; }
            set { this._tanka = value; this.OnPropertyChanged(nameof(TANKA)); }
        }

        /// <summary>
        /// 単価HIKAKUFlg
        /// </summary>
        [DataMember]
        public bool? TANKA_HIKAKU_Flg
        {
            get { return this._tANKA_HIKAKU_Flg; }
            // TANKA_HIKAKU_Flg starts null. A check written as == true treats null the same as
            // false, and GetValueOrDefault() also returns false for null.
            set { this._tANKA_HIKAKU_Flg = value; this.OnPropertyChanged(nameof(TANKA_HIKAKU_Flg)); }
        }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM
        {
            get { return this._tekiyo_nm; }
            set { this._tekiyo_nm = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); }
        }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM
        {
            get { return this._uchiwake_nm; }
            set { this._uchiwake_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM)); }
        }

        /// <summary>
        /// ZOKUSEI
        /// </summary>
        [DataMember]
        public string ZOKUSEI
        {
            get { return this._zokusei; }
            set { this._zokusei = value; this.OnPropertyChanged(nameof(ZOKUSEI)); }
        }

        /// <summary>
        /// hikaku物件一覧
        /// </summary>
        [DataMember]
        public UdtReadMeisaiHikaku hikakuBukenList
        {
            get { return this._hikakuBukenList; }
            set { this._hikakuBukenList = value; this.OnPropertyChanged(nameof(hikakuBukenList)); }
        }

        /// <summary>
        /// hikakuKekkaフラグ
        /// </summary>
        [DataMember]
        public int hikakuKekkaFlg
        {
            get { return this._hikakuKekkaFlg; }
            // This property name starts in lowercase, unlike the uppercase column properties.
            // Serialized element names and reflection lookups are case-sensitive, so they must use
            // hikakuKekkaFlg exactly.
            set { this._hikakuKekkaFlg = value; this.OnPropertyChanged(nameof(hikakuKekkaFlg)); }
        }

        /// <summary>
        /// koumokuColor1
        /// </summary>
        [DataMember]
        public int koumokuColor1
        {
            get { return this._koumokuColor1; }
            // Each koumokuColor setter notifies only its own name. For example, setting
            // koumokuColor3 = 2 raises the event for koumokuColor3 alone, so updating several
            // slots raises one event per slot.
            set { this._koumokuColor1 = value; this.OnPropertyChanged(nameof(koumokuColor1)); }
        }

        /// <summary>
        /// koumokuColor10
        /// </summary>
        [DataMember]
        public int koumokuColor10
        {
            get { return this._koumokuColor10; }
            set { this._koumokuColor10 = value; this.OnPropertyChanged(nameof(koumokuColor10)); }
        }

        /// <summary>
        /// koumokuColor11
        /// </summary>
        [DataMember]
        public int koumokuColor11
        {
            get { return this._koumokuColor11; }
            set { this._koumokuColor11 = value; this.OnPropertyChanged(nameof(koumokuColor11)); }
        }

        /// <summary>
        /// koumokuColor12
        /// </summary>
        [DataMember]
        public int koumokuColor12
        {
            get { return this._koumokuColor12; }
            set { this._koumokuColor12 = value; this.OnPropertyChanged(nameof(koumokuColor12)); }
        }

        /// <summary>
        /// koumokuColor2
        /// </summary>
        [DataMember]
        public int koumokuColor2
        {
            get { return this._koumokuColor2; }
            set { this._koumokuColor2 = value; this.OnPropertyChanged(nameof(koumokuColor2)); }
        }

        /// <summary>
        /// koumokuColor3
        /// </summary>
        [DataMember]
        public int koumokuColor3
        {
            get { return this._koumokuColor3; }
            set { this._koumokuColor3 = value; this.OnPropertyChanged(nameof(koumokuColor3)); }
        }

        /// <summary>
        /// koumokuColor4
        /// </summary>
        [DataMember]
        public int koumokuColor4
        {
            get { return this._koumokuColor4; }
            set { this._koumokuColor4 = value; this.OnPropertyChanged(nameof(koumokuColor4)); }
        }

        /// <summary>
        /// koumokuColor5
        /// </summary>
        [DataMember]
        public int koumokuColor5
        {
            get { return this._koumokuColor5; }
            set { this._koumokuColor5 = value; this.OnPropertyChanged(nameof(koumokuColor5)); }
        }

        /// <summary>
        /// koumokuColor6
        /// </summary>
        [DataMember]
        public int koumokuColor6
        {
            get { return this._koumokuColor6; }
            set { this._koumokuColor6 = value; this.OnPropertyChanged(nameof(koumokuColor6)); }
        }

        /// <summary>
        /// koumokuColor7
        /// </summary>
        [DataMember]
        public int koumokuColor7
        {
            get { return this._koumokuColor7; }
            set { this._koumokuColor7 = value; this.OnPropertyChanged(nameof(koumokuColor7)); }
        }

        /// <summary>
        /// koumokuColor8
        /// </summary>
        [DataMember]
        public int koumokuColor8
        {
            get { return this._koumokuColor8; }
            set { this._koumokuColor8 = value; this.OnPropertyChanged(nameof(koumokuColor8)); }
        }

        /// <summary>
        /// koumokuColor9
        /// </summary>
        [DataMember]
        public int koumokuColor9
        {
            get { return this._koumokuColor9; }
            set { this._koumokuColor9 = value; this.OnPropertyChanged(nameof(koumokuColor9)); }
        }

        /// <summary>
        /// koumokuフラグ1
        /// </summary>
        [DataMember]
        public bool? koumokuFlg1
        {
            get { return this._koumokuFlg1; }
            // Assigning null is allowed and raises the event like any other value, so clearing a
            // flag stays distinct from setting it to false.
            set { this._koumokuFlg1 = value; this.OnPropertyChanged(nameof(koumokuFlg1)); }
        }

        /// <summary>
        /// koumokuフラグ2
        /// </summary>
        [DataMember]
        public bool? koumokuFlg2
        {
            get { return this._koumokuFlg2; }
            set { this._koumokuFlg2 = value; this.OnPropertyChanged(nameof(koumokuFlg2)); }
        }

        /// <summary>
        /// koumokuフラグ3
        /// </summary>
        [DataMember]
        public bool? koumokuFlg3
        {
            get { return this._koumokuFlg3; }
            set { this._koumokuFlg3 = value; this.OnPropertyChanged(nameof(koumokuFlg3)); }
        }

        /// <summary>
        /// koumokuフラグ4
        /// </summary>
        [DataMember]
        public bool? koumokuFlg4
        {
            get { return this._koumokuFlg4; }
            set { this._koumokuFlg4 = value; this.OnPropertyChanged(nameof(koumokuFlg4)); }
        }

        /// <summary>
        /// koumokuフラグ5
        /// </summary>
        [DataMember]
        public bool? koumokuFlg5
        {
            get { return this._koumokuFlg5; }
            set { this._koumokuFlg5 = value; this.OnPropertyChanged(nameof(koumokuFlg5)); }
        }

        /// <summary>
        /// koumokuフラグ6
        /// </summary>
        [DataMember]
        public bool? koumokuFlg6
        {
            get { return this._koumokuFlg6; }
            set { this._koumokuFlg6 = value; this.OnPropertyChanged(nameof(koumokuFlg6)); }
        }

        /// <summary>
        /// koumokuフラグ7
        /// </summary>
        [DataMember]
        public bool? koumokuFlg7
        {
            get { return this._koumokuFlg7; }
            set { this._koumokuFlg7 = value; this.OnPropertyChanged(nameof(koumokuFlg7)); }
        }

        /// <summary>
        /// koumokuフラグ8
        /// </summary>
        [DataMember]
        public bool? koumokuFlg8
        {
            get { return this._koumokuFlg8; }
            set { this._koumokuFlg8 = value; this.OnPropertyChanged(nameof(koumokuFlg8)); }
        }
    }
}
