/*
 * Part of the window class that saves property info through a service and keeps two
 * horizontal-text detail lists in step: mstYokoDetail holds every page's rows, and
 * mstYokoDetailSelect holds a separate editable copy of one page's rows shown in yokoshoHonbun.
 * When the title grid selection changes, the masters are re-registered, then the chosen page's
 * rows are copied, sorted and bound to the grid. Form_Load does the reverse and replaces that
 * page's rows in mstYokoDetail with the edited copy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 表四鏡
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 物件情報の書き込み
        /// </summary>
        /// <param name="bukenInf"></param>
        private async Task<bool> WriteBukenInf(UdtBukenInf bukenInf)
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<UdtBukenInf>(this, "C030_BukenUpdate.svc/WriteBukenInf", bukenInf);
            var status = ServiceUtility.GetStatus(response);
            // The parsed reply is stored only in the local parameter, so the caller's object is
            // not replaced and only the status is reported.
            bukenInf = ServiceUtility.GetResponseObject<UdtBukenInf>(response);

            // Any status other than a failure name (those sharing ERROR's value) counts as success. Enum.Parse throws if the status
            // string matches no member of C030_UPDATE_BUKEN_INF.
            if ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), status) == ServiceStatusConstant.C030_UPDATE_BUKEN_INF.ERROR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Form Load Async
        /// </summary>
        private async Task<bool> Form_Load()
        {
            var result = true;
            if (mstYokoDetailSelect != null && mstYokoDetailSelect.Count() != 0)
            {
                // The page comes from the first selected row, and a null PAGE_NO becomes 0, which
                // skips the merge.
                int work_PAGE_NO = mstYokoDetailSelect.Select(Y => Y.PAGE_NO ?? 0).FirstOrDefault();

                if (work_PAGE_NO == 0)
                {
                    return result;
                }

                // ToList takes a snapshot first, because removing items while the Where query is
                // still enumerating mstYokoDetail would fail. For page 3, every page-3 row is
                // removed, then selected rows with DISP_NO 1 through 20 are added.
                List<UdtMstYokoDetail> yoko = mstYokoDetail.Where(Y => Y.PAGE_NO == work_PAGE_NO).ToList();
                foreach (var item in yoko)
                {
                    mstYokoDetail.Remove(item);
                }

                var detailSelect = mstYokoDetailSelect.Where(Y => Y.DISP_NO < 21).ToList();
                foreach (var item in detailSelect)
                {
                    mstYokoDetail.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Yoko_Combo Selection Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Yoko_Combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection events raised while the window is still being built are ignored.
            if (!this.IsLoaded) return;

            //表四鏡の表示マスターを登録、再取得する
            await yokoDetailDeleteInsert();

            //横書き本文欄に表示用のデータを作成
            UdtMstYoko yokosho = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.yokoshoTitle).SelectedItem as UdtMstYoko;
            if (yokosho != null)
            {
                var list = mstYokoDetail.Where(Y => Y.PAGE_NO == yokosho.PAGE_NO).OrderBy(Y => Y.DISP_NO);
                // The rows are deep-copied so that grid edits leave mstYokoDetail untouched until
                // Form_Load merges the copy back.
                mstYokoDetailSelect = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstYokoDetail>(list.ToList()));

                this.yokoshoHonbun.ItemsSource = mstYokoDetailSelect;

                //20行の横書き本文欄の高さを1行の高さの20倍へ変更
                this.yokoshoHonbun.Height = yokoshoHonbun.Rows[0].Height * 20;
            }
            else
            {
                //20行の横書き本文欄の高さを0へ変更
                this.yokoshoHonbun.ItemsSource = null;
                this.yokoshoHonbun.Height = 0;
            }
        }

    }
}
