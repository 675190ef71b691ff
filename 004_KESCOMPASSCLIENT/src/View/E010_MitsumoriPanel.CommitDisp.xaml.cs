/*
 * Saves display-only unit-price changes to the service when the program unit-price option is
 * active. It first commits pending grid edits, then collects detail rows flagged "T" or "TU" and
 * sends them in one request. On success it clears or downgrades those flags and returns true. On
 * failure it shows an error and returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Data;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.Common.Utility;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Utility = K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using ClientConstant = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using ServiceStatusConstant = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {
        private async Task<bool> CommitDisp()
        { 
            // Other option codes have nothing to save here, so the caller may proceed.
            if (App.Current.OptionCode != ClientConstant.OPT_CODE.PROGRAM_TANKA) return true;

            // Committing the cell and then the row means values still open in the grid are
            // committed before the flags are read.
            this.tankaSpread.EditCommands.CommitCellEdit.Execute(null);
            this.tankaSpread.EditCommands.CommitRowEdit.Execute(null);
     
            // ToArray runs the query once, so the request and the loop below use one fixed set of
            // rows even after their flags change.
            IEnumerable<UdtIOBukenSeteiDetail> tanKas = (from a in this.BukenInitData.BukenSeteiDetail
                              where a.UPDATE_CD == "TU" || a.UPDATE_CD == "T"
                              select a).ToArray();
            // With no flagged rows, no request is needed.
            if (tanKas.Count() == 0) return true;

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/UpdateHyojiTanka", tanKas);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name; any parsed value other
            // than SUCCESS is treated as an error.
            if (((ServiceStatusConstant.E010_UPDATE_HYOJI_TANKA)Enum.Parse(typeof(ServiceStatusConstant.E010_UPDATE_HYOJI_TANKA), status)) != ServiceStatusConstant.E010_UPDATE_HYOJI_TANKA.SUCCESS)
            {
                MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Flags are reset only after a successful save, so after a failure the rows are still
            // picked up on the next call.
            foreach(var x in tanKas) {
                switch (x.UPDATE_CD) {
                    case "T":
                        x.UPDATE_CD = null; //修正でなく表示のみだったら、Updateのフラグを消す
                        break;
                    case "TU":
                        x.UPDATE_CD = "U"; //表示→修正の場合は、修正状態にする
                        break;
                }
            }
            return true;
        }

    }
}
