/*
 * Wires one estimate panel's keyboard shortcuts by pairing command objects with key gestures on
 * the panel's grids. setPanelFunction builds each command object once, passing it the window, and
 * hands it to addFunction with a mode value, a key and an optional modifier for every grid that
 * should react. The same instance therefore serves several keys and grids. Bindings shared by all
 * system types go on panel.Spread and panel.spreadMeisho first. SystemType then picks a JYUTEN
 * set, which also wires ShitaSpread, KamokubetsuSpread, SimulationSpread and UpdateTnJidoSpread,
 * or a smaller default set, with App.Current.OptionCode and Settings.Default changing some keys.
 */
#region　Using句

using GC_CLIENT_CUSTOM;

using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Controls.Charts;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_USER;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.Win32;
using System.IO.Compression;
using System.Windows;
using System.Windows.Input;
using MOVE_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_KBN;
using CONTROL_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CONTROL_KBN;
using COPY_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COPY_KBN;
using PASTE_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.PASTE_KBN;
using CHILD_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CHILD_KBN;
using MOVE_TREE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_TREE;
using ROW_CONTROL_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.ROW_CONTROL_KBN;
#endregion　Using句
namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_010_InputMitsumori.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_010_InputMitsumori:KXamRibbonWindow
	{
		#region　メソッド


		/// <summary>
		/// Run once per panel: each call creates fresh command instances and adds gestures again,
		/// so calling it twice for the same panel passes every gesture to addFunction a second
		/// time. The third argument of addFunction is the mode the command receives, and a null
		/// modifier means the bare key.
		/// </summary>
		private void setPanelFunction(E010_MitsumoriPanel panel)
		{
			// コンテキストメニュー
			KSpreadGrid spread = panel.Spread;
			KTreeView tree = panel.Tree;
			// The one Z000_None instance is later given Ctrl+Insert, Shift+Delete and Shift+Insert
			// on every grid wired in this method, so those three gestures behave alike on all of
			// them.
			Z000_None z000 = new Z000_None();
			addFunction(spread, z000, null, Key.Insert, ModifierKeys.Control);
			addFunction(spread, z000, null, Key.Delete, ModifierKeys.Shift);
			addFunction(spread, z000, null, Key.Insert, ModifierKeys.Shift);

			// カーソル移動CurrentCell
			E010_010_MoveCell e010_010_MoveCell = new E010_010_MoveCell(this);
			// Shift+Return is registered with an explicit modifier while plain Return passes null.
			// The two therefore arrive as distinct gestures, with PREV for the shifted one and
			// NEXT for the plain one.
			addFunction(spread, e010_010_MoveCell, MOVE_KBN.PREV, Key.Return, ModifierKeys.Shift);
			addFunction(spread, e010_010_MoveCell, MOVE_KBN.NEXT, Key.Return, null);

			// カーソル移動時(明細名称)
			addFunction(panel.spreadMeisho, e010_010_MoveCell, MOVE_KBN.PREV, Key.Return, ModifierKeys.Shift);
			// panel.spreadMeisho receives only the Return and Tab moves from this block. Up, Down
			// and Backspace are bound on panel.Spread alone.
			addFunction(panel.spreadMeisho, e010_010_MoveCell, MOVE_KBN.NEXT, Key.Return, null);
			addFunction(panel.spreadMeisho, e010_010_MoveCell, MOVE_KBN.SHIFT_TAB, Key.Tab, ModifierKeys.Shift);
			addFunction(panel.spreadMeisho, e010_010_MoveCell, MOVE_KBN.TAB, Key.Tab, null);

			// On the main grid, Tab and Shift+Tab pass TAB and SHIFT_TAB, not NEXT and PREV. This
			// keeps them separate from the Return moves, whereas KamokubetsuSpread below maps Tab
			// onto NEXT and PREV.
			addFunction(spread, e010_010_MoveCell, MOVE_KBN.SHIFT_TAB, Key.Tab, ModifierKeys.Shift);
			// The setting is read once, when this method runs. Backspace on the main grid reuses
			// the SHIFT_TAB mode, so it steps back exactly like Shift+Tab.
			if (Settings.Default.ENV_BACKSPACE_MOVE_PREV)
			{
				addFunction(spread, e010_010_MoveCell, MOVE_KBN.SHIFT_TAB, Key.Back, null);
			}
			addFunction(spread, e010_010_MoveCell, MOVE_KBN.TAB, Key.Tab, null);
			addFunction(spread, e010_010_MoveCell, MOVE_KBN.DOWN, Key.Down, null);
			addFunction(spread, e010_010_MoveCell, MOVE_KBN.UP, Key.Up, null);

			// セルクリア
			E010_010_ClearCell e010_010_ClearCell = new E010_010_ClearCell(this);
			// Plain Delete goes to the cell-clear command, while Shift+Delete went to the
			// Z000_None instance above. JYUTEN later adds Ctrl+K to this same instance with the
			// same null mode.
			addFunction(spread, e010_010_ClearCell, null, Key.Delete, null);

			// 処理Undo
			E010_010_Undo e010_010_Undo = new E010_010_Undo(this);
			// Undo and Redo use one instance each and are shared by every grid they are bound to,
			// including ShitaSpread and KamokubetsuSpread under JYUTEN.
			addFunction(spread, e010_010_Undo, null, Key.Z, ModifierKeys.Control);
			addFunction(panel.spreadMeisho, e010_010_Undo, null, Key.Z, ModifierKeys.Control);

			// 処理Redo
			E010_010_Redo e010_010_Redo = new E010_010_Redo(this);
			addFunction(spread, e010_010_Redo, null, Key.Y, ModifierKeys.Control);
			addFunction(panel.spreadMeisho, e010_010_Redo, null, Key.Y, ModifierKeys.Control);

			// 行移動
			E010_010_MoveRow e010_010_MoveRow = new E010_010_MoveRow(this);
			// Row moves take their direction from CONTROL_KBN, with Ctrl+B passing UP and Ctrl+N
			// passing DOWN, on both the main grid and panel.spreadMeisho.
			addFunction(spread, e010_010_MoveRow, CONTROL_KBN.UP, Key.B, ModifierKeys.Control);
			addFunction(panel.spreadMeisho, e010_010_MoveRow, CONTROL_KBN.UP, Key.B, ModifierKeys.Control);
			addFunction(spread, e010_010_MoveRow, CONTROL_KBN.DOWN, Key.N, ModifierKeys.Control);
			addFunction(panel.spreadMeisho, e010_010_MoveRow, CONTROL_KBN.DOWN, Key.N, ModifierKeys.Control);

			// 処理IN_EDIT
			E010_010_InEdit e010_010_InEdit = new E010_010_InEdit(this);
			// F2 is bound only on the main grid.
			addFunction(spread, e010_010_InEdit, null, Key.F2, null);

			//カット&コピー
			E010_010_CutAndCopy e010_010_cutAndCopy = new E010_010_CutAndCopy(this);
			// Copy goes on both grids, but cut on the main grid only. The instance chooses between
			// them from COPY_KBN.
			addFunction(
				spread, e010_010_cutAndCopy, COPY_KBN.COPY, Key.C, ModifierKeys.Control);
			addFunction(panel.spreadMeisho, e010_010_cutAndCopy, COPY_KBN.COPY, Key.C, ModifierKeys.Control);
			addFunction(
				spread, e010_010_cutAndCopy, COPY_KBN.CUT, Key.X, ModifierKeys.Control);

			//貼り付け
			E010_010_Paste e010_010_Paste = new E010_010_Paste(this);
			// This Paste instance is reused below with other PASTE_KBN values (CELL_UPPER,
			// ROW_UPPER, ROW_CURRENT_INS, ROW_ONLY), including on SimulationSpread. Only the mode
			// argument distinguishes those keys.
			addFunction(spread, e010_010_Paste, PASTE_KBN.NORMAL, Key.V, ModifierKeys.Control);

			//検索・置換
			E010_010_Kensaku e010_010_Kensaku = new E010_010_Kensaku(this);
			// One search instance serves both keys: Ctrl+F passes KENSAKU and Ctrl+H passes
			// OKIKAE.
			addFunction(
				spread, e010_010_Kensaku, KENSAKU_KBN.KENSAKU, Key.F, ModifierKeys.Control);
			addFunction(
				spread, e010_010_Kensaku, KENSAKU_KBN.OKIKAE, Key.H, ModifierKeys.Control);

			// Ctrl+S reaches the same save instance from the main grid and panel.spreadMeisho, and
			// under JYUTEN also from ShitaSpread and KamokubetsuSpread.
			E010_010_Save e010_010_Save = new E010_010_Save(this);
			addFunction(spread, e010_010_Save, null, Key.S, ModifierKeys.Control);
			addFunction(panel.spreadMeisho, e010_010_Save, null, Key.S, ModifierKeys.Control);

			E010_010_ShowChild e010_010_showChild = new E010_010_ShowChild(this);
			// Ctrl+P passes CHILD_KBN.PRINT and is bound on the main grid only.
			addFunction(
				spread, e010_010_showChild, CHILD_KBN.PRINT, Key.P, ModifierKeys.Control);

			// The tree-move instance is created before the switch because both branches bind F9 to
			// it.
			E010_010_MoveTree e010_010_MoveTree = new E010_010_MoveTree(this);
			switch (SystemType)
			{
				// SystemType is compared as an int against the cast SYSTEM_KBN value. Every other
				// value falls to the default branch.
				case (int)SYSTEM_KBN.JYUTEN:
					#region　重店の場合

					// マスタより取得
					E010_010_Master e010_010_Master_0 = new E010_010_Master(this);
					// Under JYUTEN, F1 is bound per grid through addFunction. The default branch
					// instead puts F1 on the window's own InputBindings.
					addFunction(spread, e010_010_Master_0, null, Key.F1, null);

					// 上のセルを貼付
					addFunction(spread, e010_010_Paste, PASTE_KBN.CELL_UPPER, Key.F3, null);

					// 上の行を貼付
					addFunction(spread, e010_010_Paste, PASTE_KBN.ROW_UPPER, Key.F4, null);

					// 単品明細の挿入
					E010_010_RowControl e010_010_RowControl_insert_meisai = new E010_010_RowControl(this, ROW_CONTROL_KBN.INSERT);
					// Insert and delete are fixed when each RowControl instance is constructed.
					// The per-key argument then supplies the row kind (MEISAI) or the delete mode
					// (AUTO).
					addFunction(spread, e010_010_RowControl_insert_meisai, E010_MitsumoriCommon.ROW_INSERT_KBN.MEISAI, Key.F5, null);

					//単品明細の削除
					E010_010_RowControl e010_010_RowControl_delete_meisai = new E010_010_RowControl(this, ROW_CONTROL_KBN.DELETE);
					addFunction(spread, e010_010_RowControl_delete_meisai, E010_MitsumoriCommon.ROW_DELETE_MODE.AUTO, Key.F6, null);
					// F6 and Ctrl+D reach the same delete instance with the same AUTO mode. In the
					// default branch, Ctrl+D instead pastes the upper cell.
					addFunction(spread, e010_010_RowControl_delete_meisai, E010_MitsumoriCommon.ROW_DELETE_MODE.AUTO, Key.D, ModifierKeys.Control);

					//選択された行として貼付
					addFunction(spread, e010_010_Paste, PASTE_KBN.ROW_CURRENT_INS, Key.F8, null);

					//ツリー移動 親要素
					addFunction(spread, e010_010_MoveTree, MOVE_TREE.UPPER_NODE, Key.F9, null);

					//ツリー移動 上の要素
					addFunction(spread, e010_010_MoveTree, MOVE_TREE.UP, Key.F11, null);

					//ツリー移動 下の要素
					addFunction(spread, e010_010_MoveTree, MOVE_TREE.DOWN, Key.F12, null);

					// Created unconditionally, because WARIKAKE below is bound under every option
					// code, while Shift+F1 is added only for PRISATRO.
					E010_010_CompassFunction e010_010_CompassFunction = new E010_010_CompassFunction(this);
					// Shift+F1 is bound only when the option code is PRISATRO. Other options leave
					// it free.
					if (App.Current.OptionCode == ClientConstant.OPT_CODE.PRISATRO)
					{
						addFunction(spread, e010_010_CompassFunction, E010_MitsumoriCommon.COMPASS_FUNCTION.CHANGE_GYOUSHABETSU_MITSUMORI, Key.F1, ModifierKeys.Shift);
					}


					// 貼付(明細にのみ)
					addFunction(spread, e010_010_Paste, PASTE_KBN.ROW_ONLY, Key.I, ModifierKeys.Control);

					// 行の編集
					E010_010_ChangeEdit e010_010_changeEdit = new E010_010_ChangeEdit(this);
					addFunction(spread, e010_010_changeEdit, null, Key.M, ModifierKeys.Control);

					// 行へジャンプ
					E010_010_JumpRow e010_010_jumpRow = new E010_010_JumpRow(this);
					addFunction(spread, e010_010_jumpRow, null, Key.J, ModifierKeys.Control);

					// 描画クリア
					addFunction(spread, e010_010_ClearCell, null, Key.K, ModifierKeys.Control);

					// マイナス水増し変換
					E010_010_MinusConvert e010_010_MinusConvert = new E010_010_MinusConvert(this);
					addFunction(spread, e010_010_MinusConvert, null, Key.L, ModifierKeys.Control);

					// 行属性変更_明細
					E010_010_RowZokusei e010_010_RowZokusei = new E010_010_RowZokusei(this);
					// One row-attribute instance serves every row-type key. The ROW_ZOKUSEI_KBN
					// value passed with each gesture decides the type set, so Ctrl+Q gives MEISAI
					// and Ctrl+W gives COMMENT_C.
					addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI, Key.Q, ModifierKeys.Control);

					// 行属性変更_Cｺﾒﾝﾄ
					addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_C, Key.W, ModifierKeys.Control);

					// 行属性変更_小計
					addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHO_KEI, Key.R, ModifierKeys.Control);

					// 行属性変更_中計
					addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.CHU_KEI, Key.T, ModifierKeys.Control);

					// 行属性変更_大計
					addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAI_KEI, Key.U, ModifierKeys.Control);



					// The extra row types on the digit keys depend on the option code. MIL and the
					// default case bind the same five types to Ctrl+1 through Ctrl+5. RENRIVIK
					// binds only Ctrl+3 and Ctrl+4.
					switch (App.Current.OptionCode)
					{
						// MIL binds the same five types to the same digit keys as the default
						// case, one type per key from Ctrl+1 (SHOSHO_KEI) to Ctrl+5 (SO_KEI).
						case ClientConstant.OPT_CODE.MIL:
							// 行属性変更_署小計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOSHO_KEI, Key.D1, ModifierKeys.Control);
							// 行属性変更_計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI, Key.D2, ModifierKeys.Control);
							// 行属性変更_号計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.GO_KEI, Key.D3, ModifierKeys.Control);
							// 行属性変更_階計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_KEI, Key.D4, ModifierKeys.Control);
							// 行属性変更_総計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SO_KEI, Key.D5, ModifierKeys.Control);
							break;

						// Ctrl+1, Ctrl+2 and Ctrl+5 get no row-type binding from this block under
						// RENRIVIK.
						case ClientConstant.OPT_CODE.RENRIVIK:
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.GO_KEI, Key.D3, ModifierKeys.Control);
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_KEI, Key.D4, ModifierKeys.Control);
							break;

						// For PRISATRO, Ctrl+R, Ctrl+T and Ctrl+U were already bound above to
						// sub-total, mid-total and grand-total. The calls here add a second
						// binding for the same keys on the same grid, so which row type each key
						// gives depends on how addFunction treats a repeated gesture. Ctrl+0
						// through Ctrl+9 also carry a different meaning here than in the MIL and
						// default cases. For example, Ctrl+1 is grand total here but section
						// sub-total elsewhere.
						case ClientConstant.OPT_CODE.PRISATRO:
							//行属性変更_署小計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOSHO_KEI, Key.R, ModifierKeys.Control);
							//行属性変更_小計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHO_KEI, Key.T, ModifierKeys.Control);
							//行属性変更_計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI, Key.U, ModifierKeys.Control);
							//行属性変更_中計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.CHU_KEI, Key.D0, ModifierKeys.Control);
							//行属性変更_大計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAI_KEI, Key.D1, ModifierKeys.Control);
							//行属性変更_号計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.GO_KEI, Key.D2, ModifierKeys.Control);
							//行属性変更_階計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_KEI, Key.D3, ModifierKeys.Control);
							//行属性変更_総計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SO_KEI, Key.D4, ModifierKeys.Control);
							//行属性変更_大々計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_5, Key.D5, ModifierKeys.Control);
							// Ctrl+5 through Ctrl+9 map one-to-one to DAIDAI_KEI_5 through
							// DAIDAI_KEI_9, so the digit in the key matches the suffix of the
							// type.
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_6, Key.D6, ModifierKeys.Control);
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_7, Key.D7, ModifierKeys.Control);
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_8, Key.D8, ModifierKeys.Control);
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.DAIDAI_KEI_9, Key.D9, ModifierKeys.Control);
							break;

						// Any option code not listed above, including HANYO_KENSAKU, gets this
						// five-key set.
						default:
							// 行属性変更_署小計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOSHO_KEI, Key.D1, ModifierKeys.Control);
							// 行属性変更_計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KEI, Key.D2, ModifierKeys.Control);
							// 行属性変更_号計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.GO_KEI, Key.D3, ModifierKeys.Control);
							// 行属性変更_階計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_KEI, Key.D4, ModifierKeys.Control);
							// 行属性変更_総計
							addFunction(spread, e010_010_RowZokusei, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SO_KEI, Key.D5, ModifierKeys.Control);
							break;
					}

					// 割掛
					if (App.Current.OptionCode == ClientConstant.OPT_CODE.PRISATRO)
					{
						// PRISATRO moves WARIKAKE to Shift+F3 and leaves Ctrl+G unbound on the
						// main grid. Other codes use Ctrl+G, and plain F3 keeps pasting the upper
						// cell in both cases.
						addFunction(spread, e010_010_CompassFunction, E010_MitsumoriCommon.COMPASS_FUNCTION.WARIKAKE, Key.F3, ModifierKeys.Shift);
					}
					else
					{
						addFunction(spread, e010_010_CompassFunction, E010_MitsumoriCommon.COMPASS_FUNCTION.WARIKAKE, Key.G, ModifierKeys.Control);
					}

					// 下見積
					KSpreadGrid shitaSpread = panel.ShitaSpread;
					// ShitaSpread gets Undo, Redo and Save from the shared instances, but its own
					// edit class handles copy, cut, paste and clear. Its copy, cut and paste
					// therefore do not go through CutAndCopy or Paste.
					addFunction(shitaSpread, z000, null, Key.Insert, ModifierKeys.Control);
					addFunction(shitaSpread, z000, null, Key.Delete, ModifierKeys.Shift);
					addFunction(shitaSpread, z000, null, Key.Insert, ModifierKeys.Shift);
					addFunction(shitaSpread, e010_010_Undo, null, Key.Z, ModifierKeys.Control);
					addFunction(shitaSpread, e010_010_Redo, null, Key.Y, ModifierKeys.Control);
					addFunction(shitaSpread, e010_010_Save, null, Key.S, ModifierKeys.Control);
					E010_010_ShitaMitsumoriEdit e010_010_ShitaMitsumoriEdit = new E010_010_ShitaMitsumoriEdit(this);
					addFunction(shitaSpread, e010_010_ShitaMitsumoriEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.COPY, Key.C, ModifierKeys.Control);
					addFunction(shitaSpread, e010_010_ShitaMitsumoriEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.CUT, Key.X, ModifierKeys.Control);
					addFunction(shitaSpread, e010_010_ShitaMitsumoriEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.PASTE, Key.V, ModifierKeys.Control);
					// Delete and Ctrl+K both pass MITSUMORI_EDIT.CLEAR, so on this grid the two
					// keys do the same thing.
					addFunction(shitaSpread, e010_010_ShitaMitsumoriEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.CLEAR, Key.Delete, null);
					addFunction(shitaSpread, e010_010_ShitaMitsumoriEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.CLEAR, Key.K, ModifierKeys.Control);

					// 科目別
					KSpreadGrid kamokubetsuSpread = panel.KamokubetsuSpread;
					addFunction(kamokubetsuSpread, z000, null, Key.Insert, ModifierKeys.Control);
					addFunction(kamokubetsuSpread, z000, null, Key.Delete, ModifierKeys.Shift);
					addFunction(kamokubetsuSpread, z000, null, Key.Insert, ModifierKeys.Shift);
					// KamokubetsuSpread uses the shared move-cell instance but maps Tab and
					// Shift+Tab to NEXT and PREV, the same modes as Return.
					addFunction(kamokubetsuSpread, e010_010_MoveCell, MOVE_KBN.PREV, Key.Return, ModifierKeys.Shift);
					addFunction(kamokubetsuSpread, e010_010_MoveCell, MOVE_KBN.NEXT, Key.Return, null);
					addFunction(kamokubetsuSpread, e010_010_MoveCell, MOVE_KBN.PREV, Key.Tab, ModifierKeys.Shift);
					addFunction(kamokubetsuSpread, e010_010_MoveCell, MOVE_KBN.NEXT, Key.Tab, null);
					addFunction(kamokubetsuSpread, e010_010_Undo, null, Key.Z, ModifierKeys.Control);
					addFunction(kamokubetsuSpread, e010_010_Redo, null, Key.Y, ModifierKeys.Control);
					E010_010_KamokubetsuEdit e010_010_KamokubetsuEdit = new E010_010_KamokubetsuEdit(this);
					addFunction(kamokubetsuSpread, e010_010_KamokubetsuEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.COPY, Key.C, ModifierKeys.Control);
					addFunction(kamokubetsuSpread, e010_010_KamokubetsuEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.CUT, Key.X, ModifierKeys.Control);
					addFunction(kamokubetsuSpread, e010_010_KamokubetsuEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.PASTE, Key.V, ModifierKeys.Control);
					addFunction(kamokubetsuSpread, e010_010_KamokubetsuEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.CLEAR, Key.Delete, null);
					addFunction(kamokubetsuSpread, e010_010_KamokubetsuEdit, E010_MitsumoriCommon.MITSUMORI_EDIT.CLEAR, Key.K, ModifierKeys.Control);
					addFunction(kamokubetsuSpread, e010_010_MoveTree, MOVE_TREE.UPPER_NODE, Key.F9, null);
					addFunction(kamokubetsuSpread, e010_010_MoveTree, MOVE_TREE.UP, Key.F11, null);
					addFunction(kamokubetsuSpread, e010_010_MoveTree, MOVE_TREE.DOWN, Key.F12, null);
					addFunction(kamokubetsuSpread, e010_010_Save, null, Key.S, ModifierKeys.Control);
					E010_010_KamokubetsuUpdate e010_010_KamokubetsuUpdate = new E010_010_KamokubetsuUpdate(this);
					// Ctrl+G on this grid goes to KamokubetsuUpdate with WARIKAKE whatever the
					// option code. Only the main grid's WARIKAKE key depends on PRISATRO.
					addFunction(kamokubetsuSpread, e010_010_KamokubetsuUpdate, E010_MitsumoriCommon.KAMOKUBETSU_UPDATE.WARIKAKE, Key.G, ModifierKeys.Control);

					// シミュレーション
					KSpreadGrid simulationSpread = panel.SimulationSpread;
					addFunction(simulationSpread, z000, null, Key.Insert, ModifierKeys.Control);
					addFunction(simulationSpread, z000, null, Key.Delete, ModifierKeys.Shift);
					addFunction(simulationSpread, z000, null, Key.Insert, ModifierKeys.Shift);
					E070_000_SimulationSpreadEdit e070_000_SimulationSpreadEdit = new E070_000_SimulationSpreadEdit(this);
					// SimulationSpread gets only the three Z000_None keys, Ctrl+K clear through
					// its own edit class, and F3 through the shared Paste instance with
					// CELL_UPPER.
					addFunction(simulationSpread, e070_000_SimulationSpreadEdit, E070_000_SimulationSpreadEdit.COMMAND_TYPE.CLEAR, Key.K, ModifierKeys.Control);
					addFunction(simulationSpread, e010_010_Paste, PASTE_KBN.CELL_UPPER, Key.F3, null);

					// 単価自動更新
					KSpreadGrid updateTnJidoSpread = panel.UpdateTnJidoSpread;
					addFunction(updateTnJidoSpread, z000, null, Key.Insert, ModifierKeys.Control);
					addFunction(updateTnJidoSpread, z000, null, Key.Delete, ModifierKeys.Shift);
					addFunction(updateTnJidoSpread, z000, null, Key.Insert, ModifierKeys.Shift);
					E080_010_UpdateTankaJidoFunc e080_010_UpdateTankaJidoFunc = new E080_010_UpdateTankaJidoFunc(this);
					// UpdateTnJidoSpread gets only the three Z000_None keys and Ctrl+K, which
					// passes CLEAR to its own function class.
					addFunction(updateTnJidoSpread, e080_010_UpdateTankaJidoFunc, E080_UpdateTankaJido.UpdateTankaJidoFunc.CLEAR, Key.K, ModifierKeys.Control);

					if (Settings.Default.ENV_BACKSPACE_MOVE_PREV)
					{
						// For three of the grids, Backspace is added straight to the grid's
						// InputBindings and targets the grid's own MovePrevious navigation
						// command, bypassing addFunction. KamokubetsuSpread instead goes through
						// the move-cell instance with PREV.
						shitaSpread.InputBindings.Add(new InputBinding(shitaSpread.NavigationCommands.MovePrevious, new KeyGesture(Key.Back)));
						addFunction(kamokubetsuSpread, e010_010_MoveCell, MOVE_KBN.PREV, Key.Back, null);
						simulationSpread.InputBindings.Add(new InputBinding(simulationSpread.NavigationCommands.MovePrevious, new KeyGesture(Key.Back)));
						updateTnJidoSpread.InputBindings.Add(new InputBinding(updateTnJidoSpread.NavigationCommands.MovePrevious, new KeyGesture(Key.Back)));
					}
					#endregion　重店の場合
					break;

				default:
					// This branch builds its own Master instance, separate from the JYUTEN one.
					E010_010_Master e010_010_Master_1 = new E010_010_Master(this);
					var ksg = new KeyGesture(Key.F1);
					var inputb = new InputBinding(e010_010_Master_1, ksg);
					// Adding the binding to this.InputBindings attaches F1 to the window rather
					// than to a grid, so it is not tied to any one grid.
					this.InputBindings.Add(inputb);

					// 汎用検索
					if (App.Current.OptionCode == ClientConstant.OPT_CODE.HANYO_KENSAKU)
					{
						// F3 is added at window level only when the option code is HANYO_KENSAKU,
						// so without that code this branch leaves F3 unbound.
						E010_010_HanyoKensaku e010_010_HanyoKensaku = new E010_010_HanyoKensaku(this);
						ksg = new KeyGesture(Key.F3);
						inputb = new InputBinding(e010_010_HanyoKensaku, ksg);
						this.InputBindings.Add(inputb);
					}

					// コンテキストから出た方はフォーカスが飛ぶため、ここで、割当する。
					addFunction(spread, e010_010_Paste, PASTE_KBN.CELL_UPPER, Key.D, ModifierKeys.Control);
					// In this branch Ctrl+D pastes the cell above on both the main grid and
					// panel.spreadMeisho, while under JYUTEN the same key deletes a row.
					addFunction(panel.spreadMeisho, e010_010_Paste, PASTE_KBN.CELL_UPPER, Key.D, ModifierKeys.Control);

					addFunction(spread, e010_010_MoveTree, MOVE_TREE.UPPER_NODE, Key.F9, null);
					addFunction(spread, e010_010_MoveTree, MOVE_TREE.UPPER_NODE, Key.F9, null);
					break;
			}
		}



		#endregion　メソッド






	}
}
