// Stand-in for the framework's HTTP context accessor (Privobex.Web.HttpContextThatWorksOnLinux):
// the current request's context, or null outside a request.
using System.Web;

namespace Privobex.Web
{
    public static class HttpContextThatWorksOnLinux
    {
        public static HttpContext Current => HttpContext.Current;
    }
}
