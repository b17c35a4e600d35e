/*
 * Holds the header, body and button text of one dialog as a value type.
 */
namespace ZALRIRA.SharedLib.Models.SystemModels;

public struct DialogModel
{
    public string HeaderContent { get; set; }
    public string BodyContent { get; set; }
    public string ButtonContent { get; set; }
}
