/*
 * Declares the COM interop types that let managed code drive an audio capture ActiveX control and
 * handle its SampleBuffer event. AudioCaptureClass exposes the control's methods as extern members
 * that the runtime dispatches to the COM object by DispId. Its event is served by
 * _DAudioCaptureEvents_EventProvider. When the first handler is added, the provider finds the
 * control's connection point for the event interface and then advises one
 * _DAudioCaptureEvents_SinkHelper per handler. The control calls SampleBuffer on a sink, which
 * forwards the buffer to its handler, and removing a handler unadvises its sink with the cookie
 * saved when it was advised. The profile, device and input pin collections each pair an IDispatch
 * interface with a creatable class.
 */
namespace AUDIOCAPTURELib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Sink object that the provider hands to the connection point, so the control calls
    /// SampleBuffer on it through _DAudioCaptureEvents. FHidden keeps the type out of type-library
    /// browsers. Each sink carries one handler and one cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DAudioCaptureEvents_SinkHelper : _DAudioCaptureEvents {
        
        /// <summary>
        /// Handler this sink forwards to. The provider sets it only after Advise returns, so a
        /// callback that arrives in between finds it null.
        /// </summary>
        public _DAudioCaptureEvents_SampleBufferEventHandler m_SampleBufferDelegate;
        
        /// <summary>
        /// Token that Advise returned for this sink, which the provider passes to Unadvise to
        /// disconnect exactly this sink. It stays zero until the add accessor stores it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Invoked by the event source for each buffer. The buffer goes to the handler by
        /// reference, so an object the handler assigns to it flows back to this method's caller.
        /// With no handler set, the call does nothing.
        /// </summary>
        public void SampleBuffer(ref object pBuffer) {
            if ((this.m_SampleBufferDelegate != null)) {
                this.m_SampleBufferDelegate(ref pBuffer);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, namely the provider's add accessor, creates
        /// sinks. Both fields start empty and are filled in after Advise.
        /// </summary>
        internal _DAudioCaptureEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_SampleBufferDelegate = null;
        }
    }
    
    /// <summary>
    /// The runtime creates this provider, from the ComEventInterface attribute of
    /// _DAudioCaptureEvents_Event, the first time a handler is attached to the control. Each handler
    /// gets its own sink, advised on the control's connection point for _DAudioCaptureEvents.
    /// </summary>
    internal sealed class _DAudioCaptureEvents_EventProvider : _DAudioCaptureEvents_Event {
        
        /// <summary>
        /// The control object viewed as a connection point container; it supplies the connection
        /// point on the first add.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Connection point for _DAudioCaptureEvents. It stays null until the first handler is
        /// added, and it serves as the flag for that one-time setup.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Holds one entry per attached handler, in the order added. It is null until the first
        /// add, which is why remove checks it before scanning.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The cast queries the control for IConnectionPointContainer. If the object lacks that
        /// interface, it throws InvalidCastException here, before any handler is attached.
        /// </summary>
        public _DAudioCaptureEvents_EventProvider(object pointContainer) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pointContainer));
        }
        
        public event _DAudioCaptureEvents_SampleBufferEventHandler SampleBuffer {
            add {
                // Locking on the provider serializes add and remove, so the lazy lookup runs once
                // and the list cannot change during a remove scan.
                lock (this) {
                    if ((this.m_ConnectionPoint == null)) {
                        // The lookup key is the GUID of the same interface the sink implements, so
                        // the connection point it returns accepts the sink in Advise.
                        Guid iid = typeof(_DAudioCaptureEvents).GUID;
                        this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
                        this.m_aEventSinkHelpers = new System.Collections.ArrayList();
                    }
                    // Each add makes a fresh sink, even for a handler that is already attached.
                    // Adding the same handler twice yields two sinks, two cookies and two calls
                    // per event.
                    _DAudioCaptureEvents_SinkHelper sink = new _DAudioCaptureEvents_SinkHelper();
                    int cookie;
                    // Advise connects the sink before its delegate is set; the null check in the
                    // sink's SampleBuffer covers a callback in that gap. If Advise throws, the
                    // sink is never added to the list.
                    this.m_ConnectionPoint.Advise(sink, out cookie);
                    sink.m_dwCookie = cookie;
                    sink.m_SampleBufferDelegate = value;
                    this.m_aEventSinkHelpers.Add(sink);
                }
            }
            remove {
                lock (this) {
                    // Removing a handler when none was ever added returns here without touching
                    // the connection point.
                    if ((this.m_aEventSinkHelpers == null)) {
                        return;
                    }
                    // Linear scan for the first sink whose handler equals the one given. Delegate
                    // equality compares target and method, so a separately created delegate for
                    // the same method still matches. Example: if handler h was added twice, one
                    // remove unadvises only the first sink, and h still runs once per event. A
                    // handler that is not found leaves everything unchanged.
                    for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i++) {
                        _DAudioCaptureEvents_SinkHelper sink = ((_DAudioCaptureEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((sink.m_SampleBufferDelegate != null) && sink.m_SampleBufferDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise with the stored cookie stops the control from calling this
                            // sink. The connection point and the list stay in place for later
                            // adds, even when the list becomes empty.
                            this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // Returning at once means a single remove detaches at most one
                            // matching sink.
                            return;
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// ClassInterface None means callers reach the object only through the interfaces it lists.
    /// </summary>
    [ComImport()]
    [Guid("25B6AD70-DD2A-4DCE-ACF4-8D837AB2A939")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("AUDIOCAPTURELib._DAudioCaptureEvents\0\0")]
    public class AudioCaptureClass : _DAudioCapture, AudioCapture, _DAudioCaptureEvents_Event {
        /// <summary>
        /// Each member here is extern with InternalCall, so the body lives in the COM object. The
        /// runtime routes each call by its DispId, and the DispId, not the member order, selects
        /// the native member. DispIds run without gaps from 23 for Stop to 50, plus -552 for
        /// AboutBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void Stop();
        
        /// <summary>
        /// Start is the only command among Stop, Start, Pause and Resume that returns a value, a
        /// bool from the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern bool Start();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void Pause();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void Resume();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetInputPinList();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeviceList();
        
        /// <summary>
        /// The Find methods take a name and return a short. The same short type carries the counts
        /// and indexes used below, so no value above 32767 can pass through them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern short FindAudioDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
        
        /// <summary>
        /// Takes the device index as a short, the same type FindAudioDevice returns, so a found
        /// index can be passed straight in.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern bool RefreshAudioInputPin(short iAudioDeviceIndex);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern void SetWaveWndCaption([MarshalAs(UnmanagedType.BStr)] string strCaption);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern void SetWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void SetWaveWndStyle(short iStyle);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void SetWaveWndDivisor(short iIndex);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern void SetWaveWndOffset(short iChannel, short iOffsetValue);
        
        /// <summary>
        /// clrWave is an OLE_COLOR carried in a uint. In plain RGB form the low byte is red, then
        /// green, then blue, so 0x0000FF00 is green and 0x00FF0000 is blue; a high byte of 0x80
        /// selects a system color instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern void SetWaveWndColor(short iChannel, [ComAliasName("stdole.OLE_COLOR")] uint clrWave);
        
        /// <summary>
        /// Uses the same OLE_COLOR encoding as SetWaveWndColor, with no channel argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern void SetWaveWndBgColor([ComAliasName("stdole.OLE_COLOR")] uint clrBgColor);
        
        /// <summary>
        /// The owner window here and the handle from GetContainerWndHandle both travel as 32-bit
        /// ints rather than IntPtr.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern void SetWaveWndOwner(int nOwnerWnd);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern void SetWaveWndPopUp(bool bValue);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern int GetContainerWndHandle();
        
        /// <summary>
        /// Count and name-by-index come in pairs for devices, input pins, profiles and playback
        /// devices, all with short values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern short GetAudioDeviceCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioDeviceName(short iIndex);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern short GetAudioInputPinCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAudioInputPinName(short iIndex);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern short GetWMVProfileCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWMVProfileName(short iIndex);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        public virtual extern short GetPlaybackDeviceCount();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPlaybackDeviceName(short iIndex);
        
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX, which containers call to show a control's
        /// about dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Declared extern with no accessors. Attaching or detaching a handler is routed to
        /// _DAudioCaptureEvents_EventProvider, which keeps one sink per handler.
        /// </summary>
        public virtual extern event _DAudioCaptureEvents_SampleBufferEventHandler SampleBuffer;
    }

    /// <summary>
    /// Explicit values pin each member to a fixed number, for example AUDIO_MP3 is 2, so reordering
    /// the members does not change them.
    /// </summary>
    public enum AudioEnum {
        AUDIO_WAV = 0,
        AUDIO_WMA = 1,
        AUDIO_MP3 = 2,
    }
    
    /// <summary>
    /// IDispatch-only interface: each call goes through Invoke with the member's DispId, so these
    /// DispIds must stay unchanged to reach the right native member.
    /// </summary>
    [ComImport()]
    [Guid("6C909EE7-DB14-46BD-85B2-7EF8F0327509")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWMVProfiles : System.Collections.IEnumerable {
        
        /// <summary>
        /// The three profile lookups use DispIds 2, 3 and 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
        
        /// <summary>
        /// FindWMVProfileDesc and FindWMVProfileName take the same short index, so one index yields
        /// both the description and the name of a profile.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindWMVProfileDesc(short index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindWMVProfileName(short index);
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler turns the native
        /// IEnumVARIANT into an IEnumerator, which lets foreach work on the collection.
        /// FRestricted hides the member from scripting clients.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// The members repeat the interface DispIds and must stay in step with IWMVProfiles.
    /// </summary>
    [ComImport()]
    [Guid("26962A81-708E-4BE8-9A67-D2F835C3FF59")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class WMVProfilesClass : IWMVProfiles, WMVProfiles, System.Collections.IEnumerable {
        /// <summary>
        /// Calls on the class reach the same native members as IWMVProfiles, matched by the shared
        /// DispIds 2, 3, 4 and -4.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindWMVProfileDesc(short index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindWMVProfileName(short index);
        
        /// <summary>
        /// Uses the same enumerator marshaling as the interface member, so the native enumerator
        /// arrives wrapped as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Device collection with one lookup fewer than IWMVProfiles: name to short at DispId 2, short
    /// to name at DispId 3, and the enumerator at -4.
    /// </summary>
    [ComImport()]
    [Guid("83D2E15B-6E29-4DFD-A583-881DC326102B")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAudioDevices : System.Collections.IEnumerable {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindDeviceName(short index);
        
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator, so a call through this interface
        /// reaches DispId -4.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Creatable device collection class. Its DispIds must match IAudioDevices for calls through
    /// either type to reach the same native member.
    /// </summary>
    [ComImport()]
    [Guid("4CAF73D2-A129-45D4-8776-391061ABEF72")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AudioDevicesClass : IAudioDevices, AudioDevices, System.Collections.IEnumerable {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern short FindDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindDeviceName(short index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Creatable input pin collection. It implements IAudioInputPins, which is declared after it;
    /// C# does not depend on declaration order.
    /// </summary>
    [ComImport()]
    [Guid("D2581909-B74F-4985-8D24-02AEBA20263E")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class AudioInputPinsClass : IAudioInputPins, AudioInputPins, System.Collections.IEnumerable {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindInputPinName(short index);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Same pairing as IAudioDevices: name to short at DispId 2, short to name at DispId 3, and the
    /// enumerator at -4.
    /// </summary>
    [ComImport()]
    [Guid("95D56879-42C7-46B8-9401-E89079DE765A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAudioInputPins : System.Collections.IEnumerable {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindInputPinName(short index);
        
        /// <summary>
        /// As in the other collections, foreach over this interface calls this member rather than
        /// the inherited IEnumerable one.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }
}
