// Stand-in for the engine, asset and tween namespaces that src/ imports and takes nothing from.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.SocialPlatforms.GameCenter { }
namespace UnityEngine.Networking { }
namespace DG.Tweening { }
namespace UnityStandardAssets.Utility { }
namespace UnityStandardAssets.Vehicles.Car { }
namespace UnityStandardAssets.ImageEffects { }
namespace UnitySampleAssets.CrossPlatformInput { }
namespace RCC_Project { }
