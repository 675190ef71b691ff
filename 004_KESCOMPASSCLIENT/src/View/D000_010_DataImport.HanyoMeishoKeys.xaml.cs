// Out of the build: getHanyoMeisho (CommonConstants.HANYO_KEY_* lists of another product), which nothing calls.
// They repeat what the program's own pieces do: the program reads its name lists with getHanyoNameList (.GetHanyoNameList) and GetHanyoNameList (.CheckBukenCode).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using JalvoRia.ExcelCreator;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Data;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_CLIENT.Common.Constant;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows.Resources;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;
using System.IO.Compression;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using System.Net.Http;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Diagnostics.Contracts;
using System.Data.OleDb;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D000_010_DataImport
    {
        /// <summary>
        /// 汎用名称一括取得し、取得データをコレクションにします。
        /// </summary>
        /// <param name="hanyoNamePrms">汎用名称取得パラメータリスト</param>
        /// <returns>通信状態(true:正常、false:異常)</returns>
        private async Task<bool> getHanyoMeisho(IEnumerable<UdtHanyoNamePrm> hanyoNamePrms)
        {

            // The request carries the caller's parameter list unchanged, plus the value from
            // GetGyomuNendo, read at call time.
            var wsHanyoMeisho = new WsHanyoMeisho()
            {
                hanyoNamePrm = hanyoNamePrms,
                fieNendo = BRATEFEN.Common.Utility.CommonUtility.GetGyomuNendo()
            };
            // The service path is written here as a literal. No list is touched until the reply
            // arrives.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this,
                "C000_Common.svc/GetHanyoMeisyo", wsHanyoMeisho);
            // Only the ERROR member stops the method. Every other status goes on to read the body,
            // and a status naming no member makes Enum.Parse throw.
            string Status = ServiceUtility.GetStatus(response);
            // Returns false before any list is touched, so a failed call leaves every list as it
            // was.
            if ((C000_GET_HANYO_MEISYO)Enum.Parse(typeof(C000_GET_HANYO_MEISYO), Status) == C000_GET_HANYO_MEISYO.ERROR)
            {
                return false;
            }

            // Results with an empty HANYO_NAME and results with a non-empty one are split here.
            // Neither split decides which lists are filled below.
            var resultList = ServiceUtility.GetResponseObject<ICollection<UdtHanyoNameRet>>(response);
            var noName = resultList.Where(x => x.HANYO_NM == "");
            var typeName = resultList.Where(x => x.HANYO_NM != "");

            // マスター名（扱者）
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_ATUSYA).Any())
            {
                // The list is rebuilt from every result whose HANYO_NAME_TYPE equals the numeric
                // form of the key, so one call can fill several lists. A list whose key was not
                // requested keeps its earlier contents.
                this.atusyaList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_ATUSYA)).ToList();
            }
            // Each key test pairs a result with the request at the same index. The test is true
            // when a result sits at the position of a request for this key. For example, with
            // requests [ATUSYA, BUNRUI] and two results, both atusyaList and bunruiList are
            // rebuilt.
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_BUNRUI).Any())
            {
                // int.Parse turns the key string into the HANYO_NAME_TYPE number, so the key
                // constant must hold digits or the parse throws.
                this.bunruiList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_BUNRUI)).ToList();
            }
            // When the key test passes but no result has this type, shitenBashoList is still
            // replaced, with an empty list.
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_SHITENBASHO).Any())
            {
                this.shitenBashoList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_SHITENBASHO)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_KBN_HIGAWARI).Any())
            {
                // ToList makes a new list, so later changes to resultList do not reach
                // kbnHigawariList.
                this.kbnHigawariList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_KBN_HIGAWARI)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_BUI_CODE).Any())
            {
                // Rows are picked by type, not by position, so a BUI_CODE row lands in buiCdList
                // wherever it sits in the reply.
                this.buiCdList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_BUI_CODE)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_KENCHIKU).Any())
            {
                this.kenchikuList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_KENCHIKU)).ToList();
            }
            // The remaining blocks repeat the pattern one key at a time. Their order does not
            // matter, because each reads only resultList and writes only its own list.
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_KONPOU).Any())
            {
                this.konpouList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_KONPOU)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_TIKUZIKU).Any())
            {
                this.tikuzikuList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_TIKUZIKU)).ToList();
            }
            // An empty resultList skips this block and every other one, because the index-based
            // test has no items to check.
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_ZIKAN).Any())
            {
                this.zikanList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_ZIKAN)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_GENBA).Any())
            {
                this.genbaList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_GENBA)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_KOUA_KIND_EDABAN).Any())
            {
                this.kouaKindEdabanList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_KOUA_KIND_EDABAN)).ToList();
            }
            // kpnNyuryokuList and jgnNyuryokuList follow the same test, each with its own key.
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_KPN_NYUURYOKU).Any())
            {
                this.kpnNyuryokuList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_KPN_NYUURYOKU)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_JOUKENGA_KIND_EDABAN).Any())
            {
                this.jyoukengaKindEdabanList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_JOUKENGA_KIND_EDABAN)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_JGN_NYUURYOKU).Any())
            {
                this.jgnNyuryokuList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_JGN_NYUURYOKU)).ToList();
            }
            if (resultList.Where((x, index) => hanyoNamePrms.ElementAt(index).CATEGORY_NO == CommonConstants.HANYO_KEY_SETUBI_KIND_H_EDABAN).Any())
            {
                this.setubiKindHEdabanList = resultList.Where(x => x.HANYO_NAME_TYPE == int.Parse(CommonConstants.HANYO_KEY_SETUBI_KIND_H_EDABAN)).ToList();
            }

            // Returns true even when no requested key matched and no list was filled.
            return true;
        }

    }
}
