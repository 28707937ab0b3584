using System;
using System.Collections.Generic;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Holds one shared instance of each registered device and helper type, so every view works
    /// on the same device, options and loaded data.
    /// </summary>
    public class ClassDeviceManager : IServiceProvider
    {
        #region member_variables
        /// <summary>
        /// The registered instances, in the order of registration.
        /// </summary>
        private readonly List<object> services = new List<object>();
        #endregion

        #region properties
        /// <summary>
        /// The program's manager.
        /// </summary>
        public static ClassDeviceManager Default { get; } = new ClassDeviceManager();
        #endregion

        #region methods
        /// <summary>
        /// Creates the shared instance of T.
        /// </summary>
        public void Register<T>() where T : new()
        {
            services.Add(new T());
        }

        /// <summary>
        /// The first registered instance of spezServiceType or of a type derived from it or
        /// implementing it; null when none is registered.
        /// </summary>
        public object GetService(Type spezServiceType)
        {
            return services.Find(spezServiceType.IsInstanceOfType);
        }
        #endregion
    }
}
