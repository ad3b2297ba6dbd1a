using UnityEngine;
using UnityEngine.UI;

namespace Coffee.UIExtensions
{
    /// <summary>
    /// This class control the demo scene.
    /// </summary>
    public class Demo_UIEffect : MonoBehaviour
    {
        [SerializeField]
        RectMask2D mask;

        void Start()
        {
            // The mask reference is optional; enabled only when assigned in the inspector.
            if (mask)
            {
                mask.enabled = true;
            }
        }
    }
}
