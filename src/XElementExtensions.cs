/*
 * Adds a child element to its parent and returns that child, so construction calls can be chained.
 */
using System.Xml.Linq;

namespace LanraTo;

internal static class XElementExtensions
{
    public static XElement AddAndGet(this XElement parent, XElement child)
    {
        parent.Add(child);
        return child;
    }
}
