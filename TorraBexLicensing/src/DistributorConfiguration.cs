/*
 * Maps, for XmlSerializer, a "configuration" XML root whose "appSettings" element holds repeated
 * "add" entries carrying key and value attributes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TorraBex.Licensing {
	[XmlRoot("configuration")]
	public class DistributorConfiguration {
		[XmlElement("appSettings")]
		public AppSettings AppSettings { get; set; }
	}

	public class AppSettings {
		/// <summary>
		/// Each "add" child element becomes one list item.
		/// </summary>
		[XmlElement("add")]
		public List<AddElement> Adds { get; set; }
	}

	public class AddElement {
		[XmlAttribute("key")]
		public string Key { get; set; }

		[XmlAttribute("value")]
		public string Value { get; set; }
	}
}
