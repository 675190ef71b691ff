namespace K_ESCOMPASS_CLIENT.View {
    using K_ESCOMPASS_CLIENT_LIB.Constant;

    /// <summary>
    /// 式き物ウインドウクラス: the codes the window compares and sends
    /// </summary>
    public partial class E020_010_Ishikimono {
        /// <summary>
        /// 画面遷移モード: the display mode the one-lump-item command hands the window
        /// (E010_010_Ishikimono: 1 for the command that runs the calculation at once and locks the
        /// estimate screen meanwhile, 0 for the one that opens the dialog for the user).
        /// </summary>
        private enum EkenTransitionMode {
            Automatic = 1,
        }

        /// <summary>
        /// 確認ダイアログの選択結果: the modeRet of the duplicate-row and insert-row dialogs
        /// (E020_011/E020_012 set 1 on OK and 0 on cancel).
        /// </summary>
        private enum ExecCheckRadioKbn {
            Cancel = 0,
            ok = 1,
        }

        /// <summary>
        /// 汎用名称カテゴリ: the name-list categories the window asks for.
        /// </summary>
        private enum HANYO_KBN_CD {
            /// <summary>元提区分</summary>
            HANYO_KBN_1 = CategoryConstant.MOTO_TEI_KBN,
            /// <summary>ソート条件区分</summary>
            HANYO_KBN_1090 = CategoryConstant.SORT_JOKEN_KBN,
        }

        /// <summary>
        /// 第1ソート項目: the sort-item codes (name-list numbers of category 1090) the first sort
        /// combo selects.
        /// </summary>
        private enum ORD_1_CD {
            ORD_7 = 7,
        }

        /// <summary>
        /// 第2ソート項目: the sort-item codes the second sort combo selects.
        /// </summary>
        private enum ORD_2_CD {
            ORD_1 = 1,
        }

        /// <summary>
        /// 待ち時間(ミリ秒)
        /// </summary>
        private enum Timeout {
            TIMEOUT_1SEC = 1000,
        }
    }
}
