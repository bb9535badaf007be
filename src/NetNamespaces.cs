// Namespaces of an older protocol layer that FrameSyncSys.cs and Soldier.cs still import; nothing
// is used from them.
namespace Protocols
{
}

namespace CMessage
{
}

namespace CProtocol
{
}
