namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 見積システム共通の定数
    /// </summary>
    public class EsCommonConstant
    {
        /// <summary>
        /// プロジェクト・物件検索の要求区分 (WsSearchProjectBuken.YokyuKbn)
        /// </summary>
        public enum YOKYU_KBN
        {
            /// <summary>既定</summary>
            DEFAULT,
            /// <summary>初期表示</summary>
            INIT,
            /// <summary>表示</summary>
            HYOJI,
            /// <summary>検索</summary>
            KENSAKU,
            /// <summary>検索</summary>
            SEARCH,
            /// <summary>選択</summary>
            SELECT,
            /// <summary>プロジェクト</summary>
            PROJECT,
            /// <summary>プロジェクト</summary>
            Project,
            /// <summary>物件</summary>
            BUKEN,
            /// <summary>物件のみ</summary>
            BUKEN_OLY,
            /// <summary>物件読込</summary>
            BUKEN_LOAD,
            /// <summary>工事</summary>
            KOJI,
            /// <summary>ゴミ箱の削除</summary>
            DELETE_TRASH,
            /// <summary>概要分析比較</summary>
            GAIYO_BUNSEKI_HIKAKU,
        }

        /// <summary>
        /// 物件の読込モード (WsSearchProjectBuken.BukenLoadMode)
        /// </summary>
        public enum BUKENLOAD_MODE
        {
            /// <summary>既定</summary>
            DEFAULT,
            /// <summary>通常</summary>
            NORMAL,
            /// <summary>読込なし</summary>
            OFF,
            /// <summary>1件</summary>
            ONE,
            /// <summary>プロジェクトのみ</summary>
            ONLYPROJECT,
            /// <summary>受注</summary>
            JUCHU,
            /// <summary>追加</summary>
            ADDITIONAL,
            /// <summary>全件</summary>
            ALL,
            /// <summary>全件読込</summary>
            ALLLOAD,
            /// <summary>全体</summary>
            ENTIRE,
            /// <summary>既定2</summary>
            DEFAULT2,
            /// <summary>連携対象外</summary>
            NOT_ELTABEX,
        }

        /// <summary>
        /// ファイルアップロードの結果
        /// </summary>
        public enum FILE_UPLOAD_RESULT
        {
            /// <summary>成功</summary>
            SUCCESS,
            /// <summary>成功</summary>
            Success = SUCCESS,
            /// <summary>正常</summary>
            NORMAL = SUCCESS,
            /// <summary>警告</summary>
            WARNING,
            /// <summary>エラー</summary>
            ERROR,
            /// <summary>失敗</summary>
            FAILED,
            /// <summary>キャンセル</summary>
            CANCEL,
            /// <summary>サイズ超過</summary>
            EXCEED_SIZE,
            /// <summary>サイズ超過</summary>
            SIZE_OVER,
            /// <summary>サイズ超過</summary>
            FileSizeOver,
            /// <summary>フォルダ異常</summary>
            FolderError,
        }

        /// <summary>
        /// パスワード変更の結果
        /// </summary>
        public enum PASS_CHANGE_RESULT
        {
            /// <summary>成功</summary>
            SUCCESS,
            /// <summary>現在のパスワードの誤り</summary>
            WRONG_PASSWORD,
            /// <summary>新しいパスワードと確認入力の不一致</summary>
            UNMATCH_NEW_PASSWORD,
            /// <summary>現在と同じパスワード</summary>
            SAME_PASSWORD,
        }

        /// <summary>
        /// システム区分 (App.SystemType と比べる値: ApplicationConstant.SYSTEM_TYPE と同じ)
        /// </summary>
        public enum SYSTEM_FLG
        {
            /// <summary>COMPASS</summary>
            CP = ApplicationConstant.SYSTEM_TYPE.CP,
            /// <summary>ESCORT</summary>
            ES = ApplicationConstant.SYSTEM_TYPE.ES,
        }

        /// <summary>
        /// システム種別 (App.SystemType に入れる値: ApplicationConstant.SYSTEM_TYPE と同じ)
        /// </summary>
        public enum SYSTEM_TYPE
        {
            /// <summary>COMPASS</summary>
            COMPASS = ApplicationConstant.SYSTEM_TYPE.CP,
            /// <summary>ESCORT</summary>
            ESCORT = ApplicationConstant.SYSTEM_TYPE.ES,
        }

        /// <summary>
        /// 見積データ入力
        /// </summary>
        public static class EsgaDataInput
        {
            /// <summary>
            /// 表示形式 (見積画面の ViewType のうち、明細の主行が枝番 0 の 0 と 1)
            /// </summary>
            public enum ViewType
            {
                /// <summary>内訳表示</summary>
                ViewUchiwake = 0,
                /// <summary>内訳表示（クリックで開いたもの）</summary>
                ViewUchiwakeClick = 1,
            }
        }
    }
}
