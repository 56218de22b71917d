// Stand-in for the namespaces of outside libraries that the game's files import but take nothing from
// (SimpleJson, the CSProtocol generated protocol, Mimemex, BaseServer, ClientServiceCommon): they only have to exist.
namespace SimpleJson { }
namespace CSProtocol { }
namespace Mimemex { }
namespace Mimemex.Msg { }
namespace BaseServer { }
namespace ClientServiceCommon { }
namespace Amib.Threading { }
namespace Ixlarel.Assets { }
