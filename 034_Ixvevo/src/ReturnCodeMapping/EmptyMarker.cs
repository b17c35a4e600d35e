/*
 * Declares an internal class with no fields, methods or constructors in this namespace.
 */
namespace ReturnCodeMapping
{
	internal class EmptyMarker
	{
	}
}
