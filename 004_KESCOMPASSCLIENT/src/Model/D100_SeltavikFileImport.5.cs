using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.ExtensionClass;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common.Const;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using SYMETEC_COMMON_LIB.Constant.Client;
using SYMETEC_CLIENT_CUSTOM.Function;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT_LIB.Function;
using K_ESCOMPASS_CLIENT.Common.Utility.Lib;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows;
using K_ESCOMPASS_CLIENT.View.Screen.A000_Login;
using K_ESCOMPASS_CLIENT.View.Screen.A020_BukenList;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class D100_SeltavikFileImport : ID000_FileImporter
    {
        /// <summary>
        /// ネスティーム工事物件情報を更新します。
        /// </summary>
        /// <returns></returns>
        public async Task<bool> UpdateBukenInf()
        {
            // ネスティーム工事物件情報マスタデータ更新
            EsHttpClient httpClient = EsHttpClient.Instance; // Httpクライアント
            // 物件情報取得
            HttpResponseMessage GetBukenInfResponseMessage = await httpClient.SendRequestAsync<int?>(null, "C030_BukenUpdate.svc/GetBukenInf", torikomiSetei.BUKEN_NO);
            string GetBukenInfMessage = ServiceUtility.GetStatus(GetBukenInfResponseMessage); // ステータス情報メッセージを取得
            // Enum.Parse throws if the status text is not a member of the enum, so only a
            // recognised FAILURE status returns false here.
            if ((C030_GET_BUKEN_INF)Enum.Parse(typeof(C030_GET_BUKEN_INF), GetBukenInfMessage) == C030_GET_BUKEN_INF.FAILURE)
            {
                return false;
            }

            // 取得したデータオブジェクトのセット
            var bukenInf = ServiceUtility.GetResponseObject<UdtBukenInf>(GetBukenInfResponseMessage); // 物件情報ユーザー定義Dto

            // 物件情報の項目に取込むデータをセットする
            bukenInf.MITSUMORICODE_TXT = seltavikFileWorkB.KojiBukenKanriCd;
            bukenInf.KENCHIKUNUSHI_NM = seltavikFileWorkB.KojiBuken;
            // The prefix is written back into the work object itself, so calling this method twice
            // prefixes the name twice.
            if (seltavikFileWorkB.TeishutsuFlg)
            {
                seltavikFileWorkB.KojiMeisho = Display.TXT_TEISHUTSU_YO + seltavikFileWorkB.KojiMeisho;
            }
            bukenInf.BUKEN_NM_1 = seltavikFileWorkB.KojiMeisho;
            bukenInf.COMMENT_1 = seltavikFileWorkB.KojiSetsumei;
            bukenInf.KENCHIKU_MENSEKI = seltavikFileWorkB.KenchikuMenseki;
            bukenInf.SHIKICHI_MENSEKI = seltavikFileWorkB.ShikichiMenseki;
            bukenInf.NOBEYUKA_MENSEKI = seltavikFileWorkB.HoteiYukaMenseki;
            bukenInf.KOJIBASHO = seltavikFileWorkB.KojiBasho1;
            // The start and end dates are only overwritten when the file supplies them. Otherwise
            // the values already fetched from the server are kept.
            if (seltavikFileWorkB.KojiStartDate != null)
            {
                // Year, month and day are stored as unpadded text, so March becomes "3" rather
                // than "03".
                bukenInf.CHAKO_NEN = seltavikFileWorkB.KojiStartDate.Value.Year.ToString();
                bukenInf.CHAKO_TSUKI = seltavikFileWorkB.KojiStartDate.Value.Month.ToString();
                bukenInf.CHAKO_NICHI = seltavikFileWorkB.KojiStartDate.Value.Day.ToString();
                bukenInf.CHAKO_NENGAPI_HYOGEN_KBN = 1;
            }
            if (seltavikFileWorkB.KojiEndDate != null)
            {
                bukenInf.KANSEI_NEN = seltavikFileWorkB.KojiEndDate.Value.Year.ToString();
                bukenInf.KANSEI_TSUKI = seltavikFileWorkB.KojiEndDate.Value.Month.ToString();
                bukenInf.KANSEI_NICHI = seltavikFileWorkB.KojiEndDate.Value.Day.ToString();
                bukenInf.KANSEI_NENGAPI_HYOGEN_KBN = 1;
            }

            // 工期を数値で分割してセットする（「 xx か月 」or「 xx 日」）
            if (seltavikFileWorkB.KojiKikan != null)
            {
                string s = seltavikFileWorkB.KojiKikan;
                int seisuIndex = s.IndexOf(KOJI_KIKAN_KAGETSU);
                string mainString = new string(s.Take(seisuIndex).ToArray());
                int mainVal;
                bool mainOk = int.TryParse(mainString, out mainVal);
                // Text after the month marker loses any trailing '日' before parsing, so "3か月10日"
                // yields 3 months and 10 days. If the marker is absent, IndexOf returns -1,
                // Take(-1) gives an empty string and the month parse fails, so the period is left
                // unchanged.
                string subString = new string(s.Skip(seisuIndex + KOJI_KIKAN_KAGETSU.Length).ToArray()).TrimEnd('日');
                int subVal;
                bool subOk = int.TryParse(subString, out subVal);
                // Both parts must parse, so a period with no day figure after the marker leaves
                // the stored period as it was.
                if (mainOk && subOk)
                {
                    // Any leftover days round the period up to the next whole month, so 3 months
                    // 10 days is stored as 4 months.
                    if (subVal > 0)
                    {
                        mainVal = mainVal + 1;
                    }
                    // The month total is split into years and months, for example 14 months
                    // becomes 1 year and 2 months.
                    int year = mainVal / 12;
                    int month = mainVal % 12;

                    bukenInf.KOKI_KIKAN_NEN = year;
                    bukenInf.KOKI_KIKAN_TSUKI = month;
                }
            }

            bukenInf.BUKEN_TANTO_NM = seltavikFileWorkB.Tantosha;

            bukenInf.COMMENT_BIKO = seltavikFileWorkB.Biko;

            bukenInf.CHIKA_KAI_SU = seltavikFileWorkB.KaisuChika;
            bukenInf.CHIJO_KAI_SU = seltavikFileWorkB.KaisuChijo;
            bukenInf.TOYA_KAI_SU = seltavikFileWorkB.KaisuToya;

            bukenInf.KOZO_KBN_NM_1 = seltavikFileWorkB.KozoShubetsu;
            bukenInf.KOZO_KBN_NM_2 = seltavikFileWorkB.KozoHoshiki;
            bukenInf.SEKEI_JIMUSHO_NM = seltavikFileWorkB.SekeiJimusho;
            // Public becomes 0, private becomes 1, and any other value, including null, becomes 9.
            if (seltavikFileWorkB.ShubetsuKanMin == "官")
            {
                bukenInf.KANMIN_KBN = 0;
            }
            else if (seltavikFileWorkB.ShubetsuKanMin == "民")
            {
                bukenInf.KANMIN_KBN = 1;
            }
            else
            {
                bukenInf.KANMIN_KBN = 9;
            }
            bukenInf.NYUSATSU_HOSHIKI_NM = seltavikFileWorkB.Shubetsu1;
            bukenInf.KUIKO_SHUBETSU_NM = seltavikFileWorkB.KuiKojiShurui;
            bukenInf.TATEMONO_YOTO_NM_1 = seltavikFileWorkB.MainYoto;
            bukenInf.COMMENT_2 = seltavikFileWorkB.Shiyo;
            bukenInf.COMMENT_3 = seltavikFileWorkB.TokushuKoji;
            // The JV name is always cleared, whatever the server record held before.
            bukenInf.JV_KBN_NM = null;

            // 物件情報の更新処理
            HttpResponseMessage UpdateBukenInfResponseMessage = await httpClient.SendRequestAsync<UdtBukenInf>(null, "C030_BukenUpdate.svc/WriteBukenInf", bukenInf);
            string UpdateBukenInfMessage = ServiceUtility.GetStatus(UpdateBukenInfResponseMessage); // ステータス情報メッセージを取得
            // The same parse rule applies here, so an unrecognised status throws instead of
            // returning false.
            if ((C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(C030_UPDATE_BUKEN_INF), UpdateBukenInfMessage) == C030_UPDATE_BUKEN_INF.FAILURE)
            {
                return false;
            }

            return true;
        }
    }
}
