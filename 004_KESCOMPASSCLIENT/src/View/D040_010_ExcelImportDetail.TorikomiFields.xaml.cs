using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using static K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter 
    {
        /// <summary>内訳明細行IDリスト</summary>
        private List<UdtUchiwakeMeisaiGyoIdNo> gyoIdList { get; set; }

        #region Excelファイル内の全シートを対象にする内容

        /// <summary>Excelファイルの全シート名</summary>
        private IList<string> allSheetNames { get; set; }

        /// <summary>登録済Excel取込設定リスト</summary>
        private ObservableCollection<UdtExcelTorikomi> excelTorikomiSeteiList { get; set; }

        /// <summary>比較用Excel取込設定</summary>
        private UdtExcelTorikomi excelTorikomiSeteiForCompare { get; set; }

        /// <summary>データ取込設定UdtParam</summary>
        private UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }

        /// <summary>データ取込内訳情報</summary>
        private IList<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }

        /// <summary>データ取込明細情報</summary>
        private IList<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail { get; set; }

        /// <summary>データ取込内訳摘要情報</summary>
        private IList<UdtDataTorikomiUchiwakeTekiyo> torikomiUchiwakeTekiyo { get; set; }

        /// <summary>データ取込明細摘要情報</summary>
        private IList<UdtDataTorikomiMeisaiTekiyo> torikomiMeisaiTekiyo { get; set; }

        /// <summary>データ取込内訳備考情報</summary>
        private IList<UdtDataTorikomiUchiwakeDalrivoBiko> torikomiUchiwakeDalrivoBiko { get; set; }

        /// <summary>取込先リスト</summary>
        private IEnumerable<VmCheckList> torikomisakiList { get; set; }

        /// <summary>プレビュー用ワーク</summary>
        private IList<IList<string>> workForPreview { get; set; }

        /// <summary>インポート用ワーク</summary>
        private IList<DObjExcelFileWork> workForImport { get; set; }

        /// <summary>Recalcコメント表示要否</summary>
        private bool flgReCalc { get; set; }

        /// <summary>CP3用ワーク</summary>
        IList<DObjCp3ExcelFileWork> cp3FileWork { get; set; }

        /// <summary>リテイク用ワーク</summary>
        IList<DObjReuptakeExcelFileWork> reuptakeExcelFileWork { get; set; }

        /// <summary>レベル用辞書</summary>
        private IDictionary<string, int?> keiLevelDictionary { get; set; }

        /// <summary>終了確認なしフラグ</summary>
        private bool noCheckCloseFlg { get; set; }

        /// <summary>登録済設備Excel取込設定リスト</summary>
        private VmSetsubiExcelTorikomiSetei setsubiTorikomiSetei { get; set; }

        /// <summary>プレビュー用設備ワーク</summary>
        IList<DObjSetsubiExcelFileWork> setsubiFileWork { get; set; }

        /// <summary>Excel過去発注取込設定リスト</summary>
        VmExcelKakoTorikomiSetei excelKakoTorikomiSetei { get; set; }


        #endregion
        /// <summary>プレビュー用Excel設定</summary>
        private VmUploadFile selectFileInfo { get; set; }

        // 実行時Excel設定
        /// <summary>名称欄品名列の文字数区分</summary>
        private int? meishoMojisuKubun { get; set; }

        /// <summary>摘要欄備考列の文字数区分</summary>
        private int? tekiyoMojisuKubun { get; set; }

        /// <summary>プレビューファイルがCSVかどうか</summary>
        private bool isFileCSV { get; set; }

        /// <summary>ツリーから選択した内訳NO</summary>
        private int? treeSelectUchiwakeNo { get; set; }

        /// <summary>トップノードの表示順の最大値</summary>
        private int topNodeMaxDispNo { get; set; }
    }
}
