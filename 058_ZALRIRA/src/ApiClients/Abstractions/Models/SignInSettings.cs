/*
 * Holds the sign-in options plus a random state string: the Base64 of a new GUID's UTF-8 text, set
 * once when the object is created.
 */
using System;
using System.Text;
using ZALRIRA.ApiClients.Models.Abstract;
using ZALRIRA.ApiClients.Models.Enums;

namespace ApiClients.Abstractions.Models
{
    public class SignInSettings : ISignInSettings
    {
        public string CurrentState { get; private set; } = Convert.ToBase64String(Encoding.UTF8.GetBytes(Guid.NewGuid().ToString()));

        /// <summary>
        /// Replaces CurrentState with a value built the same way as the initializer, so the earlier
        /// value is discarded.
        /// </summary>
        public void GenerateNewSate()
        {
            CurrentState = Convert.ToBase64String(Encoding.UTF8.GetBytes(Guid.NewGuid().ToString()));
        }

        /// <inheritdoc />
        public SignInType SignInType { get; set; }

        /// <inheritdoc />
        public SignInPresentationType SignInPresentationType { get; set; }

        public RedirectCallbackType RedirectCallbackType { get; set; }

        public int? RedirectUrlListeningPort { get; set; }
    }
}
