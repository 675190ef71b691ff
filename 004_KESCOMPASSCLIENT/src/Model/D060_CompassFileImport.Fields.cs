using System.Collections.Generic;
using System.Windows;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model {
    #region PublicClass


    /// <summary>
    /// エス・コンパスデータ取込クラス
    /// </summary>
    public partial class D060_CompassFileImport : ID000_FileImporter {

        #region メンバ変数

        /// <summary>
        /// 一時テーブルの内訳明細行情報
        /// </summary>
        IList<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }

        /// <summary>
        /// 一時テーブルの内訳摘要行情報
        /// </summary>
        IList<UdtDataTorikomiUchiwakeTekiyo> torikomiUchiwakeTekiyo { get; set; }


        /// <summary>
        /// 一時テーブルの納品明細行情報
        /// </summary>
        IList<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail { get; set; }


        /// <summary>
        /// 一時テーブルの納品摘要行情報
        /// </summary>
        IList<UdtDataTorikomiMeisaiTekiyo> torikomiMeisaiTekiyo { get; set; }


        /// <summary>
        /// インポートエラーリスト
        /// </summary>
        public IList<VmImportErrorList> importErrorList { get; set; }

        /// <summary>
        /// マスタ単位一覧
        /// </summary>
        public IEnumerable<UdtMstTani> mstTani { get; set; }
        
        /// <summary>
        /// 取込先情報
        /// </summary>
        VmCompassTorikomisaki torikomisaki { get; set; }

        /// <summary>
        /// 端数調整区分情報(明細)
        /// </summary>
        string defaultHasuChoseiCd { get; set; }
        /// <summary>
        /// 端数調整区分情報(金額)
        /// </summary>
        string defaultKinHasuChoseiCd { get; set; }
        /// <summary>
        /// 消費税率
        /// </summary>
        decimal? shohizeiRt { get; set; }
        /// <summary>
        /// 金額・消費税の少数以下端数処理情報
        /// </summary>
        CommonUtility.EFFECTIVE_TYPE? effectiveType { get; set; }
        /// <summary>
        /// 摘要の分割
        /// </summary>
        bool isTekiyoSeperateGyo { get; set; }

        /// <summary>
        /// 数量の少数以下端数処理情報
        /// </summary>
        D000_FileImportCommon.SURYO_EFFECTIVE_TYPE suryoMarume { get; set; }

        /// <summary>
        /// 名称企画下３ケタ設定
        /// </summary>
        bool isMeishoKikakuSetLower { get; set; }

        /// <summary>
        /// 業務部が非表示か
        /// </summary>
        bool noDispFLg { get; set; }

        /// <summary>
        /// 業務部フラグ
        /// </summary>
        bool bizFLg { get; set; }

        /// <summary>
        /// ファイル選択ブラウザ表示するか(直送を使用しない場合falseでmstFileLinkファイルを取得させない)
        /// </summary>
        bool dispSelectFileBrowser { get; set; }

        /// <summary>
        /// 汎用名称リスト
        /// </summary>
        IEnumerable<UdtHanyoNameRet> mstHanyoNmList { get; set; }

        #endregion メンバ変数

    }

    #endregion PublicClass
}
