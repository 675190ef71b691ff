using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 選択中のプロジェクト情報
    /// </summary>
    [DataContract]
    public partial class UdtProjectInf
    {
        /// <summary>
        /// 空のプロジェクト情報を作ります (取込先のプロジェクトが渡されない時の既定)。
        /// </summary>
        public static UdtProjectInf Create()
        {
            return new UdtProjectInf();
        }

        /// <summary>
        /// ルートフォルダか (枝番 0 がルート: クライアントの ClientConstant.EDA_NO_ROOT)。
        /// </summary>
        public bool IsRoot()
        {
            return this.EDA_NO == 0;
        }
    }
}
