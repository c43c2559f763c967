/*
 * Read-only holder of three curve flags: the internal fields are set by library code, the public
 * properties only expose them, and each is false until set.
 */
namespace Teigha.DatabaseServices
{
    public class LoftOptionsCheckCurvesOut
    {
        internal bool m_allClosed;
        internal bool m_allOpen;
        internal bool m_allPlanar;

        public LoftOptionsCheckCurvesOut()
        {
        }

        public bool AllClosed
        {
            get { return m_allClosed; }
        }

        public bool AllOpen
        {
            get { return m_allOpen; }
        }

        public bool AllPlanar
        {
            get { return m_allPlanar; }
        }
    }
}
