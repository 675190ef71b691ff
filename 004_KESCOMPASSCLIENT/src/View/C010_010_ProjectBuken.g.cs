// Out of the build: an older generated component connector of C010_010_ProjectBuken (x:Name fields, InitializeComponent,
// IComponentConnector.Connect). View/C010_010_ProjectBuken.xaml declares the same elements; the XAML compiler generates this code.
#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View {
    #line 1 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System;
    
    #line default
    #line hidden
    
    
    #line 2 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Diagnostics;
    
    #line default
    #line hidden
    
    
    #line 3 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows;
    
    #line default
    #line hidden
    
    
    #line 4 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows.Controls;
    
    #line default
    #line hidden
    
    
    #line 5 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows.Controls.Primitives;
    
    #line default
    #line hidden
    
    
    #line 6 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows.Input;
    
    #line default
    #line hidden
    
    
    #line 7 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows.Interop;
    
    #line default
    #line hidden
    
    
    #line 8 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    
    #line default
    #line hidden
    
    
    #line 9 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows.Media.Animation;
    
    #line default
    #line hidden
    
    
    #line 10 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    
    #line default
    #line hidden
    
    
    #line 11 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    
    #line default
    #line hidden
    
    
    #line 13 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using Infragistics.Windows.Ribbon;
    
    #line default
    #line hidden
    
    
    #line 14 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using Infragistics.Windows.Ribbon.Events;
    
    #line default
    #line hidden
    
    
    #line 15 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using IG_CLIENT_CUSTOM;
    
    #line default
    #line hidden
    
    
    #line 17 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using SYMETEC_CLIENT_CUSTOM;
    
    #line default
    #line hidden
    
    
    #line 18 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using K_ESCOMPASS_CLIENT.C010_COMMON;
    
    #line default
    #line hidden
    
    
    #line 19 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using GC_CLIENT_CUSTOM;
    
    #line default
    #line hidden
    
    
    #line 35 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using GrapeCity.Windows.SpreadGrid;
    
    #line default
    #line hidden
    
    
    #line 36 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using GrapeCity.Windows.SpreadGrid.Editor;
    
    #line default
    #line hidden
    
    
    #line 37 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using GrapeCity.Windows.SpreadGrid.Collections;
    
    #line default
    #line hidden
    
    
    #line 38 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using GrapeCity.Windows.SpreadGrid.Primitives;
    
    #line default
    #line hidden
    
    
    #line 41 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows.Controls.Primitives;
    
    #line default
    #line hidden
    
    
    #line 43 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows.Forms;
    
    #line default
    #line hidden
    
    
    #line 44 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.Windows.Threading;
    
    #line default
    #line hidden
    
    
    #line 45 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    
    #line default
    #line hidden
    
    
    #line 46 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    using System.ComponentModel;
    
    #line default
    #line hidden
    
    
    #line 47 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
    
    #line default
    #line hidden
    
    
    /// <summary>
    /// C010_010_ProjectBuken
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        
        #line 140 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.XamRibbon ribbon;
        
        #line default
        #line hidden
        
        
        #line 154 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ApplicationMenu home;
        
        #line default
        #line hidden
        
        
        #line 157 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool appMenuCsvOutput;
        
        #line default
        #line hidden
        
        
        #line 161 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool appMenuExcelOutput;
        
        #line default
        #line hidden
        
        
        #line 165 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool appMenuGenkaSystemOutput;
        
        #line default
        #line hidden
        
        
        #line 169 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool appMenuImport;
        
        #line default
        #line hidden
        
        
        #line 173 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool appMenuExport;
        
        #line default
        #line hidden
        
        
        #line 177 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool appMenuReduceData;
        
        #line default
        #line hidden
        
        
        #line 181 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool appMenuClose;
        
        #line default
        #line hidden
        
        
        #line 188 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ApplicationMenuRecentItemsPanel RecentBukenPanel;
        
        #line default
        #line hidden
        
        
        #line 190 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.LabelTool RecentBukenHeader;
        
        #line default
        #line hidden
        
        
        #line 193 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.SeparatorTool RecentBukenListSeparator;
        
        #line default
        #line hidden
        
        
        #line 196 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KListBox RecentBukenList;
        
        #line default
        #line hidden
        
        
        #line 214 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonTabItem file;
        
        #line default
        #line hidden
        
        
        #line 217 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup fileNew;
        
        #line default
        #line hidden
        
        
        #line 220 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool projectSave;
        
        #line default
        #line hidden
        
        
        #line 224 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool oyaBukenSave;
        
        #line default
        #line hidden
        
        
        #line 228 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bukenSave;
        
        #line default
        #line hidden
        
        
        #line 232 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool togoMitsumoriSave;
        
        #line default
        #line hidden
        
        
        #line 236 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool cpDataTenkai;
        
        #line default
        #line hidden
        
        
        #line 240 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup fileEdit;
        
        #line default
        #line hidden
        
        
        #line 243 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bukenEdit;
        
        #line default
        #line hidden
        
        
        #line 246 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool genkaMitsumoriHikaku;
        
        #line default
        #line hidden
        
        
        #line 249 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool hyokaToko;
        
        #line default
        #line hidden
        
        
        #line 252 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool hyokaKensaku;
        
        #line default
        #line hidden
        
        
        #line 255 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool sokatsuKgUchi;
        
        #line default
        #line hidden
        
        
        #line 258 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bukenCut;
        
        #line default
        #line hidden
        
        
        #line 261 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bukenCopy;
        
        #line default
        #line hidden
        
        
        #line 264 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bukenPaste;
        
        #line default
        #line hidden
        
        
        #line 267 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bukenDelete;
        
        #line default
        #line hidden
        
        
        #line 270 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup attachFile;
        
        #line default
        #line hidden
        
        
        #line 273 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool upLoad;
        
        #line default
        #line hidden
        
        
        #line 276 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool fileTable;
        
        #line default
        #line hidden
        
        
        #line 279 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool searchTempFile;
        
        #line default
        #line hidden
        
        
        #line 282 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup fileTool;
        
        #line default
        #line hidden
        
        
        #line 285 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool gomibakoOpen;
        
        #line default
        #line hidden
        
        
        #line 288 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool gomibakoClear;
        
        #line default
        #line hidden
        
        
        #line 291 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool checkDataSize;
        
        #line default
        #line hidden
        
        
        #line 295 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup renkei;
        
        #line default
        #line hidden
        
        
        #line 298 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool veanken;
        
        #line default
        #line hidden
        
        
        #line 302 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup fileSetsubi;
        
        #line default
        #line hidden
        
        
        #line 305 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bunsekihoOutput;
        
        #line default
        #line hidden
        
        
        #line 308 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool gaisanMitsumoriOpen;
        
        #line default
        #line hidden
        
        
        #line 328 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonTabItem view;
        
        #line default
        #line hidden
        
        
        #line 331 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup dispColGroup;
        
        #line default
        #line hidden
        
        
        #line 334 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool dispColPtn;
        
        #line default
        #line hidden
        
        
        #line 339 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup viewSortFilter;
        
        #line default
        #line hidden
        
        
        #line 342 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ToggleButtonTool sortOnOff;
        
        #line default
        #line hidden
        
        
        #line 345 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ToggleButtonTool filterOnOff;
        
        #line default
        #line hidden
        
        
        #line 350 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup viewLevel;
        
        #line default
        #line hidden
        
        
        #line 353 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ToggleButtonTool bukenViewKojinAll;
        
        #line default
        #line hidden
        
        
        #line 358 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup searchShiborikomi;
        
        #line default
        #line hidden
        
        
        #line 361 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool search;
        
        #line default
        #line hidden
        
        
        #line 364 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool retrySearch;
        
        #line default
        #line hidden
        
        
        #line 367 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool shiborikomi;
        
        #line default
        #line hidden
        
        
        #line 370 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool shiborikomiClear;
        
        #line default
        #line hidden
        
        
        #line 374 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup print;
        
        #line default
        #line hidden
        
        
        #line 377 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool printGaiyoBukken;
        
        #line default
        #line hidden
        
        
        #line 380 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool printGaiyoBukkenCompare;
        
        #line default
        #line hidden
        
        
        #line 383 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool printGraph;
        
        #line default
        #line hidden
        
        
        #line 389 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup monthlyReportGroup;
        
        #line default
        #line hidden
        
        
        #line 391 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool monthlyReport;
        
        #line default
        #line hidden
        
        
        #line 400 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonTabItem buken;
        
        #line default
        #line hidden
        
        
        #line 403 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup bukenGroup;
        
        #line default
        #line hidden
        
        
        #line 406 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bukenSettings;
        
        #line default
        #line hidden
        
        
        #line 409 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool hyoshiSettings;
        
        #line default
        #line hidden
        
        
        #line 412 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool printSettings;
        
        #line default
        #line hidden
        
        
        #line 415 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonTabItem master;
        
        #line default
        #line hidden
        
        
        #line 418 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup masterGroup;
        
        #line default
        #line hidden
        
        
        #line 420 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.MenuTool JikoYosanMasterSetting;
        
        #line default
        #line hidden
        
        
        #line 423 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool koshubetsuYosanTenkaiMst;
        
        #line default
        #line hidden
        
        
        #line 426 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool yosanKomokuMst;
        
        #line default
        #line hidden
        
        
        #line 429 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.MenuTool masterSetting;
        
        #line default
        #line hidden
        
        
        #line 432 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool buiMaster;
        
        #line default
        #line hidden
        
        
        #line 435 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool zairyoMaster;
        
        #line default
        #line hidden
        
        
        #line 438 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool tekiyoMaster;
        
        #line default
        #line hidden
        
        
        #line 441 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bubunMaster;
        
        #line default
        #line hidden
        
        
        #line 444 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool typeMaster;
        
        #line default
        #line hidden
        
        
        #line 447 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool heyaMaster;
        
        #line default
        #line hidden
        
        
        #line 450 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool tankaMaster;
        
        #line default
        #line hidden
        
        
        #line 453 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool taniMaster;
        
        #line default
        #line hidden
        
        
        #line 456 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool shitenMaster;
        
        #line default
        #line hidden
        
        
        #line 459 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool shumokuKamokuSaimoku;
        
        #line default
        #line hidden
        
        
        #line 462 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool hasuChoseiKbnMaster;
        
        #line default
        #line hidden
        
        
        #line 465 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool keisanPattern;
        
        #line default
        #line hidden
        
        
        #line 468 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool gaibuTanka;
        
        #line default
        #line hidden
        
        
        #line 471 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool bango;
        
        #line default
        #line hidden
        
        
        #line 474 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool userCd;
        
        #line default
        #line hidden
        
        
        #line 477 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool kyouryokuGyousha;
        
        #line default
        #line hidden
        
        
        #line 480 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool hyojiretuPattern;
        
        #line default
        #line hidden
        
        
        #line 483 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool hanyoMaster;
        
        #line default
        #line hidden
        
        
        #line 486 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool gaiyoMaster;
        
        #line default
        #line hidden
        
        
        #line 489 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool jokenMaster;
        
        #line default
        #line hidden
        
        
        #line 492 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.MenuTool masterSedaiKanriSedai;
        
        #line default
        #line hidden
        
        
        #line 495 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool sedaiKanri;
        
        #line default
        #line hidden
        
        
        #line 498 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool sedai;
        
        #line default
        #line hidden
        
        
        #line 502 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup systemIOGropu;
        
        #line default
        #line hidden
        
        
        #line 505 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool systemImportFile;
        
        #line default
        #line hidden
        
        
        #line 508 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool systemExportFile;
        
        #line default
        #line hidden
        
        
        #line 514 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonTabItem option;
        
        #line default
        #line hidden
        
        
        #line 517 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup bizGroup;
        
        #line default
        #line hidden
        
        
        #line 520 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool importFileBiz;
        
        #line default
        #line hidden
        
        
        #line 523 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool exportFileBiz;
        
        #line default
        #line hidden
        
        
        #line 527 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup wfGroup;
        
        #line default
        #line hidden
        
        
        #line 530 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool wfstatusChk;
        
        #line default
        #line hidden
        
        
        #line 533 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool kessaigoShusei;
        
        #line default
        #line hidden
        
        
        #line 537 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup ioGropu;
        
        #line default
        #line hidden
        
        
        #line 540 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool importFile;
        
        #line default
        #line hidden
        
        
        #line 543 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool exportFile;
        
        #line default
        #line hidden
        
        
        #line 547 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup userGroup;
        
        #line default
        #line hidden
        
        
        #line 550 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool userSettings;
        
        #line default
        #line hidden
        
        
        #line 553 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool haitaClear;
        
        #line default
        #line hidden
        
        
        #line 556 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup settingsGropu;
        
        #line default
        #line hidden
        
        
        #line 559 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool colorSettings;
        
        #line default
        #line hidden
        
        
        #line 562 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool dousaSettings;
        
        #line default
        #line hidden
        
        
        #line 565 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool zennomexSettings;
        
        #line default
        #line hidden
        
        
        #line 568 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool shitenkanBukenHyojiMode;
        
        #line default
        #line hidden
        
        
        #line 571 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool versionInfo;
        
        #line default
        #line hidden
        
        
        #line 574 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool dataUsedCheck;
        
        #line default
        #line hidden
        
        
        #line 577 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool collectData;
        
        #line default
        #line hidden
        
        
        #line 581 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonTabItem help;
        
        #line default
        #line hidden
        
        
        #line 584 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup faqGroup;
        
        #line default
        #line hidden
        
        
        #line 587 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool faq;
        
        #line default
        #line hidden
        
        
        #line 592 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonTabItem bukenHikakuTab;
        
        #line default
        #line hidden
        
        
        #line 595 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.RibbonGroup bukenHikakuGroup;
        
        #line default
        #line hidden
        
        
        #line 598 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal Infragistics.Windows.Ribbon.ButtonTool callBukenHikakuData;
        
        #line default
        #line hidden
        
        
        #line 603 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KGrid viewGrid;
        
        #line default
        #line hidden
        
        
        #line 624 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KTreeView projectTree;
        
        #line default
        #line hidden
        
        
        #line 630 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem treeMenuFolderCreate;
        
        #line default
        #line hidden
        
        
        #line 631 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem treeMenuFolderEdit;
        
        #line default
        #line hidden
        
        
        #line 632 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem treeMenuFolderDelete;
        
        #line default
        #line hidden
        
        
        #line 633 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem treeMenuImport;
        
        #line default
        #line hidden
        
        
        #line 634 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem treeMenuExport;
        
        #line default
        #line hidden
        
        
        #line 635 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem treeMenuReduceData;
        
        #line default
        #line hidden
        
        
        #line 636 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem treeMenuFolderUp;
        
        #line default
        #line hidden
        
        
        #line 637 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem treeMenuFolderDown;
        
        #line default
        #line hidden
        
        
        #line 642 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal GC_CLIENT_CUSTOM.KSpreadGrid projectSpread;
        
        #line default
        #line hidden
        
        
        #line 650 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuOyaBukenSave;
        
        #line default
        #line hidden
        
        
        #line 651 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuRevision;
        
        #line default
        #line hidden
        
        
        #line 652 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuCut;
        
        #line default
        #line hidden
        
        
        #line 653 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuCopy;
        
        #line default
        #line hidden
        
        
        #line 654 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuPaste;
        
        #line default
        #line hidden
        
        
        #line 655 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuDelete;
        
        #line default
        #line hidden
        
        
        #line 656 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuUpLoad;
        
        #line default
        #line hidden
        
        
        #line 657 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuFileTable;
        
        #line default
        #line hidden
        
        
        #line 658 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuImport;
        
        #line default
        #line hidden
        
        
        #line 659 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuExport;
        
        #line default
        #line hidden
        
        
        #line 660 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuReduceData;
        
        #line default
        #line hidden
        
        
        #line 661 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem pjMenuSetColor;
        
        #line default
        #line hidden
        
        
        #line 662 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column pjIcon;
        
        #line default
        #line hidden
        
        
        #line 665 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal GC_CLIENT_CUSTOM.KSpreadGrid bukenSpread;
        
        #line default
        #line hidden
        
        
        #line 673 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuBukenSave;
        
        #line default
        #line hidden
        
        
        #line 674 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuOpen;
        
        #line default
        #line hidden
        
        
        #line 675 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuRevision;
        
        #line default
        #line hidden
        
        
        #line 676 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuEditor;
        
        #line default
        #line hidden
        
        
        #line 677 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuTeishutsupaste;
        
        #line default
        #line hidden
        
        
        #line 678 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuCut;
        
        #line default
        #line hidden
        
        
        #line 679 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuCopy;
        
        #line default
        #line hidden
        
        
        #line 680 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuPaste;
        
        #line default
        #line hidden
        
        
        #line 681 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuDelete;
        
        #line default
        #line hidden
        
        
        #line 682 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuUpLoad;
        
        #line default
        #line hidden
        
        
        #line 683 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuFileTable;
        
        #line default
        #line hidden
        
        
        #line 684 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuImport;
        
        #line default
        #line hidden
        
        
        #line 685 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuExport;
        
        #line default
        #line hidden
        
        
        #line 686 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuReduceData;
        
        #line default
        #line hidden
        
        
        #line 687 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.Separator outSp;
        
        #line default
        #line hidden
        
        
        #line 688 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuSolvirixCsvOut;
        
        #line default
        #line hidden
        
        
        #line 689 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuSynomexOut;
        
        #line default
        #line hidden
        
        
        #line 690 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuCompassInOut;
        
        #line default
        #line hidden
        
        
        #line 691 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuCompassIn;
        
        #line default
        #line hidden
        
        
        #line 692 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuCompassOut;
        
        #line default
        #line hidden
        
        
        #line 693 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuBcsInOut;
        
        #line default
        #line hidden
        
        
        #line 694 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuBcsIn;
        
        #line default
        #line hidden
        
        
        #line 695 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuBcsOut;
        
        #line default
        #line hidden
        
        
        #line 696 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuRncpOut;
        
        #line default
        #line hidden
        
        
        #line 697 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuExcelInOut;
        
        #line default
        #line hidden
        
        
        #line 698 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuExcelIn;
        
        #line default
        #line hidden
        
        
        #line 699 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuExcelOut;
        
        #line default
        #line hidden
        
        
        #line 700 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuRibcInOut;
        
        #line default
        #line hidden
        
        
        #line 701 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuRibcIn;
        
        #line default
        #line hidden
        
        
        #line 702 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuRibcOut;
        
        #line default
        #line hidden
        
        
        #line 703 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuCiNetIn;
        
        #line default
        #line hidden
        
        
        #line 704 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuSeltavikIn;
        
        #line default
        #line hidden
        
        
        #line 705 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuWfStatusChk;
        
        #line default
        #line hidden
        
        
        #line 706 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuKessaigoShusei;
        
        #line default
        #line hidden
        
        
        #line 707 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuLanranorInOut;
        
        #line default
        #line hidden
        
        
        #line 708 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuLanranorIn;
        
        #line default
        #line hidden
        
        
        #line 709 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuLanranorOut;
        
        #line default
        #line hidden
        
        
        #line 710 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkGenkaSystemOutput;
        
        #line default
        #line hidden
        
        
        #line 711 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuGACCIInOut;
        
        #line default
        #line hidden
        
        
        #line 712 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuGACCIIn;
        
        #line default
        #line hidden
        
        
        #line 713 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuGACCIOut;
        
        #line default
        #line hidden
        
        
        #line 714 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuVESearch;
        
        #line default
        #line hidden
        
        
        #line 715 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.Separator veSeparator;
        
        #line default
        #line hidden
        
        
        #line 716 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.MenuItem bkMenuSetColor;
        
        #line default
        #line hidden
        
        
        #line 717 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column bkIcon;
        
        #line default
        #line hidden
        
        
        #line 718 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column bkTogo;
        
        #line default
        #line hidden
        
        
        #line 719 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column bkHikaku;
        
        #line default
        #line hidden
        
        
        #line 720 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column bkIconup;
        
        #line default
        #line hidden
        
        
        #line 721 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal GrapeCity.Windows.SpreadGrid.Column bkIcondown;
        
        #line default
        #line hidden
        
        
        #line 723 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.Primitives.StatusBarItem statusPath;
        
        #line default
        #line hidden
        
        
        #line 725 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KButton ok;
        
        #line default
        #line hidden
        
        
        #line 728 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal SYMETEC_CLIENT_CUSTOM.KButton cancal;
        
        #line default
        #line hidden
        
        
        #line 730 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
        internal System.Windows.Controls.DocumentViewer documentViewer;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/K-ESCOMPASS_CLIENT;component/source/view/c010_010_projectbuken.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 76 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.FrameworkElement)(target)).Loaded += new System.Windows.RoutedEventHandler(this.C010_010_Loaded);
            
            #line default
            #line hidden
            
            #line 78 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Window)(target)).Closing += new System.ComponentModel.CancelEventHandler(this.C010_010_Closing);
            
            #line default
            #line hidden
            
            #line 82 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Window)(target)).Closed += new System.EventHandler(this.C010_010_ProjectBuken_Closed);
            
            #line default
            #line hidden
            return;
            case 3:
            this.ribbon = ((Infragistics.Windows.Ribbon.XamRibbon)(target));
            return;
            case 4:
            this.home = ((Infragistics.Windows.Ribbon.ApplicationMenu)(target));
            return;
            case 5:
            this.appMenuCsvOutput = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 159 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.appMenuCsvOutput)).Click += new System.Windows.RoutedEventHandler(this.csvOutput_Click);
            
            #line default
            #line hidden
            return;
            case 6:
            this.appMenuExcelOutput = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 163 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.appMenuExcelOutput)).Click += new System.Windows.RoutedEventHandler(this.excelOutput_Click);
            
            #line default
            #line hidden
            return;
            case 7:
            this.appMenuGenkaSystemOutput = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 167 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.appMenuGenkaSystemOutput)).Click += new System.Windows.RoutedEventHandler(this.genkaOutput_Click);
            
            #line default
            #line hidden
            return;
            case 8:
            this.appMenuImport = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 9:
            this.appMenuExport = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 10:
            this.appMenuReduceData = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 11:
            this.appMenuClose = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 183 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.appMenuClose)).Click += new System.Windows.RoutedEventHandler(this.close_Click);
            
            #line default
            #line hidden
            return;
            case 12:
            this.RecentBukenPanel = ((Infragistics.Windows.Ribbon.ApplicationMenuRecentItemsPanel)(target));
            return;
            case 13:
            this.RecentBukenHeader = ((Infragistics.Windows.Ribbon.LabelTool)(target));
            return;
            case 14:
            this.RecentBukenListSeparator = ((Infragistics.Windows.Ribbon.SeparatorTool)(target));
            return;
            case 15:
            this.RecentBukenList = ((SYMETEC_CLIENT_CUSTOM.KListBox)(target));
            return;
            case 16:
            this.file = ((Infragistics.Windows.Ribbon.RibbonTabItem)(target));
            return;
            case 17:
            this.fileNew = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 18:
            this.projectSave = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 19:
            this.oyaBukenSave = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 20:
            this.bukenSave = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 21:
            this.togoMitsumoriSave = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 22:
            this.cpDataTenkai = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 238 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.cpDataTenkai)).Click += new System.Windows.RoutedEventHandler(this.cpDataTenkai_Click);
            
            #line default
            #line hidden
            return;
            case 23:
            this.fileEdit = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 24:
            this.bukenEdit = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 25:
            this.genkaMitsumoriHikaku = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 26:
            this.hyokaToko = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 27:
            this.hyokaKensaku = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 28:
            this.sokatsuKgUchi = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 29:
            this.bukenCut = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 30:
            this.bukenCopy = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 31:
            this.bukenPaste = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 32:
            this.bukenDelete = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 33:
            this.attachFile = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 34:
            this.upLoad = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 35:
            this.fileTable = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 36:
            this.searchTempFile = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 37:
            this.fileTool = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 38:
            this.gomibakoOpen = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 39:
            this.gomibakoClear = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 40:
            this.checkDataSize = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 41:
            this.renkei = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 42:
            this.veanken = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 43:
            this.fileSetsubi = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 44:
            this.bunsekihoOutput = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 306 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.bunsekihoOutput)).Click += new System.Windows.RoutedEventHandler(this.bunsekihoOutput_Click);
            
            #line default
            #line hidden
            return;
            case 45:
            this.gaisanMitsumoriOpen = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 46:
            this.view = ((Infragistics.Windows.Ribbon.RibbonTabItem)(target));
            return;
            case 47:
            this.dispColGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 48:
            this.dispColPtn = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 337 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.dispColPtn)).Click += new System.Windows.RoutedEventHandler(this.dispColPtn_Click);
            
            #line default
            #line hidden
            return;
            case 49:
            this.viewSortFilter = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 50:
            this.sortOnOff = ((Infragistics.Windows.Ribbon.ToggleButtonTool)(target));
            
            #line 344 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.sortOnOff)).Click += new System.Windows.RoutedEventHandler(this.sortOnOff_Click);
            
            #line default
            #line hidden
            return;
            case 51:
            this.filterOnOff = ((Infragistics.Windows.Ribbon.ToggleButtonTool)(target));
            
            #line 347 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.filterOnOff)).Click += new System.Windows.RoutedEventHandler(this.filterOnOff_Click);
            
            #line default
            #line hidden
            return;
            case 52:
            this.viewLevel = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 53:
            this.bukenViewKojinAll = ((Infragistics.Windows.Ribbon.ToggleButtonTool)(target));
            
            #line 355 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.bukenViewKojinAll)).Click += new System.Windows.RoutedEventHandler(this.bukenViewKojinAll_Click);
            
            #line default
            #line hidden
            return;
            case 54:
            this.searchShiborikomi = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 55:
            this.search = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            return;
            case 56:
            this.retrySearch = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 366 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.retrySearch)).Click += new System.Windows.RoutedEventHandler(this.retrySearch_Click);
            
            #line default
            #line hidden
            return;
            case 57:
            this.shiborikomi = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 369 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.shiborikomi)).Click += new System.Windows.RoutedEventHandler(this.shiborikomi_Click);
            
            #line default
            #line hidden
            return;
            case 58:
            this.shiborikomiClear = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 372 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.shiborikomiClear)).Click += new System.Windows.RoutedEventHandler(this.shiborikomiClear_Click);
            
            #line default
            #line hidden
            return;
            case 59:
            this.print = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 60:
            this.printGaiyoBukken = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 379 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.printGaiyoBukken)).Click += new System.Windows.RoutedEventHandler(this.printGaiyoBukken_Click);
            
            #line default
            #line hidden
            return;
            case 61:
            this.printGaiyoBukkenCompare = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 382 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.printGaiyoBukkenCompare)).Click += new System.Windows.RoutedEventHandler(this.printGaiyoBukkenCompare_Click);
            
            #line default
            #line hidden
            return;
            case 62:
            this.printGraph = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 385 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.printGraph)).Click += new System.Windows.RoutedEventHandler(this.printGraph_Click);
            
            #line default
            #line hidden
            return;
            case 63:
            this.monthlyReportGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 64:
            this.monthlyReport = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 393 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.monthlyReport)).Click += new System.Windows.RoutedEventHandler(this.monthlyReport_Click);
            
            #line default
            #line hidden
            return;
            case 65:
            this.buken = ((Infragistics.Windows.Ribbon.RibbonTabItem)(target));
            return;
            case 66:
            this.bukenGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 67:
            this.bukenSettings = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 408 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.bukenSettings)).Click += new System.Windows.RoutedEventHandler(this.bukenSettings_Click);
            
            #line default
            #line hidden
            return;
            case 68:
            this.hyoshiSettings = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 411 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.hyoshiSettings)).Click += new System.Windows.RoutedEventHandler(this.hyoshiSettings_Click);
            
            #line default
            #line hidden
            return;
            case 69:
            this.printSettings = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 414 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.printSettings)).Click += new System.Windows.RoutedEventHandler(this.printSettings_Click);
            
            #line default
            #line hidden
            return;
            case 70:
            this.master = ((Infragistics.Windows.Ribbon.RibbonTabItem)(target));
            return;
            case 71:
            this.masterGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 72:
            this.JikoYosanMasterSetting = ((Infragistics.Windows.Ribbon.MenuTool)(target));
            return;
            case 73:
            this.koshubetsuYosanTenkaiMst = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 425 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.koshubetsuYosanTenkaiMst)).Click += new System.Windows.RoutedEventHandler(this.koshubetsuYosanTenkaiMst_Click);
            
            #line default
            #line hidden
            return;
            case 74:
            this.yosanKomokuMst = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 428 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.yosanKomokuMst)).Click += new System.Windows.RoutedEventHandler(this.yosanKomokuMst_Click);
            
            #line default
            #line hidden
            return;
            case 75:
            this.masterSetting = ((Infragistics.Windows.Ribbon.MenuTool)(target));
            return;
            case 76:
            this.buiMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 434 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.buiMaster)).Click += new System.Windows.RoutedEventHandler(this.buiMaster_Click);
            
            #line default
            #line hidden
            return;
            case 77:
            this.zairyoMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 437 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.zairyoMaster)).Click += new System.Windows.RoutedEventHandler(this.zairyoMaster_Click);
            
            #line default
            #line hidden
            return;
            case 78:
            this.tekiyoMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 440 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.tekiyoMaster)).Click += new System.Windows.RoutedEventHandler(this.tekiyoMaster_Click);
            
            #line default
            #line hidden
            return;
            case 79:
            this.bubunMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 443 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.bubunMaster)).Click += new System.Windows.RoutedEventHandler(this.bubunMaster_Click);
            
            #line default
            #line hidden
            return;
            case 80:
            this.typeMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 446 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.typeMaster)).Click += new System.Windows.RoutedEventHandler(this.typeMaster_Click);
            
            #line default
            #line hidden
            return;
            case 81:
            this.heyaMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 449 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.heyaMaster)).Click += new System.Windows.RoutedEventHandler(this.heyaMaster_Click);
            
            #line default
            #line hidden
            return;
            case 82:
            this.tankaMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 452 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.tankaMaster)).Click += new System.Windows.RoutedEventHandler(this.tankaMaster_Click);
            
            #line default
            #line hidden
            return;
            case 83:
            this.taniMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 455 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.taniMaster)).Click += new System.Windows.RoutedEventHandler(this.taniMaster_Click);
            
            #line default
            #line hidden
            return;
            case 84:
            this.shitenMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 458 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.shitenMaster)).Click += new System.Windows.RoutedEventHandler(this.shitenMaster_Click);
            
            #line default
            #line hidden
            return;
            case 85:
            this.shumokuKamokuSaimoku = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 461 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.shumokuKamokuSaimoku)).Click += new System.Windows.RoutedEventHandler(this.shumokuKamokuSaimoku_Click);
            
            #line default
            #line hidden
            return;
            case 86:
            this.hasuChoseiKbnMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 464 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.hasuChoseiKbnMaster)).Click += new System.Windows.RoutedEventHandler(this.hasuChoseiKbnMaster_Click);
            
            #line default
            #line hidden
            return;
            case 87:
            this.keisanPattern = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 467 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.keisanPattern)).Click += new System.Windows.RoutedEventHandler(this.keisanPattern_Click);
            
            #line default
            #line hidden
            return;
            case 88:
            this.gaibuTanka = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 470 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.gaibuTanka)).Click += new System.Windows.RoutedEventHandler(this.gaibuTanka_Click);
            
            #line default
            #line hidden
            return;
            case 89:
            this.bango = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 473 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.bango)).Click += new System.Windows.RoutedEventHandler(this.bango_Click);
            
            #line default
            #line hidden
            return;
            case 90:
            this.userCd = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 476 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.userCd)).Click += new System.Windows.RoutedEventHandler(this.UserCd_Click);
            
            #line default
            #line hidden
            return;
            case 91:
            this.kyouryokuGyousha = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 479 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.kyouryokuGyousha)).Click += new System.Windows.RoutedEventHandler(this.kyouryokuGyoushaMaster_Click);
            
            #line default
            #line hidden
            return;
            case 92:
            this.hyojiretuPattern = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 482 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.hyojiretuPattern)).Click += new System.Windows.RoutedEventHandler(this.hyojiretuPatternMaster_Click);
            
            #line default
            #line hidden
            return;
            case 93:
            this.hanyoMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 485 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.hanyoMaster)).Click += new System.Windows.RoutedEventHandler(this.hanyoMaster_Click);
            
            #line default
            #line hidden
            return;
            case 94:
            this.gaiyoMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 488 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.gaiyoMaster)).Click += new System.Windows.RoutedEventHandler(this.gaiyoMaster_Click);
            
            #line default
            #line hidden
            return;
            case 95:
            this.jokenMaster = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 491 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.jokenMaster)).Click += new System.Windows.RoutedEventHandler(this.jokenMaster_Click);
            
            #line default
            #line hidden
            return;
            case 96:
            this.masterSedaiKanriSedai = ((Infragistics.Windows.Ribbon.MenuTool)(target));
            return;
            case 97:
            this.sedaiKanri = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 497 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.sedaiKanri)).Click += new System.Windows.RoutedEventHandler(this.sedaiKanri_Click);
            
            #line default
            #line hidden
            return;
            case 98:
            this.sedai = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 500 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.sedai)).Click += new System.Windows.RoutedEventHandler(this.sedai_Click);
            
            #line default
            #line hidden
            return;
            case 99:
            this.systemIOGropu = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 100:
            this.systemImportFile = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 507 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.systemImportFile)).Click += new System.Windows.RoutedEventHandler(this.systemImportFile_Click);
            
            #line default
            #line hidden
            return;
            case 101:
            this.systemExportFile = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 510 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.systemExportFile)).Click += new System.Windows.RoutedEventHandler(this.systemExportFile_Click);
            
            #line default
            #line hidden
            return;
            case 102:
            this.option = ((Infragistics.Windows.Ribbon.RibbonTabItem)(target));
            return;
            case 103:
            this.bizGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 104:
            this.importFileBiz = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 522 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.importFileBiz)).Click += new System.Windows.RoutedEventHandler(this.importFileBiz_Click);
            
            #line default
            #line hidden
            return;
            case 105:
            this.exportFileBiz = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 525 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.exportFileBiz)).Click += new System.Windows.RoutedEventHandler(this.exportFileBiz_Click);
            
            #line default
            #line hidden
            return;
            case 106:
            this.wfGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 107:
            this.wfstatusChk = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 532 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.wfstatusChk)).Click += new System.Windows.RoutedEventHandler(this.WFstatusChk_Click);
            
            #line default
            #line hidden
            return;
            case 108:
            this.kessaigoShusei = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 535 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.kessaigoShusei)).Click += new System.Windows.RoutedEventHandler(this.kessaigoShusei_Click);
            
            #line default
            #line hidden
            return;
            case 109:
            this.ioGropu = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 110:
            this.importFile = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 542 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.importFile)).Click += new System.Windows.RoutedEventHandler(this.importFile_Click);
            
            #line default
            #line hidden
            return;
            case 111:
            this.exportFile = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 545 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.exportFile)).Click += new System.Windows.RoutedEventHandler(this.exportFile_Click);
            
            #line default
            #line hidden
            return;
            case 112:
            this.userGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 113:
            this.userSettings = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 552 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.userSettings)).Click += new System.Windows.RoutedEventHandler(this.userSettings_Click);
            
            #line default
            #line hidden
            return;
            case 114:
            this.haitaClear = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 555 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.haitaClear)).Click += new System.Windows.RoutedEventHandler(this.haitaClear_Click);
            
            #line default
            #line hidden
            return;
            case 115:
            this.settingsGropu = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 116:
            this.colorSettings = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 561 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.colorSettings)).Click += new System.Windows.RoutedEventHandler(this.colorSettings_Click);
            
            #line default
            #line hidden
            return;
            case 117:
            this.dousaSettings = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 564 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.dousaSettings)).Click += new System.Windows.RoutedEventHandler(this.dousaSettings_Click);
            
            #line default
            #line hidden
            return;
            case 118:
            this.zennomexSettings = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 567 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.zennomexSettings)).Click += new System.Windows.RoutedEventHandler(this.zennomexSettings_Click);
            
            #line default
            #line hidden
            return;
            case 119:
            this.shitenkanBukenHyojiMode = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 570 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.shitenkanBukenHyojiMode)).Click += new System.Windows.RoutedEventHandler(this.shitenkanBukenHyojiMode_Click);
            
            #line default
            #line hidden
            return;
            case 120:
            this.versionInfo = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 573 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.versionInfo)).Click += new System.Windows.RoutedEventHandler(this.versionInfo_Click);
            
            #line default
            #line hidden
            return;
            case 121:
            this.dataUsedCheck = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 576 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.dataUsedCheck)).Click += new System.Windows.RoutedEventHandler(this.dataUsedCheck_Click);
            
            #line default
            #line hidden
            return;
            case 122:
            this.collectData = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 579 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.collectData)).Click += new System.Windows.RoutedEventHandler(this.collectData_Click);
            
            #line default
            #line hidden
            return;
            case 123:
            this.help = ((Infragistics.Windows.Ribbon.RibbonTabItem)(target));
            return;
            case 124:
            this.faqGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 125:
            this.faq = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 589 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.faq)).Click += new System.Windows.RoutedEventHandler(this.faq_Click);
            
            #line default
            #line hidden
            return;
            case 126:
            this.bukenHikakuTab = ((Infragistics.Windows.Ribbon.RibbonTabItem)(target));
            return;
            case 127:
            this.bukenHikakuGroup = ((Infragistics.Windows.Ribbon.RibbonGroup)(target));
            return;
            case 128:
            this.callBukenHikakuData = ((Infragistics.Windows.Ribbon.ButtonTool)(target));
            
            #line 601 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.callBukenHikakuData)).Click += new System.Windows.RoutedEventHandler(this.CallBukenHikakuDataBtnClick);
            
            #line default
            #line hidden
            return;
            case 129:
            this.viewGrid = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
            return;
            case 130:
            this.projectTree = ((SYMETEC_CLIENT_CUSTOM.KTreeView)(target));
            
            #line 626 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.UIElement)(this.projectTree)).PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.projectTree_PreviewMouseDown);
            
            #line default
            #line hidden
            return;
            case 131:
            this.treeMenuFolderCreate = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 132:
            this.treeMenuFolderEdit = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 133:
            this.treeMenuFolderDelete = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 134:
            this.treeMenuImport = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 135:
            this.treeMenuExport = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 136:
            this.treeMenuReduceData = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 137:
            this.treeMenuFolderUp = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 138:
            this.treeMenuFolderDown = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 139:
            this.projectSpread = ((GC_CLIENT_CUSTOM.KSpreadGrid)(target));
            
            #line 643 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.FrameworkElement)(this.projectSpread)).ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(this.pjBukenSpread_ContextMenuOpening);
            
            #line default
            #line hidden
            
            #line 646 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.UIElement)(this.projectSpread)).PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.projectSpread_PreviewMouseDown);
            
            #line default
            #line hidden
            
            #line 648 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.UIElement)(this.projectSpread)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.projectSpread_PreviewKeyDown);
            
            #line default
            #line hidden
            
            #line 649 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.UIElement)(this.projectSpread)).MouseRightButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.pjBukenSpread_MouseRightButtonUp);
            
            #line default
            #line hidden
            return;
            case 140:
            this.pjMenuOyaBukenSave = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 141:
            this.pjMenuRevision = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 142:
            this.pjMenuCut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 143:
            this.pjMenuCopy = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 144:
            this.pjMenuPaste = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 145:
            this.pjMenuDelete = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 146:
            this.pjMenuUpLoad = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 147:
            this.pjMenuFileTable = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 148:
            this.pjMenuImport = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 149:
            this.pjMenuExport = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 150:
            this.pjMenuReduceData = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 151:
            this.pjMenuSetColor = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 152:
            this.pjIcon = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 153:
            this.bukenSpread = ((GC_CLIENT_CUSTOM.KSpreadGrid)(target));
            
            #line 666 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.FrameworkElement)(this.bukenSpread)).ContextMenuOpening += new System.Windows.Controls.ContextMenuEventHandler(this.pjBukenSpread_ContextMenuOpening);
            
            #line default
            #line hidden
            
            #line 667 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Control)(this.bukenSpread)).MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(this.spread_MouseDoubleClick);
            
            #line default
            #line hidden
            
            #line 668 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.UIElement)(this.bukenSpread)).PreviewMouseDown += new System.Windows.Input.MouseButtonEventHandler(this.bukenSpread_PreviewMouseDown);
            
            #line default
            #line hidden
            
            #line 670 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.UIElement)(this.bukenSpread)).PreviewKeyDown += new System.Windows.Input.KeyEventHandler(this.bukenSpread_PreviewKeyDown);
            
            #line default
            #line hidden
            
            #line 671 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.UIElement)(this.bukenSpread)).MouseRightButtonUp += new System.Windows.Input.MouseButtonEventHandler(this.pjBukenSpread_MouseRightButtonUp);
            
            #line default
            #line hidden
            return;
            case 154:
            this.bkMenuBukenSave = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 155:
            this.bkMenuOpen = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 156:
            this.bkMenuRevision = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 157:
            this.bkMenuEditor = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 158:
            this.bkMenuTeishutsupaste = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 159:
            this.bkMenuCut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 160:
            this.bkMenuCopy = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 161:
            this.bkMenuPaste = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 162:
            this.bkMenuDelete = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 163:
            this.bkMenuUpLoad = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 164:
            this.bkMenuFileTable = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 165:
            this.bkMenuImport = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 166:
            this.bkMenuExport = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 167:
            this.bkMenuReduceData = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 168:
            this.outSp = ((System.Windows.Controls.Separator)(target));
            return;
            case 169:
            this.bkMenuSolvirixCsvOut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 170:
            this.bkMenuSynomexOut = ((System.Windows.Controls.MenuItem)(target));
            
            #line 689 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuSynomexOut.Click += new System.Windows.RoutedEventHandler(this.SynomexExcelOut_Click);
            
            #line default
            #line hidden
            return;
            case 171:
            this.bkMenuCompassInOut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 172:
            this.bkMenuCompassIn = ((System.Windows.Controls.MenuItem)(target));
            
            #line 691 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuCompassIn.Click += new System.Windows.RoutedEventHandler(this.importFile_Click);
            
            #line default
            #line hidden
            return;
            case 173:
            this.bkMenuCompassOut = ((System.Windows.Controls.MenuItem)(target));
            
            #line 692 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuCompassOut.Click += new System.Windows.RoutedEventHandler(this.exportFile_Click);
            
            #line default
            #line hidden
            return;
            case 174:
            this.bkMenuBcsInOut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 175:
            this.bkMenuBcsIn = ((System.Windows.Controls.MenuItem)(target));
            
            #line 694 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuBcsIn.Click += new System.Windows.RoutedEventHandler(this.bcsIn_Click);
            
            #line default
            #line hidden
            return;
            case 176:
            this.bkMenuBcsOut = ((System.Windows.Controls.MenuItem)(target));
            
            #line 695 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuBcsOut.Click += new System.Windows.RoutedEventHandler(this.bcsOut_Click);
            
            #line default
            #line hidden
            return;
            case 177:
            this.bkMenuRncpOut = ((System.Windows.Controls.MenuItem)(target));
            
            #line 696 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuRncpOut.Click += new System.Windows.RoutedEventHandler(this.rncpOut_Click);
            
            #line default
            #line hidden
            return;
            case 178:
            this.bkMenuExcelInOut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 179:
            this.bkMenuExcelIn = ((System.Windows.Controls.MenuItem)(target));
            
            #line 698 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuExcelIn.Click += new System.Windows.RoutedEventHandler(this.excelIn_Click);
            
            #line default
            #line hidden
            return;
            case 180:
            this.bkMenuExcelOut = ((System.Windows.Controls.MenuItem)(target));
            
            #line 699 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuExcelOut.Click += new System.Windows.RoutedEventHandler(this.excelOut_Click);
            
            #line default
            #line hidden
            return;
            case 181:
            this.bkMenuRibcInOut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 182:
            this.bkMenuRibcIn = ((System.Windows.Controls.MenuItem)(target));
            
            #line 701 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuRibcIn.Click += new System.Windows.RoutedEventHandler(this.ribcIn_Click);
            
            #line default
            #line hidden
            return;
            case 183:
            this.bkMenuRibcOut = ((System.Windows.Controls.MenuItem)(target));
            
            #line 702 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuRibcOut.Click += new System.Windows.RoutedEventHandler(this.ribcOut_Click);
            
            #line default
            #line hidden
            return;
            case 184:
            this.bkMenuCiNetIn = ((System.Windows.Controls.MenuItem)(target));
            
            #line 703 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuCiNetIn.Click += new System.Windows.RoutedEventHandler(this.bkMenuCiNetIn_Click);
            
            #line default
            #line hidden
            return;
            case 185:
            this.bkMenuSeltavikIn = ((System.Windows.Controls.MenuItem)(target));
            
            #line 704 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuSeltavikIn.Click += new System.Windows.RoutedEventHandler(this.bkMenuSeltavikIn_Click);
            
            #line default
            #line hidden
            return;
            case 186:
            this.bkMenuWfStatusChk = ((System.Windows.Controls.MenuItem)(target));
            
            #line 705 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuWfStatusChk.Click += new System.Windows.RoutedEventHandler(this.WFstatusChk_Click);
            
            #line default
            #line hidden
            return;
            case 187:
            this.bkMenuKessaigoShusei = ((System.Windows.Controls.MenuItem)(target));
            
            #line 706 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuKessaigoShusei.Click += new System.Windows.RoutedEventHandler(this.kessaigoShusei_Click);
            
            #line default
            #line hidden
            return;
            case 188:
            this.bkMenuLanranorInOut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 189:
            this.bkMenuLanranorIn = ((System.Windows.Controls.MenuItem)(target));
            
            #line 708 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuLanranorIn.Click += new System.Windows.RoutedEventHandler(this.importFileBiz_Click);
            
            #line default
            #line hidden
            return;
            case 190:
            this.bkMenuLanranorOut = ((System.Windows.Controls.MenuItem)(target));
            
            #line 709 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuLanranorOut.Click += new System.Windows.RoutedEventHandler(this.exportFileBiz_Click);
            
            #line default
            #line hidden
            return;
            case 191:
            this.bkGenkaSystemOutput = ((System.Windows.Controls.MenuItem)(target));
            
            #line 710 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkGenkaSystemOutput.Click += new System.Windows.RoutedEventHandler(this.genkaOutput_Click);
            
            #line default
            #line hidden
            return;
            case 192:
            this.bkMenuGACCIInOut = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 193:
            this.bkMenuGACCIIn = ((System.Windows.Controls.MenuItem)(target));
            
            #line 712 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuGACCIIn.Click += new System.Windows.RoutedEventHandler(this.bkMenuGACCIIn_Click);
            
            #line default
            #line hidden
            return;
            case 194:
            this.bkMenuGACCIOut = ((System.Windows.Controls.MenuItem)(target));
            
            #line 713 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            this.bkMenuGACCIOut.Click += new System.Windows.RoutedEventHandler(this.bkMenuGACCIOut_Click);
            
            #line default
            #line hidden
            return;
            case 195:
            this.bkMenuVESearch = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 196:
            this.veSeparator = ((System.Windows.Controls.Separator)(target));
            return;
            case 197:
            this.bkMenuSetColor = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 198:
            this.bkIcon = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 199:
            this.bkTogo = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 200:
            this.bkHikaku = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 201:
            this.bkIconup = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 202:
            this.bkIcondown = ((GrapeCity.Windows.SpreadGrid.Column)(target));
            return;
            case 203:
            this.statusPath = ((System.Windows.Controls.Primitives.StatusBarItem)(target));
            return;
            case 204:
            this.ok = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
            
            #line 726 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.ok)).Click += new System.Windows.RoutedEventHandler(this.ok_Click);
            
            #line default
            #line hidden
            return;
            case 205:
            this.cancal = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
            
            #line 729 "..\..\..\..\Source\View\C010_010_ProjectBuken.xaml"
            ((System.Windows.Controls.Primitives.ButtonBase)(this.cancal)).Click += new System.Windows.RoutedEventHandler(this.cancal_Click);
            
            #line default
            #line hidden
            return;
            case 206:
            this.documentViewer = ((System.Windows.Controls.DocumentViewer)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
