// ****************************************************
// 概　　要：C030_010_BukenUpdate
// ****************************************************

using System;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
/// <summary>
/// C030_010_BukenUpdate.xaml の相互作用ロジック
/// </summary>
public partial class C030_010_BukenUpdate
{
/// <summary>
/// 原単位情報を取得する
/// </summary>
/// <param name="bukenNo">物件Ｎｏ.</param>
/// <param name="calc_kbn">計算区分</param>
/// <returns></returns>
private async Task<ObservableCollection<UdtGentaniJoho>> GetGentaniInf(int? bukenNo, int calc_kbn)
        {
// Httpリクエスト
            EsHttpClient client = EsHttpClient.Instance;

// パラメータ(構造体格納クラス、サブ使用クラス)
            UdtGentaniJoho Gentani = new UdtGentaniJoho();
            // The calculation category is sent in the KOMOKU_NO field, so the server receives it
            // as the item number for this lookup.
            Gentani.BUKEN_NO = bukenNo;
            Gentani.KOMOKU_NO = calc_kbn;

// サーバ処理開始
            HttpResponseMessage response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/GetGentaniInf", Gentani);
            // Enum.Parse below throws if this status text is not a member name of
            // C030_GET_GENTANI, so an unknown status ends in an exception rather than a null
            // result.
            string status = ServiceUtility.GetStatus(response);

// 正常終了
            if ((ServiceStatusConstant.C030_GET_GENTANI)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_GENTANI), status)
== ServiceStatusConstant.C030_GET_GENTANI.NORMAL)
            {
                // The body is read as a collection only when the status is NORMAL.
                return ServiceUtility.GetResponseObject<ObservableCollection<UdtGentaniJoho>>(response);
            }

            // Null here means the server did not report NORMAL. Callers must tell this apart from
            // an empty collection.
            return null;
        }

/// <summary>
/// 配賦情報を取得する
/// </summary>
/// <param name="bukenNo">物件Ｎｏ.</param>
/// <returns></returns>
private async Task<bool> GetHaitaInf(int? bukenNo)
        {
            UdtKeyBukenUchiwakePrm param = new UdtKeyBukenUchiwakePrm();
            param.BUKEN_NO = bukenNo;
            // A null UCHIWAKE_NO asks about the whole property number rather than one breakdown.
            param.UCHIWAKE_NO = null;
            EsHttpClient client = EsHttpClient.Instance;

            HttpResponseMessage response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", param);
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status)
== ServiceStatusConstant.E010_GET_HAITA_INFO.NORMAL)
            {
                // IsHaitaOn is the reverse of success. NORMAL sets it false and replaces
                // haitaUserList.
                this.IsHaitaOn = false;
                this.haitaUserList = ServiceUtility.GetResponseObject<System.Collections.Generic.IEnumerable<UdtUchiwakeHaitaRet>>(response);
            }
            else
            {
                // Any other status sets the flag true and leaves haitaUserList holding whatever an
                // earlier call stored.
                this.IsHaitaOn = true;
            }
            // The flag is returned as well as stored, so true means the lookup did not end NORMAL.
            return this.IsHaitaOn;
        }

/// <summary>
/// 配賦情報を削除する
/// </summary>
/// <param name="bukenNo">物件Ｎｏ.</param>
/// <returns></returns>
private async Task<bool> DelHaitaInf(int? bukenNo)
        {
            UdtKeyBukenUchiwakePrm param = new UdtKeyBukenUchiwakePrm();
            param.BUKEN_NO = bukenNo;
            param.UCHIWAKE_NO = null;
            EsHttpClient client = EsHttpClient.Instance;

            HttpResponseMessage response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", param);
            string status = ServiceUtility.GetStatus(response);

            // Only NORMAL yields true. Other known statuses yield false, and an unknown one throws
            // from Enum.Parse.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status)
== ServiceStatusConstant.E010_DEL_HAITA_INFO.NORMAL)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

/// <summary>
/// 概要分析情報を更新する
/// </summary>
/// <returns></returns>
private async Task<bool> UpdateGaiyoBunsekiInfAsync()
{
// If both lists are empty, nothing is sent and the method returns true.
if ((this.denSpreadList.Count > 0) || (this.kiSpreadList.Count > 0))
{
var list = this.denSpreadList.Where(i =>
i.UPDATE_CD == "U" ||
i.UPDATE_CD == "I");
var list1 = this.kiSpreadList.Where(i =>
i.UPDATE_CD == "U" ||
i.UPDATE_CD == "I");

IEnumerable<UdtGaiyoBunsekiJoho> array = list.Concat(list1).ToArray();
if (array.Any())
{
if (this.bukenInfGaiyo != null)
{
foreach (var udtGaiyo in array)
{
if (udtGaiyo.BUKEN_NO.HasValue)
{
// Rows that already have BUKEN_NO are skipped and keep their number; every row without one is
// filled.
continue;
}
// The rows are objects shared with the spread lists, so this assignment also changes the rows
// those lists hold.
udtGaiyo.BUKEN_NO = this.bukenInfGaiyo.BUKEN_NO;
}
}

EsHttpClient client = EsHttpClient.Instance;

// All selected rows go in a single request.
HttpResponseMessage response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/SetGaiyoBunsekiInf", array);
string status = ServiceUtility.GetStatus(response);

// The reply status is parsed with the E010_DEL_HAITA_INFO enum, and only its NORMAL member counts
// as success.
if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status)
!= ServiceStatusConstant.E010_DEL_HAITA_INFO.NORMAL)
{
return false;
}
}
}
// True covers both a NORMAL reply and the case where no row was marked U or I.
return true;
}
/// <summary>
/// 原価管理情報を更新する
/// </summary>
/// <returns></returns>
private async Task<bool> UpdateGenkaKanriInfAsync()
        {
        // This mirrors UpdateGaiyoBunsekiInfAsync for the gentani lists and returns true when
        // nothing needs sending.
        if ((this.genDenSpreadList.Count > 0) || (this.genKiSpreadList.Count > 0))
        {
        var list = this.genDenSpreadList.Where(i =>
        i.UPDATE_CD == "U" ||
        i.UPDATE_CD == "I");
        var list1 = this.genKiSpreadList.Where(i =>
        i.UPDATE_CD == "U" ||
        i.UPDATE_CD == "I");

        // genDenSpreadList rows come before genKiSpreadList rows in the snapshot sent to
        // SetGentaniInf.
        IEnumerable<UdtGentaniJoho> array = list.Concat(list1).ToArray();
        if (array.Any())
        {
if (this.bukenInfGaiyo != null)
{
foreach (var udtGentaniJoho in array)
{
if (udtGentaniJoho.BUKEN_NO.HasValue)
{
// Rows that already have BUKEN_NO are skipped; every later row without a number is still filled.
continue;
}
// The number comes from bukenInfGaiyo, the same source the summary analysis update uses.
udtGentaniJoho.BUKEN_NO = this.bukenInfGaiyo.BUKEN_NO;
}
}

EsHttpClient client = EsHttpClient.Instance;

            HttpResponseMessage response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/SetGentaniInf", array);
            string status = ServiceUtility.GetStatus(response);

            // As in UpdateGaiyoBunsekiInfAsync, the reply is checked against the NORMAL member of
            // E010_DEL_HAITA_INFO.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status)
            != ServiceStatusConstant.E010_DEL_HAITA_INFO.NORMAL)
        {
        return false;
        }
        }
        }
        return true;
        }
        }
        }
