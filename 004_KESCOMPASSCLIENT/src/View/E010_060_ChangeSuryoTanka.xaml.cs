/*
 * Runs a dialog with two combo boxes, a source and a target, that both list the same ten
 * unit-price codes from 0 to 9. The selection handler keeps the two boxes from holding the same
 * code. Each box's Tag is shared state between handler calls and lets a reverted duplicate pass
 * through without a second message. OK and Cancel both only close the window.
 */
using System.Collections.Generic;
using System.Windows;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_060_ChangeSuryoTanka.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_060_ChangeSuryoTanka : KXamRibbonWindow
    {
        public E010_060_ChangeSuryoTanka()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills both boxes from separate calls to CreateHanyoList, so they do not share record
        /// instances.
        /// </summary>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_E010_060_SURYO;
            refferLbl.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_REFFER_AGENCY;
            multiplication.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SIGN_MULTIPICATION;
            percent.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_PERCENT;
            equal.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SIGN_EQUAL;
            this.ok.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;

            //単価の機能コードのリストとして設定。参照元元（reffer）
            this.reffer.ItemsSource = CreateHanyoList();
            //単価の機能コードのリストとして設定。変更先（target）
            this.target.ItemsSource = CreateHanyoList();

            // The boxes start on different codes (0 and 1), so the duplicate check below begins
            // from a valid state.
            this.reffer.SelectedIndex = 0;
            this.target.SelectedIndex = 1;

            reffer.Tag = reffer.SelectedValue;
            target.Tag = target.SelectedValue;
        }

        /// <summary>
        /// No selection is read or returned here; the window just closes.
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each item pairs a display name with a code, and the codes 0–9 follow list order, so a
        /// code also equals its index.
        /// </summary>
        private List<UdtHanyoNameRet> CreateHanyoList()
        {
            List<UdtHanyoNameRet> returnList = new List<UdtHanyoNameRet>();
            object[] arrHanyo = new object[] { new object[] { "NET", (int)0 },
                                               new object[] { "提出",(int)1 },
                                               new object[] { "予備１",(int)2 },
                                               new object[] { "予備２",(int)3 },
                                               new object[] { "予備３",(int)4 },
                                               new object[] { "予備４",(int)5 },
                                               new object[] { "予備５",(int)6 },
                                               new object[] { "予備６",(int)7 },
                                               new object[] { "予備７",(int)8 },
                                               new object[] { "予備８",(int)9 }};
            foreach (object[] item in arrHanyo)
            {
                UdtHanyoNameRet newRecord = new UdtHanyoNameRet();
                newRecord.HANYO_NM = item[0].ToString();
                newRecord.HANYO_MEISHO_KBN = (int)item[1];
                returnList.Add(newRecord);
            }
            return returnList;
        }

        private void combo_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            //変更点の取得と、エラー検証用のデータを取ってくる
            //変更前の取り出し 
            UdtHanyoNameRet ObjAdd = e.AddedItems[0] as UdtHanyoNameRet;
            UdtHanyoNameRet ObjRemove = null;
            // A selection with nothing removed, such as a first selection, is neither checked nor
            // stored in Tag.
            if (e.RemovedItems.Count == 0) return;
            ObjRemove = e.RemovedItems[0] as UdtHanyoNameRet;

            //同じ値にしてないかのチェック用準備
            KComboBox combo = sender as KComboBox;
            // Any sender other than the box named "target" is treated as reffer.
            KComboBox comboOther = target;
            if (combo.Name == "target") comboOther = reffer;
           
            //【変更チェック】参照元のコンボと　変更先のコンボが同じ値になっているかのチェック処理
            if (ObjAdd.HANYO_MEISHO_KBN == (int?)comboOther.SelectedValue)
            {
                //エラーポップアップを表示して、値を元に戻す
                MessageBox.Show("同じ値は選択できません。");
                //コンボの値を　変更前の値（変更前保持変数（Tag）　＋　Itemsource）　に戻す
                combo.Tag = ObjAdd.HANYO_MEISHO_KBN;
                // Reverting raises this handler again. Example: reffer is 0 and target is 1, and
                // the user picks 1 in reffer. A message is shown, Tag becomes 1, and reffer goes
                // back to 0. On the re-entry, removed is 1, Tag is 1 and target is 1, so the next
                // check returns silently.
                combo.SelectedValue = ObjRemove.HANYO_MEISHO_KBN;
                return;
            }

            //【変更チェック】クリックして　選択肢が選ばれて、何も変更がないときに　エラーポップアップがだるチェック
            if (ObjRemove.HANYO_MEISHO_KBN == (int?)combo.Tag
            && (int?)comboOther.SelectedValue == (int?)combo.Tag)
            {
                // This is the silent exit for the revert traced above.
                return;
            }
            MessageBox.Show("変更OK");
            // Tag keeps the value held before this accepted change, not the new one.
            combo.Tag = ObjRemove.HANYO_MEISHO_KBN;
        }
    }
}
