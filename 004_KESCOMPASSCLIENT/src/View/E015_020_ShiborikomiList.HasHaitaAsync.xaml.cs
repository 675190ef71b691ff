/*
 * Part of the filter-list window: it applies pending filter edits and reruns the owning panel's
 * simulation, asks the server for exclusive-lock information on breakdown keys, and requests
 * generic name lists. Both service calls use the shared EsHttpClient instance, read a status
 * string from the response, parse it into a service-specific enum, and read the response body only
 * after that check.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;


namespace K_ESCOMPASS_CLIENT.View
{
  /// <summary>
  /// E015_020_ShiborikomiList.xaml の相互作用ロジック
  /// </summary>
  public partial class E015_020_ShiborikomiList : KXamRibbonWindow
  {
    // 内訳
    /// @EncodeType UTF-8
    public enum UCHIMEI_KBN
    {
      /// @Link FullName=K_ESCOMPASS_CLIENT.View.E015_020_ShiborikomiList.UCHIMEI_KBN.UCHIWAKE Text=E015_020_ShiborikomiList.UCHIMEI_KBN.UCHIWAKE @EndLink
      UCHIWAKE,     // 内訳
      // 明細
      /// @Link FullName=K_ESCOMPASS_CLIENT.View.E015_020_ShiborikomiList.UCHIMEI_KBN.MEISAI Text=E015_020_ShiborikomiList.UCHIMEI_KBN.MEISAI @EndLink
      MEISAI,      // 明細
    }

    /// <summary>
    /// 変更内容を適用する
    /// </summary>
    /// <param name="simulationFunc">K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC</param>
    /// <returns></returns>
    public async Task updateListAndSim(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc)
    {
      // 変更内容の適用
      await this.updateShiborikomi();

      // パネルを取得し、変更内容の取得処理を改めて実行する。
      this.mitPanel.WinShiborikomiList = this;
      // The window reference is set on the panel and updateShiborikomi has already completed
      // before the simulation is rerun, so ChangeSimulationAsync starts only after both.
      await this.mitPanel.ChangeSimulationAsync(simulationFunc);
    }

    /// <summary>
    /// Returns false when the server reports HAITA_SUCCESS, after the lock information has been
    /// stored in UsingList. Returns true for every other status.
    /// </summary>
    private async Task<bool> hasHaitaAsync()
    {
      IList<UdtKeyBukenUchiwakePrm> paramList = this.setHaitaParam();
      var client = EsHttpClient.Instance;
      var response = await client.SendRequestAsync<IEnumerable<UdtKeyBukenUchiwakePrm>>(null,
              "E015_UchiwakeMeisaiKensakuChikan.svc/GetHaitaInfo",
              paramList);
      string status = ServiceUtility.GetStatus(response);
      // Enum.Parse throws if status is null or cannot be parsed as an E010_GET_HAITA_INFO value,
      // so an unexpected status raises an exception rather than yielding true.
      if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO.HAITA_SUCCESS)
      {
        // 排他情報を取得
        this.UsingList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
        // UsingList is replaced only on this path. For any other status it keeps its previous
        // value.
        return false;
      }
      else
      {
        return true;
      }
    }
    
    /// <summary>
    /// 汎用名称の取得
    /// </summary>
    /// <param name="hanyoNamePrmList"></param>
    /// <returns></returns>
    private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoMeishoAsync(List<UdtHanyoNamePrm> hanyoNamePrmList)
    {
      var syoriKekka = new WsHanyoMeisho();
      syoriKekka.HanyoMeishoList = hanyoNamePrmList;
      syoriKekka.OptionCd = KengenUtility.GetOptionCode();
      var client = EsHttpClient.Instance;
      var response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList",
              syoriKekka);
      string status = ServiceUtility.GetStatus(response);
      //異常
      if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG_ERR)
      {
        // Only NG_ERR yields null. Every other status falls through and the body is deserialized,
        // so callers must check for null.
        return null;
      }
      //正常
      var hanyoMeiList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
      return hanyoMeiList;
    }
  }
}
