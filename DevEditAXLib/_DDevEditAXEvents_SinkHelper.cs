/*
 * Empty event sink for the control's event interface. It only stores a connection cookie.
 */
namespace DevEditAXLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DDevEditAXEvents_SinkHelper : _DDevEditAXEvents
    {
        /// <summary>
        /// Starts at zero until a connection assigns a cookie.
        /// </summary>
        public int m_dwCookie;

        internal _DDevEditAXEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
