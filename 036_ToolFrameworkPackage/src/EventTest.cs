/*
 * Test base classes attach one shared handler to hardware events, log each event with its arrival
 * time, and pass the whole log to an overridable analysis hook. ExPreInstall fills the hardware
 * list from the platform, InitializeTest clears the log and calls Register to subscribe, and Pass,
 * Fail and CleanupTest call UnRegister to detach. The generic variants differ in how they fill
 * that list: either one default device per event type, or every instance of a multi-instance
 * manager, subscribed by instance name. GenJs turns each device's event-args properties into rows
 * for the test page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net.NetworkInformation;
using ToolFrameworkPackage;
using ToolFrameworkPackage;
using ToolFrameworkPackage;

namespace ToolFrameworkPackage {
    public abstract class MultiEventTest<E0> : EventTestBase
        where E0 : EventArgs, new() {
        private IMultiHardwareManager<E0> manager0;
        /// <summary>
        /// Cached by the Instances getter or by ExPreInstall. It is null when the platform has no
        /// matching multi-instance manager, or when GetInstances returns something other than a
        /// List.
        /// </summary>
        private List<IMultiHardware<E0>> instances;

        public override void Register(string instance) {
            // Only the first instance with a matching name is subscribed; with no match nothing is
            // subscribed, but the base is still called.
            var h0 = instances?.Where(c => c.Instance == instance).FirstOrDefault();

            if (h0 != null) {
                RegisterForEvents(h0);
            }
            base.Register(instance);
        }

        public override void UnRegister(string instance) {
            var h0 = instances?.Where(c => c.Instance == instance).FirstOrDefault();

            if (h0 != null) {
                UnRegisterEvents(h0);
            }
            else if (string.IsNullOrEmpty(instance) && instances != null) {
                foreach (var h in instances) {
                    UnRegisterEvents(h);
                }
            }
            base.UnRegister(instance);
        }

        public override List<string> Instances {
            get {
                manager0 = FrameworkContext.Platform as IMultiHardwareManager<E0>;
                if (manager0 == null) {
                    return base.Instances;
                }

                // The list is loaded once and then reused, so later reads do not query the manager
                // again even though manager0 is refreshed.
                if (instances == null) {
                    instances = manager0.GetInstances() as List<IMultiHardware<E0>>;
                }

                if (instances == null || instances.Count() == 0) {
                    return base.Instances;
                }
                else {
                    return instances.Select(c => c.Instance).ToList();
                }
            }
        }

        public override bool ExPreInstall() {

            manager0 = FrameworkContext.Platform as IMultiHardwareManager<E0>;
            // Replaces any list that Instances cached, so setup uses the manager's current result.
            instances = manager0?.GetInstances() as List<IMultiHardware<E0>>;
            if (instances == null || instances.Count() == 0) {
                return false;
            }
            foreach (var h0 in instances)
            {
                h0.MinimumEventPeriod = TimeSpan.FromMilliseconds(50);
                // Every instance is added for GenJs, even though events are subscribed per
                // instance.
                hardware.Add(h0);
            }
            return base.ExPreInstall();
        }
    }

    public abstract class EventTest<E0, E1, E2> : EventTestBase
        where E0 : EventArgs, new()
        where E1 : EventArgs, new()
        where E2 : EventArgs, new() {
        public override void Register(string instance) {
            // The casts rely on ExPreInstall having added one device per type, in E0, E1, E2
            // order, at indices 0 to 2.
            RegisterForEvents((IHardware<E0>)hardware[0]);
            RegisterForEvents((IHardware<E1>)hardware[1]);
            RegisterForEvents((IHardware<E2>)hardware[2]);
        }

        public override void UnRegister(string instance) {
            UnRegisterEvents((IHardware<E0>)hardware[0]);
            UnRegisterEvents((IHardware<E1>)hardware[1]);
            UnRegisterEvents((IHardware<E2>)hardware[2]);
            base.UnRegister(instance);
        }

        public override bool ExPreInstall() {
            // The && chain stops at the first type without a default device, so later types are
            // not added and setup returns false.
            return AddHardware<E0>() && AddHardware<E1>() && AddHardware<E2>() && base.ExPreInstall();
        }
    }

    public abstract class EventTest<E0, E1> : EventTestBase
         where E0 : EventArgs, new()
         where E1 : EventArgs, new() {
        public override void Register(string instance) {
            RegisterForEvents((IHardware<E0>)hardware[0]);
            RegisterForEvents((IHardware<E1>)hardware[1]);
        }

        public override void UnRegister(string instance) {
            UnRegisterEvents((IHardware<E0>)hardware[0]);
            UnRegisterEvents((IHardware<E1>)hardware[1]);
            base.UnRegister(instance);
        }

        public override bool ExPreInstall() {
            return AddHardware<E0>() && AddHardware<E1>() && base.ExPreInstall();
        }
    }

    public abstract class EventTest<E0> : EventTestBase
        where E0 : EventArgs, new() {
        public override void Register(string instance) {
            RegisterForEvents((IHardware<E0>)hardware[0]);
        }

        public override void UnRegister(string instance) {
            UnRegisterEvents((IHardware<E0>)hardware[0]);
            base.UnRegister(instance);
        }

        public override bool ExPreInstall() {
            return AddHardware<E0>() && base.ExPreInstall();
        }
    }

    public abstract class EventTestBase : InteractiveTestBase {
        /// <summary>
        /// Pairs one received event with the local time it arrived.
        /// </summary>
        public class EventElement {
            public EventArgs args;
            public DateTime timestamp;

            public EventElement(EventArgs args, DateTime timestamp) {
                this.args = args;
                this.timestamp = timestamp;
            }

        }

        /// <summary>
        /// Devices are kept in the order they were added, and the typed tests index into the list
        /// by generic parameter position.
        /// </summary>
        protected List<object> hardware = new List<object>();
        protected List<EventElement> eventList = new List<EventElement>();

        /// <summary>
        /// The event goes to the framework first. The append and the analysis then run under a lock
        /// on the list, so concurrent callbacks do not interleave.
        /// </summary>
        public void EventHandler(object sender, EventArgs e) {
            FrameworkContext.FireTestDataReceived(e);

            lock (eventList) {
                eventList.Add(new EventElement(e, DateTime.Now));
                AnalyzeEventData(eventList);
            }
        }

        public virtual void RegisterForEvents<T>(IHardware<T> h0)
            where T : EventArgs, new() {
            h0.Event += EventHandler;
            // The handler is attached before the initial event is fired, so that event is recorded
            // too.
            h0.FireInitialEvent();
        }

        public virtual void UnRegisterEvents<T>(IHardware<T> h0)
            where T : EventArgs, new() {
            h0.Event -= EventHandler;
        }

        public virtual void Register(string instance) {
        }

        public virtual void UnRegister(string instance = "") {
            // Logs a message when no event was captured before detaching.
            if (eventList.Count == 0) {
                Log(GetLocalizedString(ToolFrameworkPackageResource.ErrNeedNoEvent));
            }
        }

        public override void Pass(string msg) {
            // Detaches before reporting, so no event reaches the handler after the result.
            UnRegister();
            base.Pass(msg);
        }

        public override void Fail(string msg) {
            UnRegister();
            base.Fail(msg);
        }

        public override void InitializeTest(string instance) {
            base.InitializeTest(instance);
            // The log is cleared before Register so that initial events fired during Register stay
            // in the new log.
            eventList.Clear();
            Register(instance);
        }

        public override void CleanupTest() {
            UnRegister();
            base.CleanupTest();
        }

        /// <summary>
        /// Returns false if there is no context, no single-device manager for T, or no default
        /// device; the device is appended only on success.
        /// </summary>
        public virtual bool AddHardware<T>()
            where T : EventArgs, new() {
            if (FrameworkContext == null) {
                return false;
            }

            var platform0 = FrameworkContext.Platform as IHardwareManager<T>;
            if (platform0 == null) {
                return false;
            }

            var h0 = platform0.GetDefault();
            if (h0 == null) {
                return false;
            }

            h0.MinimumEventPeriod = TimeSpan.FromMilliseconds(50);
            hardware.Add(h0);

            return true;
        }

        public virtual void AnalyzeEventData(List<EventElement> eventList) {
        }

        protected override string GenHtml() {
            return "";
        }

        protected override string GenJs() {
            var js = "";
            // Header row labelled Obj with an empty value.
            js += "Item[TR][1] = \"" + "Obj" + "\";\n";
            js += "Item[TR][2] = \"" + "\";\n";

            foreach (var h0 in hardware) {
                // Takes the first implemented interface whose name begins with IHardware, such as
                // IHardware`1. A device without one ends generation and skips any remaining
                // devices.
                var IHardware = h0.GetType().GetInterfaces().Where(s => s.Name.StartsWith("IHardware")).FirstOrDefault();
                if (IHardware == null) {
                    return js;
                }

                var arg0Type = IHardware.GenericTypeArguments[0].GetProperties();

                // Rows are sorted by property name, so properties Y and X give rows X then Y, with
                // the placeholder values @X@ and @Y@.
                foreach (var prop in arg0Type.OrderBy(c => c.Name)) {
                    js += "Item[++TR]= new Array();\n";
                    js += "Item[TR][0] =80;\n";
                    js += "Item[TR][1] = \"" + prop.Name + "\";\n";
                    js += "Item[TR][2] = \"" + "@" + prop.Name + "@" + "\";\n";
                    js += "Item[TR][3] = \"" + "\";\n";
                }
            }

            return js;
        }
    }
}
