using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Garvovex.Backend.SDK.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Garvovex.Sense.Common.Serialization
{
    /// <summary> Optional serialization hints a client sends with a model object. </summary>
    [Flags]
    public enum SerializationContextFlags
    {
    }

    /// <summary> Picks the concrete class to read for an interface-typed value. </summary>
    public interface ITypeResolver
    {
        /// <summary> Null when no known class implements the type. </summary>
        Type Resolve(Type type, string schemaPath);
    }

    /// <summary>
    /// Resolves to the model class that the schema path names, else to the one named as the
    /// interface without its "I", else to the only model class that implements it.
    /// </summary>
    public class TypeResolver : ITypeResolver
    {
        private readonly ConcurrentDictionary<Type, List<Type>> _implementers = new ConcurrentDictionary<Type, List<Type>>();

        public Type Resolve(Type type, string schemaPath)
        {
            var candidates = _implementers.GetOrAdd(type, t => ModelRegistry.ModelClasses.Where(t.IsAssignableFrom).ToList());
            var schemaName = schemaPath?.Replace(".", string.Empty);
            return candidates.FirstOrDefault(x => string.Equals(x.Name, schemaName, StringComparison.OrdinalIgnoreCase))
                ?? candidates.FirstOrDefault(x => "I" + x.Name == type.Name)
                ?? (candidates.Count == 1 ? candidates[0] : null);
        }
    }

    /// <summary>
    /// JSON with the models' [DataMember] names and ShouldSerialize methods; interface-typed values
    /// are read as the class the resolver picks.
    /// </summary>
    public class JsonContentTypeSerializer
    {
        private readonly JsonSerializerSettings _settings;

        public JsonContentTypeSerializer(ITypeResolver typeResolver)
        {
            _settings = new JsonSerializerSettings { Converters = { new ResolvingConverter(typeResolver) }, EqualityComparer = new ReferenceComparer() };
        }

        public string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value, _settings);
        }

        public object Deserialize(string text, Type type)
        {
            // A string reply need not be quoted, e.g. a plain text body.
            if (type == typeof(string) && !text.TrimStart().StartsWith("\""))
                return text;
            return JsonConvert.DeserializeObject(text, type, _settings);
        }

        public T Deserialize<T>(string text)
        {
            return (T)Deserialize(text, typeof(T));
        }

        /// <summary>
        /// Tells a reference loop by identity: the models' Equals compares values, so a node and
        /// the container holding it can be equal without being one object.
        /// </summary>
        private class ReferenceComparer : IEqualityComparer
        {
            bool IEqualityComparer.Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }

        private class ResolvingConverter : JsonConverter
        {
            private readonly ITypeResolver _typeResolver;

            public ResolvingConverter(ITypeResolver typeResolver)
            {
                _typeResolver = typeResolver;
            }

            public override bool CanWrite => false;

            public override bool CanConvert(Type objectType)
            {
                return objectType.IsInterface && _typeResolver.Resolve(objectType, null) != null;
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                    return null;
                var item = JObject.Load(reader);
                var type = _typeResolver.Resolve(objectType, (string)item["schemaPath"]);
                return item.ToObject(type, serializer);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }

    public static class ContentTypeSerializers
    {
        public static readonly JsonContentTypeSerializer JSON = new JsonContentTypeSerializer(new TypeResolver());
    }
}
