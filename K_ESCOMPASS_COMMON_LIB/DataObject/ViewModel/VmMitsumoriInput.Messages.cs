namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriInput
    {
        private string _message;
        private string _resultMessage;

        /// <summary>
        /// 画面に表示するお知らせ
        /// </summary>
        public string Message
        {
            get { return this._message; }
            set { this._message = value; this.OnPropertyChanged(nameof(Message)); }
        }

        /// <summary>
        /// 処理結果のメッセージ
        /// </summary>
        public string ResultMessage
        {
            get { return this._resultMessage; }
            set { this._resultMessage = value; this.OnPropertyChanged(nameof(ResultMessage)); }
        }
    }
}
