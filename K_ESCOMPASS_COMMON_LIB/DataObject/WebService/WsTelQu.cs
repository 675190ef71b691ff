/*
 * Data contract holding two deferred values, a Lazy list and a WsLazyValue wrapper that starts
 * non-null. Its second constructor copies members from another object when one is given.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// TelQu (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsTelQu
    {
        /// <summary>
        /// B30WCSFForLCINET
        /// </summary>
        [DataMember]
        public Lazy<IList<UdtB30WCSF>> B30WCSF_ForLCINET { get; set; }

        /// <summary>
        /// IB30JIOUBPRI
        /// </summary>
        [DataMember]
        public WsLazyValue<WsB30JIOUBPri> I_B30JIOUB_PRI { get; set; } = new WsLazyValue<WsB30JIOUBPri>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WsTelQu()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public WsTelQu(object source)
        {
            // With a null source the instance keeps its defaults, including the new I_B30JIOUB_PRI
            // wrapper, because property initializers run before this body.
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
