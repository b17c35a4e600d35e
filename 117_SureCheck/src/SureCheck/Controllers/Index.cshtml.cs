/*
 * Serves one HTML page. Each Index request is first checked by an authorization helper, which
 * returns 401 on failure. The page's file is then read in full from the injected file provider and
 * returned as text/html.
 */
using System;
using System.IO;
using Microsoft.Extensions.FileProviders;

namespace SureCheck.Controllers
{
  using global::System.Security.Cryptography.X509Certificates;
  using global::System.Text;
  using Microsoft.AspNetCore.Http;
  using Microsoft.AspNetCore.Mvc;

  /// <summary>
  /// Marks responses as not storable, so browsers and proxies don't reuse the protected page.
  /// </summary>
  [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
  public class HomeController : Controller
  {
    readonly IFileProvider fileProvider;

    public HomeController(IFileProvider fileProvider) {
      this.fileProvider = fileProvider;
    }

    /// <summary>
    /// Request for Index route.
    ///
    /// Delivers the index.html page to authorized callers.
    /// </summary>
    public IActionResult Index()
    {
      if (!WelroLia.HttpSecurity.Authorized(HttpContext))
        return Unauthorized();

      const string contentType = "text/html";
      using (var sr = new StreamReader(this.fileProvider.GetFileInfo("/index.html").CreateReadStream())) {
        string content = sr.ReadToEnd();
        return Content(content, contentType);
      }
    }
  }
}
