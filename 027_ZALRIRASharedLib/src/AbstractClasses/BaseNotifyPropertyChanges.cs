/*
 * Empty subclass of NotifyPropertyChanges that the model classes here derive from.
 */
namespace ZALRIRA.SharedLib.AbstractClasses;

using ZALRIRA.SharedLib.Models;

public class BaseNotifyPropertyChanges : NotifyPropertyChanges
{
}
