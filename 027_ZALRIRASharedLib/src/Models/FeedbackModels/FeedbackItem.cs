/*
 * Holds the values of a feedback form; Resolved and Description carry Required attributes for
 * data-annotation validation.
 */
using ZALRIRA.SharedLib.Enums;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ZALRIRA.SharedLib.Models.FeedbackModels;
public class FeedbackItem
{
    public List<string> AttachmentPaths { get; set; } = new();
    public string? Name { get; set; }
    public string? Email { get; set; }
    [Required] public TripleState? Resolved { get; set; } = null;
    [Required] public string? Description { get; set; }
    
    public void Clear()
    {
        Name = null;
        Email = null;
        Resolved = null;
        Description = null;
        // The list is emptied in place, so any holder of the same list instance sees it cleared
        // too.
        AttachmentPaths.Clear();
    }
}
