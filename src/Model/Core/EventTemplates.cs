/*
 * Loads the program's shipped event formats once and finds them by ID. AllTemplates reads the XML
 * on first use and keeps the list in a static field that later calls reuse, and GetEventTemplate
 * searches that list. Load makes one EventTemplate per Template element, and ReadRound turns each
 * of its child elements into a round format chosen by the element's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ValneTix.Common;

namespace ValneTix.Model.Core
{
    /// <summary>
    /// The event formats the program offers, shipped with it in EventTemplates.xml (embedded
    /// through ModelData.resx).
    /// </summary>
    public static class EventTemplates
    {
        private static List<EventTemplate> s_templates;

        public static IEnumerable<EventTemplate> AllTemplates
        {
            get
            {
                // A load that throws never sets the field, so the next call tries the load again.
                if (s_templates == null)
                    s_templates = Load(ModelData.Read("EventTemplates", FTErrorCode.XmlEventTemplatesError));
                return s_templates;
            }
        }

        /// <summary>
        /// The template with that ID, or null for an event with no format (an empty ID) or an ID
        /// the program does not know.
        /// </summary>
        public static EventTemplate GetEventTemplate(string id)
        {
            if (string.IsNullOrEmpty(id))
                return null;
            // The match is case-sensitive, and when two templates share an ID, the first one in
            // the file wins.
            return AllTemplates.FirstOrDefault(t => t.ID == id);
        }

        private static List<EventTemplate> Load(string xml)
        {
            try
            {
                List<EventTemplate> templates = new List<EventTemplate>();
                foreach (XElement elem in XDocument.Parse(xml).Root.Elements("Template"))
                {
                    EventTemplate template = new EventTemplate { ID = (string)elem.Attribute("ID"), Name = (string)elem.Attribute("Name") };
                    // Every child element counts as a round, in document order; ApplyToEvent later
                    // numbers them from 1 in this order.
                    foreach (XElement round in elem.Elements())
                        template.RoundFormats.Add(ReadRound(round));
                    templates.Add(template);
                }
                return templates;
            }
            catch (Exception ex)
            {
                // Any parse error comes out as this one error code: a bad document, an unknown
                // round name, or a required attribute that is missing.
                throw new FTException(FTErrorCode.XmlEventTemplatesError, ex);
            }
        }

        private static RoundFormat ReadRound(XElement elem)
        {
            // Optional attributes use nullable casts and fall back to 0 or false. MaxSize, To and
            // Size use plain int casts, so a round without them throws.
            int byes = (int?)elem.Attribute("Byes") ?? 0;
            switch (elem.Name.LocalName)
            {
                case "Pools":
                    return new PoolRoundFormat
                    {
                        NumByes = byes,
                        MaxPoolSize = (int)elem.Attribute("MaxSize"),
                        PercentToPromote = (int?)elem.Attribute("Percent") ?? 0,
                        ExactPercent = (bool?)elem.Attribute("Exact") ?? false,
                        NumToPromote = (int?)elem.Attribute("Promote") ?? 0
                    };
                case "DE":
                    return new ElimRoundFormat { NumByes = byes, DETo = (int)elem.Attribute("To"), FenceOff = (bool?)elem.Attribute("FenceOff") ?? false };
                case "Repechage":
                    return new RepRoundFormat { NumByes = byes, RepSize = (int)elem.Attribute("Size") };
                case "APF":
                    return new APFRoundFormat { NumByes = byes, APFSize = (int)elem.Attribute("Size") };
                default:
                    throw new FormatException("Unknown round " + elem.Name.LocalName);
            }
        }
    }
}
