/*
 * Validates one year/month/day group of text boxes and turns it into an optional date. Missing
 * parts are filled in and written back into the boxes: with fromFlg set they become the first
 * month and day, otherwise the last. The parts are then joined with Display.TXT_SIGN_SLASH and
 * parsed with DateTime.TryParse. Any failure shows the EZ999_002 warning, moves focus to a box to
 * correct, and returns false with a null date.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common;
using System.Windows.Documents.Serialization;
using Forms = System.Windows.Forms;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C090_010_ProjectBukenKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C090_010_ProjectBukenKensaku : KXamRibbonWindow
    {
        /// <summary>
        /// 年月日チェックを行う
        /// </summary>
        /// <returns></returns>
        private bool CheckDateTime_Brinetro(KYearTextBox year, KMonthTextBox month, KDayTextBox day, bool fromFlg, out DateTime? nengapiToDt)
        {
            // ret stays false until a success path sets it, so every early return reports failure.
            String nengapi;
            DateTime nengapiDt;
            bool ret = false;

            // 日付の前半入力
            if (!string.IsNullOrEmpty(day.Text) &&
                    string.IsNullOrEmpty(month.Text))
            {
                // 日付入力不備
                MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                month.Focus();
                nengapiToDt = null;

                return ret;
            }

            // 日付の後半入力
            if (!string.IsNullOrEmpty(month.Text) &&
                    string.IsNullOrEmpty(year.Text))
            {
                // 日付入力不備
                MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                year.Focus();
                nengapiToDt = null;

                return ret;
            }

            // 年が入力されたが月が入力されていない
            if (!string.IsNullOrEmpty(year.Text) &&
                    string.IsNullOrEmpty(month.Text))
            {
                // A year alone becomes a whole-year span: for 2020, a from box gets 2020/1/1 and a
                // to box gets 2020/12/31 once the day step below runs.
                if (fromFlg)
                {
                    month.Text = "1";
                }
                else
                {
                    month.Text = "12";
                }
            }

            // 日が入力されていない
            if (!string.IsNullOrEmpty(month.Text) &&
                    string.IsNullOrEmpty(day.Text))
            {
                if (fromFlg)
                {
                    day.Text = "1";
                }
                else
                {
                    try
                    {
                        // DaysInMonth supplies the last day, e.g. year 2024 and month 2 give 29.
                        // int.Parse throws on non-numeric text and DaysInMonth throws on a month
                        // outside 1–12, so the catch turns both into the input warning.
                        day.Text = DateTime.DaysInMonth(int.Parse(year.Text), int.Parse(month.Text)).ToString();
                    }
                    catch (Exception)
                    {
                        // 日付入力不備
                        MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                        year.Focus();
                        nengapiToDt = null;

                        return ret;
                    }
                }
            }

            // すべて値が無い場合チェックを行わない
            if (!string.IsNullOrEmpty(year.Text) ||
                !string.IsNullOrEmpty(month.Text) ||
                !string.IsNullOrEmpty(day.Text))
            {
                // The checks above ensure that when any box has text, all three do, so the joined
                // string always has three parts here.
                nengapi = year.Text + Display.TXT_SIGN_SLASH
                    + month.Text + Display.TXT_SIGN_SLASH
                    + day.Text;

                // TryParse rejects impossible dates such as 2023/2/30 and follows the current
                // culture's date rules.
                if (DateTime.TryParse(nengapi, out nengapiDt))
                {
                    nengapiToDt = nengapiDt;
                    ret = true;
                }
                else
                {
                    // 日付入力不備
                    MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    year.Focus();
                    nengapiToDt = null;
                    return ret;
                }
            }
           
            else
            {
                // All boxes empty is accepted as no date, returning true with null rather than an
                // error.
                nengapiToDt = null;
                ret = true;
            }

            return ret;
        }
    }
}
