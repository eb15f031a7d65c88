/* Stand-in for gdi32's CreateRoundRectRgn and DeleteObject under Mono (Linux): Mono's Region.FromHrgn
   takes a libgdiplus region, so this builds the rounded rectangle as a libgdiplus path region, and
   DeleteObject frees such a region. */
typedef struct GpPath GpPath;
typedef struct GpRegion GpRegion;

int GdipCreatePath(int fillMode, GpPath **path);
int GdipAddPathArcI(GpPath *path, int x, int y, int width, int height, float startAngle, float sweepAngle);
int GdipClosePathFigure(GpPath *path);
int GdipCreateRegionPath(GpPath *path, GpRegion **region);
int GdipDeletePath(GpPath *path);
int GdipDeleteRegion(GpRegion *region);

void *CreateRoundRectRgn(int left, int top, int right, int bottom, int width, int height)
{
    GpPath *path = 0;
    GpRegion *region = 0;

    if (GdipCreatePath(0, &path) != 0)
        return 0;
    GdipAddPathArcI(path, left, top, width, height, 180, 90);
    GdipAddPathArcI(path, right - width, top, width, height, 270, 90);
    GdipAddPathArcI(path, right - width, bottom - height, width, height, 0, 90);
    GdipAddPathArcI(path, left, bottom - height, width, height, 90, 90);
    GdipClosePathFigure(path);
    GdipCreateRegionPath(path, &region);
    GdipDeletePath(path);
    return region;
}

int DeleteObject(void *object)
{
    return GdipDeleteRegion(object) == 0;
}
