// A plain stand-in for the parts of Unity's scene and UI modules that the scripts in src/ name.
namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        // The host calls it on a one-finger tap.
        public Action onClick;
    }
}
