// Stand-in for the native control's IAudioDevices, IAudioInputPins and IWMVProfiles collections,
// which need Windows COM and sound hardware: a list of names (and, for profiles, descriptions).
namespace AUDIOCAPTURELib.Stubs
{
    using System.Collections;

    public sealed class AudioCollectionStandIn : AudioDevices, AudioInputPins, WMVProfiles
    {
        public readonly string[] Names;
        readonly string[] descriptions;

        public AudioCollectionStandIn(string[] names, string[] descriptions = null)
        {
            Names = names;
            this.descriptions = descriptions;
        }

        public short FindDevice(string strDeviceName) => (short)System.Array.IndexOf(Names, strDeviceName);
        public string FindDeviceName(short index) => Names[index];
        public short FindInputPin(string strInputPinName) => FindDevice(strInputPinName);
        public string FindInputPinName(short index) => Names[index];
        public short FindWMVProfile(string strProfile) => FindDevice(strProfile);
        public string FindWMVProfileName(short index) => Names[index];
        public string FindWMVProfileDesc(short index) => descriptions[index];
        public IEnumerator GetEnumerator() => Names.GetEnumerator();
    }
}
