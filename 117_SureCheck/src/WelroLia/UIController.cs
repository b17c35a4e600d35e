/*
 * Exposes PUT endpoints under api/ through which the web front end drives the desktop window:
 * zoom, full screen, restore, text direction, show or hide, shutdown, kill and log export. Each
 * action first asks HttpSecurity.Authorized about the current HttpContext. If refused, it returns
 * without acting, giving false for the bool actions. Six actions go through
 * mainWindow.DispatchAsync, while show, hide, kill and export call mainWindow directly.
 */
using WelroLia;
using System.Windows;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Interfaces;

namespace WelroLia
{
    /// <summary>
    /// Sends no-store cache headers with every action's response.
    /// </summary>
    [ResponseCache(Location = ResponseCacheLocation.None, NoStore = true)]
    public class UIController : Controller
    {
        private IMainWindow mainWindow;
        private IUserInterface userInterface;

        public UIController(IMainWindow mainWindow, IUserInterface userInterface)
        {
            this.mainWindow = mainWindow;
            this.userInterface = userInterface;
        }
        [HttpPut("api/zoomin")]
        public async Task PutZoomIn()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return;
            }

            await DispatchIfNecessaryAsync(() => mainWindow.IncreaseSize());
        }

        [HttpPut("api/zoomout")]
        public async Task PutZoomOut()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return;
            }

            await DispatchIfNecessaryAsync(() => mainWindow.DecreaseSize());
        }

        [HttpPut("api/fullscreen")]
        public async Task<bool> PutFullScreen()
        {
            // An unauthorized call gets false back rather than an error status, so callers must
            // read the body.
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return false;
            }

            await DispatchIfNecessaryAsync(() => mainWindow.FullScreen());
            // The reply is held back one second after the dispatched switch to full screen
            // completes.
            await Task.Delay(1000);
            return true;
        }

        [HttpPut("api/restoredown")]
        public async Task<bool> PutRestoreDown()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return false;
            }

            await DispatchIfNecessaryAsync(() => mainWindow.RestoreDown());
            return true;
        }

        [HttpPut("api/flowDirection")]
        public async Task<bool> SetTextFlowDirection([FromBody] TextFlowDirection dir)
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return false;
            }

            // dir is bound from the JSON body. The change goes to userInterface rather than
            // mainWindow, but still passes through the window's dispatcher.
            await DispatchIfNecessaryAsync(() => userInterface.SetTextFlowDirection(dir));
            return true;
        }

        [HttpPut("api/redrawoverlay")]
        public void RedrawOverlay()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return;
            }
        }

        [HttpPut("api/showui")]
        public void ShowUserInterface()
        {
            if(!HttpSecurity.Authorized(HttpContext))
            {
                return;
            }

            // This is called directly on the request thread, unlike the dispatched actions.
            mainWindow.ShowUI();
        }

        [HttpPut("api/hideui")]
        public void HideUserInterface()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return;
            }

            mainWindow.HideUI();
        }

        [HttpPut("api/shutdown")]
        public async Task Shutdown()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return;
            }

            await DispatchIfNecessaryAsync(() => mainWindow.ShutDown());
        }

        [HttpPut("api/kill")]
        public void Kill()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return;
            }

            // Unlike Shutdown, this calls ShutdownApplication directly without dispatching.
            mainWindow.ShutdownApplication();
        }

        [HttpPut("api/exportlogs")]
        public void ExportLogs()
        {
            if (!HttpSecurity.Authorized(HttpContext))
            {
                return;
            }

            mainWindow.ExportLogs();
        }

        /// <summary>
        /// Every dispatched action goes through this wrapper, which returns the Task from
        /// mainWindow.DispatchAsync for the action to await.
        /// </summary>
        private Task DispatchIfNecessaryAsync(Action action) => mainWindow.DispatchAsync(action);
    }
}
