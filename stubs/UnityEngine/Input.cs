// Stand-in for UnityEngine's Time, Input, Touch and the coroutine yield types (WaitForSeconds, Coroutine).
// Time runs in fixed 1/60 s frames driven by Engine.Step; input is fed by Engine.SetTouches / Engine.SetMouse.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        internal static double scaledTime;
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get { return Engine.FrameSeconds * timeScale; } }
        public static float time { get { return (float)scaledTime; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Touch(int fingerId, Vector2 position, TouchPhase phase) { this.fingerId = fingerId; this.position = position; this.phase = phase; }
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public override string ToString() { return "touch " + fingerId + " " + phase + " at " + position; }
    }

    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static bool mouseDown, mouseHeld, mouseUp;
        public static Vector3 mousePosition { get; internal set; }

        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButton(int button) { return button == 0 && (mouseHeld || mouseDown); }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

        // After a frame: Began/Moved fingers become Stationary, lifted fingers go away, mouse clicks end.
        internal static void EndFrame()
        {
            touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < touches.Count; i++) { var t = touches[i]; t.phase = TouchPhase.Stationary; touches[i] = t; }
            if (mouseDown) mouseHeld = true;
            mouseDown = false;
            if (mouseUp) mouseHeld = false;
            mouseUp = false;
        }
        internal static void Clear() { touches.Clear(); mouseDown = mouseHeld = mouseUp = false; mousePosition = Vector3.zero; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Handle of a running coroutine; a coroutine that yields it waits until it has finished.
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly string methodName;
        internal bool done;
        internal int lastFrame;          // frame of the last MoveNext: "yield return null" resumes on a later frame
        internal double resumeAt = -1;   // scaled time for WaitForSeconds
        internal Coroutine waitingFor;   // a yielded Coroutine or nested IEnumerator

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner; this.routine = routine; this.methodName = methodName;
        }
    }
}
