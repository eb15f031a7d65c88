namespace AldaTor
{
    /// <summary>The library's picture box.</summary>
    public class WPictureBox : System.Windows.Forms.PictureBox
    {
    }
}
