/*
 * Defines the implicit value order of the maintenance grid's columns and loads the group name
 * lists. GetGroupNameAsync collects up to three name-category numbers, sends them with the
 * selected generation from sedaiList to the ReadGroupNmList web service, and returns null when the
 * service reports no match. Otherwise it returns the deserialized name records.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.Constant;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 提示掛率回答テーブル画面
    /// </summary>
    internal partial class K0C0_014_TeiKakeritsuBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        #region 定数(列挙体)

        /// <summary>
        /// Members take implicit values from 0 in declaration order. Inserting or removing a member
        /// renumbers every member after it.
        /// </summary>
        private enum colMstTeikake
        {
            提出掛率コード,
            提出掛率名称,

            原価集計No,
            原価集計,

            グループNo,
            グループ,

            標準用掛率,
            小物件用掛率,
            中物件用掛率,
            大物件用掛率,

            表示順No,

            分析表No,
            分析表,
            分析集計No,
            分析集計,

            歩掛入力必須,
            定価入力必須,

            メーカー名称,
            その他,

            諸経費区分,

            /// <summary>
            /// Ten maker blocks follow, each a maker member plus four rate members, so the blocks
            /// are five apart. For example, メーカ1 is 20, メーカ2 is 25 and メーカ10 is 65, which puts
            /// メーカ10大物件用掛率 at 69 and 作成者ログインID at 70.
            /// </summary>
            メーカ1,
            メーカ1標準用掛率,
            メーカ1小物件用掛率,
            メーカ1中物件用掛率,
            メーカ1大物件用掛率,
            メーカ2,
            メーカ2標準用掛率,
            メーカ2小物件用掛率,
            メーカ2中物件用掛率,
            メーカ2大物件用掛率,
            メーカ3,
            メーカ3標準用掛率,
            メーカ3小物件用掛率,
            メーカ3中物件用掛率,
            メーカ3大物件用掛率,
            メーカ4,
            メーカ4標準用掛率,
            メーカ4小物件用掛率,
            メーカ4中物件用掛率,
            メーカ4大物件用掛率,
            メーカ5,
            メーカ5標準用掛率,
            メーカ5小物件用掛率,
            メーカ5中物件用掛率,
            メーカ5大物件用掛率,
            メーカ6,
            メーカ6標準用掛率,
            メーカ6小物件用掛率,
            メーカ6中物件用掛率,
            メーカ6大物件用掛率,
            メーカ7,
            メーカ7標準用掛率,
            メーカ7小物件用掛率,
            メーカ7中物件用掛率,
            メーカ7大物件用掛率,
            メーカ8,
            メーカ8標準用掛率,
            メーカ8小物件用掛率,
            メーカ8中物件用掛率,
            メーカ8大物件用掛率,
            メーカ9,
            メーカ9標準用掛率,
            メーカ9小物件用掛率,
            メーカ9中物件用掛率,
            メーカ9大物件用掛率,
            メーカ10,
            メーカ10標準用掛率,
            メーカ10小物件用掛率,
            メーカ10中物件用掛率,
            メーカ10大物件用掛率,

            // 作成者ログインID
            作成者ログインID,

            // 作成日時
            作成日時,

            // 作成プログラム
            作成プログラム,

            // 更新者ログインID
            更新者ログインID,

            // 更新日時
            更新日時,

            // 更新プログラム
            更新プログラム

        };

        #endregion

        #region グループ一覧Read処理

        /// <summary>
        /// グループ一覧Read処理
        /// </summary>
        /// <returns>取得結果</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetGroupNameAsync()
        {
            // 検索条件区分リストの作成
            var kbnList = new List<UdtHanyoNamePrm>();

            // One variable receives each TryParse result in turn. It is only read inside the
            // branch whose parse succeeded.
            int kbn;

            // A category constant that does not parse as an integer is skipped without error. The
            // request can therefore carry fewer than three categories, or an empty list.
            if (int.TryParse(GENKA_SHUKEI_MEISHO_KBN, out kbn))
            {
                kbnList.Add(new UdtHanyoNamePrm(kbn));
            }
            if (int.TryParse(GROUP_MEISHO_KBN, out kbn))
            {
                kbnList.Add(new UdtHanyoNamePrm(kbn));
            }
            if (int.TryParse(BUNSEKI_SHUKEI_MEISHO_KBN, out kbn))
            {
                kbnList.Add(new UdtHanyoNamePrm(kbn));
            }

            // グループ名称検索条件
            var mstGrNmCon = new WsMstGroupNm
            {
                CategoryNoList = kbnList,
                TeiKakeristuSedaiNo = this.sedaiList.SelectedValue as int?
            };

            // Read処理呼び出し
            var httpCon = EsHttpClient.Instance;
            // The request is sent through the shared EsHttpClient instance. This form is passed as
            // the first argument.
            var response = await httpCon.SendRequestAsync(this, "K0A0_MstTeiKakeritsu.svc/ReadGroupNmList", mstGrNmCon);

            // The status is read from the response as a string so it can be matched against the
            // service's status enum.
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // Enum.Parse matches the status by member name. A status string that names no member
            // of K0A0_MST_TEI_KAKERITSU makes Enum.Parse throw instead of returning.
            if ((ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU), status) == ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.該当なし)
            {
                //該当なし場合はスキップ
                return null;
            }
            else
            {
                // Any status other than 該当なし reaches this branch, and the response body is
                // deserialized as the sequence of name records.
                return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            }
        }

        #endregion
    }
}
