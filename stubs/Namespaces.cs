// Stand-in for the namespaces of outside libraries that the game's files import but take nothing from
// (SimpleJson, the CSProtocol generated protocol, Mimemex, BaseServer, ClientServiceCommon, MiniJSON, DataConfig, VelneVia, HRS, ...): they only have to exist.
namespace SimpleJson { }
namespace CSProtocol { }
namespace Mimemex { }
namespace Mimemex.Msg { }
namespace BaseServer { }
namespace ClientServiceCommon { }
namespace DataConfig { }
namespace VelneVia.Services { }
namespace Common.Plugins { }
namespace Core { }
namespace GIFTEXTURE { }
namespace HRS.Message { }
namespace HRS.Report { }
namespace hrs { }
namespace UsSpecialEvent.StoryMain { }
namespace MiniJSON { }
namespace UnityEngine.SceneManagement { }
namespace High { }
namespace BaseUtilV2 { }
namespace DynamicScroll { }
namespace libx { }
namespace Amib.Threading { }
namespace Ixlarel.Assets { }
