/*
 * A base view model that keeps the tool passed to InitializeAsync in Test and derives from
 * ObservableObject so subclasses can raise change notifications. Dispose runs the protected
 * Dispose(true) once, clearing the stored tool, and later calls do nothing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using WelroLia.Interfaces;
using System;
using System.Threading.Tasks;
using ToolFrameworkPackage;

namespace WelroLia.ViewModels;

public abstract class ToolViewModelBase<TTool> : ObservableObject, IToolViewModel<TTool> where TTool : class, ITool
{
    /// <summary>
    /// 基本工具
    /// </summary>
    public TTool Test { get; set; }

    // 检测是否已经释放了资源
    private bool _disposed = false;

    /// <summary>
    /// 初始化
    /// </summary>
    public virtual Task InitializeAsync(TTool tool)
    {
        Test = tool;
        return Task.CompletedTask;
    }

    // 受保护的虚方法，允许派生类重写以实现自定义的释放逻辑
    protected virtual void Dispose(bool disposing)
    {
        // This guard makes repeated Dispose calls harmless.
        if (_disposed)
            return;

        if (disposing)
        {
            // 释放托管资源
            Test = null;

        }

        // The flag is set even when disposing is false, so a later call still returns early.
        _disposed = true;

    }

    // 实现 IDisposable 接口的 Dispose 方法
    public void Dispose() 
    {
        Dispose(true);
        GC.SuppressFinalize(this); // 请求垃圾收集器不要调用对象的 Finalize 方法
    }
}
