// Stand-in for Spring.NET (no Spring.NET package is served): creates controllers from the object
// definitions in Spring's XML form that the site's configuration holds under <spring><objects>.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Web.Mvc;
using System.Web.Routing;
using System.Xml;

namespace Spring.Web.Mvc
{
    /// <summary>
    /// A controller with an object definition is created from it, with each &lt;property name ref&gt;
    /// set, private or public, to the object that ref names; singleton="false" makes a new object at
    /// each request, otherwise the object of that id is shared. A controller with no definition is
    /// created as MVC does by default.
    /// </summary>
    public class SpringControllerFactory : DefaultControllerFactory
    {
        private static readonly Dictionary<string, object> singletons = new Dictionary<string, object>();

        protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType)
        {
            XmlElement definition = Find(d => Type.GetType(d.GetAttribute("type")) == controllerType);
            return definition == null ? base.GetControllerInstance(requestContext, controllerType) : (IController)GetObject(definition);
        }

        private static XmlElement Find(Predicate<XmlElement> match)
        {
            XmlElement objects = (XmlElement)ConfigurationManager.GetSection("spring/objects");
            foreach (XmlElement definition in objects.GetElementsByTagName("object"))
                if (match(definition)) return definition;
            return null;
        }

        private static object GetObject(XmlElement definition)
        {
            if (definition.GetAttribute("singleton") == "false") return Create(definition);
            lock (singletons)
            {
                object instance;
                string id = definition.GetAttribute("id");
                if (!singletons.TryGetValue(id, out instance))
                    singletons[id] = instance = Create(definition);
                return instance;
            }
        }

        private static object Create(XmlElement definition)
        {
            Type type = Type.GetType(definition.GetAttribute("type"), true);
            object instance = Activator.CreateInstance(type);
            foreach (XmlElement property in definition.GetElementsByTagName("property"))
            {
                string id = property.GetAttribute("ref");
                type.GetProperty(property.GetAttribute("name"), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(instance, GetObject(Find(d => d.GetAttribute("id") == id)), null);
            }
            return instance;
        }
    }
}
