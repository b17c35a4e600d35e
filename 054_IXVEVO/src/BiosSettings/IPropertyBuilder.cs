/*
 * Builder contract that exposes a property name, set through a chainable WithPropertyName call.
 */
namespace BiosSettings
{
    interface IPropertyBuilder
    {
        string PropertyName { get; }
        IPropertyBuilder WithPropertyName(string propertyName);
    }
}
