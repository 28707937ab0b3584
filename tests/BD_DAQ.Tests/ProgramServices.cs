using Beldazo.Helpers;
using Beldazo.PressureDevices;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// Registers the shared services as Program.Main does, once for all tests.
    /// </summary>
    internal static class ProgramServices
    {
        static ProgramServices()
        {
            ClassDeviceManager.Default.Register<ClassMockCommDevice>();
            ClassDeviceManager.Default.Register<ClassExtraOptions>();
            ClassDeviceManager.Default.Register<ClassDl01>();
        }

        /// <summary>
        /// Makes sure the services are registered before a test reaches the program's singletons,
        /// which look them up once.
        /// </summary>
        internal static void EnsureRegistered()
        {
        }

        internal static ClassDl01 Dl01 => (ClassDl01)ClassDeviceManager.Default.GetService(typeof(ClassDl01));
    }
}
