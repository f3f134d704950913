// Namespace that the protocol files import (PacketStruct.cs); they use nothing from it.
namespace NETWORK.Debuging
{
}
