/*
 * Routes the part-hierarchy master screen's load, save and import entry points to this class's own
 * async methods, and wraps the two write services for the hierarchy and detail tables. Each write
 * sends its rows as one list through the shared HTTP client. It returns true only when the
 * returned status equals that service's SUCCESS value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0_030] 部材階層マスタ：ツリーの取得、保存と取込の入口、部材階層マスタ（K0E0_MstBuzaiKaiso）への書込み
    /// </summary>
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance
    {
        /// <summary>
        /// 例外の記録（トレースへ書く）
        /// </summary>
        private static class Log
        {
            public static void WriteException(Exception ex)
            {
                // ToString gives the exception type, message, stack trace and any inner exceptions
                // in one trace line.
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 部材階層マスタを取得する
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            return await this.SearchDataAsync();
        }

        /// <summary>
        /// 更新（変更のあったツリーと明細を書込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            return await this.UpdateAsync();
        }

        /// <summary>
        /// 取込（部材階層と明細のシートを読み、既存の行を置き換える）
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            return await this.OpenFileMainte();
        }

        /// <summary>
        /// 書込みに失敗したとき、画面のマスタを読み直して書込み前の状態に戻す
        /// </summary>
        private void ClearRecallMasterData()
        {
            // Only calls GetMasterData, so after a failed write the screen's data comes from a
            // fresh read.
            this.GetMasterData();
        }

        /// <summary>
        /// 部材階層マスタ書込みサービスの呼出し
        /// </summary>
        private async Task<bool> editMstBuzaiKaiso(IEnumerable<UdtMstBuzaiKaiso> buzaiKaisoCollection)
        {
            // ToList makes a lazily built sequence, such as the Concat chains built by the save
            // and import methods, run once before it is sent.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO, buzaiKaisoCollection.ToList());
            // Any other status string yields false, and the callers stop their save or import on
            // false.
            return ServiceUtility.GetStatus(response) == ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO.SUCCESS.ToString();
        }

        /// <summary>
        /// 部材階層明細書込みサービスの呼出し
        /// </summary>
        private async Task<bool> editMstBuzaiKaisoDetail(IEnumerable<UdtMstBuzaiKaisoDetail> editTargetCollection)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL, editTargetCollection.ToList());
            // Compared with the detail service's own SUCCESS constant, not the hierarchy one.
            return ServiceUtility.GetStatus(response) == ServiceStatusConstant.K0E0_MST_BUZAI_KAISO_WRITE_MST_BUZAI_KAISO_DETAIL.SUCCESS.ToString();
        }
    }
}
