using System;
using System.IO;
using System.Xml.Serialization;
using Sp.Agent;
using Sp.Agent.Administrate;

namespace TorraBex.Licensing {
	public static class Licenses {
		/// <summary>
		/// The distributor configuration file, beside the add-in's assembly.
		/// </summary>
		public const string DistributorConfigurationFileName = "TorraBex.Distributor.config";

		public static string DistributorConfigurationPath =>
			Path.Combine(Path.GetDirectoryName(typeof(Licenses).Assembly.Location), DistributorConfigurationFileName);

		/// <summary>
		/// Hands the distributor's settings to the licence agent, runs the caller's check and reports
		/// whether the agent found a valid licence.
		/// </summary>
		public static bool IsSpLicenceValid(Action checkSoftwarePotentialLicencing) {
			Agent.Configure(ReadAgentSettings(DistributorConfigurationPath));
			checkSoftwarePotentialLicencing?.Invoke();
			return Agent.IsLicensed;
		}

		/// <summary>
		/// The add elements of the file's appSettings as agent settings; no file gives no settings.
		/// </summary>
		public static AgentSettings ReadAgentSettings(string path) {
			AgentSettings settings = new AgentSettings();
			if (!File.Exists(path))
				return settings;

			DistributorConfiguration configuration;
			using (FileStream stream = File.OpenRead(path))
				configuration = (DistributorConfiguration)new XmlSerializer(typeof(DistributorConfiguration)).Deserialize(stream);

			if (configuration?.AppSettings?.Adds != null)
				foreach (AddElement add in configuration.AppSettings.Adds)
					settings.Add(add.Key, add.Value);
			return settings;
		}
	}
}
