// Stand-in for the standard first-person controller (UnityStandardAssets.Characters.FirstPerson):
// only the walk speed and look sensitivities that the scripts freeze and restore. It moves nothing;
// it starts at the values that the scripts restore (walk 3, look 2).
using System;
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour
    {
        public float m_WalkSpeed = 3f;
        public MouseLook m_MouseLook = new MouseLook();
    }

    [Serializable]
    public class MouseLook
    {
        public float XSensitivity = 2f;
        public float YSensitivity = 2f;
    }
}
