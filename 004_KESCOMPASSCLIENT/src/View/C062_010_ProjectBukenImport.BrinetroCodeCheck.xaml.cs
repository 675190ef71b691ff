/*
 * Checks one imported project/buken row in two async methods that share the same three stages.
 * First, DALRIVO_common.checkPjBuken runs a pattern check, and a failure shows errorCd as a
 * warning. Next, an awaited row-update step runs. Last, a switch on this.checkResult.DATACHECK_KBN
 * rejects the row on Error or Recorded. Each method returns false at the first stage that fails,
 * and both share the window's errorCd and checkResult fields.
 */
using System;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// PROプロジェクト物件取り込み画面
    /// </summary>
    public partial class C062_010_ProjectBukenImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        public enum IMP_EXP_SEL_MODE
        {
            IMPORT,
            EXPORT
        }
        private enum COLUMN_KBN
        {
            SHITEN,
            MITSUMORIKI,
        }
        /// <summary>
        /// 物件マスタとの物件コードのチェックを行う
        /// </summary>
        /// <returns>チェック結果 True:OK False:NG</returns>
        private async Task<bool> IsChkBukenCodeAsync_Brinetro(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf bukenItem)
        {

            //正規表現チェック
            if (DALRIVO_common.checkPjBuken(1, bukenItem.MITSUMORICODE_TXT, bukenItem.BUKEN_NM_1, ref errorCd) == false)
            {
                // errorCd goes to checkPjBuken by ref, so this dialog shows whatever text that
                // call left in it.
                MessageBox.Show(this.errorCd, Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // checkResult is read only after this awaited call returns, so the switch below sees
            // the state current at that point. A false here ends the check without a dialog from
            // this method.
            if (await this.UpdateRowIfNecRow(bukenItem) == false)
            {
                //NG
                return false;
            }

            //IO
            switch ((K_ESCOMPASS_COMMON_LIB.DataObject.BaseType.UserBase.ChkRecorded?)this.checkResult.DATACHECK_KBN)
            {
                case K_ESCOMPASS_COMMON_LIB.DataObject.BaseType.UserBase.ChkRecorded.Error:
                    MessageBox.Show("物件コードは、数字または英字を入力してください。", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                // Error and Recorded both reject the row and show a warning. Only those two values
                // block it.
                case K_ESCOMPASS_COMMON_LIB.DataObject.BaseType.UserBase.ChkRecorded.Recorded:
                    MessageBox.Show(string.Format(Message.WC030_002, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                // NoRecord and default both fall through to true. The cast is to a nullable enum,
                // so a null DATACHECK_KBN or any unlisted value lands in default and also passes.
                case K_ESCOMPASS_COMMON_LIB.DataObject.BaseType.UserBase.ChkRecorded.NoRecord:
                    break;
                default:
                    break;
            }
                return true;
        }


        /// <summary>
        /// プロジェクトマスタ	ユーザーコードのチェックを行う
        /// </summary>
        /// <returns>チェック結果 True:OK False:NG</returns>
        private async Task<bool> IsChkProjectCodeAsync_Brinetro(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOProjectBukenInf projectItem)
        {

            //正規表現チェック
            if (DALRIVO_common.checkPjBuken(0, projectItem.PROJECTCODE_TXT, projectItem.PROJECT_NM, ref errorCd) == false)
            {
                // This is the same pattern check as the buken path, but it passes 0 with the
                // project code and name instead of 1 with the estimate code and buken name.
                MessageBox.Show(this.errorCd, Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // UpdateRowIfPJCode replaces UpdateRowIfNecRow here. The order of stages and their
            // outcomes otherwise match the buken check.
            if (await this.UpdateRowIfPJCode(projectItem) == false)
            {
                //NG
                return false;
            }

            //IO
            switch ((K_ESCOMPASS_COMMON_LIB.DataObject.BaseType.UserBase.ChkRecorded?)this.checkResult.DATACHECK_KBN)
            {
                case K_ESCOMPASS_COMMON_LIB.DataObject.BaseType.UserBase.ChkRecorded.Error:
                    MessageBox.Show("物件コードは、数字または英字を入力してください。", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                case K_ESCOMPASS_COMMON_LIB.DataObject.BaseType.UserBase.ChkRecorded.Recorded:
                    MessageBox.Show(string.Format(Message.WC030_002, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                // As in the buken check, NoRecord, null and any unlisted value all reach true.
                case K_ESCOMPASS_COMMON_LIB.DataObject.BaseType.UserBase.ChkRecorded.NoRecord:
                    break;
                default:
                    break;
            }
            return true;
        }
    }
}
