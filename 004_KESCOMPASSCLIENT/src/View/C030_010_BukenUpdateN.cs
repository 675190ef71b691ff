using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using System.Windows.Controls;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Threading;
using Infragistics.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// C030_010_BukenUpdateN.xaml の相互作用ロジック
	/// </summary>
	public partial class C030_010_BukenUpdateN : KXamRibbonWindow
	{
		/// <summary>
		/// 概観調査の新規および更新フラグ
		/// </summary>
		private NEW_FLG newFlg { get; set; }

		/// <summary>
		/// 追加区分
		/// </summary>
		private PJ_BK_KBN pjBkKbn { get; set; }

		//暫くは親物件番号フィールドも持たせる
		/// <summary>
		/// 親物件番号
		/// </summary>
		private int? parentNo { get; set; }

		/// <summary>
		/// 建物番号フィールド
		/// </summary>
		private int? childNo { get; set; }
		
		/// <summary>
		/// 表示フラグ
		/// </summary>
		private bool dispFlg { get; set; }

		/// <summary>
		/// ユーザーリスト
		/// </summary>
		private IEnumerable<UdtReadUserListRet> userList { get; set; }

		/// <summary>
		/// 親物件情報フィールド
		/// </summary>
		private UdtProjectInf oyaProjectInf { get; set; }

		/// <summary>
		/// 物件情報
		/// </summary>
		private UdtProjectInf projectInf { get; set; }

		/// <summary>
		/// 建物情報
		/// </summary>
		private UdtBukenInf bukenInf { get; set; }

		//ディープコピー
		/// <summary>
		/// 物件情報
		/// </summary>
		private UdtProjectInf projectInfDeepCopy { get; set; }

		/// <summary>
		/// 建物情報
		/// </summary>
		private UdtBukenInf bukenInfDeepCopy { get; set; }
		
		/// <summary>
		/// 汎用名取得結果
		/// </summary>
		private IEnumerable<UdtHanyoNameRet> retHanyoNameList { get; set; }

		/// <summary>
		/// ロード中かどうか
		/// </summary>
		public bool loadFlg { get; set; }

		/// <summary>
		/// 建物排他flg
		/// </summary>
		public bool IsHaitaOn { get; set; }
		
		/// <summary>
		/// 建物排他用
		/// </summary>
		private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }
		
		/// <summary>
		/// 更新押下フラグ
		/// </summary>
		private bool updateFlg { get; set; }

		/// <summary>
		/// 保存成功フラグ
		/// </summary>
		private bool saveFlg { get; set; }
		
		/// <summary>
		/// 完了区分リスト
		/// </summary>
		private IEnumerable<UdtHanyoNameRet> kanminKbnList { get; set; }


		/// <summary>
		/// 親物件/子物件インスタンスメソッド
		/// </summary>
		/// <param name="newFlg"></param>
		/// <param name="parentNo"></param>
		/// <param name="childNo"></param>
		/// <param name="kbn"></param>
		/// <returns></returns>
		public static async Task<C030_010_BukenUpdateN> GetInstance(NEW_FLG newFlg,int? parentNo, int? childNo, PJ_BK_KBN kbn)
		{
			// The window is built first and initialised afterwards, because initialize is
			// asynchronous and a constructor cannot await it.
			C030_010_BukenUpdateN control = new C030_010_BukenUpdateN(newFlg, parentNo, childNo, kbn);

			// 画面表示前初期化
			if (!await control.initialize()) return null;
			// ウィンドウ生成
			return control;
		}

    }
}
