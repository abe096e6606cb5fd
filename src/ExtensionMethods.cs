/*
 * Sets an object's non-public instance DoubleBuffered property through reflection, which Windows
 * Forms controls do not expose publicly.
 */
using System.Reflection;
using System.Windows.Forms;

namespace VelroVel
{
    public static class ExtensionMethods
    {
        public static void DoubleBuffered(this object obj, bool setting)
        {
            System.Type dgvtype = obj.GetType();
            // GetProperty returns null when the runtime type has no such property, and SetValue
            // then throws NullReferenceException.
            System.Reflection.PropertyInfo pi = dgvtype.GetProperty("DoubleBuffered",
                BindingFlags.Instance | BindingFlags.NonPublic);
            pi.SetValue(obj, setting, null);
        }
    }
}
