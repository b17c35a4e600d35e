// Stands in for Windows WMI (System.Management): searching for instances and watching events.
// Queries are answered by the WQL evaluator in Wql.cs; no WMI events arise on this machine.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace System.Management
{
    public class ManagementObjectSearcher : Component
    {
        public ManagementObjectSearcher(string queryString) : this(new ManagementScope(), new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(ObjectQuery query) : this(new ManagementScope(), query)
        {
        }

        public ManagementObjectSearcher(string scope, string queryString)
            : this(new ManagementScope(scope), new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            Scope = scope ?? new ManagementScope();
            Query = query ?? new ObjectQuery();
        }

        public ManagementScope Scope { get; set; }

        public ObjectQuery Query { get; set; }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(Wql.Run(WmiNames.NamespaceOf(Scope), Query.QueryString));
        }
    }

    public class ManagementObjectCollection : ICollection, IEnumerable, IDisposable
    {
        private readonly List<ManagementBaseObject> items;

        internal ManagementObjectCollection(List<ManagementBaseObject> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public bool IsSynchronized => false;

        public object SyncRoot => this;

        public void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);

        public void CopyTo(ManagementBaseObject[] objectCollection, int index) => items.CopyTo(objectCollection, index);

        public ManagementObjectEnumerator GetEnumerator() => new ManagementObjectEnumerator(items);

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementBaseObject> items;
            private int position = -1;

            internal ManagementObjectEnumerator(List<ManagementBaseObject> items)
            {
                this.items = items;
            }

            public ManagementBaseObject Current => items[position];

            object IEnumerator.Current => Current;

            public bool MoveNext() => ++position < items.Count;

            public void Reset() => position = -1;

            public void Dispose()
            {
            }
        }
    }

    public abstract class ManagementEventArgs : EventArgs
    {
    }

    public class EventArrivedEventArgs : ManagementEventArgs
    {
        internal EventArrivedEventArgs(ManagementBaseObject newEvent)
        {
            NewEvent = newEvent;
        }

        public ManagementBaseObject NewEvent { get; }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    // WMI events tell of hardware arriving or leaving, BIOS notifications and the like. The
    // watcher accepts a well-formed query and then waits; on this machine nothing raises such an
    // event, so a wait ends only when the watcher is stopped.
    public class ManagementEventWatcher : Component
    {
        private readonly ManualResetEvent stopped = new ManualResetEvent(false);

        public ManagementEventWatcher() : this(new ManagementScope(), new EventQuery())
        {
        }

        public ManagementEventWatcher(EventQuery query) : this(new ManagementScope(), query)
        {
        }

        public ManagementEventWatcher(ManagementScope scope, EventQuery query)
        {
            Scope = scope ?? new ManagementScope();
            Query = query ?? new EventQuery();
        }

        public event EventArrivedEventHandler EventArrived;

        public ManagementScope Scope { get; set; }

        public EventQuery Query { get; set; }

        public void Start()
        {
            Wql.CheckEventQuery(WmiNames.NamespaceOf(Scope), Query.QueryString);
            stopped.Reset();
        }

        public void Stop()
        {
            stopped.Set();
        }

        public ManagementBaseObject WaitForNextEvent()
        {
            Wql.CheckEventQuery(WmiNames.NamespaceOf(Scope), Query.QueryString);
            stopped.Reset();
            stopped.WaitOne();
            throw new ManagementException(ManagementStatus.CallCanceled);
        }

        protected override void Dispose(bool disposing)
        {
            stopped.Set();
            base.Dispose(disposing);
        }
    }
}
