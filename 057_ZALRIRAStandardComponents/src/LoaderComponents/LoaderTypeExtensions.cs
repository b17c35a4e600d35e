/*
 * Maps each LoaderType value to the CSS class that Loader appends to its loader element. Values
 * not listed, including any undefined numeric value, yield an empty string.
 */
namespace ZALRIRA.StandardComponents.LoaderComponents
{
    public static class LoaderTypeExtensions
    {
        public static string GetCssClass(this LoaderType loaderType) => loaderType switch
        {
            LoaderType.Spinner1 => "spinner1",
            LoaderType.Spinner2 => "spinner2",
            LoaderType.Spinner3 => "spinner3",
            LoaderType.Spinner4 => "spinner4",
            LoaderType.Spinner5 => "spinner5",
            LoaderType.TextSkeleton => "loader-text-skeleton",
            LoaderType.Checkmark => "loader-check-mark",
            _ => string.Empty
        };
    }
}
