using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 権限ユーティリティクラス
    /// </summary>
    public static class KengenUtility
    {
        /// <summary>
        /// オプションコード取得
        /// </summary>
        /// <returns>起動時にオプションファイルから読み込んだオプションコード</returns>
        public static int GetOptionCode()
        {
            return (int)((App)Application.Current).OptionCode;
        }

        /// <summary>
        /// 物件管理権限の有無
        /// </summary>
        /// <returns>ログインユーザーの権限区分が管理の場合 true</returns>
        public static bool HasBukenManage()
        {
            return isKanri();
        }

        /// <summary>
        /// マスタ管理権限の有無
        /// </summary>
        /// <returns>ログインユーザーの権限区分が管理の場合 true</returns>
        public static bool HasMasterManage()
        {
            return isKanri();
        }

        /// <summary>
        /// 物件管理権限とマスタ管理権限の両方の有無
        /// </summary>
        /// <returns>両方の権限がある場合 true</returns>
        public static bool HasBukenAndMasterManage()
        {
            return HasBukenManage() && HasMasterManage();
        }

        /// <summary>
        /// プロジェクト個別フォルダの参照権限の有無
        /// </summary>
        /// <returns>ログインユーザーの権限区分が管理の場合 true</returns>
        public static bool HasPrjKobetsuView()
        {
            return isKanri();
        }

        /// <summary>
        /// プロジェクト個別フォルダの編集権限の有無
        /// </summary>
        /// <returns>ログインユーザーの権限区分が管理の場合 true</returns>
        public static bool HasPrjKobetsuEdit()
        {
            return isKanri();
        }

        /// <summary>
        /// 物件個別フォルダの編集権限の有無
        /// </summary>
        /// <returns>ログインユーザーの権限区分が管理の場合 true</returns>
        public static bool HasBukenKobetsuEdit()
        {
            return isKanri();
        }

        /// <summary>
        /// ログインユーザーの権限区分が管理 (CategoryConstant.KENGEN_KBN_1) かどうか。
        /// ログイン前 (ログイン情報なし) は権限なし。
        /// </summary>
        private static bool isKanri()
        {
            VmLogin loginInfo = (Application.Current as App)?.loginInfo;
            return loginInfo != null && loginInfo.kengenKbn == CategoryConstant.KENGEN_KBN_1;
        }
    }
}
