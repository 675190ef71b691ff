using System.Collections.Generic;

namespace SYMETEC_KBL_LIB.Service.UserTableAccess
{
    /// <summary>
    /// 排他情報の検索条件 (検索する表ごとの設定を持つ)
    /// </summary>
    public class WsLockUKI
    {
        /// <summary>検索する表ごとの設定</summary>
        public List<WsLockUKISetting> setting { get; } = new List<WsLockUKISetting>();
    }

    /// <summary>
    /// 排他情報を検索する表の設定
    /// </summary>
    public class WsLockUKISetting
    {
        /// <summary>検索するサービス (表) の名前</summary>
        public string SQLString { get; private set; }

        /// <summary>検索条件の値 (列名と値)</summary>
        public Dictionary<string, object> QueryParameter { get; } = new Dictionary<string, object>();

        /// <summary>
        /// 検索するサービス (表) の名前を置く
        /// </summary>
        public void setSQLString(string serviceName)
        {
            this.SQLString = serviceName;
        }
    }
}
