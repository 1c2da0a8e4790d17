/*
 * Stand-in for the Windows renderer gdi32.dll (the eight functions that common.cs's GDI calls).
 * Under Mono a Graphics' HDC is the libgdiplus Graphics itself, so these calls hand the drawing
 * on to libgdiplus. A raster operation other than copy (the XOR rubber band) is not available
 * there: in that mode nothing is drawn. Mapped for Mono by WENKSI.exe.config (dllmap).
 */
#include <math.h>
#include <stdint.h>

typedef void GpGraphics;
typedef void GpPen;
typedef void GpBrush;
extern int GdipCreatePen1(uint32_t argb, float width, int unit, GpPen **pen);
extern int GdipDeletePen(GpPen *pen);
extern int GdipDrawLineI(GpGraphics *g, GpPen *pen, int x1, int y1, int x2, int y2);
extern int GdipDrawArcI(GpGraphics *g, GpPen *pen, int x, int y, int w, int h, float start, float sweep);
extern int GdipCreateSolidFill(uint32_t argb, GpBrush **brush);
extern int GdipDeleteBrush(GpBrush *brush);
extern int GdipFillRectangleI(GpGraphics *g, GpBrush *brush, int x, int y, int w, int h);
extern int GdipGetDC(GpGraphics *g, void **hdc);
extern int GdipReleaseDC(GpGraphics *g, void *hdc);

/* libgdiplus refuses to draw (ObjectBusy) while the Graphics' HDC is out: each call below
   hands the HDC back for its drawing and takes it again, so ReleaseHdc still pairs. */
#define UNBUSY(hdc, call) do { void *dc_; GdipReleaseDC(hdc, hdc); call; GdipGetDC(hdc, &dc_); } while (0)

#define R2_COPYPEN 13
static int rop = R2_COPYPEN;
static GpPen *current_pen;
static int cur_x, cur_y;

/* COLORREF (red in the low byte) to an opaque ARGB */
static uint32_t argb(int colorref)
{
	return 0xFF000000u | ((colorref & 0xFF) << 16) | (colorref & 0xFF00) | ((colorref >> 16) & 0xFF);
}

void *CreatePen(int style, int width, int colorref)
{
	GpPen *pen = 0;
	GdipCreatePen1(argb(colorref), width < 1 ? 1.0f : (float)width, 2 /* UnitPixel */, &pen);
	return pen;
}

int DeleteObject(void *obj)
{
	if (obj == current_pen)
		current_pen = 0;
	return GdipDeletePen(obj) == 0;
}

void *SelectObject(void *hdc, void *obj)
{
	void *old = current_pen;
	current_pen = obj;
	return old;
}

int SetROP2(void *hdc, int mode)
{
	int old = rop;
	rop = mode;
	return old;
}

void *MoveToEx(void *hdc, int x, int y, void *oldp)
{
	cur_x = x;
	cur_y = y;
	return hdc;
}

int LineTo(void *hdc, int x, int y)
{
	if (rop == R2_COPYPEN && current_pen)
		UNBUSY(hdc, GdipDrawLineI(hdc, current_pen, cur_x, cur_y, x, y));
	cur_x = x;
	cur_y = y;
	return 1;
}

/* GDI draws counter-clockwise from the radial through (x3,y3) to the one through (x4,y4) */
int Arc(void *hdc, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4)
{
	double cx = (x1 + x2) / 2.0, cy = (y1 + y2) / 2.0;
	double a1 = atan2(y3 - cy, x3 - cx) * 180.0 / M_PI;
	double a2 = atan2(y4 - cy, x4 - cx) * 180.0 / M_PI;
	double sweep = fmod(a1 - a2 + 720.0, 360.0);
	if (sweep == 0.0)
		sweep = 360.0;
	if (rop == R2_COPYPEN && current_pen)
		UNBUSY(hdc, GdipDrawArcI(hdc, current_pen, x1, y1, x2 - x1, y2 - y1, (float)a1, (float)-sweep));
	return 1;
}

int SetPixelV(void *hdc, int x, int y, int colorref)
{
	GpBrush *brush = 0;
	if (GdipCreateSolidFill(argb(colorref), &brush) != 0)
		return 0;
	UNBUSY(hdc, GdipFillRectangleI(hdc, brush, x, y, 1, 1));
	GdipDeleteBrush(brush);
	return 1;
}
