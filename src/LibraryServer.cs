/*
 * Empty class whose only member is a parameterless constructor; it holds no state.
 */
namespace LanraTo
{
    class LibraryServer
    {
        public LibraryServer() { }
    }
}
