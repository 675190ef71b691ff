using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 取込で使う設定値と端数処理の取得
    /// </summary>
    internal static class ViewModelUtility
    {
        /// <summary>
        /// 工事なしのときの金額端数調整コード（no file shows its value: the code the Seltavik import gives its added rows）
        /// </summary>
        private const string KOJI_NASHI_KIN_HASU_CHOSEI_CD = "1";

        /// <summary>
        /// 設定値を取得します。本体工事名（HONTAI_KOJI_NM）は画面表示の本体工事。
        /// </summary>
        /// <param name="key">設定キー</param>
        /// <returns>設定値。ない場合は null</returns>
        public static AppConfigRecord GetAppConfig(string key)
        {
            switch (key)
            {
                case "HONTAI_KOJI_NM":
                    return new AppConfigRecord { MESSAGE_TEXT = Resource.Display.TXT_HONTAI_KOJI };
                default:
                    return null;
            }
        }

        /// <summary>
        /// 名称ごとの端数処理を取得します。端数調整区分マスタの詳細（K0B0_MstHasuChoseiKbn.svc/GetMstMainteHasuKbnDetailList）を
        /// 読み、端数名称が名称と同じ行を返します（ない場合・読めない場合は null：既定の端数処理を使う）。
        /// サブシステム・処理区分・種別・サブコードは、このマスタに対応する列がないため使いません。
        /// </summary>
        public static HasuRoundingRRecord GetHasuRoundingR(int subSystem, int processingClassification, int type, string name, int subCode)
        {
            // The caller waits on the UI thread, so the read runs on the thread pool (no wait on the UI context).
            return FindHasuRoundingR(Task.Run(() => readHasuKbnDetailList()).GetAwaiter().GetResult(), name);
        }

        /// <summary>
        /// 端数調整区分マスタの詳細を読み込みます（異常時は null）。
        /// </summary>
        private static async Task<IEnumerable<UdtMstHasuKbnDetail>> readHasuKbnDetailList()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync((Window)null, ServiceConstant.K0B0_MST_HASU_CHOSEIKBN_MST_MAINTE_GET_HASU_CHOSEIKBN_DETAIL);
            string status = ServiceUtility.GetStatus(response);
            if (string.IsNullOrEmpty(status) || (K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(K0B0_GET_HASUKBN_LIST), status) != K0B0_GET_HASUKBN_LIST.SUCCESS)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
        }

        /// <summary>
        /// 端数調整区分マスタの詳細から、端数名称が名称と同じ行（表示順の最初）の端数処理を返します。ない場合は null。
        /// </summary>
        internal static HasuRoundingRRecord FindHasuRoundingR(IEnumerable<UdtMstHasuKbnDetail> details, string name)
        {
            UdtMstHasuKbnDetail detail = (details ?? Enumerable.Empty<UdtMstHasuKbnDetail>())
                .Where(d => !string.IsNullOrEmpty(name) && (d.HASU_NAME ?? string.Empty).Trim() == name.Trim())
                .OrderBy(d => d.DISP_NO).FirstOrDefault();
            return detail == null ? null : new HasuRoundingRRecord { UNIT_KBN = detail.HASU_KBN, HASU_CHOSEI_CD = detail.HASU_CHOSEI_CD };
        }

        /// <summary>
        /// 工事なしのときの金額端数調整コードを取得します。
        /// </summary>
        public static string GetKojiNashReiKinHasuChoseiCd()
        {
            return KOJI_NASHI_KIN_HASU_CHOSEI_CD;
        }
    }

    /// <summary>
    /// 設定値
    /// </summary>
    internal class AppConfigRecord
    {
        /// <summary>設定値の文字列</summary>
        public string MESSAGE_TEXT { get; set; }
    }

    /// <summary>
    /// 名称ごとの端数処理
    /// </summary>
    internal class HasuRoundingRRecord
    {
        /// <summary>単位区分</summary>
        public string UNIT_KBN { get; set; }

        /// <summary>端数調整コード</summary>
        public string HASU_CHOSEI_CD { get; set; }
    }

    /// <summary>
    /// 端数処理マスタの検索キー（M100）
    /// (no file shows their values)
    /// </summary>
    internal static class DataMemberDefOfm100
    {
        /// <summary>サブシステム</summary>
        public const int SubSystem = 1;

        /// <summary>処理区分</summary>
        public const int ProcessingClassification = 1;

        /// <summary>種別</summary>
        public const int Type = 1;

        /// <summary>サブコード</summary>
        public const int SubCode = 1;
    }

    /// <summary>
    /// 取込パターン
    /// </summary>
    internal class TorikomiPatternRecord
    {
        /// <summary>種別区分（既定は本体 0）</summary>
        public int SHUBETSU_KBN { get; set; }
    }
}
