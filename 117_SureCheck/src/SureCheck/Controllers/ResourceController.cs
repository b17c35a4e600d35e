/*
 * Serves one authorized GET endpoint, with response caching disabled, that returns the names of
 * the entries at the root of the injected file provider, sorted by the default string comparer.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.FileProviders;
using System.Linq;

namespace SureCheck.Controllers
{
    [Route("api/[controller]")]
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public class ResourceController : Controller
    {
        public ResourceController(IFileProvider fileProvider)
        {
            this.fileProvider = fileProvider;
        }

        [HttpGet]
        public IActionResult Get()
        {
            if (!WelroLia.HttpSecurity.Authorized(this.HttpContext))
            {
                return Unauthorized();
            }
            // An empty path asks the provider for its root directory, and each entry is reduced to
            // its name before sorting.
            return Ok(fileProvider.GetDirectoryContents("").Select((f) => f.Name).OrderBy(s => s));
        }

        private readonly IFileProvider fileProvider;
    }
}
