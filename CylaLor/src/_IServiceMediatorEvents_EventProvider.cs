/*
 * Connects managed event handlers to the COM service's connection point. The constructor only
 * stores the object as an IConnectionPointContainer. The first add looks up the connection point,
 * and every add then advises a fresh _IServiceMediatorEvents_SinkHelper holding that one handler
 * and keeps it in a list. Each remove unadvises the first sink whose delegate equals the handler,
 * and removing the last sink releases the connection point, so the next add looks it up again.
 * Dispose and the finalizer unadvise whatever sinks are left, and all of these lock on the
 * provider instance.
 */
namespace CylaLor
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed class _IServiceMediatorEvents_EventProvider : _IServiceMediatorEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The sink list and the connection point are both null until the first add, and again
        /// after the last remove or disposal; the code tests them for null instead of keeping a
        /// separate flag.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer; nothing is advised until the first add.
        /// </summary>
        public _IServiceMediatorEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        public void add_OnCapabilityChange(_IServiceMediatorEvents_OnCapabilityChangeEventHandler handler)
        {
            // The lock is the provider itself, so adds, removes and disposal run one at a time on
            // a given provider.
            Monitor.Enter(this);
            try
            {
                // Lazy setup, which also runs again after the last remove has released the
                // connection point.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each handler gets its own sink and cookie, so subscribing the same delegate
                // twice creates two sinks and needs two removes.
                _IServiceMediatorEvents_SinkHelper helper = new _IServiceMediatorEvents_SinkHelper();
                // Advise runs before the delegate is stored, so a callback arriving in between
                // finds a null delegate and is skipped. If Advise throws, the sink is never added
                // to the list.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnCapabilityChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OnCapabilityChange, except that the handler goes into the sink's
        /// device-change field.
        /// </summary>
        public void add_OnDeviceChange(_IServiceMediatorEvents_OnDeviceChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IServiceMediatorEvents_SinkHelper helper = new _IServiceMediatorEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnDeviceChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Run by Dispose, or by the runtime when the provider is collected: unadvises every sink
        /// still listed and releases the connection point, as the last remove does. The service
        /// may already be gone, so nothing here throws.
        /// </summary>
        ~_IServiceMediatorEvents_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (_IServiceMediatorEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Reset even after an exception, so a later add starts again through Init with the
                // stored container.
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                Monitor.Exit(this);
            }
        }

        public void Dispose()
        {
            // Calls the finalizer body through reflection, so Dispose and finalization share one
            // cleanup path; SuppressFinalize then stops the runtime from running it a second time.
            typeof(_IServiceMediatorEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            // Interface id passed to FindConnectionPoint, built from these 16 bytes in Guid byte
            // order.
            Guid riid = new Guid(new byte[] { 
                7, 0x8d, 0x73, 0xf3, 0xc3, 0x25, 0xd0, 0x4a, 170, 0x42, 0xb0, 0x35, 0xcb, 40, 0x39, 0x71
             });
            // FindConnectionPoint writes m_ConnectionPoint directly through the out field; the
            // sink list is created only after that call returns without throwing.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void remove_OnCapabilityChange(_IServiceMediatorEvents_OnCapabilityChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // A null list means no add has run since construction, since the last remove, or
                // since disposal, so there is nothing to remove.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count holds the list size before removal and decides whether the list is now
                    // empty.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _IServiceMediatorEvents_SinkHelper helper = (_IServiceMediatorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate Equals compares target and method, so an equal but
                            // separately created delegate also matches. Sinks holding only a
                            // device-change handler have a null field here and are passed over.
                            if ((helper.m_OnCapabilityChangeDelegate != null) && helper.m_OnCapabilityChangeDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with two sinks listed, count is 2 and the connection
                                // point stays. Removing the next one sees count 1, so the point is
                                // released and both fields are reset to null.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first matching sink is removed per call.
                                break;
                            }
                            index++;
                            // A handler that matches no sink leaves everything unchanged.
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors remove_OnCapabilityChange but matches on the device-change delegate. Capability
        /// sinks also count toward count, so the connection point is released only when the list
        /// held a single sink of either kind.
        /// </summary>
        public void remove_OnDeviceChange(_IServiceMediatorEvents_OnDeviceChangeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _IServiceMediatorEvents_SinkHelper helper = (_IServiceMediatorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnDeviceChangeDelegate != null) && helper.m_OnDeviceChangeDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
