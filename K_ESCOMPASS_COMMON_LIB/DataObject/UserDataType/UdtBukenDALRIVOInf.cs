/*
 * Carries a building's DALRIVO details as a data contract whose properties are all data members.
 * Each setter stores the new value and calls OnPropertyChanged with the property's own name, but
 * only when the new value differs from the stored one, so assigning an equal value raises nothing.
 * Strings compare by content, decimal? compares with lifted equality so null equals only null, and
 * the non-nullable TANKA_CHECK starts at default(DateTime). The second constructor fills the
 * object from any source through DataObjectProperty.CopyProperties, and the values go through
 * these same setters.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件DALRIVOInf
    /// </summary>
    [DataContract]
    public partial class UdtBukenDALRIVOInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// CHIJOSKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? CHIJO_SKO_MENSEKI { get { return this._chijo_sko_menseki; } set { if (value != this._chijo_sko_menseki) { this._chijo_sko_menseki = value; this.OnPropertyChanged(nameof(CHIJO_SKO_MENSEKI)); } } } private decimal? _chijo_sko_menseki;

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
        /// FL1YUKAKEISHIKI
        /// </summary>
        [DataMember]
        public string FL1_YUKA_KEISHIKI { get { return this._fl1_yuka_keishiki; } set { if (value != this._fl1_yuka_keishiki) { this._fl1_yuka_keishiki = value; this.OnPropertyChanged(nameof(FL1_YUKA_KEISHIKI)); } } } private string _fl1_yuka_keishiki;

        /// <summary>
        /// GAIHEKIKAIKORT
        /// </summary>
        [DataMember]
        public string GAIHEKI_KAIKO_RT { get { return this._gaiheki_kaiko_rt; } set { if (value != this._gaiheki_kaiko_rt) { this._gaiheki_kaiko_rt = value; this.OnPropertyChanged(nameof(GAIHEKI_KAIKO_RT)); } } } private string _gaiheki_kaiko_rt;

        /// <summary>
        /// GAIHEKIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? GAIHEKI_MENSEKI { get { return this._gaiheki_menseki; } set { if (value != this._gaiheki_menseki) { this._gaiheki_menseki = value; this.OnPropertyChanged(nameof(GAIHEKI_MENSEKI)); } } } private decimal? _gaiheki_menseki;

        /// <summary>
        /// GAIHEKISHIAGERT
        /// </summary>
        [DataMember]
        public string GAIHEKI_SHIAGE_RT { get { return this._gaiheki_shiage_rt; } set { if (value != this._gaiheki_shiage_rt) { this._gaiheki_shiage_rt = value; this.OnPropertyChanged(nameof(GAIHEKI_SHIAGE_RT)); } } } private string _gaiheki_shiage_rt;

        /// <summary>
        /// GAIKOSHIAGE
        /// </summary>
        [DataMember]
        public string GAIKO_SHIAGE { get { return this._gaiko_shiage; } set { if (value != this._gaiko_shiage) { this._gaiko_shiage = value; this.OnPropertyChanged(nameof(GAIKO_SHIAGE)); } } } private string _gaiko_shiage;

        /// <summary>
        /// HEKINMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? HEKIN_MENSEKI_1 { get { return this._hekin_menseki_1; } set { if (value != this._hekin_menseki_1) { this._hekin_menseki_1 = value; this.OnPropertyChanged(nameof(HEKIN_MENSEKI_1)); } } } private decimal? _hekin_menseki_1;

        /// <summary>
        /// HEKINMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? HEKIN_MENSEKI_2 { get { return this._hekin_menseki_2; } set { if (value != this._hekin_menseki_2) { this._hekin_menseki_2 = value; this.OnPropertyChanged(nameof(HEKIN_MENSEKI_2)); } } } private decimal? _hekin_menseki_2;

        /// <summary>
        /// HEKINMENSEKI3
        /// </summary>
        [DataMember]
        public decimal? HEKIN_MENSEKI_3 { get { return this._hekin_menseki_3; } set { if (value != this._hekin_menseki_3) { this._hekin_menseki_3 = value; this.OnPropertyChanged(nameof(HEKIN_MENSEKI_3)); } } } private decimal? _hekin_menseki_3;

        /// <summary>
        /// HOUSEKOSA
        /// </summary>
        [DataMember]
        public string HOU_SEKO_SA { get { return this._hou_seko_sa; } set { if (value != this._hou_seko_sa) { this._hou_seko_sa = value; this.OnPropertyChanged(nameof(HOU_SEKO_SA)); } } } private string _hou_seko_sa;

        /// <summary>
        /// ISHOTANTOLOGINID1
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_LOGIN_ID_1 { get { return this._isho_tanto_login_id_1; } set { if (value != this._isho_tanto_login_id_1) { this._isho_tanto_login_id_1 = value; this.OnPropertyChanged(nameof(ISHO_TANTO_LOGIN_ID_1)); } } } private string _isho_tanto_login_id_1;

        /// <summary>
        /// ISHOTANTOLOGINID2
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_LOGIN_ID_2 { get { return this._isho_tanto_login_id_2; } set { if (value != this._isho_tanto_login_id_2) { this._isho_tanto_login_id_2 = value; this.OnPropertyChanged(nameof(ISHO_TANTO_LOGIN_ID_2)); } } } private string _isho_tanto_login_id_2;

        /// <summary>
        /// ISHOTANTOLOGINID3
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_LOGIN_ID_3 { get { return this._isho_tanto_login_id_3; } set { if (value != this._isho_tanto_login_id_3) { this._isho_tanto_login_id_3 = value; this.OnPropertyChanged(nameof(ISHO_TANTO_LOGIN_ID_3)); } } } private string _isho_tanto_login_id_3;

        /// <summary>
        /// ISHOTANTO名称1
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_NM_1 { get { return this._isho_tanto_nm_1; } set { if (value != this._isho_tanto_nm_1) { this._isho_tanto_nm_1 = value; this.OnPropertyChanged(nameof(ISHO_TANTO_NM_1)); } } } private string _isho_tanto_nm_1;

        /// <summary>
        /// ISHOTANTO名称2
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_NM_2 { get { return this._isho_tanto_nm_2; } set { if (value != this._isho_tanto_nm_2) { this._isho_tanto_nm_2 = value; this.OnPropertyChanged(nameof(ISHO_TANTO_NM_2)); } } } private string _isho_tanto_nm_2;

        /// <summary>
        /// ISHOTANTO名称3
        /// </summary>
        [DataMember]
        public string ISHO_TANTO_NM_3 { get { return this._isho_tanto_nm_3; } set { if (value != this._isho_tanto_nm_3) { this._isho_tanto_nm_3 = value; this.OnPropertyChanged(nameof(ISHO_TANTO_NM_3)); } } } private string _isho_tanto_nm_3;

        /// <summary>
        /// KISOFUKASA
        /// </summary>
        [DataMember]
        public string KISO_FUKASA { get { return this._kiso_fukasa; } set { if (value != this._kiso_fukasa) { this._kiso_fukasa = value; this.OnPropertyChanged(nameof(KISO_FUKASA)); } } } private string _kiso_fukasa;

        /// <summary>
        /// KOZOTANTOLOGINID1
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_LOGIN_ID_1 { get { return this._kozo_tanto_login_id_1; } set { if (value != this._kozo_tanto_login_id_1) { this._kozo_tanto_login_id_1 = value; this.OnPropertyChanged(nameof(KOZO_TANTO_LOGIN_ID_1)); } } } private string _kozo_tanto_login_id_1;

        /// <summary>
        /// KOZOTANTOLOGINID2
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_LOGIN_ID_2 { get { return this._kozo_tanto_login_id_2; } set { if (value != this._kozo_tanto_login_id_2) { this._kozo_tanto_login_id_2 = value; this.OnPropertyChanged(nameof(KOZO_TANTO_LOGIN_ID_2)); } } } private string _kozo_tanto_login_id_2;

        /// <summary>
        /// KOZOTANTOLOGINID3
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_LOGIN_ID_3 { get { return this._kozo_tanto_login_id_3; } set { if (value != this._kozo_tanto_login_id_3) { this._kozo_tanto_login_id_3 = value; this.OnPropertyChanged(nameof(KOZO_TANTO_LOGIN_ID_3)); } } } private string _kozo_tanto_login_id_3;

        /// <summary>
        /// KOZOTANTO名称1
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_NM_1 { get { return this._kozo_tanto_nm_1; } set { if (value != this._kozo_tanto_nm_1) { this._kozo_tanto_nm_1 = value; this.OnPropertyChanged(nameof(KOZO_TANTO_NM_1)); } } } private string _kozo_tanto_nm_1;

        /// <summary>
        /// KOZOTANTO名称2
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_NM_2 { get { return this._kozo_tanto_nm_2; } set { if (value != this._kozo_tanto_nm_2) { this._kozo_tanto_nm_2 = value; this.OnPropertyChanged(nameof(KOZO_TANTO_NM_2)); } } } private string _kozo_tanto_nm_2;

        /// <summary>
        /// KOZOTANTO名称3
        /// </summary>
        [DataMember]
        public string KOZO_TANTO_NM_3 { get { return this._kozo_tanto_nm_3; } set { if (value != this._kozo_tanto_nm_3) { this._kozo_tanto_nm_3 = value; this.OnPropertyChanged(nameof(KOZO_TANTO_NM_3)); } } } private string _kozo_tanto_nm_3;

        /// <summary>
        /// KUI備考
        /// </summary>
        [DataMember]
        public string KUI_BIKO { get { return this._kui_biko; } set { if (value != this._kui_biko) { this._kui_biko = value; this.OnPropertyChanged(nameof(KUI_BIKO)); } } } private string _kui_biko;

        /// <summary>
        /// KUIKUIKO名称
        /// </summary>
        [DataMember]
        public string KUI_KUIKO_NM { get { return this._kui_kuiko_nm; } set { if (value != this._kui_kuiko_nm) { this._kui_kuiko_nm = value; this.OnPropertyChanged(nameof(KUI_KUIKO_NM)); } } } private string _kui_kuiko_nm;

        /// <summary>
        /// MENSEISHIN
        /// </summary>
        [DataMember]
        public string MEN_SEISHIN { get { return this._men_seishin; } set { if (value != this._men_seishin) { this._men_seishin = value; this.OnPropertyChanged(nameof(MEN_SEISHIN)); } } } private string _men_seishin;

        /// <summary>
        /// NAIBUKABESHIAGE
        /// </summary>
        [DataMember]
        public string NAIBU_KABE_SHIAGE { get { return this._naibu_kabe_shiage; } set { if (value != this._naibu_kabe_shiage) { this._naibu_kabe_shiage = value; this.OnPropertyChanged(nameof(NAIBU_KABE_SHIAGE)); } } } private string _naibu_kabe_shiage;

        /// <summary>
        /// NAIBUTENJOSHIAGE
        /// </summary>
        [DataMember]
        public string NAIBU_TENJO_SHIAGE { get { return this._naibu_tenjo_shiage; } set { if (value != this._naibu_tenjo_shiage) { this._naibu_tenjo_shiage = value; this.OnPropertyChanged(nameof(NAIBU_TENJO_SHIAGE)); } } } private string _naibu_tenjo_shiage;

        /// <summary>
        /// NAIBUYUKASHIAGE
        /// </summary>
        [DataMember]
        public string NAIBU_YUKA_SHIAGE { get { return this._naibu_yuka_shiage; } set { if (value != this._naibu_yuka_shiage) { this._naibu_yuka_shiage = value; this.OnPropertyChanged(nameof(NAIBU_YUKA_SHIAGE)); } } } private string _naibu_yuka_shiage;

        /// <summary>
        /// NAIHEKISHIAGERT
        /// </summary>
        [DataMember]
        public string NAIHEKI_SHIAGE_RT { get { return this._naiheki_shiage_rt; } set { if (value != this._naiheki_shiage_rt) { this._naiheki_shiage_rt = value; this.OnPropertyChanged(nameof(NAIHEKI_SHIAGE_RT)); } } } private string _naiheki_shiage_rt;

        /// <summary>
        /// NINKUHOJO
        /// </summary>
        [DataMember]
        public string NINKU_HOJO { get { return this._ninku_hojo; } set { if (value != this._ninku_hojo) { this._ninku_hojo = value; this.OnPropertyChanged(nameof(NINKU_HOJO)); } } } private string _ninku_hojo;

        /// <summary>
        /// NINKUJIYUNYURYOKU
        /// </summary>
        [DataMember]
        public string NINKU_JIYUNYURYOKU { get { return this._ninku_jiyunyuryoku; } set { if (value != this._ninku_jiyunyuryoku) { this._ninku_jiyunyuryoku = value; this.OnPropertyChanged(nameof(NINKU_JIYUNYURYOKU)); } } } private string _ninku_jiyunyuryoku;

        /// <summary>
        /// NINKUJIYUNYURYOKU名称
        /// </summary>
        [DataMember]
        public string NINKU_JIYUNYURYOKU_NM { get { return this._ninku_jiyunyuryoku_nm; } set { if (value != this._ninku_jiyunyuryoku_nm) { this._ninku_jiyunyuryoku_nm = value; this.OnPropertyChanged(nameof(NINKU_JIYUNYURYOKU_NM)); } } } private string _ninku_jiyunyuryoku_nm;

        /// <summary>
        /// NINKUSHOKUIN
        /// </summary>
        [DataMember]
        public string NINKU_SHOKUIN { get { return this._ninku_shokuin; } set { if (value != this._ninku_shokuin) { this._ninku_shokuin = value; this.OnPropertyChanged(nameof(NINKU_SHOKUIN)); } } } private string _ninku_shokuin;

        /// <summary>
        /// NOBEYUKATSUBO
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_TSUBO { get { return this._nobeyuka_tsubo; } set { if (value != this._nobeyuka_tsubo) { this._nobeyuka_tsubo = value; this.OnPropertyChanged(nameof(NOBEYUKA_TSUBO)); } } } private decimal? _nobeyuka_tsubo;

        /// <summary>
        /// SAKAUCHI
        /// </summary>
        [DataMember]
        public string SAKAUCHI { get { return this._sakauchi; } set { if (value != this._sakauchi) { this._sakauchi = value; this.OnPropertyChanged(nameof(SAKAUCHI)); } } } private string _sakauchi;

        /// <summary>
        /// SEKININSYAID
        /// </summary>
        [DataMember]
        public string SEKININSYA_ID { get { return this._sekininsya_id; } set { if (value != this._sekininsya_id) { this._sekininsya_id = value; this.OnPropertyChanged(nameof(SEKININSYA_ID)); } } } private string _sekininsya_id;

        /// <summary>
        /// SEKININSYA名称
        /// </summary>
        [DataMember]
        public string SEKININSYA_NM { get { return this._sekininsya_nm; } set { if (value != this._sekininsya_nm) { this._sekininsya_nm = value; this.OnPropertyChanged(nameof(SEKININSYA_NM)); } } } private string _sekininsya_nm;

        /// <summary>
        /// SEKOYUKATSUBO
        /// </summary>
        [DataMember]
        public decimal? SEKOYUKA_TSUBO { get { return this._sekoyuka_tsubo; } set { if (value != this._sekoyuka_tsubo) { this._sekoyuka_tsubo = value; this.OnPropertyChanged(nameof(SEKOYUKA_TSUBO)); } } } private decimal? _sekoyuka_tsubo;

        /// <summary>
        /// SEKOKETAI
        /// </summary>
        [DataMember]
        public string SEKO_KETAI { get { return this._seko_ketai; } set { if (value != this._seko_ketai) { this._seko_ketai = value; this.OnPropertyChanged(nameof(SEKO_KETAI)); } } } private string _seko_ketai;

        /// <summary>
        /// SHUYOTOHIRITSU
        /// </summary>
        [DataMember]
        public decimal? SHU_YOTO_HIRITSU { get { return this._shu_yoto_hiritsu; } set { if (value != this._shu_yoto_hiritsu) { this._shu_yoto_hiritsu = value; this.OnPropertyChanged(nameof(SHU_YOTO_HIRITSU)); } } } private decimal? _shu_yoto_hiritsu;

        /// <summary>
        /// 単価CHECK
        /// </summary>
        [DataMember]
        public DateTime TANKA_CHECK { get { return this._tanka_check; } set { if (value != this._tanka_check) { this._tanka_check = value; this.OnPropertyChanged(nameof(TANKA_CHECK)); } } } private DateTime _tanka_check;

        /// <summary>
        /// TATEGUSHIAGE
        /// </summary>
        [DataMember]
        public string TATEGU_SHIAGE { get { return this._tategu_shiage; } set { if (value != this._tategu_shiage) { this._tategu_shiage = value; this.OnPropertyChanged(nameof(TATEGU_SHIAGE)); } } } private string _tategu_shiage;

        /// <summary>
        /// TATEMONOYOTOCHU名称1
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_CHU_NM_1 { get { return this._tatemono_yoto_chu_nm_1; } set { if (value != this._tatemono_yoto_chu_nm_1) { this._tatemono_yoto_chu_nm_1 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_CHU_NM_1)); } } } private string _tatemono_yoto_chu_nm_1;

        /// <summary>
        /// TATEMONOYOTOCHU名称2
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_CHU_NM_2 { get { return this._tatemono_yoto_chu_nm_2; } set { if (value != this._tatemono_yoto_chu_nm_2) { this._tatemono_yoto_chu_nm_2 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_CHU_NM_2)); } } } private string _tatemono_yoto_chu_nm_2;

        /// <summary>
        /// TATEMONOYOTOCHU名称3
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_CHU_NM_3 { get { return this._tatemono_yoto_chu_nm_3; } set { if (value != this._tatemono_yoto_chu_nm_3) { this._tatemono_yoto_chu_nm_3 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_CHU_NM_3)); } } } private string _tatemono_yoto_chu_nm_3;

        /// <summary>
        /// TEKOTSUIRICHIJOKAISU
        /// </summary>
        [DataMember]
        public string TEKOTSU_IRI_CHIJO_KAI_SU { get { return this._tekotsu_iri_chijo_kai_su; } set { if (value != this._tekotsu_iri_chijo_kai_su) { this._tekotsu_iri_chijo_kai_su = value; this.OnPropertyChanged(nameof(TEKOTSU_IRI_CHIJO_KAI_SU)); } } } private string _tekotsu_iri_chijo_kai_su;

        /// <summary>
        /// TEKOTSUIRICHIKAKAISU
        /// </summary>
        [DataMember]
        public string TEKOTSU_IRI_CHIKA_KAI_SU { get { return this._tekotsu_iri_chika_kai_su; } set { if (value != this._tekotsu_iri_chika_kai_su) { this._tekotsu_iri_chika_kai_su = value; this.OnPropertyChanged(nameof(TEKOTSU_IRI_CHIKA_KAI_SU)); } } } private string _tekotsu_iri_chika_kai_su;

        /// <summary>
        /// TEKOTSUIRIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? TEKOTSU_IRI_MENSEKI { get { return this._tekotsu_iri_menseki; } set { if (value != this._tekotsu_iri_menseki) { this._tekotsu_iri_menseki = value; this.OnPropertyChanged(nameof(TEKOTSU_IRI_MENSEKI)); } } } private decimal? _tekotsu_iri_menseki;

        /// <summary>
        /// TOKUSYUSETSUBI
        /// </summary>
        [DataMember]
        public string TOKUSYU_SETSUBI { get { return this._tokusyu_setsubi; } set { if (value != this._tokusyu_setsubi) { this._tokusyu_setsubi = value; this.OnPropertyChanged(nameof(TOKUSYU_SETSUBI)); } } } private string _tokusyu_setsubi;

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
        /// YOTOSHISU1
        /// </summary>
        [DataMember]
        public string YOTO_SHISU_1 { get { return this._yoto_shisu_1; } set { if (value != this._yoto_shisu_1) { this._yoto_shisu_1 = value; this.OnPropertyChanged(nameof(YOTO_SHISU_1)); } } } private string _yoto_shisu_1;

        /// <summary>
        /// YOTOSHISU2
        /// </summary>
        [DataMember]
        public string YOTO_SHISU_2 { get { return this._yoto_shisu_2; } set { if (value != this._yoto_shisu_2) { this._yoto_shisu_2 = value; this.OnPropertyChanged(nameof(YOTO_SHISU_2)); } } } private string _yoto_shisu_2;

        /// <summary>
        /// YOTOSHISU3
        /// </summary>
        [DataMember]
        public string YOTO_SHISU_3 { get { return this._yoto_shisu_3; } set { if (value != this._yoto_shisu_3) { this._yoto_shisu_3 = value; this.OnPropertyChanged(nameof(YOTO_SHISU_3)); } } } private string _yoto_shisu_3;

        /// <summary>
        /// YOJUKI
        /// </summary>
        [DataMember]
        public string YO_JU_KI { get { return this._yo_ju_ki; } set { if (value != this._yo_ju_ki) { this._yo_ju_ki = value; this.OnPropertyChanged(nameof(YO_JU_KI)); } } } private string _yo_ju_ki;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtBukenDALRIVOInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtBukenDALRIVOInf(object source)
        {
            // A null source leaves every property at its default instead of throwing inside
            // CopyProperties, which reads the source's type.
            if (source != null)
            {
                // Values arrive through the setters, so each copied value that differs from its
                // default calls OnPropertyChanged during construction. Only readable, same-named
                // source properties of an assignable type are copied; a string BUKEN_NO, for
                // example, is skipped. Reference values such as strings are shared, not cloned.
                // Inherited public properties of the source are also candidates.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
