/*
 * Handles one request for the UID02158A panel by tying the view object UID02158AV to the model
 * UID02158AM. OnInit must run first, because it sets DbName, which Process then uses to open a
 * writeable StreamContext that it hands to the model. Process then calls base.Process, catches any
 * exception into the view's Exceptions, rolls back, and always closes the context. The handlers
 * call one model method each and commit only when the returned entity has no exceptions; the view
 * shows the result. Render calls getValue before drawing the view.
 */
using System;
using System.Web;

using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Data.Helper;
using Ixlelin.BlockMetas;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using System.Web.UI;

namespace Ixlelin.UserPanel
{
	public class UID02158AUI : Ixlelin.Framework.Business.BaseAction
	{
		/// <summary>
		/// Tag passed to every ZZTrace call in this class.
		/// </summary>
		const string ZFILE_NAME = "UID02158AC";
		const string IXLELIN_EDITION = "MIN";

		/// <summary>
		/// One XEventArgs instance lasts as long as this action, so UDEF_CODE and Data entries set
		/// in OnRetrieve or OnUserDef stay on it for later calls on the same instance.
		/// </summary>
		Ixlelin.Framework.Business.XEventArgs _XEventArgs = new Ixlelin.Framework.Business.XEventArgs();

		UID02158AM _UID02158AM = new UID02158AM();

		Ixlelin.Framework.UI.WebLookup objWebLookup = new Ixlelin.Framework.UI.WebLookup();
		Ixlelin.Framework.UI.WebOption objWebOption = new Ixlelin.Framework.UI.WebOption();
		/// <summary>
		/// Given to the view in OnInit; the ACTIVETAB branch restores its VIEW_STATUS from the
		/// saved panel values.
		/// </summary>
		Ixlelin.Framework.UI.WebCellsPanel oWebWxfPanel = new Ixlelin.Framework.UI.WebCellsPanel();
		Ixlelin.Framework.ZZCaptions _Captions = new Ixlelin.Framework.ZZCaptions();

		UID02158AV _UID02158AV = new UID02158AV();

		#region "Retrieve"
		/// <summary>
		/// Prepares the entity or the event args according to cDefined_Code, then makes one
		/// Retrieves call to the model. Each branch stores or restores lookup values under the
		/// "UID02158A" panel keys, so switching back to this tab can rebuild the same lookup.
		/// </summary>
		public override void OnRetrieve(string cDefined_Code)
		{
			_XEventArgs.UDEF_CODE = cDefined_Code;

			UID02158AE entity = _UID02158AV.Entity;

			string l_lookup_masters;

			Spliter objSpliter;

			#region "Retrieve"
			if (cDefined_Code == "LOOKUP") {
				// Three cases. An empty option searches ITEM_NO. "ZZLOOKUP_ANY_COLUMN" searches a
				// list of columns. Any other value is passed through as the column name.
				if (_UID02158AV.ZZWebOption != "") {
					if (_UID02158AV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN") {
						_XEventArgs.Data["LOOKUP_DATA"] = _UID02158AV.ZZLookup;
						_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID02158AV.ZZWebOption;
						_UID02158AV.ZZPanels["UID02158A", "lookup"] = _UID02158AV.ZZLookup;
						_UID02158AV.ZZPanels["UID02158A", "column"] = _UID02158AV.ZZWebOption;
					} else {
						// Each column is added with a leading ';', so the result begins with a
						// separator:
						// ";PARTBLM.ITEM_NO;PARTBLM.ITEM_ABBR_NAME;…;PARTBLM.ABC_CLASS_CODE",
						// which is ten column names. The panel stores the marker
						// "ZZLOOKUP_ANY_COLUMN" rather than this list.
						l_lookup_masters = "";
						l_lookup_masters += ";PARTBLM.ITEM_NO";
						l_lookup_masters += ";PARTBLM.ITEM_ABBR_NAME";
						l_lookup_masters += ";PARTBLM.ITEM_ALIAS_NAME";
						l_lookup_masters += ";PARTBLM.ITEM_NAME01";
						l_lookup_masters += ";PARTBLM.ITEM_NAME02";
						l_lookup_masters += ";PARTBLM.ITEM_NAME05";
						l_lookup_masters += ";PARTBLM.CLASS_CODE";
						l_lookup_masters += ";PARTBLM.CAT_CODE";
						l_lookup_masters += ";PARTBLM.UOM_CODE";
						l_lookup_masters += ";PARTBLM.ABC_CLASS_CODE";

						_XEventArgs.Data["LOOKUP_DATA"] = _UID02158AV.ZZLookup;
						_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = l_lookup_masters;
						_UID02158AV.ZZPanels["UID02158A", "lookup"] = _UID02158AV.ZZLookup;
						_UID02158AV.ZZPanels["UID02158A", "column"] = "ZZLOOKUP_ANY_COLUMN";
					}
				} else {
					// With no option chosen the query column is ITEM_NO, but the panel saves the
					// empty option, so ACTIVETAB restores an empty ZZWebOption.
					_XEventArgs.Data["LOOKUP_DATA"] = _UID02158AV.ZZLookup;
					_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "ITEM_NO";
					_UID02158AV.ZZPanels["UID02158A", "lookup"] = _UID02158AV.ZZLookup;
					_UID02158AV.ZZPanels["UID02158A", "column"] = _UID02158AV.ZZWebOption;
				}
			
			} else if (cDefined_Code == "PICKUP") {
				// ZZEventOpts is split into '|'-separated key=value pairs with DecodeBase64 turned
				// on. Only the ITEM_NO pair is read and becomes the key to retrieve.
				objSpliter = new Spliter(_UID02158AV.ZZEventOpts);
				objSpliter.Separator = '|';
				objSpliter.Separatorb = '=';
				objSpliter.DecodeBase64 = true;
				objSpliter.Split();
				entity.ITEM_NO = objSpliter["ITEM_NO"];

			} else if (cDefined_Code == "ACTIVETAB") {
				// Restores the lookup text, column, stage, view status and the saved XITEM_NO key
				// that the other branches stored on the panel.
				_UID02158AV.ZZLookup = _UID02158AV.ZZPanels["UID02158A", "lookup"];
				_UID02158AV.ZZWebOption = _UID02158AV.ZZPanels["UID02158A", "column"];
				_UID02158AV.ZZEventStage = _UID02158AV.ZZPanels["UID02158A", "stage"];
				oWebWxfPanel.VIEW_STATUS = _UID02158AV.ZZPanels.getVContexts("UID02158A", "view_status");
				entity.ITEM_NO = _UID02158AV.ZZPanels["UID02158A", "XITEM_NO"];
			}
			#endregion

			#region "Tracert"
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
			#endregion

			#region "Entity"
			// Codes that match no branch above, such as "NEXT" from OnDelete, reach this call with
			// the view's current entity unchanged, and only UDEF_CODE tells the model what to do.
			UID02158AE o = _UID02158AM.Retrieves(_XEventArgs, entity);
			#endregion

			#region "Tracert"
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + o.DATA_STATUS_CODE);

			foreach (LogisticException luie in o.Exceptions) {
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + luie.Name + " - " + luie.Logistic + " - " + luie.Refx);
			}
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + o.Exceptions.Count);
			ZZTrace.Debug(ZFILE_NAME, o.ITEM_NO);
			#endregion

			#region "Launch"
			// Whether or not the code is LOOKUP, the view's entity and status codes are replaced
			// only when the model returns "Verified". Otherwise the previously shown entity stays.
			if (cDefined_Code == "LOOKUP") {
				if (o.DATA_STATUS_CODE == "Verified") {
					_UID02158AV.Entity = o;
					_UID02158AV.ZZVIEW_STATUS_CODE = _UID02158AV.ZZEventStatus;
					_UID02158AV.ZZVIEW_STAGEU_CODE = _UID02158AV.ZZEventStage;
				}
			} else {
				if (o.DATA_STATUS_CODE == "Verified") {
					_UID02158AV.Entity = o;
					_UID02158AV.ZZVIEW_STATUS_CODE = _UID02158AV.ZZEventStatus;
					_UID02158AV.ZZVIEW_STAGEU_CODE = _UID02158AV.ZZEventStage;
				}
			}

			// Exceptions reach the view on every path, so a failed retrieval still shows its
			// messages.
			_UID02158AV.Exceptions = o.Exceptions;
			#endregion
		}
		#endregion

		#region "Default"
		/// <summary>
		/// Asks the model for default values for the view's entity. The transaction is committed
		/// only when no exceptions come back.
		/// </summary>
		public override void OnDefault()
		{
			#region "Entity"
			UID02158AE o = _UID02158AM.Default(_UID02158AV.Entity);
			#endregion

			#region "Launch"
			// The pattern shared by OnDefault, OnUpdate, OnAddNew and OnDelete: commit and refresh
			// the view only on an empty exception list, and leave rollback to Process if an
			// exception is thrown.
			if (o.Exceptions.Count == 0) {
				#region "Transaction"
				this.Trans.Commit();
				#endregion

				_UID02158AV.Entity = o;
				_UID02158AV.ZZVIEW_STATUS_CODE = _UID02158AV.ZZEventStatus;
				_UID02158AV.ZZVIEW_STAGEU_CODE = _UID02158AV.ZZEventStage;
			}
			_UID02158AV.Exceptions = o.Exceptions;
			#endregion
		}
		#endregion

		#region "Update"
		public override void OnUpdate()
		{
			#region "Entity"
			UID02158AE o = _UID02158AM.Update(_UID02158AV.Entity);
			#endregion

			#region "Tracert"
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + o.DATA_STATUS_CODE);

			foreach (LogisticException luie in o.Exceptions) {
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + luie.Name + " - " + luie.Logistic + " - " + luie.Refx);
			}
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + o.Exceptions.Count);
			#endregion

			#region "Launch"
			if (o.Exceptions.Count == 0) {
				#region "Transaction"
				this.Trans.Commit();
				#endregion

				_UID02158AV.Entity = o;
				_UID02158AV.ZZVIEW_STATUS_CODE = _UID02158AV.ZZEventStatus;
				_UID02158AV.ZZVIEW_STAGEU_CODE = _UID02158AV.ZZEventStage;
			}
			_UID02158AV.Exceptions = o.Exceptions;
			#endregion
		}
		#endregion

		#region "AddNew"
		public override void OnAddNew()
		{
			#region "Entity"
			UID02158AE o = _UID02158AM.AddNew(_UID02158AV.Entity);
			#endregion

			#region "Tracert"
			ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + o.DATA_STATUS_CODE);

			foreach (LogisticException luie in o.Exceptions) {
				ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + luie.Name + " - " + luie.Logistic + " - " + luie.Refx);
			}
			ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + o.Exceptions.Count);
			#endregion

			#region "Launch"
			if (o.Exceptions.Count == 0) {
				#region "Transaction"
				this.Trans.Commit();
				#endregion

				_UID02158AV.Entity = o;
				_UID02158AV.ZZVIEW_STATUS_CODE = _UID02158AV.ZZEventStatus;
				_UID02158AV.ZZVIEW_STAGEU_CODE = _UID02158AV.ZZEventStage;
			}
			_UID02158AV.Exceptions = o.Exceptions;
			#endregion
		}
		#endregion

		#region "Delete"
		public override void OnDelete()
		{
			#region "Entity"
			// The view's entity, which still holds the deleted key, is passed on to the follow-up
			// retrieve.
			UID02158AE o = _UID02158AM.Delete(_UID02158AV.Entity);
			#endregion

			#region "Launch"
			if (o.Exceptions.Count == 0) {
				#region "Transaction"
				this.Trans.Commit();
				#endregion

				// "NEXT" matches no branch in OnRetrieve, so the view's current entity and
				// UDEF_CODE "NEXT" go straight to Retrieves after the delete is committed.
				OnRetrieve("NEXT");
				_UID02158AV.ZZVIEW_STATUS_CODE = _UID02158AV.ZZEventStatus;
				_UID02158AV.ZZVIEW_STAGEU_CODE = _UID02158AV.ZZEventStage;
			}
			_UID02158AV.Exceptions = o.Exceptions;
			#endregion
		}
		#endregion

		#region "UserDef"
		/// <summary>
		/// Records the action, sub-code, current view status and sender on the shared event args
		/// before the model's UserDefine runs.
		/// </summary>
		public override void OnUserDef(string cAction_Code, string cDefined_Code)
		{
			_XEventArgs.UDEF_CODE = cDefined_Code;
			_XEventArgs.Events = cAction_Code;
			_XEventArgs.STATUS_CODE = _UID02158AV.ZZVIEW_STATUS_CODE;
			_XEventArgs.Sender = "UID02158A";

			UID02158AE o = _UID02158AM.UserDefine(_XEventArgs, _UID02158AV.Entity);

			// No Commit call is made on this path, unlike the update-style handlers above.
			if (o.Exceptions.Count == 0) {
				_UID02158AV.Entity = o;
				_UID02158AV.ZZVIEW_STATUS_CODE = _UID02158AV.ZZEventStatus;
				_UID02158AV.ZZVIEW_STAGEU_CODE = _UID02158AV.ZZEventStage;

				ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
			}
			_UID02158AV.Exceptions = o.Exceptions;
		}
		#endregion

		#region "Process"
		/// <summary>
		/// Opens the writeable context and gives it, along with ZZLiveBlock, to the model before
		/// Initialize, so the model has them before base.Process runs.
		/// </summary>
		public override void Process()
		{
			try {
				this.Trans = new StreamContext(this.DbName);
				this.Trans.Writeable = true;

				_UID02158AM.Trans = this.Trans;
				_UID02158AM.ZZLiveBlock = _UID02158AV.ZZLiveBlock;
				_UID02158AM.Initialize();

				base.Process();
				ZZTrace.Debug(ZFILE_NAME, "Process");

			} catch (LogisticException ex) {
				_UID02158AV.Exceptions.Add(ex);
				ZZTrace.Error(ZFILE_NAME, ex);
				try {
					this.Trans.RollBack();
				} catch (Exception ex2) {
					ZZTrace.Error(ZFILE_NAME, ex2);
				}

			} catch (Exception ex) {
				_UID02158AV.Exceptions.Add(new LogisticException("UID02158A", ex.Message, ""));
				ZZTrace.Error(ZFILE_NAME, ex);
				try {
					this.Trans.RollBack();
				} catch (Exception) {
					// no action here
				}

			} finally {
				// Runs on success and on every caught failure, so the context opened above is
				// closed each time Process is called.
				this.Trans.Close();
				ZZTrace.Debug(ZFILE_NAME, "Finally");
			}
		}
		#endregion

		#region "_OnInit"
		/// <summary>
		/// The panel must be attached before the view's OnInit. DbName, event args, view status and
		/// logon ID are copied from the view afterwards, and setValue runs last.
		/// </summary>
		public override void OnInit(System.Web.HttpContext objHttpContext)
		{
			_UID02158AV.ZZWebCellsPanel = oWebWxfPanel;
			_UID02158AV.OnInit(objHttpContext);
			this.DbName = _UID02158AV.DbName;

			this.ZZEventArgs = _UID02158AV.ZZEventArgs;
			this.ZZVIEW_STATUS_CODE = _UID02158AV.ZZVIEW_STATUS_CODE;
			_UID02158AM.ZZLOGON_ID = _UID02158AV.ZZLOGON_ID;
			_UID02158AV.setValue();
		}
		#endregion

		#region "_Render"
		public override void Render(HtmlTextWriter objTextWriter)
		{
			// getValue runs before Render, on the same view object.
			_UID02158AV.getValue();
			_UID02158AV.Render(objTextWriter);
		}
		#endregion
	}
}
