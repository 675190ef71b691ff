namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Files {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Files() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("K_ESCOMPASS_CLIENT.Resource.Files", typeof(Files).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   コンパス-見積書_
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string COMPASS_TXT_SHITAMITSUMORI {
            get {
                return ResourceManager.GetString("COMPASS_TXT_SHITAMITSUMORI", resourceCulture);
            }
        }

        internal static string FILE_EXCL_RETAKEUP {
            get {
                return ResourceManager.GetString("FILE_EXCL_RETAKEUP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   見積書フォーマット.xlsx
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_FMT_MITSUMORISYO {
            get {
                return ResourceManager.GetString("FILE_FMT_MITSUMORISYO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   外観分析比較.xlsx
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_GAIYO_BUNSEKI_HIKAKU {
            get {
                return ResourceManager.GetString("FILE_GAIYO_BUNSEKI_HIKAKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ_注目項目.xlsx
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_GRAPH_CHUKOMOKU {
            get {
                return ResourceManager.GetString("FILE_GRAPH_CHUKOMOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ_原単位分析.xlsx
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_GRAPH_GENTANI {
            get {
                return ResourceManager.GetString("FILE_GRAPH_GENTANI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   グラフ_パラメータフレーム.xlsx
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_GRAPH_PARAMETER {
            get {
                return ResourceManager.GetString("FILE_GRAPH_PARAMETER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   補修費比較表.xlsx
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_HOTEI_FUKURI {
            get {
                return ResourceManager.GetString("FILE_HOTEI_FUKURI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡_横書_.xlsx
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_KAGAMI_YOKOSHO {
            get {
                return ResourceManager.GetString("FILE_KAGAMI_YOKOSHO", resourceCulture);
            }
        }

        /// <summary>
        ///   yyyyMMddHHmmssff
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string FMT_DATETIME_NUM_ONLY {
            get {
                return ResourceManager.GetString("FMT_DATETIME_NUM_ONLY", resourceCulture);
            }
        }

        /// <summary>
        ///   5
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string HJY_INIT_MEISAI {
            get {
                return ResourceManager.GetString("HJY_INIT_MEISAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   wlhasps.exe
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KICK_HASP_EXE {
            get {
                return ResourceManager.GetString("KICK_HASP_EXE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   iisexpress
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string KICK_IISEXP_CMD {
            get {
                return ResourceManager.GetString("KICK_IISEXP_CMD", resourceCulture);
            }
        }

        /// <summary>
        ///   見積書_
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string MITSUMORI_PDF_FILENAME {
            get {
                return ResourceManager.GetString("MITSUMORI_PDF_FILENAME", resourceCulture);
            }
        }

        /// <summary>
        ///   option.dat
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string OPTION_FILE_NAME {
            get {
                return ResourceManager.GetString("OPTION_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   別紙 明細
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_BESHI_MEISAI {
            get {
                return ResourceManager.GetString("SHEET_BESHI_MEISAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中科目
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_CHUKAMOKU {
            get {
                return ResourceManager.GetString("SHEET_CHUKAMOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   注目項目_電気
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_CHUKOMOKU_DENKI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_CHUKOMOKU_DENKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   注目項目_衛生
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_CHUKOMOKU_EISEI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_CHUKOMOKU_EISEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   注目項目_機械
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_CHUKOMOKU_KIKAI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_CHUKOMOKU_KIKAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   注目項目_空調
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_CHUKOMOKU_KUCHO {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_CHUKOMOKU_KUCHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎データ_電気
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_DATA_DENKI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_DATA_DENKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎データ_衛生
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_DATA_EISEI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_DATA_EISEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎データ_機械
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_DATA_KIKAI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_DATA_KIKAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎データ_空調
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_DATA_KUCHO {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_DATA_KUCHO", resourceCulture);
            }
        }

        /// <summary>
        ///   別構造・別工法物件選択
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_DATA_SELECT_BUKEN {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_DATA_SELECT_BUKEN", resourceCulture);
            }
        }

        /// <summary>
        ///   対象選択
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_DATA_TAISHO {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_DATA_TAISHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   原単位_電気
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_GENTANI_DENKI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_GENTANI_DENKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   原単位_衛生
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_GENTANI_EISEI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_GENTANI_EISEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   原単位_機械
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_GENTANI_KIKAI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_GENTANI_KIKAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   原単位_空調
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_GENTANI_KUCHO {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_GENTANI_KUCHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータフレーム_電気
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_PARAMETER_DENKI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_PARAMETER_DENKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータフレーム_衛生
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_PARAMETER_EISEI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_PARAMETER_EISEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータフレーム_機械
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_PARAMETER_KIKAI {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_PARAMETER_KIKAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータフレーム_空調
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_GRAPH_PARAMETER_KUCHO {
            get {
                return ResourceManager.GetString("SHEET_GRAPH_PARAMETER_KUCHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   補修費
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_HOTEI_FUKUHI {
            get {
                return ResourceManager.GetString("SHEET_HOTEI_FUKUHI", resourceCulture);
            }
        }

        /// <summary>
        ///   見積書データ
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_DATA {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（コミ条件非表示－横)
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_KOMI_YOKO {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_KOMI_YOKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（抜き(外装等分析)－横)
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_NUKI_YOKO {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_NUKI_YOKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（縦）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_TATE {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_TATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示（3項目）－縦（電通））
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_DENTETSU {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_DENTETSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示（3項目）－縦（DALRIVO・ネット））
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_NET_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_NET_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示（2項目）－縦（DALRIVO・ネット））
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_NET_FOOTER_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_NET_FOOTER_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳表示（1項目）－縦）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_TATE_24 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_TATE_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳表示（2項目）－縦）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_TATE_25 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_TATE_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳表示（3項目）－縦）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_TATE_26 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_TATE_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示（3項目）－縦(DALRIVO・定型)）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_TEI_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_TEI_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示（2項目）－縦(DALRIVO・定型)）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_TEI_FOOTER_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_TEI_FOOTER_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示(1項目)－横1-17（電通））
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_YOKO_1_17 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_YOKO_1_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示(1項目)－横1-18）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_YOKO_1_18 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_YOKO_1_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示(1項目)－横1-18（鏡タイプ2））
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_YOKO_1_18_KAGAMI_TYPE_2 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_YOKO_1_18_KAGAMI_TYPE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示(1項目)－横1-19）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_YOKO_1_19 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_YOKO_1_19", resourceCulture);
            }
        }

        /// <summary>
        ///   鏡（A4-内訳非表示(1項目)－横2-17（電通））
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_YOKO_2_17 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_YOKO_2_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示(1項目)－横2-18）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_YOKO_2_18 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_YOKO_2_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4_内訳非表示(1項目)－横2-18（鏡タイプ2））
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_YOKO_2_18_KAGAMI_TYPE_2 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_YOKO_2_18_KAGAMI_TYPE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（A4-内訳非表示(1項目)－横2-19）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_A4_YOKO_2_19 {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_A4_YOKO_2_19", resourceCulture);
            }
        }

        /// <summary>
        ///   社内管理項目非表示（鏡）-横
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHI_YOKO_SHANAI_KANRI {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHI_YOKO_SHANAI_KANRI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（内訳非表示－縦）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHIWAKE_TATE {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHIWAKE_TATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（内訳非表示－横）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_UCHIWAKE_YOKO {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_UCHIWAKE_YOKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鏡（横）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAGAMI_YOKO {
            get {
                return ResourceManager.GetString("SHEET_KAGAMI_YOKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   科目
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_KAMOKU {
            get {
                return ResourceManager.GetString("SHEET_KAMOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   細目
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_SAIMOKU {
            get {
                return ResourceManager.GetString("SHEET_SAIMOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   説明
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_SETSUMEI {
            get {
                return ResourceManager.GetString("SHEET_SETSUMEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   社内管理項目非表示（見積書）-縦
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_SHANAI_KANRI_TATE {
            get {
                return ResourceManager.GetString("SHEET_SHANAI_KANRI_TATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   社内管理項目非表示（見積書）-横
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_SHANAI_KANRI_YOKO {
            get {
                return ResourceManager.GetString("SHEET_SHANAI_KANRI_YOKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集約表
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_SHUMOKU {
            get {
                return ResourceManager.GetString("SHEET_SHUMOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   総括表
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_SOKATSUHYO {
            get {
                return ResourceManager.GetString("SHEET_SOKATSUHYO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4－縦－24
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_TATE_24 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_TATE_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4－縦－25
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_TATE_25 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_TATE_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4－縦－26
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_TATE_26 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_TATE_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-横1-17
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_YOKO_1_17 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_YOKO_1_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-横1-18
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_YOKO_1_18 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_YOKO_1_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-横1-19
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_YOKO_1_19 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_YOKO_1_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-横2-17
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_YOKO_2_17 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_YOKO_2_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-横2-18
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_YOKO_2_18 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_YOKO_2_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-横2-19
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_A4_YOKO_2_19 {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_A4_YOKO_2_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-縦3項目（電通）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_DENTETSU_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_DENTETSU_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-縦3項目（DALRIVO・ネット）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_NET_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_NET_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-縦2項目（DALRIVO・ネット）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_NET_FOOTER_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_NET_FOOTER_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-縦3項目（DALRIVO・定型）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_TEI_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_TEI_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   定型見積A4-縦2項目（DALRIVO・定型）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_TEI_MIT_TEI_FOOTER_DALRIVO {
            get {
                return ResourceManager.GetString("SHEET_TEI_MIT_TEI_FOOTER_DALRIVO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内訳明細
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_UCHIWAKE_MEISAI {
            get {
                return ResourceManager.GetString("SHEET_UCHIWAKE_MEISAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内訳書（縦）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_UCHIWAKESHO_TATE {
            get {
                return ResourceManager.GetString("SHEET_UCHIWAKESHO_TATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   内訳書（横）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_UCHIWAKESHO_YOKO {
            get {
                return ResourceManager.GetString("SHEET_UCHIWAKESHO_YOKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用途書１（縦）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_YOKOSHO_1_TATE {
            get {
                return ResourceManager.GetString("SHEET_YOKOSHO_1_TATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用途書１（横）
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_YOKOSHO_1_YOKO {
            get {
                return ResourceManager.GetString("SHEET_YOKOSHO_1_YOKO", resourceCulture);
            }
        }

        /// <summary>
        ///   用途書データ
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SHEET_YOKOSHO_DATA {
            get {
                return ResourceManager.GetString("SHEET_YOKOSHO_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   細目明細
        ///の型のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TXT_SAIMOKU_MEISAI {
            get {
                return ResourceManager.GetString("TXT_SAIMOKU_MEISAI", resourceCulture);
            }
        }
    }
}
