// Part of the Garvovex Sense services stand-in: the repository's entities, kept in memory as JSON
// objects by type path ("tag", "app/object") and id, with the filter and ordering language, tables
// and the change notifications posted to subscribers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Garvovex.Sense.Stubs
{
    /// <summary>An answer other than success, carried as a broken rule.</summary>
    public class ServiceException : Exception
    {
        public ServiceException(int status, string schemaPath, string message) : base(message)
        {
            Status = status;
            SchemaPath = schemaPath;
        }

        public int Status { get; }

        public string SchemaPath { get; }
    }

    public class Change
    {
        public string TypePath;
        public int ChangeType;
        public JObject Entity;
        public JObject Before;
        public string Date;
    }

    public class Store
    {
        public const int Added = 1, Updated = 2, Deleted = 3;
        private readonly Dictionary<string, Dictionary<Guid, JObject>> _types = new Dictionary<string, Dictionary<Guid, JObject>>(StringComparer.OrdinalIgnoreCase);
        private List<Tuple<string, JObject>> _snapshot = new List<Tuple<string, JObject>>();

        public event Action<Change> Changed;

        public static string TypeName(string typePath) =>
            string.Join(".", typePath.Split('/').Select(s => char.ToUpperInvariant(s[0]) + s.Substring(1)));

        public static string TypePath(string typeName) => typeName.Replace('.', '/').ToLowerInvariant();

        public static string Now() => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture);

        public static ServiceException NotFound(string typePath, Guid id) =>
            new ServiceException(404, TypeName(typePath), "No " + TypeName(typePath) + " with id " + id);

        public List<JObject> List(string typePath, string filter = null, string orderBy = null)
        {
            var match = Filter.Parse(filter);
            lock (_types)
                return Filter.Order(Entities(typePath).Values.Where(match).Select(e => (JObject)e.DeepClone()), orderBy).ToList();
        }

        public JObject Get(string typePath, Guid id)
        {
            lock (_types)
                return Entities(typePath).TryGetValue(id, out var entity) ? (JObject)entity.DeepClone() : null;
        }

        /// <summary>The type paths that hold entities.</summary>
        public List<string> Types()
        {
            lock (_types)
                return _types.Where(t => t.Value.Count > 0).Select(t => t.Key).ToList();
        }

        /// <summary>The type path and copy of the entity with this id, of any type whose path passes.</summary>
        public Tuple<string, JObject> Find(Guid id, Func<string, bool> typePath)
        {
            lock (_types)
                return _types.Where(t => typePath(t.Key) && t.Value.ContainsKey(id))
                    .Select(t => Tuple.Create(t.Key, (JObject)t.Value[id].DeepClone())).FirstOrDefault();
        }

        public JObject Add(string typePath, JObject item, string user)
        {
            var entity = (JObject)item.DeepClone();
            var id = Guid.TryParse((string)entity["id"], out var given) && given != Guid.Empty ? given : Guid.NewGuid();
            var now = Now();
            entity["id"] = id.ToString();
            entity["createdDate"] = now;
            entity["modifiedDate"] = now;
            entity["modifiedByUserName"] = user;
            entity["schemaPath"] = TypeName(typePath);
            lock (_types)
            {
                if (_types.Values.Any(t => t.ContainsKey(id)))
                    throw new ServiceException(409, TypeName(typePath), "An entity with id " + id + " already exists");
                Entities(typePath)[id] = entity;
            }
            return Raise(new Change { TypePath = typePath, ChangeType = Added, Entity = entity, Date = now });
        }

        /// <summary>Overwrites the properties the item carries; id and creation stay.</summary>
        public JObject Update(string typePath, Guid id, JObject item, string user)
        {
            var now = Now();
            JObject before, entity;
            lock (_types)
            {
                if (!Entities(typePath).TryGetValue(id, out before))
                    throw NotFound(typePath, id);
                entity = (JObject)before.DeepClone();
                foreach (var property in item.Properties().Where(p => p.Name != "id" && p.Name != "createdDate" && p.Name != "schemaPath"))
                    entity[property.Name] = property.Value.DeepClone();
                entity["modifiedDate"] = now;
                entity["modifiedByUserName"] = user;
                Entities(typePath)[id] = entity;
            }
            return Raise(new Change { TypePath = typePath, ChangeType = Updated, Entity = entity, Before = before, Date = now });
        }

        public void Delete(string typePath, Guid id)
        {
            JObject entity;
            lock (_types)
            {
                if (!Entities(typePath).TryGetValue(id, out entity))
                    throw NotFound(typePath, id);
                Entities(typePath).Remove(id);
            }
            Raise(new Change { TypePath = typePath, ChangeType = Deleted, Entity = entity, Date = Now() });
        }

        /// <summary>Keeps a copy of every entity, for Restore.</summary>
        public void Snapshot()
        {
            lock (_types)
                _snapshot = _types.SelectMany(t => t.Value.Values.Select(e => Tuple.Create(t.Key, (JObject)e.DeepClone()))).ToList();
        }

        /// <summary>Puts back the entities of the last snapshot.</summary>
        public void Restore()
        {
            lock (_types)
            {
                _types.Clear();
                foreach (var entity in _snapshot)
                    Entities(entity.Item1)[Guid.Parse((string)entity.Item2["id"])] = (JObject)entity.Item2.DeepClone();
            }
        }

        private Dictionary<Guid, JObject> Entities(string typePath)
        {
            if (!_types.TryGetValue(typePath, out var entities))
                _types[typePath] = entities = new Dictionary<Guid, JObject>();
            return entities;
        }

        private JObject Raise(Change change)
        {
            Changed?.Invoke(change);
            return (JObject)change.Entity.DeepClone();
        }
    }

    /// <summary>
    /// Filters such as "name eq 'x' and (type ne 'y' or ServerNodeConfiguration.Name sw 'C')":
    /// eq ne lt le gt ge sw ew so, and or not, parentheses; property paths are dotted, matched
    /// without regard to case and through lists; text compares without regard to case.
    /// </summary>
    public static class Filter
    {
        private static readonly Regex Token = new Regex(@"\s*(?:(\()|(\))|'((?:[^']|'')*)'|([^\s()']+))");

        public static Func<JObject, bool> Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return e => true;
            var matches = Token.Matches(text).Cast<Match>().ToList();
            if (matches.Sum(m => m.Length) != text.TrimEnd().Length)
                throw new FormatException("Cannot read the filter: " + text);
            var tokens = matches.Select(m => m.Groups[3].Success ? "'" + m.Groups[3].Value.Replace("''", "'") : m.Value.Trim()).ToList();
            var position = 0;
            var result = Or(tokens, ref position);
            if (position != tokens.Count)
                throw new FormatException("Unexpected '" + tokens[position] + "' in filter: " + text);
            return result;
        }

        public static IEnumerable<JToken> Resolve(JToken token, string path)
        {
            IEnumerable<JToken> current = new[] { token };
            foreach (var name in path.Split('.'))
                current = current.SelectMany(Flatten).OfType<JObject>().Select(o => o.GetValue(name, StringComparison.OrdinalIgnoreCase)).Where(t => t != null);
            return current.SelectMany(Flatten);
        }

        public static IEnumerable<JObject> Order(IEnumerable<JObject> items, string orderBy)
        {
            if (string.IsNullOrWhiteSpace(orderBy))
                return items;
            IOrderedEnumerable<JObject> ordered = null;
            foreach (var term in orderBy.Split(','))
            {
                var words = term.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Func<JObject, JToken> key = e => Resolve(e, words[0]).FirstOrDefault();
                var descending = words.Length > 1 && words[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
                ordered = ordered == null
                    ? (descending ? items.OrderByDescending(key, Comparer) : items.OrderBy(key, Comparer))
                    : (descending ? ordered.ThenByDescending(key, Comparer) : ordered.ThenBy(key, Comparer));
            }
            return ordered;
        }

        public static readonly IComparer<JToken> Comparer = Comparer<JToken>.Create(Compare);

        private static int Compare(JToken a, JToken b)
        {
            if (IsNull(a) || IsNull(b))
                return IsNull(a).CompareTo(IsNull(b)) * -1;
            if ((a.Type == JTokenType.Integer || a.Type == JTokenType.Float) && (b.Type == JTokenType.Integer || b.Type == JTokenType.Float))
                return ((double)a).CompareTo((double)b);
            return string.Compare(Text(a), Text(b), StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<JToken> Flatten(JToken token) => token is JArray array ? array.SelectMany(Flatten) : new[] { token };

        private static bool IsNull(JToken token) => token == null || token.Type == JTokenType.Null;

        private static string Text(JToken token) => token is JValue value ? Convert.ToString(value.Value, CultureInfo.InvariantCulture) : token.ToString(Formatting.None);

        private static string Next(List<string> tokens, ref int position)
        {
            if (position >= tokens.Count)
                throw new FormatException("Filter ends too early");
            return tokens[position++];
        }

        private static bool Peek(List<string> tokens, int position, string word) =>
            position < tokens.Count && tokens[position].Equals(word, StringComparison.OrdinalIgnoreCase);

        private delegate Func<JObject, bool> Parser(List<string> tokens, ref int position);

        private static Func<JObject, bool> Or(List<string> tokens, ref int position) =>
            Join(tokens, ref position, "or", And, (a, b) => e => a(e) || b(e));

        private static Func<JObject, bool> And(List<string> tokens, ref int position) =>
            Join(tokens, ref position, "and", Unary, (a, b) => e => a(e) && b(e));

        private static Func<JObject, bool> Join(List<string> tokens, ref int position, string word, Parser next,
            Func<Func<JObject, bool>, Func<JObject, bool>, Func<JObject, bool>> combine)
        {
            var left = next(tokens, ref position);
            while (Peek(tokens, position, word))
            {
                position++;
                left = combine(left, next(tokens, ref position));
            }
            return left;
        }

        private static Func<JObject, bool> Unary(List<string> tokens, ref int position)
        {
            if (Peek(tokens, position, "not"))
            {
                position++;
                var inner = Unary(tokens, ref position);
                return e => !inner(e);
            }
            if (Peek(tokens, position, "("))
            {
                position++;
                var inner = Or(tokens, ref position);
                if (Next(tokens, ref position) != ")")
                    throw new FormatException("Missing ')' in filter");
                return inner;
            }
            var path = Next(tokens, ref position);
            var op = Next(tokens, ref position).ToLowerInvariant();
            var literal = Next(tokens, ref position);
            var quoted = literal.StartsWith("'");
            var value = quoted ? literal.Substring(1) : literal;
            Func<JToken, bool> test;
            switch (op)
            {
                case "eq":
                case "ne":
                    test = t => IsNull(t) ? !quoted && value == "null" : Compare(t, value) == 0;
                    break;
                case "lt": test = t => !IsNull(t) && Compare(t, value) < 0; break;
                case "le": test = t => !IsNull(t) && Compare(t, value) <= 0; break;
                case "gt": test = t => !IsNull(t) && Compare(t, value) > 0; break;
                case "ge": test = t => !IsNull(t) && Compare(t, value) >= 0; break;
                case "sw": test = t => !IsNull(t) && Text(t).StartsWith(value, StringComparison.OrdinalIgnoreCase); break;
                case "ew": test = t => !IsNull(t) && Text(t).EndsWith(value, StringComparison.OrdinalIgnoreCase); break;
                case "so": test = t => !IsNull(t) && Text(t).IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0; break;
                default: throw new FormatException("Unknown operator '" + op + "' in filter");
            }
            if (op == "ne")
                return e => !Values(e, path).Any(test);
            return e => Values(e, path).Any(test);
        }

        /// <summary>The values at the path, or one null when there are none.</summary>
        private static IEnumerable<JToken> Values(JObject entity, string path)
        {
            var values = Resolve(entity, path).ToList();
            return values.Count == 0 ? new JToken[] { null } : values;
        }

        private static int Compare(JToken token, string value)
        {
            if ((token.Type == JTokenType.Integer || token.Type == JTokenType.Float)
                && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                return ((double)token).CompareTo(number);
            return string.Compare(Text(token), value, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>The table a TableDefinition asks for, over the given entities.</summary>
    public static class Tables
    {
        private static readonly string[] ColumnTypes = { "Undefined", "Property", "Function", "List", "Privileges" };

        public static JObject Build(IEnumerable<JObject> entities, JObject definition, Request request)
        {
            var items = entities.ToList();
            var columns = (definition?["columns"] as JArray)?.OfType<JObject>().ToList() ?? new List<JObject>();
            if (columns.Count == 0)
                columns = items.SelectMany(e => e.Properties()).Where(p => p.Value is JValue).Select(p => p.Name).Distinct()
                    .Select(n => new JObject { ["name"] = n, ["columnType"] = 1, ["definition"] = n }).ToList();
            var names = columns.Select(c => (string)c["name"] ?? (string)c["definition"]).ToList();
            var rows = items.Select(e => new JArray(columns.Select(c => Cell(e, c)))).ToList();
            var sort = request["sortColumn"] == null ? 0 : names.IndexOf(request["sortColumn"]);
            if (sort >= 0 && rows.Count > 0)
                rows = (request["orderAscending"] == "false" ? rows.OrderByDescending(r => r[sort], Filter.Comparer) : rows.OrderBy(r => r[sort], Filter.Comparer)).ToList();
            var take = int.TryParse(request["take"], out var t) ? t : rows.Count;
            var skip = int.TryParse(request["skip"], out var s) ? Math.Max(s, 0) : 0;
            return new JObject
            {
                ["id"] = Guid.NewGuid().ToString(),
                ["schemaPath"] = "Table",
                ["columnNames"] = new JArray(names),
                ["rows"] = new JArray(rows.Skip(skip).Take(take))
            };
        }

        private static JToken Cell(JObject entity, JObject column)
        {
            var definition = (string)column["definition"] ?? (string)column["name"] ?? "";
            var type = column["columnType"]?.Type == JTokenType.String ? Array.IndexOf(ColumnTypes, (string)column["columnType"]) : (int?)column["columnType"] ?? 1;
            switch (type)
            {
                case 1:
                    return Filter.Resolve(entity, definition).FirstOrDefault()?.DeepClone();
                case 2:
                    var count = Regex.Match(definition, @"^\s*count\((.+)\)\s*$", RegexOptions.IgnoreCase);
                    return count.Success ? new JValue(Filter.Resolve(entity, count.Groups[1].Value.Trim()).Count()) : null;
                case 3:
                    var list = (column["list"] as JArray)?.OfType<JObject>().ToList() ?? new List<JObject>();
                    var inner = new JObject
                    {
                        ["columnNames"] = new JArray(list.Select(c => (string)c["name"])),
                        ["rows"] = new JArray(Filter.Resolve(entity, definition).OfType<JObject>().Select(e => new JArray(list.Select(c => Cell(e, c)))))
                    };
                    return inner.ToString(Formatting.None);
                case 4:
                    return entity["privileges"]?.DeepClone();
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Change subscriptions: each change of a matching entity is posted to the subscriber's URI
    /// as a JSON list of ExternalChangeInfo, in order, from one sender thread.
    /// </summary>
    public class Notifications
    {
        private static readonly string[] ChangeTypes = { "Undefined", "Add", "Update", "Delete" };
        private readonly List<JObject> _subscriptions = new List<JObject>();
        private readonly List<Change> _changes = new List<Change>();
        private readonly BlockingCollection<Tuple<string, string>> _outbox = new BlockingCollection<Tuple<string, string>>();
        private readonly Func<Guid> _nodeId;

        public Notifications(Store store, Func<Guid> nodeId)
        {
            _nodeId = nodeId;
            store.Changed += OnChanged;
            new Thread(Send) { IsBackground = true }.Start();
        }

        public Guid Add(Request request, string uri)
        {
            var handle = Guid.NewGuid();
            var changeType = request["changetype"];
            var subscription = new JObject
            {
                ["handle"] = handle,
                ["uri"] = uri,
                ["name"] = request["name"],
                ["id"] = request["id"],
                ["filter"] = request["filter"],
                ["changeType"] = changeType == null ? (int?)null : int.TryParse(changeType, out var n) ? n : Array.FindIndex(ChangeTypes, c => c.Equals(changeType, StringComparison.OrdinalIgnoreCase)),
                ["propertyName"] = request["propertyName"]
            };
            Filter.Parse(request["filter"]);
            lock (_subscriptions)
                _subscriptions.Add(subscription);
            return handle;
        }

        public bool Remove(Guid handle)
        {
            lock (_subscriptions)
                return _subscriptions.RemoveAll(s => (Guid)s["handle"] == handle) > 0;
        }

        /// <summary>The changes since the time, of the comma-separated types (all when empty).</summary>
        public JArray Since(string since, string types)
        {
            var from = DateTime.Parse(since, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            var wanted = (types ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(t => Store.TypePath(t.Trim())).ToList();
            lock (_changes)
                return new JArray(_changes
                    .Where(c => DateTime.Parse(c.Date, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal) >= from)
                    .Where(c => wanted.Count == 0 || wanted.Contains(c.TypePath, StringComparer.OrdinalIgnoreCase))
                    .Select(c => new JObject
                    {
                        ["changetype"] = c.ChangeType,
                        ["id"] = c.Entity["id"],
                        ["type"] = Store.TypeName(c.TypePath),
                        ["changedate"] = c.Date,
                        ["object"] = new JObject { ["id"] = c.Entity["id"], ["schemaPath"] = Store.TypeName(c.TypePath) }
                    }));
        }

        private void OnChanged(Change change)
        {
            lock (_changes)
                _changes.Add(change);
            List<JObject> matches;
            lock (_subscriptions)
                matches = _subscriptions.Where(s => Matches(s, change)).ToList();
            foreach (var subscription in matches)
            {
                var info = new JObject
                {
                    ["schemaPath"] = "ExternalChangeInfo",
                    ["changeType"] = change.ChangeType,
                    ["objectType"] = (string)subscription["name"] ?? Store.TypeName(change.TypePath),
                    ["objectID"] = change.Entity["id"],
                    ["engineID"] = "",
                    ["engineType"] = "",
                    ["originatorNodeID"] = _nodeId(),
                    ["originatorHostName"] = Dns.GetHostName(),
                    ["createdDate"] = change.Date,
                    ["modifiedDate"] = change.Date
                };
                _outbox.Add(Tuple.Create((string)subscription["uri"], new JArray(info).ToString(Formatting.None)));
            }
        }

        private static bool Matches(JObject subscription, Change change)
        {
            var name = (string)subscription["name"];
            if (name != null && Store.TypePath(name) != change.TypePath.ToLowerInvariant())
                return false;
            if ((string)subscription["id"] != null && !Guid.Parse((string)subscription["id"]).Equals(Guid.Parse((string)change.Entity["id"])))
                return false;
            if (subscription["changeType"].Type != JTokenType.Null && (int)subscription["changeType"] != change.ChangeType)
                return false;
            var property = (string)subscription["propertyName"];
            if (property != null && change.Before != null
                && JToken.DeepEquals(change.Before.GetValue(property, StringComparison.OrdinalIgnoreCase), change.Entity.GetValue(property, StringComparison.OrdinalIgnoreCase)))
                return false;
            return Filter.Parse((string)subscription["filter"])(change.Entity);
        }

        private void Send()
        {
            foreach (var message in _outbox.GetConsumingEnumerable())
            {
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(message.Item1);
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    var body = Encoding.UTF8.GetBytes(message.Item2);
                    request.ContentLength = body.Length;
                    using (var stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                    request.GetResponse().Close();
                }
                catch (Exception e) when (e is WebException || e is UriFormatException || e is NotSupportedException)
                {
                    Console.Error.WriteLine("Change notification to " + message.Item1 + " failed: " + e.Message);
                }
            }
        }
    }
}
