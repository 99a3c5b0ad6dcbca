/*
 * Disposable setup contract taking a server URL, log level, client data and region options.
 */
using System;
using System.Collections.Generic;

namespace BelteDex {
	public interface IConfiguration : IDisposable {
		void Apply(string url,
			int logLevel = 0,
			IClientData clientData = null,
			HashSet<RegionEnum> supportedRegions = null,
			RegionEnum defaultRegion = RegionEnum.N);
	}
}
