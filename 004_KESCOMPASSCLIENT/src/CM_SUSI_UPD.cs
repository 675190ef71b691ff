using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 作業項目マスタの数値を、物件情報編集画面の算出値の更新に使う形で返す。
    /// No endpoint reads the work item master by a value, so it makes no server call and finds no
    /// row: its callers keep the value. The value-calculation buttons of C030_010_BukenUpdate read
    /// the calculated values from the server first (RefreshGaiyoInf/RefreshGentaniInf,
    /// C030_BukenUpdate.svc/GetGaiyoBunsekiInf and GetGentaniInf with calculation kind 1).
    /// </summary>
    public class CM_SUSI_UPD : IDisposable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="app">アプリケーション</param>
        public CM_SUSI_UPD(App app)
        {
        }

        /// <summary>
        /// 算出値に当たる作業項目マスタの数値
        /// </summary>
        /// <param name="suchi">算出値</param>
        /// <returns>数値 (マスタの窓口が無いので0件)</returns>
        public Task<List<UdtCmSusi>> GetDataUpd(decimal? suchi)
        {
            return Task.FromResult(new List<UdtCmSusi>());
        }

        /// <summary>
        /// 後処理 (持つものはない)
        /// </summary>
        public void Dispose()
        {
        }
    }
}
