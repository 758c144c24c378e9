/*
 * Stand-in for usb1.dll and usb2.dll, the USB driver of the SMC4D stepper-motor controller
 * (a device). Built twice from this one file, as libusb1.so and libusb2.so, which Mono finds for
 * DllImport("usb1.dll") / ("usb2.dll") beside the calling assembly by library name.
 * It simulates a present controller: Init/DevicePresent/DeviceInitialized answer as a plugged-in
 * device (a file usbsim.off beside the library unplugs it), EEPROM bytes live in usbsim.eep beside
 * the library (a blank serial, no licence value), outputs are latched, move and step-line frames
 * advance four axis counters in real time, and the status block reports counter, inputs, busy/idle.
 * Inputs: usbsim.in (hex word) if present, else 0xFFF0; bits 0-3 (X/Y/Z/A reference switch) are 1
 * while the axis stands at or past an end of its travel (0 or 200000 steps).
 * UsbSetLicense (usb2) is a licence check: it never accepts.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef unsigned char u8;
typedef unsigned short u16;

#define EEP_SIZE 1024
#define LINES 256
#define TRAVEL 200000

static pthread_mutex_t myLock = PTHREAD_MUTEX_INITIALIZER;
static int myInited, myLoaded, myPaused;
static u8 myPortC, myOut[3], myEep[EEP_SIZE], myFifo[LINES][16];
static long myPos[4] = { 5000, 5000, 5000, 5000 };
static unsigned myCounter;
static int myHead, myCount;
static int myJog, myJogDir, myJogSpeed, myJogDiv, myJogAxes;
static double myJogAcc, myFifoAcc, myLast;
static char myDir[1024];

static double now(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return t.tv_sec + t.tv_nsec / 1e9;
}

static void path(char *aBuf, const char *aName)
{
	snprintf(aBuf, 1100, "%s/%s", myDir, aName);
}

static void save(void)
{
	char p[1100];
	FILE *f;
	path(p, "usbsim.eep");
	if ((f = fopen(p, "wb"))) { fwrite(myEep, 1, EEP_SIZE, f); fclose(f); }
}

static void load(void)
{
	Dl_info info;
	char p[1100], *slash;
	FILE *f;
	if (myLoaded) return;
	myLoaded = 1;
	strcpy(myDir, ".");
	if (dladdr((void *)&load, &info) && info.dli_fname && (slash = strrchr(info.dli_fname, '/')))
		snprintf(myDir, sizeof myDir, "%.*s", (int)(slash - info.dli_fname), info.dli_fname);
	path(p, "usbsim.eep");
	if ((f = fopen(p, "rb"))) { fread(myEep, 1, EEP_SIZE, f); fclose(f); return; }
	/* fresh device: serial number area 0x00-0x07 blank digits, ID area 0x10 empty */
	memset(myEep, '0', 8);
	save();
}

static int present(void)
{
	char p[1100];
	FILE *f;
	load();
	path(p, "usbsim.off");
	if ((f = fopen(p, "rb"))) { fclose(f); return 0; }
	return 1;
}

static double rate(int aSpeed, int aDiv)
{
	int r = (aSpeed < 1 ? 1 : aSpeed) * (183 >> (aDiv & 7));
	return r < 1 ? 1 : r;
}

/* Bit set: 1 X minus, 2 Y plus, 4 Z plus, 128 A plus. */
static void step(int aAxis, int aDir, long aN)
{
	static const int bit[4] = { 1, 2, 4, 128 };
	int plus = (aDir & bit[aAxis]) != 0;
	if (aAxis == 0) plus = !plus;
	myPos[aAxis] += plus ? aN : -aN;
}

static void runLine(const u8 *c)
{
	/* lead axis from bits 32/64, then the other three in the order of CKR[12..14] */
	static const int order[4][4] = { { 0, 1, 2, 3 }, { 1, 0, 2, 3 }, { 2, 1, 0, 3 }, { 3, 1, 2, 0 } };
	int lead = (c[0] >> 5) & 3, i;
	if (c[0] & 16)
		for (i = 0; i < 4; i++)
			step(order[lead][i], c[0], c[11 + i]);
	myOut[0] = c[3] - 128;
	myOut[1] = c[4] - 4;
	myCounter++;
}

static void advance(void)
{
	double t = now(), dt = myLast ? t - myLast : 0;
	int a;
	myLast = t;
	if (myJog) {
		for (myJogAcc += dt * rate(myJogSpeed, myJogDiv); myJogAcc >= 1; myJogAcc--) {
			for (a = 0; a < 4; a++)
				if (myJogAxes & (1 << a)) step(a, myJogDir, 1);
			myCounter++;
		}
	}
	if (myPaused || !myCount) { myFifoAcc = 0; return; }
	for (myFifoAcc += dt; myCount; ) {
		u8 *c = myFifo[myHead];
		double d = (c[11] ? c[11] : 1) / rate(c[1], c[5]);
		if (myFifoAcc < d) break;
		myFifoAcc -= d;
		runLine(c);
		myHead = (myHead + 1) % LINES;
		myCount--;
	}
}

static void initMemory(void)
{
	myCount = myHead = 0;
	myCounter = 0;
	myJog = myPaused = 0;
	myJogAcc = myFifoAcc = 0;
}

static unsigned inputs(void)
{
	char p[1100];
	unsigned in = 0xFFF0;
	int a;
	FILE *f;
	path(p, "usbsim.in");
	if ((f = fopen(p, "r"))) { if (fscanf(f, "%x", &in) != 1) in = 0xFFF0; fclose(f); }
	in &= ~0xFu;
	for (a = 0; a < 4; a++)
		if (myPos[a] <= 0 || myPos[a] >= TRAVEL) in |= 1u << a;
	return in;
}

static int parOut(const u8 *f, int aLen)
{
	int n, i;
	if (aLen < 1) return 0;
	switch (f[0]) {
	case 1: case 7:
		if (aLen < 5) return 0;
		myJog = 0;
		myJogAcc = 0;
		if (f[1] & 8) {
			for (i = 0; i < 4; i++)
				if (f[4] & (1 << i)) step(i, f[1], 1);
			myCounter++;
		} else if (f[2] && (f[1] & 16)) {
			myJog = 1; myJogDir = f[1]; myJogSpeed = f[2]; myJogDiv = f[3] & 3; myJogAxes = f[4];
		}
		return 1;
	case 2:
		n = aLen > 1 ? f[1] : 0;
		if (aLen < 2 + n * 16 || myCount + n > LINES) return 0;
		for (i = 0; i < n; i++)
			memcpy(myFifo[(myHead + myCount++) % LINES], f + 2 + i * 16, 16);
		return 1;
	case 3:
		for (i = 0; i < 3 && i + 1 < aLen; i++) myOut[i] = f[i + 1];
		return 1;
	case 4: initMemory(); return 1;
	case 5: myPaused = 1; myJog = 0; return 1;
	}
	return 0;
}

static int parIn(u8 *b, int aLen)
{
	u8 s[8];
	unsigned in = inputs();
	int busy = myJog || (myCount && !myPaused);
	memcpy(s, &myCounter, 4);
	s[4] = in >> 8;
	s[5] = in & 0xFF;
	s[6] = busy | (!myCount) << 1 | myPaused << 2 | (myOut[2] & 1) << 3;
	s[7] = LINES - myCount > 255 ? 255 : LINES - myCount;
	memcpy(b, s, aLen < 8 ? (aLen < 0 ? 0 : aLen) : 8);
	return 1;
}

static int eep(u16 aAdr, u8 *aData, int aLen, int aWrite)
{
	if (aAdr + aLen > EEP_SIZE) return 0;
	if (aWrite) { memcpy(myEep + aAdr, aData, aLen); save(); }
	else memcpy(aData, myEep + aAdr, aLen);
	return 1;
}

/* Every entry point: lock, bring the simulation up to now, require a present (and for I/O an
   initialized) device 0. */
#define BEGIN(io) int r = 0; pthread_mutex_lock(&myLock); advance(); \
	if (aDev == 0 && present() && (!(io) || myInited)) {
#define END } pthread_mutex_unlock(&myLock); return (u8)r;

u8 UsbInit(u8 aDev) { BEGIN(0) myInited = 1; r = 1; END }
u8 UsbDevicePresent(u8 aDev) { BEGIN(0) r = 1; END }
u8 UsbDeviceInitialized(u8 aDev) { BEGIN(0) r = myInited; END }
u8 UsbSetLicense(const char *aFileName) { (void)aFileName; return 0; }
u8 UsbSetPortC(u8 aDev, u8 aPortC) { BEGIN(1) myPortC = aPortC; if (aPortC == 0x5F) initMemory(); r = 1; END }
u8 UsbSetPortState(u8 aDev, u8 aNum, u8 aState) { BEGIN(1) if (aNum == 2) { myPortC = aState; if (aState == 0x5F) initMemory(); } r = 1; END }
u8 UsbSetPortDir(u8 aDev, u8 aNum, u8 aDir) { BEGIN(1) (void)aNum; (void)aDir; r = 1; END }
u8 UsbParInit(u8 aDev, u8 aMode) { BEGIN(1) (void)aMode; r = 1; END }
u8 UsbParOut(u8 aDev, u8 *aData, int aLen) { BEGIN(1) r = parOut(aData, aLen); END }
u8 UsbParIn(u8 aDev, u8 *aData, int aLen) { BEGIN(1) r = parIn(aData, aLen); END }
u8 UsbParOutWithAdr(u8 aDev, u8 aPortC, u8 *aData, int aLen) { BEGIN(1) myPortC = aPortC; r = parOut(aData, aLen); END }
u8 UsbParInWithAdr(u8 aDev, u8 aPortC, u8 *aData, int aLen) { BEGIN(1) myPortC = aPortC; r = parIn(aData, aLen); END }
u8 UsbParByteOut(u8 aDev, u8 aByte) { BEGIN(1) myOut[0] = aByte; r = 1; END }
u8 UsbParByteIn(u8 aDev, u8 *aByte) { BEGIN(1) *aByte = inputs() & 0xFF; r = 1; END }
u8 UsbEEpWrite(u8 aDev, u16 aAdr, u8 *aData, u8 aLen) { BEGIN(1) r = eep(aAdr, aData, aLen, 1); END }
u8 UsbEEpRead(u8 aDev, u16 aAdr, u8 *aData, u8 aLen) { BEGIN(1) r = eep(aAdr, aData, aLen, 0); END }
u8 UsbEEpWriteBytes(u8 aDev, u16 aAdr, u8 aLen, u8 *aData) { BEGIN(1) r = eep(aAdr, aData, aLen, 1); END }
u8 UsbEEpReadBytes(u8 aDev, u16 aAdr, u8 aLen, u8 *aData) { BEGIN(1) r = eep(aAdr, aData, aLen, 0); END }
