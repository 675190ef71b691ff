/*
 * Sets up the columns of the master spread grid and the item template of the master tree, with a
 * column layout that depends on the window mode. settingSpreadField branches on myMode, and each
 * branch lays out the same seven columns: three combo columns, two text columns and two hidden
 * columns. READ and REFERENCE lock columns 0 to 4, while WRITE sets no Locked flag and caps the
 * two text columns at 1024 elements. The three combo cell types are stored in the fields
 * shumokuCombo, kamokuCombo and saimokuCombo rather than in locals, so they stay reachable after
 * this method returns. The tree template is set after the switch, whatever the mode.
 */
using System;
using BRATEFEN;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Forms;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using System.ComponentModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.IO;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
	// <summary>
	/// The interaction logic K0E0_002_KamokuKensakuMasterMaintenance.xaml
	/// </summary>
	#region メニュー画面
	public partial class K0E0_002_KamokuKensakuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
	{
		#region  スプレッド初期化（デザイン）

		/// <summary>
		/// スプレッド 列の初期化
		/// </summary>
		public override void settingSpreadField()
		{
			// These four instances are only the targets of the lambdas passed to GetPropertyName,
			// whose results become binding and combo paths; no property value of theirs is read
			// here, and the compiler checks each named property.
			K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKamokuKensaku udt = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKamokuKensaku();
			K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstShumoku udtMstShumoku = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstShumoku();
			K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKamoku udtMstKamoku = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstKamoku();
			K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSaimoku udtMstSaimoku = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstSaimoku();


			// There is no default case, so a mode other than READ, WRITE or REFERENCE leaves the
			// columns untouched, and only the tree template below is set.
			switch (myMode)
			{
				#region モード別スプレッド設定
				// READ branch: every visible column gets Locked = true. Columns 3 and 4 share one
				// text cell type with no length limit.
				case WindowMode.READ:
					//========================
					//スプレッドカラム数定義
					//========================
					this.masterSpread.ColumnCount = 7;

					//========================
					//各スプレットカラム設定
					//========================
					//項目
					this.shumokuCombo = new ComboBoxCellType();
					// The combo shows the name property of each item and stores that item's code
					// property as the cell value. The cell's code is matched against
					// SelectedValuePath to pick the name that is displayed.
					this.shumokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstShumoku.SHUMOKU_NM);
					this.shumokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstShumoku.SHUMOKU_CD);
					// The cell type is assigned before ValueType is set. ComboBoxCellType is a
					// class, so the later ValueType setting still applies to the instance that the
					// column holds.
					this.masterSpread.Columns[0].CellType = shumokuCombo;
					this.shumokuCombo.ValueType = ComboBoxValueType.String;
					// Column 0 binds to the row's SHUMOKU_CD, which is the code that
					// SelectedValuePath produces. The cell therefore holds the code while the
					// combo shows the matching SHUMOKU_NM.
					this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
					// The header is the column label with the required-item marker text appended,
					// and the same marker is added to all five visible headers.
					this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[0].Width = 120;
					// Locking the column blocks edits to it in READ mode.
					this.masterSpread.Columns[0].Locked = true;

					//科目
					this.kamokuCombo = new ComboBoxCellType();
					// This follows the column 0 pattern with the KAMOKU_NM and KAMOKU_CD pair, and
					// the cell binds to the row's KAMOKU_CD.
					this.kamokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstKamoku.KAMOKU_NM);
					this.kamokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstKamoku.KAMOKU_CD);
					this.masterSpread.Columns[1].CellType = kamokuCombo;
					this.kamokuCombo.ValueType = ComboBoxValueType.String;
					this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
					this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[1].Width = 120;
					this.masterSpread.Columns[1].Locked = true;

					//細目
					this.saimokuCombo = new ComboBoxCellType();
					// This follows the same pattern with the SAIMOKU_NM and SAIMOKU_CD pair, and
					// the cell binds to the row's SAIMOKU_CD.
					this.saimokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstSaimoku.SAIMOKU_NM);
					this.saimokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstSaimoku.SAIMOKU_CD);
					this.masterSpread.Columns[2].CellType = saimokuCombo;
					this.saimokuCombo.ValueType = ComboBoxValueType.String;
					this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) } };
					this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[2].Width = 120;
					this.masterSpread.Columns[2].Locked = true;

					// Column 3 is a plain text column bound to the row's KENSAKU_KAMOKU_NM.
					this.masterSpread.Columns[3].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KENSAKU_KAMOKU_NM))
						}
					};

					this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENSAKU_KAMOKU_NM + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;

					this.masterSpread.Columns[3].Width = 120;
					// One TextCellType instance is shared by columns 3 and 4, so a change to its
					// settings affects both columns.
					var textTypeSe = new TextCellType();

					this.masterSpread.Columns[3].CellType = textTypeSe;
					this.masterSpread.Columns[3].Locked = true;

					// Column 4 is a plain text column bound to KENSAKU_SAIMOKU_NM, with the same
					// width and cell type as column 3.
					this.masterSpread.Columns[4].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KENSAKU_SAIMOKU_NM))
						}
					};

					this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENSAKU_SAIMOKU_NM + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;

					this.masterSpread.Columns[4].Width = 120;

					this.masterSpread.Columns[4].CellType = textTypeSe;
					this.masterSpread.Columns[4].Locked = true;
					// Columns 5 and 6 bind UPDATE_CD and SEDAI_NO. They stay in each row's
					// bindings but are hidden in the grid.
					this.masterSpread.Columns[5].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
						}
					};

					this.masterSpread.Columns[5].Width = 100;
					// Hiding the column leaves its binding in place, and the width of 100 matters
					// only if IsVisible is later set to true.
					this.masterSpread.Columns[5].IsVisible = false;

					this.masterSpread.Columns[6].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SEDAI_NO))
						}
					};

					this.masterSpread.Columns[6].Width = 100;
					this.masterSpread.Columns[6].IsVisible = false;
					break;

				// WRITE branch: the layout matches READ, but no Locked assignments are made.
				// Editability therefore depends on whatever Locked state the columns already have
				// after ColumnCount is set.
				case WindowMode.WRITE:

					//========================
					//スプレッドカラム数定義
					//========================
					this.masterSpread.ColumnCount = 7;

					//========================
					//各スプレットカラム設定
					//========================

                    //項目
                    this.shumokuCombo = new ComboBoxCellType();
					this.shumokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstShumoku.SHUMOKU_NM);
					this.shumokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstShumoku.SHUMOKU_CD);
					// As in READ, the cell type is attached before ValueType is set, and the later
					// setting still reaches the shared instance.
					this.masterSpread.Columns[0].CellType = shumokuCombo;
					this.shumokuCombo.ValueType = ComboBoxValueType.String;
					this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
					this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					// No Locked assignment follows here, unlike the READ and REFERENCE branches.
					this.masterSpread.Columns[0].Width = 120;

					//科目
					this.kamokuCombo = new ComboBoxCellType();
					this.kamokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstKamoku.KAMOKU_NM);
					this.kamokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstKamoku.KAMOKU_CD);
					this.masterSpread.Columns[1].CellType = kamokuCombo;
					this.kamokuCombo.ValueType = ComboBoxValueType.String;
					this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
					this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					// Column 1 is configured like column 0, without a Locked assignment.
					this.masterSpread.Columns[1].Width = 120;

					//細目
					this.saimokuCombo = new ComboBoxCellType();
					this.saimokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstSaimoku.SAIMOKU_NM);
					this.saimokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstSaimoku.SAIMOKU_CD);
					this.masterSpread.Columns[2].CellType = saimokuCombo;
					this.saimokuCombo.ValueType = ComboBoxValueType.String;
					this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) } };
					this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					// Column 2 is configured like column 0, without a Locked assignment.
					this.masterSpread.Columns[2].Width = 120;

					// Column 3 binds KENSAKU_KAMOKU_NM, as in the other modes.
					this.masterSpread.Columns[3].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KENSAKU_KAMOKU_NM))
						}
					};

					this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENSAKU_KAMOKU_NM + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[3].Width = 120;
					// This text cell type is new in each call and is the only one in the three
					// branches that carries a length limit.
					TextCellType textTypeSet = new TextCellType();

					// Entry is capped at 1024, and LengthUnit.Element is the unit in which the cap
					// is counted.
					textTypeSet.MaxLength = 1024;
					textTypeSet.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Element;
					this.masterSpread.Columns[3].CellType = textTypeSet;
					// Column 4 binds KENSAKU_SAIMOKU_NM, as in the other modes.
					this.masterSpread.Columns[4].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KENSAKU_SAIMOKU_NM))
						}
					};

					this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENSAKU_SAIMOKU_NM + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[4].Width = 120;
					// Column 4 reuses textTypeSet, so both text columns share the 1024 limit, and
					// changing MaxLength on this instance changes it for both.
					this.masterSpread.Columns[4].CellType = textTypeSet;
					// Column 5 is hidden and bound to UPDATE_CD, so the value travels with the row
					// while the user edits other cells.
					this.masterSpread.Columns[5].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
						}
					};

					this.masterSpread.Columns[5].Width = 100;
					this.masterSpread.Columns[5].IsVisible = false;

					// Column 6 is hidden and bound to SEDAI_NO, matching the READ layout.
					this.masterSpread.Columns[6].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SEDAI_NO))
						}
					};

					this.masterSpread.Columns[6].Width = 100;
					this.masterSpread.Columns[6].IsVisible = false;
					break;

				// REFERENCE branch: it matches READ line for line, with all visible columns locked
				// and a shared text cell type with no limit.
				case WindowMode.REFERENCE:
					//========================
					//スプレッドカラム数定義
					//========================
					this.masterSpread.ColumnCount = 7;


					//========================
					//各スプレットカラム設定
					//========================
					//項目
					this.shumokuCombo = new ComboBoxCellType();
					// The combo settings here match the READ branch: SHUMOKU_NM is displayed and
					// SHUMOKU_CD is stored.
					this.shumokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstShumoku.SHUMOKU_NM);
					this.shumokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstShumoku.SHUMOKU_CD);
					this.masterSpread.Columns[0].CellType = shumokuCombo;
					this.shumokuCombo.ValueType = ComboBoxValueType.String;
					this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SHUMOKU_CD)) } };
					this.masterSpread.Columns[0].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[0].Width = 120;
					// Locked keeps the column read-only in REFERENCE mode.
					this.masterSpread.Columns[0].Locked = true;

					//科目
					this.kamokuCombo = new ComboBoxCellType();
					this.kamokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstKamoku.KAMOKU_NM);
					this.kamokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstKamoku.KAMOKU_CD);
					this.masterSpread.Columns[1].CellType = kamokuCombo;
					this.kamokuCombo.ValueType = ComboBoxValueType.String;
					this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KAMOKU_CD)) } };
					this.masterSpread.Columns[1].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[1].Width = 120;
					// The kamoku column is locked as in READ.
					this.masterSpread.Columns[1].Locked = true;

					//細目
					this.saimokuCombo = new ComboBoxCellType();
					this.saimokuCombo.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstSaimoku.SAIMOKU_NM);
					this.saimokuCombo.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtMstSaimoku.SAIMOKU_CD);
					this.masterSpread.Columns[2].CellType = saimokuCombo;
					this.saimokuCombo.ValueType = ComboBoxValueType.String;
					this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = new System.Windows.Data.Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SAIMOKU_CD)) } };
					this.masterSpread.Columns[2].Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[2].Width = 120;
					// The saimoku column is locked as in READ.
					this.masterSpread.Columns[2].Locked = true;

					this.masterSpread.Columns[3].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KENSAKU_KAMOKU_NM))
						}
					};

					this.masterSpread.Columns[3].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENSAKU_KAMOKU_NM + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[3].Width = 120;
					// Columns 3 and 4 share this text cell type, which has no MaxLength, so these
					// locked cells apply no length cap.
					var textTypeRef = new TextCellType();
					this.masterSpread.Columns[3].CellType = textTypeRef;

					// Locked makes this text column read-only.
					this.masterSpread.Columns[3].Locked = true;
					this.masterSpread.Columns[4].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.KENSAKU_SAIMOKU_NM))
						}
					};

					this.masterSpread.Columns[4].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENSAKU_SAIMOKU_NM + K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_REQUIRED_ITEM;
					this.masterSpread.Columns[4].Width = 120;

					this.masterSpread.Columns[4].CellType = textTypeRef;
					// Column 4 is locked as well, so no visible column in REFERENCE mode can be
					// edited.
					this.masterSpread.Columns[4].Locked = true;
					// The two hidden columns bind UPDATE_CD and SEDAI_NO, as in the other modes.
					this.masterSpread.Columns[5].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.UPDATE_CD))
						}
					};

					this.masterSpread.Columns[5].Width = 100;
					this.masterSpread.Columns[5].IsVisible = false;
					// SEDAI_NO is bound and hidden, the same as in READ and WRITE.
					this.masterSpread.Columns[6].DataField = new BindingDataField()
					{
						Binding = new System.Windows.Data.Binding()
						{
							Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SEDAI_NO))
						}
					};

					this.masterSpread.Columns[6].Width = 100;
					this.masterSpread.Columns[6].IsVisible = false;
					break;
				#endregion
			}

			//科目検索_tree
			SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree> udtTree = new SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree>(new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtShumokuKamokuSaimokuTree());

			// udtTree exists only to supply the Children property name for the lambda. Child nodes
			// of each tree item come from that property of the bound item.
			HierarchicalDataTemplate parentItemTemplate = new HierarchicalDataTemplate()
			{
				ItemsSource = new System.Windows.Data.Binding()
				{
					Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtTree.Children))
				},
			};

			// Each node is drawn as a TextBlock built through a FrameworkElementFactory, because
			// the template is built in code rather than in XAML.
			FrameworkElementFactory spTextBox = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
			// Unlike the other paths, this path is a literal string, so renaming the Tree or
			// KOMOKU_NM properties would not cause a compile error. The node would just show no
			// text.
			spTextBox.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding("Tree.KOMOKU_NM"));

			// The TextBlock factory becomes the visual tree of the template. It must be attached
			// before the template is assigned and used, because a template is sealed once it is in
			// use.
			parentItemTemplate.VisualTree = spTextBox;
			// Assigning the template last means it is complete, with ItemsSource and VisualTree
			// set, when masterTree receives it.
			this.masterTree.ItemTemplate = parentItemTemplate;

		}
		#endregion
	}
	#endregion
}
