using ToolFrameworkPackage;

namespace WelroLia.Interfaces;

/// <summary>
/// Contravariant in TTool, so a model accepting a base tool type can serve a derived one.
/// </summary>
public interface IToolViewModel<in TTool>: IDisposable where TTool : ITool
{
    /// <summary>
    /// 初始化 TViewModel 的新实例, 完成 ViewModel Task的初始化.
    /// </summary>
    public Task InitializeAsync(TTool tool);
}

public interface IViewModel
{
    public Task InitializeAsync();
}
