// Stand-in for the first-person controller of Unity's Standard Assets: the scripts only switch it
// on and off, so it does nothing itself.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class RigidbodyFirstPersonController : MonoBehaviour
    {
    }
}
