/*
 * Holds one font's name and size, each raising change notifications through SetProperty so that a
 * containing object can relay the edit.
 */
using ZALRIRA.SharedLib.AbstractClasses;

namespace ZALRIRA.SharedLib.Models.UserPreferencesModels;

public class FontInformation : BaseNotifyPropertyChanges
{

    private string? _name;
    private float _size;

    public string? Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }

    public float Size
    {
        get => _size;
        set => SetProperty(ref _size, value);
    }
}
