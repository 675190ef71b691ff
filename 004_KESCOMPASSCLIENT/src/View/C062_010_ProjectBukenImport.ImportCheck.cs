/*
 * Holds two import steps, each returning a Task<bool> where false tells the caller to stop.
 * checkNotDecidShoKankibi refuses when a bound row lacks MOTO_KG or TEI_KG and tells the user so.
 * showImportCsvAsync reads the server's JSON list of properties and swaps the matching entries
 * into boundProjectBukenInf in place. GetThisControlInfo gives the runtime type name for log
 * output.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 物件情報CSV取込: the checks and the reflection of the server's import file that .Check calls.
    /// </summary>
    public partial class C062_010_ProjectBukenImport
    {
        /// <summary>
        /// ログに出す画面の名前
        /// </summary>
        private string GetThisControlInfo()
        {
            return GetType().Name;
        }

        /// <summary>
        /// 見積単価・見積原価が確定していない物件があれば知らせる (あれば false)
        /// </summary>
        private Task<bool> checkNotDecidShoKankibi()
        {
            // A null list counts as decided, and rows with a null ProjectBuken are skipped, so the
            // check fails only on a present ProjectBuken with either amount null.
            bool undecided = boundProjectBukenInf != null && boundProjectBukenInf.Any(item => item.ProjectBuken != null && (item.ProjectBuken.MOTO_KG == null || item.ProjectBuken.TEI_KG == null));
            if (undecided)
            {
                new KMessageDialog(Resource.Message.ResourceManager.GetString("EC062_001"), MessageBoxButton.OK, this).ShowDialog();
            }
            // The task is already complete when returned, so awaiting it never yields.
            return Task.FromResult(!undecided);
        }

        /// <summary>
        /// サーバーの取込ファイル (物件情報の JSON 配列) の物件を、案件No・物件Noが合うスプレッドの行に反映する。
        /// 読めない場合は false。
        /// </summary>
        private async Task<bool> showImportCsvAsync(Stream stream)
        {
            string text;
            using (var reader = new StreamReader(stream))
            {
                // Disposing the StreamReader also closes the stream passed in, so the caller can't
                // read it again afterwards.
                text = await reader.ReadToEndAsync();
            }
            // Malformed JSON makes Json.NET throw rather than return null; the literal text null
            // gives a null list and so false below.
            var imported = JsonConvert.DeserializeObject<List<UdtIOProjectBukenInf>>(text);
            if (imported == null || boundProjectBukenInf == null)
            {
                return false;
            }
            foreach (var item in boundProjectBukenInf)
            {
                // When several imported entries share a PROJECT_NO and BUKEN_NO, the first in file
                // order wins; imported entries that match no row are ignored.
                var match = imported.FirstOrDefault(b => b.PROJECT_NO == item.ProjectBuken?.PROJECT_NO && b.BUKEN_NO == item.ProjectBuken?.BUKEN_NO);
                if (match != null)
                {
                    // The whole ProjectBuken object is replaced, so members absent from the JSON
                    // take deserialized defaults instead of keeping the row's old values.
                    item.ProjectBuken = match;
                }
            }
            return true;
        }
    }
}
