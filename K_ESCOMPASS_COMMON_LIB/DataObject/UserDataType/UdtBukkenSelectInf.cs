/*
 * Carries the contents of one selected 物件 as a flat, serializable record: only the members marked
 * DataMember travel, and all of them are plain auto-properties, so assigning one raises no change
 * notification, unlike the types built on KUserDataTypeBase. Every value-type member is nullable
 * except CLIENT_CASH, so null stands for "not supplied" throughout, and no member is checked or
 * converted here.
 */
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 物件選択情報 (案件物件一覧の物件の編集で受け渡す物件の内容。NAIYO_ の項目は物件情報の同じ名前の項目)
    /// </summary>
    [DataContract]
    public partial class UdtBukkenSelectInf
    {
        /// <summary>
        /// PROJECT_NO and KAITEI_NO sit outside the NAIYO_ set, so they are independent of
        /// NAIYO_PROJECT_NO and NAIYO_KAITEI_SEQ_NO, and nothing here keeps them equal.
        /// </summary>
        [DataMember]
        public int? PROJECT_NO { get; set; }

        [DataMember]
        public int? KAITEI_NO { get; set; }

        /// <summary>
        /// Held as int?, while NAIYO_HIDING_FLAG is a string; the two are separate members and no
        /// conversion links them.
        /// </summary>
        [DataMember]
        public int? HIDING_FLAG { get; set; }

        /// <summary>
        /// The only non-nullable value member: a payload that omits it deserializes as false, so
        /// false cannot be told apart from absent.
        /// </summary>
        [DataMember]
        public bool CLIENT_CASH { get; set; }

        [DataMember]
        public int? NAIYO_PROJECT_NO { get; set; }

        [DataMember]
        public int? KYODO_KIGYOTAI_NO { get; set; }

        /// <summary>
        /// Amounts are decimal? and carried as given; null means no amount was supplied rather than
        /// zero.
        /// </summary>
        [DataMember]
        public decimal? NAIYO_ARARI_KINGAKU { get; set; }

        /// <summary>
        /// The BESSYU members come in code and _MEI name pairs numbered 1 to 3; each member is set
        /// independently, so a code without its name can occur.
        /// </summary>
        [DataMember]
        public string NAIYO_BESSYU_1 { get; set; }

        [DataMember]
        public string NAIYO_BESSYU_1_MEI { get; set; }

        [DataMember]
        public string NAIYO_BESSYU_2 { get; set; }

        [DataMember]
        public string NAIYO_BESSYU_2_MEI { get; set; }

        [DataMember]
        public string NAIYO_BESSYU_3 { get; set; }

        [DataMember]
        public string NAIYO_BESSYU_3_MEI { get; set; }

        [DataMember]
        public string NAIYO_BIKOU { get; set; }

        [DataMember]
        public string NAIYO_BK_KYODO_ID { get; set; }

        [DataMember]
        public string NAIYO_BK_TATEMONO_KATA_MEI { get; set; }

        [DataMember]
        public string NAIYO_BUKEN_GAIYO { get; set; }

        /// <summary>
        /// Numeric, while NAIYO_BUKEN_NO_JIGYOKA beside it is a string; they are distinct members
        /// with nothing relating them here.
        /// </summary>
        [DataMember]
        public int? NAIYO_BUKEN_NO { get; set; }

        [DataMember]
        public string NAIYO_BUKEN_NO_JIGYOKA { get; set; }

        [DataMember]
        public string NAIYO_CHOIKI_ID { get; set; }

        [DataMember]
        public string NAIYO_CITY_ID { get; set; }

        [DataMember]
        public string NAIYO_CREATE_USER_ID { get; set; }

        /// <summary>
        /// Dates and timestamps (the YMD, YM and YMDHMS members) are strings, so their format is
        /// whatever the sender wrote; nothing here parses or validates them, and comparing them as
        /// strings orders correctly only if every sender uses the same fixed-width format.
        /// </summary>
        [DataMember]
        public string NAIYO_CREATE_YMD { get; set; }

        [DataMember]
        public int? NAIYO_EIGYOSHO_NO { get; set; }

        [DataMember]
        public string NAIYO_GYOSHU_ID { get; set; }

        [DataMember]
        public string NAIYO_HANDAN { get; set; }

        [DataMember]
        public string NAIYO_HATTYU_CHEKKU { get; set; }

        [DataMember]
        public string NAIYO_HIDING_FLAG { get; set; }

        [DataMember]
        public string NAIYO_JIGYOKA_ID { get; set; }

        [DataMember]
        public string NAIYO_JIGYOKA_MEI { get; set; }

        [DataMember]
        public string NAIYO_JIGYOSHO_KATA_ID { get; set; }

        [DataMember]
        public string NAIYO_KAIKEI_END_YM { get; set; }

        [DataMember]
        public string NAIYO_KAIKEI_START_YM { get; set; }

        [DataMember]
        public int? NAIYO_KAITEI_SEQ_NO { get; set; }

        [DataMember]
        public string NAIYO_KANRI_CHEKKU { get; set; }

        [DataMember]
        public string NAIYO_KEIJYO_YMD { get; set; }

        [DataMember]
        public decimal? NAIYO_KEIYAKU_KINGAKU { get; set; }

        [DataMember]
        public decimal? NAIYO_KENCHIKU_MENSEKI { get; set; }

        [DataMember]
        public string NAIYO_KEY_TANTOUSYA { get; set; }

        [DataMember]
        public string NAIYO_KEY_TORIHIKISAKI { get; set; }

        [DataMember]
        public string NAIYO_KIGYOSYU_MEI { get; set; }

        [DataMember]
        public string NAIYO_KIKAN_TYUKAN_FLG { get; set; }

        [DataMember]
        public string NAIYO_KOA_JYUSHO1 { get; set; }

        [DataMember]
        public string NAIYO_KOA_JYUSHO2 { get; set; }

        [DataMember]
        public int? NAIYO_KOKYAKU_NO { get; set; }

        [DataMember]
        public string NAIYO_KOZO_RANK_ID { get; set; }

        [DataMember]
        public string NAIYO_KYOJU_JYUSHO { get; set; }

        [DataMember]
        public string NAIYO_KYOJU_KOA { get; set; }

        [DataMember]
        public string NAIYO_MINASHI { get; set; }

        [DataMember]
        public int? NAIYO_NOTE_NO { get; set; }

        [DataMember]
        public string NAIYO_SEKO_CHEKKU { get; set; }

        [DataMember]
        public string NAIYO_SEKO_DAY_KAISU { get; set; }

        [DataMember]
        public string NAIYO_SHIKUGUN_ID { get; set; }

        [DataMember]
        public string NAIYO_SHOHIN_BUNRUI1_ID { get; set; }

        [DataMember]
        public string NAIYO_SHOHIN_BUNRUI2_ID { get; set; }

        [DataMember]
        public string NAIYO_SHOHIN_BUNRUI3_ID { get; set; }

        [DataMember]
        public int? NAIYO_SHOHIN_GRP_NO { get; set; }

        [DataMember]
        public string NAIYO_SHONIN_KANRYO_YMD { get; set; }

        /// <summary>
        /// NAIYO_SYSTEM_UPDATE_YMDHMS and NAIYO_UPDATE_YMDHMS are two separate strings; this type
        /// does not relate them.
        /// </summary>
        [DataMember]
        public string NAIYO_SYSTEM_UPDATE_YMDHMS { get; set; }

        [DataMember]
        public string NAIYO_TATEMONO_KATA_ID { get; set; }

        [DataMember]
        public string NAIYO_TATEMONO_MEI { get; set; }

        [DataMember]
        public string NAIYO_TDFK_ID { get; set; }

        [DataMember]
        public string NAIYO_UPDATE_USER_ID { get; set; }

        [DataMember]
        public string NAIYO_UPDATE_YMDHMS { get; set; }

        [DataMember]
        public decimal? NAIYO_URIAGE_KINGAKU { get; set; }

        /// <summary>
        /// The PJ_ members sit outside the NAIYO_ mirror and are plain strings with no checking
        /// here.
        /// </summary>
        [DataMember]
        public string PJ_ERROR_YUKO { get; set; }

        [DataMember]
        public string PJ_INPUT_RIYU { get; set; }
    }
}
