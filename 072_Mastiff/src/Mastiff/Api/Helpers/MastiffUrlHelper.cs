/*
 * Accepts only a non-blank absolute URL with an http or https scheme; relative paths, other
 * schemes and blank input return false.
 */
using System;

namespace Mastiff.Api.Helpers
{
    public static class MastiffUrlHelper
    {
        public static bool IsValidHttpUrl(string urlString)
        {
            if (string.IsNullOrWhiteSpace(urlString))
            {
                return false;
            }

            return Uri.TryCreate(urlString, UriKind.Absolute, out Uri generatedUri)
              && (generatedUri.Scheme == Uri.UriSchemeHttp
                || generatedUri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
