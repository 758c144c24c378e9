/*
 * Stand-in for Calibration.dll, the native camera calibration library of 004_CalibrationCtrl
 * (camera capture and circle/line detection in a frame). No camera is reached: the capture it
 * opens delivers blank (black) frames of the size asked for, and a blank frame holds no circles
 * and no lines, so every processing step finds nothing.
 * Every call returns 1 (StatusOK) on success and -1 (StatusError) on failure.
 */
#include <stdlib.h>
#include <string.h>

#define STATUS_OK 1
#define STATUS_ERROR (-1)

typedef struct { int width; int height; int stride; int channels; unsigned char *data; } cvImageInfo;
typedef struct { float centerX; float centerY; float radius; } cvCircleInfo;
typedef struct { int x1; int y1; int x2; int y2; } cvLineInfo;

static int storageReady = 0;
static int capWidth = 0, capHeight = 0, capStride = 0;
static unsigned char *capFrame = NULL;     /* what the camera delivers */
static unsigned char *curImage = NULL;     /* the frame taken by UpdateCurrentCameraImage */
static unsigned char *procImage = NULL;    /* the result of the last ProcessImage */
static int haveImage = 0;
static int foundCircles = 0, foundLines = 0;

int InitMemStorage(void) { storageReady = 1; foundCircles = foundLines = 0; return STATUS_OK; }

int ReleaseMemStorage(void) { storageReady = 0; foundCircles = foundLines = 0; return STATUS_OK; }

int ReleaseCameraCapture(void)
{
    free(capFrame); free(curImage); free(procImage);
    capFrame = curImage = procImage = NULL;
    capWidth = capHeight = capStride = 0;
    haveImage = 0;
    return STATUS_OK;
}

int InitCameraCapture(int width, int height)
{
    if (width <= 0 || height <= 0)
        return STATUS_ERROR;
    ReleaseCameraCapture();
    capWidth = width; capHeight = height;
    capStride = (width * 3 + 3) & ~3;      /* rows padded to 4 bytes, as image libraries keep them */
    capFrame = calloc((size_t)capStride * height, 1);
    curImage = calloc((size_t)capStride * height, 1);
    procImage = calloc((size_t)capStride * height, 1);
    if (!capFrame || !curImage || !procImage) { ReleaseCameraCapture(); return STATUS_ERROR; }
    return STATUS_OK;
}

int UpdateCurrentCameraImage(void)
{
    if (!capFrame)
        return 0;                           /* no capture open: no frame */
    memcpy(curImage, capFrame, (size_t)capStride * capHeight);
    haveImage = 1;
    return STATUS_OK;
}

static void describe(cvImageInfo *info, unsigned char *data)
{
    info->width = capWidth; info->height = capHeight; info->stride = capStride;
    info->channels = 3; info->data = data;
}

int GetCurrentCameraImage(cvImageInfo *info)
{
    if (!haveImage || !info)
        return STATUS_ERROR;
    describe(info, curImage);
    return STATUS_OK;
}

int ProcessImage(int lineTreshold, int minLineLen, int maxLineGap, cvImageInfo *info, int *numCircles, int *numLines)
{
    (void)lineTreshold; (void)minLineLen; (void)maxLineGap;
    if (!storageReady || !haveImage || !info || !numCircles || !numLines)
        return STATUS_ERROR;
    /* The stand-in's camera delivers only blank frames: a blank frame has no edges, so no
       circles and no lines, and its processed image is the frame itself. */
    memcpy(procImage, curImage, (size_t)capStride * capHeight);
    foundCircles = 0;
    foundLines = 0;
    *numCircles = foundCircles;
    *numLines = foundLines;
    describe(info, procImage);
    return STATUS_OK;
}

int GetCurrentData(cvCircleInfo *circles, cvLineInfo *lines)
{
    if (!storageReady)
        return STATUS_ERROR;
    (void)circles; (void)lines;             /* nothing found, nothing to copy */
    return STATUS_OK;
}
