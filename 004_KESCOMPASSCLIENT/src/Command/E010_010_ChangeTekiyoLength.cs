/*
 * Changes the estimate's summary character-count category and saves it to the server. The
 * constructor records the category currently held in the window's view model. Execute first calls
 * SetHaitaAsync on the active panel, then sends a deep copy of BukenSetei with the new category to
 * UpsertBukenSeteiData. The view model takes the new value only when the service reports SUCCESS;
 * otherwise it gets the recorded value back. When the panel's IsHaitaOn is set, SetHaitaAsync is
 * called again for the current tree node.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using System.Windows.Input;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Command
{
    public class E010_010_ChangeTekiyoLength : ICommand
    {
        public E010_010_InputMitsumori Win { get; set; }
        // 適用文字数区分変更前の値
        private int? BEFORE_TEKIYO_MOJISU_KBN { get; set; }

        /// <summary>
        /// The previous value is read once, here. It stays null if BukenSetei does not exist yet
        /// when the command is built.
        /// </summary>
        public E010_010_ChangeTekiyoLength(E010_010_InputMitsumori win)
        {
            this.Win = win;
            if(Win.MitViewModel.BukenSetei == null)
            {
                this.BEFORE_TEKIYO_MOJISU_KBN = null;
            }
            else
            {
                this.BEFORE_TEKIYO_MOJISU_KBN = Win.MitViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Requires an active panel that is enabled and editable and is not in the middle of a tree
        /// change.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }

            if (Win.ActivePanel.IsEnabled == false || Win.ActivePanel.CanEdit == false || Win.ActivePanel.IsTreeChanging == true)
            {
                return false;
            }

            return true;

        }

        public async void Execute(object parameter)
        {
            // 文字数区分
            var mojisuKbn = parameter as E010_MitsumoriCommon.MOJISU?;
            // Any parameter that is not a boxed MOJISU makes the as-cast give null, so the command
            // ends without calling the server.
            if (mojisuKbn == null)
            {
                // 何もしない
                return;
            }
            var activePanel = Win.ActivePanel;

            var isHaita = await activePanel.SetHaitaAsync(null, null, false);
            // When SetHaitaAsync returns false, the view model gets back the value from
            // construction or from the last successful save.
            if (isHaita == false)
            {
                Win.MitViewModel.BukenSetei.TEKIYO_MOJISU_KBN = this.BEFORE_TEKIYO_MOJISU_KBN;
                // 何もしない
                return;
            }

            // The request is built from a deep copy, so the bound view model is left unchanged
            // until the server accepts the change.
            UdtIOBukenSetei bukenSetei = CommonUtility.DeepCopy(Win.MitViewModel.BukenSetei);
            bukenSetei.TEKIYO_MOJISU_KBN = (int)mojisuKbn.Value;

            // プロキシ作成
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync(Win, "E010_Mitsumori.svc/UpsertBukenSeteiData", bukenSetei);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string does not name a member of
            // E010_UPSERT_BUKEN_SETEI.
            if ((ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI), status)
                != ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI.SUCCESS)
            {
                // エラー時は元の値に戻す
                MessageBox.Show(Win, Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                Win.MitViewModel.BukenSetei.TEKIYO_MOJISU_KBN = this.BEFORE_TEKIYO_MOJISU_KBN;
            }
            else
            {
                Win.MitViewModel.BukenSetei.TEKIYO_MOJISU_KBN = (int)mojisuKbn.Value;
                // The recorded value moves forward only after a successful save, so a later
                // failure reverts to this value.
                this.BEFORE_TEKIYO_MOJISU_KBN = Win.MitViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
            }
            // 適用文字数が変更された場合、該当明細ビュー、明細ビューを再表示する。
            if (activePanel.IsHaitaOn == true)
            {
                // The current node's UCHIWAKE_NO is passed as both the start and end argument.
                var uchiwakeNo = activePanel.CurrentNode.Tree.UCHIWAKE_NO;
                await activePanel.SetHaitaAsync(uchiwakeNo, uchiwakeNo, false);
            }

        }
    }
}
