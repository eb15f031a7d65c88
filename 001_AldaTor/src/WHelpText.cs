namespace AldaTor
{
    /// <summary>
    /// This class is a simple wrapper around the System.Windows.Forms.Textbox providing visibility control from within code
    /// </summary>
    public class WHelpText : System.Windows.Forms.TextBox
    {
        private bool CanBeVis;

        public WHelpText()
        {
        }
        public bool CanBeVisible
        {
            set { CanBeVis = value; }
        }

        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                if (CanBeVis == true)
                {
                    base.Visible = value;
                }
                else
                {
                    base.Visible = false;
                }
            }
        }
    }
}
