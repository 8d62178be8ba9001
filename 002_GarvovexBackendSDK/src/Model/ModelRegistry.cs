/*
 * Builds the list of model classes once, in the static constructor, on first use. It keeps the
 * concrete classes of this assembly that sit in exactly ModelRegistry's own namespace. Classes in
 * sub-namespaces such as Manual are left out, even when they implement IModelObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Backend.SDK.Model.Common;

namespace Garvovex.Backend.SDK.Model
{
	public static class ModelRegistry
	{
        public static IEnumerable<Type> ModelClasses { get; private set; }

        static ModelRegistry()
        {
            RegisterModelClasses();
        }

        private static string ModelNamespace
        {
            get { return typeof(ModelRegistry).Namespace; }
        }

        private static void RegisterModelClasses()
        {
            ModelClasses = (from type in System.Reflection.Assembly.GetExecutingAssembly().GetTypes()
                            where type.Namespace == ModelNamespace
                            where type.IsClass && !type.IsAbstract
                            where TypeInherits(type, typeof(IModelObject))
                            select type).ToList();
        }

        /// <summary>
        /// Matches the interface by simple name only, so any implemented interface named
        /// IModelObject passes, whatever its namespace.
        /// </summary>
        private static bool TypeInherits(Type type, Type inheritedType)
        {
            return type.GetInterface(inheritedType.Name) != null;
        }
    }
}
