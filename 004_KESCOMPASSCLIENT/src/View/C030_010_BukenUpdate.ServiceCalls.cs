/*
 * Sends this window's web-service requests through the shared EsHttpClient.Instance and turns each
 * reply into a result. The four fetch methods share one shape: send a request, read the status
 * string, parse it into that service's status enum, and return null on ERROR or the deserialized
 * list otherwise. WriteBukenProjectInf picks the property or project write from pjBkKbn and keeps
 * the server's returned record in a field. When the app's option code is norrovik, it then sends a
 * second write of supplementary details, keyed by the number from the first reply, so the two
 * requests must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        #region データ取得

        /// <summary>
        /// 物件競合区分設定用リスト（Z010_特殊仕様名称マスタ）を取得します。
        /// </summary>
        /// <param name="kbnMeiList">物件競合区分設定用リスト（Z010_特殊仕様名称マスタ）取得用パラメータ</param>
        /// <returns>物件競合区分設定用リスト（Z010_特殊仕様名称マスタ）</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetBkTsSiyoNameList(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // 物件競合区分設定用リスト（Z010_特殊仕様名称マスタ）取得用パラメータ作成
            WsHanyoMeisho reqData = new WsHanyoMeisho
            {
                HanyoMeishoList = kbnMeiList,
                OptionCd = KengenUtility.GetOptionCode()
            };

            // The request body carries the caller's name-lookup parameters and the option code
            // from KengenUtility, so the server can resolve names for the active option.
            EsHttpClient client = EsHttpClient.Instance;

            // 汎用名称マスタ情報取得要求送信
            HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", reqData);

            // ステータスを取得
            var Status = ServiceUtility.GetStatus(response);

            // 取得に失敗した場合
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), Status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                // Null, not an empty sequence, marks a failed call, so callers must check for null
                // before enumerating. Enum.Parse throws if the status string cannot be parsed as
                // this enum, so an unexpected status surfaces as an exception rather than null.
                return null;
            }

            // 物件競合区分設定用リスト（Z010_特殊仕様名称マスタ）情報取得
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 支店リストを取得します。
        /// </summary>
        /// <returns>支店リスト</returns>
        private async Task<IEnumerable<UdtReadShitenListRet>> GetShitenList()
        {
            // This request sends no body; only the service path is given.
            EsHttpClient client = null;
            client = EsHttpClient.Instance;

            // 支店リスト取得要求
            HttpResponseMessage response = await client.SendRequestAsync(this, "Z010_Shiten.svc/GetShitenList");

            // ステータスを取得
            var Status = ServiceUtility.GetStatus(response);

            // 取得に失敗した場合
            if ((ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), Status) == ServiceStatusConstant.Z010_GET_SHITEN_LIST.ERROR)
            {
                // A null return means the service reported ERROR; any other parsed status falls
                // through to deserializing the body.
                return null;
            }

            // 支店リスト情報
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response);
        }

        /// <summary>
        /// 当別邸処理世代リスト（H014_物件当別邸情報テーブル）を取得します。
        /// </summary>
        /// <param name="bukenInf">当別邸処理世代リスト（H014_物件当別邸情報テーブル）検索条件</param>
        /// <returns>当別邸処理世代リスト（H014_物件当別邸情報テーブル）返却データ</returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> GetBkSedaiKanriMstData(UdtBukenInf bukenInf)
        {
            // The whole UdtBukenInf is sent as the search condition, so the server filters the
            // generation list by the property's fields.
            EsHttpClient client = null;
            client = EsHttpClient.Instance;

            // 初回管理マスタ (Z010_初回管理マスタ) 取得要求
            HttpResponseMessage response = await client.SendRequestAsync(
                this, "Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", bukenInf);

            // ステータスを取得
            var Status = ServiceUtility.GetStatus(response);

            // 初回管理マスタ (Z010_初回管理マスタ) 取得に失敗した場合
            if ((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), Status) == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR)
            {
                // The status is parsed with Z010_GET_MASTER_SEDAI_LIST, which must match the
                // service called above; parsing it with another method's enum could throw or
                // compare against the wrong ERROR value.
                return null;
            }

            // 初回管理マスタ (Z010_初回管理マスタ) 情報
            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(response);
        }

        /// <summary>
        /// ユーザーマスタリストを取得します。
        /// </summary>
        /// <returns>ユーザーマスタリスト</returns>
        private async Task<IEnumerable<UdtReadUserListRet>> GetUserMstList()
        {
            // Like GetShitenList, this fetch sends no parameters and returns every row the service
            // gives back.
            EsHttpClient client = null;
            client = EsHttpClient.Instance;

            // ユーザーマスタリスト取得要求
            HttpResponseMessage response = await client.SendRequestAsync(this, "C000_Common.svc/GetUserMstList");

            // ステータスを取得
            var Status = ServiceUtility.GetStatus(response);

            // 取得に失敗した場合
            if ((ServiceStatusConstant.C000_GET_USERMST_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.C000_GET_USERMST_LIST), Status) == ServiceStatusConstant.C000_GET_USERMST_LIST.ERROR)
            {
                // Null signals failure here too, so callers treat null and an empty user list as
                // different outcomes.
                return null;
            }

            // ユーザーマスタリスト情報
            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadUserListRet>>(response);
        }

        #endregion

        #region 登録処理

        /// <summary>
        /// 物件情報またはプロジェクト情報を登録します。
        /// </summary>
        /// <returns>登録に成功した場合はtrue</returns>
        private async Task<bool> WriteBukenProjectInf()
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = null;
            // Status is reused across both writes in each branch, so each check reads the most
            // recent reply.
            string Status = null;

            // Only BUKEN and PROJECT send anything; any other value reaches the default case.
            switch (this.pjBkKbn)
            {
                // 物件の場合
                case PJ_BK_KBN.BUKEN:
                    // This.bukenInf is sent as is, with no local changes before the call.
                    response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/WriteBukenInf", this.bukenInf);

                    // ステータスを取得
                    Status = ServiceUtility.GetStatus(response);

                    // 物件情報
                    this.bukenInfGaiyo = ServiceUtility.GetResponseObject<UdtBukenInf>(response);

                    // 登録に失敗した場合
                    if ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(
                        typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), Status) == ServiceStatusConstant.C030_UPDATE_BUKEN_INF.ERROR)
                    {
                        // bukenInfGaiyo was already overwritten from this reply before the check,
                        // so on failure it holds whatever GetResponseObject returned from the
                        // error response.
                        return false;
                    }

                    // The second write runs only for the norrovik option code; for any other code,
                    // one successful property write is enough to return true.
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
                    {
                        // The supplementary record takes the property number from the first
                        // write's reply, so the first write must succeed before this one. For a
                        // new property, that number only exists after the server answers.
                        this.bukenDALRIVOInf.BUKEN_NO = this.bukenInfGaiyo.BUKEN_NO;

                        // The second reply is checked against C030_UPDATE_BUKEN_INF as well, the
                        // same enum used for the first write.
                        response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/WriteBukenDALRIVOInf", this.bukenDALRIVOInf);

                        // ステータスを取得
                        Status = ServiceUtility.GetStatus(response);

                        // 物件情報(物件概要)詳細情報
                        this.bukenDALRIVOInfGaiyo = ServiceUtility.GetResponseObject<UdtBukenDALRIVOInf>(response);

                        // 登録に失敗した場合
                        if ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(
                            typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), Status) == ServiceStatusConstant.C030_UPDATE_BUKEN_INF.ERROR)
                        {
                            return false;
                        }
                    }
                    // True means every write this branch attempted reported a non-ERROR status.
                    return true;

                // プロジェクトの場合
                case PJ_BK_KBN.PROJECT:
                    // The permitted-user list depends on the mode: the registration list by
                    // default, and the view list when newFlg is UPDATE.
                    IEnumerable<UdtPermitedUserList> permitedUsers = this.permitedUsers_Regist;
                    if (this.newFlg == NEW_FLG.UPDATE)
                    {
                        permitedUsers = this.permitedUsers_View;
                    }

                    // Only a non-null price goes through CommonUtility.EffectiveDigit with 0
                    // digits and ROUND; a null price is sent unchanged.
                    if (this.projectInf.SOKATSU_YOTEIKAKAKU_KG.HasValue)
                    {
                        this.projectInf.SOKATSU_YOTEIKAKAKU_KG = CommonUtility.EffectiveDigit(
                            this.projectInf.SOKATSU_YOTEIKAKAKU_KG, 0, CommonUtility.EFFECTIVE_TYPE.ROUND);
                    }

                    // The project is wrapped in a one-element sequence because the request type
                    // carries a list of projects.
                    WsIOProjectBuken reqData = new WsIOProjectBuken
                    {
                        ProjectInf = new UdtProjectInf[] { this.projectInf }.AsEnumerable(),
                        PermitedUserList = permitedUsers,
                        OptionCode = KengenUtility.GetOptionCode()
                    };

                    // The first call sends the project, the permitted users and the option code;
                    // ProjectDALRIVOInf is not set yet.
                    response = await client.SendRequestAsync(this, "C020_ProjectUpdate.svc/WriteProjectInf", reqData);

                    // ステータスを取得
                    Status = ServiceUtility.GetStatus(response);

                    // プロジェクト情報
                    this.projectInfGaiyo = ServiceUtility.GetResponseObject<UdtProjectInf>(response);

                    // 登録に失敗した場合
                    if ((ServiceStatusConstant.C020_UPDATE_PROJECT_INF)Enum.Parse(
                        typeof(ServiceStatusConstant.C020_UPDATE_PROJECT_INF), Status) == ServiceStatusConstant.C020_UPDATE_PROJECT_INF.ERROR)
                    {
                        // projectInfGaiyo has already been set from this reply, so a later caller
                        // reads it even after a failed write.
                        return false;
                    }

                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
                    {
                        // The project number comes from the first write's reply, so the
                        // supplementary record is tied to the project the server has just saved.
                        this.projectDALRIVOInf.PROJECT_NO = this.projectInfGaiyo.PROJECT_NO;
                        reqData.ProjectDALRIVOInf = new UdtProjectDALRIVOInf[] { this.projectDALRIVOInf }.AsEnumerable();

                        // The same request object is reused, so this call carries the project, the
                        // permitted users and the supplementary details together. A failed status
                        // returns false.
                        response = await client.SendRequestAsync(this, "C020_ProjectUpdate.svc/WriteProjectDALRIVOInf", reqData);

                        // ステータスを取得
                        Status = ServiceUtility.GetStatus(response);

                        // 登録に失敗した場合
                        if ((ServiceStatusConstant.C020_UPDATE_PROJECT_INF)Enum.Parse(
                            typeof(ServiceStatusConstant.C020_UPDATE_PROJECT_INF), Status) == ServiceStatusConstant.C020_UPDATE_PROJECT_INF.ERROR)
                        {
                            return false;
                        }
                    }
                    // True means the project write, and for norrovik the supplementary write, both
                    // reported a non-ERROR status.
                    return true;

                default:
                    // An unrecognized pjBkKbn sends nothing yet still reports success.
                    return true;
            }
        }

        #endregion
    }
}
