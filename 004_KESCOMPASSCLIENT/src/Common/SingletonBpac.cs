/*
 * Holds a single, eagerly created settings object answering whether the unit-price check applies.
 */
namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 業務の動作設定をひとつだけ持つ (単価チェックの対象かどうか)
    /// </summary>
    public class SingletonBpac
    {
        private static readonly SingletonBpac instance = new SingletonBpac();

        private SingletonBpac()
        {
        }

        public static SingletonBpac getInstance()
        {
            return instance;
        }

        /// <summary>
        /// 他のユーザーによる単価情報の変更を確かめるかどうか
        /// </summary>
        public bool IsTankaCheckTarget()
        {
            // The answer is fixed, so the check by other users always runs.
            return true;
        }
    }
}
