namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    // No file shows these codes: the function and role codes are named after the constant, the
    // permission items numbered after their permission number (number * 10 + 1 view, + 2 edit).

    /// <summary>
    /// 機能番号 (権限取得パラメータ WsKengenMultiSelect.KinoNo)
    /// </summary>
    public static class FunctionNo
    {
        /// <summary>機能13 (建物情報・評価)</summary>
        public const string F13 = "F13";
    }

    /// <summary>
    /// 権限種別 (WsKengenMultiSelect.Role, KengenInf.ROLENO)
    /// </summary>
    public static class RoleNo
    {
        /// <summary>閲覧</summary>
        public const string VIEW = "VIEW";
        /// <summary>編集</summary>
        public const string EDIT = "EDIT";
    }

    /// <summary>
    /// 権限202の項目
    /// </summary>
    public static class Role202
    {
        /// <summary>閲覧</summary>
        public const long View202 = 2021;
        /// <summary>編集</summary>
        public const long Edit202 = 2022;
    }

    /// <summary>
    /// 権限214の項目 (建物情報画面)
    /// </summary>
    public static class Role214
    {
        /// <summary>閲覧</summary>
        public const long View214 = 2141;
    }

    /// <summary>
    /// 権限215の項目 (業態単位情報編集ボタン)
    /// </summary>
    public static class Role215
    {
        /// <summary>閲覧</summary>
        public const long View215 = 2151;
        /// <summary>編集</summary>
        public const long Edit215 = 2152;
    }

    /// <summary>
    /// 画面部品番号
    /// </summary>
    public static class PARTS_COMMON
    {
        /// <summary>案件・部単位編集 (C010_010 から開く編集)</summary>
        public const string PARTNO_C101011 = "C101011";
    }

    /// <summary>
    /// 部単位検索モードの定数
    /// </summary>
    public static class KOujConstant
    {
        /// <summary>案件切替時に部単位へ直接移動するモード</summary>
        public const int BUKEN_KEN_MODE_YETA_CHANGE_GOTO_BUKEN = 1;
    }
}
