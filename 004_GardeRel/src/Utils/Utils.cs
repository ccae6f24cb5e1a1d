using System.Reflection;

namespace GardeRel.Utils
{
    public static class Utils
    {
        /// <summary>
        /// The GardeRel assembly, which holds the embedded resources.
        /// </summary>
        public static Assembly GardeRelAssembly
        {
            get { return typeof(Utils).Assembly; }
        }
    }
}
