/*
 * Holds IClientData values describing the app and the device; every setter is private, so only
 * this class can assign them.
 */
using Google.Protobuf.Collections;
using UnityEngine;

namespace BelteDex
{
    public class ClientDataDefault : IClientData
    {
        public string Language { get; private set; }
        public RegionEnum Region { get; private set; }
        public string AppName { get; private set; }
        public string Version { get; private set; }
        public string PlatfromId { get; private set; }
        public string DeviceId { get; private set; }
        public MapField<string,string> DeviceInfo { get; private set; }
    }
}
