/*
 * Supplies the data for the combos and tree of this master window. The item list comes straight
 * from the item-subject-detail service for the stored generation number. The subject list, detail
 * list and tree reuse loaders of this class and hand back the fields those loaders use. The
 * getters return null when the loader fails or the field is unset, so callers check for null
 * before binding.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E046_010_TekiyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 更新区分
        /// </summary>
        private static class Const
        {
            /// <summary>追加</summary>
            public const string UPDATE_CD_INSERT = "I";
            /// <summary>変更</summary>
            public const string UPDATE_CD_UPDATE = "U";
        }

        #region Excel出力の列
        /// <summary>
        /// Column indexes 0 to 11, twelve in all, used when writing rows for Excel output.
        /// </summary>
        private const int POS_0 = 0;
        private const int POS_1 = 1;
        private const int POS_2 = 2;
        private const int POS_3 = 3;
        private const int POS_4 = 4;
        private const int POS_5 = 5;
        private const int POS_6 = 6;
        private const int POS_7 = 7;
        private const int POS_8 = 8;
        private const int POS_9 = 9;
        private const int POS_10 = 10;
        private const int POS_11 = 11;
        #endregion

        /// <summary>
        /// 種目コンボの一覧(種目科目世代の種目)を取得する
        /// </summary>
        /// <returns>種目一覧(取得できない場合null)</returns>
        private async Task<IEnumerable<UdtMstShumoku>> GetCmbKenchikuList()
        {
            WsMstShumokuKamokuSaimokuKey input = new WsMstShumokuKamokuSaimokuKey();
            // shumokuKamokuSedaiNo must be set before this call, because it is the only key filled
            // on the request.
            input.SEDAI_NO = this.shumokuKamokuSedaiNo;
            // The parameter list holds one default-constructed entry, so nothing narrower than the
            // generation number is set.
            input.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { new UdtShumokuKamokuSaimokuPrm() };
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", input);
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);
        }

        /// <summary>
        /// 科目コンボの一覧を取得する
        /// </summary>
        /// <returns>科目一覧(取得できない場合null)</returns>
        private async Task<IEnumerable<UdtMstKamoku>> GetCmbKamokuList()
        {
            // shiborikomiKamokuList is returned only after GetShumokuKamokuList reports success.
            // On failure the caller gets null.
            if (!await this.GetShumokuKamokuList())
            {
                return null;
            }
            return this.shiborikomiKamokuList;
        }

        /// <summary>
        /// 細目の一覧(種目科目細目ツリー)を取得する
        /// </summary>
        /// <returns>取得できた場合true</returns>
        private Task<bool> GetCmbSaimokuList()
        {
            // The detail data is loaded by setInitialView, and only its success flag is returned
            // here.
            return this.setInitialView();
        }

        /// <summary>
        /// 種目科目細目ツリーを返す
        /// </summary>
        /// <returns>ツリー(未取得の場合null)</returns>
        private Task<IEnumerable<UdtShumokuKamokuSaimokuTree>> GetTreeView()
        {
            // No request is made. This returns whatever shumokuKamokuTreeData currently holds,
            // null included, as a completed task.
            return Task.FromResult(this.shumokuKamokuTreeData);
        }
    }
}
