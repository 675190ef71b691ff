/*
 * Holds the column and category enums, two combo fields and small helpers for the cover mirror
 * window. On load the window runs reset. Before inserting detail lines, yokoshoInsertCheck first
 * runs Form_Load. It then allows the insert only when lines are waiting, a range is selected in
 * yokoshoHonbun and the count stays below DETAIL_LINE_COUNT. getHanyoMeishoMasterAsync sends one
 * request, checks its status against NORMAL, and returns either the master or null for
 * SetHanyoNameList to read. isTargetBizBuken matches a property entry to this mirror by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 表紙鏡画面の項目・列定義と、各ピースが使う処理
    /// </summary>
    public partial class C031_010_HyoShiKagami
    {
        /// <summary>
        /// 鏡横書の取得経過 (取得できなかったときはその理由)
        /// </summary>
        private string kagamiErrorMessage = string.Empty;

        /// <summary>
        /// 請負者の選択 (_priroza の鏡)
        /// </summary>
        internal KComboBox kuwbUkeoisha_priroza = new KComboBox();

        /// <summary>
        /// 汎用名称の選択 (_priroza の鏡)
        /// </summary>
        internal KComboBox kuwbHanyoName_priroza = new KComboBox();

        /// <summary>
        /// 横書本文スプレッドの列 (yokoshoHonbun の列の並び)
        /// </summary>
        private enum YOKOSHO_HONBUN_COL
        {
            /// <summary>
            /// Members take the implicit values 0 to 7 in declaration order, so inserting or moving
            /// one shifts the index of every later column.
            /// </summary>
            KOMOKU_KIGO,
            KOMOKU_NAME,
            SUB_KOMOKU_KIGO,
            SUB_KOMOKU_NAME,
            BUKEN_NO,
            PAGE_NO,
            DISP_NO,
            UPD_KBN,
        }

        /// <summary>
        /// 印刷用 Excel が引く汎用名称のカテゴリ番号 (kagamiHanyoNameMstList に読む順)
        /// </summary>
        private enum HANYO_MEISHO_KBN
        {
            /// <summary>
            /// The values are explicit, so a cast gives these numbers rather than the member's
            /// position, and the declared order is not numeric order.
            /// </summary>
            OFFICE = 4140,
            YMD_HYOGEN = 330,
            KIJUN_BI = 350,
            SAGYOUJYOUKYOU = 8100,
            KANMIN_KUBUN = 8170,
        }

        /// <summary>
        /// 画面表示時の初期化
        /// </summary>
        private async void C031_010_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler is async void, so Loaded returns at the first await, and an exception
            // from reset is raised on the UI context instead of being returned.
            await this.reset();
        }

        /// <summary>
        /// 表示中のページを横書明細に登録し (Form_Load)、行を挿入するかを返す (挿入待ち (DATA_INS) の行があり、横書本文に挿入位置の選択範囲があり、その行数が明細行の数に満たないとき)
        /// </summary>
        /// <param name="lastDataCount">挿入前の挿入待ち (DATA_INS) の行数</param>
        private async Task<bool> yokoshoInsertCheck(int lastDataCount)
        {
            // Form_Load runs before any check, so the page is registered even when the method goes
            // on to return false.
            await this.Form_Load();
            if (lastDataCount == 0 || this.yokoshoHonbun.SelectedRanges.Count == 0)
            {
                return false;
            }
            // A count equal to DETAIL_LINE_COUNT already fails, so the limit is exclusive; the
            // user gets a warning and no insert happens.
            if (lastDataCount >= DETAIL_LINE_COUNT)
            {
                MessageBox.Show(Message.WC031_000, Display.DLG_KAGAMI_YOKOSHO_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 物件一覧の物件がこの鏡の物件か (物件名で合わせる)
        /// </summary>
        private bool isTargetBizBuken(DObjBizBukenData bizBuken)
        {
            // mstKagami must already be set, because a non-null bizBuken reads KOJI_GAIYO_1 from
            // it; a null bizBuken returns false before that.
            return bizBuken != null && bizBuken.B_BUKEN_NM == this.mstKagami.KOJI_GAIYO_1;
        }

        /// <summary>
        /// 汎用名称マスタを取得する
        /// </summary>
        /// <returns>汎用名称マスタ (取得できなければ null)</returns>
        private async Task<IEnumerable<UdtMstHanyoMeisho>> getHanyoMeishoMasterAsync()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0B0_MST_HANYO_MEISHO_MST_MAINTE_GET_HANYO_MEISHO);
            // Enum.Parse throws when the status text is not a member name, and that exception is
            // not caught here but reaches the caller.
            if ((ServiceStatusConstant.K0B0_MST_HANYO_MEISHO)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO), ServiceUtility.GetStatus(response))
                != ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.NORMAL)
            {
                // Any status other than NORMAL yields null instead of an exception, so callers
                // must test for null.
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response);
        }
    }
}
