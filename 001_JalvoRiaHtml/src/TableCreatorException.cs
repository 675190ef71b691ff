using System;

namespace JalvoRia.Html
{
	/// <summary>
	/// HTMLテーブル作成クラスの例外クラス
	/// </summary>
	public class TableCreatorException : Exception
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="message">例外の内容です</param>
		public TableCreatorException(string message) : base(message)
		{
		}
	}
}
