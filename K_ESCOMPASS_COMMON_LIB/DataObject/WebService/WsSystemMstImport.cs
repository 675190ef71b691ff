using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SystemMstImport (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSystemMstImport
    {
        /// <summary>
        /// bangoTableフラグ
        /// </summary>
        [DataMember]
        public bool bangoTableFlg { get; set; }

        /// <summary>
        /// bangoタイプ
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstBangoType> bangoType { get; set; }

        /// <summary>
        /// behaviorSettings
        /// </summary>
        [DataMember]
        public IEnumerable<UdtBehaviorSettings> behaviorSettings { get; set; }

        /// <summary>
        /// columnPattern
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPattern> columnPattern { get; set; }

        /// <summary>
        /// columnPatternDetali
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPatternDetail> columnPatternDetali { get; set; }

        /// <summary>
        /// columnPatternDetaliFile
        /// </summary>
        [DataMember]
        public byte[] columnPatternDetaliFile { get; set; }

        /// <summary>
        /// columnPatternフラグ
        /// </summary>
        [DataMember]
        public bool columnPatternFlg { get; set; }

        /// <summary>
        /// columnPatternHeader
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOColumnPatternHeader> columnPatternHeader { get; set; }

        /// <summary>
        /// ellezaBangoMasterフラグ
        /// </summary>
        [DataMember]
        public bool ellezaBangoMasterFlg { get; set; }

        /// <summary>
        /// ellezaBehaviorSettings
        /// </summary>
        [DataMember]
        public IEnumerable<UdtZennomexBehaviorSettings> ellezaBehaviorSettings { get; set; }

        /// <summary>
        /// elleza物件Settingフラグ
        /// </summary>
        [DataMember]
        public bool ellezaBukenSettingFlg { get; set; }

        /// <summary>
        /// ellezaExcelOutSettingフラグ
        /// </summary>
        [DataMember]
        public bool ellezaExcelOutSettingFlg { get; set; }

        /// <summary>
        /// elleza鑑Yokoshoフラグ
        /// </summary>
        [DataMember]
        public bool ellezaKagamiYokoshoFlg { get; set; }

        /// <summary>
        /// ellezaKankyoSettingフラグ
        /// </summary>
        [DataMember]
        public bool ellezaKankyoSettingFlg { get; set; }

        /// <summary>
        /// ellezaPrintShoshikiフラグ
        /// </summary>
        [DataMember]
        public bool ellezaPrintShoshikiFlg { get; set; }

        /// <summary>
        /// ellezaユーザーSettingフラグ
        /// </summary>
        [DataMember]
        public bool ellezaUserSettingFlg { get; set; }

        /// <summary>
        /// excelOutフラグ
        /// </summary>
        [DataMember]
        public bool excelOutFlg { get; set; }

        /// <summary>
        /// excelTeikyo
        /// </summary>
        [DataMember]
        public IEnumerable<UdtExcelTeikyo> excelTeikyo { get; set; }

        /// <summary>
        /// excelTemplateフラグ
        /// </summary>
        [DataMember]
        public bool excelTemplateFlg { get; set; }

        /// <summary>
        /// 端数区分
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbn> hasuKbn { get; set; }

        /// <summary>
        /// 端数区分Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> hasuKbnDetail { get; set; }

        /// <summary>
        /// iO物件設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSetei> iOBukenSetei { get; set; }

        /// <summary>
        /// iO物件設定Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> iOBukenSeteiDetail { get; set; }

        /// <summary>
        /// 鑑
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKagami> kagami { get; set; }

        /// <summary>
        /// 鑑Yokoshoフラグ
        /// </summary>
        [DataMember]
        public bool kagamiYokoshoFlg { get; set; }

        /// <summary>
        /// 管理Infフラグ
        /// </summary>
        [DataMember]
        public bool kanriInfFlg { get; set; }

        /// <summary>
        /// keisanPattern
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKeisanPattern> keisanPattern { get; set; }

        /// <summary>
        /// loginユーザーフラグ
        /// </summary>
        [DataMember]
        public bool loginUserFlg { get; set; }

        /// <summary>
        /// masterSettingフラグ
        /// </summary>
        [DataMember]
        public bool masterSettingFlg { get; set; }

        /// <summary>
        /// print備考設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintBikoSetei> printBikoSetei { get; set; }

        /// <summary>
        /// print一式設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintIshikiSetei> printIshikiSetei { get; set; }

        /// <summary>
        /// printKaiso設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintKaisoSetei> printKaisoSetei { get; set; }

        /// <summary>
        /// print設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintSetei> printSetei { get; set; }

        /// <summary>
        /// print設定Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintSeteiDetail> printSeteiDetail { get; set; }

        /// <summary>
        /// printTemplate
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstPrintTemplate> printTemplate { get; set; }

        /// <summary>
        /// settingColor
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSettingColor> settingColor { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstTani> tani { get; set; }

        /// <summary>
        /// 内訳Kigo
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstUchiwakeKigo> uchiwakeKigo { get; set; }

        /// <summary>
        /// ユーザー
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstUser> user { get; set; }

        /// <summary>
        /// yokoDetail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstYokoDetail> yokoDetail { get; set; }

        /// <summary>
        /// yokosho
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstYoko> yokosho { get; set; }
    }
}
