using System.Windows.Forms;

namespace RALNEZO
{
    /// <summary>
    /// Scanner for saved passwords; all scanning behaviour comes from EdgiumFileScanner.
    /// </summary>
    public class EdgiumSavedPasswordsScanner : EdgiumFileScanner
    {
        #region Ct&Dt

        public EdgiumSavedPasswordsScanner()
        {
        }
        #endregion
    }
}
