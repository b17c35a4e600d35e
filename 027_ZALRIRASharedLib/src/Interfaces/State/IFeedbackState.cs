/*
 * Declares an observable state holding one settable FeedbackItem, with property-changing and
 * property-changed notifications.
 */
using System.ComponentModel;
using ZALRIRA.SharedLib.Models.FeedbackModels;

namespace ZALRIRA.SharedLib.Interfaces.State;

public interface IFeedbackState : IObservableState, INotifyPropertyChanged, INotifyPropertyChanging
{
	FeedbackItem FeedbackItem { get; set; }
}
