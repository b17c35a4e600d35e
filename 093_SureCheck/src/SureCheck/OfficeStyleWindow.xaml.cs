/*
 * Partial ResourceDictionary type whose parameterless constructor does no setup of its own.
 */
using System.Windows;

namespace SureCheck
{
    public partial class OfficeStyleWindow : ResourceDictionary
    {
        public OfficeStyleWindow()
        {
        }
    }
}
