namespace K_ESCOMPASS_CLIENT.Resource {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラス。
    /// </summary>
    internal partial class Display {
        
        /// <summary>
        ///   keisan_patternVW に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KEISAN_PATTERN {
            get {
                return ResourceManager.GetString("TXT_KEISAN_PATTERN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   計算パターン名 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KEISAN_PATTERN_NM {
            get {
                return ResourceManager.GetString("TXT_KEISAN_PATTERN_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   計算対象 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KEISAN_TAISHO {
            get {
                return ResourceManager.GetString("TXT_KEISAN_TAISHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   計算式入力 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KEISANSHIKI_NYURYOKU {
            get {
                return ResourceManager.GetString("TXT_KEISANSHIKI_NYURYOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   経線 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KEISEN {
            get {
                return ResourceManager.GetString("TXT_KEISEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   測定数量(m3) に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KEISOKU_SURYO {
            get {
                return ResourceManager.GetString("TXT_KEISOKU_SURYO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   係数 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KEISU {
            get {
                return ResourceManager.GetString("TXT_KEISU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   経済調査会 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KEIZAI_CHOSAKAI {
            get {
                return ResourceManager.GetString("TXT_KEIZAI_CHOSAKAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建築 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建築コスト情報 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_COST_INF {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_COST_INF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   （括弧入り） に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_KAKKO {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_KAKKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定単位端数調整 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_KITEI_HASU_CHOSEI {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_KITEI_HASU_CHOSEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_KOJI {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_KOJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   敷地面積 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_MENSEKI {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_MENSEKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   総 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_MENSEKI_ALL {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_MENSEKI_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   平方 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_MENSEKI_HEIHO {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_MENSEKI_HEIHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ランプ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_MENSEKI_RAMP {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_MENSEKI_RAMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   造 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_MENSEKI_SOKO {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_MENSEKI_SOKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   軒の出 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_NOBE {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_NOBE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建築主 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_NUSHI {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_NUSHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   施工単価 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_SEKO_TANKA {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_SEKO_TANKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設備 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_SETSUBI_KBN {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_SETSUBI_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   担当ＩＤ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_TANTO_ID {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_TANTO_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建築担当者 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_TANTOSHA {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_TANTOSHA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   担当者ID に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_TANTOSHA_ID {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_TANTOSHA_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   担当者名称 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_TANTOSHA_MEISHO {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_TANTOSHA_MEISHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   余積 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_YOSEKI {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_YOSEKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   床面積計 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKU_YUKA__MENSEKI {
            get {
                return ResourceManager.GetString("TXT_KENCHIKU_YUKA__MENSEKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建築地備考 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKUBIKORAN {
            get {
                return ResourceManager.GetString("TXT_KENCHIKUBIKORAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建築地 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKUCHI {
            get {
                return ResourceManager.GetString("TXT_KENCHIKUCHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建築主CD に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENCHIKUNUSHI_CODE {
            get {
                return ResourceManager.GetString("TXT_KENCHIKUNUSHI_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   見積件名 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENMEI {
            get {
                return ResourceManager.GetString("TXT_KENMEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索キー に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENSAKU_KEY {
            get {
                return ResourceManager.GetString("TXT_KENSAKU_KEY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索日 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENSAKU_KIKAN {
            get {
                return ResourceManager.GetString("TXT_KENSAKU_KIKAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建設部課 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENSETSU_BUKA {
            get {
                return ResourceManager.GetString("TXT_KENSETSU_BUKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建設部課調査会 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENSETSU_BUKA_CHOSAKAI {
            get {
                return ResourceManager.GetString("TXT_KENSETSU_BUKA_CHOSAKAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建設事務所ＣＤ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENSETSU_JIMUSYO_CODE {
            get {
                return ResourceManager.GetString("TXT_KENSETSU_JIMUSYO_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建設地 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KENSETSUCHI {
            get {
                return ResourceManager.GetString("TXT_KENSETSUCHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   決　裁　後　修　正 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KESSAIGO_SHUSEI {
            get {
                return ResourceManager.GetString("TXT_KESSAIGO_SHUSEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   桁 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KETA {
            get {
                return ResourceManager.GetString("TXT_KETA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   小数点以下切捨て に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KETA_KAKO {
            get {
                return ResourceManager.GetString("TXT_KETA_KAKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   桁なし に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KETANASHI {
            get {
                return ResourceManager.GetString("TXT_KETANASHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   端数整理 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KETASU_SEIRI {
            get {
                return ResourceManager.GetString("TXT_KETASU_SEIRI", resourceCulture);
            }
        }
        
        internal static string TXT_KETEI_KUBUN {
            get {
                return ResourceManager.GetString("TXT_KETEI_KUBUN", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_0 {
            get {
                return ResourceManager.GetString("TXT_KEY_0", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_1 {
            get {
                return ResourceManager.GetString("TXT_KEY_1", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_2 {
            get {
                return ResourceManager.GetString("TXT_KEY_2", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_3 {
            get {
                return ResourceManager.GetString("TXT_KEY_3", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_4 {
            get {
                return ResourceManager.GetString("TXT_KEY_4", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_5 {
            get {
                return ResourceManager.GetString("TXT_KEY_5", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_6 {
            get {
                return ResourceManager.GetString("TXT_KEY_6", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_7 {
            get {
                return ResourceManager.GetString("TXT_KEY_7", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_8 {
            get {
                return ResourceManager.GetString("TXT_KEY_8", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_9 {
            get {
                return ResourceManager.GetString("TXT_KEY_9", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_A {
            get {
                return ResourceManager.GetString("TXT_KEY_A", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_B {
            get {
                return ResourceManager.GetString("TXT_KEY_B", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_C {
            get {
                return ResourceManager.GetString("TXT_KEY_C", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_CTRL {
            get {
                return ResourceManager.GetString("TXT_KEY_CTRL", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_D {
            get {
                return ResourceManager.GetString("TXT_KEY_D", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F {
            get {
                return ResourceManager.GetString("TXT_KEY_F", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F1 {
            get {
                return ResourceManager.GetString("TXT_KEY_F1", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F10 {
            get {
                return ResourceManager.GetString("TXT_KEY_F10", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F11 {
            get {
                return ResourceManager.GetString("TXT_KEY_F11", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F12 {
            get {
                return ResourceManager.GetString("TXT_KEY_F12", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F3 {
            get {
                return ResourceManager.GetString("TXT_KEY_F3", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F4 {
            get {
                return ResourceManager.GetString("TXT_KEY_F4", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F5 {
            get {
                return ResourceManager.GetString("TXT_KEY_F5", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F6 {
            get {
                return ResourceManager.GetString("TXT_KEY_F6", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F7 {
            get {
                return ResourceManager.GetString("TXT_KEY_F7", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F8 {
            get {
                return ResourceManager.GetString("TXT_KEY_F8", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_F9 {
            get {
                return ResourceManager.GetString("TXT_KEY_F9", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_G {
            get {
                return ResourceManager.GetString("TXT_KEY_G", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_H {
            get {
                return ResourceManager.GetString("TXT_KEY_H", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_I {
            get {
                return ResourceManager.GetString("TXT_KEY_I", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_J {
            get {
                return ResourceManager.GetString("TXT_KEY_J", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_K {
            get {
                return ResourceManager.GetString("TXT_KEY_K", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_L {
            get {
                return ResourceManager.GetString("TXT_KEY_L", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_M {
            get {
                return ResourceManager.GetString("TXT_KEY_M", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_N {
            get {
                return ResourceManager.GetString("TXT_KEY_N", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_P {
            get {
                return ResourceManager.GetString("TXT_KEY_P", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_Q {
            get {
                return ResourceManager.GetString("TXT_KEY_Q", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_R {
            get {
                return ResourceManager.GetString("TXT_KEY_R", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_S {
            get {
                return ResourceManager.GetString("TXT_KEY_S", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_SHIFT {
            get {
                return ResourceManager.GetString("TXT_KEY_SHIFT", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_SHIFT_F1 {
            get {
                return ResourceManager.GetString("TXT_KEY_SHIFT_F1", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_SHIFT_F3 {
            get {
                return ResourceManager.GetString("TXT_KEY_SHIFT_F3", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_T {
            get {
                return ResourceManager.GetString("TXT_KEY_T", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_TENANT {
            get {
                return ResourceManager.GetString("TXT_KEY_TENANT", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_U {
            get {
                return ResourceManager.GetString("TXT_KEY_U", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_V {
            get {
                return ResourceManager.GetString("TXT_KEY_V", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_W {
            get {
                return ResourceManager.GetString("TXT_KEY_W", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_X {
            get {
                return ResourceManager.GetString("TXT_KEY_X", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_Y {
            get {
                return ResourceManager.GetString("TXT_KEY_Y", resourceCulture);
            }
        }
        
        internal static string TXT_KEY_Z {
            get {
                return ResourceManager.GetString("TXT_KEY_Z", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マスタ参照元 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KG_HEIHO {
            get {
                return ResourceManager.GetString("TXT_KG_HEIHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   建具区分 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KG_KBN {
            get {
                return ResourceManager.GetString("TXT_KG_KBN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   比重 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KG_RIPO {
            get {
                return ResourceManager.GetString("TXT_KG_RIPO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   数量 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KG_SU {
            get {
                return ResourceManager.GetString("TXT_KG_SU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   平方メートル に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KG_SU_TANI_NM {
            get {
                return ResourceManager.GetString("TXT_KG_SU_TANI_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象外一覧 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KG_TAISHOGAI_LIST {
            get {
                return ResourceManager.GetString("TXT_KG_TAISHOGAI_LIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金額 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KG_YEN {
            get {
                return ResourceManager.GetString("TXT_KG_YEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準単価 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KI_TANI {
            get {
                return ResourceManager.GetString("TXT_KI_TANI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   掛け　率 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIBO_KAKE_RT {
            get {
                return ResourceManager.GetString("TXT_KIBO_KAKE_RT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規 模 金 額 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIBO_KG {
            get {
                return ResourceManager.GetString("TXT_KIBO_KG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規 模 比 率 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIBO_RATIO {
            get {
                return ResourceManager.GetString("TXT_KIBO_RATIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ・　比率の割増または割引
        ///の足切りには、
        ///　規模金額　（　工事価格　）　を
        ///　使用する　ので下線表記とする。
        /// 
        ///　上記の規模金額は、集計行（小計・中計・大
        ///計）を除く、　工種に付随するすべて　の
        ///工事価格の合計としている。 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIBO_RATIO_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_KIBO_RATIO_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ０．２５ｔ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIBO_TN {
            get {
                return ResourceManager.GetString("TXT_KIBO_TN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＨＮ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIGO_H {
            get {
                return ResourceManager.GetString("TXT_KIGO_H", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＬＮ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIGO_L {
            get {
                return ResourceManager.GetString("TXT_KIGO_L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ≠（ノットイコール） に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIGO_NOT_EQUAL {
            get {
                return ResourceManager.GetString("TXT_KIGO_NOT_EQUAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＷＮ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIGO_W {
            get {
                return ResourceManager.GetString("TXT_KIGO_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   企業送り先 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIGYO_SAKI {
            get {
                return ResourceManager.GetString("TXT_KIGYO_SAKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   企業単価印字 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIGYO_TANKA_INJI {
            get {
                return ResourceManager.GetString("TXT_KIGYO_TANKA_INJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規定階層数 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIHONSEIKEI {
            get {
                return ResourceManager.GetString("TXT_KIHONSEIKEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準金額 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUN_KG {
            get {
                return ResourceManager.GetString("TXT_KIJUN_KG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準面積単価 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUN_MENSEKI_TANKA {
            get {
                return ResourceManager.GetString("TXT_KIJUN_MENSEKI_TANKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準スパン に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUN_SPAN {
            get {
                return ResourceManager.GetString("TXT_KIJUN_SPAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準数量計算式 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUN_SURYO_KEISAN_SHIKI {
            get {
                return ResourceManager.GetString("TXT_KIJUN_SURYO_KEISAN_SHIKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準数量単価 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUN_SURYO_TANKA {
            get {
                return ResourceManager.GetString("TXT_KIJUN_SURYO_TANKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準数量単価表示 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUN_SURYO_TANKA_HYOJI {
            get {
                return ResourceManager.GetString("TXT_KIJUN_SURYO_TANKA_HYOJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準単価 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUN_TANKA {
            get {
                return ResourceManager.GetString("TXT_KIJUN_TANKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準面積（輪切） に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUNMENSEKI_WA {
            get {
                return ResourceManager.GetString("TXT_KIJUNMENSEKI_WA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準数量 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUNSURYO {
            get {
                return ResourceManager.GetString("TXT_KIJUNSURYO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準数量計算式 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUNSURYO_MENSEKIKANSAN {
            get {
                return ResourceManager.GetString("TXT_KIJUNSURYO_MENSEKIKANSAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準単位 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUNSURYO_TANI {
            get {
                return ResourceManager.GetString("TXT_KIJUNSURYO_TANI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準単価 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUNSURYO_TANKA_HYOJI {
            get {
                return ResourceManager.GetString("TXT_KIJUNSURYO_TANKA_HYOJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準単価表示 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUNSURYO_TANKAHYOJI {
            get {
                return ResourceManager.GetString("TXT_KIJUNSURYO_TANKAHYOJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準数量（輪切） に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIJUNSURYO_WA {
            get {
                return ResourceManager.GetString("TXT_KIJUNSURYO_WA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機械 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKAI {
            get {
                return ResourceManager.GetString("TXT_KIKAI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   企画 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKAKU {
            get {
                return ResourceManager.GetString("TXT_KIKAKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   企画行グループ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKAKU_GYOU_GROUPING {
            get {
                return ResourceManager.GetString("TXT_KIKAKU_GYOU_GROUPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   企画254文字 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKAKU_OVER {
            get {
                return ResourceManager.GetString("TXT_KIKAKU_OVER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規格下桁 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKAKU_SHITA {
            get {
                return ResourceManager.GetString("TXT_KIKAKU_SHITA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規格上桁 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKAKU_UE {
            get {
                return ResourceManager.GetString("TXT_KIKAKU_UE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索期間開始日 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKAN_KAISHIBI {
            get {
                return ResourceManager.GetString("TXT_KIKAN_KAISHIBI", resourceCulture);
            }
        }
        
        /// <summary>
        ///  検索期間終了日 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKAN_SHURYOBI {
            get {
                return ResourceManager.GetString("TXT_KIKAN_SHURYOBI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKI {
            get {
                return ResourceManager.GetString("TXT_KIKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器(搬入) に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKI_HANYU {
            get {
                return ResourceManager.GetString("TXT_KIKI_HANYU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器(重量) に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKI_JYURYO {
            get {
                return ResourceManager.GetString("TXT_KIKI_JYURYO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器[名称] に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KIKI_NM {
            get {
                return ResourceManager.GetString("TXT_KIKI_NM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KINGAI_マスタ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAI_MST {
            get {
                return ResourceManager.GetString("TXT_KINGAI_MST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KINGAIマスタ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAI_MST_SHEET {
            get {
                return ResourceManager.GetString("TXT_KINGAI_MST_SHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金額 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAKU {
            get {
                return ResourceManager.GetString("TXT_KINGAKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金額印字 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAKU_INSATSU {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_INSATSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金額末尾記号 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAKU_MATSUBI_KIGO {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_MATSUBI_KIGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金額入力 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAKU_NYURYOKU {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_NYURYOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ＋－ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAKU_PLUSMINUS {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_PLUSMINUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   数量の入力を行います。 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAKU_SURYO_NYUROYOKU {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_SURYO_NYUROYOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金額入力時にもテンキー入力可 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAKU_TENYURYOKU {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_TENYURYOKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金額入力時にも単価入力時に数量欄がある場合には内訳を入力可能に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINGAKU_UCHIWAKE {
            get {
                return ResourceManager.GetString("TXT_KINGAKU_UCHIWAKE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金入札ツカ単印字 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINKAKURAN_TSUKATANI_INJI {
            get {
                return ResourceManager.GetString("TXT_KINKAKURAN_TSUKATANI_INJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機能番号 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINOU_NUM {
            get {
                return ResourceManager.GetString("TXT_KINOU_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機能番号（複数）1 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINOU_NUM_FUKU1 {
            get {
                return ResourceManager.GetString("TXT_KINOU_NUM_FUKU1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機能番号（複数）2 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINOU_NUM_FUKU2 {
            get {
                return ResourceManager.GetString("TXT_KINOU_NUM_FUKU2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機能番号（主） に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINOU_NUM_SHU {
            get {
                return ResourceManager.GetString("TXT_KINOU_NUM_SHU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   金額零な時は規格備考なし に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KINZERO_KIKAKUBIKONASHI {
            get {
                return ResourceManager.GetString("TXT_KINZERO_KIKAKUBIKONASHI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KISO {
            get {
                return ResourceManager.GetString("TXT_KISO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎箇所数 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KISO_KASHOSU {
            get {
                return ResourceManager.GetString("TXT_KISO_KASHOSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎寸法 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KISO_SUNPO {
            get {
                return ResourceManager.GetString("TXT_KISO_SUNPO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎体積 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KISO_TAISEKI {
            get {
                return ResourceManager.GetString("TXT_KISO_TAISEKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎単価 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KISO_TANKA {
            get {
                return ResourceManager.GetString("TXT_KISO_TANKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基礎型 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KISO_TYPE {
            get {
                return ResourceManager.GetString("TXT_KISO_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基本分類建設物別 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KISON_BUKEN {
            get {
                return ResourceManager.GetString("TXT_KISON_BUKEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コ に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KO {
            get {
                return ResourceManager.GetString("TXT_KO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   個別表示 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOBETSU {
            get {
                return ResourceManager.GetString("TXT_KOBETSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行範囲指定 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOBETSU_HANISHITEI {
            get {
                return ResourceManager.GetString("TXT_KOBETSU_HANISHITEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行指定 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOBETSU_SHITEI {
            get {
                return ResourceManager.GetString("TXT_KOBETSU_SHITEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   小形 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOGATA {
            get {
                return ResourceManager.GetString("TXT_KOGATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工費負担区分 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_BUGAKARI_SETTINGS {
            get {
                return ResourceManager.GetString("TXT_KOHI_BUGAKARI_SETTINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工費分間接費仮振替を行う際にのみ利用します。 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_BUGAKARI_SETTINGS_DESCRIPTION {
            get {
                return ResourceManager.GetString("TXT_KOHI_BUGAKARI_SETTINGS_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工費合計 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_GOKEI {
            get {
                return ResourceManager.GetString("TXT_KOHI_GOKEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費情報 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_INF {
            get {
                return ResourceManager.GetString("TXT_KOHI_INF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工費関連 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_KANREN {
            get {
                return ResourceManager.GetString("TXT_KOHI_KANREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費計 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_KEI {
            get {
                return ResourceManager.GetString("TXT_KOHI_KEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費計＋直接費total に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_KEI_1 {
            get {
                return ResourceManager.GetString("TXT_KOHI_KEI_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費計に対して掛け率でマイナスする。 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_KEI_2 {
            get {
                return ResourceManager.GetString("TXT_KOHI_KEI_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費計印字 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_KEISAN_PTN_1 {
            get {
                return ResourceManager.GetString("TXT_KOHI_KEISAN_PTN_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費計から合計しない に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_KEISAN_PTN_2 {
            get {
                return ResourceManager.GetString("TXT_KOHI_KEISAN_PTN_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費金額 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_KG {
            get {
                return ResourceManager.GetString("TXT_KOHI_KG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   端数整理計算結果 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_NM_1 {
            get {
                return ResourceManager.GetString("TXT_KOHI_NM_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事費×掛け率 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_NM_2 {
            get {
                return ResourceManager.GetString("TXT_KOHI_NM_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費区分 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_ROW {
            get {
                return ResourceManager.GetString("TXT_KOHI_ROW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公費種別 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOHI_SHUBETSU {
            get {
                return ResourceManager.GetString("TXT_KOHI_SHUBETSU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI {
            get {
                return ResourceManager.GetString("TXT_KOJI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事場所 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_BASHO {
            get {
                return ResourceManager.GetString("TXT_KOJI_BASHO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事原価 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_GENKA {
            get {
                return ResourceManager.GetString("TXT_KOJI_GENKA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事価格 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_KAKAKU {
            get {
                return ResourceManager.GetString("TXT_KOJI_KAKAKU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事価格記号 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_KAKAKU_KIGO {
            get {
                return ResourceManager.GetString("TXT_KOJI_KAKAKU_KIGO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事件名 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_KEN_MEI {
            get {
                return ResourceManager.GetString("TXT_KOJI_KEN_MEI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事件名備考 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_KEN_MEI_BIKO {
            get {
                return ResourceManager.GetString("TXT_KOJI_KEN_MEI_BIKO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事期間 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_KIKAN {
            get {
                return ResourceManager.GetString("TXT_KOJI_KIKAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事項目内容 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_KOMOKU_NAIYO {
            get {
                return ResourceManager.GetString("TXT_KOJI_KOMOKU_NAIYO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事区分 に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_KUBUN {
            get {
                return ResourceManager.GetString("TXT_KOJI_KUBUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   工事名   に類似した検索文字列を検索します。
        /// </summary>
        internal static string TXT_KOJI_NAME {
            get {
                return ResourceManager.GetString("TXT_KOJI_NAME", resourceCulture);
            }
        }
    }
}
