// Stand-in for the engine maker's sample camera rig, which is not to be had: the scripts only
// switch it on and off.
using UnityEngine;

public class AutoCam : MonoBehaviour
{
}
