/*
 * One prompt answer option, described only by its text.
 */
using System.Text.Json.Serialization;

namespace Interfaces
{
    public interface IPromptOption
    {
        string Text { get; set; }

    }

}
