/*
 * Measures real time between successive Update calls with Time.realtimeSinceStartup, which keeps
 * running when Time.timeScale is zero.
 */
using UnityEngine;

namespace Galletro.Game.Manager
{
    public static class TimeManager
    {
        static float m_AcumFloatTimeForInt = 0.0f;

        static float m_PrevRealTimeSinceStartup = 0.0f;
        static bool m_StartCheck = false;

        public static void Update()
        {
            // The first call only records a starting mark; each later call takes the gap since the
            // previous call and moves the mark forward.
            if (!m_StartCheck)
            {
                m_StartCheck = true;
                m_PrevRealTimeSinceStartup = Time.realtimeSinceStartup;
            }
            else
            {
                float realtimeSinceStartup = Time.realtimeSinceStartup;
                float deltaTime = realtimeSinceStartup - m_PrevRealTimeSinceStartup;
                m_PrevRealTimeSinceStartup = realtimeSinceStartup;
            }
        }
    }
}
