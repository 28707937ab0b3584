namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Unit texts: by HART unit code, and in the order of the device's unit menus.
    /// </summary>
    public static class HartUnit
    {
        /// <summary>
        /// Unit text by HART unit code; codes without a unit give an empty text.
        /// </summary>
        public static readonly string[] Units = CreateUnits();

        /// <summary>
        /// Pressure units by the device's pressure-unit index; index 0 is no unit.
        /// </summary>
        public static readonly string[] PressureUnits = { "-", Units[7], Units[8], Units[6], Units[12], Units[237], Units[11], Units[5], Units[1] };

        /// <summary>
        /// Temperature units by the device's temperature-unit index plus one; index 0 stands for
        /// 0xFF, no temperature unit.
        /// </summary>
        public static readonly string[] TemperatureUnits = { "-", Units[32], Units[33] };

        private static string[] CreateUnits()
        {
            string[] units = new string[256];
            for (int i = 0; i < units.Length; i++)
            {
                units[i] = string.Empty;
            }
            units[1] = "inH2O";
            units[2] = "inHg";
            units[3] = "ftH2O";
            units[4] = "mmH2O";
            units[5] = "mmHg";
            units[6] = "psi";
            units[7] = "bar";
            units[8] = "mbar";
            units[9] = "g/cm²";
            units[10] = "kg/cm²";
            units[11] = "Pa";
            units[12] = "kPa";
            units[13] = "torr";
            units[14] = "atm";
            units[32] = "°C";
            units[33] = "°F";
            units[35] = "K";
            units[57] = "%";
            units[237] = "MPa";
            return units;
        }
    }
}
