/*
 * Converts an AnalyticBehaviorCollection to and from the XML document shaped by DLAnalyticConfig.
 * SerializeToXml keeps only ObjectInRegion behaviors, maps each to an ObjectInRegion whose points
 * become vertex elements, and writes indented XML. DeserializeFromXml parses with XMLUtil and runs
 * the reverse mapping. Object types travel as strings through the one shared static table, and any
 * failure in either direction is logged and rethrown as an XmlException with the original as inner
 * exception.
 */
using Dranetia.Phoenix.Common;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Model;
using Dranetia.Phoenix.Shared.Analytics.Serialization.Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;

namespace Dranetia.Phoenix.Shared.Analytics.Serialization
{
    public class DLAnalyticSerializer
    {
        /// <summary>
        /// Both directions use this table: a forward lookup when writing and a reverse lookup by
        /// value when reading. It holds only Pedestrian, so any other object type cannot be
        /// serialized; a new type needs an entry here with a distinct string.
        /// </summary>
        private static readonly Dictionary<AnalyticObjectType, string> _analyticObjectTypeMappings = new Dictionary<AnalyticObjectType, string>
        {
            { AnalyticObjectType.Pedestrian, "Pedestrian" }            
        };

        public string SerializeToXml(AnalyticBehaviorCollection analyticBehaviors)
        {
            try
            {
                // Version is fixed at "0.1". DetectionSizeHint is null when XResolution is null,
                // and XmlSerializer then leaves the attribute out; a resolution of 640 is written
                // as "640". Null Items leave ObjectInRegionItems null, so no ObjectInRegion
                // elements are written.
                DLAnalyticConfig analyticConfig = new DLAnalyticConfig
                    {
                        Version = "0.1",
                        XSize = analyticBehaviors.DesignerXResolution,
                        YSize = analyticBehaviors.DesignerYResolution,
                        DetectionSizeHint = analyticBehaviors.XResolution?.ToString(),
                        ObjectInRegionItems = analyticBehaviors.Items?.Where(ab => ab.BehaviorType == AnalyticBehaviorType.ObjectInRegion)
                                                                      .Select(ab => ToObjectInRegion(ab)).ToList()
                    };

                return ToXml(analyticConfig);
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);

                // Mapping errors, such as the KeyNotFoundException for an unmapped object type,
                // reach callers only as this exception's inner exception.
                throw new XmlException("Error serializing the object to xml.", ex);
            }
        }

        public AnalyticBehaviorCollection DeserializeFromXml(string xml)
        {
            try
            {
                DLAnalyticConfig analyticConfig = XMLUtil.DeserializeObjectUsingXmlSerializer<DLAnalyticConfig>(xml);

                return ToAnalyticBehaviors(analyticConfig);
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);

                throw new XmlException("Error deserializing the xml.", ex);
            }
        }

        private string ToXml(DLAnalyticConfig analyticConfig)
        {
            using (StringWriter sw = new StringWriter())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;

                // A namespace list holding only the empty name stops the serializer from adding
                // the default xsi and xsd declarations to the root element.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });

                using (XmlWriter writer = XmlWriter.Create(sw, settings))
                {
                    XmlSerializer serializer = new XmlSerializer(analyticConfig.GetType());
                    serializer.Serialize(writer, analyticConfig, ns);

                    return sw.ToString();
                }
            }
        }

        private ObjectInRegion ToObjectInRegion(AnalyticBehaviorModel analyticBehavior)
        {
            ObjectInRegion region = new ObjectInRegion
                                        {
                                            ObjType = this.ToObjTypeString(analyticBehavior.ObjectType),
                                            FriendlyName = analyticBehavior.Name,
                                            Severity = analyticBehavior.Severity,
                                            Sensitivity = analyticBehavior.Sensitivity,
                                            Vertices = analyticBehavior.AbsolutePoints?.Select(ap => this.ToVertex(ap)).ToList()
                                        };

            // Every written region gets a non-null vertex list even when the behavior has no
            // points, and such a region serializes with no vertex elements.
            if (region.Vertices == null)
            {
                region.Vertices = new List<Vertex>();
            }

            return region;
        }

        private Vertex ToVertex(Point point)
        {
            return new Vertex
                    {
                        X = point.X,
                        Y = point.Y
                    };
        }

        private string ToObjTypeString(AnalyticObjectType objectType)
        {
            // An unmapped type throws KeyNotFoundException, which aborts SerializeToXml and
            // surfaces as its XmlException.
            if (_analyticObjectTypeMappings.ContainsKey(objectType))
            {
                return _analyticObjectTypeMappings[objectType];
            }

            throw new KeyNotFoundException();
        }

        private AnalyticBehaviorCollection ToAnalyticBehaviors(DLAnalyticConfig analyticConfig)
        {
            AnalyticBehaviorCollection collection = new AnalyticBehaviorCollection
            {
                DesignerXResolution = analyticConfig.XSize,
                DesignerYResolution = analyticConfig.YSize,
                Items = analyticConfig.ObjectInRegionItems.Select(oir => ToAnalyticBehavior(oir)).ToList()
            };

            // The hint is optional and is parsed only when it passes HasValue, so an omitted
            // attribute leaves XResolution unset; a non-numeric value makes Convert.ToInt32 throw,
            // and DeserializeFromXml wraps that exception.
            if (analyticConfig.DetectionSizeHint.HasValue())
            {
                collection.XResolution = Convert.ToInt32(analyticConfig.DetectionSizeHint);
            }

            return collection;
        }

        private AnalyticBehaviorModel ToAnalyticBehavior(ObjectInRegion objectInRegion)
        {
            AnalyticBehaviorModel model = new AnalyticBehaviorModel(objectInRegion.Vertices.Select(v => this.ToPoint(v)).ToList(), 1.0)
            {
                ObjectType = ToObjTypeEnum(objectInRegion.ObjType),
                Name = objectInRegion.FriendlyName,
                Severity = objectInRegion.Severity,
                Sensitivity = objectInRegion.Sensitivity
            };
            
            return model;
        }

        private AnalyticObjectType ToObjTypeEnum(string objType)
        {
            // Reverse lookup over the same table, so the objType text must match a stored value
            // such as "Pedestrian".
            return _analyticObjectTypeMappings.KeyByValue(objType);
        }

        private Point ToPoint(Vertex vertex)
        {
            return new Point(vertex.X, vertex.Y);
        }
    }
}
