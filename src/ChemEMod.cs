using System;

namespace VectorMath
{
    /// <summary>
    /// Number display and the licence check shared by the program's windows.
    /// </summary>
    public class ChemEMod
    {
        /// <summary>
        /// The value rounded to sigFigs significant figures, as text in the current culture, so
        /// that Convert.ToDouble reads it back. For example (53.130102, 4) gives "53.13" and
        /// (5.0, 4) gives "5". NaN, a value not computed or not shown, gives "".
        /// </summary>
        public string ShowVal(double value, int sigFigs)
        {
            if (double.IsNaN(value))
            {
                return "";
            }
            // Read back and written again, so that a large value shows as 12350, not 1.235E+04.
            return Convert.ToDouble(value.ToString("G" + sigFigs)).ToString();
        }

        //--------------------------- licence check: 3-dim mode ---------------
        public bool ValidPWD(string programName, string programID)
        {
            return LicenceServer.Grants(programName, programID);
        }

        public bool UpGrade(string programName, string programID)
        {
            return LicenceServer.Grants(programName, programID);
        }
    }
}
