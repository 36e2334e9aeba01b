// Stand-in for Unity's coroutines and yield instructions (scheduling is real).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_seconds;

        public WaitForSeconds(float seconds)
        {
            m_seconds = seconds;
        }
    }

    /// <summary>
    /// Only the implicit parameterless constructor exists, so m_seconds stays 0 unless set
    /// internally; Unity's class takes the seconds in its constructor and derives from
    /// CustomYieldInstruction rather than YieldInstruction.
    /// </summary>
    public class WaitForSecondsRealtime : YieldInstruction
    {
        internal float m_seconds;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    // A yield instruction that waits while keepWaiting is true (it runs as a nested routine).
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current
        {
            get { return null; }
        }

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    /// <summary>
    /// Exposes no isDone, progress or completed event, unlike Unity's AsyncOperation; completion is
    /// seen only through m_isDone.
    /// </summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool m_isDone;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { Frame, ScaledTime, RealTime, EndOfFrame, FixedUpdate, Routine, Operation }

        internal readonly MonoBehaviour m_owner;
        internal readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        internal bool m_done;
        internal Wait m_wait;
        internal int m_frame;
        internal float m_until;
        internal object m_waitingOn;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_stack.Push(routine);
        }

        internal bool Ready(Wait phase)
        {
            switch (m_wait)
            {
                case Wait.Frame:
                    return phase == Wait.Frame && EngineLoop.s_frame > m_frame;
                case Wait.ScaledTime:
                    return phase == Wait.Frame && Time.time >= m_until;
                case Wait.RealTime:
                    return phase == Wait.Frame && Time.unscaledTime >= m_until;
                case Wait.Routine:
                    return phase == Wait.Frame && ((Coroutine)m_waitingOn).m_done;
                case Wait.Operation:
                    return phase == Wait.Frame && ((AsyncOperation)m_waitingOn).m_isDone;
                default:
                    return phase == m_wait;
            }
        }

        // Runs the routine until its next yield, descending into nested routines.
        internal void Advance()
        {
            while (!m_done)
            {
                IEnumerator top = m_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    m_done = true;
                    return;
                }
                if (!more)
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0)
                    {
                        m_done = true;
                        Coroutines.ResumeWaitersOf(this);
                    }
                    continue;
                }
                object yielded = top.Current;
                if (yielded is IEnumerator nested)
                {
                    m_stack.Push(nested);
                    continue;
                }
                m_waitingOn = yielded;
                m_frame = EngineLoop.s_frame;
                switch (yielded)
                {
                    case WaitForSeconds w:
                        m_wait = Wait.ScaledTime;
                        m_until = Time.time + w.m_seconds;
                        break;
                    case WaitForSecondsRealtime w:
                        m_wait = Wait.RealTime;
                        m_until = Time.unscaledTime + w.m_seconds;
                        break;
                    case WaitForEndOfFrame _:
                        m_wait = Wait.EndOfFrame;
                        break;
                    case WaitForFixedUpdate _:
                        m_wait = Wait.FixedUpdate;
                        break;
                    case Coroutine _:
                        m_wait = Wait.Routine;
                        break;
                    case AsyncOperation _:
                        m_wait = Wait.Operation;
                        break;
                    default:
                        m_wait = Wait.Frame;
                        break;
                }
                return;
            }
        }
    }

    internal static class Coroutines
    {
        static List<Coroutine> s_running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(owner, routine);
            s_running.Add(coroutine);
            coroutine.Advance();
            return coroutine;
        }

        // Routines that yielded this one continue as soon as it ends.
        internal static void ResumeWaitersOf(Coroutine finished)
        {
            foreach (Coroutine c in s_running.ToArray())
            {
                if (!c.m_done && c.m_wait == Coroutine.Wait.Routine && c.m_waitingOn == finished)
                {
                    c.Advance();
                }
            }
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine c in s_running)
            {
                if (c.m_owner == owner && (routine == null || c.m_stack.Contains(routine)))
                {
                    c.m_done = true;
                }
            }
        }

        // Resumes every routine whose wait ends in this phase; routines of dead or inactive owners stop.
        internal static void Run(Coroutine.Wait phase)
        {
            foreach (Coroutine c in s_running.ToArray())
            {
                if (!c.m_done && (c.m_owner.m_destroyed || !c.m_owner.gameObject.activeInHierarchy))
                {
                    c.m_done = true;
                }
                if (!c.m_done && c.Ready(phase))
                {
                    c.Advance();
                }
            }
            s_running.RemoveAll(c => c.m_done);
        }

        internal static void Clear()
        {
            s_running.Clear();
        }
    }
}
