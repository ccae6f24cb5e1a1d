// Stand-in for C1.Win.C1Themes (the maker's theme library, not served): the table of types a theme serializer
// writes, each with its element name and a way to create it.
using System;
using System.Collections.Generic;

namespace C1.Win.C1Themes.Utils
{
    public class TypeInfoTable
    {
        private readonly Dictionary<Type, string> _names = new Dictionary<Type, string>();
        private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();
        private readonly Dictionary<string, Func<object>> _creators = new Dictionary<string, Func<object>>();

        public void Register(Type type, string name, Func<object> creator)
        {
            _names[type] = name;
            _types[name] = type;
            _creators[name] = creator;
        }

        public string GetName(Type type)
        {
            string name;
            return _names.TryGetValue(type, out name) ? name : null;
        }

        public Type GetType(string name)
        {
            Type type;
            return _types.TryGetValue(name, out type) ? type : null;
        }

        public object CreateInstance(string name)
        {
            Func<object> creator;
            return _creators.TryGetValue(name, out creator) ? creator() : null;
        }
    }
}
