/*
 * Builds an input form over item fields of PARTBLM with a paged grid and a lookup filter, then
 * renders them through a Window. OnInit must run first: it reads request status values, creates
 * the StreamContext that every helper shares, configures each input and adds it to an XForm,
 * appends custom fields from ZZCDF, and registers form, lookup and grid with the Window. setValue
 * copies control text into the UID02158AE entity, and getValue copies entity values back into the
 * controls, so that entity is the state passed between request data and display. Render builds the
 * toolbar, turns the lookup choice into a where clause on the grid, processes the grid and writes
 * the window.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

using Dot.StreamObject;

using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Business;


namespace Ixlelin.UserPanel
{
	/// <summary>
    /// CLASS NAME   : Ixlelin.UserPanel.UID02158AV
	/// </summary>
	public class UID02158AV
	{

		/// <summary>
		/// Used as the source name in the ZZTrace calls of OnInit and Render.
		/// </summary>
		private const string ZFILE_NAME ="UID02158AV";
		/// <summary>
		/// Handed to the grid panel as ZZMUKI_EDITION in OnInit.
		/// </summary>
		private const string IXLELIN_EDITION ="MIN";
		/// <summary>
		/// Created in OnInit; every fixed input, custom field and audit caption is added to it
		/// before it is given to oWindow.
		/// </summary>
		XForm oXForm ;
		/// <summary>
		/// Null until OnInit builds it from DbName; it is then passed to the converter, permission
		/// check, tab builder, window, lookup, option, dependency, custom-field, toolbar and grid
		/// objects, so Render needs OnInit to have run first.
		/// </summary>
		StreamContext Trans ;
		/// <summary>
		/// This first instance is replaced in OnInit by the panels that dbTab creates, and Render
		/// writes view status, stage and item number into that replacement.
		/// </summary>
		WebPanels objWebPanels =new WebPanels();
			XEventArgs objXEventArgs =new XEventArgs();
		/// <summary>
		/// Its AccessRight answer in OnInit decides whether the security and audit captions join
		/// the form.
		/// </summary>
		ZZDocsPermission _DocsPermission = new  ZZDocsPermission();
		/// <summary>
		/// Request status values: setValue reads its IsPostBack key, OnInit and Render read and
		/// write view status and stage, and Render hands the whole object to the window as
		/// WindowsStatus.
		/// </summary>
		XStatus _STATUS_DATA = new XStatus();
		WebLookup _WebLookup =new WebLookup();
		WebOption _WebOption=new WebOption ();
		Window oWindow = new Window ();
		WebBTNS objWebBTNS = new  WebBTNS(); 
		WebCellsPanel _WebCellsPanel = new   WebCellsPanel();
		/// <summary>
		/// These captions are filled by getValue but are placed on the form only when the
		/// SECURITY_CODE permission check in OnInit succeeds; setValue never reads them back.
		/// </summary>
		WebCaption objPARTBLM_USECURITY_CODE1 = new WebCaption ();
		WebCaption objPARTBLM_USECURITY_CODE2 = new WebCaption ();
		WebCaption objPARTBLM_USECURITY_CODE3 = new WebCaption ();
		WebCaption objPARTBLM_USECURITY_CODE4 = new WebCaption ();
		WebCaption objPARTBLM_USECURITY_CODE5 = new WebCaption ();
		WebCaption objPARTBLM_USECURITY_CODE6 = new WebCaption ();
		WebCaption objPARTBLM_UZADD_DATE = new WebCaption (); 
		WebCaption objPARTBLM_UZADD_USER = new WebCaption (); 
		WebCaption objPARTBLM_UZCHG_DATE = new WebCaption (); 
		WebCaption objPARTBLM_UZCHG_USER = new WebCaption (); 
		WebCaption objPARTBLM_USECURITY_RIGHT = new WebCaption ();
		WebCaption objPARTBLM_USTAGE_CODE = new WebCaption ();
		/// <summary>
		/// Hidden box whose Index 102002 lies between ITEM_NO at 102000 and ITEM_ABBR_NAME at
		/// 103000.
		/// </summary>
		WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox ();
		/// <summary>
		/// Always added to the form with the fixed text UID02158A, independent of the permission
		/// check.
		/// </summary>
		WebCaption objPARTBLM_XUID_CODE = new WebCaption ();
		/// <summary>
		/// Collects each control built from a ZZCDF row; the same controls are also added to
		/// oXForm.
		/// </summary>
		List<AComponent> _ZZCDFElect  =new List<AComponent>();
		/// <summary>
		/// Passed to the window in Render just before it renders.
		/// </summary>
		public List<LogisticException> Exceptions =new List<LogisticException> ();
		private string _ATVT_CODE = "";
		/// <summary>
		/// OnInit assigns this same value again before anything reads it.
		/// </summary>
		string UID_CODE ="UID02158A";
		private string _DbName ="";
		/// <summary>
		/// Starts at NONE; Render passes the entity's DATA_STATUS_CODE to the toolbars rather than
		/// this field.
		/// </summary>
		private string _DATA_STATUS_CODE ="NONE";
		private string _LOGON_LANG ="";
		private string _ZZLiveBlock ="";
		private string _ZZEventOpts ="";
		private string _ZZVIEW_STATUS_CODE ="";
		private string _ZZVIEW_STAGEU_CODE ="";
		private string _ZZEventStatus ="";
		private string _ZZEventStage ="";
		private string _ZZEventArgs ="";
		private string _ZZLOGON_ID ="";
		/// <summary>
		/// OnInit gives the converter the live block and Trans before setValue or getValue use it.
		/// </summary>
		XConvert _Convert = new XConvert ();
		ZZCaptions _Captions= new ZZCaptions();
		/// <summary>
		/// The one entity that setValue fills, getValue reads and Render uses for item number, data
		/// status and PK_DATA; the Entity property can swap it.
		/// </summary>
		UID02158AE _UID02158AEntity=new UID02158AE();
		/// <summary>
		/// Each input here maps to one entity field in setValue and getValue.
		/// </summary>
		WebTextBox objPARTBLM_ITEM_NO = new WebTextBox ();
		WebTextBox objPARTBLM_ITEM_ABBR_NAME = new WebTextBox ();
		WebTextBox objPARTBLM_ITEM_ALIAS_NAME = new WebTextBox ();
		WebTextBox objPARTBLM_ITEM_NAME01 = new WebTextBox ();
		WebTextBox objPARTBLM_ITEM_NAME02 = new WebTextBox ();
		WebTextBox objPARTBLM_ITEM_NAME05 = new WebTextBox ();
		WebTextBox objPARTBLM_CLASS_CODE = new WebTextBox ();
		WebTextBox objPARTBLM_CAT_CODE = new WebTextBox ();
		WebTextBox objPARTBLM_UOM_CODE = new WebTextBox ();
		WebOption objPARTBLM_ABC_CLASS_CODE = new WebOption (); 
		WebFloatBox objPARTBLM_MIN_STK = new WebFloatBox (); 
		WebDigitBox objPARTBLM_EXPIRY_DAY = new WebDigitBox (); 
		public UID02158AV(  ){
		}

		/// <summary>
		/// Copies each input's Text into the entity through _Convert: MIN_STK becomes a decimal,
		/// EXPIRY_DAY an int, and the rest stay strings.
		/// </summary>
		public void setValue(){
			_UID02158AEntity.ITEM_NO = _Convert.ToString(objPARTBLM_ITEM_NO.Text);
			// On a first request, where IsPostBack is empty, a non-empty lnk_PARTBLM_ITEM_NO
			// request value overrides the text box; for example, a value of A100 sets ITEM_NO to
			// A100 even though the box is blank. If that request value is empty, the box's text
			// stays.
			if(_STATUS_DATA["IsPostBack"]==""){
				if(ZZGeneral.XRequest("lnk_PARTBLM_ITEM_NO")!=""){
					_UID02158AEntity.ITEM_NO = ZZGeneral.XRequest("lnk_PARTBLM_ITEM_NO");
				}
			}
			_UID02158AEntity.ITEM_ABBR_NAME = _Convert.ToString(objPARTBLM_ITEM_ABBR_NAME.Text);
			_UID02158AEntity.ITEM_ALIAS_NAME = _Convert.ToString(objPARTBLM_ITEM_ALIAS_NAME.Text);
			_UID02158AEntity.ITEM_NAME01 = _Convert.ToString(objPARTBLM_ITEM_NAME01.Text);
			_UID02158AEntity.ITEM_NAME02 = _Convert.ToString(objPARTBLM_ITEM_NAME02.Text);
			_UID02158AEntity.ITEM_NAME05 = _Convert.ToString(objPARTBLM_ITEM_NAME05.Text);
			_UID02158AEntity.CLASS_CODE = _Convert.ToString(objPARTBLM_CLASS_CODE.Text);
			_UID02158AEntity.CAT_CODE = _Convert.ToString(objPARTBLM_CAT_CODE.Text);
			_UID02158AEntity.UOM_CODE = _Convert.ToString(objPARTBLM_UOM_CODE.Text);
			_UID02158AEntity.ABC_CLASS_CODE = _Convert.ToString(objPARTBLM_ABC_CLASS_CODE.Text);
			_UID02158AEntity.MIN_STK = _Convert.ToDecimal(objPARTBLM_MIN_STK.Text);
			_UID02158AEntity.EXPIRY_DAY = _Convert.ToInt(objPARTBLM_EXPIRY_DAY.Text);
		}

		/// <summary>
		/// Reverse of setValue: entity fields go into the inputs through _Convert.ToString, and the
		/// security, right and audit values go straight into their captions.
		/// </summary>
		public void getValue(){
			objPARTBLM_ITEM_NO.Text = _Convert.ToString(_UID02158AEntity.ITEM_NO);
			objPARTBLM_ITEM_ABBR_NAME.Text = _Convert.ToString(_UID02158AEntity.ITEM_ABBR_NAME);
			objPARTBLM_ITEM_ALIAS_NAME.Text = _Convert.ToString(_UID02158AEntity.ITEM_ALIAS_NAME);
			objPARTBLM_ITEM_NAME01.Text = _Convert.ToString(_UID02158AEntity.ITEM_NAME01);
			objPARTBLM_ITEM_NAME02.Text = _Convert.ToString(_UID02158AEntity.ITEM_NAME02);
			objPARTBLM_ITEM_NAME05.Text = _Convert.ToString(_UID02158AEntity.ITEM_NAME05);
			objPARTBLM_CLASS_CODE.Text = _Convert.ToString(_UID02158AEntity.CLASS_CODE);
			objPARTBLM_CAT_CODE.Text = _Convert.ToString(_UID02158AEntity.CAT_CODE);
			objPARTBLM_UOM_CODE.Text = _Convert.ToString(_UID02158AEntity.UOM_CODE);
			objPARTBLM_ABC_CLASS_CODE.Text = _Convert.ToString(_UID02158AEntity.ABC_CLASS_CODE);
			objPARTBLM_MIN_STK.Text = _Convert.ToString(_UID02158AEntity.MIN_STK);
			objPARTBLM_EXPIRY_DAY.Text = _Convert.ToString(_UID02158AEntity.EXPIRY_DAY);
			objPARTBLM_USECURITY_CODE1.Text=_UID02158AEntity.USECURITY_CODE1;
			objPARTBLM_USECURITY_CODE2.Text=_UID02158AEntity.USECURITY_CODE2;
			objPARTBLM_USECURITY_CODE3.Text=_UID02158AEntity.USECURITY_CODE3;
			objPARTBLM_USECURITY_CODE4.Text=_UID02158AEntity.USECURITY_CODE4;
			objPARTBLM_USECURITY_CODE5.Text=_UID02158AEntity.USECURITY_CODE5;
			objPARTBLM_USECURITY_CODE6.Text=_UID02158AEntity.USECURITY_CODE6;
			objPARTBLM_USECURITY_RIGHT.Text=_UID02158AEntity.USECURITY_RIGHT.ToString();
			objPARTBLM_UZADD_DATE.Text=_UID02158AEntity.UZADD_DATE;
			objPARTBLM_UZADD_USER.Text=_UID02158AEntity.UZADD_USER;
			objPARTBLM_UZCHG_DATE.Text=_UID02158AEntity.UZCHG_DATE;
			objPARTBLM_UZCHG_USER.Text=_UID02158AEntity.UZCHG_USER;
		}
		/// <summary>
		/// The order of steps matters: DbName comes before the StreamContext, LoadCaption comes
		/// before any Caption lookup, all controls are added before the form goes to the window,
		/// the grid is configured before its own OnInit, and oWindow.OnInit comes last.
		/// </summary>
		public void OnInit(HttpContext objHttpContext)
		{
			UID_CODE = "UID02158A";
			this.DbName = ZZGeneral.DbName();
			_STATUS_DATA.OnInit(objHttpContext);
			// Records the screen and query codes in the status data for later consumers.
			_STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
			_STATUS_DATA["ZZUSQL_CODE"] ="QID02158A";
			// Copies the request status values into the properties used later in OnInit and in
			// Render.
			ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
			ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
			LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
			ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
			ZZEventStage = _STATUS_DATA["ZZEventStage"];
			ZZEventArgs = _STATUS_DATA["ZZEventArgs"];
			ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
			ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];
			
			// Built only after DbName is set, since the context is created from it.
			Trans = new StreamContext(DbName);
			ZZTrace.Debug(ZFILE_NAME, "...123456...---"+ZZLiveBlock);
			XLiveManagement objXLiveManagement = XLiveManagement.getInstance();
			objXLiveManagement.DbName = DbName;
			// The logon id comes from the live block named by the status data; language falls back
			// to the live block only when the status gave none.
			ZZLOGON_ID=objXLiveManagement[ZZLiveBlock].getValue("LOGON_ID");
			if(LOGON_LANG=="")LOGON_LANG=objXLiveManagement[ZZLiveBlock].getValue("LOGON_LANG");

			_Convert.ZZLiveBlock = ZZLiveBlock;
			_Convert.Trans = Trans;
			_Captions = new ZZCaptions ();
			_Captions.DbName = DbName;
			_DocsPermission.Trans =Trans;
			// dbTab builds the panels for this UID_CODE, and they replace objWebPanels before the
			// window receives them.
			dbTab dbTab = new dbTab();
			dbTab.UID_CODE  = UID_CODE;
			dbTab.Trans = Trans;
			dbTab.Create();
			objWebPanels = dbTab.Panels;
			oWindow.AddPanels(objWebPanels);
			oWindow.Trans=Trans;
			oWindow.ZZLiveBlock=ZZLiveBlock;
			oWindow.LOGON_LANG=LOGON_LANG;
			ZZSetting objZZSetting =new ZZSetting ();
			objZZSetting.Trans =Trans;
			// Must run before the first _Captions.Caption call below.
			_Captions.LoadCaption();
			//WebOption Captions
			_WebOption.Name = "Txt_Quick_Field";
			// The quick-field option starts in VIEW. When the ZZLOOKUP_ANY_COLUMN setting, read
			// with YES as its second argument, is true, an any-column entry is added first and
			// STATUS_CODE and VIEW_STAGEU_CODE switch to HIDDEN.
			_WebOption.STATUS_CODE ="VIEW";
			_WebOption.VIEW_STATUS_CODE = "VIEW";
			bool ZZ_LOOKUP_ANY_COLUMN = objZZSetting.getBoolean("ZZLOOKUP_ANY_COLUMN","YES");
			if(ZZ_LOOKUP_ANY_COLUMN){
				_WebOption.Add("ZZLOOKUP_ANY_COLUMN",_Captions.Caption(UID_CODE,"lbl_ZZLOOKUP_ANY_COLUMN"));
				_WebOption.STATUS_CODE ="HIDDEN";
				_WebOption.VIEW_STAGEU_CODE = "HIDDEN";
			}
			// Option keys are table.column names; Render passes the selected key to the grid's
			// where clause, and these keys match the names Render joins into ls_all_columns there.
			_WebOption.Add("PARTBLM.ITEM_NO",_Captions.Caption(UID_CODE,"lbl_ITEM_NO"));
			_WebOption.Add("PARTBLM.ITEM_ABBR_NAME",_Captions.Caption(UID_CODE,"lbl_ITEM_ABBR_NAME"));
			_WebOption.Add("PARTBLM.ITEM_ALIAS_NAME",_Captions.Caption(UID_CODE,"lbl_ITEM_ALIAS_NAME"));
			_WebOption.Add("PARTBLM.ITEM_NAME01",_Captions.Caption(UID_CODE,"lbl_ITEM_NAME01"));
			_WebOption.Add("PARTBLM.ITEM_NAME02",_Captions.Caption(UID_CODE,"lbl_ITEM_NAME02"));
			_WebOption.Add("PARTBLM.ITEM_NAME05",_Captions.Caption(UID_CODE,"lbl_ITEM_NAME05"));
			_WebOption.Add("PARTBLM.CLASS_CODE",_Captions.Caption(UID_CODE,"lbl_CLASS_CODE"));
			_WebOption.Add("PARTBLM.CAT_CODE",_Captions.Caption(UID_CODE,"lbl_CAT_CODE"));
			_WebOption.Add("PARTBLM.UOM_CODE",_Captions.Caption(UID_CODE,"lbl_UOM_CODE"));
			_WebOption.Add("PARTBLM.ABC_CLASS_CODE",_Captions.Caption(UID_CODE,"lbl_ABC_CLASS_CODE"));
			// The lookup uses query code QDD02158A and is bound to the option list above, so its
			// text and the option's text work as a pair.
			_WebLookup.UGET_CODE ="QDD02158A";
			_WebLookup.Trans =Trans;
			_WebLookup.DbName =this.DbName;
			_WebLookup.XWebOption = _WebOption ;
			oWindow.AddLookUp(_WebLookup);
			// Option, Depend and ZZCDF are only configured here; each is processed further down,
			// once the control it serves exists.
			XOption Option =new XOption ();
			Option.UID_CODE=UID_CODE;
			Option.Trans =Trans;
			XDepend Depend = new XDepend ();
			Depend.UID_CODE=UID_CODE;
			Depend.Trans =Trans;
			ZZCDF ZZCDF = new ZZCDF ();
			ZZCDF.UID_CODE=UID_CODE;
			ZZCDF.Trans =Trans;
			
			oXForm =new XForm ();
			oXForm.UID_CODE =UID_CODE;
			oXForm.DbName =this.DbName;
			// Every fixed input is set up the same way: a Txt_ name, a Length limit (18 here), a
			// caption from its label id, a span, and an ascending Index starting at 102000.
			objPARTBLM_ITEM_NO.Name="Txt_PARTBLM_ITEM_NO";
			objPARTBLM_ITEM_NO.OnBlurEvents ="";
			objPARTBLM_ITEM_NO.Length=18;
			objPARTBLM_ITEM_NO.Height=0;
			objPARTBLM_ITEM_NO.Decimal_Point=0;
			// An empty STATUS_CODE is used by the first nine fixed inputs; the last three use
			// ADDNEW,UPDATE.
			objPARTBLM_ITEM_NO.STATUS_CODE="";
			// ITEM_NO is the only fixed input marked Compulsory.
			objPARTBLM_ITEM_NO.Compulsory=true;
			objPARTBLM_ITEM_NO.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_NO");
			objPARTBLM_ITEM_NO.COLSPAN=1;
			objPARTBLM_ITEM_NO.ROWSPAN=1;
			objPARTBLM_ITEM_NO.Index=102000;
			objPARTBLM_ITEM_NO.NEW_LINE=true;
			objPARTBLM_ITEM_NO.NEW_CELL=true;
			objPARTBLM_ITEM_NO.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_NO);
			objPARTBLM_ITEM_ABBR_NAME.Name="Txt_PARTBLM_ITEM_ABBR_NAME";
			objPARTBLM_ITEM_ABBR_NAME.OnBlurEvents ="";
			objPARTBLM_ITEM_ABBR_NAME.Length=12;
			objPARTBLM_ITEM_ABBR_NAME.Height=0;
			objPARTBLM_ITEM_ABBR_NAME.Decimal_Point=0;
			objPARTBLM_ITEM_ABBR_NAME.STATUS_CODE="";
			objPARTBLM_ITEM_ABBR_NAME.Compulsory=false;
			objPARTBLM_ITEM_ABBR_NAME.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_ABBR_NAME");
			objPARTBLM_ITEM_ABBR_NAME.COLSPAN=1;
			objPARTBLM_ITEM_ABBR_NAME.ROWSPAN=1;
			objPARTBLM_ITEM_ABBR_NAME.Index=103000;
			objPARTBLM_ITEM_ABBR_NAME.NEW_LINE=true;
			objPARTBLM_ITEM_ABBR_NAME.NEW_CELL=true;
			objPARTBLM_ITEM_ABBR_NAME.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_ABBR_NAME);
			objPARTBLM_ITEM_ALIAS_NAME.Name="Txt_PARTBLM_ITEM_ALIAS_NAME";
			objPARTBLM_ITEM_ALIAS_NAME.OnBlurEvents ="";
			objPARTBLM_ITEM_ALIAS_NAME.Length=20;
			objPARTBLM_ITEM_ALIAS_NAME.Height=0;
			objPARTBLM_ITEM_ALIAS_NAME.Decimal_Point=0;
			objPARTBLM_ITEM_ALIAS_NAME.STATUS_CODE="";
			objPARTBLM_ITEM_ALIAS_NAME.Compulsory=false;
			objPARTBLM_ITEM_ALIAS_NAME.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_ALIAS_NAME");
			objPARTBLM_ITEM_ALIAS_NAME.COLSPAN=1;
			objPARTBLM_ITEM_ALIAS_NAME.ROWSPAN=1;
			objPARTBLM_ITEM_ALIAS_NAME.Index=104000;
			objPARTBLM_ITEM_ALIAS_NAME.NEW_LINE=true;
			objPARTBLM_ITEM_ALIAS_NAME.NEW_CELL=true;
			objPARTBLM_ITEM_ALIAS_NAME.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_ALIAS_NAME);
			objPARTBLM_ITEM_NAME01.Name="Txt_PARTBLM_ITEM_NAME01";
			objPARTBLM_ITEM_NAME01.OnBlurEvents ="";
			objPARTBLM_ITEM_NAME01.Length=40;
			objPARTBLM_ITEM_NAME01.Height=0;
			objPARTBLM_ITEM_NAME01.Decimal_Point=0;
			objPARTBLM_ITEM_NAME01.STATUS_CODE="";
			objPARTBLM_ITEM_NAME01.Compulsory=false;
			objPARTBLM_ITEM_NAME01.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_NAME01");
			// The three name fields span four columns, unlike the single-column inputs around
			// them.
			objPARTBLM_ITEM_NAME01.COLSPAN=4;
			objPARTBLM_ITEM_NAME01.ROWSPAN=1;
			objPARTBLM_ITEM_NAME01.Index=105000;
			objPARTBLM_ITEM_NAME01.NEW_LINE=true;
			objPARTBLM_ITEM_NAME01.NEW_CELL=true;
			objPARTBLM_ITEM_NAME01.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_NAME01);
			objPARTBLM_ITEM_NAME02.Name="Txt_PARTBLM_ITEM_NAME02";
			objPARTBLM_ITEM_NAME02.OnBlurEvents ="";
			objPARTBLM_ITEM_NAME02.Length=40;
			objPARTBLM_ITEM_NAME02.Height=0;
			objPARTBLM_ITEM_NAME02.Decimal_Point=0;
			objPARTBLM_ITEM_NAME02.STATUS_CODE="";
			objPARTBLM_ITEM_NAME02.Compulsory=false;
			objPARTBLM_ITEM_NAME02.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_NAME02");
			objPARTBLM_ITEM_NAME02.COLSPAN=4;
			objPARTBLM_ITEM_NAME02.ROWSPAN=1;
			objPARTBLM_ITEM_NAME02.Index=106000;
			objPARTBLM_ITEM_NAME02.NEW_LINE=true;
			objPARTBLM_ITEM_NAME02.NEW_CELL=true;
			objPARTBLM_ITEM_NAME02.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_NAME02);
			objPARTBLM_ITEM_NAME05.Name="Txt_PARTBLM_ITEM_NAME05";
			objPARTBLM_ITEM_NAME05.OnBlurEvents ="";
			objPARTBLM_ITEM_NAME05.Length=40;
			objPARTBLM_ITEM_NAME05.Height=0;
			objPARTBLM_ITEM_NAME05.Decimal_Point=0;
			objPARTBLM_ITEM_NAME05.STATUS_CODE="";
			objPARTBLM_ITEM_NAME05.Compulsory=false;
			objPARTBLM_ITEM_NAME05.Caption=_Captions.Caption(UID_CODE,"lbl_ITEM_NAME05");
			objPARTBLM_ITEM_NAME05.COLSPAN=4;
			objPARTBLM_ITEM_NAME05.ROWSPAN=1;
			objPARTBLM_ITEM_NAME05.Index=109000;
			objPARTBLM_ITEM_NAME05.NEW_LINE=true;
			objPARTBLM_ITEM_NAME05.NEW_CELL=true;
			objPARTBLM_ITEM_NAME05.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ITEM_NAME05);
			objPARTBLM_CLASS_CODE.Name="Txt_PARTBLM_CLASS_CODE";
			objPARTBLM_CLASS_CODE.OnBlurEvents ="";
			objPARTBLM_CLASS_CODE.Length=8;
			objPARTBLM_CLASS_CODE.Height=0;
			objPARTBLM_CLASS_CODE.Decimal_Point=0;
			objPARTBLM_CLASS_CODE.STATUS_CODE="";
			objPARTBLM_CLASS_CODE.Compulsory=false;
			objPARTBLM_CLASS_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_CLASS_CODE");
			objPARTBLM_CLASS_CODE.COLSPAN=1;
			objPARTBLM_CLASS_CODE.ROWSPAN=1;
			objPARTBLM_CLASS_CODE.Index=110000;
			objPARTBLM_CLASS_CODE.NEW_LINE=true;
			objPARTBLM_CLASS_CODE.NEW_CELL=true;
			objPARTBLM_CLASS_CODE.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_CLASS_CODE);
			objPARTBLM_CAT_CODE.Name="Txt_PARTBLM_CAT_CODE";
			objPARTBLM_CAT_CODE.OnBlurEvents ="";
			objPARTBLM_CAT_CODE.Length=8;
			objPARTBLM_CAT_CODE.Height=0;
			objPARTBLM_CAT_CODE.Decimal_Point=0;
			objPARTBLM_CAT_CODE.STATUS_CODE="";
			objPARTBLM_CAT_CODE.Compulsory=false;
			objPARTBLM_CAT_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_CAT_CODE");
			objPARTBLM_CAT_CODE.COLSPAN=1;
			objPARTBLM_CAT_CODE.ROWSPAN=1;
			objPARTBLM_CAT_CODE.Index=111000;
			// CAT_CODE and ABC_CLASS_CODE are the only fixed inputs with NEW_LINE false.
			objPARTBLM_CAT_CODE.NEW_LINE=false;
			objPARTBLM_CAT_CODE.NEW_CELL=true;
			objPARTBLM_CAT_CODE.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_CAT_CODE);
			objPARTBLM_UOM_CODE.Name="Txt_PARTBLM_UOM_CODE";
			objPARTBLM_UOM_CODE.OnBlurEvents ="";
			objPARTBLM_UOM_CODE.Length=5;
			objPARTBLM_UOM_CODE.Height=0;
			objPARTBLM_UOM_CODE.Decimal_Point=0;
			objPARTBLM_UOM_CODE.STATUS_CODE="";
			objPARTBLM_UOM_CODE.Compulsory=false;
			objPARTBLM_UOM_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_UOM_CODE");
			objPARTBLM_UOM_CODE.COLSPAN=1;
			objPARTBLM_UOM_CODE.ROWSPAN=1;
			objPARTBLM_UOM_CODE.Index=112000;
			objPARTBLM_UOM_CODE.NEW_LINE=true;
			objPARTBLM_UOM_CODE.NEW_CELL=true;
			objPARTBLM_UOM_CODE.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_UOM_CODE);
			objPARTBLM_ABC_CLASS_CODE.Name="Txt_PARTBLM_ABC_CLASS_CODE";	
			objPARTBLM_ABC_CLASS_CODE.OnBlurEvents ="";
			objPARTBLM_ABC_CLASS_CODE.Length=5;
			objPARTBLM_ABC_CLASS_CODE.Height=0;
			objPARTBLM_ABC_CLASS_CODE.Decimal_Point=0;
			// STATUS_CODE lists ADDNEW and UPDATE, matching MIN_STK and EXPIRY_DAY below.
			objPARTBLM_ABC_CLASS_CODE.STATUS_CODE="ADDNEW,UPDATE";
			objPARTBLM_ABC_CLASS_CODE.Compulsory=false;
			objPARTBLM_ABC_CLASS_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_ABC_CLASS_CODE");
			objPARTBLM_ABC_CLASS_CODE.COLSPAN=1;
			objPARTBLM_ABC_CLASS_CODE.ROWSPAN=1;
			objPARTBLM_ABC_CLASS_CODE.Index=113000;
			objPARTBLM_ABC_CLASS_CODE.NEW_LINE=false;
			objPARTBLM_ABC_CLASS_CODE.NEW_CELL=true;
			objPARTBLM_ABC_CLASS_CODE.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_ABC_CLASS_CODE);
			// The option list for this input is loaded by processing option code OPT_ABC_CLASS and
			// is assigned after the control is already on the form.
			Option.OPT_CODE ="OPT_ABC_CLASS";
			Option.Process();
			objPARTBLM_ABC_CLASS_CODE.Option =Option.Option ;
			objPARTBLM_MIN_STK.Name="Txt_PARTBLM_MIN_STK";
			objPARTBLM_MIN_STK.OnBlurEvents ="";
			objPARTBLM_MIN_STK.Length=15;
			objPARTBLM_MIN_STK.Height=0;
			objPARTBLM_MIN_STK.Decimal_Point=0;
			objPARTBLM_MIN_STK.STATUS_CODE="ADDNEW,UPDATE";
			objPARTBLM_MIN_STK.Compulsory=false;
			objPARTBLM_MIN_STK.Caption=_Captions.Caption(UID_CODE,"lbl_MIN_STK");
			objPARTBLM_MIN_STK.COLSPAN=1;
			objPARTBLM_MIN_STK.ROWSPAN=1;
			objPARTBLM_MIN_STK.Index=116000;
			objPARTBLM_MIN_STK.NEW_LINE=true;
			objPARTBLM_MIN_STK.NEW_CELL=true;
			objPARTBLM_MIN_STK.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_MIN_STK);
			objPARTBLM_EXPIRY_DAY.Name="Txt_PARTBLM_EXPIRY_DAY";
			objPARTBLM_EXPIRY_DAY.OnBlurEvents ="";
			objPARTBLM_EXPIRY_DAY.Length=10;
			objPARTBLM_EXPIRY_DAY.Height=0;
			objPARTBLM_EXPIRY_DAY.Decimal_Point=0;
			objPARTBLM_EXPIRY_DAY.STATUS_CODE="ADDNEW,UPDATE";
			objPARTBLM_EXPIRY_DAY.Compulsory=false;
			objPARTBLM_EXPIRY_DAY.Caption=_Captions.Caption(UID_CODE,"lbl_EXPIRY_DAY");
			objPARTBLM_EXPIRY_DAY.COLSPAN=1;
			objPARTBLM_EXPIRY_DAY.ROWSPAN=1;
			objPARTBLM_EXPIRY_DAY.Index=118000;
			objPARTBLM_EXPIRY_DAY.NEW_LINE=true;
			objPARTBLM_EXPIRY_DAY.NEW_CELL=true;
			objPARTBLM_EXPIRY_DAY.LINE_REVEAL=false;
			oXForm.AddObject(objPARTBLM_EXPIRY_DAY);
			// Loads the custom-field definitions for this UID_CODE; each row becomes one extra
			// control on the form.
			ZZCDF.Process ();
			foreach (VContexts v in ZZCDF.ZZCDFS){
				AComponent objComponent ;
				// CDF_TP_CODE chooses the control: D gives a date box, L a check box, N a float
				// box, and any other value, including empty, a text box. For example, a row with
				// N, CDF_LENGTH 12 and DECIMAL_POINT 2 gives a float box of length 12 with 2
				// decimals.
				if(v.getValue("CDF_TP_CODE")=="D"){
					objComponent = new WebDateBox();
				}
				else  if (v.getValue("CDF_TP_CODE")=="L") {
					objComponent = new WebCheckBox ();
				}
				else if(v.getValue("CDF_TP_CODE")=="N"){
					objComponent = new WebFloatBox ();
				} else {
					objComponent = new WebTextBox();
				}
				objComponent.Name = "Txt_CDF_"+v.getValue("CDF_CODE");
				objComponent.Length =v.getInteger("CDF_LENGTH");
				objComponent.Height =1;
				objComponent.Decimal_Point =v.getInteger("DECIMAL_POINT");
				objComponent.STATUS_CODE = v.getValue("STATUS_CODE");
				// Compulsory is the inverse of COLUMN_NULLABLE, so a non-nullable column yields a
				// required input.
				objComponent.Compulsory = !v.getBoolean("COLUMN_NULLABLE");
				// A non-empty LABEL_ID is looked up through the captions; otherwise CDF_NAME01 is
				// used as literal caption text.
				if(v.getValue("LABEL_ID")!=""){
					objComponent.Caption=_Captions.Caption(UID_CODE,v.getValue("LABEL_ID"));
				}else{
					objComponent.Caption=v.getValue("CDF_NAME01");
				}
				objComponent.COLSPAN = 1;
				objComponent.ROWSPAN = 1;
				// Index comes from the row's ORDINAL, not from a fixed number like those of the
				// inputs above.
				objComponent.Index=v.getInteger("ORDINAL");
				objComponent.NEW_LINE =true;
				objComponent.NEW_CELL =true;
				objComponent.LINE_REVEAL =false;
				_ZZCDFElect.Add(objComponent);
				
				oXForm.AddObject(objComponent);
			}
			
			// The security codes, right, stage and audit captions go on the form through
			// AuthObject only when this permission check returns true.
			if(_DocsPermission.AccessRight(UID_CODE,ZZLOGON_ID,"SECURITY_CODE")){
				objPARTBLM_USECURITY_CODE1.NEW_LINE =true;
				objPARTBLM_USECURITY_CODE1.Name="Txt_PARTBLM_USECURITY_CODE1";
				objPARTBLM_USECURITY_CODE1.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE1");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE1);
				objPARTBLM_USECURITY_CODE2.Name="Txt_PARTBLM_USECURITY_CODE2";
				objPARTBLM_USECURITY_CODE2.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE2");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE2);
				objPARTBLM_USECURITY_CODE3.NEW_LINE =true;
				objPARTBLM_USECURITY_CODE3.Name="Txt_PARTBLM_USECURITY_CODE3";
				objPARTBLM_USECURITY_CODE3.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE3");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE3);
				objPARTBLM_USECURITY_CODE4.Name="Txt_PARTBLM_USECURITY_CODE4";
				objPARTBLM_USECURITY_CODE4.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE4");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE4);
				objPARTBLM_USECURITY_CODE5.NEW_LINE =true;
				objPARTBLM_USECURITY_CODE5.Name="Txt_PARTBLM_USECURITY_CODE5";
				objPARTBLM_USECURITY_CODE5.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE5");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE5);
				objPARTBLM_USECURITY_CODE6.Name="Txt_PARTBLM_USECURITY_CODE6";
				objPARTBLM_USECURITY_CODE6.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_CODE6");
				oXForm.AuthObject(objPARTBLM_USECURITY_CODE6);
				objPARTBLM_USECURITY_RIGHT.NEW_LINE =true;
				objPARTBLM_USECURITY_RIGHT.Name="Txt_PARTBLM_USECURITY_RIGHT";
				objPARTBLM_USECURITY_RIGHT.Caption=_Captions.Caption(UID_CODE,"lbl_USECURITY_RIGHT");
				oXForm.AuthObject(objPARTBLM_USECURITY_RIGHT);
				objPARTBLM_USTAGE_CODE.NEW_LINE =false;
				objPARTBLM_USTAGE_CODE.Name="Txt_PARTBLM_USTAGE_CODE";
				objPARTBLM_USTAGE_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_USTAGE_CODE");
				oXForm.AuthObject(objPARTBLM_USTAGE_CODE);
				objPARTBLM_UZADD_DATE.NEW_LINE =true;
				objPARTBLM_UZADD_DATE.Name="Txt_PARTBLM_UZADD_DATE";
				objPARTBLM_UZADD_DATE.Caption=_Captions.Caption(UID_CODE,"lbl_UZADD_DATE");
				oXForm.AuthObject(objPARTBLM_UZADD_DATE);
				objPARTBLM_UZADD_USER.Name="Txt_PARTBLM_UZADD_USER";
				objPARTBLM_UZADD_USER.Caption=_Captions.Caption(UID_CODE,"lbl_UZADD_USER");
				oXForm.AuthObject(objPARTBLM_UZADD_USER);
				objPARTBLM_UZCHG_DATE.NEW_LINE =true;
				objPARTBLM_UZCHG_DATE.Name="Txt_PARTBLM_UZCHG_DATE";
				objPARTBLM_UZCHG_DATE.Caption=_Captions.Caption(UID_CODE,"lbl_UZCHG_DATE");
				oXForm.AuthObject(objPARTBLM_UZCHG_DATE);
				objPARTBLM_UZCHG_USER.Name="Txt_PARTBLM_UZCHG_USER";
				objPARTBLM_UZCHG_USER.Caption=_Captions.Caption(UID_CODE,"lbl_UZCHG_USER");
				oXForm.AuthObject(objPARTBLM_UZCHG_USER);
			}
			// The hidden directory-code box is added on every request, independent of the
			// permission result.
			objDATA_VFS_UXDIR_CODE.Name="Txt_DATA_VFS_UXDIR_CODE";
			objDATA_VFS_UXDIR_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_UXDIR_CODE");
			objDATA_VFS_UXDIR_CODE.NEW_CELL =true;
			objDATA_VFS_UXDIR_CODE.NEW_LINE =true;
			objDATA_VFS_UXDIR_CODE.Index=102002;
			objDATA_VFS_UXDIR_CODE.STATUS_CODE ="HIDDEN";
			oXForm.AddObject(objDATA_VFS_UXDIR_CODE);
			objPARTBLM_XUID_CODE.NEW_LINE =true;
			objPARTBLM_XUID_CODE.Name="Txt_PARTBLM_XUID_CODE";
			objPARTBLM_XUID_CODE.Caption=_Captions.Caption(UID_CODE,"lbl_XUID_CODE");
			objPARTBLM_XUID_CODE.Text="UID02158A"; 
			oXForm.AuthObject(objPARTBLM_XUID_CODE);
			// Dependencies are processed only after every control, fixed and custom, is on the
			// form.
			Depend.Process();
			oXForm.AddXDepend(Depend.Depends );
			
			oWindow.AddWebForm(oXForm);
			
			_WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION ;
			_WebCellsPanel.Name ="Wxf" ;
			_WebCellsPanel.UID_CODE = UID_CODE   ; 
			_WebCellsPanel.USQL_CODE = "QID02158A" ;
			_WebCellsPanel.STATUS_CODE ="VIEW"   ; 
			_WebCellsPanel.IsRender = true ;
			_WebCellsPanel.DbName = this.DbName;
			_WebCellsPanel.PageSize = 15;
			_WebCellsPanel.OnInit(objHttpContext);
			_WebCellsPanel.WxfLook_Up = true;
			// USQL_CODE was set to QID02158A a few lines above, so the grid is always registered
			// here.
			if (_WebCellsPanel.USQL_CODE!= "") {  
				oWindow.AddWxfPanel(_WebCellsPanel);
			}
			// The window is initialised last, once panels, lookup, form and grid have all been
			// added to it.
			oWindow.DbName=this.DbName;
			oWindow.OnInit(objHttpContext);
		}
		
		/// <summary>
		/// Uses Trans, controls and grid that OnInit set up; the entity's data status, item number
		/// and PK_DATA drive the toolbars, panel values and grid pointer.
		/// </summary>
		public void Render(HtmlTextWriter objTextWriter)
		{
			// Panel values are keyed by UID02158A: the grid's view status, the current stage and
			// the entity's item number.
			objWebPanels.setValue("UID02158A","view_status",_WebCellsPanel.VIEW_STATUS);
			objWebPanels["UID02158A","stage"] = ZZVIEW_STAGEU_CODE;
			objWebPanels["UID02158A","XITEM_NO"] = _UID02158AEntity.ITEM_NO;
			// The update toolbar's buttons depend on the entity's DATA_STATUS_CODE, and its result
			// replaces objWebBTNS before it is added to the window.
			dbToolbar dbToolbar =new dbToolbar ();
			dbToolbar.BTNS_CODE ="UPDATE;";
			dbToolbar.UID_CODE=UID_CODE;
			dbToolbar.Trans =Trans;
			dbToolbar.DATA_STATUS_CODE =_UID02158AEntity.DATA_STATUS_CODE;
			dbToolbar.Process();
			objWebBTNS = dbToolbar.XWebBTNS;
			// The function and print button sets are processed with the same data status; the
			// print set also receives the current view stage.
			ZZBTNS objBTNS = new ZZBTNS();
			objBTNS.BTNS_CODE = "UID02158A_FUNS;Basic_VFS";
			objBTNS.UID_CODE=UID_CODE;
			objBTNS.BTN_CLASS_CODE="FUNS";
			objBTNS.Trans =Trans;
			objBTNS.DATA_STATUS_CODE = _UID02158AEntity.DATA_STATUS_CODE;
			objBTNS.Process();
			ZZBTNS objPrintBTNS = new ZZBTNS();
			objPrintBTNS.BTNS_CODE = "ADVANCE;UID02158A";
			objPrintBTNS.UID_CODE=UID_CODE;
			objPrintBTNS.BTN_CLASS_CODE="PRINT";
			objPrintBTNS.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
			objPrintBTNS.Trans =Trans;
			objPrintBTNS.DATA_STATUS_CODE = _UID02158AEntity.DATA_STATUS_CODE;
			objPrintBTNS.Process();
			oWindow.AddToolBar(objWebBTNS);
			
			// Stage and view status are written back into the status data so the next request
			// reads the same values in OnInit.
			objPARTBLM_USTAGE_CODE.Text=ZZVIEW_STAGEU_CODE;
			_STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
			_STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;
			oWindow.VIEW_STATUS_CODE=ZZVIEW_STATUS_CODE;
			oWindow.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE;

			_WebCellsPanel.Trans=Trans;
			_WebCellsPanel.VIEW_STATUS_CODE=ZZVIEW_STATUS_CODE;
			_WebCellsPanel.VIEW_STAGEU_CODE=ZZVIEW_STAGEU_CODE;
			_WebCellsPanel.ZZEventArgs=ZZEventArgs;
			// Points the grid at the entity's primary-key data.
			_WebCellsPanel.Pointer_Value = _UID02158AEntity.PK_DATA ;			
			if (_WebCellsPanel.USQL_CODE != "") {
				// A filter is added only when both an option and lookup text exist.
				if(_WebOption.Text!=""&&_WebLookup.Text!=""){
				  // Builds a list that starts with a semicolon, giving
				  // ;PARTBLM.ITEM_NO;PARTBLM.ITEM_ABBR_NAME and so on through
				  // PARTBLM.ABC_CLASS_CODE, ten columns in all.
				  string ls_all_columns="";
                       ls_all_columns +=";PARTBLM.ITEM_NO";
                       ls_all_columns +=";PARTBLM.ITEM_ABBR_NAME";
                       ls_all_columns +=";PARTBLM.ITEM_ALIAS_NAME";
                       ls_all_columns +=";PARTBLM.ITEM_NAME01";
                       ls_all_columns +=";PARTBLM.ITEM_NAME02";
                       ls_all_columns +=";PARTBLM.ITEM_NAME05";
                       ls_all_columns +=";PARTBLM.CLASS_CODE";
                       ls_all_columns +=";PARTBLM.CAT_CODE";
                       ls_all_columns +=";PARTBLM.UOM_CODE";
                       ls_all_columns +=";PARTBLM.ABC_CLASS_CODE";
                       
					ZZTrace.Error(ZFILE_NAME,"lookup_xxxxxx"+_WebOption.Text );
					// Three cases: an option text containing a semicolon is passed as a column
					// list under the any-column tag; exactly ZZLOOKUP_ANY_COLUMN expands to all
					// ten columns; anything else is one column with an empty tag, so option
					// PARTBLM.UOM_CODE with lookup KG gives ("", "PARTBLM.UOM_CODE", "KG").
					if(_WebOption.Text.IndexOf(";")>=0){
						_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",_WebOption.Text,_WebLookup.Text);
					}else if(_WebOption.Text=="ZZLOOKUP_ANY_COLUMN"){
						_WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN",ls_all_columns,_WebLookup.Text);
					}else{
						_WebCellsPanel.AddXWhereClause("",_WebOption.Text,_WebLookup.Text);
					}
				}
			}
			// Runs after the where clause is added, so the grid is processed with that filter in
			// place.
			_WebCellsPanel.Process();
			
			//== For Template========
			oWindow.WindowsStatus = _STATUS_DATA ;
			// The window receives the status data, screen code, an empty template, the shared
			// Trans and the exception list before writing to objTextWriter.
			oWindow.UID_CODE = "UID02158A";
			oWindow.Template ="";
			oWindow.Trans =Trans;
			oWindow.Exceptions = this.Exceptions;
			oWindow.Render(objTextWriter);
		}

		/// <summary>
		/// Swapping the entity changes what setValue, getValue and Render all work on.
		/// </summary>
		public UID02158AE Entity 
		{
			get{return _UID02158AEntity ; }
			set{_UID02158AEntity = value ; }
		}

		/// <summary>
		/// Lookup text read by Render together with ZZWebOption to build the grid filter.
		/// </summary>
		public string ZZLookup
		{
			get{return _WebLookup.Text ;}
			set{ _WebLookup.Text = value ;}
		}
		public string ZZWebOption
		{
			get{return _WebOption.Text ;}
			set{ _WebOption.Text = value ;}
		}
		/// <summary>
		/// OnInit overwrites this field with the panels from dbTab, so a value set before OnInit is
		/// lost.
		/// </summary>
		public WebPanels ZZPanels
		{
			get{ return objWebPanels ;}
			set{ objWebPanels = value ;}
		}
		/// <summary>
		/// The window keeps the grid instance it received in OnInit, while Render works on whatever
		/// this field holds.
		/// </summary>
		public WebCellsPanel ZZWebCellsPanel
		{
			get{ return _WebCellsPanel ;}
			set{ _WebCellsPanel = value ;}
		}
		/// <summary>
		/// OnInit replaces any value set here with ZZGeneral.DbName() before creating Trans.
		/// </summary>
		public string DbName
		{
			get { return _DbName;}
			set { _DbName =value;}
		}
		/// <summary>
		/// Set from the status data in OnInit and used to find the logon id and language in the
		/// live-block store.
		/// </summary>
		public string ZZLiveBlock
		{
			get { return _ZZLiveBlock;}
			set { _ZZLiveBlock =value;}
		}
		/// <summary>
		/// Filled from the live block in OnInit and used as the user in the SECURITY_CODE
		/// permission check.
		/// </summary>
		public string ZZLOGON_ID
		{
			get { return _ZZLOGON_ID;}
			set { _ZZLOGON_ID =value;}
		}
		public string ZZEventOpts
		{
			get { return _ZZEventOpts;}
			set { _ZZEventOpts =value;}
		}
		/// <summary>
		/// Read from the status data in OnInit and written back to it in Render, and handed to the
		/// window and the grid.
		/// </summary>
		public string ZZVIEW_STATUS_CODE
		{
			get { return _ZZVIEW_STATUS_CODE;}
			set { _ZZVIEW_STATUS_CODE =value;}
		}
		/// <summary>
		/// Also shown in the stage caption and passed to the print buttons and the panel values in
		/// Render.
		/// </summary>
		public string ZZVIEW_STAGEU_CODE
		{
			get { return _ZZVIEW_STAGEU_CODE;}
			set { _ZZVIEW_STAGEU_CODE =value;}
		}
		public string ZZEventStatus
		{
			get { return _ZZEventStatus;}
			set { _ZZEventStatus =value;}
		}
		public string ZZEventStage
		{
			get { return _ZZEventStage;}
			set { _ZZEventStage =value;}
		}
		/// <summary>
		/// Passed to the grid in Render.
		/// </summary>
		public string ZZEventArgs
		{
			get { return _ZZEventArgs;}
			set { _ZZEventArgs =value;}
		}
		public string LOGON_LANG
		{
			get { return _LOGON_LANG;}
			set { _LOGON_LANG =value;}
		}
		public string ATVT_CODE
		{
			get { return _ATVT_CODE;}
			set { _ATVT_CODE =value;}
		}
		public string DATA_STATUS_CODE
		{
			get { return _DATA_STATUS_CODE;}
			set { _DATA_STATUS_CODE =value;}
		}
	}
}
