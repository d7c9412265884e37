/*
 * Lets .NET code subscribe to SSH connection events raised by a COM object through the
 * connection-point protocol. The constructor keeps only a weak reference to the source, and the
 * first handler added to any event runs Init to find the connection point for
 * ISSHConnectionEvents. Each added handler gets its own sink helper, advised separately and
 * holding its cookie. Removal finds the matching helper, unadvises it and drops it, and after the
 * last helper across all events leaves, the connection point is released and both fields are
 * cleared, so the next add starts over with Init. One lock on the instance guards this shared
 * state.
 */
namespace eldeVel {
    internal sealed partial class ISSHConnectionEvents_EventProvider :
    ISSHConnectionEvents_Event, System.IDisposable {
        /// <summary>
        /// Weak so this provider does not keep the event source alive; false gives a short weak
        /// reference, so Target turns null once the object is collected.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one entry per added handler across all events. It is null before the first add and
        /// again after the last removal, which the remove accessors test.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected yet or already released, and each add accessor tests it to
        /// decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The source must still be alive when this runs, because the cast is applied straight to
        /// Target. Replacing the list drops no helpers, since Init runs only while
        /// m_ConnectionPoint is null and every place that nulls it nulls the list too.
        /// </summary>
        private void Init() {
            System.Guid guidIid = typeof(ISSHConnectionEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) (m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guidIid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add registers a fresh sink per handler, not one shared sink. Adding the same delegate
        /// twice makes two COM connections, and it has to be removed twice.
        /// </summary>
        public event ISSHConnectionEvents_OnDisconnectEventHandler OnDisconnect {
            /// <SUMMARY>Add of OnDisconnect</SUMMARY>
            add {
                // Every accessor locks the same object, because all events share the helper list
                // and the connection point.
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // The helper has a delegate slot per event; only this event's slot is set, and
                    // that slot is the one removal checks.
                    ISSHConnectionEvents_SinkHelper SinkHelper = new ISSHConnectionEvents_SinkHelper();
                    // Advise runs before the helper enters the list. If it throws, nothing is
                    // recorded and there is no cookie left to unadvise. The cookie is the only
                    // handle Unadvise accepts, so it stays with the helper until removal.
                    m_ConnectionPoint.Advise(SinkHelper, out SinkHelper.m_dwCookie);
                    SinkHelper.m_OnDisconnectDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }

            /// <SUMMARY>Remove of OnDisconnect</SUMMARY>
            remove {
                lock (this) {
                    // A null list means no handler is attached to any event, so a remove then does
                    // nothing.
                    if (m_aEventSinkHelpers != null) {
                        int index;
                        // count is read before RemoveAt and counts the helpers of every event, not
                        // only OnDisconnect.
                        int count = m_aEventSinkHelpers.Count;
                        ISSHConnectionEvents_SinkHelper SinkHelper;
                        for (index = 0; index < count; index++) {
                            SinkHelper = ((ISSHConnectionEvents_SinkHelper) (m_aEventSinkHelpers[index]));
                            // Delegate Equals compares target and method, so an equal but newly
                            // created delegate still matches. Helpers set for other events have
                            // null here and are skipped, and if nothing matches the loop ends with
                            // no change.
                            if (((SinkHelper.m_OnDisconnectDelegate != null) && SinkHelper.m_OnDisconnectDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                // count is the size before removal, so count <= 1 means the list
                                // is now empty. Example: with one OnLogin and one OnDisconnect
                                // handler, count is 2 and removing OnDisconnect keeps the point
                                // open; removing OnLogin afterwards sees count 1 and releases it.
                                if (count <= 1) {
                                    // Drops the runtime wrapper's reference to the point, and
                                    // nulling both fields makes the next add go through Init
                                    // again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed. Stopping here also keeps the
                                // loop from running past the list, which RemoveAt shrank while
                                // count stayed the same.
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as OnDisconnect with m_OnLoginDelegate as the slot. A delegate added here is
        /// found only by this event's remove, even if the same delegate was added to another event.
        /// </summary>
        public event ISSHConnectionEvents_OnLoginEventHandler OnLogin {
            /// <SUMMARY>Add of OnLogin</SUMMARY>
            add {
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    ISSHConnectionEvents_SinkHelper SinkHelper = new ISSHConnectionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(SinkHelper, out SinkHelper.m_dwCookie);
                    SinkHelper.m_OnLoginDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }

            /// <SUMMARY>Remove of OnLogin</SUMMARY>
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers != null) {
                        int index;
                        int count = m_aEventSinkHelpers.Count;
                        ISSHConnectionEvents_SinkHelper SinkHelper;
                        for (index = 0; index < count; index++) {
                            SinkHelper = ((ISSHConnectionEvents_SinkHelper) (m_aEventSinkHelpers[index]));
                            // Removing null matches no helper, because the slot must be non-null
                            // first. A helper added with a null value therefore stays listed and
                            // keeps the connection point open.
                            if (((SinkHelper.m_OnLoginDelegate != null) && SinkHelper.m_OnLoginDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Separate from OnHostKeys further down: each has its own handler type and its own slot on
        /// the helper, so no handler is shared between them.
        /// </summary>
        public event ISSHConnectionEvents_OnHostKeyEventHandler OnHostKey {
            /// <SUMMARY>Add of OnHostKey</SUMMARY>
            add {
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    ISSHConnectionEvents_SinkHelper SinkHelper = new ISSHConnectionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(SinkHelper, out SinkHelper.m_dwCookie);
                    SinkHelper.m_OnHostKeyDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }

            /// <SUMMARY>Remove of OnHostKey</SUMMARY>
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers != null) {
                        int index;
                        int count = m_aEventSinkHelpers.Count;
                        ISSHConnectionEvents_SinkHelper SinkHelper;
                        for (index = 0; index < count; index++) {
                            SinkHelper = ((ISSHConnectionEvents_SinkHelper) (m_aEventSinkHelpers[index]));
                            if (((SinkHelper.m_OnHostKeyDelegate != null) && SinkHelper.m_OnHostKeyDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handlers added here share the one connection point with every other event, so a single
        /// challenge handler keeps it alive after all others are removed.
        /// </summary>
        public event ISSHConnectionEvents_OnLoginChallengeEventHandler OnLoginChallenge {
            /// <SUMMARY>Add of OnLoginChallenge</SUMMARY>
            add {
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    ISSHConnectionEvents_SinkHelper SinkHelper = new ISSHConnectionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(SinkHelper, out SinkHelper.m_dwCookie);
                    SinkHelper.m_OnLoginChallengeDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }

            /// <SUMMARY>Remove of OnLoginChallenge</SUMMARY>
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers != null) {
                        int index;
                        int count = m_aEventSinkHelpers.Count;
                        ISSHConnectionEvents_SinkHelper SinkHelper;
                        for (index = 0; index < count; index++) {
                            SinkHelper = ((ISSHConnectionEvents_SinkHelper) (m_aEventSinkHelpers[index]));
                            if (((SinkHelper.m_OnLoginChallengeDelegate != null) && SinkHelper.m_OnLoginChallengeDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        public event ISSHConnectionEvents_OnUserAuthBannerEventHandler OnUserAuthBanner {
            /// <SUMMARY>Add of OnUserAuthBanner</SUMMARY>
            add {
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    ISSHConnectionEvents_SinkHelper SinkHelper = new ISSHConnectionEvents_SinkHelper();
                    // Each Advise returns a new cookie, and the helper keeps it so the later
                    // Unadvise ends this connection only.
                    m_ConnectionPoint.Advise(SinkHelper, out SinkHelper.m_dwCookie);
                    SinkHelper.m_OnUserAuthBannerDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }

            /// <SUMMARY>Remove of OnUserAuthBanner</SUMMARY>
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers != null) {
                        int index;
                        int count = m_aEventSinkHelpers.Count;
                        ISSHConnectionEvents_SinkHelper SinkHelper;
                        for (index = 0; index < count; index++) {
                            SinkHelper = ((ISSHConnectionEvents_SinkHelper) (m_aEventSinkHelpers[index]));
                            if (((SinkHelper.m_OnUserAuthBannerDelegate != null) && SinkHelper.m_OnUserAuthBannerDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        public event ISSHConnectionEvents_OnPasswordChangeRequestEventHandler OnPasswordChangeRequest {
            /// <SUMMARY>Add of OnPasswordChangeRequest</SUMMARY>
            add {
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    ISSHConnectionEvents_SinkHelper SinkHelper = new ISSHConnectionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(SinkHelper, out SinkHelper.m_dwCookie);
                    SinkHelper.m_OnPasswordChangeRequestDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }

            /// <SUMMARY>Remove of OnPasswordChangeRequest</SUMMARY>
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers != null) {
                        int index;
                        int count = m_aEventSinkHelpers.Count;
                        ISSHConnectionEvents_SinkHelper SinkHelper;
                        // The search starts at index 0, so with duplicates the earliest-added
                        // helper for this delegate is the one removed.
                        for (index = 0; index < count; index++) {
                            SinkHelper = ((ISSHConnectionEvents_SinkHelper) (m_aEventSinkHelpers[index]));
                            if (((SinkHelper.m_OnPasswordChangeRequestDelegate != null) && SinkHelper.m_OnPasswordChangeRequestDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        public event ISSHConnectionEvents_OnAuthenticationEventHandler OnAuthentication {
            /// <SUMMARY>Add of OnAuthentication</SUMMARY>
            add {
                lock (this) {
                    // After a full release Init runs again here and reads the weak reference anew,
                    // so re-subscribing needs the source object still alive.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    ISSHConnectionEvents_SinkHelper SinkHelper = new ISSHConnectionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(SinkHelper, out SinkHelper.m_dwCookie);
                    SinkHelper.m_OnAuthenticationDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }

            /// <SUMMARY>Remove of OnAuthentication</SUMMARY>
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers != null) {
                        int index;
                        int count = m_aEventSinkHelpers.Count;
                        ISSHConnectionEvents_SinkHelper SinkHelper;
                        for (index = 0; index < count; index++) {
                            SinkHelper = ((ISSHConnectionEvents_SinkHelper) (m_aEventSinkHelpers[index]));
                            if (((SinkHelper.m_OnAuthenticationDelegate != null) && SinkHelper.m_OnAuthenticationDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each of the eight events reads and writes only its own slot on the helper, here
        /// m_OnHostKeysDelegate. A block copied for a new event has to use the same slot in add and
        /// remove, or remove never finds the handler.
        /// </summary>
        public event ISSHConnectionEvents_OnHostKeysEventHandler OnHostKeys {
            /// <SUMMARY>Add of OnHostKeys</SUMMARY>
            add {
                lock (this) {
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    ISSHConnectionEvents_SinkHelper SinkHelper = new ISSHConnectionEvents_SinkHelper();
                    m_ConnectionPoint.Advise(SinkHelper, out SinkHelper.m_dwCookie);
                    SinkHelper.m_OnHostKeysDelegate = value;
                    m_aEventSinkHelpers.Add(SinkHelper);
                }
            }

            /// <SUMMARY>Remove of OnHostKeys</SUMMARY>
            remove {
                lock (this) {
                    if (m_aEventSinkHelpers != null) {
                        int index;
                        int count = m_aEventSinkHelpers.Count;
                        ISSHConnectionEvents_SinkHelper SinkHelper;
                        for (index = 0; index < count; index++) {
                            SinkHelper = ((ISSHConnectionEvents_SinkHelper) (m_aEventSinkHelpers[index]));
                            if (((SinkHelper.m_OnHostKeysDelegate != null) && SinkHelper.m_OnHostKeysDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                                if (count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast makes a source without IConnectionPointContainer fail here with
        /// InvalidCastException, not at the first add. Nothing connects until a handler is added.
        /// </summary>
        public ISSHConnectionEvents_EventProvider(object ContainerObject) {
            m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) (ContainerObject)), false);
        }

        /// <summary>
        /// Runs this class's Finalize method for cleanup, then SuppressFinalize so the runtime does
        /// not finalize the object again later.
        /// </summary>
        public void Dispose() {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
