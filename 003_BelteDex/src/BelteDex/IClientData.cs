/*
 * Client locale, app identity, platform label, device ID and device details passed into Settings.
 */
using Google.Protobuf.Collections;

namespace BelteDex {
	public interface IClientData {
		string Language { get;}
		RegionEnum Region { get;}
		string AppName { get; }
		string Version { get; }
		string PlatfromId { get; }
		string DeviceId { get; }
		MapField<string, string> DeviceInfo { get;}
	}
}
