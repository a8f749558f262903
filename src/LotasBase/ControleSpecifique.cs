/*
 * Pairs a string tag with a Windows Forms control, so a menu entry's tag can find the control to
 * display.
 */
using System.Windows.Forms;

namespace Quatevia.LotasBase.Domaine
{
    public class ControleSpecifique
    {
        private string _tag; 
        private Control _ctrl;

		public string Tag
		{
			get { return _tag; }
			set { _tag = value; }
		}
		
		public Control Ctrl
		{
			get { return _ctrl; }
			set { _ctrl = value; }
		}

        public ControleSpecifique(string Tag, Control Ctrl)
        {
            _tag = Tag;
            _ctrl = Ctrl;
        }
    }
}
