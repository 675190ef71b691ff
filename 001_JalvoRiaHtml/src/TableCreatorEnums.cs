namespace JalvoRia.Html
{
	/// <summary>
	/// 指定対象範囲の指定方法です
	/// </summary>
	public enum SelectMethod
	{
		/// <summary>ゾーン</summary>
		zone,
		/// <summary>列グループ</summary>
		colGroup,
		/// <summary>列</summary>
		col,
		/// <summary>行</summary>
		row,
		/// <summary>セル</summary>
		cell,
	}

	/// <summary>
	/// テーブルのゾーンです（名前の "_" を除いたものがゾーン ID になります）
	/// </summary>
	public enum TableZone
	{
		/// <summary>テーブル全体</summary>
		all,
		/// <summary>上端の固定行</summary>
		top,
		/// <summary>中央の行</summary>
		middle,
		/// <summary>下端の固定行</summary>
		bottom,
		/// <summary>左端の固定列</summary>
		left,
		/// <summary>中央の列</summary>
		center,
		/// <summary>右端の固定列</summary>
		right,
		/// <summary>左上</summary>
		top_left,
		/// <summary>上</summary>
		top_center,
		/// <summary>右上</summary>
		top_right,
		/// <summary>左</summary>
		middle_left,
		/// <summary>真ん中</summary>
		middle_center,
		/// <summary>右</summary>
		middle_right,
		/// <summary>左下</summary>
		bottom_left,
		/// <summary>下</summary>
		bottom_center,
		/// <summary>右下</summary>
		bottom_right,
	}

	/// <summary>
	/// ExcelCreator への指定する値の型です（data-adv-type 属性の値になります）
	/// </summary>
	public enum ValueType
	{
		/// <summary>文字列</summary>
		text,
		/// <summary>数値</summary>
		number,
		/// <summary>日付</summary>
		date,
		/// <summary>時刻</summary>
		time,
	}

	/// <summary>
	/// フォントスタイルです（CSS font-style の値になります）
	/// </summary>
	public enum FontStyle
	{
		normal,
		italic,
		oblique,
	}

	/// <summary>
	/// フォントバリアントです（CSS font-variant の値、"_" は "-" になります）
	/// </summary>
	public enum FontVariant
	{
		normal,
		small_caps,
	}

	/// <summary>
	/// フォントウェイトです（CSS font-weight の値になります）
	/// </summary>
	public enum FontWeight
	{
		normal,
		bold,
		bolder,
		lighter,
	}

	/// <summary>
	/// 水平方向の文字表示位置です（CSS text-align の値になります）
	/// </summary>
	public enum TextAlign
	{
		left,
		center,
		right,
		justify,
	}

	/// <summary>
	/// 垂直方向の文字表示位置です（CSS vertical-align の値になります）
	/// </summary>
	public enum VerticalAlign
	{
		top,
		middle,
		bottom,
		baseline,
	}

	/// <summary>
	/// 背景画像のくり返しです（CSS background-repeat の値、"_" は "-" になります）
	/// </summary>
	public enum BackgroundRepeat
	{
		repeat,
		repeat_x,
		repeat_y,
		no_repeat,
	}

	/// <summary>
	/// 背景画像の貼り付け位置です（CSS background-position の値になります）
	/// </summary>
	public enum BackgroundPosition
	{
		left,
		center,
		right,
		top,
		bottom,
	}

	/// <summary>
	/// 背景画像を固定するかです（CSS background-attachment の値になります）
	/// </summary>
	public enum BackgroundAttachment
	{
		scroll,
		@fixed,
	}

	/// <summary>
	/// 罫線の種類です（CSS border-style の値になります）
	/// </summary>
	public enum BorderStyle
	{
		none,
		hidden,
		dotted,
		dashed,
		solid,
		@double,
		groove,
		ridge,
		inset,
		outset,
	}
}
