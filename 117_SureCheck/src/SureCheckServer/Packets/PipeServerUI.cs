/*
 * Forwards show, hide and kill requests to a UIController built from the given window and
 * user-interface objects. No results are returned, so each outcome depends entirely on the
 * controller.
 */
using System.IO.Pipes;
using Interfaces;
using WelroLia;
using Microsoft.AspNetCore.Mvc;

namespace SureCheckServer.Packets
{
	public class PipeServerUI
	{
		private IMainWindow mainWindow;
		private IUserInterface userInterface;
		private UIController controller;

		public PipeServerUI(IMainWindow mainWindow, IUserInterface userInterface)
		{
			this.mainWindow = mainWindow;
			this.userInterface = userInterface;
			controller = new UIController(mainWindow, userInterface);
		}

		public void ShowUI()
		{
			controller.ShowUserInterface();
		}
		public void HideUI()
		{
			controller.HideUserInterface();
		}

		public void Kill()
		{
			controller.Kill();
		}
	}
}
