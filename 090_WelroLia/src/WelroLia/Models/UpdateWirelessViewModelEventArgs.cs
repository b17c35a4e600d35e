/*
 * Carries a test execution status and a progress value to view-model listeners. The constructor
 * sets both values, and their setters stay public so a handler can change them later. No range is
 * enforced on Progress.
 */
#region =============== IMPORT =============================

using System;
using ToolFrameworkPackage;

#endregion

namespace WelroLia.Models
{
    public class UpdateWirelessViewModelEventArgs : UpdateViewModelEventArgs
    {
        #region =============== PROPERTIES ==========================

        public double Progress { get; set; }

        public TestExecutionStatus TestExecutionStatus { get; set; }

        #endregion

        #region =============== CONSTRUCTORS ==========================

        public UpdateWirelessViewModelEventArgs(TestExecutionStatus testExecutionStatus, double progress)
        {
            this.TestExecutionStatus = testExecutionStatus;
            this.Progress = progress;
        }
        #endregion

    }

}
