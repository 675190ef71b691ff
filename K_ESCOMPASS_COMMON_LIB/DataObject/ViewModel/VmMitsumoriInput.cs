using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Windows.Input;
using System.Windows;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積Input (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMitsumoriInput : KViewModelBase
    {
        /// <summary>
        /// 名称スプレッドの明細行（読込形式）を明細の更新形式に写す（同じ名前の項目を写す）
        /// </summary>
        /// <param name="row">名称スプレッドの明細行</param>
        /// <returns>明細（更新形式）</returns>
        public UdtIOMeisaiInf TransformMeisaiRow2(UdtReadMeisaiAll row)
        {
            var meisai = new UdtIOMeisaiInf();
            SYMETEC_COMMON_LIB.Utility.DataObjectUtility.CopyDataObject(row, meisai);
            return meisai;
        }

        private bool _activePanelCanEdit;
        private List<UdtIOUchiwakeInf> _allUchiwakeList = new List<UdtIOUchiwakeInf>();
        private UdtReadBeshiOyaTreeRet _alreadyNode;
        private bool _atTwoRecEnabled;
        private bool _autoAdjust;
        private string _bookCompareSrc;
        private string _btnAddRow;
        private string _btnAddRowComment;
        private string _btnAddRowKei;
        private string _btnAddTekiyo;
        private string _btnArariShisan;
        private string _btnAttribute;
        private string _btnAutoAdjust;
        private string _btnAutoCalcOnOff;
        private string _btnAutoSetTankaMaster;
        private string _btnBackwardView;
        private string _btnBikoRendo;
        private string _btnBukenCompare;
        private string _btnBukenSetei;
        private string _btnBuzaiInsertOnOff;
        private string _btnBuzaiSentaku;
        private string _btnBuzaiUpdate1;
        private int _btnBuzaiUpdate1_Bugakari;
        private int _btnBuzaiUpdate1_BugakariOnOff;
        private string _btnBuzaiUpdate1_Comment;
        private int _btnBuzaiUpdate1_KijunTanka;
        private int _btnBuzaiUpdate1_KijunTankaOnOff;
        private int _btnBuzaiUpdate1_Kikaku;
        private int _btnBuzaiUpdate1_KikakuOnOff;
        private int _btnBuzaiUpdate1_KohiShubetsu;
        private int _btnBuzaiUpdate1_KohiShubetsuOnOff;
        private int _btnBuzaiUpdate1_Meisho;
        private int _btnBuzaiUpdate1_MeishoOnOff;
        private int _btnBuzaiUpdate1_MeishoTekiyoCode;
        private int _btnBuzaiUpdate1_MeishoTekiyoCodeOnOff;
        private int _btnBuzaiUpdate1_Tani;
        private int _btnBuzaiUpdate1_TaniOnOff;
        private int _btnBuzaiUpdate1_Tanka;
        private int _btnBuzaiUpdate1_TankaOnOff;
        private int _btnBuzaiUpdate1_TeiKakeritsuCode;
        private int _btnBuzaiUpdate1_TeiKakeritsuCodeOnOff;
        private int _btnBuzaiUpdate1_Teika;
        private int _btnBuzaiUpdate1_TeikaOnOff;
        private string _btnBuzaiUpdate2;
        private int _btnBuzaiUpdate2_Bugakari;
        private int _btnBuzaiUpdate2_BugakariOnOff;
        private string _btnBuzaiUpdate2_Comment;
        private int _btnBuzaiUpdate2_KijunTanka;
        private int _btnBuzaiUpdate2_KijunTankaOnOff;
        private int _btnBuzaiUpdate2_Kikaku;
        private int _btnBuzaiUpdate2_KikakuOnOff;
        private int _btnBuzaiUpdate2_KohiShubetsu;
        private int _btnBuzaiUpdate2_KohiShubetsuOnOff;
        private int _btnBuzaiUpdate2_Meisho;
        private int _btnBuzaiUpdate2_MeishoOnOff;
        private int _btnBuzaiUpdate2_MeishoTekiyoCode;
        private int _btnBuzaiUpdate2_MeishoTekiyoCodeOnOff;
        private int _btnBuzaiUpdate2_Tani;
        private int _btnBuzaiUpdate2_TaniOnOff;
        private int _btnBuzaiUpdate2_Tanka;
        private int _btnBuzaiUpdate2_TankaOnOff;
        private int _btnBuzaiUpdate2_TeiKakeritsuCode;
        private int _btnBuzaiUpdate2_TeiKakeritsuCodeOnOff;
        private int _btnBuzaiUpdate2_Teika;
        private int _btnBuzaiUpdate2_TeikaOnOff;
        private string _btnBuzaiUpdate3;
        private int _btnBuzaiUpdate3_Bugakari;
        private int _btnBuzaiUpdate3_BugakariOnOff;
        private string _btnBuzaiUpdate3_Comment;
        private int _btnBuzaiUpdate3_KijunTanka;
        private int _btnBuzaiUpdate3_KijunTankaOnOff;
        private int _btnBuzaiUpdate3_Kikaku;
        private int _btnBuzaiUpdate3_KikakuOnOff;
        private int _btnBuzaiUpdate3_KohiShubetsu;
        private int _btnBuzaiUpdate3_KohiShubetsuOnOff;
        private int _btnBuzaiUpdate3_Meisho;
        private int _btnBuzaiUpdate3_MeishoOnOff;
        private int _btnBuzaiUpdate3_MeishoTekiyoCode;
        private int _btnBuzaiUpdate3_MeishoTekiyoCodeOnOff;
        private int _btnBuzaiUpdate3_Tani;
        private int _btnBuzaiUpdate3_TaniOnOff;
        private int _btnBuzaiUpdate3_Tanka;
        private int _btnBuzaiUpdate3_TankaOnOff;
        private int _btnBuzaiUpdate3_TeiKakeritsuCode;
        private int _btnBuzaiUpdate3_TeiKakeritsuCodeOnOff;
        private int _btnBuzaiUpdate3_Teika;
        private int _btnBuzaiUpdate3_TeikaOnOff;
        private string _btnBuzaiUpdate4;
        private int _btnBuzaiUpdate4_Bugakari;
        private int _btnBuzaiUpdate4_BugakariOnOff;
        private string _btnBuzaiUpdate4_Comment;
        private int _btnBuzaiUpdate4_KijunTanka;
        private int _btnBuzaiUpdate4_KijunTankaOnOff;
        private int _btnBuzaiUpdate4_Kikaku;
        private int _btnBuzaiUpdate4_KikakuOnOff;
        private int _btnBuzaiUpdate4_KohiShubetsu;
        private int _btnBuzaiUpdate4_KohiShubetsuOnOff;
        private int _btnBuzaiUpdate4_Meisho;
        private int _btnBuzaiUpdate4_MeishoOnOff;
        private int _btnBuzaiUpdate4_MeishoTekiyoCode;
        private int _btnBuzaiUpdate4_MeishoTekiyoCodeOnOff;
        private int _btnBuzaiUpdate4_Tani;
        private int _btnBuzaiUpdate4_TaniOnOff;
        private int _btnBuzaiUpdate4_Tanka;
        private int _btnBuzaiUpdate4_TankaOnOff;
        private int _btnBuzaiUpdate4_TeiKakeritsuCode;
        private int _btnBuzaiUpdate4_TeiKakeritsuCodeOnOff;
        private int _btnBuzaiUpdate4_Teika;
        private int _btnBuzaiUpdate4_TeikaOnOff;
        private string _btnBuzaiUpdate5;
        private int _btnBuzaiUpdate5_Bugakari;
        private int _btnBuzaiUpdate5_BugakariOnOff;
        private string _btnBuzaiUpdate5_Comment;
        private int _btnBuzaiUpdate5_KijunTanka;
        private int _btnBuzaiUpdate5_KijunTankaOnOff;
        private int _btnBuzaiUpdate5_Kikaku;
        private int _btnBuzaiUpdate5_KikakuOnOff;
        private int _btnBuzaiUpdate5_KohiShubetsu;
        private int _btnBuzaiUpdate5_KohiShubetsuOnOff;
        private int _btnBuzaiUpdate5_Meisho;
        private int _btnBuzaiUpdate5_MeishoOnOff;
        private int _btnBuzaiUpdate5_MeishoTekiyoCode;
        private int _btnBuzaiUpdate5_MeishoTekiyoCodeOnOff;
        private int _btnBuzaiUpdate5_Tani;
        private int _btnBuzaiUpdate5_TaniOnOff;
        private int _btnBuzaiUpdate5_Tanka;
        private int _btnBuzaiUpdate5_TankaOnOff;
        private int _btnBuzaiUpdate5_TeiKakeritsuCode;
        private int _btnBuzaiUpdate5_TeiKakeritsuCodeOnOff;
        private int _btnBuzaiUpdate5_Teika;
        private int _btnBuzaiUpdate5_TeikaOnOff;
        private string _btnChangeShosuIkatsu;
        private string _btnCharacterRecognitionReapplication;
        private string _btnCheck;
        private string _btnCheckSuryo;
        private string _btnCheckTanka;
        private string _btnClear;
        private string _btnClearAll;
        private string _btnClearColor;
        private string _btnClearFormula;
        private string _btnClearMototei;
        private string _btnClearTakeErr;
        private string _btnClearTakeNormal;
        private string _btnClose;
        private string _btnCodeShukeiBukenSakusei;
        private string _btnConsumptionTax;
        private string _btnConvMeishoKikaku;
        private string _btnConvMinus;
        private string _btnConvStringTo20;
        private string _btnConvStringTo32;
        private string _btnCopy;
        private string _btnCopyMototei;
        private string _btnCopyMototei_FromKakutei;
        private string _btnCopyMototei_FromSagyo1;
        private string _btnCopyMototei_SpcToSpc;
        private string _btnCopyMototei_ToSagyo2;
        private string _btnCopyMototei_Zennomex_CS;
        private string _btnCopyTaniBikou;
        private string _btnCreateHyoshi;
        private string _btnCreateIshikimono;
        private string _btnCreateIshikimonoexe;
        private string _btnCut;
        private string _btnCutSpace;
        private string _btnDataCheck;
        private string _btnDataExportBcs;
        private string _btnDataExportCompass;
        private string _btnDataExportCompassCsv;
        private string _btnDataExportExcel;
        private string _btnDataExportGACCI;
        private string _btnDataExportRncp;
        private string _btnDelCommentPAll;
        private string _btnDelRow;
        private string _btnDelRowChild;
        private string _btnDelRowCurrent;
        private string _btnDelShosuZero;
        private string _btnDelSuryoZero;
        private string _btnDelTakeComment;
        private string _btnDelTekiyo;
        private string _btnDelete;
        private string _btnDetail;
        private string _btnDetailSetting;
        private string _btnEdit;
        private string _btnEliminate;
        private string _btnEntryGakushuMaster;
        private string _btnEntryTaniHenkanMaster;
        private string _btnExcelReuptakeInPut;
        private string _btnExcelReuptakeOutPut;
        private string _btnExecute;
        private string _btnFaq;
        private string _btnFile;
        private string _btnFileTable;
        private string _btnFilterOnOff;
        private string _btnFixWindowFrmOnOff;
        private string _btnForwardView;
        private string _btnFusen1;
        private string _btnFusen2;
        private string _btnFusenMeisho;
        private string _btnGaibuLock;
        private string _btnGenkaisoNebikiIkatsuKeisan;
        private string _btnGyoshaClear;
        private string _btnGyoshaMitsuHikaku;
        private string _btnGyoshaSave;
        private string _btnGyoshaSearch;
        private string _btnGyoshaTaisho;
        private string _btnGyoushabetsu;
        private string _btnHaijo;
        private string _btnHasuChoseiDisplay;
        private string _btnHasuchosei;
        private Visibility _btnHasuchoseiVisibility;
        private string _btnHenshuOnOff;
        private string _btnHoteiFukuri;
        private string _btnHyoshiKagami;
        private string _btnIkatsu;
        private string _btnIkatsuClear;
        private string _btnIkatsuNebiki;
        private string _btnIkatsuSort;
        private string _btnIshikimono;
        private string _btnJogeAlignment;
        private string _btnJoiKaiso;
        private string _btnJoken;
        private string _btnKaiKaiso;
        private string _btnKaiPageLine;
        private string _btnKaisoIdoDown;
        private string _btnKaisoIdoUp;
        private string _btnKakeritsuHenshu;
        private string _btnKamokuSentaku;
        private string _btnKamokubetsu;
        private string _btnKeySosa;
        private string _btnKigoAiu;
        private string _btnKigoFullNum;
        private string _btnKigoHalfNum;
        private string _btnKigoIroha;
        private string _btnKigoLower;
        private string _btnKigoRomeNum;
        private string _btnKigoUpper;
        private string _btnKoumokuSeteiMenu;
        private string _btnKyocho;
        private string _btnKyoryokugaishaHikakuScreen;
        private string _btnKyoryokugaishaHikakuScreen_denki;
        private string _btnKyoryokugaishaHikakuScreen_eisei;
        private string _btnKyoryokugaishaHikakuScreen_kucho;
        private string _btnKyouryokuGyoushaOnOff;
        private string _btnLoginInf;
        private string _btnMasterBubun;
        private string _btnMasterBui;
        private string _btnMasterGaibuTanka;
        private string _btnMasterHeya;
        private string _btnMasterKamokuSaimoku;
        private string _btnMasterKikaku;
        private string _btnMasterReference;
        private string _btnMasterTanka;
        private string _btnMasterType;
        private string _btnMasterZairyo;
        private string _btnMeisai;
        private string _btnMeisaiIchiranHyoji;
        private string _btnMeisaiTotal;
        private string _btnMeisaiUndoRedoEnable;
        private string _btnMeishoLength;
        private string _btnMitsuHikakuExcel;
        private string _btnMitsuIraiOutput;
        private string _btnMitsumoriHide;
        private string _btnMitsumoriReturn;
        private string _btnMoveCursor;
        private string _btnMoveHorizontal;
        private string _btnMoveSuryoTanka;
        private string _btnMoveTanka;
        private string _btnMoveUnderSuryoTanka;
        private string _btnMoveUninputtedTanka;
        private string _btnMoveUpperAll;
        private string _btnMoveUpperSuryoTanka;
        private string _btnMoveVertical;
        private string _btnMoveVerticalOnOff;
        private string _btnMstBango;
        private string _btnMstHasu;
        private string _btnMstKyouryokuGyousha;
        private string _btnMstTani;
        private string _btnNameSave;
        private string _btnNarabeKae;
        private string _btnNarabeKaeSettei;
        private string _btnNextKaiso;
        private string _btnNoNumber;
        private string _btnNotInputSetting;
        private string _btnOkiniiri;
        private string _btnOkiniiriSetting;
        private string _btnOneClickLCA;
        private string _btnOption;
        private string _btnOtherBukenReference;
        private string _btnOutputGyoushabetsuExcelShanai;
        private string _btnOutputGyoushabetsuExcelTeishutsu;
        private string _btnPanelOpen;
        private string _btnPaste;
        private string _btnPasteKaisu;
        private string _btnPasteMinus;
        private string _btnPasteOrInsRow;
        private string _btnPastePrv;
        private string _btnPrevKaiso;
        private string _btnPrintExcel;
        private string _btnPrintMitsumori;
        private string _btnRateChange;
        private string _btnRedo;
        private string _btnReference;
        private string _btnRegistTankaMaster;
        private string _btnRegistViewColumnPattern;
        private string _btnRemoveComma;
        private string _btnReturnKakeritsu;
        private string _btnRowChuKei;
        private string _btnRowCommentC;
        private string _btnRowCommentP;
        private string _btnRowDaiDaiKei5;
        private string _btnRowDaiDaiKei6;
        private string _btnRowDaiDaiKei7;
        private string _btnRowDaiDaiKei8;
        private string _btnRowDaiDaiKei9;
        private string _btnRowDaiKei;
        private string _btnRowGoKei;
        private string _btnRowKaiKei;
        private string _btnRowKaiPage;
        private string _btnRowKei;
        private string _btnRowMeisai;
        private string _btnRowRelationOff;
        private string _btnRowSankoKei;
        private string _btnRowShoKei;
        private string _btnRowShoshoKei;
        private string _btnRowSoKei;
        private string _btnSLMitsumoriWarimodoshi;
        private string _btnSaiShukei;
        private string _btnSaiyoDel;
        private string _btnSameBukenReference;
        private string _btnSamePanelOpen;
        private string _btnSateiHikaku;
        private string _btnSave;
        private string _btnSayuAlignment;
        private string _btnSearchReplace;
        private string _btnSelComponent;
        private string _btnSelectAll;
        private string _btnSelectEliminate;
        private string _btnSetColor;
        private string _btnSetEliminate;
        private string _btnShitaEmptyRow;
        private string _btnShitamitsumori;
        private string _btnShowBh;
        private string _btnShukeiGroupRef;
        private string _btnSimulation;
        private string _btnSimulationGroup;
        private string _btnSimulationScreen;
        private string _btnSimulationSogaku;
        private string _btnSimulationSuryo;
        private string _btnSimulationTanka;
        private string _btnSokatsuKgUchiwake;
        private string _btnSortOnOff;
        private string _btnSpreadDefaultWidth;
        private string _btnSpreadDefaultWidthShitamitsumori;
        private string _btnTaihiScrollOnOff;
        private string _btnTakeDataChange;
        private string _btnTakeInMitsuFile;
        private string _btnTaniRendo;
        private string _btnTankaSaiyo;
        private string _btnTankaSetDisp;
        private string _btnTekiyoLength;
        private string _btnTopKaiso;
        private string _btnTreeClose;
        private string _btnTreeExcelImport_DALRIVO;
        private string _btnTreeFloat;
        private string _btnTreeOpen;
        private string _btnTreeTomei;
        private string _btnUchiwakeKigo;
        private string _btnUchiwakeKigoMenu;
        private string _btnUnCheck;
        private string _btnUndo;
        private string _btnUnsetEliminate;
        private string _btnUpdateAuto;
        private string _btnUpdateHide;
        private string _btnUpdateManual;
        private string _btnUpdateOff;
        private string _btnUpload;
        private string _btnVESearch;
        private string _btnView;
        private string _btnViewByMulti;
        private string _btnViewBySingle;
        private string _btnViewByTekiyo;
        private string _btnViewByTwoRecord;
        private string _btnViewByTwoRecordWork;
        private string _btnViewType;
        private string _btnWarikake;
        private string _btnWindowNewOpen;
        private string _btnWriteComponent;
        private string _btnZeroCheck;
        private string _btnhanyokensaku;
        private UdtIOBukenSetei _bukenSetei;
        private string _bukkenInfo;
        private Visibility _buzaiInsertVisible;
        private Visibility _buzaiselectVisibility;
        private bool _canExportCsv;
        private bool _canViewByMulti;
        private bool _canViewBySingle;
        private bool _canViewByTekiyo;
        private bool _canViewByTwoRecord;
        private ICommand _cmdAddRow;
        private ICommand _cmdArariShisan;
        private ICommand _cmdAutoCalc;
        private ICommand _cmdBuzaiButtons;
        private ICommand _cmdBuzaiUpdateButtons;
        private ICommand _cmdChangeColFromList;
        private ICommand _cmdChangeMeishoLength;
        private ICommand _cmdChangeTekiyoLength;
        private ICommand _cmdChangeViewType;
        private ICommand _cmdCheckHasuChoseiDisplay;
        private ICommand _cmdCheckKaiPageLine;
        private ICommand _cmdClear;
        private ICommand _cmdCmdKaisoIdo;
        private ICommand _cmdColPattern;
        private ICommand _cmdComConv;
        private ICommand _cmdComFunc;
        private ICommand _cmdCutAndCopy;
        private ICommand _cmdDataExport;
        private ICommand _cmdDelRow;
        private ICommand _cmdEliminate;
        private ICommand _cmdFilterSort;
        private ICommand _cmdFormula;
        private ICommand _cmdGaibuEdit;
        private ICommand _cmdGyoushabetsuFunc;
        private ICommand _cmdHanyoKensaku;
        private ICommand _cmdHoteiFukuri;
        private ICommand _cmdIkatsu;
        private ICommand _cmdIkatsunebiki;
        private ICommand _cmdInsertRosaihoken;
        private ICommand _cmdIshikimono;
        private ICommand _cmdKamokuEdit;
        private ICommand _cmdKamokuSetComment;
        private ICommand _cmdKamokuUpdate;
        private ICommand _cmdKamokubetsuFunc;
        private ICommand _cmdKensaku;
        private ICommand _cmdKigo;
        private ICommand _cmdKoumokuSetei;
        private ICommand _cmdMaster;
        private ICommand _cmdMeisaiNarabe;
        private ICommand _cmdMinusCnv;
        private ICommand _cmdMoveCell;
        private ICommand _cmdMoveRow;
        private ICommand _cmdMoveTree;
        private ICommand _cmdPaste;
        private ICommand _cmdReCalc;
        private ICommand _cmdRedo;
        private ICommand _cmdRendo;
        private ICommand _cmdSave;
        private ICommand _cmdSayuJoge;
        private ICommand _cmdScroll;
        private ICommand _cmdSetComment;
        private ICommand _cmdShitaMitEdit;
        private ICommand _cmdShitaMitFunc;
        private ICommand _cmdShowChild;
        private ICommand _cmdSimulationExeFunc;
        private ICommand _cmdSimulationFunc;
        private ICommand _cmdSimulationRowFunc;
        private ICommand _cmdSimulationSpreadEdit;
        private ICommand _cmdSpreadDefaultWidth;
        private ICommand _cmdTekiyo;
        private ICommand _cmdTomeido;
        private ICommand _cmdUndo;
        private ICommand _cmdUpdateTankaJidoFunc;
        private ICommand _cmdVESearch;
        private ICommand _cmdWriteComponent;
        private ICommand _cmdZokusei;
        private ICommand _cmdexeIshikimono;
        private string _colIdName;
        private int _color1;
        private int _color2;
        private int _color3;
        private string _columnPattern;
        private List<CommentRangeView> _commentRangeList = new List<CommentRangeView>();
        private string _context;
        private bool _contextMenuButtonAbility;
        private bool _contextMenuEliminateAbility;
        private bool _contextMenuMeisaiRowAddAbility;
        private bool _contextMenuRowDelAbility;
        private bool _contextMenuSubMenuAbility;
        private string _controlValu;
        private DObjCopyBuffer _copyBuffer;
        private GrapeCity.Windows.SpreadGrid.Cell _currentCell;
        private string _currentMeisaishoID;
        private string _currentNendo;
        private object _cursorMoveKbn;
        private Visibility _dataExporVisibility;
        private DenpyouInf _denpyou = new DenpyouInf();
        private int _dispInputKbn;
        private int? _estimate_no;
        private int _editMode;
        private bool _editing;
        private IEnumerable<VmCheckObject> _eliminateList;
        private bool _errorDispFlg;
        private Visibility _escMasterReferenceVisibility;
        private int _iChiranNum;
        private string _igtBtnAddRow;
        private string _igtBtnClear;
        private string _igtBtnConvMinus;
        private string _igtBtnCopy;
        private string _igtBtnCut;
        private string _igtBtnDelRow;
        private string _igtBtnJoiKaiso;
        private string _igtBtnKaiKaiso;
        private string _igtBtnKamokuSentaku;
        private string _igtBtnMasterReference;
        private string _igtBtnNextKaiso;
        private string _igtBtnPaste;
        private string _igtBtnPastePrv;
        private string _igtBtnPrevKaiso;
        private string _igtBtnWarikake;
        private string _inputKubun;
        private bool _isActivePanelExist;
        private bool? _isAllPanelAsyncViewAfter;
        private bool _isAutoCalc;
        private bool _isBikoRendo;
        private int _isBuzaiInsertMode;
        private bool _isBuzaiInsertOnOff;
        private bool _isBuzaiUpdate1;
        private bool _isBuzaiUpdate2;
        private bool _isBuzaiUpdate3;
        private bool _isBuzaiUpdate4;
        private bool _isBuzaiUpdate5;
        private int _isBuzaiUpdateMode;
        private bool _isCheckHasuChoseiDisplay;
        private bool _isCheckKaiPageLine;
        private bool _isCheckTwoRecord;
        private bool? _isCheckTwoRecordWork;
        private bool _isClosing;
        private bool _isEdit;
        private bool _isEditable;
        private bool _isFilter;
        private bool? _isFixedBorder;
        private bool _isGaibuEdit;
        private bool _isHaijo;
        private bool _isHyojiMeisaiIchiran;
        private bool _isKamokuTab;
        private bool _isKyochoEdit;
        private bool? _isKyouryokuGyoushaDisplay;
        private bool _isMeisaiEditing;
        private bool _isMeisaiIchiran;
        private bool _isMeisaiNew;
        private bool _isMeisaiUndoRedoEnable;
        private bool _isMoveHorizontal;
        private bool _isMoveNonInputTanka;
        private bool _isMoveSuryoTanka;
        private bool _isMoveTanka;
        private bool _isMoveUnderSuryoTanka;
        private bool _isMoveUpperAll;
        private bool _isMoveUpperSuryoTanka;
        private bool _isMoveVertical;
        private bool _isMoziretsu;
        private bool? _isNarabeKae;
        private bool _isRowChuKei;
        private bool _isRowCommentC;
        private bool _isRowCommentP;
        private bool _isRowDaiDaiKei5;
        private bool _isRowDaiDaiKei6;
        private bool _isRowDaiDaiKei7;
        private bool _isRowDaiDaiKei8;
        private bool _isRowDaiDaiKei9;
        private bool _isRowDaiKei;
        private bool _isRowGoKei;
        private bool _isRowKaiKei;
        private bool? _isRowKaiPage;
        private bool _isRowKei;
        private bool _isRowMeisai;
        private bool? _isRowNoNumber;
        private bool? _isRowRelationOff;
        private bool _isRowSankoKei;
        private bool _isRowShoKei;
        private bool? _isRowShohizei;
        private bool _isRowShoshoKei;
        private bool _isRowSoKei;
        private bool _isSelectEliminateEnabled;
        private bool _isShitaEmptyRow;
        private bool _isShukeiGroupRef;
        private bool _isSort;
        private bool _isTaihiScroll;
        private bool _isTaniRendo;
        private bool _isUndoRedoEnabled;
        private Dictionary<int, VmMitsumoriTemplateInput.ITEM_TEMPLATE> _itemTemplate = new Dictionary<int, VmMitsumoriTemplateInput.ITEM_TEMPLATE> { { 0, new VmMitsumoriTemplateInput.ITEM_TEMPLATE() } };
        private string _juchuKbn1;
        private string _keikaku_no_list;
        private string _kijun_bi;
        private int _kaiUtiwakeKbn;
        private string _kbn;
        private int _lastViewType;
        private int _max_retsu_cnt;
        private ObservableCollection<UdtReadMeisaiAll> _meisaiDataGrid;
        private VmMeisaiEtcInput _meisaiEtcInput = new VmMeisaiEtcInput();
        private VmMeisaiGridView _meisaiGridView;
        private string _meisaiViewDetailOnly;
        private List<VmMeisaiView> _meisaiViewList = new List<VmMeisaiView>();
        private IList<VmCheckObject> _mitsumoriHideSettings;
        private VmMitsumoriInit _mitsumoriInit = new VmMitsumoriInit();
        private string _mitsumoriKihonList;
        private string _mitsumoriOutputDataSet;
        private VmMitsumoriResult _mitsumoriResult = new VmMitsumoriResult();
        private string _mitumorisyoInf;
        private IEnumerable<UdtHanyoNameRet> _mototeiList;
        private bool? _moveAllTankaCell;
        private int? _oldViewType;
        private List<UdtIOUchiwakeInf> _oyaUchiwakeInf = new List<UdtIOUchiwakeInf>();
        private GrapeCity.Windows.SpreadGrid.Cell _previousCell;
        private Dictionary<int, VmSpreadViewBase> _primeViewModel = new Dictionary<int, VmSpreadViewBase>();
        private object _prmAddRowComment;
        private object _prmAddRowKei;
        private object _prmAddRowMeisai;
        private object _prmBikoRendo;
        private object _prmBukenCompare;
        private object _prmBukenSetei;
        private object _prmBuzaiButtons1;
        private object _prmBuzaiButtons2;
        private object _prmBuzaiButtons3;
        private object _prmBuzaiButtons4;
        private object _prmBuzaiSelect;
        private object _prmChangeShosuIkatsu;
        private object _prmCharacterRecognitionReapplication;
        private object _prmChgViewMulti;
        private object _prmChgViewSingle;
        private object _prmChgViewTekiyo;
        private object _prmChgViewTwoRec;
        private object _prmChgViewTwoRecWork;
        private object _prmCodeShukeiBukenSakusei;
        private object _prmComConv20;
        private object _prmComConv32;
        private object _prmComConvSpace;
        private object _prmCopy;
        private object _prmCopyMototei;
        private object _prmCopyMototei_FromKakutei;
        private object _prmCopyMototei_FromSagyo1;
        private object _prmCopyMototei_SpcToSpc;
        private object _prmCopyMototei_ToSagyo2;
        private object _prmCopyTaniBikou;
        private object _prmCut;
        private object _prmDataCheck;
        private int _prmDataExportBcs;
        private int _prmDataExportCompass;
        private int _prmDataExportCompassCsv;
        private int _prmDataExportExcel;
        private int _prmDataExportGACCI;
        private object _prmDataExportGyoushabetsuShanai;
        private object _prmDataExportGyoushabetsuTeishutsu;
        private int _prmDataExportRncp;
        private object _prmDelRowChild;
        private object _prmDelRowCurrent;
        private object _prmDelRowFlag;
        private object _prmDelete;
        private object _prmDeleteComma;
        private object _prmDeleteCommentP;
        private object _prmDeleteShosuZero;
        private object _prmDeleteSuryoZero;
        private object _prmDetail;
        private object _prmDown;
        private object _prmFileInput;
        private object _prmFileList;
        private object _prmFilter;
        private object _prmFormulaClear;
        private object _prmGakushuMaster;
        private object _prmGenkaisoNebikiIkatsuKeisan;
        private object _prmGyoshaClear;
        private object _prmGyoshaHikaku;
        private object _prmGyoshaRegist;
        private object _prmGyoshaSaiyo;
        private object _prmGyoshaSaiyoCancel;
        private object _prmGyoshaSearch;
        private object _prmGyoshaTaisho;
        private object _prmGyoushabetsuTransition;
        private bool _prmHaijo;
        private object _prmHanyoKensaku;
        private object _prmHasuchosei;
        private object _prmHenshumodeChange;
        private object _prmHideMitsumori;
        private object _prmHikakuOutput;
        private object _prmHyoshi;
        private object _prmHyoshiKagami;
        private object _prmIkatsuClear;
        private object _prmIkatsuSort;
        private object _prmIkatsunebiki;
        private object _prmInsert;
        private object _prmInsertRosaihoken;
        private object _prmIraiOutput;
        private object _prmJoge;
        private object _prmKaisoIdoDown;
        private object _prmKaisoIdoUp;
        private object _prmKakeritsuHenshu;
        private object _prmKamokuChangeMode;
        private object _prmKamokuCheckSuryo;
        private object _prmKamokuCheckTanka;
        private object _prmKamokuClear;
        private object _prmKamokuCopy;
        private object _prmKamokuCut;
        private object _prmKamokuPaste;
        private object _prmKamokuSaimoku;
        private object _prmKamokuTransition;
        private object _prmKamokuWarikake;
        private int _prmKensakuReplace;
        private int _prmKensakuSearch;
        private int _prmKensakuSearchDisp;
        private object _prmKigoAlphaDai;
        private object _prmKigoAlphaSho;
        private object _prmKigoIrohaMoji;
        private object _prmKigoKanaMoji;
        private object _prmKigoNumHan;
        private object _prmKigoNumRoman;
        private object _prmKigoNumZen;
        private object _prmKoumokuSetei1;
        private object _prmKoumokuSetei2;
        private object _prmKoumokuSetei3;
        private object _prmKoumokuSetei4;
        private object _prmKoumokuSetei5;
        private object _prmKyoryokugaishaHikakuScreen_denki;
        private object _prmKyoryokugaishaHikakuScreen_eisei;
        private object _prmKyoryokugaishaHikakuScreen_kucho;
        private object _prmLoginInf;
        private object _prmMeisaiAddUp;
        private object _prmMeishoLength20;
        private object _prmMeishoLength32;
        private object _prmMeishoLength64;
        private object _prmMitsumoriHide;
        private object _prmMoveTreeNext;
        private object _prmMoveTreePrev;
        private object _prmMoveTreeTop;
        private object _prmMoveTreeUnder;
        private object _prmMoveTreeUpper;
        private object _prmMstBango;
        private object _prmMstBubun;
        private object _prmMstBui;
        private object _prmMstGaibuTanka;
        private object _prmMstHasu;
        private object _prmMstHeya;
        private object _prmMstKyouryokuGyousha;
        private object _prmMstTani;
        private object _prmMstTanka;
        private object _prmMstTekiyo;
        private object _prmMstType;
        private object _prmMstZairyo;
        private object _prmNameSava;
        private object _prmNext;
        private object _prmOneClickLCA;
        private object _prmPasteNormal;
        private object _prmPasteRowMinus;
        private object _prmPasteRowPreviousIns;
        private object _prmPasteRowRepeat;
        private object _prmPasteRowUpper;
        private object _prmPrev;
        private object _prmPrint;
        private object _prmPrintExcel;
        private object _prmRateChange;
        private object _prmRefMaster;
        private object _prmRegistTanka;
        private object _prmReturnKakeritsu;
        private object _prmReuptakeExcelInput;
        private object _prmReuptakeExcelOutput;
        private object _prmSLMitsumoriWarimodoshi;
        private object _prmSateiHikaku;
        private object _prmSayu;
        private object _prmShitaMitClear;
        private object _prmShitaMitCopy;
        private object _prmShitaMitCut;
        private object _prmShitaMitPaste;
        private object _prmShukeiGroupRef;
        private object _prmSimulationExeFuncDisplayMode;
        private object _prmSimulationExeFuncExecuteMode;
        private object _prmSimulationGroup;
        private object _prmSimulationKamokuSougaku;
        private object _prmSimulationKamokuTanka;
        private object _prmSimulationReturn;
        private object _prmSimulationRowAllClear;
        private object _prmSimulationRowAllClearTnKotei;
        private object _prmSimulationRowAllSelect;
        private object _prmSimulationRowAllSelectTnKotei;
        private object _prmSimulationRowCheck;
        private object _prmSimulationRowCheckTnKotei;
        private object _prmSimulationRowUnCheck;
        private object _prmSimulationRowUnCheckTnKotei;
        private object _prmSimulationScreen;
        private object _prmSimulationSogaku;
        private object _prmSimulationSpreadClear;
        private object _prmSimulationSpreadCopy;
        private object _prmSimulationSpreadCut;
        private object _prmSimulationSpreadDelete;
        private object _prmSimulationSpreadPaste;
        private object _prmSimulationSuryo;
        private object _prmSimulationTanka;
        private object _prmSort;
        private object _prmSoukatsuHyo;
        private object _prmSpreadDefaultWidthShitamitsumori;
        private object _prmTaniRendo;
        private object _prmTekiyoLength20;
        private object _prmTekiyoLength28;
        private object _prmTekiyoLength32;
        private object _prmTekiyoLength64;
        private object _prmUchiwakeKigo;
        private object _prmUp;
        private object _prmUpdateTankaJido;
        private object _prmUpdateTankaJidoFuncAllCheck;
        private object _prmUpdateTankaJidoFuncAllUnCheck;
        private object _prmUpdateTankaJidoFuncCheck;
        private object _prmUpdateTankaJidoFuncClear;
        private object _prmUpdateTankaJidoFuncCopy;
        private object _prmUpdateTankaJidoFuncCut;
        private object _prmUpdateTankaJidoFuncPaste;
        private object _prmUpdateTankaJidoFuncReturn;
        private object _prmUpdateTankaJidoFuncShowDigDisplay;
        private object _prmUpdateTankaJidoFuncShowDigExec;
        private object _prmUpdateTankaJidoFuncUnCheck;
        private object _prmUpload;
        private object _prmWarikake;
        private object _prmZeroCheck;
        private object _prmZokuseiChuKei;
        private object _prmZokuseiCommentC;
        private object _prmZokuseiCommentP;
        private object _prmZokuseiDaiDaiKei5;
        private object _prmZokuseiDaiDaiKei6;
        private object _prmZokuseiDaiDaiKei7;
        private object _prmZokuseiDaiDaiKei8;
        private object _prmZokuseiDaiDaiKei9;
        private object _prmZokuseiDaiKei;
        private object _prmZokuseiDisp;
        private object _prmZokuseiGoKei;
        private object _prmZokuseiKaiKei;
        private object _prmZokuseiKaiPage;
        private object _prmZokuseiKei;
        private object _prmZokuseiMeisai;
        private object _prmZokuseiNoNumber;
        private object _prmZokuseiRelationOff;
        private object _prmZokuseiSankoKei;
        private object _prmZokuseiShoKei;
        private object _prmZokuseiShohizei;
        private object _prmZokuseiShoshoKei;
        private object _prmZokuseiSoKei;
        private int? _revision_no;
        private bool _reSetting;
        private bool _recalcFlg;
        private string _selDenpyou;
        private KaisouInf _selKaisou = new KaisouInf();
        private ObservableCollection<VmSpreadViewBase> _selectMitsumoriData = new ObservableCollection<VmSpreadViewBase>();
        private string _selectedColumns;
        private VmIOMeisaiInfView _selectedItem;
        private string _selectedMitsumoriKihon;
        private string _selectedMitsumoriMeisai;
        private string _selectedShowBuzai;
        private int _selectedUwagakiMode;
        private string _shainSelTaishou;
        private string _shokanKikanList;
        private bool _spreadBindingFlg;
        private Dictionary<string, double> _spreadWidthInfo;
        private bool _targetLowerLevel;
        private string _tipBtnAddRow;
        private string _tipBtnBtnNameSave;
        private string _tipBtnClear;
        private string _tipBtnConvMinus;
        private string _tipBtnCopy;
        private string _tipBtnCut;
        private string _tipBtnDelRow;
        private string _tipBtnDelRowChild;
        private string _tipBtnGyoushabetsu;
        private string _tipBtnJoiKaiso;
        private string _tipBtnKaiKaiso;
        private string _tipBtnNextKaiso;
        private string _tipBtnPaste;
        private string _tipBtnPastePrv;
        private string _tipBtnPrevKaiso;
        private string _tipBtnPrintExcel;
        private string _tipBtnPrintMitsumori;
        private string _tipBtnRedo;
        private string _tipBtnRowChuKei;
        private string _tipBtnRowCommentC;
        private string _tipBtnRowDaiDaiKei5;
        private string _tipBtnRowDaiDaiKei6;
        private string _tipBtnRowDaiDaiKei7;
        private string _tipBtnRowDaiDaiKei8;
        private string _tipBtnRowDaiDaiKei9;
        private string _tipBtnRowDaiKei;
        private string _tipBtnRowGoKei;
        private string _tipBtnRowKaiKei;
        private string _tipBtnRowKei;
        private string _tipBtnRowMeisai;
        private string _tipBtnRowShoKei;
        private string _tipBtnRowShoshoKei;
        private string _tipBtnRowSoKei;
        private string _tipBtnSave;
        private string _tipBtnSearchReplace;
        private string _tipBtnUndo;
        private string _tipBtnWarikake;
        private string _tipPanelOpen;
        private string _tipSamePanelOpen;
        private string _txtAttachFile;
        private string _txtAttribute;
        private string _txtAutoCalc;
        private string _txtBh;
        private string _txtBuken;
        private string _txtBuzaiUpdate;
        private string _txtCheck;
        private string _txtColor;
        private string _txtColorLower;
        private string _txtColorUpper;
        private string _txtColumnInfo;
        private string _txtConvert;
        private string _txtCursor;
        private string _txtDataCheck;
        private string _txtDelete;
        private string _txtEdit;
        private string _txtExecute;
        private string _txtFormula;
        private string _txtFusenColor;
        private string _txtGaibuLock;
        private string _txtGyosha;
        private string _txtHaijoSetei;
        private string _txtHelp;
        private string _txtHenshuOnOff;
        private string _txtHikaku;
        private string _txtHoteiFukuri;
        private string _txtHyoshi;
        private string _txtIkatsu;
        private string _txtIshikimono;
        private string _txtKakoHachuKyocho;
        private string _txtKakunin;
        private string _txtKamokubetsu;
        private string _txtKoumokuSetei;
        private string _txtKyoryokugaishaHikaku;
        private string _txtLength20;
        private string _txtLength28;
        private string _txtLength32;
        private string _txtLength64;
        private string _txtLengthNone;
        private string _txtLengthSetting;
        private string _txtMasterEntry;
        private string _txtMeisaiIchiranHyoji;
        private string _txtMeisaiOptionGroup;
        private string _txtMitsumoriHide;
        private string _txtOkiniiriSetting;
        private string _txtOneClickLCA;
        private string _txtRow;
        private string _txtRowAttribute;
        private string _txtSearchReplace;
        private string _txtSentaku;
        private string _txtSeteiOnOff;
        private string _txtSetting;
        private string _txtShitamitusmori;
        private string _txtShitamitusmoriDisp;
        private string _txtSimulation;
        private string _txtSokatsuHyo;
        private string _txtSortFilter;
        private string _txtState;
        private string _txtTakeData;
        private string _txtTankaKotei;
        private string _txtTankaSetDisp;
        private string _txtTekiyo;
        private string _txtTree;
        private string _txtUchiKigo;
        private string _txtUpdate;
        private string _txtViewType;
        private string _txtWindow;
        private VmMitsumoriUser _user = new VmMitsumoriUser();
        private string _view;
        private string _viewModelMessageProcesser;
        private string _viewModelValidator;
        private int? _viewType;
        private int? _viewTypeForRbn;
        private Visibility _visibilityBtnMoveUnderSuryoTanka;
        private Visibility _visibilityBtnMoveUpperAll;
        private Visibility _visibilityBtnMoveUpperSuryoTanka;
        private Visibility _visibilityBtnRowDaiDaiKei5;
        private Visibility _visibilityBtnRowDaiDaiKei6;
        private Visibility _visibilityBtnRowDaiDaiKei7;
        private Visibility _visibilityBtnRowDaiDaiKei8;
        private Visibility _visibilityBtnRowDaiDaiKei9;
        private Visibility _visibilityBtnRowGoKei;
        private Visibility _visibilityBtnRowKaiKei;
        private Visibility _visibilityBtnRowKei;
        private Visibility _visibilityBtnRowShoshoKei;
        private Visibility _visibilityBtnRowSoKei;
        private K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiInfoDetail _wsMeisaiInfoDetail;
        private bool _yokoIdo;
        private int _copyedFromKai = int.MaxValue;
        private string _gMitumorisyoInf;
        private string _inputSpread;
        private string _mitsuCommand;
        private string _mitsumoriHeadInfo;
        private string _msgWindow;
        private Dictionary<int, UdtMeisaiInf> _virtual_a23 = new Dictionary<int, UdtMeisaiInf>();

        /// <summary>
        /// ActivePanelCanEdit
        /// </summary>
        [DataMember]
        public bool ActivePanelCanEdit
        {
            get { return this._activePanelCanEdit; }
            set { this._activePanelCanEdit = value; this.OnPropertyChanged(nameof(ActivePanelCanEdit)); }
        }

        /// <summary>
        /// All内訳一覧
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> AllUchiwakeList
        {
            get { return this._allUchiwakeList; }
            set { this._allUchiwakeList = value; this.OnPropertyChanged(nameof(AllUchiwakeList)); }
        }

        /// <summary>
        /// AlreadyNode
        /// </summary>
        [DataMember]
        public UdtReadBeshiOyaTreeRet AlreadyNode
        {
            get { return this._alreadyNode; }
            set { this._alreadyNode = value; this.OnPropertyChanged(nameof(AlreadyNode)); }
        }

        /// <summary>
        /// AtTwoRecEnabled
        /// </summary>
        [DataMember]
        public bool AtTwoRecEnabled
        {
            get { return this._atTwoRecEnabled; }
            set { this._atTwoRecEnabled = value; this.OnPropertyChanged(nameof(AtTwoRecEnabled)); }
        }

        /// <summary>
        /// AutoAdjust
        /// </summary>
        [DataMember]
        public bool AutoAdjust
        {
            get { return this._autoAdjust; }
            set { this._autoAdjust = value; this.OnPropertyChanged(nameof(AutoAdjust)); }
        }

        /// <summary>
        /// BookCompareSrc
        /// </summary>
        [DataMember]
        public string BookCompareSrc
        {
            get { return this._bookCompareSrc; }
            set { this._bookCompareSrc = value; this.OnPropertyChanged(nameof(BookCompareSrc)); }
        }

        /// <summary>
        /// BtnAdd行
        /// </summary>
        [DataMember]
        public string BtnAddRow
        {
            get { return this._btnAddRow; }
            set { this._btnAddRow = value; this.OnPropertyChanged(nameof(BtnAddRow)); }
        }

        /// <summary>
        /// BtnAdd行Comment
        /// </summary>
        [DataMember]
        public string BtnAddRowComment
        {
            get { return this._btnAddRowComment; }
            set { this._btnAddRowComment = value; this.OnPropertyChanged(nameof(BtnAddRowComment)); }
        }

        /// <summary>
        /// BtnAdd行計
        /// </summary>
        [DataMember]
        public string BtnAddRowKei
        {
            get { return this._btnAddRowKei; }
            set { this._btnAddRowKei = value; this.OnPropertyChanged(nameof(BtnAddRowKei)); }
        }

        /// <summary>
        /// BtnAdd摘要
        /// </summary>
        [DataMember]
        public string BtnAddTekiyo
        {
            get { return this._btnAddTekiyo; }
            set { this._btnAddTekiyo = value; this.OnPropertyChanged(nameof(BtnAddTekiyo)); }
        }

        /// <summary>
        /// BtnArariShisan
        /// </summary>
        [DataMember]
        public string BtnArariShisan
        {
            get { return this._btnArariShisan; }
            set { this._btnArariShisan = value; this.OnPropertyChanged(nameof(BtnArariShisan)); }
        }

        /// <summary>
        /// BtnAttribute
        /// </summary>
        [DataMember]
        public string BtnAttribute
        {
            get { return this._btnAttribute; }
            set { this._btnAttribute = value; this.OnPropertyChanged(nameof(BtnAttribute)); }
        }

        /// <summary>
        /// BtnAutoAdjust
        /// </summary>
        [DataMember]
        public string BtnAutoAdjust
        {
            get { return this._btnAutoAdjust; }
            set { this._btnAutoAdjust = value; this.OnPropertyChanged(nameof(BtnAutoAdjust)); }
        }

        /// <summary>
        /// BtnAutoCalcOnOff
        /// </summary>
        [DataMember]
        public string BtnAutoCalcOnOff
        {
            get { return this._btnAutoCalcOnOff; }
            set { this._btnAutoCalcOnOff = value; this.OnPropertyChanged(nameof(BtnAutoCalcOnOff)); }
        }

        /// <summary>
        /// BtnAutoSet単価Master
        /// </summary>
        [DataMember]
        public string BtnAutoSetTankaMaster
        {
            get { return this._btnAutoSetTankaMaster; }
            set { this._btnAutoSetTankaMaster = value; this.OnPropertyChanged(nameof(BtnAutoSetTankaMaster)); }
        }

        /// <summary>
        /// BtnBackwardView
        /// </summary>
        [DataMember]
        public string BtnBackwardView
        {
            get { return this._btnBackwardView; }
            set { this._btnBackwardView = value; this.OnPropertyChanged(nameof(BtnBackwardView)); }
        }

        /// <summary>
        /// Btn備考Rendo
        /// </summary>
        [DataMember]
        public string BtnBikoRendo
        {
            get { return this._btnBikoRendo; }
            set { this._btnBikoRendo = value; this.OnPropertyChanged(nameof(BtnBikoRendo)); }
        }

        /// <summary>
        /// Btn物件Compare
        /// </summary>
        [DataMember]
        public string BtnBukenCompare
        {
            get { return this._btnBukenCompare; }
            set { this._btnBukenCompare = value; this.OnPropertyChanged(nameof(BtnBukenCompare)); }
        }

        /// <summary>
        /// Btn物件設定
        /// </summary>
        [DataMember]
        public string BtnBukenSetei
        {
            get { return this._btnBukenSetei; }
            set { this._btnBukenSetei = value; this.OnPropertyChanged(nameof(BtnBukenSetei)); }
        }

        /// <summary>
        /// Btn部材InsertOnOff
        /// </summary>
        [DataMember]
        public string BtnBuzaiInsertOnOff
        {
            get { return this._btnBuzaiInsertOnOff; }
            set { this._btnBuzaiInsertOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiInsertOnOff)); }
        }

        /// <summary>
        /// Btn部材選択
        /// </summary>
        [DataMember]
        public string BtnBuzaiSentaku
        {
            get { return this._btnBuzaiSentaku; }
            set { this._btnBuzaiSentaku = value; this.OnPropertyChanged(nameof(BtnBuzaiSentaku)); }
        }

        /// <summary>
        /// Btn部材Update1
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate1
        {
            get { return this._btnBuzaiUpdate1; }
            set { this._btnBuzaiUpdate1 = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1Bugakari
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_Bugakari
        {
            get { return this._btnBuzaiUpdate1_Bugakari; }
            set { this._btnBuzaiUpdate1_Bugakari = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_Bugakari)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1BugakariOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_BugakariOnOff
        {
            get { return this._btnBuzaiUpdate1_BugakariOnOff; }
            set { this._btnBuzaiUpdate1_BugakariOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_BugakariOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1Comment
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate1_Comment
        {
            get { return this._btnBuzaiUpdate1_Comment; }
            set { this._btnBuzaiUpdate1_Comment = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_Comment)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1KijunTanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_KijunTanka
        {
            get { return this._btnBuzaiUpdate1_KijunTanka; }
            set { this._btnBuzaiUpdate1_KijunTanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_KijunTanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1KijunTankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_KijunTankaOnOff
        {
            get { return this._btnBuzaiUpdate1_KijunTankaOnOff; }
            set { this._btnBuzaiUpdate1_KijunTankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_KijunTankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1Kikaku
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_Kikaku
        {
            get { return this._btnBuzaiUpdate1_Kikaku; }
            set { this._btnBuzaiUpdate1_Kikaku = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_Kikaku)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1KikakuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_KikakuOnOff
        {
            get { return this._btnBuzaiUpdate1_KikakuOnOff; }
            set { this._btnBuzaiUpdate1_KikakuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_KikakuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1KohiShubetsu
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_KohiShubetsu
        {
            get { return this._btnBuzaiUpdate1_KohiShubetsu; }
            set { this._btnBuzaiUpdate1_KohiShubetsu = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_KohiShubetsu)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1KohiShubetsuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_KohiShubetsuOnOff
        {
            get { return this._btnBuzaiUpdate1_KohiShubetsuOnOff; }
            set { this._btnBuzaiUpdate1_KohiShubetsuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_KohiShubetsuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1Meisho
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_Meisho
        {
            get { return this._btnBuzaiUpdate1_Meisho; }
            set { this._btnBuzaiUpdate1_Meisho = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_Meisho)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1MeishoOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_MeishoOnOff
        {
            get { return this._btnBuzaiUpdate1_MeishoOnOff; }
            set { this._btnBuzaiUpdate1_MeishoOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_MeishoOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1MeishoTekiyoCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_MeishoTekiyoCode
        {
            get { return this._btnBuzaiUpdate1_MeishoTekiyoCode; }
            set { this._btnBuzaiUpdate1_MeishoTekiyoCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_MeishoTekiyoCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1MeishoTekiyoCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_MeishoTekiyoCodeOnOff
        {
            get { return this._btnBuzaiUpdate1_MeishoTekiyoCodeOnOff; }
            set { this._btnBuzaiUpdate1_MeishoTekiyoCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_MeishoTekiyoCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1Tani
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_Tani
        {
            get { return this._btnBuzaiUpdate1_Tani; }
            set { this._btnBuzaiUpdate1_Tani = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_Tani)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1TaniOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_TaniOnOff
        {
            get { return this._btnBuzaiUpdate1_TaniOnOff; }
            set { this._btnBuzaiUpdate1_TaniOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_TaniOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1Tanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_Tanka
        {
            get { return this._btnBuzaiUpdate1_Tanka; }
            set { this._btnBuzaiUpdate1_Tanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_Tanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1TankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_TankaOnOff
        {
            get { return this._btnBuzaiUpdate1_TankaOnOff; }
            set { this._btnBuzaiUpdate1_TankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_TankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1TeiKakeritsuCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_TeiKakeritsuCode
        {
            get { return this._btnBuzaiUpdate1_TeiKakeritsuCode; }
            set { this._btnBuzaiUpdate1_TeiKakeritsuCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_TeiKakeritsuCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1TeiKakeritsuCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_TeiKakeritsuCodeOnOff
        {
            get { return this._btnBuzaiUpdate1_TeiKakeritsuCodeOnOff; }
            set { this._btnBuzaiUpdate1_TeiKakeritsuCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_TeiKakeritsuCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1Teika
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_Teika
        {
            get { return this._btnBuzaiUpdate1_Teika; }
            set { this._btnBuzaiUpdate1_Teika = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_Teika)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate1TeikaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate1_TeikaOnOff
        {
            get { return this._btnBuzaiUpdate1_TeikaOnOff; }
            set { this._btnBuzaiUpdate1_TeikaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate1_TeikaOnOff)); }
        }

        /// <summary>
        /// Btn部材Update2
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate2
        {
            get { return this._btnBuzaiUpdate2; }
            set { this._btnBuzaiUpdate2 = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2Bugakari
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_Bugakari
        {
            get { return this._btnBuzaiUpdate2_Bugakari; }
            set { this._btnBuzaiUpdate2_Bugakari = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_Bugakari)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2BugakariOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_BugakariOnOff
        {
            get { return this._btnBuzaiUpdate2_BugakariOnOff; }
            set { this._btnBuzaiUpdate2_BugakariOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_BugakariOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2Comment
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate2_Comment
        {
            get { return this._btnBuzaiUpdate2_Comment; }
            set { this._btnBuzaiUpdate2_Comment = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_Comment)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2KijunTanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_KijunTanka
        {
            get { return this._btnBuzaiUpdate2_KijunTanka; }
            set { this._btnBuzaiUpdate2_KijunTanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_KijunTanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2KijunTankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_KijunTankaOnOff
        {
            get { return this._btnBuzaiUpdate2_KijunTankaOnOff; }
            set { this._btnBuzaiUpdate2_KijunTankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_KijunTankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2Kikaku
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_Kikaku
        {
            get { return this._btnBuzaiUpdate2_Kikaku; }
            set { this._btnBuzaiUpdate2_Kikaku = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_Kikaku)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2KikakuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_KikakuOnOff
        {
            get { return this._btnBuzaiUpdate2_KikakuOnOff; }
            set { this._btnBuzaiUpdate2_KikakuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_KikakuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2KohiShubetsu
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_KohiShubetsu
        {
            get { return this._btnBuzaiUpdate2_KohiShubetsu; }
            set { this._btnBuzaiUpdate2_KohiShubetsu = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_KohiShubetsu)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2KohiShubetsuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_KohiShubetsuOnOff
        {
            get { return this._btnBuzaiUpdate2_KohiShubetsuOnOff; }
            set { this._btnBuzaiUpdate2_KohiShubetsuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_KohiShubetsuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2Meisho
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_Meisho
        {
            get { return this._btnBuzaiUpdate2_Meisho; }
            set { this._btnBuzaiUpdate2_Meisho = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_Meisho)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2MeishoOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_MeishoOnOff
        {
            get { return this._btnBuzaiUpdate2_MeishoOnOff; }
            set { this._btnBuzaiUpdate2_MeishoOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_MeishoOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2MeishoTekiyoCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_MeishoTekiyoCode
        {
            get { return this._btnBuzaiUpdate2_MeishoTekiyoCode; }
            set { this._btnBuzaiUpdate2_MeishoTekiyoCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_MeishoTekiyoCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2MeishoTekiyoCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_MeishoTekiyoCodeOnOff
        {
            get { return this._btnBuzaiUpdate2_MeishoTekiyoCodeOnOff; }
            set { this._btnBuzaiUpdate2_MeishoTekiyoCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_MeishoTekiyoCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2Tani
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_Tani
        {
            get { return this._btnBuzaiUpdate2_Tani; }
            set { this._btnBuzaiUpdate2_Tani = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_Tani)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2TaniOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_TaniOnOff
        {
            get { return this._btnBuzaiUpdate2_TaniOnOff; }
            set { this._btnBuzaiUpdate2_TaniOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_TaniOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2Tanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_Tanka
        {
            get { return this._btnBuzaiUpdate2_Tanka; }
            set { this._btnBuzaiUpdate2_Tanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_Tanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2TankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_TankaOnOff
        {
            get { return this._btnBuzaiUpdate2_TankaOnOff; }
            set { this._btnBuzaiUpdate2_TankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_TankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2TeiKakeritsuCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_TeiKakeritsuCode
        {
            get { return this._btnBuzaiUpdate2_TeiKakeritsuCode; }
            set { this._btnBuzaiUpdate2_TeiKakeritsuCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_TeiKakeritsuCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2TeiKakeritsuCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_TeiKakeritsuCodeOnOff
        {
            get { return this._btnBuzaiUpdate2_TeiKakeritsuCodeOnOff; }
            set { this._btnBuzaiUpdate2_TeiKakeritsuCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_TeiKakeritsuCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2Teika
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_Teika
        {
            get { return this._btnBuzaiUpdate2_Teika; }
            set { this._btnBuzaiUpdate2_Teika = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_Teika)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate2TeikaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate2_TeikaOnOff
        {
            get { return this._btnBuzaiUpdate2_TeikaOnOff; }
            set { this._btnBuzaiUpdate2_TeikaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate2_TeikaOnOff)); }
        }

        /// <summary>
        /// Btn部材Update3
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate3
        {
            get { return this._btnBuzaiUpdate3; }
            set { this._btnBuzaiUpdate3 = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3Bugakari
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_Bugakari
        {
            get { return this._btnBuzaiUpdate3_Bugakari; }
            set { this._btnBuzaiUpdate3_Bugakari = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_Bugakari)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3BugakariOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_BugakariOnOff
        {
            get { return this._btnBuzaiUpdate3_BugakariOnOff; }
            set { this._btnBuzaiUpdate3_BugakariOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_BugakariOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3Comment
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate3_Comment
        {
            get { return this._btnBuzaiUpdate3_Comment; }
            set { this._btnBuzaiUpdate3_Comment = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_Comment)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3KijunTanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_KijunTanka
        {
            get { return this._btnBuzaiUpdate3_KijunTanka; }
            set { this._btnBuzaiUpdate3_KijunTanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_KijunTanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3KijunTankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_KijunTankaOnOff
        {
            get { return this._btnBuzaiUpdate3_KijunTankaOnOff; }
            set { this._btnBuzaiUpdate3_KijunTankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_KijunTankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3Kikaku
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_Kikaku
        {
            get { return this._btnBuzaiUpdate3_Kikaku; }
            set { this._btnBuzaiUpdate3_Kikaku = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_Kikaku)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3KikakuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_KikakuOnOff
        {
            get { return this._btnBuzaiUpdate3_KikakuOnOff; }
            set { this._btnBuzaiUpdate3_KikakuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_KikakuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3KohiShubetsu
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_KohiShubetsu
        {
            get { return this._btnBuzaiUpdate3_KohiShubetsu; }
            set { this._btnBuzaiUpdate3_KohiShubetsu = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_KohiShubetsu)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3KohiShubetsuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_KohiShubetsuOnOff
        {
            get { return this._btnBuzaiUpdate3_KohiShubetsuOnOff; }
            set { this._btnBuzaiUpdate3_KohiShubetsuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_KohiShubetsuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3Meisho
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_Meisho
        {
            get { return this._btnBuzaiUpdate3_Meisho; }
            set { this._btnBuzaiUpdate3_Meisho = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_Meisho)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3MeishoOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_MeishoOnOff
        {
            get { return this._btnBuzaiUpdate3_MeishoOnOff; }
            set { this._btnBuzaiUpdate3_MeishoOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_MeishoOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3MeishoTekiyoCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_MeishoTekiyoCode
        {
            get { return this._btnBuzaiUpdate3_MeishoTekiyoCode; }
            set { this._btnBuzaiUpdate3_MeishoTekiyoCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_MeishoTekiyoCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3MeishoTekiyoCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_MeishoTekiyoCodeOnOff
        {
            get { return this._btnBuzaiUpdate3_MeishoTekiyoCodeOnOff; }
            set { this._btnBuzaiUpdate3_MeishoTekiyoCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_MeishoTekiyoCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3Tani
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_Tani
        {
            get { return this._btnBuzaiUpdate3_Tani; }
            set { this._btnBuzaiUpdate3_Tani = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_Tani)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3TaniOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_TaniOnOff
        {
            get { return this._btnBuzaiUpdate3_TaniOnOff; }
            set { this._btnBuzaiUpdate3_TaniOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_TaniOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3Tanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_Tanka
        {
            get { return this._btnBuzaiUpdate3_Tanka; }
            set { this._btnBuzaiUpdate3_Tanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_Tanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3TankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_TankaOnOff
        {
            get { return this._btnBuzaiUpdate3_TankaOnOff; }
            set { this._btnBuzaiUpdate3_TankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_TankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3TeiKakeritsuCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_TeiKakeritsuCode
        {
            get { return this._btnBuzaiUpdate3_TeiKakeritsuCode; }
            set { this._btnBuzaiUpdate3_TeiKakeritsuCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_TeiKakeritsuCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3TeiKakeritsuCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_TeiKakeritsuCodeOnOff
        {
            get { return this._btnBuzaiUpdate3_TeiKakeritsuCodeOnOff; }
            set { this._btnBuzaiUpdate3_TeiKakeritsuCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_TeiKakeritsuCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3Teika
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_Teika
        {
            get { return this._btnBuzaiUpdate3_Teika; }
            set { this._btnBuzaiUpdate3_Teika = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_Teika)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate3TeikaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate3_TeikaOnOff
        {
            get { return this._btnBuzaiUpdate3_TeikaOnOff; }
            set { this._btnBuzaiUpdate3_TeikaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate3_TeikaOnOff)); }
        }

        /// <summary>
        /// Btn部材Update4
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate4
        {
            get { return this._btnBuzaiUpdate4; }
            set { this._btnBuzaiUpdate4 = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4Bugakari
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_Bugakari
        {
            get { return this._btnBuzaiUpdate4_Bugakari; }
            set { this._btnBuzaiUpdate4_Bugakari = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_Bugakari)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4BugakariOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_BugakariOnOff
        {
            get { return this._btnBuzaiUpdate4_BugakariOnOff; }
            set { this._btnBuzaiUpdate4_BugakariOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_BugakariOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4Comment
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate4_Comment
        {
            get { return this._btnBuzaiUpdate4_Comment; }
            set { this._btnBuzaiUpdate4_Comment = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_Comment)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4KijunTanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_KijunTanka
        {
            get { return this._btnBuzaiUpdate4_KijunTanka; }
            set { this._btnBuzaiUpdate4_KijunTanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_KijunTanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4KijunTankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_KijunTankaOnOff
        {
            get { return this._btnBuzaiUpdate4_KijunTankaOnOff; }
            set { this._btnBuzaiUpdate4_KijunTankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_KijunTankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4Kikaku
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_Kikaku
        {
            get { return this._btnBuzaiUpdate4_Kikaku; }
            set { this._btnBuzaiUpdate4_Kikaku = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_Kikaku)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4KikakuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_KikakuOnOff
        {
            get { return this._btnBuzaiUpdate4_KikakuOnOff; }
            set { this._btnBuzaiUpdate4_KikakuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_KikakuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4KohiShubetsu
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_KohiShubetsu
        {
            get { return this._btnBuzaiUpdate4_KohiShubetsu; }
            set { this._btnBuzaiUpdate4_KohiShubetsu = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_KohiShubetsu)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4KohiShubetsuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_KohiShubetsuOnOff
        {
            get { return this._btnBuzaiUpdate4_KohiShubetsuOnOff; }
            set { this._btnBuzaiUpdate4_KohiShubetsuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_KohiShubetsuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4Meisho
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_Meisho
        {
            get { return this._btnBuzaiUpdate4_Meisho; }
            set { this._btnBuzaiUpdate4_Meisho = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_Meisho)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4MeishoOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_MeishoOnOff
        {
            get { return this._btnBuzaiUpdate4_MeishoOnOff; }
            set { this._btnBuzaiUpdate4_MeishoOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_MeishoOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4MeishoTekiyoCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_MeishoTekiyoCode
        {
            get { return this._btnBuzaiUpdate4_MeishoTekiyoCode; }
            set { this._btnBuzaiUpdate4_MeishoTekiyoCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_MeishoTekiyoCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4MeishoTekiyoCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_MeishoTekiyoCodeOnOff
        {
            get { return this._btnBuzaiUpdate4_MeishoTekiyoCodeOnOff; }
            set { this._btnBuzaiUpdate4_MeishoTekiyoCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_MeishoTekiyoCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4Tani
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_Tani
        {
            get { return this._btnBuzaiUpdate4_Tani; }
            set { this._btnBuzaiUpdate4_Tani = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_Tani)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4TaniOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_TaniOnOff
        {
            get { return this._btnBuzaiUpdate4_TaniOnOff; }
            set { this._btnBuzaiUpdate4_TaniOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_TaniOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4Tanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_Tanka
        {
            get { return this._btnBuzaiUpdate4_Tanka; }
            set { this._btnBuzaiUpdate4_Tanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_Tanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4TankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_TankaOnOff
        {
            get { return this._btnBuzaiUpdate4_TankaOnOff; }
            set { this._btnBuzaiUpdate4_TankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_TankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4TeiKakeritsuCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_TeiKakeritsuCode
        {
            get { return this._btnBuzaiUpdate4_TeiKakeritsuCode; }
            set { this._btnBuzaiUpdate4_TeiKakeritsuCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_TeiKakeritsuCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4TeiKakeritsuCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_TeiKakeritsuCodeOnOff
        {
            get { return this._btnBuzaiUpdate4_TeiKakeritsuCodeOnOff; }
            set { this._btnBuzaiUpdate4_TeiKakeritsuCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_TeiKakeritsuCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4Teika
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_Teika
        {
            get { return this._btnBuzaiUpdate4_Teika; }
            set { this._btnBuzaiUpdate4_Teika = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_Teika)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate4TeikaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate4_TeikaOnOff
        {
            get { return this._btnBuzaiUpdate4_TeikaOnOff; }
            set { this._btnBuzaiUpdate4_TeikaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate4_TeikaOnOff)); }
        }

        /// <summary>
        /// Btn部材Update5
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate5
        {
            get { return this._btnBuzaiUpdate5; }
            set { this._btnBuzaiUpdate5 = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5Bugakari
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_Bugakari
        {
            get { return this._btnBuzaiUpdate5_Bugakari; }
            set { this._btnBuzaiUpdate5_Bugakari = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_Bugakari)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5BugakariOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_BugakariOnOff
        {
            get { return this._btnBuzaiUpdate5_BugakariOnOff; }
            set { this._btnBuzaiUpdate5_BugakariOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_BugakariOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5Comment
        /// </summary>
        [DataMember]
        public string BtnBuzaiUpdate5_Comment
        {
            get { return this._btnBuzaiUpdate5_Comment; }
            set { this._btnBuzaiUpdate5_Comment = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_Comment)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5KijunTanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_KijunTanka
        {
            get { return this._btnBuzaiUpdate5_KijunTanka; }
            set { this._btnBuzaiUpdate5_KijunTanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_KijunTanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5KijunTankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_KijunTankaOnOff
        {
            get { return this._btnBuzaiUpdate5_KijunTankaOnOff; }
            set { this._btnBuzaiUpdate5_KijunTankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_KijunTankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5Kikaku
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_Kikaku
        {
            get { return this._btnBuzaiUpdate5_Kikaku; }
            set { this._btnBuzaiUpdate5_Kikaku = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_Kikaku)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5KikakuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_KikakuOnOff
        {
            get { return this._btnBuzaiUpdate5_KikakuOnOff; }
            set { this._btnBuzaiUpdate5_KikakuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_KikakuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5KohiShubetsu
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_KohiShubetsu
        {
            get { return this._btnBuzaiUpdate5_KohiShubetsu; }
            set { this._btnBuzaiUpdate5_KohiShubetsu = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_KohiShubetsu)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5KohiShubetsuOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_KohiShubetsuOnOff
        {
            get { return this._btnBuzaiUpdate5_KohiShubetsuOnOff; }
            set { this._btnBuzaiUpdate5_KohiShubetsuOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_KohiShubetsuOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5Meisho
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_Meisho
        {
            get { return this._btnBuzaiUpdate5_Meisho; }
            set { this._btnBuzaiUpdate5_Meisho = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_Meisho)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5MeishoOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_MeishoOnOff
        {
            get { return this._btnBuzaiUpdate5_MeishoOnOff; }
            set { this._btnBuzaiUpdate5_MeishoOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_MeishoOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5MeishoTekiyoCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_MeishoTekiyoCode
        {
            get { return this._btnBuzaiUpdate5_MeishoTekiyoCode; }
            set { this._btnBuzaiUpdate5_MeishoTekiyoCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_MeishoTekiyoCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5MeishoTekiyoCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_MeishoTekiyoCodeOnOff
        {
            get { return this._btnBuzaiUpdate5_MeishoTekiyoCodeOnOff; }
            set { this._btnBuzaiUpdate5_MeishoTekiyoCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_MeishoTekiyoCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5Tani
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_Tani
        {
            get { return this._btnBuzaiUpdate5_Tani; }
            set { this._btnBuzaiUpdate5_Tani = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_Tani)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5TaniOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_TaniOnOff
        {
            get { return this._btnBuzaiUpdate5_TaniOnOff; }
            set { this._btnBuzaiUpdate5_TaniOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_TaniOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5Tanka
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_Tanka
        {
            get { return this._btnBuzaiUpdate5_Tanka; }
            set { this._btnBuzaiUpdate5_Tanka = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_Tanka)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5TankaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_TankaOnOff
        {
            get { return this._btnBuzaiUpdate5_TankaOnOff; }
            set { this._btnBuzaiUpdate5_TankaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_TankaOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5TeiKakeritsuCode
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_TeiKakeritsuCode
        {
            get { return this._btnBuzaiUpdate5_TeiKakeritsuCode; }
            set { this._btnBuzaiUpdate5_TeiKakeritsuCode = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_TeiKakeritsuCode)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5TeiKakeritsuCodeOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_TeiKakeritsuCodeOnOff
        {
            get { return this._btnBuzaiUpdate5_TeiKakeritsuCodeOnOff; }
            set { this._btnBuzaiUpdate5_TeiKakeritsuCodeOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_TeiKakeritsuCodeOnOff)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5Teika
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_Teika
        {
            get { return this._btnBuzaiUpdate5_Teika; }
            set { this._btnBuzaiUpdate5_Teika = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_Teika)); }
        }

        /// <summary>
        /// BtnBuzaiUpdate5TeikaOnOff
        /// </summary>
        [DataMember]
        public int BtnBuzaiUpdate5_TeikaOnOff
        {
            get { return this._btnBuzaiUpdate5_TeikaOnOff; }
            set { this._btnBuzaiUpdate5_TeikaOnOff = value; this.OnPropertyChanged(nameof(BtnBuzaiUpdate5_TeikaOnOff)); }
        }

        /// <summary>
        /// BtnChangeShosuIkatsu
        /// </summary>
        [DataMember]
        public string BtnChangeShosuIkatsu
        {
            get { return this._btnChangeShosuIkatsu; }
            set { this._btnChangeShosuIkatsu = value; this.OnPropertyChanged(nameof(BtnChangeShosuIkatsu)); }
        }

        /// <summary>
        /// BtnCharacterRecognitionReapplication
        /// </summary>
        [DataMember]
        public string BtnCharacterRecognitionReapplication
        {
            get { return this._btnCharacterRecognitionReapplication; }
            set { this._btnCharacterRecognitionReapplication = value; this.OnPropertyChanged(nameof(BtnCharacterRecognitionReapplication)); }
        }

        /// <summary>
        /// BtnCheck
        /// </summary>
        [DataMember]
        public string BtnCheck
        {
            get { return this._btnCheck; }
            set { this._btnCheck = value; this.OnPropertyChanged(nameof(BtnCheck)); }
        }

        /// <summary>
        /// BtnCheck数量
        /// </summary>
        [DataMember]
        public string BtnCheckSuryo
        {
            get { return this._btnCheckSuryo; }
            set { this._btnCheckSuryo = value; this.OnPropertyChanged(nameof(BtnCheckSuryo)); }
        }

        /// <summary>
        /// BtnCheck単価
        /// </summary>
        [DataMember]
        public string BtnCheckTanka
        {
            get { return this._btnCheckTanka; }
            set { this._btnCheckTanka = value; this.OnPropertyChanged(nameof(BtnCheckTanka)); }
        }

        /// <summary>
        /// BtnClear
        /// </summary>
        [DataMember]
        public string BtnClear
        {
            get { return this._btnClear; }
            set { this._btnClear = value; this.OnPropertyChanged(nameof(BtnClear)); }
        }

        /// <summary>
        /// BtnClearAll
        /// </summary>
        [DataMember]
        public string BtnClearAll
        {
            get { return this._btnClearAll; }
            set { this._btnClearAll = value; this.OnPropertyChanged(nameof(BtnClearAll)); }
        }

        /// <summary>
        /// BtnClearColor
        /// </summary>
        [DataMember]
        public string BtnClearColor
        {
            get { return this._btnClearColor; }
            set { this._btnClearColor = value; this.OnPropertyChanged(nameof(BtnClearColor)); }
        }

        /// <summary>
        /// BtnClearFormula
        /// </summary>
        [DataMember]
        public string BtnClearFormula
        {
            get { return this._btnClearFormula; }
            set { this._btnClearFormula = value; this.OnPropertyChanged(nameof(BtnClearFormula)); }
        }

        /// <summary>
        /// BtnClearMototei
        /// </summary>
        [DataMember]
        public string BtnClearMototei
        {
            get { return this._btnClearMototei; }
            set { this._btnClearMototei = value; this.OnPropertyChanged(nameof(BtnClearMototei)); }
        }

        /// <summary>
        /// BtnClearTakeErr
        /// </summary>
        [DataMember]
        public string BtnClearTakeErr
        {
            get { return this._btnClearTakeErr; }
            set { this._btnClearTakeErr = value; this.OnPropertyChanged(nameof(BtnClearTakeErr)); }
        }

        /// <summary>
        /// BtnClearTakeNormal
        /// </summary>
        [DataMember]
        public string BtnClearTakeNormal
        {
            get { return this._btnClearTakeNormal; }
            set { this._btnClearTakeNormal = value; this.OnPropertyChanged(nameof(BtnClearTakeNormal)); }
        }

        /// <summary>
        /// BtnClose
        /// </summary>
        [DataMember]
        public string BtnClose
        {
            get { return this._btnClose; }
            set { this._btnClose = value; this.OnPropertyChanged(nameof(BtnClose)); }
        }

        /// <summary>
        /// Btnコード集計物件作成
        /// </summary>
        [DataMember]
        public string BtnCodeShukeiBukenSakusei
        {
            get { return this._btnCodeShukeiBukenSakusei; }
            set { this._btnCodeShukeiBukenSakusei = value; this.OnPropertyChanged(nameof(BtnCodeShukeiBukenSakusei)); }
        }

        /// <summary>
        /// BtnConsumptionTax
        /// </summary>
        [DataMember]
        public string BtnConsumptionTax
        {
            get { return this._btnConsumptionTax; }
            set { this._btnConsumptionTax = value; this.OnPropertyChanged(nameof(BtnConsumptionTax)); }
        }

        /// <summary>
        /// BtnConv名称規格
        /// </summary>
        [DataMember]
        public string BtnConvMeishoKikaku
        {
            get { return this._btnConvMeishoKikaku; }
            set { this._btnConvMeishoKikaku = value; this.OnPropertyChanged(nameof(BtnConvMeishoKikaku)); }
        }

        /// <summary>
        /// BtnConvMinus
        /// </summary>
        [DataMember]
        public string BtnConvMinus
        {
            get { return this._btnConvMinus; }
            set { this._btnConvMinus = value; this.OnPropertyChanged(nameof(BtnConvMinus)); }
        }

        /// <summary>
        /// BtnConvStringTo20
        /// </summary>
        [DataMember]
        public string BtnConvStringTo20
        {
            get { return this._btnConvStringTo20; }
            set { this._btnConvStringTo20 = value; this.OnPropertyChanged(nameof(BtnConvStringTo20)); }
        }

        /// <summary>
        /// BtnConvStringTo32
        /// </summary>
        [DataMember]
        public string BtnConvStringTo32
        {
            get { return this._btnConvStringTo32; }
            set { this._btnConvStringTo32 = value; this.OnPropertyChanged(nameof(BtnConvStringTo32)); }
        }

        /// <summary>
        /// BtnCopy
        /// </summary>
        [DataMember]
        public string BtnCopy
        {
            get { return this._btnCopy; }
            set { this._btnCopy = value; this.OnPropertyChanged(nameof(BtnCopy)); }
        }

        /// <summary>
        /// BtnCopyMototei
        /// </summary>
        [DataMember]
        public string BtnCopyMototei
        {
            get { return this._btnCopyMototei; }
            set { this._btnCopyMototei = value; this.OnPropertyChanged(nameof(BtnCopyMototei)); }
        }

        /// <summary>
        /// BtnCopyMototeiFromKakutei
        /// </summary>
        [DataMember]
        public string BtnCopyMototei_FromKakutei
        {
            get { return this._btnCopyMototei_FromKakutei; }
            set { this._btnCopyMototei_FromKakutei = value; this.OnPropertyChanged(nameof(BtnCopyMototei_FromKakutei)); }
        }

        /// <summary>
        /// BtnCopyMototeiFromSagyo1
        /// </summary>
        [DataMember]
        public string BtnCopyMototei_FromSagyo1
        {
            get { return this._btnCopyMototei_FromSagyo1; }
            set { this._btnCopyMototei_FromSagyo1 = value; this.OnPropertyChanged(nameof(BtnCopyMototei_FromSagyo1)); }
        }

        /// <summary>
        /// BtnCopyMototeiSpcToSpc
        /// </summary>
        [DataMember]
        public string BtnCopyMototei_SpcToSpc
        {
            get { return this._btnCopyMototei_SpcToSpc; }
            set { this._btnCopyMototei_SpcToSpc = value; this.OnPropertyChanged(nameof(BtnCopyMototei_SpcToSpc)); }
        }

        /// <summary>
        /// BtnCopyMototeiToSagyo2
        /// </summary>
        [DataMember]
        public string BtnCopyMototei_ToSagyo2
        {
            get { return this._btnCopyMototei_ToSagyo2; }
            set { this._btnCopyMototei_ToSagyo2 = value; this.OnPropertyChanged(nameof(BtnCopyMototei_ToSagyo2)); }
        }

        /// <summary>
        /// BtnCopyMototeiZennomexCS
        /// </summary>
        [DataMember]
        public string BtnCopyMototei_Zennomex_CS
        {
            get { return this._btnCopyMototei_Zennomex_CS; }
            set { this._btnCopyMototei_Zennomex_CS = value; this.OnPropertyChanged(nameof(BtnCopyMototei_Zennomex_CS)); }
        }

        /// <summary>
        /// BtnCopy単位Bikou
        /// </summary>
        [DataMember]
        public string BtnCopyTaniBikou
        {
            get { return this._btnCopyTaniBikou; }
            set { this._btnCopyTaniBikou = value; this.OnPropertyChanged(nameof(BtnCopyTaniBikou)); }
        }

        /// <summary>
        /// BtnCreate表紙
        /// </summary>
        [DataMember]
        public string BtnCreateHyoshi
        {
            get { return this._btnCreateHyoshi; }
            set { this._btnCreateHyoshi = value; this.OnPropertyChanged(nameof(BtnCreateHyoshi)); }
        }

        /// <summary>
        /// BtnCreateIshikimono
        /// </summary>
        [DataMember]
        public string BtnCreateIshikimono
        {
            get { return this._btnCreateIshikimono; }
            set { this._btnCreateIshikimono = value; this.OnPropertyChanged(nameof(BtnCreateIshikimono)); }
        }

        /// <summary>
        /// BtnCreateIshikimonoexe
        /// </summary>
        [DataMember]
        public string BtnCreateIshikimonoexe
        {
            get { return this._btnCreateIshikimonoexe; }
            set { this._btnCreateIshikimonoexe = value; this.OnPropertyChanged(nameof(BtnCreateIshikimonoexe)); }
        }

        /// <summary>
        /// BtnCut
        /// </summary>
        [DataMember]
        public string BtnCut
        {
            get { return this._btnCut; }
            set { this._btnCut = value; this.OnPropertyChanged(nameof(BtnCut)); }
        }

        /// <summary>
        /// BtnCutSpace
        /// </summary>
        [DataMember]
        public string BtnCutSpace
        {
            get { return this._btnCutSpace; }
            set { this._btnCutSpace = value; this.OnPropertyChanged(nameof(BtnCutSpace)); }
        }

        /// <summary>
        /// BtnDataCheck
        /// </summary>
        [DataMember]
        public string BtnDataCheck
        {
            get { return this._btnDataCheck; }
            set { this._btnDataCheck = value; this.OnPropertyChanged(nameof(BtnDataCheck)); }
        }

        /// <summary>
        /// BtnDataExportBcs
        /// </summary>
        [DataMember]
        public string BtnDataExportBcs
        {
            get { return this._btnDataExportBcs; }
            set { this._btnDataExportBcs = value; this.OnPropertyChanged(nameof(BtnDataExportBcs)); }
        }

        /// <summary>
        /// BtnDataExportCompass
        /// </summary>
        [DataMember]
        public string BtnDataExportCompass
        {
            get { return this._btnDataExportCompass; }
            set { this._btnDataExportCompass = value; this.OnPropertyChanged(nameof(BtnDataExportCompass)); }
        }

        /// <summary>
        /// BtnDataExportCompassCsv
        /// </summary>
        [DataMember]
        public string BtnDataExportCompassCsv
        {
            get { return this._btnDataExportCompassCsv; }
            set { this._btnDataExportCompassCsv = value; this.OnPropertyChanged(nameof(BtnDataExportCompassCsv)); }
        }

        /// <summary>
        /// BtnDataExportExcel
        /// </summary>
        [DataMember]
        public string BtnDataExportExcel
        {
            get { return this._btnDataExportExcel; }
            set { this._btnDataExportExcel = value; this.OnPropertyChanged(nameof(BtnDataExportExcel)); }
        }

        /// <summary>
        /// BtnDataExportGACCI
        /// </summary>
        [DataMember]
        public string BtnDataExportGACCI
        {
            get { return this._btnDataExportGACCI; }
            set { this._btnDataExportGACCI = value; this.OnPropertyChanged(nameof(BtnDataExportGACCI)); }
        }

        /// <summary>
        /// BtnDataExportRncp
        /// </summary>
        [DataMember]
        public string BtnDataExportRncp
        {
            get { return this._btnDataExportRncp; }
            set { this._btnDataExportRncp = value; this.OnPropertyChanged(nameof(BtnDataExportRncp)); }
        }

        /// <summary>
        /// BtnDelCommentPAll
        /// </summary>
        [DataMember]
        public string BtnDelCommentPAll
        {
            get { return this._btnDelCommentPAll; }
            set { this._btnDelCommentPAll = value; this.OnPropertyChanged(nameof(BtnDelCommentPAll)); }
        }

        /// <summary>
        /// BtnDel行
        /// </summary>
        [DataMember]
        public string BtnDelRow
        {
            get { return this._btnDelRow; }
            set { this._btnDelRow = value; this.OnPropertyChanged(nameof(BtnDelRow)); }
        }

        /// <summary>
        /// BtnDel行Child
        /// </summary>
        [DataMember]
        public string BtnDelRowChild
        {
            get { return this._btnDelRowChild; }
            set { this._btnDelRowChild = value; this.OnPropertyChanged(nameof(BtnDelRowChild)); }
        }

        /// <summary>
        /// BtnDel行Current
        /// </summary>
        [DataMember]
        public string BtnDelRowCurrent
        {
            get { return this._btnDelRowCurrent; }
            set { this._btnDelRowCurrent = value; this.OnPropertyChanged(nameof(BtnDelRowCurrent)); }
        }

        /// <summary>
        /// BtnDelShosuZero
        /// </summary>
        [DataMember]
        public string BtnDelShosuZero
        {
            get { return this._btnDelShosuZero; }
            set { this._btnDelShosuZero = value; this.OnPropertyChanged(nameof(BtnDelShosuZero)); }
        }

        /// <summary>
        /// BtnDel数量Zero
        /// </summary>
        [DataMember]
        public string BtnDelSuryoZero
        {
            get { return this._btnDelSuryoZero; }
            set { this._btnDelSuryoZero = value; this.OnPropertyChanged(nameof(BtnDelSuryoZero)); }
        }

        /// <summary>
        /// BtnDelTakeComment
        /// </summary>
        [DataMember]
        public string BtnDelTakeComment
        {
            get { return this._btnDelTakeComment; }
            set { this._btnDelTakeComment = value; this.OnPropertyChanged(nameof(BtnDelTakeComment)); }
        }

        /// <summary>
        /// BtnDel摘要
        /// </summary>
        [DataMember]
        public string BtnDelTekiyo
        {
            get { return this._btnDelTekiyo; }
            set { this._btnDelTekiyo = value; this.OnPropertyChanged(nameof(BtnDelTekiyo)); }
        }

        /// <summary>
        /// BtnDelete
        /// </summary>
        [DataMember]
        public string BtnDelete
        {
            get { return this._btnDelete; }
            set { this._btnDelete = value; this.OnPropertyChanged(nameof(BtnDelete)); }
        }

        /// <summary>
        /// BtnDetail
        /// </summary>
        [DataMember]
        public string BtnDetail
        {
            get { return this._btnDetail; }
            set { this._btnDetail = value; this.OnPropertyChanged(nameof(BtnDetail)); }
        }

        /// <summary>
        /// BtnDetailSetting
        /// </summary>
        [DataMember]
        public string BtnDetailSetting
        {
            get { return this._btnDetailSetting; }
            set { this._btnDetailSetting = value; this.OnPropertyChanged(nameof(BtnDetailSetting)); }
        }

        /// <summary>
        /// BtnEdit
        /// </summary>
        [DataMember]
        public string BtnEdit
        {
            get { return this._btnEdit; }
            set { this._btnEdit = value; this.OnPropertyChanged(nameof(BtnEdit)); }
        }

        /// <summary>
        /// BtnEliminate
        /// </summary>
        [DataMember]
        public string BtnEliminate
        {
            get { return this._btnEliminate; }
            set { this._btnEliminate = value; this.OnPropertyChanged(nameof(BtnEliminate)); }
        }

        /// <summary>
        /// BtnEntryGakushuMaster
        /// </summary>
        [DataMember]
        public string BtnEntryGakushuMaster
        {
            get { return this._btnEntryGakushuMaster; }
            set { this._btnEntryGakushuMaster = value; this.OnPropertyChanged(nameof(BtnEntryGakushuMaster)); }
        }

        /// <summary>
        /// BtnEntry単位HenkanMaster
        /// </summary>
        [DataMember]
        public string BtnEntryTaniHenkanMaster
        {
            get { return this._btnEntryTaniHenkanMaster; }
            set { this._btnEntryTaniHenkanMaster = value; this.OnPropertyChanged(nameof(BtnEntryTaniHenkanMaster)); }
        }

        /// <summary>
        /// BtnExcelReuptakeInPut
        /// </summary>
        [DataMember]
        public string BtnExcelReuptakeInPut
        {
            get { return this._btnExcelReuptakeInPut; }
            set { this._btnExcelReuptakeInPut = value; this.OnPropertyChanged(nameof(BtnExcelReuptakeInPut)); }
        }

        /// <summary>
        /// BtnExcelReuptakeOutPut
        /// </summary>
        [DataMember]
        public string BtnExcelReuptakeOutPut
        {
            get { return this._btnExcelReuptakeOutPut; }
            set { this._btnExcelReuptakeOutPut = value; this.OnPropertyChanged(nameof(BtnExcelReuptakeOutPut)); }
        }

        /// <summary>
        /// BtnExecute
        /// </summary>
        [DataMember]
        public string BtnExecute
        {
            get { return this._btnExecute; }
            set { this._btnExecute = value; this.OnPropertyChanged(nameof(BtnExecute)); }
        }

        /// <summary>
        /// BtnFaq
        /// </summary>
        [DataMember]
        public string BtnFaq
        {
            get { return this._btnFaq; }
            set { this._btnFaq = value; this.OnPropertyChanged(nameof(BtnFaq)); }
        }

        /// <summary>
        /// BtnFile
        /// </summary>
        [DataMember]
        public string BtnFile
        {
            get { return this._btnFile; }
            set { this._btnFile = value; this.OnPropertyChanged(nameof(BtnFile)); }
        }

        /// <summary>
        /// BtnFileTable
        /// </summary>
        [DataMember]
        public string BtnFileTable
        {
            get { return this._btnFileTable; }
            set { this._btnFileTable = value; this.OnPropertyChanged(nameof(BtnFileTable)); }
        }

        /// <summary>
        /// BtnFilterOnOff
        /// </summary>
        [DataMember]
        public string BtnFilterOnOff
        {
            get { return this._btnFilterOnOff; }
            set { this._btnFilterOnOff = value; this.OnPropertyChanged(nameof(BtnFilterOnOff)); }
        }

        /// <summary>
        /// BtnFixWindowFrmOnOff
        /// </summary>
        [DataMember]
        public string BtnFixWindowFrmOnOff
        {
            get { return this._btnFixWindowFrmOnOff; }
            set { this._btnFixWindowFrmOnOff = value; this.OnPropertyChanged(nameof(BtnFixWindowFrmOnOff)); }
        }

        /// <summary>
        /// BtnForwardView
        /// </summary>
        [DataMember]
        public string BtnForwardView
        {
            get { return this._btnForwardView; }
            set { this._btnForwardView = value; this.OnPropertyChanged(nameof(BtnForwardView)); }
        }

        /// <summary>
        /// BtnFusen1
        /// </summary>
        [DataMember]
        public string BtnFusen1
        {
            get { return this._btnFusen1; }
            set { this._btnFusen1 = value; this.OnPropertyChanged(nameof(BtnFusen1)); }
        }

        /// <summary>
        /// BtnFusen2
        /// </summary>
        [DataMember]
        public string BtnFusen2
        {
            get { return this._btnFusen2; }
            set { this._btnFusen2 = value; this.OnPropertyChanged(nameof(BtnFusen2)); }
        }

        /// <summary>
        /// BtnFusen名称
        /// </summary>
        [DataMember]
        public string BtnFusenMeisho
        {
            get { return this._btnFusenMeisho; }
            set { this._btnFusenMeisho = value; this.OnPropertyChanged(nameof(BtnFusenMeisho)); }
        }

        /// <summary>
        /// BtnGaibuLock
        /// </summary>
        [DataMember]
        public string BtnGaibuLock
        {
            get { return this._btnGaibuLock; }
            set { this._btnGaibuLock = value; this.OnPropertyChanged(nameof(BtnGaibuLock)); }
        }

        /// <summary>
        /// BtnGenkaiso値引IkatsuKeisan
        /// </summary>
        [DataMember]
        public string BtnGenkaisoNebikiIkatsuKeisan
        {
            get { return this._btnGenkaisoNebikiIkatsuKeisan; }
            set { this._btnGenkaisoNebikiIkatsuKeisan = value; this.OnPropertyChanged(nameof(BtnGenkaisoNebikiIkatsuKeisan)); }
        }

        /// <summary>
        /// Btn業者Clear
        /// </summary>
        [DataMember]
        public string BtnGyoshaClear
        {
            get { return this._btnGyoshaClear; }
            set { this._btnGyoshaClear = value; this.OnPropertyChanged(nameof(BtnGyoshaClear)); }
        }

        /// <summary>
        /// Btn業者MitsuHikaku
        /// </summary>
        [DataMember]
        public string BtnGyoshaMitsuHikaku
        {
            get { return this._btnGyoshaMitsuHikaku; }
            set { this._btnGyoshaMitsuHikaku = value; this.OnPropertyChanged(nameof(BtnGyoshaMitsuHikaku)); }
        }

        /// <summary>
        /// Btn業者Save
        /// </summary>
        [DataMember]
        public string BtnGyoshaSave
        {
            get { return this._btnGyoshaSave; }
            set { this._btnGyoshaSave = value; this.OnPropertyChanged(nameof(BtnGyoshaSave)); }
        }

        /// <summary>
        /// Btn業者Search
        /// </summary>
        [DataMember]
        public string BtnGyoshaSearch
        {
            get { return this._btnGyoshaSearch; }
            set { this._btnGyoshaSearch = value; this.OnPropertyChanged(nameof(BtnGyoshaSearch)); }
        }

        /// <summary>
        /// Btn業者Taisho
        /// </summary>
        [DataMember]
        public string BtnGyoshaTaisho
        {
            get { return this._btnGyoshaTaisho; }
            set { this._btnGyoshaTaisho = value; this.OnPropertyChanged(nameof(BtnGyoshaTaisho)); }
        }

        /// <summary>
        /// BtnGyoushabetsu
        /// </summary>
        [DataMember]
        public string BtnGyoushabetsu
        {
            get { return this._btnGyoushabetsu; }
            set { this._btnGyoushabetsu = value; this.OnPropertyChanged(nameof(BtnGyoushabetsu)); }
        }

        /// <summary>
        /// BtnHaijo
        /// </summary>
        [DataMember]
        public string BtnHaijo
        {
            get { return this._btnHaijo; }
            set { this._btnHaijo = value; this.OnPropertyChanged(nameof(BtnHaijo)); }
        }

        /// <summary>
        /// Btn端数調整Display
        /// </summary>
        [DataMember]
        public string BtnHasuChoseiDisplay
        {
            get { return this._btnHasuChoseiDisplay; }
            set { this._btnHasuChoseiDisplay = value; this.OnPropertyChanged(nameof(BtnHasuChoseiDisplay)); }
        }

        /// <summary>
        /// BtnHasuchosei
        /// </summary>
        [DataMember]
        public string BtnHasuchosei
        {
            get { return this._btnHasuchosei; }
            set { this._btnHasuchosei = value; this.OnPropertyChanged(nameof(BtnHasuchosei)); }
        }

        /// <summary>
        /// BtnHasuchoseiVisibility
        /// </summary>
        [DataMember]
        public Visibility BtnHasuchoseiVisibility
        {
            get { return this._btnHasuchoseiVisibility; }
            set { this._btnHasuchoseiVisibility = value; this.OnPropertyChanged(nameof(BtnHasuchoseiVisibility)); }
        }

        /// <summary>
        /// BtnHenshuOnOff
        /// </summary>
        [DataMember]
        public string BtnHenshuOnOff
        {
            get { return this._btnHenshuOnOff; }
            set { this._btnHenshuOnOff = value; this.OnPropertyChanged(nameof(BtnHenshuOnOff)); }
        }

        /// <summary>
        /// BtnHoteiFukuri
        /// </summary>
        [DataMember]
        public string BtnHoteiFukuri
        {
            get { return this._btnHoteiFukuri; }
            set { this._btnHoteiFukuri = value; this.OnPropertyChanged(nameof(BtnHoteiFukuri)); }
        }

        /// <summary>
        /// Btn表紙鑑
        /// </summary>
        [DataMember]
        public string BtnHyoshiKagami
        {
            get { return this._btnHyoshiKagami; }
            set { this._btnHyoshiKagami = value; this.OnPropertyChanged(nameof(BtnHyoshiKagami)); }
        }

        /// <summary>
        /// BtnIkatsu
        /// </summary>
        [DataMember]
        public string BtnIkatsu
        {
            get { return this._btnIkatsu; }
            set { this._btnIkatsu = value; this.OnPropertyChanged(nameof(BtnIkatsu)); }
        }

        /// <summary>
        /// BtnIkatsuClear
        /// </summary>
        [DataMember]
        public string BtnIkatsuClear
        {
            get { return this._btnIkatsuClear; }
            set { this._btnIkatsuClear = value; this.OnPropertyChanged(nameof(BtnIkatsuClear)); }
        }

        /// <summary>
        /// BtnIkatsu値引
        /// </summary>
        [DataMember]
        public string BtnIkatsuNebiki
        {
            get { return this._btnIkatsuNebiki; }
            set { this._btnIkatsuNebiki = value; this.OnPropertyChanged(nameof(BtnIkatsuNebiki)); }
        }

        /// <summary>
        /// BtnIkatsuSort
        /// </summary>
        [DataMember]
        public string BtnIkatsuSort
        {
            get { return this._btnIkatsuSort; }
            set { this._btnIkatsuSort = value; this.OnPropertyChanged(nameof(BtnIkatsuSort)); }
        }

        /// <summary>
        /// BtnIshikimono
        /// </summary>
        [DataMember]
        public string BtnIshikimono
        {
            get { return this._btnIshikimono; }
            set { this._btnIshikimono = value; this.OnPropertyChanged(nameof(BtnIshikimono)); }
        }

        /// <summary>
        /// BtnJogeAlignment
        /// </summary>
        [DataMember]
        public string BtnJogeAlignment
        {
            get { return this._btnJogeAlignment; }
            set { this._btnJogeAlignment = value; this.OnPropertyChanged(nameof(BtnJogeAlignment)); }
        }

        /// <summary>
        /// BtnJoiKaiso
        /// </summary>
        [DataMember]
        public string BtnJoiKaiso
        {
            get { return this._btnJoiKaiso; }
            set { this._btnJoiKaiso = value; this.OnPropertyChanged(nameof(BtnJoiKaiso)); }
        }

        /// <summary>
        /// BtnJoken
        /// </summary>
        [DataMember]
        public string BtnJoken
        {
            get { return this._btnJoken; }
            set { this._btnJoken = value; this.OnPropertyChanged(nameof(BtnJoken)); }
        }

        /// <summary>
        /// BtnKaiKaiso
        /// </summary>
        [DataMember]
        public string BtnKaiKaiso
        {
            get { return this._btnKaiKaiso; }
            set { this._btnKaiKaiso = value; this.OnPropertyChanged(nameof(BtnKaiKaiso)); }
        }

        /// <summary>
        /// BtnKaiPageLine
        /// </summary>
        [DataMember]
        public string BtnKaiPageLine
        {
            get { return this._btnKaiPageLine; }
            set { this._btnKaiPageLine = value; this.OnPropertyChanged(nameof(BtnKaiPageLine)); }
        }

        /// <summary>
        /// BtnKaisoIdoDown
        /// </summary>
        [DataMember]
        public string BtnKaisoIdoDown
        {
            get { return this._btnKaisoIdoDown; }
            set { this._btnKaisoIdoDown = value; this.OnPropertyChanged(nameof(BtnKaisoIdoDown)); }
        }

        /// <summary>
        /// BtnKaisoIdoUp
        /// </summary>
        [DataMember]
        public string BtnKaisoIdoUp
        {
            get { return this._btnKaisoIdoUp; }
            set { this._btnKaisoIdoUp = value; this.OnPropertyChanged(nameof(BtnKaisoIdoUp)); }
        }

        /// <summary>
        /// Btn掛率Henshu
        /// </summary>
        [DataMember]
        public string BtnKakeritsuHenshu
        {
            get { return this._btnKakeritsuHenshu; }
            set { this._btnKakeritsuHenshu = value; this.OnPropertyChanged(nameof(BtnKakeritsuHenshu)); }
        }

        /// <summary>
        /// Btn科目選択
        /// </summary>
        [DataMember]
        public string BtnKamokuSentaku
        {
            get { return this._btnKamokuSentaku; }
            set { this._btnKamokuSentaku = value; this.OnPropertyChanged(nameof(BtnKamokuSentaku)); }
        }

        /// <summary>
        /// BtnKamokubetsu
        /// </summary>
        [DataMember]
        public string BtnKamokubetsu
        {
            get { return this._btnKamokubetsu; }
            set { this._btnKamokubetsu = value; this.OnPropertyChanged(nameof(BtnKamokubetsu)); }
        }

        /// <summary>
        /// BtnキーSosa
        /// </summary>
        [DataMember]
        public string BtnKeySosa
        {
            get { return this._btnKeySosa; }
            set { this._btnKeySosa = value; this.OnPropertyChanged(nameof(BtnKeySosa)); }
        }

        /// <summary>
        /// BtnKigoAiu
        /// </summary>
        [DataMember]
        public string BtnKigoAiu
        {
            get { return this._btnKigoAiu; }
            set { this._btnKigoAiu = value; this.OnPropertyChanged(nameof(BtnKigoAiu)); }
        }

        /// <summary>
        /// BtnKigoFullNum
        /// </summary>
        [DataMember]
        public string BtnKigoFullNum
        {
            get { return this._btnKigoFullNum; }
            set { this._btnKigoFullNum = value; this.OnPropertyChanged(nameof(BtnKigoFullNum)); }
        }

        /// <summary>
        /// BtnKigoHalfNum
        /// </summary>
        [DataMember]
        public string BtnKigoHalfNum
        {
            get { return this._btnKigoHalfNum; }
            set { this._btnKigoHalfNum = value; this.OnPropertyChanged(nameof(BtnKigoHalfNum)); }
        }

        /// <summary>
        /// BtnKigoIroha
        /// </summary>
        [DataMember]
        public string BtnKigoIroha
        {
            get { return this._btnKigoIroha; }
            set { this._btnKigoIroha = value; this.OnPropertyChanged(nameof(BtnKigoIroha)); }
        }

        /// <summary>
        /// BtnKigoLower
        /// </summary>
        [DataMember]
        public string BtnKigoLower
        {
            get { return this._btnKigoLower; }
            set { this._btnKigoLower = value; this.OnPropertyChanged(nameof(BtnKigoLower)); }
        }

        /// <summary>
        /// BtnKigoRomeNum
        /// </summary>
        [DataMember]
        public string BtnKigoRomeNum
        {
            get { return this._btnKigoRomeNum; }
            set { this._btnKigoRomeNum = value; this.OnPropertyChanged(nameof(BtnKigoRomeNum)); }
        }

        /// <summary>
        /// BtnKigoUpper
        /// </summary>
        [DataMember]
        public string BtnKigoUpper
        {
            get { return this._btnKigoUpper; }
            set { this._btnKigoUpper = value; this.OnPropertyChanged(nameof(BtnKigoUpper)); }
        }

        /// <summary>
        /// BtnKoumoku設定Menu
        /// </summary>
        [DataMember]
        public string BtnKoumokuSeteiMenu
        {
            get { return this._btnKoumokuSeteiMenu; }
            set { this._btnKoumokuSeteiMenu = value; this.OnPropertyChanged(nameof(BtnKoumokuSeteiMenu)); }
        }

        /// <summary>
        /// BtnKyocho
        /// </summary>
        [DataMember]
        public string BtnKyocho
        {
            get { return this._btnKyocho; }
            set { this._btnKyocho = value; this.OnPropertyChanged(nameof(BtnKyocho)); }
        }

        /// <summary>
        /// BtnKyoryokugaishaHikakuScreen
        /// </summary>
        [DataMember]
        public string BtnKyoryokugaishaHikakuScreen
        {
            get { return this._btnKyoryokugaishaHikakuScreen; }
            set { this._btnKyoryokugaishaHikakuScreen = value; this.OnPropertyChanged(nameof(BtnKyoryokugaishaHikakuScreen)); }
        }

        /// <summary>
        /// BtnKyoryokugaishaHikakuScreendenki
        /// </summary>
        [DataMember]
        public string BtnKyoryokugaishaHikakuScreen_denki
        {
            get { return this._btnKyoryokugaishaHikakuScreen_denki; }
            set { this._btnKyoryokugaishaHikakuScreen_denki = value; this.OnPropertyChanged(nameof(BtnKyoryokugaishaHikakuScreen_denki)); }
        }

        /// <summary>
        /// BtnKyoryokugaishaHikakuScreeneisei
        /// </summary>
        [DataMember]
        public string BtnKyoryokugaishaHikakuScreen_eisei
        {
            get { return this._btnKyoryokugaishaHikakuScreen_eisei; }
            set { this._btnKyoryokugaishaHikakuScreen_eisei = value; this.OnPropertyChanged(nameof(BtnKyoryokugaishaHikakuScreen_eisei)); }
        }

        /// <summary>
        /// BtnKyoryokugaishaHikakuScreenkucho
        /// </summary>
        [DataMember]
        public string BtnKyoryokugaishaHikakuScreen_kucho
        {
            get { return this._btnKyoryokugaishaHikakuScreen_kucho; }
            set { this._btnKyoryokugaishaHikakuScreen_kucho = value; this.OnPropertyChanged(nameof(BtnKyoryokugaishaHikakuScreen_kucho)); }
        }

        /// <summary>
        /// BtnKyouryokuGyoushaOnOff
        /// </summary>
        [DataMember]
        public string BtnKyouryokuGyoushaOnOff
        {
            get { return this._btnKyouryokuGyoushaOnOff; }
            set { this._btnKyouryokuGyoushaOnOff = value; this.OnPropertyChanged(nameof(BtnKyouryokuGyoushaOnOff)); }
        }

        /// <summary>
        /// BtnLoginInf
        /// </summary>
        [DataMember]
        public string BtnLoginInf
        {
            get { return this._btnLoginInf; }
            set { this._btnLoginInf = value; this.OnPropertyChanged(nameof(BtnLoginInf)); }
        }

        /// <summary>
        /// BtnMasterBubun
        /// </summary>
        [DataMember]
        public string BtnMasterBubun
        {
            get { return this._btnMasterBubun; }
            set { this._btnMasterBubun = value; this.OnPropertyChanged(nameof(BtnMasterBubun)); }
        }

        /// <summary>
        /// BtnMaster部位
        /// </summary>
        [DataMember]
        public string BtnMasterBui
        {
            get { return this._btnMasterBui; }
            set { this._btnMasterBui = value; this.OnPropertyChanged(nameof(BtnMasterBui)); }
        }

        /// <summary>
        /// BtnMasterGaibu単価
        /// </summary>
        [DataMember]
        public string BtnMasterGaibuTanka
        {
            get { return this._btnMasterGaibuTanka; }
            set { this._btnMasterGaibuTanka = value; this.OnPropertyChanged(nameof(BtnMasterGaibuTanka)); }
        }

        /// <summary>
        /// BtnMasterHeya
        /// </summary>
        [DataMember]
        public string BtnMasterHeya
        {
            get { return this._btnMasterHeya; }
            set { this._btnMasterHeya = value; this.OnPropertyChanged(nameof(BtnMasterHeya)); }
        }

        /// <summary>
        /// BtnMaster科目細目
        /// </summary>
        [DataMember]
        public string BtnMasterKamokuSaimoku
        {
            get { return this._btnMasterKamokuSaimoku; }
            set { this._btnMasterKamokuSaimoku = value; this.OnPropertyChanged(nameof(BtnMasterKamokuSaimoku)); }
        }

        /// <summary>
        /// BtnMaster規格
        /// </summary>
        [DataMember]
        public string BtnMasterKikaku
        {
            get { return this._btnMasterKikaku; }
            set { this._btnMasterKikaku = value; this.OnPropertyChanged(nameof(BtnMasterKikaku)); }
        }

        /// <summary>
        /// BtnMasterReference
        /// </summary>
        [DataMember]
        public string BtnMasterReference
        {
            get { return this._btnMasterReference; }
            set { this._btnMasterReference = value; this.OnPropertyChanged(nameof(BtnMasterReference)); }
        }

        /// <summary>
        /// BtnMaster単価
        /// </summary>
        [DataMember]
        public string BtnMasterTanka
        {
            get { return this._btnMasterTanka; }
            set { this._btnMasterTanka = value; this.OnPropertyChanged(nameof(BtnMasterTanka)); }
        }

        /// <summary>
        /// BtnMasterタイプ
        /// </summary>
        [DataMember]
        public string BtnMasterType
        {
            get { return this._btnMasterType; }
            set { this._btnMasterType = value; this.OnPropertyChanged(nameof(BtnMasterType)); }
        }

        /// <summary>
        /// BtnMaster材料
        /// </summary>
        [DataMember]
        public string BtnMasterZairyo
        {
            get { return this._btnMasterZairyo; }
            set { this._btnMasterZairyo = value; this.OnPropertyChanged(nameof(BtnMasterZairyo)); }
        }

        /// <summary>
        /// Btn明細
        /// </summary>
        [DataMember]
        public string BtnMeisai
        {
            get { return this._btnMeisai; }
            set { this._btnMeisai = value; this.OnPropertyChanged(nameof(BtnMeisai)); }
        }

        /// <summary>
        /// Btn明細Ichiran表示
        /// </summary>
        [DataMember]
        public string BtnMeisaiIchiranHyoji
        {
            get { return this._btnMeisaiIchiranHyoji; }
            set { this._btnMeisaiIchiranHyoji = value; this.OnPropertyChanged(nameof(BtnMeisaiIchiranHyoji)); }
        }

        /// <summary>
        /// Btn明細Total
        /// </summary>
        [DataMember]
        public string BtnMeisaiTotal
        {
            get { return this._btnMeisaiTotal; }
            set { this._btnMeisaiTotal = value; this.OnPropertyChanged(nameof(BtnMeisaiTotal)); }
        }

        /// <summary>
        /// Btn明細UndoRedoEnable
        /// </summary>
        [DataMember]
        public string BtnMeisaiUndoRedoEnable
        {
            get { return this._btnMeisaiUndoRedoEnable; }
            set { this._btnMeisaiUndoRedoEnable = value; this.OnPropertyChanged(nameof(BtnMeisaiUndoRedoEnable)); }
        }

        /// <summary>
        /// Btn名称Length
        /// </summary>
        [DataMember]
        public string BtnMeishoLength
        {
            get { return this._btnMeishoLength; }
            set { this._btnMeishoLength = value; this.OnPropertyChanged(nameof(BtnMeishoLength)); }
        }

        /// <summary>
        /// BtnMitsuHikakuExcel
        /// </summary>
        [DataMember]
        public string BtnMitsuHikakuExcel
        {
            get { return this._btnMitsuHikakuExcel; }
            set { this._btnMitsuHikakuExcel = value; this.OnPropertyChanged(nameof(BtnMitsuHikakuExcel)); }
        }

        /// <summary>
        /// BtnMitsuIraiOutput
        /// </summary>
        [DataMember]
        public string BtnMitsuIraiOutput
        {
            get { return this._btnMitsuIraiOutput; }
            set { this._btnMitsuIraiOutput = value; this.OnPropertyChanged(nameof(BtnMitsuIraiOutput)); }
        }

        /// <summary>
        /// Btn見積Hide
        /// </summary>
        [DataMember]
        public string BtnMitsumoriHide
        {
            get { return this._btnMitsumoriHide; }
            set { this._btnMitsumoriHide = value; this.OnPropertyChanged(nameof(BtnMitsumoriHide)); }
        }

        /// <summary>
        /// Btn見積Return
        /// </summary>
        [DataMember]
        public string BtnMitsumoriReturn
        {
            get { return this._btnMitsumoriReturn; }
            set { this._btnMitsumoriReturn = value; this.OnPropertyChanged(nameof(BtnMitsumoriReturn)); }
        }

        /// <summary>
        /// BtnMoveCursor
        /// </summary>
        [DataMember]
        public string BtnMoveCursor
        {
            get { return this._btnMoveCursor; }
            set { this._btnMoveCursor = value; this.OnPropertyChanged(nameof(BtnMoveCursor)); }
        }

        /// <summary>
        /// BtnMoveHorizontal
        /// </summary>
        [DataMember]
        public string BtnMoveHorizontal
        {
            get { return this._btnMoveHorizontal; }
            set { this._btnMoveHorizontal = value; this.OnPropertyChanged(nameof(BtnMoveHorizontal)); }
        }

        /// <summary>
        /// BtnMove数量単価
        /// </summary>
        [DataMember]
        public string BtnMoveSuryoTanka
        {
            get { return this._btnMoveSuryoTanka; }
            set { this._btnMoveSuryoTanka = value; this.OnPropertyChanged(nameof(BtnMoveSuryoTanka)); }
        }

        /// <summary>
        /// BtnMove単価
        /// </summary>
        [DataMember]
        public string BtnMoveTanka
        {
            get { return this._btnMoveTanka; }
            set { this._btnMoveTanka = value; this.OnPropertyChanged(nameof(BtnMoveTanka)); }
        }

        /// <summary>
        /// BtnMoveUnder数量単価
        /// </summary>
        [DataMember]
        public string BtnMoveUnderSuryoTanka
        {
            get { return this._btnMoveUnderSuryoTanka; }
            set { this._btnMoveUnderSuryoTanka = value; this.OnPropertyChanged(nameof(BtnMoveUnderSuryoTanka)); }
        }

        /// <summary>
        /// BtnMoveUninputted単価
        /// </summary>
        [DataMember]
        public string BtnMoveUninputtedTanka
        {
            get { return this._btnMoveUninputtedTanka; }
            set { this._btnMoveUninputtedTanka = value; this.OnPropertyChanged(nameof(BtnMoveUninputtedTanka)); }
        }

        /// <summary>
        /// BtnMoveUpperAll
        /// </summary>
        [DataMember]
        public string BtnMoveUpperAll
        {
            get { return this._btnMoveUpperAll; }
            set { this._btnMoveUpperAll = value; this.OnPropertyChanged(nameof(BtnMoveUpperAll)); }
        }

        /// <summary>
        /// BtnMoveUpper数量単価
        /// </summary>
        [DataMember]
        public string BtnMoveUpperSuryoTanka
        {
            get { return this._btnMoveUpperSuryoTanka; }
            set { this._btnMoveUpperSuryoTanka = value; this.OnPropertyChanged(nameof(BtnMoveUpperSuryoTanka)); }
        }

        /// <summary>
        /// BtnMoveVertical
        /// </summary>
        [DataMember]
        public string BtnMoveVertical
        {
            get { return this._btnMoveVertical; }
            set { this._btnMoveVertical = value; this.OnPropertyChanged(nameof(BtnMoveVertical)); }
        }

        /// <summary>
        /// BtnMoveVerticalOnOff
        /// </summary>
        [DataMember]
        public string BtnMoveVerticalOnOff
        {
            get { return this._btnMoveVerticalOnOff; }
            set { this._btnMoveVerticalOnOff = value; this.OnPropertyChanged(nameof(BtnMoveVerticalOnOff)); }
        }

        /// <summary>
        /// BtnMstBango
        /// </summary>
        [DataMember]
        public string BtnMstBango
        {
            get { return this._btnMstBango; }
            set { this._btnMstBango = value; this.OnPropertyChanged(nameof(BtnMstBango)); }
        }

        /// <summary>
        /// BtnMst端数
        /// </summary>
        [DataMember]
        public string BtnMstHasu
        {
            get { return this._btnMstHasu; }
            set { this._btnMstHasu = value; this.OnPropertyChanged(nameof(BtnMstHasu)); }
        }

        /// <summary>
        /// BtnMstKyouryokuGyousha
        /// </summary>
        [DataMember]
        public string BtnMstKyouryokuGyousha
        {
            get { return this._btnMstKyouryokuGyousha; }
            set { this._btnMstKyouryokuGyousha = value; this.OnPropertyChanged(nameof(BtnMstKyouryokuGyousha)); }
        }

        /// <summary>
        /// BtnMst単位
        /// </summary>
        [DataMember]
        public string BtnMstTani
        {
            get { return this._btnMstTani; }
            set { this._btnMstTani = value; this.OnPropertyChanged(nameof(BtnMstTani)); }
        }

        /// <summary>
        /// Btn名称Save
        /// </summary>
        [DataMember]
        public string BtnNameSave
        {
            get { return this._btnNameSave; }
            set { this._btnNameSave = value; this.OnPropertyChanged(nameof(BtnNameSave)); }
        }

        /// <summary>
        /// BtnNarabeKae
        /// </summary>
        [DataMember]
        public string BtnNarabeKae
        {
            get { return this._btnNarabeKae; }
            set { this._btnNarabeKae = value; this.OnPropertyChanged(nameof(BtnNarabeKae)); }
        }

        /// <summary>
        /// BtnNarabeKaeSettei
        /// </summary>
        [DataMember]
        public string BtnNarabeKaeSettei
        {
            get { return this._btnNarabeKaeSettei; }
            set { this._btnNarabeKaeSettei = value; this.OnPropertyChanged(nameof(BtnNarabeKaeSettei)); }
        }

        /// <summary>
        /// BtnNextKaiso
        /// </summary>
        [DataMember]
        public string BtnNextKaiso
        {
            get { return this._btnNextKaiso; }
            set { this._btnNextKaiso = value; this.OnPropertyChanged(nameof(BtnNextKaiso)); }
        }

        /// <summary>
        /// BtnNoNumber
        /// </summary>
        [DataMember]
        public string BtnNoNumber
        {
            get { return this._btnNoNumber; }
            set { this._btnNoNumber = value; this.OnPropertyChanged(nameof(BtnNoNumber)); }
        }

        /// <summary>
        /// BtnNotInputSetting
        /// </summary>
        [DataMember]
        public string BtnNotInputSetting
        {
            get { return this._btnNotInputSetting; }
            set { this._btnNotInputSetting = value; this.OnPropertyChanged(nameof(BtnNotInputSetting)); }
        }

        /// <summary>
        /// BtnOkiniiri
        /// </summary>
        [DataMember]
        public string BtnOkiniiri
        {
            get { return this._btnOkiniiri; }
            set { this._btnOkiniiri = value; this.OnPropertyChanged(nameof(BtnOkiniiri)); }
        }

        /// <summary>
        /// BtnOkiniiriSetting
        /// </summary>
        [DataMember]
        public string BtnOkiniiriSetting
        {
            get { return this._btnOkiniiriSetting; }
            set { this._btnOkiniiriSetting = value; this.OnPropertyChanged(nameof(BtnOkiniiriSetting)); }
        }

        /// <summary>
        /// BtnOneClickLCA
        /// </summary>
        [DataMember]
        public string BtnOneClickLCA
        {
            get { return this._btnOneClickLCA; }
            set { this._btnOneClickLCA = value; this.OnPropertyChanged(nameof(BtnOneClickLCA)); }
        }

        /// <summary>
        /// BtnOption
        /// </summary>
        [DataMember]
        public string BtnOption
        {
            get { return this._btnOption; }
            set { this._btnOption = value; this.OnPropertyChanged(nameof(BtnOption)); }
        }

        /// <summary>
        /// BtnOther物件Reference
        /// </summary>
        [DataMember]
        public string BtnOtherBukenReference
        {
            get { return this._btnOtherBukenReference; }
            set { this._btnOtherBukenReference = value; this.OnPropertyChanged(nameof(BtnOtherBukenReference)); }
        }

        /// <summary>
        /// BtnOutputGyoushabetsuExcelShanai
        /// </summary>
        [DataMember]
        public string BtnOutputGyoushabetsuExcelShanai
        {
            get { return this._btnOutputGyoushabetsuExcelShanai; }
            set { this._btnOutputGyoushabetsuExcelShanai = value; this.OnPropertyChanged(nameof(BtnOutputGyoushabetsuExcelShanai)); }
        }

        /// <summary>
        /// BtnOutputGyoushabetsuExcelTeishutsu
        /// </summary>
        [DataMember]
        public string BtnOutputGyoushabetsuExcelTeishutsu
        {
            get { return this._btnOutputGyoushabetsuExcelTeishutsu; }
            set { this._btnOutputGyoushabetsuExcelTeishutsu = value; this.OnPropertyChanged(nameof(BtnOutputGyoushabetsuExcelTeishutsu)); }
        }

        /// <summary>
        /// BtnPanelOpen
        /// </summary>
        [DataMember]
        public string BtnPanelOpen
        {
            get { return this._btnPanelOpen; }
            set { this._btnPanelOpen = value; this.OnPropertyChanged(nameof(BtnPanelOpen)); }
        }

        /// <summary>
        /// BtnPaste
        /// </summary>
        [DataMember]
        public string BtnPaste
        {
            get { return this._btnPaste; }
            set { this._btnPaste = value; this.OnPropertyChanged(nameof(BtnPaste)); }
        }

        /// <summary>
        /// BtnPasteKaisu
        /// </summary>
        [DataMember]
        public string BtnPasteKaisu
        {
            get { return this._btnPasteKaisu; }
            set { this._btnPasteKaisu = value; this.OnPropertyChanged(nameof(BtnPasteKaisu)); }
        }

        /// <summary>
        /// BtnPasteMinus
        /// </summary>
        [DataMember]
        public string BtnPasteMinus
        {
            get { return this._btnPasteMinus; }
            set { this._btnPasteMinus = value; this.OnPropertyChanged(nameof(BtnPasteMinus)); }
        }

        /// <summary>
        /// BtnPasteOrIns行
        /// </summary>
        [DataMember]
        public string BtnPasteOrInsRow
        {
            get { return this._btnPasteOrInsRow; }
            set { this._btnPasteOrInsRow = value; this.OnPropertyChanged(nameof(BtnPasteOrInsRow)); }
        }

        /// <summary>
        /// BtnPastePrv
        /// </summary>
        [DataMember]
        public string BtnPastePrv
        {
            get { return this._btnPastePrv; }
            set { this._btnPastePrv = value; this.OnPropertyChanged(nameof(BtnPastePrv)); }
        }

        /// <summary>
        /// BtnPrevKaiso
        /// </summary>
        [DataMember]
        public string BtnPrevKaiso
        {
            get { return this._btnPrevKaiso; }
            set { this._btnPrevKaiso = value; this.OnPropertyChanged(nameof(BtnPrevKaiso)); }
        }

        /// <summary>
        /// BtnPrintExcel
        /// </summary>
        [DataMember]
        public string BtnPrintExcel
        {
            get { return this._btnPrintExcel; }
            set { this._btnPrintExcel = value; this.OnPropertyChanged(nameof(BtnPrintExcel)); }
        }

        /// <summary>
        /// BtnPrint見積
        /// </summary>
        [DataMember]
        public string BtnPrintMitsumori
        {
            get { return this._btnPrintMitsumori; }
            set { this._btnPrintMitsumori = value; this.OnPropertyChanged(nameof(BtnPrintMitsumori)); }
        }

        /// <summary>
        /// BtnRateChange
        /// </summary>
        [DataMember]
        public string BtnRateChange
        {
            get { return this._btnRateChange; }
            set { this._btnRateChange = value; this.OnPropertyChanged(nameof(BtnRateChange)); }
        }

        /// <summary>
        /// BtnRedo
        /// </summary>
        [DataMember]
        public string BtnRedo
        {
            get { return this._btnRedo; }
            set { this._btnRedo = value; this.OnPropertyChanged(nameof(BtnRedo)); }
        }

        /// <summary>
        /// BtnReference
        /// </summary>
        [DataMember]
        public string BtnReference
        {
            get { return this._btnReference; }
            set { this._btnReference = value; this.OnPropertyChanged(nameof(BtnReference)); }
        }

        /// <summary>
        /// BtnRegist単価Master
        /// </summary>
        [DataMember]
        public string BtnRegistTankaMaster
        {
            get { return this._btnRegistTankaMaster; }
            set { this._btnRegistTankaMaster = value; this.OnPropertyChanged(nameof(BtnRegistTankaMaster)); }
        }

        /// <summary>
        /// BtnRegistViewColumnPattern
        /// </summary>
        [DataMember]
        public string BtnRegistViewColumnPattern
        {
            get { return this._btnRegistViewColumnPattern; }
            set { this._btnRegistViewColumnPattern = value; this.OnPropertyChanged(nameof(BtnRegistViewColumnPattern)); }
        }

        /// <summary>
        /// BtnRemoveComma
        /// </summary>
        [DataMember]
        public string BtnRemoveComma
        {
            get { return this._btnRemoveComma; }
            set { this._btnRemoveComma = value; this.OnPropertyChanged(nameof(BtnRemoveComma)); }
        }

        /// <summary>
        /// BtnReturn掛率
        /// </summary>
        [DataMember]
        public string BtnReturnKakeritsu
        {
            get { return this._btnReturnKakeritsu; }
            set { this._btnReturnKakeritsu = value; this.OnPropertyChanged(nameof(BtnReturnKakeritsu)); }
        }

        /// <summary>
        /// Btn行Chu計
        /// </summary>
        [DataMember]
        public string BtnRowChuKei
        {
            get { return this._btnRowChuKei; }
            set { this._btnRowChuKei = value; this.OnPropertyChanged(nameof(BtnRowChuKei)); }
        }

        /// <summary>
        /// Btn行CommentC
        /// </summary>
        [DataMember]
        public string BtnRowCommentC
        {
            get { return this._btnRowCommentC; }
            set { this._btnRowCommentC = value; this.OnPropertyChanged(nameof(BtnRowCommentC)); }
        }

        /// <summary>
        /// Btn行CommentP
        /// </summary>
        [DataMember]
        public string BtnRowCommentP
        {
            get { return this._btnRowCommentP; }
            set { this._btnRowCommentP = value; this.OnPropertyChanged(nameof(BtnRowCommentP)); }
        }

        /// <summary>
        /// Btn行DaiDai計5
        /// </summary>
        [DataMember]
        public string BtnRowDaiDaiKei5
        {
            get { return this._btnRowDaiDaiKei5; }
            set { this._btnRowDaiDaiKei5 = value; this.OnPropertyChanged(nameof(BtnRowDaiDaiKei5)); }
        }

        /// <summary>
        /// Btn行DaiDai計6
        /// </summary>
        [DataMember]
        public string BtnRowDaiDaiKei6
        {
            get { return this._btnRowDaiDaiKei6; }
            set { this._btnRowDaiDaiKei6 = value; this.OnPropertyChanged(nameof(BtnRowDaiDaiKei6)); }
        }

        /// <summary>
        /// Btn行DaiDai計7
        /// </summary>
        [DataMember]
        public string BtnRowDaiDaiKei7
        {
            get { return this._btnRowDaiDaiKei7; }
            set { this._btnRowDaiDaiKei7 = value; this.OnPropertyChanged(nameof(BtnRowDaiDaiKei7)); }
        }

        /// <summary>
        /// Btn行DaiDai計8
        /// </summary>
        [DataMember]
        public string BtnRowDaiDaiKei8
        {
            get { return this._btnRowDaiDaiKei8; }
            set { this._btnRowDaiDaiKei8 = value; this.OnPropertyChanged(nameof(BtnRowDaiDaiKei8)); }
        }

        /// <summary>
        /// Btn行DaiDai計9
        /// </summary>
        [DataMember]
        public string BtnRowDaiDaiKei9
        {
            get { return this._btnRowDaiDaiKei9; }
            set { this._btnRowDaiDaiKei9 = value; this.OnPropertyChanged(nameof(BtnRowDaiDaiKei9)); }
        }

        /// <summary>
        /// Btn行Dai計
        /// </summary>
        [DataMember]
        public string BtnRowDaiKei
        {
            get { return this._btnRowDaiKei; }
            set { this._btnRowDaiKei = value; this.OnPropertyChanged(nameof(BtnRowDaiKei)); }
        }

        /// <summary>
        /// Btn行Go計
        /// </summary>
        [DataMember]
        public string BtnRowGoKei
        {
            get { return this._btnRowGoKei; }
            set { this._btnRowGoKei = value; this.OnPropertyChanged(nameof(BtnRowGoKei)); }
        }

        /// <summary>
        /// Btn行Kai計
        /// </summary>
        [DataMember]
        public string BtnRowKaiKei
        {
            get { return this._btnRowKaiKei; }
            set { this._btnRowKaiKei = value; this.OnPropertyChanged(nameof(BtnRowKaiKei)); }
        }

        /// <summary>
        /// Btn行KaiPage
        /// </summary>
        [DataMember]
        public string BtnRowKaiPage
        {
            get { return this._btnRowKaiPage; }
            set { this._btnRowKaiPage = value; this.OnPropertyChanged(nameof(BtnRowKaiPage)); }
        }

        /// <summary>
        /// Btn行計
        /// </summary>
        [DataMember]
        public string BtnRowKei
        {
            get { return this._btnRowKei; }
            set { this._btnRowKei = value; this.OnPropertyChanged(nameof(BtnRowKei)); }
        }

        /// <summary>
        /// Btn行明細
        /// </summary>
        [DataMember]
        public string BtnRowMeisai
        {
            get { return this._btnRowMeisai; }
            set { this._btnRowMeisai = value; this.OnPropertyChanged(nameof(BtnRowMeisai)); }
        }

        /// <summary>
        /// Btn行RelationOff
        /// </summary>
        [DataMember]
        public string BtnRowRelationOff
        {
            get { return this._btnRowRelationOff; }
            set { this._btnRowRelationOff = value; this.OnPropertyChanged(nameof(BtnRowRelationOff)); }
        }

        /// <summary>
        /// Btn行Sanko計
        /// </summary>
        [DataMember]
        public string BtnRowSankoKei
        {
            get { return this._btnRowSankoKei; }
            set { this._btnRowSankoKei = value; this.OnPropertyChanged(nameof(BtnRowSankoKei)); }
        }

        /// <summary>
        /// Btn行Sho計
        /// </summary>
        [DataMember]
        public string BtnRowShoKei
        {
            get { return this._btnRowShoKei; }
            set { this._btnRowShoKei = value; this.OnPropertyChanged(nameof(BtnRowShoKei)); }
        }

        /// <summary>
        /// Btn行Shosho計
        /// </summary>
        [DataMember]
        public string BtnRowShoshoKei
        {
            get { return this._btnRowShoshoKei; }
            set { this._btnRowShoshoKei = value; this.OnPropertyChanged(nameof(BtnRowShoshoKei)); }
        }

        /// <summary>
        /// Btn行So計
        /// </summary>
        [DataMember]
        public string BtnRowSoKei
        {
            get { return this._btnRowSoKei; }
            set { this._btnRowSoKei = value; this.OnPropertyChanged(nameof(BtnRowSoKei)); }
        }

        /// <summary>
        /// BtnSL見積Warimodoshi
        /// </summary>
        [DataMember]
        public string BtnSLMitsumoriWarimodoshi
        {
            get { return this._btnSLMitsumoriWarimodoshi; }
            set { this._btnSLMitsumoriWarimodoshi = value; this.OnPropertyChanged(nameof(BtnSLMitsumoriWarimodoshi)); }
        }

        /// <summary>
        /// BtnSai集計
        /// </summary>
        [DataMember]
        public string BtnSaiShukei
        {
            get { return this._btnSaiShukei; }
            set { this._btnSaiShukei = value; this.OnPropertyChanged(nameof(BtnSaiShukei)); }
        }

        /// <summary>
        /// BtnSaiyoDel
        /// </summary>
        [DataMember]
        public string BtnSaiyoDel
        {
            get { return this._btnSaiyoDel; }
            set { this._btnSaiyoDel = value; this.OnPropertyChanged(nameof(BtnSaiyoDel)); }
        }

        /// <summary>
        /// BtnSame物件Reference
        /// </summary>
        [DataMember]
        public string BtnSameBukenReference
        {
            get { return this._btnSameBukenReference; }
            set { this._btnSameBukenReference = value; this.OnPropertyChanged(nameof(BtnSameBukenReference)); }
        }

        /// <summary>
        /// BtnSamePanelOpen
        /// </summary>
        [DataMember]
        public string BtnSamePanelOpen
        {
            get { return this._btnSamePanelOpen; }
            set { this._btnSamePanelOpen = value; this.OnPropertyChanged(nameof(BtnSamePanelOpen)); }
        }

        /// <summary>
        /// BtnSateiHikaku
        /// </summary>
        [DataMember]
        public string BtnSateiHikaku
        {
            get { return this._btnSateiHikaku; }
            set { this._btnSateiHikaku = value; this.OnPropertyChanged(nameof(BtnSateiHikaku)); }
        }

        /// <summary>
        /// BtnSave
        /// </summary>
        [DataMember]
        public string BtnSave
        {
            get { return this._btnSave; }
            set { this._btnSave = value; this.OnPropertyChanged(nameof(BtnSave)); }
        }

        /// <summary>
        /// BtnSayuAlignment
        /// </summary>
        [DataMember]
        public string BtnSayuAlignment
        {
            get { return this._btnSayuAlignment; }
            set { this._btnSayuAlignment = value; this.OnPropertyChanged(nameof(BtnSayuAlignment)); }
        }

        /// <summary>
        /// BtnSearchReplace
        /// </summary>
        [DataMember]
        public string BtnSearchReplace
        {
            get { return this._btnSearchReplace; }
            set { this._btnSearchReplace = value; this.OnPropertyChanged(nameof(BtnSearchReplace)); }
        }

        /// <summary>
        /// BtnSelComponent
        /// </summary>
        [DataMember]
        public string BtnSelComponent
        {
            get { return this._btnSelComponent; }
            set { this._btnSelComponent = value; this.OnPropertyChanged(nameof(BtnSelComponent)); }
        }

        /// <summary>
        /// BtnSelectAll
        /// </summary>
        [DataMember]
        public string BtnSelectAll
        {
            get { return this._btnSelectAll; }
            set { this._btnSelectAll = value; this.OnPropertyChanged(nameof(BtnSelectAll)); }
        }

        /// <summary>
        /// BtnSelectEliminate
        /// </summary>
        [DataMember]
        public string BtnSelectEliminate
        {
            get { return this._btnSelectEliminate; }
            set { this._btnSelectEliminate = value; this.OnPropertyChanged(nameof(BtnSelectEliminate)); }
        }

        /// <summary>
        /// BtnSetColor
        /// </summary>
        [DataMember]
        public string BtnSetColor
        {
            get { return this._btnSetColor; }
            set { this._btnSetColor = value; this.OnPropertyChanged(nameof(BtnSetColor)); }
        }

        /// <summary>
        /// BtnSetEliminate
        /// </summary>
        [DataMember]
        public string BtnSetEliminate
        {
            get { return this._btnSetEliminate; }
            set { this._btnSetEliminate = value; this.OnPropertyChanged(nameof(BtnSetEliminate)); }
        }

        /// <summary>
        /// Btn下Empty行
        /// </summary>
        [DataMember]
        public string BtnShitaEmptyRow
        {
            get { return this._btnShitaEmptyRow; }
            set { this._btnShitaEmptyRow = value; this.OnPropertyChanged(nameof(BtnShitaEmptyRow)); }
        }

        /// <summary>
        /// BtnShitamitsumori
        /// </summary>
        [DataMember]
        public string BtnShitamitsumori
        {
            get { return this._btnShitamitsumori; }
            set { this._btnShitamitsumori = value; this.OnPropertyChanged(nameof(BtnShitamitsumori)); }
        }

        /// <summary>
        /// BtnShowBh
        /// </summary>
        [DataMember]
        public string BtnShowBh
        {
            get { return this._btnShowBh; }
            set { this._btnShowBh = value; this.OnPropertyChanged(nameof(BtnShowBh)); }
        }

        /// <summary>
        /// Btn集計グループRef
        /// </summary>
        [DataMember]
        public string BtnShukeiGroupRef
        {
            get { return this._btnShukeiGroupRef; }
            set { this._btnShukeiGroupRef = value; this.OnPropertyChanged(nameof(BtnShukeiGroupRef)); }
        }

        /// <summary>
        /// BtnSimulation
        /// </summary>
        [DataMember]
        public string BtnSimulation
        {
            get { return this._btnSimulation; }
            set { this._btnSimulation = value; this.OnPropertyChanged(nameof(BtnSimulation)); }
        }

        /// <summary>
        /// BtnSimulationグループ
        /// </summary>
        [DataMember]
        public string BtnSimulationGroup
        {
            get { return this._btnSimulationGroup; }
            set { this._btnSimulationGroup = value; this.OnPropertyChanged(nameof(BtnSimulationGroup)); }
        }

        /// <summary>
        /// BtnSimulationScreen
        /// </summary>
        [DataMember]
        public string BtnSimulationScreen
        {
            get { return this._btnSimulationScreen; }
            set { this._btnSimulationScreen = value; this.OnPropertyChanged(nameof(BtnSimulationScreen)); }
        }

        /// <summary>
        /// BtnSimulationSogaku
        /// </summary>
        [DataMember]
        public string BtnSimulationSogaku
        {
            get { return this._btnSimulationSogaku; }
            set { this._btnSimulationSogaku = value; this.OnPropertyChanged(nameof(BtnSimulationSogaku)); }
        }

        /// <summary>
        /// BtnSimulation数量
        /// </summary>
        [DataMember]
        public string BtnSimulationSuryo
        {
            get { return this._btnSimulationSuryo; }
            set { this._btnSimulationSuryo = value; this.OnPropertyChanged(nameof(BtnSimulationSuryo)); }
        }

        /// <summary>
        /// BtnSimulation単価
        /// </summary>
        [DataMember]
        public string BtnSimulationTanka
        {
            get { return this._btnSimulationTanka; }
            set { this._btnSimulationTanka = value; this.OnPropertyChanged(nameof(BtnSimulationTanka)); }
        }

        /// <summary>
        /// BtnSokatsuKg内訳
        /// </summary>
        [DataMember]
        public string BtnSokatsuKgUchiwake
        {
            get { return this._btnSokatsuKgUchiwake; }
            set { this._btnSokatsuKgUchiwake = value; this.OnPropertyChanged(nameof(BtnSokatsuKgUchiwake)); }
        }

        /// <summary>
        /// BtnSortOnOff
        /// </summary>
        [DataMember]
        public string BtnSortOnOff
        {
            get { return this._btnSortOnOff; }
            set { this._btnSortOnOff = value; this.OnPropertyChanged(nameof(BtnSortOnOff)); }
        }

        /// <summary>
        /// BtnSpreadDefaultWidth
        /// </summary>
        [DataMember]
        public string BtnSpreadDefaultWidth
        {
            get { return this._btnSpreadDefaultWidth; }
            set { this._btnSpreadDefaultWidth = value; this.OnPropertyChanged(nameof(BtnSpreadDefaultWidth)); }
        }

        /// <summary>
        /// BtnSpreadDefaultWidthShitamitsumori
        /// </summary>
        [DataMember]
        public string BtnSpreadDefaultWidthShitamitsumori
        {
            get { return this._btnSpreadDefaultWidthShitamitsumori; }
            set { this._btnSpreadDefaultWidthShitamitsumori = value; this.OnPropertyChanged(nameof(BtnSpreadDefaultWidthShitamitsumori)); }
        }

        /// <summary>
        /// BtnTaihiScrollOnOff
        /// </summary>
        [DataMember]
        public string BtnTaihiScrollOnOff
        {
            get { return this._btnTaihiScrollOnOff; }
            set { this._btnTaihiScrollOnOff = value; this.OnPropertyChanged(nameof(BtnTaihiScrollOnOff)); }
        }

        /// <summary>
        /// BtnTakeDataChange
        /// </summary>
        [DataMember]
        public string BtnTakeDataChange
        {
            get { return this._btnTakeDataChange; }
            set { this._btnTakeDataChange = value; this.OnPropertyChanged(nameof(BtnTakeDataChange)); }
        }

        /// <summary>
        /// BtnTakeInMitsuFile
        /// </summary>
        [DataMember]
        public string BtnTakeInMitsuFile
        {
            get { return this._btnTakeInMitsuFile; }
            set { this._btnTakeInMitsuFile = value; this.OnPropertyChanged(nameof(BtnTakeInMitsuFile)); }
        }

        /// <summary>
        /// Btn単位Rendo
        /// </summary>
        [DataMember]
        public string BtnTaniRendo
        {
            get { return this._btnTaniRendo; }
            set { this._btnTaniRendo = value; this.OnPropertyChanged(nameof(BtnTaniRendo)); }
        }

        /// <summary>
        /// Btn単価Saiyo
        /// </summary>
        [DataMember]
        public string BtnTankaSaiyo
        {
            get { return this._btnTankaSaiyo; }
            set { this._btnTankaSaiyo = value; this.OnPropertyChanged(nameof(BtnTankaSaiyo)); }
        }

        /// <summary>
        /// Btn単価Set表示
        /// </summary>
        [DataMember]
        public string BtnTankaSetDisp
        {
            get { return this._btnTankaSetDisp; }
            set { this._btnTankaSetDisp = value; this.OnPropertyChanged(nameof(BtnTankaSetDisp)); }
        }

        /// <summary>
        /// Btn摘要Length
        /// </summary>
        [DataMember]
        public string BtnTekiyoLength
        {
            get { return this._btnTekiyoLength; }
            set { this._btnTekiyoLength = value; this.OnPropertyChanged(nameof(BtnTekiyoLength)); }
        }

        /// <summary>
        /// BtnTopKaiso
        /// </summary>
        [DataMember]
        public string BtnTopKaiso
        {
            get { return this._btnTopKaiso; }
            set { this._btnTopKaiso = value; this.OnPropertyChanged(nameof(BtnTopKaiso)); }
        }

        /// <summary>
        /// BtnTreeClose
        /// </summary>
        [DataMember]
        public string BtnTreeClose
        {
            get { return this._btnTreeClose; }
            set { this._btnTreeClose = value; this.OnPropertyChanged(nameof(BtnTreeClose)); }
        }

        /// <summary>
        /// BtnTreeExcelImportDALRIVO
        /// </summary>
        [DataMember]
        public string BtnTreeExcelImport_DALRIVO
        {
            get { return this._btnTreeExcelImport_DALRIVO; }
            set { this._btnTreeExcelImport_DALRIVO = value; this.OnPropertyChanged(nameof(BtnTreeExcelImport_DALRIVO)); }
        }

        /// <summary>
        /// BtnTreeFloat
        /// </summary>
        [DataMember]
        public string BtnTreeFloat
        {
            get { return this._btnTreeFloat; }
            set { this._btnTreeFloat = value; this.OnPropertyChanged(nameof(BtnTreeFloat)); }
        }

        /// <summary>
        /// BtnTreeOpen
        /// </summary>
        [DataMember]
        public string BtnTreeOpen
        {
            get { return this._btnTreeOpen; }
            set { this._btnTreeOpen = value; this.OnPropertyChanged(nameof(BtnTreeOpen)); }
        }

        /// <summary>
        /// BtnTreeTomei
        /// </summary>
        [DataMember]
        public string BtnTreeTomei
        {
            get { return this._btnTreeTomei; }
            set { this._btnTreeTomei = value; this.OnPropertyChanged(nameof(BtnTreeTomei)); }
        }

        /// <summary>
        /// Btn内訳Kigo
        /// </summary>
        [DataMember]
        public string BtnUchiwakeKigo
        {
            get { return this._btnUchiwakeKigo; }
            set { this._btnUchiwakeKigo = value; this.OnPropertyChanged(nameof(BtnUchiwakeKigo)); }
        }

        /// <summary>
        /// Btn内訳KigoMenu
        /// </summary>
        [DataMember]
        public string BtnUchiwakeKigoMenu
        {
            get { return this._btnUchiwakeKigoMenu; }
            set { this._btnUchiwakeKigoMenu = value; this.OnPropertyChanged(nameof(BtnUchiwakeKigoMenu)); }
        }

        /// <summary>
        /// BtnUnCheck
        /// </summary>
        [DataMember]
        public string BtnUnCheck
        {
            get { return this._btnUnCheck; }
            set { this._btnUnCheck = value; this.OnPropertyChanged(nameof(BtnUnCheck)); }
        }

        /// <summary>
        /// BtnUndo
        /// </summary>
        [DataMember]
        public string BtnUndo
        {
            get { return this._btnUndo; }
            set { this._btnUndo = value; this.OnPropertyChanged(nameof(BtnUndo)); }
        }

        /// <summary>
        /// BtnUnsetEliminate
        /// </summary>
        [DataMember]
        public string BtnUnsetEliminate
        {
            get { return this._btnUnsetEliminate; }
            set { this._btnUnsetEliminate = value; this.OnPropertyChanged(nameof(BtnUnsetEliminate)); }
        }

        /// <summary>
        /// BtnUpdateAuto
        /// </summary>
        [DataMember]
        public string BtnUpdateAuto
        {
            get { return this._btnUpdateAuto; }
            set { this._btnUpdateAuto = value; this.OnPropertyChanged(nameof(BtnUpdateAuto)); }
        }

        /// <summary>
        /// BtnUpdateHide
        /// </summary>
        [DataMember]
        public string BtnUpdateHide
        {
            get { return this._btnUpdateHide; }
            set { this._btnUpdateHide = value; this.OnPropertyChanged(nameof(BtnUpdateHide)); }
        }

        /// <summary>
        /// BtnUpdateManual
        /// </summary>
        [DataMember]
        public string BtnUpdateManual
        {
            get { return this._btnUpdateManual; }
            set { this._btnUpdateManual = value; this.OnPropertyChanged(nameof(BtnUpdateManual)); }
        }

        /// <summary>
        /// BtnUpdateOff
        /// </summary>
        [DataMember]
        public string BtnUpdateOff
        {
            get { return this._btnUpdateOff; }
            set { this._btnUpdateOff = value; this.OnPropertyChanged(nameof(BtnUpdateOff)); }
        }

        /// <summary>
        /// BtnUpload
        /// </summary>
        [DataMember]
        public string BtnUpload
        {
            get { return this._btnUpload; }
            set { this._btnUpload = value; this.OnPropertyChanged(nameof(BtnUpload)); }
        }

        /// <summary>
        /// BtnVESearch
        /// </summary>
        [DataMember]
        public string BtnVESearch
        {
            get { return this._btnVESearch; }
            set { this._btnVESearch = value; this.OnPropertyChanged(nameof(BtnVESearch)); }
        }

        /// <summary>
        /// BtnView
        /// </summary>
        [DataMember]
        public string BtnView
        {
            get { return this._btnView; }
            set { this._btnView = value; this.OnPropertyChanged(nameof(BtnView)); }
        }

        /// <summary>
        /// BtnViewByMulti
        /// </summary>
        [DataMember]
        public string BtnViewByMulti
        {
            get { return this._btnViewByMulti; }
            set { this._btnViewByMulti = value; this.OnPropertyChanged(nameof(BtnViewByMulti)); }
        }

        /// <summary>
        /// BtnViewBySingle
        /// </summary>
        [DataMember]
        public string BtnViewBySingle
        {
            get { return this._btnViewBySingle; }
            set { this._btnViewBySingle = value; this.OnPropertyChanged(nameof(BtnViewBySingle)); }
        }

        /// <summary>
        /// BtnViewBy摘要
        /// </summary>
        [DataMember]
        public string BtnViewByTekiyo
        {
            get { return this._btnViewByTekiyo; }
            set { this._btnViewByTekiyo = value; this.OnPropertyChanged(nameof(BtnViewByTekiyo)); }
        }

        /// <summary>
        /// BtnViewByTwoRecord
        /// </summary>
        [DataMember]
        public string BtnViewByTwoRecord
        {
            get { return this._btnViewByTwoRecord; }
            set { this._btnViewByTwoRecord = value; this.OnPropertyChanged(nameof(BtnViewByTwoRecord)); }
        }

        /// <summary>
        /// BtnViewByTwoRecordWork
        /// </summary>
        [DataMember]
        public string BtnViewByTwoRecordWork
        {
            get { return this._btnViewByTwoRecordWork; }
            set { this._btnViewByTwoRecordWork = value; this.OnPropertyChanged(nameof(BtnViewByTwoRecordWork)); }
        }

        /// <summary>
        /// BtnViewタイプ
        /// </summary>
        [DataMember]
        public string BtnViewType
        {
            get { return this._btnViewType; }
            set { this._btnViewType = value; this.OnPropertyChanged(nameof(BtnViewType)); }
        }

        /// <summary>
        /// BtnWarikake
        /// </summary>
        [DataMember]
        public string BtnWarikake
        {
            get { return this._btnWarikake; }
            set { this._btnWarikake = value; this.OnPropertyChanged(nameof(BtnWarikake)); }
        }

        /// <summary>
        /// BtnWindowNewOpen
        /// </summary>
        [DataMember]
        public string BtnWindowNewOpen
        {
            get { return this._btnWindowNewOpen; }
            set { this._btnWindowNewOpen = value; this.OnPropertyChanged(nameof(BtnWindowNewOpen)); }
        }

        /// <summary>
        /// BtnWriteComponent
        /// </summary>
        [DataMember]
        public string BtnWriteComponent
        {
            get { return this._btnWriteComponent; }
            set { this._btnWriteComponent = value; this.OnPropertyChanged(nameof(BtnWriteComponent)); }
        }

        /// <summary>
        /// BtnZeroCheck
        /// </summary>
        [DataMember]
        public string BtnZeroCheck
        {
            get { return this._btnZeroCheck; }
            set { this._btnZeroCheck = value; this.OnPropertyChanged(nameof(BtnZeroCheck)); }
        }

        /// <summary>
        /// Btnhanyokensaku
        /// </summary>
        [DataMember]
        public string Btnhanyokensaku
        {
            get { return this._btnhanyokensaku; }
            set { this._btnhanyokensaku = value; this.OnPropertyChanged(nameof(Btnhanyokensaku)); }
        }

        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSetei
        {
            get { return this._bukenSetei; }
            set { this._bukenSetei = value; this.OnPropertyChanged(nameof(BukenSetei)); }
        }

        /// <summary>
        /// BukkenInfo
        /// </summary>
        [DataMember]
        public string BukkenInfo
        {
            get { return this._bukkenInfo; }
            set { this._bukkenInfo = value; this.OnPropertyChanged(nameof(BukkenInfo)); }
        }

        /// <summary>
        /// 部材InsertVisible
        /// </summary>
        [DataMember]
        public Visibility BuzaiInsertVisible
        {
            get { return this._buzaiInsertVisible; }
            set { this._buzaiInsertVisible = value; this.OnPropertyChanged(nameof(BuzaiInsertVisible)); }
        }

        /// <summary>
        /// BuzaiselectVisibility
        /// </summary>
        [DataMember]
        public Visibility BuzaiselectVisibility
        {
            get { return this._buzaiselectVisibility; }
            set { this._buzaiselectVisibility = value; this.OnPropertyChanged(nameof(BuzaiselectVisibility)); }
        }

        /// <summary>
        /// CanExportCsv
        /// </summary>
        [DataMember]
        public bool CanExportCsv
        {
            get { return this._canExportCsv; }
            set { this._canExportCsv = value; this.OnPropertyChanged(nameof(CanExportCsv)); }
        }

        /// <summary>
        /// CanViewByMulti
        /// </summary>
        [DataMember]
        public bool CanViewByMulti
        {
            get { return this._canViewByMulti; }
            set { this._canViewByMulti = value; this.OnPropertyChanged(nameof(CanViewByMulti)); }
        }

        /// <summary>
        /// CanViewBySingle
        /// </summary>
        [DataMember]
        public bool CanViewBySingle
        {
            get { return this._canViewBySingle; }
            set { this._canViewBySingle = value; this.OnPropertyChanged(nameof(CanViewBySingle)); }
        }

        /// <summary>
        /// CanViewBy摘要
        /// </summary>
        [DataMember]
        public bool CanViewByTekiyo
        {
            get { return this._canViewByTekiyo; }
            set { this._canViewByTekiyo = value; this.OnPropertyChanged(nameof(CanViewByTekiyo)); }
        }

        /// <summary>
        /// CanViewByTwoRecord
        /// </summary>
        [DataMember]
        public bool CanViewByTwoRecord
        {
            get { return this._canViewByTwoRecord; }
            set { this._canViewByTwoRecord = value; this.OnPropertyChanged(nameof(CanViewByTwoRecord)); }
        }

        /// <summary>
        /// CmdAdd行
        /// </summary>
        [DataMember]
        public ICommand CmdAddRow
        {
            get { return this._cmdAddRow; }
            set { this._cmdAddRow = value; this.OnPropertyChanged(nameof(CmdAddRow)); }
        }

        /// <summary>
        /// CmdArariShisan
        /// </summary>
        [DataMember]
        public ICommand CmdArariShisan
        {
            get { return this._cmdArariShisan; }
            set { this._cmdArariShisan = value; this.OnPropertyChanged(nameof(CmdArariShisan)); }
        }

        /// <summary>
        /// CmdAutoCalc
        /// </summary>
        [DataMember]
        public ICommand CmdAutoCalc
        {
            get { return this._cmdAutoCalc; }
            set { this._cmdAutoCalc = value; this.OnPropertyChanged(nameof(CmdAutoCalc)); }
        }

        /// <summary>
        /// Cmd部材Buttons
        /// </summary>
        [DataMember]
        public ICommand CmdBuzaiButtons
        {
            get { return this._cmdBuzaiButtons; }
            set { this._cmdBuzaiButtons = value; this.OnPropertyChanged(nameof(CmdBuzaiButtons)); }
        }

        /// <summary>
        /// Cmd部材UpdateButtons
        /// </summary>
        [DataMember]
        public ICommand CmdBuzaiUpdateButtons
        {
            get { return this._cmdBuzaiUpdateButtons; }
            set { this._cmdBuzaiUpdateButtons = value; this.OnPropertyChanged(nameof(CmdBuzaiUpdateButtons)); }
        }

        /// <summary>
        /// CmdChange列From一覧
        /// </summary>
        [DataMember]
        public ICommand CmdChangeColFromList
        {
            get { return this._cmdChangeColFromList; }
            set { this._cmdChangeColFromList = value; this.OnPropertyChanged(nameof(CmdChangeColFromList)); }
        }

        /// <summary>
        /// CmdChange名称Length
        /// </summary>
        [DataMember]
        public ICommand CmdChangeMeishoLength
        {
            get { return this._cmdChangeMeishoLength; }
            set { this._cmdChangeMeishoLength = value; this.OnPropertyChanged(nameof(CmdChangeMeishoLength)); }
        }

        /// <summary>
        /// CmdChange摘要Length
        /// </summary>
        [DataMember]
        public ICommand CmdChangeTekiyoLength
        {
            get { return this._cmdChangeTekiyoLength; }
            set { this._cmdChangeTekiyoLength = value; this.OnPropertyChanged(nameof(CmdChangeTekiyoLength)); }
        }

        /// <summary>
        /// CmdChangeViewタイプ
        /// </summary>
        [DataMember]
        public ICommand CmdChangeViewType
        {
            get { return this._cmdChangeViewType; }
            set { this._cmdChangeViewType = value; this.OnPropertyChanged(nameof(CmdChangeViewType)); }
        }

        /// <summary>
        /// CmdCheck端数調整Display
        /// </summary>
        [DataMember]
        public ICommand CmdCheckHasuChoseiDisplay
        {
            get { return this._cmdCheckHasuChoseiDisplay; }
            set { this._cmdCheckHasuChoseiDisplay = value; this.OnPropertyChanged(nameof(CmdCheckHasuChoseiDisplay)); }
        }

        /// <summary>
        /// CmdCheckKaiPageLine
        /// </summary>
        [DataMember]
        public ICommand CmdCheckKaiPageLine
        {
            get { return this._cmdCheckKaiPageLine; }
            set { this._cmdCheckKaiPageLine = value; this.OnPropertyChanged(nameof(CmdCheckKaiPageLine)); }
        }

        /// <summary>
        /// CmdClear
        /// </summary>
        [DataMember]
        public ICommand CmdClear
        {
            get { return this._cmdClear; }
            set { this._cmdClear = value; this.OnPropertyChanged(nameof(CmdClear)); }
        }

        /// <summary>
        /// CmdCmdKaisoIdo
        /// </summary>
        [DataMember]
        public ICommand CmdCmdKaisoIdo
        {
            get { return this._cmdCmdKaisoIdo; }
            set { this._cmdCmdKaisoIdo = value; this.OnPropertyChanged(nameof(CmdCmdKaisoIdo)); }
        }

        /// <summary>
        /// Cmd列Pattern
        /// </summary>
        [DataMember]
        public ICommand CmdColPattern
        {
            get { return this._cmdColPattern; }
            set { this._cmdColPattern = value; this.OnPropertyChanged(nameof(CmdColPattern)); }
        }

        /// <summary>
        /// CmdComConv
        /// </summary>
        [DataMember]
        public ICommand CmdComConv
        {
            get { return this._cmdComConv; }
            set { this._cmdComConv = value; this.OnPropertyChanged(nameof(CmdComConv)); }
        }

        /// <summary>
        /// CmdComFunc
        /// </summary>
        [DataMember]
        public ICommand CmdComFunc
        {
            get { return this._cmdComFunc; }
            set { this._cmdComFunc = value; this.OnPropertyChanged(nameof(CmdComFunc)); }
        }

        /// <summary>
        /// CmdCutAndCopy
        /// </summary>
        [DataMember]
        public ICommand CmdCutAndCopy
        {
            get { return this._cmdCutAndCopy; }
            set { this._cmdCutAndCopy = value; this.OnPropertyChanged(nameof(CmdCutAndCopy)); }
        }

        /// <summary>
        /// CmdDataExport
        /// </summary>
        [DataMember]
        public ICommand CmdDataExport
        {
            get { return this._cmdDataExport; }
            set { this._cmdDataExport = value; this.OnPropertyChanged(nameof(CmdDataExport)); }
        }

        /// <summary>
        /// CmdDel行
        /// </summary>
        [DataMember]
        public ICommand CmdDelRow
        {
            get { return this._cmdDelRow; }
            set { this._cmdDelRow = value; this.OnPropertyChanged(nameof(CmdDelRow)); }
        }

        /// <summary>
        /// CmdEliminate
        /// </summary>
        [DataMember]
        public ICommand CmdEliminate
        {
            get { return this._cmdEliminate; }
            set { this._cmdEliminate = value; this.OnPropertyChanged(nameof(CmdEliminate)); }
        }

        /// <summary>
        /// CmdFilterSort
        /// </summary>
        [DataMember]
        public ICommand CmdFilterSort
        {
            get { return this._cmdFilterSort; }
            set { this._cmdFilterSort = value; this.OnPropertyChanged(nameof(CmdFilterSort)); }
        }

        /// <summary>
        /// CmdFormula
        /// </summary>
        [DataMember]
        public ICommand CmdFormula
        {
            get { return this._cmdFormula; }
            set { this._cmdFormula = value; this.OnPropertyChanged(nameof(CmdFormula)); }
        }

        /// <summary>
        /// CmdGaibuEdit
        /// </summary>
        [DataMember]
        public ICommand CmdGaibuEdit
        {
            get { return this._cmdGaibuEdit; }
            set { this._cmdGaibuEdit = value; this.OnPropertyChanged(nameof(CmdGaibuEdit)); }
        }

        /// <summary>
        /// CmdGyoushabetsuFunc
        /// </summary>
        [DataMember]
        public ICommand CmdGyoushabetsuFunc
        {
            get { return this._cmdGyoushabetsuFunc; }
            set { this._cmdGyoushabetsuFunc = value; this.OnPropertyChanged(nameof(CmdGyoushabetsuFunc)); }
        }

        /// <summary>
        /// Cmd汎用Kensaku
        /// </summary>
        [DataMember]
        public ICommand CmdHanyoKensaku
        {
            get { return this._cmdHanyoKensaku; }
            set { this._cmdHanyoKensaku = value; this.OnPropertyChanged(nameof(CmdHanyoKensaku)); }
        }

        /// <summary>
        /// CmdHoteiFukuri
        /// </summary>
        [DataMember]
        public ICommand CmdHoteiFukuri
        {
            get { return this._cmdHoteiFukuri; }
            set { this._cmdHoteiFukuri = value; this.OnPropertyChanged(nameof(CmdHoteiFukuri)); }
        }

        /// <summary>
        /// CmdIkatsu
        /// </summary>
        [DataMember]
        public ICommand CmdIkatsu
        {
            get { return this._cmdIkatsu; }
            set { this._cmdIkatsu = value; this.OnPropertyChanged(nameof(CmdIkatsu)); }
        }

        /// <summary>
        /// CmdIkatsunebiki
        /// </summary>
        [DataMember]
        public ICommand CmdIkatsunebiki
        {
            get { return this._cmdIkatsunebiki; }
            set { this._cmdIkatsunebiki = value; this.OnPropertyChanged(nameof(CmdIkatsunebiki)); }
        }

        /// <summary>
        /// CmdInsertRosaihoken
        /// </summary>
        [DataMember]
        public ICommand CmdInsertRosaihoken
        {
            get { return this._cmdInsertRosaihoken; }
            set { this._cmdInsertRosaihoken = value; this.OnPropertyChanged(nameof(CmdInsertRosaihoken)); }
        }

        /// <summary>
        /// CmdIshikimono
        /// </summary>
        [DataMember]
        public ICommand CmdIshikimono
        {
            get { return this._cmdIshikimono; }
            set { this._cmdIshikimono = value; this.OnPropertyChanged(nameof(CmdIshikimono)); }
        }

        /// <summary>
        /// Cmd科目Edit
        /// </summary>
        [DataMember]
        public ICommand CmdKamokuEdit
        {
            get { return this._cmdKamokuEdit; }
            set { this._cmdKamokuEdit = value; this.OnPropertyChanged(nameof(CmdKamokuEdit)); }
        }

        /// <summary>
        /// Cmd科目SetComment
        /// </summary>
        [DataMember]
        public ICommand CmdKamokuSetComment
        {
            get { return this._cmdKamokuSetComment; }
            set { this._cmdKamokuSetComment = value; this.OnPropertyChanged(nameof(CmdKamokuSetComment)); }
        }

        /// <summary>
        /// Cmd科目Update
        /// </summary>
        [DataMember]
        public ICommand CmdKamokuUpdate
        {
            get { return this._cmdKamokuUpdate; }
            set { this._cmdKamokuUpdate = value; this.OnPropertyChanged(nameof(CmdKamokuUpdate)); }
        }

        /// <summary>
        /// CmdKamokubetsuFunc
        /// </summary>
        [DataMember]
        public ICommand CmdKamokubetsuFunc
        {
            get { return this._cmdKamokubetsuFunc; }
            set { this._cmdKamokubetsuFunc = value; this.OnPropertyChanged(nameof(CmdKamokubetsuFunc)); }
        }

        /// <summary>
        /// CmdKensaku
        /// </summary>
        [DataMember]
        public ICommand CmdKensaku
        {
            get { return this._cmdKensaku; }
            set { this._cmdKensaku = value; this.OnPropertyChanged(nameof(CmdKensaku)); }
        }

        /// <summary>
        /// CmdKigo
        /// </summary>
        [DataMember]
        public ICommand CmdKigo
        {
            get { return this._cmdKigo; }
            set { this._cmdKigo = value; this.OnPropertyChanged(nameof(CmdKigo)); }
        }

        /// <summary>
        /// CmdKoumoku設定
        /// </summary>
        [DataMember]
        public ICommand CmdKoumokuSetei
        {
            get { return this._cmdKoumokuSetei; }
            set { this._cmdKoumokuSetei = value; this.OnPropertyChanged(nameof(CmdKoumokuSetei)); }
        }

        /// <summary>
        /// CmdMaster
        /// </summary>
        [DataMember]
        public ICommand CmdMaster
        {
            get { return this._cmdMaster; }
            set { this._cmdMaster = value; this.OnPropertyChanged(nameof(CmdMaster)); }
        }

        /// <summary>
        /// Cmd明細Narabe
        /// </summary>
        [DataMember]
        public ICommand CmdMeisaiNarabe
        {
            get { return this._cmdMeisaiNarabe; }
            set { this._cmdMeisaiNarabe = value; this.OnPropertyChanged(nameof(CmdMeisaiNarabe)); }
        }

        /// <summary>
        /// CmdMinusCnv
        /// </summary>
        [DataMember]
        public ICommand CmdMinusCnv
        {
            get { return this._cmdMinusCnv; }
            set { this._cmdMinusCnv = value; this.OnPropertyChanged(nameof(CmdMinusCnv)); }
        }

        /// <summary>
        /// CmdMoveCell
        /// </summary>
        [DataMember]
        public ICommand CmdMoveCell
        {
            get { return this._cmdMoveCell; }
            set { this._cmdMoveCell = value; this.OnPropertyChanged(nameof(CmdMoveCell)); }
        }

        /// <summary>
        /// CmdMove行
        /// </summary>
        [DataMember]
        public ICommand CmdMoveRow
        {
            get { return this._cmdMoveRow; }
            set { this._cmdMoveRow = value; this.OnPropertyChanged(nameof(CmdMoveRow)); }
        }

        /// <summary>
        /// CmdMoveTree
        /// </summary>
        [DataMember]
        public ICommand CmdMoveTree
        {
            get { return this._cmdMoveTree; }
            set { this._cmdMoveTree = value; this.OnPropertyChanged(nameof(CmdMoveTree)); }
        }

        /// <summary>
        /// CmdPaste
        /// </summary>
        [DataMember]
        public ICommand CmdPaste
        {
            get { return this._cmdPaste; }
            set { this._cmdPaste = value; this.OnPropertyChanged(nameof(CmdPaste)); }
        }

        /// <summary>
        /// CmdReCalc
        /// </summary>
        [DataMember]
        public ICommand CmdReCalc
        {
            get { return this._cmdReCalc; }
            set { this._cmdReCalc = value; this.OnPropertyChanged(nameof(CmdReCalc)); }
        }

        /// <summary>
        /// CmdRedo
        /// </summary>
        [DataMember]
        public ICommand CmdRedo
        {
            get { return this._cmdRedo; }
            set { this._cmdRedo = value; this.OnPropertyChanged(nameof(CmdRedo)); }
        }

        /// <summary>
        /// CmdRendo
        /// </summary>
        [DataMember]
        public ICommand CmdRendo
        {
            get { return this._cmdRendo; }
            set { this._cmdRendo = value; this.OnPropertyChanged(nameof(CmdRendo)); }
        }

        /// <summary>
        /// CmdSave
        /// </summary>
        [DataMember]
        public ICommand CmdSave
        {
            get { return this._cmdSave; }
            set { this._cmdSave = value; this.OnPropertyChanged(nameof(CmdSave)); }
        }

        /// <summary>
        /// CmdSayuJoge
        /// </summary>
        [DataMember]
        public ICommand CmdSayuJoge
        {
            get { return this._cmdSayuJoge; }
            set { this._cmdSayuJoge = value; this.OnPropertyChanged(nameof(CmdSayuJoge)); }
        }

        /// <summary>
        /// CmdScroll
        /// </summary>
        [DataMember]
        public ICommand CmdScroll
        {
            get { return this._cmdScroll; }
            set { this._cmdScroll = value; this.OnPropertyChanged(nameof(CmdScroll)); }
        }

        /// <summary>
        /// CmdSetComment
        /// </summary>
        [DataMember]
        public ICommand CmdSetComment
        {
            get { return this._cmdSetComment; }
            set { this._cmdSetComment = value; this.OnPropertyChanged(nameof(CmdSetComment)); }
        }

        /// <summary>
        /// Cmd下MitEdit
        /// </summary>
        [DataMember]
        public ICommand CmdShitaMitEdit
        {
            get { return this._cmdShitaMitEdit; }
            set { this._cmdShitaMitEdit = value; this.OnPropertyChanged(nameof(CmdShitaMitEdit)); }
        }

        /// <summary>
        /// Cmd下MitFunc
        /// </summary>
        [DataMember]
        public ICommand CmdShitaMitFunc
        {
            get { return this._cmdShitaMitFunc; }
            set { this._cmdShitaMitFunc = value; this.OnPropertyChanged(nameof(CmdShitaMitFunc)); }
        }

        /// <summary>
        /// CmdShowChild
        /// </summary>
        [DataMember]
        public ICommand CmdShowChild
        {
            get { return this._cmdShowChild; }
            set { this._cmdShowChild = value; this.OnPropertyChanged(nameof(CmdShowChild)); }
        }

        /// <summary>
        /// CmdSimulationExeFunc
        /// </summary>
        [DataMember]
        public ICommand CmdSimulationExeFunc
        {
            get { return this._cmdSimulationExeFunc; }
            set { this._cmdSimulationExeFunc = value; this.OnPropertyChanged(nameof(CmdSimulationExeFunc)); }
        }

        /// <summary>
        /// CmdSimulationFunc
        /// </summary>
        [DataMember]
        public ICommand CmdSimulationFunc
        {
            get { return this._cmdSimulationFunc; }
            set { this._cmdSimulationFunc = value; this.OnPropertyChanged(nameof(CmdSimulationFunc)); }
        }

        /// <summary>
        /// CmdSimulation行Func
        /// </summary>
        [DataMember]
        public ICommand CmdSimulationRowFunc
        {
            get { return this._cmdSimulationRowFunc; }
            set { this._cmdSimulationRowFunc = value; this.OnPropertyChanged(nameof(CmdSimulationRowFunc)); }
        }

        /// <summary>
        /// CmdSimulationSpreadEdit
        /// </summary>
        [DataMember]
        public ICommand CmdSimulationSpreadEdit
        {
            get { return this._cmdSimulationSpreadEdit; }
            set { this._cmdSimulationSpreadEdit = value; this.OnPropertyChanged(nameof(CmdSimulationSpreadEdit)); }
        }

        /// <summary>
        /// CmdSpreadDefaultWidth
        /// </summary>
        [DataMember]
        public ICommand CmdSpreadDefaultWidth
        {
            get { return this._cmdSpreadDefaultWidth; }
            set { this._cmdSpreadDefaultWidth = value; this.OnPropertyChanged(nameof(CmdSpreadDefaultWidth)); }
        }

        /// <summary>
        /// Cmd摘要
        /// </summary>
        [DataMember]
        public ICommand CmdTekiyo
        {
            get { return this._cmdTekiyo; }
            set { this._cmdTekiyo = value; this.OnPropertyChanged(nameof(CmdTekiyo)); }
        }

        /// <summary>
        /// CmdTomeido
        /// </summary>
        [DataMember]
        public ICommand CmdTomeido
        {
            get { return this._cmdTomeido; }
            set { this._cmdTomeido = value; this.OnPropertyChanged(nameof(CmdTomeido)); }
        }

        /// <summary>
        /// CmdUndo
        /// </summary>
        [DataMember]
        public ICommand CmdUndo
        {
            get { return this._cmdUndo; }
            set { this._cmdUndo = value; this.OnPropertyChanged(nameof(CmdUndo)); }
        }

        /// <summary>
        /// CmdUpdate単価JidoFunc
        /// </summary>
        [DataMember]
        public ICommand CmdUpdateTankaJidoFunc
        {
            get { return this._cmdUpdateTankaJidoFunc; }
            set { this._cmdUpdateTankaJidoFunc = value; this.OnPropertyChanged(nameof(CmdUpdateTankaJidoFunc)); }
        }

        /// <summary>
        /// CmdVESearch
        /// </summary>
        [DataMember]
        public ICommand CmdVESearch
        {
            get { return this._cmdVESearch; }
            set { this._cmdVESearch = value; this.OnPropertyChanged(nameof(CmdVESearch)); }
        }

        /// <summary>
        /// CmdWriteComponent
        /// </summary>
        [DataMember]
        public ICommand CmdWriteComponent
        {
            get { return this._cmdWriteComponent; }
            set { this._cmdWriteComponent = value; this.OnPropertyChanged(nameof(CmdWriteComponent)); }
        }

        /// <summary>
        /// CmdZokusei
        /// </summary>
        [DataMember]
        public ICommand CmdZokusei
        {
            get { return this._cmdZokusei; }
            set { this._cmdZokusei = value; this.OnPropertyChanged(nameof(CmdZokusei)); }
        }

        /// <summary>
        /// CmdexeIshikimono
        /// </summary>
        [DataMember]
        public ICommand CmdexeIshikimono
        {
            get { return this._cmdexeIshikimono; }
            set { this._cmdexeIshikimono = value; this.OnPropertyChanged(nameof(CmdexeIshikimono)); }
        }

        /// <summary>
        /// 列ID名称
        /// </summary>
        [DataMember]
        public string ColIdName
        {
            get { return this._colIdName; }
            set { this._colIdName = value; this.OnPropertyChanged(nameof(ColIdName)); }
        }

        /// <summary>
        /// Color1
        /// </summary>
        [DataMember]
        public int Color1
        {
            get { return this._color1; }
            set { this._color1 = value; this.OnPropertyChanged(nameof(Color1)); }
        }

        /// <summary>
        /// Color2
        /// </summary>
        [DataMember]
        public int Color2
        {
            get { return this._color2; }
            set { this._color2 = value; this.OnPropertyChanged(nameof(Color2)); }
        }

        /// <summary>
        /// Color3
        /// </summary>
        [DataMember]
        public int Color3
        {
            get { return this._color3; }
            set { this._color3 = value; this.OnPropertyChanged(nameof(Color3)); }
        }

        /// <summary>
        /// ColumnPattern
        /// </summary>
        [DataMember]
        public string ColumnPattern
        {
            get { return this._columnPattern; }
            set { this._columnPattern = value; this.OnPropertyChanged(nameof(ColumnPattern)); }
        }

        /// <summary>
        /// CommentRange一覧
        /// </summary>
        [DataMember]
        public List<CommentRangeView> CommentRangeList
        {
            get { return this._commentRangeList; }
            set { this._commentRangeList = value; this.OnPropertyChanged(nameof(CommentRangeList)); }
        }

        /// <summary>
        /// Context
        /// </summary>
        [DataMember]
        public string Context
        {
            get { return this._context; }
            set { this._context = value; this.OnPropertyChanged(nameof(Context)); }
        }

        /// <summary>
        /// ContextMenuButtonAbility
        /// </summary>
        [DataMember]
        public bool ContextMenuButtonAbility
        {
            get { return this._contextMenuButtonAbility; }
            set { this._contextMenuButtonAbility = value; this.OnPropertyChanged(nameof(ContextMenuButtonAbility)); }
        }

        /// <summary>
        /// ContextMenuEliminateAbility
        /// </summary>
        [DataMember]
        public bool ContextMenuEliminateAbility
        {
            get { return this._contextMenuEliminateAbility; }
            set { this._contextMenuEliminateAbility = value; this.OnPropertyChanged(nameof(ContextMenuEliminateAbility)); }
        }

        /// <summary>
        /// ContextMenu明細行AddAbility
        /// </summary>
        [DataMember]
        public bool ContextMenuMeisaiRowAddAbility
        {
            get { return this._contextMenuMeisaiRowAddAbility; }
            set { this._contextMenuMeisaiRowAddAbility = value; this.OnPropertyChanged(nameof(ContextMenuMeisaiRowAddAbility)); }
        }

        /// <summary>
        /// ContextMenu行DelAbility
        /// </summary>
        [DataMember]
        public bool ContextMenuRowDelAbility
        {
            get { return this._contextMenuRowDelAbility; }
            set { this._contextMenuRowDelAbility = value; this.OnPropertyChanged(nameof(ContextMenuRowDelAbility)); }
        }

        /// <summary>
        /// ContextMenuSubMenuAbility
        /// </summary>
        [DataMember]
        public bool ContextMenuSubMenuAbility
        {
            get { return this._contextMenuSubMenuAbility; }
            set { this._contextMenuSubMenuAbility = value; this.OnPropertyChanged(nameof(ContextMenuSubMenuAbility)); }
        }

        /// <summary>
        /// ControlValu
        /// </summary>
        [DataMember]
        public string ControlValu
        {
            get { return this._controlValu; }
            set { this._controlValu = value; this.OnPropertyChanged(nameof(ControlValu)); }
        }

        /// <summary>
        /// CopyBuffer
        /// </summary>
        [DataMember]
        public DObjCopyBuffer CopyBuffer
        {
            get { return this._copyBuffer; }
            set { this._copyBuffer = value; this.OnPropertyChanged(nameof(CopyBuffer)); }
        }

        /// <summary>
        /// CurrentCell
        /// </summary>
        [DataMember]
        public GrapeCity.Windows.SpreadGrid.Cell CurrentCell
        {
            get { return this._currentCell; }
            set { this._currentCell = value; this.OnPropertyChanged(nameof(CurrentCell)); }
        }

        /// <summary>
        /// CurrentMeisaishoID
        /// </summary>
        [DataMember]
        public string CurrentMeisaishoID
        {
            get { return this._currentMeisaishoID; }
            set { this._currentMeisaishoID = value; this.OnPropertyChanged(nameof(CurrentMeisaishoID)); }
        }

        /// <summary>
        /// CurrentNendo
        /// </summary>
        [DataMember]
        public string CurrentNendo
        {
            get { return this._currentNendo; }
            set { this._currentNendo = value; this.OnPropertyChanged(nameof(CurrentNendo)); }
        }

        /// <summary>
        /// CursorMove区分
        /// </summary>
        [DataMember]
        public object CursorMoveKbn
        {
            get { return this._cursorMoveKbn; }
            set { this._cursorMoveKbn = value; this.OnPropertyChanged(nameof(CursorMoveKbn)); }
        }

        /// <summary>
        /// DataExporVisibility
        /// </summary>
        [DataMember]
        public Visibility DataExporVisibility
        {
            get { return this._dataExporVisibility; }
            set { this._dataExporVisibility = value; this.OnPropertyChanged(nameof(DataExporVisibility)); }
        }

        /// <summary>
        /// Denpyou
        /// </summary>
        [DataMember]
        public DenpyouInf Denpyou
        {
            get { return this._denpyou; }
            set { this._denpyou = value; this.OnPropertyChanged(nameof(Denpyou)); }
        }

        /// <summary>
        /// 表示Input区分
        /// </summary>
        [DataMember]
        public int DispInputKbn
        {
            get { return this._dispInputKbn; }
            set { this._dispInputKbn = value; this.OnPropertyChanged(nameof(DispInputKbn)); }
        }

        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO
        {
            get { return this._estimate_no; }
            set { this._estimate_no = value; this.OnPropertyChanged(nameof(ESTIMATE_NO)); }
        }

        /// <summary>
        /// Editモード
        /// </summary>
        [DataMember]
        public int EditMode
        {
            get { return this._editMode; }
            set { this._editMode = value; this.OnPropertyChanged(nameof(EditMode)); }
        }

        /// <summary>
        /// Editing
        /// </summary>
        [DataMember]
        public bool Editing
        {
            get { return this._editing; }
            set { this._editing = value; this.OnPropertyChanged(nameof(Editing)); }
        }

        /// <summary>
        /// Eliminate一覧
        /// </summary>
        [DataMember]
        public IEnumerable<VmCheckObject> EliminateList
        {
            get { return this._eliminateList; }
            set { this._eliminateList = value; this.OnPropertyChanged(nameof(EliminateList)); }
        }

        /// <summary>
        /// Error表示フラグ
        /// </summary>
        [DataMember]
        public bool ErrorDispFlg
        {
            get { return this._errorDispFlg; }
            set { this._errorDispFlg = value; this.OnPropertyChanged(nameof(ErrorDispFlg)); }
        }

        /// <summary>
        /// EscMasterReferenceVisibility
        /// </summary>
        [DataMember]
        public Visibility EscMasterReferenceVisibility
        {
            get { return this._escMasterReferenceVisibility; }
            set { this._escMasterReferenceVisibility = value; this.OnPropertyChanged(nameof(EscMasterReferenceVisibility)); }
        }

        /// <summary>
        /// IChiranNum
        /// </summary>
        [DataMember]
        public int IChiranNum
        {
            get { return this._iChiranNum; }
            set { this._iChiranNum = value; this.OnPropertyChanged(nameof(IChiranNum)); }
        }

        /// <summary>
        /// IgtBtnAdd行
        /// </summary>
        [DataMember]
        public string IgtBtnAddRow
        {
            get { return this._igtBtnAddRow; }
            set { this._igtBtnAddRow = value; this.OnPropertyChanged(nameof(IgtBtnAddRow)); }
        }

        /// <summary>
        /// IgtBtnClear
        /// </summary>
        [DataMember]
        public string IgtBtnClear
        {
            get { return this._igtBtnClear; }
            set { this._igtBtnClear = value; this.OnPropertyChanged(nameof(IgtBtnClear)); }
        }

        /// <summary>
        /// IgtBtnConvMinus
        /// </summary>
        [DataMember]
        public string IgtBtnConvMinus
        {
            get { return this._igtBtnConvMinus; }
            set { this._igtBtnConvMinus = value; this.OnPropertyChanged(nameof(IgtBtnConvMinus)); }
        }

        /// <summary>
        /// IgtBtnCopy
        /// </summary>
        [DataMember]
        public string IgtBtnCopy
        {
            get { return this._igtBtnCopy; }
            set { this._igtBtnCopy = value; this.OnPropertyChanged(nameof(IgtBtnCopy)); }
        }

        /// <summary>
        /// IgtBtnCut
        /// </summary>
        [DataMember]
        public string IgtBtnCut
        {
            get { return this._igtBtnCut; }
            set { this._igtBtnCut = value; this.OnPropertyChanged(nameof(IgtBtnCut)); }
        }

        /// <summary>
        /// IgtBtnDel行
        /// </summary>
        [DataMember]
        public string IgtBtnDelRow
        {
            get { return this._igtBtnDelRow; }
            set { this._igtBtnDelRow = value; this.OnPropertyChanged(nameof(IgtBtnDelRow)); }
        }

        /// <summary>
        /// IgtBtnJoiKaiso
        /// </summary>
        [DataMember]
        public string IgtBtnJoiKaiso
        {
            get { return this._igtBtnJoiKaiso; }
            set { this._igtBtnJoiKaiso = value; this.OnPropertyChanged(nameof(IgtBtnJoiKaiso)); }
        }

        /// <summary>
        /// IgtBtnKaiKaiso
        /// </summary>
        [DataMember]
        public string IgtBtnKaiKaiso
        {
            get { return this._igtBtnKaiKaiso; }
            set { this._igtBtnKaiKaiso = value; this.OnPropertyChanged(nameof(IgtBtnKaiKaiso)); }
        }

        /// <summary>
        /// IgtBtn科目選択
        /// </summary>
        [DataMember]
        public string IgtBtnKamokuSentaku
        {
            get { return this._igtBtnKamokuSentaku; }
            set { this._igtBtnKamokuSentaku = value; this.OnPropertyChanged(nameof(IgtBtnKamokuSentaku)); }
        }

        /// <summary>
        /// IgtBtnMasterReference
        /// </summary>
        [DataMember]
        public string IgtBtnMasterReference
        {
            get { return this._igtBtnMasterReference; }
            set { this._igtBtnMasterReference = value; this.OnPropertyChanged(nameof(IgtBtnMasterReference)); }
        }

        /// <summary>
        /// IgtBtnNextKaiso
        /// </summary>
        [DataMember]
        public string IgtBtnNextKaiso
        {
            get { return this._igtBtnNextKaiso; }
            set { this._igtBtnNextKaiso = value; this.OnPropertyChanged(nameof(IgtBtnNextKaiso)); }
        }

        /// <summary>
        /// IgtBtnPaste
        /// </summary>
        [DataMember]
        public string IgtBtnPaste
        {
            get { return this._igtBtnPaste; }
            set { this._igtBtnPaste = value; this.OnPropertyChanged(nameof(IgtBtnPaste)); }
        }

        /// <summary>
        /// IgtBtnPastePrv
        /// </summary>
        [DataMember]
        public string IgtBtnPastePrv
        {
            get { return this._igtBtnPastePrv; }
            set { this._igtBtnPastePrv = value; this.OnPropertyChanged(nameof(IgtBtnPastePrv)); }
        }

        /// <summary>
        /// IgtBtnPrevKaiso
        /// </summary>
        [DataMember]
        public string IgtBtnPrevKaiso
        {
            get { return this._igtBtnPrevKaiso; }
            set { this._igtBtnPrevKaiso = value; this.OnPropertyChanged(nameof(IgtBtnPrevKaiso)); }
        }

        /// <summary>
        /// IgtBtnWarikake
        /// </summary>
        [DataMember]
        public string IgtBtnWarikake
        {
            get { return this._igtBtnWarikake; }
            set { this._igtBtnWarikake = value; this.OnPropertyChanged(nameof(IgtBtnWarikake)); }
        }

        /// <summary>
        /// InputKubun
        /// </summary>
        [DataMember]
        public string InputKubun
        {
            get { return this._inputKubun; }
            set { this._inputKubun = value; this.OnPropertyChanged(nameof(InputKubun)); }
        }

        /// <summary>
        /// IsActivePanelExist
        /// </summary>
        [DataMember]
        public bool IsActivePanelExist
        {
            get { return this._isActivePanelExist; }
            set { this._isActivePanelExist = value; this.OnPropertyChanged(nameof(IsActivePanelExist)); }
        }

        /// <summary>
        /// IsAllPanelAsyncViewAfter
        /// </summary>
        [DataMember]
        public bool? IsAllPanelAsyncViewAfter
        {
            get { return this._isAllPanelAsyncViewAfter; }
            set { this._isAllPanelAsyncViewAfter = value; this.OnPropertyChanged(nameof(IsAllPanelAsyncViewAfter)); }
        }

        /// <summary>
        /// IsAutoCalc
        /// </summary>
        [DataMember]
        public bool IsAutoCalc
        {
            get { return this._isAutoCalc; }
            set { this._isAutoCalc = value; this.OnPropertyChanged(nameof(IsAutoCalc)); }
        }

        /// <summary>
        /// Is備考Rendo
        /// </summary>
        [DataMember]
        public bool IsBikoRendo
        {
            get { return this._isBikoRendo; }
            set { this._isBikoRendo = value; this.OnPropertyChanged(nameof(IsBikoRendo)); }
        }

        /// <summary>
        /// Is部材Insertモード
        /// </summary>
        [DataMember]
        public int IsBuzaiInsertMode
        {
            get { return this._isBuzaiInsertMode; }
            set { this._isBuzaiInsertMode = value; this.OnPropertyChanged(nameof(IsBuzaiInsertMode)); }
        }

        /// <summary>
        /// Is部材InsertOnOff
        /// </summary>
        [DataMember]
        public bool IsBuzaiInsertOnOff
        {
            get { return this._isBuzaiInsertOnOff; }
            set { this._isBuzaiInsertOnOff = value; this.OnPropertyChanged(nameof(IsBuzaiInsertOnOff)); }
        }

        /// <summary>
        /// Is部材Update1
        /// </summary>
        [DataMember]
        public bool IsBuzaiUpdate1
        {
            get { return this._isBuzaiUpdate1; }
            set { this._isBuzaiUpdate1 = value; this.OnPropertyChanged(nameof(IsBuzaiUpdate1)); }
        }

        /// <summary>
        /// Is部材Update2
        /// </summary>
        [DataMember]
        public bool IsBuzaiUpdate2
        {
            get { return this._isBuzaiUpdate2; }
            set { this._isBuzaiUpdate2 = value; this.OnPropertyChanged(nameof(IsBuzaiUpdate2)); }
        }

        /// <summary>
        /// Is部材Update3
        /// </summary>
        [DataMember]
        public bool IsBuzaiUpdate3
        {
            get { return this._isBuzaiUpdate3; }
            set { this._isBuzaiUpdate3 = value; this.OnPropertyChanged(nameof(IsBuzaiUpdate3)); }
        }

        /// <summary>
        /// Is部材Update4
        /// </summary>
        [DataMember]
        public bool IsBuzaiUpdate4
        {
            get { return this._isBuzaiUpdate4; }
            set { this._isBuzaiUpdate4 = value; this.OnPropertyChanged(nameof(IsBuzaiUpdate4)); }
        }

        /// <summary>
        /// Is部材Update5
        /// </summary>
        [DataMember]
        public bool IsBuzaiUpdate5
        {
            get { return this._isBuzaiUpdate5; }
            set { this._isBuzaiUpdate5 = value; this.OnPropertyChanged(nameof(IsBuzaiUpdate5)); }
        }

        /// <summary>
        /// Is部材Updateモード
        /// </summary>
        [DataMember]
        public int IsBuzaiUpdateMode
        {
            get { return this._isBuzaiUpdateMode; }
            set { this._isBuzaiUpdateMode = value; this.OnPropertyChanged(nameof(IsBuzaiUpdateMode)); }
        }

        /// <summary>
        /// IsCheck端数調整Display
        /// </summary>
        [DataMember]
        public bool IsCheckHasuChoseiDisplay
        {
            get { return this._isCheckHasuChoseiDisplay; }
            set { this._isCheckHasuChoseiDisplay = value; this.OnPropertyChanged(nameof(IsCheckHasuChoseiDisplay)); }
        }

        /// <summary>
        /// IsCheckKaiPageLine
        /// </summary>
        [DataMember]
        public bool IsCheckKaiPageLine
        {
            get { return this._isCheckKaiPageLine; }
            set { this._isCheckKaiPageLine = value; this.OnPropertyChanged(nameof(IsCheckKaiPageLine)); }
        }

        /// <summary>
        /// IsCheckTwoRecord
        /// </summary>
        [DataMember]
        public bool IsCheckTwoRecord
        {
            get { return this._isCheckTwoRecord; }
            set { this._isCheckTwoRecord = value; this.OnPropertyChanged(nameof(IsCheckTwoRecord)); }
        }

        /// <summary>
        /// IsCheckTwoRecordWork
        /// </summary>
        [DataMember]
        public bool? IsCheckTwoRecordWork
        {
            get { return this._isCheckTwoRecordWork; }
            set { this._isCheckTwoRecordWork = value; this.OnPropertyChanged(nameof(IsCheckTwoRecordWork)); }
        }

        /// <summary>
        /// IsClosing
        /// </summary>
        [DataMember]
        public bool IsClosing
        {
            get { return this._isClosing; }
            set { this._isClosing = value; this.OnPropertyChanged(nameof(IsClosing)); }
        }

        /// <summary>
        /// IsEdit
        /// </summary>
        [DataMember]
        public bool IsEdit
        {
            get { return this._isEdit; }
            set { this._isEdit = value; this.OnPropertyChanged(nameof(IsEdit)); }
        }

        /// <summary>
        /// IsEditable
        /// </summary>
        [DataMember]
        public bool IsEditable
        {
            get { return this._isEditable; }
            set { this._isEditable = value; this.OnPropertyChanged(nameof(IsEditable)); }
        }

        /// <summary>
        /// IsFilter
        /// </summary>
        [DataMember]
        public bool IsFilter
        {
            get { return this._isFilter; }
            set { if (this._isFilter == value) return; this._isFilter = value; this.OnPropertyChanged(nameof(IsFilter)); }
        }

        /// <summary>
        /// IsFixedBorder
        /// </summary>
        [DataMember]
        public bool? IsFixedBorder
        {
            get { return this._isFixedBorder; }
            set { this._isFixedBorder = value; this.OnPropertyChanged(nameof(IsFixedBorder)); }
        }

        /// <summary>
        /// IsGaibuEdit
        /// </summary>
        [DataMember]
        public bool IsGaibuEdit
        {
            get { return this._isGaibuEdit; }
            set { this._isGaibuEdit = value; this.OnPropertyChanged(nameof(IsGaibuEdit)); }
        }

        /// <summary>
        /// IsHaijo
        /// </summary>
        [DataMember]
        public bool IsHaijo
        {
            get { return this._isHaijo; }
            set { this._isHaijo = value; this.OnPropertyChanged(nameof(IsHaijo)); }
        }

        /// <summary>
        /// Is表示明細Ichiran
        /// </summary>
        [DataMember]
        public bool IsHyojiMeisaiIchiran
        {
            get { return this._isHyojiMeisaiIchiran; }
            set { this._isHyojiMeisaiIchiran = value; this.OnPropertyChanged(nameof(IsHyojiMeisaiIchiran)); }
        }

        /// <summary>
        /// Is科目Tab
        /// </summary>
        [DataMember]
        public bool IsKamokuTab
        {
            get { return this._isKamokuTab; }
            set { this._isKamokuTab = value; this.OnPropertyChanged(nameof(IsKamokuTab)); }
        }

        /// <summary>
        /// IsKyochoEdit
        /// </summary>
        [DataMember]
        public bool IsKyochoEdit
        {
            get { return this._isKyochoEdit; }
            set { this._isKyochoEdit = value; this.OnPropertyChanged(nameof(IsKyochoEdit)); }
        }

        /// <summary>
        /// IsKyouryokuGyoushaDisplay
        /// </summary>
        [DataMember]
        public bool? IsKyouryokuGyoushaDisplay
        {
            get { return this._isKyouryokuGyoushaDisplay; }
            set { this._isKyouryokuGyoushaDisplay = value; this.OnPropertyChanged(nameof(IsKyouryokuGyoushaDisplay)); }
        }

        /// <summary>
        /// Is明細Editing
        /// </summary>
        [DataMember]
        public bool IsMeisaiEditing
        {
            get { return this._isMeisaiEditing; }
            set { this._isMeisaiEditing = value; this.OnPropertyChanged(nameof(IsMeisaiEditing)); }
        }

        /// <summary>
        /// Is明細Ichiran
        /// </summary>
        [DataMember]
        public bool IsMeisaiIchiran
        {
            get { return this._isMeisaiIchiran; }
            set { this._isMeisaiIchiran = value; this.OnPropertyChanged(nameof(IsMeisaiIchiran)); }
        }

        /// <summary>
        /// Is明細New
        /// </summary>
        [DataMember]
        public bool IsMeisaiNew
        {
            get { return this._isMeisaiNew; }
            set { this._isMeisaiNew = value; this.OnPropertyChanged(nameof(IsMeisaiNew)); }
        }

        /// <summary>
        /// Is明細UndoRedoEnable
        /// </summary>
        [DataMember]
        public bool IsMeisaiUndoRedoEnable
        {
            get { return this._isMeisaiUndoRedoEnable; }
            set { this._isMeisaiUndoRedoEnable = value; this.OnPropertyChanged(nameof(IsMeisaiUndoRedoEnable)); }
        }

        /// <summary>
        /// IsMoveHorizontal
        /// </summary>
        [DataMember]
        public bool IsMoveHorizontal
        {
            get { return this._isMoveHorizontal; }
            set { this._isMoveHorizontal = value; this.OnPropertyChanged(nameof(IsMoveHorizontal)); }
        }

        /// <summary>
        /// IsMoveNonInput単価
        /// </summary>
        [DataMember]
        public bool IsMoveNonInputTanka
        {
            get { return this._isMoveNonInputTanka; }
            set { this._isMoveNonInputTanka = value; this.OnPropertyChanged(nameof(IsMoveNonInputTanka)); }
        }

        /// <summary>
        /// IsMove数量単価
        /// </summary>
        [DataMember]
        public bool IsMoveSuryoTanka
        {
            get { return this._isMoveSuryoTanka; }
            set { this._isMoveSuryoTanka = value; this.OnPropertyChanged(nameof(IsMoveSuryoTanka)); }
        }

        /// <summary>
        /// IsMove単価
        /// </summary>
        [DataMember]
        public bool IsMoveTanka
        {
            get { return this._isMoveTanka; }
            set { this._isMoveTanka = value; this.OnPropertyChanged(nameof(IsMoveTanka)); }
        }

        /// <summary>
        /// IsMoveUnder数量単価
        /// </summary>
        [DataMember]
        public bool IsMoveUnderSuryoTanka
        {
            get { return this._isMoveUnderSuryoTanka; }
            set { this._isMoveUnderSuryoTanka = value; this.OnPropertyChanged(nameof(IsMoveUnderSuryoTanka)); }
        }

        /// <summary>
        /// IsMoveUpperAll
        /// </summary>
        [DataMember]
        public bool IsMoveUpperAll
        {
            get { return this._isMoveUpperAll; }
            set { this._isMoveUpperAll = value; this.OnPropertyChanged(nameof(IsMoveUpperAll)); }
        }

        /// <summary>
        /// IsMoveUpper数量単価
        /// </summary>
        [DataMember]
        public bool IsMoveUpperSuryoTanka
        {
            get { return this._isMoveUpperSuryoTanka; }
            set { this._isMoveUpperSuryoTanka = value; this.OnPropertyChanged(nameof(IsMoveUpperSuryoTanka)); }
        }

        /// <summary>
        /// IsMoveVertical
        /// </summary>
        [DataMember]
        public bool IsMoveVertical
        {
            get { return this._isMoveVertical; }
            set { this._isMoveVertical = value; this.OnPropertyChanged(nameof(IsMoveVertical)); }
        }

        /// <summary>
        /// IsMoziretsu
        /// </summary>
        [DataMember]
        public bool IsMoziretsu
        {
            get { return this._isMoziretsu; }
            set { this._isMoziretsu = value; this.OnPropertyChanged(nameof(IsMoziretsu)); }
        }

        /// <summary>
        /// IsNarabeKae
        /// </summary>
        [DataMember]
        public bool? IsNarabeKae
        {
            get { return this._isNarabeKae; }
            set { this._isNarabeKae = value; this.OnPropertyChanged(nameof(IsNarabeKae)); }
        }

        /// <summary>
        /// Is行Chu計
        /// </summary>
        [DataMember]
        public bool IsRowChuKei
        {
            get { return this._isRowChuKei; }
            set { this._isRowChuKei = value; this.OnPropertyChanged(nameof(IsRowChuKei)); }
        }

        /// <summary>
        /// Is行CommentC
        /// </summary>
        [DataMember]
        public bool IsRowCommentC
        {
            get { return this._isRowCommentC; }
            set { this._isRowCommentC = value; this.OnPropertyChanged(nameof(IsRowCommentC)); }
        }

        /// <summary>
        /// Is行CommentP
        /// </summary>
        [DataMember]
        public bool IsRowCommentP
        {
            get { return this._isRowCommentP; }
            set { this._isRowCommentP = value; this.OnPropertyChanged(nameof(IsRowCommentP)); }
        }

        /// <summary>
        /// Is行DaiDai計5
        /// </summary>
        [DataMember]
        public bool IsRowDaiDaiKei5
        {
            get { return this._isRowDaiDaiKei5; }
            set { this._isRowDaiDaiKei5 = value; this.OnPropertyChanged(nameof(IsRowDaiDaiKei5)); }
        }

        /// <summary>
        /// Is行DaiDai計6
        /// </summary>
        [DataMember]
        public bool IsRowDaiDaiKei6
        {
            get { return this._isRowDaiDaiKei6; }
            set { this._isRowDaiDaiKei6 = value; this.OnPropertyChanged(nameof(IsRowDaiDaiKei6)); }
        }

        /// <summary>
        /// Is行DaiDai計7
        /// </summary>
        [DataMember]
        public bool IsRowDaiDaiKei7
        {
            get { return this._isRowDaiDaiKei7; }
            set { this._isRowDaiDaiKei7 = value; this.OnPropertyChanged(nameof(IsRowDaiDaiKei7)); }
        }

        /// <summary>
        /// Is行DaiDai計8
        /// </summary>
        [DataMember]
        public bool IsRowDaiDaiKei8
        {
            get { return this._isRowDaiDaiKei8; }
            set { this._isRowDaiDaiKei8 = value; this.OnPropertyChanged(nameof(IsRowDaiDaiKei8)); }
        }

        /// <summary>
        /// Is行DaiDai計9
        /// </summary>
        [DataMember]
        public bool IsRowDaiDaiKei9
        {
            get { return this._isRowDaiDaiKei9; }
            set { this._isRowDaiDaiKei9 = value; this.OnPropertyChanged(nameof(IsRowDaiDaiKei9)); }
        }

        /// <summary>
        /// Is行Dai計
        /// </summary>
        [DataMember]
        public bool IsRowDaiKei
        {
            get { return this._isRowDaiKei; }
            set { this._isRowDaiKei = value; this.OnPropertyChanged(nameof(IsRowDaiKei)); }
        }

        /// <summary>
        /// Is行Go計
        /// </summary>
        [DataMember]
        public bool IsRowGoKei
        {
            get { return this._isRowGoKei; }
            set { this._isRowGoKei = value; this.OnPropertyChanged(nameof(IsRowGoKei)); }
        }

        /// <summary>
        /// Is行Kai計
        /// </summary>
        [DataMember]
        public bool IsRowKaiKei
        {
            get { return this._isRowKaiKei; }
            set { this._isRowKaiKei = value; this.OnPropertyChanged(nameof(IsRowKaiKei)); }
        }

        /// <summary>
        /// Is行KaiPage
        /// </summary>
        [DataMember]
        public bool? IsRowKaiPage
        {
            get { return this._isRowKaiPage; }
            set { this._isRowKaiPage = value; this.OnPropertyChanged(nameof(IsRowKaiPage)); }
        }

        /// <summary>
        /// Is行計
        /// </summary>
        [DataMember]
        public bool IsRowKei
        {
            get { return this._isRowKei; }
            set { this._isRowKei = value; this.OnPropertyChanged(nameof(IsRowKei)); }
        }

        /// <summary>
        /// Is行明細
        /// </summary>
        [DataMember]
        public bool IsRowMeisai
        {
            get { return this._isRowMeisai; }
            set { this._isRowMeisai = value; this.OnPropertyChanged(nameof(IsRowMeisai)); }
        }

        /// <summary>
        /// Is行NoNumber
        /// </summary>
        [DataMember]
        public bool? IsRowNoNumber
        {
            get { return this._isRowNoNumber; }
            set { this._isRowNoNumber = value; this.OnPropertyChanged(nameof(IsRowNoNumber)); }
        }

        /// <summary>
        /// Is行RelationOff
        /// </summary>
        [DataMember]
        public bool? IsRowRelationOff
        {
            get { return this._isRowRelationOff; }
            set { this._isRowRelationOff = value; this.OnPropertyChanged(nameof(IsRowRelationOff)); }
        }

        /// <summary>
        /// Is行Sanko計
        /// </summary>
        [DataMember]
        public bool IsRowSankoKei
        {
            get { return this._isRowSankoKei; }
            set { this._isRowSankoKei = value; this.OnPropertyChanged(nameof(IsRowSankoKei)); }
        }

        /// <summary>
        /// Is行Sho計
        /// </summary>
        [DataMember]
        public bool IsRowShoKei
        {
            get { return this._isRowShoKei; }
            set { this._isRowShoKei = value; this.OnPropertyChanged(nameof(IsRowShoKei)); }
        }

        /// <summary>
        /// Is行Shohizei
        /// </summary>
        [DataMember]
        public bool? IsRowShohizei
        {
            get { return this._isRowShohizei; }
            set { this._isRowShohizei = value; this.OnPropertyChanged(nameof(IsRowShohizei)); }
        }

        /// <summary>
        /// Is行Shosho計
        /// </summary>
        [DataMember]
        public bool IsRowShoshoKei
        {
            get { return this._isRowShoshoKei; }
            set { this._isRowShoshoKei = value; this.OnPropertyChanged(nameof(IsRowShoshoKei)); }
        }

        /// <summary>
        /// Is行So計
        /// </summary>
        [DataMember]
        public bool IsRowSoKei
        {
            get { return this._isRowSoKei; }
            set { this._isRowSoKei = value; this.OnPropertyChanged(nameof(IsRowSoKei)); }
        }

        /// <summary>
        /// IsSelectEliminateEnabled
        /// </summary>
        [DataMember]
        public bool IsSelectEliminateEnabled
        {
            get { return this._isSelectEliminateEnabled; }
            set { this._isSelectEliminateEnabled = value; this.OnPropertyChanged(nameof(IsSelectEliminateEnabled)); }
        }

        /// <summary>
        /// Is下Empty行
        /// </summary>
        [DataMember]
        public bool IsShitaEmptyRow
        {
            get { return this._isShitaEmptyRow; }
            set { this._isShitaEmptyRow = value; this.OnPropertyChanged(nameof(IsShitaEmptyRow)); }
        }

        /// <summary>
        /// Is集計グループRef
        /// </summary>
        [DataMember]
        public bool IsShukeiGroupRef
        {
            get { return this._isShukeiGroupRef; }
            set { this._isShukeiGroupRef = value; this.OnPropertyChanged(nameof(IsShukeiGroupRef)); }
        }

        /// <summary>
        /// IsSort
        /// </summary>
        [DataMember]
        public bool IsSort
        {
            get { return this._isSort; }
            set { if (this._isSort == value) return; this._isSort = value; this.OnPropertyChanged(nameof(IsSort)); }
        }

        /// <summary>
        /// IsTaihiScroll
        /// </summary>
        [DataMember]
        public bool IsTaihiScroll
        {
            get { return this._isTaihiScroll; }
            set { this._isTaihiScroll = value; this.OnPropertyChanged(nameof(IsTaihiScroll)); }
        }

        /// <summary>
        /// Is単位Rendo
        /// </summary>
        [DataMember]
        public bool IsTaniRendo
        {
            get { return this._isTaniRendo; }
            set { this._isTaniRendo = value; this.OnPropertyChanged(nameof(IsTaniRendo)); }
        }

        /// <summary>
        /// IsUndoRedoEnabled
        /// </summary>
        [DataMember]
        public bool IsUndoRedoEnabled
        {
            get { return this._isUndoRedoEnabled; }
            set { this._isUndoRedoEnabled = value; this.OnPropertyChanged(nameof(IsUndoRedoEnabled)); }
        }

        /// <summary>
        /// ItemTemplate
        /// </summary>
        [DataMember]
        public Dictionary<int, VmMitsumoriTemplateInput.ITEM_TEMPLATE> ItemTemplate
        {
            get { return this._itemTemplate; }
            set { this._itemTemplate = value; this.OnPropertyChanged(nameof(ItemTemplate)); }
        }

        /// <summary>
        /// Juchu区分1
        /// </summary>
        [DataMember]
        public string JuchuKbn1
        {
            get { return this._juchuKbn1; }
            set { this._juchuKbn1 = value; this.OnPropertyChanged(nameof(JuchuKbn1)); }
        }

        /// <summary>
        /// KEIKAKUNo一覧
        /// </summary>
        [DataMember]
        public string KEIKAKU_NO_LIST
        {
            get { return this._keikaku_no_list; }
            set { this._keikaku_no_list = value; this.OnPropertyChanged(nameof(KEIKAKU_NO_LIST)); }
        }

        /// <summary>
        /// KIJUNBI
        /// </summary>
        [DataMember]
        public string KIJUN_BI
        {
            get { return this._kijun_bi; }
            set { this._kijun_bi = value; this.OnPropertyChanged(nameof(KIJUN_BI)); }
        }

        /// <summary>
        /// KaiUtiwake区分
        /// </summary>
        [DataMember]
        public int KaiUtiwakeKbn
        {
            get { return this._kaiUtiwakeKbn; }
            set { this._kaiUtiwakeKbn = value; this.OnPropertyChanged(nameof(KaiUtiwakeKbn)); }
        }

        /// <summary>
        /// 区分
        /// </summary>
        [DataMember]
        public string Kbn
        {
            get { return this._kbn; }
            set { this._kbn = value; this.OnPropertyChanged(nameof(Kbn)); }
        }

        /// <summary>
        /// LastViewタイプ
        /// </summary>
        [DataMember]
        public int LastViewType
        {
            get { return this._lastViewType; }
            set { this._lastViewType = value; this.OnPropertyChanged(nameof(LastViewType)); }
        }

        /// <summary>
        /// MAXRETSUCNT
        /// </summary>
        [DataMember]
        public int MAX_RETSU_CNT
        {
            get { return this._max_retsu_cnt; }
            set { this._max_retsu_cnt = value; this.OnPropertyChanged(nameof(MAX_RETSU_CNT)); }
        }

        /// <summary>
        /// 明細DataGrid
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtReadMeisaiAll> MeisaiDataGrid
        {
            get { return this._meisaiDataGrid; }
            set { this._meisaiDataGrid = value; this.OnPropertyChanged(nameof(MeisaiDataGrid)); }
        }

        /// <summary>
        /// 明細EtcInput
        /// </summary>
        [DataMember]
        public VmMeisaiEtcInput MeisaiEtcInput
        {
            get { return this._meisaiEtcInput; }
            set { this._meisaiEtcInput = value; this.OnPropertyChanged(nameof(MeisaiEtcInput)); }
        }

        /// <summary>
        /// 明細GridView
        /// </summary>
        [DataMember]
        public VmMeisaiGridView MeisaiGridView
        {
            get { return this._meisaiGridView; }
            set { this._meisaiGridView = value; this.OnPropertyChanged(nameof(MeisaiGridView)); }
        }

        /// <summary>
        /// 明細ViewDetailOnly
        /// </summary>
        [DataMember]
        public string MeisaiViewDetailOnly
        {
            get { return this._meisaiViewDetailOnly; }
            set { this._meisaiViewDetailOnly = value; this.OnPropertyChanged(nameof(MeisaiViewDetailOnly)); }
        }

        /// <summary>
        /// 明細View一覧
        /// </summary>
        [DataMember]
        public List<VmMeisaiView> MeisaiViewList
        {
            get { return this._meisaiViewList; }
            set { this._meisaiViewList = value; this.OnPropertyChanged(nameof(MeisaiViewList)); }
        }

        /// <summary>
        /// 見積HideSettings
        /// </summary>
        [DataMember]
        public IList<VmCheckObject> MitsumoriHideSettings
        {
            get { return this._mitsumoriHideSettings; }
            set { this._mitsumoriHideSettings = value; this.OnPropertyChanged(nameof(MitsumoriHideSettings)); }
        }

        /// <summary>
        /// 見積Init
        /// </summary>
        [DataMember]
        public VmMitsumoriInit MitsumoriInit
        {
            get { return this._mitsumoriInit; }
            set { this._mitsumoriInit = value; this.OnPropertyChanged(nameof(MitsumoriInit)); }
        }

        /// <summary>
        /// 見積Kihon一覧
        /// </summary>
        [DataMember]
        public string MitsumoriKihonList
        {
            get { return this._mitsumoriKihonList; }
            set { this._mitsumoriKihonList = value; this.OnPropertyChanged(nameof(MitsumoriKihonList)); }
        }

        /// <summary>
        /// 見積OutputDataSet
        /// </summary>
        [DataMember]
        public string MitsumoriOutputDataSet
        {
            get { return this._mitsumoriOutputDataSet; }
            set { this._mitsumoriOutputDataSet = value; this.OnPropertyChanged(nameof(MitsumoriOutputDataSet)); }
        }

        /// <summary>
        /// 見積Result
        /// </summary>
        [DataMember]
        public VmMitsumoriResult MitsumoriResult
        {
            get { return this._mitsumoriResult; }
            set { this._mitsumoriResult = value; this.OnPropertyChanged(nameof(MitsumoriResult)); }
        }


        /// <summary>
        /// MitumorisyoInf
        /// </summary>
        [DataMember]
        public string MitumorisyoInf
        {
            get { return this._mitumorisyoInf; }
            set { this._mitumorisyoInf = value; this.OnPropertyChanged(nameof(MitumorisyoInf)); }
        }

        /// <summary>
        /// Mototei一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MototeiList
        {
            get { return this._mototeiList; }
            set { this._mototeiList = value; this.OnPropertyChanged(nameof(MototeiList)); }
        }

        /// <summary>
        /// MoveAll単価Cell
        /// </summary>
        [DataMember]
        public bool? MoveAllTankaCell
        {
            get { return this._moveAllTankaCell; }
            set { this._moveAllTankaCell = value; this.OnPropertyChanged(nameof(MoveAllTankaCell)); }
        }

        /// <summary>
        /// OldViewタイプ
        /// </summary>
        [DataMember]
        public int? OldViewType
        {
            get { return this._oldViewType; }
            set { this._oldViewType = value; this.OnPropertyChanged(nameof(OldViewType)); }
        }

        /// <summary>
        /// 親内訳Inf
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> OyaUchiwakeInf
        {
            get { return this._oyaUchiwakeInf; }
            set { this._oyaUchiwakeInf = value; this.OnPropertyChanged(nameof(OyaUchiwakeInf)); }
        }

        /// <summary>
        /// PreviousCell
        /// </summary>
        [DataMember]
        public GrapeCity.Windows.SpreadGrid.Cell PreviousCell
        {
            get { return this._previousCell; }
            set { this._previousCell = value; this.OnPropertyChanged(nameof(PreviousCell)); }
        }

        /// <summary>
        /// PrimeViewModel
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSpreadViewBase> PrimeViewModel
        {
            get { return this._primeViewModel; }
            set { this._primeViewModel = value; this.OnPropertyChanged(nameof(PrimeViewModel)); }
        }

        /// <summary>
        /// PrmAdd行Comment
        /// </summary>
        [DataMember]
        public object PrmAddRowComment
        {
            get { return this._prmAddRowComment; }
            set { this._prmAddRowComment = value; this.OnPropertyChanged(nameof(PrmAddRowComment)); }
        }

        /// <summary>
        /// PrmAdd行計
        /// </summary>
        [DataMember]
        public object PrmAddRowKei
        {
            get { return this._prmAddRowKei; }
            set { this._prmAddRowKei = value; this.OnPropertyChanged(nameof(PrmAddRowKei)); }
        }

        /// <summary>
        /// PrmAdd行明細
        /// </summary>
        [DataMember]
        public object PrmAddRowMeisai
        {
            get { return this._prmAddRowMeisai; }
            set { this._prmAddRowMeisai = value; this.OnPropertyChanged(nameof(PrmAddRowMeisai)); }
        }

        /// <summary>
        /// Prm備考Rendo
        /// </summary>
        [DataMember]
        public object PrmBikoRendo
        {
            get { return this._prmBikoRendo; }
            set { this._prmBikoRendo = value; this.OnPropertyChanged(nameof(PrmBikoRendo)); }
        }

        /// <summary>
        /// Prm物件Compare
        /// </summary>
        [DataMember]
        public object PrmBukenCompare
        {
            get { return this._prmBukenCompare; }
            set { this._prmBukenCompare = value; this.OnPropertyChanged(nameof(PrmBukenCompare)); }
        }

        /// <summary>
        /// Prm物件設定
        /// </summary>
        [DataMember]
        public object PrmBukenSetei
        {
            get { return this._prmBukenSetei; }
            set { this._prmBukenSetei = value; this.OnPropertyChanged(nameof(PrmBukenSetei)); }
        }

        /// <summary>
        /// Prm部材Buttons1
        /// </summary>
        [DataMember]
        public object PrmBuzaiButtons1
        {
            get { return this._prmBuzaiButtons1; }
            set { this._prmBuzaiButtons1 = value; this.OnPropertyChanged(nameof(PrmBuzaiButtons1)); }
        }

        /// <summary>
        /// Prm部材Buttons2
        /// </summary>
        [DataMember]
        public object PrmBuzaiButtons2
        {
            get { return this._prmBuzaiButtons2; }
            set { this._prmBuzaiButtons2 = value; this.OnPropertyChanged(nameof(PrmBuzaiButtons2)); }
        }

        /// <summary>
        /// Prm部材Buttons3
        /// </summary>
        [DataMember]
        public object PrmBuzaiButtons3
        {
            get { return this._prmBuzaiButtons3; }
            set { this._prmBuzaiButtons3 = value; this.OnPropertyChanged(nameof(PrmBuzaiButtons3)); }
        }

        /// <summary>
        /// Prm部材Buttons4
        /// </summary>
        [DataMember]
        public object PrmBuzaiButtons4
        {
            get { return this._prmBuzaiButtons4; }
            set { this._prmBuzaiButtons4 = value; this.OnPropertyChanged(nameof(PrmBuzaiButtons4)); }
        }

        /// <summary>
        /// Prm部材Select
        /// </summary>
        [DataMember]
        public object PrmBuzaiSelect
        {
            get { return this._prmBuzaiSelect; }
            set { this._prmBuzaiSelect = value; this.OnPropertyChanged(nameof(PrmBuzaiSelect)); }
        }

        /// <summary>
        /// PrmChangeShosuIkatsu
        /// </summary>
        [DataMember]
        public object PrmChangeShosuIkatsu
        {
            get { return this._prmChangeShosuIkatsu; }
            set { this._prmChangeShosuIkatsu = value; this.OnPropertyChanged(nameof(PrmChangeShosuIkatsu)); }
        }

        /// <summary>
        /// PrmCharacterRecognitionReapplication
        /// </summary>
        [DataMember]
        public object PrmCharacterRecognitionReapplication
        {
            get { return this._prmCharacterRecognitionReapplication; }
            set { this._prmCharacterRecognitionReapplication = value; this.OnPropertyChanged(nameof(PrmCharacterRecognitionReapplication)); }
        }

        /// <summary>
        /// PrmChgViewMulti
        /// </summary>
        [DataMember]
        public object PrmChgViewMulti
        {
            get { return this._prmChgViewMulti; }
            set { this._prmChgViewMulti = value; this.OnPropertyChanged(nameof(PrmChgViewMulti)); }
        }

        /// <summary>
        /// PrmChgViewSingle
        /// </summary>
        [DataMember]
        public object PrmChgViewSingle
        {
            get { return this._prmChgViewSingle; }
            set { this._prmChgViewSingle = value; this.OnPropertyChanged(nameof(PrmChgViewSingle)); }
        }

        /// <summary>
        /// PrmChgView摘要
        /// </summary>
        [DataMember]
        public object PrmChgViewTekiyo
        {
            get { return this._prmChgViewTekiyo; }
            set { this._prmChgViewTekiyo = value; this.OnPropertyChanged(nameof(PrmChgViewTekiyo)); }
        }

        /// <summary>
        /// PrmChgViewTwoRec
        /// </summary>
        [DataMember]
        public object PrmChgViewTwoRec
        {
            get { return this._prmChgViewTwoRec; }
            set { this._prmChgViewTwoRec = value; this.OnPropertyChanged(nameof(PrmChgViewTwoRec)); }
        }

        /// <summary>
        /// PrmChgViewTwoRecWork
        /// </summary>
        [DataMember]
        public object PrmChgViewTwoRecWork
        {
            get { return this._prmChgViewTwoRecWork; }
            set { this._prmChgViewTwoRecWork = value; this.OnPropertyChanged(nameof(PrmChgViewTwoRecWork)); }
        }

        /// <summary>
        /// Prmコード集計物件作成
        /// </summary>
        [DataMember]
        public object PrmCodeShukeiBukenSakusei
        {
            get { return this._prmCodeShukeiBukenSakusei; }
            set { this._prmCodeShukeiBukenSakusei = value; this.OnPropertyChanged(nameof(PrmCodeShukeiBukenSakusei)); }
        }

        /// <summary>
        /// PrmComConv20
        /// </summary>
        [DataMember]
        public object PrmComConv20
        {
            get { return this._prmComConv20; }
            set { this._prmComConv20 = value; this.OnPropertyChanged(nameof(PrmComConv20)); }
        }

        /// <summary>
        /// PrmComConv32
        /// </summary>
        [DataMember]
        public object PrmComConv32
        {
            get { return this._prmComConv32; }
            set { this._prmComConv32 = value; this.OnPropertyChanged(nameof(PrmComConv32)); }
        }

        /// <summary>
        /// PrmComConvSpace
        /// </summary>
        [DataMember]
        public object PrmComConvSpace
        {
            get { return this._prmComConvSpace; }
            set { this._prmComConvSpace = value; this.OnPropertyChanged(nameof(PrmComConvSpace)); }
        }

        /// <summary>
        /// PrmCopy
        /// </summary>
        [DataMember]
        public object PrmCopy
        {
            get { return this._prmCopy; }
            set { this._prmCopy = value; this.OnPropertyChanged(nameof(PrmCopy)); }
        }

        /// <summary>
        /// PrmCopyMototei
        /// </summary>
        [DataMember]
        public object PrmCopyMototei
        {
            get { return this._prmCopyMototei; }
            set { this._prmCopyMototei = value; this.OnPropertyChanged(nameof(PrmCopyMototei)); }
        }

        /// <summary>
        /// PrmCopyMototeiFromKakutei
        /// </summary>
        [DataMember]
        public object PrmCopyMototei_FromKakutei
        {
            get { return this._prmCopyMototei_FromKakutei; }
            set { this._prmCopyMototei_FromKakutei = value; this.OnPropertyChanged(nameof(PrmCopyMototei_FromKakutei)); }
        }

        /// <summary>
        /// PrmCopyMototeiFromSagyo1
        /// </summary>
        [DataMember]
        public object PrmCopyMototei_FromSagyo1
        {
            get { return this._prmCopyMototei_FromSagyo1; }
            set { this._prmCopyMototei_FromSagyo1 = value; this.OnPropertyChanged(nameof(PrmCopyMototei_FromSagyo1)); }
        }

        /// <summary>
        /// PrmCopyMototeiSpcToSpc
        /// </summary>
        [DataMember]
        public object PrmCopyMototei_SpcToSpc
        {
            get { return this._prmCopyMototei_SpcToSpc; }
            set { this._prmCopyMototei_SpcToSpc = value; this.OnPropertyChanged(nameof(PrmCopyMototei_SpcToSpc)); }
        }

        /// <summary>
        /// PrmCopyMototeiToSagyo2
        /// </summary>
        [DataMember]
        public object PrmCopyMototei_ToSagyo2
        {
            get { return this._prmCopyMototei_ToSagyo2; }
            set { this._prmCopyMototei_ToSagyo2 = value; this.OnPropertyChanged(nameof(PrmCopyMototei_ToSagyo2)); }
        }

        /// <summary>
        /// PrmCopy単位Bikou
        /// </summary>
        [DataMember]
        public object PrmCopyTaniBikou
        {
            get { return this._prmCopyTaniBikou; }
            set { this._prmCopyTaniBikou = value; this.OnPropertyChanged(nameof(PrmCopyTaniBikou)); }
        }

        /// <summary>
        /// PrmCut
        /// </summary>
        [DataMember]
        public object PrmCut
        {
            get { return this._prmCut; }
            set { this._prmCut = value; this.OnPropertyChanged(nameof(PrmCut)); }
        }

        /// <summary>
        /// PrmDataCheck
        /// </summary>
        [DataMember]
        public object PrmDataCheck
        {
            get { return this._prmDataCheck; }
            set { this._prmDataCheck = value; this.OnPropertyChanged(nameof(PrmDataCheck)); }
        }

        /// <summary>
        /// PrmDataExportBcs
        /// </summary>
        [DataMember]
        public int PrmDataExportBcs
        {
            get { return this._prmDataExportBcs; }
            set { this._prmDataExportBcs = value; this.OnPropertyChanged(nameof(PrmDataExportBcs)); }
        }

        /// <summary>
        /// PrmDataExportCompass
        /// </summary>
        [DataMember]
        public int PrmDataExportCompass
        {
            get { return this._prmDataExportCompass; }
            set { this._prmDataExportCompass = value; this.OnPropertyChanged(nameof(PrmDataExportCompass)); }
        }

        /// <summary>
        /// PrmDataExportCompassCsv
        /// </summary>
        [DataMember]
        public int PrmDataExportCompassCsv
        {
            get { return this._prmDataExportCompassCsv; }
            set { this._prmDataExportCompassCsv = value; this.OnPropertyChanged(nameof(PrmDataExportCompassCsv)); }
        }

        /// <summary>
        /// PrmDataExportExcel
        /// </summary>
        [DataMember]
        public int PrmDataExportExcel
        {
            get { return this._prmDataExportExcel; }
            set { this._prmDataExportExcel = value; this.OnPropertyChanged(nameof(PrmDataExportExcel)); }
        }

        /// <summary>
        /// PrmDataExportGACCI
        /// </summary>
        [DataMember]
        public int PrmDataExportGACCI
        {
            get { return this._prmDataExportGACCI; }
            set { this._prmDataExportGACCI = value; this.OnPropertyChanged(nameof(PrmDataExportGACCI)); }
        }

        /// <summary>
        /// PrmDataExportGyoushabetsuShanai
        /// </summary>
        [DataMember]
        public object PrmDataExportGyoushabetsuShanai
        {
            get { return this._prmDataExportGyoushabetsuShanai; }
            set { this._prmDataExportGyoushabetsuShanai = value; this.OnPropertyChanged(nameof(PrmDataExportGyoushabetsuShanai)); }
        }

        /// <summary>
        /// PrmDataExportGyoushabetsuTeishutsu
        /// </summary>
        [DataMember]
        public object PrmDataExportGyoushabetsuTeishutsu
        {
            get { return this._prmDataExportGyoushabetsuTeishutsu; }
            set { this._prmDataExportGyoushabetsuTeishutsu = value; this.OnPropertyChanged(nameof(PrmDataExportGyoushabetsuTeishutsu)); }
        }

        /// <summary>
        /// PrmDataExportRncp
        /// </summary>
        [DataMember]
        public int PrmDataExportRncp
        {
            get { return this._prmDataExportRncp; }
            set { this._prmDataExportRncp = value; this.OnPropertyChanged(nameof(PrmDataExportRncp)); }
        }

        /// <summary>
        /// PrmDel行Child
        /// </summary>
        [DataMember]
        public object PrmDelRowChild
        {
            get { return this._prmDelRowChild; }
            set { this._prmDelRowChild = value; this.OnPropertyChanged(nameof(PrmDelRowChild)); }
        }

        /// <summary>
        /// PrmDel行Current
        /// </summary>
        [DataMember]
        public object PrmDelRowCurrent
        {
            get { return this._prmDelRowCurrent; }
            set { this._prmDelRowCurrent = value; this.OnPropertyChanged(nameof(PrmDelRowCurrent)); }
        }

        /// <summary>
        /// PrmDel行Flag
        /// </summary>
        [DataMember]
        public object PrmDelRowFlag
        {
            get { return this._prmDelRowFlag; }
            set { this._prmDelRowFlag = value; this.OnPropertyChanged(nameof(PrmDelRowFlag)); }
        }

        /// <summary>
        /// PrmDelete
        /// </summary>
        [DataMember]
        public object PrmDelete
        {
            get { return this._prmDelete; }
            set { this._prmDelete = value; this.OnPropertyChanged(nameof(PrmDelete)); }
        }

        /// <summary>
        /// PrmDeleteComma
        /// </summary>
        [DataMember]
        public object PrmDeleteComma
        {
            get { return this._prmDeleteComma; }
            set { this._prmDeleteComma = value; this.OnPropertyChanged(nameof(PrmDeleteComma)); }
        }

        /// <summary>
        /// PrmDeleteCommentP
        /// </summary>
        [DataMember]
        public object PrmDeleteCommentP
        {
            get { return this._prmDeleteCommentP; }
            set { this._prmDeleteCommentP = value; this.OnPropertyChanged(nameof(PrmDeleteCommentP)); }
        }

        /// <summary>
        /// PrmDeleteShosuZero
        /// </summary>
        [DataMember]
        public object PrmDeleteShosuZero
        {
            get { return this._prmDeleteShosuZero; }
            set { this._prmDeleteShosuZero = value; this.OnPropertyChanged(nameof(PrmDeleteShosuZero)); }
        }

        /// <summary>
        /// PrmDelete数量Zero
        /// </summary>
        [DataMember]
        public object PrmDeleteSuryoZero
        {
            get { return this._prmDeleteSuryoZero; }
            set { this._prmDeleteSuryoZero = value; this.OnPropertyChanged(nameof(PrmDeleteSuryoZero)); }
        }

        /// <summary>
        /// PrmDetail
        /// </summary>
        [DataMember]
        public object PrmDetail
        {
            get { return this._prmDetail; }
            set { this._prmDetail = value; this.OnPropertyChanged(nameof(PrmDetail)); }
        }

        /// <summary>
        /// PrmDown
        /// </summary>
        [DataMember]
        public object PrmDown
        {
            get { return this._prmDown; }
            set { this._prmDown = value; this.OnPropertyChanged(nameof(PrmDown)); }
        }

        /// <summary>
        /// PrmFileInput
        /// </summary>
        [DataMember]
        public object PrmFileInput
        {
            get { return this._prmFileInput; }
            set { this._prmFileInput = value; this.OnPropertyChanged(nameof(PrmFileInput)); }
        }

        /// <summary>
        /// PrmFile一覧
        /// </summary>
        [DataMember]
        public object PrmFileList
        {
            get { return this._prmFileList; }
            set { this._prmFileList = value; this.OnPropertyChanged(nameof(PrmFileList)); }
        }

        /// <summary>
        /// PrmFilter
        /// </summary>
        [DataMember]
        public object PrmFilter
        {
            get { return this._prmFilter; }
            set { this._prmFilter = value; this.OnPropertyChanged(nameof(PrmFilter)); }
        }

        /// <summary>
        /// PrmFormulaClear
        /// </summary>
        [DataMember]
        public object PrmFormulaClear
        {
            get { return this._prmFormulaClear; }
            set { this._prmFormulaClear = value; this.OnPropertyChanged(nameof(PrmFormulaClear)); }
        }

        /// <summary>
        /// PrmGakushuMaster
        /// </summary>
        [DataMember]
        public object PrmGakushuMaster
        {
            get { return this._prmGakushuMaster; }
            set { this._prmGakushuMaster = value; this.OnPropertyChanged(nameof(PrmGakushuMaster)); }
        }

        /// <summary>
        /// PrmGenkaiso値引IkatsuKeisan
        /// </summary>
        [DataMember]
        public object PrmGenkaisoNebikiIkatsuKeisan
        {
            get { return this._prmGenkaisoNebikiIkatsuKeisan; }
            set { this._prmGenkaisoNebikiIkatsuKeisan = value; this.OnPropertyChanged(nameof(PrmGenkaisoNebikiIkatsuKeisan)); }
        }

        /// <summary>
        /// Prm業者Clear
        /// </summary>
        [DataMember]
        public object PrmGyoshaClear
        {
            get { return this._prmGyoshaClear; }
            set { this._prmGyoshaClear = value; this.OnPropertyChanged(nameof(PrmGyoshaClear)); }
        }

        /// <summary>
        /// Prm業者Hikaku
        /// </summary>
        [DataMember]
        public object PrmGyoshaHikaku
        {
            get { return this._prmGyoshaHikaku; }
            set { this._prmGyoshaHikaku = value; this.OnPropertyChanged(nameof(PrmGyoshaHikaku)); }
        }

        /// <summary>
        /// Prm業者Regist
        /// </summary>
        [DataMember]
        public object PrmGyoshaRegist
        {
            get { return this._prmGyoshaRegist; }
            set { this._prmGyoshaRegist = value; this.OnPropertyChanged(nameof(PrmGyoshaRegist)); }
        }

        /// <summary>
        /// Prm業者Saiyo
        /// </summary>
        [DataMember]
        public object PrmGyoshaSaiyo
        {
            get { return this._prmGyoshaSaiyo; }
            set { this._prmGyoshaSaiyo = value; this.OnPropertyChanged(nameof(PrmGyoshaSaiyo)); }
        }

        /// <summary>
        /// Prm業者SaiyoCancel
        /// </summary>
        [DataMember]
        public object PrmGyoshaSaiyoCancel
        {
            get { return this._prmGyoshaSaiyoCancel; }
            set { this._prmGyoshaSaiyoCancel = value; this.OnPropertyChanged(nameof(PrmGyoshaSaiyoCancel)); }
        }

        /// <summary>
        /// Prm業者Search
        /// </summary>
        [DataMember]
        public object PrmGyoshaSearch
        {
            get { return this._prmGyoshaSearch; }
            set { this._prmGyoshaSearch = value; this.OnPropertyChanged(nameof(PrmGyoshaSearch)); }
        }

        /// <summary>
        /// Prm業者Taisho
        /// </summary>
        [DataMember]
        public object PrmGyoshaTaisho
        {
            get { return this._prmGyoshaTaisho; }
            set { this._prmGyoshaTaisho = value; this.OnPropertyChanged(nameof(PrmGyoshaTaisho)); }
        }

        /// <summary>
        /// PrmGyoushabetsuTransition
        /// </summary>
        [DataMember]
        public object PrmGyoushabetsuTransition
        {
            get { return this._prmGyoushabetsuTransition; }
            set { this._prmGyoushabetsuTransition = value; this.OnPropertyChanged(nameof(PrmGyoushabetsuTransition)); }
        }

        /// <summary>
        /// PrmHaijo
        /// </summary>
        [DataMember]
        public bool PrmHaijo
        {
            get { return this._prmHaijo; }
            set { this._prmHaijo = value; this.OnPropertyChanged(nameof(PrmHaijo)); }
        }

        /// <summary>
        /// Prm汎用Kensaku
        /// </summary>
        [DataMember]
        public object PrmHanyoKensaku
        {
            get { return this._prmHanyoKensaku; }
            set { this._prmHanyoKensaku = value; this.OnPropertyChanged(nameof(PrmHanyoKensaku)); }
        }

        /// <summary>
        /// PrmHasuchosei
        /// </summary>
        [DataMember]
        public object PrmHasuchosei
        {
            get { return this._prmHasuchosei; }
            set { this._prmHasuchosei = value; this.OnPropertyChanged(nameof(PrmHasuchosei)); }
        }

        /// <summary>
        /// PrmHenshumodeChange
        /// </summary>
        [DataMember]
        public object PrmHenshumodeChange
        {
            get { return this._prmHenshumodeChange; }
            set { this._prmHenshumodeChange = value; this.OnPropertyChanged(nameof(PrmHenshumodeChange)); }
        }

        /// <summary>
        /// PrmHide見積
        /// </summary>
        [DataMember]
        public object PrmHideMitsumori
        {
            get { return this._prmHideMitsumori; }
            set { this._prmHideMitsumori = value; this.OnPropertyChanged(nameof(PrmHideMitsumori)); }
        }

        /// <summary>
        /// PrmHikakuOutput
        /// </summary>
        [DataMember]
        public object PrmHikakuOutput
        {
            get { return this._prmHikakuOutput; }
            set { this._prmHikakuOutput = value; this.OnPropertyChanged(nameof(PrmHikakuOutput)); }
        }

        /// <summary>
        /// Prm表紙
        /// </summary>
        [DataMember]
        public object PrmHyoshi
        {
            get { return this._prmHyoshi; }
            set { this._prmHyoshi = value; this.OnPropertyChanged(nameof(PrmHyoshi)); }
        }

        /// <summary>
        /// Prm表紙鑑
        /// </summary>
        [DataMember]
        public object PrmHyoshiKagami
        {
            get { return this._prmHyoshiKagami; }
            set { this._prmHyoshiKagami = value; this.OnPropertyChanged(nameof(PrmHyoshiKagami)); }
        }

        /// <summary>
        /// PrmIkatsuClear
        /// </summary>
        [DataMember]
        public object PrmIkatsuClear
        {
            get { return this._prmIkatsuClear; }
            set { this._prmIkatsuClear = value; this.OnPropertyChanged(nameof(PrmIkatsuClear)); }
        }

        /// <summary>
        /// PrmIkatsuSort
        /// </summary>
        [DataMember]
        public object PrmIkatsuSort
        {
            get { return this._prmIkatsuSort; }
            set { this._prmIkatsuSort = value; this.OnPropertyChanged(nameof(PrmIkatsuSort)); }
        }

        /// <summary>
        /// PrmIkatsunebiki
        /// </summary>
        [DataMember]
        public object PrmIkatsunebiki
        {
            get { return this._prmIkatsunebiki; }
            set { this._prmIkatsunebiki = value; this.OnPropertyChanged(nameof(PrmIkatsunebiki)); }
        }

        /// <summary>
        /// PrmInsert
        /// </summary>
        [DataMember]
        public object PrmInsert
        {
            get { return this._prmInsert; }
            set { this._prmInsert = value; this.OnPropertyChanged(nameof(PrmInsert)); }
        }

        /// <summary>
        /// PrmInsertRosaihoken
        /// </summary>
        [DataMember]
        public object PrmInsertRosaihoken
        {
            get { return this._prmInsertRosaihoken; }
            set { this._prmInsertRosaihoken = value; this.OnPropertyChanged(nameof(PrmInsertRosaihoken)); }
        }

        /// <summary>
        /// PrmIraiOutput
        /// </summary>
        [DataMember]
        public object PrmIraiOutput
        {
            get { return this._prmIraiOutput; }
            set { this._prmIraiOutput = value; this.OnPropertyChanged(nameof(PrmIraiOutput)); }
        }

        /// <summary>
        /// PrmJoge
        /// </summary>
        [DataMember]
        public object PrmJoge
        {
            get { return this._prmJoge; }
            set { this._prmJoge = value; this.OnPropertyChanged(nameof(PrmJoge)); }
        }

        /// <summary>
        /// PrmKaisoIdoDown
        /// </summary>
        [DataMember]
        public object PrmKaisoIdoDown
        {
            get { return this._prmKaisoIdoDown; }
            set { this._prmKaisoIdoDown = value; this.OnPropertyChanged(nameof(PrmKaisoIdoDown)); }
        }

        /// <summary>
        /// PrmKaisoIdoUp
        /// </summary>
        [DataMember]
        public object PrmKaisoIdoUp
        {
            get { return this._prmKaisoIdoUp; }
            set { this._prmKaisoIdoUp = value; this.OnPropertyChanged(nameof(PrmKaisoIdoUp)); }
        }

        /// <summary>
        /// Prm掛率Henshu
        /// </summary>
        [DataMember]
        public object PrmKakeritsuHenshu
        {
            get { return this._prmKakeritsuHenshu; }
            set { this._prmKakeritsuHenshu = value; this.OnPropertyChanged(nameof(PrmKakeritsuHenshu)); }
        }

        /// <summary>
        /// Prm科目Changeモード
        /// </summary>
        [DataMember]
        public object PrmKamokuChangeMode
        {
            get { return this._prmKamokuChangeMode; }
            set { this._prmKamokuChangeMode = value; this.OnPropertyChanged(nameof(PrmKamokuChangeMode)); }
        }

        /// <summary>
        /// Prm科目Check数量
        /// </summary>
        [DataMember]
        public object PrmKamokuCheckSuryo
        {
            get { return this._prmKamokuCheckSuryo; }
            set { this._prmKamokuCheckSuryo = value; this.OnPropertyChanged(nameof(PrmKamokuCheckSuryo)); }
        }

        /// <summary>
        /// Prm科目Check単価
        /// </summary>
        [DataMember]
        public object PrmKamokuCheckTanka
        {
            get { return this._prmKamokuCheckTanka; }
            set { this._prmKamokuCheckTanka = value; this.OnPropertyChanged(nameof(PrmKamokuCheckTanka)); }
        }

        /// <summary>
        /// Prm科目Clear
        /// </summary>
        [DataMember]
        public object PrmKamokuClear
        {
            get { return this._prmKamokuClear; }
            set { this._prmKamokuClear = value; this.OnPropertyChanged(nameof(PrmKamokuClear)); }
        }

        /// <summary>
        /// Prm科目Copy
        /// </summary>
        [DataMember]
        public object PrmKamokuCopy
        {
            get { return this._prmKamokuCopy; }
            set { this._prmKamokuCopy = value; this.OnPropertyChanged(nameof(PrmKamokuCopy)); }
        }

        /// <summary>
        /// Prm科目Cut
        /// </summary>
        [DataMember]
        public object PrmKamokuCut
        {
            get { return this._prmKamokuCut; }
            set { this._prmKamokuCut = value; this.OnPropertyChanged(nameof(PrmKamokuCut)); }
        }

        /// <summary>
        /// Prm科目Paste
        /// </summary>
        [DataMember]
        public object PrmKamokuPaste
        {
            get { return this._prmKamokuPaste; }
            set { this._prmKamokuPaste = value; this.OnPropertyChanged(nameof(PrmKamokuPaste)); }
        }

        /// <summary>
        /// Prm科目細目
        /// </summary>
        [DataMember]
        public object PrmKamokuSaimoku
        {
            get { return this._prmKamokuSaimoku; }
            set { this._prmKamokuSaimoku = value; this.OnPropertyChanged(nameof(PrmKamokuSaimoku)); }
        }

        /// <summary>
        /// Prm科目Transition
        /// </summary>
        [DataMember]
        public object PrmKamokuTransition
        {
            get { return this._prmKamokuTransition; }
            set { this._prmKamokuTransition = value; this.OnPropertyChanged(nameof(PrmKamokuTransition)); }
        }

        /// <summary>
        /// Prm科目Warikake
        /// </summary>
        [DataMember]
        public object PrmKamokuWarikake
        {
            get { return this._prmKamokuWarikake; }
            set { this._prmKamokuWarikake = value; this.OnPropertyChanged(nameof(PrmKamokuWarikake)); }
        }

        /// <summary>
        /// PrmKensakuReplace
        /// </summary>
        [DataMember]
        public int PrmKensakuReplace
        {
            get { return this._prmKensakuReplace; }
            set { this._prmKensakuReplace = value; this.OnPropertyChanged(nameof(PrmKensakuReplace)); }
        }

        /// <summary>
        /// PrmKensakuSearch
        /// </summary>
        [DataMember]
        public int PrmKensakuSearch
        {
            get { return this._prmKensakuSearch; }
            set { this._prmKensakuSearch = value; this.OnPropertyChanged(nameof(PrmKensakuSearch)); }
        }

        /// <summary>
        /// PrmKensakuSearch表示
        /// </summary>
        [DataMember]
        public int PrmKensakuSearchDisp
        {
            get { return this._prmKensakuSearchDisp; }
            set { this._prmKensakuSearchDisp = value; this.OnPropertyChanged(nameof(PrmKensakuSearchDisp)); }
        }

        /// <summary>
        /// PrmKigoAlphaDai
        /// </summary>
        [DataMember]
        public object PrmKigoAlphaDai
        {
            get { return this._prmKigoAlphaDai; }
            set { this._prmKigoAlphaDai = value; this.OnPropertyChanged(nameof(PrmKigoAlphaDai)); }
        }

        /// <summary>
        /// PrmKigoAlphaSho
        /// </summary>
        [DataMember]
        public object PrmKigoAlphaSho
        {
            get { return this._prmKigoAlphaSho; }
            set { this._prmKigoAlphaSho = value; this.OnPropertyChanged(nameof(PrmKigoAlphaSho)); }
        }

        /// <summary>
        /// PrmKigoIrohaMoji
        /// </summary>
        [DataMember]
        public object PrmKigoIrohaMoji
        {
            get { return this._prmKigoIrohaMoji; }
            set { this._prmKigoIrohaMoji = value; this.OnPropertyChanged(nameof(PrmKigoIrohaMoji)); }
        }

        /// <summary>
        /// PrmKigoKanaMoji
        /// </summary>
        [DataMember]
        public object PrmKigoKanaMoji
        {
            get { return this._prmKigoKanaMoji; }
            set { this._prmKigoKanaMoji = value; this.OnPropertyChanged(nameof(PrmKigoKanaMoji)); }
        }

        /// <summary>
        /// PrmKigoNumHan
        /// </summary>
        [DataMember]
        public object PrmKigoNumHan
        {
            get { return this._prmKigoNumHan; }
            set { this._prmKigoNumHan = value; this.OnPropertyChanged(nameof(PrmKigoNumHan)); }
        }

        /// <summary>
        /// PrmKigoNumRoman
        /// </summary>
        [DataMember]
        public object PrmKigoNumRoman
        {
            get { return this._prmKigoNumRoman; }
            set { this._prmKigoNumRoman = value; this.OnPropertyChanged(nameof(PrmKigoNumRoman)); }
        }

        /// <summary>
        /// PrmKigoNumZen
        /// </summary>
        [DataMember]
        public object PrmKigoNumZen
        {
            get { return this._prmKigoNumZen; }
            set { this._prmKigoNumZen = value; this.OnPropertyChanged(nameof(PrmKigoNumZen)); }
        }

        /// <summary>
        /// PrmKoumoku設定1
        /// </summary>
        [DataMember]
        public object PrmKoumokuSetei1
        {
            get { return this._prmKoumokuSetei1; }
            set { this._prmKoumokuSetei1 = value; this.OnPropertyChanged(nameof(PrmKoumokuSetei1)); }
        }

        /// <summary>
        /// PrmKoumoku設定2
        /// </summary>
        [DataMember]
        public object PrmKoumokuSetei2
        {
            get { return this._prmKoumokuSetei2; }
            set { this._prmKoumokuSetei2 = value; this.OnPropertyChanged(nameof(PrmKoumokuSetei2)); }
        }

        /// <summary>
        /// PrmKoumoku設定3
        /// </summary>
        [DataMember]
        public object PrmKoumokuSetei3
        {
            get { return this._prmKoumokuSetei3; }
            set { this._prmKoumokuSetei3 = value; this.OnPropertyChanged(nameof(PrmKoumokuSetei3)); }
        }

        /// <summary>
        /// PrmKoumoku設定4
        /// </summary>
        [DataMember]
        public object PrmKoumokuSetei4
        {
            get { return this._prmKoumokuSetei4; }
            set { this._prmKoumokuSetei4 = value; this.OnPropertyChanged(nameof(PrmKoumokuSetei4)); }
        }

        /// <summary>
        /// PrmKoumoku設定5
        /// </summary>
        [DataMember]
        public object PrmKoumokuSetei5
        {
            get { return this._prmKoumokuSetei5; }
            set { this._prmKoumokuSetei5 = value; this.OnPropertyChanged(nameof(PrmKoumokuSetei5)); }
        }

        /// <summary>
        /// PrmKyoryokugaishaHikakuScreendenki
        /// </summary>
        [DataMember]
        public object PrmKyoryokugaishaHikakuScreen_denki
        {
            get { return this._prmKyoryokugaishaHikakuScreen_denki; }
            set { this._prmKyoryokugaishaHikakuScreen_denki = value; this.OnPropertyChanged(nameof(PrmKyoryokugaishaHikakuScreen_denki)); }
        }

        /// <summary>
        /// PrmKyoryokugaishaHikakuScreeneisei
        /// </summary>
        [DataMember]
        public object PrmKyoryokugaishaHikakuScreen_eisei
        {
            get { return this._prmKyoryokugaishaHikakuScreen_eisei; }
            set { this._prmKyoryokugaishaHikakuScreen_eisei = value; this.OnPropertyChanged(nameof(PrmKyoryokugaishaHikakuScreen_eisei)); }
        }

        /// <summary>
        /// PrmKyoryokugaishaHikakuScreenkucho
        /// </summary>
        [DataMember]
        public object PrmKyoryokugaishaHikakuScreen_kucho
        {
            get { return this._prmKyoryokugaishaHikakuScreen_kucho; }
            set { this._prmKyoryokugaishaHikakuScreen_kucho = value; this.OnPropertyChanged(nameof(PrmKyoryokugaishaHikakuScreen_kucho)); }
        }

        /// <summary>
        /// PrmLoginInf
        /// </summary>
        [DataMember]
        public object PrmLoginInf
        {
            get { return this._prmLoginInf; }
            set { this._prmLoginInf = value; this.OnPropertyChanged(nameof(PrmLoginInf)); }
        }

        /// <summary>
        /// Prm明細AddUp
        /// </summary>
        [DataMember]
        public object PrmMeisaiAddUp
        {
            get { return this._prmMeisaiAddUp; }
            set { this._prmMeisaiAddUp = value; this.OnPropertyChanged(nameof(PrmMeisaiAddUp)); }
        }

        /// <summary>
        /// Prm名称Length20
        /// </summary>
        [DataMember]
        public object PrmMeishoLength20
        {
            get { return this._prmMeishoLength20; }
            set { this._prmMeishoLength20 = value; this.OnPropertyChanged(nameof(PrmMeishoLength20)); }
        }

        /// <summary>
        /// Prm名称Length32
        /// </summary>
        [DataMember]
        public object PrmMeishoLength32
        {
            get { return this._prmMeishoLength32; }
            set { this._prmMeishoLength32 = value; this.OnPropertyChanged(nameof(PrmMeishoLength32)); }
        }

        /// <summary>
        /// Prm名称Length64
        /// </summary>
        [DataMember]
        public object PrmMeishoLength64
        {
            get { return this._prmMeishoLength64; }
            set { this._prmMeishoLength64 = value; this.OnPropertyChanged(nameof(PrmMeishoLength64)); }
        }

        /// <summary>
        /// Prm見積Hide
        /// </summary>
        [DataMember]
        public object PrmMitsumoriHide
        {
            get { return this._prmMitsumoriHide; }
            set { this._prmMitsumoriHide = value; this.OnPropertyChanged(nameof(PrmMitsumoriHide)); }
        }

        /// <summary>
        /// PrmMoveTreeNext
        /// </summary>
        [DataMember]
        public object PrmMoveTreeNext
        {
            get { return this._prmMoveTreeNext; }
            set { this._prmMoveTreeNext = value; this.OnPropertyChanged(nameof(PrmMoveTreeNext)); }
        }

        /// <summary>
        /// PrmMoveTreePrev
        /// </summary>
        [DataMember]
        public object PrmMoveTreePrev
        {
            get { return this._prmMoveTreePrev; }
            set { this._prmMoveTreePrev = value; this.OnPropertyChanged(nameof(PrmMoveTreePrev)); }
        }

        /// <summary>
        /// PrmMoveTreeTop
        /// </summary>
        [DataMember]
        public object PrmMoveTreeTop
        {
            get { return this._prmMoveTreeTop; }
            set { this._prmMoveTreeTop = value; this.OnPropertyChanged(nameof(PrmMoveTreeTop)); }
        }

        /// <summary>
        /// PrmMoveTreeUnder
        /// </summary>
        [DataMember]
        public object PrmMoveTreeUnder
        {
            get { return this._prmMoveTreeUnder; }
            set { this._prmMoveTreeUnder = value; this.OnPropertyChanged(nameof(PrmMoveTreeUnder)); }
        }

        /// <summary>
        /// PrmMoveTreeUpper
        /// </summary>
        [DataMember]
        public object PrmMoveTreeUpper
        {
            get { return this._prmMoveTreeUpper; }
            set { this._prmMoveTreeUpper = value; this.OnPropertyChanged(nameof(PrmMoveTreeUpper)); }
        }

        /// <summary>
        /// PrmMstBango
        /// </summary>
        [DataMember]
        public object PrmMstBango
        {
            get { return this._prmMstBango; }
            set { this._prmMstBango = value; this.OnPropertyChanged(nameof(PrmMstBango)); }
        }

        /// <summary>
        /// PrmMstBubun
        /// </summary>
        [DataMember]
        public object PrmMstBubun
        {
            get { return this._prmMstBubun; }
            set { this._prmMstBubun = value; this.OnPropertyChanged(nameof(PrmMstBubun)); }
        }

        /// <summary>
        /// PrmMst部位
        /// </summary>
        [DataMember]
        public object PrmMstBui
        {
            get { return this._prmMstBui; }
            set { this._prmMstBui = value; this.OnPropertyChanged(nameof(PrmMstBui)); }
        }

        /// <summary>
        /// PrmMstGaibu単価
        /// </summary>
        [DataMember]
        public object PrmMstGaibuTanka
        {
            get { return this._prmMstGaibuTanka; }
            set { this._prmMstGaibuTanka = value; this.OnPropertyChanged(nameof(PrmMstGaibuTanka)); }
        }

        /// <summary>
        /// PrmMst端数
        /// </summary>
        [DataMember]
        public object PrmMstHasu
        {
            get { return this._prmMstHasu; }
            set { this._prmMstHasu = value; this.OnPropertyChanged(nameof(PrmMstHasu)); }
        }

        /// <summary>
        /// PrmMstHeya
        /// </summary>
        [DataMember]
        public object PrmMstHeya
        {
            get { return this._prmMstHeya; }
            set { this._prmMstHeya = value; this.OnPropertyChanged(nameof(PrmMstHeya)); }
        }

        /// <summary>
        /// PrmMstKyouryokuGyousha
        /// </summary>
        [DataMember]
        public object PrmMstKyouryokuGyousha
        {
            get { return this._prmMstKyouryokuGyousha; }
            set { this._prmMstKyouryokuGyousha = value; this.OnPropertyChanged(nameof(PrmMstKyouryokuGyousha)); }
        }

        /// <summary>
        /// PrmMst単位
        /// </summary>
        [DataMember]
        public object PrmMstTani
        {
            get { return this._prmMstTani; }
            set { this._prmMstTani = value; this.OnPropertyChanged(nameof(PrmMstTani)); }
        }

        /// <summary>
        /// PrmMst単価
        /// </summary>
        [DataMember]
        public object PrmMstTanka
        {
            get { return this._prmMstTanka; }
            set { this._prmMstTanka = value; this.OnPropertyChanged(nameof(PrmMstTanka)); }
        }

        /// <summary>
        /// PrmMst摘要
        /// </summary>
        [DataMember]
        public object PrmMstTekiyo
        {
            get { return this._prmMstTekiyo; }
            set { this._prmMstTekiyo = value; this.OnPropertyChanged(nameof(PrmMstTekiyo)); }
        }

        /// <summary>
        /// PrmMstタイプ
        /// </summary>
        [DataMember]
        public object PrmMstType
        {
            get { return this._prmMstType; }
            set { this._prmMstType = value; this.OnPropertyChanged(nameof(PrmMstType)); }
        }

        /// <summary>
        /// PrmMst材料
        /// </summary>
        [DataMember]
        public object PrmMstZairyo
        {
            get { return this._prmMstZairyo; }
            set { this._prmMstZairyo = value; this.OnPropertyChanged(nameof(PrmMstZairyo)); }
        }

        /// <summary>
        /// Prm名称Sava
        /// </summary>
        [DataMember]
        public object PrmNameSava
        {
            get { return this._prmNameSava; }
            set { this._prmNameSava = value; this.OnPropertyChanged(nameof(PrmNameSava)); }
        }

        /// <summary>
        /// PrmNext
        /// </summary>
        [DataMember]
        public object PrmNext
        {
            get { return this._prmNext; }
            set { this._prmNext = value; this.OnPropertyChanged(nameof(PrmNext)); }
        }

        /// <summary>
        /// PrmOneClickLCA
        /// </summary>
        [DataMember]
        public object PrmOneClickLCA
        {
            get { return this._prmOneClickLCA; }
            set { this._prmOneClickLCA = value; this.OnPropertyChanged(nameof(PrmOneClickLCA)); }
        }

        /// <summary>
        /// PrmPasteNormal
        /// </summary>
        [DataMember]
        public object PrmPasteNormal
        {
            get { return this._prmPasteNormal; }
            set { this._prmPasteNormal = value; this.OnPropertyChanged(nameof(PrmPasteNormal)); }
        }

        /// <summary>
        /// PrmPaste行Minus
        /// </summary>
        [DataMember]
        public object PrmPasteRowMinus
        {
            get { return this._prmPasteRowMinus; }
            set { this._prmPasteRowMinus = value; this.OnPropertyChanged(nameof(PrmPasteRowMinus)); }
        }

        /// <summary>
        /// PrmPaste行PreviousIns
        /// </summary>
        [DataMember]
        public object PrmPasteRowPreviousIns
        {
            get { return this._prmPasteRowPreviousIns; }
            set { this._prmPasteRowPreviousIns = value; this.OnPropertyChanged(nameof(PrmPasteRowPreviousIns)); }
        }

        /// <summary>
        /// PrmPaste行Repeat
        /// </summary>
        [DataMember]
        public object PrmPasteRowRepeat
        {
            get { return this._prmPasteRowRepeat; }
            set { this._prmPasteRowRepeat = value; this.OnPropertyChanged(nameof(PrmPasteRowRepeat)); }
        }

        /// <summary>
        /// PrmPaste行Upper
        /// </summary>
        [DataMember]
        public object PrmPasteRowUpper
        {
            get { return this._prmPasteRowUpper; }
            set { this._prmPasteRowUpper = value; this.OnPropertyChanged(nameof(PrmPasteRowUpper)); }
        }

        /// <summary>
        /// PrmPrev
        /// </summary>
        [DataMember]
        public object PrmPrev
        {
            get { return this._prmPrev; }
            set { this._prmPrev = value; this.OnPropertyChanged(nameof(PrmPrev)); }
        }

        /// <summary>
        /// PrmPrint
        /// </summary>
        [DataMember]
        public object PrmPrint
        {
            get { return this._prmPrint; }
            set { this._prmPrint = value; this.OnPropertyChanged(nameof(PrmPrint)); }
        }

        /// <summary>
        /// PrmPrintExcel
        /// </summary>
        [DataMember]
        public object PrmPrintExcel
        {
            get { return this._prmPrintExcel; }
            set { this._prmPrintExcel = value; this.OnPropertyChanged(nameof(PrmPrintExcel)); }
        }

        /// <summary>
        /// PrmRateChange
        /// </summary>
        [DataMember]
        public object PrmRateChange
        {
            get { return this._prmRateChange; }
            set { this._prmRateChange = value; this.OnPropertyChanged(nameof(PrmRateChange)); }
        }

        /// <summary>
        /// PrmRefMaster
        /// </summary>
        [DataMember]
        public object PrmRefMaster
        {
            get { return this._prmRefMaster; }
            set { this._prmRefMaster = value; this.OnPropertyChanged(nameof(PrmRefMaster)); }
        }

        /// <summary>
        /// PrmRegist単価
        /// </summary>
        [DataMember]
        public object PrmRegistTanka
        {
            get { return this._prmRegistTanka; }
            set { this._prmRegistTanka = value; this.OnPropertyChanged(nameof(PrmRegistTanka)); }
        }

        /// <summary>
        /// PrmReturn掛率
        /// </summary>
        [DataMember]
        public object PrmReturnKakeritsu
        {
            get { return this._prmReturnKakeritsu; }
            set { this._prmReturnKakeritsu = value; this.OnPropertyChanged(nameof(PrmReturnKakeritsu)); }
        }

        /// <summary>
        /// PrmReuptakeExcelInput
        /// </summary>
        [DataMember]
        public object PrmReuptakeExcelInput
        {
            get { return this._prmReuptakeExcelInput; }
            set { this._prmReuptakeExcelInput = value; this.OnPropertyChanged(nameof(PrmReuptakeExcelInput)); }
        }

        /// <summary>
        /// PrmReuptakeExcelOutput
        /// </summary>
        [DataMember]
        public object PrmReuptakeExcelOutput
        {
            get { return this._prmReuptakeExcelOutput; }
            set { this._prmReuptakeExcelOutput = value; this.OnPropertyChanged(nameof(PrmReuptakeExcelOutput)); }
        }

        /// <summary>
        /// PrmSL見積Warimodoshi
        /// </summary>
        [DataMember]
        public object PrmSLMitsumoriWarimodoshi
        {
            get { return this._prmSLMitsumoriWarimodoshi; }
            set { this._prmSLMitsumoriWarimodoshi = value; this.OnPropertyChanged(nameof(PrmSLMitsumoriWarimodoshi)); }
        }

        /// <summary>
        /// PrmSateiHikaku
        /// </summary>
        [DataMember]
        public object PrmSateiHikaku
        {
            get { return this._prmSateiHikaku; }
            set { this._prmSateiHikaku = value; this.OnPropertyChanged(nameof(PrmSateiHikaku)); }
        }

        /// <summary>
        /// PrmSayu
        /// </summary>
        [DataMember]
        public object PrmSayu
        {
            get { return this._prmSayu; }
            set { this._prmSayu = value; this.OnPropertyChanged(nameof(PrmSayu)); }
        }

        /// <summary>
        /// Prm下MitClear
        /// </summary>
        [DataMember]
        public object PrmShitaMitClear
        {
            get { return this._prmShitaMitClear; }
            set { this._prmShitaMitClear = value; this.OnPropertyChanged(nameof(PrmShitaMitClear)); }
        }

        /// <summary>
        /// Prm下MitCopy
        /// </summary>
        [DataMember]
        public object PrmShitaMitCopy
        {
            get { return this._prmShitaMitCopy; }
            set { this._prmShitaMitCopy = value; this.OnPropertyChanged(nameof(PrmShitaMitCopy)); }
        }

        /// <summary>
        /// Prm下MitCut
        /// </summary>
        [DataMember]
        public object PrmShitaMitCut
        {
            get { return this._prmShitaMitCut; }
            set { this._prmShitaMitCut = value; this.OnPropertyChanged(nameof(PrmShitaMitCut)); }
        }

        /// <summary>
        /// Prm下MitPaste
        /// </summary>
        [DataMember]
        public object PrmShitaMitPaste
        {
            get { return this._prmShitaMitPaste; }
            set { this._prmShitaMitPaste = value; this.OnPropertyChanged(nameof(PrmShitaMitPaste)); }
        }

        /// <summary>
        /// Prm集計グループRef
        /// </summary>
        [DataMember]
        public object PrmShukeiGroupRef
        {
            get { return this._prmShukeiGroupRef; }
            set { this._prmShukeiGroupRef = value; this.OnPropertyChanged(nameof(PrmShukeiGroupRef)); }
        }

        /// <summary>
        /// PrmSimulationExeFuncDisplayモード
        /// </summary>
        [DataMember]
        public object PrmSimulationExeFuncDisplayMode
        {
            get { return this._prmSimulationExeFuncDisplayMode; }
            set { this._prmSimulationExeFuncDisplayMode = value; this.OnPropertyChanged(nameof(PrmSimulationExeFuncDisplayMode)); }
        }

        /// <summary>
        /// PrmSimulationExeFuncExecuteモード
        /// </summary>
        [DataMember]
        public object PrmSimulationExeFuncExecuteMode
        {
            get { return this._prmSimulationExeFuncExecuteMode; }
            set { this._prmSimulationExeFuncExecuteMode = value; this.OnPropertyChanged(nameof(PrmSimulationExeFuncExecuteMode)); }
        }

        /// <summary>
        /// PrmSimulationグループ
        /// </summary>
        [DataMember]
        public object PrmSimulationGroup
        {
            get { return this._prmSimulationGroup; }
            set { this._prmSimulationGroup = value; this.OnPropertyChanged(nameof(PrmSimulationGroup)); }
        }

        /// <summary>
        /// PrmSimulation科目Sougaku
        /// </summary>
        [DataMember]
        public object PrmSimulationKamokuSougaku
        {
            get { return this._prmSimulationKamokuSougaku; }
            set { this._prmSimulationKamokuSougaku = value; this.OnPropertyChanged(nameof(PrmSimulationKamokuSougaku)); }
        }

        /// <summary>
        /// PrmSimulation科目単価
        /// </summary>
        [DataMember]
        public object PrmSimulationKamokuTanka
        {
            get { return this._prmSimulationKamokuTanka; }
            set { this._prmSimulationKamokuTanka = value; this.OnPropertyChanged(nameof(PrmSimulationKamokuTanka)); }
        }

        /// <summary>
        /// PrmSimulationReturn
        /// </summary>
        [DataMember]
        public object PrmSimulationReturn
        {
            get { return this._prmSimulationReturn; }
            set { this._prmSimulationReturn = value; this.OnPropertyChanged(nameof(PrmSimulationReturn)); }
        }

        /// <summary>
        /// PrmSimulation行AllClear
        /// </summary>
        [DataMember]
        public object PrmSimulationRowAllClear
        {
            get { return this._prmSimulationRowAllClear; }
            set { this._prmSimulationRowAllClear = value; this.OnPropertyChanged(nameof(PrmSimulationRowAllClear)); }
        }

        /// <summary>
        /// PrmSimulation行AllClearTnKotei
        /// </summary>
        [DataMember]
        public object PrmSimulationRowAllClearTnKotei
        {
            get { return this._prmSimulationRowAllClearTnKotei; }
            set { this._prmSimulationRowAllClearTnKotei = value; this.OnPropertyChanged(nameof(PrmSimulationRowAllClearTnKotei)); }
        }

        /// <summary>
        /// PrmSimulation行AllSelect
        /// </summary>
        [DataMember]
        public object PrmSimulationRowAllSelect
        {
            get { return this._prmSimulationRowAllSelect; }
            set { this._prmSimulationRowAllSelect = value; this.OnPropertyChanged(nameof(PrmSimulationRowAllSelect)); }
        }

        /// <summary>
        /// PrmSimulation行AllSelectTnKotei
        /// </summary>
        [DataMember]
        public object PrmSimulationRowAllSelectTnKotei
        {
            get { return this._prmSimulationRowAllSelectTnKotei; }
            set { this._prmSimulationRowAllSelectTnKotei = value; this.OnPropertyChanged(nameof(PrmSimulationRowAllSelectTnKotei)); }
        }

        /// <summary>
        /// PrmSimulation行Check
        /// </summary>
        [DataMember]
        public object PrmSimulationRowCheck
        {
            get { return this._prmSimulationRowCheck; }
            set { this._prmSimulationRowCheck = value; this.OnPropertyChanged(nameof(PrmSimulationRowCheck)); }
        }

        /// <summary>
        /// PrmSimulation行CheckTnKotei
        /// </summary>
        [DataMember]
        public object PrmSimulationRowCheckTnKotei
        {
            get { return this._prmSimulationRowCheckTnKotei; }
            set { this._prmSimulationRowCheckTnKotei = value; this.OnPropertyChanged(nameof(PrmSimulationRowCheckTnKotei)); }
        }

        /// <summary>
        /// PrmSimulation行UnCheck
        /// </summary>
        [DataMember]
        public object PrmSimulationRowUnCheck
        {
            get { return this._prmSimulationRowUnCheck; }
            set { this._prmSimulationRowUnCheck = value; this.OnPropertyChanged(nameof(PrmSimulationRowUnCheck)); }
        }

        /// <summary>
        /// PrmSimulation行UnCheckTnKotei
        /// </summary>
        [DataMember]
        public object PrmSimulationRowUnCheckTnKotei
        {
            get { return this._prmSimulationRowUnCheckTnKotei; }
            set { this._prmSimulationRowUnCheckTnKotei = value; this.OnPropertyChanged(nameof(PrmSimulationRowUnCheckTnKotei)); }
        }

        /// <summary>
        /// PrmSimulationScreen
        /// </summary>
        [DataMember]
        public object PrmSimulationScreen
        {
            get { return this._prmSimulationScreen; }
            set { this._prmSimulationScreen = value; this.OnPropertyChanged(nameof(PrmSimulationScreen)); }
        }

        /// <summary>
        /// PrmSimulationSogaku
        /// </summary>
        [DataMember]
        public object PrmSimulationSogaku
        {
            get { return this._prmSimulationSogaku; }
            set { this._prmSimulationSogaku = value; this.OnPropertyChanged(nameof(PrmSimulationSogaku)); }
        }

        /// <summary>
        /// PrmSimulationSpreadClear
        /// </summary>
        [DataMember]
        public object PrmSimulationSpreadClear
        {
            get { return this._prmSimulationSpreadClear; }
            set { this._prmSimulationSpreadClear = value; this.OnPropertyChanged(nameof(PrmSimulationSpreadClear)); }
        }

        /// <summary>
        /// PrmSimulationSpreadCopy
        /// </summary>
        [DataMember]
        public object PrmSimulationSpreadCopy
        {
            get { return this._prmSimulationSpreadCopy; }
            set { this._prmSimulationSpreadCopy = value; this.OnPropertyChanged(nameof(PrmSimulationSpreadCopy)); }
        }

        /// <summary>
        /// PrmSimulationSpreadCut
        /// </summary>
        [DataMember]
        public object PrmSimulationSpreadCut
        {
            get { return this._prmSimulationSpreadCut; }
            set { this._prmSimulationSpreadCut = value; this.OnPropertyChanged(nameof(PrmSimulationSpreadCut)); }
        }

        /// <summary>
        /// PrmSimulationSpreadDelete
        /// </summary>
        [DataMember]
        public object PrmSimulationSpreadDelete
        {
            get { return this._prmSimulationSpreadDelete; }
            set { this._prmSimulationSpreadDelete = value; this.OnPropertyChanged(nameof(PrmSimulationSpreadDelete)); }
        }

        /// <summary>
        /// PrmSimulationSpreadPaste
        /// </summary>
        [DataMember]
        public object PrmSimulationSpreadPaste
        {
            get { return this._prmSimulationSpreadPaste; }
            set { this._prmSimulationSpreadPaste = value; this.OnPropertyChanged(nameof(PrmSimulationSpreadPaste)); }
        }

        /// <summary>
        /// PrmSimulation数量
        /// </summary>
        [DataMember]
        public object PrmSimulationSuryo
        {
            get { return this._prmSimulationSuryo; }
            set { this._prmSimulationSuryo = value; this.OnPropertyChanged(nameof(PrmSimulationSuryo)); }
        }

        /// <summary>
        /// PrmSimulation単価
        /// </summary>
        [DataMember]
        public object PrmSimulationTanka
        {
            get { return this._prmSimulationTanka; }
            set { this._prmSimulationTanka = value; this.OnPropertyChanged(nameof(PrmSimulationTanka)); }
        }

        /// <summary>
        /// PrmSort
        /// </summary>
        [DataMember]
        public object PrmSort
        {
            get { return this._prmSort; }
            set { this._prmSort = value; this.OnPropertyChanged(nameof(PrmSort)); }
        }

        /// <summary>
        /// PrmSoukatsuHyo
        /// </summary>
        [DataMember]
        public object PrmSoukatsuHyo
        {
            get { return this._prmSoukatsuHyo; }
            set { this._prmSoukatsuHyo = value; this.OnPropertyChanged(nameof(PrmSoukatsuHyo)); }
        }

        /// <summary>
        /// PrmSpreadDefaultWidthShitamitsumori
        /// </summary>
        [DataMember]
        public object PrmSpreadDefaultWidthShitamitsumori
        {
            get { return this._prmSpreadDefaultWidthShitamitsumori; }
            set { this._prmSpreadDefaultWidthShitamitsumori = value; this.OnPropertyChanged(nameof(PrmSpreadDefaultWidthShitamitsumori)); }
        }

        /// <summary>
        /// Prm単位Rendo
        /// </summary>
        [DataMember]
        public object PrmTaniRendo
        {
            get { return this._prmTaniRendo; }
            set { this._prmTaniRendo = value; this.OnPropertyChanged(nameof(PrmTaniRendo)); }
        }

        /// <summary>
        /// Prm摘要Length20
        /// </summary>
        [DataMember]
        public object PrmTekiyoLength20
        {
            get { return this._prmTekiyoLength20; }
            set { this._prmTekiyoLength20 = value; this.OnPropertyChanged(nameof(PrmTekiyoLength20)); }
        }

        /// <summary>
        /// Prm摘要Length28
        /// </summary>
        [DataMember]
        public object PrmTekiyoLength28
        {
            get { return this._prmTekiyoLength28; }
            set { this._prmTekiyoLength28 = value; this.OnPropertyChanged(nameof(PrmTekiyoLength28)); }
        }

        /// <summary>
        /// Prm摘要Length32
        /// </summary>
        [DataMember]
        public object PrmTekiyoLength32
        {
            get { return this._prmTekiyoLength32; }
            set { this._prmTekiyoLength32 = value; this.OnPropertyChanged(nameof(PrmTekiyoLength32)); }
        }

        /// <summary>
        /// Prm摘要Length64
        /// </summary>
        [DataMember]
        public object PrmTekiyoLength64
        {
            get { return this._prmTekiyoLength64; }
            set { this._prmTekiyoLength64 = value; this.OnPropertyChanged(nameof(PrmTekiyoLength64)); }
        }

        /// <summary>
        /// Prm内訳Kigo
        /// </summary>
        [DataMember]
        public object PrmUchiwakeKigo
        {
            get { return this._prmUchiwakeKigo; }
            set { this._prmUchiwakeKigo = value; this.OnPropertyChanged(nameof(PrmUchiwakeKigo)); }
        }

        /// <summary>
        /// PrmUp
        /// </summary>
        [DataMember]
        public object PrmUp
        {
            get { return this._prmUp; }
            set { this._prmUp = value; this.OnPropertyChanged(nameof(PrmUp)); }
        }

        /// <summary>
        /// PrmUpdate単価Jido
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJido
        {
            get { return this._prmUpdateTankaJido; }
            set { this._prmUpdateTankaJido = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJido)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncAllCheck
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncAllCheck
        {
            get { return this._prmUpdateTankaJidoFuncAllCheck; }
            set { this._prmUpdateTankaJidoFuncAllCheck = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncAllCheck)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncAllUnCheck
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncAllUnCheck
        {
            get { return this._prmUpdateTankaJidoFuncAllUnCheck; }
            set { this._prmUpdateTankaJidoFuncAllUnCheck = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncAllUnCheck)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncCheck
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncCheck
        {
            get { return this._prmUpdateTankaJidoFuncCheck; }
            set { this._prmUpdateTankaJidoFuncCheck = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncCheck)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncClear
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncClear
        {
            get { return this._prmUpdateTankaJidoFuncClear; }
            set { this._prmUpdateTankaJidoFuncClear = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncClear)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncCopy
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncCopy
        {
            get { return this._prmUpdateTankaJidoFuncCopy; }
            set { this._prmUpdateTankaJidoFuncCopy = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncCopy)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncCut
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncCut
        {
            get { return this._prmUpdateTankaJidoFuncCut; }
            set { this._prmUpdateTankaJidoFuncCut = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncCut)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncPaste
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncPaste
        {
            get { return this._prmUpdateTankaJidoFuncPaste; }
            set { this._prmUpdateTankaJidoFuncPaste = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncPaste)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncReturn
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncReturn
        {
            get { return this._prmUpdateTankaJidoFuncReturn; }
            set { this._prmUpdateTankaJidoFuncReturn = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncReturn)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncShowDigDisplay
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncShowDigDisplay
        {
            get { return this._prmUpdateTankaJidoFuncShowDigDisplay; }
            set { this._prmUpdateTankaJidoFuncShowDigDisplay = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncShowDigDisplay)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncShowDigExec
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncShowDigExec
        {
            get { return this._prmUpdateTankaJidoFuncShowDigExec; }
            set { this._prmUpdateTankaJidoFuncShowDigExec = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncShowDigExec)); }
        }

        /// <summary>
        /// PrmUpdate単価JidoFuncUnCheck
        /// </summary>
        [DataMember]
        public object PrmUpdateTankaJidoFuncUnCheck
        {
            get { return this._prmUpdateTankaJidoFuncUnCheck; }
            set { this._prmUpdateTankaJidoFuncUnCheck = value; this.OnPropertyChanged(nameof(PrmUpdateTankaJidoFuncUnCheck)); }
        }

        /// <summary>
        /// PrmUpload
        /// </summary>
        [DataMember]
        public object PrmUpload
        {
            get { return this._prmUpload; }
            set { this._prmUpload = value; this.OnPropertyChanged(nameof(PrmUpload)); }
        }

        /// <summary>
        /// PrmWarikake
        /// </summary>
        [DataMember]
        public object PrmWarikake
        {
            get { return this._prmWarikake; }
            set { this._prmWarikake = value; this.OnPropertyChanged(nameof(PrmWarikake)); }
        }

        /// <summary>
        /// PrmZeroCheck
        /// </summary>
        [DataMember]
        public object PrmZeroCheck
        {
            get { return this._prmZeroCheck; }
            set { this._prmZeroCheck = value; this.OnPropertyChanged(nameof(PrmZeroCheck)); }
        }

        /// <summary>
        /// PrmZokuseiChu計
        /// </summary>
        [DataMember]
        public object PrmZokuseiChuKei
        {
            get { return this._prmZokuseiChuKei; }
            set { this._prmZokuseiChuKei = value; this.OnPropertyChanged(nameof(PrmZokuseiChuKei)); }
        }

        /// <summary>
        /// PrmZokuseiCommentC
        /// </summary>
        [DataMember]
        public object PrmZokuseiCommentC
        {
            get { return this._prmZokuseiCommentC; }
            set { this._prmZokuseiCommentC = value; this.OnPropertyChanged(nameof(PrmZokuseiCommentC)); }
        }

        /// <summary>
        /// PrmZokuseiCommentP
        /// </summary>
        [DataMember]
        public object PrmZokuseiCommentP
        {
            get { return this._prmZokuseiCommentP; }
            set { this._prmZokuseiCommentP = value; this.OnPropertyChanged(nameof(PrmZokuseiCommentP)); }
        }

        /// <summary>
        /// PrmZokuseiDaiDai計5
        /// </summary>
        [DataMember]
        public object PrmZokuseiDaiDaiKei5
        {
            get { return this._prmZokuseiDaiDaiKei5; }
            set { this._prmZokuseiDaiDaiKei5 = value; this.OnPropertyChanged(nameof(PrmZokuseiDaiDaiKei5)); }
        }

        /// <summary>
        /// PrmZokuseiDaiDai計6
        /// </summary>
        [DataMember]
        public object PrmZokuseiDaiDaiKei6
        {
            get { return this._prmZokuseiDaiDaiKei6; }
            set { this._prmZokuseiDaiDaiKei6 = value; this.OnPropertyChanged(nameof(PrmZokuseiDaiDaiKei6)); }
        }

        /// <summary>
        /// PrmZokuseiDaiDai計7
        /// </summary>
        [DataMember]
        public object PrmZokuseiDaiDaiKei7
        {
            get { return this._prmZokuseiDaiDaiKei7; }
            set { this._prmZokuseiDaiDaiKei7 = value; this.OnPropertyChanged(nameof(PrmZokuseiDaiDaiKei7)); }
        }

        /// <summary>
        /// PrmZokuseiDaiDai計8
        /// </summary>
        [DataMember]
        public object PrmZokuseiDaiDaiKei8
        {
            get { return this._prmZokuseiDaiDaiKei8; }
            set { this._prmZokuseiDaiDaiKei8 = value; this.OnPropertyChanged(nameof(PrmZokuseiDaiDaiKei8)); }
        }

        /// <summary>
        /// PrmZokuseiDaiDai計9
        /// </summary>
        [DataMember]
        public object PrmZokuseiDaiDaiKei9
        {
            get { return this._prmZokuseiDaiDaiKei9; }
            set { this._prmZokuseiDaiDaiKei9 = value; this.OnPropertyChanged(nameof(PrmZokuseiDaiDaiKei9)); }
        }

        /// <summary>
        /// PrmZokuseiDai計
        /// </summary>
        [DataMember]
        public object PrmZokuseiDaiKei
        {
            get { return this._prmZokuseiDaiKei; }
            set { this._prmZokuseiDaiKei = value; this.OnPropertyChanged(nameof(PrmZokuseiDaiKei)); }
        }

        /// <summary>
        /// PrmZokusei表示
        /// </summary>
        [DataMember]
        public object PrmZokuseiDisp
        {
            get { return this._prmZokuseiDisp; }
            set { this._prmZokuseiDisp = value; this.OnPropertyChanged(nameof(PrmZokuseiDisp)); }
        }

        /// <summary>
        /// PrmZokuseiGo計
        /// </summary>
        [DataMember]
        public object PrmZokuseiGoKei
        {
            get { return this._prmZokuseiGoKei; }
            set { this._prmZokuseiGoKei = value; this.OnPropertyChanged(nameof(PrmZokuseiGoKei)); }
        }

        /// <summary>
        /// PrmZokuseiKai計
        /// </summary>
        [DataMember]
        public object PrmZokuseiKaiKei
        {
            get { return this._prmZokuseiKaiKei; }
            set { this._prmZokuseiKaiKei = value; this.OnPropertyChanged(nameof(PrmZokuseiKaiKei)); }
        }

        /// <summary>
        /// PrmZokuseiKaiPage
        /// </summary>
        [DataMember]
        public object PrmZokuseiKaiPage
        {
            get { return this._prmZokuseiKaiPage; }
            set { this._prmZokuseiKaiPage = value; this.OnPropertyChanged(nameof(PrmZokuseiKaiPage)); }
        }

        /// <summary>
        /// PrmZokusei計
        /// </summary>
        [DataMember]
        public object PrmZokuseiKei
        {
            get { return this._prmZokuseiKei; }
            set { this._prmZokuseiKei = value; this.OnPropertyChanged(nameof(PrmZokuseiKei)); }
        }

        /// <summary>
        /// PrmZokusei明細
        /// </summary>
        [DataMember]
        public object PrmZokuseiMeisai
        {
            get { return this._prmZokuseiMeisai; }
            set { this._prmZokuseiMeisai = value; this.OnPropertyChanged(nameof(PrmZokuseiMeisai)); }
        }

        /// <summary>
        /// PrmZokuseiNoNumber
        /// </summary>
        [DataMember]
        public object PrmZokuseiNoNumber
        {
            get { return this._prmZokuseiNoNumber; }
            set { this._prmZokuseiNoNumber = value; this.OnPropertyChanged(nameof(PrmZokuseiNoNumber)); }
        }

        /// <summary>
        /// PrmZokuseiRelationOff
        /// </summary>
        [DataMember]
        public object PrmZokuseiRelationOff
        {
            get { return this._prmZokuseiRelationOff; }
            set { this._prmZokuseiRelationOff = value; this.OnPropertyChanged(nameof(PrmZokuseiRelationOff)); }
        }

        /// <summary>
        /// PrmZokuseiSanko計
        /// </summary>
        [DataMember]
        public object PrmZokuseiSankoKei
        {
            get { return this._prmZokuseiSankoKei; }
            set { this._prmZokuseiSankoKei = value; this.OnPropertyChanged(nameof(PrmZokuseiSankoKei)); }
        }

        /// <summary>
        /// PrmZokuseiSho計
        /// </summary>
        [DataMember]
        public object PrmZokuseiShoKei
        {
            get { return this._prmZokuseiShoKei; }
            set { this._prmZokuseiShoKei = value; this.OnPropertyChanged(nameof(PrmZokuseiShoKei)); }
        }

        /// <summary>
        /// PrmZokuseiShohizei
        /// </summary>
        [DataMember]
        public object PrmZokuseiShohizei
        {
            get { return this._prmZokuseiShohizei; }
            set { this._prmZokuseiShohizei = value; this.OnPropertyChanged(nameof(PrmZokuseiShohizei)); }
        }

        /// <summary>
        /// PrmZokuseiShosho計
        /// </summary>
        [DataMember]
        public object PrmZokuseiShoshoKei
        {
            get { return this._prmZokuseiShoshoKei; }
            set { this._prmZokuseiShoshoKei = value; this.OnPropertyChanged(nameof(PrmZokuseiShoshoKei)); }
        }

        /// <summary>
        /// PrmZokuseiSo計
        /// </summary>
        [DataMember]
        public object PrmZokuseiSoKei
        {
            get { return this._prmZokuseiSoKei; }
            set { this._prmZokuseiSoKei = value; this.OnPropertyChanged(nameof(PrmZokuseiSoKei)); }
        }

        /// <summary>
        /// REVISIONNo
        /// </summary>
        [DataMember]
        public int? REVISION_NO
        {
            get { return this._revision_no; }
            set { this._revision_no = value; this.OnPropertyChanged(nameof(REVISION_NO)); }
        }

        /// <summary>
        /// ReSetting
        /// </summary>
        [DataMember]
        public bool ReSetting
        {
            get { return this._reSetting; }
            set { this._reSetting = value; this.OnPropertyChanged(nameof(ReSetting)); }
        }

        /// <summary>
        /// Recalcフラグ
        /// </summary>
        [DataMember]
        public bool RecalcFlg
        {
            get { return this._recalcFlg; }
            set { this._recalcFlg = value; this.OnPropertyChanged(nameof(RecalcFlg)); }
        }

        /// <summary>
        /// SelDenpyou
        /// </summary>
        [DataMember]
        public string SelDenpyou
        {
            get { return this._selDenpyou; }
            set { this._selDenpyou = value; this.OnPropertyChanged(nameof(SelDenpyou)); }
        }

        /// <summary>
        /// SelKaisou
        /// </summary>
        [DataMember]
        public KaisouInf SelKaisou
        {
            get { return this._selKaisou; }
            set { this._selKaisou = value; this.OnPropertyChanged(nameof(SelKaisou)); }
        }

        /// <summary>
        /// Select見積Data
        /// </summary>
        [DataMember]
        public ObservableCollection<VmSpreadViewBase> SelectMitsumoriData
        {
            get { return this._selectMitsumoriData; }
            set { this._selectMitsumoriData = value; this.OnPropertyChanged(nameof(SelectMitsumoriData)); }
        }

        /// <summary>
        /// SelectedColumns
        /// </summary>
        [DataMember]
        public string SelectedColumns
        {
            get { return this._selectedColumns; }
            set { this._selectedColumns = value; this.OnPropertyChanged(nameof(SelectedColumns)); }
        }

        /// <summary>
        /// SelectedItem
        /// </summary>
        [DataMember]
        public VmIOMeisaiInfView SelectedItem
        {
            get { return this._selectedItem; }
            set { this._selectedItem = value; this.OnPropertyChanged(nameof(SelectedItem)); }
        }

        /// <summary>
        /// Selected見積Kihon
        /// </summary>
        [DataMember]
        public string SelectedMitsumoriKihon
        {
            get { return this._selectedMitsumoriKihon; }
            set { this._selectedMitsumoriKihon = value; this.OnPropertyChanged(nameof(SelectedMitsumoriKihon)); }
        }

        /// <summary>
        /// Selected見積明細
        /// </summary>
        [DataMember]
        public string SelectedMitsumoriMeisai
        {
            get { return this._selectedMitsumoriMeisai; }
            set { this._selectedMitsumoriMeisai = value; this.OnPropertyChanged(nameof(SelectedMitsumoriMeisai)); }
        }

        /// <summary>
        /// SelectedShow部材
        /// </summary>
        [DataMember]
        public string SelectedShowBuzai
        {
            get { return this._selectedShowBuzai; }
            set { this._selectedShowBuzai = value; this.OnPropertyChanged(nameof(SelectedShowBuzai)); }
        }

        /// <summary>
        /// SelectedUwagakiモード
        /// </summary>
        [DataMember]
        public int SelectedUwagakiMode
        {
            get { return this._selectedUwagakiMode; }
            set { this._selectedUwagakiMode = value; this.OnPropertyChanged(nameof(SelectedUwagakiMode)); }
        }

        /// <summary>
        /// 社員SelTaishou
        /// </summary>
        [DataMember]
        public string ShainSelTaishou
        {
            get { return this._shainSelTaishou; }
            set { this._shainSelTaishou = value; this.OnPropertyChanged(nameof(ShainSelTaishou)); }
        }

        /// <summary>
        /// ShokanKikan一覧
        /// </summary>
        [DataMember]
        public string ShokanKikanList
        {
            get { return this._shokanKikanList; }
            set { this._shokanKikanList = value; this.OnPropertyChanged(nameof(ShokanKikanList)); }
        }

        /// <summary>
        /// SpreadBindingフラグ
        /// </summary>
        [DataMember]
        public bool SpreadBindingFlg
        {
            get { return this._spreadBindingFlg; }
            set { this._spreadBindingFlg = value; this.OnPropertyChanged(nameof(SpreadBindingFlg)); }
        }

        /// <summary>
        /// SpreadWidthInfo
        /// </summary>
        [DataMember]
        public Dictionary<string, double> SpreadWidthInfo
        {
            get { return this._spreadWidthInfo; }
            set { this._spreadWidthInfo = value; this.OnPropertyChanged(nameof(SpreadWidthInfo)); }
        }

        /// <summary>
        /// TargetLowerレベル
        /// </summary>
        [DataMember]
        public bool TargetLowerLevel
        {
            get { return this._targetLowerLevel; }
            set { this._targetLowerLevel = value; this.OnPropertyChanged(nameof(TargetLowerLevel)); }
        }

        /// <summary>
        /// TipBtnAdd行
        /// </summary>
        [DataMember]
        public string TipBtnAddRow
        {
            get { return this._tipBtnAddRow; }
            set { this._tipBtnAddRow = value; this.OnPropertyChanged(nameof(TipBtnAddRow)); }
        }

        /// <summary>
        /// TipBtnBtn名称Save
        /// </summary>
        [DataMember]
        public string TipBtnBtnNameSave
        {
            get { return this._tipBtnBtnNameSave; }
            set { this._tipBtnBtnNameSave = value; this.OnPropertyChanged(nameof(TipBtnBtnNameSave)); }
        }

        /// <summary>
        /// TipBtnClear
        /// </summary>
        [DataMember]
        public string TipBtnClear
        {
            get { return this._tipBtnClear; }
            set { this._tipBtnClear = value; this.OnPropertyChanged(nameof(TipBtnClear)); }
        }

        /// <summary>
        /// TipBtnConvMinus
        /// </summary>
        [DataMember]
        public string TipBtnConvMinus
        {
            get { return this._tipBtnConvMinus; }
            set { this._tipBtnConvMinus = value; this.OnPropertyChanged(nameof(TipBtnConvMinus)); }
        }

        /// <summary>
        /// TipBtnCopy
        /// </summary>
        [DataMember]
        public string TipBtnCopy
        {
            get { return this._tipBtnCopy; }
            set { this._tipBtnCopy = value; this.OnPropertyChanged(nameof(TipBtnCopy)); }
        }

        /// <summary>
        /// TipBtnCut
        /// </summary>
        [DataMember]
        public string TipBtnCut
        {
            get { return this._tipBtnCut; }
            set { this._tipBtnCut = value; this.OnPropertyChanged(nameof(TipBtnCut)); }
        }

        /// <summary>
        /// TipBtnDel行
        /// </summary>
        [DataMember]
        public string TipBtnDelRow
        {
            get { return this._tipBtnDelRow; }
            set { this._tipBtnDelRow = value; this.OnPropertyChanged(nameof(TipBtnDelRow)); }
        }

        /// <summary>
        /// TipBtnDel行Child
        /// </summary>
        [DataMember]
        public string TipBtnDelRowChild
        {
            get { return this._tipBtnDelRowChild; }
            set { this._tipBtnDelRowChild = value; this.OnPropertyChanged(nameof(TipBtnDelRowChild)); }
        }

        /// <summary>
        /// TipBtnGyoushabetsu
        /// </summary>
        [DataMember]
        public string TipBtnGyoushabetsu
        {
            get { return this._tipBtnGyoushabetsu; }
            set { this._tipBtnGyoushabetsu = value; this.OnPropertyChanged(nameof(TipBtnGyoushabetsu)); }
        }

        /// <summary>
        /// TipBtnJoiKaiso
        /// </summary>
        [DataMember]
        public string TipBtnJoiKaiso
        {
            get { return this._tipBtnJoiKaiso; }
            set { this._tipBtnJoiKaiso = value; this.OnPropertyChanged(nameof(TipBtnJoiKaiso)); }
        }

        /// <summary>
        /// TipBtnKaiKaiso
        /// </summary>
        [DataMember]
        public string TipBtnKaiKaiso
        {
            get { return this._tipBtnKaiKaiso; }
            set { this._tipBtnKaiKaiso = value; this.OnPropertyChanged(nameof(TipBtnKaiKaiso)); }
        }

        /// <summary>
        /// TipBtnNextKaiso
        /// </summary>
        [DataMember]
        public string TipBtnNextKaiso
        {
            get { return this._tipBtnNextKaiso; }
            set { this._tipBtnNextKaiso = value; this.OnPropertyChanged(nameof(TipBtnNextKaiso)); }
        }

        /// <summary>
        /// TipBtnPaste
        /// </summary>
        [DataMember]
        public string TipBtnPaste
        {
            get { return this._tipBtnPaste; }
            set { this._tipBtnPaste = value; this.OnPropertyChanged(nameof(TipBtnPaste)); }
        }

        /// <summary>
        /// TipBtnPastePrv
        /// </summary>
        [DataMember]
        public string TipBtnPastePrv
        {
            get { return this._tipBtnPastePrv; }
            set { this._tipBtnPastePrv = value; this.OnPropertyChanged(nameof(TipBtnPastePrv)); }
        }

        /// <summary>
        /// TipBtnPrevKaiso
        /// </summary>
        [DataMember]
        public string TipBtnPrevKaiso
        {
            get { return this._tipBtnPrevKaiso; }
            set { this._tipBtnPrevKaiso = value; this.OnPropertyChanged(nameof(TipBtnPrevKaiso)); }
        }

        /// <summary>
        /// TipBtnPrintExcel
        /// </summary>
        [DataMember]
        public string TipBtnPrintExcel
        {
            get { return this._tipBtnPrintExcel; }
            set { this._tipBtnPrintExcel = value; this.OnPropertyChanged(nameof(TipBtnPrintExcel)); }
        }

        /// <summary>
        /// TipBtnPrint見積
        /// </summary>
        [DataMember]
        public string TipBtnPrintMitsumori
        {
            get { return this._tipBtnPrintMitsumori; }
            set { this._tipBtnPrintMitsumori = value; this.OnPropertyChanged(nameof(TipBtnPrintMitsumori)); }
        }

        /// <summary>
        /// TipBtnRedo
        /// </summary>
        [DataMember]
        public string TipBtnRedo
        {
            get { return this._tipBtnRedo; }
            set { this._tipBtnRedo = value; this.OnPropertyChanged(nameof(TipBtnRedo)); }
        }

        /// <summary>
        /// TipBtn行Chu計
        /// </summary>
        [DataMember]
        public string TipBtnRowChuKei
        {
            get { return this._tipBtnRowChuKei; }
            set { this._tipBtnRowChuKei = value; this.OnPropertyChanged(nameof(TipBtnRowChuKei)); }
        }

        /// <summary>
        /// TipBtn行CommentC
        /// </summary>
        [DataMember]
        public string TipBtnRowCommentC
        {
            get { return this._tipBtnRowCommentC; }
            set { this._tipBtnRowCommentC = value; this.OnPropertyChanged(nameof(TipBtnRowCommentC)); }
        }

        /// <summary>
        /// TipBtn行DaiDai計5
        /// </summary>
        [DataMember]
        public string TipBtnRowDaiDaiKei5
        {
            get { return this._tipBtnRowDaiDaiKei5; }
            set { this._tipBtnRowDaiDaiKei5 = value; this.OnPropertyChanged(nameof(TipBtnRowDaiDaiKei5)); }
        }

        /// <summary>
        /// TipBtn行DaiDai計6
        /// </summary>
        [DataMember]
        public string TipBtnRowDaiDaiKei6
        {
            get { return this._tipBtnRowDaiDaiKei6; }
            set { this._tipBtnRowDaiDaiKei6 = value; this.OnPropertyChanged(nameof(TipBtnRowDaiDaiKei6)); }
        }

        /// <summary>
        /// TipBtn行DaiDai計7
        /// </summary>
        [DataMember]
        public string TipBtnRowDaiDaiKei7
        {
            get { return this._tipBtnRowDaiDaiKei7; }
            set { this._tipBtnRowDaiDaiKei7 = value; this.OnPropertyChanged(nameof(TipBtnRowDaiDaiKei7)); }
        }

        /// <summary>
        /// TipBtn行DaiDai計8
        /// </summary>
        [DataMember]
        public string TipBtnRowDaiDaiKei8
        {
            get { return this._tipBtnRowDaiDaiKei8; }
            set { this._tipBtnRowDaiDaiKei8 = value; this.OnPropertyChanged(nameof(TipBtnRowDaiDaiKei8)); }
        }

        /// <summary>
        /// TipBtn行DaiDai計9
        /// </summary>
        [DataMember]
        public string TipBtnRowDaiDaiKei9
        {
            get { return this._tipBtnRowDaiDaiKei9; }
            set { this._tipBtnRowDaiDaiKei9 = value; this.OnPropertyChanged(nameof(TipBtnRowDaiDaiKei9)); }
        }

        /// <summary>
        /// TipBtn行Dai計
        /// </summary>
        [DataMember]
        public string TipBtnRowDaiKei
        {
            get { return this._tipBtnRowDaiKei; }
            set { this._tipBtnRowDaiKei = value; this.OnPropertyChanged(nameof(TipBtnRowDaiKei)); }
        }

        /// <summary>
        /// TipBtn行Go計
        /// </summary>
        [DataMember]
        public string TipBtnRowGoKei
        {
            get { return this._tipBtnRowGoKei; }
            set { this._tipBtnRowGoKei = value; this.OnPropertyChanged(nameof(TipBtnRowGoKei)); }
        }

        /// <summary>
        /// TipBtn行Kai計
        /// </summary>
        [DataMember]
        public string TipBtnRowKaiKei
        {
            get { return this._tipBtnRowKaiKei; }
            set { this._tipBtnRowKaiKei = value; this.OnPropertyChanged(nameof(TipBtnRowKaiKei)); }
        }

        /// <summary>
        /// TipBtn行計
        /// </summary>
        [DataMember]
        public string TipBtnRowKei
        {
            get { return this._tipBtnRowKei; }
            set { this._tipBtnRowKei = value; this.OnPropertyChanged(nameof(TipBtnRowKei)); }
        }

        /// <summary>
        /// TipBtn行明細
        /// </summary>
        [DataMember]
        public string TipBtnRowMeisai
        {
            get { return this._tipBtnRowMeisai; }
            set { this._tipBtnRowMeisai = value; this.OnPropertyChanged(nameof(TipBtnRowMeisai)); }
        }

        /// <summary>
        /// TipBtn行Sho計
        /// </summary>
        [DataMember]
        public string TipBtnRowShoKei
        {
            get { return this._tipBtnRowShoKei; }
            set { this._tipBtnRowShoKei = value; this.OnPropertyChanged(nameof(TipBtnRowShoKei)); }
        }

        /// <summary>
        /// TipBtn行Shosho計
        /// </summary>
        [DataMember]
        public string TipBtnRowShoshoKei
        {
            get { return this._tipBtnRowShoshoKei; }
            set { this._tipBtnRowShoshoKei = value; this.OnPropertyChanged(nameof(TipBtnRowShoshoKei)); }
        }

        /// <summary>
        /// TipBtn行So計
        /// </summary>
        [DataMember]
        public string TipBtnRowSoKei
        {
            get { return this._tipBtnRowSoKei; }
            set { this._tipBtnRowSoKei = value; this.OnPropertyChanged(nameof(TipBtnRowSoKei)); }
        }

        /// <summary>
        /// TipBtnSave
        /// </summary>
        [DataMember]
        public string TipBtnSave
        {
            get { return this._tipBtnSave; }
            set { this._tipBtnSave = value; this.OnPropertyChanged(nameof(TipBtnSave)); }
        }

        /// <summary>
        /// TipBtnSearchReplace
        /// </summary>
        [DataMember]
        public string TipBtnSearchReplace
        {
            get { return this._tipBtnSearchReplace; }
            set { this._tipBtnSearchReplace = value; this.OnPropertyChanged(nameof(TipBtnSearchReplace)); }
        }

        /// <summary>
        /// TipBtnUndo
        /// </summary>
        [DataMember]
        public string TipBtnUndo
        {
            get { return this._tipBtnUndo; }
            set { this._tipBtnUndo = value; this.OnPropertyChanged(nameof(TipBtnUndo)); }
        }

        /// <summary>
        /// TipBtnWarikake
        /// </summary>
        [DataMember]
        public string TipBtnWarikake
        {
            get { return this._tipBtnWarikake; }
            set { this._tipBtnWarikake = value; this.OnPropertyChanged(nameof(TipBtnWarikake)); }
        }

        /// <summary>
        /// TipPanelOpen
        /// </summary>
        [DataMember]
        public string TipPanelOpen
        {
            get { return this._tipPanelOpen; }
            set { this._tipPanelOpen = value; this.OnPropertyChanged(nameof(TipPanelOpen)); }
        }

        /// <summary>
        /// TipSamePanelOpen
        /// </summary>
        [DataMember]
        public string TipSamePanelOpen
        {
            get { return this._tipSamePanelOpen; }
            set { this._tipSamePanelOpen = value; this.OnPropertyChanged(nameof(TipSamePanelOpen)); }
        }

        /// <summary>
        /// TxtAttachFile
        /// </summary>
        [DataMember]
        public string TxtAttachFile
        {
            get { return this._txtAttachFile; }
            set { this._txtAttachFile = value; this.OnPropertyChanged(nameof(TxtAttachFile)); }
        }

        /// <summary>
        /// TxtAttribute
        /// </summary>
        [DataMember]
        public string TxtAttribute
        {
            get { return this._txtAttribute; }
            set { this._txtAttribute = value; this.OnPropertyChanged(nameof(TxtAttribute)); }
        }

        /// <summary>
        /// TxtAutoCalc
        /// </summary>
        [DataMember]
        public string TxtAutoCalc
        {
            get { return this._txtAutoCalc; }
            set { this._txtAutoCalc = value; this.OnPropertyChanged(nameof(TxtAutoCalc)); }
        }

        /// <summary>
        /// TxtBh
        /// </summary>
        [DataMember]
        public string TxtBh
        {
            get { return this._txtBh; }
            set { this._txtBh = value; this.OnPropertyChanged(nameof(TxtBh)); }
        }

        /// <summary>
        /// Txt物件
        /// </summary>
        [DataMember]
        public string TxtBuken
        {
            get { return this._txtBuken; }
            set { this._txtBuken = value; this.OnPropertyChanged(nameof(TxtBuken)); }
        }

        /// <summary>
        /// Txt部材Update
        /// </summary>
        [DataMember]
        public string TxtBuzaiUpdate
        {
            get { return this._txtBuzaiUpdate; }
            set { this._txtBuzaiUpdate = value; this.OnPropertyChanged(nameof(TxtBuzaiUpdate)); }
        }

        /// <summary>
        /// TxtCheck
        /// </summary>
        [DataMember]
        public string TxtCheck
        {
            get { return this._txtCheck; }
            set { this._txtCheck = value; this.OnPropertyChanged(nameof(TxtCheck)); }
        }

        /// <summary>
        /// TxtColor
        /// </summary>
        [DataMember]
        public string TxtColor
        {
            get { return this._txtColor; }
            set { this._txtColor = value; this.OnPropertyChanged(nameof(TxtColor)); }
        }

        /// <summary>
        /// TxtColorLower
        /// </summary>
        [DataMember]
        public string TxtColorLower
        {
            get { return this._txtColorLower; }
            set { this._txtColorLower = value; this.OnPropertyChanged(nameof(TxtColorLower)); }
        }

        /// <summary>
        /// TxtColorUpper
        /// </summary>
        [DataMember]
        public string TxtColorUpper
        {
            get { return this._txtColorUpper; }
            set { this._txtColorUpper = value; this.OnPropertyChanged(nameof(TxtColorUpper)); }
        }

        /// <summary>
        /// TxtColumnInfo
        /// </summary>
        [DataMember]
        public string TxtColumnInfo
        {
            get { return this._txtColumnInfo; }
            set { this._txtColumnInfo = value; this.OnPropertyChanged(nameof(TxtColumnInfo)); }
        }

        /// <summary>
        /// TxtConvert
        /// </summary>
        [DataMember]
        public string TxtConvert
        {
            get { return this._txtConvert; }
            set { this._txtConvert = value; this.OnPropertyChanged(nameof(TxtConvert)); }
        }

        /// <summary>
        /// TxtCursor
        /// </summary>
        [DataMember]
        public string TxtCursor
        {
            get { return this._txtCursor; }
            set { this._txtCursor = value; this.OnPropertyChanged(nameof(TxtCursor)); }
        }

        /// <summary>
        /// TxtDataCheck
        /// </summary>
        [DataMember]
        public string TxtDataCheck
        {
            get { return this._txtDataCheck; }
            set { this._txtDataCheck = value; this.OnPropertyChanged(nameof(TxtDataCheck)); }
        }

        /// <summary>
        /// TxtDelete
        /// </summary>
        [DataMember]
        public string TxtDelete
        {
            get { return this._txtDelete; }
            set { this._txtDelete = value; this.OnPropertyChanged(nameof(TxtDelete)); }
        }

        /// <summary>
        /// TxtEdit
        /// </summary>
        [DataMember]
        public string TxtEdit
        {
            get { return this._txtEdit; }
            set { this._txtEdit = value; this.OnPropertyChanged(nameof(TxtEdit)); }
        }

        /// <summary>
        /// TxtExecute
        /// </summary>
        [DataMember]
        public string TxtExecute
        {
            get { return this._txtExecute; }
            set { this._txtExecute = value; this.OnPropertyChanged(nameof(TxtExecute)); }
        }

        /// <summary>
        /// TxtFormula
        /// </summary>
        [DataMember]
        public string TxtFormula
        {
            get { return this._txtFormula; }
            set { this._txtFormula = value; this.OnPropertyChanged(nameof(TxtFormula)); }
        }

        /// <summary>
        /// TxtFusenColor
        /// </summary>
        [DataMember]
        public string TxtFusenColor
        {
            get { return this._txtFusenColor; }
            set { this._txtFusenColor = value; this.OnPropertyChanged(nameof(TxtFusenColor)); }
        }

        /// <summary>
        /// TxtGaibuLock
        /// </summary>
        [DataMember]
        public string TxtGaibuLock
        {
            get { return this._txtGaibuLock; }
            set { this._txtGaibuLock = value; this.OnPropertyChanged(nameof(TxtGaibuLock)); }
        }

        /// <summary>
        /// Txt業者
        /// </summary>
        [DataMember]
        public string TxtGyosha
        {
            get { return this._txtGyosha; }
            set { this._txtGyosha = value; this.OnPropertyChanged(nameof(TxtGyosha)); }
        }

        /// <summary>
        /// TxtHaijo設定
        /// </summary>
        [DataMember]
        public string TxtHaijoSetei
        {
            get { return this._txtHaijoSetei; }
            set { this._txtHaijoSetei = value; this.OnPropertyChanged(nameof(TxtHaijoSetei)); }
        }

        /// <summary>
        /// TxtHelp
        /// </summary>
        [DataMember]
        public string TxtHelp
        {
            get { return this._txtHelp; }
            set { this._txtHelp = value; this.OnPropertyChanged(nameof(TxtHelp)); }
        }

        /// <summary>
        /// TxtHenshuOnOff
        /// </summary>
        [DataMember]
        public string TxtHenshuOnOff
        {
            get { return this._txtHenshuOnOff; }
            set { this._txtHenshuOnOff = value; this.OnPropertyChanged(nameof(TxtHenshuOnOff)); }
        }

        /// <summary>
        /// TxtHikaku
        /// </summary>
        [DataMember]
        public string TxtHikaku
        {
            get { return this._txtHikaku; }
            set { this._txtHikaku = value; this.OnPropertyChanged(nameof(TxtHikaku)); }
        }

        /// <summary>
        /// TxtHoteiFukuri
        /// </summary>
        [DataMember]
        public string TxtHoteiFukuri
        {
            get { return this._txtHoteiFukuri; }
            set { this._txtHoteiFukuri = value; this.OnPropertyChanged(nameof(TxtHoteiFukuri)); }
        }

        /// <summary>
        /// Txt表紙
        /// </summary>
        [DataMember]
        public string TxtHyoshi
        {
            get { return this._txtHyoshi; }
            set { this._txtHyoshi = value; this.OnPropertyChanged(nameof(TxtHyoshi)); }
        }

        /// <summary>
        /// TxtIkatsu
        /// </summary>
        [DataMember]
        public string TxtIkatsu
        {
            get { return this._txtIkatsu; }
            set { this._txtIkatsu = value; this.OnPropertyChanged(nameof(TxtIkatsu)); }
        }

        /// <summary>
        /// TxtIshikimono
        /// </summary>
        [DataMember]
        public string TxtIshikimono
        {
            get { return this._txtIshikimono; }
            set { this._txtIshikimono = value; this.OnPropertyChanged(nameof(TxtIshikimono)); }
        }

        /// <summary>
        /// TxtKakoHachuKyocho
        /// </summary>
        [DataMember]
        public string TxtKakoHachuKyocho
        {
            get { return this._txtKakoHachuKyocho; }
            set { this._txtKakoHachuKyocho = value; this.OnPropertyChanged(nameof(TxtKakoHachuKyocho)); }
        }

        /// <summary>
        /// TxtKakunin
        /// </summary>
        [DataMember]
        public string TxtKakunin
        {
            get { return this._txtKakunin; }
            set { this._txtKakunin = value; this.OnPropertyChanged(nameof(TxtKakunin)); }
        }

        /// <summary>
        /// TxtKamokubetsu
        /// </summary>
        [DataMember]
        public string TxtKamokubetsu
        {
            get { return this._txtKamokubetsu; }
            set { this._txtKamokubetsu = value; this.OnPropertyChanged(nameof(TxtKamokubetsu)); }
        }

        /// <summary>
        /// TxtKoumoku設定
        /// </summary>
        [DataMember]
        public string TxtKoumokuSetei
        {
            get { return this._txtKoumokuSetei; }
            set { this._txtKoumokuSetei = value; this.OnPropertyChanged(nameof(TxtKoumokuSetei)); }
        }

        /// <summary>
        /// TxtKyoryokugaishaHikaku
        /// </summary>
        [DataMember]
        public string TxtKyoryokugaishaHikaku
        {
            get { return this._txtKyoryokugaishaHikaku; }
            set { this._txtKyoryokugaishaHikaku = value; this.OnPropertyChanged(nameof(TxtKyoryokugaishaHikaku)); }
        }

        /// <summary>
        /// TxtLength20
        /// </summary>
        [DataMember]
        public string TxtLength20
        {
            get { return this._txtLength20; }
            set { this._txtLength20 = value; this.OnPropertyChanged(nameof(TxtLength20)); }
        }

        /// <summary>
        /// TxtLength28
        /// </summary>
        [DataMember]
        public string TxtLength28
        {
            get { return this._txtLength28; }
            set { this._txtLength28 = value; this.OnPropertyChanged(nameof(TxtLength28)); }
        }

        /// <summary>
        /// TxtLength32
        /// </summary>
        [DataMember]
        public string TxtLength32
        {
            get { return this._txtLength32; }
            set { this._txtLength32 = value; this.OnPropertyChanged(nameof(TxtLength32)); }
        }

        /// <summary>
        /// TxtLength64
        /// </summary>
        [DataMember]
        public string TxtLength64
        {
            get { return this._txtLength64; }
            set { this._txtLength64 = value; this.OnPropertyChanged(nameof(TxtLength64)); }
        }

        /// <summary>
        /// TxtLengthNone
        /// </summary>
        [DataMember]
        public string TxtLengthNone
        {
            get { return this._txtLengthNone; }
            set { this._txtLengthNone = value; this.OnPropertyChanged(nameof(TxtLengthNone)); }
        }

        /// <summary>
        /// TxtLengthSetting
        /// </summary>
        [DataMember]
        public string TxtLengthSetting
        {
            get { return this._txtLengthSetting; }
            set { this._txtLengthSetting = value; this.OnPropertyChanged(nameof(TxtLengthSetting)); }
        }

        /// <summary>
        /// TxtMasterEntry
        /// </summary>
        [DataMember]
        public string TxtMasterEntry
        {
            get { return this._txtMasterEntry; }
            set { this._txtMasterEntry = value; this.OnPropertyChanged(nameof(TxtMasterEntry)); }
        }

        /// <summary>
        /// Txt明細Ichiran表示
        /// </summary>
        [DataMember]
        public string TxtMeisaiIchiranHyoji
        {
            get { return this._txtMeisaiIchiranHyoji; }
            set { this._txtMeisaiIchiranHyoji = value; this.OnPropertyChanged(nameof(TxtMeisaiIchiranHyoji)); }
        }

        /// <summary>
        /// Txt明細Optionグループ
        /// </summary>
        [DataMember]
        public string TxtMeisaiOptionGroup
        {
            get { return this._txtMeisaiOptionGroup; }
            set { this._txtMeisaiOptionGroup = value; this.OnPropertyChanged(nameof(TxtMeisaiOptionGroup)); }
        }

        /// <summary>
        /// Txt見積Hide
        /// </summary>
        [DataMember]
        public string TxtMitsumoriHide
        {
            get { return this._txtMitsumoriHide; }
            set { this._txtMitsumoriHide = value; this.OnPropertyChanged(nameof(TxtMitsumoriHide)); }
        }

        /// <summary>
        /// TxtOkiniiriSetting
        /// </summary>
        [DataMember]
        public string TxtOkiniiriSetting
        {
            get { return this._txtOkiniiriSetting; }
            set { this._txtOkiniiriSetting = value; this.OnPropertyChanged(nameof(TxtOkiniiriSetting)); }
        }

        /// <summary>
        /// TxtOneClickLCA
        /// </summary>
        [DataMember]
        public string TxtOneClickLCA
        {
            get { return this._txtOneClickLCA; }
            set { this._txtOneClickLCA = value; this.OnPropertyChanged(nameof(TxtOneClickLCA)); }
        }

        /// <summary>
        /// Txt行
        /// </summary>
        [DataMember]
        public string TxtRow
        {
            get { return this._txtRow; }
            set { this._txtRow = value; this.OnPropertyChanged(nameof(TxtRow)); }
        }

        /// <summary>
        /// Txt行Attribute
        /// </summary>
        [DataMember]
        public string TxtRowAttribute
        {
            get { return this._txtRowAttribute; }
            set { this._txtRowAttribute = value; this.OnPropertyChanged(nameof(TxtRowAttribute)); }
        }

        /// <summary>
        /// TxtSearchReplace
        /// </summary>
        [DataMember]
        public string TxtSearchReplace
        {
            get { return this._txtSearchReplace; }
            set { this._txtSearchReplace = value; this.OnPropertyChanged(nameof(TxtSearchReplace)); }
        }

        /// <summary>
        /// Txt選択
        /// </summary>
        [DataMember]
        public string TxtSentaku
        {
            get { return this._txtSentaku; }
            set { this._txtSentaku = value; this.OnPropertyChanged(nameof(TxtSentaku)); }
        }

        /// <summary>
        /// Txt設定OnOff
        /// </summary>
        [DataMember]
        public string TxtSeteiOnOff
        {
            get { return this._txtSeteiOnOff; }
            set { this._txtSeteiOnOff = value; this.OnPropertyChanged(nameof(TxtSeteiOnOff)); }
        }

        /// <summary>
        /// TxtSetting
        /// </summary>
        [DataMember]
        public string TxtSetting
        {
            get { return this._txtSetting; }
            set { this._txtSetting = value; this.OnPropertyChanged(nameof(TxtSetting)); }
        }

        /// <summary>
        /// TxtShitamitusmori
        /// </summary>
        [DataMember]
        public string TxtShitamitusmori
        {
            get { return this._txtShitamitusmori; }
            set { this._txtShitamitusmori = value; this.OnPropertyChanged(nameof(TxtShitamitusmori)); }
        }

        /// <summary>
        /// TxtShitamitusmori表示
        /// </summary>
        [DataMember]
        public string TxtShitamitusmoriDisp
        {
            get { return this._txtShitamitusmoriDisp; }
            set { this._txtShitamitusmoriDisp = value; this.OnPropertyChanged(nameof(TxtShitamitusmoriDisp)); }
        }

        /// <summary>
        /// TxtSimulation
        /// </summary>
        [DataMember]
        public string TxtSimulation
        {
            get { return this._txtSimulation; }
            set { this._txtSimulation = value; this.OnPropertyChanged(nameof(TxtSimulation)); }
        }

        /// <summary>
        /// TxtSokatsuHyo
        /// </summary>
        [DataMember]
        public string TxtSokatsuHyo
        {
            get { return this._txtSokatsuHyo; }
            set { this._txtSokatsuHyo = value; this.OnPropertyChanged(nameof(TxtSokatsuHyo)); }
        }

        /// <summary>
        /// TxtSortFilter
        /// </summary>
        [DataMember]
        public string TxtSortFilter
        {
            get { return this._txtSortFilter; }
            set { this._txtSortFilter = value; this.OnPropertyChanged(nameof(TxtSortFilter)); }
        }

        /// <summary>
        /// TxtState
        /// </summary>
        [DataMember]
        public string TxtState
        {
            get { return this._txtState; }
            set { this._txtState = value; this.OnPropertyChanged(nameof(TxtState)); }
        }

        /// <summary>
        /// TxtTakeData
        /// </summary>
        [DataMember]
        public string TxtTakeData
        {
            get { return this._txtTakeData; }
            set { this._txtTakeData = value; this.OnPropertyChanged(nameof(TxtTakeData)); }
        }

        /// <summary>
        /// Txt単価Kotei
        /// </summary>
        [DataMember]
        public string TxtTankaKotei
        {
            get { return this._txtTankaKotei; }
            set { this._txtTankaKotei = value; this.OnPropertyChanged(nameof(TxtTankaKotei)); }
        }

        /// <summary>
        /// Txt単価Set表示
        /// </summary>
        [DataMember]
        public string TxtTankaSetDisp
        {
            get { return this._txtTankaSetDisp; }
            set { this._txtTankaSetDisp = value; this.OnPropertyChanged(nameof(TxtTankaSetDisp)); }
        }

        /// <summary>
        /// Txt摘要
        /// </summary>
        [DataMember]
        public string TxtTekiyo
        {
            get { return this._txtTekiyo; }
            set { this._txtTekiyo = value; this.OnPropertyChanged(nameof(TxtTekiyo)); }
        }

        /// <summary>
        /// TxtTree
        /// </summary>
        [DataMember]
        public string TxtTree
        {
            get { return this._txtTree; }
            set { this._txtTree = value; this.OnPropertyChanged(nameof(TxtTree)); }
        }

        /// <summary>
        /// TxtUchiKigo
        /// </summary>
        [DataMember]
        public string TxtUchiKigo
        {
            get { return this._txtUchiKigo; }
            set { this._txtUchiKigo = value; this.OnPropertyChanged(nameof(TxtUchiKigo)); }
        }

        /// <summary>
        /// TxtUpdate
        /// </summary>
        [DataMember]
        public string TxtUpdate
        {
            get { return this._txtUpdate; }
            set { this._txtUpdate = value; this.OnPropertyChanged(nameof(TxtUpdate)); }
        }

        /// <summary>
        /// TxtViewタイプ
        /// </summary>
        [DataMember]
        public string TxtViewType
        {
            get { return this._txtViewType; }
            set { this._txtViewType = value; this.OnPropertyChanged(nameof(TxtViewType)); }
        }

        /// <summary>
        /// TxtWindow
        /// </summary>
        [DataMember]
        public string TxtWindow
        {
            get { return this._txtWindow; }
            set { this._txtWindow = value; this.OnPropertyChanged(nameof(TxtWindow)); }
        }

        /// <summary>
        /// ユーザー
        /// </summary>
        [DataMember]
        public VmMitsumoriUser User
        {
            get { return this._user; }
            set { this._user = value; this.OnPropertyChanged(nameof(User)); }
        }

        /// <summary>
        /// VIEWTYPE（ViewType の値：縦型は1件2行の表示）
        /// </summary>
        public enum VIEWTYPE : int
        {
            VIRTICAL = 3,
        }

        /// <summary>
        /// VIEWタイプ（ViewType の値：1 件 1 行の 0・1 と、1 件複数行の 2・3）
        /// </summary>
        public static class VIEW_TYPE
        {
            public const int SOUTAIHI_SINGLE = 0;
            public const int SEKISAN_SINGLE = 1;
            public const int SOUTAIHI_MULTI = 2;
            public const int SEKISAN_MULTI = 3;
        }

        /// <summary>
        /// View
        /// </summary>
        [DataMember]
        public string View
        {
            get { return this._view; }
            set { this._view = value; this.OnPropertyChanged(nameof(View)); }
        }

        /// <summary>
        /// ViewModelMessageProcesser
        /// </summary>
        [DataMember]
        public string ViewModelMessageProcesser
        {
            get { return this._viewModelMessageProcesser; }
            set { this._viewModelMessageProcesser = value; this.OnPropertyChanged(nameof(ViewModelMessageProcesser)); }
        }

        /// <summary>
        /// ViewModelValidator
        /// </summary>
        [DataMember]
        public string ViewModelValidator
        {
            get { return this._viewModelValidator; }
            set { this._viewModelValidator = value; this.OnPropertyChanged(nameof(ViewModelValidator)); }
        }

        /// <summary>
        /// Viewタイプ
        /// </summary>
        [DataMember]
        public int? ViewType
        {
            get { return this._viewType; }
            set { this._viewType = value; this.OnPropertyChanged(nameof(ViewType)); }
        }

        /// <summary>
        /// ViewタイプForRbn
        /// </summary>
        [DataMember]
        public int? ViewTypeForRbn
        {
            get { return this._viewTypeForRbn; }
            set { this._viewTypeForRbn = value; this.OnPropertyChanged(nameof(ViewTypeForRbn)); }
        }

        /// <summary>
        /// VisibilityBtnMoveUnder数量単価
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnMoveUnderSuryoTanka
        {
            get { return this._visibilityBtnMoveUnderSuryoTanka; }
            set { this._visibilityBtnMoveUnderSuryoTanka = value; this.OnPropertyChanged(nameof(VisibilityBtnMoveUnderSuryoTanka)); }
        }

        /// <summary>
        /// VisibilityBtnMoveUpperAll
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnMoveUpperAll
        {
            get { return this._visibilityBtnMoveUpperAll; }
            set { this._visibilityBtnMoveUpperAll = value; this.OnPropertyChanged(nameof(VisibilityBtnMoveUpperAll)); }
        }

        /// <summary>
        /// VisibilityBtnMoveUpper数量単価
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnMoveUpperSuryoTanka
        {
            get { return this._visibilityBtnMoveUpperSuryoTanka; }
            set { this._visibilityBtnMoveUpperSuryoTanka = value; this.OnPropertyChanged(nameof(VisibilityBtnMoveUpperSuryoTanka)); }
        }

        /// <summary>
        /// VisibilityBtn行DaiDai計5
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowDaiDaiKei5
        {
            get { return this._visibilityBtnRowDaiDaiKei5; }
            set { this._visibilityBtnRowDaiDaiKei5 = value; this.OnPropertyChanged(nameof(VisibilityBtnRowDaiDaiKei5)); }
        }

        /// <summary>
        /// VisibilityBtn行DaiDai計6
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowDaiDaiKei6
        {
            get { return this._visibilityBtnRowDaiDaiKei6; }
            set { this._visibilityBtnRowDaiDaiKei6 = value; this.OnPropertyChanged(nameof(VisibilityBtnRowDaiDaiKei6)); }
        }

        /// <summary>
        /// VisibilityBtn行DaiDai計7
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowDaiDaiKei7
        {
            get { return this._visibilityBtnRowDaiDaiKei7; }
            set { this._visibilityBtnRowDaiDaiKei7 = value; this.OnPropertyChanged(nameof(VisibilityBtnRowDaiDaiKei7)); }
        }

        /// <summary>
        /// VisibilityBtn行DaiDai計8
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowDaiDaiKei8
        {
            get { return this._visibilityBtnRowDaiDaiKei8; }
            set { this._visibilityBtnRowDaiDaiKei8 = value; this.OnPropertyChanged(nameof(VisibilityBtnRowDaiDaiKei8)); }
        }

        /// <summary>
        /// VisibilityBtn行DaiDai計9
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowDaiDaiKei9
        {
            get { return this._visibilityBtnRowDaiDaiKei9; }
            set { this._visibilityBtnRowDaiDaiKei9 = value; this.OnPropertyChanged(nameof(VisibilityBtnRowDaiDaiKei9)); }
        }

        /// <summary>
        /// VisibilityBtn行Go計
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowGoKei
        {
            get { return this._visibilityBtnRowGoKei; }
            set { this._visibilityBtnRowGoKei = value; this.OnPropertyChanged(nameof(VisibilityBtnRowGoKei)); }
        }

        /// <summary>
        /// VisibilityBtn行Kai計
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowKaiKei
        {
            get { return this._visibilityBtnRowKaiKei; }
            set { this._visibilityBtnRowKaiKei = value; this.OnPropertyChanged(nameof(VisibilityBtnRowKaiKei)); }
        }

        /// <summary>
        /// VisibilityBtn行計
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowKei
        {
            get { return this._visibilityBtnRowKei; }
            set { this._visibilityBtnRowKei = value; this.OnPropertyChanged(nameof(VisibilityBtnRowKei)); }
        }

        /// <summary>
        /// VisibilityBtn行Shosho計
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowShoshoKei
        {
            get { return this._visibilityBtnRowShoshoKei; }
            set { this._visibilityBtnRowShoshoKei = value; this.OnPropertyChanged(nameof(VisibilityBtnRowShoshoKei)); }
        }

        /// <summary>
        /// VisibilityBtn行So計
        /// </summary>
        [DataMember]
        public Visibility VisibilityBtnRowSoKei
        {
            get { return this._visibilityBtnRowSoKei; }
            set { this._visibilityBtnRowSoKei = value; this.OnPropertyChanged(nameof(VisibilityBtnRowSoKei)); }
        }

        /// <summary>
        /// Ws明細InfoDetail
        /// </summary>
        [DataMember]
        public K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiInfoDetail WsMeisaiInfoDetail
        {
            get { return this._wsMeisaiInfoDetail; }
            set { this._wsMeisaiInfoDetail = value; this.OnPropertyChanged(nameof(WsMeisaiInfoDetail)); }
        }

        /// <summary>
        /// YokoIdo
        /// </summary>
        [DataMember]
        public bool YokoIdo
        {
            get { return this._yokoIdo; }
            set { this._yokoIdo = value; this.OnPropertyChanged(nameof(YokoIdo)); }
        }

        /// <summary>
        /// copyedFromKai
        /// </summary>
        [DataMember]
        public int copyedFromKai
        {
            get { return this._copyedFromKai; }
            set { this._copyedFromKai = value; this.OnPropertyChanged(nameof(copyedFromKai)); }
        }

        /// <summary>
        /// gMitumorisyoInf
        /// </summary>
        [DataMember]
        public string gMitumorisyoInf
        {
            get { return this._gMitumorisyoInf; }
            set { this._gMitumorisyoInf = value; this.OnPropertyChanged(nameof(gMitumorisyoInf)); }
        }

        /// <summary>
        /// inputSpread
        /// </summary>
        [DataMember]
        public string inputSpread
        {
            get { return this._inputSpread; }
            set { this._inputSpread = value; this.OnPropertyChanged(nameof(inputSpread)); }
        }

        /// <summary>
        /// mitsuCommand
        /// </summary>
        [DataMember]
        public string mitsuCommand
        {
            get { return this._mitsuCommand; }
            set { this._mitsuCommand = value; this.OnPropertyChanged(nameof(mitsuCommand)); }
        }

        /// <summary>
        /// 見積HeadInfo
        /// </summary>
        [DataMember]
        public string mitsumoriHeadInfo
        {
            get { return this._mitsumoriHeadInfo; }
            set { this._mitsumoriHeadInfo = value; this.OnPropertyChanged(nameof(mitsumoriHeadInfo)); }
        }

        /// <summary>
        /// msgWindow
        /// </summary>
        [DataMember]
        public string msgWindow
        {
            get { return this._msgWindow; }
            set { this._msgWindow = value; this.OnPropertyChanged(nameof(msgWindow)); }
        }

        /// <summary>
        /// virtuala23
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtMeisaiInf> virtual_a23
        {
            get { return this._virtual_a23; }
            set { this._virtual_a23 = value; this.OnPropertyChanged(nameof(virtual_a23)); }
        }

        /// <summary>
        /// 指定したプロパティの変更を通知します。
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        public void RunPropertyChangedEvent(string propertyName)
        {
            this.OnPropertyChanged(propertyName);
        }
    }
}
