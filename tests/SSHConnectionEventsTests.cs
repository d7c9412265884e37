/*
 * Tests ISSHConnectionEvents_EventProvider against a fake connection point container that records
 * each advised sink under its cookie. Adding a handler advises a sink; the test then calls the
 * sink's methods as the component would and checks that the handlers receive the arguments and
 * that ref and out values come back. Removing handlers and Dispose must unadvise the matching
 * cookies, and adding a handler after Dispose must advise again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using eldeVel;
using Xunit;

public class SSHConnectionEventsTests
{
    /// <summary>
    /// A connection point container with one connection point, which answers only the interface
    /// id of ISSHConnectionEvents and keeps the advised sinks by cookie.
    /// </summary>
    class Container : IConnectionPointContainer, IConnectionPoint
    {
        /// <summary>
        /// Sorted by cookie, so that Keys can be compared with an array in order.
        /// </summary>
        public readonly SortedDictionary<int, ISSHConnectionEvents> Sinks = new SortedDictionary<int, ISSHConnectionEvents>();
        /// <summary>
        /// Cookies start at 1 and are never reused, which is why an advise after Dispose gets 2.
        /// </summary>
        int lastCookie;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(ISSHConnectionEvents).GUID)
                throw new COMException("no such connection point", unchecked((int)0x80040200));
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            // The cast throws when a sink does not implement ISSHConnectionEvents.
            Sinks.Add(pdwCookie, (ISSHConnectionEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            // Unadvising a cookie that is not advised throws, so a second unadvise of the same
            // sink would make the test fail.
            if (!Sinks.Remove(dwCookie))
                throw new COMException("not advised", unchecked((int)0x80040200));
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }

    [Fact]
    public void HandlersAreAdvisedCalledAndUnadvised()
    {
        var container = new Container();
        var provider = new ISSHConnectionEvents_EventProvider(container);
        ISSHConnectionEvents_Event events = provider;
        object seenKey = null;
        ISSHConnectionEvents_OnHostKeyEventHandler onHostKey = (object key, ref bool accept) => { seenKey = key; accept = false; };
        ISSHConnectionEvents_OnLoginChallengeEventHandler onChallenge = (string challenge, out string response) => response = "answer to " + challenge;
        events.OnHostKey += onHostKey;
        events.OnLoginChallenge += onChallenge;
        // Each event gets its own sink: OnHostKey is advised as cookie 1 and OnLoginChallenge as
        // cookie 2.
        Assert.Equal(new[] { 1, 2 }, container.Sinks.Keys);

        bool accepted = true;
        // The handler sets accept to false, and the ref brings that back to the caller.
        container.Sinks[1].OnHostKey("key", ref accepted);
        container.Sinks[2].OnLoginChallenge("who?", out string answer);
        Assert.Equal("key", seenKey);
        Assert.False(accepted);
        Assert.Equal("answer to who?", answer);
        // A sink passes on only its own event; an out string it has no handler for comes back empty.
        container.Sinks[1].OnLoginChallenge("who?", out answer);
        Assert.Equal("", answer);

        // Removing the event's only handler unadvises its sink, cookie 1; Dispose then unadvises
        // the rest.
        events.OnHostKey -= onHostKey;
        Assert.Equal(new[] { 2 }, container.Sinks.Keys);
        provider.Dispose();
        Assert.Empty(container.Sinks);
    }

    [Fact]
    public void RemovingAnUnknownHandlerChangesNothingAndAnAddAfterDisposeAdvisesAgain()
    {
        var container = new Container();
        var provider = new ISSHConnectionEvents_EventProvider(container);
        ISSHConnectionEvents_OnLoginEventHandler onLogin = () => { };
        provider.OnLogin += onLogin;
        // Removing from an event that has no handlers, and removing a new lambda that is not the
        // added delegate, throw nothing and leave cookie 1 advised.
        provider.OnDisconnect -= () => { };
        provider.OnLogin -= () => { };
        Assert.Equal(new[] { 1 }, container.Sinks.Keys);

        provider.Dispose();
        // After Dispose, adding a handler advises a new sink, cookie 2.
        provider.OnLogin += onLogin;
        Assert.Equal(new[] { 2 }, container.Sinks.Keys);
    }
}
