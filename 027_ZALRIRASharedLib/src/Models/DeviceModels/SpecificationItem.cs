/*
 * One labelled device specification entry. LabelText calls the provider on every read, so
 * LabelTextProvider must be set before LabelText is read. Clone copies shallowly.
 */
namespace ZALRIRA.SharedLib.Models.DeviceModels;

public class SpecificationItem : ICloneable
{
    [System.Text.Json.Serialization.JsonIgnore]
    public Func<string>? LabelTextProvider { get; set; }

    public string LabelText => LabelTextProvider!.Invoke();

    public string? Description { get; set; }

    public string? ShortDescription { get; set; }

    public bool ShowInSummary { get; set; }

    public object Clone()
    {
        return MemberwiseClone();
    }
}
