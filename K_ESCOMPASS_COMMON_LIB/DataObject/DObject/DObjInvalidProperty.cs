using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// InvalidProperty
    /// </summary>
    public partial class DObjInvalidProperty
    {
        /// <summary>
        /// 明細Object
        /// </summary>
        public UdtIOMeisaiDetail MeisaiObject { get; set; }

        /// <summary>
        /// Property名称
        /// </summary>
        public string PropertyName { get; set; }

        /// <summary>
        /// 内訳Object
        /// </summary>
        public UdtIOUchiwakeDetail UchiwakeObject { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DObjInvalidProperty()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public DObjInvalidProperty(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
