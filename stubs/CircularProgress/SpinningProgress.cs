// Stand-in for the third-party CircularProgress spinner control: a plain control with the two
// properties the backup dialog sets; it draws nothing of its own.
namespace CircularProgress.SpinningProgress
{
    public class SpinningProgress : System.Windows.Forms.Control
    {
        public bool BehindTransistionSegmentIsActive { get; set; }
        public int TransistionSegment { get; set; }
    }
}
