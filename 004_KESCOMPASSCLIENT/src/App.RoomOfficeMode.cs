namespace K_ESCOMPASS_CLIENT
{
    public partial class App
    {
        /// <summary>部屋事務所モードで起動しているか（既定 false：このクライアントは起動時に設定しない）</summary>
        public bool IsRoomOfficeMode { get; set; }

        /// <summary>工事事務所として起動しているか（既定 false）</summary>
        public bool IsConstructionOffice { get; set; }

        /// <summary>部屋事務所・工事事務所モードで扱う見積の連番（GUID_SEQ_NO）</summary>
        public int? MitsumoriRoomOfficeSeqNo { get; set; }
    }
}
