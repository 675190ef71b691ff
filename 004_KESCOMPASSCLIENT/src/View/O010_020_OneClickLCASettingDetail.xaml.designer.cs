#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View {
    
    
    /// <summary>
    /// O010_020_OneClickLCASettingDetail
    /// </summary>
    public partial class O010_020_OneClickLCASettingDetail : IG_CLIENT_CUSTOM.KXamRibbonWindow, System.Windows.Markup.IComponentConnector {
        #pragma warning restore 1591
        
        #line 6 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmOneClickLCASetting vmLCA;
        
        #line default
        #line hidden
        
        #line 10 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal System.Windows.Controls.RowDefinition spreadHeight;
        
        #line default
        #line hidden
        
        #line 13 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GC_CLIENT_CUSTOM.KSpreadGrid meisaiSpread;
        
        #line default
        #line hidden
        
        #line 19 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column meisho;
        
        #line default
        #line hidden
        
        #line 23 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column meisiKikaku;
        
        #line default
        #line hidden
        
        #line 27 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column meisaiSuryo;
        
        #line default
        #line hidden
        
        #line 31 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column meisaiTani;
        
        #line default
        #line hidden
        
        #line 35 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GC_CLIENT_CUSTOM.KSpreadGrid detailSpread;
        
        #line default
        #line hidden
        
        #line 40 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column detailMotoKaiso;
        
        #line default
        #line hidden
        
        #line 44 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column detailSuryo;
        
        #line default
        #line hidden
        
        #line 48 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column detailTani;
        
        #line default
        #line hidden
        
        #line 64 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KComboBox buiCombo;
        
        #line default
        #line hidden
        
        #line 74 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KCheckBox taishoCheck;
        
        #line default
        #line hidden
        
        #line 80 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KButton buzaiClear;
        
        #line default
        #line hidden
        
        #line 86 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GC_CLIENT_CUSTOM.KSpreadGrid lcaSpread;
        
        #line default
        #line hidden
        
        #line 94 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column lcaBuzai;
        
        #line default
        #line hidden
        
        #line 98 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column tani;
        
        #line default
        #line hidden
        
        #line 102 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column lcaTani;
        
        #line default
        #line hidden
        
        #line 106 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column atsu;
        
        #line default
        #line hidden
        
        #line 110 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column lcaAtsuChange;
        
        #line default
        #line hidden
        
        #line 114 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column lcaTaniKansanKeisu;
        
        #line default
        #line hidden
        
        #line 137 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KComboBox categoryCombo;
        
        #line default
        #line hidden
        
        #line 144 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KTextBox buzaiWordText;
        
        #line default
        #line hidden
        
        #line 150 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KButton buzaiSearchButton;
        
        #line default
        #line hidden
        
        #line 155 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GC_CLIENT_CUSTOM.KSpreadGrid buzaiSpread;
        
        #line default
        #line hidden
        
        #line 161 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column mstBuzai;
        
        #line default
        #line hidden
        
        #line 165 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column mstAtsu;
        
        #line default
        #line hidden
        
        #line 169 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column mstTaniSuisho;
        
        #line default
        #line hidden
        
        #line 173 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column mstTaniMenseki;
        
        #line default
        #line hidden
        
        #line 181 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KTextBox hijuWordText;
        
        #line default
        #line hidden
        
        #line 187 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KButton hijuSearchButton;
        
        #line default
        #line hidden
        
        #line 192 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GC_CLIENT_CUSTOM.KSpreadGrid hijuSpread;
        
        #line default
        #line hidden
        
        #line 198 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column mstZairyo;
        
        #line default
        #line hidden
        
        #line 202 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column mstHiju;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/K-ESCOMPASS_CLIENT;component/view/O010_020_OneClickLCASettingDetail.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            ((O010_020_OneClickLCASettingDetail)(target)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.KXamRibbonWindow_PreviewKeyDown);
            return;
            case 2:
            this.vmLCA = ((K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmOneClickLCASetting)(target));
            return;
            case 3:
            this.spreadHeight = ((System.Windows.Controls.RowDefinition)(target));
            return;
            case 4:
            this.meisaiSpread = ((GC_CLIENT_CUSTOM.KSpreadGrid)(target));
            return;
            case 5:
            this.meisho = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 6:
            this.meisiKikaku = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 7:
            this.meisaiSuryo = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 8:
            this.meisaiTani = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 9:
            this.detailSpread = ((GC_CLIENT_CUSTOM.KSpreadGrid)(target));
            return;
            case 10:
            this.detailMotoKaiso = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 11:
            this.detailSuryo = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 12:
            this.detailTani = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 13:
            
            #line 66 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            ((SYMETEC_CLIENT_CUSTOM.KButton)(target)).Click += new System.Windows.RoutedEventHandler(this.KButton_Click);
            
            #line default
            #line hidden
            return;
            case 14:
            
            #line 69 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            ((SYMETEC_CLIENT_CUSTOM.KButton)(target)).Click += new System.Windows.RoutedEventHandler(this.KButton_Click_1);
            
            #line default
            #line hidden
            return;
            case 15:
            this.buiCombo = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
            return;
            case 16:
            this.taishoCheck = ((SYMETEC_CLIENT_CUSTOM.KCheckBox)(target));
            return;
            case 17:
            this.buzaiClear = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
            
            #line 84 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.buzaiClear.Click += new System.Windows.RoutedEventHandler(this.buzaiClear_Click);
            
            #line default
            #line hidden
            return;
            case 18:
            this.lcaSpread = ((GC_CLIENT_CUSTOM.KSpreadGrid)(target));
            
            #line 90 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.lcaSpread.EditElementShowing += new System.EventHandler<GrapeCity.Windows.SpreadGrid.EditElementShowingEventArgs>(this.lcaSpread_EditElementShowing);
            
            #line default
            #line hidden
            
            #line 90 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.lcaSpread.CellEditEnded += new System.EventHandler<GrapeCity.Windows.SpreadGrid.SpreadCellEditEndedEventArgs>(this.lcaSpread_CellEditEnded);
            
            #line default
            #line hidden
            return;
            case 19:
            this.lcaBuzai = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 20:
            this.tani = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 21:
            this.lcaTani = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 22:
            this.atsu = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 23:
            this.lcaAtsuChange = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 24:
            this.lcaTaniKansanKeisu = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 25:
            this.categoryCombo = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
            
            #line 139 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.categoryCombo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.categoryCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 26:
            this.buzaiWordText = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
            
            #line 144 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.buzaiWordText.KeyDown += new System.Windows.Input.KeyEventHandler(this.word_KeyDown);
            
            #line default
            #line hidden
            return;
            case 27:
            this.buzaiSearchButton = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
            
            #line 151 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.buzaiSearchButton.Click += new System.Windows.RoutedEventHandler(this.search_Click);
            
            #line default
            #line hidden
            return;
            case 28:
            this.buzaiSpread = ((GC_CLIENT_CUSTOM.KSpreadGrid)(target));
            
            #line 155 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.buzaiSpread.PreviewMouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.Spread_PreviewMouseDoubleClick);
            
            #line default
            #line hidden
            return;
            case 29:
            this.mstBuzai = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 30:
            this.mstAtsu = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 31:
            this.mstTaniSuisho = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 32:
            this.mstTaniMenseki = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 33:
            this.hijuWordText = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
            
            #line 181 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.hijuWordText.KeyDown += new System.Windows.Input.KeyEventHandler(this.word_KeyDown);
            
            #line default
            #line hidden
            return;
            case 34:
            this.hijuSearchButton = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
            
            #line 187 "..\..\..\view\O010_020_OneClickLCASettingDetail.xaml"
            this.hijuSearchButton.Click += new System.Windows.RoutedEventHandler(this.search_Click);
            
            #line default
            #line hidden
            return;
            case 35:
            this.hijuSpread = ((GC_CLIENT_CUSTOM.KSpreadGrid)(target));
            return;
            case 36:
            this.mstZairyo = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 37:
            this.mstHiju = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
