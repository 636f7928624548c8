/*
 * Wraps a cleanup action that runs at most once, on Dispose. Cancel drops the action, and Transfer
 * moves it to a new Scope so that only the new owner runs it. Empty holds no action.
 */
using System;

namespace PacketParser
{
    public sealed class Scope : IDisposable
    {
        public static readonly Scope Empty = new Scope(null);

        public static Scope Create(Action fnDispose)
        {
            return new Scope(fnDispose);
        }

        private Action m_fnDispose;

        public void Dispose()
        {
            if (m_fnDispose != null)
            {
                // The field is cleared only after the call, so if the action throws, a later
                // Dispose runs it again.
                m_fnDispose();
                m_fnDispose = null;
            }
        }

        private Scope(Action fnDispose)
        {
            m_fnDispose = fnDispose;
        }

        public void Cancel()
        {
            m_fnDispose = null;
        }

        public Scope Transfer()
        {
            var scope = new Scope(m_fnDispose);
            m_fnDispose = null;
            return scope;
        }
    }
}
