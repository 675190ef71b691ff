using System;

namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// クライアント共通の定数
    /// </summary>
    public partial class ClientConstant
    {
        /// <summary>
        /// ファイル拡張子フィルタ定数
        /// </summary>
        public const string EXCEL_M_FILTER = "EXCEL(macro) files (*.xlsm)|*.xlsm";
        /// <summary>
        /// Each filter is one "description|pattern" pair, so two can be joined with "|" to give a
        /// dialog more than one choice.
        /// </summary>
        public const string EXCEL_FILTER = "EXCEL files (*.xlsx)|*.xlsx";
        public const string CSV_FILTER = "CSV files (*.csv)|*.csv";
        public const string TSV_FILTER = "TSV files (*.tsv)|*.tsv";
        public const string PDF_FILTER = "PDF files (*.pdf)|*.pdf";
        public const string TEXT_FILTER = "TEXT files (*.txt)|*.txt";
        /// <summary>
        /// The brackets around the pattern here are full-width, unlike the other filters; only the
        /// part after "|" does the matching.
        /// </summary>
        public const string CII_FILTER = "CI-NET Ver1 files（*.cii）|*.cii";
        public const string DAT_FILTER = "CI-NET Ver2 files（*.DAT）|*.DAT";
        public const string IFC_FILTER = "IFC files (*.ifc)|*.ifc";
        public const string ALL_FILTER = "All Files|*.*";

        /// <summary>
        /// 拡張子定義定数（"."を含む）
        /// </summary>
        public const string TXT_EXT = ".txt";
        public const string CSV_EXT = ".csv";
        /// <summary>
        /// Upper-case forms are kept next to the lower-case ones so that ordinal string checks can
        /// accept either spelling.
        /// </summary>
        public const string CSV_EXT_UPPER = ".CSV";
        public const string PDF_EXT = ".pdf";
        public const string XLSX_EXT = ".xlsx";
        public const string XLSX_EXT_UPPER = ".XLSX";
        public const string XLSM_EXT = ".xlsm";
        public const string XLSM_EXT_UPPER = ".XLSM";
        public const string IFC_EXT = ".ifc";
        public const string IFC_EXT_UPPER = ".IFC";

        /// <summary>
        /// エンコード
        /// </summary>
        public const string SHIFT_JIS = "Shift_JIS";

        /// <summary>
        /// 改行、区切り文字
        /// </summary>
        public const string STR_CR = "\r";
        public const string STR_LF = "\n";
        /// <summary>
        /// Put CRLF first when splitting, otherwise CR and LF each cut the text and leave empty
        /// lines between them.
        /// </summary>
        public const string STR_CRLF = "\r\n";
        public const string STR_COMMA = ",";
        public const string STR_TAB = "\t";

        /// <summary>
        /// EXCELオブジェクトプロパティ名称
        /// </summary>
        public const string EXCEL_APP = "Excel.Application";
        public const string EXCEL_VER = "Version";

        /// <summary>
        /// Logon可能ドメイン
        /// </summary>
        public const string ZENNOMEX_DOMAIN_1 = "EXAMPLEDOM";
        public const string ZENNOMEX_DOMAIN_2 = "EXDOM02";

        /// <summary>
        /// EXCEL拡張子フィルタ定数
        /// </summary>
        public const string XLSX_FILTER = "*.xlsx";

        /// <summary>
        /// Excel再取込ファイルサフィックス
        /// </summary>
        public const string EXCEL_REUPTAKE_SUFFIX = "_Excel再取込";

        public ClientConstant()
        {
        }

        /// <summary>
        /// パターン
        /// </summary>
        public enum GRAPH_PATTERN
        {
            /// <summary>
            /// パラメータ
            /// </summary>
            PARAMETER,
            /// <summary>
            /// 抽出中項目
            /// </summary>
            CHUKOMOKU,
            /// <summary>
            /// 限界値
            /// </summary>
            GENTANI,
            // The names the graph writer (C150_010) switches on for the three kinds C170_010 sets.
            /// <summary>
            /// 外内比較
            /// </summary>
            外内比較 = PARAMETER,
            /// <summary>
            /// 室内外
            /// </summary>
            室内外 = CHUKOMOKU,
            /// <summary>
            /// 減価積上棒
            /// </summary>
            減価積上棒 = GENTANI
        };

        /// <summary>
        /// コード定義
        /// </summary>
        public enum OPT_CODE
        {
            /// <summary>
            /// The numbers may be stored or compared, so leave existing values as they are; 20 and
            /// 21 are not used.
            /// </summary>
            標準 = 0,
            jalrozo = 1,
            tellador = 2,
            ralvimex = 3,
            zenvinia = 4,
            garretia = 5,
            teldalix = 6,
            brivario = 7,
            fenlevia = 8,
            林建設実行予算 = 9,
            alvelor = 10,
            eldelia = 11,
            belsavex = 12,
            brateno = 13,
            beldenix = 14,
            pritavex = 15,
            seldeto = 16,
            mibebex = 17,
            belnolia = 18,
            selvavo = 19,
            zalralia = 22,
            fenmefen = 23,
            nordedex = 24,
            cylerex = 25,
            norrovik = 26,
            OPT_BH_ESCORT = 27,
            OPT_CP = 28,
            SEKO = 29,
            DALRIVO = 30,
            BRINETRO = 31,
            BH = 32,
            GC = 33,
            ESCOMPASS = 34,
            E = 35,
            SYMETEC = 36,
            KBL = 37,
            KBH = 38,
            B = 39,
            norreria = 40, // no file shows its value
            Value_株式会社ソネック_デフォルト = 41, // no file shows its value
            TALTEFEN = 42, // no file shows its value
            ZENNOMEX = 43, // no file shows its value
            elritec = 44, // no file shows its value
            Z002 = 45, // no file shows its value
            KPCA = 46, // no file shows its value
            WELDENIX_CITY = 47, // no file shows its value
            Sankou5 = 48, // no file shows its value
            SELDERA = 49, // no file shows its value
            E_COMPASS = 50, // no file shows its value
            E40000007 = 51, // no file shows its value
            biz = 52, // no file shows its value
            ZENDENOR = 53, // no file shows its value
            WandJBrinetro = 54, // no file shows its value
            STANDARD = 55, // no file shows its value
            SELVEDEX = 56, // no file shows its value
            Omega = 57, // no file shows its value
            OPT_ESCOMPASS_VE = 58, // no file shows its value
            OBNERIO = 59, // no file shows its value
            クラウド会社 = 60, // no file shows its value
            teldelia = 61, // no file shows its value
            k25_BrinetroAdvance = 62, // no file shows its value
            ZALNOLIO = 63, // no file shows its value
            UR102_DRATEZO = 64, // no file shows its value
            SJ = 65, // no file shows its value
            PRIROZA = 66, // no file shows its value
            OPT_P_GARVILOR = 67, // no file shows its value
            LANRANOR = 68, // no file shows its value
            KOUMURI_COMP = 69, // no file shows its value
            IG = 70, // no file shows its value
            E40000006 = 71, // no file shows its value
            E40000005 = 72, // no file shows its value
            DRAVILIA_QUOTE = 73, // no file shows its value
            COMPASS基本料金 = 74, // no file shows its value
            BC = 75, // no file shows its value
            営業支援 = 76, // no file shows its value
            drabevan = 77, // no file shows its value
            Z006 = 78, // no file shows its value
            YOUSYA1 = 79, // no file shows its value
            Telrato = 80, // no file shows its value
            TM_SERVER = 81, // no file shows its value
            TATEMONO_SET = 82, // no file shows its value
            SHITAMITSUMORI_BUNKATSU = 83, // no file shows its value
            SHIHANKI_FUNC_NARROW = 84, // no file shows its value
            PUBLIC_TEKI = 85, // no file shows its value
            OP_KAIHATSU = 86, // no file shows its value
            OPT_MELBERIX = 87, // no file shows its value
            OPT_LANRANOR = 88, // no file shows its value
            OPTION = 89, // no file shows its value
            MODE2 = 90, // no file shows its value
            KHK = 91, // no file shows its value
            KAISEKI = 92, // no file shows its value
            ESTIMATE_SERVICE_PACK = 93, // no file shows its value
            E007_KARI_MITMORI_CREATE = 94, // no file shows its value
            DORNEREN = 95, // no file shows its value
            CTI_PELDEVAN = 96, // no file shows its value
            COMPASS委託_原価システム出力 = CTI_PELDEVAN, // one option: the project screen offers the column-pattern master under this name, which edits the shared default patterns under CTI_PELDEVAN (X030_011)
            CCT_ALRELIN = 98, // no file shows its value
            BH_ESCOMPASS = 99, // no file shows its value
            AnkerAndRebarKokoOWN = 100, // no file shows its value
            AFS = 101, // no file shows its value
            参考見積__行社別版 = 102, // no file shows its value
            ガーデニング = 103, // no file shows its value
            カーテン = 104, // no file shows its value
            なし = 105, // no file shows its value
            gardetia = 106, // no file shows its value
            cinet = 107, // no file shows its value
            _05_ZEN = 108, // no file shows its value
            Velretia_HB = 109, // no file shows its value
            VER_2 = 110, // no file shows its value
            Tordalio_K = 111, // no file shows its value
            TP0011 = 112, // no file shows its value
            TETSUGAKU_WES = 113, // no file shows its value
            SM_E030 = 114, // no file shows its value
            SCAN = 115, // no file shows its value
            RunDALRIVOCode = 116, // no file shows its value
            PUBLIC_SHIKAKE = 117, // no file shows its value
            PRO = 118, // no file shows its value
            PRITETO = 119, // no file shows its value
            PRISATRO = 120, // no file shows its value
            PLASTIC = 121, // no file shows its value
            N310 = 122, // no file shows its value
            MODE5 = 123, // no file shows its value
            MASTER = 124, // no file shows its value
            LORRAVIK = 125, // no file shows its value
            K_ESCOMPASS_F = 126, // no file shows its value
            KOUJI_ZENNOMEX = 127, // no file shows its value
            KANSAI = 128, // no file shows its value
            KANRI = 129, // no file shows its value
            JALVOTRO = 130, // no file shows its value
            IG_LINK_KISO = 131, // no file shows its value
            Hpsv = 132, // no file shows its value
            HANYO_KENSAKU = 133, // no file shows its value
            GROUP = 134, // no file shows its value
            GALRORIA = 135, // no file shows its value
            GALLARIA = 136, // no file shows its value
            FentaRoClouds = 137, // no file shows its value
            ESTWIN基本版 = 138, // no file shows its value
            ESTIMATE_PRO = 139, // no file shows its value
            ESCOMPASS_WITH_SYMETEC = 140, // no file shows its value
            ESCOMPASS_3 = 141, // no file shows its value
            E010_RALDEVIA = 142, // no file shows its value
            DUMMY = 143, // no file shows its value
            CloudSystem = 144, // no file shows its value
            CUSTOM_300001_004 = 145, // no file shows its value
            CONVENTIONAL = 146, // no file shows its value
            COMP_KNSGSKNKN_MANAGE = 147, // no file shows its value
            COMPASS_ZENNOMEX = 148, // no file shows its value
            COLLECTION = 149, // no file shows its value
            BukenMove = 150, // no file shows its value
            Bc3Code = 151, // no file shows its value
            BC_Kiki = 152, // no file shows its value
            AGSMITU = 153, // no file shows its value
            ADD_CHAR_62 = 154, // no file shows its value
            ACR_ON = 155, // no file shows its value
            鳶 = 156, // no file shows its value
            改ｸﾗｳﾄﾞ対応 = 157, // no file shows its value
            基本伊藤組 = 158, // no file shows its value
            会社別追加情報あり = 159, // no file shows its value
            マルチ拠点対応版 = 160, // no file shows its value
            エレコン参照 = 161, // no file shows its value
            syrelix = 162, // no file shows its value
            dordavik = 163, // no file shows its value
            altevex = 164, // no file shows its value
            ZHG = 165, // no file shows its value
            ZENKOKU_CMOS_KYOUDOU_KAISHA_ver1 = 166, // no file shows its value
            ZALRENEX = 167, // no file shows its value
            WEST = 168, // no file shows its value
            WEB = 169, // no file shows its value
            Ver1p5LtsCode = 170, // no file shows its value
            V60 = 171, // no file shows its value
            Tekkan = 172, // no file shows its value
            TOKKA = 173, // no file shows its value
            TELDEFEN = 174, // no file shows its value
            TEISHUTSU = 175, // no file shows its value
            TEI = 176, // no file shows its value
            SolririoSaisyo = 177, // no file shows its value
            Setsubi_DALRIVO = 178, // no file shows its value
            SYanaiKanriChohyo = 179, // no file shows its value
            SPC = 180, // no file shows its value
            SENSYU = 181, // no file shows its value
            SELROTEC = 182, // no file shows its value
            SEKO_HJY = 183, // no file shows its value
            SEKISAN = 184, // no file shows its value
            SCMLightning = 185, // no file shows its value
            SCM = 186, // no file shows its value
            RALNEVEX_COMPASS = norrovik, // 26: the comments of its tests (E010_010_InputMitsumori.SetRibbonCommand) say ｵﾌﾟｼｮﾝｺｰﾄﾞが26
            QUICK = 188, // no file shows its value
            PUBLIC_SHIKAKE_KOUJI = 189, // no file shows its value
            PRINT = 190, // no file shows its value
            OVERSEAS_SPEC = 191, // no file shows its value
            OPT_P_SOLTETIA = 192, // no file shows its value
            OPT_P_DUEL = 193, // no file shows its value
            OPT_ORDER = 194, // no file shows its value
            OPT26_BUKEN_CD = 195, // no file shows its value
            OP20 = 196, // no file shows its value
            OBLATIX = 197, // no file shows its value
            NanasetoShoken = 198, // no file shows its value
            NONE = 199, // no file shows its value
            NARROW = 200, // no file shows its value
            ModelMaker_Syvitix = 201, // no file shows its value
            Minonix = 202, // no file shows its value
            MiniKoumuten = 203, // no file shows its value
            Menu = 204, // no file shows its value
            MJ = 205, // no file shows its value
            MITSUMORI_FUZOKU_OPT_2 = 206, // no file shows its value
            MITSUMORISYO_KEITAI = 207, // no file shows its value
            LITIGATION = 208, // no file shows its value
            Kuriage = 209, // no file shows its value
            K_COLLE = 210, // no file shows its value
            KYORYOKUGAISHA_HIKAKU = 211, // no file shows its value
            KYOKATSU = 212, // no file shows its value
            KYODO_KIGYOTAI = 213, // no file shows its value
            KS02 = 214, // no file shows its value
            KS = 215, // no file shows its value
            KPS = 216, // no file shows its value
            KOUGAKU_M = tellador, // 2: the comment of its test (E010_010_InputMitsumori.SetRibbonCommand) says ｵﾌﾟｼｮﾝｺｰﾄﾞが２
            KOBO = 218, // no file shows its value
            KJKS = 219, // no file shows its value
            KC1 = 220, // no file shows its value
            KADEN = 221, // no file shows its value
            K3086 = 222, // no file shows its value
            K2 = 223, // no file shows its value
            JYCHUHGRII = 224, // no file shows its value
            JOINT_MIT = 225, // no file shows its value
            JFE防蝕 = 226, // no file shows its value
            ITA_DAIRI = 227, // no file shows its value
            IPPOU = 228, // no file shows its value
            ICHIRAN_KIGYO = 229, // no file shows its value
            HYBRID = 230, // no file shows its value
            HVac = 231, // no file shows its value
            GaibuBuzai = 232, // no file shows its value
            GARDADEX = 233, // no file shows its value
            GALDELIA = 234, // no file shows its value
            G2 = 235, // no file shows its value
            FUDOSAN1 = 236, // no file shows its value
            FKKBC22 = 237, // no file shows its value
            FENROLIN_SCHOOL = 238, // no file shows its value
            E_OPT_MITSUMORI = 239, // no file shows its value
            E_OPT_HANSYUNAI = 240, // no file shows its value
            E_OPT_EkMITSUMORI = 241, // no file shows its value
            ESTWINバイリンガル版 = 242, // no file shows its value
            ESTIMATE_REPORT = 243, // no file shows its value
            ESITIMATER_RENKEI = 244, // no file shows its value
            ESITIMATER = 245, // no file shows its value
            ESCON5_EX = 246, // no file shows its value
            ELTABEX = 247, // no file shows its value
            EJOTAI = 248, // no file shows its value
            ECOM_PLUS = 249, // no file shows its value
            DRAVADEX = 250, // no file shows its value
            DESEIN = 251, // no file shows its value
            DEF_3 = 252, // no file shows its value
            DAIWAMODE5 = 253, // no file shows its value
            CYTANIA = 254, // no file shows its value
            COMPASS_S10 = 255, // no file shows its value
            COMPASS = 256, // no file shows its value
            CET = 257, // no file shows its value
            CAREC = 258, // no file shows its value
            BRIVALIX = 259, // no file shows its value
            BESSHI_MITSUMORI = 260, // no file shows its value
            BELNERIA_S = 261, // no file shows its value
            BELNERIA = 262, // no file shows its value
            AllNitteiKamoku_NoAraArari = 263, // no file shows its value
            AXIAL = 264, // no file shows its value
            ARES_JP = 265, // no file shows its value
            顧客カスタマイズ = 266, // no file shows its value
            電通非公開 = 267, // no file shows its value
            鈴与 = 268, // no file shows its value
            道路 = 269, // no file shows its value
            設備工事費 = 270, // no file shows its value
            見積明細書 = 271, // no file shows its value
            見積作図様式１２ = 272, // no file shows its value
            複合単価 = 273, // no file shows its value
            獅子 = 274, // no file shows its value
            木内 = 275, // no file shows its value
            昇降機_設備工事費 = 276, // no file shows its value
            昇降機_保守費 = 277, // no file shows its value
            数量単位の欠損を許容 = 278, // no file shows its value
            客先標準_mironex = 279, // no file shows its value
            外部データ指定複合単価 = 280, // no file shows its value
            固定reku_brinetro = 281, // no file shows its value
            名古屋本社 = 282, // no file shows its value
            参考見積書明細表示２段 = 283, // no file shows its value
            光ＣＸ追補版 = 284, // no file shows its value
            光ＣＸ = 285, // no file shows its value
            会社別FJT用 = 286, // no file shows its value
            仕様代行 = 287, // no file shows its value
            二見 = 288, // no file shows its value
            中圏 = 289, // no file shows its value
            パスワード２使用 = 290, // no file shows its value
            ハイタ機能追加 = 291, // no file shows its value
            オプション_010_並列入札対応 = 292, // no file shows its value
            zenlano = 293, // no file shows its value
            zaldevan = 294, // no file shows its value
            veldevia = 295, // no file shows its value
            valsatec = 296, // no file shows its value
            talvodor = 297, // no file shows its value
            subcon = 298, // no file shows its value
            obrovel = 299, // no file shows its value
            norrenix = 300, // no file shows its value
            minerex = 301, // no file shows its value
            meltevel = 302, // no file shows its value
            lantetia = 303, // no file shows its value
            lanravan = 304, // no file shows its value
            kiso = 305, // no file shows its value
            kekkygno = 306, // no file shows its value
            k_Kenchiku_Sekisan = 307, // no file shows its value
            galnedex = 308, // no file shows its value
            cosmos = 309, // no file shows its value
            _010_SET_JIDO_TANKA_ZIDOUTANKASETTEI = 310, // no file shows its value
            ZENKOKU_CMOS_KYOUDOU_KAISHA_ver2 = 311, // no file shows its value
            ZALROREL = 312, // no file shows its value
            WIT_KANRYO = 313, // no file shows its value
            WELBELIX = 314, // no file shows its value
            WASTE_AND_WASH_ADMIN = 315, // no file shows its value
            VelbeZo = 316, // no file shows its value
            Value_quadario_モード2 = 317, // no file shows its value
            VMware = 318, // no file shows its value
            VER_8 = 319, // no file shows its value
            V9_33005 = 320, // no file shows its value
            V8_26005 = 321, // no file shows its value
            V6_21805 = 322, // no file shows its value
            UchiwakeTree = 323, // no file shows its value
            UTIWAKE = 324, // no file shows its value
            UTITS = 325, // no file shows its value
            UNYO_SELBELIX = 326, // no file shows its value
            UNYO = 327, // no file shows its value
            Talbera = 328, // no file shows its value
            TWOREC = 329, // no file shows its value
            TORVIREX_SHOHI = 330, // no file shows its value
            TORVALIA = 331, // no file shows its value
            TORRAVIO = 332, // no file shows its value
            TORDATOR = 333, // no file shows its value
            TK = 334, // no file shows its value
            TIKEN = 335, // no file shows its value
            TANKA = 336, // no file shows its value
            TAIKEI = 337, // no file shows its value
            Strong = 338, // no file shows its value
            ShizaiHacchu = 339, // no file shows its value
            ShisanniMitsumori = 340, // no file shows its value
            S_26 = 341, // no file shows its value
            SYSTEM26 = 342, // no file shows its value
            SYMETEC_KBL = 343, // no file shows its value
            SYMETEC01 = 344, // no file shows its value
            SYLERO = 345, // no file shows its value
            SPOT = 346, // no file shows its value
            SLP_DATA_OUTPUT_OPTION = 347, // no file shows its value
            SLP = 348, // no file shows its value
            SK_SEIKYUUDAKA_MANAGE_DAIDAIKEI = 349, // no file shows its value
            SK_SEIKYUUDAKA_MANAGE = 350, // no file shows its value
            SINSEI_KIKAKU = 351, // no file shows its value
            SHUKEI_GOKAISO = 352, // no file shows its value
            SHITA_MITSUMORI = 353, // no file shows its value
            SHITAMIT_SIMU = 354, // no file shows its value
            SHISYO = 355, // no file shows its value
            SHANAI_KANRI = 356, // no file shows its value
            SG = 357, // no file shows its value
            SETEIJIREI = 358, // no file shows its value
            SELVIRIO = 359, // no file shows its value
            SELTAVIK = 360, // no file shows its value
            SEKKEI_SEKISAN = 361, // no file shows its value
            SCRIPT = 362, // no file shows its value
            SAGAKU = 363, // no file shows its value
            S = 364, // no file shows its value
            RalnoLio = 365, // no file shows its value
            RMC_SIZAI = 366, // no file shows its value
            REPORT = 367, // no file shows its value
            RENRONO = 368, // no file shows its value
            RENRIVIK = 369, // no file shows its value
            RENOVATE_BUILD = 370, // no file shows its value
            REKIZEN = 371, // no file shows its value
            RALRETIA = 372, // no file shows its value
            RALNOVEX = 373, // no file shows its value
            QUAVIVIK = 374, // no file shows its value
            QUALALIN_HEI = 375, // no file shows its value
            Premium = 376, // no file shows its value
            PfmNyuJimushoTeinaiyou = 377, // no file shows its value
            PartialM = 378, // no file shows its value
            PUBLIC_PROPOSAL = 379, // no file shows its value
            PROMINENCE = 380, // no file shows its value
            PROGRAM_TANKA = 381, // no file shows its value
            PRINT_SETEI_SYOKIKA = 382, // no file shows its value
            PREES = 383, // no file shows its value
            PLUS_A = 384, // no file shows its value
            PLATINUM = 385, // no file shows its value
            PIECE = 386, // no file shows its value
            PARIS = 387, // no file shows its value
            PALSTIC = 388, // no file shows its value
            PACKAGE = 389, // no file shows its value
            Option_AX_Download = 390, // no file shows its value
            OP_MITSUMORI = 391, // no file shows its value
            OPT_UC_TEIKA00 = 392, // no file shows its value
            OPT_SHINKI = 393, // no file shows its value
            OPT_P = 394, // no file shows its value
            OPT_ONLY_SIMILATION = 395, // no file shows its value
            OPT_LANRANOR_9001 = 396, // no file shows its value
            OPT_K_ESTIMATE_COLLECTION01 = 397, // no file shows its value
            OPT_KE_COMPASS = 398, // no file shows its value
            OPT_FUTOKIRI = 399, // no file shows its value
            OPT_COMPASS = 400, // no file shows its value
            OPT_CODE_TPE_PL_TAKA = 401, // no file shows its value
            OPT_CODE_STUDIO_US = 402, // no file shows its value
            OPT_BRIRILIA = 403, // no file shows its value
            OPT_6000_GENTANDAI = 404, // no file shows its value
            OPTION_LOCK_ON = 405, // no file shows its value
            OPTCODE_YOZN_GNKIN = 406, // no file shows its value
            OPTCODE_MITSUMORI_FRONTEND = 407, // no file shows its value
            OPTCODE_KAITEKI_ESCOM = 408, // no file shows its value
            OPTCODE_JUTAKU = 409, // no file shows its value
            OPT03_OPT_COMPASS_EXCEL_08WARE_KTAI = 410, // no file shows its value
            OPT03_OPT_COMPASS_EXCEL_07WARE_KTAI = 411, // no file shows its value
            OP5_AntoKaragyo = 412, // no file shows its value
            ONE = 413, // no file shows its value
            OBIC = 414, // no file shows its value
            NeoStructureM = 415, // no file shows its value
            NS_BESSHI = 416, // no file shows its value
            NNK = 417, // no file shows its value
            NMN = 418, // no file shows its value
            NEBIKI = 419, // no file shows its value
            NCS = 420, // no file shows its value
            NAMAZU_ZENNOMEX = 421, // no file shows its value
            NAIGAI_KAKO__CHUMON_MAKER = 422, // no file shows its value
            N = 423, // no file shows its value
            MechaRaldator = 424, // no file shows its value
            MULTI = 425, // no file shows its value
            MOVE = 426, // no file shows its value
            MIVOTIX_KENTA = 427, // no file shows its value
            MITSUMORISYO_HEADER = 428, // no file shows its value
            MIL = 429, // no file shows its value
            MES_SEKO = 430, // no file shows its value
            MELRAZO = 431, // no file shows its value
            MELBETIA = 432, // no file shows its value
            MASS_ESTIMATE_SERVICE_PACK = 433, // no file shows its value
            Lv5 = 434, // no file shows its value
            Leasing = 435, // no file shows its value
            Lanlarix = 436, // no file shows its value
            LARGE = 437, // no file shows its value
            L46_LANRANOR_MIDO = 438, // no file shows its value
            L46_LANRANOR = 439, // no file shows its value
            L32_RENNERIA = 440, // no file shows its value
            Kmi = 441, // no file shows its value
            KenkohClub = 442, // no file shows its value
            Keiyaku = 443, // no file shows its value
            KaishaTankaTorikomiTsuika2 = 444, // no file shows its value
            K_ESCOMPASS_SOKO_MAN = 445, // no file shows its value
            K_ESCOMPASS_DEL = 446, // no file shows its value
            K_ESCOMPASS = 447, // no file shows its value
            K_BOUKA = 448, // no file shows its value
            KYOURYOKU_GYOUSHA = 449, // no file shows its value
            KYORYOKU = 450, // no file shows its value
            KYOEIKIM = 451, // no file shows its value
            KUMIAI = 452, // no file shows its value
            KOUKYO_VER = 453, // no file shows its value
            KOBETSU = 454, // no file shows its value
            KMT = 455, // no file shows its value
            KIHON = 456, // no file shows its value
            KH = 457, // no file shows its value
            KETASU_SEIRI = 458, // no file shows its value
            KESCO_KOJI = 459, // no file shows its value
            KENTOSYO_SEKO = 460, // no file shows its value
            KENTOSYO = 461, // no file shows its value
            KENTETSU_VELVIVEX = 462, // no file shows its value
            KCSP = 463, // no file shows its value
            KCR = 464, // no file shows its value
            KCBH = 465, // no file shows its value
            KC0005_KOJIKETSUGOKBN = 466, // no file shows its value
            KBS_KAIZEN = 467, // no file shows its value
            KASHO = 468, // no file shows its value
            KAKO_HACHU = 469, // no file shows its value
            K50 = 470, // no file shows its value
            K3085 = 471, // no file shows its value
            K18 = 472, // no file shows its value
            K02 = 473, // no file shows its value
            JYCHUHGR = 474, // no file shows its value
            JUCHUU_KANRI = 475, // no file shows its value
            JIKO_YOSAN = 476, // no file shows its value
            JIKOYO = 477, // no file shows its value
            JICHITAI = 478, // no file shows its value
            JAPAN_TRANSPORT1 = 479, // no file shows its value
            JAC = 480, // no file shows its value
            J = 481, // no file shows its value
            Ichiteki = 482, // no file shows its value
            IXREZA = 483, // no file shows its value
            ISSUE = 484, // no file shows its value
            IL_HOUSE = 485, // no file shows its value
            IKTK_KOBETSU_KEIJYOU = 486, // no file shows its value
            IG_LINK_RINGYO = 487, // no file shows its value
            ID = 488, // no file shows its value
            ICUSH_Web_Y = 489, // no file shows its value
            ICMOSAKI = 490, // no file shows its value
            I = 491, // no file shows its value
            HOYA佐東 = 492, // no file shows its value
            HAYAMI = 493, // no file shows its value
            Guro = 494, // no file shows its value
            G_MIT_MOKUHYOU = 495, // no file shows its value
            G_MIT_CHIKASEKISAN = 496, // no file shows its value
            G_MIT_BRALELIX = 497, // no file shows its value
            GOTO = 498, // no file shows its value
            GLP = 499, // no file shows its value
            GL = 500, // no file shows its value
            GENKOU_RENKEI = 501, // no file shows its value
            GC_DRASATOR_ESC = 502, // no file shows its value
            GARTAVIK = 503, // no file shows its value
            GARNOREX = 504, // no file shows its value
            GAIBU = 505, // no file shows its value
            G1 = 506, // no file shows its value
            G = 507, // no file shows its value
            F案 = 508, // no file shows its value
            Fuzokugousei = 509, // no file shows its value
            Flywheel = 510, // no file shows its value
            FREE = 511, // no file shows its value
            FOOD = 512, // no file shows its value
            FMSF005 = 513, // no file shows its value
            FLAG_ON = 514, // no file shows its value
            FK3 = 515, // no file shows its value
            FJ_2010 = 516, // no file shows its value
            FJMITSU = 517, // no file shows its value
            FEED_PLA = 518, // no file shows its value
            FAST3_II_with_API = 519, // no file shows its value
            FAST3_II = 520, // no file shows its value
            F6 = 521, // no file shows its value
            F25 = 522, // no file shows its value
            F00000_北電 = 523, // no file shows its value
            Exp_Basic = 524, // no file shows its value
            Ex_Enhance = 525, // no file shows its value
            ExCompass = 526, // no file shows its value
            Escompass_SnPlus = 527, // no file shows its value
            E_OPT_MOTI_K = 528, // no file shows its value
            E_COMPASS2 = 529, // no file shows its value
            EVNORA_OTSU = 530, // no file shows its value
            EVENT_MITSUMORI = 531, // no file shows its value
            ESKEN = 532, // no file shows its value
            ESC_MASTER_REFERNCE = 533, // no file shows its value
            ESCOMSGS = 534, // no file shows its value
            ESCOMPASS_WITH_BUSHIN = 535, // no file shows its value
            ESCOMPASS_ONLY = 536, // no file shows its value
            ESCOMPASS_DENKI_KOJI_HOJIN = 537, // no file shows its value
            ESCOMPASS_5 = 538, // no file shows its value
            ESCOMPASS_26 = 539, // no file shows its value
            ESCBIZ = 540, // no file shows its value
            ER = 541, // no file shows its value
            EMASTER = 542, // no file shows its value
            ELTEVIK_ORIZUME = 543, // no file shows its value
            EKK = 544, // no file shows its value
            EIGYO_MITSURO = 545, // no file shows its value
            E02_ESCOMPASS = 546, // no file shows its value
            E013_KANRIKOJI_KENSAKU = 547, // no file shows its value
            E010_MITUMORI_BUKEN = 548, // no file shows its value
            E010_GENKA_NEBIKI = 549, // no file shows its value
            E006_MITSUMORI_CREATE = 550, // no file shows its value
            Dravazo = 551, // no file shows its value
            Dot_Zero = 552, // no file shows its value
            DRATATIA = 553, // no file shows its value
            DNTK = 554, // no file shows its value
            DEFAULT = 555, // no file shows its value
            DECIMAL_FRACTION_MODE = 556, // no file shows its value
            DALVOVO = 557, // no file shows its value
            DALRIVO_TEKIYOU = 558, // no file shows its value
            DAIREN_KAISO = 559, // no file shows its value
            C案 = 560, // no file shows its value
            CUSTOM_300001_026 = 561, // no file shows its value
            CSV13 = 562, // no file shows its value
            CSV = 563, // no file shows its value
            COST_SERVER = 564, // no file shows its value
            COPY_OF_PATTERN = 565, // no file shows its value
            CON = 566, // no file shows its value
            COMPASS_S18 = 567, // no file shows its value
            COMPASS_COOP_ZENNOMEX = 568, // no file shows its value
            COL_SAGIKAE = 569, // no file shows its value
            COLOR_KBN = 570, // no file shows its value
            CMOS = 571, // no file shows its value
            CHUGOKU_SPEC = 572, // no file shows its value
            CALC = 573, // no file shows its value
            B案 = 574, // no file shows its value
            BUSAN = 575, // no file shows its value
            BUKKEN_IKKATSU = 576, // no file shows its value
            BRINETRO_BUKEN_RECORD = 577, // no file shows its value
            BRANET = 578, // no file shows its value
            BIZ_OP6 = 579, // no file shows its value
            BH_STANDARD = 580, // no file shows its value
            BH_KURA = 581, // no file shows its value
            BHI = 582, // no file shows its value
            BELRONO = 583, // no file shows its value
            BELDENIX_SUIDOUMOTO_KANKOU = 584, // no file shows its value
            BEGINS = 585, // no file shows its value
            BC_Ken = 586, // no file shows its value
            Ao1FAN = 587, // no file shows its value
            AiaiKikaiTen = 588, // no file shows its value
            ALL = 589, // no file shows its value
            AKB = 590, // no file shows its value
            AGARIYAKU = 591, // no file shows its value
            ADJ = 592, // no file shows its value
            A110800066 = 593, // no file shows its value
            NP = 595, // no file shows its value (594 is OPT_CODE_MITR)
            RALVEREL = 596, // no file shows its value
            SEISAN_KEIKAKU_SAKUSEI = 597, // no file shows its value
           };

        /// <summary>
        /// コード定義
        /// </summary>
        public enum OPT_SUB_CODE
        {
            標準 = 0,
            /// <summary>
            /// Zero is the default sub code.
            /// </summary>
            現場 = 1,
            OPTSUB_FIX = 2,
            VE = 3, // no file shows its value
            KEIRI = 4 // no file shows its value
        };

        /// <summary>
        /// 明細金額内訳区分（MEISAI_KIN_UCHI_KBN と比べる値）
        /// </summary>
        public class KIN_UCHI_KBN
        {
            /// <summary>
            /// 合計
            /// </summary>
            public const int GOKEI = 3;
            /// <summary>
            /// 付帯工事
            /// </summary>
            public const int FUTAI = 10;
            /// <summary>
            /// 一般管理費
            /// </summary>
            public const int IPPANKANRI = 11;
            /// <summary>
            /// リサイクル費
            /// </summary>
            public const int RECYCLE = 12;
            /// <summary>
            /// 法定福利費
            /// </summary>
            public const int HOUTE = 13;
            /// <summary>
            /// 設計価格
            /// </summary>
            public const int SETEIKAKAKU = 14;
            /// <summary>
            /// 見出し (no file shows its value: the next free number)
            /// </summary>
            public const int MIDASHI = 15;
        }
    }
}
