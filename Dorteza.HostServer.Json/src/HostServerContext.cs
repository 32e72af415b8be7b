/*
 * Exposes the base host server context under the Json namespace, adding only an empty public
 * constructor.
 */
namespace Dorteza.HostServer.Json
{
    public class HostServerContext : Dorteza.HostServer.HostServerContext
    {
        public HostServerContext()
        {
        }
    }
}
