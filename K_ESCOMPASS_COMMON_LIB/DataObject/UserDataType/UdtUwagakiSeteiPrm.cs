using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 部材上書き条件 (部材メニュー1～5の系列ごと)
    /// </summary>
    [DataContract]
    public class UdtUwagakiSeteiPrm
    {
        /// <summary>系列 (1～5)</summary>
        [DataMember]
        public int Mode { get; set; }

        /// <summary>系列名</summary>
        [DataMember]
        public string Buzai_update_name { get; set; }

        /// <summary>定価掛率コードを上書きするか</summary>
        [DataMember]
        public int Buzai_update_teikakeritsucode { get; set; }

        /// <summary>工費種別を上書きするか</summary>
        [DataMember]
        public int Buzai_update_kohishubetsu { get; set; }

        /// <summary>歩掛を上書きするか</summary>
        [DataMember]
        public int Buzai_update_bugakari { get; set; }

        /// <summary>名称を上書きするか</summary>
        [DataMember]
        public int Buzai_update_meisho { get; set; }

        /// <summary>規格を上書きするか</summary>
        [DataMember]
        public int Buzai_update_kikaku { get; set; }

        /// <summary>定価を上書きするか</summary>
        [DataMember]
        public int Buzai_update_teika { get; set; }

        /// <summary>基準単価を上書きするか</summary>
        [DataMember]
        public int Buzai_update_kijuntanka { get; set; }

        /// <summary>単位を上書きするか</summary>
        [DataMember]
        public int Buzai_update_tani { get; set; }

        /// <summary>名称摘要コードを上書きするか</summary>
        [DataMember]
        public int Buzai_update_meishotekiyocode { get; set; }

        /// <summary>単価を上書きするか</summary>
        [DataMember]
        public int Buzai_update_tanka { get; set; }

        /// <summary>定価掛率コードの上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_teikakeritsucode_onoff { get; set; }

        /// <summary>工費種別の上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_kohishubetsu_onoff { get; set; }

        /// <summary>歩掛の上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_bugakari_onoff { get; set; }

        /// <summary>名称の上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_meisho_onoff { get; set; }

        /// <summary>規格の上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_kikaku_onoff { get; set; }

        /// <summary>定価の上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_teika_onoff { get; set; }

        /// <summary>基準単価の上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_kijuntanka_onoff { get; set; }

        /// <summary>単位の上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_tani_onoff { get; set; }

        /// <summary>名称摘要コードの上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_meishotekiyocode_onoff { get; set; }

        /// <summary>単価の上書きのオン/オフ</summary>
        [DataMember]
        public int Buzai_update_tanka_onoff { get; set; }
    }
}
