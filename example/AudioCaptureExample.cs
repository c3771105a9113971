// Drives the audio capture control through the library's interfaces, as a user's program does.
using System;
using System.Globalization;
using System.Threading;
using AUDIOCAPTURELib;
using AUDIOCAPTURELib.Stubs;

static class AudioCaptureExample
{
    static int Main(string[] args)
    {
        // The WAV path, device name and pin name are required. A usage error exits with 2, while a
        // failed lookup or start exits with 1.
        if (args.Length < 3)
        {
            Console.Error.WriteLine("usage: AudioCaptureExample <wav file> <recording device> <input pin> [seconds]");
            return 2;
        }
        // The invariant culture makes "1.5" mean 1.5 seconds in every locale. Without a fourth
        // argument the default is 1 second, and malformed text throws.
        double seconds = args.Length > 3 ? double.Parse(args[3], CultureInfo.InvariantCulture) : 1;

        // The constructor reads the file's fmt byte rate and data chunk, so a missing or truncated
        // file throws here.
        var standIn = new AudioCaptureStandIn(args[0]); // on Windows: new AudioCapture()
        AudioCapture capture = standIn;
        AudioDevices devices = standIn.Devices;         // on Windows: new AudioDevices()
        WMVProfiles profiles = standIn.Profiles;        // on Windows: new WMVProfiles()

        Console.WriteLine("Recording devices: " + capture.GetAudioDeviceCount());
        for (short i = 0; i < capture.GetAudioDeviceCount(); i++)
            Console.WriteLine($"  {i}: {capture.GetAudioDeviceName(i)}");
        Console.WriteLine("Device list:\n" + capture.GetDeviceList());
        Console.WriteLine("Playback devices: " + capture.GetPlaybackDeviceCount());
        for (short i = 0; i < capture.GetPlaybackDeviceCount(); i++)
            Console.WriteLine($"  {i}: {capture.GetPlaybackDeviceName(i)}");
        Console.WriteLine("WMV profiles: " + capture.GetWMVProfileCount());
        for (short i = 0; i < capture.GetWMVProfileCount(); i++)
            Console.WriteLine($"  {i}: {capture.GetWMVProfileName(i)}");
        Console.WriteLine("Recording devices collection:");
        // Enumerating gives names in order, and FindDevice maps each name back to its index, which
        // is the first match if names repeat.
        foreach (string name in devices)
            Console.WriteLine($"  {devices.FindDevice(name)}: {name}");
        Console.WriteLine("WMV profiles collection:");
        foreach (string name in profiles)
            Console.WriteLine($"  {name}: {profiles.FindWMVProfileDesc(profiles.FindWMVProfile(name))}");

        // A name that is not found gives -1, hence the negative check.
        short device = capture.FindAudioDevice(args[1]);
        if (device < 0)
        {
            Console.Error.WriteLine("No recording device named " + args[1]);
            return 1;
        }
        // This call selects the device whose pins the pin calls and InputPins report. Without it
        // the pin list is empty and Start fails.
        capture.RefreshAudioInputPin(device);
        AudioInputPins pins = standIn.InputPins;        // on Windows: new AudioInputPins()
        Console.WriteLine($"Input pins of {capture.GetAudioDeviceName(device)}: {capture.GetAudioInputPinCount()}");
        for (short i = 0; i < capture.GetAudioInputPinCount(); i++)
            Console.WriteLine($"  {i}: {capture.GetAudioInputPinName(i)}");
        Console.WriteLine("Input pin list:\n" + capture.GetInputPinList());
        Console.WriteLine("Input pins collection:");
        foreach (string name in pins)
            Console.WriteLine($"  {pins.FindInputPin(name)}: {name}");
        // Pins are looked up within the selected device only, so "Microphone" is found on device 0
        // but gives -1 on device 1.
        short pin = capture.FindInputPin(args[2]);
        if (pin < 0)
        {
            Console.Error.WriteLine("No input pin named " + args[2]);
            return 1;
        }
        Console.WriteLine($"Input pin {pin}: {capture.GetAudioInputPinName(pin)}");

        capture.SetWaveWndCaption("Audio capture");
        capture.SetWaveWndPos(10, 10, 400, 200);
        capture.SetWaveWndStyle(1);
        capture.SetWaveWndDivisor(2);
        capture.SetWaveWndOffset(0, 0);
        capture.SetWaveWndColor(0, 0x0000FF00);
        capture.SetWaveWndBgColor(0x00000000);
        capture.SetWaveWndOwner(0);
        capture.SetWaveWndPopUp(true);
        Console.WriteLine("Container window handle: " + capture.GetContainerWndHandle());

        int buffers = 0;
        long bytes = 0;
        // The handler runs on the delivery thread while Main sleeps. Stop joins that thread, so
        // buffers and bytes are complete by the time they are printed.
        _DAudioCaptureEvents_SampleBufferEventHandler handler = (ref object buffer) =>
        {
            buffers++;
            bytes += ((byte[])buffer).Length;
        };
        // The handler is added before Start so that no buffer is delivered before anyone is
        // listening.
        capture.SampleBuffer += handler;
        // Start returns false when no device has been selected by RefreshAudioInputPin, or when
        // capture is already running.
        if (!capture.Start())
        {
            Console.Error.WriteLine("Capture did not start");
            return 1;
        }
        // Pause and then Resume straight away leave capture running. In the shown implementation,
        // paused delivery waits on a monitor until Resume wakes it.
        capture.Pause();
        capture.Resume();
        // Each buffer holds a tenth of a second of WAV bytes and one is sent about every 100 ms.
        // With a 176400-byte rate, buffers are 17640 bytes and 1 second gives about 10 of them. A
        // shorter file ends sooner.
        Thread.Sleep(TimeSpan.FromSeconds(seconds));
        capture.Stop();
        capture.SampleBuffer -= handler;
        Console.WriteLine($"Captured {buffers} buffers, {bytes} bytes");
        capture.AboutBox();
        return 0;
    }
}
