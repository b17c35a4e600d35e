/*
 * Application settings that can be initialized, raise events before and after a property changes,
 * and be disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ToolFrameworkPackage;

namespace Interfaces
{

    public interface ISettings : IInitialize<ISettings>, INotifyPropertyChanging, INotifyPropertyChanged, IDisposable
    {
        bool RepairMode { get; set; }
        string CSO { get; set; }
        List<string> SearchPaths { get; set; }
        /// <summary>
        /// These three flags return false unless an implementer overrides them.
        /// </summary>
        bool IsDrcMode => false;
        bool OpticareRepair => false;
        bool BatterySectionExpanded => false;

    }
}
