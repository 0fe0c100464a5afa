using OBNENO.Controllers;

namespace OBNENO.Controllers
{
    public class BaseController : System.Web.Mvc.Controller
    {
        /// <summary>
        /// Runs before every action of every derived controller, so each response goes out with
        /// caching turned off.
        /// </summary>
        protected override void OnActionExecuting(System.Web.Mvc.ActionExecutingContext filterContext)
        {
            //Browser geri tuşuyla çıkılacak sayfalardan bir sonraki sayfaya geçiş yapıldıktan 
            //sonra genelde bu sayfalardaki cacheden sayfalar browserda görüntülenebiliyor.
            //Böylece geri tuşuyla bulunulan bu sayfa transferine conroller ulaşmaksızın 
            //geri çıkılmış oluyor. Bu durumu engellemek için user controllerdaki tüm 
            //sayfalara bu header kodlarımızı bu base controller üzerinden yolluyoruz.
            Response.Expires = 0;
            Response.Cache.SetNoStore();
            Response.AppendHeader("Pragma", "no-cache");
            Response.CacheControl = "no-cache";
        }
    }
}
