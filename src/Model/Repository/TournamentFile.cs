using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ValneTix.Common;
using ValneTix.Model.Core;
using ValneTix.Model.Db;

namespace ValneTix.Model.Repository
{
    /// <summary>
    /// A tournament file: the whole tournament as an XML document, so that loading it into any
    /// database (an empty one included) gives back the same tournament. The file holds the
    /// tournament and every object it reaches through the mappers: what it refers to (authority),
    /// what it owns (events, referees...) and, from these, the
    /// people, clubs, divisions and countries. Each object is one element named after its table,
    /// with its columns as attributes and references as file-local ids; a value list (a person's
    /// memberships) is a child element per item.
    /// On load, shipped data (countries, authorities, divisions, age limits) is matched by
    /// abbreviation, a club by name and abbreviation, a person by membership number or by name,
    /// birth date and gender; what matches is used as the database has it, the rest is added.
    /// The tournament is always added as a new one.
    /// </summary>
    public static class TournamentFile
    {
        /// <summary>
        /// The version of the file format this program writes and reads.
        /// </summary>
        public const int kFormatVersion = 1;

        private const string kRootElement = "ValneTixTournament";
        private const string kIdAttribute = "ID";

        private static readonly Dictionary<Type, Func<UnitOfWork, object, object>> s_matchers = new Dictionary<Type, Func<UnitOfWork, object, object>>
        {
            { typeof(Country), (u, o) => IoC.Resolve<ICountryRepository>().GetByAbbr(u, ((Country)o).Abbreviation) },
            { typeof(Authority), (u, o) => IoC.Resolve<IAuthorityRepository>().GetByAbbr(u, ((Authority)o).Abbreviation) },
            { typeof(Division), (u, o) => FindDivision(u, (Division)o) },
            { typeof(AgeLimit), (u, o) => IoC.Resolve<IAgeLimitRepository>().GetByAbbr(u, ((AgeLimit)o).Abbreviation) },
            { typeof(FencingClub), (u, o) => FindClub(u, (FencingClub)o) },
            { typeof(Person), (u, o) => FindPerson(u, (Person)o) },
        };

        /// <summary>
        /// Writes the tournament, as the unit of work holds it, to the file (replacing it).
        /// Raises FTException with XmlExportErrors when the file cannot be written.
        /// </summary>
        public static void Save(IUnitOfWork uow, Tournament t, string path)
        {
            if (t == null)
                throw new ArgumentNullException("t");
            UnitOfWork unit = uow as UnitOfWork;

            Dictionary<object, long> fileIds = new Dictionary<object, long>(ReferenceComparer.Instance);
            Dictionary<IEntityMapper, List<object>> byMapper = new Dictionary<IEntityMapper, List<object>>();
            Collect(unit, t, fileIds, byMapper);

            string tmp = path + ".tmp";
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = new UTF8Encoding(false);
                using (XmlWriter w = XmlWriter.Create(tmp, settings))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement(kRootElement);
                    w.WriteAttributeString("FormatVersion", kFormatVersion.ToString());
                    w.WriteAttributeString("SchemaVersion", Database.kSchemaVersion.ToString());
                    w.WriteAttributeString("Tournament", fileIds[t].ToString());
                    foreach (IEntityMapper mapper in MapperRegistry.All)
                    {
                        List<object> objects;
                        if (!byMapper.TryGetValue(mapper, out objects))
                            continue;
                        // In the order of their ids, so that a load gives their new ids in the same order.
                        foreach (object obj in objects.OrderBy(o => mapper.GetID(o)))
                        {
                            w.WriteStartElement(mapper.TableName);
                            w.WriteAttributeString(kIdAttribute, fileIds[obj].ToString());
                            WriteValues(w, mapper, obj, fileIds);
                            foreach (ValueListMap vl in mapper.ValueLists)
                            {
                                foreach (object item in vl.GetList(obj))
                                {
                                    w.WriteStartElement(vl.TableName);
                                    WriteValues(w, vl.ItemMapper, item, fileIds);
                                    w.WriteEndElement();
                                }
                            }
                            w.WriteEndElement();
                        }
                    }
                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
                if (File.Exists(path))
                    File.Delete(path);
                File.Move(tmp, path);
            }
            catch (Exception ex)
            {
                if (ex is IOException || ex is UnauthorizedAccessException || ex is XmlException || ex is ArgumentException
                    || ex is NotSupportedException)
                {
                    try
                    {
                        File.Delete(tmp);
                    }
                    catch (Exception)
                    {
                        // The temporary file is left behind; the error below is what matters.
                    }
                    throw new FTException(FTErrorCode.XmlExportErrors, ex);
                }
                throw;
            }
        }

        /// <summary>
        /// Reads a tournament file into the unit of work's database and saves it (Save of the unit
        /// of work, so its other pending changes are written too); returns the new tournament.
        /// Raises FTException with XmlFileNotFound, DataFileCorrupted or
        /// TournamentFileNewerVersion, and FTDatabaseException when the save fails.
        /// </summary>
        public static Tournament Load(IUnitOfWork uow, string path)
        {
            UnitOfWork unit = uow as UnitOfWork;
            if (unit == null)
                throw new ArgumentException("A unit of work made by UnitOfWork.Create is needed.", "uow");
            if (!File.Exists(path))
                throw new FTException(FTErrorCode.XmlFileNotFound);

            XDocument doc;
            try
            {
                doc = XDocument.Load(path);
            }
            catch (XmlException ex)
            {
                throw new FTException(FTErrorCode.DataFileCorrupted, ex);
            }

            XElement root = doc.Root;
            if (root == null || root.Name.LocalName != kRootElement)
                throw new FTException(FTErrorCode.DataFileCorrupted);
            int version;
            XAttribute versionAttr = root.Attribute("FormatVersion");
            if (versionAttr == null || !int.TryParse(versionAttr.Value, out version))
                throw new FTException(FTErrorCode.DataFileCorrupted);
            if (version > kFormatVersion)
                throw new FTException(FTErrorCode.TournamentFileNewerVersion);
            if (version < 1)
                throw new FTException(FTErrorCode.TournamentFileOlderVersion);

            Dictionary<Type, Dictionary<long, object>> byFileId = new Dictionary<Type, Dictionary<long, object>>();
            List<object> added = new List<object>();
            List<Tuple<IEntityMapper, object, XElement, IDictionary<string, object>>> read = new List<Tuple<IEntityMapper, object, XElement, IDictionary<string, object>>>();
            Func<Type, long, object> resolve = (type, id) => FindByFileId(byFileId, type, id);
            Tournament tournament;
            try
            {
                foreach (XElement el in root.Elements())
                {
                    IEntityMapper mapper = MapperRegistry.All.FirstOrDefault(m => string.Equals(m.TableName, el.Name.LocalName, StringComparison.OrdinalIgnoreCase));
                    if (mapper == null)
                        continue;

                    IDictionary<string, object> row = ReadValues(el, mapper);
                    long fileId = long.Parse(el.Attribute(kIdAttribute).Value);
                    object obj = mapper.CreateItem(row);
                    mapper.Fill(obj, row, resolve);
                    ReadValueLists(el, mapper, obj, resolve);

                    Dictionary<long, object> map;
                    if (!byFileId.TryGetValue(mapper.EntityType, out map))
                        byFileId[mapper.EntityType] = map = new Dictionary<long, object>();

                    Func<UnitOfWork, object, object> matcher;
                    object existing = s_matchers.TryGetValue(mapper.EntityType, out matcher) ? matcher(unit, obj) : null;
                    if (existing != null)
                    {
                        map[fileId] = existing;
                        continue;
                    }
                    mapper.SetID(obj, 0);
                    map[fileId] = obj;
                    added.Add(obj);
                    read.Add(Tuple.Create(mapper, obj, el, row));
                    AddToOwner(mapper, obj, row, resolve);
                }

                // References to objects further on in the file (a round's seeding to the
                // competitors, a bout to its team match) are set once every object is read.
                foreach (Tuple<IEntityMapper, object, XElement, IDictionary<string, object>> r in read)
                {
                    foreach (ReferenceMap rm in r.Item1.References)
                    {
                        object fk;
                        if (r.Item4.TryGetValue(rm.Column, out fk) && fk != null && rm.GetTarget(r.Item2) == null)
                            rm.SetTarget(r.Item2, resolve(rm.TargetType, DbValue.ToLong(fk)));
                    }
                    ReadValueLists(r.Item3, r.Item1, r.Item2, resolve);
                }

                tournament = FindByFileId(byFileId, typeof(Tournament), long.Parse(root.Attribute("Tournament").Value)) as Tournament;
            }
            catch (Exception ex)
            {
                if (ex is FormatException || ex is OverflowException || ex is InvalidCastException || ex is NullReferenceException
                    || ex is ArgumentException || ex is XmlException)
                    throw new FTException(FTErrorCode.DataFileCorrupted, ex);
                throw;
            }
            if (tournament == null)
                throw new FTException(FTErrorCode.DataFileCorrupted);

            foreach (object obj in added)
                unit.Add(obj);
            unit.Save();
            return tournament;
        }

        /// <summary>
        /// Gives every object reached from obj a file id, and lists it under its mapper.
        /// </summary>
        private static void Collect(UnitOfWork unit, object obj, Dictionary<object, long> fileIds, Dictionary<IEntityMapper, List<object>> byMapper)
        {
            if (obj == null || fileIds.ContainsKey(obj))
                return;
            IEntityMapper mapper = MapperRegistry.Get(obj.GetType());
            List<object> list;
            if (!byMapper.TryGetValue(mapper, out list))
                byMapper[mapper] = list = new List<object>();
            list.Add(obj);
            fileIds[obj] = list.Count;

            foreach (ReferenceMap r in mapper.References)
                Collect(unit, r.GetTarget(obj), fileIds, byMapper);
            foreach (ValueListMap vl in mapper.ValueLists)
            {
                foreach (object item in vl.GetList(obj))
                {
                    foreach (ReferenceMap r in vl.ItemMapper.References)
                        Collect(unit, r.GetTarget(item), fileIds, byMapper);
                }
            }
            if (unit != null && unit.Contains(obj))
                unit.LoadOwned(obj);
            foreach (OwnedListMap om in mapper.OwnedLists)
            {
                if (MapperRegistry.Find(om.ChildType) == null)
                    continue;
                foreach (object child in om.GetList(obj))
                    Collect(unit, child, fileIds, byMapper);
            }
        }

        /// <summary>
        /// Fills the object's value lists from the child elements of its element.
        /// </summary>
        private static void ReadValueLists(XElement el, IEntityMapper mapper, object obj, Func<Type, long, object> resolve)
        {
            foreach (ValueListMap vl in mapper.ValueLists)
            {
                IList items = vl.GetList(obj);
                items.Clear();
                foreach (XElement itemEl in el.Elements(vl.TableName))
                {
                    IDictionary<string, object> itemRow = ReadValues(itemEl, vl.ItemMapper);
                    object item = vl.ItemMapper.CreateItem(itemRow);
                    vl.ItemMapper.Fill(item, itemRow, resolve);
                    items.Add(item);
                }
            }
        }

        private static void WriteValues(XmlWriter w, IRowMapper mapper, object obj, Dictionary<object, long> fileIds)
        {
            foreach (ColumnMap col in mapper.Columns)
            {
                string text = DbValue.ToText(col.GetDbValue(obj));
                if (text != null)
                    w.WriteAttributeString(col.Name, text);
            }
            foreach (ReferenceMap r in mapper.References)
            {
                object target = r.GetTarget(obj);
                if (target != null)
                    w.WriteAttributeString(r.Column, fileIds[target].ToString());
            }
        }

        /// <summary>
        /// The element's values as a row: columns in their model types, references as file ids.
        /// Attributes that are missing are left out, so the object keeps its defaults there.
        /// </summary>
        private static IDictionary<string, object> ReadValues(XElement el, IRowMapper mapper)
        {
            IDictionary<string, object> row = DbValue.NewRow();
            foreach (ColumnMap col in mapper.Columns)
            {
                XAttribute attr = el.Attribute(col.Name);
                if (attr != null)
                    row[col.Name] = DbValue.FromText(attr.Value, col.ValueType);
            }
            foreach (ReferenceMap r in mapper.References)
            {
                XAttribute attr = el.Attribute(r.Column);
                if (attr != null)
                    row[r.Column] = long.Parse(attr.Value);
            }
            return row;
        }

        private static object FindByFileId(Dictionary<Type, Dictionary<long, object>> byFileId, Type type, long fileId)
        {
            Dictionary<long, object> map;
            object obj;
            IEntityMapper mapper = MapperRegistry.Get(type);
            if (byFileId.TryGetValue(mapper.EntityType, out map) && map.TryGetValue(fileId, out obj))
                return obj;
            return null;
        }

        /// <summary>
        /// Puts a new object in the owned list of its parent (an event in its tournament's Events).
        /// </summary>
        private static void AddToOwner(IEntityMapper mapper, object obj, IDictionary<string, object> row, Func<Type, long, object> resolve)
        {
            foreach (IEntityMapper parentMapper in MapperRegistry.All)
            {
                foreach (OwnedListMap om in parentMapper.OwnedLists)
                {
                    if (MapperRegistry.Find(om.ChildType) != mapper)
                        continue;
                    object fk;
                    if (!row.TryGetValue(om.ForeignKey, out fk) || fk == null)
                        continue;
                    object parent = resolve(parentMapper.EntityType, DbValue.ToLong(fk));
                    if (parent == null)
                        continue;
                    IList list = om.GetList(parent);
                    if (!list.Contains(obj))
                        list.Add(obj);
                    om.SetParent(obj, parent);
                }
            }
        }

        private static Division FindDivision(UnitOfWork unit, Division div)
        {
            if (div.Authority == null)
                return null;
            return IoC.Resolve<IDivisionRepository>().GetByAuthority(unit, div.Authority)
                      .FirstOrDefault(d => string.Equals(d.Abbreviation, div.Abbreviation, StringComparison.OrdinalIgnoreCase));
        }

        private static FencingClub FindClub(UnitOfWork unit, FencingClub club)
        {
            return IoC.Resolve<IClubRepository>().GetByName(unit, club.Name)
                      .FirstOrDefault(c => string.Equals(c.Abbreviation, club.Abbreviation, StringComparison.OrdinalIgnoreCase));
        }

        private static Person FindPerson(UnitOfWork unit, Person p)
        {
            IPersonRepository people = IoC.Resolve<IPersonRepository>();
            foreach (Membership m in p.Memberships)
            {
                if (m.Authority == null || m.Authority.ID == 0 || string.IsNullOrEmpty(m.MemberNum))
                    continue;
                IList<Person> byNum = people.GetByMemberNum(unit, m.Authority, m.MemberNum);
                if (byNum.Count == 1)
                    return byNum[0];
            }
            List<Person> byName = people.SearchByName(unit, p.FirstName, p.LastName)
                .Where(x => string.Equals(x.FirstName, p.FirstName, StringComparison.OrdinalIgnoreCase)
                            && string.Equals(x.LastName, p.LastName, StringComparison.OrdinalIgnoreCase)
                            && x.BirthDate == p.BirthDate && x.IsMale == p.IsMale)
                .ToList();
            return byName.Count == 1 ? byName[0] : null;
        }
    }
}
