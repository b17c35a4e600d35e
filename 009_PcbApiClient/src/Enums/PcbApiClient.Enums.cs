/*
 * Declares the enums used by the product models. How they are written to JSON is set by the
 * converters in CustomConverters, not by these declarations. Members with no explicit value are
 * numbered from zero in declaration order, so moving a member changes its integer value but not
 * its JSON string.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PcbApiClient.Enums
{
#pragma warning disable CS1591
    public enum Background { Environmental, Transparent, White };
    public enum ContentType { Gif, Jpg, Png };
    public enum DisclosureLevel { Public };
    /// <summary>
    /// These members carry no EnumMember names. Their JSON strings come only from the map in
    /// DocumentTypeDetailConverter, whose entries are in a different order from this list.
    /// </summary>
    public enum DocumentTypeDetail { ProductImage, ProductInUse, ProductImageHero, ProductImageNotAsShownWithOutputSample, ProductImageNotAsShown };
    public enum Orientation
    {
        /// <summary>
        /// Newtonsoft's StringEnumConverter would use these EnumMember strings, but
        /// OrientationConverter keeps its own copy of them, so a change here must be repeated
        /// there.
        /// </summary>
        [EnumMember(Value = "Center closed")]
        CenterClosed,
        [EnumMember(Value = "Center facing")]
        CenterFacing,
        [EnumMember(Value = "Center facing horizontal")]
        CenterFacingHorizontal,
        [EnumMember(Value = "Left facing")]
        LeftFacing,
        [EnumMember(Value = "Left profile closed")]
        LeftProfileClosed,
        [EnumMember(Value = "Left rear facing")]
        LeftRearFacing,
        [EnumMember(Value = "Other")]
        Other,
        [EnumMember(Value = "Rear facing")]
        RearFacing,
        [EnumMember(Value = "Rear facing open")]
        RearFacingOpen,
        [EnumMember(Value = "Right facing")]
        RightFacing,
        [EnumMember(Value = "Right rear facing")]
        RightRearFacing,
        [EnumMember(Value = "Tv rf screen swiveled")]
        TvRfScreenSwiveled,
        [EnumMember(Value = "Detail view")]
        DetailView,
        [EnumMember(Value = "Right profile open")]
        RightProfileOpen,
        [EnumMember(Value = "Center and rear facing")]
        CenterAndRearFacing,
        [EnumMember(Value = "Hero")]
        Hero,
        [EnumMember(Value = "Right profile closed")]
        RightProfileClosed,
        [EnumMember(Value = "Top view open")]
        TopViewOpen,
        [EnumMember(Value = "Top view closed")]
        TopViewClosed,
        [EnumMember(Value = "Right facing horizontal")]
        RightFacingHorizontal,
    };
#pragma warning restore CS1591
}
