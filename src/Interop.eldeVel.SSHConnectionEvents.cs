/*
 * Declares the callbacks an SSH connection object makes and turns them into .NET events. The
 * component calls an ISSHConnectionEvents sink. ISSHConnectionEvents_SinkHelper implements that
 * sink and hands each callback to the delegate field of the matching type, passing ref and out
 * arguments through so that what a handler sets goes back to the component.
 * ISSHConnectionEvents_Event lists the callbacks as events. The provider's Finalize undoes the
 * registrations, unadvising each helper by its cookie before releasing the connection point.
 */
namespace eldeVel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The IUnknown twin of _ISSHConnectionEvents: the interface id that the event provider looks
    /// up on the connection point container, and the one its sink helpers implement.
    /// </summary>
    [Guid("75B7A9CA-430E-49E7-A5D3-EA371143DA8C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface ISSHConnectionEvents
    {

        /// <summary>
        /// The interface is IUnknown-only, so the component calls these methods by vtable slot.
        /// Their order must match its own; inserting or moving one makes it call the wrong method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDisconnect();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLogin();

        /// <summary>
        /// bAccept is [In, Out]: it arrives with the component's value, and whatever the handler
        /// leaves in it goes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnHostKey([In, MarshalAs(UnmanagedType.Struct)] object varHostKey, [In, Out] ref bool bAccept);

        /// <summary>
        /// bstrResponse is out only; the component gets the string that the sink assigns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLoginChallenge([In, MarshalAs(UnmanagedType.BStr)] string bstrChallenge, [MarshalAs(UnmanagedType.BStr)] out string bstrResponse);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnUserAuthBanner([In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);

        /// <summary>
        /// Two results go back: the new password as an out string, and bHandled, which arrives with
        /// a value and returns whatever the handler leaves in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnPasswordChangeRequest([In, MarshalAs(UnmanagedType.BStr)] string bstrPrompt, [MarshalAs(UnmanagedType.BStr)] out string bstrNewPassword, [In, Out] ref bool bHandled);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAuthentication([In, MarshalAs(UnmanagedType.BStr)] string bstrMethod);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnHostKeys([In, MarshalAs(UnmanagedType.Struct)] object hostKeys);
    }

    /// <summary>
    /// These delegates repeat each interface method's parameters, ref and out included, so the sink
    /// helper can pass its arguments straight on and the results still reach the component.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISSHConnectionEvents_OnDisconnectEventHandler();

    [ComVisible(false)]
    public delegate void ISSHConnectionEvents_OnLoginEventHandler();

    [ComVisible(false)]
    public delegate void ISSHConnectionEvents_OnHostKeyEventHandler([In, MarshalAs(UnmanagedType.Struct)] object varHostKey, [In, Out] ref bool bAccept);

    [ComVisible(false)]
    public delegate void ISSHConnectionEvents_OnLoginChallengeEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrChallenge, [MarshalAs(UnmanagedType.BStr)] out string bstrResponse);

    [ComVisible(false)]
    public delegate void ISSHConnectionEvents_OnUserAuthBannerEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrMessage);

    [ComVisible(false)]
    public delegate void ISSHConnectionEvents_OnPasswordChangeRequestEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrPrompt, [MarshalAs(UnmanagedType.BStr)] out string bstrNewPassword, [In, Out] ref bool bHandled);

    [ComVisible(false)]
    public delegate void ISSHConnectionEvents_OnAuthenticationEventHandler([In, MarshalAs(UnmanagedType.BStr)] string bstrMethod);

    [ComVisible(false)]
    public delegate void ISSHConnectionEvents_OnHostKeysEventHandler([In, MarshalAs(UnmanagedType.Struct)] object hostKeys);

    /// <summary>
    /// The .NET events of ISSHConnectionEvents. The runtime joins them to the component's
    /// connection point through ISSHConnectionEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(ISSHConnectionEvents), typeof(ISSHConnectionEvents_EventProvider))]
    [ComVisible(false)]
    public interface ISSHConnectionEvents_Event
    {
        event ISSHConnectionEvents_OnDisconnectEventHandler OnDisconnect;

        event ISSHConnectionEvents_OnLoginEventHandler OnLogin;

        event ISSHConnectionEvents_OnHostKeyEventHandler OnHostKey;

        event ISSHConnectionEvents_OnLoginChallengeEventHandler OnLoginChallenge;

        event ISSHConnectionEvents_OnUserAuthBannerEventHandler OnUserAuthBanner;

        event ISSHConnectionEvents_OnPasswordChangeRequestEventHandler OnPasswordChangeRequest;

        event ISSHConnectionEvents_OnAuthenticationEventHandler OnAuthentication;

        event ISSHConnectionEvents_OnHostKeysEventHandler OnHostKeys;
    }

    /// <summary>
    /// The sink that one Advise call registers. The provider sets the cookie and one delegate
    /// field; each call from the component goes on to that delegate when it is set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class ISSHConnectionEvents_SinkHelper : ISSHConnectionEvents
    {
        /// <summary>
        /// The cookie the connection point gave for this sink; Finalize passes it to Unadvise to
        /// end the registration.
        /// </summary>
        public int m_dwCookie;
        public ISSHConnectionEvents_OnDisconnectEventHandler m_OnDisconnectDelegate;
        public ISSHConnectionEvents_OnLoginEventHandler m_OnLoginDelegate;
        public ISSHConnectionEvents_OnHostKeyEventHandler m_OnHostKeyDelegate;
        public ISSHConnectionEvents_OnLoginChallengeEventHandler m_OnLoginChallengeDelegate;
        public ISSHConnectionEvents_OnUserAuthBannerEventHandler m_OnUserAuthBannerDelegate;
        public ISSHConnectionEvents_OnPasswordChangeRequestEventHandler m_OnPasswordChangeRequestDelegate;
        public ISSHConnectionEvents_OnAuthenticationEventHandler m_OnAuthenticationDelegate;
        public ISSHConnectionEvents_OnHostKeysEventHandler m_OnHostKeysDelegate;

        public void OnDisconnect()
        {
            m_OnDisconnectDelegate?.Invoke();
        }

        public void OnLogin()
        {
            m_OnLoginDelegate?.Invoke();
        }

        public void OnHostKey(object varHostKey, ref bool bAccept)
        {
            // ref passes the component's value to the handler and carries the handler's change
            // back; with no handler, bAccept returns as it came in.
            m_OnHostKeyDelegate?.Invoke(varHostKey, ref bAccept);
        }

        /// <summary>
        /// With no delegate set, the out string still has to be given: it is empty.
        /// </summary>
        public void OnLoginChallenge(string bstrChallenge, out string bstrResponse)
        {
            // C# requires the out parameter to be set on every path; when a handler runs, its own
            // assignment replaces this empty string.
            bstrResponse = string.Empty;
            m_OnLoginChallengeDelegate?.Invoke(bstrChallenge, out bstrResponse);
        }

        public void OnUserAuthBanner(string bstrMessage)
        {
            m_OnUserAuthBannerDelegate?.Invoke(bstrMessage);
        }

        public void OnPasswordChangeRequest(string bstrPrompt, out string bstrNewPassword, ref bool bHandled)
        {
            // As in OnLoginChallenge, the out string starts empty so it is set even when no
            // handler runs; bHandled then comes back unchanged.
            bstrNewPassword = string.Empty;
            m_OnPasswordChangeRequestDelegate?.Invoke(bstrPrompt, out bstrNewPassword, ref bHandled);
        }

        public void OnAuthentication(string bstrMethod)
        {
            m_OnAuthenticationDelegate?.Invoke(bstrMethod);
        }

        public void OnHostKeys(object hostKeys)
        {
            m_OnHostKeysDelegate?.Invoke(hostKeys);
        }
    }

    internal sealed partial class ISSHConnectionEvents_EventProvider
    {
        /// <summary>
        /// The cleanup that Dispose runs: unadvises every helper's cookie and releases the
        /// connection point, so that no handler is left registered. Like a finalizer, it lets no
        /// exception out.
        /// </summary>
        public void Finalize()
        {
            // Locking on the provider keeps this cleanup from interleaving with other code that
            // locks on the same object while it reads and clears the fields.
            lock (this)
            {
                try
                {
                    // With no connection point the method only clears the fields, so calling it
                    // again after a first cleanup does nothing more.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (ISSHConnectionEvents_SinkHelper SinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);
                        }
                        // ReleaseComObject drops the runtime callable wrapper's reference to the
                        // connection point; the field is set to null below so the wrapper is not
                        // used again.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Cleared in finally so that even after an exception no later call touches the
                    // released connection point or the old helper list.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
