/*
 * Observable state that holds one FeedbackItem, created at construction and replaceable through
 * its setter.
 */
using ZALRIRA.SharedLib.AbstractClasses;
using ZALRIRA.SharedLib.Interfaces.State;
using ZALRIRA.SharedLib.Models.FeedbackModels;

namespace ZALRIRA.SharedLib.State;

public class FeedbackState : BaseNotifyPropertyChanges, IFeedbackState
{
    public FeedbackItem FeedbackItem { get; set; } = new FeedbackItem();

    public FeedbackState()
    {
    }
    
}
