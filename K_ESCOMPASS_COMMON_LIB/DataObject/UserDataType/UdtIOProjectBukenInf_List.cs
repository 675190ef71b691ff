using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOプロジェクト物件Inf一覧
    /// </summary>
    [DataContract]
    public partial class UdtIOProjectBukenInf_List : UdtIOProjectBukenInf
    {
        /// <summary>
        /// 物件KAITEINo
        /// </summary>
        [DataMember]
        public string BUKEN_KAITEI_NO { get; set; }

        /// <summary>
        /// 物件TANTOBUSHO
        /// </summary>
        [DataMember]
        public string BUKEN_TANTOBUSHO { get; set; }

        /// <summary>
        /// 物件TANTOBUSHOコード
        /// </summary>
        [DataMember]
        public string BUKEN_TANTOBUSHO_CD { get; set; }

        /// <summary>
        /// 物件UPDATEYMDHMS
        /// </summary>
        [DataMember]
        public string BUKEN_UPDATE_YMDHMS { get; set; }

        /// <summary>
        /// COLOR
        /// </summary>
        [DataMember]
        public int? COLOR { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// ENDPOINTID
        /// </summary>
        [DataMember]
        public string ENDPOINT_ID { get; set; }

        /// <summary>
        /// HEYAKOSHITSU名称
        /// </summary>
        [DataMember]
        public string HEYA_KOSHITSU_NM { get; set; }

        /// <summary>
        /// HEYANo
        /// </summary>
        [DataMember]
        public int? HEYA_NO { get; set; }

        /// <summary>
        /// 鑑DAT
        /// </summary>
        [DataMember]
        public decimal? KAGAMI_DAT { get; set; }

        /// <summary>
        /// 鑑LOADCNT
        /// </summary>
        [DataMember]
        public decimal? KAGAMI_LOAD_CNT { get; set; }

        /// <summary>
        /// 鑑TSUBO単価
        /// </summary>
        [DataMember]
        public decimal? KAGAMI_TSUBO_TANKA { get; set; }

        /// <summary>
        /// 鑑ZEUIKOCNT
        /// </summary>
        [DataMember]
        public decimal? KAGAMI_ZEUIKO_CNT { get; set; }

        /// <summary>
        /// 管理No
        /// </summary>
        [DataMember]
        public int? KANRI_NO { get; set; }

        /// <summary>
        /// KENSAコード
        /// </summary>
        [DataMember]
        public string KENSA_CD { get; set; }

        /// <summary>
        /// KIKANSHURYODT
        /// </summary>
        [DataMember]
        public DateTime? KIKAN_SHURYO_DT { get; set; }

        /// <summary>
        /// KOSHITSU
        /// </summary>
        [DataMember]
        public string KOSHITSU { get; set; }

        /// <summary>
        /// LAST物件KAITEINo
        /// </summary>
        [DataMember]
        public string LAST_BUKEN_KAITEI_NO { get; set; }

        /// <summary>
        /// 見積ICONPATH
        /// </summary>
        [DataMember]
        public string MITSUMORI_ICON_PATH { get; set; }

        /// <summary>
        /// NENDO
        /// </summary>
        [DataMember]
        public string NENDO { get; set; }

        /// <summary>
        /// NOTIFIABLEFLAG
        /// </summary>
        [DataMember]
        public bool NOTIFIABLE_FLAG { get; set; }

        /// <summary>
        /// プロジェクト名称
        /// </summary>
        [DataMember]
        public string PROJECT_NAME { get; set; }

        /// <summary>
        /// プロジェクト親区分
        /// </summary>
        [DataMember]
        public int? PROJECT_OYA_KBN { get; set; }

        /// <summary>
        /// READONLYフラグ
        /// </summary>
        [DataMember]
        public int? READ_ONLY_FLG { get; set; }

        /// <summary>
        /// RIREKIプロジェクトNo
        /// </summary>
        [DataMember]
        public int? RIREKI_PROJECT_NO { get; set; }

        /// <summary>
        /// ROUTEコード
        /// </summary>
        [DataMember]
        public string ROUTE_CD { get; set; }

        /// <summary>
        /// SAGYOステータスコード
        /// </summary>
        [DataMember]
        public string SAGYO_STATUS_CD { get; set; }

        /// <summary>
        /// SAGYOステータスIMG
        /// </summary>
        [DataMember]
        public string SAGYO_STATUS_IMG { get; set; }

        /// <summary>
        /// SEARCHKEKAフラグ
        /// </summary>
        [DataMember]
        public bool SEARCH_KEKA_FLG { get; set; }

        /// <summary>
        /// SEIDOコード
        /// </summary>
        [DataMember]
        public string SEIDO_CD { get; set; }

        /// <summary>
        /// 選択
        /// </summary>
        [DataMember]
        public bool SENTAKU { get; set; }

        /// <summary>
        /// 支店物件コード
        /// </summary>
        [DataMember]
        public string SHITEN_BUKEN_CD { get; set; }

        /// <summary>
        /// SOKATSUKOJIKAKAKUNYURYOKU区分
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_KOJIKAKAKU_NYURYOKU_KBN { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_3 { get; set; }

        /// <summary>
        /// SOKATSUSONOTAYOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string SOKATSU_SONOTA_YOBI_MIDASHI_4 { get; set; }

        /// <summary>
        /// SUBDATA
        /// </summary>
        [DataMember]
        public string SUB_DATA { get; set; }

        /// <summary>
        /// TATEMONO名称
        /// </summary>
        [DataMember]
        public string TATEMONO_NM { get; set; }

        /// <summary>
        /// Table0
        /// </summary>
        [DataMember]
        public int Table0 { get; set; }

        /// <summary>
        /// Table1
        /// </summary>
        [DataMember]
        public string Table1 { get; set; }

        /// <summary>
        /// URIAGENo
        /// </summary>
        [DataMember]
        public string URIAGE_NO { get; set; }

        /// <summary>
        /// USELOGINID
        /// </summary>
        [DataMember]
        public string USE_LOGIN_ID { get; set; }

        /// <summary>
        /// raw
        /// </summary>
        [DataMember]
        public string raw { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOProjectBukenInf_List()
        {
        }

        /// <summary>
        /// 他の物件・プロジェクト情報から同名の項目をコピーするコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOProjectBukenInf_List(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public new UdtIOProjectBukenInf_List GetCopy()
        {
            return (UdtIOProjectBukenInf_List)this.MemberwiseClone();
        }

        /// <summary>
        /// 同じ値を持つ新しいインスタンスを返します（一覧の行は変わりません）。
        /// </summary>
        public UdtIOProjectBukenInf_List CopyToNew()
        {
            return this.GetCopy();
        }

        /// <summary>
        /// 物件情報の値をこのインスタンスに写して返します。
        /// </summary>
        /// <param name="source">物件情報</param>
        public UdtIOProjectBukenInf_List GetUpCast(UdtIOProjectBukenInf source)
        {
            return DataObjectProperty.CopyProperties(source, this);
        }
    }
}
