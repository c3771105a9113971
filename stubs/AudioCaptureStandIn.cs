// Stand-in for the native ActiveX audio capture control, which needs Windows COM and sound hardware.
// It plays a machine with fixed recording devices, input pins, playback devices and WMV profiles,
// captures the sample data of a WAV file, and has no waveform window. SampleBuffer handlers go
// through the library's own event provider, with this object as the connection point.
namespace AUDIOCAPTURELib.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    public sealed class AudioCaptureStandIn : AudioCapture, IConnectionPointContainer, IConnectionPoint
    {
        public readonly AudioCollectionStandIn Devices = new AudioCollectionStandIn(new[] {
            "Microphone (USB Audio Device)", "Line In (High Definition Audio Device)", "Stereo Mix (High Definition Audio Device)" });
        readonly AudioCollectionStandIn[] pins = {
            new AudioCollectionStandIn(new[] { "Microphone" }),
            new AudioCollectionStandIn(new[] { "Line In", "CD Audio", "Aux" }),
            new AudioCollectionStandIn(new[] { "Stereo Mix", "Wave Out Mix" }) };
        readonly AudioCollectionStandIn noPins = new AudioCollectionStandIn(new string[0]);
        readonly AudioCollectionStandIn playbackDevices = new AudioCollectionStandIn(new[] {
            "Speakers (High Definition Audio Device)", "Headphones (USB Audio Device)" });
        public readonly AudioCollectionStandIn Profiles = new AudioCollectionStandIn(
            new[] { "Voice (mono, 16 Kbps)", "Music (stereo, 64 Kbps)", "Music (stereo, 128 Kbps)" },
            new[] { "Speech, 16 kHz mono", "FM radio quality, 44.1 kHz stereo", "CD quality, 44.1 kHz stereo" });

        readonly byte[] samples;
        readonly int byteRate;
        short device = -1;
        readonly object gate = new object();
        bool running, paused;
        Thread delivery;
        readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        int lastCookie;
        _DAudioCaptureEvents_Event provider;

        public AudioCaptureStandIn(string wavPath)
        {
            using (var reader = new BinaryReader(File.OpenRead(wavPath)))
            {
                reader.ReadBytes(12); // "RIFF", size, "WAVE"
                while (samples == null)
                {
                    string id = new string(reader.ReadChars(4));
                    byte[] chunk = reader.ReadBytes(reader.ReadInt32());
                    if (id == "fmt ") byteRate = BitConverter.ToInt32(chunk, 8);
                    else if (id == "data") samples = chunk;
                }
            }
        }

        public AudioCollectionStandIn InputPins => device < 0 ? noPins : pins[device];

        public short GetAudioDeviceCount() => (short)Devices.Names.Length;
        public string GetAudioDeviceName(short iIndex) => Devices.FindDeviceName(iIndex);
        public short FindAudioDevice(string strDeviceName) => Devices.FindDevice(strDeviceName);
        public string GetDeviceList() => string.Join("\n", Devices.Names);
        public short GetAudioInputPinCount() => (short)InputPins.Names.Length;
        public string GetAudioInputPinName(short iIndex) => InputPins.FindInputPinName(iIndex);
        public short FindInputPin(string strInputPinName) => InputPins.FindInputPin(strInputPinName);
        public string GetInputPinList() => string.Join("\n", InputPins.Names);
        public short GetPlaybackDeviceCount() => (short)playbackDevices.Names.Length;
        public string GetPlaybackDeviceName(short iIndex) => playbackDevices.FindDeviceName(iIndex);
        public short GetWMVProfileCount() => (short)Profiles.Names.Length;
        public string GetWMVProfileName(short iIndex) => Profiles.FindWMVProfileName(iIndex);
        public short FindWMVProfile(string strProfile) => Profiles.FindWMVProfile(strProfile);

        public bool RefreshAudioInputPin(short iAudioDeviceIndex)
        {
            if (iAudioDeviceIndex < 0 || iAudioDeviceIndex >= pins.Length) return false;
            device = iAudioDeviceIndex;
            return true;
        }

        public bool Start()
        {
            lock (gate)
            {
                if (device < 0 || running) return false;
                running = true;
                paused = false;
            }
            delivery = new Thread(Deliver) { IsBackground = true };
            delivery.Start();
            return true;
        }

        void Deliver()
        {
            int size = Math.Max(1, byteRate / 10);
            for (int offset = 0; offset < samples.Length; offset += size)
            {
                lock (gate)
                {
                    while (running && paused) Monitor.Wait(gate);
                    if (!running) return;
                }
                byte[] data = new byte[Math.Min(size, samples.Length - offset)];
                Buffer.BlockCopy(samples, offset, data, 0, data.Length);
                object buffer = data;
                object[] advised;
                lock (sinks) advised = sinks.Values.ToArray();
                foreach (_DAudioCaptureEvents sink in advised) sink.SampleBuffer(ref buffer);
                Thread.Sleep(100);
            }
            lock (gate) running = false;
        }

        public void Pause() { lock (gate) paused = true; }

        public void Resume() { lock (gate) { paused = false; Monitor.PulseAll(gate); } }

        public void Stop()
        {
            lock (gate) { running = false; Monitor.PulseAll(gate); }
            delivery?.Join();
        }

        public void SetWaveWndCaption(string strCaption) => Console.WriteLine("wave window caption: " + strCaption);
        public void SetWaveWndPos(int iLeft, int iTop, int iWidth, int iHeight) => Console.WriteLine($"wave window position: {iLeft},{iTop} {iWidth}x{iHeight}");
        public void SetWaveWndStyle(short iStyle) => Console.WriteLine("wave window style: " + iStyle);
        public void SetWaveWndDivisor(short iIndex) => Console.WriteLine("wave window divisor: " + iIndex);
        public void SetWaveWndOffset(short iChannel, short iOffsetValue) => Console.WriteLine($"wave window offset of channel {iChannel}: {iOffsetValue}");
        public void SetWaveWndColor(short iChannel, uint clrWave) => Console.WriteLine($"wave window colour of channel {iChannel}: 0x{clrWave:X6}");
        public void SetWaveWndBgColor(uint clrBgColor) => Console.WriteLine($"wave window background colour: 0x{clrBgColor:X6}");
        public void SetWaveWndOwner(int nOwnerWnd) => Console.WriteLine("wave window owner: " + nOwnerWnd);
        public void SetWaveWndPopUp(bool bValue) => Console.WriteLine("wave window pop-up: " + bValue);
        public int GetContainerWndHandle() => 0;
        public void AboutBox() => Console.WriteLine("about box: audio capture control stand-in");

        public event _DAudioCaptureEvents_SampleBufferEventHandler SampleBuffer
        {
            add { Events.SampleBuffer += value; }
            remove { Events.SampleBuffer -= value; }
        }

        _DAudioCaptureEvents_Event Events
        {
            get
            {
                lock (sinks)
                    return provider ?? (provider = (_DAudioCaptureEvents_Event)Activator.CreateInstance(
                        typeof(_DAudioCaptureEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, this));
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DAudioCaptureEvents).GUID) throw new COMException("no connection point", unchecked((int)0x80040200));
            ppCP = this;
        }

        /// <summary>
        /// This stub stores any object as a sink without checking that it implements
        /// _DAudioCaptureEvents, whereas a COM connection point refuses such a sink in Advise. Here
        /// a wrong sink fails only when a buffer is fired at it, with an invalid cast.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks) sinks.Add(pdwCookie = ++lastCookie, pUnkSink);
        }

        /// <summary>
        /// An unknown cookie is silently ignored in this stub, whereas a COM connection point
        /// reports an error from Unadvise.
        /// </summary>
        public void Unadvise(int dwCookie)
        {
            lock (sinks) sinks.Remove(dwCookie);
        }

        /// <summary>
        /// These four members throw in this stub. Per the COM contract, a connection point instead
        /// returns its interface IID, returns its container and enumerates its connections, and a
        /// container enumerates its points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }
}
