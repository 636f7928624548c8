/*
 * Keeps one process-wide TextBrandResourceManagement that can be set only once.
 */
using System;
using System.ComponentModel.Design;

namespace PacketParser
{
    public static class ResourceManagement
    {
        private static TextBrandResourceManagement _textBrandResourceManagement;

        public static TextBrandResourceManagement TextBrandResourceManagement
        {
            get { return _textBrandResourceManagement; }
            // Only the first non-null assignment is kept. Later assignments, including null, are
            // silently ignored. A null first assignment throws NullReferenceException.
            set
            {
                if (_textBrandResourceManagement != null)
                    return;
                if (value == null)
                    throw new NullReferenceException("value of TextBrandResourceManagement is null");
                _textBrandResourceManagement = value;
            }
        }
    }
}
