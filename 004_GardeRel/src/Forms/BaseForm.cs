using System.Windows.Forms;

namespace GardeRel.Forms
{
    /// <summary>
    /// Form with an update lock: while it is held, handlers that mirror one control into another return early.
    /// </summary>
    public class BaseForm : Form
    {
        private int _updateCount;

        public bool UpdateLocked
        {
            get { return _updateCount > 0; }
        }

        public void BeginUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
                _updateCount--;
        }
    }
}
