using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TorraBex.Revit.FramingExtensions4D.Classes.DataClasses;

namespace TorraBex.Revit.FramingExtensions4D.Classes.Services.Search
{
    /// <summary>
    /// Reads frame data kept in the elements' extensible storage: a stud holds its frame host's UniqueId,
    /// the host holds its whole frame as XML.
    /// </summary>
    public static class ExtractFrameRelatedDataFromElement
    {
        public static readonly Guid FrameDataSchemaGuid = new Guid("6b1f3c52-8d0e-4a57-9f21-3c4e5a7d9b10");
        public const string FrameHostUidField = "FrameHostUid";
        public const string TotalFrameField = "TotalFrame";

        /// <summary>
        /// The frame of the host the stud belongs to, or null. Frames already read may be kept in the
        /// cache, keyed by the host's UniqueId (the cache may be null).
        /// </summary>
        public static TotalFrame GetFrameFromStud(Element stud, Dictionary<string, TotalFrame> framesByHostUid)
        {
            Schema schema = Schema.Lookup(FrameDataSchemaGuid);
            string hostUid = ReadField(stud, schema, FrameHostUidField);
            if (string.IsNullOrEmpty(hostUid))
                return null;

            if (framesByHostUid != null && framesByHostUid.TryGetValue(hostUid, out TotalFrame known))
                return known;

            string xml = ReadField(stud.Document.GetElement(hostUid), schema, TotalFrameField);
            if (string.IsNullOrEmpty(xml))
                return null;

            TotalFrame frame;
            using (var reader = new StringReader(xml))
                frame = (TotalFrame)new XmlSerializer(typeof(TotalFrame)).Deserialize(reader);

            if (framesByHostUid != null)
                framesByHostUid[hostUid] = frame;
            return frame;
        }

        private static string ReadField(Element element, Schema schema, string field)
        {
            if (element == null || schema == null)
                return null;

            Entity entity = element.GetEntity(schema);
            return entity.IsValid() ? entity.Get<string>(field) : null;
        }
    }
}
