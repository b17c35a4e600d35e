/*
 * Shows a QR code image for a pass or failure identifier. On initialization the image source is
 * fetched once from the framework controller, preferring PassId over FailId, and the alt text is
 * derived from the same three parameters.
 */
using Microsoft.AspNetCore.Components;

namespace ZALRIRA.SharedComponents.ApplicationSpecific.QrCodeComponents
{ 
    /// <summary>
    /// The PassOrFailureIdQrCode component definition.
    /// </summary>
    public partial class PassOrFailureIdQrCode : ComponentBase
    {
        /// <summary>
        /// Stays empty when neither PassId nor FailId has text, since no image is fetched then.
        /// </summary>
        private string _imgSrc = string.Empty;

        [Inject]
        private global::Interfaces.IFrameworkController FrameworkController { get; set; }

        /// <summary>
        /// string if pass occured after updating service codes.
        /// </summary>
        [Parameter]
        public string PassId { get; set; }

        /// <summary>
        /// string if failure occured in CARE backend
        /// </summary>
        [Parameter]
        public string FailId { get; set; }

        /// <summary>
        /// string if failure occured in diag tool
        /// </summary>
        [Parameter]
        public string TestId { get; set; }

        [Parameter(CaptureUnmatchedValues = true)]
        public Dictionary<string, object> AdditionalAttributes { get; set; }

        private string QrCodeImageAltText
        {
            get
            {
                // Alt text precedence is PassId, then TestId (generic alt text), then FailId. For
                // example, empty PassId, TestId "T1" and FailId "F1" yields QrCodeAltText, not the
                // failure label.
                if (string.IsNullOrWhiteSpace(PassId))
                {
                    if (string.IsNullOrWhiteSpace(TestId))
                    {
                        if (string.IsNullOrWhiteSpace(FailId))
                        {
                            return string.Empty;
                        }

                        return $"{SharedLocalizerService.Localized.FailIdLabelText}: {FailId}";
                    }

                    return SharedLocalizerService.Localized.QrCodeAltText; 
                }

                return $"{SharedLocalizerService.Localized.PassIdLabelText}: {PassId}";
            }
        }

        /// <inheritdoc/>  
       protected override Task OnInitializedAsync()
        {
            // PassId wins; otherwise FailId is used with TestId passed along, so a TestId alone
            // gives no image.
            _imgSrc = !string.IsNullOrWhiteSpace(PassId)
                ? FrameworkController.GetPassIdQrCode(PassId)
                : !string.IsNullOrWhiteSpace(FailId) ? FrameworkController.GetFailureIdQrCode(FailId, TestId)
                                                     : string.Empty;
            // Requests a re-render once the source is set.
            return InvokeAsync(StateHasChanged);
        }
    }
}
