/*
 * Builds the grid's column definitions by collecting the entries that setSpreadInfoList returns
 * for ten grid ids. On the first call it also indexes them by PropertyPath in spreadInfoDic.
 */
using System.Collections.Generic;
using System.Windows.Markup;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_KBL_LIB;
using SYMETEC_CLIENT_CUSTOM;
using Newtonsoft.Json.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E015_20_Shiborikomi_List.xaml の相互作用ロジック
	/// </summary>
	public partial class E015_020_ShiborikomiList : KXamRibbonWindow
	{

        //グリッドの情報を作成
        private IList<typeSpreadInfo> createSpreadInfoList()
        {
            List<typeSpreadInfo> spreadInfoList = new List<typeSpreadInfo>();
            //順番が入れ替わるのでスプレッドIDと対応は不明
            int[] idArray = new int[] { 2, 1, 3, 4, 5, 6, 7, 8, 9, 0 };
            //グリッドIDの設定を全体数分だけ回す
            if (this.spreadInfoDic == null)
            {
                // Loops ten times with i from 0 to 9. Under the E02_ESCOMPASS option, i indexes
                // idArray, so ids come in the order 2,1,3,…,9,0 instead of 0..9.
                for (int i = 0; i < 10; i++)
                {
                    //オプションによってグリッドIDを変更する
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.E02_ESCOMPASS)
                    {
                        spreadInfoList.AddRange(setSpreadInfoList(idArray[i]));
                    }
                    else
                    {
                        spreadInfoList.AddRange(setSpreadInfoList(i));
                    }
                }

                this.spreadInfoDic = new Dictionary<string, typeSpreadInfo>();
                foreach (var spreadInfo in spreadInfoList)
                {
                    // Add throws if two entries share the same PropertyPath.
                    this.spreadInfoDic.Add(spreadInfo.PropertyPath, spreadInfo);
                }
            }
            // When spreadInfoDic was already set, the loop is skipped and an empty list is
            // returned.
            return spreadInfoList;
        }
    }
}
