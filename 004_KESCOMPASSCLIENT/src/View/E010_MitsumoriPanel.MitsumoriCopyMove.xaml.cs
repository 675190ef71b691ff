/*
 * Copies or moves estimate detail records to the row at insIdx. It builds write parameters and
 * sends them through WriteMitsumoriDataAsync, then clears the change flags. Last, it redraws
 * either the whole breakdown tree or just the current node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Windows;
using Infragistics.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Common;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_MitsumoriPanel.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// [A10]見積コピー移動
		/// </summary>
		public async Task<bool> MitsumoriCopyMove(
			IEnumerable<DObjMeisaiRec> records, int insIdx)
		{
			#region [1]WriteMitsumoriData実行
			// コピー＆移動書き込みデータ履歴作成
			WsWriteMitsumoriPrm wrtMitPrm = createWriteData();
			// Pairs each record with every entry of its CopyMoveSrcRecords and keeps a record's
			// MeisaiInf once per null entry. A record with two null entries is listed twice, and
			// one with an empty list is not listed.
			wrtMitPrm.MoveMeisaiInf = records
				.SelectMany(r => r.CopyMoveSrcRecords, (A, B) => new { A, B })
				.Where(a => a.B == null)
				.Select(a => a.A.MeisaiInf)
				.ToList();
			// The move-out position comes from the current tree node and the parent detail numbers
			// held by this panel.
			wrtMitPrm.MoveOutUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
			wrtMitPrm.MoveOutMeisaiNo = this.OyaMeisaiNo;
			wrtMitPrm.MoveOutKariMeisaiNo = this.OyaKariMeisaiNo;
			wrtMitPrm.NewDispNo = this.DataControl.GetMeisaiDispNoByActiveRow(insIdx);
			//
			IEnumerable<UdtWriteMitsumoriRet> retData
				= await this.WriteMitsumoriDataAsync(wrtMitPrm);
			//
			if (retData == null)
			{
				// Flags and display stay untouched when the write returns no data.
				return false;
			}
			//
			this.MitsumoriCalc.DataUpdateFlg = false; // 表示データの変更状態（表示行追加・見積保存時のみ変化）
			this.MitsumoriCalc.TekiyoUpdateFlg = false; // 摘要・備考変更フラグ（行追加認識不要のため）
			this.MitsumoriCalc.KaiDeleteFlg = false; // 回線明細削除フラグ
			resetUpdateCode(wrtMitPrm); // 更新遅延防止コード
			#endregion
			#region [3]内訳ツリー表示
			// リスト画面のみ内訳ツリー表示更新
			if ((((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia
				|| ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
				&& Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA == true)
			{
				// With either option code and the setting on, the full refresh runs in place of
				// renewing just the current node.
				await this.RefreshMitsumori_OP5(true);
			}
			else
			{
				await this.RenewCurrentNodeAsync(); // 現在ノード更新
			}
			#endregion
			return true;
		}
	}
}
