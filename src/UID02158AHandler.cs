using System.Web;
using System.Web.SessionState;
using System.Web.UI;

namespace Ixlelin.UserPanel
{
	/// <summary>
	/// The start: web.config maps UID02158A.aspx to this handler, which runs the screen's action
	/// for each request.
	/// </summary>
	public class UID02158AHandler : IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable
		{
			get { return false; }
		}

		public void ProcessRequest(HttpContext objHttpContext)
		{
			UID02158AUI objAction = new UID02158AUI();
			objAction.OnInit(objHttpContext);
			objAction.Process();
			HtmlTextWriter objTextWriter = new HtmlTextWriter(objHttpContext.Response.Output);
			objAction.Render(objTextWriter);
			objTextWriter.Flush();
		}
	}
}
