/*
 * Carries one project record as a serializable set of members, each exposed through a property
 * whose setter compares the new value with its backing field and calls OnPropertyChanged only when
 * they differ, so bound views hear about real changes alone. Strings, nullables and decimals
 * compare by value, so writing 1.00m over a stored 1.0m counts as equal, keeps the old scale and
 * raises nothing. The object-typed TATEMONO_YOTO_KBN_* members compare by reference, so a
 * separately boxed equal number still notifies. A record is made empty, filled from another object
 * by same-named copying, or duplicated shallowly with GetCopy.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// プロジェクトInf: 呼び出し側が読み書きする項目
    /// </summary>
    public partial class UdtProjectInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// 物件TANTOLOGINID
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_LOGIN_ID { get { return this._buken_tanto_login_id; } set { if (value != this._buken_tanto_login_id) { this._buken_tanto_login_id = value; this.OnPropertyChanged(nameof(BUKEN_TANTO_LOGIN_ID)); } } } private string _buken_tanto_login_id;

        /// <summary>
        /// 物件TANTO名称
        /// </summary>
        [DataMember]
        public string BUKEN_TANTO_NM { get { return this._buken_tanto_nm; } set { if (value != this._buken_tanto_nm) { this._buken_tanto_nm = value; this.OnPropertyChanged(nameof(BUKEN_TANTO_NM)); } } } private string _buken_tanto_nm;

        /// <summary>
        /// CHAKONEN
        /// </summary>
        [DataMember]
        public string CHAKO_NEN { get { return this._chako_nen; } set { if (value != this._chako_nen) { this._chako_nen = value; this.OnPropertyChanged(nameof(CHAKO_NEN)); } } } private string _chako_nen;

        /// <summary>
        /// CHAKONENGAPI備考
        /// </summary>
        [DataMember]
        public string CHAKO_NENGAPI_BIKO { get { return this._chako_nengapi_biko; } set { if (value != this._chako_nengapi_biko) { this._chako_nengapi_biko = value; this.OnPropertyChanged(nameof(CHAKO_NENGAPI_BIKO)); } } } private string _chako_nengapi_biko;

        /// <summary>
        /// CHAKONENGAPI備考区分
        /// </summary>
        [DataMember]
        public string CHAKO_NENGAPI_BIKO_KBN { get { return this._chako_nengapi_biko_kbn; } set { if (value != this._chako_nengapi_biko_kbn) { this._chako_nengapi_biko_kbn = value; this.OnPropertyChanged(nameof(CHAKO_NENGAPI_BIKO_KBN)); } } } private string _chako_nengapi_biko_kbn;

        /// <summary>
        /// CHAKONENGAPIHYOGEN区分
        /// </summary>
        [DataMember]
        public int? CHAKO_NENGAPI_HYOGEN_KBN { get { return this._chako_nengapi_hyogen_kbn; } set { if (value != this._chako_nengapi_hyogen_kbn) { this._chako_nengapi_hyogen_kbn = value; this.OnPropertyChanged(nameof(CHAKO_NENGAPI_HYOGEN_KBN)); } } } private int? _chako_nengapi_hyogen_kbn;

        /// <summary>
        /// CHAKONICHI
        /// </summary>
        [DataMember]
        public string CHAKO_NICHI { get { return this._chako_nichi; } set { if (value != this._chako_nichi) { this._chako_nichi = value; this.OnPropertyChanged(nameof(CHAKO_NICHI)); } } } private string _chako_nichi;

        /// <summary>
        /// CHAKOTSUKI
        /// </summary>
        [DataMember]
        public string CHAKO_TSUKI { get { return this._chako_tsuki; } set { if (value != this._chako_tsuki) { this._chako_tsuki = value; this.OnPropertyChanged(nameof(CHAKO_TSUKI)); } } } private string _chako_tsuki;

        /// <summary>
        /// CHIJOKAISU
        /// </summary>
        [DataMember]
        public decimal? CHIJO_KAI_SU { get { return this._chijo_kai_su; } set { if (value != this._chijo_kai_su) { this._chijo_kai_su = value; this.OnPropertyChanged(nameof(CHIJO_KAI_SU)); } } } private decimal? _chijo_kai_su;

        /// <summary>
        /// CHIKAKAISU
        /// </summary>
        [DataMember]
        public decimal? CHIKA_KAI_SU { get { return this._chika_kai_su; } set { if (value != this._chika_kai_su) { this._chika_kai_su = value; this.OnPropertyChanged(nameof(CHIKA_KAI_SU)); } } } private decimal? _chika_kai_su;

        /// <summary>
        /// COMMENT1
        /// </summary>
        [DataMember]
        public string COMMENT_1 { get { return this._comment_1; } set { if (value != this._comment_1) { this._comment_1 = value; this.OnPropertyChanged(nameof(COMMENT_1)); } } } private string _comment_1;

        /// <summary>
        /// COMMENT2
        /// </summary>
        [DataMember]
        public string COMMENT_2 { get { return this._comment_2; } set { if (value != this._comment_2) { this._comment_2 = value; this.OnPropertyChanged(nameof(COMMENT_2)); } } } private string _comment_2;

        /// <summary>
        /// COMMENT3
        /// </summary>
        [DataMember]
        public string COMMENT_3 { get { return this._comment_3; } set { if (value != this._comment_3) { this._comment_3 = value; this.OnPropertyChanged(nameof(COMMENT_3)); } } } private string _comment_3;

        /// <summary>
        /// COMMENT4
        /// </summary>
        [DataMember]
        public string COMMENT_4 { get { return this._comment_4; } set { if (value != this._comment_4) { this._comment_4 = value; this.OnPropertyChanged(nameof(COMMENT_4)); } } } private string _comment_4;

        /// <summary>
        /// COMMENT備考
        /// </summary>
        [DataMember]
        public string COMMENT_BIKO { get { return this._comment_biko; } set { if (value != this._comment_biko) { this._comment_biko = value; this.OnPropertyChanged(nameof(COMMENT_BIKO)); } } } private string _comment_biko;

        /// <summary>
        /// DELETEフラグ
        /// </summary>
        [DataMember]
        public bool DELETE_FLG { get { return this._delete_flg; } set { if (value != this._delete_flg) { this._delete_flg = value; this.OnPropertyChanged(nameof(DELETE_FLG)); } } } private bool _delete_flg;

        /// <summary>
        /// DENKITANTOLOGINID
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_LOGIN_ID { get { return this._denki_tanto_login_id; } set { if (value != this._denki_tanto_login_id) { this._denki_tanto_login_id = value; this.OnPropertyChanged(nameof(DENKI_TANTO_LOGIN_ID)); } } } private string _denki_tanto_login_id;

        /// <summary>
        /// DENKITANTO名称
        /// </summary>
        [DataMember]
        public string DENKI_TANTO_NM { get { return this._denki_tanto_nm; } set { if (value != this._denki_tanto_nm) { this._denki_tanto_nm = value; this.OnPropertyChanged(nameof(DENKI_TANTO_NM)); } } } private string _denki_tanto_nm;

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
        /// EDIT区分
        /// </summary>
        [DataMember]
        public string EDIT_KBN { get { return this._edit_kbn; } set { if (value != this._edit_kbn) { this._edit_kbn = value; this.OnPropertyChanged(nameof(EDIT_KBN)); } } } private string _edit_kbn;

        /// <summary>
        /// EISEITANTOLOGINID
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_LOGIN_ID { get { return this._eisei_tanto_login_id; } set { if (value != this._eisei_tanto_login_id) { this._eisei_tanto_login_id = value; this.OnPropertyChanged(nameof(EISEI_TANTO_LOGIN_ID)); } } } private string _eisei_tanto_login_id;

        /// <summary>
        /// EISEITANTO名称
        /// </summary>
        [DataMember]
        public string EISEI_TANTO_NM { get { return this._eisei_tanto_nm; } set { if (value != this._eisei_tanto_nm) { this._eisei_tanto_nm = value; this.OnPropertyChanged(nameof(EISEI_TANTO_NM)); } } } private string _eisei_tanto_nm;

        /// <summary>
        /// FUKUGOフラグ
        /// </summary>
        [DataMember]
        public bool FUKUGO_FLG { get { return this._fukugo_flg; } set { if (value != this._fukugo_flg) { this._fukugo_flg = value; this.OnPropertyChanged(nameof(FUKUGO_FLG)); } } } private bool _fukugo_flg;

        /// <summary>
        /// GAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string GAIBU_GRADE_NM { get { return this._gaibu_grade_nm; } set { if (value != this._gaibu_grade_nm) { this._gaibu_grade_nm = value; this.OnPropertyChanged(nameof(GAIBU_GRADE_NM)); } } } private string _gaibu_grade_nm;

        /// <summary>
        /// GYOSHU名称
        /// </summary>
        [DataMember]
        public string GYOSHU_NM { get { return this._gyoshu_nm; } set { if (value != this._gyoshu_nm) { this._gyoshu_nm = value; this.OnPropertyChanged(nameof(GYOSHU_NM)); } } } private string _gyoshu_nm;

        /// <summary>
        /// JUCHUNAIYO区分名称
        /// </summary>
        [DataMember]
        public string JUCHU_NAIYO_KBN_NM { get { return this._juchu_naiyo_kbn_nm; } set { if (value != this._juchu_naiyo_kbn_nm) { this._juchu_naiyo_kbn_nm = value; this.OnPropertyChanged(nameof(JUCHU_NAIYO_KBN_NM)); } } } private string _juchu_naiyo_kbn_nm;

        /// <summary>
        /// JUKOSU
        /// </summary>
        [DataMember]
        public decimal? JUKO_SU { get { return this._juko_su; } set { if (value != this._juko_su) { this._juko_su = value; this.OnPropertyChanged(nameof(JUKO_SU)); } } } private decimal? _juko_su;

        /// <summary>
        /// JV区分名称
        /// </summary>
        [DataMember]
        public string JV_KBN_NM { get { return this._jv_kbn_nm; } set { if (value != this._jv_kbn_nm) { this._jv_kbn_nm = value; this.OnPropertyChanged(nameof(JV_KBN_NM)); } } } private string _jv_kbn_nm;

        /// <summary>
        /// KAIDAKA
        /// </summary>
        [DataMember]
        public decimal? KAIDAKA { get { return this._kaidaka; } set { if (value != this._kaidaka) { this._kaidaka = value; this.OnPropertyChanged(nameof(KAIDAKA)); } } } private decimal? _kaidaka;

        /// <summary>
        /// KANMIN区分
        /// </summary>
        [DataMember]
        public int? KANMIN_KBN { get { return this._kanmin_kbn; } set { if (value != this._kanmin_kbn) { this._kanmin_kbn = value; this.OnPropertyChanged(nameof(KANMIN_KBN)); } } } private int? _kanmin_kbn;

        /// <summary>
        /// KANSEINEN
        /// </summary>
        [DataMember]
        public string KANSEI_NEN { get { return this._kansei_nen; } set { if (value != this._kansei_nen) { this._kansei_nen = value; this.OnPropertyChanged(nameof(KANSEI_NEN)); } } } private string _kansei_nen;

        /// <summary>
        /// KANSEINENGAPI備考
        /// </summary>
        [DataMember]
        public string KANSEI_NENGAPI_BIKO { get { return this._kansei_nengapi_biko; } set { if (value != this._kansei_nengapi_biko) { this._kansei_nengapi_biko = value; this.OnPropertyChanged(nameof(KANSEI_NENGAPI_BIKO)); } } } private string _kansei_nengapi_biko;

        /// <summary>
        /// KANSEINENGAPI備考区分
        /// </summary>
        [DataMember]
        public string KANSEI_NENGAPI_BIKO_KBN { get { return this._kansei_nengapi_biko_kbn; } set { if (value != this._kansei_nengapi_biko_kbn) { this._kansei_nengapi_biko_kbn = value; this.OnPropertyChanged(nameof(KANSEI_NENGAPI_BIKO_KBN)); } } } private string _kansei_nengapi_biko_kbn;

        /// <summary>
        /// KANSEINENGAPIHYOGEN区分
        /// </summary>
        [DataMember]
        public int? KANSEI_NENGAPI_HYOGEN_KBN { get { return this._kansei_nengapi_hyogen_kbn; } set { if (value != this._kansei_nengapi_hyogen_kbn) { this._kansei_nengapi_hyogen_kbn = value; this.OnPropertyChanged(nameof(KANSEI_NENGAPI_HYOGEN_KBN)); } } } private int? _kansei_nengapi_hyogen_kbn;

        /// <summary>
        /// KANSEINICHI
        /// </summary>
        [DataMember]
        public string KANSEI_NICHI { get { return this._kansei_nichi; } set { if (value != this._kansei_nichi) { this._kansei_nichi = value; this.OnPropertyChanged(nameof(KANSEI_NICHI)); } } } private string _kansei_nichi;

        /// <summary>
        /// KANSEITSUKI
        /// </summary>
        [DataMember]
        public string KANSEI_TSUKI { get { return this._kansei_tsuki; } set { if (value != this._kansei_tsuki) { this._kansei_tsuki = value; this.OnPropertyChanged(nameof(KANSEI_TSUKI)); } } } private string _kansei_tsuki;

        /// <summary>
        /// KANZAN区分
        /// </summary>
        [DataMember]
        public int? KANZAN_KBN { get { return this._kanzan_kbn; } set { if (value != this._kanzan_kbn) { this._kanzan_kbn = value; this.OnPropertyChanged(nameof(KANZAN_KBN)); } } } private int? _kanzan_kbn;

        /// <summary>
        /// KENCHIKUCHI名称
        /// </summary>
        [DataMember]
        public string KENCHIKUCHI_NM { get { return this._kenchikuchi_nm; } set { if (value != this._kenchikuchi_nm) { this._kenchikuchi_nm = value; this.OnPropertyChanged(nameof(KENCHIKUCHI_NM)); } } } private string _kenchikuchi_nm;

        /// <summary>
        /// KENCHIKUNUSHI名称
        /// </summary>
        [DataMember]
        public string KENCHIKUNUSHI_NM { get { return this._kenchikunushi_nm; } set { if (value != this._kenchikunushi_nm) { this._kenchikunushi_nm = value; this.OnPropertyChanged(nameof(KENCHIKUNUSHI_NM)); } } } private string _kenchikunushi_nm;

        /// <summary>
        /// KENCHIKUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? KENCHIKU_MENSEKI { get { return this._kenchiku_menseki; } set { if (value != this._kenchiku_menseki) { this._kenchiku_menseki = value; this.OnPropertyChanged(nameof(KENCHIKU_MENSEKI)); } } } private decimal? _kenchiku_menseki;

        /// <summary>
        /// KENCHIKUTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_LOGIN_ID { get { return this._kenchiku_tanto_login_id; } set { if (value != this._kenchiku_tanto_login_id) { this._kenchiku_tanto_login_id = value; this.OnPropertyChanged(nameof(KENCHIKU_TANTO_LOGIN_ID)); } } } private string _kenchiku_tanto_login_id;

        /// <summary>
        /// KENCHIKUTANTO名称
        /// </summary>
        [DataMember]
        public string KENCHIKU_TANTO_NM { get { return this._kenchiku_tanto_nm; } set { if (value != this._kenchiku_tanto_nm) { this._kenchiku_tanto_nm = value; this.OnPropertyChanged(nameof(KENCHIKU_TANTO_NM)); } } } private string _kenchiku_tanto_nm;

        /// <summary>
        /// KIKANSHURYODT
        /// </summary>
        [DataMember]
        public DateTime? KIKAN_SHURYO_DT { get { return this._kikan_shuryo_dt; } set { if (value != this._kikan_shuryo_dt) { this._kikan_shuryo_dt = value; this.OnPropertyChanged(nameof(KIKAN_SHURYO_DT)); } } } private DateTime? _kikan_shuryo_dt;

        /// <summary>
        /// KIKANKAISHIDT (工期開始日)
        /// </summary>
        [DataMember]
        public DateTime? KIKAN_KAISHI_DT { get { return this._kikan_kaishi_dt; } set { if (value != this._kikan_kaishi_dt) { this._kikan_kaishi_dt = value; this.OnPropertyChanged(nameof(KIKAN_KAISHI_DT)); } } } private DateTime? _kikan_kaishi_dt;

        /// <summary>
        /// URIAGEDT (売上日)
        /// </summary>
        [DataMember]
        public DateTime? URIAGE_DT { get { return this._uriage_dt; } set { if (value != this._uriage_dt) { this._uriage_dt = value; this.OnPropertyChanged(nameof(URIAGE_DT)); } } } private DateTime? _uriage_dt;

        /// <summary>
        /// 注文者得意先コード
        /// </summary>
        [DataMember]
        public string CHUMONSHA_TOKUISAKI_CD { get { return this._chumonsha_tokuisaki_cd; } set { if (value != this._chumonsha_tokuisaki_cd) { this._chumonsha_tokuisaki_cd = value; this.OnPropertyChanged(nameof(CHUMONSHA_TOKUISAKI_CD)); } } } private string _chumonsha_tokuisaki_cd;

        /// <summary>
        /// 注文者名
        /// </summary>
        [DataMember]
        public string CHUMONSHA_NM { get { return this._chumonsha_nm; } set { if (value != this._chumonsha_nm) { this._chumonsha_nm = value; this.OnPropertyChanged(nameof(CHUMONSHA_NM)); } } } private string _chumonsha_nm;

        /// <summary>
        /// 取次得意先コード
        /// </summary>
        [DataMember]
        public string TORITSUGI_TOKUISAKI_CD { get { return this._toritsugi_tokuisaki_cd; } set { if (value != this._toritsugi_tokuisaki_cd) { this._toritsugi_tokuisaki_cd = value; this.OnPropertyChanged(nameof(TORITSUGI_TOKUISAKI_CD)); } } } private string _toritsugi_tokuisaki_cd;

        /// <summary>
        /// 注文取次名
        /// </summary>
        [DataMember]
        public string CHUMONTORITSUGI_NM { get { return this._chumontoritsugi_nm; } set { if (value != this._chumontoritsugi_nm) { this._chumontoritsugi_nm = value; this.OnPropertyChanged(nameof(CHUMONTORITSUGI_NM)); } } } private string _chumontoritsugi_nm;

        /// <summary>
        /// 建物コード
        /// </summary>
        [DataMember]
        public string TATEMONO_CD { get { return this._tatemono_cd; } set { if (value != this._tatemono_cd) { this._tatemono_cd = value; this.OnPropertyChanged(nameof(TATEMONO_CD)); } } } private string _tatemono_cd;

        /// <summary>
        /// 建物名
        /// </summary>
        [DataMember]
        public string TATEMONO_NM { get { return this._tatemono_nm; } set { if (value != this._tatemono_nm) { this._tatemono_nm = value; this.OnPropertyChanged(nameof(TATEMONO_NM)); } } } private string _tatemono_nm;

        /// <summary>
        /// KINO区分名称1
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_1 { get { return this._kino_kbn_nm_1; } set { if (value != this._kino_kbn_nm_1) { this._kino_kbn_nm_1 = value; this.OnPropertyChanged(nameof(KINO_KBN_NM_1)); } } } private string _kino_kbn_nm_1;

        /// <summary>
        /// KINO区分名称2
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_2 { get { return this._kino_kbn_nm_2; } set { if (value != this._kino_kbn_nm_2) { this._kino_kbn_nm_2 = value; this.OnPropertyChanged(nameof(KINO_KBN_NM_2)); } } } private string _kino_kbn_nm_2;

        /// <summary>
        /// KINO区分名称3
        /// </summary>
        [DataMember]
        public string KINO_KBN_NM_3 { get { return this._kino_kbn_nm_3; } set { if (value != this._kino_kbn_nm_3) { this._kino_kbn_nm_3 = value; this.OnPropertyChanged(nameof(KINO_KBN_NM_3)); } } } private string _kino_kbn_nm_3;

        /// <summary>
        /// KINOSU1
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_1 { get { return this._kino_su_1; } set { if (value != this._kino_su_1) { this._kino_su_1 = value; this.OnPropertyChanged(nameof(KINO_SU_1)); } } } private decimal? _kino_su_1;

        /// <summary>
        /// KINOSU2
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_2 { get { return this._kino_su_2; } set { if (value != this._kino_su_2) { this._kino_su_2 = value; this.OnPropertyChanged(nameof(KINO_SU_2)); } } } private decimal? _kino_su_2;

        /// <summary>
        /// KINOSU3
        /// </summary>
        [DataMember]
        public decimal? KINO_SU_3 { get { return this._kino_su_3; } set { if (value != this._kino_su_3) { this._kino_su_3 = value; this.OnPropertyChanged(nameof(KINO_SU_3)); } } } private decimal? _kino_su_3;

        /// <summary>
        /// KOJIBASHO
        /// </summary>
        [DataMember]
        public string KOJIBASHO { get { return this._kojibasho; } set { if (value != this._kojibasho) { this._kojibasho = value; this.OnPropertyChanged(nameof(KOJIBASHO)); } } } private string _kojibasho;

        /// <summary>
        /// 工事種別名称
        /// </summary>
        [DataMember]
        public string KOJI_SHUBETSU_NM { get { return this._koji_shubetsu_nm; } set { if (value != this._koji_shubetsu_nm) { this._koji_shubetsu_nm = value; this.OnPropertyChanged(nameof(KOJI_SHUBETSU_NM)); } } } private string _koji_shubetsu_nm;

        /// <summary>
        /// KOKIKIKANKAISHI区分
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_KAISHI_KBN { get { return this._koki_kikan_kaishi_kbn; } set { if (value != this._koki_kikan_kaishi_kbn) { this._koki_kikan_kaishi_kbn = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_KAISHI_KBN)); } } } private string _koki_kikan_kaishi_kbn;

        /// <summary>
        /// KOKIKIKANNEN
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_NEN { get { return this._koki_kikan_nen; } set { if (value != this._koki_kikan_nen) { this._koki_kikan_nen = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_NEN)); } } } private int? _koki_kikan_nen;

        /// <summary>
        /// KOKIKIKANNENGAPI備考
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_NENGAPI_BIKO { get { return this._koki_kikan_nengapi_biko; } set { if (value != this._koki_kikan_nengapi_biko) { this._koki_kikan_nengapi_biko = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_NENGAPI_BIKO)); } } } private string _koki_kikan_nengapi_biko;

        /// <summary>
        /// KOKIKIKANNENGAPI備考区分
        /// </summary>
        [DataMember]
        public string KOKI_KIKAN_NENGAPI_BIKO_KBN { get { return this._koki_kikan_nengapi_biko_kbn; } set { if (value != this._koki_kikan_nengapi_biko_kbn) { this._koki_kikan_nengapi_biko_kbn = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_NENGAPI_BIKO_KBN)); } } } private string _koki_kikan_nengapi_biko_kbn;

        /// <summary>
        /// KOKIKIKANTSUKI
        /// </summary>
        [DataMember]
        public int? KOKI_KIKAN_TSUKI { get { return this._koki_kikan_tsuki; } set { if (value != this._koki_kikan_tsuki) { this._koki_kikan_tsuki = value; this.OnPropertyChanged(nameof(KOKI_KIKAN_TSUKI)); } } } private int? _koki_kikan_tsuki;

        /// <summary>
        /// KOZO区分名称1
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_1 { get { return this._kozo_kbn_nm_1; } set { if (value != this._kozo_kbn_nm_1) { this._kozo_kbn_nm_1 = value; this.OnPropertyChanged(nameof(KOZO_KBN_NM_1)); } } } private string _kozo_kbn_nm_1;

        /// <summary>
        /// KOZO区分名称2
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_2 { get { return this._kozo_kbn_nm_2; } set { if (value != this._kozo_kbn_nm_2) { this._kozo_kbn_nm_2 = value; this.OnPropertyChanged(nameof(KOZO_KBN_NM_2)); } } } private string _kozo_kbn_nm_2;

        /// <summary>
        /// KOZO区分名称3
        /// </summary>
        [DataMember]
        public string KOZO_KBN_NM_3 { get { return this._kozo_kbn_nm_3; } set { if (value != this._kozo_kbn_nm_3) { this._kozo_kbn_nm_3 = value; this.OnPropertyChanged(nameof(KOZO_KBN_NM_3)); } } } private string _kozo_kbn_nm_3;

        /// <summary>
        /// KUCHOTANTOLOGINID
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_LOGIN_ID { get { return this._kucho_tanto_login_id; } set { if (value != this._kucho_tanto_login_id) { this._kucho_tanto_login_id = value; this.OnPropertyChanged(nameof(KUCHO_TANTO_LOGIN_ID)); } } } private string _kucho_tanto_login_id;

        /// <summary>
        /// KUCHOTANTO名称
        /// </summary>
        [DataMember]
        public string KUCHO_TANTO_NM { get { return this._kucho_tanto_nm; } set { if (value != this._kucho_tanto_nm) { this._kucho_tanto_nm = value; this.OnPropertyChanged(nameof(KUCHO_TANTO_NM)); } } } private string _kucho_tanto_nm;

        /// <summary>
        /// KUIKO種別名称
        /// </summary>
        [DataMember]
        public string KUIKO_SHUBETSU_NM { get { return this._kuiko_shubetsu_nm; } set { if (value != this._kuiko_shubetsu_nm) { this._kuiko_shubetsu_nm = value; this.OnPropertyChanged(nameof(KUIKO_SHUBETSU_NM)); } } } private string _kuiko_shubetsu_nm;

        /// <summary>
        /// KYODOKIGYOTAI名称
        /// </summary>
        [DataMember]
        public string KYODO_KIGYOTAI_NM { get { return this._kyodo_kigyotai_nm; } set { if (value != this._kyodo_kigyotai_nm) { this._kyodo_kigyotai_nm = value; this.OnPropertyChanged(nameof(KYODO_KIGYOTAI_NM)); } } } private string _kyodo_kigyotai_nm;

        /// <summary>
        /// MITSUMORIKI区分
        /// </summary>
        [DataMember]
        public int? MITSUMORIKI_KBN { get { return this._mitsumoriki_kbn; } set { if (value != this._mitsumoriki_kbn) { this._mitsumoriki_kbn = value; this.OnPropertyChanged(nameof(MITSUMORIKI_KBN)); } } } private int? _mitsumoriki_kbn;

        /// <summary>
        /// 見積種別名称
        /// </summary>
        [DataMember]
        public string MITSUMORI_SHUBETSU_NM { get { return this._mitsumori_shubetsu_nm; } set { if (value != this._mitsumori_shubetsu_nm) { this._mitsumori_shubetsu_nm = value; this.OnPropertyChanged(nameof(MITSUMORI_SHUBETSU_NM)); } } } private string _mitsumori_shubetsu_nm;

        /// <summary>
        /// NAIBUGRADE名称
        /// </summary>
        [DataMember]
        public string NAIBU_GRADE_NM { get { return this._naibu_grade_nm; } set { if (value != this._naibu_grade_nm) { this._naibu_grade_nm = value; this.OnPropertyChanged(nameof(NAIBU_GRADE_NM)); } } } private string _naibu_grade_nm;

        /// <summary>
        /// NENGAPI1
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_1 { get { return this._nengapi_1; } set { if (value != this._nengapi_1) { this._nengapi_1 = value; this.OnPropertyChanged(nameof(NENGAPI_1)); } } } private DateTime? _nengapi_1;

        /// <summary>
        /// NENGAPI2
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_2 { get { return this._nengapi_2; } set { if (value != this._nengapi_2) { this._nengapi_2 = value; this.OnPropertyChanged(nameof(NENGAPI_2)); } } } private DateTime? _nengapi_2;

        /// <summary>
        /// NENGAPI3
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_3 { get { return this._nengapi_3; } set { if (value != this._nengapi_3) { this._nengapi_3 = value; this.OnPropertyChanged(nameof(NENGAPI_3)); } } } private DateTime? _nengapi_3;

        /// <summary>
        /// NENGAPI4
        /// </summary>
        [DataMember]
        public DateTime? NENGAPI_4 { get { return this._nengapi_4; } set { if (value != this._nengapi_4) { this._nengapi_4 = value; this.OnPropertyChanged(nameof(NENGAPI_4)); } } } private DateTime? _nengapi_4;

        /// <summary>
        /// NOBEYOSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYOSEKI { get { return this._nobeyoseki; } set { if (value != this._nobeyoseki) { this._nobeyoseki = value; this.OnPropertyChanged(nameof(NOBEYOSEKI)); } } } private decimal? _nobeyoseki;

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI { get { return this._nobeyuka_menseki; } set { if (value != this._nobeyuka_menseki) { this._nobeyuka_menseki = value; this.OnPropertyChanged(nameof(NOBEYUKA_MENSEKI)); } } } private decimal? _nobeyuka_menseki;

        /// <summary>
        /// NOKIDAKA
        /// </summary>
        [DataMember]
        public decimal? NOKIDAKA { get { return this._nokidaka; } set { if (value != this._nokidaka) { this._nokidaka = value; this.OnPropertyChanged(nameof(NOKIDAKA)); } } } private decimal? _nokidaka;

        /// <summary>
        /// NYUSATSUHOSHIKI名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_HOSHIKI_NM { get { return this._nyusatsu_hoshiki_nm; } set { if (value != this._nyusatsu_hoshiki_nm) { this._nyusatsu_hoshiki_nm = value; this.OnPropertyChanged(nameof(NYUSATSU_HOSHIKI_NM)); } } } private string _nyusatsu_hoshiki_nm;

        /// <summary>
        /// NYUSATSUKEISHIKI名称
        /// </summary>
        [DataMember]
        public string NYUSATSU_KEISHIKI_NM { get { return this._nyusatsu_keishiki_nm; } set { if (value != this._nyusatsu_keishiki_nm) { this._nyusatsu_keishiki_nm = value; this.OnPropertyChanged(nameof(NYUSATSU_KEISHIKI_NM)); } } } private string _nyusatsu_keishiki_nm;

        /// <summary>
        /// 親物件フラグ
        /// </summary>
        [DataMember]
        public bool? OYA_BUKEN_FLG { get { return this._oya_buken_flg; } set { if (value != this._oya_buken_flg) { this._oya_buken_flg = value; this.OnPropertyChanged(nameof(OYA_BUKEN_FLG)); } } } private bool? _oya_buken_flg;

        /// <summary>
        /// 親プロジェクトNo
        /// </summary>
        [DataMember]
        public int? OYA_PROJECT_NO { get { return this._oya_project_no; } set { if (value != this._oya_project_no) { this._oya_project_no = value; this.OnPropertyChanged(nameof(OYA_PROJECT_NO)); } } } private int? _oya_project_no;

        /// <summary>
        /// PROJECTCODETXT
        /// </summary>
        [DataMember]
        public string PROJECTCODE_TXT { get { return this._projectcode_txt; } set { if (value != this._projectcode_txt) { this._projectcode_txt = value; this.OnPropertyChanged(nameof(PROJECTCODE_TXT)); } } } private string _projectcode_txt;

        /// <summary>
        /// プロジェクトCOLOR
        /// </summary>
        [DataMember]
        public int PROJECT_COLOR { get { return this._project_color; } set { if (value != this._project_color) { this._project_color = value; this.OnPropertyChanged(nameof(PROJECT_COLOR)); } } } private int _project_color;

        /// <summary>
        /// プロジェクトLEV
        /// </summary>
        [DataMember]
        public string PROJECT_LEV { get { return this._project_lev; } set { if (value != this._project_lev) { this._project_lev = value; this.OnPropertyChanged(nameof(PROJECT_LEV)); } } } private string _project_lev;

        /// <summary>
        /// プロジェクト集約No (案件が属するフォルダの案件No)
        /// </summary>
        [DataMember]
        public int? PROJECT_SHUUYAKU_NO { get { return this._project_shuuyaku_no; } set { if (value != this._project_shuuyaku_no) { this._project_shuuyaku_no = value; this.OnPropertyChanged(nameof(PROJECT_SHUUYAKU_NO)); } } } private int? _project_shuuyaku_no;

        /// <summary>
        /// 部単位の営業所レイアウトNo
        /// </summary>
        [DataMember]
        public int? BUKEN_EIGYOSHO_LAYOUT_NO { get { return this._buken_eigyosho_layout_no; } set { if (value != this._buken_eigyosho_layout_no) { this._buken_eigyosho_layout_no = value; this.OnPropertyChanged(nameof(BUKEN_EIGYOSHO_LAYOUT_NO)); } } } private int? _buken_eigyosho_layout_no;

        /// <summary>
        /// プロジェクト名称
        /// </summary>
        [DataMember]
        public string PROJECT_NM { get { return this._project_nm; } set { if (value != this._project_nm) { this._project_nm = value; this.OnPropertyChanged(nameof(PROJECT_NM)); } } } private string _project_nm;

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get { return this._project_no; } set { if (value != this._project_no) { this._project_no = value; this.OnPropertyChanged(nameof(PROJECT_NO)); } } } private int? _project_no;

        /// <summary>
        /// SAGYOJOKYO区分
        /// </summary>
        [DataMember]
        public int? SAGYOJOKYO_KBN { get { return this._sagyojokyo_kbn; } set { if (value != this._sagyojokyo_kbn) { this._sagyojokyo_kbn = value; this.OnPropertyChanged(nameof(SAGYOJOKYO_KBN)); } } } private int? _sagyojokyo_kbn;

        /// <summary>
        /// SEIGAISAN名称
        /// </summary>
        [DataMember]
        public string SEIGAISAN_NM { get { return this._seigaisan_nm; } set { if (value != this._seigaisan_nm) { this._seigaisan_nm = value; this.OnPropertyChanged(nameof(SEIGAISAN_NM)); } } } private string _seigaisan_nm;

        /// <summary>
        /// SEKEIJIMUSHO名称
        /// </summary>
        [DataMember]
        public string SEKEI_JIMUSHO_NM { get { return this._sekei_jimusho_nm; } set { if (value != this._sekei_jimusho_nm) { this._sekei_jimusho_nm = value; this.OnPropertyChanged(nameof(SEKEI_JIMUSHO_NM)); } } } private string _sekei_jimusho_nm;

        /// <summary>
        /// SEKEI区分名称
        /// </summary>
        [DataMember]
        public string SEKEI_KBN_NM { get { return this._sekei_kbn_nm; } set { if (value != this._sekei_kbn_nm) { this._sekei_kbn_nm = value; this.OnPropertyChanged(nameof(SEKEI_KBN_NM)); } } } private string _sekei_kbn_nm;

        /// <summary>
        /// SEKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SEKO_MENSEKI { get { return this._seko_menseki; } set { if (value != this._seko_menseki) { this._seko_menseki = value; this.OnPropertyChanged(nameof(SEKO_MENSEKI)); } } } private decimal? _seko_menseki;

        /// <summary>
        /// SETSUBI工事区分名称
        /// </summary>
        [DataMember]
        public string SETSUBI_KOJI_KBN_NM { get { return this._setsubi_koji_kbn_nm; } set { if (value != this._setsubi_koji_kbn_nm) { this._setsubi_koji_kbn_nm = value; this.OnPropertyChanged(nameof(SETSUBI_KOJI_KBN_NM)); } } } private string _setsubi_koji_kbn_nm;

        /// <summary>
        /// SHIKICHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SHIKICHI_MENSEKI { get { return this._shikichi_menseki; } set { if (value != this._shikichi_menseki) { this._shikichi_menseki = value; this.OnPropertyChanged(nameof(SHIKICHI_MENSEKI)); } } } private decimal? _shikichi_menseki;

        /// <summary>
        /// 支店コード
        /// </summary>
        [DataMember]
        public string SHITEN_CD { get { return this._shiten_cd; } set { if (value != this._shiten_cd) { this._shiten_cd = value; this.OnPropertyChanged(nameof(SHITEN_CD)); } } } private string _shiten_cd;

        /// <summary>
        /// SHOKOKITANTOLOGINID
        /// </summary>
        [DataMember]
        public string SHOKOKI_TANTO_LOGIN_ID { get { return this._shokoki_tanto_login_id; } set { if (value != this._shokoki_tanto_login_id) { this._shokoki_tanto_login_id = value; this.OnPropertyChanged(nameof(SHOKOKI_TANTO_LOGIN_ID)); } } } private string _shokoki_tanto_login_id;

        /// <summary>
        /// SHOKOKITANTO名称
        /// </summary>
        [DataMember]
        public string SHOKOKI_TANTO_NM { get { return this._shokoki_tanto_nm; } set { if (value != this._shokoki_tanto_nm) { this._shokoki_tanto_nm = value; this.OnPropertyChanged(nameof(SHOKOKI_TANTO_NM)); } } } private string _shokoki_tanto_nm;

        /// <summary>
        /// SHOUNPANTANTOLOGINID
        /// </summary>
        [DataMember]
        public string SHOUNPAN_TANTO_LOGIN_ID { get { return this._shounpan_tanto_login_id; } set { if (value != this._shounpan_tanto_login_id) { this._shounpan_tanto_login_id = value; this.OnPropertyChanged(nameof(SHOUNPAN_TANTO_LOGIN_ID)); } } } private string _shounpan_tanto_login_id;

        /// <summary>
        /// SHOUNPANTANTO名称
        /// </summary>
        [DataMember]
        public string SHOUNPAN_TANTO_NM { get { return this._shounpan_tanto_nm; } set { if (value != this._shounpan_tanto_nm) { this._shounpan_tanto_nm = value; this.OnPropertyChanged(nameof(SHOUNPAN_TANTO_NM)); } } } private string _shounpan_tanto_nm;

        /// <summary>
        /// SOKATSUBETOKOJI
        /// </summary>
        [DataMember]
        public string SOKATSU_BETOKOJI { get { return this._sokatsu_betokoji; } set { if (value != this._sokatsu_betokoji) { this._sokatsu_betokoji = value; this.OnPropertyChanged(nameof(SOKATSU_BETOKOJI)); } } } private string _sokatsu_betokoji;

        /// <summary>
        /// SOKATSUCHAKONENGAPIHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_CHAKO_NENGAPI_HYOGEN_NM { get { return this._sokatsu_chako_nengapi_hyogen_nm; } set { if (value != this._sokatsu_chako_nengapi_hyogen_nm) { this._sokatsu_chako_nengapi_hyogen_nm = value; this.OnPropertyChanged(nameof(SOKATSU_CHAKO_NENGAPI_HYOGEN_NM)); } } } private string _sokatsu_chako_nengapi_hyogen_nm;

        /// <summary>
        /// SOKATSUCHIJOCONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_chijo_concrete_permenseki_1; } set { if (value != this._sokatsu_chijo_concrete_permenseki_1) { this._sokatsu_chijo_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOCONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_chijo_concrete_permenseki_2; } set { if (value != this._sokatsu_chijo_concrete_permenseki_2) { this._sokatsu_chijo_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_chijo_katawaku_perconcrete_1; } set { if (value != this._sokatsu_chijo_katawaku_perconcrete_1) { this._sokatsu_chijo_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_chijo_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_chijo_katawaku_perconcrete_2; } set { if (value != this._sokatsu_chijo_katawaku_perconcrete_2) { this._sokatsu_chijo_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_chijo_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_chijo_katawaku_permenseki_1; } set { if (value != this._sokatsu_chijo_katawaku_permenseki_1) { this._sokatsu_chijo_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_chijo_katawaku_permenseki_2; } set { if (value != this._sokatsu_chijo_katawaku_permenseki_2) { this._sokatsu_chijo_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJO数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_CONCRETE_1 { get { return this._sokatsu_chijo_suryo_concrete_1; } set { if (value != this._sokatsu_chijo_suryo_concrete_1) { this._sokatsu_chijo_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_chijo_suryo_concrete_1;

        /// <summary>
        /// SOKATSUCHIJO数量CONCRETE2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIJO_SURYO_CONCRETE_2 { get { return this._sokatsu_chijo_suryo_concrete_2; } set { if (value != this._sokatsu_chijo_suryo_concrete_2) { this._sokatsu_chijo_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_CONCRETE_2)); } } } private int? _sokatsu_chijo_suryo_concrete_2;

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_KATAWAKU_1 { get { return this._sokatsu_chijo_suryo_katawaku_1; } set { if (value != this._sokatsu_chijo_suryo_katawaku_1) { this._sokatsu_chijo_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_KATAWAKU_1)); } } } private decimal? _sokatsu_chijo_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUCHIJO数量KATAWAKU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIJO_SURYO_KATAWAKU_2 { get { return this._sokatsu_chijo_suryo_katawaku_2; } set { if (value != this._sokatsu_chijo_suryo_katawaku_2) { this._sokatsu_chijo_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_KATAWAKU_2)); } } } private int? _sokatsu_chijo_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKIN_1 { get { return this._sokatsu_chijo_suryo_tekin_1; } set { if (value != this._sokatsu_chijo_suryo_tekin_1) { this._sokatsu_chijo_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKIN_1)); } } } private decimal? _sokatsu_chijo_suryo_tekin_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKIN2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIJO_SURYO_TEKIN_2 { get { return this._sokatsu_chijo_suryo_tekin_2; } set { if (value != this._sokatsu_chijo_suryo_tekin_2) { this._sokatsu_chijo_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKIN_2)); } } } private int? _sokatsu_chijo_suryo_tekin_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_1 { get { return this._sokatsu_chijo_suryo_tekotsu_1; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_1) { this._sokatsu_chijo_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_1)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_2 { get { return this._sokatsu_chijo_suryo_tekotsu_2; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_2) { this._sokatsu_chijo_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_2)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSUMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1 { get { return this._sokatsu_chijo_suryo_tekotsu_midashi_1; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_midashi_1) { this._sokatsu_chijo_suryo_tekotsu_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_1)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_midashi_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSUMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2 { get { return this._sokatsu_chijo_suryo_tekotsu_midashi_2; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_midashi_2) { this._sokatsu_chijo_suryo_tekotsu_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_MIDASHI_2)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_midashi_2;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1 { get { return this._sokatsu_chijo_suryo_tekotsu_tani_1; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_tani_1) { this._sokatsu_chijo_suryo_tekotsu_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_1)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_tani_1;

        /// <summary>
        /// SOKATSUCHIJO数量TEKOTSU単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2 { get { return this._sokatsu_chijo_suryo_tekotsu_tani_2; } set { if (value != this._sokatsu_chijo_suryo_tekotsu_tani_2) { this._sokatsu_chijo_suryo_tekotsu_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_SURYO_TEKOTSU_TANI_2)); } } } private decimal? _sokatsu_chijo_suryo_tekotsu_tani_2;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_chijo_tekin_perconcrete_1; } set { if (value != this._sokatsu_chijo_tekin_perconcrete_1) { this._sokatsu_chijo_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_chijo_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_chijo_tekin_perconcrete_2; } set { if (value != this._sokatsu_chijo_tekin_perconcrete_2) { this._sokatsu_chijo_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_chijo_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_chijo_tekin_permenseki_1; } set { if (value != this._sokatsu_chijo_tekin_permenseki_1) { this._sokatsu_chijo_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOTEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_chijo_tekin_permenseki_2; } set { if (value != this._sokatsu_chijo_tekin_permenseki_2) { this._sokatsu_chijo_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_chijo_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_1) { this._sokatsu_chijo_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1)); } } } private string _sokatsu_chijo_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_chijo_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_2) { this._sokatsu_chijo_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2)); } } } private string _sokatsu_chijo_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1 { get { return this._sokatsu_chijo_tekotsu_perconcrete_tani_1; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_tani_1) { this._sokatsu_chijo_tekotsu_perconcrete_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_1)); } } } private string _sokatsu_chijo_tekotsu_perconcrete_tani_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERCONCRETE単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2 { get { return this._sokatsu_chijo_tekotsu_perconcrete_tani_2; } set { if (value != this._sokatsu_chijo_tekotsu_perconcrete_tani_2) { this._sokatsu_chijo_tekotsu_perconcrete_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_TANI_2)); } } } private string _sokatsu_chijo_tekotsu_perconcrete_tani_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_chijo_tekotsu_permenseki_1; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_1) { this._sokatsu_chijo_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_chijo_tekotsu_permenseki_2; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_2) { this._sokatsu_chijo_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_2;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1 { get { return this._sokatsu_chijo_tekotsu_permenseki_tani_1; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_tani_1) { this._sokatsu_chijo_tekotsu_permenseki_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_1)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_tani_1;

        /// <summary>
        /// SOKATSUCHIJOTEKOTSUPERMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2 { get { return this._sokatsu_chijo_tekotsu_permenseki_tani_2; } set { if (value != this._sokatsu_chijo_tekotsu_permenseki_tani_2) { this._sokatsu_chijo_tekotsu_permenseki_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_TANI_2)); } } } private decimal? _sokatsu_chijo_tekotsu_permenseki_tani_2;

        /// <summary>
        /// SOKATSUCHIKACONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_chika_concrete_permenseki_1; } set { if (value != this._sokatsu_chika_concrete_permenseki_1) { this._sokatsu_chika_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKACONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_chika_concrete_permenseki_2; } set { if (value != this._sokatsu_chika_concrete_permenseki_2) { this._sokatsu_chika_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_chika_katawaku_perconcrete_1; } set { if (value != this._sokatsu_chika_katawaku_perconcrete_1) { this._sokatsu_chika_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_chika_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_chika_katawaku_perconcrete_2; } set { if (value != this._sokatsu_chika_katawaku_perconcrete_2) { this._sokatsu_chika_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_chika_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_chika_katawaku_permenseki_1; } set { if (value != this._sokatsu_chika_katawaku_permenseki_1) { this._sokatsu_chika_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKAKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_chika_katawaku_permenseki_2; } set { if (value != this._sokatsu_chika_katawaku_permenseki_2) { this._sokatsu_chika_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKAMENSEKI
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_MENSEKI { get { return this._sokatsu_chika_menseki; } set { if (value != this._sokatsu_chika_menseki) { this._sokatsu_chika_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_MENSEKI)); } } } private int? _sokatsu_chika_menseki;

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_CONCRETE_1 { get { return this._sokatsu_chika_suryo_concrete_1; } set { if (value != this._sokatsu_chika_suryo_concrete_1) { this._sokatsu_chika_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_chika_suryo_concrete_1;

        /// <summary>
        /// SOKATSUCHIKA数量CONCRETE2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_SURYO_CONCRETE_2 { get { return this._sokatsu_chika_suryo_concrete_2; } set { if (value != this._sokatsu_chika_suryo_concrete_2) { this._sokatsu_chika_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_CONCRETE_2)); } } } private int? _sokatsu_chika_suryo_concrete_2;

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_KATAWAKU_1 { get { return this._sokatsu_chika_suryo_katawaku_1; } set { if (value != this._sokatsu_chika_suryo_katawaku_1) { this._sokatsu_chika_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_KATAWAKU_1)); } } } private decimal? _sokatsu_chika_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUCHIKA数量KATAWAKU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_SURYO_KATAWAKU_2 { get { return this._sokatsu_chika_suryo_katawaku_2; } set { if (value != this._sokatsu_chika_suryo_katawaku_2) { this._sokatsu_chika_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_KATAWAKU_2)); } } } private int? _sokatsu_chika_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKIN_1 { get { return this._sokatsu_chika_suryo_tekin_1; } set { if (value != this._sokatsu_chika_suryo_tekin_1) { this._sokatsu_chika_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKIN_1)); } } } private decimal? _sokatsu_chika_suryo_tekin_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKIN2
        /// </summary>
        [DataMember]
        public int? SOKATSU_CHIKA_SURYO_TEKIN_2 { get { return this._sokatsu_chika_suryo_tekin_2; } set { if (value != this._sokatsu_chika_suryo_tekin_2) { this._sokatsu_chika_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKIN_2)); } } } private int? _sokatsu_chika_suryo_tekin_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_1 { get { return this._sokatsu_chika_suryo_tekotsu_1; } set { if (value != this._sokatsu_chika_suryo_tekotsu_1) { this._sokatsu_chika_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_1)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_2 { get { return this._sokatsu_chika_suryo_tekotsu_2; } set { if (value != this._sokatsu_chika_suryo_tekotsu_2) { this._sokatsu_chika_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_2)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSUMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1 { get { return this._sokatsu_chika_suryo_tekotsu_midashi_1; } set { if (value != this._sokatsu_chika_suryo_tekotsu_midashi_1) { this._sokatsu_chika_suryo_tekotsu_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_1)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_midashi_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSUMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2 { get { return this._sokatsu_chika_suryo_tekotsu_midashi_2; } set { if (value != this._sokatsu_chika_suryo_tekotsu_midashi_2) { this._sokatsu_chika_suryo_tekotsu_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_MIDASHI_2)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_midashi_2;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1 { get { return this._sokatsu_chika_suryo_tekotsu_tani_1; } set { if (value != this._sokatsu_chika_suryo_tekotsu_tani_1) { this._sokatsu_chika_suryo_tekotsu_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_1)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_tani_1;

        /// <summary>
        /// SOKATSUCHIKA数量TEKOTSU単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2 { get { return this._sokatsu_chika_suryo_tekotsu_tani_2; } set { if (value != this._sokatsu_chika_suryo_tekotsu_tani_2) { this._sokatsu_chika_suryo_tekotsu_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_SURYO_TEKOTSU_TANI_2)); } } } private decimal? _sokatsu_chika_suryo_tekotsu_tani_2;

        /// <summary>
        /// SOKATSUCHIKATEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_chika_tekin_perconcrete_1; } set { if (value != this._sokatsu_chika_tekin_perconcrete_1) { this._sokatsu_chika_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_chika_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKATEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_chika_tekin_perconcrete_2; } set { if (value != this._sokatsu_chika_tekin_perconcrete_2) { this._sokatsu_chika_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_chika_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKATEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_chika_tekin_permenseki_1; } set { if (value != this._sokatsu_chika_tekin_permenseki_1) { this._sokatsu_chika_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKATEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_chika_tekin_permenseki_2; } set { if (value != this._sokatsu_chika_tekin_permenseki_2) { this._sokatsu_chika_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_chika_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_1) { this._sokatsu_chika_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1)); } } } private string _sokatsu_chika_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_chika_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_2) { this._sokatsu_chika_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2)); } } } private string _sokatsu_chika_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1 { get { return this._sokatsu_chika_tekotsu_perconcrete_tani_1; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_tani_1) { this._sokatsu_chika_tekotsu_perconcrete_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_1)); } } } private string _sokatsu_chika_tekotsu_perconcrete_tani_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERCONCRETE単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2 { get { return this._sokatsu_chika_tekotsu_perconcrete_tani_2; } set { if (value != this._sokatsu_chika_tekotsu_perconcrete_tani_2) { this._sokatsu_chika_tekotsu_perconcrete_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_TANI_2)); } } } private string _sokatsu_chika_tekotsu_perconcrete_tani_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_chika_tekotsu_permenseki_1; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_1) { this._sokatsu_chika_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_chika_tekotsu_permenseki_2; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_2) { this._sokatsu_chika_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_2;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1 { get { return this._sokatsu_chika_tekotsu_permenseki_tani_1; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_tani_1) { this._sokatsu_chika_tekotsu_permenseki_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_1)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_tani_1;

        /// <summary>
        /// SOKATSUCHIKATEKOTSUPERMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2 { get { return this._sokatsu_chika_tekotsu_permenseki_tani_2; } set { if (value != this._sokatsu_chika_tekotsu_permenseki_tani_2) { this._sokatsu_chika_tekotsu_permenseki_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_TANI_2)); } } } private decimal? _sokatsu_chika_tekotsu_permenseki_tani_2;

        /// <summary>
        /// SOKATSUCHOSAKIJUNKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CHOSAKIJUNKAKAKU_KG { get { return this._sokatsu_chosakijunkakaku_kg; } set { if (value != this._sokatsu_chosakijunkakaku_kg) { this._sokatsu_chosakijunkakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_CHOSAKIJUNKAKAKU_KG)); } } } private decimal? _sokatsu_chosakijunkakaku_kg;

        /// <summary>
        /// SOKATSUCONCRETEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_CONCRETE_KOMOKU_1 { get { return this._sokatsu_concrete_komoku_1; } set { if (value != this._sokatsu_concrete_komoku_1) { this._sokatsu_concrete_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_KOMOKU_1)); } } } private string _sokatsu_concrete_komoku_1;

        /// <summary>
        /// SOKATSUCONCRETEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_CONCRETE_KOMOKU_2 { get { return this._sokatsu_concrete_komoku_2; } set { if (value != this._sokatsu_concrete_komoku_2) { this._sokatsu_concrete_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_KOMOKU_2)); } } } private string _sokatsu_concrete_komoku_2;

        /// <summary>
        /// SOKATSUCONCRETE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_1 { get { return this._sokatsu_concrete_tanka_1; } set { if (value != this._sokatsu_concrete_tanka_1) { this._sokatsu_concrete_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_TANKA_1)); } } } private decimal? _sokatsu_concrete_tanka_1;

        /// <summary>
        /// SOKATSUCONCRETE単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_CONCRETE_TANKA_2 { get { return this._sokatsu_concrete_tanka_2; } set { if (value != this._sokatsu_concrete_tanka_2) { this._sokatsu_concrete_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_CONCRETE_TANKA_2)); } } } private decimal? _sokatsu_concrete_tanka_2;

        /// <summary>
        /// SOKATSUEIGYOTANTOHONSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_EIGYOTANTO_HONSHA { get { return this._sokatsu_eigyotanto_honsha; } set { if (value != this._sokatsu_eigyotanto_honsha) { this._sokatsu_eigyotanto_honsha = value; this.OnPropertyChanged(nameof(SOKATSU_EIGYOTANTO_HONSHA)); } } } private string _sokatsu_eigyotanto_honsha;

        /// <summary>
        /// SOKATSUEIGYOTANTOSHISHA
        /// </summary>
        [DataMember]
        public string SOKATSU_EIGYOTANTO_SHISHA { get { return this._sokatsu_eigyotanto_shisha; } set { if (value != this._sokatsu_eigyotanto_shisha) { this._sokatsu_eigyotanto_shisha = value; this.OnPropertyChanged(nameof(SOKATSU_EIGYOTANTO_SHISHA)); } } } private string _sokatsu_eigyotanto_shisha;

        /// <summary>
        /// SOKATSUGAIHEKI
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI { get { return this._sokatsu_gaiheki; } set { if (value != this._sokatsu_gaiheki) { this._sokatsu_gaiheki = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI)); } } } private string _sokatsu_gaiheki;

        /// <summary>
        /// SOKATSUGAIHEKIKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI_KOMOKU_1 { get { return this._sokatsu_gaiheki_komoku_1; } set { if (value != this._sokatsu_gaiheki_komoku_1) { this._sokatsu_gaiheki_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_KOMOKU_1)); } } } private string _sokatsu_gaiheki_komoku_1;

        /// <summary>
        /// SOKATSUGAIHEKIKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIHEKI_KOMOKU_2 { get { return this._sokatsu_gaiheki_komoku_2; } set { if (value != this._sokatsu_gaiheki_komoku_2) { this._sokatsu_gaiheki_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_KOMOKU_2)); } } } private string _sokatsu_gaiheki_komoku_2;

        /// <summary>
        /// SOKATSUGAIHEKI単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIHEKI_TANKA_1 { get { return this._sokatsu_gaiheki_tanka_1; } set { if (value != this._sokatsu_gaiheki_tanka_1) { this._sokatsu_gaiheki_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_TANKA_1)); } } } private decimal? _sokatsu_gaiheki_tanka_1;

        /// <summary>
        /// SOKATSUGAIHEKI単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIHEKI_TANKA_2 { get { return this._sokatsu_gaiheki_tanka_2; } set { if (value != this._sokatsu_gaiheki_tanka_2) { this._sokatsu_gaiheki_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIHEKI_TANKA_2)); } } } private decimal? _sokatsu_gaiheki_tanka_2;

        /// <summary>
        /// SOKATSUGAIKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_GAIKO_MENSEKI { get { return this._sokatsu_gaiko_menseki; } set { if (value != this._sokatsu_gaiko_menseki) { this._sokatsu_gaiko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_GAIKO_MENSEKI)); } } } private decimal? _sokatsu_gaiko_menseki;

        /// <summary>
        /// SOKATSUGAIYO備考
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_BIKO { get { return this._sokatsu_gaiyo_biko; } set { if (value != this._sokatsu_gaiyo_biko) { this._sokatsu_gaiyo_biko = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_BIKO)); } } } private string _sokatsu_gaiyo_biko;

        /// <summary>
        /// SOKATSUGAIYOSHIYO
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_SHIYO { get { return this._sokatsu_gaiyo_shiyo; } set { if (value != this._sokatsu_gaiyo_shiyo) { this._sokatsu_gaiyo_shiyo = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_SHIYO)); } } } private string _sokatsu_gaiyo_shiyo;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_1 { get { return this._sokatsu_gaiyo_yobimidashi_1; } set { if (value != this._sokatsu_gaiyo_yobimidashi_1) { this._sokatsu_gaiyo_yobimidashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_1)); } } } private string _sokatsu_gaiyo_yobimidashi_1;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_2 { get { return this._sokatsu_gaiyo_yobimidashi_2; } set { if (value != this._sokatsu_gaiyo_yobimidashi_2) { this._sokatsu_gaiyo_yobimidashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_2)); } } } private string _sokatsu_gaiyo_yobimidashi_2;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_3 { get { return this._sokatsu_gaiyo_yobimidashi_3; } set { if (value != this._sokatsu_gaiyo_yobimidashi_3) { this._sokatsu_gaiyo_yobimidashi_3 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_3)); } } } private string _sokatsu_gaiyo_yobimidashi_3;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_4 { get { return this._sokatsu_gaiyo_yobimidashi_4; } set { if (value != this._sokatsu_gaiyo_yobimidashi_4) { this._sokatsu_gaiyo_yobimidashi_4 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_4)); } } } private string _sokatsu_gaiyo_yobimidashi_4;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_5 { get { return this._sokatsu_gaiyo_yobimidashi_5; } set { if (value != this._sokatsu_gaiyo_yobimidashi_5) { this._sokatsu_gaiyo_yobimidashi_5 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_5)); } } } private string _sokatsu_gaiyo_yobimidashi_5;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI6
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_6 { get { return this._sokatsu_gaiyo_yobimidashi_6; } set { if (value != this._sokatsu_gaiyo_yobimidashi_6) { this._sokatsu_gaiyo_yobimidashi_6 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_6)); } } } private string _sokatsu_gaiyo_yobimidashi_6;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI7
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_7 { get { return this._sokatsu_gaiyo_yobimidashi_7; } set { if (value != this._sokatsu_gaiyo_yobimidashi_7) { this._sokatsu_gaiyo_yobimidashi_7 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_7)); } } } private string _sokatsu_gaiyo_yobimidashi_7;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI8
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_8 { get { return this._sokatsu_gaiyo_yobimidashi_8; } set { if (value != this._sokatsu_gaiyo_yobimidashi_8) { this._sokatsu_gaiyo_yobimidashi_8 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_8)); } } } private string _sokatsu_gaiyo_yobimidashi_8;

        /// <summary>
        /// SOKATSUGAIYOYOBIMIDASHI9
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBIMIDASHI_9 { get { return this._sokatsu_gaiyo_yobimidashi_9; } set { if (value != this._sokatsu_gaiyo_yobimidashi_9) { this._sokatsu_gaiyo_yobimidashi_9 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBIMIDASHI_9)); } } } private string _sokatsu_gaiyo_yobimidashi_9;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_1 { get { return this._sokatsu_gaiyo_yobinaiyo_1; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_1) { this._sokatsu_gaiyo_yobinaiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_1)); } } } private string _sokatsu_gaiyo_yobinaiyo_1;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_2 { get { return this._sokatsu_gaiyo_yobinaiyo_2; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_2) { this._sokatsu_gaiyo_yobinaiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_2)); } } } private string _sokatsu_gaiyo_yobinaiyo_2;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_3 { get { return this._sokatsu_gaiyo_yobinaiyo_3; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_3) { this._sokatsu_gaiyo_yobinaiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_3)); } } } private string _sokatsu_gaiyo_yobinaiyo_3;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_4 { get { return this._sokatsu_gaiyo_yobinaiyo_4; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_4) { this._sokatsu_gaiyo_yobinaiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_4)); } } } private string _sokatsu_gaiyo_yobinaiyo_4;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_5 { get { return this._sokatsu_gaiyo_yobinaiyo_5; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_5) { this._sokatsu_gaiyo_yobinaiyo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_5)); } } } private string _sokatsu_gaiyo_yobinaiyo_5;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO6
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_6 { get { return this._sokatsu_gaiyo_yobinaiyo_6; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_6) { this._sokatsu_gaiyo_yobinaiyo_6 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_6)); } } } private string _sokatsu_gaiyo_yobinaiyo_6;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO7
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_7 { get { return this._sokatsu_gaiyo_yobinaiyo_7; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_7) { this._sokatsu_gaiyo_yobinaiyo_7 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_7)); } } } private string _sokatsu_gaiyo_yobinaiyo_7;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO8
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_8 { get { return this._sokatsu_gaiyo_yobinaiyo_8; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_8) { this._sokatsu_gaiyo_yobinaiyo_8 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_8)); } } } private string _sokatsu_gaiyo_yobinaiyo_8;

        /// <summary>
        /// SOKATSUGAIYOYOBINAIYO9
        /// </summary>
        [DataMember]
        public string SOKATSU_GAIYO_YOBINAIYO_9 { get { return this._sokatsu_gaiyo_yobinaiyo_9; } set { if (value != this._sokatsu_gaiyo_yobinaiyo_9) { this._sokatsu_gaiyo_yobinaiyo_9 = value; this.OnPropertyChanged(nameof(SOKATSU_GAIYO_YOBINAIYO_9)); } } } private string _sokatsu_gaiyo_yobinaiyo_9;

        /// <summary>
        /// SOKATSUHARISHITAMAX
        /// </summary>
        [DataMember]
        public string SOKATSU_HARISHITA_MAX { get { return this._sokatsu_harishita_max; } set { if (value != this._sokatsu_harishita_max) { this._sokatsu_harishita_max = value; this.OnPropertyChanged(nameof(SOKATSU_HARISHITA_MAX)); } } } private string _sokatsu_harishita_max;

        /// <summary>
        /// SOKATSUHARISHITAMIN
        /// </summary>
        [DataMember]
        public string SOKATSU_HARISHITA_MIN { get { return this._sokatsu_harishita_min; } set { if (value != this._sokatsu_harishita_min) { this._sokatsu_harishita_min = value; this.OnPropertyChanged(nameof(SOKATSU_HARISHITA_MIN)); } } } private string _sokatsu_harishita_min;

        /// <summary>
        /// SOKATSUJIGYOSHUTAI
        /// </summary>
        [DataMember]
        public string SOKATSU_JIGYOSHUTAI { get { return this._sokatsu_jigyoshutai; } set { if (value != this._sokatsu_jigyoshutai) { this._sokatsu_jigyoshutai = value; this.OnPropertyChanged(nameof(SOKATSU_JIGYOSHUTAI)); } } } private string _sokatsu_jigyoshutai;

        /// <summary>
        /// SOKATSUJIMUBENJOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_JIMUBENJO_MENSEKI { get { return this._sokatsu_jimubenjo_menseki; } set { if (value != this._sokatsu_jimubenjo_menseki) { this._sokatsu_jimubenjo_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_JIMUBENJO_MENSEKI)); } } } private decimal? _sokatsu_jimubenjo_menseki;

        /// <summary>
        /// SOKATSUJIMUSOKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_JIMUSOKO_RT { get { return this._sokatsu_jimusoko_rt; } set { if (value != this._sokatsu_jimusoko_rt) { this._sokatsu_jimusoko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_JIMUSOKO_RT)); } } } private string _sokatsu_jimusoko_rt;

        /// <summary>
        /// SOKATSUJVRT
        /// </summary>
        [DataMember]
        public string SOKATSU_JV_RT { get { return this._sokatsu_jv_rt; } set { if (value != this._sokatsu_jv_rt) { this._sokatsu_jv_rt = value; this.OnPropertyChanged(nameof(SOKATSU_JV_RT)); } } } private string _sokatsu_jv_rt;

        /// <summary>
        /// SOKATSUKAIDAKA名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KAIDAKA_NM { get { return this._sokatsu_kaidaka_nm; } set { if (value != this._sokatsu_kaidaka_nm) { this._sokatsu_kaidaka_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KAIDAKA_NM)); } } } private string _sokatsu_kaidaka_nm;

        /// <summary>
        /// SOKATSUKAISHUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KAISHU_MENSEKI { get { return this._sokatsu_kaishu_menseki; } set { if (value != this._sokatsu_kaishu_menseki) { this._sokatsu_kaishu_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KAISHU_MENSEKI)); } } } private decimal? _sokatsu_kaishu_menseki;

        /// <summary>
        /// SOKATSUKAITAIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KAITAI_MENSEKI { get { return this._sokatsu_kaitai_menseki; } set { if (value != this._sokatsu_kaitai_menseki) { this._sokatsu_kaitai_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KAITAI_MENSEKI)); } } } private decimal? _sokatsu_kaitai_menseki;

        /// <summary>
        /// SOKATSUKANMIN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KANMIN_NM { get { return this._sokatsu_kanmin_nm; } set { if (value != this._sokatsu_kanmin_nm) { this._sokatsu_kanmin_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KANMIN_NM)); } } } private string _sokatsu_kanmin_nm;

        /// <summary>
        /// SOKATSUKANSEINENGAPIHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KANSEI_NENGAPI_HYOGEN_NM { get { return this._sokatsu_kansei_nengapi_hyogen_nm; } set { if (value != this._sokatsu_kansei_nengapi_hyogen_nm) { this._sokatsu_kansei_nengapi_hyogen_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KANSEI_NENGAPI_HYOGEN_NM)); } } } private string _sokatsu_kansei_nengapi_hyogen_nm;

        /// <summary>
        /// SOKATSUKASETSUTANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KASETSU_TANTO_NM { get { return this._sokatsu_kasetsu_tanto_nm; } set { if (value != this._sokatsu_kasetsu_tanto_nm) { this._sokatsu_kasetsu_tanto_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KASETSU_TANTO_NM)); } } } private string _sokatsu_kasetsu_tanto_nm;

        /// <summary>
        /// SOKATSUKASHIYUKAYUKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_KASHIYUKAYUKO_RT { get { return this._sokatsu_kashiyukayuko_rt; } set { if (value != this._sokatsu_kashiyukayuko_rt) { this._sokatsu_kashiyukayuko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_KASHIYUKAYUKO_RT)); } } } private string _sokatsu_kashiyukayuko_rt;

        /// <summary>
        /// SOKATSUKASHIYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KASHIYUKA_MENSEKI { get { return this._sokatsu_kashiyuka_menseki; } set { if (value != this._sokatsu_kashiyuka_menseki) { this._sokatsu_kashiyuka_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KASHIYUKA_MENSEKI)); } } } private decimal? _sokatsu_kashiyuka_menseki;

        /// <summary>
        /// SOKATSUKATAWAKUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_KATAWAKU_KOMOKU_1 { get { return this._sokatsu_katawaku_komoku_1; } set { if (value != this._sokatsu_katawaku_komoku_1) { this._sokatsu_katawaku_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_KOMOKU_1)); } } } private string _sokatsu_katawaku_komoku_1;

        /// <summary>
        /// SOKATSUKATAWAKUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_KATAWAKU_KOMOKU_2 { get { return this._sokatsu_katawaku_komoku_2; } set { if (value != this._sokatsu_katawaku_komoku_2) { this._sokatsu_katawaku_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_KOMOKU_2)); } } } private string _sokatsu_katawaku_komoku_2;

        /// <summary>
        /// SOKATSUKATAWAKU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_1 { get { return this._sokatsu_katawaku_tanka_1; } set { if (value != this._sokatsu_katawaku_tanka_1) { this._sokatsu_katawaku_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_TANKA_1)); } } } private decimal? _sokatsu_katawaku_tanka_1;

        /// <summary>
        /// SOKATSUKATAWAKU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KATAWAKU_TANKA_2 { get { return this._sokatsu_katawaku_tanka_2; } set { if (value != this._sokatsu_katawaku_tanka_2) { this._sokatsu_katawaku_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KATAWAKU_TANKA_2)); } } } private decimal? _sokatsu_katawaku_tanka_2;

        /// <summary>
        /// SOKATSUKEISANCHIJOMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIJOMENSEKI_1 { get { return this._sokatsu_keisanchijomenseki_1; } set { if (value != this._sokatsu_keisanchijomenseki_1) { this._sokatsu_keisanchijomenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIJOMENSEKI_1)); } } } private decimal? _sokatsu_keisanchijomenseki_1;

        /// <summary>
        /// SOKATSUKEISANCHIJOMENSEKI2
        /// </summary>
        [DataMember]
        public int? SOKATSU_KEISANCHIJOMENSEKI_2 { get { return this._sokatsu_keisanchijomenseki_2; } set { if (value != this._sokatsu_keisanchijomenseki_2) { this._sokatsu_keisanchijomenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIJOMENSEKI_2)); } } } private int? _sokatsu_keisanchijomenseki_2;

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANCHIKAMENSEKI_1 { get { return this._sokatsu_keisanchikamenseki_1; } set { if (value != this._sokatsu_keisanchikamenseki_1) { this._sokatsu_keisanchikamenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIKAMENSEKI_1)); } } } private decimal? _sokatsu_keisanchikamenseki_1;

        /// <summary>
        /// SOKATSUKEISANCHIKAMENSEKI2
        /// </summary>
        [DataMember]
        public int? SOKATSU_KEISANCHIKAMENSEKI_2 { get { return this._sokatsu_keisanchikamenseki_2; } set { if (value != this._sokatsu_keisanchikamenseki_2) { this._sokatsu_keisanchikamenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANCHIKAMENSEKI_2)); } } } private int? _sokatsu_keisanchikamenseki_2;

        /// <summary>
        /// SOKATSUKEISANMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANMENSEKI_1 { get { return this._sokatsu_keisanmenseki_1; } set { if (value != this._sokatsu_keisanmenseki_1) { this._sokatsu_keisanmenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANMENSEKI_1)); } } } private decimal? _sokatsu_keisanmenseki_1;

        /// <summary>
        /// SOKATSUKEISANMENSEKI2
        /// </summary>
        [DataMember]
        public int? SOKATSU_KEISANMENSEKI_2 { get { return this._sokatsu_keisanmenseki_2; } set { if (value != this._sokatsu_keisanmenseki_2) { this._sokatsu_keisanmenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANMENSEKI_2)); } } } private int? _sokatsu_keisanmenseki_2;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIMIDASHI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1 { get { return this._sokatsu_keisanyobimenseki_midashi_1; } set { if (value != this._sokatsu_keisanyobimenseki_midashi_1) { this._sokatsu_keisanyobimenseki_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_MIDASHI_1)); } } } private decimal? _sokatsu_keisanyobimenseki_midashi_1;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIMIDASHI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2 { get { return this._sokatsu_keisanyobimenseki_midashi_2; } set { if (value != this._sokatsu_keisanyobimenseki_midashi_2) { this._sokatsu_keisanyobimenseki_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_MIDASHI_2)); } } } private decimal? _sokatsu_keisanyobimenseki_midashi_2;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKI単位1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_TANI_1 { get { return this._sokatsu_keisanyobimenseki_tani_1; } set { if (value != this._sokatsu_keisanyobimenseki_tani_1) { this._sokatsu_keisanyobimenseki_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_TANI_1)); } } } private decimal? _sokatsu_keisanyobimenseki_tani_1;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKI単位2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_TANI_2 { get { return this._sokatsu_keisanyobimenseki_tani_2; } set { if (value != this._sokatsu_keisanyobimenseki_tani_2) { this._sokatsu_keisanyobimenseki_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_TANI_2)); } } } private decimal? _sokatsu_keisanyobimenseki_tani_2;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIVALUE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_VALUE_1 { get { return this._sokatsu_keisanyobimenseki_value_1; } set { if (value != this._sokatsu_keisanyobimenseki_value_1) { this._sokatsu_keisanyobimenseki_value_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_VALUE_1)); } } } private decimal? _sokatsu_keisanyobimenseki_value_1;

        /// <summary>
        /// SOKATSUKEISANYOBIMENSEKIVALUE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KEISANYOBIMENSEKI_VALUE_2 { get { return this._sokatsu_keisanyobimenseki_value_2; } set { if (value != this._sokatsu_keisanyobimenseki_value_2) { this._sokatsu_keisanyobimenseki_value_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KEISANYOBIMENSEKI_VALUE_2)); } } } private decimal? _sokatsu_keisanyobimenseki_value_2;

        /// <summary>
        /// SOKATSUKENCHIKURAMPMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KENCHIKURAMP_MENSEKI { get { return this._sokatsu_kenchikuramp_menseki; } set { if (value != this._sokatsu_kenchikuramp_menseki) { this._sokatsu_kenchikuramp_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KENCHIKURAMP_MENSEKI)); } } } private decimal? _sokatsu_kenchikuramp_menseki;

        /// <summary>
        /// SOKATSUKENCHIKUSOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KENCHIKUSOKO_MENSEKI { get { return this._sokatsu_kenchikusoko_menseki; } set { if (value != this._sokatsu_kenchikusoko_menseki) { this._sokatsu_kenchikusoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KENCHIKUSOKO_MENSEKI)); } } } private decimal? _sokatsu_kenchikusoko_menseki;

        /// <summary>
        /// SOKATSUKEYTENANT
        /// </summary>
        [DataMember]
        public string SOKATSU_KEYTENANT { get { return this._sokatsu_keytenant; } set { if (value != this._sokatsu_keytenant) { this._sokatsu_keytenant = value; this.OnPropertyChanged(nameof(SOKATSU_KEYTENANT)); } } } private string _sokatsu_keytenant;

        /// <summary>
        /// SOKATSUKIKAICHUSHAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KIKAICHUSHA_MENSEKI { get { return this._sokatsu_kikaichusha_menseki; } set { if (value != this._sokatsu_kikaichusha_menseki) { this._sokatsu_kikaichusha_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_KIKAICHUSHA_MENSEKI)); } } } private decimal? _sokatsu_kikaichusha_menseki;

        /// <summary>
        /// SOKATSUKOKIKIKANTSUKIDEC
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KOKI_KIKAN_TSUKI_DEC { get { return this._sokatsu_koki_kikan_tsuki_dec; } set { if (value != this._sokatsu_koki_kikan_tsuki_dec) { this._sokatsu_koki_kikan_tsuki_dec = value; this.OnPropertyChanged(nameof(SOKATSU_KOKI_KIKAN_TSUKI_DEC)); } } } private decimal? _sokatsu_koki_kikan_tsuki_dec;

        /// <summary>
        /// SOKATSUKOZOHOSHIKI名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KOZOHOSHIKI_NM { get { return this._sokatsu_kozohoshiki_nm; } set { if (value != this._sokatsu_kozohoshiki_nm) { this._sokatsu_kozohoshiki_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KOZOHOSHIKI_NM)); } } } private string _sokatsu_kozohoshiki_nm;

        /// <summary>
        /// SOKATSUKUIFUKASAFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_FROM { get { return this._sokatsu_kuifukasa_from; } set { if (value != this._sokatsu_kuifukasa_from) { this._sokatsu_kuifukasa_from = value; this.OnPropertyChanged(nameof(SOKATSU_KUIFUKASA_FROM)); } } } private string _sokatsu_kuifukasa_from;

        /// <summary>
        /// SOKATSUKUIFUKASAHYOGEN名称
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_HYOGEN_NM { get { return this._sokatsu_kuifukasa_hyogen_nm; } set { if (value != this._sokatsu_kuifukasa_hyogen_nm) { this._sokatsu_kuifukasa_hyogen_nm = value; this.OnPropertyChanged(nameof(SOKATSU_KUIFUKASA_HYOGEN_NM)); } } } private string _sokatsu_kuifukasa_hyogen_nm;

        /// <summary>
        /// SOKATSUKUIFUKASATO
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIFUKASA_TO { get { return this._sokatsu_kuifukasa_to; } set { if (value != this._sokatsu_kuifukasa_to) { this._sokatsu_kuifukasa_to = value; this.OnPropertyChanged(nameof(SOKATSU_KUIFUKASA_TO)); } } } private string _sokatsu_kuifukasa_to;

        /// <summary>
        /// SOKATSUKUIHONSHU
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIHONSHU { get { return this._sokatsu_kuihonshu; } set { if (value != this._sokatsu_kuihonshu) { this._sokatsu_kuihonshu = value; this.OnPropertyChanged(nameof(SOKATSU_KUIHONSHU)); } } } private string _sokatsu_kuihonshu;

        /// <summary>
        /// SOKATSUKUIKEIFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIKEI_FROM { get { return this._sokatsu_kuikei_from; } set { if (value != this._sokatsu_kuikei_from) { this._sokatsu_kuikei_from = value; this.OnPropertyChanged(nameof(SOKATSU_KUIKEI_FROM)); } } } private string _sokatsu_kuikei_from;

        /// <summary>
        /// SOKATSUKUIKEITO
        /// </summary>
        [DataMember]
        public string SOKATSU_KUIKEI_TO { get { return this._sokatsu_kuikei_to; } set { if (value != this._sokatsu_kuikei_to) { this._sokatsu_kuikei_to = value; this.OnPropertyChanged(nameof(SOKATSU_KUIKEI_TO)); } } } private string _sokatsu_kuikei_to;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_1 { get { return this._sokatsu_kutaiyobi_midashi_1; } set { if (value != this._sokatsu_kutaiyobi_midashi_1) { this._sokatsu_kutaiyobi_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_1)); } } } private string _sokatsu_kutaiyobi_midashi_1;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_2 { get { return this._sokatsu_kutaiyobi_midashi_2; } set { if (value != this._sokatsu_kutaiyobi_midashi_2) { this._sokatsu_kutaiyobi_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_2)); } } } private string _sokatsu_kutaiyobi_midashi_2;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_3 { get { return this._sokatsu_kutaiyobi_midashi_3; } set { if (value != this._sokatsu_kutaiyobi_midashi_3) { this._sokatsu_kutaiyobi_midashi_3 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_3)); } } } private string _sokatsu_kutaiyobi_midashi_3;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_4 { get { return this._sokatsu_kutaiyobi_midashi_4; } set { if (value != this._sokatsu_kutaiyobi_midashi_4) { this._sokatsu_kutaiyobi_midashi_4 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_4)); } } } private string _sokatsu_kutaiyobi_midashi_4;

        /// <summary>
        /// SOKATSUKUTAIYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_MIDASHI_5 { get { return this._sokatsu_kutaiyobi_midashi_5; } set { if (value != this._sokatsu_kutaiyobi_midashi_5) { this._sokatsu_kutaiyobi_midashi_5 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_MIDASHI_5)); } } } private string _sokatsu_kutaiyobi_midashi_5;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_1 { get { return this._sokatsu_kutaiyobi_naiyo_1; } set { if (value != this._sokatsu_kutaiyobi_naiyo_1) { this._sokatsu_kutaiyobi_naiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_1)); } } } private string _sokatsu_kutaiyobi_naiyo_1;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_2 { get { return this._sokatsu_kutaiyobi_naiyo_2; } set { if (value != this._sokatsu_kutaiyobi_naiyo_2) { this._sokatsu_kutaiyobi_naiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_2)); } } } private string _sokatsu_kutaiyobi_naiyo_2;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_3 { get { return this._sokatsu_kutaiyobi_naiyo_3; } set { if (value != this._sokatsu_kutaiyobi_naiyo_3) { this._sokatsu_kutaiyobi_naiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_3)); } } } private string _sokatsu_kutaiyobi_naiyo_3;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_4 { get { return this._sokatsu_kutaiyobi_naiyo_4; } set { if (value != this._sokatsu_kutaiyobi_naiyo_4) { this._sokatsu_kutaiyobi_naiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_4)); } } } private string _sokatsu_kutaiyobi_naiyo_4;

        /// <summary>
        /// SOKATSUKUTAIYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NAIYO_5 { get { return this._sokatsu_kutaiyobi_naiyo_5; } set { if (value != this._sokatsu_kutaiyobi_naiyo_5) { this._sokatsu_kutaiyobi_naiyo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NAIYO_5)); } } } private string _sokatsu_kutaiyobi_naiyo_5;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI1
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_1 { get { return this._sokatsu_kutaiyobi_nani_1; } set { if (value != this._sokatsu_kutaiyobi_nani_1) { this._sokatsu_kutaiyobi_nani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_1)); } } } private string _sokatsu_kutaiyobi_nani_1;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI2
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_2 { get { return this._sokatsu_kutaiyobi_nani_2; } set { if (value != this._sokatsu_kutaiyobi_nani_2) { this._sokatsu_kutaiyobi_nani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_2)); } } } private string _sokatsu_kutaiyobi_nani_2;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI3
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_3 { get { return this._sokatsu_kutaiyobi_nani_3; } set { if (value != this._sokatsu_kutaiyobi_nani_3) { this._sokatsu_kutaiyobi_nani_3 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_3)); } } } private string _sokatsu_kutaiyobi_nani_3;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI4
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_4 { get { return this._sokatsu_kutaiyobi_nani_4; } set { if (value != this._sokatsu_kutaiyobi_nani_4) { this._sokatsu_kutaiyobi_nani_4 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_4)); } } } private string _sokatsu_kutaiyobi_nani_4;

        /// <summary>
        /// SOKATSUKUTAIYOBINANI5
        /// </summary>
        [DataMember]
        public string SOKATSU_KUTAIYOBI_NANI_5 { get { return this._sokatsu_kutaiyobi_nani_5; } set { if (value != this._sokatsu_kutaiyobi_nani_5) { this._sokatsu_kutaiyobi_nani_5 = value; this.OnPropertyChanged(nameof(SOKATSU_KUTAIYOBI_NANI_5)); } } } private string _sokatsu_kutaiyobi_nani_5;

        /// <summary>
        /// SOKATSUMAJIKIRISHIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_MAJIKIRISHIYO_1 { get { return this._sokatsu_majikirishiyo_1; } set { if (value != this._sokatsu_majikirishiyo_1) { this._sokatsu_majikirishiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_MAJIKIRISHIYO_1)); } } } private string _sokatsu_majikirishiyo_1;

        /// <summary>
        /// SOKATSUMAJIKIRISHIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_MAJIKIRISHIYO_2 { get { return this._sokatsu_majikirishiyo_2; } set { if (value != this._sokatsu_majikirishiyo_2) { this._sokatsu_majikirishiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_MAJIKIRISHIYO_2)); } } } private string _sokatsu_majikirishiyo_2;

        /// <summary>
        /// SOKATSUMAXSPANFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_MAXSPAN_FROM { get { return this._sokatsu_maxspan_from; } set { if (value != this._sokatsu_maxspan_from) { this._sokatsu_maxspan_from = value; this.OnPropertyChanged(nameof(SOKATSU_MAXSPAN_FROM)); } } } private string _sokatsu_maxspan_from;

        /// <summary>
        /// SOKATSUMAXSPANTO
        /// </summary>
        [DataMember]
        public string SOKATSU_MAXSPAN_TO { get { return this._sokatsu_maxspan_to; } set { if (value != this._sokatsu_maxspan_to) { this._sokatsu_maxspan_to = value; this.OnPropertyChanged(nameof(SOKATSU_MAXSPAN_TO)); } } } private string _sokatsu_maxspan_to;

        /// <summary>
        /// SOKATSUMOKUHYOARARIKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_MOKUHYOARARI_KG { get { return this._sokatsu_mokuhyoarari_kg; } set { if (value != this._sokatsu_mokuhyoarari_kg) { this._sokatsu_mokuhyoarari_kg = value; this.OnPropertyChanged(nameof(SOKATSU_MOKUHYOARARI_KG)); } } } private decimal? _sokatsu_mokuhyoarari_kg;

        /// <summary>
        /// SOKATSUMOKUHYOARARIRT
        /// </summary>
        [DataMember]
        public string SOKATSU_MOKUHYOARARI_RT { get { return this._sokatsu_mokuhyoarari_rt; } set { if (value != this._sokatsu_mokuhyoarari_rt) { this._sokatsu_mokuhyoarari_rt = value; this.OnPropertyChanged(nameof(SOKATSU_MOKUHYOARARI_RT)); } } } private string _sokatsu_mokuhyoarari_rt;

        /// <summary>
        /// SOKATSUNINKUHAKEN
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_HAKEN { get { return this._sokatsu_ninku_haken; } set { if (value != this._sokatsu_ninku_haken) { this._sokatsu_ninku_haken = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_HAKEN)); } } } private decimal? _sokatsu_ninku_haken;

        /// <summary>
        /// SOKATSUNINKUSETSUBI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_SETSUBI { get { return this._sokatsu_ninku_setsubi; } set { if (value != this._sokatsu_ninku_setsubi) { this._sokatsu_ninku_setsubi = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_SETSUBI)); } } } private decimal? _sokatsu_ninku_setsubi;

        /// <summary>
        /// SOKATSUNINKUTATEMONO
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_TATEMONO { get { return this._sokatsu_ninku_tatemono; } set { if (value != this._sokatsu_ninku_tatemono) { this._sokatsu_ninku_tatemono = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_TATEMONO)); } } } private decimal? _sokatsu_ninku_tatemono;

        /// <summary>
        /// SOKATSUNINKUYOBIMIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_NINKU_YOBI_MIDASHI { get { return this._sokatsu_ninku_yobi_midashi; } set { if (value != this._sokatsu_ninku_yobi_midashi) { this._sokatsu_ninku_yobi_midashi = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_YOBI_MIDASHI)); } } } private string _sokatsu_ninku_yobi_midashi;

        /// <summary>
        /// SOKATSUNINKUYOBI単位
        /// </summary>
        [DataMember]
        public string SOKATSU_NINKU_YOBI_TANI { get { return this._sokatsu_ninku_yobi_tani; } set { if (value != this._sokatsu_ninku_yobi_tani) { this._sokatsu_ninku_yobi_tani = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_YOBI_TANI)); } } } private string _sokatsu_ninku_yobi_tani;

        /// <summary>
        /// SOKATSUNINKUYOBIVALUE
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NINKU_YOBI_VALUE { get { return this._sokatsu_ninku_yobi_value; } set { if (value != this._sokatsu_ninku_yobi_value) { this._sokatsu_ninku_yobi_value = value; this.OnPropertyChanged(nameof(SOKATSU_NINKU_YOBI_VALUE)); } } } private decimal? _sokatsu_ninku_yobi_value;

        /// <summary>
        /// SOKATSUNOBEYUKASOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_NOBEYUKASOKO_MENSEKI { get { return this._sokatsu_nobeyukasoko_menseki; } set { if (value != this._sokatsu_nobeyukasoko_menseki) { this._sokatsu_nobeyukasoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_NOBEYUKASOKO_MENSEKI)); } } } private decimal? _sokatsu_nobeyukasoko_menseki;

        /// <summary>
        /// SOKATSUNOTXT
        /// </summary>
        [DataMember]
        public string SOKATSU_NOTXT { get { return this._sokatsu_notxt; } set { if (value != this._sokatsu_notxt) { this._sokatsu_notxt = value; this.OnPropertyChanged(nameof(SOKATSU_NOTXT)); } } } private string _sokatsu_notxt;

        /// <summary>
        /// SOKATSUNYUSATSUMEMBER
        /// </summary>
        [DataMember]
        public string SOKATSU_NYUSATSU_MEMBER { get { return this._sokatsu_nyusatsu_member; } set { if (value != this._sokatsu_nyusatsu_member) { this._sokatsu_nyusatsu_member = value; this.OnPropertyChanged(nameof(SOKATSU_NYUSATSU_MEMBER)); } } } private string _sokatsu_nyusatsu_member;

        /// <summary>
        /// SOKATSUNYUSATSU名称
        /// </summary>
        [DataMember]
        public string SOKATSU_NYUSATSU_NM { get { return this._sokatsu_nyusatsu_nm; } set { if (value != this._sokatsu_nyusatsu_nm) { this._sokatsu_nyusatsu_nm = value; this.OnPropertyChanged(nameof(SOKATSU_NYUSATSU_NM)); } } } private string _sokatsu_nyusatsu_nm;

        /// <summary>
        /// SOKATSUOKUJOCHUSHACHUGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_CHUGATA { get { return this._sokatsu_okujochusha_chugata; } set { if (value != this._sokatsu_okujochusha_chugata) { this._sokatsu_okujochusha_chugata = value; this.OnPropertyChanged(nameof(SOKATSU_OKUJOCHUSHA_CHUGATA)); } } } private string _sokatsu_okujochusha_chugata;

        /// <summary>
        /// SOKATSUOKUJOCHUSHAKOGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_KOGATA { get { return this._sokatsu_okujochusha_kogata; } set { if (value != this._sokatsu_okujochusha_kogata) { this._sokatsu_okujochusha_kogata = value; this.OnPropertyChanged(nameof(SOKATSU_OKUJOCHUSHA_KOGATA)); } } } private string _sokatsu_okujochusha_kogata;

        /// <summary>
        /// SOKATSUOKUJOCHUSHAOGATA
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_OGATA { get { return this._sokatsu_okujochusha_ogata; } set { if (value != this._sokatsu_okujochusha_ogata) { this._sokatsu_okujochusha_ogata = value; this.OnPropertyChanged(nameof(SOKATSU_OKUJOCHUSHA_OGATA)); } } } private string _sokatsu_okujochusha_ogata;

        /// <summary>
        /// SOKATSUOKUJOCHUSHAUMU名称
        /// </summary>
        [DataMember]
        public string SOKATSU_OKUJOCHUSHA_UMU_NM { get { return this._sokatsu_okujochusha_umu_nm; } set { if (value != this._sokatsu_okujochusha_umu_nm) { this._sokatsu_okujochusha_umu_nm = value; this.OnPropertyChanged(nameof(SOKATSU_OKUJOCHUSHA_UMU_NM)); } } } private string _sokatsu_okujochusha_umu_nm;

        /// <summary>
        /// SOKATSUOOHISASHIMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_OOHISASHI_MENSEKI { get { return this._sokatsu_oohisashi_menseki; } set { if (value != this._sokatsu_oohisashi_menseki) { this._sokatsu_oohisashi_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_OOHISASHI_MENSEKI)); } } } private decimal? _sokatsu_oohisashi_menseki;

        /// <summary>
        /// SOKATSURAKUSATSUGYOSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_RAKUSATSUGYOSHA { get { return this._sokatsu_rakusatsugyosha; } set { if (value != this._sokatsu_rakusatsugyosha) { this._sokatsu_rakusatsugyosha = value; this.OnPropertyChanged(nameof(SOKATSU_RAKUSATSUGYOSHA)); } } } private string _sokatsu_rakusatsugyosha;

        /// <summary>
        /// SOKATSURAKUSATSUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAKUSATSU_KG { get { return this._sokatsu_rakusatsu_kg; } set { if (value != this._sokatsu_rakusatsu_kg) { this._sokatsu_rakusatsu_kg = value; this.OnPropertyChanged(nameof(SOKATSU_RAKUSATSU_KG)); } } } private decimal? _sokatsu_rakusatsu_kg;

        /// <summary>
        /// SOKATSURAMPDAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_DAISU { get { return this._sokatsu_ramp_daisu; } set { if (value != this._sokatsu_ramp_daisu) { this._sokatsu_ramp_daisu = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_DAISU)); } } } private string _sokatsu_ramp_daisu;

        /// <summary>
        /// SOKATSURAMPKAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_KAISU { get { return this._sokatsu_ramp_kaisu; } set { if (value != this._sokatsu_ramp_kaisu) { this._sokatsu_ramp_kaisu = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_KAISU)); } } } private string _sokatsu_ramp_kaisu;

        /// <summary>
        /// SOKATSURAMPKOZO
        /// </summary>
        [DataMember]
        public string SOKATSU_RAMP_KOZO { get { return this._sokatsu_ramp_kozo; } set { if (value != this._sokatsu_ramp_kozo) { this._sokatsu_ramp_kozo = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_KOZO)); } } } private string _sokatsu_ramp_kozo;

        /// <summary>
        /// SOKATSURAMPMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_RAMP_MENSEKI { get { return this._sokatsu_ramp_menseki; } set { if (value != this._sokatsu_ramp_menseki) { this._sokatsu_ramp_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_RAMP_MENSEKI)); } } } private decimal? _sokatsu_ramp_menseki;

        /// <summary>
        /// SOKATSUSAITEISEIGENKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SAITEISEIGENKAKAKU_KG { get { return this._sokatsu_saiteiseigenkakaku_kg; } set { if (value != this._sokatsu_saiteiseigenkakaku_kg) { this._sokatsu_saiteiseigenkakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_SAITEISEIGENKAKAKU_KG)); } } } private decimal? _sokatsu_saiteiseigenkakaku_kg;

        /// <summary>
        /// SOKATSU作成DT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_SAKUSEI_DT { get { return this._sokatsu_sakusei_dt; } set { if (value != this._sokatsu_sakusei_dt) { this._sokatsu_sakusei_dt = value; this.OnPropertyChanged(nameof(SOKATSU_SAKUSEI_DT)); } } } private DateTime? _sokatsu_sakusei_dt;

        /// <summary>
        /// SOKATSUSATETANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SATE_TANTO_NM { get { return this._sokatsu_sate_tanto_nm; } set { if (value != this._sokatsu_sate_tanto_nm) { this._sokatsu_sate_tanto_nm = value; this.OnPropertyChanged(nameof(SOKATSU_SATE_TANTO_NM)); } } } private string _sokatsu_sate_tanto_nm;

        /// <summary>
        /// SOKATSUSEKEIKANRI
        /// </summary>
        [DataMember]
        public string SOKATSU_SEKEIKANRI { get { return this._sokatsu_sekeikanri; } set { if (value != this._sokatsu_sekeikanri) { this._sokatsu_sekeikanri = value; this.OnPropertyChanged(nameof(SOKATSU_SEKEIKANRI)); } } } private string _sokatsu_sekeikanri;

        /// <summary>
        /// SOKATSUSEKOSOKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SEKOSOKO_MENSEKI { get { return this._sokatsu_sekosoko_menseki; } set { if (value != this._sokatsu_sekosoko_menseki) { this._sokatsu_sekosoko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_SEKOSOKO_MENSEKI)); } } } private decimal? _sokatsu_sekosoko_menseki;

        /// <summary>
        /// SOKATSUSENYUMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_SENYU_MENSEKI { get { return this._sokatsu_senyu_menseki; } set { if (value != this._sokatsu_senyu_menseki) { this._sokatsu_senyu_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_SENYU_MENSEKI)); } } } private decimal? _sokatsu_senyu_menseki;

        /// <summary>
        /// SOKATSUSHIHARAIJOKEN
        /// </summary>
        [DataMember]
        public string SOKATSU_SHIHARAIJOKEN { get { return this._sokatsu_shiharaijoken; } set { if (value != this._sokatsu_shiharaijoken) { this._sokatsu_shiharaijoken = value; this.OnPropertyChanged(nameof(SOKATSU_SHIHARAIJOKEN)); } } } private string _sokatsu_shiharaijoken;

        /// <summary>
        /// SOKATSUSHISHA名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SHISHA_NM { get { return this._sokatsu_shisha_nm; } set { if (value != this._sokatsu_shisha_nm) { this._sokatsu_shisha_nm = value; this.OnPropertyChanged(nameof(SOKATSU_SHISHA_NM)); } } } private string _sokatsu_shisha_nm;

        /// <summary>
        /// SOKATSU支店名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SHITEN_NM { get { return this._sokatsu_shiten_nm; } set { if (value != this._sokatsu_shiten_nm) { this._sokatsu_shiten_nm = value; this.OnPropertyChanged(nameof(SOKATSU_SHITEN_NM)); } } } private string _sokatsu_shiten_nm;

        /// <summary>
        /// SOKATSUSHOKOKIHANSOKI
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_HANSOKI { get { return this._sokatsu_shokoki_hansoki; } set { if (value != this._sokatsu_shokoki_hansoki) { this._sokatsu_shokoki_hansoki = value; this.OnPropertyChanged(nameof(SOKATSU_SHOKOKI_HANSOKI)); } } } private string _sokatsu_shokoki_hansoki;

        /// <summary>
        /// SOKATSUSHOKOKIJINKA
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_JINKA { get { return this._sokatsu_shokoki_jinka; } set { if (value != this._sokatsu_shokoki_jinka) { this._sokatsu_shokoki_jinka = value; this.OnPropertyChanged(nameof(SOKATSU_SHOKOKI_JINKA)); } } } private string _sokatsu_shokoki_jinka;

        /// <summary>
        /// SOKATSUSHOKOKIJOYOSHA
        /// </summary>
        [DataMember]
        public string SOKATSU_SHOKOKI_JOYOSHA { get { return this._sokatsu_shokoki_joyosha; } set { if (value != this._sokatsu_shokoki_joyosha) { this._sokatsu_shokoki_joyosha = value; this.OnPropertyChanged(nameof(SOKATSU_SHOKOKI_JOYOSHA)); } } } private string _sokatsu_shokoki_joyosha;

        /// <summary>
        /// SOKATSUSLABKEISHIKI名称
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABKEISHIKI_NM { get { return this._sokatsu_slabkeishiki_nm; } set { if (value != this._sokatsu_slabkeishiki_nm) { this._sokatsu_slabkeishiki_nm = value; this.OnPropertyChanged(nameof(SOKATSU_SLABKEISHIKI_NM)); } } } private string _sokatsu_slabkeishiki_nm;

        /// <summary>
        /// SOKATSUSLABNAIYO
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABNAIYO { get { return this._sokatsu_slabnaiyo; } set { if (value != this._sokatsu_slabnaiyo) { this._sokatsu_slabnaiyo = value; this.OnPropertyChanged(nameof(SOKATSU_SLABNAIYO)); } } } private string _sokatsu_slabnaiyo;

        /// <summary>
        /// SOKATSUSLABSECHIKAI
        /// </summary>
        [DataMember]
        public string SOKATSU_SLABSECHIKAI { get { return this._sokatsu_slabsechikai; } set { if (value != this._sokatsu_slabsechikai) { this._sokatsu_slabsechikai = value; this.OnPropertyChanged(nameof(SOKATSU_SLABSECHIKAI)); } } } private string _sokatsu_slabsechikai;

        /// <summary>
        /// SOKATSUSLOPEDAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_DAISU { get { return this._sokatsu_slope_daisu; } set { if (value != this._sokatsu_slope_daisu) { this._sokatsu_slope_daisu = value; this.OnPropertyChanged(nameof(SOKATSU_SLOPE_DAISU)); } } } private string _sokatsu_slope_daisu;

        /// <summary>
        /// SOKATSUSLOPEKAISU
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_KAISU { get { return this._sokatsu_slope_kaisu; } set { if (value != this._sokatsu_slope_kaisu) { this._sokatsu_slope_kaisu = value; this.OnPropertyChanged(nameof(SOKATSU_SLOPE_KAISU)); } } } private string _sokatsu_slope_kaisu;

        /// <summary>
        /// SOKATSUSLOPEKOZO
        /// </summary>
        [DataMember]
        public string SOKATSU_SLOPE_KOZO { get { return this._sokatsu_slope_kozo; } set { if (value != this._sokatsu_slope_kozo) { this._sokatsu_slope_kozo = value; this.OnPropertyChanged(nameof(SOKATSU_SLOPE_KOZO)); } } } private string _sokatsu_slope_kozo;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_1 { get { return this._sokatsu_sonota_yobi_midashi_1; } set { if (value != this._sokatsu_sonota_yobi_midashi_1) { this._sokatsu_sonota_yobi_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_1)); } } } private string _sokatsu_sonota_yobi_midashi_1;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_2 { get { return this._sokatsu_sonota_yobi_midashi_2; } set { if (value != this._sokatsu_sonota_yobi_midashi_2) { this._sokatsu_sonota_yobi_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_2)); } } } private string _sokatsu_sonota_yobi_midashi_2;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_3 { get { return this._sokatsu_sonota_yobi_midashi_3; } set { if (value != this._sokatsu_sonota_yobi_midashi_3) { this._sokatsu_sonota_yobi_midashi_3 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_3)); } } } private string _sokatsu_sonota_yobi_midashi_3;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_4 { get { return this._sokatsu_sonota_yobi_midashi_4; } set { if (value != this._sokatsu_sonota_yobi_midashi_4) { this._sokatsu_sonota_yobi_midashi_4 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_4)); } } } private string _sokatsu_sonota_yobi_midashi_4;

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_5 { get { return this._sokatsu_sonota_yobi_midashi_5; } set { if (value != this._sokatsu_sonota_yobi_midashi_5) { this._sokatsu_sonota_yobi_midashi_5 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_MIDASHI_5)); } } } private string _sokatsu_sonota_yobi_midashi_5;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_1 { get { return this._sokatsu_sonota_yobi_naiyo_1; } set { if (value != this._sokatsu_sonota_yobi_naiyo_1) { this._sokatsu_sonota_yobi_naiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_1)); } } } private string _sokatsu_sonota_yobi_naiyo_1;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_2 { get { return this._sokatsu_sonota_yobi_naiyo_2; } set { if (value != this._sokatsu_sonota_yobi_naiyo_2) { this._sokatsu_sonota_yobi_naiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_2)); } } } private string _sokatsu_sonota_yobi_naiyo_2;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_3 { get { return this._sokatsu_sonota_yobi_naiyo_3; } set { if (value != this._sokatsu_sonota_yobi_naiyo_3) { this._sokatsu_sonota_yobi_naiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_3)); } } } private string _sokatsu_sonota_yobi_naiyo_3;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_4 { get { return this._sokatsu_sonota_yobi_naiyo_4; } set { if (value != this._sokatsu_sonota_yobi_naiyo_4) { this._sokatsu_sonota_yobi_naiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_4)); } } } private string _sokatsu_sonota_yobi_naiyo_4;

        /// <summary>
        /// SOKATSUSONOTAYOBINAIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_NAIYO_5 { get { return this._sokatsu_sonota_yobi_naiyo_5; } set { if (value != this._sokatsu_sonota_yobi_naiyo_5) { this._sokatsu_sonota_yobi_naiyo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_SONOTA_YOBI_NAIYO_5)); } } } private string _sokatsu_sonota_yobi_naiyo_5;

        /// <summary>
        /// SOKATSUSPANFROM
        /// </summary>
        [DataMember]
        public string SOKATSU_SPAN_FROM { get { return this._sokatsu_span_from; } set { if (value != this._sokatsu_span_from) { this._sokatsu_span_from = value; this.OnPropertyChanged(nameof(SOKATSU_SPAN_FROM)); } } } private string _sokatsu_span_from;

        /// <summary>
        /// SOKATSUSPANTO
        /// </summary>
        [DataMember]
        public string SOKATSU_SPAN_TO { get { return this._sokatsu_span_to; } set { if (value != this._sokatsu_span_to) { this._sokatsu_span_to = value; this.OnPropertyChanged(nameof(SOKATSU_SPAN_TO)); } } } private string _sokatsu_span_to;

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_1 { get { return this._sokatsu_tateguyobi_midashi_1; } set { if (value != this._sokatsu_tateguyobi_midashi_1) { this._sokatsu_tateguyobi_midashi_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_MIDASHI_1)); } } } private string _sokatsu_tateguyobi_midashi_1;

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_2 { get { return this._sokatsu_tateguyobi_midashi_2; } set { if (value != this._sokatsu_tateguyobi_midashi_2) { this._sokatsu_tateguyobi_midashi_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_MIDASHI_2)); } } } private string _sokatsu_tateguyobi_midashi_2;

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_3 { get { return this._sokatsu_tateguyobi_midashi_3; } set { if (value != this._sokatsu_tateguyobi_midashi_3) { this._sokatsu_tateguyobi_midashi_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_MIDASHI_3)); } } } private string _sokatsu_tateguyobi_midashi_3;

        /// <summary>
        /// SOKATSUTATEGUYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_MIDASHI_4 { get { return this._sokatsu_tateguyobi_midashi_4; } set { if (value != this._sokatsu_tateguyobi_midashi_4) { this._sokatsu_tateguyobi_midashi_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_MIDASHI_4)); } } } private string _sokatsu_tateguyobi_midashi_4;

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_1 { get { return this._sokatsu_tateguyobi_naiyo_1; } set { if (value != this._sokatsu_tateguyobi_naiyo_1) { this._sokatsu_tateguyobi_naiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_NAIYO_1)); } } } private string _sokatsu_tateguyobi_naiyo_1;

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_2 { get { return this._sokatsu_tateguyobi_naiyo_2; } set { if (value != this._sokatsu_tateguyobi_naiyo_2) { this._sokatsu_tateguyobi_naiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_NAIYO_2)); } } } private string _sokatsu_tateguyobi_naiyo_2;

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_3 { get { return this._sokatsu_tateguyobi_naiyo_3; } set { if (value != this._sokatsu_tateguyobi_naiyo_3) { this._sokatsu_tateguyobi_naiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_NAIYO_3)); } } } private string _sokatsu_tateguyobi_naiyo_3;

        /// <summary>
        /// SOKATSUTATEGUYOBINAIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_NAIYO_4 { get { return this._sokatsu_tateguyobi_naiyo_4; } set { if (value != this._sokatsu_tateguyobi_naiyo_4) { this._sokatsu_tateguyobi_naiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_NAIYO_4)); } } } private string _sokatsu_tateguyobi_naiyo_4;

        /// <summary>
        /// SOKATSUTATEGUYOBI単位1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_1 { get { return this._sokatsu_tateguyobi_tani_1; } set { if (value != this._sokatsu_tateguyobi_tani_1) { this._sokatsu_tateguyobi_tani_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_TANI_1)); } } } private string _sokatsu_tateguyobi_tani_1;

        /// <summary>
        /// SOKATSUTATEGUYOBI単位2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_2 { get { return this._sokatsu_tateguyobi_tani_2; } set { if (value != this._sokatsu_tateguyobi_tani_2) { this._sokatsu_tateguyobi_tani_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_TANI_2)); } } } private string _sokatsu_tateguyobi_tani_2;

        /// <summary>
        /// SOKATSUTATEGUYOBI単位3
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_3 { get { return this._sokatsu_tateguyobi_tani_3; } set { if (value != this._sokatsu_tateguyobi_tani_3) { this._sokatsu_tateguyobi_tani_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_TANI_3)); } } } private string _sokatsu_tateguyobi_tani_3;

        /// <summary>
        /// SOKATSUTATEGUYOBI単位4
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGUYOBI_TANI_4 { get { return this._sokatsu_tateguyobi_tani_4; } set { if (value != this._sokatsu_tateguyobi_tani_4) { this._sokatsu_tateguyobi_tani_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGUYOBI_TANI_4)); } } } private string _sokatsu_tateguyobi_tani_4;

        /// <summary>
        /// SOKATSUTATEGUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGU_KOMOKU_1 { get { return this._sokatsu_tategu_komoku_1; } set { if (value != this._sokatsu_tategu_komoku_1) { this._sokatsu_tategu_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_KOMOKU_1)); } } } private string _sokatsu_tategu_komoku_1;

        /// <summary>
        /// SOKATSUTATEGUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TATEGU_KOMOKU_2 { get { return this._sokatsu_tategu_komoku_2; } set { if (value != this._sokatsu_tategu_komoku_2) { this._sokatsu_tategu_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_KOMOKU_2)); } } } private string _sokatsu_tategu_komoku_2;

        /// <summary>
        /// SOKATSUTATEGU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TATEGU_TANKA_1 { get { return this._sokatsu_tategu_tanka_1; } set { if (value != this._sokatsu_tategu_tanka_1) { this._sokatsu_tategu_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_TANKA_1)); } } } private decimal? _sokatsu_tategu_tanka_1;

        /// <summary>
        /// SOKATSUTATEGU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TATEGU_TANKA_2 { get { return this._sokatsu_tategu_tanka_2; } set { if (value != this._sokatsu_tategu_tanka_2) { this._sokatsu_tategu_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TATEGU_TANKA_2)); } } } private decimal? _sokatsu_tategu_tanka_2;

        /// <summary>
        /// SOKATSUTEISHUTSUDT
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_DT { get { return this._sokatsu_teishutsu_dt; } set { if (value != this._sokatsu_teishutsu_dt) { this._sokatsu_teishutsu_dt = value; this.OnPropertyChanged(nameof(SOKATSU_TEISHUTSU_DT)); } } } private DateTime? _sokatsu_teishutsu_dt;

        /// <summary>
        /// SOKATSUTEISHUTSUTM
        /// </summary>
        [DataMember]
        public DateTime? SOKATSU_TEISHUTSU_TM { get { return this._sokatsu_teishutsu_tm; } set { if (value != this._sokatsu_teishutsu_tm) { this._sokatsu_teishutsu_tm = value; this.OnPropertyChanged(nameof(SOKATSU_TEISHUTSU_TM)); } } } private DateTime? _sokatsu_teishutsu_tm;

        /// <summary>
        /// SOKATSUTEKINKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKIN_KOMOKU_1 { get { return this._sokatsu_tekin_komoku_1; } set { if (value != this._sokatsu_tekin_komoku_1) { this._sokatsu_tekin_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_KOMOKU_1)); } } } private string _sokatsu_tekin_komoku_1;

        /// <summary>
        /// SOKATSUTEKINKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKIN_KOMOKU_2 { get { return this._sokatsu_tekin_komoku_2; } set { if (value != this._sokatsu_tekin_komoku_2) { this._sokatsu_tekin_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_KOMOKU_2)); } } } private string _sokatsu_tekin_komoku_2;

        /// <summary>
        /// SOKATSUTEKIN単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_1 { get { return this._sokatsu_tekin_tanka_1; } set { if (value != this._sokatsu_tekin_tanka_1) { this._sokatsu_tekin_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_TANKA_1)); } } } private decimal? _sokatsu_tekin_tanka_1;

        /// <summary>
        /// SOKATSUTEKIN単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKIN_TANKA_2 { get { return this._sokatsu_tekin_tanka_2; } set { if (value != this._sokatsu_tekin_tanka_2) { this._sokatsu_tekin_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKIN_TANKA_2)); } } } private decimal? _sokatsu_tekin_tanka_2;

        /// <summary>
        /// SOKATSUTEKOTSUKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKOTSU_KOMOKU_1 { get { return this._sokatsu_tekotsu_komoku_1; } set { if (value != this._sokatsu_tekotsu_komoku_1) { this._sokatsu_tekotsu_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_KOMOKU_1)); } } } private string _sokatsu_tekotsu_komoku_1;

        /// <summary>
        /// SOKATSUTEKOTSUKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TEKOTSU_KOMOKU_2 { get { return this._sokatsu_tekotsu_komoku_2; } set { if (value != this._sokatsu_tekotsu_komoku_2) { this._sokatsu_tekotsu_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_KOMOKU_2)); } } } private string _sokatsu_tekotsu_komoku_2;

        /// <summary>
        /// SOKATSUTEKOTSU単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKOTSU_TANKA_1 { get { return this._sokatsu_tekotsu_tanka_1; } set { if (value != this._sokatsu_tekotsu_tanka_1) { this._sokatsu_tekotsu_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_TANKA_1)); } } } private decimal? _sokatsu_tekotsu_tanka_1;

        /// <summary>
        /// SOKATSUTEKOTSU単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TEKOTSU_TANKA_2 { get { return this._sokatsu_tekotsu_tanka_2; } set { if (value != this._sokatsu_tekotsu_tanka_2) { this._sokatsu_tekotsu_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TEKOTSU_TANKA_2)); } } } private decimal? _sokatsu_tekotsu_tanka_2;

        /// <summary>
        /// SOKATSUTOBETSUKAISU1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_1 { get { return this._sokatsu_tobetsu_kaisu_1; } set { if (value != this._sokatsu_tobetsu_kaisu_1) { this._sokatsu_tobetsu_kaisu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_1)); } } } private string _sokatsu_tobetsu_kaisu_1;

        /// <summary>
        /// SOKATSUTOBETSUKAISU10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_10 { get { return this._sokatsu_tobetsu_kaisu_10; } set { if (value != this._sokatsu_tobetsu_kaisu_10) { this._sokatsu_tobetsu_kaisu_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_10)); } } } private string _sokatsu_tobetsu_kaisu_10;

        /// <summary>
        /// SOKATSUTOBETSUKAISU2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_2 { get { return this._sokatsu_tobetsu_kaisu_2; } set { if (value != this._sokatsu_tobetsu_kaisu_2) { this._sokatsu_tobetsu_kaisu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_2)); } } } private string _sokatsu_tobetsu_kaisu_2;

        /// <summary>
        /// SOKATSUTOBETSUKAISU3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_3 { get { return this._sokatsu_tobetsu_kaisu_3; } set { if (value != this._sokatsu_tobetsu_kaisu_3) { this._sokatsu_tobetsu_kaisu_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_3)); } } } private string _sokatsu_tobetsu_kaisu_3;

        /// <summary>
        /// SOKATSUTOBETSUKAISU4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_4 { get { return this._sokatsu_tobetsu_kaisu_4; } set { if (value != this._sokatsu_tobetsu_kaisu_4) { this._sokatsu_tobetsu_kaisu_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_4)); } } } private string _sokatsu_tobetsu_kaisu_4;

        /// <summary>
        /// SOKATSUTOBETSUKAISU5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_5 { get { return this._sokatsu_tobetsu_kaisu_5; } set { if (value != this._sokatsu_tobetsu_kaisu_5) { this._sokatsu_tobetsu_kaisu_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_5)); } } } private string _sokatsu_tobetsu_kaisu_5;

        /// <summary>
        /// SOKATSUTOBETSUKAISU6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_6 { get { return this._sokatsu_tobetsu_kaisu_6; } set { if (value != this._sokatsu_tobetsu_kaisu_6) { this._sokatsu_tobetsu_kaisu_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_6)); } } } private string _sokatsu_tobetsu_kaisu_6;

        /// <summary>
        /// SOKATSUTOBETSUKAISU7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_7 { get { return this._sokatsu_tobetsu_kaisu_7; } set { if (value != this._sokatsu_tobetsu_kaisu_7) { this._sokatsu_tobetsu_kaisu_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_7)); } } } private string _sokatsu_tobetsu_kaisu_7;

        /// <summary>
        /// SOKATSUTOBETSUKAISU8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_8 { get { return this._sokatsu_tobetsu_kaisu_8; } set { if (value != this._sokatsu_tobetsu_kaisu_8) { this._sokatsu_tobetsu_kaisu_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_8)); } } } private string _sokatsu_tobetsu_kaisu_8;

        /// <summary>
        /// SOKATSUTOBETSUKAISU9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KAISU_9 { get { return this._sokatsu_tobetsu_kaisu_9; } set { if (value != this._sokatsu_tobetsu_kaisu_9) { this._sokatsu_tobetsu_kaisu_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KAISU_9)); } } } private string _sokatsu_tobetsu_kaisu_9;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_1 { get { return this._sokatsu_tobetsu_kenchiku_1; } set { if (value != this._sokatsu_tobetsu_kenchiku_1) { this._sokatsu_tobetsu_kenchiku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_1)); } } } private decimal? _sokatsu_tobetsu_kenchiku_1;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_10 { get { return this._sokatsu_tobetsu_kenchiku_10; } set { if (value != this._sokatsu_tobetsu_kenchiku_10) { this._sokatsu_tobetsu_kenchiku_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_10)); } } } private decimal? _sokatsu_tobetsu_kenchiku_10;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_2 { get { return this._sokatsu_tobetsu_kenchiku_2; } set { if (value != this._sokatsu_tobetsu_kenchiku_2) { this._sokatsu_tobetsu_kenchiku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_2)); } } } private decimal? _sokatsu_tobetsu_kenchiku_2;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_3 { get { return this._sokatsu_tobetsu_kenchiku_3; } set { if (value != this._sokatsu_tobetsu_kenchiku_3) { this._sokatsu_tobetsu_kenchiku_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_3)); } } } private decimal? _sokatsu_tobetsu_kenchiku_3;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_4 { get { return this._sokatsu_tobetsu_kenchiku_4; } set { if (value != this._sokatsu_tobetsu_kenchiku_4) { this._sokatsu_tobetsu_kenchiku_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_4)); } } } private decimal? _sokatsu_tobetsu_kenchiku_4;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_5 { get { return this._sokatsu_tobetsu_kenchiku_5; } set { if (value != this._sokatsu_tobetsu_kenchiku_5) { this._sokatsu_tobetsu_kenchiku_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_5)); } } } private decimal? _sokatsu_tobetsu_kenchiku_5;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_6 { get { return this._sokatsu_tobetsu_kenchiku_6; } set { if (value != this._sokatsu_tobetsu_kenchiku_6) { this._sokatsu_tobetsu_kenchiku_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_6)); } } } private decimal? _sokatsu_tobetsu_kenchiku_6;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_7 { get { return this._sokatsu_tobetsu_kenchiku_7; } set { if (value != this._sokatsu_tobetsu_kenchiku_7) { this._sokatsu_tobetsu_kenchiku_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_7)); } } } private decimal? _sokatsu_tobetsu_kenchiku_7;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_8 { get { return this._sokatsu_tobetsu_kenchiku_8; } set { if (value != this._sokatsu_tobetsu_kenchiku_8) { this._sokatsu_tobetsu_kenchiku_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_8)); } } } private decimal? _sokatsu_tobetsu_kenchiku_8;

        /// <summary>
        /// SOKATSUTOBETSUKENCHIKU9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_KENCHIKU_9 { get { return this._sokatsu_tobetsu_kenchiku_9; } set { if (value != this._sokatsu_tobetsu_kenchiku_9) { this._sokatsu_tobetsu_kenchiku_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KENCHIKU_9)); } } } private decimal? _sokatsu_tobetsu_kenchiku_9;

        /// <summary>
        /// SOKATSUTOBETSUKOZO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_1 { get { return this._sokatsu_tobetsu_kozo_1; } set { if (value != this._sokatsu_tobetsu_kozo_1) { this._sokatsu_tobetsu_kozo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_1)); } } } private string _sokatsu_tobetsu_kozo_1;

        /// <summary>
        /// SOKATSUTOBETSUKOZO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_10 { get { return this._sokatsu_tobetsu_kozo_10; } set { if (value != this._sokatsu_tobetsu_kozo_10) { this._sokatsu_tobetsu_kozo_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_10)); } } } private string _sokatsu_tobetsu_kozo_10;

        /// <summary>
        /// SOKATSUTOBETSUKOZO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_2 { get { return this._sokatsu_tobetsu_kozo_2; } set { if (value != this._sokatsu_tobetsu_kozo_2) { this._sokatsu_tobetsu_kozo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_2)); } } } private string _sokatsu_tobetsu_kozo_2;

        /// <summary>
        /// SOKATSUTOBETSUKOZO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_3 { get { return this._sokatsu_tobetsu_kozo_3; } set { if (value != this._sokatsu_tobetsu_kozo_3) { this._sokatsu_tobetsu_kozo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_3)); } } } private string _sokatsu_tobetsu_kozo_3;

        /// <summary>
        /// SOKATSUTOBETSUKOZO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_4 { get { return this._sokatsu_tobetsu_kozo_4; } set { if (value != this._sokatsu_tobetsu_kozo_4) { this._sokatsu_tobetsu_kozo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_4)); } } } private string _sokatsu_tobetsu_kozo_4;

        /// <summary>
        /// SOKATSUTOBETSUKOZO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_5 { get { return this._sokatsu_tobetsu_kozo_5; } set { if (value != this._sokatsu_tobetsu_kozo_5) { this._sokatsu_tobetsu_kozo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_5)); } } } private string _sokatsu_tobetsu_kozo_5;

        /// <summary>
        /// SOKATSUTOBETSUKOZO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_6 { get { return this._sokatsu_tobetsu_kozo_6; } set { if (value != this._sokatsu_tobetsu_kozo_6) { this._sokatsu_tobetsu_kozo_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_6)); } } } private string _sokatsu_tobetsu_kozo_6;

        /// <summary>
        /// SOKATSUTOBETSUKOZO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_7 { get { return this._sokatsu_tobetsu_kozo_7; } set { if (value != this._sokatsu_tobetsu_kozo_7) { this._sokatsu_tobetsu_kozo_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_7)); } } } private string _sokatsu_tobetsu_kozo_7;

        /// <summary>
        /// SOKATSUTOBETSUKOZO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_8 { get { return this._sokatsu_tobetsu_kozo_8; } set { if (value != this._sokatsu_tobetsu_kozo_8) { this._sokatsu_tobetsu_kozo_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_8)); } } } private string _sokatsu_tobetsu_kozo_8;

        /// <summary>
        /// SOKATSUTOBETSUKOZO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KOZO_9 { get { return this._sokatsu_tobetsu_kozo_9; } set { if (value != this._sokatsu_tobetsu_kozo_9) { this._sokatsu_tobetsu_kozo_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KOZO_9)); } } } private string _sokatsu_tobetsu_kozo_9;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_1 { get { return this._sokatsu_tobetsu_kuishiyo_1; } set { if (value != this._sokatsu_tobetsu_kuishiyo_1) { this._sokatsu_tobetsu_kuishiyo_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_1)); } } } private string _sokatsu_tobetsu_kuishiyo_1;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_10 { get { return this._sokatsu_tobetsu_kuishiyo_10; } set { if (value != this._sokatsu_tobetsu_kuishiyo_10) { this._sokatsu_tobetsu_kuishiyo_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_10)); } } } private string _sokatsu_tobetsu_kuishiyo_10;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_2 { get { return this._sokatsu_tobetsu_kuishiyo_2; } set { if (value != this._sokatsu_tobetsu_kuishiyo_2) { this._sokatsu_tobetsu_kuishiyo_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_2)); } } } private string _sokatsu_tobetsu_kuishiyo_2;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_3 { get { return this._sokatsu_tobetsu_kuishiyo_3; } set { if (value != this._sokatsu_tobetsu_kuishiyo_3) { this._sokatsu_tobetsu_kuishiyo_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_3)); } } } private string _sokatsu_tobetsu_kuishiyo_3;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_4 { get { return this._sokatsu_tobetsu_kuishiyo_4; } set { if (value != this._sokatsu_tobetsu_kuishiyo_4) { this._sokatsu_tobetsu_kuishiyo_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_4)); } } } private string _sokatsu_tobetsu_kuishiyo_4;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_5 { get { return this._sokatsu_tobetsu_kuishiyo_5; } set { if (value != this._sokatsu_tobetsu_kuishiyo_5) { this._sokatsu_tobetsu_kuishiyo_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_5)); } } } private string _sokatsu_tobetsu_kuishiyo_5;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_6 { get { return this._sokatsu_tobetsu_kuishiyo_6; } set { if (value != this._sokatsu_tobetsu_kuishiyo_6) { this._sokatsu_tobetsu_kuishiyo_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_6)); } } } private string _sokatsu_tobetsu_kuishiyo_6;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_7 { get { return this._sokatsu_tobetsu_kuishiyo_7; } set { if (value != this._sokatsu_tobetsu_kuishiyo_7) { this._sokatsu_tobetsu_kuishiyo_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_7)); } } } private string _sokatsu_tobetsu_kuishiyo_7;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_8 { get { return this._sokatsu_tobetsu_kuishiyo_8; } set { if (value != this._sokatsu_tobetsu_kuishiyo_8) { this._sokatsu_tobetsu_kuishiyo_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_8)); } } } private string _sokatsu_tobetsu_kuishiyo_8;

        /// <summary>
        /// SOKATSUTOBETSUKUISHIYO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_KUISHIYO_9 { get { return this._sokatsu_tobetsu_kuishiyo_9; } set { if (value != this._sokatsu_tobetsu_kuishiyo_9) { this._sokatsu_tobetsu_kuishiyo_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_KUISHIYO_9)); } } } private string _sokatsu_tobetsu_kuishiyo_9;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_1 { get { return this._sokatsu_tobetsu_nobeyuka_1; } set { if (value != this._sokatsu_tobetsu_nobeyuka_1) { this._sokatsu_tobetsu_nobeyuka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_1)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_1;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_10 { get { return this._sokatsu_tobetsu_nobeyuka_10; } set { if (value != this._sokatsu_tobetsu_nobeyuka_10) { this._sokatsu_tobetsu_nobeyuka_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_10)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_10;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_2 { get { return this._sokatsu_tobetsu_nobeyuka_2; } set { if (value != this._sokatsu_tobetsu_nobeyuka_2) { this._sokatsu_tobetsu_nobeyuka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_2)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_2;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_3 { get { return this._sokatsu_tobetsu_nobeyuka_3; } set { if (value != this._sokatsu_tobetsu_nobeyuka_3) { this._sokatsu_tobetsu_nobeyuka_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_3)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_3;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_4 { get { return this._sokatsu_tobetsu_nobeyuka_4; } set { if (value != this._sokatsu_tobetsu_nobeyuka_4) { this._sokatsu_tobetsu_nobeyuka_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_4)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_4;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_5 { get { return this._sokatsu_tobetsu_nobeyuka_5; } set { if (value != this._sokatsu_tobetsu_nobeyuka_5) { this._sokatsu_tobetsu_nobeyuka_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_5)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_5;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_6 { get { return this._sokatsu_tobetsu_nobeyuka_6; } set { if (value != this._sokatsu_tobetsu_nobeyuka_6) { this._sokatsu_tobetsu_nobeyuka_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_6)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_6;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_7 { get { return this._sokatsu_tobetsu_nobeyuka_7; } set { if (value != this._sokatsu_tobetsu_nobeyuka_7) { this._sokatsu_tobetsu_nobeyuka_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_7)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_7;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_8 { get { return this._sokatsu_tobetsu_nobeyuka_8; } set { if (value != this._sokatsu_tobetsu_nobeyuka_8) { this._sokatsu_tobetsu_nobeyuka_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_8)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_8;

        /// <summary>
        /// SOKATSUTOBETSUNOBEYUKA9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_NOBEYUKA_9 { get { return this._sokatsu_tobetsu_nobeyuka_9; } set { if (value != this._sokatsu_tobetsu_nobeyuka_9) { this._sokatsu_tobetsu_nobeyuka_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_NOBEYUKA_9)); } } } private decimal? _sokatsu_tobetsu_nobeyuka_9;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_1 { get { return this._sokatsu_tobetsu_sekoyuka_1; } set { if (value != this._sokatsu_tobetsu_sekoyuka_1) { this._sokatsu_tobetsu_sekoyuka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_1)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_1;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA10
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_10 { get { return this._sokatsu_tobetsu_sekoyuka_10; } set { if (value != this._sokatsu_tobetsu_sekoyuka_10) { this._sokatsu_tobetsu_sekoyuka_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_10)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_10;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_2 { get { return this._sokatsu_tobetsu_sekoyuka_2; } set { if (value != this._sokatsu_tobetsu_sekoyuka_2) { this._sokatsu_tobetsu_sekoyuka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_2)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_2;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA3
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_3 { get { return this._sokatsu_tobetsu_sekoyuka_3; } set { if (value != this._sokatsu_tobetsu_sekoyuka_3) { this._sokatsu_tobetsu_sekoyuka_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_3)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_3;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA4
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_4 { get { return this._sokatsu_tobetsu_sekoyuka_4; } set { if (value != this._sokatsu_tobetsu_sekoyuka_4) { this._sokatsu_tobetsu_sekoyuka_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_4)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_4;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA5
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_5 { get { return this._sokatsu_tobetsu_sekoyuka_5; } set { if (value != this._sokatsu_tobetsu_sekoyuka_5) { this._sokatsu_tobetsu_sekoyuka_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_5)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_5;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA6
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_6 { get { return this._sokatsu_tobetsu_sekoyuka_6; } set { if (value != this._sokatsu_tobetsu_sekoyuka_6) { this._sokatsu_tobetsu_sekoyuka_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_6)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_6;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA7
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_7 { get { return this._sokatsu_tobetsu_sekoyuka_7; } set { if (value != this._sokatsu_tobetsu_sekoyuka_7) { this._sokatsu_tobetsu_sekoyuka_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_7)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_7;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA8
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_8 { get { return this._sokatsu_tobetsu_sekoyuka_8; } set { if (value != this._sokatsu_tobetsu_sekoyuka_8) { this._sokatsu_tobetsu_sekoyuka_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_8)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_8;

        /// <summary>
        /// SOKATSUTOBETSUSEKOYUKA9
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOBETSU_SEKOYUKA_9 { get { return this._sokatsu_tobetsu_sekoyuka_9; } set { if (value != this._sokatsu_tobetsu_sekoyuka_9) { this._sokatsu_tobetsu_sekoyuka_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_SEKOYUKA_9)); } } } private decimal? _sokatsu_tobetsu_sekoyuka_9;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_1 { get { return this._sokatsu_tobetsu_tomei_1; } set { if (value != this._sokatsu_tobetsu_tomei_1) { this._sokatsu_tobetsu_tomei_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_1)); } } } private string _sokatsu_tobetsu_tomei_1;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_10 { get { return this._sokatsu_tobetsu_tomei_10; } set { if (value != this._sokatsu_tobetsu_tomei_10) { this._sokatsu_tobetsu_tomei_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_10)); } } } private string _sokatsu_tobetsu_tomei_10;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_2 { get { return this._sokatsu_tobetsu_tomei_2; } set { if (value != this._sokatsu_tobetsu_tomei_2) { this._sokatsu_tobetsu_tomei_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_2)); } } } private string _sokatsu_tobetsu_tomei_2;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_3 { get { return this._sokatsu_tobetsu_tomei_3; } set { if (value != this._sokatsu_tobetsu_tomei_3) { this._sokatsu_tobetsu_tomei_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_3)); } } } private string _sokatsu_tobetsu_tomei_3;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_4 { get { return this._sokatsu_tobetsu_tomei_4; } set { if (value != this._sokatsu_tobetsu_tomei_4) { this._sokatsu_tobetsu_tomei_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_4)); } } } private string _sokatsu_tobetsu_tomei_4;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_5 { get { return this._sokatsu_tobetsu_tomei_5; } set { if (value != this._sokatsu_tobetsu_tomei_5) { this._sokatsu_tobetsu_tomei_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_5)); } } } private string _sokatsu_tobetsu_tomei_5;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_6 { get { return this._sokatsu_tobetsu_tomei_6; } set { if (value != this._sokatsu_tobetsu_tomei_6) { this._sokatsu_tobetsu_tomei_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_6)); } } } private string _sokatsu_tobetsu_tomei_6;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_7 { get { return this._sokatsu_tobetsu_tomei_7; } set { if (value != this._sokatsu_tobetsu_tomei_7) { this._sokatsu_tobetsu_tomei_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_7)); } } } private string _sokatsu_tobetsu_tomei_7;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_8 { get { return this._sokatsu_tobetsu_tomei_8; } set { if (value != this._sokatsu_tobetsu_tomei_8) { this._sokatsu_tobetsu_tomei_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_8)); } } } private string _sokatsu_tobetsu_tomei_8;

        /// <summary>
        /// SOKATSUTOBETSUTOMEI9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_TOMEI_9 { get { return this._sokatsu_tobetsu_tomei_9; } set { if (value != this._sokatsu_tobetsu_tomei_9) { this._sokatsu_tobetsu_tomei_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_TOMEI_9)); } } } private string _sokatsu_tobetsu_tomei_9;

        /// <summary>
        /// SOKATSUTOBETSUYOBI11
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_1 { get { return this._sokatsu_tobetsu_yobi1_1; } set { if (value != this._sokatsu_tobetsu_yobi1_1) { this._sokatsu_tobetsu_yobi1_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_1)); } } } private string _sokatsu_tobetsu_yobi1_1;

        /// <summary>
        /// SOKATSUTOBETSUYOBI110
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_10 { get { return this._sokatsu_tobetsu_yobi1_10; } set { if (value != this._sokatsu_tobetsu_yobi1_10) { this._sokatsu_tobetsu_yobi1_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_10)); } } } private string _sokatsu_tobetsu_yobi1_10;

        /// <summary>
        /// SOKATSUTOBETSUYOBI12
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_2 { get { return this._sokatsu_tobetsu_yobi1_2; } set { if (value != this._sokatsu_tobetsu_yobi1_2) { this._sokatsu_tobetsu_yobi1_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_2)); } } } private string _sokatsu_tobetsu_yobi1_2;

        /// <summary>
        /// SOKATSUTOBETSUYOBI13
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_3 { get { return this._sokatsu_tobetsu_yobi1_3; } set { if (value != this._sokatsu_tobetsu_yobi1_3) { this._sokatsu_tobetsu_yobi1_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_3)); } } } private string _sokatsu_tobetsu_yobi1_3;

        /// <summary>
        /// SOKATSUTOBETSUYOBI14
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_4 { get { return this._sokatsu_tobetsu_yobi1_4; } set { if (value != this._sokatsu_tobetsu_yobi1_4) { this._sokatsu_tobetsu_yobi1_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_4)); } } } private string _sokatsu_tobetsu_yobi1_4;

        /// <summary>
        /// SOKATSUTOBETSUYOBI15
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_5 { get { return this._sokatsu_tobetsu_yobi1_5; } set { if (value != this._sokatsu_tobetsu_yobi1_5) { this._sokatsu_tobetsu_yobi1_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_5)); } } } private string _sokatsu_tobetsu_yobi1_5;

        /// <summary>
        /// SOKATSUTOBETSUYOBI16
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_6 { get { return this._sokatsu_tobetsu_yobi1_6; } set { if (value != this._sokatsu_tobetsu_yobi1_6) { this._sokatsu_tobetsu_yobi1_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_6)); } } } private string _sokatsu_tobetsu_yobi1_6;

        /// <summary>
        /// SOKATSUTOBETSUYOBI17
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_7 { get { return this._sokatsu_tobetsu_yobi1_7; } set { if (value != this._sokatsu_tobetsu_yobi1_7) { this._sokatsu_tobetsu_yobi1_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_7)); } } } private string _sokatsu_tobetsu_yobi1_7;

        /// <summary>
        /// SOKATSUTOBETSUYOBI18
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_8 { get { return this._sokatsu_tobetsu_yobi1_8; } set { if (value != this._sokatsu_tobetsu_yobi1_8) { this._sokatsu_tobetsu_yobi1_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_8)); } } } private string _sokatsu_tobetsu_yobi1_8;

        /// <summary>
        /// SOKATSUTOBETSUYOBI19
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_9 { get { return this._sokatsu_tobetsu_yobi1_9; } set { if (value != this._sokatsu_tobetsu_yobi1_9) { this._sokatsu_tobetsu_yobi1_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_9)); } } } private string _sokatsu_tobetsu_yobi1_9;

        /// <summary>
        /// SOKATSUTOBETSUYOBI1MIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI1_MIDASHI { get { return this._sokatsu_tobetsu_yobi1_midashi; } set { if (value != this._sokatsu_tobetsu_yobi1_midashi) { this._sokatsu_tobetsu_yobi1_midashi = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI1_MIDASHI)); } } } private string _sokatsu_tobetsu_yobi1_midashi;

        /// <summary>
        /// SOKATSUTOBETSUYOBI21
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_1 { get { return this._sokatsu_tobetsu_yobi2_1; } set { if (value != this._sokatsu_tobetsu_yobi2_1) { this._sokatsu_tobetsu_yobi2_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_1)); } } } private string _sokatsu_tobetsu_yobi2_1;

        /// <summary>
        /// SOKATSUTOBETSUYOBI210
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_10 { get { return this._sokatsu_tobetsu_yobi2_10; } set { if (value != this._sokatsu_tobetsu_yobi2_10) { this._sokatsu_tobetsu_yobi2_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_10)); } } } private string _sokatsu_tobetsu_yobi2_10;

        /// <summary>
        /// SOKATSUTOBETSUYOBI22
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_2 { get { return this._sokatsu_tobetsu_yobi2_2; } set { if (value != this._sokatsu_tobetsu_yobi2_2) { this._sokatsu_tobetsu_yobi2_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_2)); } } } private string _sokatsu_tobetsu_yobi2_2;

        /// <summary>
        /// SOKATSUTOBETSUYOBI23
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_3 { get { return this._sokatsu_tobetsu_yobi2_3; } set { if (value != this._sokatsu_tobetsu_yobi2_3) { this._sokatsu_tobetsu_yobi2_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_3)); } } } private string _sokatsu_tobetsu_yobi2_3;

        /// <summary>
        /// SOKATSUTOBETSUYOBI24
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_4 { get { return this._sokatsu_tobetsu_yobi2_4; } set { if (value != this._sokatsu_tobetsu_yobi2_4) { this._sokatsu_tobetsu_yobi2_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_4)); } } } private string _sokatsu_tobetsu_yobi2_4;

        /// <summary>
        /// SOKATSUTOBETSUYOBI25
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_5 { get { return this._sokatsu_tobetsu_yobi2_5; } set { if (value != this._sokatsu_tobetsu_yobi2_5) { this._sokatsu_tobetsu_yobi2_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_5)); } } } private string _sokatsu_tobetsu_yobi2_5;

        /// <summary>
        /// SOKATSUTOBETSUYOBI26
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_6 { get { return this._sokatsu_tobetsu_yobi2_6; } set { if (value != this._sokatsu_tobetsu_yobi2_6) { this._sokatsu_tobetsu_yobi2_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_6)); } } } private string _sokatsu_tobetsu_yobi2_6;

        /// <summary>
        /// SOKATSUTOBETSUYOBI27
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_7 { get { return this._sokatsu_tobetsu_yobi2_7; } set { if (value != this._sokatsu_tobetsu_yobi2_7) { this._sokatsu_tobetsu_yobi2_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_7)); } } } private string _sokatsu_tobetsu_yobi2_7;

        /// <summary>
        /// SOKATSUTOBETSUYOBI28
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_8 { get { return this._sokatsu_tobetsu_yobi2_8; } set { if (value != this._sokatsu_tobetsu_yobi2_8) { this._sokatsu_tobetsu_yobi2_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_8)); } } } private string _sokatsu_tobetsu_yobi2_8;

        /// <summary>
        /// SOKATSUTOBETSUYOBI29
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_9 { get { return this._sokatsu_tobetsu_yobi2_9; } set { if (value != this._sokatsu_tobetsu_yobi2_9) { this._sokatsu_tobetsu_yobi2_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_9)); } } } private string _sokatsu_tobetsu_yobi2_9;

        /// <summary>
        /// SOKATSUTOBETSUYOBI2MIDASHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOBI2_MIDASHI { get { return this._sokatsu_tobetsu_yobi2_midashi; } set { if (value != this._sokatsu_tobetsu_yobi2_midashi) { this._sokatsu_tobetsu_yobi2_midashi = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOBI2_MIDASHI)); } } } private string _sokatsu_tobetsu_yobi2_midashi;

        /// <summary>
        /// SOKATSUTOBETSUYOTO1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_1 { get { return this._sokatsu_tobetsu_yoto_1; } set { if (value != this._sokatsu_tobetsu_yoto_1) { this._sokatsu_tobetsu_yoto_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_1)); } } } private string _sokatsu_tobetsu_yoto_1;

        /// <summary>
        /// SOKATSUTOBETSUYOTO10
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_10 { get { return this._sokatsu_tobetsu_yoto_10; } set { if (value != this._sokatsu_tobetsu_yoto_10) { this._sokatsu_tobetsu_yoto_10 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_10)); } } } private string _sokatsu_tobetsu_yoto_10;

        /// <summary>
        /// SOKATSUTOBETSUYOTO2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_2 { get { return this._sokatsu_tobetsu_yoto_2; } set { if (value != this._sokatsu_tobetsu_yoto_2) { this._sokatsu_tobetsu_yoto_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_2)); } } } private string _sokatsu_tobetsu_yoto_2;

        /// <summary>
        /// SOKATSUTOBETSUYOTO3
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_3 { get { return this._sokatsu_tobetsu_yoto_3; } set { if (value != this._sokatsu_tobetsu_yoto_3) { this._sokatsu_tobetsu_yoto_3 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_3)); } } } private string _sokatsu_tobetsu_yoto_3;

        /// <summary>
        /// SOKATSUTOBETSUYOTO4
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_4 { get { return this._sokatsu_tobetsu_yoto_4; } set { if (value != this._sokatsu_tobetsu_yoto_4) { this._sokatsu_tobetsu_yoto_4 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_4)); } } } private string _sokatsu_tobetsu_yoto_4;

        /// <summary>
        /// SOKATSUTOBETSUYOTO5
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_5 { get { return this._sokatsu_tobetsu_yoto_5; } set { if (value != this._sokatsu_tobetsu_yoto_5) { this._sokatsu_tobetsu_yoto_5 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_5)); } } } private string _sokatsu_tobetsu_yoto_5;

        /// <summary>
        /// SOKATSUTOBETSUYOTO6
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_6 { get { return this._sokatsu_tobetsu_yoto_6; } set { if (value != this._sokatsu_tobetsu_yoto_6) { this._sokatsu_tobetsu_yoto_6 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_6)); } } } private string _sokatsu_tobetsu_yoto_6;

        /// <summary>
        /// SOKATSUTOBETSUYOTO7
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_7 { get { return this._sokatsu_tobetsu_yoto_7; } set { if (value != this._sokatsu_tobetsu_yoto_7) { this._sokatsu_tobetsu_yoto_7 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_7)); } } } private string _sokatsu_tobetsu_yoto_7;

        /// <summary>
        /// SOKATSUTOBETSUYOTO8
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_8 { get { return this._sokatsu_tobetsu_yoto_8; } set { if (value != this._sokatsu_tobetsu_yoto_8) { this._sokatsu_tobetsu_yoto_8 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_8)); } } } private string _sokatsu_tobetsu_yoto_8;

        /// <summary>
        /// SOKATSUTOBETSUYOTO9
        /// </summary>
        [DataMember]
        public string SOKATSU_TOBETSU_YOTO_9 { get { return this._sokatsu_tobetsu_yoto_9; } set { if (value != this._sokatsu_tobetsu_yoto_9) { this._sokatsu_tobetsu_yoto_9 = value; this.OnPropertyChanged(nameof(SOKATSU_TOBETSU_YOTO_9)); } } } private string _sokatsu_tobetsu_yoto_9;

        /// <summary>
        /// SOKATSUTOJOHI
        /// </summary>
        [DataMember]
        public string SOKATSU_TOJOHI { get { return this._sokatsu_tojohi; } set { if (value != this._sokatsu_tojohi) { this._sokatsu_tojohi = value; this.OnPropertyChanged(nameof(SOKATSU_TOJOHI)); } } } private string _sokatsu_tojohi;

        /// <summary>
        /// SOKATSUTOKUSHUKOJI1
        /// </summary>
        [DataMember]
        public string SOKATSU_TOKUSHUKOJI_1 { get { return this._sokatsu_tokushukoji_1; } set { if (value != this._sokatsu_tokushukoji_1) { this._sokatsu_tokushukoji_1 = value; this.OnPropertyChanged(nameof(SOKATSU_TOKUSHUKOJI_1)); } } } private string _sokatsu_tokushukoji_1;

        /// <summary>
        /// SOKATSUTOKUSHUKOJI2
        /// </summary>
        [DataMember]
        public string SOKATSU_TOKUSHUKOJI_2 { get { return this._sokatsu_tokushukoji_2; } set { if (value != this._sokatsu_tokushukoji_2) { this._sokatsu_tokushukoji_2 = value; this.OnPropertyChanged(nameof(SOKATSU_TOKUSHUKOJI_2)); } } } private string _sokatsu_tokushukoji_2;

        /// <summary>
        /// SOKATSUYAMADOMEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_KOMOKU_1 { get { return this._sokatsu_yamadome_komoku_1; } set { if (value != this._sokatsu_yamadome_komoku_1) { this._sokatsu_yamadome_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_KOMOKU_1)); } } } private string _sokatsu_yamadome_komoku_1;

        /// <summary>
        /// SOKATSUYAMADOMEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_KOMOKU_2 { get { return this._sokatsu_yamadome_komoku_2; } set { if (value != this._sokatsu_yamadome_komoku_2) { this._sokatsu_yamadome_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_KOMOKU_2)); } } } private string _sokatsu_yamadome_komoku_2;

        /// <summary>
        /// SOKATSUYAMADOME単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YAMADOME_TANKA_1 { get { return this._sokatsu_yamadome_tanka_1; } set { if (value != this._sokatsu_yamadome_tanka_1) { this._sokatsu_yamadome_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_TANKA_1)); } } } private decimal? _sokatsu_yamadome_tanka_1;

        /// <summary>
        /// SOKATSUYAMADOME単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YAMADOME_TANKA_2 { get { return this._sokatsu_yamadome_tanka_2; } set { if (value != this._sokatsu_yamadome_tanka_2) { this._sokatsu_yamadome_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_TANKA_2)); } } } private decimal? _sokatsu_yamadome_tanka_2;

        /// <summary>
        /// SOKATSUYAMADOMETANTO名称
        /// </summary>
        [DataMember]
        public string SOKATSU_YAMADOME_TANTO_NM { get { return this._sokatsu_yamadome_tanto_nm; } set { if (value != this._sokatsu_yamadome_tanto_nm) { this._sokatsu_yamadome_tanto_nm = value; this.OnPropertyChanged(nameof(SOKATSU_YAMADOME_TANTO_NM)); } } } private string _sokatsu_yamadome_tanto_nm;

        /// <summary>
        /// SOKATSUYANE
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE { get { return this._sokatsu_yane; } set { if (value != this._sokatsu_yane) { this._sokatsu_yane = value; this.OnPropertyChanged(nameof(SOKATSU_YANE)); } } } private string _sokatsu_yane;

        /// <summary>
        /// SOKATSUYANEKOMOKU1
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE_KOMOKU_1 { get { return this._sokatsu_yane_komoku_1; } set { if (value != this._sokatsu_yane_komoku_1) { this._sokatsu_yane_komoku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_KOMOKU_1)); } } } private string _sokatsu_yane_komoku_1;

        /// <summary>
        /// SOKATSUYANEKOMOKU2
        /// </summary>
        [DataMember]
        public string SOKATSU_YANE_KOMOKU_2 { get { return this._sokatsu_yane_komoku_2; } set { if (value != this._sokatsu_yane_komoku_2) { this._sokatsu_yane_komoku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_KOMOKU_2)); } } } private string _sokatsu_yane_komoku_2;

        /// <summary>
        /// SOKATSUYANE単価1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YANE_TANKA_1 { get { return this._sokatsu_yane_tanka_1; } set { if (value != this._sokatsu_yane_tanka_1) { this._sokatsu_yane_tanka_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_TANKA_1)); } } } private decimal? _sokatsu_yane_tanka_1;

        /// <summary>
        /// SOKATSUYANE単価2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YANE_TANKA_2 { get { return this._sokatsu_yane_tanka_2; } set { if (value != this._sokatsu_yane_tanka_2) { this._sokatsu_yane_tanka_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YANE_TANKA_2)); } } } private decimal? _sokatsu_yane_tanka_2;

        /// <summary>
        /// SOKATSUYOTEIKAKAKUKG
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YOTEIKAKAKU_KG { get { return this._sokatsu_yoteikakaku_kg; } set { if (value != this._sokatsu_yoteikakaku_kg) { this._sokatsu_yoteikakaku_kg = value; this.OnPropertyChanged(nameof(SOKATSU_YOTEIKAKAKU_KG)); } } } private decimal? _sokatsu_yoteikakaku_kg;

        /// <summary>
        /// SOKATSUYUKAKAJUSHAROVALUE
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJUSHARO_VALUE { get { return this._sokatsu_yukakajusharo_value; } set { if (value != this._sokatsu_yukakajusharo_value) { this._sokatsu_yukakajusharo_value = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJUSHARO_VALUE)); } } } private string _sokatsu_yukakajusharo_value;

        /// <summary>
        /// SOKATSUYUKAKAJUKAI1
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_1 { get { return this._sokatsu_yukakaju_kai_1; } set { if (value != this._sokatsu_yukakaju_kai_1) { this._sokatsu_yukakaju_kai_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_KAI_1)); } } } private string _sokatsu_yukakaju_kai_1;

        /// <summary>
        /// SOKATSUYUKAKAJUKAI2
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_2 { get { return this._sokatsu_yukakaju_kai_2; } set { if (value != this._sokatsu_yukakaju_kai_2) { this._sokatsu_yukakaju_kai_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_KAI_2)); } } } private string _sokatsu_yukakaju_kai_2;

        /// <summary>
        /// SOKATSUYUKAKAJUKAI3
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_KAI_3 { get { return this._sokatsu_yukakaju_kai_3; } set { if (value != this._sokatsu_yukakaju_kai_3) { this._sokatsu_yukakaju_kai_3 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_KAI_3)); } } } private string _sokatsu_yukakaju_kai_3;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE1
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_1 { get { return this._sokatsu_yukakaju_value_1; } set { if (value != this._sokatsu_yukakaju_value_1) { this._sokatsu_yukakaju_value_1 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_1)); } } } private string _sokatsu_yukakaju_value_1;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE2
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_2 { get { return this._sokatsu_yukakaju_value_2; } set { if (value != this._sokatsu_yukakaju_value_2) { this._sokatsu_yukakaju_value_2 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_2)); } } } private string _sokatsu_yukakaju_value_2;

        /// <summary>
        /// SOKATSUYUKAKAJUVALUE3
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKAKAJU_VALUE_3 { get { return this._sokatsu_yukakaju_value_3; } set { if (value != this._sokatsu_yukakaju_value_3) { this._sokatsu_yukakaju_value_3 = value; this.OnPropertyChanged(nameof(SOKATSU_YUKAKAJU_VALUE_3)); } } } private string _sokatsu_yukakaju_value_3;

        /// <summary>
        /// SOKATSUYUKOYUKORT
        /// </summary>
        [DataMember]
        public string SOKATSU_YUKOYUKO_RT { get { return this._sokatsu_yukoyuko_rt; } set { if (value != this._sokatsu_yukoyuko_rt) { this._sokatsu_yukoyuko_rt = value; this.OnPropertyChanged(nameof(SOKATSU_YUKOYUKO_RT)); } } } private string _sokatsu_yukoyuko_rt;

        /// <summary>
        /// SOKATSUYUKOMENSEKI
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_YUKO_MENSEKI { get { return this._sokatsu_yuko_menseki; } set { if (value != this._sokatsu_yuko_menseki) { this._sokatsu_yuko_menseki = value; this.OnPropertyChanged(nameof(SOKATSU_YUKO_MENSEKI)); } } } private decimal? _sokatsu_yuko_menseki;

        /// <summary>
        /// SOKATSUZENTAICONCRETEPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1 { get { return this._sokatsu_zentai_concrete_permenseki_1; } set { if (value != this._sokatsu_zentai_concrete_permenseki_1) { this._sokatsu_zentai_concrete_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_concrete_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAICONCRETEPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2 { get { return this._sokatsu_zentai_concrete_permenseki_2; } set { if (value != this._sokatsu_zentai_concrete_permenseki_2) { this._sokatsu_zentai_concrete_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_concrete_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1 { get { return this._sokatsu_zentai_katawaku_perconcrete_1; } set { if (value != this._sokatsu_zentai_katawaku_perconcrete_1) { this._sokatsu_zentai_katawaku_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_katawaku_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2 { get { return this._sokatsu_zentai_katawaku_perconcrete_2; } set { if (value != this._sokatsu_zentai_katawaku_perconcrete_2) { this._sokatsu_zentai_katawaku_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_katawaku_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1 { get { return this._sokatsu_zentai_katawaku_permenseki_1; } set { if (value != this._sokatsu_zentai_katawaku_permenseki_1) { this._sokatsu_zentai_katawaku_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_katawaku_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAIKATAWAKUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2 { get { return this._sokatsu_zentai_katawaku_permenseki_2; } set { if (value != this._sokatsu_zentai_katawaku_permenseki_2) { this._sokatsu_zentai_katawaku_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_katawaku_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAI数量CONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_CONCRETE_1 { get { return this._sokatsu_zentai_suryo_concrete_1; } set { if (value != this._sokatsu_zentai_suryo_concrete_1) { this._sokatsu_zentai_suryo_concrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_CONCRETE_1)); } } } private decimal? _sokatsu_zentai_suryo_concrete_1;

        /// <summary>
        /// SOKATSUZENTAI数量CONCRETE2
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_CONCRETE_2 { get { return this._sokatsu_zentai_suryo_concrete_2; } set { if (value != this._sokatsu_zentai_suryo_concrete_2) { this._sokatsu_zentai_suryo_concrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_CONCRETE_2)); } } } private int? _sokatsu_zentai_suryo_concrete_2;

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU1
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_KATAWAKU_1 { get { return this._sokatsu_zentai_suryo_katawaku_1; } set { if (value != this._sokatsu_zentai_suryo_katawaku_1) { this._sokatsu_zentai_suryo_katawaku_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_KATAWAKU_1)); } } } private int? _sokatsu_zentai_suryo_katawaku_1;

        /// <summary>
        /// SOKATSUZENTAI数量KATAWAKU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_KATAWAKU_2 { get { return this._sokatsu_zentai_suryo_katawaku_2; } set { if (value != this._sokatsu_zentai_suryo_katawaku_2) { this._sokatsu_zentai_suryo_katawaku_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_KATAWAKU_2)); } } } private int? _sokatsu_zentai_suryo_katawaku_2;

        /// <summary>
        /// SOKATSUZENTAI数量NEGIRI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_NEGIRI_1 { get { return this._sokatsu_zentai_suryo_negiri_1; } set { if (value != this._sokatsu_zentai_suryo_negiri_1) { this._sokatsu_zentai_suryo_negiri_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_NEGIRI_1)); } } } private decimal? _sokatsu_zentai_suryo_negiri_1;

        /// <summary>
        /// SOKATSUZENTAI数量NEGIRI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_SURYO_NEGIRI_2 { get { return this._sokatsu_zentai_suryo_negiri_2; } set { if (value != this._sokatsu_zentai_suryo_negiri_2) { this._sokatsu_zentai_suryo_negiri_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_NEGIRI_2)); } } } private decimal? _sokatsu_zentai_suryo_negiri_2;

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN1
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_TEKIN_1 { get { return this._sokatsu_zentai_suryo_tekin_1; } set { if (value != this._sokatsu_zentai_suryo_tekin_1) { this._sokatsu_zentai_suryo_tekin_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKIN_1)); } } } private int? _sokatsu_zentai_suryo_tekin_1;

        /// <summary>
        /// SOKATSUZENTAI数量TEKIN2
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_TEKIN_2 { get { return this._sokatsu_zentai_suryo_tekin_2; } set { if (value != this._sokatsu_zentai_suryo_tekin_2) { this._sokatsu_zentai_suryo_tekin_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKIN_2)); } } } private int? _sokatsu_zentai_suryo_tekin_2;

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU1
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_TEKOTSU_1 { get { return this._sokatsu_zentai_suryo_tekotsu_1; } set { if (value != this._sokatsu_zentai_suryo_tekotsu_1) { this._sokatsu_zentai_suryo_tekotsu_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKOTSU_1)); } } } private int? _sokatsu_zentai_suryo_tekotsu_1;

        /// <summary>
        /// SOKATSUZENTAI数量TEKOTSU2
        /// </summary>
        [DataMember]
        public int? SOKATSU_ZENTAI_SURYO_TEKOTSU_2 { get { return this._sokatsu_zentai_suryo_tekotsu_2; } set { if (value != this._sokatsu_zentai_suryo_tekotsu_2) { this._sokatsu_zentai_suryo_tekotsu_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_SURYO_TEKOTSU_2)); } } } private int? _sokatsu_zentai_suryo_tekotsu_2;

        /// <summary>
        /// SOKATSUZENTAITEKINPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1 { get { return this._sokatsu_zentai_tekin_perconcrete_1; } set { if (value != this._sokatsu_zentai_tekin_perconcrete_1) { this._sokatsu_zentai_tekin_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_tekin_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAITEKINPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2 { get { return this._sokatsu_zentai_tekin_perconcrete_2; } set { if (value != this._sokatsu_zentai_tekin_perconcrete_2) { this._sokatsu_zentai_tekin_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_tekin_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAITEKINPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1 { get { return this._sokatsu_zentai_tekin_permenseki_1; } set { if (value != this._sokatsu_zentai_tekin_permenseki_1) { this._sokatsu_zentai_tekin_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_tekin_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAITEKINPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2 { get { return this._sokatsu_zentai_tekin_permenseki_2; } set { if (value != this._sokatsu_zentai_tekin_permenseki_2) { this._sokatsu_zentai_tekin_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_tekin_permenseki_2;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERCONCRETE1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1 { get { return this._sokatsu_zentai_tekotsu_perconcrete_1; } set { if (value != this._sokatsu_zentai_tekotsu_perconcrete_1) { this._sokatsu_zentai_tekotsu_perconcrete_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1)); } } } private decimal? _sokatsu_zentai_tekotsu_perconcrete_1;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERCONCRETE2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2 { get { return this._sokatsu_zentai_tekotsu_perconcrete_2; } set { if (value != this._sokatsu_zentai_tekotsu_perconcrete_2) { this._sokatsu_zentai_tekotsu_perconcrete_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2)); } } } private decimal? _sokatsu_zentai_tekotsu_perconcrete_2;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERMENSEKI1
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1 { get { return this._sokatsu_zentai_tekotsu_permenseki_1; } set { if (value != this._sokatsu_zentai_tekotsu_permenseki_1) { this._sokatsu_zentai_tekotsu_permenseki_1 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1)); } } } private decimal? _sokatsu_zentai_tekotsu_permenseki_1;

        /// <summary>
        /// SOKATSUZENTAITEKOTSUPERMENSEKI2
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2 { get { return this._sokatsu_zentai_tekotsu_permenseki_2; } set { if (value != this._sokatsu_zentai_tekotsu_permenseki_2) { this._sokatsu_zentai_tekotsu_permenseki_2 = value; this.OnPropertyChanged(nameof(SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2)); } } } private decimal? _sokatsu_zentai_tekotsu_permenseki_2;

        /// <summary>
        /// SONOTATANTOLOGINID
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_LOGIN_ID { get { return this._sonota_tanto_login_id; } set { if (value != this._sonota_tanto_login_id) { this._sonota_tanto_login_id = value; this.OnPropertyChanged(nameof(SONOTA_TANTO_LOGIN_ID)); } } } private string _sonota_tanto_login_id;

        /// <summary>
        /// SONOTATANTO名称
        /// </summary>
        [DataMember]
        public string SONOTA_TANTO_NM { get { return this._sonota_tanto_nm; } set { if (value != this._sonota_tanto_nm) { this._sonota_tanto_nm = value; this.OnPropertyChanged(nameof(SONOTA_TANTO_NM)); } } } private string _sonota_tanto_nm;

        /// <summary>
        /// 単価CHECK
        /// </summary>
        [DataMember]
        public DateTime TANKA_CHECK { get { return this._tanka_check; } set { if (value != this._tanka_check) { this._tanka_check = value; this.OnPropertyChanged(nameof(TANKA_CHECK)); } } } private DateTime _tanka_check;

        /// <summary>
        /// TATEMONOYOTO区分1
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_1 { get { return this._tatemono_yoto_kbn_1; } set { if (value != this._tatemono_yoto_kbn_1) { this._tatemono_yoto_kbn_1 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_KBN_1)); } } } private object _tatemono_yoto_kbn_1;

        /// <summary>
        /// TATEMONOYOTO区分2
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_2 { get { return this._tatemono_yoto_kbn_2; } set { if (value != this._tatemono_yoto_kbn_2) { this._tatemono_yoto_kbn_2 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_KBN_2)); } } } private object _tatemono_yoto_kbn_2;

        /// <summary>
        /// TATEMONOYOTO区分3
        /// </summary>
        [DataMember]
        public object TATEMONO_YOTO_KBN_3 { get { return this._tatemono_yoto_kbn_3; } set { if (value != this._tatemono_yoto_kbn_3) { this._tatemono_yoto_kbn_3 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_KBN_3)); } } } private object _tatemono_yoto_kbn_3;

        /// <summary>
        /// TATEMONOYOTO名称1
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_1 { get { return this._tatemono_yoto_nm_1; } set { if (value != this._tatemono_yoto_nm_1) { this._tatemono_yoto_nm_1 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_NM_1)); } } } private string _tatemono_yoto_nm_1;

        /// <summary>
        /// TATEMONOYOTO名称2
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_2 { get { return this._tatemono_yoto_nm_2; } set { if (value != this._tatemono_yoto_nm_2) { this._tatemono_yoto_nm_2 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_NM_2)); } } } private string _tatemono_yoto_nm_2;

        /// <summary>
        /// TATEMONOYOTO名称3
        /// </summary>
        [DataMember]
        public string TATEMONO_YOTO_NM_3 { get { return this._tatemono_yoto_nm_3; } set { if (value != this._tatemono_yoto_nm_3) { this._tatemono_yoto_nm_3 = value; this.OnPropertyChanged(nameof(TATEMONO_YOTO_NM_3)); } } } private string _tatemono_yoto_nm_3;

        /// <summary>
        /// TATOフラグ
        /// </summary>
        [DataMember]
        public int? TATO_FLG { get { return this._tato_flg; } set { if (value != this._tato_flg) { this._tato_flg = value; this.OnPropertyChanged(nameof(TATO_FLG)); } } } private int? _tato_flg;

        /// <summary>
        /// TOYAKAISU
        /// </summary>
        [DataMember]
        public decimal? TOYA_KAI_SU { get { return this._toya_kai_su; } set { if (value != this._toya_kai_su) { this._toya_kai_su = value; this.OnPropertyChanged(nameof(TOYA_KAI_SU)); } } } private decimal? _toya_kai_su;

        /// <summary>
        /// TOSU
        /// </summary>
        [DataMember]
        public decimal? TO_SU { get { return this._to_su; } set { if (value != this._to_su) { this._to_su = value; this.OnPropertyChanged(nameof(TO_SU)); } } } private decimal? _to_su;

        /// <summary>
        /// 正式PATHTXT
        /// </summary>
        [DataMember]
        public string 正式PATH_TXT { get { return this._正式path_txt; } set { if (value != this._正式path_txt) { this._正式path_txt = value; this.OnPropertyChanged(nameof(正式PATH_TXT)); } } } private string _正式path_txt;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtProjectInf()
        {
        }

        /// <summary>
        /// 他の物件・プロジェクト情報から同名の項目をコピーするコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtProjectInf(object source)
        {
            // A null source is skipped, so the record keeps the defaults that the parameterless
            // constructor would give it.
            if (source != null)
            {
                // Any object type is accepted, and CopyProperties decides which of its members
                // reach this record. Members it does not fill keep their defaults, such as null
                // for nullables and strings, 0 for PROJECT_COLOR and DateTime.MinValue for
                // TANKA_CHECK.
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtProjectInf GetCopy()
        {
            // MemberwiseClone makes a shallow copy without running any constructor. Value and
            // nullable fields are duplicated, while strings and the object-typed
            // TATEMONO_YOTO_KBN_* values are shared by reference with the original. Fields
            // declared in KUserDataTypeBase are copied the same way. The cast always holds because
            // the clone has the same runtime type as this instance.
            return (UdtProjectInf)this.MemberwiseClone();
        }
    }
}
