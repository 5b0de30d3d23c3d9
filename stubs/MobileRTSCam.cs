// Stand-in for the camera asset's controller (BE.MobileRTSCam): the scripts only turn it on and
// off, and there is no camera to steer here.
using UnityEngine;

namespace BE
{
    public class MobileRTSCam : MonoBehaviour { }
}
