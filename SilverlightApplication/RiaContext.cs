/*
 * Gives typed access to the shared RiaContextBase.Current instance by casting it to this class.
 */
using System.Windows.Ria;

namespace SilverlightApplication
{
    public sealed class RiaContext : RiaContextBase
    {
        public RiaContext()
        {
        }

        public static new RiaContext Current => (RiaContext)RiaContextBase.Current;
    }
}
