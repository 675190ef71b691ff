/*
 * Carries the conditions for a project property search as a data contract and turns them into log
 * text. It reflects over its own public instance properties and recurses into every
 * UdtSearchBukenPrm value, so nested conditions appear under a dotted name prefix.
 */
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Searchプロジェクト物件 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSearchProjectBuken
    {
        /// <summary>
        /// 物件JiTantosha
        /// </summary>
        [DataMember]
        public UdtSearchBukenPrm BukenJiTantosha { get; set; }

        /// <summary>
        /// 物件Loadモード
        /// </summary>
        [DataMember]
        public EsCommonConstant.BUKENLOAD_MODE BukenLoadMode { get; set; }

        /// <summary>
        /// 物件Narrow
        /// </summary>
        [DataMember]
        public UdtSearchBukenPrm BukenNarrow { get; set; }

        /// <summary>
        /// 物件Search
        /// </summary>
        [DataMember]
        public UdtSearchBukenPrm BukenSearch { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode { get; set; }

        /// <summary>
        /// プロジェクトNo
        /// </summary>
        [DataMember]
        public int? ProjectNo { get; set; }

        /// <summary>
        /// Searchフラグ
        /// </summary>
        [DataMember]
        public bool? SearchFlg { get; set; }

        /// <summary>
        /// SearchResult
        /// </summary>
        [DataMember]
        public string SearchResult { get; set; }

        /// <summary>
        /// Yokyu区分
        /// </summary>
        [DataMember]
        public EsCommonConstant.YOKYU_KBN YokyuKbn { get; set; }
    
        /// <summary>
        /// 検索条件を「項目名 = 値」の行で並べた文字列 (ログ用)。物件の検索条件は中の項目も並べます。
        /// </summary>
        public string ToStringExtend()
        {
            StringBuilder text = new StringBuilder();
            // The empty prefix leaves top-level names bare, while nested ones become
            // "BukenSearch.<name>".
            AppendProperties(text, this, string.Empty);
            return text.ToString();
        }

        /// <summary>
        /// Appends one line per readable property of target, in whatever order GetProperties
        /// returns them.
        /// </summary>
        private static void AppendProperties(StringBuilder text, object target, string prefix)
        {
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers need index arguments, and GetValue without them would throw, so they
                // are skipped.
                if (property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object value = property.GetValue(target);
                // A null UdtSearchBukenPrm fails this pattern match and is written as "Name = "
                // with nothing after it instead of being expanded.
                if (value is UdtSearchBukenPrm condition)
                {
                    AppendProperties(text, condition, prefix + property.Name + ".");
                }
                else
                {
                    // String concatenation calls ToString on the value, so enums print their
                    // member names and null prints as empty.
                    text.AppendLine(prefix + property.Name + " = " + value);
                }
            }
        }
}
}
