/*
 * A Blazor component base that injects a view model, listens to its property changes when it is an
 * ObservableObject, and initializes it with the Test parameter. Each change schedules a re-render,
 * and Dispose unsubscribes before disposing the view model.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using WelroLia.Interfaces;
using Microsoft.AspNetCore.Components;
using System.ComponentModel;
using ToolFrameworkPackage;

namespace WelroLia.Views;

public abstract class ViewBase<TViewModel, TTool> : ComponentBase, IDisposable where TViewModel : class, IToolViewModel<TTool> where TTool : class, ITool
{
    [Inject] public TViewModel ViewModel { get; set; } = default!;

    [Parameter] public TTool Test { get; set; } = default!;

    protected override async Task OnInitializedAsync()
    {
        if(ViewModel is ObservableObject observableViewModel)
        {
            // The subscription comes before InitializeAsync, so changes raised during
            // initialization also trigger a render.
            observableViewModel.PropertyChanged += OnViewModelPropertyChanged;
        }
        await ViewModel.InitializeAsync(Test);
    }

    protected virtual void OnDispose(bool disposing)
    {
        if (disposing)
        {
            if (ViewModel is ObservableObject observableViewModel)
            {
                observableViewModel.PropertyChanged -= OnViewModelPropertyChanged;
            }
            ViewModel?.Dispose();
        }
    }

    public void Dispose()
    {
        OnDispose(true);
        GC.SuppressFinalize(this);
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // InvokeAsync runs StateHasChanged on the component's dispatcher, because the event may
        // fire on another thread.
        InvokeAsync(StateHasChanged);
    }
}
