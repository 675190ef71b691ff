/*
 * Reads the collection data for bukenNo from a service and forwards it to a collection server
 * whose URL comes from settings. If the application's option code matches, a second endpoint is
 * also called and its response replaces the first one. A status of FAIL at either step stops the
 * flow. The value returned by getBukenDataForCollect is null on every path, so the result of
 * sending the data is not passed back.
 */
using K_COLLECTION_COMMON_LIB.DataObject.WebService.COMPASS.Revision2_0_1;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    public class C000_ReadBukenDataRecord
    {
        public int? bukenNo { get; set; }

        public C000_ReadBukenDataRecord(int? bukenNo)
            : this()
        {
            this.bukenNo = bukenNo;
        }

        public C000_ReadBukenDataRecord()
        {
        }

        /// <summary>
        ///  物件データ集計
        /// </summary>
        public async Task<WsCPCollection> getBukenDataForCollect()
        {
            EsHttpClient client = EsHttpClient.Instance;
            //PostDataを物件データ作成サービスに投げる
            var response = await client.SendRequestAsync(null, "C000_Common.svc/ReadCollectionBukenRecords", bukenNo);
            //データ作成の通信状況取得
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO_BUKEN_RECORD)
            {
                // This request runs after the first one has finished, so both calls are made, but
                // only this response's status and data are used below.
                var response2 = await client.SendRequestAsync(null, "C000_Common.svc/ReadCollectionBrinetroBukenRecords", bukenNo);
                response = response2;
            }
            String status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name, and any parsed value
            // other than FAIL counts as success.
            if ((ServiceStatusConstant.C130_SYSTEM_MST_EXPORT)Enum.Parse(typeof(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT), status)
                != ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.FAIL)
            {
                //コレクション送信用サービスに投げる、戻り値ws
                WsCPCollection obj = ServiceUtility.GetResponseObject<WsCPCollection>(response);

                //送信用サービスのURLを設定して、WsCPCollectionを送信する
                await sendCollectionServer(obj);
            }
            // The bool returned by sendCollectionServer is discarded, and the caller receives null
            // whether or not the send succeeded.
            return null;
        }


        public async Task<bool> sendCollectionServer(WsCPCollection ws)
        {
            EsHttpClient client = EsHttpClient.Instance;

            string URL = Settings.Default.COLLECT_CONNECTION_STRING;

            string serviceID = "A001_CollectInsert.svc/CollectionInsertCP";

            //IsCompassフラグに値をセットする
            if ((Application.Current as App).SystemType == 1)
            {
                ws.IsCompass = false;
            }
            else
            {
                ws.IsCompass = true;
            }

            //WsCPCollection送信用サービスに投げる
            var response = await client.SendCloudRequestAsync(URL, serviceID, ws);

            String status = ServiceUtility.GetStatus(response);

            // The method returns false only for FAIL, so any other status that parses is reported
            // as true.
            if ((ServiceStatusConstant.C130_SYSTEM_MST_EXPORT)Enum.Parse(typeof(ServiceStatusConstant.C130_SYSTEM_MST_EXPORT), status)
                   == ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.FAIL)
            {
                return false;
            }
            return true;
        }
    }
}
