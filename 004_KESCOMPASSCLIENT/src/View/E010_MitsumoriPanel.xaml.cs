/*
 * Holds the state of an estimate panel user control: cached original rows, tree and selection
 * state, spread layout data, edit-mode flags, and references to child controls and sub-windows.
 * Most bindable setters store a new value only when it differs from the current one, then raise
 * PropertyChanged. IsReadOnly, EditMode and IsHaitaOn also re-run changeCanEdit, so the grid's
 * editability follows them. The Win setter passes the host window on to child controls that have
 * none yet. Several getters are computed on every read rather than cached: the original-row lists,
 * ColumnPattern, ViewList, CanUndo/CanRedo and getSimulationKbn.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Windows.Interactivity;
using System.Windows.Threading;
using System.Windows.Media;
using System.Runtime.Serialization.Json;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid.Editors;
using BRATEFEN.Common;
using SYMETEC_CLIENT_CUSTOM;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.View;
using Infragistics.Windows.DockManager;

namespace K_ESCOMPASS_CLIENT.View {
	/// <summary>
	/// E010_MitsumoriPanel.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
		#region バインドプロパティ

		#region 棟別階層をなくして、表示する
		/// <summary>
		/// 現場定義詳細情報
		/// </summary>
		public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetail { get { return BukenInitData.BukenSeteiDetail; } }
		#endregion
		#region ツリー
		/// <summary>
		/// ツリーデータ
		/// </summary>
		private IEnumerable<UdtReadBeshiOyaTreeRet> treeDataList { get; set; }

		#region お気に入り
		/// <summary>
		/// 元の内訳基本情報
		/// </summary>
		IEnumerable<UdtIOUchiwakeInf> originalUchiwakeKihon { get; set; }
		/// <summary>
		/// 元の内訳明細
		/// </summary>
		IEnumerable<UdtIOUchiwakeDetail> originalUchiwakeDetail { get; set; }

		/// <summary>
		/// 同期で取得する時用に保持する
		/// </summary>
		private IEnumerable<UdtIOMeisaiInf> originalMeisaiKihon {
			// Chooses a source on every read. When HasLocalData is false it returns the cached
			// backing field. When it is true it rebuilds the rows through
			// getMeisaiInfLocal(OyaUchiwakeNo, OyaMeisaiNo, 1), so the result follows the current
			// parent numbers rather than whatever was last assigned.
			get {
				if (!HasLocalData) {
					return _originalMeisaiKihon;
				} else {
					return getMeisaiInfLocal(OyaUchiwakeNo, OyaMeisaiNo, 1);
				}
			}
			// Always writes the backing field, even while HasLocalData is true. In that state the
			// stored value stays hidden until HasLocalData turns false, and then it is returned.
			set {
				_originalMeisaiKihon = value;
			}
		}

		/// <summary>
		/// Works like originalMeisaiKihon but for detail rows: it returns the backing field without
		/// local data, and otherwise calls getMeisaiDetailLocal with the same parent numbers and 1.
		/// </summary>
		private IEnumerable<UdtIOMeisaiDetail> originalMeisaiDetail {
			get {
				if (!HasLocalData) {
					return _originalMeisaiDetail;
				} else {
					return getMeisaiDetailLocal(OyaUchiwakeNo, OyaMeisaiNo, 1);
				}
			}
			// Writes the backing field regardless of HasLocalData, as the originalMeisaiKihon
			// setter does.
			set {
				_originalMeisaiDetail = value;
			}
		}

		/// <summary>
		/// Has no local-data branch, unlike the two properties above, so it always returns the last
		/// assigned value, or null if none was set.
		/// </summary>
		private IEnumerable<UdtIOMeisaiTekiyo> originalMeisaiTekiyo {
			get {
				return _originalMeisaiTekiyo;
			}
			set {
				_originalMeisaiTekiyo = value;
			}
		}
		#endregion

		/// <summary>
		/// Amounts keyed by a nullable int. bukenKingakuStatus below uses the same key type to hold
		/// a per-key display flag, so lookups in the two dictionaries can share one key.
		/// </summary>
		private Dictionary<int?, decimal?> bukenKingaku { get; set; }
		/// <summary>
		/// 現場金額を表示するかどうか
		/// </summary>
		private Dictionary<int?, bool> bukenKingakuStatus { get; set; }

		/// <summary>
		/// 自動行選択中はReadOnlyモードの行は選択を解除する
		/// </summary>
		public bool RowSelectingFlg { get; set; }

		/// <summary>
		/// 一つ前に選択したツリービューアイテム(IsExpandedプロパティ更新用)
		/// </summary>
		private TreeViewItem lastTreeViewItem { get; set; }
		/// <summary>
		/// Point is a struct, so this reads as (0,0) until a mouse-down position is stored.
		/// </summary>
		private Point lastLeftMouseButtonDownPoint { get; set; }

		private bool IsDropping { get; set; }

		private IList<UdtUchiwakeDispNo> uchiwakeDispNo { get; set; }

		/// <summary>
		/// Typed as object so that a cell value of any type can be kept for later comparison or
		/// restore.
		/// </summary>
		private object oldCellValue { get; set; }

		private string netMeisaiNm { get; set; }

		/// <summary>
		/// Also typed object; it is kept separately from oldCellValue, so writing one does not
		/// overwrite the other.
		/// </summary>
		private object oldObjectValue { get; set; }

		private string preSelectRangeValue { get; set; }
		/// <summary>
		/// 明細操作UNDO/REDO
		/// </summary>
		private E010_MitsumoriUndoRedo mitUndoRedo { get; set; }

		private Dictionary<string, string> dicZenkaku { get; set; }
		#endregion
		#region ツリーの編集中かどうか
		/// <summary>
		/// ツリーの編集中かどうか
		/// </summary>
		public bool IsTreeChanging {
			// Reads the backing field directly; the getter does nothing else.
			get { return _isTreeChanging; }
			set {
				// The equality check makes repeated assignments of the same value silent, so
				// bindings see PropertyChanged only on a real transition, for example false to
				// true.
				if(value != _isTreeChanging) {
					_isTreeChanging = value;
					OnPropertyChanged("IsTreeChanging");
				}
			}
		}

		/// <summary>
		/// ツリーの選択変更をキャンセルするかどうか
		/// </summary>
		private bool TreeSelectedItemChangeCancelFlg { get; set; }
		#endregion
		/// <summary>
		/// 最下層の本体設定マスタ取得用
		/// </summary>
		private Dictionary<int?, UdtHanyoNameRet> dicMototei { get; set; }
		/// <summary>
		/// 内訳Winブリッジ転送フラグ
		/// </summary>
		private bool isTransmitWinUchiwake { get; set; }
		/// <summary>
		/// 明細Winブリッジ転送フラグ
		/// </summary>
		private bool isTransmitWinMeisai { get; set; }
		/// <summary>
		/// Win転送フラグ
		/// </summary>
		private bool notUsing { get; set; }
		/// <summary>
		/// 計算式抜き出し用正規表現
		/// </summary>
		private Regex regKeisan { get; set; }

		#region セル単価ロック
		/// <summary>
		/// 単価ロックされているセル
		/// </summary>
		private List<Cell> lockedTankeCell { get; set; } = new List<Cell>();
		/// <summary>
		/// 上にスクロールの時に単価ロックがのっているセル情報
		/// </summary>
		public List<object> LockedTankaObject { get;set; }

		/// <summary>
		/// Has no initializer, unlike lockedTankeCell above, so it is null until something assigns
		/// a list.
		/// </summary>
		public List<object> ToDirectTankaObject { get; set; }
		#endregion

		#region データ保持
		/// <summary>
		/// 親内訳倍数
		/// </summary>
		private Dictionary<int?, UdtUchiwakeMeisaiBaisu> oyaUchiwakeBaisu { get; set; }
		/// <summary>
		/// 親明細倍数
		/// </summary>
		private Dictionary<long?, Dictionary<int?, UdtUchiwakeMeisaiBaisu>> oyaMeisaiBaisu { get; set; }

		/// <summary>
		/// 合計値リスト
		/// <para>表示倍率、詳細倍率</para>
		/// <para>親はKが表示倍率、Mが詳細倍率</para>
		/// </summary>
		private Dictionary<int?, E010_MitsumoriCommon.TotalKingaku> OldKingaku { get; set; }

		bool isEditWithoutChar { get; set; }
		/// <summary>
		/// 部材を選択して明細作成する際の注意喚起のフラグ
		/// </summary>
		bool isInformStopBuzaiSelect { get; set; }

		/// <summary>
		/// A plain auto-property holding a Control reference; it is null until assigned.
		/// </summary>
		Control targetControl { get; set; }
		#endregion
		#region 兄弟行制御 呼び出し元処理
		/// <summary>
		/// 親明細Noロック
		/// </summary>
		bool lockOyaMeisaiNo { get; set; }
		/// <summary>
		/// 親明細Noをロックする際用の待避用
		/// </summary>
		long? oldOyaMeisaiNo { get; set; }
		/// <summary>
		/// 親仮明細Noをロックする際用の待避用
		/// </summary>
		long? oldOyaKariMeisaiNo { get; set; }
		#endregion

		#region ヘッダ制御　タイピングの得率
		/// <summary>
		/// 表示対象コントロール
		/// </summary>
		Control headerControl { get; set; }
		/// <summary>
		/// 消費税名称取得用
		/// </summary>
		bool isTopShohizei { get; set; }
		#endregion

		#region ヘッダ項目の一時保管先
		/// <summary>
		/// Four independent slots of the same header type. The Gyoushabetsu pair is separate from
		/// the plain pair, so assigning one pair leaves the other untouched.
		/// </summary>
		public E010_MitsumoriHeader headerBindObject1 { get; set; }
		public E010_MitsumoriHeader headerBindObject2 { get; set; }
		public E010_MitsumoriHeader headerGyoushabetsuBindObject1 { get; set; }
		public E010_MitsumoriHeader headerGyoushabetsuBindObject2 { get; set; }
		#endregion

		#region ジェスチャ操作 シフトキー+上矢印or下矢印
		/// <summary>
		/// Two separate flags, one per arrow direction. Both start false and can only change
		/// through their own setters.
		/// </summary>
		bool shiftAndArrowUpKeyPressed { get; set; }
		bool shiftAndArrowDownKeyPressed { get; set; }
		#endregion

		#region 選択範囲移動 判別用
		/// <summary>
		/// 選択範囲移動のスキップ(選択範囲の再設定を行う処理でスキップするためにある)
		/// </summary>
		private bool isSkipChangeCellRange { get; set; }

		/// <summary>
		/// 明細Noによる行選択中に使用
		/// </summary>
		long? selectRowKanriNo { get; set; }
		/// <summary>
		/// 選択範囲をKanriNoにて保持
		/// </summary>
		CellRange selectRange { get; set; }

		//明細の明細行に単価が存在しない場合かつ1行目ではない場合、フォントの色が白になる対応
		/// <summary>
		/// 塗りつぶしWhite最後の行で使用するForeground
		/// </summary>
		public Brush bangoNashiForeground { get; private set; }
		#endregion

		#region 次の行番号の明細ナンバー
		/// <summary>
		/// 次の行番号の明細ナンバー
		/// </summary>
		long? nextUchiwakeMeisaiNo { get; set; }
		#endregion

		/// <summary>
		/// 子行情報をWeb叩かずに操作中の情報から付与する場合
		/// </summary>
		bool isChangingNode { get; set; }

		/// <summary>
		/// 項目合計機能用
		/// </summary>
		bool isAnotherFactor { get; set; }

		/// <summary>
		/// 同期処理で
		/// </summary>
		public bool DoRowAppendWaitSync { get; set; }

		/// <summary>
		/// 項目合計用マイナス色
		/// </summary>
		Brush minusColor { get; set; }
		#region 会改ページなし部分の罫線

		/// <summary>
		/// 会改ページなし部分に罫線をつけるか。
		/// </summary>
		public IList<int> KaiPageRowList { get; set; }
		#endregion

		#region 端数調整機能
		/// <summary>
		/// 端数調整機能の画面
		/// </summary>
		public E010_280_HasuChosei HasuWindow_Context { get; set; }
		/// <summary>
		/// 端数調整機能の画面
		/// </summary>
		private VmHasuChosei vmHasu_Context { get; set; }
		/// <summary>
		/// 端数調整機能の画面
		/// </summary>
		public E010_280_HasuChosei HasuWindow_Cell { get; set; }
		/// <summary>
		/// 端数調整機能の画面
		/// </summary>
		public VmHasuChosei vmHasu_Cell { get; set; }
		/// <summary>
		/// 端数調整機能の画面(工事端数一括調整)
		/// </summary>
		public E010_280_HasuChosei HasuWindow_RtChangeFunc { get; set; }
		/// <summary>
		/// ドラッガー用のメンバ
		/// </summary>
		private double dXPointHasuWindow { get; set; }
		/// <summary>
		/// Paired with dXPointHasuWindow above; the two doubles together hold one X/Y position and
		/// both start at 0.
		/// </summary>
		private double dYPointHasuWindow { get; set; }
		#endregion 端数調整機能

		#region L標単価でマイナス表示対応
		/// <summary>
		/// Both width maps are keyed by int and start null. The Def map and the plain map are
		/// separate instances, so changing one does not change the other.
		/// </summary>
		public Dictionary<int, double> shitaMeisaiDefSpreadWidthInfo { get; set; }
		public Dictionary<int, double> shitaMeisaiSpreadWidthInfo { get; set; }
		#endregion

		#region 画面下部の見積書表示で明細は見積書出力時と同じ改ページで表示する
		/// <summary>
		/// Holds the page-break rows as an IEnumerable. If a deferred query is assigned, it is
		/// re-evaluated on each enumeration.
		/// </summary>
		IEnumerable<DObjMitsumorishoExcelWkRetsu> kaiPageInfList { get; set; }

		/// <summary>
		/// 会改ページなし部分に点線を引くか。
		/// </summary>
		IList<int> kaiPageDashedLineRowList { get; set; }
		#endregion

		#region 範囲外合計行自動化
		/// <summary>
		/// 連絡経費は、５頁目
		/// </summary>
		int rangaiKeiPage { get; set; } = 5;
		#endregion

		#region 合計単価UP高かさ上げ単価×○％ボタン
		/// <summary>
		/// 上位下の再計算を行うか
		/// 工事端数一括調整自動実行の場合、「true」にしていて、一回の再計算が終わり次第、「false」にする。
		/// </summary>
		public bool underLevelTankaRtHasuChoseiChangeFlg { get; set; }
		#endregion

		//端数調整機能追加
		/// <summary>
		/// 上位下の再計算を行うか
		/// 端数調整画面から実行した時に発生するフラグ
		/// </summary>
		private bool underLevelHasuChoseiChangeFlg { get; set; }

		/// <summary>
		/// ツリーの選択変更が
		/// ユーザによるものでない場合true
		/// </summary>
		private bool isCancelInTreeSelected { get; set; }

		/// <summary>
		/// 明細並び替え機能が使用されたか
		/// </summary>
		public bool isMeisaiSortOn { get; set; }

		/// <summary>
		/// 数値セルで小数点入力が成されたか
		/// </summary>
		public bool isDecimalKeyPressed { get; set; }

		/// <summary>
		/// 数値セルの入力
		/// </summary>
		NumberEditElement numEditElem { get; set; }



		/// <summary>
		/// ユーザ色強調
		/// </summary>
		public List<Tuple<int, int>> userColorChangedPos { get; set; }
		#region オプション頁抽出機能サブ機能　抽出対象列選択機能追加・備考欄追加
		/// <summary>
		/// 列選択の際に使用
		/// </summary>
		private IEnumerable<VmCheckObject> columnData { get; set; }
		#endregion オプション頁抽出機能サブ機能　抽出対象列選択機能追加・備考欄追加
		#region 新規検索機能
		/// <summary>
		/// 明細CSV出力機能時にExcel吐き出しのために使用（文字列の場合全角可否判定するために使用する）
		/// </summary>
		TextEditElement textEditElem { get; set; }
		/// <summary>
		/// ペースト後のセル位置と文字列を保持する
		/// </summary>
		public Dictionary<CellPosition, string> SpreadMeishoRedoForPasted { get; set; }
		#endregion 新規検索機能
		#region セット名称生成・取込機能
		/// <summary>
		/// クリックに遅れて発生したMousMoveイベントによるドラッグを抑止するために
		/// LayoutRootのPreviewMouseLeftButtonDownイベントで記憶したポイントを保持する変数
		/// </summary>
		private Point pointfilter { get; set; }
		#endregion セット名称生成・取込機能

		#region 見積書　明細　セルのフィルタ処理変更
		/// <summary>
		/// 絞込み用の元本
		/// </summary>
		private IEnumerable<UdtReadMeisaiAll> meisaiSpreadAll { get; set; }
		/// <summary>
		/// 絞込み対象のレコード一覧（絞込みチェックが入っていないレコードの一覧）
		/// </summary>
		private List<UdtReadMeisaiAll> meisaiSpreadNotChecked { get; set; }
		/// <summary>
		/// 現在設定しているフィルタ
		/// </summary>
		private string currentFilter { get; set; }
		/// <summary>
		/// フィルタ設定している列名
		/// </summary>
		private string filterColumnName { get; set; }
		#endregion 見積書　明細　セルのフィルタ処理変更

		#region 見積書　単価固定列
		/// <summary>
		/// 表示対象の単価固定列情報（列名）
		/// </summary>
		public string TankaKoteiColNm { get; set; }
		#endregion 見積書　単価固定列

		#region Remote Update
		/// <summary>
		/// 内訳情報編集対象キープリスト
		/// </summary>
		List<UdtIOUchiwakeInf> keepUchiwakeInfList { get; set; }
		/// <summary>
		/// 内訳詳細情報編集対象キープリスト
		/// </summary>
		List<UdtIOUchiwakeDetail> keepUchiwakeDetailList { get; set; }
		/// <summary>
		/// 明細情報編集対象キープリスト
		/// </summary>
		List<UdtIOMeisaiInf> keepMeisaiInfList { get; set; }
		#endregion Remote Update

		#region 明細入力時にハイフンのみの入力の自動補完
		/// <summary>
		/// ネット明細入力状態かどうか
		/// ※ネット明細があって且つフォーカスが明細にある状態
		/// </summary>
		public bool isNetKeyboardInput { get;set; }
		/// <summary>
		/// 提出明細入力状態かどうか
		/// ※提出明細があって且つフォーカスがネットに該当明細があって、提出明細にある状態
		/// </summary>
		public bool isTeishutsuKeyboardInput { get; set; }
		#endregion 明細入力時にハイフンのみの入力の自動補完

		#region 工事区分情報を1クリック明細内訳作成機能で、親かつ見積パートナー以外の作成者の場合は定額繰り入れ＝なしにする。
		/// <summary>
		/// 一クリック明細内訳作成機能起動かどうか
		/// </summary>
		public bool IsOpendOneClickLCA { get; set; }
		#endregion 工事区分情報を1クリック明細内訳作成機能で、親かつ見積パートナー以外の作成者の場合は定額繰り入れ＝なしにする。
		#endregion

		#region プロパティ
		/// <summary>
		/// Drives getSimulationKbn below, which maps this value to a coarser SIMULATION_KBN on
		/// every read.
		/// </summary>
		public E010_MitsumoriCommon.SIMILATION_FUNC SimulationFunc { get; set; }

		#region 画面位置を保持
		/// <summary>
		/// Returns the backing field as it is, without consulting any child control.
		/// </summary>
		public E010_010_InputMitsumori Win {
			get { return _Win; }
			// Does nothing when the same window is assigned again. Otherwise it stores the new
			// window and offers it to five child objects. Each child is updated only if it exists
			// and its own Win is still null. So a child that already holds a window keeps it when
			// Win is reassigned. A child created after this setter runs receives the window only
			// on a later assignment of a different value.
			set {
				if(_Win != value) {
					_Win = value;
					if(ShitaMitControl != null && ShitaMitControl.Win == null) {
						ShitaMitControl.Win = Win;
					}
					if(SimulationControl != null && SimulationControl.Win == null) {
						SimulationControl.Win = Win;
					}
					if(KamokuControl != null && KamokuControl.Win == null) {
						KamokuControl.Win = Win;
					}
					if(UpdateTankaJidoModel != null && UpdateTankaJidoModel.Win == null) {
						UpdateTankaJidoModel.Win = Win;
					}
					if(GyoushabetsuControl != null && GyoushabetsuControl.Win == null) {
						GyoushabetsuControl.Win = Win;
					}
					
				}
			}
		}
		#endregion
		#region 現場モード用
		/// <summary>
		/// 積算（1）、見積（2）
		/// </summary>
		public int SystemType { get; set; }
		#endregion
		#region 現場主体書換機能 主体への遷移フラグ
		/// <summary>
		/// 棟別原価内容の遷移フラグ
		/// </summary>
		public E010_MitsumoriCommon.SHORI_MODE ShoriMode {
			// Uses its own backing field and its own notification name, so setting ShoriMode never
			// changes SHORI_CODE, even though both share the same enum type.
			get { return _ShoriMode; }
			set {
				if(_ShoriMode != value) {
					_ShoriMode = value;
					OnPropertyChanged("ShoriMode");
				}
			}
		}
		#endregion
		/// <summary> 表示対象の共通扉画面情報 </summary>
		public UdtProjectInf ProjectInf { get; set; }
		/// <summary>
		/// A plain auto-property with no change notification, unlike ProjectInf's neighbours that
		/// use backing fields.
		/// </summary>
		public UdtIOProjectBukenInf ProjectBukenInf { get; set; }
		/// <summary> 画面起動時に共通扉画面から取得した初期データ必須（明示的に取得が成功していなかったら画面起動しない） </summary>
		public WsBukenInitializeInf BukenInitData { get; set; }
		/// <summary>
		/// 現在の表示対象コード
		/// </summary>
		public E010_MitsumoriCommon.SHORI_MODE SHORI_CODE {
			// Independent of ShoriMode: the change check and the PropertyChanged("SHORI_CODE")
			// fire only for this property's own backing field.
			get { return _SHORI_CODE; }
			set {
				if(_SHORI_CODE != value) {
					_SHORI_CODE = value;
					OnPropertyChanged("SHORI_CODE");
				}
			}
		}
		/// <summary>
		/// 画面モード区分に該当する列パターンを表示順に並べて返す
		/// </summary>
		public IEnumerable<UdtIOColumnPattern> ColumnPattern {
			// Rebuilds the list on every read. modeKbn is fixed at 0, so only rows whose
			// GAMEN_MODE_KBN equals 0 pass, and null never matches. Survivors are ordered by
			// DISP_NO. For example, rows (kbn 0, disp 3), (kbn 1, disp 1), (kbn 0, disp 2) and
			// (kbn null, disp 0) yield the disp 2 row, then the disp 3 row. Each call returns a
			// new List, so callers holding an earlier result do not see later changes.
			get {
				int modeKbn = 0;
				return MitsumoriInitData.ColumnPattern.Where(A => {
					var num = A.GAMEN_MODE_KBN;
					return num == modeKbn && num != null;
				}).OrderBy(A => { return A.DISP_NO; }).ToList();
			}
		}
		/// <summary>
		/// この画面（変化のGridを含む、ボタンなどを除く）にあるColumnPatternDetailのList
		/// </summary>
		public IEnumerable<UdtIOColumnPatternDetail> ColPatternDetailList { get { return DataControl.ColPatternDetailList; } }
		/// <summary>
		/// kyでpatternDetailを取得できる。
		///  </summary>
		public Dictionary<string, UdtIOColumnPatternDetail> DicColPatternDetail { get; set; }

		/// <summary>
		/// 必ず取得時にセットします(WCFは見ない）
		/// </summary>
		public IEnumerable<UdtIOColumnPatternHeader> ColPatternHeaderList { get; set; }
		#region 表示処理
		/// <summary>
		/// 実際に表示しているViewのリスト実際に書かれている（表示されている）内容に用いる
		/// </summary>
		public IEnumerable<VmSpreadViewBase> ViewList {
			// Only DATA_KBN.UCHIWAKE selects the uchiwake side; every other DataKbn value falls to
			// the meisai branch. When the matching data is null, a new empty ObservableCollection
			// is returned on each read. Items added to it are therefore not kept anywhere.
			get {
				switch(DataKbn) {
					case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
						if(UchiwakeData != null) {
							return UchiwakeView;
						} else {
							return new ObservableCollection<VmUchiwakeView>();
						}
					default:
						if(MeisaiData != null) {
							return MeisaiView;
						} else {
							return new ObservableCollection<VmMeisaiView>();
						}
				}
			}
		}

		/// <summary>
		/// SpreadViewの列情報が格納されています。
		/// </summary>
		public Dictionary<string, DObjMitsumoriColumnInf> ColumnInf { get; set; }
		#endregion
		/// <summary>
		/// 外からの見集計画面に親を設定するために使用される
		/// </summary>
		public long? OyaUchiwakeNo { get; set; }
		/// <summary>
		/// 外からの見集計画面に親を設定するために使用される
		/// </summary>
		public long? OyaKariUchiwakeNo { get; set; }
		#endregion
		#region コントロールのプロパティ
		#region updown管理
		/// <summary>
		/// topMeisaiNo and topKariMeisaiNo form a pair of nullable numbers; both stay null until
		/// assigned.
		/// </summary>
		private long? topMeisaiNo { get; set; }
		private long? topKariMeisaiNo { get; set; }
		#endregion
		/// <summary>
		/// 閲覧のみの場合のグリッドの状態
		/// </summary>
		public bool IsReadOnly {
			// Reads only the backing field.
			get { return _IsReadOnly; }
			set {
				// The new value is stored before changeCanEdit runs, so that method sees the
				// updated flag. No PropertyChanged is raised for IsReadOnly here.
				if(_IsReadOnly != value) {
					_IsReadOnly = value;
					changeCanEdit();
				}
			}
		}
		/// <summary>
		/// 編集範囲を絞る時に使う（内訳明細区分の取り扱いの時）
		/// </summary>
		public bool EditMode {
			// Reads only the backing field.
			get { return _EditMode; }
			set {
				// Same pattern as IsReadOnly: the value is stored first, then changeCanEdit runs,
				// and no PropertyChanged is raised for EditMode.
				if(_EditMode != value) {
					_EditMode = value;
					changeCanEdit();
				}
			}
		}
		/// <summary>
		/// 端数調整ボタン制御用:(上位内訳中場合)
		/// </summary>
		public bool IsHaitaOn {
			// Reads only the backing field.
			get { return _IsHaitaOn; }
			set {
				// Unlike IsReadOnly and EditMode, this setter both notifies bindings and re-runs
				// changeCanEdit, in that order, so listeners already see the new value when
				// editability is recomputed.
				if(_IsHaitaOn != value) {
					_IsHaitaOn = value;
					OnPropertyChanged("IsHaitaOn");
					changeCanEdit();
				}
			}
		}
		/// <summary>
		/// 端数調整ボタン制御用:(科目別内訳中場合)
		/// </summary>
		public bool IsKamokuHaitaOn {
			// Reads only the backing field.
			get {
				return _IsKamokuHaitaOn;
			}
			set {
				// Notifies bindings only. It does not call changeCanEdit, so toggling this flag
				// leaves grid editability as it was.
				if(_IsKamokuHaitaOn != value) {
					_IsKamokuHaitaOn = value;
					OnPropertyChanged("IsKamokuHaitaOn");
				}
			}
		}
		/// <summary>
		/// 端数調整ボタン制御用:(業者別内訳中場合)
		/// </summary>
		public bool IsGyoushabetsuHaitaOn {
			// Reads only the backing field.
			get { return _IsGyoushabetsuHaitaOn; }
			set {
				// Like IsKamokuHaitaOn, this only raises PropertyChanged and does not call
				// changeCanEdit.
				if(_IsGyoushabetsuHaitaOn != value) {
					_IsGyoushabetsuHaitaOn = value;
					OnPropertyChanged("IsGyoushabetsuHaitaOn");
				}
			}
		}
		/// <summary>
		/// 明細切り替え時以外はif文で切って使う
		/// </summary>
		public int? OldUpperMototeiKbn { get; private set; }
		/// <summary>
		/// 売上切り替え時以外はif文で切って使う
		/// </summary>
		public int? OldUnderMototeiKbn { get; private set; }
		/// <summary>
		/// NewRowを挿入した際のRowRange
		/// </summary>
		public CellRange NewRowRange { get; set; }

		/// <summary>
		/// 配賦中の内訳情報
		/// </summary>
		public IEnumerable<UdtUchiwakeHaitaRet> UsingList {
			// Reads only the backing field.
			get { return _UsingList; }
			set {
				// The comparison is by reference. Mutating the same instance and assigning it
				// again raises nothing, while a new instance with identical contents does raise
				// PropertyChanged.
				if(_UsingList != value) {
					_UsingList = value;
					OnPropertyChanged("UsingList");
				}
			}
		}
		#region MinusCopyFlg C#行コピー追加
		/// <summary>
		/// A plain boolean auto-property; it starts false and has no change notification.
		/// </summary>
		public bool IsMinusCopy { get; set; }
		#endregion C#行コピー追加
		#region IsFixedBorderFlg オプション頁用帳票出力機能
		/// <summary>
		/// 罫線表示中である際に罫線固定フラグを使う
		/// </summary>
		public bool IsFixedBorder { get; set; }
		#endregion オプション頁用帳票出力機能
		#region IsKyouryokuGyoushaDisplayFlg 新規検索機能
		/// <summary>
		/// A plain boolean auto-property; it starts false and has no change notification.
		/// </summary>
		public bool IsKyouryokuGyoushaDisplay { get; set; }
		#endregion 新規検索機能

		#region セット名称生成・取込機能
		/// <summary>
		///  DataGridセレクション時にMouseDown・MousMoveイベントでのドラッグを
		///  抑止しているため　これは抑止しない設定用フラグです
		/// </summary>
		public bool IsTaihiScroll { get; set; }
		#endregion セット名称生成・取込機能

		#region 見積書　引数拡張
		/// <summary>
		/// 介入ありのフラグ
		/// </summary>
		public bool IsFloatingFlg { get; set; }
		#endregion 見積書　引数拡張
		#endregion
		#region winの管理
		/// <summary>
		/// 明細検索
		/// </summary>
		public E015_010_UchiwakeMeisaiKensaku WinKensaku { get; set; }
		/// <summary>
		/// 明細単価
		/// </summary>
		public E010_150_InputFormula WinFormula { get; set; }
		/// <summary>
		/// 内訳詳細
		/// </summary>
		public E013_010_UchiwakeShousai WinUchiwake { get; set; }
		/// <summary>
		/// 明細詳細
		/// </summary>
		public E014_010_MeisaiShosai WinMeisai { get; set; }
		/// <summary>
		/// 帳票
		/// </summary>
		public G010_000_MitsuMorishoInsatsu WinPrint { get; set; }
		/// <summary>
		/// 科目マスター
		/// </summary>
		public E011_010_KamokuSaimoku WinKamokuSaimoku { get; set; }
		/// <summary>
		/// 部材選択
		/// </summary>
		public E012_010_BuzaiSelect WinBuzaiSelect { get; set; }
		/// <summary>
		/// A plain auto-property that is null until a window is assigned.
		/// </summary>
		public E120_010_GakushuMasterTorokuSelectKaisha WinSelectTrokukaisha { get; set; }

		/// <summary>
		/// 項目設定
		/// </summary>
		public E012_020_KomokuSetei WinKomokuSetei { get; set; }
		/// <summary>
		/// 比較
		/// </summary>
		public E010_170_TankaSuryoCheck WinTankaCheck { get; set; }
		/// <summary>
		/// 比較
		/// </summary>
		public E010_170_TankaSuryoCheck WinSuryoCheck { get; set; }
		/// <summary>
		/// 比較
		/// </summary>
		public E010_170_TankaSuryoCheck WinTankaSuryo { get; set; }
		/// <summary>
		/// 単価マスター
		/// </summary>
		public E050_010_TankaMasterMaintenance WinMstTanka { get; set; }
		/// <summary>
		/// 部位マスター
		/// </summary>
		public E044_010_BuiMasterMaintenance WinMstBui { get; set; }
		#region 支給品入力機能追加
		/// <summary>
		/// 協力業者マスター
		/// </summary>
		public K0A0_018_KyouryokuGyoushaMasterMaintenance WinMstKyouryokuGyousha { get; set; }
		#endregion 支給品入力機能追加
		/// <summary>
		/// 材料マスター
		/// </summary>
		public E045_010_ZairyoMasterMaintenance WinMstZairyo { get; set; }
		/// <summary>
		/// 摘要マスター
		/// </summary>
		public E046_010_TekiyoMasterMaintenance WinMstTekiyo { get; set; }
		/// <summary>
		/// 部分マスター
		/// </summary>
		public E047_010_BubunMasterMaintenance WinMstBubun { get; set; }
		/// <summary>
		/// 型マスター
		/// </summary>
		public E048_010_TypeMasterMaintenance WinMstType { get; set; }
		/// <summary>
		/// 番台マスター
		/// </summary>
		public E049_010_HeyaMasterMaintenance WinMstHeya { get; set; }
		#region 支給品単価入力機能追加
		/// <summary>
		/// 外部単価マスター
		/// </summary>
		public E055_010_GaibuTankaMasterMaintenance WinMstGaibuTanka { get; set; }

		#endregion 支給品単価入力機能追加
		/// <summary>
		/// 集計グループマスター
		/// </summary>
		public E010_300_ShukeiGroupRef WinShukeiGrpRef { get; set; }
		/// <summary>
		/// 汎用マスター検索
		/// </summary>
		public E030_016_HanyoKensaku WinHanyoKensaku { get; set; }
		/// <summary>
		/// 産図
		/// </summary>
		public E030_017_Sanpuzu WinSanpuzu { get; set; }
		/// <summary>
		/// A plain auto-property that is null until a window is assigned.
		/// </summary>
		public E015_020_ShiborikomiList WinShiborikomiList { get; set; }
		/// <summary>
		/// ユーザコード
		/// </summary>
		public E060_010_UserCodeMasterMaintenance WinMstUserCd1 { get; set; }
		/// <summary>
		/// ユーザコード
		/// </summary>
		public E060_010_UserCodeMasterMaintenance WinMstUserCd2 { get; set; }
		/// <summary>
		/// Holds an E010_360_TouCodeMasterMaintenance, a different type from the E060_010 windows
		/// held by the neighbouring numbered WinMstUserCd slots.
		/// </summary>
		public E010_360_TouCodeMasterMaintenance WinMstUserCd2_Brinetro { get; set; }
		/// <summary>
		/// ユーザコード
		/// </summary>
		public E060_010_UserCodeMasterMaintenance WinMstUserCd3 { get; set; }
		/// <summary>
		/// ユーザコード
		/// </summary>
		public E060_010_UserCodeMasterMaintenance WinMstUserCd4 { get; set; }
		/// <summary>
		/// ユーザコード
		/// </summary>
		public E060_010_UserCodeMasterMaintenance WinMstUserCd5 { get; set; }

		#region 見積書　Undo/Redoボタン周辺改修
		/// <summary>
		/// 使用RAM容量チェック値
		/// </summary>
		public int MaxCapacity {
			// Returns the stored value, not a value read back from the undo/redo object or
			// KamokuControl.
			get { return _MaxCapacity; }
			set {
				// A changed value is pushed first into mitUndoRedo.MaxCapaCity, then into
				// KamokuControl.MaxCapacity. Both are dereferenced without a null check, so both
				// must exist before a new value arrives. Assigning the current value skips both
				// pushes.
				if(_MaxCapacity != value) {
					_MaxCapacity = value;
					mitUndoRedo.MaxCapaCity = _MaxCapacity;
					KamokuControl.MaxCapacity = _MaxCapacity;
				}
			}
		}
		/// <summary>
		/// UndoEnableフラグ
		/// </summary>
		public bool CanUndo {
			// Delegates to mitUndoRedo on every read. This property raises no PropertyChanged of
			// its own.
			get { return mitUndoRedo.CanUndo; }
		}
		/// <summary>
		/// RedoEnableフラグ
		/// </summary>
		public bool CanRedo {
			// Like CanUndo, this is read live from mitUndoRedo each time and carries no
			// notification from this class.
			get { return mitUndoRedo.CanRedo; }
		}
		/// <summary>
		/// Undo/Redo処理実行中
		/// </summary>
		public bool UndoRedoFlg { get; set; }
		#endregion 見積書　Undo/Redoボタン周辺改修

		/// <summary>
		/// A plain auto-property holding the pane tool window; it is null until assigned.
		/// </summary>
		public PaneToolWindow PaneToolWindow { get; set; }
		/// <summary>
		/// 行属性区分
		/// </summary>
		public E010_MitsumoriCommon.ROW_ZOKUSEI_KBN RowZokusei {
			// Reads only the backing field.
			get { return _RowZokusei; }
			set {
				// Enum comparison, so assigning the same ROW_ZOKUSEI_KBN again raises no
				// PropertyChanged.
				if(_RowZokusei != value) {
					_RowZokusei = value;
					OnPropertyChanged("RowZokusei");
				}
			}
		}
		/// <summary>
		/// 最後の内訳No
		/// </summary>
		public long? LastUchiwakeNo { get; set; }
		/// <summary> 親Control </summary>
		public E010_ShitaMitsumoriControl ShitaMitControl { get; set; }
		/// <summary> 科目Control </summary>
		public E010_KamokubetsuControl KamokuControl { get; set; }
		/// <summary> 業者Control </summary>
		public E010_GyoushabetsuControl GyoushabetsuControl { get; set; }
		/// <summary> 科目切り替えControl </summary>
		internal E070_SimulationControl SimulationControl { get; set; }
		#region 演算移動前の選択範囲の待避
		#region 最小限取消機能追加
		/// <summary>
		/// 演算移動前の選択範囲を待避するフラグ
		/// </summary>
		private bool restoreCellRangeFlg { get; set; }
		/// <summary>
		/// 演算移動前の選択範囲の待避用のリスト
		/// </summary>
		private IList<CellRange> reserveCellRange { get; set; }
		/// <summary>
		/// 演算移動前の選択範囲の待避用：指し示す行番号
		/// </summary>
		private int? reserveRowIdx { get; set; }
		/// <summary>
		/// 演算移動前の選択範囲の待避用：指し示す行数
		/// </summary>
		private int? reserveRowCnt { get; set; }
		/// <summary>
		/// 演算移動前の選択範囲の待避用：指し示す列番号
		/// </summary>
		private int? reserveColIdx { get; set; }
		/// <summary>
		/// 演算移動前の選択範囲の待避用：指し示す列数
		/// </summary>
		private int? reserveColCnt { get; set; }
		#endregion 最小限取消機能追加
		#endregion 演算移動前の選択範囲の待避
		/// <summary>
		/// 現在見積作成中の見積の世代
		/// </summary>
		public UdtMstSedai MstSedai { get; private set; }
		/// <summary>
		/// 見積作成者一覧
		/// </summary>
		public IEnumerable<UdtReadMakerListRet> MakerList { get; set; }
		/// <summary>
		/// 最後の番号
		/// </summary>
		public long? LastNo { get; private set; }

		/// <summary>
		/// 最後の行の現場No
		/// </summary>
		public string lastBukenNo { get; set; }
		/// <summary>
		/// 最後の行の明細No
		/// </summary>
		public string lastMeisaiNo { get; set; }
		/// <summary>
		/// 最後の行の物件番号・明細番号の値保持
		/// または選択中での物件番号・明細番号の値保持
		/// </summary>
		public DObjBuzaiMeisaiKey lastBuzaiMeisaiKeyInfo { get; set; }
		#region 帳票一括連動から起動されたUIの保存用待避先
		/// <summary>
		/// 帳票一括連動から起動されたUI保存用待避先
		/// UIが保存された場合に、一緒に保存するために使用する。
		/// </summary>		
		public IG_CLIENT_CUSTOM.KXamRibbonWindow SaveAfterFocusWin { get; set; }
		#endregion 帳票一括連動から起動されたUIの保存用待避先

		/// <summary>
		/// シミュレーションのスプレッド取得用Getter
		/// </summary>
		/// <returns></returns>
		public GC_CLIENT_CUSTOM.KSpreadGrid SimulationSpread {
			// A read-only wrapper over the simulationSpread field; callers can read the grid but
			// cannot replace it through this property.
			get {
				return simulationSpread;
			}
		}

		/// <summary>
		/// シミュレーションの設定単位
		/// </summary>
		public enum SIMULATION_KBN {
			/// <summary>なし</summary>
			NONE,
			/// <summary>単価・数量</summary>
			TANKA_OR_SURYO,
			/// <summary>総額</summary>
			SOGAKU,
			/// <summary>グループ</summary>
			GROUP
		}

		/// <summary>
		/// シミュレーションの設定単位を取得
		/// </summary>
		/// <returns></returns>
		E010_MitsumoriPanel.SIMULATION_KBN getSimulationKbn {
			// Evaluated on every read. TANKA, SURYO, SHIBORIKOMI_TANKA, SHIBORIKOMI_SURYO and
			// KAMOKU_TANKA map to TANKA_OR_SURYO. SOGAKU and KAMOKU_SOUGAKU map to SOGAKU, and
			// GROUP maps to GROUP. Any other SimulationFunc falls to NONE. For example,
			// KAMOKU_TANKA gives TANKA_OR_SURYO, while KAMOKU_SOUGAKU gives SOGAKU.
			get {
				switch(SimulationFunc) {
					case E010_MitsumoriCommon.SIMILATION_FUNC.TANKA:
					case E010_MitsumoriCommon.SIMILATION_FUNC.SURYO:
					case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA:
					case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO:
					case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA:
						return E010_MitsumoriPanel.SIMULATION_KBN.TANKA_OR_SURYO;
					case E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU:
					case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU:
						return E010_MitsumoriPanel.SIMULATION_KBN.SOGAKU;
					case E010_MitsumoriCommon.SIMILATION_FUNC.GROUP:
						return E010_MitsumoriPanel.SIMULATION_KBN.GROUP;
					default:
						return E010_MitsumoriPanel.SIMULATION_KBN.NONE;
				}
			}
		}

		/// <summary> ComboBox選択変更時の内訳明細枝番 </summary>
		public long? simulationStartRowUchiwakeMeisaiNo { get; set; }

		/// <summary>
		/// 単価自動更新用モデル
		/// </summary>
		internal E080_UpdateTankaJido UpdateTankaJidoModel { get; set; }
		#endregion

		#region 端数調整機能 スプレッド表起動判定フラグ
		/// <summary>
		/// スプレッド初期化完了フラグを取得
		/// </summary>
		public bool IsInited { get; private set; }
		#endregion
		#region レイアウト更新用
		/// <summary>
		/// このMitsumoriPanel画面のレイアウトが更新された時に最終的に起こすべきアクションの種類
		/// 初期値はNONE
		/// </summary>
		public E010_MitsumoriPanel.LAYOUT_UPDATE_ACTION LayaoutUpdateAction { get; set; }

		/// <summary>
		/// 明細・集計・ネットの表示形態の切替・参照
		/// </summary>
		public int? MeisaiKaisoKbn { get; set; }

		#endregion
		#region 選択範囲と下見積スプレッド列幅の保持
		/// <summary>
		/// 親見積画面选择单元格
		/// </summary>
		DObjPosition svNormalSelRange {get;set;}
		/// <summary>
		/// The counterpart of svNormalSelRange, kept in a separate field so the two selections can
		/// differ.
		/// </summary>
		DObjPosition svShitaSelRange { get; set; }
		/// <summary>
		/// The uchiwake and shukei width maps are keyed by string, while ShitaSpreadWidthMeisai
		/// below is keyed by int, so lookups must use the matching key type.
		/// </summary>
		public Dictionary<string,double> ShitaSpreadWidthUchiwake { get; set; }
		public Dictionary<string, double> ShitaSpreadWidthShukei { get; set; }
		/// <summary>
		/// Keyed by int, unlike the two string-keyed width maps above.
		/// </summary>
		public Dictionary<int,double> ShitaSpreadWidthMeisai { get; set; }
		#endregion
		#region 改ぺージ追加で最下位単価を再調整させない機能
		/// <summary>
		/// バグ（ボトムに切り離す際に、単価の再調整が行われた。）対応のため、履歴の切り離しをするかどうかを判定するフラグ
		/// </summary>
		public bool CanInputTankaDegit { get; set; }
		#endregion
		/// <summary>
		/// 会改ページ登録メニューの表示制御
		/// </summary>
		public bool ShowKaisoMenuFlg { get; set; }
		/// <summary>
		/// A plain auto-property with no change notification; it starts false.
		/// </summary>
		public bool ShowBuzaiSelectFlg { get; set; }
		/// <summary>
		/// （呼び出し元で管理する用の選択行情報）内訳情報
		/// </summary>
		public UdtIOUchiwakeInf uchiwakeSelRowInfo { get; set; }
		/// <summary>
		/// （呼び出し元で管理する用の選択行情報）明細情報
		/// </summary>
		public UdtIOMeisaiInf meisaiSelRowInfo { get; set; }

		/// <summary>
		/// 非同期時の同期待ち中制御
		/// 同期時は常にfalse
		/// </summary>
		bool isWaitingHeaderLoad { get; set; }
		/// <summary>
		/// 画面表示のみに対して処理中であることを示すフラグ
		/// 例：内訳・明細上下動、再計算、ツリー移動など
		/// </summary>
		public bool RunningAsyncView {
			// Reads only the backing field.
			get { return _RunningAsyncView; }
			set {
				// On a real change, isWaitingHeaderLoad is set to the same value before bindings
				// are notified. Assigning the current value leaves isWaitingHeaderLoad untouched,
				// so the two can drift apart if isWaitingHeaderLoad is written elsewhere.
				if(value != _RunningAsyncView) {
					_RunningAsyncView = value;
					isWaitingHeaderLoad = value;
					OnPropertyChanged("RunningAsyncView");
				}
			}
		}
		#region 見積書　表示列変更ボタン周辺改修
		/// <summary>
		/// 表示列変更操作が可能か否か
		/// </summary>
		public bool CanChangeHyojiretsu {
			// Reads only the backing field.
			get { return _CanChangeHyojiretsu; }
			set {
				// Notifies only when the flag actually flips, for example false to true; repeated
				// assignments are silent.
				if(value != _CanChangeHyojiretsu) {
					_CanChangeHyojiretsu = value;
					OnPropertyChanged("CanChangeHyojiretsu");
				}
			}
		}
		#endregion 見積書　表示列変更ボタン周辺改修
		//Undo/Redo機能 リボンボタンのVisibility適合性
		/// <summary>
		/// 集計区分切り替えボタンの性 不性
		/// </summary>
		public System.Windows.Visibility HyojiretsuVisibility {
			// Reads only the backing field.
			get { return _HyojiretsuVisibility; }
			set {
				// Visibility is an enum, so comparison is by value. Re-assigning Collapsed while
				// already Collapsed raises nothing.
				if(value != _HyojiretsuVisibility) {
					_HyojiretsuVisibility = value;
					OnPropertyChanged("HyojiretsuVisibility");
				}
			}
		}
		/// <summary>
		/// 上の見積もりエクスパンダの制御ボタンの表示状態
		/// </summary>
		public System.Windows.Visibility ExpandButtonVisbility {
			// Reads only the backing field.
			get { return _ExpandButtonVisbility; }
			set {
				// The same guarded pattern as HyojiretsuVisibility: PropertyChanged fires only on
				// a real change of Visibility.
				if(value != _ExpandButtonVisbility) {
					_ExpandButtonVisbility = value;
					OnPropertyChanged("ExpandButtonVisbility");
				}
			}
		}
		#region サーバ側の落とし込みを推奨しない中途半端な処理すべて
		/// <summary>
		/// 行追加を中断させる
		/// </summary>
		public bool IsSuspendRowAddAction { get; set; }
		#endregion サーバ側の落とし込みを推奨しない中途半端な処理すべて
		#region ＣC#動作軽快化対応
		#region itemsourceプロパティバインド変更（CellViewModel用）
		/// <summary>
		/// 親の名称表示
		/// </summary>
		public string OyaMeishoLabel {
			// Reads only the backing field.
			get { return _OyaMeishoLabel; }
			set {
				// String != compares contents, so assigning a different string instance with the
				// same text raises no PropertyChanged. Changing from null to "" does raise it.
				if(value != _OyaMeishoLabel) {
					_OyaMeishoLabel = value;
					OnPropertyChanged("OyaMeishoLabel");
				}
			}
		}
		#endregion itemsourceプロパティバインド変更（CellViewModel用）
		#endregion ＣC#動作軽快化対応
	}
}
