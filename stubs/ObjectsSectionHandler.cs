// Stand-in for Spring.NET (no Spring.NET package is served): hands the <spring><objects> section
// of the site's configuration to SpringControllerFactory as it is written.
using System.Configuration;
using System.Xml;

namespace Spring.Context.Support
{
    public class ObjectsSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
