namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// ギャップデータ：Excel取込で着手するシートと工種階層、取込方法
    /// </summary>
    public class GumpExcelData
    {
        /// <summary>シート番号</summary>
        public int シート番号 { get; set; }

        /// <summary>工種1階層目</summary>
        public string 工種1階層目 { get; set; }

        /// <summary>工種2階層目</summary>
        public string 工種2階層目 { get; set; }

        /// <summary>工種3階層目</summary>
        public string 工種3階層目 { get; set; }

        /// <summary>明細開始行</summary>
        public int 開始行 { get; set; }

        /// <summary>取込シート名</summary>
        public string 取込シート名 { get; set; }

        /// <summary>取込方法（INSERT／UPDATE）</summary>
        public string 取込方法 { get; set; }

        /// <summary>Excel着手パターンを登録するか</summary>
        public bool Excel着手パターン登録 { get; set; }
    }
}
