/*
 * Checks and edits the project or property data held by the update window, switching between
 * projectInf and bukenInf by pjBkKbn. chkHisu loads a saved settings list from application
 * settings, reads each required item's property by reflection and stops at the first null value
 * with a message box. isChkDate validates three date boxes in year, month, day order and focuses
 * the first bad one. The two click handlers open the C030_011 dialog modally and copy its
 * SelectStr into a SOKATSU_ field. The focus handler clears text selection.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_CLIENT_CUSTOM;
using System.Net.Http;
using System.Net.Http.Headers;
using K_ESCOMPASS_CLIENT.Properties;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// ★共通メソッド
        ///  入力必須項目のチェック
        /// </summary>
        private bool chkHisu()
        {
            // Stays true when the setting is blank, cannot be deserialized, or has no item with
            // InputHisu set, so in all those cases validation passes.
            var returnVal = true;

            // ローカルファイルから前項目で入力必須の項目を出力する設定を取得する
            ObservableCollection<VmKojiGaiyoSokatsuHyoSetei> beforeSetteiList = null;
            var beforeSetteiStr = Settings.Default.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST;
            if (!string.IsNullOrWhiteSpace(beforeSetteiStr))
            {
                try
                {
                    // Any deserialization exception is swallowed, leaving beforeSetteiList null so
                    // the required-item check is skipped entirely.
                    beforeSetteiList = XmlSerializerUtility.StringToInstance<ObservableCollection<VmKojiGaiyoSokatsuHyoSetei>>(beforeSetteiStr);
                }
                catch
                {
                }
            }

            // 取得した設定内から入力必須のものだけを抽出し、物件情報もしくはプロジェクト情報から入力されているかを確認する
            if (beforeSetteiList != null)
            {
                // The loop below runs only when at least one item has InputHisu set.
                if (beforeSetteiList.Where(x => x.InputHisu).Count() > 0)
                {
                    string msg = null;

                    foreach (var item in beforeSetteiList.Where(x => x.InputHisu))
                    {
                        // udt is an empty instance used only inside the GetPropertyName lambdas,
                        // turning property references into name strings that are compared against
                        // ItemButsuriName.
                        var udt = new UdtBukenInf();
                        // By default the property is looked up on UdtBukenInf by the stored name;
                        // project mode below may replace it with a UdtProjectInf property.
                        var ppti = typeof(UdtBukenInf).GetProperty(item.ItemButsuriName);

                        // プロジェクトの場合は各項目名を変更する
                        if (pjBkKbn == PJ_BK_KBN.PROJECT)
                        {
                            // For a project these four items are not checked at all; continue
                            // moves on to the next required item.
                            if (item.ItemButsuriName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SOKATSU_SHISHA_NM)
                                || item.ItemButsuriName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SOKATSU_SHITEN_NM)
                                || item.ItemButsuriName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.BUKEN_NM_2)
                                || item.ItemButsuriName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MITSUMORIKI_KBN)
                               )
                            {
                                continue;
                            }
                            else if (item.ItemButsuriName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.BUKEN_NM_1))
                            {
                                // BUKEN_NM_1 is checked against the project's PROJECT_NM, and
                                // ItemName is rewritten so the message shows the project caption
                                // instead of the original label.
                                ppti = typeof(UdtProjectInf).GetProperty(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => this.projectInf.PROJECT_NM));
                                item.ItemName = string.Format(Resource.Display.SOKATSUHYO_PROJECT_NM, CaptionChangeUtility.PJ_BUKEN_txt_Project);
                            }
                            else if (item.ItemButsuriName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.MITSUMORICODE_TXT))
                            {
                                // MITSUMORICODE_TXT likewise maps to PROJECTCODE_TXT with a
                                // project-code caption.
                                ppti = typeof(UdtProjectInf).GetProperty(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => this.projectInf.PROJECTCODE_TXT));
                                item.ItemName = string.Format(Resource.Display.SOKATSUHYO_PROJECT_CD, CaptionChangeUtility.PJ_BUKEN_txt_Project);
                            }
                            else
                            {
                                // Any other item is assumed to exist on UdtProjectInf under the
                                // same name.
                                ppti = typeof(UdtProjectInf).GetProperty(item.ItemButsuriName);
                            }
                        }

                        // If pjBkKbn is neither PROJECT nor BUKEN, no value is read and msg stays
                        // null.
                        switch (pjBkKbn)
                        {
                            case PJ_BK_KBN.PROJECT:
                                var projectValue = ppti.GetValue(projectInf);
                                // Only null counts as missing; an empty string or zero value
                                // passes.
                                if (projectValue == null)
                                {
                                    msg = string.Format(Resource.Message.WC030_005, item.ItemName);
                                }
                                break;
                            case PJ_BK_KBN.BUKEN:
                                var bukenValue = ppti.GetValue(bukenInf);
                                if (bukenValue == null)
                                {
                                    msg = string.Format(Resource.Message.WC030_005, item.ItemName);
                                }
                                break;
                        }

                        // msg is set only on a missing value, so the first missing item shows one
                        // message, sets the result to false and ends the loop; later items are not
                        // checked.
                        if (msg != null)
                        {
                            MessageBox.Show(this, msg, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);
                            returnVal = false;
                            break;
                        }
                    }
                }
            }

            return returnVal;
        }

        /// <summary>
        /// 日付入力チェック
        /// </summary>
        /// <param name="day"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns>true:正常、false:異常</returns>
        private bool isChkDate(KYearTextBox year, KMonthTextBox month, KDayTextBox day)
        {
            string date = string.Empty;

            // 年チェック
            if (!year.CheckValue())
            {
                // Each box's own CheckValue runs first; the first failing box receives focus and
                // false is returned without checking the rest.
                year.Focus();
                return false;
            }

            // 月チェック
            if (!month.CheckValue())
            {
                month.Focus();
                return false;
            }

            // 日チェック
            if (!day.CheckValue())
            {
                day.Focus();
                return false;
            }

            // 入力があった場合
            if (year.Text != string.Empty && month.Text != string.Empty && day.Text != string.Empty)
            {
                // Only when all three boxes are non-empty are they joined with the TXT_SIGN_SLASH
                // resource and parsed; a partly filled date passes as long as each box's own check
                // succeeded.
                date = year.Text + Resource.Display.TXT_SIGN_SLASH + month.Text + Resource.Display.TXT_SIGN_SLASH + day.Text;

                DateTime testDt;
                // TryParse uses the current culture; an impossible combination such as month 2
                // with day 30 fails here.
                if (!DateTime.TryParse(date, out testDt))
                {
                    // On a parse failure focus goes to the year box, not the day box.
                    year.Focus();
                    return false;
                }
            }
            return true;
        }

        #region 独自処理
        /// <summary>
        /// 見積情報の支払条件参照・修正ボタン押下時の処理
        /// </summary>
        private void mstSansho_Click(object sender, RoutedEventArgs e)
        {
            // The dialog is set up in reference mode with kind 1 and the ideographic comma as
            // JoinStr; the result is read back from the same view model object.
            VmBunshoMasterRefAndEdit testVM = new VmBunshoMasterRefAndEdit();
            testVM.WindowTitle = Resource.Display.TXT_SHIHARAI_JOKEN;
            testVM.RefFlg = true;
            testVM.TargetBunshoShubetsuKbn = 1;
            testVM.JoinStr = "、";
            C030_011_BunshoMasterRefAndEdit testWin = new C030_011_BunshoMasterRefAndEdit(testVM);
            testWin.Owner = this;
            testWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the dialog closes, so SelectStr is read only after the user
            // finishes.
            testWin.ShowDialog();

            // A blank or whitespace selection leaves the existing SOKATSU_SHIHARAIJOKEN value
            // unchanged.
            if (!string.IsNullOrWhiteSpace(testVM.SelectStr))
            {
                switch (pjBkKbn)
                {
                    case PJ_BK_KBN.PROJECT:
                        this.projectInf.SOKATSU_SHIHARAIJOKEN = testVM.SelectStr;
                        break;
                    case PJ_BK_KBN.BUKEN:
                        this.bukenInf.SOKATSU_SHIHARAIJOKEN = testVM.SelectStr;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 見積情報の別途工事参照・修正ボタン押下時の処理
        /// </summary>
        private void mstSansho2_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as mstSansho_Click but with kind 2 and a different title, writing into
            // SOKATSU_BETOKOJI instead.
            VmBunshoMasterRefAndEdit testVM = new VmBunshoMasterRefAndEdit();
            testVM.WindowTitle = Resource.Display.TXT_BETO_KOJI;
            testVM.RefFlg = true;
            testVM.TargetBunshoShubetsuKbn = 2;
            testVM.JoinStr = "、";
            C030_011_BunshoMasterRefAndEdit testWin = new C030_011_BunshoMasterRefAndEdit(testVM);
            testWin.Owner = this;
            testWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            testWin.ShowDialog();

            // A blank or whitespace selection leaves the existing SOKATSU_BETOKOJI value
            // unchanged.
            if (!string.IsNullOrWhiteSpace(testVM.SelectStr))
            {
                switch (pjBkKbn)
                {
                    case PJ_BK_KBN.PROJECT:
                        this.projectInf.SOKATSU_BETOKOJI = testVM.SelectStr;
                        break;
                    case PJ_BK_KBN.BUKEN:
                        this.bukenInf.SOKATSU_BETOKOJI = testVM.SelectStr;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 工事概要フォーカス取得
        /// </summary>
        private void kojiGaiyo_GotFocus(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource != null)
            {
                // Only a TextBox that is the original source of the focus event is affected;
                // setting SelectionLength to 0 removes any highlighted text, so the existing text
                // is not selected when focus arrives.
                if (e.OriginalSource is TextBox)
                {
                    ((TextBox) e.OriginalSource).SelectionLength = 0;
                }
            }
        }
        #endregion

    }
}
