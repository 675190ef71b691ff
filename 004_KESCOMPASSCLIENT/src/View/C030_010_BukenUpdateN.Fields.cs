using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 総括表編集画面のタブ番号と表示の初期化
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        /// <summary>
        /// 1タブ目からの番号 (kojiGaiyo の TabItem の並び: 0 案件概要 ... 6 工程)
        /// </summary>
        private enum FRIST_TAB_INDEX
        {
            ANKEN_GAIYO = 0,
            TSUKO_KOJI = 4,
            KOUTEITITI = 6,
        }

        /// <summary>2タブ目</summary>
        private enum SECOND_TAB_INDEX
        {
            SYUTSURYOKU = 1,
        }

        /// <summary>3タブ目</summary>
        private enum THIRD_TAB_INDEX
        {
            SANTEIMENSEKI = 2,
        }

        /// <summary>4タブ目</summary>
        private enum FORTH_TAB_INDEX
        {
            SANTEIMENSEKI = 3,
        }

        /// <summary>5タブ目</summary>
        private enum FIFTH_TAB_INDEX
        {
            TSUKO_KOJI = 4,
        }

        /// <summary>6タブ目</summary>
        private enum GYOSHA_TAB_INDEX
        {
            GYOSHA = 5,
        }

        /// <summary>7タブ目</summary>
        private enum KOUTEITITYI_TAB_INDEX
        {
            KOUTEITITI = 6,
        }

        /// <summary>最初のタブの番号</summary>
        private int MIN_TAB_ITEM_INDEX = 0;

        /// <summary>ログインユーザーと物件担当者が異なる時 true (保存後に確かめる)</summary>
        private bool isLoginUserFlg;

        /// <summary>
        /// 表示の初期化: 選択肢を読み、編集する情報を画面に結び付け、排他状態を反映する
        /// </summary>
        private async void initDisp()
        {
            if (!await getCombData())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            this.bukenUpdate.DataContext = pjBkKbn == PJ_BK_KBN.PROJECT ? projectInf : bukenInf;
            // A building lists the master generations of its branch and estimate standard (selectMasterSedai).
            if (pjBkKbn == PJ_BK_KBN.BUKEN) await setSedaiKanriListAsync();
            // Edits mark the record changed and fill the values that follow them.
            if (pjBkKbn == PJ_BK_KBN.PROJECT) projectInf.PropertyChanged += projectInf_PropertyChanged; else bukenInf.PropertyChanged += bukenInf_PropertyChanged;
            setHaitaState();
        }
    }
}
