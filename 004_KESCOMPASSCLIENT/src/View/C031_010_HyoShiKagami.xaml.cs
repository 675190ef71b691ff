using System.IO;
using System.Collections;
using System.Windows;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using JalvoRia.ExcelCreator.Xlsx;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.IO.Compression;


namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// 見積書印刷画面ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow{


        #region プロパティ

        /// <summary>
        /// 作成者表示名DataObject
        /// </summary>
        private DObjBizJugyoinData sakuseishaDObj { get; set; }

        /// <summary>
        /// 入力用見積情報
        /// </summary>
        private UdtIOProjectBukenInf ioProjectBukenInf { get; set; }

        /// <summary>
        /// 見積書取得配列DataObject
        /// </summary>
        private IEnumerable<UdtMstUkeoisha> mstUkeoisha { get; set; }

        /// <summary>
        /// 見積書出力DataObject
        /// </summary>
        private UdtMstKagami mstKagami { get; set; }

        /// <summary>
        /// 見積書取得ヘッダーDataObject
        /// </summary>
        private ObservableCollection<UdtMstYoko> mstYoko { get; set; }

        /// <summary>
        /// 見積書取得明細データ
        /// </summary>
        private IList<UdtMstYokoDetail> mstYokoDetail { get; set; }

        /// <summary>
        /// 支払条件設定（入力比率）を保持
        /// </summary>
        private ObservableCollection<UdtMstYokoDetail> mstYokoDetailSelect { get; set; }

        /// <summary>
        /// 適用条件取得配列DataObject
        /// </summary>
        private UdtDatJoken mstUdtDatJoken { get; set; }

        /// <summary>
        /// 適用条件明細取得配列DataObject
        /// </summary>
        private IEnumerable<UdtDatJokenDetail> mstUdtDatJokenDetail { get; set; }

        /// <summary>
        /// 案件設定情報
        /// </summary>
        private UdtIOBukenSetei ioBukenSetei { get; set; }

        /// <summary>
        /// 鏡見積書_金額レコードセット
        /// </summary>
        private IEnumerable<UdtKagamiKingakuRet> kagamiKingakuRet { get; set; }

        /// <summary>
        /// 印刷用の見積書Excel
        /// </summary>
        private FileInfo excelForPrint { get; set; }

        /// <summary>
        /// 一時フォルダ
        /// </summary>
        public DirectoryInfo tmpDir { get; set; }


        /// <summary>
        /// ExcelCreator クラスのインスタンスを生成する
        /// </summary>
        private XlsxCreator excelCreator { get; set; }

        /// <summary>
        /// 印刷設定データ
        /// </summary>
        private UdtMstPrintSetei mstPrintSetei { get; set; }

        /// <summary>
        /// 表示中の帳票区分（標準鏡 or 標準横 or 非標準）
        /// </summary>
        private KAGAMI_CHOHYO_TYPE? kagamiChohyoType { get; set; }

        /// <summary>
        /// 表示中の横帳票区分（標準or案件指示書）
        /// </summary>
        private YOKO_CHOHYO_TYPE? yokoChohyoType { get; set; }

        /// <summary>
        /// フォントサイズの設定
        /// </summary>
        private FONT_TYPE? fontType { get; set; }
        /// <summary>
        /// Second font size setting, kept in the same nullable FONT_TYPE as fontType so the two can
        /// be compared or swapped without conversion. It stays null until assigned, so code reading
        /// it must handle the null case separately from any real font size.
        /// </summary>
        private FONT_TYPE? fontTypeMoto { get; set; }

        /// <summary>
        /// 見積書も印刷の場合true
        /// </summary>
        private bool flgMitsumoriPrint { get; set; }

        /// <summary>
        /// M鏡場合
        /// </summary>
        public bool IsHaitaOn { get; set; }

        /// <summary>
        /// 使用項目データ
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> usingList { get; set; }

        /// <summary>
        /// 印刷開始ページ番号
        /// </summary>
        private int? startPage { get; set; }

        /// <summary>
        /// Excel出力フラグ
        /// </summary>
        private bool? IsLoadingFlg { get; set; }

        /// <summary>
        /// Excel出力フラグ
        /// </summary>
        private bool? IsExcelOutFlg { get; set; }

        /// <summary>
        /// 見積書印刷設定データ
        /// </summary>
        private WsMitsumoriPrintSeteiData misumoriPrintSeteiData { get; set; }

        /// <summary>
        /// 案件情報データ
        /// </summary>
        private UdtBukenInf bukenInf { get; set; }

        /// <summary>
        /// 汎用マスタ名称データ（社内外設計者名）
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> hanyoNameMstList { get; set; }

        /// <summary>
        /// 物件データ（鏡見積印刷用）
        /// </summary>
        private UdtProjectInf projectInf { get; set; }

        /// <summary>
        /// 物件に関する汎用マスタ名称データ（鏡見積印刷用）
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> kagamiHanyoNameMstList { get; set; }

        /// <summary>
        /// 鏡見積用物件世代名称
        /// </summary>
        private string pjKagamiSedaiName { get; set; }


        /// <summary>
        /// 鏡見積用案件世代名称
        /// </summary>
        private string bukenKagamiSedaiName { get; set; }

        /// <summary>
        /// 鏡見積用物件支店名称
        /// </summary>
        private string pjKagamiShitenName { get; set; }


        /// <summary>
        /// 鏡見積用案件支店名称
        /// </summary>
        private string bukenKagamiShitenName { get; set; }

        /// <summary>
        /// 全角文字のDic
        /// </summary>
        private Dictionary<string, string> dicZenkaku { get; set; }
        #endregion


    }
}
