/*
 * Hands out the program's images. Every method and property calls Blank, so each call returns a
 * new 16x16 Bitmap rather than a shared one. Two reads of the same member therefore give two
 * separate objects, and each caller holds its own image. Callers can change or dispose their copy
 * without touching anyone else's. None of the members keeps a reference to what it returned, and
 * all of them produce the same blank size.
 */
using System.Drawing;

/// <summary>
/// The program's images. The image files are not part of the source, so each is a blank 16x16
/// placeholder made in code.
/// </summary>
internal static class ImageResources
{
	/// <summary>
	/// A new Bitmap(16, 16) uses 32-bit ARGB with every pixel zero, which is fully transparent.
	/// </summary>
	private static Image Blank()
	{
		return new Bitmap(16, 16);
	}

	public static Image GetAboveButtonImage() { return Blank(); }
	public static Image GetAcceptImage() { return Blank(); }
	public static Image GetCancelButtonImage() { return Blank(); }
	public static Image GetCancelImage() { return Blank(); }
	public static Image GetExitImage() { return Blank(); }
	public static Image GetOkImage() { return Blank(); }
	public static Image GetSaveButtonImage() { return Blank(); }
	public static Image Save() { return Blank(); }
	public static Image Stop() { return Blank(); }
	public static Image aqi() { return Blank(); }
	public static Image aqj() { return Blank(); }
	public static Image aqk() { return Blank(); }
	public static Image aqm() { return Blank(); }
	public static Image aqn() { return Blank(); }
	public static Image aqo() { return Blank(); }
	public static Image aqp() { return Blank(); }
	public static Image aqq() { return Blank(); }
	public static Image aqu() { return Blank(); }
	public static Image aqx() { return Blank(); }
	public static Image aqy() { return Blank(); }
	public static Image aqz() { return Blank(); }
	public static Image ara() { return Blank(); }
	public static Image arb() { return Blank(); }
	public static Image arc() { return Blank(); }
	public static Image are() { return Blank(); }
	public static Image arf() { return Blank(); }
	public static Image bfs() { return Blank(); }

	/// <summary>
	/// These properties also run Blank on every get, so reading document twice yields two distinct
	/// bitmaps.
	/// </summary>
	public static Image document { get { return Blank(); } }
	public static Image fileclose { get { return Blank(); } }
	public static Image fileprint { get { return Blank(); } }
	public static Image mail { get { return Blank(); } }
	public static Image printer { get { return Blank(); } }
}
