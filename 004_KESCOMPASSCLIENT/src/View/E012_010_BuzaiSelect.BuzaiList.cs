using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_010_BuzaiSelect の部材一覧（表示、頭出し、提出掛率名称の変更）
    /// </summary>
    public partial class E012_010_BuzaiSelect
    {
        /// <summary>
        /// 部材一覧に表示する部材を設定します。各行の提出掛率名称の変更を監視します。
        /// </summary>
        /// <param name="list">表示する部材</param>
        private void setBuzaiListItemsSource(IEnumerable<UdtReadBuzaiListRet> list)
        {
            if (this.buzaiIchiranHyoji != null)
            {
                foreach (UdtReadBuzaiListRet item in this.buzaiIchiranHyoji)
                {
                    item.PropertyChanged -= item_PropertyChanged;
                }
            }
            List<UdtReadBuzaiListRet> hyojiList = list == null ? new List<UdtReadBuzaiListRet>() : list.ToList();
            foreach (UdtReadBuzaiListRet item in hyojiList)
            {
                item.PropertyChanged += item_PropertyChanged;
            }
            this.buzaiIchiranHyoji = hyojiList;
            this.buzaiList.ItemsSource = hyojiList;
        }

        /// <summary>
        /// 部材一覧の行の変更。提出掛率名称が入力されたら、同じ提出掛率コードの行すべてに反映します。
        /// </summary>
        /// <param name="sender">変更された行</param>
        /// <param name="e">イベント</param>
        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtReadBuzaiListRet row = sender as UdtReadBuzaiListRet;
            if (row == null || e.PropertyName != nameof(UdtReadBuzaiListRet.TEI_KAKERITSU_NM))
            {
                return;
            }
            string oldName;
            this.teiKakeNmBuffer.TryGetValue(row.TEI_KAKERITSU_CD ?? string.Empty, out oldName);
            this.addChangedTeikaCdIfNotExists(row.TEI_KAKERITSU_CD, oldName);
            this.changeTeiKakeNm(row.TEI_KAKERITSU_CD, row.TEI_KAKERITSU_NM, CHANGE_TYPE.INPUT);
            this.isTeishutsuKakeritsuNmChanged = true;
            this.setTeishutsuKakeritsuCellColor();
        }

        /// <summary>
        /// 名称を変更した提出掛率コードを、変更前の名称とともに登録します（登録済みなら何もしません）。
        /// </summary>
        /// <param name="teiKakeCd">提出掛率コード</param>
        /// <param name="teiKakeNm">変更前の名称</param>
        private void addChangedTeikaCdIfNotExists(string teiKakeCd, string teiKakeNm)
        {
            if (teiKakeCd != null && !this.changedTeiKakeCd.ContainsKey(teiKakeCd))
            {
                this.changedTeiKakeCd.Add(teiKakeCd, teiKakeNm);
            }
        }

        /// <summary>
        /// 提出掛率コードが同じ行（部材一覧と表示中の一覧）の名称を変更します。
        /// 破棄（DISCARD）の場合は変更済みの登録を取り消します。
        /// </summary>
        /// <param name="teiKakeCd">提出掛率コード</param>
        /// <param name="teiKakeNm">名称</param>
        /// <param name="changeType">入力中か破棄か</param>
        private void changeTeiKakeNm(string teiKakeCd, string teiKakeNm, CHANGE_TYPE changeType)
        {
            IEnumerable<UdtReadBuzaiListRet> rows = (this.buzaiIchiranInf ?? Enumerable.Empty<UdtReadBuzaiListRet>())
                .Concat(this.buzaiIchiranHyoji ?? Enumerable.Empty<UdtReadBuzaiListRet>())
                .Where(x => x.TEI_KAKERITSU_CD == teiKakeCd)
                .Distinct();
            foreach (UdtReadBuzaiListRet row in rows.ToList())
            {
                row.PropertyChanged -= item_PropertyChanged;
                row.TEI_KAKERITSU_NM = teiKakeNm;
                if (this.buzaiIchiranHyoji != null && this.buzaiIchiranHyoji.Contains(row))
                {
                    row.PropertyChanged += item_PropertyChanged;
                }
            }
            if (changeType == CHANGE_TYPE.DISCARD)
            {
                this.changedTeiKakeCd.Remove(teiKakeCd);
            }
        }

        /// <summary>
        /// ツリーで選んだ階層が子階層を持つとき、子階層の先頭の部材行に移動します。
        /// </summary>
        /// <param name="treeItem">選択した階層</param>
        /// <returns>移動した場合true、子階層の部材がない場合false</returns>
        private bool buzaiListAtamadashiOya(VmTree<UdtReadBuzaiTreeRet> treeItem)
        {
            if (this.buzaiIchiranInf == null || treeItem.Children == null || !treeItem.Children.Any())
            {
                return false;
            }
            List<int?> childKaisoNoList = treeItem.Children.Select(x => x.Tree.BUZAI_KAISO_NO).ToList();
            UdtReadBuzaiListRet first = this.buzaiIchiranInf
                .Where(x => childKaisoNoList.Contains(x.BUZAI_KAISO_NO))
                .OrderBy(x => x.LINE_NO)
                .FirstOrDefault();
            if (first == null)
            {
                return false;
            }
            this.buzaiList.SelectedItem = first;
            this.buzaiList.ShowRow(this.buzaiList.ActiveCellPosition.Row, VerticalPosition.Topmost);
            return true;
        }

        /// <summary>
        /// 部材一覧で選択している部材を見積明細に挿入します（上書きの場合は選択行を上書きします）。
        /// 見積画面のクリック・コマンドから呼ばれます。
        /// </summary>
        /// <param name="isUwagaki">true:選択行を上書き / false:行を挿入</param>
        public async void InsertDetailData(bool isUwagaki = false)
        {
            if (this.buzaiList.SelectedItem == null)
            {
                return;
            }
            if (isUwagaki)
            {
                this.spreadBuzaiList_MouseDoubleClick();
                return;
            }
            this.selectBuzai = this.setSelectBuzaiList();
            await this.MitPanel.SetBuzaiInsert(this.selectBuzai);
        }
    }
}
