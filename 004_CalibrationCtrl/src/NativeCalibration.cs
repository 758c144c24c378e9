using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CalibrationCtrl
{
    /// <summary>
    /// Wraps Calibration.dll. Every native call reports StatusOK on success.
    /// </summary>
    public class NativeCalibration
    {
        public const int StatusOK = 1;
        public const int StatusError = -1;
        public const int StatusUnsupported = 0;

        // set global counters etc.
        [DllImport("Calibration.dll")]
        public static extern int InitMemStorage();

        // release global counters etc. at the end of the program
        [DllImport("Calibration.dll")]
        public static extern int ReleaseMemStorage();

        // open connection to IC imaging control camera
        [DllImport("Calibration.dll")]
        public static extern int InitCameraCapture(int width, int height);

        // close connection to IC imaging control camera
        [DllImport("Calibration.dll")]
        public static extern int ReleaseCameraCapture();

        // this function triggers to get the currently displayed
        // image from the camera to be stored internally
        [DllImport("Calibration.dll")]
        public static extern int UpdateCurrentCameraImage();

        // this function returns the currently internally stored image
        // used to display the current camera image in the GUI
        [DllImport("Calibration.dll")]
        public static extern int GetCurrentCameraImage(ref cvImageInfo imgInfo);

        // this function processes a new image
        [DllImport("Calibration.dll")]
        public static extern int ProcessImage(int lineTreshold, int minLineLen, int maxLineGap, ref cvImageInfo imgInfo, ref int numCircles, ref int numLines);

        // this function returns circles and lines found in the last image processing step
        [DllImport("Calibration.dll")]
        public unsafe static extern int GetCurrentData(cvCircleInfo* circles, cvLineInfo* lines);


        /// <summary>
        /// Returns null when the native image cannot be read. Otherwise it may return
        /// updateThisBitmap refilled in place.
        /// </summary>
        public static Bitmap GetOrUpdateCurrentCameraImage(Bitmap updateThisBitmap)
        {
            cvImageInfo info = new cvImageInfo();

            // get image
            if (GetCurrentCameraImage(ref info) != StatusOK) 
                return null;

            return convertToBitmap(info, updateThisBitmap);
        }        

        public unsafe static Bitmap ProcessImage(int lineTreshold, int minLineLen, int maxLineGap, Bitmap updateThisBitmap, ref cvCircleInfo[] circles, ref cvLineInfo[] lines, bool getProcessedImage)
        {
            cvImageInfo info = new cvImageInfo();
            
            int numCircles = 0, numLines = 0;   // get number of circles and lines

            // process image
            if (ProcessImage(lineTreshold, minLineLen, maxLineGap, ref info, ref numCircles, ref numLines) != StatusOK)
                return null;
            
            // bmp stays null when getProcessedImage is false, so a null result can mean failure or
            // simply that no image was requested.
            Bitmap bmp = null;
            if(getProcessedImage)
                bmp = convertToBitmap(info, updateThisBitmap);

            // Both arrays stay null when neither circles nor lines were found or the native copy
            // fails.
            circles = null;
            lines = null;
            
            // get the data
            if(numCircles > 0 || numLines > 0) 
            {
                // allocate unmanaged memory for the native data
                cvCircleInfo* nativeCircles = (cvCircleInfo*)Marshal.AllocHGlobal(Marshal.SizeOf(typeof(cvCircleInfo)) * numCircles);
                // The native call writes numCircles and numLines entries, so both buffers are
                // sized from the counts returned by the processing step.
                cvLineInfo* nativeLines = (cvLineInfo*)Marshal.AllocHGlobal(Marshal.SizeOf(typeof(cvLineInfo)) * numLines);

                // get data from last image
                if (GetCurrentData(nativeCircles, nativeLines) == StatusOK)
                {
                    // allocate managed memory
                    circles = new cvCircleInfo[numCircles];
                    lines = new cvLineInfo[numLines];

                    // copy
                    for (int i = 0; i < numCircles; ++i)
                    {
                        circles[i].centerX = nativeCircles[i].centerX;
                        circles[i].centerY = nativeCircles[i].centerY;
                        circles[i].radius = nativeCircles[i].radius;
                    }

                    for (int i = 0; i < numLines; ++i)
                    {
                        lines[i].x1 = nativeLines[i].x1;
                        lines[i].y1 = nativeLines[i].y1;
                        lines[i].x2 = nativeLines[i].x2;
                        lines[i].y2 = nativeLines[i].y2;
                    }
                }

                // free unmanaged memory
                Marshal.FreeHGlobal((IntPtr)nativeCircles);
                // Both buffers are freed whether or not GetCurrentData succeeded. The managed
                // copies do not depend on them.
                Marshal.FreeHGlobal((IntPtr)nativeLines);             
            }
            
            return bmp;
        }

        // from native image to .net Bitmap
        // info must contain the correct values
        private static Bitmap convertToBitmap(cvImageInfo info, Bitmap updateThisBitmap)
        {
            PixelFormat pxf = PixelFormat.Format24bppRgb;

            // copy image data into byte array 
            // NOTE: rows of this data are padded to info.stride bytes
            byte[] imagePixelByte = new byte[info.stride * info.height];
            // The whole padded buffer is copied. For example, width 640 with 3 channels gives at
            // least 1920 bytes per row, times height.
            Marshal.Copy(info.data, imagePixelByte, 0, info.stride * info.height);           
        
            // create new .net bitmap
            Bitmap bmpRet = null;
            // Reusing a bitmap of the same width and height avoids a new allocation for every
            // frame.
            if (updateThisBitmap != null && updateThisBitmap.Width == info.width && updateThisBitmap.Height == info.height)
            {
                bmpRet = updateThisBitmap;
            }
            else
            {
                // A 24bpp bitmap holds 3 bytes per pixel, so fillBitmap fills each row only when
                // channels is 3.
                bmpRet = new Bitmap(info.width, info.height, pxf);
            }

            fillBitmap(bmpRet, imagePixelByte, info);
            return bmpRet;
        }

        // copies the padded rows of the image data row by row into the bitmap,
        // skipping the padding of both the source and the bitmap
        private static void fillBitmap(Bitmap dstBmp, byte[] bytes, cvImageInfo info)
        {
            BitmapData info2 = dstBmp.LockBits(new Rectangle(0, 0, dstBmp.Width, dstBmp.Height), ImageLockMode.WriteOnly, dstBmp.PixelFormat);

            long Sti = info2.Scan0.ToInt64(); // pointer to the start of the true .net bitmap
          
            int j = 0; // keeps track of the position in the source array
            for (int i = 0; i < info2.Height; ++i)
            {
                // Only width times channels bytes are copied per row. For example, width 641 with
                // 3 channels copies 1923 bytes, while either stride may be larger.
                Marshal.Copy(bytes, j,           // source array beginning at the current row
                    (IntPtr)(Sti),               // destination row in the bitmap
                    info.width * info.channels); // width of the (unpadded) row to copy (in bytes)
                j += info.stride;                // next padded row
                Sti += info2.Stride;             // next padded row
            }
            dstBmp.UnlockBits(info2);   // unlock true bitmap from memory
        }

        /// <summary>
        /// Passed by ref to native code, so the field order and types must match the native struct.
        /// data points into memory owned by the library.
        /// </summary>
        public struct cvImageInfo
        {
            internal int width;
            internal int height;
            internal int stride;
            internal int channels;
            internal IntPtr data;
        }
    }
}
