// A plain stand-in for the Unity engine, the host of these scripts: only the members the project calls.
// Debug writes to standard output; one static frame step (MonoBehaviour.Step) stands for the engine's
// frame loop and resumes the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    public static class Debug {
        /// <summary>
        /// True, as in the editor; the host sets it false to stand for a release build.
        /// </summary>
        public static bool isDebugBuild { get; set; } = true;

        public static void Log(object message) { Console.WriteLine(message); }

        public static void LogWarning(object message) { Console.WriteLine(string.Format("Warning: {0}", message)); }

        public static void LogError(object message) { Console.WriteLine(string.Format("Error: {0}", message)); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {
    }

    public class WaitForSeconds {
        internal float m_Seconds;

        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public class MonoBehaviour {
        private class Routine {
            public IEnumerator Body;
            public float ResumeAt;
        }

        private static readonly List<Routine> s_Routines = new List<Routine>();
        private static float s_Time;

        /// <summary>
        /// Runs the routine up to its first yield at once and keeps it for the frame steps.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) {
            Routine r = new Routine();
            r.Body = routine;
            if (Advance(r)) { s_Routines.Add(r); }
        }

        /// <summary>
        /// One engine frame: game time moves on by the given seconds and every kept routine whose wait
        /// has passed runs to its next yield; finished routines are dropped.
        /// </summary>
        public static void Step(float seconds) {
            s_Time += seconds;
            foreach (Routine r in s_Routines.ToArray()) {
                if (r.ResumeAt <= s_Time && !Advance(r)) { s_Routines.Remove(r); }
            }
        }

        private static bool Advance(Routine r) {
            if (!r.Body.MoveNext()) { return false; }
            WaitForSeconds wait = r.Body.Current as WaitForSeconds;
            r.ResumeAt = s_Time + (wait != null ? wait.m_Seconds : 0f);
            return true;
        }
    }
}
