/*
 * A Blazor component renders a resizable set of video elements, drives their playback through a
 * lazily imported JS module, and re-renders when the framework reports progress. On first render
 * it hands JS a reference to itself, so JS can add or remove players within 1 to 256. After every
 * render it asks JS to play all current videos by id. Every JS call is funnelled through one
 * helper that traces failures instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.JSInterop;
using ToolFrameworkPackage;

namespace WelroLia
{
    public partial class MediaStressUI : ComponentBase, IDisposable
    {
        /// <summary>
        /// This holds the cached import of the JS module. The Module getter fills it on first
        /// access, and later accesses reuse the stored task.
        /// </summary>
        private ValueTask<IJSObjectReference>? _module;
		protected int progress;

        [Inject]
        private IJSRuntime JSRuntime { get; set; }

        [Inject]
        private IDirector Director { get; set; }

        [Inject]
        private IToolFramework Context { get; set; }

		[Inject, AllowNull]
		private ITrace Trace { get; set; }

		[Parameter]
		public BlazorMediaStressWrapper Test { get; set; }

		private List<ElementReference> videoRefs;
		private IDisposable progressEvent;

		private ValueTask<IJSObjectReference> Module
		{
			get => _module ??= JSRuntime.InvokeAsync<IJSObjectReference>(
				"import", "/_content/ZALRIRA.Wrappers.BlazorMediaStress/video.js");
		}

		protected override void OnInitialized()
		{
			// Starts with NUMBER_OF_MEDIA_WINDOWS placeholder entries. Only the list's count
			// matters here, since it sizes the set of video ids.
			videoRefs = new List<ElementReference>(Enumerable.Range(0, Test.NUMBER_OF_MEDIA_WINDOWS).Select(_ => new ElementReference()));

			// StateHasChanged is routed through InvokeAsync so the re-render runs on the
			// component's dispatcher, whatever thread raises the progress event. The subscription
			// is kept so Dispose can end it.
			progressEvent = Context.UpdateProgress.Subscribe(e =>
			{
				progress = e.Percentage;
				InvokeAsync(StateHasChanged);
			});
		}

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
	        // Only the first render passes JS a DotNetObjectReference to this component, which is
	        // what lets JS call AddVideoPlayer and RemoveVideoPlayer.
	        if (firstRender) 
		        await InvokeJsVoidAsync("initializeVideoPlayer", DotNetObjectReference.Create(this));

	        // This runs after every render, including those triggered by progress or player-count
	        // changes. The ids follow the list count, so three entries give video-0, video-1 and
	        // video-2.
	        var videoIds = Enumerable.Range(0, videoRefs.Count).Select(i => $"video-{i}").ToArray();
	        try
	        {
		        await PlayVideosWithVolume(videoIds); // Pass all videos at once
			}
			catch (Exception e)
			{
				Trace.Error(e.Message, e.StackTrace);
			}

		}

		[JSInvokable]
		public void AddVideoPlayer()
		{
			// Caps the list at 256 players; further add requests are ignored.
			if (videoRefs.Count >= 256)
				return;

			videoRefs.Add(new ElementReference());
			StateHasChanged();
		}

		[JSInvokable]
		public void RemoveVideoPlayer()
		{
			// Keeps at least one player. Removal drops the last entry, so the highest video id
			// disappears.
			if (videoRefs.Count <= 1) 
				return;

			videoRefs.RemoveAt(videoRefs.Count - 1);
			StateHasChanged();
		}

		private ValueTask PlayVideosWithVolume(string[] videoIds)
		{
			return InvokeJsVoidAsync("playVideosWithVolume", videoIds);
		}

		private async ValueTask PlayVideoWithVolume(string videoId)
		{
			try
			{
				await InvokeJsVoidAsync("playVideoWithVolume", videoId);
			}
			catch (Exception e)
			{
				Trace.Error(e.Message, e.StackTrace);
			}
		}

		/// <summary>
		/// Awaits the module import, then invokes the named export. A failure in either step is
		/// traced and not rethrown.
		/// </summary>
		private async ValueTask InvokeJsVoidAsync(string identifier, params object[] args)
		{
			try
			{
                var module = await Module;
				await module.InvokeVoidAsync(identifier, args);
			}
			catch (Exception e)
			{
				Trace.Error(e.Message, e.StackTrace);
			}
        }

		public void Dispose()
		{
			// Ends the progress subscription so the framework stops calling into a disposed
			// component.
			progressEvent?.Dispose();
		}
	}
}
