/*
 * Defines the choice enums for the estimate print window and three async service calls to the web
 * service. Each call sends its request through the shared EsHttpClient instance, passing the
 * window as the first argument. It then reads the status string from the response and parses it
 * into that service's own status enum. Only a status other than ERROR leads on to reading the
 * response body.
 */
#region using

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

#endregion

#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 備考印字選択区分
        /// </summary>
        private enum G010_020_INJI_ICHI_KBN
        {
            /// <summary>
            /// 備考印字（上段）
            /// </summary>
            BIKO_INJI_JODAN,
            /// <summary>
            /// 備考印字（下段）
            /// </summary>
            BIKO_INJI_GEDAN,
            /// <summary>
            /// 備考印字ナシ
            /// </summary>
            BIKO_INJI_NOT
        }

    /// <summary>
    /// The values are set explicitly, so a stored integer 0, 1 or 2 casts straight to upper, lower,
    /// or both positions.
    /// </summary>
    public enum G010_020_SHANAIKANRI_TATE_BIKO_KBN
    {
      /// <summary>
      /// 上段にのみ印字
      /// </summary>
      TATE_BIKO_JODAN = 0,
      /// <summary>
      /// 下段にのみ印字
      /// </summary>
      TATE_BIKO_GEDAN = 1,
      /// <summary>
      /// 上段・下段二か所印字
      /// </summary>
      TATE_BIKO_JOGEDAN = 2
    }

    /// <summary>
    /// 一色物品欄印字選択区分
    /// </summary>
    private enum G010_020_ISHIKIBUSTU_KONKYO_INJI_KBN
    {
        /// <summary>
        /// 明細のみ印字する
        /// </summary>
        ISSHUKI_INJI_MEISAI = 0,
        /// <summary>
        /// 一色のみ印字する
        /// </summary>
        ISSHUKI_INJI_ISSHIKI = 1,
        /// <summary>
        /// 一色と明細の両方に印字する
        /// </summary>
        ISSHUKI_INJI_ISSHIKIMEISAI = 2,
        /// <summary>
        /// 明細と一色に印字しない
        /// </summary>
        ISSHUKI_INJI_MASTER = 5,
    }

    #region サービス呼出

    /// <summary>
    /// 汎用名称リスト取得
    /// </summary>
    /// <param name="kbnMeiList">区分名リスト</param>
    /// <returns>汎用名称リスト（エラー時はnull）</returns>
    private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
    {
      // The request bundles the caller's category list with the current option code from
      // KengenUtility.
      var wsHanyoMeisho = new WsHanyoMeisho();
      wsHanyoMeisho.HanyoMeishoList = kbnMeiList;
      wsHanyoMeisho.OptionCd = KengenUtility.GetOptionCode();

      var client = EsHttpClient.Instance;
      HttpResponseMessage response = await client.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);
      string status = ServiceUtility.GetStatus(response);

      // Enum.Parse is case-sensitive and throws if the status is null or not a member name. That
      // exception surfaces as a faulted task, not as a null result.
      if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
          == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
      {
        return null;
      }

      // Every status except ERROR counts as success here, so the body is deserialized as the name
      // list.
      return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
    }

    /// <summary>
    /// エクセル提供情報書込
    /// </summary>
    /// <param name="excelteikyo">エクセル提供情報</param>
    /// <returns>常にnull</returns>
    private async Task<int?> WriteExcelTeikyoAsync(UdtExcelTeikyo excelteikyo)
    {
      var client = EsHttpClient.Instance;
      // Unlike the lookups, this call's payload is the caller's object itself, with no option code
      // added.
      HttpResponseMessage response = await client.SendRequestAsync<UdtExcelTeikyo>(this, "H040_ExcelFileTeikyo.svc/WriteExcelTeikyo", excelteikyo);
      string status = ServiceUtility.GetStatus(response);

      // Only the parse can throw here, for a status string outside H040_EXCEL_FILE_TEIKYO.
      if ((ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO)Enum.Parse(typeof(ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO), status)
          == ServiceStatusConstant.H040_EXCEL_FILE_TEIKYO.ERROR)
      {
        return null;
      }

      // On success the response body is not read, so the result is null just as on ERROR.
      return null;
    }

    /// <summary>
    /// 支店リスト取得
    /// </summary>
    /// <returns>支店リスト（エラー時はnull）</returns>
    private async Task<IEnumerable<UdtReadShitenListRet>> GetShitenListAsync()
    {
      var client = EsHttpClient.Instance;
      // This overload sends no request body, because the branch list takes no parameters.
      HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_Shiten.svc/GetShitenList");
      string status = ServiceUtility.GetStatus(response);

      if ((ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), status)
          == ServiceStatusConstant.Z010_GET_SHITEN_LIST.ERROR)
      {
        return null;
      }

      // Any non-ERROR status reaches this line, and the body is read as the branch list.
      return ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response);
    }

    #endregion
  }
}
