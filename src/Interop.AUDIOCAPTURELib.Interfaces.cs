/*
 * Declares the COM interop surface for an audio capture control: a dispatch interface for calls, a
 * source interface for events, coclass-backed interfaces for creation, and the event delegate.
 * Calls made through AudioCapture are sent over IDispatch by DispId. SampleBuffer events pass from
 * the control's source interface through the named event provider to handlers of the delegate
 * type.
 */
namespace AUDIOCAPTURELib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only interface: every call goes through IDispatch by DispId, so
    /// each DispId must match the control's type library; method order here does not matter.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("A311D14D-9EE5-4132-885B-BA6BAD10C476"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DAudioCapture
    {
        /// <summary>
        /// DispIds mix decimal and hex. 23 and 0x18 (24) are consecutive, and so are 0x1d (29) and
        /// 30.
        /// </summary>
        [DispId(23)]
        void Stop();
        [DispId(0x18)]
        bool Start();
        [DispId(0x19)]
        void Pause();
        [DispId(0x1a)]
        void Resume();
        /// <summary>
        /// The returned BSTR is converted to a managed string by the marshaler.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x1b)]
        string GetInputPinList();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x1c)]
        string GetDeviceList();
        /// <summary>
        /// The name is passed as a BSTR. The short result is returned unchanged.
        /// </summary>
        [DispId(0x1d)]
        short FindInputPin([MarshalAs(UnmanagedType.BStr)] string strInputPinName);
        [DispId(30)]
        short FindAudioDevice([MarshalAs(UnmanagedType.BStr)] string strDeviceName);
        [DispId(0x1f)]
        short FindWMVProfile([MarshalAs(UnmanagedType.BStr)] string strProfile);
        /// <summary>
        /// The index is a short, the same type that GetAudioDeviceCount returns and
        /// GetAudioDeviceName accepts.
        /// </summary>
        [DispId(0x20)]
        bool RefreshAudioInputPin(short iAudioDeviceIndex);
        [DispId(0x21)]
        void SetWaveWndCaption([MarshalAs(UnmanagedType.BStr)] string strCaption);
        [DispId(0x22)]
        void SetWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight);
        [DispId(0x23)]
        void SetWaveWndStyle(short iStyle);
        [DispId(0x24)]
        void SetWaveWndDivisor(short iIndex);
        [DispId(0x25)]
        void SetWaveWndOffset(short iChannel, short iOffsetValue);
        /// <summary>
        /// OLE_COLOR is carried as a 32-bit unsigned value. ComAliasName only records the type
        /// alias.
        /// </summary>
        [DispId(0x26)]
        void SetWaveWndColor(short iChannel, [ComAliasName("stdole.OLE_COLOR")] uint clrWave);
        [DispId(0x27)]
        void SetWaveWndBgColor([ComAliasName("stdole.OLE_COLOR")] uint clrBgColor);
        /// <summary>
        /// The window handle is passed as a 32-bit int.
        /// </summary>
        [DispId(40)]
        void SetWaveWndOwner(int nOwnerWnd);
        [DispId(0x29)]
        void SetWaveWndPopUp(bool bValue);
        /// <summary>
        /// The handle comes back as a 32-bit int.
        /// </summary>
        [DispId(0x2a)]
        int GetContainerWndHandle();
        [DispId(0x2b)]
        short GetAudioDeviceCount();
        [DispId(0x2c)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAudioDeviceName(short iIndex);
        [DispId(0x2d)]
        short GetAudioInputPinCount();
        [DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAudioInputPinName(short iIndex);
        [DispId(0x2f)]
        short GetWMVProfileCount();
        [DispId(0x30)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetWMVProfileName(short iIndex);
        [DispId(0x31)]
        short GetPlaybackDeviceCount();
        [DispId(50)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPlaybackDeviceName(short iIndex);
        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX value.
        /// </summary>
        [DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    /// Source interface through which the control raises events. The sink is reached by IDispatch,
    /// so DispId 1 must match the control.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("833256F1-7EB6-4FF2-A3F2-4A7313F622AA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DAudioCaptureEvents
    {
        /// <summary>
        /// The buffer arrives as a VARIANT by reference. Its element type is not declared here.
        /// </summary>
        [DispId(1)]
        void SampleBuffer([MarshalAs(UnmanagedType.Struct)] ref object pBuffer);
    }

    /// <summary>
    /// This interface shares the GUID of _DAudioCapture. CoClass lets `new AudioCapture()` create
    /// AudioCaptureClass.
    /// </summary>
    [ComImport, Guid("A311D14D-9EE5-4132-885B-BA6BAD10C476"), CoClass(typeof(AudioCaptureClass))]
    public interface AudioCapture : _DAudioCapture, _DAudioCaptureEvents_Event
    {
    }

    /// <summary>
    /// Managed view of the source interface _DAudioCaptureEvents; the runtime hands attaching and
    /// removing handlers to the event provider named here.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_DAudioCaptureEvents), typeof(_DAudioCaptureEvents_EventProvider))]
    public interface _DAudioCaptureEvents_Event
    {
        /// <summary>
        /// Adding a handler goes through the event provider, which connects to the control's source
        /// interface.
        /// </summary>
        event _DAudioCaptureEvents_SampleBufferEventHandler SampleBuffer;
    }

    /// <summary>
    /// CoClass lets `new WMVProfiles()` create WMVProfilesClass.
    /// </summary>
    [ComImport, Guid("6C909EE7-DB14-46BD-85B2-7EF8F0327509"), CoClass(typeof(WMVProfilesClass))]
    public interface WMVProfiles : IWMVProfiles
    {
    }

    [ComImport, Guid("83D2E15B-6E29-4DFD-A583-881DC326102B"), CoClass(typeof(AudioDevicesClass))]
    public interface AudioDevices : IAudioDevices
    {
    }

    [ComImport, Guid("95D56879-42C7-46B8-9401-E89079DE765A"), CoClass(typeof(AudioInputPinsClass))]
    public interface AudioInputPins : IAudioInputPins
    {
    }

    /// <summary>
    /// The signature mirrors _DAudioCaptureEvents.SampleBuffer, including the by-ref VARIANT, so
    /// events can be forwarded to it.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DAudioCaptureEvents_SampleBufferEventHandler([MarshalAs(UnmanagedType.Struct)] ref object pBuffer);
}
