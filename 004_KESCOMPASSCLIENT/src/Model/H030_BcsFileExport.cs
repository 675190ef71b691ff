/*
 * Exports a project's estimate data to an external CSV file in one of three modes: BCS, RNCP or
 * GACCI. The constructor stores the chosen mode, keeps the building settings and the detail rows
 * that belong to the given project, and picks the discount-item name from the print settings.
 * ShowConfirmMsg asks the user to confirm with a message that depends on the mode. ShowSaveFile
 * then lets the user choose a target file, with a default name that depends on the mode, and
 * stores the chosen path in saveFilePath and saveFile. The many private properties declared here
 * hold fetched data lists, option flags, running totals and work-file handles as instance state.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.IO;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        #region 定数
        /// <summary>
        /// Each row-kind code is a single character, and all ten codes here are distinct, so one
        /// character is enough to tell the kinds apart. Nine of them carry the BCS_ prefix; the G
        /// code carries the RNCP_ prefix instead.
        /// </summary>
        private const string BCS_GYOSHU_TSUJO = "D";                // 行種：通常
        private const string BCS_GYOSHU_HOJO = "A";                 // 行種：補助
        private const string BCS_GYOSHU_OYA = "P";                  // 行種：親
        private const string BCS_GYOSHU_DAIKAOYA = "Q";             // 行種：代価親
        private const string BCS_GYOSHU_BESHIOYA = "B";             // 行種：別仕切親
        private const string BCS_GYOSHU_ELEMENTOYA = "E";           // 行種：要素親
        private const string BCS_GYOSHU_QBEKEI = "N";               // 行種：Ｑベース計
        private const string BCS_GYOSHU_SHOKEI = "S";               // 行種：小計
        private const string BCS_GYOSHU_GOKEI = "T";                // 行種：合計
        private const string RNCP_GYOSHU_FUZOKUGOSEI = "G";         // 行種：付属合成
        /// <summary>
        /// ShowSaveFile offers this fixed name for BCS mode and for any mode without its own case.
        /// The RNCP and GACCI names are built from the export object's name instead.
        /// </summary>
        private const string DEFAULT_FN = "BCS.csv";                // BCSファイル名
        private const int COUNT_ONE = 1;                            // 数値: 1
        /// <summary>
        /// These two constants follow the usual CSV quoting rule: a double quote inside a quoted
        /// field is written twice. For example, the text a"b is written as a""b, and the whole
        /// field is then wrapped in quotes.
        /// </summary>
        private const string DOUBLE_QUATE = "\"";                   // 二重引用符
        private const string ESCAPED_DOUBLE_QUATE = "\"\"";         // 二重引用符: エスケープ後

        private const int BYTE_COUNT_BIKO = 16;                     // 備考
        private const int BYTE_COUNT_SHIYO = 30;                    // 仕様
        #endregion

        #region プロパティ
        /// <summary>
        /// VEモード
        /// </summary>
        public bool VE_MODE;

        /// <summary>
        /// 選択モード
        /// </summary>
        private RNCP_BCS_SEL_MODE rncpBcsMode;

        /// <summary>
        /// 外部データファイル出力先パス
        /// </summary>
        private string saveFilePath
        {
            // ShowSaveFile sets this to the dialog's FileName, which is the full path including
            // the directory. Until the dialog is confirmed it keeps the string default, null.
            get;
            set;
        }

        /// <summary>
        /// 出力対象の明細コード
        /// </summary>
        private int targetMeisaiCd
        {
            get;
            set;
        }

        /// <summary>
        /// 最上位行の歩掛計
        /// </summary>
        private decimal uchiwakeKgTotal
        { get; set; }

        /// <summary>
        /// 明細行（印刷対象）の歩掛計
        /// </summary>
        private decimal meisaiKgTotal
        { get; set; }

        /// <summary>
        /// <para>明細名称のボリューム計(通常)を保持するプロパティです。</para>
        /// <para>再計算時のみ有効な値となります。</para>
        /// </summary>
        private int nameVolumeMax
        {
            get;
            set;
        }

        /// <summary>
        /// <para>明細摘要のボリューム計(通常)を保持するプロパティです。</para>
        /// <para>再計算時のみ有効な値となります。</para>
        /// </summary>
        private int summaryVolumeMax
        {
            get;
            set;
        }

        /// <summary>
        /// <para>明細備考のボリューム計(通常)を保持するプロパティです。</para>
        /// <para>再計算時のみ有効な値となります。</para>
        /// </summary>
        private int remarkVolumeMax
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 抽出第1階層
        /// </summary>
        private IEnumerable<UdtDatateikyoKagamiRet> datateikyoKagamiRet
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 明細内訳大項目情報
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeInfRet> datateikyoUchiwakeInfRet
        {
            get;
            set;
        }

        /// <summary>
        /// 見積データ 明細内訳詳細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeDetailRet> datateikyoUchiwakeDetailRet
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 最上位明細摘要項目情報
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> datateikyoUchiwakeTekiyoRet
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ コメント情報(第4階層)
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> datateikyoKeihiInfRet
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 明細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> datateikyoMeisaiInfRet
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 明細数量詳細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiDetailRet> datateikyoMeisaiDetailRet
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 明細摘要項目情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiTekiyoRet> datateikyoMeisaikeTekiyoRet
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 工費明細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoKohiDetailRet> datateikyoKohiDetailRet
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 一式明細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoIshikiDetailRet> datateikyoIshikiDetailRet
        {
            get;
            set;
        }

        /// <summary>
        /// ファイル名（パス込み）
        /// </summary>
        private FileInfo saveFile
        {
            // ShowSaveFile builds this from the dialog's SafeFileName, so it carries only the bare
            // file name and not the directory held in saveFilePath.
            get;
            set;
        }

        /// <summary>
        /// 一時作業ディレクトリ情報
        /// </summary>
        private DirectoryInfo tempDirectory
        {
            get;
            set;
        }

        /// <summary>
        /// 一時作業ファイル情報
        /// </summary>
        private FileInfo tempFile
        {
            get;
            set;
        }

        /// <summary>
        /// 一時作業書込ストリーム
        /// </summary>
        private FileStream tempWriteFile
        {
            get;
            set;
        }

        /// <summary>
        /// 集計対象明細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> shukeiMeisaiInfList
        {
            get;
            set;
        }

        /// <summary>
        /// 集計対象明細数量詳細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiDetailRet> shukeiMeisaiDetailList
        {
            get;
            set;
        }

        /// <summary>
        /// 集計対象明細摘要項目情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiTekiyoRet> shukeiMeisaiTekiyoList
        {
            get;
            set;
        }

        /// <summary>
        /// 集計対象明細摘要項目情報
        /// </summary>
        private UdtDatateikyoMeisaiTekiyoRet shukeiMeisaiTekiyo
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 明細内訳大項目情報
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeInfRet> highestUchiwakeInfList
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 明細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> uchiwake1MeisaiInfList
        {
            get;
            set;
        }

        /// <summary>
        /// 工事データ 明細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> highestMeisaiInfList
        {
            get;
            set;
        }
        /// <summary>
        /// 内訳単価取得対象行
        /// </summary>
        private int targetRow
        {
            get;
            set;
        }
        /// <summary>
        /// 物件情報
        /// </summary>
        private UdtIOProjectBukenInf projectBukenInf
        {
            get;
            set;
        }
        /// <summary>
        /// BCS情報
        /// </summary>
        private string selectBukenNm
        {
            get;
            set;
        }
        /// <summary>
        /// データ形式
        /// 1:見積
        /// 2:工事
        /// </summary>
        private int? dataKeishiki
        {
            // Nullable, so null is a separate state from both listed values 1 and 2. Code that
            // reads it must handle the case where no data form has been set.
            get;
            set;
        }
        /// <summary>
        /// BCSバージョン
        /// 0:P6
        /// 1:C1
        /// 2:C11
        /// 3:XP
        /// 4:C15
        /// 5:C20
        /// </summary>
        private int? version
        {
            // Also nullable, so null means no version is set. The summary lists codes 0 through 5;
            // any other integer would fit the type as well.
            get;
            set;
        }
        /// <summary>
        /// 提供先
        /// 1:工事情報
        /// 2:見積情報
        /// </summary>
        private string teikyoSaki
        {
            get;
            set;
        }
        /// <summary>
        /// 内訳レベル
        /// 1:小項目
        /// 2:中項目
        /// 3:大項目
        /// 4:費目
        /// 5:明細
        /// </summary>
        private int? meisaiLevel
        {
            get;
            set;
        }
        /// <summary>
        /// 一式摘要出力形式
        /// 1:単価×数量
        /// 2:単価のみ
        /// 3:出力しない
        /// </summary>
        private int? isshikiOutKeishiki
        {
            get;
            set;
        }
        /// <summary>
        /// 変換マスタVersion
        /// </summary>
        private int? henkanMstVersion
        {
            get;
            set;
        }
        /// <summary>
        /// BCSファイル出力の内訳範囲指定
        /// </summary>
        private bool? uchiwakeScope
        {
            get;
            set;
        }
        /// <summary>
        /// BCSファイル出力の内訳番号リスト
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeNoList
        {
            get;
            set;
        }
        /// <summary>
        /// 提供形式(FALSE：見積版,TRUE：見積代価版)
        /// </summary>
        private bool? dataTeikyoKeishiki
        {
            get;
            set;
        }
        /// <summary>
        /// 断熱仕切出力
        /// </summary>
        private bool? dannetsuSelect
        {
            get;
            set;
        }
        /// <summary>
        /// 塗料仕切出力
        /// </summary>
        private bool? toryoSelect
        {
            get;
            set;
        }
        /// <summary>
        /// 基礎工事仕切出力
        /// </summary>
        private bool? kisokojiSelect
        {
            get;
            set;
        }
        /// <summary>
        /// 土木工事仕切出力
        /// </summary>
        private bool? dobokukojiSelect
        {
            get;
            set;
        }
        /// <summary>
        /// 単価提供先
        /// </summary>
        private Nullable<bool> tankaTeikyo
        {
            get;
            set;
        }
        /// <summary>
        /// 提供元
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> teikyoMoto
        {
            get;
            set;
        }
        /// <summary>
        /// 摘要表現
        /// </summary>
        private bool? tekiyoHyogen
        {
            get;
            set;
        }
        /// <summary>
        /// 内訳明細の改行処理
        /// </summary>
        private bool? uchiwakeKeigyoTeikyo
        {
            get;
            set;
        }
        /// <summary>
        /// 内訳部本文の改行処理
        /// </summary>
        private bool? uchiwakeCommentGyoTeikyo
        {
            get;
            set;
        }
        /// <summary>
        /// 明細内訳明細の改行処理
        /// </summary>
        private bool? meisaiKeigyoTeikyo
        {
            get;
            set;
        }
        /// <summary>
        /// 明細内訳の改行処理
        /// </summary>
        private bool? meisaiSyokeigyoTeikyo
        {
            get;
            set;
        }
        /// <summary>
        /// 明細内訳部本文の改行処理
        /// </summary>
        private bool? meisaiCommentGyoTeikyo
        {
            get;
            set;
        }
        /// <summary>
        /// 部位名称の括弧付加
        /// </summary>
        private bool? buiMeishogedanAdd
        {
            get;
            set;
        }
        /// <summary>
        /// 種目の科目細目部位Ｃｄ出力
        /// </summary>
        private bool? shumokuKamokuSaimokuBuiCdOutput
        {
            get;
            set;
        }
        /// <summary>
        /// 名称マスタの名称文字数超過時のスペース追加
        /// </summary>
        private  bool? meisyoMojisuSpaceAdd
        {
            get;
            set;
        }
        /// <summary>
        /// 名称マスタの名称文字数超過時の上段表示
        /// </summary>
        private Nullable<bool> meisyoMojisuJyodanDisp
        {
            get;
            set;
        }
        /// <summary>
        /// 名称マスタの名称全角文字数制限
        /// </summary>
        private Nullable<bool> meisyoMojisuSeigenMojisu
        {
            get;
            set;
        }
        /// <summary>
        /// 摘要マスタの全角文字数超過時のスペース追加
        /// </summary>
        private Nullable<bool> tekiyoMojisuSpaceAdd
        {
            get;
            set;
        }
        /// <summary>
        /// 摘要マスタの全角文字数超過時の改行追加
        /// </summary>
        private Nullable<bool> tekiyoMojisuKaigyo
        {
            get;
            set;
        }
        /// <summary>
        /// 摘要マスタの全角文字数制限
        /// </summary>
        private Nullable<bool> tekiyoMojisuSeigenMojisu
        {
            get;
            set;
        }
        /// <summary>
        /// 明細備考の全角文字数超過時のスペース追加
        /// </summary>
        private Nullable<bool> bikoMojisuSpaceAdd
        {
            get;
            set;
        }
        /// <summary>
        /// 明細備考の全角文字数超過時の改行追加
        /// </summary>
        private Nullable<bool> bikoMojisuKaigyo
        {
            get;
            set;
        }
        /// <summary>
        /// 明細備考の全角文字数制限
        /// </summary>
        private Nullable<bool> bikoMojisuSeigenMojisu
        {
            get;
            set;
        }

        private Nullable<int> kingakuInequality
        {
            get;
            set;
        }

        /// <summary>
        /// 通し番号を格納
        /// </summary>
        private Dictionary<int, Nullable<int>> toshiNo
        {
            // Has no initializer and is not assigned by the constructor, so it starts as null. It
            // must be created before any entry is added.
            get;
            set;
        }

        /// <summary>
        /// P6情報設定チェック用
        /// </summary>
        private bool kamokuSetFlg
        {
            get;
            set;
        }

        /// <summary>
        /// 3次内訳フラグ
        /// </summary>
        private bool flg3jiMeisai
        {
            get;
            set;
        }

        private K_ESCOMPASS_CLIENT_LIB.Utility.HasuKeisan hasuKeisan
        {
            get;
            set;
        }
        /// <summary>
        /// VE情報(3項目)
        /// </summary>
        public List<DObjBcsFileWork> BCSData_for_VE
        {
            get;
            set;
        }

        /// <summary>
        /// <para>明細コメント1（上段）のボリューム計(通常)を保持するプロパティです。</para>
        /// <para>再計算時のみ有効な値となります。</para>
        /// </summary>
        private int comment1VolumeMax
        {
            get;
            set;
        }

        /// <summary>
        /// <para>明細コメント2（下段）のボリューム計(通常)を保持するプロパティです。</para>
        /// <para>再計算時のみ有効な値となります。</para>
        /// </summary>
        private int comment2VolumeMax
        {
            get;
            set;
        }

        /// <summary>
        /// <para>外部データCSV出力の変換マスタ取得情報。uchiwakeDetailRet1の次代順に読み込んだもの。</para>
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailRet2
        {
            get;
            set;
        }

        /// <summary>
        /// <para>外部データCSV出力の変換マスタ取得情報。meisaiDetailRet1の次代順に読み込んだもの。</para>
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailRet2
        {
            get;
            set;
        }

        /// <summary>
        /// 物件情報設定
        /// </summary>
        private UdtIOBukenSetei bukenSetei
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor assigns a deferred LINQ query here, not a materialized list; see the
        /// assignment in the constructor.
        /// </summary>
        private IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDetail
        {
            get;
            set;
        }

        /// <summary>
        /// B-NEBIKS出力するデータのUCHIWAKE_NO
        /// </summary>
        private long? nebikiTsuikaUchiwakeNo
        {
            get;
            set;
        }

        /// <summary>
        /// B-NEBIKS出力するデータのMEISAI_NO
        /// </summary>
        private long? nebikiTsuikaMeisaiNo
        {
            get;
            set;
        }

        /// <summary>
        /// 出力する値引き対象の固定名称を取得する
        /// </summary>
        private string nebikiKomokuNm
        {
            get;
            set;
        }

        /// <summary>
        /// Both arrays have 16 slots, indexes 0 to 15, created when the instance is made. Every
        /// slot starts as null rather than 0, so an unset slot can be told apart from a stored
        /// zero.
        /// </summary>
        private Nullable<int>[] kanriKaisoNo = new Nullable<int>[16];
        private Nullable<int>[] kamokuCode = new Nullable<int>[16];

        /// <summary>
        /// The three error lists start out empty instead of null, so callers can read or add to
        /// them without a null check. Nothing in the constructor clears them; they belong to this
        /// instance.
        /// </summary>
        public List<string> ErrShumokuUchiList = new List<string>();
        public List<string> ErrKamokuUchiList = new List<string>();
        public List<string> ErrSaimokuUchiList = new List<string>();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// <para>■ BCSファイル出力：コンストラクタ</para>
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        public H030_BcsFileExport(UdtIOProjectBukenInf bukenInf, RNCP_BCS_SEL_MODE selectedmode,VmBukenSetei paramBukenSetei, WsMitsumoriPrintSeteiData printSetei)
            : base(bukenInf)
        {
            //選択モード情報
            this.rncpBcsMode = selectedmode;
            //物件設定
            this.bukenSetei = paramBukenSetei.BukenSetei;
            // Where is lazy, so this keeps a query rather than a copy. The BUKEN_NO filter runs
            // again each time the property is enumerated, against the list held by paramBukenSetei
            // at that moment. Rows added to or removed from that list later are therefore seen by
            // the query.
            this.bukenSeteiDetail = paramBukenSetei.BukenSeteiDetailList.Where(
                x => x.BUKEN_NO == bukenInf.BUKEN_NO
                );

            // A short alias for the print settings. Both lookups below read w.printsetei.
            var w = printSetei;

            // Takes the first print setting whose SENTAKU_FLG compares equal to true. If several
            // are flagged, only the earliest in list order is used.
            var xSel = w.printsetei.Where(x1 => x1.SENTAKU_FLG == true).FirstOrDefault();

            // The null check only works because FirstOrDefault returns null for an element of
            // reference type when no setting is flagged.
            if (xSel != null)
            {
                this.nebikiKomokuNm = xSel.NEBIKI_KOMOKU_NM;
            }
            else
            {
                // When no setting is flagged, the first setting in the list is used. If printsetei
                // is empty, wSub is null and the next line throws NullReferenceException. The
                // constructor therefore needs at least one print setting.
                var wSub = w.printsetei.FirstOrDefault();

                this.nebikiKomokuNm = wSub.NEBIKI_KOMOKU_NM;
            }
        }
        #endregion

        #region 確認メッセージ表示処理
        /// <summary>
        /// <para>■ 確認メッセージ表示処理</para>
        /// <para>
        /// <para>◇変更点　（設計変更対応：注意ダイアログを追加）</para>
        /// <para>　B-EXPORTにシステム元号項目が欠落しているため、</para>
        /// <para>　出力前に注意を促す処理を追加</para>
        /// </para>
        /// </summary>
        public override bool ShowConfirmMsg()
        {
            // All three modes show the same dialog title, OK/Cancel buttons and question icon;
            // only the message resource differs. The method returns true only when the user
            // presses OK. Cancel, or closing the box, gives false.
            if (this.rncpBcsMode == RNCP_BCS_SEL_MODE.BCS)
            {
                //◆「外部データ出力確認」メッセージ表示（メッセージID：I-H001-001）
                System.Windows.MessageBoxResult msgResult = System.Windows.MessageBox.Show(
                                                        Message.IH001_001,               // メッセージ
                                                        Display.DLG_EXPORT,                            // メッセージボックスのタイトル
                                                        System.Windows.MessageBoxButton.OKCancel,      // 表示するボタン
                                                        System.Windows.MessageBoxImage.Question        // 「?」アイコン表示
                                                        );
                // MessageBox.Show blocks until the user answers, so the result is known before the
                // method returns.
                if (msgResult == System.Windows.MessageBoxResult.OK)
                {
                    return true;
                }

                return false;
            }
            else if (this.rncpBcsMode == RNCP_BCS_SEL_MODE.RNCP)
            {
                //外部データ出力確認」メッセージ表示（メッセージID：I-H001-008）
                System.Windows.MessageBoxResult msgResult = System.Windows.MessageBox.Show(
                                                        Message.IH001_008,               // メッセージ
                                                        Display.DLG_EXPORT,                            // メッセージボックスのタイトル
                                                        System.Windows.MessageBoxButton.OKCancel,      // 表示するボタン
                                                        System.Windows.MessageBoxImage.Question        // 「?」アイコン表示
                                                        );

                // Same OK test as in BCS mode, applied to the RNCP message.
                if (msgResult == System.Windows.MessageBoxResult.OK)
                {
                    return true;
                }

                return false;
            }
            else if (this.rncpBcsMode == RNCP_BCS_SEL_MODE.GACCI)
            {

                //外部データ出力確認」メッセージ表示（メッセージID：I-H001-012-2）
                System.Windows.MessageBoxResult msgResult = System.Windows.MessageBox.Show(
                                        Message.IH001_0122,                 // メッセージ
                                        Display.DLG_EXPORT,             // メッセージボックスのタイトル
                                        System.Windows.MessageBoxButton.OKCancel,      // 表示するボタン
                                        System.Windows.MessageBoxImage.Question        // 「?」アイコン表示
                                        );

                // Same OK test again, for the GACCI message.
                if (msgResult == System.Windows.MessageBoxResult.OK)
                {
                    return true;
                }

                return false;
            }

            // Reached only for a mode value other than BCS, RNCP or GACCI. It returns false
            // without showing any dialog, so such a mode is never confirmed.
            return false;
        }
        #endregion

        #region 保存先ファイル指定ダイアログ表示処理
        /// <summary>
        /// <para>■保存先ファイル指定ダイアログ表示処理</para>
        /// </summary>
        /// <returns></returns>
        public override bool ShowSaveFile(VmExportInfo exportInf)
        {
            // This is the WPF-side SaveFileDialog from Microsoft.Win32. By default it does not
            // create the file; it only returns the chosen name.
            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();

            // A filter string has the form description|pattern. With only one pair here, the
            // dialog lists just .csv files.
            string filter = "CSV files (*.csv)|*.csv";
            sfd.Title = Display.DLG_SAVE;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            // Browsing in the dialog therefore does not change where relative paths resolve.
            sfd.RestoreDirectory = true;
            sfd.Filter = filter;

            switch (rncpBcsMode)
            {
                case RNCP_BCS_SEL_MODE.RNCP:
                    // For example, a DataObjectName of Sample gives the suggested name
                    // RNCP_Sample.csv. The user can still type any other name.
                    sfd.FileName = "RNCP_" + exportInf.DataObjectName + ".csv";
                    break;
                case RNCP_BCS_SEL_MODE.GACCI:
                    // The GACCI prefix comes from the Display resource rather than a literal, so
                    // the suggested name follows that resource's value.
                    sfd.FileName = Display.TXT_PREFIX_GACCI + exportInf.DataObjectName + ".csv";
                    break;
                case RNCP_BCS_SEL_MODE.BCS:
                // BCS and any unlisted mode share the fixed default name DEFAULT_FN. A mode
                // added to the enum later falls here and gets "BCS.csv" unless it gets its own
                // case.
                default:
                    sfd.FileName = DEFAULT_FN;
                    break;
            }

            // ShowDialog returns bool?. Comparing with != true treats both false and null as a
            // cancel, and no path is stored in either case.
            if (sfd.ShowDialog() != true)
            {
                return false;
            }

            // FileName is the full path the user chose, including the directory.
            saveFilePath = sfd.FileName;
            // SafeFileName holds only the name and extension. This FileInfo is therefore built
            // from a bare name, which .NET resolves against the process's current directory, while
            // saveFilePath above keeps the full location.
            saveFile = new FileInfo(sfd.SafeFileName);
            // True signals that both saveFilePath and saveFile have been set by this call.
            return true;
        }
        #endregion

    }
}
