using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// SetsubiIfcFileWork
    /// </summary>
    [System.Serializable]
    public partial class DObjSetsubiIfcFileWork
    {
        /// <summary>
        /// ConnectingPoint1
        /// </summary>
        public UdtXyzZahyo ConnectingPoint1 { get; set; }

        /// <summary>
        /// ConnectingPoint2
        /// </summary>
        public UdtXyzZahyo ConnectingPoint2 { get; set; }

        /// <summary>
        /// Cp
        /// </summary>
        public List<UdtXyzZahyo> Cp { get; set; }

        /// <summary>
        /// DataClass
        /// </summary>
        public string DataClass { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        public int DispNo { get; set; }

        /// <summary>
        /// Ha
        /// </summary>
        public decimal Ha { get; set; }

        /// <summary>
        /// IfcGrobalID
        /// </summary>
        public int? IfcGrobalId { get; set; }

        /// <summary>
        /// Ifcタイプ
        /// </summary>
        public string IfcType { get; set; }

        /// <summary>
        /// 仮内訳No
        /// </summary>
        public long? KariUchiwakeNo { get; set; }

        /// <summary>
        /// Kataban
        /// </summary>
        public string Kataban { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Meisho { get; set; }

        /// <summary>
        /// Seko
        /// </summary>
        public string Seko { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal? Suryo { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Tani { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo { get; set; }

        /// <summary>
        /// Wa
        /// </summary>
        public decimal Wa { get; set; }

        /// <summary>
        /// Yoso
        /// </summary>
        public string Yoso { get; set; }

        /// <summary>
        /// YosoCategory
        /// </summary>
        public string YosoCategory { get; set; }

        /// <summary>
        /// Yosoタイプ
        /// </summary>
        public string YosoType { get; set; }

        /// <summary>
        /// Yoto
        /// </summary>
        public string Yoto { get; set; }
    }
}
