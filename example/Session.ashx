<%@ WebHandler Language="C#" Class="SessionHandler" %>

using System.Web;
using System.Web.SessionState;
using Utils;

/// <summary>
/// Stores the UserId and PageIndex that a request carries in the session, then answers in plain
/// text what the session holds.
/// </summary>
public class SessionHandler : IHttpHandler, IRequiresSessionState
{
    public bool IsReusable
    {
        get
        {
            return false;
        }
    }

    public void ProcessRequest(HttpContext context)
    {
        if (null != context.Request.QueryString["UserId"])
        {
            SessionManager.UserId = context.Request.QueryString["UserId"];
        }
        if (null != context.Request.QueryString["PageIndex"])
        {
            SessionManager.PageIndex = context.Request.QueryString["PageIndex"];
        }
        context.Response.ContentType = "text/plain";
        context.Response.Write("UserId: " + SessionManager.UserId + "\n");
        context.Response.Write("PageIndex: " + Tools.Tools.IifInt(SessionManager.PageIndex) + "\n");
    }
}
