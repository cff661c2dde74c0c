/* Part of the spooler stand-in (CUPS stands in for the Windows print spooler): Mono's libgdiplus
 * lays out the text of a printer (PostScript) page in points while it places images, shapes and
 * the text's clip in the page's units (1/100 inch by default), so every DrawString on a printed
 * ticket lands too low and too far right, or is clipped away. Mono is pointed at this library for
 * GdipDrawString only (a dllentry in the Mono config that start.sh and test.sh write); on a
 * PostScript page it converts the layout rectangle to points and draws inside the same clip the
 * rectangle would give. Every other page is drawn by libgdiplus unchanged. */
#include <dlfcn.h>

typedef struct { float X, Y, Width, Height; } RectF;
typedef int (*DrawString) (void *, const unsigned short *, int, void *, const RectF *, void *, void *);

enum { UnitDisplay = 1, UnitPoint = 3, UnitInch = 4, UnitDocument = 5, UnitMillimeter = 6 };
enum { CombineModeIntersect = 1, StringFormatFlagsNoClip = 0x4000, CAIRO_SURFACE_TYPE_PS = 2 };

void *cairo_get_target (void *cairo);
int cairo_surface_get_type (void *surface);

static void *gdiplus (const char *name)
{
	static void *library;
	if (!library)
		library = dlopen ("libgdiplus.so.0", RTLD_LAZY);
	return dlsym (library, name);
}

/* libgdiplus's Graphics starts with its backend (an int) and its cairo context. */
static int is_postscript (void *graphics)
{
	void *cairo = ((void **) graphics)[1];
	return cairo && cairo_surface_get_type (cairo_get_target (cairo)) == CAIRO_SURFACE_TYPE_PS;
}

static float points_per_unit (void *graphics)
{
	int unit = 0;
	float scale = 1;
	((int (*) (void *, int *)) gdiplus ("GdipGetPageUnit")) (graphics, &unit);
	((int (*) (void *, float *)) gdiplus ("GdipGetPageScale")) (graphics, &scale);
	switch (unit) {
	case UnitDisplay: return scale * 72 / 100;
	case UnitPoint: return scale;
	case UnitInch: return scale * 72;
	case UnitDocument: return scale * 72 / 300;
	case UnitMillimeter: return scale * 72 / 25.4f;
	default: return 0;
	}
}

int GdipDrawString (void *graphics, const unsigned short *text, int length, void *font, const RectF *layout, void *format, void *brush)
{
	DrawString draw = (DrawString) gdiplus ("GdipDrawString");
	float k = graphics && layout ? points_per_unit (graphics) : 0;
	if (k == 0 || !is_postscript (graphics))
		return draw (graphics, text, length, font, layout, format, brush);

	void *noclip = 0;
	int flags = 0;
	unsigned int state;
	if (format)
		((int (*) (void *, void **)) gdiplus ("GdipCloneStringFormat")) (format, &noclip);
	else
		((int (*) (void **)) gdiplus ("GdipStringFormatGetGenericTypographic")) (&noclip);
	((int (*) (void *, int *)) gdiplus ("GdipGetStringFormatFlags")) (noclip, &flags);
	((int (*) (void *, int)) gdiplus ("GdipSetStringFormatFlags")) (noclip, flags | StringFormatFlagsNoClip);

	((int (*) (void *, unsigned int *)) gdiplus ("GdipSaveGraphics")) (graphics, &state);
	if (layout->Width != 0 && layout->Height != 0 && !(flags & StringFormatFlagsNoClip))
		((int (*) (void *, float, float, float, float, int)) gdiplus ("GdipSetClipRect")) (graphics,
			layout->X, layout->Y, layout->Width, layout->Height, CombineModeIntersect);
	RectF points = { layout->X * k, layout->Y * k, layout->Width * k, layout->Height * k };
	int status = draw (graphics, text, length, font, &points, noclip, brush);
	((int (*) (void *, unsigned int)) gdiplus ("GdipRestoreGraphics")) (graphics, state);
	((int (*) (void *)) gdiplus ("GdipDeleteStringFormat")) (noclip);
	return status;
}
