using System.Windows.Forms;

namespace DC
{
    /// <summary>
    /// Scanner for saved passwords; all scanning behaviour comes from ChSavedPasswordsScanner.
    /// </summary>
    public class EdgiumSavedPasswordsScanner : ChSavedPasswordsScanner
    {
        #region Ct&Dt

        public EdgiumSavedPasswordsScanner()
        {
        }
        #endregion
    }
}
