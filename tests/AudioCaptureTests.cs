/*
 * The tests check the interop library's generated SampleBuffer event provider and its coclass
 * metadata without the native control. The first test creates the provider named by the event
 * interface's ComEventInterface attribute over a small in-memory connection point, adds two
 * handlers, and fires buffers by calling the advised sinks directly. It checks handler order,
 * replacement of the by-ref buffer and which cookie Unadvise receives. The second test checks each
 * of the four coclass interfaces' CoClass attribute, GUID and inheritance, and that every class
 * method keeps the DispId of the interface method it implements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using AUDIOCAPTURELib;
using Xunit;

public class AudioCaptureTests
{
    // The smallest connection point the provider needs: it keeps advised sinks by cookie and fires them in order.
    class ConnectionPoint : IConnectionPointContainer, IConnectionPoint
    {
        public readonly SortedDictionary<int, object> Sinks = new SortedDictionary<int, object>();
        public readonly List<int> Unadvised = new List<int>();
        int nextCookie = 100;

        public object Fire(object buffer)
        {
            // Firing works on a copy of the sinks, because a SortedDictionary throws if it is
            // changed while being enumerated.
            foreach (var sink in Sinks.Values.ToList())
                ((_DAudioCaptureEvents)sink).SampleBuffer(ref buffer);
            return buffer;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            Assert.Equal(typeof(_DAudioCaptureEvents).GUID, riid);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = nextCookie++;
            Sinks.Add(pdwCookie, pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            Unadvised.Add(dwCookie);
            Sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }

    [Fact]
    public void SampleBufferReachesHandlersThroughTheEventProvider()
    {
        var container = new ConnectionPoint();
        var attribute = typeof(_DAudioCaptureEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        // The provider's constructor takes the container, and each handler added is advised as its
        // own sink.
        var events = (_DAudioCaptureEvents_Event)Activator.CreateInstance(attribute.EventProvider, container);
        var seen = new List<string>();
        _DAudioCaptureEvents_SampleBufferEventHandler first = (ref object b) => { seen.Add("first " + b); b = "replaced"; };
        _DAudioCaptureEvents_SampleBufferEventHandler second = (ref object b) => seen.Add("second " + b);
        events.SampleBuffer += first;
        events.SampleBuffer += second;

        // The first handler sees "buffer 1" and replaces it, the second sees "replaced", and Fire
        // returns that value.
        Assert.Equal("replaced", container.Fire("buffer 1"));
        Assert.Equal(new[] { "first buffer 1", "second replaced" }, seen);

        events.SampleBuffer -= first;
        Assert.Equal(new[] { 100 }, container.Unadvised);
        // Removing a handler that was never added unadvises nothing, so the list still holds only
        // 100.
        events.SampleBuffer -= (ref object b) => { };
        Assert.Equal(new[] { 100 }, container.Unadvised);
        seen.Clear();
        container.Fire("buffer 2");
        // Only the second handler, cookie 101, is still advised.
        Assert.Equal(new[] { "second buffer 2" }, seen);
    }

    [Fact]
    public void ClassMembersKeepTheDispIdsOfTheirInterfaces()
    {
        var cases = new[]
        {
            (coClass: typeof(AudioCapture), cls: typeof(AudioCaptureClass), iface: typeof(_DAudioCapture)),
            (coClass: typeof(WMVProfiles), cls: typeof(WMVProfilesClass), iface: typeof(IWMVProfiles)),
            (coClass: typeof(AudioDevices), cls: typeof(AudioDevicesClass), iface: typeof(IAudioDevices)),
            (coClass: typeof(AudioInputPins), cls: typeof(AudioInputPinsClass), iface: typeof(IAudioInputPins)),
        };
        foreach (var c in cases)
        {
            Assert.Equal(c.cls, c.coClass.GetCustomAttribute<CoClassAttribute>().CoClass);
            Assert.Equal(c.iface.GUID, c.coClass.GUID);
            Assert.Contains(c.iface, c.coClass.GetInterfaces());
            // The map pairs each interface method with the class method implementing it at the
            // same index, and the assertion message names that method when the DispIds differ.
            var map = c.cls.GetInterfaceMap(c.iface);
            for (int i = 0; i < map.InterfaceMethods.Length; i++)
                Assert.True(map.InterfaceMethods[i].GetCustomAttribute<DispIdAttribute>().Value == map.TargetMethods[i].GetCustomAttribute<DispIdAttribute>().Value,
                    c.cls.Name + "." + map.TargetMethods[i].Name);
        }
    }
}
