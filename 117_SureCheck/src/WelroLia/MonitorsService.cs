/*
 * Passes task scheduling calls straight through to a MonitorsController: creating the tasks and
 * getting or setting task data for the battery status, smart check and fast system tests. Instance
 * methods use the controller this object creates, so each service instance has its own controller,
 * while the two static methods call the controller's static members and need no instance.
 */
using System.Net.Http;
using ToolFrameworkPackage;
using SureCheck.Controllers;
using SureCheck.Models;

namespace WelroLia
{
    public class MonitorsService
    {
        /// <summary>
        /// Created with the service and never replaced, so all instance calls on one service go to
        /// the same controller.
        /// </summary>
        MonitorsController monitorsController = new MonitorsController();

        public void CreateTasks()
        {
            monitorsController.CreateTasks();
        }

        public void SetTaskBatteryStatusTest(TaskData data)
        {
            monitorsController.SetTaskBatteryStatusTest(data);
        }

        public void SetTaskSmartCheckTest(TaskData data)
        {
            monitorsController.SetTaskSmartCheckTest(data);
        }

        public void SetTaskFastSystemTests(TaskData data)
        {
            monitorsController.SetTaskFastSystemTests(data);
        }

        public TaskData GetTaskBatteryStatusTest()
        {
            return monitorsController.GetTaskBatteryStatusTest();
        }

        public TaskData GetTaskSmartCheckTest()
        {
            return monitorsController.GetTaskSmartCheckTest();
        }

        public TaskData GetTaskFastSystemTests()
        {
            return monitorsController.GetTaskFastSystemTests();
        }

        public static void WaitWhileTestsAreRunning()
        {
            MonitorsController.WaitWhileTestsAreRunning();
        }

        public static bool UIisRunning()
        {
            return MonitorsController.UIisRunning();
        }
    }
}
