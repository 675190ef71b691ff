/*
 * Writes an activity-log entry as one tab-separated trace line with local time, log kind, screen
 * id, parameters, PC id and history division.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 操作ログの種類
    /// </summary>
    public enum KActivityLog
    {
        /// <summary>単価情報を読み直した</summary>
        dalrivo_006 = 6,
    }

    /// <summary>
    /// 操作ログを書く
    /// </summary>
    public static class KLogActivityLogger
    {
        public static void SendLog(KActivityLog log, string screenId, IDictionary<string, object> kActivityLogParam = null, string pcId = null, string rirekiKbn = null)
        {
            // Parameters become comma-joined key=value pairs, e.g. {A:1,B:2} gives "A=1,B=2"; null
            // parameters, pcId or rirekiKbn give empty fields.
            string param = kActivityLogParam == null ? string.Empty : string.Join(",", kActivityLogParam.Select(p => p.Key + "=" + p.Value));
            Trace.WriteLine(string.Join("\t", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), log, screenId, param, pcId, rirekiKbn));
        }
    }
}
