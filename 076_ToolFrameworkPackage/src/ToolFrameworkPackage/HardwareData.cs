/*
 * Holds a replaceable sequence of T items. UpdateData swaps in the caller's sequence and then
 * raises DataChanged. Count enumerates whatever sequence is current, which starts as an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ToolFrameworkPackage
{
    public class HardwareData<T> : IHardwareData
    {
        public IEnumerable<T> Data { get; private set; }

        public event EventHandler? DataChanged;

        public HardwareData()
        {
            Data = new List<T>();
        }

        public void UpdateData(IEnumerable<T> data)
        {
            Data = data;
            this.DataChanged?.Invoke(this, new EventArgs());
        }

        public int Count()
        {
            return this.Data.Count();
        }
    }
}
