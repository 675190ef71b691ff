/*
 * ReplaceKohiIshiki has no logic of its own. It awaits SetMeisaiSerialNoMaxAsync for the given
 * detail and passes that method's true or false result straight back to the caller.
 */
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 明細の工費・意匠詳細の置換
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 明細の用途・施工のコードが変わった後に、その明細の工費・意匠詳細をサーバーから取り直して置き換える
        /// </summary>
        /// <param name="udtInf">明細情報</param>
        /// <returns>true:成功、false:失敗</returns>
        public async Task<bool> ReplaceKohiIshiki(UdtIOMeisaiInf udtInf)
        {
            return await this.SetMeisaiSerialNoMaxAsync(udtInf);
        }
    }
}
