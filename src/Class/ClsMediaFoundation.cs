/*
 * Reads video metadata and single frames through Media Foundation via SharpDX. Each public method
 * starts Media Foundation and opens a SourceReader that decodes the first video stream as RGB32.
 * In finally it disposes the reader and shuts Media Foundation down, so every call stands alone.
 * CreateVideoBitmap seeks to a percentage of the duration, decodes one sample and copies its bytes
 * into a new Bitmap; GetMovieSize only reads the frame size. Failures are written to the console
 * and give null or untouched sizes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using SharpDX.MediaFoundation;

namespace PTViewer.Class {
    public class ClsMediaFoundation {
        /// <summary>
        /// This Win32 block copy moves frame bytes from the locked media buffer into the locked
        /// bitmap.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern void RtlMoveMemory(IntPtr Destination, IntPtr Source, [MarshalAs(UnmanagedType.U4)] int Length);

        public static Bitmap CreateVideoBitmap(string moviePath, double positionOfPercent) {
            SourceReader sourceReader = null;

            try {
                MediaManager.Startup();

                using (MediaAttributes attr = new MediaAttributes(1)) {
                    using (MediaType mediaType = new MediaType()) {
                        // Video processing lets the reader convert decoded frames to the RGB32
                        // subtype requested below rather than only the stream's native format.
                        attr.Set(SourceReaderAttributeKeys.EnableVideoProcessing.Guid, true);
                        sourceReader = new SourceReader(moviePath, attr);

                        mediaType.Set(MediaTypeAttributeKeys.MajorType, MediaTypeGuids.Video);
                        mediaType.Set(MediaTypeAttributeKeys.Subtype, VideoFormatGuids.Rgb32);
                        sourceReader.SetCurrentMediaType(SourceReaderIndex.FirstVideoStream, mediaType);

                        // Reading back the negotiated type gives the actual frame size and stride.
                        MediaAttributes currentType = sourceReader.GetCurrentMediaType(SourceReaderIndex.FirstVideoStream);
                        long duration = sourceReader.GetPresentationAttribute<long>(SourceReaderIndex.MediaSource, PresentationDescriptionAttributeKeys.Duration);
                        long frameSize = currentType.Get(MediaTypeAttributeKeys.FrameSize);
                        int defaultStride = currentType.Get(MediaTypeAttributeKeys.DefaultStride);
                        currentType.Dispose();

                        var frameSource = new Rectangle();
                        // FrameSize packs the width in the high 32 bits and the height in the low
                        // 32 bits, so 1920x1080 arrives as (1920 << 32) | 1080.
                        frameSource.Width = (int)(frameSize >> 32);
                        frameSource.Height = (int)(frameSize & 0xFFFFFFFF);

                        // The percentage is clamped to 0–100 and applied to the duration, which
                        // Media Foundation gives in 100-nanosecond units; 50 on a 10-second clip
                        // seeks to 50,000,000.
                        double pos = Math.Min(Math.Max(positionOfPercent, 0), 100) / 100;
                        sourceReader.SetCurrentPosition((long)(duration * pos));

                        int actualStreamIndex;
                        SourceReaderFlags readerFlags;
                        long timeStamp;

                        // If no sample comes back, the ConvertToContiguousBuffer call throws and
                        // the catch returns null.
                        using (Sample sample = sourceReader.ReadSample(SourceReaderIndex.FirstVideoStream, SourceReaderControlFlags.None, out actualStreamIndex, out readerFlags, out timeStamp)) {
                            using (MediaBuffer mediaBuffer = sample.ConvertToContiguousBuffer()) {
                                int pcbMaxLength;
                                int pcbCurrentLength;
                                IntPtr sampleBuffer = mediaBuffer.Lock(out pcbMaxLength, out pcbCurrentLength);

                                // Format32bppRgb matches RGB32's four bytes per pixel, with the
                                // fourth byte ignored.
                                var bitmap = new Bitmap(frameSource.Width, frameSource.Height, PixelFormat.Format32bppRgb);
                                var bmpData = bitmap.LockBits(frameSource, ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                                // Copy the smallest of the source frame, the bytes actually
                                // delivered and the bitmap area, so neither buffer is overrun.
                                // Rows are copied as one block, so matching strides are assumed.
                                // A negative stride marks a bottom-up frame: the rows are copied
                                // the same way and the bitmap is flipped afterwards.
                                long copyLength = Math.Min((long)Math.Abs(defaultStride) * frameSource.Height,
                                    Math.Min((long)pcbCurrentLength, (long)Math.Abs(bmpData.Stride) * bmpData.Height));
                                if(copyLength > 0) {
                                    RtlMoveMemory(bmpData.Scan0, sampleBuffer, (int)copyLength);
                                }

                                // Both locks are released before the flip and the return;
                                // returning inside the using blocks still disposes buffer, sample
                                // and attributes before finally runs.
                                bitmap.UnlockBits(bmpData);
                                mediaBuffer.Unlock();
                                if(defaultStride < 0) {
                                    bitmap.RotateFlip(RotateFlipType.RotateNoneFlipY);
                                }

                                return bitmap;
                            }
                        }
                    }
                }
            } catch(Exception e) {
                // Any exception is logged and gives null instead of a bitmap.
                Console.WriteLine(e.StackTrace);
                return null;
            } finally {
                if(sourceReader != null) {
                    sourceReader.Dispose();
                }

                // This runs on every path, pairing with the Startup at the top.
                MediaManager.Shutdown();
            }
        }

        /// <summary>
        /// Uses the same setup as CreateVideoBitmap but stops after reading the frame size; on
        /// failure w and h keep the values the caller passed in.
        /// </summary>
        public static void GetMovieSize(string moviePath, ref int w, ref int h) {
            SourceReader sourceReader = null;

            try {
                MediaManager.Startup();

                using (MediaAttributes attr = new MediaAttributes(1)) {
                    using (MediaType mediaType = new MediaType()) {
                        attr.Set(SourceReaderAttributeKeys.EnableVideoProcessing.Guid, true);
                        sourceReader = new SourceReader(moviePath, attr);

                        mediaType.Set(MediaTypeAttributeKeys.MajorType, MediaTypeGuids.Video);
                        mediaType.Set(MediaTypeAttributeKeys.Subtype, VideoFormatGuids.Rgb32);
                        sourceReader.SetCurrentMediaType(SourceReaderIndex.FirstVideoStream, mediaType);

                        MediaAttributes currentType = sourceReader.GetCurrentMediaType(SourceReaderIndex.FirstVideoStream);
                        long frameSize = currentType.Get(MediaTypeAttributeKeys.FrameSize);
                        currentType.Dispose();
                        w = (int)(frameSize >> 32);
                        h = (int)(frameSize & 0xFFFFFFFF);
                    }
                }
            } catch(Exception e) {
                Console.WriteLine(e.StackTrace);
            } finally {
                if(sourceReader != null) {
                    sourceReader.Dispose();
                }

                MediaManager.Shutdown();
            }
        }
    }
}
